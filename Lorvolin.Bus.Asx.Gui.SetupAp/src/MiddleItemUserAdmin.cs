/*
 * Shows and edits the administrator account in a setup tab: user ID, password, and the group or
 * sequence a monitor starts with. On load and in UpdateInformation it fetches access levels,
 * groups, sequences and the admin record. It then rebuilds the start-monitor combo box for the
 * stored mode and fills the controls from _adminUserInfo, which every handler here reads and
 * writes. Switching the radio buttons keeps the combo value for the mode being left and rebuilds
 * the list for the new one. Saving checks that the caller is Admin, validates both fields, copies
 * the controls into _adminUserInfo and sends it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Gui.GuiLib;								// Gui.GuiLibのusingを追加

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// ユーザ管理
	/// </summary>
	public class MiddleItemUserAdmin : MiddleItemBase
	{
		#region 定数宣言
		/// <summary>
		/// モニタ起動状態（0:グループ, 1:シーケンス）
		/// </summary>
		private const int START_MONITOR_GROUP = 0;
		/// <summary>
		/// These values are stored in StartMonitorStatus and choose which list
		/// InitializeControlsItems builds; the display and list code treats any value other than 0
		/// as sequence.
		/// </summary>
		private const int START_MONITOR_SEQUENCE = 1;

		/// <summary>
		/// Column names of the combo box's DataTable; InitializeControlsItems uses the same
		/// constants for the columns and for DisplayMember and ValueMember, so the binding keeps
		/// matching if one is renamed.
		/// </summary>
		private const string DISPLAY_MEMBER_NAME = "DisplayMember";
		private const string VALUE_MEMBER_NAME = "ValueMember";
		#endregion

		#region インスタンス化
		/// <summary>
		///ユーザ管理の初期化
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// リソース管理
		/// </summary>
		private global::System.Resources.ResourceManager _resourceManager = new
		global::System.Resources.ResourceManager( "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
			typeof( MiddleItemUserAdmin ).Assembly );
		/// <summary>
		/// 管理者情報
		/// </summary>
		private AdminUserSetting _usSetting = new AdminUserSetting();								// ログインユーザ情報取得クラス
		/// <summary>
		/// Replaced as a whole by each GetAdminUserInfo call, then edited in place by the radio
		/// handler and SetAdminUserInfo before being sent; edits not yet saved are lost when
		/// UpdateInformation reloads it.
		/// </summary>
		private AdminUserSettingModel _adminUserInfo = new AdminUserSettingModel();                 // ログインユーザ情報

		/// <summary>
		/// グループクラス
		/// </summary>
		private GroupSetting _grpSetting = new GroupSetting();										// グループ取得クラス
		/// <summary>
		/// Refilled on load and in UpdateInformation; InitializeControlsItems reads it only when
		/// building the group list.
		/// </summary>
		private Collection<GroupSettingModel> _groupInfoList = new Collection<GroupSettingModel>();	// グループ情報

		/// <summary>
		/// シーケンスクラス
		/// </summary>
		private SequenceList _seqSetting = new SequenceList();										// シーケンス取得クラス
		/// <summary>
		/// Refilled at the same points as the group list and read only when the sequence list is
		/// built.
		/// </summary>
		private Collection<Logic.DataModel.OperationDataModel.SequenceListModel> _sequenceList = new 
			Collection<Logic.DataModel.OperationDataModel.SequenceListModel>();							// シーケンス情報

		/// <summary>
		/// tblMain rows 0 to 4 hold the ID, password, level, camera and start-monitor rows;
		/// ChangeControl relies on the start monitor being row 4.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tblMain;
		private System.Windows.Forms.Label lblShowCamera;
		private System.Windows.Forms.Label lblShowCameraTitle;
		private System.Windows.Forms.Label lblLebel;
		private System.Windows.Forms.Label lblLebelTitle;
		private System.Windows.Forms.Panel pnlAdminPassword;
		private System.Windows.Forms.TextBox txtAdminPassword;
		private System.Windows.Forms.Label lblAdminPassword;
		private System.Windows.Forms.Panel pnlAdmin;
		private System.Windows.Forms.TextBox txtAdmin;
		private System.Windows.Forms.Label lblAdmin;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Label lblStartMonitorTitle;
		private System.Windows.Forms.Panel pnlStartMonitor;
		private System.Windows.Forms.RadioButton rdoGroup;
		private System.Windows.Forms.ComboBox cboStartMonitor;
		private System.Windows.Forms.RadioButton rdoSequence;

		/// <summary>
		/// 機器操作権限情報
		/// </summary>
		private EquipmentAccessUserSetting _eqpAccessSetting = new EquipmentAccessUserSetting();	// 機器操作権限取得クラス
		private SortedList<int, AccessLevelInfo> _eqpAccessList = new SortedList<int, AccessLevelInfo>();	// 機器操作権限情報
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MiddleItemUserAdmin()
		{
			// Must run first, since it creates the controls and attaches the Load, CheckedChanged
			// and Click handlers.
			InitializeComponent(); 
			//タブ名
			this.TabName = this._resourceManager.GetString( "USR_CTL_MIDDLE_TITLE_ADMIN" );
		}
		#endregion

		#region イベント
		/// <summary>
		/// ロードイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MiddleItemUserAdmin_Load( object sender, EventArgs e )
		{
			// The wait cursor covers the four fetches and the control setup; it is restored before
			// the MaxLength rule below is applied.
			Cursor tempCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			//機器操作権限を取得
			this._eqpAccessSetting.GetEquipmentAccessLevelInfoList( out this._eqpAccessList );
			
			this._grpSetting.GetGroupSetting( out this._groupInfoList );//グループ取得
			
			_seqSetting.GetSequenceList(out _sequenceList);							//シーケンス取得
			_usSetting.GetAdminUserInfo(out _adminUserInfo);						//管理者情報取得

			//グループ、シーケンス選択用のアイテムを登録
			this.InitializeControlsItems( ( ( UserDataModel ) this._adminUserInfo ).StartMonitorStatus );							
		
			//管理者情報表示
			this.DispAdminUserInfo();

			//ラインナップによる画面制御
			this.ChangeControl();

			//カーソルを元に戻す
            Cursor.Current = tempCursor;

			// Under HSMode "1" or a nonzero PasswordComplexity, the password box accepts up to 32
			// characters. CheckAdminUserInfo uses the same condition to choose
			// HsSecurity.IsPassword over the 4 to 8 length check.
			if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt("PasswordComplexity") != 0)
			{
				this.txtAdminPassword.MaxLength = 32;
			}
        }

		/// <summary>
		/// 起動モニタ状態変更時
		/// </summary>
		/// <param name="sender">イベント発生源</param>
		/// <param name="e">イベントハンドラ。</param>
		private void rdoStartMonitorStatus_CheckedChanged( object sender, EventArgs e )
		{
			// グループがチェックされているかどうかを判定
			int startMonitorStatus;
			// Only rdoGroup has this handler, but the two radio buttons share pnlStartMonitor, so
			// checking either one changes rdoGroup.Checked and raises the event once per switch.
			if ( this.rdoGroup.Checked == true)
			{
				// Entering group mode means the combo still lists sequences, so its value is kept
				// as StartMonitorSequence; the else branch keeps a group value the same way, and
				// switching back restores each mode's earlier pick.
				startMonitorStatus = START_MONITOR_GROUP;
				((AdminUserSettingModel)this._adminUserInfo).StartMonitorSequence = (int)this.cboStartMonitor.SelectedValue;
			} 
			else 
			{
				startMonitorStatus = START_MONITOR_SEQUENCE;
				((AdminUserSettingModel)this._adminUserInfo).StartMonitorGroup = (int)this.cboStartMonitor.SelectedValue;
			}
			
			// The combo box is rebuilt for the new mode before DispStartMonitor tries to select
			// the saved value, since that value only exists in the new list.
			this.InitializeControlsItems( startMonitorStatus );
			
			//コンボボックスの選択肢を表示
			this.DispStartMonitor( startMonitorStatus );
		}

		/// <summary>
		/// 管理者情報を更新イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSet_Click(object sender, EventArgs e)
		{
			// Only the Admin type may save. The check runs before the cursor changes, so the early
			// return needs no restore.
			if( SetupData.Instance.AdminFlag != AdminType.Admin )
			{
				// Shown when AdminFlag is not Admin; nothing is validated or sent.
				MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
								this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Asterisk,
								MessageBoxDefaultButton.Button1,
								0);
				return;
			}
			Cursor tempCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// 情報を集める
			if ( this.CheckAdminUserInfo() == false )
			{
				// CheckAdminUserInfo has already marked each failing box red, so this single
				// message covers both fields.
				MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
					this._resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1,
					0);
				// Every exit after the wait cursor was set restores it first.
				Cursor.Current = tempCursor;
				return;
			}

			// サーバー送信
			if ( this.SetAdminUserInfo() == 0 )
			{
				// A zero result means the update succeeded; the ID box is reset only if an earlier
				// duplicate left it red, since CheckAdminUserInfo already handled the password
				// box.
				if(txtAdmin.BackColor.Equals(Color.Red))
				{
					txtAdmin.BackColor = SystemColors.Window;
				} 	
			}
			else
			{
				// Any nonzero result from SetAdminUserInfo is reported as a duplicate ID and marks
				// the ID box.
				txtAdmin.BackColor = Color.Red;
				MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
					this._resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1,
					0);
				Cursor.Current = tempCursor;
				return;
			}
			Cursor.Current = tempCursor;
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 更新情報取得
		/// </summary>
		public override void UpdateInformation()
		{
			//最新の情報を再取得
			_eqpAccessSetting.GetEquipmentAccessLevelInfoList(out _eqpAccessList);		//機器操作権限を取得
			_grpSetting.GetGroupSetting(out _groupInfoList);							//グループ取得
			_seqSetting.GetSequenceList(out _sequenceList);							//シーケンス取得
			// The admin record must be reloaded before the call below, which reads its
			// StartMonitorStatus; ChangeControl is not repeated, so the lineup layout set on load
			// stays as it is.
			_usSetting.GetAdminUserInfo(out _adminUserInfo);						//管理者情報取得

			//起動モニタ状態を有効にしているグループ、シーケンスを正しく選択ができるようにする
			this.InitializeControlsItems( ( ( UserDataModel ) this._adminUserInfo ).StartMonitorStatus );

			//管理者情報表示
			this.DispAdminUserInfo();
		}

		/// <summary>
		/// 管理者情報を表示
		/// </summary>
		private void DispAdminUserInfo()
		{
			// The stored password is put back into the box unchanged, so saving without editing it
			// resends the same value.
			txtAdmin.Text = ((UserDataModel)this._adminUserInfo).UserId;					// ユーザーID
			txtAdminPassword.Text = ((UserDataModel)this._adminUserInfo).Password;			// パスワード

			// AdminFlag 1 shows the fixed default-camera text; any other value leaves the label
			// blank.
			if( ((UserDataModel)this._adminUserInfo).AdminFlag == 1 )
			{
				this.lblShowCamera.Text = this._resourceManager.GetString("USR_CTL_ADMIN_DEFAULT_CAMERA");		// 画面リンク先(固定)
			}
			else
			{
				// The label text is cleared.
				this.lblShowCamera.Text = string.Empty;
			}		

			//グループ、シーケンスモニタの選択
			this.rdoGroup.CheckedChanged -= this.rdoStartMonitorStatus_CheckedChanged;
			if( ((UserDataModel)this._adminUserInfo).StartMonitorStatus == START_MONITOR_GROUP )
			{
				// rdoStartMonitorStatus_CheckedChanged is detached while Checked is set, since
				// the list is already built for the stored mode and DispStartMonitor selects the
				// item below.
				rdoGroup.Checked = true;
				rdoSequence.Checked = false;
			}
			else
			{
				rdoGroup.Checked = false;
				rdoSequence.Checked = true;
			}
			// Re-attached so that later clicks by the user rebuild the list again.
			this.rdoGroup.CheckedChanged += this.rdoStartMonitorStatus_CheckedChanged;

			//グループ、シーケンスの表示
			this.DispStartMonitor( ((UserDataModel)this._adminUserInfo).StartMonitorStatus );
		}

		/// <summary>
		/// グループ、シーケンスの表示
		/// </summary>
		/// <param name="StartMonitorStatus">モニタ起動状態</param>
		private void DispStartMonitor(int StartMonitorStatus)
		{
			// Example: a stored StartMonitorGroup of 0 or -1 selects row 0; a value of 5 selects
			// the row whose ValueMember is 5, or falls back to row 0 if no such row was added.
			if ( StartMonitorStatus == START_MONITOR_GROUP )
			{
				// Stored values below 1 are mapped to row 0. If the stored group is missing from
				// the list, for example because it was filtered out by the screen limit,
				// SelectedValue stays null and is reset to 0.
				cboStartMonitor.SelectedValue = ( ( UserDataModel ) this._adminUserInfo ).StartMonitorGroup < 1 ? 0 : ( ( UserDataModel ) this._adminUserInfo ).StartMonitorGroup;
				if ( this.cboStartMonitor.SelectedValue == null )
				{
					this.cboStartMonitor.SelectedValue = 0;
				}
			}
			else
			{
				// As in the group branch, a sequence that no longer exists leaves SelectedValue
				// null, and it is reset to 0.
				cboStartMonitor.SelectedValue = ( ( UserDataModel ) this._adminUserInfo ).StartMonitorSequence < 1 ? 0 : ( ( UserDataModel ) this._adminUserInfo ).StartMonitorSequence;
				if ( this.cboStartMonitor.SelectedValue == null )
				{
					this.cboStartMonitor.SelectedValue = 0;
				}
			}
		}

		/// <summary>
		/// 管理者情報取得
		/// </summary>
		private bool CheckAdminUserInfo()
		{
			// Both the ID and the password are checked even when the first one fails, so every bad
			// field turns red in one pass. A field that passes is reset from red to the window
			// color.
			bool _flag = true;

			//ユーザーID審査	
			CheckUserId _chk = new CheckUserId(txtAdmin.Text, 4, 14);
			if (_chk.CheckInputData() == false)
			{
				_flag = false;
				this.txtAdmin.BackColor = Color.Red;
			}
			else if (this.txtAdmin.BackColor.Equals(Color.Red))
			{
				this.txtAdmin.BackColor = SystemColors.Window;
			}

			//新HSモデル時はパスワード桁数checkを単純化する
			if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt("PasswordComplexity") != 0)
			{
				// Uses the same condition as the Load handler that sets MaxLength to 32, so the
				// box length and the rule agree; the other branch passes 4 and 8 to
				// CheckUserPassword.
				if (HsSecurity.IsPassword(txtAdminPassword.Text) == false)
				{
					_flag = false;
					this.txtAdminPassword.BackColor = Color.Red;
				}
				else if (this.txtAdminPassword.BackColor.Equals(Color.Red))
				{
					this.txtAdminPassword.BackColor = SystemColors.Window;
				}
			}
			else
			{
				//パスワード審査
				CheckUserPassword _chk2 = new CheckUserPassword(txtAdminPassword.Text, 4, 8);
				if (_chk2.CheckInputData() == false)
				{
					_flag = false;
					this.txtAdminPassword.BackColor = Color.Red;
				}
				else if (this.txtAdminPassword.BackColor.Equals(Color.Red))
				{
					this.txtAdminPassword.BackColor = SystemColors.Window;
				}
			}
			// True only when both the ID and the password passed.
			return _flag;
		}

		/// <summary>
		/// 管理者情報送信
		/// </summary>
		private int SetAdminUserInfo()
		{
			// The initial 0 is overwritten by UpdateAdminUserInfo before it is returned.
			int result = 0;

			((UserDataModel)this._adminUserInfo).UserId = txtAdmin.Text;												// ユーザID
			((UserDataModel)this._adminUserInfo).Password = txtAdminPassword.Text;									// パスワード
			((UserDataModel)this._adminUserInfo).StartMonitorStatus = 
				( this.rdoGroup.Checked == true ) ? START_MONITOR_GROUP : START_MONITOR_SEQUENCE;					// モニタ起動選択状態

			//モニタ起動状態が「グループ」か「シーケンス」を確認
			if( this.rdoGroup.Checked == true )
			{
				((AdminUserSettingModel)this._adminUserInfo).StartMonitorGroup = (int)cboStartMonitor.SelectedValue;			// モニタ起動グループ
			}
			else
			{
				((AdminUserSettingModel)this._adminUserInfo).StartMonitorSequence = (int)cboStartMonitor.SelectedValue;			// モニタ起動シーケンス
			}			

			// The result is returned without a check. SetupData below is updated with the ID and
			// UserSeq even when the server rejects the update.
			result = this._usSetting.UpdateAdminUserInfo(_adminUserInfo);					// サーバー送信

			//クアッドスタック環境保存用
			SetupData _data = SetupData.Instance;
			_data.UserID = ((UserDataModel)this._adminUserInfo).UserId;
			_data.UserSEQ = ((UserDataModel)this._adminUserInfo).UserSeq;

			// btnSet_Click treats zero as success and any other value as a duplicate ID.
			return result;
		}

		/// <summary>
		/// コントロールのアイテムを初期化
		/// </summary>
		private void InitializeControlsItems( int status )
		{
			// テーブルを作成
			DataTable table = new DataTable( "ComboBox" );
			// The value column is typed int, so SelectedValue comes back as a boxed int for the
			// (int) casts in the radio handler and SetAdminUserInfo.
			table.Columns.Add( DISPLAY_MEMBER_NAME, typeof( string ) );
			table.Columns.Add( VALUE_MEMBER_NAME, typeof( int ) );
			// Row 0 is always the first item, so the list is never empty and 0 stands for no
			// selection.
			table.Rows.Add( new object[] { this._resourceManager.GetString( "EQP_CTL_UNKNOWN" ), 0 } );
			
			// Any status other than group builds the sequence list.
			if ( status == START_MONITOR_GROUP )
			{
				bool isAdd;
				int screenCount;
				
				// グループ情報を取得
				foreach ( GroupSettingModel data in this._groupInfoList )
				{
					isAdd = false;
					// A working copy of the count, so the mapping below leaves the model
					// unchanged.
					screenCount = data.ScreenCount;
					// Screen counts 301 and 302 are treated as 3 screens for the 16-screen limit
					// below.
					if( data.ScreenCount == 301 || data.ScreenCount == 302 )
					{
						// Example: a group with ScreenCount 302 is counted as 3 and passes the
						// limit, while a group of 25 screens is left out when HighSpeed is absent.
						screenCount = 3;
					}
					// Without the HighSpeed option, only groups of 16 screens or fewer are
					// offered; with it, every group is listed.
					if ( ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.HighSpeed ) == false )
					{
						if ( screenCount <= 16 )
						{
							isAdd = true;
						}
					}
					else
					{
						isAdd = true;
					}
					// テーブルに値を表示
					if ( isAdd == true )
					{
						// Group rows carry CameraGroupSeq as the value that StartMonitorGroup is
						// matched against; sequence rows carry SequenceSeq.
						table.Rows.Add( new object[] { data.GroupName, data.CameraGroupSeq } );
					}
				}
			}
			else
			{
				// シーケンス情報を取得
				foreach ( SequenceListModel data in this._sequenceList )
				{
					// テーブルに値を表示
					table.Rows.Add( new object[] { data.SequenceName, data.SequenceSeq } );
				}
			}
			
			// コンボボックスにテーブルを表示
			this.cboStartMonitor.DataSource = table;
			// DisplayMember and ValueMember are set after DataSource and match the column names
			// added above.
			this.cboStartMonitor.DisplayMember = DISPLAY_MEMBER_NAME;
			// Assigning a new DataSource replaces the previous items, so each call rebuilds the
			// list from scratch; DispStartMonitor sets the selection afterwards.
			this.cboStartMonitor.ValueMember = VALUE_MEMBER_NAME;
		}
		/// <summary>
		/// ラインナップによる画面制御
		/// </summary>
		private void ChangeControl()
		{
			// On lineup 190, row 4 (the start-monitor row) is collapsed. The control, the table
			// and the button are moved up by its former height. For example, with a row height of
			// 30, everything shrinks by 30.
			if((int)ConstantManager.Lineup == 190)
			{
					// ラインナップによって、テーブルレイアウトで必要のない行の操作
					int iRowPend = (int)tblMain.RowStyles[4].Height;

					// The row height is read before it is zeroed, because that height is the
					// amount everything below is shifted by.
					tblMain.RowStyles[4].Height = 0;
					tblMain.Height -= iRowPend;
					this.Height -= iRowPend;

					// btnSet sits directly on this control rather than in tblMain, so it has to be
					// moved up by hand.
					btnSet.Top -= iRowPend;

					// 機能を使用不能にする
					pnlStartMonitor.Enabled = false;
			}
		}
		#endregion

		#region デザイナで自動的に生成されたメソッド
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// Contained components are freed only when disposing is true; the base call runs in
			// both cases.
			if ( disposing && ( this.components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemUserAdmin));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblStartMonitorTitle = new System.Windows.Forms.Label();
            this.lblShowCamera = new System.Windows.Forms.Label();
            this.lblShowCameraTitle = new System.Windows.Forms.Label();
            this.lblLebel = new System.Windows.Forms.Label();
            this.lblLebelTitle = new System.Windows.Forms.Label();
            this.pnlAdminPassword = new System.Windows.Forms.Panel();
            this.txtAdminPassword = new System.Windows.Forms.TextBox();
            this.lblAdminPassword = new System.Windows.Forms.Label();
            this.pnlAdmin = new System.Windows.Forms.Panel();
            this.txtAdmin = new System.Windows.Forms.TextBox();
            this.lblAdmin = new System.Windows.Forms.Label();
            this.pnlStartMonitor = new System.Windows.Forms.Panel();
            this.cboStartMonitor = new System.Windows.Forms.ComboBox();
            this.rdoSequence = new System.Windows.Forms.RadioButton();
            this.rdoGroup = new System.Windows.Forms.RadioButton();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain.SuspendLayout();
            this.pnlAdminPassword.SuspendLayout();
            this.pnlAdmin.SuspendLayout();
            this.pnlStartMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblStartMonitorTitle, 0, 4);
            this.tblMain.Controls.Add(this.lblShowCamera, 1, 3);
            this.tblMain.Controls.Add(this.lblShowCameraTitle, 0, 3);
            this.tblMain.Controls.Add(this.lblLebel, 1, 2);
            this.tblMain.Controls.Add(this.lblLebelTitle, 0, 2);
            this.tblMain.Controls.Add(this.pnlAdminPassword, 1, 1);
            this.tblMain.Controls.Add(this.lblAdminPassword, 0, 1);
            this.tblMain.Controls.Add(this.pnlAdmin, 1, 0);
            this.tblMain.Controls.Add(this.lblAdmin, 0, 0);
            this.tblMain.Controls.Add(this.pnlStartMonitor, 1, 4);
            this.tblMain.Name = "tblMain";
            // 
            // lblStartMonitorTitle
            // 
            resources.ApplyResources(this.lblStartMonitorTitle, "lblStartMonitorTitle");
            this.lblStartMonitorTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblStartMonitorTitle.ForeColor = System.Drawing.Color.White;
            this.lblStartMonitorTitle.Name = "lblStartMonitorTitle";
            // 
            // lblShowCamera
            // 
            this.lblShowCamera.AutoEllipsis = true;
            this.lblShowCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblShowCamera, "lblShowCamera");
            this.lblShowCamera.ForeColor = System.Drawing.Color.Black;
            this.lblShowCamera.Name = "lblShowCamera";
            // 
            // lblShowCameraTitle
            // 
            resources.ApplyResources(this.lblShowCameraTitle, "lblShowCameraTitle");
            this.lblShowCameraTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblShowCameraTitle.ForeColor = System.Drawing.Color.White;
            this.lblShowCameraTitle.Name = "lblShowCameraTitle";
            // 
            // lblLebel
            // 
            this.lblLebel.AutoEllipsis = true;
            this.lblLebel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLebel, "lblLebel");
            this.lblLebel.ForeColor = System.Drawing.Color.Black;
            this.lblLebel.Name = "lblLebel";
            // 
            // lblLebelTitle
            // 
            resources.ApplyResources(this.lblLebelTitle, "lblLebelTitle");
            this.lblLebelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLebelTitle.ForeColor = System.Drawing.Color.White;
            this.lblLebelTitle.Name = "lblLebelTitle";
            // 
            // pnlAdminPassword
            // 
            this.pnlAdminPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlAdminPassword.Controls.Add(this.txtAdminPassword);
            resources.ApplyResources(this.pnlAdminPassword, "pnlAdminPassword");
            this.pnlAdminPassword.Name = "pnlAdminPassword";
            // 
            // txtAdminPassword
            // 
            resources.ApplyResources(this.txtAdminPassword, "txtAdminPassword");
            this.txtAdminPassword.Name = "txtAdminPassword";
            // 
            // lblAdminPassword
            // 
            resources.ApplyResources(this.lblAdminPassword, "lblAdminPassword");
            this.lblAdminPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblAdminPassword.ForeColor = System.Drawing.Color.White;
            this.lblAdminPassword.Name = "lblAdminPassword";
            // 
            // pnlAdmin
            // 
            this.pnlAdmin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlAdmin.Controls.Add(this.txtAdmin);
            resources.ApplyResources(this.pnlAdmin, "pnlAdmin");
            this.pnlAdmin.Name = "pnlAdmin";
            // 
            // txtAdmin
            // 
            this.txtAdmin.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtAdmin, "txtAdmin");
            this.txtAdmin.Name = "txtAdmin";
            // 
            // lblAdmin
            // 
            this.lblAdmin.AutoEllipsis = true;
            this.lblAdmin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblAdmin, "lblAdmin");
            this.lblAdmin.ForeColor = System.Drawing.Color.White;
            this.lblAdmin.Name = "lblAdmin";
            // 
            // pnlStartMonitor
            // 
            this.pnlStartMonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStartMonitor.Controls.Add(this.cboStartMonitor);
            this.pnlStartMonitor.Controls.Add(this.rdoSequence);
            this.pnlStartMonitor.Controls.Add(this.rdoGroup);
            resources.ApplyResources(this.pnlStartMonitor, "pnlStartMonitor");
            this.pnlStartMonitor.Name = "pnlStartMonitor";
            // 
            // cboStartMonitor
            // 
            this.cboStartMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStartMonitor, "cboStartMonitor");
            this.cboStartMonitor.FormattingEnabled = true;
            this.cboStartMonitor.Name = "cboStartMonitor";
            // 
            // rdoSequence
            // 
            resources.ApplyResources(this.rdoSequence, "rdoSequence");
            this.rdoSequence.ForeColor = System.Drawing.Color.Black;
            this.rdoSequence.Name = "rdoSequence";
            this.rdoSequence.UseVisualStyleBackColor = true;
            // 
            // rdoGroup
            // 
            resources.ApplyResources(this.rdoGroup, "rdoGroup");
            this.rdoGroup.Checked = true;
            this.rdoGroup.ForeColor = System.Drawing.Color.Black;
            this.rdoGroup.Name = "rdoGroup";
            this.rdoGroup.TabStop = true;
            this.rdoGroup.UseVisualStyleBackColor = true;
            this.rdoGroup.CheckedChanged += new System.EventHandler(this.rdoStartMonitorStatus_CheckedChanged);
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // MiddleItemUserAdmin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemUserAdmin";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MiddleItemUserAdmin_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlAdminPassword.ResumeLayout(false);
            this.pnlAdminPassword.PerformLayout();
            this.pnlAdmin.ResumeLayout(false);
            this.pnlAdmin.PerformLayout();
            this.pnlStartMonitor.ResumeLayout(false);
            this.pnlStartMonitor.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
