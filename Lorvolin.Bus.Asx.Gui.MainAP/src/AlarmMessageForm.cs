/*
 * Shows one popup for an alarm, a trouble notice or a licence-registration request, and records
 * whether the user asked for live view or playback of the alarm. The constructor sets the UI
 * culture, builds the controls, nests each button label inside its picture box, then styles and
 * sizes the form by type: 0 is an alarm, 1 or 2 a trouble, 3 a licence-registration notice. Values
 * are kept in fields and copied to the labels in Load, so label text set through the properties
 * before the form loads is replaced. Clicking live or play sets a flag and closes the form. Face
 * thumbnails given to SetDctAndRegFaceThumb are disposed when the form closes or is resized.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Resources;
using Lorvolin.Bus.Asx.FW.DateLib;

using static Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// アラーム表示フォームクラス
    /// </summary>
    public partial class AlarmMessageForm : Form
    {
        /// <summary>コマンドカテゴリ名(Default)</summary>
        private const String CATEGORY_TYPE_DEFAULT = "default";

        /// <summary>コマンドカテゴリ名(Play)</summary>
        private const String CATEGORY_TYPE_PLAY = "play";

        /// <summary>コマンドタイプ(機器情報)</summary>
        private const String COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";

        /// <summary>コマンドタイプ(すべてのカメラ画像)</summary>
        private const String COMMAND_TYPE_CAMERAINFO = "CameraInfo";

        /// <summary>コマンドタイプ(ライブモニタリング)</summary>
        private const String COMMAND_TYPE_LIVE = "NW";

        /// <summary>
        /// アラームの表示限界数
        /// </summary>
        private const int MAX_ALARM_COUNT = 1000;

        /// <summary>
        /// 障害の表示限界数
        /// </summary>
        private const int MAX_TROUBLE_COUNT = 2000;

        /// <summary>
        /// アラームの表示限界数文字列
        /// </summary>
        private const String DIS_ALARM_COUNT = "1000<";

        /// <summary>
        /// 障害の表示限界数文字列
        /// </summary>
        private const String DIS_TROUBLE_COUNT = "2000<";


        /// <summary>
        /// Type value for an ordinary alarm; the constructor also handles 1 and 2 as troubles and 3
        /// as a licence-registration notice, and Load applies MAX_ALARM_COUNT only to this value.
        /// </summary>
        private const int ALARM_TYPE_VALUE = 0;

        /// <summary>機器名称</summary>
        private String _equipmentName;
        /// <summary>カメラ名称</summary>
        private String _cameraName;
        /// <summary>アラームメッセージ</summary>
        private String _alarmMessage;
        /// <summary>アラーム発生日時</summary>
        private String _alarmGenerationDate;
        /// <summary>アラーム表示件数</summary>
        private int _popupMessageCount;

        /// <summary>アラーム種別</summary>
        private int _alarmType;

        /// <summary>アラーム再生要求フラグ</summary>
        private bool _alarmPlayState;

        /// <summary>アラームライブ要求フラグ</summary>
        private bool _alarmLiveState;

        /// <summary>アラーム再生日時</summary>
        private AsDateTime _alarmPlaytime;

        /// <summary>ロケール情報</summary>
        private AsDateFormatter _asDateformatter
                                    = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);

        /// <summary> リソースマネージャー </summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(AlarmMessageForm).Assembly);
        /// <summary>
        /// 4画面マッチフラグ
        /// </summary>
        private bool _isFourStreamMatch;
        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentID;

        /// <summary>
        /// Camera ID as passed to the constructor, kept unchanged.
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// Alarm type given to the constructor; the live and play click handlers overwrite it with
        /// ALARM_TYPE_VALUE when invoked with a null event argument.
        /// </summary>
        public int AlarmType
        {
            get
            {
                return _alarmType;
            }
            set
            {
                _alarmType = value;
            }
        }

        /// <summary>
        /// Reads and writes the label directly; Load later assigns the label from _cameraName, so a
        /// value set before the form loads is replaced, while one set afterwards stays.
        /// </summary>
        public String AlarmCameraName
        {
            get
            {
                return this.lblAlarmCameraName.Text;
            }
            set
            {
                lblAlarmCameraName.Text = value;
            }
        }

        /// <summary>
        /// Same rule as AlarmCameraName: Load overwrites the label from _equipmentName.
        /// </summary>
        public String AlarmEquipmentName
        {
            get
            {
                return this.lblAlarmEquipmentName.Text;
            }
            set
            {
                lblAlarmEquipmentName.Text = value;
            }
        }

        /// <summary>
        /// Load overwrites this label from _alarmMessage.
        /// </summary>
        public String PopupMessage
        {
            get
            {
                return this.lblPopupMessage.Text;
            }
            set
            {
                lblPopupMessage.Text = value;
            }
        }

        /// <summary>
        /// Load overwrites this label with the generation time formatted in the constructor.
        /// </summary>
        public String GenerationDate
        {
            get
            {
                return this.lblGenerationDate.Text;
            }

            set
            {
                lblGenerationDate.Text = value;
            }
        }

        /// <summary>
        /// Unformatted generation time passed to the constructor, kept alongside the formatted text
        /// shown in lblGenerationDate.
        /// </summary>
        public AsDateTime AlarmPlaytime
        {
            get
            {
                return _alarmPlaytime;
            }
            set
            {
                _alarmPlaytime = value;
            }
        }

        /// <summary>
        /// Set to true by picAlarmPlay_MouseClick just before the form closes; nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool AlarmPlayState
        {
            get
            {
                return _alarmPlayState;
            }
            set
            {
                _alarmPlayState = value;
            }
        }

        /// <summary>
        /// Set to true by picAlarmLive_MouseClick just before the form closes.
        /// </summary>
        public bool AlarmLiveState
        {
            get
            {
                return _alarmLiveState;
            }
            set
            {
                _alarmLiveState = value;
            }
        }

        /// <summary>
        /// アラーム表示件数表示フィールド
        /// </summary>
        public String PopupMessageCount
        {
            // Load replaces this text with the capped count, such as "1000<".
            get
            {
                return this.lblPopupMessageCount.Text;
            }

            set
            {
                lblPopupMessageCount.Text = value;
            }
        }

        /// <summary>
        /// Setting these after construction overrides what SetLivePlayButtonVisible or the type
        /// branch chose; each picture and its label are separate controls, so both need setting
        /// together.
        /// </summary>
        public bool PicAlarmPlayVisible
        {
            get
            {
                return picAlarmPlay.Visible;
            }
            set
            {
                picAlarmPlay.Visible = value;
            }
        }

        public bool LblAlarmPlayVisible
        {
            get
            {
                return lblAlarmPlay.Visible;
            }
            set
            {
                lblAlarmPlay.Visible = value;
            }
        }

        public bool PicAlarmLiveVisible
        {
            get
            {
                return picAlarmLive.Visible;
            }
            set
            {
                picAlarmLive.Visible = value;
            }
        }

        public bool LblAlarmLiveVisible
        {
            get
            {
                return lblAlarmLive.Visible;
            }
            set
            {
                lblAlarmLive.Visible = value;
            }
        }

        /// <summary>
        /// 4画面マッチフラグ設定、取得
        /// </summary>
        public bool IsFourStreamMatch
        {
            // Changing this does not re-evaluate the buttons; only the constructor passes the flag
            // to SetLivePlayButtonVisible.
            get
            {
                return _isFourStreamMatch;
            }
            set
            {
                _isFourStreamMatch = value;
            }
        }
        /// <summary>
        /// 機器IDの設定、取得
        /// </summary>
        public int EquipmentID
        {
            // Holds the equipment ID given to the constructor, not the one looked up from the
            // camera for a face-matching server.
            get
            {
                return _equipmentID;
            }
            set
            {
                _equipmentID = value;
            }
        }

        public int CameraId
        {
            get
            {
                return _cameraId;
            }

            set
            {
                _cameraId = value;
            }
        }


        /// <summary>
        /// Face-matching alarm data; when non-null the Shown handler starts the thumbnail thread
        /// for it.
        /// </summary>
        private FaceMatchingAlarmData _fmaData;

        /// <summary>
        /// FMアラーム情報設定、取得
        /// </summary>
        public FaceMatchingAlarmData FMAlarmData
        {
            get
            {
                return _fmaData;
            }
            // Setting resizes the form at once: ChangeAlarmMessageFormSize disposes any current
            // thumbnails, then picks the tall layout and starts the thumbnail thread for data, or
            // the normal layout for null.
            set
            {
                _fmaData = value;
                if (_fmaData is null)
                {
                    // アラームメッセージフォームのサイズ変更
                    ChangeAlarmMessageFormSize(null);
                }
                else
                {
                    // アラームメッセージフォームのサイズ変更
                    ChangeAlarmMessageFormSize(_fmaData);

                    // 顔サムネ取得スレッド開始
                    FaceThumbThreadManager.Instance.StartFaceThumbThread(_fmaData);
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="equipmentName">機器名称</param>
        /// <param name="cameraName">カメラ名称</param>
        /// <param name="alarmMessage">アラーム表示名称</param>
        /// <param name="alarmGenerationDate">アラーム発生日時</param>
        /// <param name="alarmType">アラーム種別</param>
        /// <param name="displayAlarmPopup">アラーム表示/非表示フラグ</param>
        /// <param name="displayTroublePopup">障害表示/非表示フラグ</param>
        /// <param name="displayLicenceRegistPopup">再起動依頼表示/非表示フラグ</param>
        /// <param name="popupMessageCount">現在表示している機器のアラーム数と障害数</param>
        public AlarmMessageForm(Int32 equipmentId, int cameraId, String equipmentName, String cameraName, String alarmMessage, AsDateTime alarmGenerationDate, int alarmType,
                                bool displayAlarmPopup, bool displayTroublePopup, bool displayLicenceRegistPopup, int popupMessageCount, bool isFourStreamMatch, FaceMatchingAlarmData fmaData)
        {
            //ローケールをセットする（現在動いているスレッドのローケールをセットする）
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

            //初期化
            InitializeComponent();

            //デザイン変更の見送り
            ChageDesigner();
            //機器ID
            _equipmentID = equipmentId;
            //カメラID
            this._cameraId = cameraId;
            // FMアラーム情報
            _fmaData = fmaData;

            // Must run after InitializeComponent and before ChangeAlarmMessageFormSize: once each
            // label is a child of its picture box, moving the picture boxes for the tall or normal
            // layout carries the labels with them.
            KeepTransparentBackgroundColor();

            // For a type 0 alarm the layout depends on whether the equipment is a face-matching
            // server; a type other than 0 to 3 matches no branch and keeps the designer's size,
            // colours and buttons.
            if (alarmType == ALARM_TYPE_VALUE)
            {
                // FMサーバ
                if (FMServerDataManager.Instance.CheckFMServerID(equipmentId))
                {
                    // アラームメッセージフォームのサイズ変更
                    ChangeAlarmMessageFormSize(fmaData);
                    // For a face-matching server the camera's own equipment ID is looked up for
                    // the button checks; 0 means no match, so the original ID is used. E.g. server
                    // 5 with camera 12 mapped to equipment 3 checks buttons against 3; a result of
                    // 0 checks against 5.
                    equipmentId = FMServerDataManager.Instance.GetEquipmentID(cameraId);
                    if (equipmentId == 0)
                    {
                        equipmentId = this._equipmentID;
                    }
                }
                else
                {
                    // アラームメッセージフォームのサイズ変更
                    ChangeAlarmMessageFormSize(null);
                }
                // Uses the possibly resolved equipmentId; the field _equipmentID keeps the
                // constructor's value.
                SetLivePlayButtonVisible(equipmentId, cameraId, isFourStreamMatch);
            }
            else if (alarmType == 1 || alarmType == 2)
            {
                // アラームメッセージフォームのサイズ変更
                ChangeAlarmMessageFormSize(null);
                // Trouble styling: error icon, yellow title and form background, and only the
                // close button.
                picIcon.Image = Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.ERROR_ICO;
                this.BackColor = Color.FromArgb(250, 255, 118);
                lblPopupTitle.BackColor = Color.FromArgb(250, 255, 118);
                pnlPopupTitle.BackColor = Color.FromArgb(250, 255, 118);
                // GetString uses the thread's current UI culture, which the first line of the
                // constructor set from SettingData, so the title follows that setting.
                lblPopupTitle.Text = _mainRM.GetString("AF_ETC_TROUBLE_MESSAGE");
                picAlarmLive.Visible = false;
                lblAlarmLive.Visible = false;
                picAlarmPlay.Visible = false;
                lblAlarmPlay.Visible = false;
                picClose.Visible = true;
                lblClose.Visible = true;
            }
            else if (alarmType == 3)
            {
                // アラームメッセージフォームのサイズ変更
                ChangeAlarmMessageFormSize(null);
                // Licence-registration styling: no icon, white background, close button only, and
                // the message label fills the details panel with count, date and names hidden.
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
                lblPopupMessage.Dock = DockStyle.Fill;
                lblPopupMessageCount.Visible = false;
                lblGenerationDate.Visible = false;
                lblAlarmEquipmentName.Visible = false;
                lblAlarmCameraName.Visible = false;
            }


            // Stored for Load; the date is formatted once here with the date format and time
            // notation read from SettingData when the form was created.
            _equipmentName = equipmentName;
            _cameraName = cameraName;
            _alarmGenerationDate = _asDateformatter.FormatDateTime(alarmGenerationDate);
            _popupMessageCount = popupMessageCount;
            _alarmPlaytime = alarmGenerationDate;
            _alarmMessage = alarmMessage;
            _alarmType = alarmType;
            // Each button picture and its label carries the alarm type in Tag.
            this.picClose.Tag = alarmType;
            this.lblClose.Tag = alarmType;
            this.picAlarmLive.Tag = alarmType;
            this.lblAlarmLive.Tag = alarmType;
            this.picAlarmPlay.Tag = alarmType;
            this.lblAlarmPlay.Tag = alarmType;
            //4画面マッチフラグ
            _isFourStreamMatch = isFourStreamMatch;
        }

        /// <summary>
        /// アラーム表示フォームロード後の動作
        /// </summary>
        /// <param name="sender">シグナル発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void AlarmMessageForm_Load(object sender, EventArgs e)
        {
            // フォーカス設定
            lblClose.Focus();

            //アラームメッセージ
            lblPopupMessage.Text = _alarmMessage;

            //機器名称
            lblAlarmEquipmentName.Text = _equipmentName;

            //カメラ名称
            lblAlarmCameraName.Text = _cameraName;

            //アラーム発生日時
            lblGenerationDate.Text = _alarmGenerationDate;

            //アラーム表示件数
            if (_alarmType == ALARM_TYPE_VALUE)
            {
                // Counts are capped by type: with 1500 pending, an alarm shows "1000<" while a
                // trouble shows "1500"; exactly 1000 alarms shows "1000" because the test is
                // strictly greater.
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
                // Every non-zero type, including 3 whose count label is hidden, uses the trouble
                // limit of 2000.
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
        /// アラーム表示フォーム表示後の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlarmMessageForm_Shown(object sender, EventArgs e)
        {
            // Runs whenever _fmaData is non-null, whichever layout the constructor chose.
            if (!(_fmaData is null))
            {
                // 顔サムネ取得スレッド開始
                FaceThumbThreadManager.Instance.StartFaceThumbThread(_fmaData);
            }
        }


        /// <summary>
        /// ライブモニタリングアイコンクリック
        /// </summary>
        /// <param name="sender">シグナル発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        public void picAlarmLive_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A null event argument is accepted so the handler can be called from code; a real
                // click acts only for the left button, and clicks on the nested label are routed
                // here too.
                if (e is null || e.Button == MouseButtons.Left)
                {
                    Cursor = Cursors.WaitCursor;

                    if (e is null)
                    {
                        // Called without an event, the type is forced to the alarm value before
                        // the live flag is set.
                        _alarmType = ALARM_TYPE_VALUE;
                    }
                    //アラームライブ
                    _alarmLiveState = true;

                    // Close raises FormClosed, which disposes the thumbnails; the cursor is
                    // restored in finally even if closing throws, and any exception is rethrown
                    // unchanged.
                    Close();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// アラーム再生アイコンクリック
        /// </summary>
        /// <param name="sender">シグナル発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        public void picAlarmPlay_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Same rules as picAlarmLive_MouseClick: null e is allowed and forces the alarm
                // type, only the left button acts, and the playback flag is set before closing.
                if (e is null || e.Button == MouseButtons.Left)
                {
                    Cursor = Cursors.WaitCursor;

                    if (e is null)
                    {
                        _alarmType = ALARM_TYPE_VALUE;
                    }
                    //アラーム再生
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
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// アラーム表示フォームクローズアイコンクリック
        /// </summary>
        /// <param name="sender">シグナル発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void picClose_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Unlike the live and play handlers, e is dereferenced without a null check, so
                // this handler needs a real mouse event; both picClose and lblClose are wired to
                // it.
                if (e.Button == MouseButtons.Left)
                {
                    Cursor = Cursors.WaitCursor;
                    Close();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// アラーム表示フォームクローズ後の動作
        /// </summary>
        /// <param name="sender">シグナル発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void AlarmMessageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 顔検知画像のサムネ削除
            if (this.picDctFaceThumb.Image != null)
            {
                // Thumbnails handed over through SetDctAndRegFaceThumb are disposed here, so a
                // caller must not use those images after the form closes.
                this.picDctFaceThumb.Image.Dispose();
                this.picDctFaceThumb.Image = null;
            }

            // 登録顔のサムネ削除
            if (this.picRegFaceThumb.Image != null)
            {
                this.picRegFaceThumb.Image.Dispose();
                this.picRegFaceThumb.Image = null;
            }
        }


        #region アラームメッセージ画面を操作する
        /// <summary>
        /// 透けて見える背景色を設定する
        /// </summary>
        private void KeepTransparentBackgroundColor()
        {
            // Reparents each label into its picture box so the label's transparent background
            // shows the button image instead of panel1. A child's position is relative to its
            // parent, so the picture box offset is subtracted: a label at (30, 140) over a picture
            // box at (20, 137) becomes (10, 3). Running this twice would subtract the offset
            // again.
            picAlarmLive.Controls.Add(this.lblAlarmLive);
            this.lblAlarmLive.Top = this.lblAlarmLive.Top - this.picAlarmLive.Top;
            this.lblAlarmLive.Left = this.lblAlarmLive.Left - this.picAlarmLive.Left;

            picAlarmPlay.Controls.Add(this.lblAlarmPlay);
            this.lblAlarmPlay.Top = this.lblAlarmPlay.Top - this.picAlarmPlay.Top;
            this.lblAlarmPlay.Left = this.lblAlarmPlay.Left - this.picAlarmPlay.Left;

            picClose.Controls.Add(this.lblClose);
            this.lblClose.Top = this.lblClose.Top - this.picClose.Top;
            this.lblClose.Left = this.lblClose.Left - this.picClose.Left;
        }

        /// <summary>
        /// アラームメッセージ表示画面の各ボタン表示設定を行う
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="cameraId"></param>
        /// <param name="isFourStreamMatch"></param>
        public void SetLivePlayButtonVisible(int equipmentId, int cameraId, bool isFourStreamMatch)
        {
            // 現在表示している画面から再生要求発行可能かの判断処理
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY) && this.IsValidEquipmentAndCamera(equipmentId, cameraId))
            {
                // アラーム再生・ライブアイコン・クローズアイコン表示
                this.picAlarmLive.Visible = true;
                // Play permission plus a valid, permitted camera shows live, play and close; the
                // checks after this chain can still hide live and play.
                this.lblAlarmLive.Visible = true;
                this.picAlarmPlay.Visible = true;
                this.lblAlarmPlay.Visible = true;
                this.picClose.Visible = true;
                this.lblClose.Visible = true;
            }
            else if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)
                        && this.IsValidEquipmentAndCamera(equipmentId, cameraId))
            {
                // ライブアイコン・クローズアイコン表示
                this.picAlarmLive.Visible = true;
                // A valid, permitted camera without play permission shows live and close only.
                this.lblAlarmLive.Visible = true;
                this.picAlarmPlay.Visible = false;
                this.lblAlarmPlay.Visible = false;
                this.picClose.Visible = true;
                this.lblClose.Visible = true;
            }
            else
            {
                // クローズアイコン表示
                this.picAlarmLive.Visible = false;
                // An invalid equipment or camera, or one outside the user's enabled cameras, shows
                // close only whatever the play permission.
                this.lblAlarmLive.Visible = false;
                this.picAlarmPlay.Visible = false;
                this.lblAlarmPlay.Visible = false;
                this.picClose.Visible = true;
                this.lblClose.Visible = true;
            }

            // 【機器】レコーダ以外の場合
            if ("Recorder" != EquipmentManager.Instance.GetInfo(equipmentId, "Type", null))
            {
                // アラーム再生アイコン非表示
                picAlarmPlay.Visible = false;
                // GetInfo's result is compared by string value, so anything other than "Recorder",
                // including null, hides playback.
                lblAlarmPlay.Visible = false;
            }

            // NetworkMICの場合、再生、ライブ、停止のアイコン不要
            if (Logic.Equipments.NetworkMic.MicInfoManager.Instance.CheckNetworkMic(cameraId))
            {
                // A camera ID that is a network microphone hides live and play regardless of the
                // earlier choices.
                this.picAlarmLive.Visible = false;
                this.lblAlarmLive.Visible = false;
                this.picAlarmPlay.Visible = false;
                this.lblAlarmPlay.Visible = false;
            }

            //レポート機能と通報機能の場合は表示件数を見せない
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Reporting) || ConstantManager.Instance.GetAsInt("Reporting") == 1)
            {
                // With the reporting option licensed or the Reporting constant equal to 1, the
                // count label is hidden.
                this.lblPopupMessageCount.Visible = false;
            }


            if (!isFourStreamMatch)
            {
                // The four-stream match flag is checked last, so false hides live and play even
                // for a permitted recorder camera; close stays visible on every path through this
                // method.
                this.picAlarmLive.Visible = false;
                this.lblAlarmLive.Visible = false;
                this.picAlarmPlay.Visible = false;
                this.lblAlarmPlay.Visible = false;
            }


        }

        /// <summary>
        /// 機器・カメラが有効で、操作権限があるかを判断する
        /// </summary>
        private bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            // 機器ＩＤの有効性検査
            if (!EquipmentManager.IsValidEquipmentId(equipmentId))
            {
                // An invalid equipment ID returns before any camera key is looked up.
                return false;
            }

            // カメラキーの取得
            var cameraKey = EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId);

            // カメラキーの有効性検査
            if (cameraKey is null)
            {
                // No camera key for this equipment and camera pair counts as invalid.
                return false;
            }

            // 操作権限によるチェック
            PermissionController ctl = PermissionController.Instance;
            // Both the equipment ID and the camera ID must appear among the logged-on user's
            // enabled cameras, each under its own resource type; either one missing returns false.
            if (ctl.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)ResourceType.Equipment, equipmentId)
                && ctl.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)ResourceType.Camera, cameraId))
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// アラームメッセージフォームのサイズ変更
        /// </summary>
        /// <param name="fmaData"></param>
        private void ChangeAlarmMessageFormSize(FaceMatchingAlarmData fmaData)
        {
            // 顔検知画像のサムネ削除
            if (this.picDctFaceThumb.Image != null)
            {
                // Old thumbnails are disposed before any layout change, so a resize never leaves
                // images from earlier data shown or undisposed.
                this.picDctFaceThumb.Image.Dispose();
                this.picDctFaceThumb.Image = null;
            }

            // 登録顔のサムネ削除
            if (this.picRegFaceThumb.Image != null)
            {
                this.picRegFaceThumb.Image.Dispose();
                this.picRegFaceThumb.Image = null;
            }

            // The tall layout adds 130 pixels to each value it sets: form 171 to 301, panel1 165
            // to 295, button row Y 137 to 267, details panel 110 to 240; X positions are kept.
            // Non-null data also starts the thumbnail thread here.
            if (fmaData != null)
            {
                // 顔サムネ表示用のサイズに変更
                this.Height = 301;
                panel1.Height = 295;
                picAlarmLive.Location = new Point(picAlarmLive.Location.X, 267);
                picAlarmPlay.Location = new Point(picAlarmPlay.Location.X, 267);
                picClose.Location = new Point(picClose.Location.X, 267);
                pnlPopupDetails.Height = 240;

                lblDctFaceThumb.Visible = true;
                picDctFaceThumb.Visible = true;
                lblRegFaceThumb.Visible = true;
                picRegFaceThumb.Visible = true;

                // 顔サムネ取得スレッド開始
                FaceThumbThreadManager.Instance.StartFaceThumbThread(fmaData);

            }
            else
            {
                // 通常のサイズに戻す
                this.Height = 171;
                // The normal layout restores the 171-pixel form and hides both thumbnail pictures
                // and their labels.
                panel1.Height = 165;
                picAlarmLive.Location = new Point(picAlarmLive.Location.X, 137);
                picAlarmPlay.Location = new Point(picAlarmPlay.Location.X, 137);
                picClose.Location = new Point(picClose.Location.X, 137);
                pnlPopupDetails.Height = 110;

                lblDctFaceThumb.Visible = false;
                picDctFaceThumb.Visible = false;
                lblRegFaceThumb.Visible = false;
                picRegFaceThumb.Visible = false;

            }
        }

        /// <summary>
        /// 顔検知画像と登録顔画像の表示
        /// </summary>
        /// <param name="dctImage"></param>
        /// <param name="dctResult"></param>
        /// <param name="regImage"></param>
        /// <param name="regResult"></param>
        public void SetDctAndRegFaceThumb(Image dctImage, bool dctResult, Image regImage, bool regResult)
        {
            // 顔検知画像を表示
            picDctFaceThumb.Image = dctImage;
            // 登録顔画像を表示
            picRegFaceThumb.Image = regImage;
            // 顔検知画像取得結果
            if (dctResult)
            {
                // ピクチャーボックスの最大サイズに合わせる
                picDctFaceThumb.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                // 画像を中央に置く
                picDctFaceThumb.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            // 登録顔取得結果
            if (regResult)
            {
                // ピクチャーボックスの最大サイズに合わせる
                picRegFaceThumb.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                // 画像を中央に置く
                picRegFaceThumb.SizeMode = PictureBoxSizeMode.CenterImage;
            }
        }

        #endregion

        #region デザイン関連

        /// <summary>
        /// デザイン関連
        /// </summary>
        private void ChageDesigner()
        {
            // The setting is read, but the Blue, Silver and Black cases take no action and other
            // values match no case.
            switch (SettingData.Instance.Design)
            {

                case SettingData.DesignType.Blue:
                    // ブルーデザイン
                    break;

                case SettingData.DesignType.Silver:
                    // シルバーデザイン
                    break;

                case SettingData.DesignType.Black:
                    // ブラックデザイン
                    break;
            }
        }

        /// <summary>
        /// コントロールの色を付け変える
        /// （コントロールのPropertiesのNameを利用する）
        /// </summary>
        /// <param name="baseControl">探索するコントロールコレクション</param>
        /// <param name="beforeColor">変換前の色</param>
        /// <param name="afterColor">変換後の色</param>
        private void ChageBackColor(Control.ControlCollection baseControl, uint beforeColor, uint afterColor)
        {
            // 下層コントロールが無くなるまで、関数を再帰呼出しする
            foreach (Control control in baseControl)
            {
                // Colours are passed as 32-bit ARGB, e.g. 0xFF5B5B5B for the 91, 91, 91 grey of
                // panel1. Color equality also compares whether a colour is named, so a control
                // whose BackColor is a named colour such as Color.White does not match the same
                // ARGB value here.
                if (control.BackColor == Color.FromArgb((int)beforeColor))
                {
                    // 変換前の色と一致した所だけ、変換後色で変更する
                    control.BackColor = Color.FromArgb((int)afterColor);
                }
                // Recurses into each control's children, so nested panels and labels are
                // recoloured too; the recursion depth equals the nesting depth of the controls.
                if (control.Controls.Count > 0)
                {
                    ChageBackColor(control.Controls, beforeColor, afterColor);
                }
            }
        }
        #endregion
    }
}
