/*
 * Sets up a Windows Forms screen for listing alarm report records, playing back recordings around
 * each alarm, and entering or editing record details. The constructor fixes the setup order:
 * designer controls first, then configuration values read with fallbacks and clamping, then window
 * placement from registry settings, then control visibility by operation permission, then column
 * layouts that depend on the configured display type. The configured before and after offsets are
 * shared by the playback trackbar range and the horizontal position of the alarm mark. When an
 * extra type column is inserted, the list column index fields are all shifted together, so
 * positional column lookups should go through those fields rather than fixed numbers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.MainAP;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// 通報履歴入力フォームクラス
    /// </summary>
    /// <remarks></remarks>
    public partial class ReportEntryForm : Form
    {
        /// <summary>
        /// 通信種別:NW(遠隔)
        /// </summary>
        /// <remarks></remarks>
        private const string COMMAND_TYPE_LIVE = "NW";

        /// <summary>
        /// 通信種別:装置情報
        /// </summary>
        /// <remarks></remarks>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";

        /// <summary>
        /// 通信種別:カメラ情報
        /// </summary>
        /// <remarks></remarks>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";

        /// <summary>
        /// 通信種別:警報ログ
        /// </summary>
        /// <remarks></remarks>
        private const string COMMAND_TYPE_ALARMLOG = "AlarmLog";

        /// <summary>
        /// 通信種別:ダウンロード
        /// </summary>
        /// <remarks></remarks>
        private const string COMMAND_TYPE_DOWNLOAD = "Download";

        /// <summary>
        /// 運用権限カテゴリ:通常運用
        /// </summary>
        /// <remarks></remarks>
        private const string CATEGORY_TYPE_DEFAULT = "default";

        /// <summary>
        /// 運用権限カテゴリ:ダウンロード
        /// </summary>
        /// <remarks></remarks>
        private const string CATEGORY_TYPE_DOWNLOAD = "download";

        /// <summary>
        /// 運用権限カテゴリ:再生
        /// </summary>
        /// <remarks></remarks>
        private const string CATEGORY_TYPE_PLAY = "play";

        /// <summary>
        /// 運用権限カテゴリ:印刷
        /// </summary>
        /// <remarks></remarks>
        private const string CATEGORY_TYPE_PRINT = "print";

        /// <summary>
        /// 運用権限カテゴリ:通報履歴削除
        /// </summary>
        /// <remarks></remarks>
        private const string CATEGORY_TYPE_ALARMLOGDELETE = "alarmLogDelete";

        /// <summary>
        /// 日付 区切り文字
        /// </summary>
        /// <remarks></remarks>
        private const string DATE_SEPARATOR = "/";

        /// <summary>
        /// 時刻 区切り文字
        /// </summary>
        /// <remarks></remarks>
        private const string TIME_SEPARATOR = ":";

        /// <summary>
        /// 日時範囲From値
        /// </summary>
        /// <remarks></remarks>
        private const string FROM_DATETIME_RANGE = "2005/01/01";

        /// <summary>
        /// 日時範囲To値
        /// </summary>
        /// <remarks></remarks>
        private const string TO_DATETIME_RANGE = "2034/12/31";

        /// <summary>
        /// 条件_日曜
        /// </summary>
        /// <remarks></remarks>
        private const int CONDITION_SUNDAY = 1;

        /// <summary>
        /// 条件_月曜
        /// </summary>
        /// <remarks></remarks>
        private const int CONDITION_MONDAY = 2;

        /// <summary>
        /// 条件_火曜
        /// </summary>
        /// <remarks></remarks>
        private const int CONDITION_TUESDAY = 4;

        /// <summary>
        /// 条件_水曜
        /// </summary>
        /// <remarks></remarks>
        private const int CONDITION_WEDNESDAY = 8;

        /// <summary>
        /// 条件_木曜
        /// </summary>
        /// <remarks></remarks>
        private const int CONDITION_THURSDAY = 16;

        /// <summary>
        /// 条件_金曜
        /// </summary>
        /// <remarks></remarks>
        private const int CONDITION_FRIDAY = 32;
        /// <summary>
        /// With the six constants above, each weekday is a distinct power of two from 1 to 64, so
        /// any set of days fits in one int as a bit mask. For example, Monday plus Wednesday is 2 +
        /// 8 = 10, and all seven days together make 127.
        /// </summary>
        private const int CONDITION_SATURDAY = 64;
        /// <summary>
        /// These six default identifiers are all zero, the same value an unassigned int field
        /// holds.
        /// </summary>
        private const int DEF_RPTID = 0;
        private const int DEF_SEXID = 0;
        private const int DEF_AGEID = 0;
        private const int DEF_GRPID = 0;
        private const int DEF_COUNTRYID = 0;
        private const int DEF_RESULTID = 0;
        /// <summary>
        /// System.Drawing.Color is a struct and cannot be declared const, so this pair and the
        /// background colours further down are ordinary instance fields.
        /// </summary>
        private System.Drawing.Color SELECTED_FORECOLOR = System.Drawing.Color.Yellow;
        private System.Drawing.Color NORMAL_FORECOLOR = System.Drawing.Color.White;
        /// <summary>
        /// Speed occupies the lowest byte: 0 for stop, 1 for play and 2 for high speed.
        /// </summary>
        private const int PLAY_SPEED_STOP = 0;
        private const int PLAY_SPEED_PLAY = 1;
        private const int PLAY_SPEED_HIGH = 2;
        /// <summary>
        /// Direction occupies the next byte, 0x100 forward and 0x200 reverse, so it never overlaps
        /// the speed values.
        /// </summary>
        private const int PLAY_DIR_STOP = 0;
        private const int PLAY_DIR_NORMAL = 0x100;
        private const int PLAY_DIR_REVERSE = 0x200;
        /// <summary>
        /// Pause is a separate bit at 0x10000, above both the speed and direction ranges.
        /// </summary>
        private const int PLAY_PAUSE_NONE = 0;
        private const int PLAY_PAUSE = 0x10000;
        /// <summary>
        /// Each status below combines one speed, one direction and optionally the pause bit with
        /// bitwise OR. PLAY_STATUS_PAUSE is the pause bit alone, with no direction or speed.
        /// </summary>
        private const int PLAY_STATUS_STOP = 0;
        private const int PLAY_STATUS_PAUSE = 0x10000;
        /// <summary>
        /// Scene statuses carry the pause bit plus speed 1: 65793 = 0x10000 | 0x100 | 1 forward,
        /// and 66049 = 0x10000 | 0x200 | 1 reverse.
        /// </summary>
        private const int PLAY_STATUS_SCENE = 65793;
        private const int PLAY_STATUS_R_SCENE = 66049;
        /// <summary>
        /// 257 = 0x100 | 1 and 258 = 0x100 | 2 are forward at speed 1 and 2. 513 = 0x200 | 1 and
        /// 514 = 0x200 | 2 are the reverse equivalents.
        /// </summary>
        private const int PLAY_STATUS_PLAY = 257;
        private const int PLAY_STATUS_HSPLAY = 258;
        private const int PLAY_STATUS_R_PLAY = 513;
        private const int PLAY_STATUS_R_HSPLAY = 514;
        private System.Drawing.Color NOINPUT_RESULT_BACKCOLOR = System.Drawing.Color.Yellow;
        private System.Drawing.Color NOINPUT_BACKCOLOR = System.Drawing.Color.Red;
        private System.Drawing.Color INPUT_BACKCOLOR = System.Drawing.Color.White;
        private string SPACE = " ";
        private const string FORM_NAME = "OPE_LOG_FORMNAME_REPORTING";
        private const int SPLIT_LOG_NUM = 10000;
        /// <summary>
        /// Built during field initialisation, before the constructor body runs, from the registry
        /// date format and time notation. The registry singleton must therefore be usable as soon
        /// as the form object is created.
        /// </summary>
        private AsDateFormatter _asDateformatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);
        /// <summary>
        /// SetDispButton enables the still-picture save button only when this flag equals 2 and
        /// _playSts is nonzero. The constructor leaves it at 0, so that button starts disabled.
        /// </summary>
        int _flgSelectedPlay = 0;
        bool _flgSelectedDL = false;
        /// <summary>
        /// Zero here equals PLAY_STATUS_STOP. SetDispButton treats any nonzero value, together with
        /// _flgSelectedPlay of 2, as allowing a still-picture save.
        /// </summary>
        int _playSts = 0;
        int _equipmentID = 0;
        int _cameraCH = 0;
        int _cameraID = 0;
        string _cameraname = "";
        string _equipmentName = "";
        AsDateTime _alarmTime;
        System.DateTime _datePlayStart;
        System.DateTime _datePlayEnd;
        int _iTimeZone;
        bool _bSummerFlag;
        ListViewSort.ListViewItemComparer _itemSorter = new ListViewSort.ListViewItemComparer();
        ImageAreaUC2.ImageInfo _imgInfo;
        /// <summary>
        /// Exposed through FrmClosingFlg and set back to false near the end of the constructor.
        /// </summary>
        bool _frmClosingFlg = false;
        Collection<LogInfoModel> _alarmList;
        bool _flgDownloadForm = false;
        /// <summary>
        /// Column positions in lvwReportList for each record field. In the default layout they run
        /// 0 to 14 in declaration order. When the display type is 1, InitReportListColumn moves the
        /// type column to 2 and shifts every column from camera name onward up by one, leaving day
        /// of week at 1.
        /// </summary>
        int lvwHdrIdxReportType = 0;
        int lvwHdrIdxSearchDayOfWeek = 1;
        int lvwHdrIdxDispCameraName = 2;
        int lvwHdrIdxReportId = 3;
        int lvwHdrIdxSexId = 4;
        int lvwHdrIdxAgeId = 5;
        int lvwHdrIdxGroupId = 6;
        int lvwHdrIdxSearchDateTime = 7;
        int lvwHdrIdxLogSeq = 8;
        int lvwHdrIdxNote = 9;
        int lvwHdrIdxLogContents = 10;
        int lvwHdrIdxDispCountryId = 11;
        int lvwHdrIdxCategoryDiv = 12;
        int lvwHdrIdxMessageId = 13;
        int lvwHdrIdxResultId = 14;
        /// <summary>
        /// Playback window offsets set by ReadXML. The start is stored negated, from -30 to -5, and
        /// the end ranges from 5 to 60. The constructor turns their difference into the trackbar
        /// maximum and uses both to place the alarm mark.
        /// </summary>
        int _playRangeStart = 0;
        int _playRangeEnd = 0;
        /// <summary>
        /// Only 0 or 1 after ReadXML. A value of 1 adds the type column to the report list and
        /// shows it in the first entry grid.
        /// </summary>
        int _dispReportType = 0;
        /// <summary>
        /// Read from configuration without any range check; falls back to 3000 when the read
        /// throws.
        /// </summary>
        int _displayMaxAlarmLog = 0;
        /// <summary>
        /// Clamped to 0 through 5 by ReadXML. A value of 0 makes the constructor hide the alarm
        /// mark and skip positioning it.
        /// </summary>
        int _alarmBorderDisplayTime = 0;
        bool _isMouseDown;
        int _dragStartIndex ;
        int _dragMaxIndex;
        int _dragMinIndex;

        /// <summary>
        /// Lookup tables come in pairs: contents, sex, country, age, group and result each have a
        /// forward table and a Rev counterpart. Weekday and type have only a forward table.
        /// </summary>
        Hashtable _weekdayTable = new Hashtable();
        Hashtable _typeTable = new Hashtable();
        Hashtable _contentsTable = new Hashtable();
        Hashtable _sexTable = new Hashtable();
        Hashtable _countryTable = new Hashtable();
        Hashtable _ageTable = new Hashtable();
        Hashtable _groupTable = new Hashtable();
        Hashtable _resultTable = new Hashtable();
        Hashtable _contentsRevTable = new Hashtable();
        Hashtable _sexRevTable = new Hashtable();
        Hashtable _countryRevTable = new Hashtable();
        Hashtable _ageRevTable = new Hashtable();
        Hashtable _groupRevTable = new Hashtable();
        Hashtable _resultRevTable = new Hashtable();
        DOWNLOADEQUIPMENT[] downloadEquipment;
        Collection<DOWNLOADFILE> downloadFiles;
        Collection<string> downloadFilesName;
        Collection<CheckBox> _chkContentTable = new Collection<CheckBox>();
        List<int> _selectIndexList = new List<int>();
        /// <summary>
        /// The operation content passed to the constructor, assigned first, before any control
        /// exists.
        /// </summary>
        OperationContent _parent;

        /// <summary>
        /// Designer-managed controls created by InitializeComponent. They stay null until that
        /// call, so no constructor step may touch them earlier.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer tmrPlayTime;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private ImageAreaUC2 uiaImageArea;
        private Panel pnlCameraOperationDetails;
        private PictureBox picHighSpeedPlay;
        private PictureBox picReverseSceneSending;
        private PictureBox picTemporaryStop;
        private PictureBox picStop;
        private PictureBox picSceneSending;
        private PictureBox picReversePlay;
        private PictureBox picPlay;
        private Label lblTemporaryStop;
        private Label lblStop;
        private Label lblSceneSending;
        private Label lblReversePlay;
        private Label lblPlay;
        private Label lblHighSpeedPlay;
        private Label lblReverseSceneSending;
        private Label lblReversehighSpeedPlay;
        private PictureBox picReverseHighSpeedPlay;
        private ListView lvwReportList;
        private TrackBar trkPlayTime;
        private Label lblReportEntryUpdateData;
        private PictureBox picReportEntryUpdateData;
        private Label lblSort;
        private Label lblReportEntryExit;
        private PictureBox picReportEntryExit;
        private Label lblReportEntryOutputFile;
        private PictureBox picReportEntryOutputFile;
        private CheckBox chkThurs;
        private CheckBox chkWednes;
        private CheckBox chkTues;
        private CheckBox chkMon;
        private CheckBox chkSun;
        private DateTimePicker dtpSearchToDate;
        private DateTimePicker dtpSearchFromDate;
        private Label lblReportEntryDispAll;
        private PictureBox picReportEntryDispAll;
        private Label lblReportEntrySearch;
        private PictureBox picReportEntrySearch;
        private Label lblReportEntryInputItemClear;
        private PictureBox picReportEntryInputItemClear;
        private CheckBox chkSatur;
        private CheckBox chkFri;
        private CheckedListBox clbPlace;
        private Label lblPlace;
        private Label lblDayOfWeek;
        private Label lblPeriod;
        private Label lblBetween;
        private Label lblLogContents;
        private Label lblSaveStillPicture;
        private PictureBox picSaveStillPicture;
        private Label lblSaveRecordFile;
        private PictureBox picSaveRecordFile;
        private Label lblElectricZoomX4;
        private PictureBox picElectricZoomX4;
        private Label lblElectricZoomX2;
        private PictureBox picElectricZoomX2;
        private Label lblElectricZoomX1;
        private PictureBox picElectricZoomX1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private DataGridView dgvEntry2;
        private DataGridView dgvEntry3;
        private SplitContainer splitContainer6;
        private DataGridView dgvEntry1;
        private SplitContainer splitContainer7;
        private Label lblCountry;
        private Label lblSearching;
        private ProgressBar progressBarSearch;
        private DataGridViewTextBoxColumn clmNote;
        private PictureBox picReportPostMark;
        private Label lblReportEntryDeleteRecord;
        private PictureBox picReportEntryDeleteRecord;
        private Label lblType;
        private ComboBox cbxType;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader1;
        private DataGridViewTextBoxColumn clmTime;
        private DataGridViewTextBoxColumn clmWeek;
        private DataGridViewTextBoxColumn clmType;
        private DataGridViewTextBoxColumn clmPlace;
        private DataGridViewComboBoxColumn clmContents;
        private DataGridViewTextBoxColumn clmLogSeq;
        private CheckedListBox clbGroup;
        private CheckedListBox clbAge;
        private CheckedListBox clbResult;
        private CheckedListBox clbLogContents;
        private CheckedListBox clbCountry;
        private Label label3;
        private Label label2;
        private Label label1;
        private DataGridViewComboBoxColumn clmSex;
        private DataGridViewComboBoxColumn clmCountry;
        private DataGridViewComboBoxColumn clmAge;
        private DataGridViewComboBoxColumn clmGroup;
        private DataGridViewComboBoxColumn clmResult;

        /// <summary>
        /// 運用フォーム終了イベント（中継）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        public event EventHandler FormClosedBefore;

        /// <summary>
        /// 装置IDプロパティ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int EquipmentID
        {
            // Reads the equipment ID from the image area info rather than from _equipmentID, so it
            // reflects whatever _imgInfo currently holds.
            get { return _imgInfo.equipmentID; }
        }

        /// <summary>
        /// フォーム終了中フラグ プロパティ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool FrmClosingFlg
        {
            // The constructor resets this to false as one of its last steps, just before the alarm
            // mark handling.
            get { return _frmClosingFlg; }
            set { _frmClosingFlg = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent"></param>
        /// <remarks></remarks>
        public ReportEntryForm(OperationContent parent)
        {
            _parent = parent;

            // Controls must exist before anything below touches them. ReadXML must run before the
            // trackbar maximum, InitReportListColumn, InitEntryFormColumn and the mark position,
            // because all of these read values it sets; moved earlier, they would see only the
            // field defaults.
            InitializeComponent();
            ReadXML();
            SetTable();
            // Icons for report list rows come from the shared icon manager's report image list.
            lvwReportList.SmallImageList = IconManager.Instance.AlarmNoticeImageListReport;
            // The position comes from the saved report entry window point, while the size is taken
            // from the saved main form window size.
            this.Location = new System.Drawing.Point((int)RegistryAssistant.Instance.OpeData.ReportEntryFormWindowPoint.X,
                                                               (int)RegistryAssistant.Instance.OpeData.ReportEntryFormWindowPoint.Y);
            // Each value is already cast to int before Convert.ToInt32, so the conversion returns
            // it unchanged.
            this.Size = new System.Drawing.Size(
                Convert.ToInt32((int)RegistryAssistant.Instance.OpeData.MainFormWindowSize.Width),
                Convert.ToInt32((int)RegistryAssistant.Instance.OpeData.MainFormWindowSize.Height)
            );

            // KeepTransparentBackgroundColor runs before SetOperationAuthority, so the labels are
            // already children of their picture boxes when permissions toggle their Enabled and
            // Visible states.
            SetImageArea();
            KeepTransparentBackgroundColor();
            SetOperationAuthority();
            // The offset span is multiplied by 10,000,000, the number of DateTime ticks in one
            // second. With the fallbacks -5 and 30 the span is 35 and the maximum is 350,000,000.
            // The widest allowed span, -30 to 60, gives 900,000,000, still below int.MaxValue.
            trkPlayTime.Maximum = (_playRangeEnd - _playRangeStart) * 10000000;
            InitReportListColumn();
            InitEntryFormColumn();
            InitReportTypePlaceContent();
            SetMarkAtDateTime();
            SetDefaultDisplaySearchTime();
            // Runs after SetOperationAuthority, so it can change Enabled on the still-picture
            // button that permissions already set, but it leaves that button's Visible state
            // alone.
            SetDispButton();
            _frmClosingFlg = false;

            // "通報マーク"の表示処理
            if (_alarmBorderDisplayTime == 0)
            {
                // A zero display time hides the mark even if SetOperationAuthority made it visible
                // for playback permission. It also returns from the constructor, so any setup
                // placed after this block would be skipped in that case.
                picReportPostMark.Enabled = false;
                picReportPostMark.Visible = false;
                return;
            }
            // x is 15 plus 600 scaled by the part of the range that lies before zero: 15 + 600 ×
            // (−start) / (−start + end), using integer division. With -5 and 30 this is 15 + 3000
            // / 35 = 15 + 85 = 100. The divisor is at least 10, because ReadXML keeps both offsets
            // at magnitude 5 or more.
            picReportPostMark.Location = new System.Drawing.Point(15 + 600 * (_playRangeStart * -1) / (_playRangeStart * -1 + _playRangeEnd), 2);
        }

        /// <summary>
        /// XMLファイル読込
        /// </summary>
        /// <remarks></remarks>
        private void ReadXML()
        {
            // 通報記録箇所一覧の表示形式を取得
            try
            {
                // Each setting is read in its own try block, so one failed read does not stop the
                // rest; a failure assigns a fixed fallback. Any nonzero display type is reduced to
                // 1, so the field is only ever 0 or 1.
                _dispReportType = ConstantManager.Instance.GetAsInt("IsViewAlarmKind");
                if (_dispReportType != 0)
                {
                    _dispReportType = 1;
                }
            }
            catch
            {
                // The fallback is 1, so a failed read shows the type column.
                _dispReportType = 1;
            }
            // 通報再生時刻の開始時刻を取得
            try
            {
                // Clamped to 5 through 30, then negated so the start lies before zero. For
                // example, 3 becomes 5 and then -5, and 45 becomes 30 and then -30.
                _playRangeStart = ConstantManager.Instance.GetAsInt("PreAlarmTime");
                if (_playRangeStart < 5)
                {
                    _playRangeStart = 5;
                }
                else if (_playRangeStart > 30)
                {
                    _playRangeStart = 30;
                }
                // After negation the range runs from a negative start to a positive end, so it
                // always contains zero, which the mark position calculation relies on.
                _playRangeStart = _playRangeStart * -1;
            }
            catch
            {
                // The fallback -5 is already negative, matching the clamped and negated range.
                _playRangeStart = -5;
            }
            // 通報再生時刻の終了時刻を取得
            try
            {
                // Clamped to 5 through 60 and kept positive. For example, 2 becomes 5 and 90
                // becomes 60.
                _playRangeEnd = ConstantManager.Instance.GetAsInt("PostAlarmTime");
                if (_playRangeEnd < 5)
                {
                    _playRangeEnd = 5;
                }
                else if (_playRangeEnd > 60)
                {
                    _playRangeEnd = 60;
                }
            }
            catch
            {
                // The fallback 30 lies inside the clamp range, well above its lower limit of 5.
                _playRangeEnd = 30;
            }
            // 画面表示する通報履歴の最大数を取得
            try
            {
                _displayMaxAlarmLog = ConstantManager.Instance.GetAsInt("MaxDispReportAlarmLog");
            }
            catch
            {
                // No clamp is applied in either path, so a configured zero or negative value
                // passes through unchanged.
                _displayMaxAlarmLog = 3000;
            }
            // 再生位置画面の通報マークを表示する時間を取得
            try
            {
                // Clamped to 0 through 5. For example, -1 becomes 0 and 8 becomes 5.
                _alarmBorderDisplayTime = ConstantManager.Instance.GetAsInt("AlarmBorderDisplayTime");
                if (_alarmBorderDisplayTime < 0)
                {
                    _alarmBorderDisplayTime = 0;
                }
                else if (_alarmBorderDisplayTime > 5)
                {
                    _alarmBorderDisplayTime = 5;
                }
            }
            catch
            {
                // The fallback 2 is nonzero, so a failed read leaves the alarm mark shown.
                _alarmBorderDisplayTime = 2;
            }
            // 通報種別-情報マスタを読み込む
			ReportTypeManager.Instance.Load();
            // With the line above, the report type master is loaded into both the local
            // ReportTypeManager and the remote ASDB object each time the form is constructed.
            // Neither call is inside a try block, so an exception here propagates out of the
            // constructor.
            ASDBRemoteObjectManager.Instance.ASDB.ReportTypeLoad();

        }

        /// <summary>
        /// カメラ操作履歴照会のtransparent背景色を維持する
        /// </summary>
        private void KeepTransparentBackgroundColor()
        {
            // Each of the twelve button labels is added to the Controls of its picture box, then
            // has the box's Top and Left subtracted from its own. This turns coordinates in the
            // label's former container into coordinates relative to the box. If both shared that
            // container, the label keeps its on-screen spot: a label at (120, 40) over a box at
            // (100, 30) ends up at (20, 10). A label with a transparent BackColor then paints its
            // new parent, the button image, behind its text. The subtraction is not idempotent, so
            // this must run only once per form.
            APLog.Print(GetType().Name, APLog.LogLevel.Step, "KeepTransparentBackgroundColor()");

            // 入力項目クリア------------------------------------------------------------
            // "入力項目クリア" のPictureBox内にLabelを入れる
            picReportEntryInputItemClear.Controls.Add(lblReportEntryInputItemClear);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblReportEntryInputItemClear.Top = lblReportEntryInputItemClear.Top - picReportEntryInputItemClear.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblReportEntryInputItemClear.Left = lblReportEntryInputItemClear.Left - picReportEntryInputItemClear.Left;

            // 検索 ------------------------------------------------------------
            // "検索" のPictureBox内にLabelを入れる
            picReportEntrySearch.Controls.Add(lblReportEntrySearch);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblReportEntrySearch.Top = lblReportEntrySearch.Top - picReportEntrySearch.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblReportEntrySearch.Left = lblReportEntrySearch.Left - picReportEntrySearch.Left;

            // 全て表示 ------------------------------------------------------------
            // "全て表示" のPictureBox内にLabelを入れる
            picReportEntryDispAll.Controls.Add(lblReportEntryDispAll);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblReportEntryDispAll.Top = lblReportEntryDispAll.Top - picReportEntryDispAll.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblReportEntryDispAll.Left = lblReportEntryDispAll.Left - picReportEntryDispAll.Left;

            // データ更新 ------------------------------------------------------------
            // "データ更新" のPictureBox内にLabelを入れる
            picReportEntryUpdateData.Controls.Add(lblReportEntryUpdateData);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblReportEntryUpdateData.Top = lblReportEntryUpdateData.Top - picReportEntryUpdateData.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblReportEntryUpdateData.Left = lblReportEntryUpdateData.Left - picReportEntryUpdateData.Left;

            // ファイル出力 ------------------------------------------------------------
            // "ファイル出力" のPictureBox内にLabelを入れる
            picReportEntryOutputFile.Controls.Add(lblReportEntryOutputFile);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblReportEntryOutputFile.Top = lblReportEntryOutputFile.Top - picReportEntryOutputFile.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblReportEntryOutputFile.Left = lblReportEntryOutputFile.Left - picReportEntryOutputFile.Left;

            // 記録削除 ------------------------------------------------------------
            // "記録削除" のPictureBox内にLabelを入れる
            picReportEntryDeleteRecord.Controls.Add(lblReportEntryDeleteRecord);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblReportEntryDeleteRecord.Top = lblReportEntryDeleteRecord.Top - picReportEntryDeleteRecord.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblReportEntryDeleteRecord.Left = lblReportEntryDeleteRecord.Left - picReportEntryDeleteRecord.Left;

            // 閉じる ------------------------------------------------------------
            // "閉じる" のPictureBox内にLabelを入れる
            picReportEntryExit.Controls.Add(lblReportEntryExit);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblReportEntryExit.Top = lblReportEntryExit.Top - picReportEntryExit.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblReportEntryExit.Left = lblReportEntryExit.Left - picReportEntryExit.Left;

            // 録画保存 ------------------------------------------------------------
            // "録画保存" のPictureBox内にLabelを入れる
            picSaveRecordFile.Controls.Add(lblSaveRecordFile);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblSaveRecordFile.Top = lblSaveRecordFile.Top - picSaveRecordFile.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblSaveRecordFile.Left = lblSaveRecordFile.Left - picSaveRecordFile.Left;

            // 静止画保存 ------------------------------------------------------------
            // "静止画保存" のPictureBox内にLabelを入れる
            picSaveStillPicture.Controls.Add(lblSaveStillPicture);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblSaveStillPicture.Top = lblSaveStillPicture.Top - picSaveStillPicture.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblSaveStillPicture.Left = lblSaveStillPicture.Left - picSaveStillPicture.Left;

            // 電子ズーム x1 ------------------------------------------------------------
            // "電子ズーム x1" のPictureBox内にLabelを入れる
            picElectricZoomX1.Controls.Add(lblElectricZoomX1);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblElectricZoomX1.Top = lblElectricZoomX1.Top - picElectricZoomX1.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblElectricZoomX1.Left = lblElectricZoomX1.Left - picElectricZoomX1.Left;

            // 電子ズーム x2 ------------------------------------------------------------
            // "電子ズーム x2" のPictureBox内にLabelを入れる
            picElectricZoomX2.Controls.Add(lblElectricZoomX2);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblElectricZoomX2.Top = lblElectricZoomX2.Top - picElectricZoomX2.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblElectricZoomX2.Left = lblElectricZoomX2.Left - picElectricZoomX2.Left;

            // 電子ズーム x4 ------------------------------------------------------------
            // "電子ズーム x4" のPictureBox内にLabelを入れる
            picElectricZoomX4.Controls.Add(lblElectricZoomX4);
            // PictureBox左上を原点座標とした相対座標に変更(上)
            lblElectricZoomX4.Top = lblElectricZoomX4.Top - picElectricZoomX4.Top;
            // PictureBox左上を原点座標とした相対座標に変更(左)
            lblElectricZoomX4.Left = lblElectricZoomX4.Left - picElectricZoomX4.Left;
        }

        /// <summary>
        /// 運用権限により表示・活動指定処理を行う
        /// </summary>
        /// <remarks>運用権限により表示・活動指定処理を行う</remarks>
        private void SetOperationAuthority()
        {
            // Each operation permission category is queried independently and toggles its own
            // group of controls. Refresh at the end repaints the form once.
            APLog.Print(GetType().Name, APLog.LogLevel.Step, "SetOperationAuthority()");
            // 通常運用可能か判定
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT))
            {
                // 各ボタンを活性にする
                picReportEntryInputItemClear.Enabled = true;
                // Only the default operation category has no else branch. Without that permission,
                // these six buttons keep whatever Enabled and Visible values the designer gave
                // them.
                lblReportEntryInputItemClear.Enabled = true;
                picReportEntryInputItemClear.Visible = true;
                lblReportEntryInputItemClear.Visible = true;
                picReportEntrySearch.Enabled = true;
                lblReportEntrySearch.Enabled = true;
                picReportEntrySearch.Visible = true;
                lblReportEntrySearch.Visible = true;
                picReportEntryDispAll.Enabled = true;
                lblReportEntryDispAll.Enabled = true;
                picReportEntryDispAll.Visible = true;
                lblReportEntryDispAll.Visible = true;
                picReportEntryUpdateData.Enabled = true;
                lblReportEntryUpdateData.Enabled = true;
                picReportEntryUpdateData.Visible = true;
                lblReportEntryUpdateData.Visible = true;
                picReportEntryOutputFile.Enabled = true;
                lblReportEntryOutputFile.Enabled = true;
                picReportEntryOutputFile.Visible = true;
                lblReportEntryOutputFile.Visible = true;
                picReportEntryExit.Enabled = true;
                lblReportEntryExit.Enabled = true;
                picReportEntryExit.Visible = true;
                lblReportEntryExit.Visible = true;
            }
            // 再生可能か判定
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                // With playback permission, the trackbar, the operation panel, all eight playback
                // buttons, the three zoom buttons with their labels and the alarm mark are enabled
                // and shown. The else branch disables and hides the same set.
                trkPlayTime.Visible = true;
                pnlCameraOperationDetails.Visible = true;
                // オブジェクトを有効にする(高速逆再生ボタン)
                picReverseHighSpeedPlay.Enabled = true;
                // オブジェクトを表示する(高速逆再生ボタン)
                picReverseHighSpeedPlay.Visible = true;
                // オブジェクトを有効にする(逆再生ボタン)
                picReversePlay.Enabled = true;
                // オブジェクトを表示する(逆再生ボタン)
                picReversePlay.Visible = true;
                // オブジェクトを有効にする(再生ボタン)
                picPlay.Enabled = true;
                // オブジェクトを表示する(再生ボタン)
                picPlay.Visible = true;
                // オブジェクトを有効にする(高速再生ボタン)
                picHighSpeedPlay.Enabled = true;
                // オブジェクトを表示する(高速再生ボタン)
                picHighSpeedPlay.Visible = true;
                // オブジェクトを有効にする(逆コマ送りボタン)
                picReverseSceneSending.Enabled = true;
                // オブジェクトを表示する(逆コマ送りボタン)
                picReverseSceneSending.Visible = true;
                // オブジェクトを有効にする(一時停止ボタン)
                picTemporaryStop.Enabled = true;
                // オブジェクトを表示する(一時停止ボタン)
                picTemporaryStop.Visible = true;
                // オブジェクトを有効にする(停止ボタン)
                picStop.Enabled = true;
                // オブジェクトを表示する(停止ボタン)
                picStop.Visible = true;
                // オブジェクトを有効にする(コマ送りボタン)
                picSceneSending.Enabled = true;
                // オブジェクトを表示する(コマ送りボタン)
                picSceneSending.Visible = true;
                // オブジェクトを有効にする(ｘ１ボタン)
                picElectricZoomX1.Enabled = true;
                // オブジェクトを表示する(ｘ１ボタン)
                picElectricZoomX1.Visible = true;
                // オブジェクトを有効にする(x1ラベル)
                lblElectricZoomX1.Enabled = true;
                // オブジェクトを表示する(x1ラベル)
                lblElectricZoomX1.Visible = true;

                // オブジェクトを有効にする(x2ボタン)
                picElectricZoomX2.Enabled = true;
                // オブジェクトを表示する(x2ボタン)
                picElectricZoomX2.Visible = true;
                // オブジェクトを有効にする(x2ラベル)
                lblElectricZoomX2.Enabled = true;
                // オブジェクトを表示する(x2ラベル)
                lblElectricZoomX2.Visible = true;

                // オブジェクトを有効にする(x4ボタン)
                picElectricZoomX4.Enabled = true;
                // オブジェクトを表示する(x4ボタン)
                picElectricZoomX4.Visible = true;
                // オブジェクトを有効にする(x4ラベル)
                lblElectricZoomX4.Enabled = true;
                // オブジェクトを表示する(x4ラベル)
                lblElectricZoomX4.Visible = true;
                // オブジェクトを有効にする(通報マークラベル)
                picReportPostMark.Enabled = true;
                // オブジェクトを表示する(通報マークラベル)
                picReportPostMark.Visible = true;
            }
            else
            {
                trkPlayTime.Visible = false;
                pnlCameraOperationDetails.Visible = false;
                // オブジェクトを無効にする(高速逆再生ボタン)
                picReverseHighSpeedPlay.Enabled = false;
                // オブジェクトを非表示にする(高速逆再生ボタン)
                picReverseHighSpeedPlay.Visible = false;
                // オブジェクトを無効にする(逆再生ボタン)
                picReversePlay.Enabled = false;
                // オブジェクトを非表示にする(逆再生ボタン)
                picReversePlay.Visible = false;
                // オブジェクトを無効にする(再生ボタン)
                picPlay.Enabled = false;
                // オブジェクトを非表示にする(再生ボタン)
                picPlay.Visible = false;
                // オブジェクトを無効にする(高速再生ボタン)
                picHighSpeedPlay.Enabled = false;
                // オブジェクトを非表示にする(高速再生ボタン)
                picHighSpeedPlay.Visible = false;
                // オブジェクトを無効にする(逆コマ送りボタン)
                picReverseSceneSending.Enabled = false;
                // オブジェクトを非表示にする(逆コマ送りボタン)
                picReverseSceneSending.Visible = false;
                // オブジェクトを無効にする(一時停止ボタン)
                picTemporaryStop.Enabled = false;
                // オブジェクトを非表示にする(一時停止ボタン)
                picTemporaryStop.Visible = false;
                // オブジェクトを無効にする(停止ボタン)
                picStop.Enabled = false;
                // オブジェクトを非表示にする(停止ボタン)
                picStop.Visible = false;
                // オブジェクトを無効にする(コマ送りボタン)
                picSceneSending.Enabled = false;
                // オブジェクトを非表示にする(コマ送りボタン)
                picSceneSending.Visible = false;
                // オブジェクトを無効にする(ｘ１ボタン)
                picElectricZoomX1.Enabled = false;
                // オブジェクトを非表示にする(ｘ１ボタン)
                picElectricZoomX1.Visible = false;
                // オブジェクトを無効にする(x1ラベル)
                lblElectricZoomX1.Enabled = false;
                // オブジェクトを非表示にする(x1ラベル)
                lblElectricZoomX1.Visible = false;

                // オブジェクトを無効にする(x2ボタン)
                picElectricZoomX2.Enabled = false;
                // オブジェクトを非表示にする(x2ボタン)
                picElectricZoomX2.Visible = false;
                // オブジェクトを無効にする(x2ラベル)
                lblElectricZoomX2.Enabled = false;
                // オブジェクトを非表示にする(x2ラベル)
                lblElectricZoomX2.Visible = false;

                // オブジェクトを無効にする(x4ボタン)
                picElectricZoomX4.Enabled = false;
                // オブジェクトを非表示にする(x4ボタン)
                picElectricZoomX4.Visible = false;
                // オブジェクトを無効にする(x4ラベル)
                lblElectricZoomX4.Enabled = false;
                // オブジェクトを非表示にする(x4ラベル)
                lblElectricZoomX4.Visible = false;

                // オブジェクトを無効にする(通報マークラベル)
                picReportPostMark.Enabled = false;
                // オブジェクトを非表示にする(通報マークラベル)
                picReportPostMark.Visible = false;
            }
            // ダウンロード可能か判定
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DOWNLOAD))
            {
                // The record file save button and its label follow the download category alone.
                picSaveRecordFile.Enabled = true;
                picSaveRecordFile.Visible = true;
                lblSaveRecordFile.Enabled = true;
                lblSaveRecordFile.Visible = true;
            }
            else
            {
                picSaveRecordFile.Enabled = false;
                picSaveRecordFile.Visible = false;
                lblSaveRecordFile.Enabled = false;
                lblSaveRecordFile.Visible = false;
            }
            //印刷可能チェック
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PRINT) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                // The still-picture save button needs both print and play permission; if either is
                // missing, it is disabled and hidden.
                picSaveStillPicture.Enabled = true;
                picSaveStillPicture.Visible = true;
                lblSaveStillPicture.Enabled = true;
                lblSaveStillPicture.Visible = true;
            }
            else
            {
                picSaveStillPicture.Enabled = false;
                picSaveStillPicture.Visible = false;
                lblSaveStillPicture.Enabled = false;
                lblSaveStillPicture.Visible = false;
            }
            // 通報履歴削除可能か判定
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOGDELETE))
            {
                // The record deletion button and its label follow the alarm log delete category
                // alone.
                picReportEntryDeleteRecord.Enabled = true;
                picReportEntryDeleteRecord.Visible = true;
                lblReportEntryDeleteRecord.Enabled = true;
                lblReportEntryDeleteRecord.Visible = true;
            }
            else
            {
                picReportEntryDeleteRecord.Enabled = false;
                picReportEntryDeleteRecord.Visible = false;
                lblReportEntryDeleteRecord.Enabled = false;
                lblReportEntryDeleteRecord.Visible = false;
            }
            this.Refresh();
        }

        /// <summary>
        /// 各ボタンの表示処理
        /// </summary>
        /// <remarks></remarks>
        private void SetDispButton()
        {
            // 動画ダウンロード可能
            SetEnabledDownload(true);

            // Only Enabled is changed here. Visible stays as SetOperationAuthority left it, so
            // without print and play permission the button remains hidden even when this branch
            // enables it. During construction _flgSelectedPlay is 0, so the else branch runs.
            if (_flgSelectedPlay == 2 && _playSts != 0) // 2..未選択以外
            {
                // 静止画ダウンロード可能
                picSaveStillPicture.Enabled = true;
                lblSaveStillPicture.Enabled = true;
            }
            else
            {
                // 静止画ダウンロード不可能
                picSaveStillPicture.Enabled = false;
                lblSaveStillPicture.Enabled = false;
            }
            // 電子ズーム
            DispElectricZoomType();
        }

        /// <summary>
        /// 通報記録箇所一覧列の初期表示処理
        /// </summary>
        /// <remarks></remarks>
        private void InitReportListColumn()
        {
            // Only display type 1 changes the layout; type 0 keeps the designer columns and the
            // default index fields. columnHeader8 is inserted at the new type index 2, pushing
            // designer columns at index 2 and beyond one place right, which is why every later
            // index field is one higher.
            if (1 == _dispReportType)
            {
                // 種別列の表示を考慮した列の配置に変更する
                lvwHdrIdxReportType = 2;
                // Type takes index 2 while day of week keeps 1, so no index field refers to column
                // 0 in this layout.
                lvwHdrIdxDispCameraName = 3;
                lvwHdrIdxReportId = 4;
                lvwHdrIdxSexId = 5;
                lvwHdrIdxAgeId = 6;
                lvwHdrIdxGroupId = 7;
                lvwHdrIdxSearchDateTime = 8;
                lvwHdrIdxLogSeq = 9;
                lvwHdrIdxNote = 10;
                lvwHdrIdxLogContents = 11;
                lvwHdrIdxDispCountryId = 12;
                lvwHdrIdxCategoryDiv = 13;
                lvwHdrIdxMessageId = 14;
                lvwHdrIdxResultId = 15;
                // 「種別」列を追加
                lvwReportList.Columns.Insert(lvwHdrIdxReportType, columnHeader8);
                // その他の列を拡大する
                columnHeader2.Width = 50;
                // Fixed widths are set for headers 2, 3 and 4 and the inserted type header; all
                // other columns keep their designer widths.
                columnHeader3.Width = 70;
                columnHeader4.Width = 90;
                columnHeader8.Width = 80;
            }
        }

        /// <summary>
        /// 記録追加・編集画面の列初期表示処理
        /// </summary>
        /// <remarks></remarks>
        private void InitEntryFormColumn()
        {
            if (1 == _dispReportType)
            {
                // With the type column visible, the place column is 130 wide. When the type column
                // is hidden, place widens to 270, which is 140 more.
                dgvEntry1.Columns["clmType"].Visible = true;
                dgvEntry1.Columns["clmPlace"].Width = 130;                
            }
            else
            {
                dgvEntry1.Columns["clmType"].Visible = false;
                dgvEntry1.Columns["clmPlace"].Width = 270;                
            }
        }

        /// <summary>
        /// 記録追加・編集エリアの初期化処理
        /// </summary>
        /// <remarks></remarks>
        private void InitEntryForm()
        {
            // Each of the three entry grids is emptied by removing its first row until its count
            // reaches zero. Each grid then gets one new blank row.
            while (dgvEntry1.Rows.Count > 0)
            {
                dgvEntry1.Rows.RemoveAt(0);
            }
            dgvEntry1.Rows.Add();

            while (dgvEntry2.Rows.Count > 0)
            {
                dgvEntry2.Rows.RemoveAt(0);
            }
            dgvEntry2.Rows.Add();

            while (dgvEntry3.Rows.Count > 0)
            {
                dgvEntry3.Rows.RemoveAt(0);
            }
            dgvEntry3.Rows.Add();
            // Only the third grid's row is set to 50 pixels tall; the other two grids keep their
            // default row height.
            dgvEntry3.Rows[0].Height = 50;
        }
    }
}
