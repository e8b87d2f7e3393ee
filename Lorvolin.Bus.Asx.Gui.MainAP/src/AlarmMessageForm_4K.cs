/*
 * Shows one borderless popup for an alarm, a trouble notice or a licence-key registration notice,
 * with buttons to open live view, open playback or just close. The constructor picks colours,
 * title, layout size and button visibility from the alarm type and the caller's IDs, and stores
 * the display texts in fields. The Load handler then copies those fields into the labels, capping
 * the count shown. When face-matching data is present, the form grows to show two face thumbnails;
 * FaceThumbThreadManager is asked to fetch them, SetDctAndRegFaceThumb receives them, and
 * FormClosed disposes them. The live and play handlers set AlarmLiveState or AlarmPlayState just
 * before closing the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.Setting;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;

using Control = System.Windows.Forms.Control;
using System.Reflection;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// Alarm popup sized for 4K screens; one instance describes one notice and is closed by any of
	/// its three buttons.
	/// </summary>
	public class AlarmMessageForm_4K : Form
	{
		#region private member

		/// <summary>
		/// カテゴリ種別：default
		/// </summary>
		private const string CATEGORY_TYPE_DEFAULT = "default";

		/// <summary>
		/// カテゴリ種別：play
		/// </summary>
		private const string CATEGORY_TYPE_PLAY = "play";

		/// <summary>
		/// コマンド種別：
		/// </summary>
		private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";

		/// <summary>
		/// コマンド種別：
		/// </summary>
		private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";

		/// <summary>
		/// コマンド種別：
		/// </summary>
		private const string COMMAND_TYPE_LIVE = "NW";

		/// <summary>
		/// アラーム最大値
		/// </summary>
		private const int MAX_ALARM_COUNT = 1000;

		/// <summary>
		/// トラブル最大値
		/// </summary>
		private const int MAX_TROUBLE_COUNT = 2000;

		/// <summary>
		/// アラーム件数上限超過表示
		/// </summary>
		private const string DIS_ALARM_COUNT = "1000<";

		/// <summary>
		/// トラブル件数上限超過表示
		/// </summary>
		private const string DIS_TROUBLE_COUNT = "2000<";

		/// <summary>
		/// アラーム種別(値)
		/// </summary>
		private const int ALARM_TYPE_VALUE = 0;


		/// <summary>
		/// Held from the constructor until AlarmMessageForm_Load copies it into
		/// lblAlarmEquipmentName.
		/// </summary>
		private string _equipmentName;

		private string _cameraName;

		private string _alarmMessage;

		/// <summary>
		/// Already formatted through _asDateformatter in the constructor, so Load only assigns the
		/// string.
		/// </summary>
		private string _alarmGenerationDate;

		/// <summary>
		/// Raw count; Load turns it into the label text and applies the 1000 or 2000 cap.
		/// </summary>
		private int _popupMessageCount;

		/// <summary>
		/// 0 is an alarm, 1 or 2 a trouble notice, 3 a licence registration notice. The live and
		/// play handlers reset it to 0 when called with null event args.
		/// </summary>
		private int _alarmType;

		/// <summary>
		/// Set to true only by picAlarmPlay_MouseClick, right before the form closes.
		/// </summary>
		private bool _alarmPlayState;

		/// <summary>
		/// Set to true only by picAlarmLive_MouseClick, right before the form closes.
		/// </summary>
		private bool _alarmLiveState;

		/// <summary>
		/// The unformatted alarm time, kept alongside the formatted text in _alarmGenerationDate.
		/// </summary>
		private AsDateTime _alarmPlaytime;

		/// <summary>
		/// Stored for the property only; the visibility decision uses the constructor argument
		/// directly.
		/// </summary>
		private bool _isFourStreamMatch;

		/// <summary>
		/// Keeps the caller's equipment ID even when the constructor swaps in a mapped ID for the
		/// button check.
		/// </summary>
		private int _equipmentID;

		private int _cameraId;

		/// <summary>
		/// Face-matching data; non-null means the enlarged layout with thumbnails.
		/// </summary>
		private AlarmEventArgs.FaceMatchingAlarmData _fmaData;
		#endregion

		/// <summary>
		/// Built once from the settings, so a date format change made later does not affect an open
		/// popup.
		/// </summary>
		private readonly AsDateFormatter _asDateformatter
			= new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);

		/// <summary>
		/// Supplies the localized title texts for the trouble and licence popups.
		/// </summary>
		private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(AlarmMessageForm_4K).Assembly);

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblClose;
		private System.Windows.Forms.Label lblAlarmPlay;
		private System.Windows.Forms.Label lblAlarmLive;
		private System.Windows.Forms.PictureBox picClose;
		private System.Windows.Forms.PictureBox picAlarmPlay;
		private System.Windows.Forms.PictureBox picAlarmLive;
		private System.Windows.Forms.Panel pnlPopupTitle;
		private System.Windows.Forms.PictureBox picIcon;
		private System.Windows.Forms.Label lblPopupTitle;
		private System.Windows.Forms.Panel pnlPopupDetails;
		private System.Windows.Forms.Label lblPopupMessageCount;
		private System.Windows.Forms.Label lblGenerationDate;
		private System.Windows.Forms.Label lblPopupMessage;
		private System.Windows.Forms.Label lblAlarmCameraName;
		private System.Windows.Forms.Label lblAlarmEquipmentName;
		private System.Windows.Forms.PictureBox picDctFaceThumb;
		private System.Windows.Forms.PictureBox picRegFaceThumb;
		private System.Windows.Forms.Label lblRegFaceThumb;
		private System.Windows.Forms.Label lblDctFaceThumb;

		#region Public Member Variableties
		/// <summary>
		/// アラーム、トラブル、ライセンスキー登録を区別するプロパティ
		/// </summary>
		public int AlarmType
		{
			get { return _alarmType; }
			set { _alarmType = value; }
		}

		/// <summary>
		/// アラーム発生カメラ名プロパティ
		/// </summary>
		public string AlarmCameraName
		{	get		{ return lblAlarmCameraName.Text;	}
			// Writes the label directly. A value set before the Load event is overwritten there by
			// the constructor's camera name; a value set after Load stays.
			set		{ lblAlarmCameraName.Text = value;	}
		}

		/// <summary>
		/// アラーム発生機器名プロパティ
		/// </summary>
		public string AlarmEquipmentName
		{	get		{ return lblAlarmEquipmentName.Text;	}
			// Same timing as AlarmCameraName: Load replaces any earlier value with the
			// constructor's equipment name.
			set		{ lblAlarmEquipmentName.Text = value;	}
		}
	
		/// <summary>
		/// メッセージプロパティ
		/// </summary>
		public string PopupMessage
		{	get		{ return lblPopupMessage.Text;	}
			// Load replaces any value set before it with the constructor's alarm message.
			set		{ lblPopupMessage.Text = value;	}
		}

		/// <summary>
		/// アラーム発生日時プロパティ
		/// </summary>
		public string GenerationDate
		{	get		{ return lblGenerationDate.Text;	}
			// Load replaces any value set before it with the formatted constructor date.
			set		{ lblGenerationDate.Text = value;	}
		}


		/// <summary>
		/// アラーム発生時刻（Normalized）プロパティ
		/// </summary>
		public AsDateTime AlarmPlaytime
		{
			// The constructor sets this to the same AsDateTime it formats for display.
			get { return _alarmPlaytime; }
			set { _alarmPlaytime = value; }
		}

		public bool AlarmPlayState
		{
			get { return _alarmPlayState; }
			set { _alarmPlayState = value; }
		}

		public bool AlarmLiveState
		{
			get { return _alarmLiveState; }
			set { _alarmLiveState = value; }
		}

		/// <summary>
		/// アラーム/トラブル件数プロパティ
		/// </summary>
		public string PopupMessageCount
		{
			get { return lblPopupMessageCount.Text; }
			// Load overwrites this with the capped count text, so only assignments made after Load
			// remain.
			set { lblPopupMessageCount.Text = value; }
		}


		/// <summary>
		/// 再生ボタンの表示/非表示プロパティ
		/// </summary>
		public bool PicAlarmPlayVisible
		{
			get { return picAlarmPlay.Visible; }
			// Toggles visibility only; SetLivePlayButtonVisible can override it when called again.
			set { picAlarmPlay.Visible = value; }
		}

		/// <summary>
		/// 再生ラベルの表示/非表示プロパティ
		/// </summary>
		public bool LblAlarmPlayVisible
		{
			get { return lblAlarmPlay.Visible; }
			set { lblAlarmPlay.Visible = value; }
		}

		/// <summary>
		/// ライブ再生ボタンの表示/非表示プロパティ
		/// </summary>
		public bool PicAlarmLiveVisible
		{
			get { return picAlarmLive.Visible; }
			set { picAlarmLive.Visible = value; }
		}

		/// <summary>
		/// ライブ再ラベルの表示/非表示プロパティ
		/// </summary>
		public bool LblAlarmLiveVisible
		{
			get { return lblAlarmLive.Visible; }
			set { lblAlarmLive.Visible = value; }
		}

		/// <summary>
		/// FM 指定アラーム発生４入力時のライブボタン表示/非表示プロパティ
		/// </summary>
		public bool IsFourStreamMatch
		{
			get { return _isFourStreamMatch; }
			// Changing this does not rerun SetLivePlayButtonVisible, so button visibility stays as
			// it was.
			set { _isFourStreamMatch = value; }
		}

		/// <summary>
		/// マッチした画像を取得する為の機器Id
		/// </summary>
		public int EquipmentID
		{
			get { return _equipmentID; }
			// Changing this does not recheck permissions or button visibility.
			set { _equipmentID = value; }
		}

		/// <summary>
		/// マッチした画像を取得する為のカメラId プロパティ
		/// </summary>
		public int CameraId
		{
			get { return _cameraId; }
			set { _cameraId = value; }
		}

		/// <summary>
		/// アラーム情報プロパティ
		/// </summary>
		public AlarmEventArgs.FaceMatchingAlarmData FMAlarmData
		{
			get 
			{ 
				return _fmaData; 
			}
			set 
			{ 
				// Assigning null disposes any thumbnails and shrinks the form. A non-null value
				// disposes the old thumbnails, enlarges the form and asks for thumbnails for the
				// new data.
				_fmaData = value;
				if (_fmaData == null)
				{
					ChangeAlarmMessageFormSize(null);
				}
				else
				{
					ChangeAlarmMessageFormSize(_fmaData);
					FaceThumbThreadManager.Instance.StartFaceThumbThread(_fmaData);
				}

			}
		}

		#endregion

		#endregion end Component Designer generated code

		#region Construct/Destruct
		/// <summary>
		/// Any alarmType other than 0 to 3 skips every branch below and leaves the designer's
		/// colours, title and button states as they are.
		/// </summary>
		public AlarmMessageForm_4K(   int equipmentId
									, int cameraId
									, string equipmentName
									, string cameraName
									, string alarmMessage
									, AsDateTime alarmGenerationDate
									, int alarmType
									, bool displayAlarmPopup
									, bool displayTroublePopup
									, bool displayLicenceRegistPopup
									, int popupMessageCount
									, bool isFourStreamMatch
									, AlarmEventArgs.FaceMatchingAlarmData fmaData)
		{
			try
			{
				// Set before InitializeComponent because ApplyResources reads the current UI
				// culture to choose localized texts and layout.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

				InitializeComponent();
				// Has no effect for any design type; the colours come only from the designer and
				// the branches below.
				ChageDesigner();

				_equipmentID = equipmentId;
				_cameraId = cameraId;
				// Assigned to the field, not through FMAlarmData, so the setter's resize and
				// thumbnail request do not run here.
				_fmaData = fmaData;

				// 透明部分の色保持
				KeepTransparentBackgroundColor();

				// アラーム種別がアラームの時
				if (alarmType == ALARM_TYPE_VALUE)
				{
					// FMアラーム判定_異常があった場合、FMサーバ情報に含まれない機器IDを返す

					if (FMServerDataManager.Instance.CheckFMServerID(equipmentId))
					{
						// パネルを大きくする
						ChangeAlarmMessageFormSize(fmaData);

						// For an FM server, the button check uses the equipment mapped from the
						// camera. Example: equipmentId 5 passes CheckFMServerID,
						// GetEquipmentID(12) returns 0, so 5 is used again.
						equipmentId = FMServerDataManager.Instance.GetEquipmentID(cameraId);
						if (equipmentId == 0)
						{
							equipmentId = _equipmentID;
						}
					}
					else
					{
						ChangeAlarmMessageFormSize(null);
					}

					// May receive the remapped equipment ID, while _equipmentID still holds the
					// caller's value.
					SetLivePlayButtonVisible(equipmentId, cameraId, isFourStreamMatch);
				}
				else if (alarmType == 1 || alarmType == 2)
				{
					// パネルを小さくする
					ChangeAlarmMessageFormSize(null);

					// Trouble types 1 and 2 share the yellow theme and error icon and show only
					// the close button.
					picIcon.Image = Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.ERROR_ICO_4K;

					this.BackColor = Color.FromArgb(250, 255, 118);
					lblPopupTitle.BackColor = Color.FromArgb(250, 255, 118);
					pnlPopupTitle.BackColor = Color.FromArgb(250, 255, 118);

					lblPopupTitle.Text = _mainRM.GetString("AF_ETC_TROUBLE_MESSAGE");

					picAlarmLive.Visible = false;
					lblAlarmLive.Visible = false;
					picAlarmPlay.Visible = false;
					lblAlarmPlay.Visible = false;
					picClose.Visible = true;
					lblClose.Visible = true;
				}
				else if (alarmType == 3) // ライセンスキー登録ポップアップ
				{
					// パネルを小さくする
					ChangeAlarmMessageFormSize(null);

					// The licence popup has no icon and a white title area.
					picIcon.Image = null;
					this.BackColor = Color.FromArgb(255, 255, 255);
					lblPopupTitle.BackColor = Color.FromArgb(255, 255, 255);
					pnlPopupTitle.BackColor = Color.FromArgb(255, 255, 255);

					lblPopupTitle.Text = _mainRM.GetString("AF_ETC_LICENCEREGIST_MESSAGE");

					picAlarmLive.Visible = false;
					lblAlarmLive.Visible = false;
					picAlarmPlay.Visible = false;
					lblAlarmPlay.Visible = false;
					picClose.Visible = true;
					lblClose.Visible = true;

					// The message fills the details panel, and the count, date and name labels are
					// hidden.
					lblPopupMessage.Dock = DockStyle.Fill;
					lblPopupMessageCount.Visible = false;
					lblGenerationDate.Visible = false;
					lblAlarmEquipmentName.Visible = false;
					lblAlarmCameraName.Visible = false;
				}

				_equipmentName			= equipmentName;
				_cameraName				= cameraName;
				// Formatted once here; later changes to AlarmPlaytime do not update the displayed
				// date.
				_alarmGenerationDate	= _asDateformatter.FormatDateTime(alarmGenerationDate);
				_popupMessageCount		= popupMessageCount;
				_alarmPlaytime			= alarmGenerationDate;
				_alarmMessage			= alarmMessage;
				_alarmType				= alarmType;

				// Every button and label carries the alarm type in its Tag.
				picClose.Tag	= alarmType;
				lblClose.Tag	= alarmType;
				picAlarmLive.Tag	= alarmType;
				lblAlarmLive.Tag	= alarmType;
				picAlarmPlay.Tag	= alarmType;
				lblAlarmPlay.Tag	= alarmType;

				_isFourStreamMatch		= isFourStreamMatch;
			} 
			catch
			{
				throw;
			}


		}
		#endregion

		#region Public Method
		/// <summary>
		///	ライブ再生ボタンの表示/非表示設定
		/// </summary>
		public void SetLivePlayButtonVisible(int equipmentId, int cameraId, bool isFourStreamMatch)
		{
			// アラーム発生時、ライブ再生, 再生へ遷移するかどうか(機器、カメラが存在、権限があるかどうか)
			if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY) && IsValidEquipmentAndCamera(equipmentId, cameraId))
			{
				// Play permission and a valid, permitted camera: live, play and close all shown.
				picAlarmLive.Visible	= true;
				lblAlarmLive.Visible	= true;
				picAlarmPlay.Visible	= true;
				lblAlarmPlay.Visible	= true;
				picClose.Visible		= true;
				lblClose.Visible		= true;
			}
			else if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY) && IsValidEquipmentAndCamera(equipmentId, cameraId))
			{
				// Valid camera without play permission: live and close only.
				picAlarmLive.Visible	= true;
				lblAlarmLive.Visible	= true;
				picAlarmPlay.Visible	= false;
				lblAlarmPlay.Visible	= false;
				picClose.Visible		= true;
				lblClose.Visible		= true;
			}
			else
			{
				// Invalid or unpermitted camera: only close. Every check below can only hide
				// buttons, never show them, so close stays visible in all cases.
				picAlarmLive.Visible	= false;
				lblAlarmLive.Visible	= false;
				picAlarmPlay.Visible	= false;
				lblAlarmPlay.Visible	= false;
				picClose.Visible		= true;
				lblClose.Visible		= true;
			}

			// アラーム発生時における再生ボタン有効無効判定
			if ("Recorder" != EquipmentManager.Instance.GetInfo(equipmentId, "Type", null))
			{
				// Playback stays only for equipment whose "Type" info is "Recorder".
				picAlarmPlay.Visible	= false;
				lblAlarmPlay.Visible	= false;
			}

			// アラーム発生時における再生 & ライブボタン有効無効判定
			if (MicInfoManager.Instance.CheckNetworkMic(cameraId))
			{
				// A network microphone hides both live and play.
				picAlarmLive.Visible	= false;
				lblAlarmLive.Visible	= false;
				picAlarmPlay.Visible	= false;
				lblAlarmPlay.Visible	= false;
			}

			// The count label hides when the Reporting option is listed or the "Reporting"
			// constant equals 1.
			if (ConstantManager.OptionList.Contains(OptionFunction.Reporting)
				|| 1 == ConstantManager.Instance.GetAsInt("Reporting"))
			{
				lblPopupMessageCount.Visible = false;
			}

			// FM_WithArmingの通知以外はボタンを表示しない
			if (!isFourStreamMatch)
			{
				// Without a four-stream match, live and play are hidden whatever the earlier
				// checks found. Example: play permission, valid camera and a Recorder still leave
				// only close when isFourStreamMatch is false.
				picAlarmLive.Visible	= false;
				lblAlarmLive.Visible	= false;
				picAlarmPlay.Visible	= false;
				lblAlarmPlay.Visible	= false;
			}
		}
		#endregion

		#region EventHandler

		#region Alert Window eventhandler

		/// <summary>
		/// フォームロードイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AlarmMessageForm_Load(object sender, EventArgs e)
		{
			lblClose.Focus();
			lblPopupMessage.Text = _alarmMessage;
			lblAlarmEquipmentName.Text = _equipmentName;
			lblAlarmCameraName.Text = _cameraName;
			lblGenerationDate.Text = _alarmGenerationDate;
			// Alarms cap at 1000 and all other types at 2000. For example, 1001 alarms show
			// "1000<", 1000 shows "1000", and 2500 troubles show "2000<".
			if (_alarmType == 0)
			{
				if (_popupMessageCount > MAX_ALARM_COUNT)
				{
					lblPopupMessageCount.Text = DIS_ALARM_COUNT;
				}
				else
				{
					lblPopupMessageCount.Text = _popupMessageCount.ToString();
				}
			}
			else
			{
				if (_popupMessageCount > MAX_TROUBLE_COUNT)
				{
					lblPopupMessageCount.Text = DIS_TROUBLE_COUNT;
				}
				else
				{
					lblPopupMessageCount.Text = _popupMessageCount.ToString();
				}
			}
		}

        /// <summary>
        ///画像の描画
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void AlarmMessageForm_Shown(object sender, EventArgs e)
        {
            //画像の描画には時間を要するため別途メソッド化
            if (_fmaData != null)
            {
                // Requests the thumbnails again once the form is on screen.
                FaceThumbThreadManager.Instance.StartFaceThumbThread(_fmaData);

            }
        }

		/// <summary>
		/// ライブ画面表示ボタンマウスクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void picAlarmLive_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// Null event args let code trigger the button directly; right and middle clicks
				// are ignored.
				if (e == null || e.Button == MouseButtons.Left)
				{
					this.Cursor = Cursors.WaitCursor;
					if (e == null)
					{
						// A direct call (null args) marks the popup as an alarm regardless of its
						// type.
						_alarmType = 0;
					}
					// Set before Close so the state is already true when the form's closing events
					// run.
					_alarmLiveState = true;
					Close();
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				// Restores the cursor even after Close or an exception.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 再生画面表示ボタンマウスクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void picAlarmPlay_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{			
				if (e == null || e.Button == MouseButtons.Left)
				{
					this.Cursor = Cursors.WaitCursor;
					if (e == null)
					{
						_alarmType = 0;
					}
					_alarmPlayState = true;
					Close();
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 閉じるプリントマウスクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picClose_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// Unlike the live and play handlers, this has no null-args path, so it needs real
				// mouse event data.
				if (e.Button == MouseButtons.Left)
				{
					this.Cursor = Cursors.WaitCursor;
					Close();
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

		}

		/// <summary>
		/// アラーム発生フォームが閉じられたときの後処理
		/// </summary>
		private void AlarmMessageForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The form owns the thumbnails given to SetDctAndRegFaceThumb and disposes them here
			// so their image handles are released when it closes.
			if (this.picDctFaceThumb.Image != null)
			{
				this.picDctFaceThumb.Image.Dispose();
				this.picDctFaceThumb.Image = null;
			}

			if (this.picRegFaceThumb.Image != null)
			{
				this.picRegFaceThumb.Image.Dispose();
				this.picRegFaceThumb.Image = null;
			}
		}
		#endregion end Alert Window eventhandler

		#endregion

		#region Method

		/// <summary>
		/// 透明部分の背景色保持するためPictuerBoxにラベルを入れこむ
		/// </summary>
		private void KeepTransparentBackgroundColor()
		{
			// Making the label a child of the picture box lets its Transparent back colour show
			// the button image. Subtracting the box position converts panel coordinates to box
			// coordinates: label (120, 280) in box (100, 274) becomes (20, 6).
			this.picAlarmLive.Controls.Add(this.lblAlarmLive);
			this.lblAlarmLive.Top = this.lblAlarmLive.Top - this.picAlarmLive.Top;
			this.lblAlarmLive.Left = this.lblAlarmLive.Left - this.picAlarmLive.Left;

			this.picAlarmPlay.Controls.Add(this.lblAlarmPlay);
			this.lblAlarmPlay.Top = this.lblAlarmPlay.Top - this.picAlarmPlay.Top;
			this.lblAlarmPlay.Left = this.lblAlarmPlay.Left - this.picAlarmPlay.Left;

			// Because the labels are now children, moving the picture boxes in
			// ChangeAlarmMessageFormSize moves the labels with them. Running this method twice
			// would subtract the offsets a second time.
			this.picClose.Controls.Add(this.lblClose);
			this.lblClose.Top = this.lblClose.Top - this.picClose.Top;
			this.lblClose.Left = this.lblClose.Left - this.picClose.Left;
		}

		/// <summary>
		/// 指定した機器ID、カメラIDが、機器ツリーおよびコマンド実行権限内かどうかを確認する。
		/// (but 運用ファイルへの設定時点では、機器ツリー、コマンド実行権限は存在しないことも)
		/// </summary>
		/// <param name="equipmentId">機器ID</param>
		/// <param name="cameraId">カメラID</param>
		/// <returns>true:有効、false:無効</returns>
		private static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
		{
			// True only when the equipment ID is valid, the camera key exists for it, and both IDs
			// are in the logged-on user's enabled camera collection.
			if (EquipmentManager.IsValidEquipmentId(equipmentId))
			{
				if (null != EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId))
				{
					EnableCameraInfoCollection enableCameras = PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras;
					if (enableCameras.Contains(0, equipmentId)
					 && enableCameras.Contains(1, cameraId))
					{
							return true;
					}
				}
			}

			return false;
		}
		#endregion

		#region ChengeAlaramSize

		/// <summary>
		/// アラームパネルの表示
		/// </summary>
		/// <param name="fmaData">AlarmEventArgs.FaceMatchingAlarmData</param>
		private void ChangeAlarmMessageFormSize(AlarmEventArgs.FaceMatchingAlarmData fmaData)
		{
			//既存のパネルの画像を一旦破棄して表示しないようにする
			if (this.picDctFaceThumb.Image != null)
			{
				// Old thumbnails are disposed first so neither layout shows images from an earlier
				// notice.
				this.picDctFaceThumb.Image.Dispose();
				this.picDctFaceThumb.Image = null;
			}

			if (this.picRegFaceThumb.Image != null)
			{

				this.picRegFaceThumb.Image.Dispose();
				this.picRegFaceThumb.Image = null;
			}

			if (fmaData != null)
			{
				// パネルを大きくする
				this.Height = 602;
				this.panel1.Height = 590;

				this.picAlarmLive.Location = new Point(this.picAlarmLive.Location.X, 534);
				this.picAlarmPlay.Location = new Point(this.picAlarmPlay.Location.X, 534);
				this.picClose.Location = new Point(this.picClose.Location.X, 534);

				this.pnlPopupDetails.Height = 480;

				this.lblDctFaceThumb.Visible = true;
				this.picDctFaceThumb.Visible = true;
				this.lblRegFaceThumb.Visible = true;
				this.picRegFaceThumb.Visible = true;

				// Starts the thumbnail fetch; the images arrive later through
				// SetDctAndRegFaceThumb.
				FaceThumbThreadManager.Instance.StartFaceThumbThread(fmaData);


			}
			else
			{
				// 以前の大きさに戻す
				this.Height = 342;
				this.panel1.Height = 330;

				this.picAlarmLive.Location = new Point(this.picAlarmLive.Location.X, 274);
				this.picAlarmPlay.Location = new Point(this.picAlarmPlay.Location.X, 274);
				this.picClose.Location = new Point(this.picClose.Location.X, 274);

				this.pnlPopupDetails.Height = 220;

				// The small layout hides both thumbnail boxes and their captions.
				this.lblDctFaceThumb.Visible = false;
				this.picDctFaceThumb.Visible = false;
				this.lblRegFaceThumb.Visible = false;
				this.picRegFaceThumb.Visible = false;

			}
			
		}

		/// <summary>
		/// DCTピクチャと照合ピクチャ設定
		/// </summary>
		/// <param name="dctImage"></param>
		/// <param name="regImage"></param>
		public void SetDctAndRegFaceThumb(Image dctImage, bool dctResult, Image regImage, bool regResult)
		{
			// 取得した画像の設定
			picDctFaceThumb.Image = dctImage;
			// The form takes ownership of both images; FormClosed and the next
			// ChangeAlarmMessageFormSize dispose them.
			picRegFaceThumb.Image = regImage;

            // A true result flag scales the image to fit with Zoom; false shows it at its natural
            // size in the centre.
            if (dctResult)
            {
                picDctFaceThumb.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                picDctFaceThumb.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            if (regResult)
            {
                picRegFaceThumb.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                picRegFaceThumb.SizeMode = PictureBoxSizeMode.CenterImage;
            }
		}
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base form's own disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmMessageForm_4K));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblAlarmPlay = new System.Windows.Forms.Label();
            this.lblAlarmLive = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picAlarmPlay = new System.Windows.Forms.PictureBox();
            this.picAlarmLive = new System.Windows.Forms.PictureBox();
            this.pnlPopupTitle = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlPopupDetails = new System.Windows.Forms.Panel();
            this.lblRegFaceThumb = new System.Windows.Forms.Label();
            this.picRegFaceThumb = new System.Windows.Forms.PictureBox();
            this.lblDctFaceThumb = new System.Windows.Forms.Label();
            this.picDctFaceThumb = new System.Windows.Forms.PictureBox();
            this.lblPopupMessageCount = new System.Windows.Forms.Label();
            this.lblGenerationDate = new System.Windows.Forms.Label();
            this.lblPopupMessage = new System.Windows.Forms.Label();
            this.lblAlarmCameraName = new System.Windows.Forms.Label();
            this.lblAlarmEquipmentName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmLive)).BeginInit();
            this.pnlPopupTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlPopupDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRegFaceThumb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDctFaceThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.panel1.Controls.Add(this.lblClose);
            this.panel1.Controls.Add(this.lblAlarmPlay);
            this.panel1.Controls.Add(this.lblAlarmLive);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.picAlarmPlay);
            this.panel1.Controls.Add(this.picAlarmLive);
            this.panel1.Controls.Add(this.pnlPopupTitle);
            this.panel1.Controls.Add(this.pnlPopupDetails);
            this.panel1.Name = "panel1";
            // 
            // lblClose
            // 
            resources.ApplyResources(this.lblClose, "lblClose");
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Name = "lblClose";
            this.lblClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picClose_MouseClick);
            // 
            // lblAlarmPlay
            // 
            resources.ApplyResources(this.lblAlarmPlay, "lblAlarmPlay");
            this.lblAlarmPlay.BackColor = System.Drawing.Color.Transparent;
            this.lblAlarmPlay.ForeColor = System.Drawing.Color.White;
            this.lblAlarmPlay.Name = "lblAlarmPlay";
            this.lblAlarmPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmPlay_MouseClick);
            // 
            // lblAlarmLive
            // 
            resources.ApplyResources(this.lblAlarmLive, "lblAlarmLive");
            this.lblAlarmLive.BackColor = System.Drawing.Color.Transparent;
            this.lblAlarmLive.ForeColor = System.Drawing.Color.White;
            this.lblAlarmLive.Name = "lblAlarmLive";
            this.lblAlarmLive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmLive_MouseClick);
            // 
            // picClose
            // 
            resources.ApplyResources(this.picClose, "picClose");
            this.picClose.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_buttan_alarm_4K;
            this.picClose.Name = "picClose";
            this.picClose.TabStop = false;
            this.picClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picClose_MouseClick);
            // 
            // picAlarmPlay
            // 
            resources.ApplyResources(this.picAlarmPlay, "picAlarmPlay");
            this.picAlarmPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_buttan_alarm_4K;
            this.picAlarmPlay.Name = "picAlarmPlay";
            this.picAlarmPlay.TabStop = false;
            this.picAlarmPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmPlay_MouseClick);
            // 
            // picAlarmLive
            // 
            resources.ApplyResources(this.picAlarmLive, "picAlarmLive");
            this.picAlarmLive.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_buttan_alarm_4K;
            this.picAlarmLive.Name = "picAlarmLive";
            this.picAlarmLive.TabStop = false;
            this.picAlarmLive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmLive_MouseClick);
            // 
            // pnlPopupTitle
            // 
            resources.ApplyResources(this.pnlPopupTitle, "pnlPopupTitle");
            this.pnlPopupTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.pnlPopupTitle.Controls.Add(this.picIcon);
            this.pnlPopupTitle.Controls.Add(this.lblPopupTitle);
            this.pnlPopupTitle.Name = "pnlPopupTitle";
            // 
            // picIcon
            // 
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.ALARM_ICO_red_4K;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblPopupTitle
            // 
            resources.ApplyResources(this.lblPopupTitle, "lblPopupTitle");
            this.lblPopupTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblPopupTitle.ForeColor = System.Drawing.Color.Black;
            this.lblPopupTitle.Name = "lblPopupTitle";
            // 
            // pnlPopupDetails
            // 
            resources.ApplyResources(this.pnlPopupDetails, "pnlPopupDetails");
            this.pnlPopupDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlPopupDetails.Controls.Add(this.lblRegFaceThumb);
            this.pnlPopupDetails.Controls.Add(this.picRegFaceThumb);
            this.pnlPopupDetails.Controls.Add(this.lblDctFaceThumb);
            this.pnlPopupDetails.Controls.Add(this.picDctFaceThumb);
            this.pnlPopupDetails.Controls.Add(this.lblPopupMessageCount);
            this.pnlPopupDetails.Controls.Add(this.lblGenerationDate);
            this.pnlPopupDetails.Controls.Add(this.lblPopupMessage);
            this.pnlPopupDetails.Controls.Add(this.lblAlarmCameraName);
            this.pnlPopupDetails.Controls.Add(this.lblAlarmEquipmentName);
            this.pnlPopupDetails.Name = "pnlPopupDetails";
            // 
            // lblRegFaceThumb
            // 
            resources.ApplyResources(this.lblRegFaceThumb, "lblRegFaceThumb");
            this.lblRegFaceThumb.Name = "lblRegFaceThumb";
            // 
            // picRegFaceThumb
            // 
            resources.ApplyResources(this.picRegFaceThumb, "picRegFaceThumb");
            this.picRegFaceThumb.Name = "picRegFaceThumb";
            this.picRegFaceThumb.TabStop = false;
            // 
            // lblDctFaceThumb
            // 
            resources.ApplyResources(this.lblDctFaceThumb, "lblDctFaceThumb");
            this.lblDctFaceThumb.Name = "lblDctFaceThumb";
            // 
            // picDctFaceThumb
            // 
            resources.ApplyResources(this.picDctFaceThumb, "picDctFaceThumb");
            this.picDctFaceThumb.Name = "picDctFaceThumb";
            this.picDctFaceThumb.TabStop = false;
            // 
            // lblPopupMessageCount
            // 
            resources.ApplyResources(this.lblPopupMessageCount, "lblPopupMessageCount");
            this.lblPopupMessageCount.Name = "lblPopupMessageCount";
            // 
            // lblGenerationDate
            // 
            resources.ApplyResources(this.lblGenerationDate, "lblGenerationDate");
            this.lblGenerationDate.Name = "lblGenerationDate";
            // 
            // lblPopupMessage
            // 
            resources.ApplyResources(this.lblPopupMessage, "lblPopupMessage");
            this.lblPopupMessage.Name = "lblPopupMessage";
            // 
            // lblAlarmCameraName
            // 
            resources.ApplyResources(this.lblAlarmCameraName, "lblAlarmCameraName");
            this.lblAlarmCameraName.Name = "lblAlarmCameraName";
            this.lblAlarmCameraName.UseMnemonic = false;
            // 
            // lblAlarmEquipmentName
            // 
            resources.ApplyResources(this.lblAlarmEquipmentName, "lblAlarmEquipmentName");
            this.lblAlarmEquipmentName.Name = "lblAlarmEquipmentName";
            this.lblAlarmEquipmentName.UseMnemonic = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AlarmMessageForm_4K";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AlarmMessageForm_FormClosed);
            this.Load += new System.EventHandler(this.AlarmMessageForm_Load);
            this.Shown += new System.EventHandler(this.AlarmMessageForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmLive)).EndInit();
            this.pnlPopupTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlPopupDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRegFaceThumb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDctFaceThumb)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region デザインテーマカラー色替え
        /// <summary>
        /// Every branch is empty, so no design type changes the popup's colours.
        /// </summary>
        private void ChageDesigner()
        {
			// AlarmMessageForm内は配色変更無し
			switch (SettingData.Instance.Design)
			{
				case SettingData.DesignType.Blue:
					break;

				case SettingData.DesignType.Silver:
					break;

				case SettingData.DesignType.Black:
					break;
			}
        }

        /// <summary>
        /// 背景色の色変更(再帰的に全てのコントロールをチェックします）
        /// </summary>
        /// <param name="baseControl">初回は、Page.Control.Controlを指定してください</param>
        /// <param name="beforeColor">変更対象の色 例：Blue.BlueColors.White</param>
        /// <param name="afterColor">変更する色　　　例：Silver.SilverColors.Black</param>
        private void ChageBackColor(Control.ControlCollection baseControl, uint beforeColor, uint afterColor)
        {
            // Walks the whole control tree depth first. Each colour is an ARGB value cast to int;
            // for example 0xFFFFFFFF becomes -1, which is opaque white.
            foreach (Control control in baseControl)
            {
                // Color equality also compares whether a colour is named, so a BackColor set to a
                // named colour such as Color.White does not match the same ARGB value built here.
                if (control.BackColor == System.Drawing.Color.FromArgb((int)beforeColor))
                {
                    control.BackColor = System.Drawing.Color.FromArgb((int)afterColor);
                }
                if (control.Controls.Count > 0)
                {
                    // Children are visited after their parent has been checked, so nested panels
                    // are recoloured as well.
                    this.ChageBackColor(control.Controls, beforeColor, afterColor);
                }
            }
        }
        #endregion
    }
}
