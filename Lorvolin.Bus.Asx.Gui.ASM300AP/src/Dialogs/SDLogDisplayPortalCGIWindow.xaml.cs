/*
 * Lists the recordings on a camera's SD card, filtered by kind, time, stream and slot, and from
 * the grid starts playback, downloads ticked rows or saves a CSV. Loaded reads camera settings
 * into _dictSetData and the recorded range, then searches if that worked. A search runs
 * SearchStart_Click, SetSearchDateTime, checkTimerEnableAndGetUID and a local-to-UTC clamp.
 * GetFirstLogList then fetches one page into fFileList, and DispFileList builds the grid rows, the
 * parallel _logAllListInfo for download and the unique UTC times in _logDispListInfo for playback.
 * Paging buttons leave a request in _pageControl for the next GetFirstLogList. A background thread
 * sends UID health checks until closing joins it.
 */
using System;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Text;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using System.ComponentModel;
using System.Windows;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using System.Data;
using System.Threading;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Forms;
using System.Globalization;
using MahApps.Metro.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>	
    /// アラームログリストの画面です
    /// </summary>
    public partial class SDLogDisplayPortalCGIWindow : MetroWindow
    {
        /// <summary>
        /// Both ids come from the ImageInfo of the selected area in the constructor. _equipmentId
        /// keys every command and camera-list query, and both ids go into the operation-log
        /// entries.
        /// </summary>
        private int _equipmentId;
        private int _cameraId;
        private bool searchCancel = false;
        /// <summary>
        /// Stays null unless the SDMemoryCardOperation command reports Normal and its command casts
        /// to ICameraFtpDownload. GetLogFileList and the existing-file check in SaveButton_Click
        /// call it.
        /// </summary>
        private ICameraFtpDownload _downLoadComponent;
        /// <summary>
        /// Set from the SDMemoryCardCgiOperation command the same way. It serves the settings read,
        /// the recording summary, every search request, the UID registration and the health checks.
        /// </summary>
        private ICameraFtpDownload _httpDownLoadComponent;

        /// <summary>
        /// GUIタイプ
        /// </summary>
        public enum GUI_TYPE
        {
            /// <summary>
            /// 新
            /// </summary>
            NEW,    // 新GUI(T系向け)
            /// <summary>
            /// 旧
            /// </summary>
            OLD     // 旧GUI(N系向け)
        };

        #region "定数設定"
        /// <summary>
        /// Page size for GetLogFileList_S2_Amba: a page holding exactly this many records asks for
        /// another, and the progress value is kept at or below it by modulo.
        /// </summary>
        static readonly int SEARCH_NUM = 100;

        // ウィンドウメッセージの定義
        private const int WM_SETREDRAW = 0x000B; // ウィンドウの再描画を許可(1)／不可(0)を設定する

        // dialog:Is checked preAlarm time
        private const int DEF_PREALM_TIME = 5;

        // コマンド番号定義
        private const string COMMAND_TYPE_CAMERA_SDDOWNLOAD = "SDMemoryCardOperation";
        /// <summary>
        /// Command name looked up in the constructor to obtain _httpDownLoadComponent; the
        /// SDMemoryCardOperation name just above yields _downLoadComponent.
        /// </summary>
        private const string COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD = "SDMemoryCardCgiOperation";

        /// <summary>
        /// Queried through PermissionController by checkSDStream2, checkFarmS2Amba and
        /// checkSD2Slot. A null result or a status other than Normal makes them return false
        /// without reading the camera list.
        /// </summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";

        #region メッセージ関連
        private const string AM = "AM";
        private const string PM = "PM";

        /// <summary>
        /// These strings are copied from MainAPResource in the constructor. DispFileList chooses
        /// the EVENT_TYPE string matching a record's lEventType, so a grid row's Event column holds
        /// this localized text rather than the camera's event code.
        /// </summary>
        private string MF_DISP_LOGLIST_NUM;       // 左下ログ件数表示文字列
        private string MF_DISP_LOGLIST_EVENT_TYPE0;         // ログリスト イベントタイプ アラーム  
        private string MF_DISP_LOGLIST_EVENT_TYPE1;         // ログリスト イベントタイプ イベント
        private string MF_DISP_LOGLIST_EVENT_TYPE2;         // ログリスト イベントタイプ ブザー停止
        private string MF_DISP_LOGLIST_EVENT_TYPE3;         // ログリスト イベントタイプ パニックブザー停止
        private string MF_DISP_LOGLIST_EVENT_TYPE5;         // ログリスト イベントタイプ プライベート拡張００
        private string MF_DISP_LOGLIST_EVENT_TYPE6;         // ログリスト イベントタイプ プライベート拡張０１
        private string MF_DISP_LOGLIST_EVENT_TYPE10;        // ログリスト イベントタイプ ローカルログ
        private string MF_DISP_LOGLIST_EVENT_TYPE11;        // ログリスト イベントタイプ 手動録画
        private string MF_DISP_LOGLIST_EVENT_TYPE12;        // ログリスト イベントタイプ FTPイベント発生
        private string MF_DISP_LOGLIST_EVENT_TYPE13;        // ログリスト イベントタイプ NW侵入入力
        private string MF_DISP_LOGLIST_EVENT_TYPE14;        // ログリスト イベントタイプ 外部入力１
        private string MF_DISP_LOGLIST_EVENT_TYPE15;        // ログリスト イベントタイプ 外部入力２
        private string MF_DISP_LOGLIST_EVENT_TYPE16;        // ログリスト イベントタイプ 外部入力３
        private string MF_DISP_LOGLIST_EVENT_TYPE17;        // ログリスト イベントタイプ VMD
        private string MF_DISP_LOGLIST_EVENT_TYPE18;        // ログリスト イベントタイプ 集音マイク
        private string MF_DISP_LOGLIST_EVENT_TYPE19;        // ログリスト イベントタイプ 音声入力
        private string MF_DISP_LOGLIST_EVENT_TYPE20;        // ログリスト イベントタイプ SCD
        private string MF_DISP_LOGLIST_EVENT_TYPE21;        // ログリスト イベントタイプ 侵入検知
        private string MF_DISP_LOGLIST_EVENT_TYPE22;        // ログリスト イベントタイプ 置き去り検知
        private string MF_DISP_LOGLIST_EVENT_TYPE23;        // ログリスト イベントタイプ 滞留検知
        private string MF_DISP_LOGLIST_EVENT_TYPE24;        // ログリスト イベントタイプ 動体検知
        private string MF_DISP_LOGLIST_EVENT_TYPE25;        // ログリスト イベントタイプ カメラブザー
        /// <summary>
        /// Picked by DispErrorMessage from an error number; every number it does not list gets the
        /// OTHER_ERR text, and all of them share the ERR caption below.
        /// </summary>
        private string MF_MSG_TEXT_LOGLIST_USER_ERR;        // ログリスト ユーザ認証エラーメッセージ
        private string MF_MSG_TEXT_LOGLIST_CONNECT_ERR;     // ログリスト 接続エラーメッセージ
        private string MF_MSG_TEXT_LOGLIST_FUNCTION_ERR;    // ログリスト 機能不可エラーメッセージ
        private string MF_MSG_TEXT_LOGLIST_OTHER_ERR;       // ログリスト その他のエラーメッセージ
        private string MF_MSG_CAP_LOGLIST_ERR;              // ログリスト エラーキャプション

        #endregion
        #endregion

        #region プロパティ変数の宣言
        /// <summary>
        /// Starts at the user's desktop and is replaced by each folder the user saves into, so the
        /// next folder picker opens there.
        /// </summary>
        private string _downloadSelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>
        /// fFileList holds the records kept after filtering and the duplicate check, in the order
        /// received, and is what DispFileList turns into rows. fFtpFileList receives the raw list
        /// from the FTP-style component.
        /// </summary>
        private List<FoFtpFileListInfoDisp> fFileList = new List<FoFtpFileListInfoDisp>();
        private List<FoFtpFileListInfoDisp> fFtpFileList = new List<FoFtpFileListInfoDisp>();
        private int dispAreaStartIdx = -1;
        private int dispAreaEndIdx = -1;
        #endregion

        /// <summary>
        /// One entry per grid row, in the same order as _sdlogfileList, so DownloadCommonControl
        /// can pair each grid item with its file name, times, alarm code and slot.
        /// </summary>
        private List<LogListInfo> _logAllListInfo = new List<LogListInfo>();        //OP182︓SD履歴Download 複数CHK対応 

        /// <summary>
        /// Distinct UTC event times of the shown rows, handed to SdControl.EdgeRecording when a row
        /// is clicked; each search clears it.
        /// </summary>
        private List<DateTime> _logDispListInfo = new List<DateTime>();

        /// <summary>
        /// Besides shaping the camera request, it names the CSV file written by SaveButton_Click
        /// and decides whether manual and alarm records are kept.
        /// </summary>
        private int _lastSearchType = 0; // 0:SD_LOG_DATA_TYPE_DEVICELOG + SD_LOG_DATA_TYPE_ALARMLOG, 1:SD_LOG_DATA_TYPE_DEVICELOG: 2:SD_LOG_DATA_TYPE_ALARMLOG

        /// <summary>
        /// Camera settings filled by GetSetData. The code reads TIMEZONE in minutes, STIME with the
        /// STIMES_ and STIMEE_ rule fields, PCTIMEZONEID, PREALM_TIME and SDREC264_SIZE1. An empty
        /// dictionary turns off every time conversion in this window.
        /// </summary>
        private Dictionary<string, string> _dictSetData = new Dictionary<string, string>();

        /// <summary>
        /// ItemsSource of dgvAlarm. It is a plain List that raises no change notifications, so
        /// after each change the grid is told to redraw through Items.Refresh.
        /// </summary>
        private List<sdlogfile> _sdlogfileList = new List<sdlogfile>();

        /// <summary>
        /// Taken from the selected area of the operation data; it supplies the ids and the camera
        /// name, and is passed to playback and to the download helper.
        /// </summary>
        private ImageInfo _imageInfo;
        /// <summary>
        /// Search bounds in camera-local time, built by SetSearchDateTime. GetLogFileList compares
        /// record times with them, and SearchStart_Click converts them to UTC.
        /// </summary>
        private DateTime StartDateTime;
        private DateTime LastDateTime;
        /// <summary>
        /// Recorded range from the camera summary after conversion to camera-local time;
        /// SetSearchDateTime uses it for any bound whose checkbox is clear.
        /// </summary>
        private DateTime _sumStartDateTime;
        private DateTime _sumLastDateTime;
        /// <summary>
        /// UTC bounds sent to the camera, clamped to the supported window. SetSearchParam and
        /// GetLogFileList_S2_Amba format them as yyyyMMddTHHmmss followed by hundredths and Z.
        /// </summary>
        private DateTime _tmpStartDateTime;
        private DateTime _tmpLastDateTime;
        /// <summary>
        /// Set by SetSearchDateTime from the From and To checkboxes; GetLogFileList_S2_Amba sends a
        /// bound only when its flag is true.
        /// </summary>
        private bool isCheckStartTime = false;
        private bool isCheckEndTime = false;
        private int _sdDstType = 0;
        /// <summary>
        /// GetLogFileList_S2_Amba polls its CancellationPending between pages and reports progress
        /// through it.
        /// </summary>
        private WorkProgressDialog wpdSDSearch;   // ログデータ取得中ダイアログ
        /// <summary>
        /// SdControl singleton used to start playback from the time of a clicked row.
        /// </summary>
        private SdControl _sdcontrol;
        /// <summary>
        /// The mode argument of the constructor, passed unchanged to NewSDDownloadProcess.
        /// </summary>
        private int _sdslot_mode;

        /// <summary>
        /// Next due time for a regular health check; written and read only by
        /// CheckTimerThread_Tick.
        /// </summary>
        private DateTime _checkTimerDate = DateTime.MinValue;
        /// <summary>
        /// Operation data supplied by the caller; its selected area gives _imageInfo, and the kind
        /// checkbox handlers pass it to the operation-log writer.
        /// </summary>
        private OperationContentData _commonData;           //OP182︓SD履歴Download 複数CHK対応 
        /// <summary>
        /// Set on the UI thread in the Closed handler and polled once a second by
        /// CheckTimerThread_Tick, which then sends its final check and ends.
        /// </summary>
        private bool _checkTimerStopFlag = false;
        /// <summary>
        /// Started by checkTimerEnableAndGetUID when the camera asks for a timer; the Closed
        /// handler joins whichever thread is stored here.
        /// </summary>
        private Thread _checkTimerThread;
        /// <summary>
        /// Paging request: -2 first, -1 previous, 0 new search, 1 next, 2 last. The paging buttons
        /// set it, and GetFirstLogList reads it and puts it back to 0.
        /// </summary>
        private int _pageControl = 0;
        /// <summary>
        /// Parameters of the last new search, saved by GetFirstLogList so that paging requests
        /// repeat the same kind, range, channel and slot.
        /// </summary>
        private string prevType;
        private string prevFrom;
        private string prevDataFrom;
        private string prevTo;
        private string prevDataTo;
        private string prevChannel;
        private string prevDevice;
        /// <summary>
        /// Shared download helper given by the caller; DownloadButton_Click hands it the grid and
        /// _logAllListInfo.
        /// </summary>
        private DownloadCommonControl _downloadCommonControl;

        //========================================================================
        // Function		: SDLogListDispPortalCGIForm
        // Content		:
        // Argument		: N/A
        // Return Value	: void
        //========================================================================
        public SDLogDisplayPortalCGIWindow(OperationContentData operationContentData
                                           , DownloadCommonControl downloadCommonControl
                                           , int mode
                                           )
        {
            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.SDLogListDispPortalCGIForm()");

            // InitializeComponent creates the named controls, so it has to run before anything
            // below touches dgvAlarm, the pickers or the checkboxes.
            InitializeComponent();

            // The Closed handler stops the health-check thread and sends the final health check
            // when the window goes away.
            this.Closed += new EventHandler(SDLogDisplayPortalCGIWindow_Closed);

            _sdcontrol = SdControl.Instance;
            // The grid is bound to the list once here; later searches clear and refill the same
            // list instead of rebinding it.
            dgvAlarm.ItemsSource = _sdlogfileList;
            // Fills the hour and minute combo boxes with 0–23 and 0–59, so the index settings here
            // and in SetDisplayDateTimeNow point at matching values.
            SetComboBox();

            _downloadCommonControl = downloadCommonControl;
            _commonData = operationContentData;         //OP182︓SD履歴Download 複数CHK対応 
            // _areaInfo is indexed by the selected area, and that area's imageInfo decides which
            // equipment and camera this window works on.
            _imageInfo = _commonData._areaInfo[operationContentData._selectArea].imageInfo; //OP182︓SD履歴Download 複数CHK対応 
            _equipmentId = _imageInfo.equipmentID;
            _cameraId = _imageInfo.cameraID;

            _sdslot_mode = mode;
            // The handler is detached while the default stream is set, so the constructor does not
            // query the camera summary.
            rbtnStream1.Checked -= this.rbtnStream1_Checked;
            rbtnStream1.IsChecked = true;
            chkAlarmLog.IsChecked = true;
            chkManualLog.IsChecked = true;
            // With From and To unticked a search covers the whole recorded range; their pickers
            // and combos stay disabled until the checkbox click handlers enable them.
            FromCheckBox.IsChecked = false;
            FromDatePicker.IsEnabled = false;
            FromHourComboBox.IsEnabled = false;
            FromMinuteComboBox.IsEnabled = false;
            ToCheckBox.IsChecked = false;
            ToDatePicker.IsEnabled = false;
            ToHourComboBox.IsEnabled = false;
            ToMinuteComboBox.IsEnabled = false;

            // From here on, a user choosing stream 1 reloads the settings and the recording
            // summary for that stream.
            rbtnStream1.Checked += this.rbtnStream1_Checked;
            // Save waits until a search puts rows in the grid; wpdSDSearch_DoWork enables it.
            SaveButton.IsEnabled = false;

            {
                // A status other than Normal leaves _downLoadComponent null, and the window still
                // opens.
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDDOWNLOAD, null);
                if (commandInfo.CommandStatus == CommandStatus.Normal)
                {
                    try
                    {
                        // A command that is not an ICameraFtpDownload throws InvalidCastException
                        // here; it is logged and the field stays null.
                        _downLoadComponent = (ICameraFtpDownload)commandInfo.Command;
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.SDLogListDispPortalCGIForm() Exception=" + ex.ToString());
                    }
                }
            }

            // Same lookup for the CGI component that every camera request in this window goes
            // through.
            CommandInfo commandInfo2 = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD, null);
            if (commandInfo2.CommandStatus == CommandStatus.Normal)
            {
                try
                {
                    _httpDownLoadComponent = (ICameraFtpDownload)commandInfo2.Command;
                }
                catch (Exception ex)
                {
                    APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.SDLogListDispPortalCGIForm() Exception=" + ex.ToString());
                }
            }

            #region "Get Messages"
            // Resource strings are copied into fields so DispFileList and DispErrorMessage read
            // them without going back to MainAPResource.
            MF_DISP_LOGLIST_NUM = MainAPResource.MF_DISP_LOGLIST_NUM;         //OP182︓SD履歴Download 複数CHK対応 
            MF_DISP_LOGLIST_EVENT_TYPE0 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE0;
            MF_DISP_LOGLIST_EVENT_TYPE1 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE1;
            MF_DISP_LOGLIST_EVENT_TYPE2 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE2;
            MF_DISP_LOGLIST_EVENT_TYPE3 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE3;
            MF_DISP_LOGLIST_EVENT_TYPE5 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE5;
            MF_DISP_LOGLIST_EVENT_TYPE6 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE6;
            MF_DISP_LOGLIST_EVENT_TYPE10 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE10;
            MF_DISP_LOGLIST_EVENT_TYPE11 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE11;
            MF_DISP_LOGLIST_EVENT_TYPE12 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE12;
            MF_DISP_LOGLIST_EVENT_TYPE13 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE13;
            MF_DISP_LOGLIST_EVENT_TYPE14 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE14;
            MF_DISP_LOGLIST_EVENT_TYPE15 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE15;
            MF_DISP_LOGLIST_EVENT_TYPE16 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE16;
            MF_DISP_LOGLIST_EVENT_TYPE17 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE17;
            MF_DISP_LOGLIST_EVENT_TYPE18 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE18;
            MF_DISP_LOGLIST_EVENT_TYPE19 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE19;
            MF_DISP_LOGLIST_EVENT_TYPE20 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE20;
            MF_DISP_LOGLIST_EVENT_TYPE21 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE21;
            MF_DISP_LOGLIST_EVENT_TYPE22 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE22;
            MF_DISP_LOGLIST_EVENT_TYPE23 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE23;
            MF_DISP_LOGLIST_EVENT_TYPE24 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE24;
            MF_DISP_LOGLIST_EVENT_TYPE25 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE25;
            MF_MSG_TEXT_LOGLIST_USER_ERR = MainAPResource.MF_MSG_TEXT_LOGLIST_USER_ERR;
            MF_MSG_TEXT_LOGLIST_CONNECT_ERR = MainAPResource.MF_MSG_TEXT_LOGLIST_CONNECT_ERR;
            MF_MSG_TEXT_LOGLIST_FUNCTION_ERR = MainAPResource.MF_MSG_TEXT_LOGLIST_FUNCTION_ERR;
            MF_MSG_TEXT_LOGLIST_OTHER_ERR = MainAPResource.MF_MSG_TEXT_LOGLIST_OTHER_ERR;
            MF_MSG_CAP_LOGLIST_ERR = MainAPResource.MF_MSG_CAP_LOGLIST_ERR;
            #endregion

            // The camera name is appended in parentheses to the title set in XAML.
            this.Title = this.Title + "(" + _imageInfo.cameraName + ")"; //OP182︓SD履歴Download 複数CHK対応 

            // Attached after the defaults are checked, so setting them does not write
            // operation-log entries.
            chkAlarmLog.Checked += chkAlarmLog_Checked;
            chkManualLog.Checked += chkManualLog_Checked;
        }

        //========================================================================
        // Function		: SDLogListDispForm_FormClosed
        // Content		: 
        // Argument		: object sender		(I)引数
        //				: EventArgs e		(I)引数
        // Return Value	: void
        //========================================================================
        void SDLogDisplayPortalCGIWindow_Closed(object sender, EventArgs e)
        {
            // Wait cursor while Join blocks the UI thread until the health-check thread has
            // finished.
            this.Cursor = System.Windows.Input.Cursors.Wait;
            // The stop flag is set before Join so the thread sends its final check and ends. It
            // then polls at most one second later.
            _checkTimerStopFlag = true;
            if (_checkTimerThread != null)
            {
                _checkTimerThread.Join();
            }
            try
            {
                // A second final check goes out here, since the thread may never have been
                // started.
                _httpDownLoadComponent.getCameraUIDHealthCheck(AsmMutex.Mutex, AsmMutex.MemName, true);
            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.SDLogListDispPortalCGIForm_FormClosed() ：" + ex.Message);
            }
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        //========================================================================
        // Function		: SDLogDisplayPortalCGIWindow_Loaded
        // Content		:
        // Argument		: N/A
        // Return Value	: void
        //========================================================================
        void SDLogDisplayPortalCGIWindow_Loaded(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.SDLogListDispPortalCGIForm_Load()");

            // The window is forced to software rendering after it is loaded, since an HwndSource
            // exists only then.
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            var target = source.CompositionTarget;
            if (target.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
            {
                target.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            }
            MainAPResource.MF_DISP_LOGLIST_NUM.Replace("XXX", "0");

            // Initial full range; SetSearchDateTime replaces both values before any search uses
            // them.
            StartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
            LastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);

            // Stream 2 is offered only when a camera of this equipment reports support for it.
            if (!checkSDStream2())
            {
                rbtnStream2.IsEnabled = false;
            }

            // A camera without a second slot gets SD1 ticked and locked, so the search names SD1;
            // with two slots both start ticked and can be changed.
            if (!checkSD2Slot())
            {
                chkSd2.IsEnabled = false;
                chkSd1.IsChecked = true;
                chkSd1.IsEnabled = false;
            }
            else
            {
                chkSd1.IsChecked = true;
                chkSd2.IsChecked = true;
            }


            // Runs before the date handlers are attached, so filling the pickers does not trigger
            // SetSearchButton.
            bool isSuccess = getRecordingSummery(false);

            SetMarkAtDateTime();

            // 日付・時刻初期化
            SetDisplayDateTimeNow();

            // Attached after the summary and SetDisplayDateTimeNow have set the pickers, which end
            // on today's date because SetDisplayDateTimeNow runs last, so those settings do not
            // call SetSearchButton.
            FromDatePicker.SelectedDateChanged += this.DatePicker_SelectedDateChanged;
            ToDatePicker.SelectedDateChanged += this.DatePicker_SelectedDateChanged;

            // The first search runs automatically only when the settings and the summary were
            // read; otherwise the user has already seen a message and can press Search.
            if (isSuccess)
            {
                SearchStart_Click(null, null);
            }
        }

        private void DatePicker_SelectedDateChanged(Object sender, SelectionChangedEventArgs e)
        {
            SetSearchButton();
        }

        private void SetSearchButton()
        {
            // Search is disabled only when both bounds are ticked and SetSearchDateTime finds a
            // picker without a date. SetSearchDateTime also rewrites StartDateTime and
            // LastDateTime as a side effect of this check.
            if (FromCheckBox.IsChecked == true && ToCheckBox.IsChecked == true)
            {
                if (!SetSearchDateTime())
                {
                    SearchBtn.IsEnabled = false;
                    return;
                }
            }
            SearchBtn.IsEnabled = true;
        }

        //========================================================================
        // Function        : checkSDStream2
        // Content        : ストリーム2に対応しているか確認する
        // Argument        : N/A
        // Return Value    : bool true: 対応 false: 非対応
        //========================================================================
        bool checkSDStream2()
        {
            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.checkSDStream2()");
            CommandInfo commandInfo;
            // Starts false, so a failed query, a non-zero GetCameraList result or an empty camera
            // list all report no stream 2.
            bool boResult = false;
            string strModel = "";
            string strVersion = "";

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if (commandInfo != null)
            {
                if (commandInfo.CommandStatus == CommandStatus.Normal)
                {
                    Collection<CameraModel> cameraModelList = new Collection<CameraModel>();
                    // GetCameraList returning 0 counts as success and fills the list for this
                    // equipment.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipmentId, ref cameraModelList) == 0)
                    {
                        // The first camera that passes CheckSDStream2 decides the answer; the log
                        // line below names the last model and version examined.
                        foreach (CameraModel cameraModel in cameraModelList)
                        {
                            strModel = cameraModel.DispCatalogName;
                            strVersion = cameraModel.VersionNo;
                            if (CapabilityInfoCommon.CheckSDStream2(strModel, strVersion))
                            {
                                boResult = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (!boResult)
            {
                APLog.Print("MainForm", APLog.LogLevel.LOW, "checkSDStream2() Stream2 Nothing. " + strModel + ", Version = " + strVersion);
            }
            return boResult;
        }

        //========================================================================
        // Function        : checkFarmS2Amba
        // Content        : ファームウェアバージョンマを確認する
        // Argument        : N/A
        // Return Value    : bool  true:ファームウェアバージョンはS2やAmba型番 falseファームウェアバージョンはS2ではない 
        //========================================================================
        bool checkFarmS2Amba()
        {
            CommandInfo commandInfo;
            // Same pattern as checkSDStream2, with CheckS2AmbaFunction deciding whether any camera
            // of the equipment qualifies.
            bool boResult = false;
            string strModel = "";
            string strVersion = "";

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if (commandInfo != null)
            {
                if (commandInfo.CommandStatus == CommandStatus.Normal)
                {
                    Collection<CameraModel> cameraModelList = new Collection<CameraModel>();
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipmentId, ref cameraModelList) == 0)
                    {
                        foreach (CameraModel cameraModel in cameraModelList)
                        {
                            strModel = cameraModel.DispCatalogName;
                            strVersion = cameraModel.VersionNo;
                            if (CapabilityInfoCommon.CheckS2AmbaFunction(strModel, strVersion))
                            {
                                boResult = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (!boResult)
            {
                APLog.Print("MainForm", APLog.LogLevel.LOW, "checkFarmS2Amba() Not S2/Ambarella. " + strModel + ", Version = " + strVersion);
            }
            return boResult;
        }

        //========================================================================
        // Function		: DispErrorMessage
        // Content		:
        // Argument		: 
        // Return Value	: void
        //========================================================================
        internal void DispErrorMessage(int errorNo)
        {
            string strText = string.Empty;
            string strCaption = string.Empty;

            // 722, 724 and 725 share the function-error text; any number not listed, including
            // negative ones, gets the generic text.
            switch (errorNo)
            {
                case 721:   // 認証エラー
                    strText = MF_MSG_TEXT_LOGLIST_USER_ERR;
                    break;
                case 723:   // 接続エラー
                    strText = MF_MSG_TEXT_LOGLIST_CONNECT_ERR;
                    break;
                case 722:   // 機能不可
                case 724:   // SDエラー
                case 725:   // 空きなし
                    strText = MF_MSG_TEXT_LOGLIST_FUNCTION_ERR;
                    break;
                default:
                    strText = MF_MSG_TEXT_LOGLIST_OTHER_ERR;
                    break;
            }

            strCaption = MF_MSG_CAP_LOGLIST_ERR;

            System.Windows.MessageBox.Show(strText, strCaption,
                System.Windows.MessageBoxButton.OK,
                System.Windows.MessageBoxImage.Exclamation,
                System.Windows.MessageBoxResult.No,
                System.Windows.MessageBoxOptions.None
                );
        }

        //========================================================================
        // Function		: getRecordingSummery
        // Content		:
        // Argument		: 
        // Return Value	: void
        //========================================================================
        private bool getRecordingSummery(bool stream2)
        {
            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.getRecordingSummery()");

            // boResult turns false exactly on the paths that show a message box: service
            // unavailable, an exception, or a failed settings read. A parse failure or a false
            // return from getRecordingSummary still returns true.
            bool boResult = true;
            // Set only when both summary times parse.
            bool isSummaryParsed = false;
            // GetSetData fills _dictSetData with the camera settings used for all timezone and DST
            // conversions. If that fails, the dictionary is cleared and later times go
            // unconverted.
            HttpStatusCode curlstatus = _httpDownLoadComponent.GetSetData(ref _dictSetData);
            if (curlstatus == HttpStatusCode.OK)
            {
                GetRecordingSummaryInfoCommon info = new GetRecordingSummaryInfoCommon();
                try
                {
                    // A false return is not treated as an error: the full default range is used,
                    // no message appears and the method still returns true.
                    if (_httpDownLoadComponent.getRecordingSummary(ref info, stream2))
                    {
                        // A 503 status from the camera shows the connection message and puts the
                        // default range in place.
                        if (info.StatusCode == HttpStatusCode.ServiceUnavailable)
                        {
                            System.Windows.MessageBox.Show(MainAPResource.MF_MSG_SD_RECORD_CONNECT_ERR, MainAPResource.MF_MSG_SD_RECORD_LIST_ERR_TITLE,
                                System.Windows.MessageBoxButton.OK,
                                System.Windows.MessageBoxImage.Exclamation,
                                System.Windows.MessageBoxResult.OK,
                                System.Windows.MessageBoxOptions.None
                                );

                            _sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                            _sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
                            boResult = false;
                        }
                        else
                        {
                            try
                            {
                                // DataFrom and DataTo are read as yyyyMMdd?HHmmss, where position
                                // 8 is a separator that is skipped. Any parse failure falls back
                                // to the full range from 2005-01-01 to 2034-12-31.
                                _sumStartDateTime = new DateTime(int.Parse(info.DataFrom.Substring(0, 4)),
                                                                int.Parse(info.DataFrom.Substring(4, 2)),
                                                                int.Parse(info.DataFrom.Substring(6, 2)),
                                                                int.Parse(info.DataFrom.Substring(9, 2)),
                                                                int.Parse(info.DataFrom.Substring(11, 2)),
                                                                int.Parse(info.DataFrom.Substring(13, 2)));
                                _sumLastDateTime = new DateTime(int.Parse(info.DataTo.Substring(0, 4)),
                                                                int.Parse(info.DataTo.Substring(4, 2)),
                                                                int.Parse(info.DataTo.Substring(6, 2)),
                                                                int.Parse(info.DataTo.Substring(9, 2)),
                                                                int.Parse(info.DataTo.Substring(11, 2)),
                                                                int.Parse(info.DataTo.Substring(13, 2)));
                                isSummaryParsed = true;
                            }
                            catch
                            {
                                _sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                                _sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
                            }
                        }
                    }
                    else
                    {
                        _sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                        _sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
                    }
                }
                catch (Exception)
                {
                    System.Windows.MessageBox.Show(MainAPResource.MF_MSG_SD_RECORD_CONNECT_ERR, MainAPResource.MF_MSG_SD_RECORD_LIST_ERR_TITLE,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Exclamation,
                        System.Windows.MessageBoxResult.OK,
                        System.Windows.MessageBoxOptions.None
                        );

                    _sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                    _sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
                    boResult = false;
                }
            }
            else
            {
                APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.getRecordingSummery() CGI送信エラー：" + curlstatus.ToString());

                // 401 gets the authentication text, and any other non-OK status gets the
                // connection text.
                if (curlstatus == HttpStatusCode.Unauthorized)
                {
                    System.Windows.MessageBox.Show(MainAPResource.MF_MSG_TEXT_LOGLIST_USER_ERR, MainAPResource.MF_MSG_SD_RECORD_LIST_ERR_TITLE,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Exclamation,
                        System.Windows.MessageBoxResult.OK,
                        System.Windows.MessageBoxOptions.None
                        );
                }
                else
                {
                    System.Windows.MessageBox.Show(MainAPResource.MF_MSG_SD_RECORD_CONNECT_ERR, MainAPResource.MF_MSG_SD_RECORD_LIST_ERR_TITLE,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Exclamation,
                        System.Windows.MessageBoxResult.OK,
                        System.Windows.MessageBoxOptions.None
                        );
                }

                boResult = false;
                // Clearing the settings makes every later conversion leave times unchanged until a
                // later GetSetData call fills the dictionary again.
                if (_dictSetData != null)
                {
                    _dictSetData.Clear();
                }
                _sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                _sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
            }

            // The pickers get the raw summary times before the conversion to camera-local time
            // below.
            FromDatePicker.SelectedDate = _sumStartDateTime;
            ToDatePicker.SelectedDate = _sumLastDateTime;

            AsDateTime tmpSDRangeStart = null;
            AsDateTime tmpSDRangeLimit = null;
            // The formatter follows the date format and 12/24-hour notation stored in the
            // registry.
            AsDateFormatter formatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);

            // With settings present, the summary bounds are turned from UTC into camera-local time
            // and stored back, so SetSearchDateTime falls back to local bounds.
            if (_dictSetData != null && _dictSetData.Count > 0)
            {
                _sumStartDateTime = utcDTToCamLocalDT(_sumStartDateTime, _dictSetData);
                tmpSDRangeStart = new AsDateTime(_sumStartDateTime, 0, false);

                _sumLastDateTime = utcDTToCamLocalDT(_sumLastDateTime, _dictSetData);
                tmpSDRangeLimit = new AsDateTime(_sumLastDateTime, 0, false);

                // The range labels are filled only after a successful parse. On the fallback range
                // they keep their old text.
                if (isSummaryParsed)
                {
                    FromRangeTextBlock.Text = formatter.FormatDateTime(tmpSDRangeStart);
                    ToRangeTextBlock.Text = formatter.FormatDateTime(tmpSDRangeLimit);
                }
            }
            return boResult;
        }

        /// <summary>
        /// Returns the day-th occurrence (counting from 1) of weekday `week` (0 = Sunday) in the
        /// month, plus `hour` hours. If the month has fewer occurrences, the last one is used, so
        /// day 5 means "last".
        /// </summary>
        private DateTime getSpecificDate(int year, int month, int week, int day, int hour)
        {
            // Index 0 is Sunday, so week must be 0–6; any other value throws
            // IndexOutOfRangeException.
            DayOfWeek[] weeks = { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Tuesday,
                                      DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday };
            DateTime tmpNode;

            List<DateTime> daysInMonth = new List<DateTime>();
            DayOfWeek targetDayOfWeek = weeks[week];

            // Collects every date in the month with the wanted weekday, four or five of them.
            // Example: a month starting on a Wednesday has Sundays on the 5th, 12th, 19th and
            // 26th, so day 2 gives the 12th and day 5 gives the 26th.
            for (DateTime dt = new DateTime(year, month, 1); dt.Month == month; dt = dt.AddDays(1))
            {
                if (dt.DayOfWeek == targetDayOfWeek)
                {
                    daysInMonth.Add(dt);
                }
            }

            // Day 0 or a negative day is not clamped; daysInMonth[day - 1] would then be out of
            // range.
            if (daysInMonth.Count < day)
            {
                tmpNode = daysInMonth[daysInMonth.Count - 1];
            }
            else
            {
                tmpNode = daysInMonth[day - 1];
            }
            // The hour is added to midnight of the chosen day, so hour 2 gives 02:00 and hour 24
            // would land on the next day.
            tmpNode = tmpNode.AddHours(hour);

            return tmpNode;
        }

        /// <summary>
        /// 現在時刻がサマータイムであるかを判定した値を取得する。
        /// </summary>
        /// <param name="dateTime">サマータイムの開始時刻と比較したい時刻。</param>
        /// <param name="dic">動作注意を取得するEquipmentManageクラスからのDictionary値。</param>
        /// <returns>サマータイム：true/時刻外：false</returns>
        private bool isDSTbyUTC(DateTime dateTime, Dictionary<string, string> dic)
        {
            bool rtnVal = false;

            // A null dictionary or any missing rule key means no DST. Values that are present but
            // not integers make int.Parse throw further down.
            if (dic == null ||
                !dic.ContainsKey("TIMEZONE") ||
                !dic.ContainsKey("STIME") ||
                !dic.ContainsKey("STIMES_MON") ||
                !dic.ContainsKey("STIMES_WEEK") ||
                !dic.ContainsKey("STIMES_DOTW") ||
                !dic.ContainsKey("STIMES_HOUR") ||
                !dic.ContainsKey("STIMES_AMPM") ||
                !dic.ContainsKey("STIMEE_MON") ||
                !dic.ContainsKey("STIMEE_WEEK") ||
                !dic.ContainsKey("STIMEE_DOTW") ||
                !dic.ContainsKey("STIMEE_HOUR") ||
                !dic.ContainsKey("STIMEE_AMPM")
                )
            {
                return rtnVal;   // サマータイム外時刻
            }

            // サマータイム使用状況を取得
            int stime = int.Parse(dic["STIME"]);
            // STIME 0 turns DST off. STIME 1 uses the Windows zone named by PCTIMEZONEID. STIME 2
            // uses the camera's own start and end rule. Any other value means no DST.
            if (stime == 0)
            {
                rtnVal = false;  // サマータイム外時刻
                return rtnVal;
            }
            else if (stime == 1)
            {
                if (dic.ContainsKey("PCTIMEZONEID"))
                {
                    // For STIME 1 the Windows time zone named by PCTIMEZONEID judges the time by
                    // its own rules; FindSystemTimeZoneById throws if the system does not know
                    // that id.
                    rtnVal = TimeZoneInfo.FindSystemTimeZoneById(dic["PCTIMEZONEID"]).IsDaylightSavingTime(dateTime);
                    return rtnVal;
                }
                else
                {
                    rtnVal = false;  // サマータイム外時刻
                    return rtnVal;
                }

            }
            else if (stime != 2)
            {
                return rtnVal;   // サマータイム外時刻
            }

            // The start rule: STIMES_MON is the month, STIMES_WEEK the occurrence within it,
            // STIMES_DOTW the weekday with 0 for Sunday, and STIMES_HOUR a 12-hour value with
            // STIMES_AMPM 1 meaning PM.
            int start_mon = int.Parse(dic["STIMES_MON"]);
            int start_week = int.Parse(dic["STIMES_WEEK"]);
            int start_dotw = int.Parse(dic["STIMES_DOTW"]);
            int start_hour = int.Parse(dic["STIMES_HOUR"]);
            // A 12-hour value is turned into 24-hour form: 12 AM becomes 0, 12 PM stays 12, and 3
            // PM becomes 15.
            if (int.Parse(dic["STIMES_AMPM"]) == 1)
            {
                if (start_hour != 12)
                {
                    start_hour = start_hour + 12;
                }
            }
            else
            {
                if (start_hour == 12)
                {
                    start_hour = 0;
                }
            }

            // The end rule uses the same layout with the STIMEE_ keys.
            int end_mon = int.Parse(dic["STIMEE_MON"]);
            int end_week = int.Parse(dic["STIMEE_WEEK"]);
            int end_dotw = int.Parse(dic["STIMEE_DOTW"]);
            int end_hour = int.Parse(dic["STIMEE_HOUR"]);
            if (int.Parse(dic["STIMEE_AMPM"]) == 1)
            {
                if (end_hour != 12)
                {
                    end_hour = end_hour + 12;
                }
            }
            else
            {
                if (end_hour == 12)
                {
                    end_hour = 0;
                }
            }

            // Weekday and occurrence are passed in getSpecificDate's week and day slots, so
            // STIMES_DOTW picks the weekday and STIMES_WEEK the occurrence.
            DateTime startLocal = getSpecificDate(dateTime.Year, start_mon, start_dotw, start_week, start_hour);

            // タイムゾーン取得 +00:00
            int tZone;
            // TIMEZONE is a signed minute offset; with +540 the rule times move nine hours back.
            tZone = int.Parse(dic["TIMEZONE"]);
            // The rule times are camera-local, so TIMEZONE minutes are taken off to compare them
            // with a UTC input.
            startLocal = startLocal.AddMinutes(tZone * (-1));

            int year = dateTime.Year;
            // When the start month comes after the end month (a southern-hemisphere style rule),
            // the end falls in the next year.
            if (start_mon > end_mon)
            {
                year++;
            }
            // Example: a rule starting in October and ending in April puts the end in April of the
            // following year, so the period runs across New Year. Unlike isDST, the period that
            // began the year before is not checked here.
            DateTime endLocal = getSpecificDate(year, end_mon, end_dotw, end_week, end_hour);

            // The end rule time gets the same offset and then loses one more hour. Example: an end
            // at 03:00 with TIMEZONE 60 becomes 02:00, then 01:00.
            endLocal = endLocal.AddMinutes(tZone * (-1));

            // 1hの追加調整をする額外調整
            endLocal = endLocal.AddHours(-1);

            // Both ends are exclusive; a time equal to the start or the end counts as outside DST.
            if (startLocal < dateTime && dateTime < endLocal)
            {
                rtnVal = true;  // サマータイム中
            }

            return rtnVal;
        }

        //========================================================================
        // Function    : isDST
        // Content    : 現在時刻がサマータイムであるかを判定した値を取得する。
        // Argument    : DateTime dateTimre    (I) 引数
        //        : Dictionary<string, string> dic    (I) 引数
        // Return Value    : bool TRUE:サマータイム中 FALSE:サマータイム外
        //========================================================================
        private bool isDST(DateTime dateTime, Dictionary<string, string> dic)
        {
            bool rtnVal = false;

            // Same validation as isDSTbyUTC; this variant compares the rule times directly with a
            // camera-local input, with no offset applied.
            if (dic == null ||
                !dic.ContainsKey("TIMEZONE") ||
                !dic.ContainsKey("STIME") ||
                !dic.ContainsKey("STIMES_MON") ||
                !dic.ContainsKey("STIMES_WEEK") ||
                !dic.ContainsKey("STIMES_DOTW") ||
                !dic.ContainsKey("STIMES_HOUR") ||
                !dic.ContainsKey("STIMES_AMPM") ||
                !dic.ContainsKey("STIMEE_MON") ||
                !dic.ContainsKey("STIMEE_WEEK") ||
                !dic.ContainsKey("STIMEE_DOTW") ||
                !dic.ContainsKey("STIMEE_HOUR") ||
                !dic.ContainsKey("STIMEE_AMPM")
                )
            {
                return rtnVal;
            }
            // サマータイム使用状況を取得
            int stime = int.Parse(dic["STIME"]);
            if (stime == 0)
            {
                rtnVal = false;  // サマータイム外時刻
                return rtnVal;
            }
            else if (stime == 1)
            {
                if (dic.ContainsKey("PCTIMEZONEID"))
                {
                    rtnVal = TimeZoneInfo.FindSystemTimeZoneById(dic["PCTIMEZONEID"]).IsDaylightSavingTime(dateTime);
                    return rtnVal;
                }
                else
                {
                    rtnVal = false;  // サマータイム外時刻
                    return rtnVal;
                }

            }
            else if (stime != 2)
            {
                return rtnVal;   // サマータイム外時刻
            }


            int start_mon = int.Parse(dic["STIMES_MON"]);
            int start_week = int.Parse(dic["STIMES_WEEK"]);
            int start_dotw = int.Parse(dic["STIMES_DOTW"]);
            int start_hour = int.Parse(dic["STIMES_HOUR"]);
            if (int.Parse(dic["STIMES_AMPM"]) == 1)
            {
                if (start_hour != 12)
                {
                    start_hour = start_hour + 12;
                }
            }
            else
            {
                if (start_hour == 12)
                {
                    start_hour = 0;
                }
            }

            int end_mon = int.Parse(dic["STIMEE_MON"]);
            int end_week = int.Parse(dic["STIMEE_WEEK"]);
            int end_dotw = int.Parse(dic["STIMEE_DOTW"]);
            int end_hour = int.Parse(dic["STIMEE_HOUR"]);
            if (int.Parse(dic["STIMEE_AMPM"]) == 1)
            {
                if (end_hour != 12)
                {
                    end_hour = end_hour + 12;
                }
            }
            else
            {
                if (end_hour == 12)
                {
                    end_hour = 0;
                }
            }
            // 年は今年
            DateTime start = getSpecificDate(dateTime.Year, start_mon, start_dotw, start_week, start_hour);
            // For a rule from October to April, this first check covers October this year to April
            // next year; January and February fail it and are caught by the check further down.
            int year = dateTime.Year;
            if (start_mon > end_mon)
            {
                year++;
            }
            DateTime end = getSpecificDate(year, end_mon, end_dotw, end_week, end_hour);

            // Strict comparisons: exactly the start or the end instant counts as outside DST.
            if (start < dateTime && dateTime < end)
            {
                rtnVal = true;
            }


            // For a rule that crosses the year, the period that began last year is also checked,
            // so January falls inside a period that started the previous October.
            if (start_mon > end_mon)
            {
                DateTime start2 = getSpecificDate(dateTime.Year - 1, start_mon, start_dotw, start_week, start_hour);
                year = dateTime.Year;
                DateTime end2 = getSpecificDate(year, end_mon, end_dotw, end_week, end_hour);

                if (start2 < dateTime && dateTime < end2)
                {
                    rtnVal = true;
                }
            }

            return rtnVal;
        }

        //========================================================================
        // Function    : utcDTToCamLocalDT
        // Content : UTC時刻がカメラローカル時刻に変換した値を取得する。
        // Argument : DateTime dateTime            (I) 引数
        //        : Dictionary<string, string> dic    (I) 引数
        // Return Value    : DateTime カメラ localtime
        //========================================================================
        private DateTime utcDTToCamLocalDT(DateTime dateTime, Dictionary<string, string> dic)
        {
            // Without a complete rule set the input comes back unchanged, so the value stays in
            // UTC.
            DateTime rtDateTime = dateTime;
            if (dic == null ||
                !dic.ContainsKey("TIMEZONE") ||
                !dic.ContainsKey("STIME") ||
                !dic.ContainsKey("STIMES_MON") ||
                !dic.ContainsKey("STIMES_WEEK") ||
                !dic.ContainsKey("STIMES_DOTW") ||
                !dic.ContainsKey("STIMES_HOUR") ||
                !dic.ContainsKey("STIMES_AMPM") ||
                !dic.ContainsKey("STIMEE_MON") ||
                !dic.ContainsKey("STIMEE_WEEK") ||
                !dic.ContainsKey("STIMEE_DOTW") ||
                !dic.ContainsKey("STIMEE_HOUR") ||
                !dic.ContainsKey("STIMEE_AMPM")
                )
            {
                return rtDateTime;
            }
            APLog.Print("CapabilityCamera", APLog.LogLevel.LOW, "CameraHttpDownloadComponent.utcDTToCamLocalDT() : TIMEZONE = " + dic["TIMEZONE"] + ", STIME = " + dic["STIME"]);

            // TIMEZONE is parsed as a signed minute count; a non-numeric value throws
            // FormatException here.
            int tZone = int.Parse(dic["TIMEZONE"]);

            // The offset is added before the DST test, so DST is judged on standard local time. If
            // DST applies, one more hour is added. Example: 00:00 UTC with +540 and DST gives
            // 10:00.
            rtDateTime = rtDateTime.AddMinutes(tZone);
            if (isDSTbyUTC(rtDateTime, dic))
            {
                APLog.Print("CapabilityCamera", APLog.LogLevel.LOW, "SDPlayComponent.GoToDate() : SUMMER TIME IN");
                rtDateTime = rtDateTime.AddMinutes(60);
            }

            return rtDateTime;
        }

        //========================================================================
        // Function		: SetMarkAtDateTime
        // Content		:
        // Argument		: N/A
        // Return Value	: 
        //========================================================================
        private void SetMarkAtDateTime()
        {
        }

        //========================================================================
        // Function		: SetDisplayDateTimeNow
        // Content		: 日付・時刻初期化: 現在日時を表示する。
        // Argument		: N/A
        // Return Value	: void
        //========================================================================
        private void SetDisplayDateTimeNow()
        {

            DateTime nstart = new DateTime(2005, 1, 1, 0, 0, 0);
            DateTime nlimit = new DateTime(2034, 12, 31, 23, 59, 59);
            // Outside the 2005–2034 window the camera accepts, the pickers fall back to 2005-01-01
            // 00:00.
            if (DateTime.Now < nstart || DateTime.Now > nlimit)
            {
                FromHourComboBox.SelectedIndex = 0;
                ToHourComboBox.SelectedIndex = 0;
                FromMinuteComboBox.SelectedIndex = 0;
                ToMinuteComboBox.SelectedIndex = 0;

                FromDatePicker.SelectedDate = new DateTime(2005, 1, 1);
                ToDatePicker.SelectedDate = new DateTime(2005, 1, 1);
                return;
            }

            // Combo indexes equal the hour and minute values because SetComboBox fills them 0–23
            // and 0–59 in order. The pickers end on today's date, replacing the summary range set
            // by getRecordingSummery during load.
            FromHourComboBox.SelectedIndex = DateTime.Now.Hour;
            ToHourComboBox.SelectedIndex = DateTime.Now.Hour;
            FromMinuteComboBox.SelectedIndex = DateTime.Now.Minute;
            ToMinuteComboBox.SelectedIndex = DateTime.Now.Minute;

            FromDatePicker.SelectedDate = DateTime.Now.Date;
            ToDatePicker.SelectedDate = DateTime.Now.Date;
        }

        //========================================================================
        // Function		: btnSearchStart_Click
        // Content		: フィルタリング設定で抽出をおこなう
        // Argument		: N/A
        // Return Value	: void
        //========================================================================
        private void SearchStart_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.btnSearchStart_Click()");

            // Download and Save are disabled while the rows are replaced; Save comes back in
            // wpdSDSearch_DoWork when rows exist, Download only when a row is ticked.
            DownloadButton.IsEnabled = false;
            SaveButton.IsEnabled = false;

            // Clears the row list and the playback times; the grid redraws on the next
            // Items.Refresh.
            _logDispListInfo.Clear();
            _sdlogfileList.Clear();
            MainAPResource.MF_DISP_LOGLIST_NUM.Replace("XXX", "0");

            // The search runs on the UI thread, so these buttons stay disabled until
            // wpdSDSearch_DoWork or the failure branch below enables them again.
            SearchBtn.IsEnabled = false;
            BackButton.IsEnabled = false;
            BottomButton.IsEnabled = false;
            NextButton.IsEnabled = false;
            TopButton.IsEnabled = false;

            // Called before the date check so a camera UID is always requested. When the camera
            // asks for it, a keep-alive thread also starts.
            bool checkTimerResult = checkTimerEnableAndGetUID();
            if (SetSearchDateTime() && checkTimerResult)
            {
                // The operation log records the search before the request goes out.
                OperationLogWriter.Write("OPE_LOG_SD_DOWNLOAD_ALARM_CHECK", _equipmentId, _cameraId, "OPE_LOG_FORMNAME_MAIN");

                if (_dictSetData != null && _dictSetData.Count > 0)
                {
                    //時刻が範囲外の場合は範囲内に修正する
                    DateTime nstart = new DateTime(2005, 1, 1, 0, 0, 0);
                    DateTime nlimit = new DateTime(2034, 12, 31, 23, 59, 59);

                    // Local bounds become UTC before clamping, so the limits apply to the values
                    // sent to the camera. Example: a local start of 10:00 with TIMEZONE +540 and
                    // no DST becomes 01:00 UTC.
                    _tmpStartDateTime = camLocalDTToUtcDT(StartDateTime, _dictSetData);
                    _tmpLastDateTime = camLocalDTToUtcDT(LastDateTime, _dictSetData);
                    // The start and end are clamped to the 2005–2034 window the camera search
                    // supports. This happens only when the camera settings were read; otherwise
                    // the tmp values keep their earlier contents.
                    if (_tmpStartDateTime < nstart)
                    {
                        _tmpStartDateTime = nstart;
                    }
                    if (_tmpLastDateTime > nlimit)
                    {
                        _tmpLastDateTime = nlimit;
                    }
                }
                GetLogList();
            }
            else
            {
                // A missing picker date or a failed UID registration ends the search with the
                // buttons re-enabled and no request sent.
                SearchBtn.IsEnabled = true;
                BackButton.IsEnabled = true;
                BottomButton.IsEnabled = true;
                NextButton.IsEnabled = true;
                TopButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// Runs the search synchronously on the calling thread.
        /// </summary>
        private void GetLogList()
        {
            wpdSDSearch_DoWork();
        }

        //========================================================================
        // Function		: camLocalDTToUtcDT
        // Content		: カメラlocalからUTCへの時刻の変換
        // Argument		: dateTime      (I)日付時,
        //              : dic           (I)EquipmentManager knowledgeDictionary
        // Return Value	: dateTime      UTC時刻
        //========================================================================
        private DateTime camLocalDTToUtcDT(DateTime dateTime, Dictionary<string, string> dic)
        {
            DateTime rtDateTime = dateTime;

            if (dic == null ||
                !dic.ContainsKey("TIMEZONE") ||
                !dic.ContainsKey("STIME") ||
                !dic.ContainsKey("STIMES_MON") ||
                !dic.ContainsKey("STIMES_WEEK") ||
                !dic.ContainsKey("STIMES_DOTW") ||
                !dic.ContainsKey("STIMES_HOUR") ||
                !dic.ContainsKey("STIMES_AMPM") ||
                !dic.ContainsKey("STIMEE_MON") ||
                !dic.ContainsKey("STIMEE_WEEK") ||
                !dic.ContainsKey("STIMEE_DOTW") ||
                !dic.ContainsKey("STIMEE_HOUR") ||
                !dic.ContainsKey("STIMEE_AMPM")
                )
            {
                return rtDateTime;
            }
            APLog.Print("CapabilityCamera", APLog.LogLevel.LOW, "CameraHttpDownloadComponent.camLocalDTToUtcDT() : TIMEZONE = " + dic["TIMEZONE"] + ", STIME = " + dic["STIME"]);

            int tZone = int.Parse(dic["TIMEZONE"]);

            // This is the reverse of utcDTToCamLocalDT, but DST is tested on the local input, not
            // on the shifted value.
            rtDateTime = rtDateTime.AddMinutes(tZone * (-1));
            // Example: 10:00 local with TIMEZONE +540 gives 01:00, and 00:00 when isDST finds the
            // local time inside the DST rule.
            if (isDST(dateTime, dic))
            {
                APLog.Print("CapabilityCamera", APLog.LogLevel.LOW, "SDPlayComponent.GoToDate() : SUMMER TIME IN");
                rtDateTime = rtDateTime.AddMinutes(-60);
            }

            return rtDateTime;
        }

        //========================================================================
        // Function		: SetSearchCondition
        // Content		: 抽出
        // Argument		: N/A
        // Return Value	: bool
        //========================================================================
        private bool SetSearchDateTime()
        {
            // Unticked bounds fall back to the camera's recorded range from the summary.
            StartDateTime = _sumStartDateTime;
            LastDateTime = _sumLastDateTime;

            // Both flags are cleared first, so an early false return leaves them false even if an
            // earlier search had set them.
            isCheckStartTime = isCheckEndTime = false;
            //開始時刻の設定
            if (FromCheckBox.IsChecked == true)
            {
                // A cleared picker has no date, so no search time can be set.
                if (!FromDatePicker.SelectedDate.HasValue)
                {
                    return false;
                }
                StartDateTime = FromDatePicker.SelectedDate.Value;
                // SelectedValue is the int Value column of the combo's row, so the picker date
                // plus 9 and 30 gives 09:30 on that day.
                StartDateTime = StartDateTime.AddHours(double.Parse(FromHourComboBox.SelectedValue.ToString()));
                StartDateTime = StartDateTime.AddMinutes(double.Parse(FromMinuteComboBox.SelectedValue.ToString()));

                isCheckStartTime = true;
            }

            //終了時刻の設定
            if (ToCheckBox.IsChecked == true)
            {
                if (!ToDatePicker.SelectedDate.HasValue)
                {
                    return false;
                }
                LastDateTime = ToDatePicker.SelectedDate.Value;
                
                LastDateTime = LastDateTime.AddHours(double.Parse(ToHourComboBox.SelectedValue.ToString()));
                LastDateTime = LastDateTime.AddMinutes(double.Parse(ToMinuteComboBox.SelectedValue.ToString()));

                isCheckEndTime = true;
            }

            //開始と終了の日時が同じの場合
            if (StartDateTime == LastDateTime)
            {
                // Equal bounds, such as both boxes ticked with the same minute, widen the search
                // to the full supported window.
                StartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                LastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
            }

            // Returns false only when a checked picker has no date.
            return true;
        }

        //========================================================================
        // Function		: wpdSDSearch_DoWork
        // Name           : wpdSDSearch_DoWork
        // Content		: ログ一覧の取得
        // Argument		: N/A
        // Return Value	: void
        //========================================================================
        private void wpdSDSearch_DoWork()
        {
            // GetFirstLogList fetches and shows one page; Save is enabled only if that left rows
            // in the grid, while the search and paging buttons come back in any case.
            GetFirstLogList();

            if (dgvAlarm.Items.Count > 0)
            {
                SaveButton.IsEnabled = true;
            }
            SearchBtn.IsEnabled = true;
            BackButton.IsEnabled = true;
            BottomButton.IsEnabled = true;
            NextButton.IsEnabled = true;
            TopButton.IsEnabled = true;
        }

        public void GetLogFileList()
        {
            // With neither kind ticked no request is made, result stays 0 and the grid is emptied.
            int result = 0;
            fFtpFileList.Clear();
            fFileList.Clear();

            string tmpfileName = "";

            if (chkAlarmLog.IsChecked == true && chkManualLog.IsChecked == true)
            {
                int ret1 = 0;
                int ret2 = 0;

                ret1 = _downLoadComponent.GetLogFileList(0, ref fFtpFileList);    // SD_LOG_DATA_TYPE_DEVICELOG
                // Keeps an entry only when its date text differs from the previous kept one, so
                // runs of equal dates collapse into one.
                foreach (FoFtpFileListInfoDisp item in fFtpFileList)
                {
                    if (item.cAlarmDate != tmpfileName)
                    {
                        fFileList.Add(item);
                        tmpfileName = item.cAlarmDate;
                    }
                }
                // The first, device-log pass is thrown away; only the list returned by the second
                // call is filtered below. When both calls fail, the result is -1.
                fFileList.Clear();
                ret2 = _downLoadComponent.GetLogFileList(1, ref fFtpFileList);    // SD_LOG_DATA_TYPE_ALARMLOG
                // The combined result counts as success if either call returned 0.
                if (ret1 != 0 && ret2 != 0)
                {
                    result = -1;
                }
                else
                {
                    result = 0;
                }
                _lastSearchType = 0;
            }
            else if (chkAlarmLog.IsChecked == true)
            {
                result = _downLoadComponent.GetLogFileList(0, ref fFtpFileList);  // SD_LOG_DATA_TYPE_DEVICELOG
                _lastSearchType = 1;
            }
            else if (chkManualLog.IsChecked == true)
            {
                result = _downLoadComponent.GetLogFileList(1, ref fFtpFileList);  // SD_LOG_DATA_TYPE_ALARMLOG
                _lastSearchType = 2;
            }

            // Records are filtered against the local search bounds, then runs of equal date text
            // collapse as in the pass above.
            foreach (FoFtpFileListInfoDisp item in fFtpFileList)
            {
                FoFtpFileListInfoDisp tmp = item;
                DateTime alarmTime;
                if (DateTime.TryParse(item.cAlarmDate, out alarmTime))
                {
                    // Entries whose date parses and falls outside the range are skipped;
                    // unparsable dates are kept.
                    if ((alarmTime < StartDateTime) || (alarmTime > LastDateTime))
                    {
                        continue;
                    }
                }
                if (item.cAlarmDate != tmpfileName)
                {
                    tmpfileName = item.cAlarmDate;
                    // 取得設定情報
                    if (_dictSetData == null || _dictSetData.Count == 0)
                    {
                        // Settings are fetched here if they were missing, so this pass can format
                        // dates even after an earlier read failed.
                        _httpDownLoadComponent.GetSetData(ref _dictSetData);
                    }
                    if (_dictSetData != null && _dictSetData.Count > 0)
                    {
                        // The parsed time is reformatted in the registry's date format and
                        // notation, with a zero offset and no DST flag.
                        AsDateTime sdAlarmDate = new AsDateTime(alarmTime, 0, false);
                        AsDateFormatter formatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);
                        tmp.cAlarmDate = formatter.FormatDateTime(sdAlarmDate);
                    }
                    fFileList.Add(tmp);
                }
            }
            // A nonzero result leaves the grid and the playback times as they were.
            if (result == 0)
            {
                _logDispListInfo.Clear();
                if (fFileList.Count > 0)
                {
                    DispFileList(0);
                }
                else
                {
                    _sdlogfileList.Clear();
                    dgvAlarm.Items.Refresh();
                }
            }
        }

        /// <summary>
        /// 録画シーケンス検索でログ一覧を取得する
        /// </summary>
        /// <returns>キャンセルされた場合 true</returns>
        public bool GetLogFileList_S2_Amba()
        {
            int pro = 0;
            // result becomes true only when the user cancels; errors end the loop with result
            // still false and leave the grid unchanged.
            bool result = false;


            fFileList.Clear();

            string startTime = string.Empty;
            string endTime = string.Empty;
            string eventTime = string.Empty;
            string eventTimeDst = string.Empty;
            string eventType = string.Empty;
            string recTime = string.Empty;
            string sdDevice = string.Empty;

            _logAllListInfo.Clear();

            // 検索する個数
            int streamCount = SEARCH_NUM;

            string strToken = "";   // 検索トークン
            GetRecSeqSearchResultsInfoCommon resultsInfoCommon = new GetRecSeqSearchResultsInfoCommon(); // 検索結果

            string strReferenceSpecifiedDate = null;                                                          // 検索開始日時
            string strReferenceSpecifiedDateTo = null;                                                        // 検索終了日時

            bool isError = false;

            // A bound is sent only when its checkbox was ticked in the last SetSearchDateTime; a
            // null string leaves that side open.
            if (isCheckStartTime)
            {
                // The hundredths part here has no zero padding, so 50 ms gives ".5" where
                // DateTimeToCGIDate would give ".05".
                strReferenceSpecifiedDate = _tmpStartDateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                                            "T" +
                                            _tmpStartDateTime.ToString("HHmmss", CultureInfo.InvariantCulture) +
                                            "." +
                                            (_tmpStartDateTime.Millisecond / 10).ToString(CultureInfo.InvariantCulture) +
                                            "Z";
            }

            if (isCheckEndTime)
            {
                strReferenceSpecifiedDateTo = _tmpLastDateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                                              "T" +
                                              _tmpLastDateTime.ToString("HHmmss", CultureInfo.InvariantCulture) +
                                              "." +
                                              (_tmpLastDateTime.Millisecond / 10).ToString(CultureInfo.InvariantCulture) +
                                              "Z";
            }

            //ユーザが指定した範囲で表示対象ログファイルを検索する。
            if (chkAlarmLog.IsChecked == true && chkManualLog.IsChecked == true)
            {
                _lastSearchType = 0;
            }
            else if (chkAlarmLog.IsChecked == true)
            {
                _lastSearchType = 1;
            }
            else if (chkManualLog.IsChecked == true)
            {
                _lastSearchType = 2;
            }
            // Results come back in pages of SEARCH_NUM. The loop stops when a page holds fewer
            // than that, when the search token is empty, or on an error or cancel.
            do
            {
                // CANCEL押下
                if (wpdSDSearch.CancellationPending)
                {
                    result = true;
                    break;
                }

                streamCount = 0;
                try
                {
                    FindRecSeqInfoCommon seqInfoCommon = new FindRecSeqInfoCommon();

                    // Each pass opens a search from the current reference date; the stream 2 radio
                    // button selects the stream, and the returned token names the result set to
                    // fetch.
                    _httpDownLoadComponent.FindRecordingSeqs(strReferenceSpecifiedDate, strReferenceSpecifiedDateTo, (bool)rbtnStream2.IsChecked, ref seqInfoCommon);

                    if (seqInfoCommon.StatusCode == HttpStatusCode.ServiceUnavailable)
                    {
                        isError = true;
                        break;
                    }
                    strToken = seqInfoCommon.SearchToken;
                    // An empty token ends the search without an error, and what was collected so
                    // far is shown.
                    if (strToken.Length == 0)
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                    isError = true;
                    break;
                }

                streamCount = 0;

                try
                {
                    _httpDownLoadComponent.getRecordingSeqSearchResults(strToken, true, ref resultsInfoCommon);
                    if (resultsInfoCommon.StatusCode == HttpStatusCode.ServiceUnavailable)
                    {
                        isError = true;
                        break;
                    }
                    // StreamNum is the record count of this page; the do-while repeats only when
                    // it equals SEARCH_NUM.
                    streamCount = resultsInfoCommon.StreamNum;

                    // The next request starts 10 ms after the latest recording already returned,
                    // so that record is not fetched again on the following page.
                    DateTime nativeReferenceDate = CGIDateToDateTime(resultsInfoCommon.LatestRecording);
                    TimeSpan span = new TimeSpan(0, 0, 0, 0, 10);
                    strReferenceSpecifiedDate = DateTimeToCGIDate(nativeReferenceDate + span);
                }
                catch (Exception)
                {
                    isError = true;
                    break;
                }


                // Progress goes up by 10 for each page and is taken modulo SEARCH_NUM, so it
                // cycles 10, 20 … 100, then back to 10.
                pro += 10;
                for (int i = 0; i < resultsInfoCommon.StreamNum; i++)
                {
                    FoFtpFileListInfoDisp log = new FoFtpFileListInfoDisp();

                    resultsInfoCommon.GetRecord(i, ref eventTime, ref endTime, ref eventTimeDst, ref startTime, ref eventType, ref recTime, ref sdDevice);

                    // With settings, the event time is read as UTC, an hour is removed for DST
                    // records and the formatter renders it; without settings, CGIDateToDispDate
                    // builds the text and a '*' marks DST.
                    if (_dictSetData != null && _dictSetData.Count > 0)
                    {
                        // UTC時間を取得
                        DateTime utcTime = CGIDateToDateTime(eventTime);

                        // カメラから取得したSDメモリカードサマータイム使用フラグを取得
                        bool camSDMemoryDst = false;
                        if (!string.IsNullOrEmpty(eventTimeDst) && eventTimeDst == "ON")
                        {
                            camSDMemoryDst = true;
                        }
                        // サマータイム中の記録は１時間を減らす
                        if (camSDMemoryDst)
                        {
                            utcTime = utcTime.AddHours(-1);
                        }

                        AsDateTime tmpSDRangeLimit = new AsDateTime(utcTime, 0, camSDMemoryDst);

                        AsDateFormatter formatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);

                        log.cAlarmDate = formatter.FormatDateTime(tmpSDRangeLimit);
                    }
                    else
                    {
                        log.cAlarmDate = CGIDateToDispDate(eventTime, eventTimeDst);
                    }

                    log.cCreateTD = eventTime;
                    log.cLastWriteTD = endTime;
                    // Camera event codes map to the same lEventType numbers that DispFileList
                    // turns into labels; any code not listed becomes 0, the alarm type.
                    if (eventType == "MN/SC")
                    {
                        log.lEventType = 11;    // SD_LOG_EVENT_USERINT
                    }
                    else if (eventType == "FTP")
                    {
                        log.lEventType = 12;    // SD_LOG_EVENT_FTP
                    }
                    else if (eventType == "NWLST")
                    {
                        log.lEventType = 13;    // SD_LOG_EVENT_LANINT
                    }
                    else if (eventType == "TRM1")
                    {
                        log.lEventType = 14;    // SD_LOG_EVENT_EXTINT1
                    }
                    else if (eventType == "TRM2")
                    {
                        log.lEventType = 15;    // SD_LOG_EVENT_EXTINT2
                    } 
                    else if (eventType == "TRM3")
                    {
                        log.lEventType = 16;    // SD_LOG_EVENT_EXTINT3
                    } 
                    else if (eventType == "VMD")
                    {
                        log.lEventType = 17;    // SD_LOG_EVENT_VMD
                    }
                    else if (eventType == "COM")
                    {
                        log.lEventType = 18;    // SD_LOG_EVENT_MICINT
                    } 
                    else if (eventType == "AUD")
                    {
                        log.lEventType = 19;    // SD_LOG_EVENT_AUDIOINT
                    }
                    else if (eventType == "SCD")
                    {
                        log.lEventType = 20;    // SD_LOG_EVENT_SMI
                    }
                    else if (eventType == "INT")
                    {
                        log.lEventType = 21;    // SD_LOG_EVENT_INTRUSION
                    }
                    else if (eventType == "LOI")
                    {
                        log.lEventType = 22;    // SD_LOG_EVENT_LEFTOBJECT
                    } 
                    else if (eventType == "DIR")
                    {
                        log.lEventType = 23;    // SD_LOG_EVENT_OBJ_REMOVED
                    } 
                    else if (eventType == "OBJ")
                    {
                        log.lEventType = 24;    // SD_LOG_EVENT_OBJECT
                    } 
                    else if (eventType == "CLD")
                    {
                        log.lEventType = 25;    // SD_LOG_EVENT_CAPDET
                    }
                    else
                    {
                        log.lEventType = 0;     // SD_LOG_EVENT_ALARM
                    }

                    // Slot text "1" or "2" becomes that number; anything else, such as an empty
                    // string, becomes 0.
                    if (sdDevice.Equals("1"))
                    {
                        log.sdDevice = 1;
                    }
                    else if (sdDevice.Equals("2"))
                    {
                        log.sdDevice = 2;
                    }
                    else
                    {
                        log.sdDevice = 0;
                    }

                    // 重複チェック
                    bool find = false;
                    // A record is a duplicate when both the display date text and the event type
                    // match one already in the list. Because the match is on formatted text, two
                    // events in the same displayed second with the same type show as one row.
                    foreach (FoFtpFileListInfoDisp foFtpFileListInfo in fFileList)
                    {
                        if (foFtpFileListInfo.cAlarmDate == log.cAlarmDate &&
                            foFtpFileListInfo.lEventType == log.lEventType)
                        {
                            find = true;
                            break;
                        }
                    }

                    // 履歴リストに追加
                    if (find == false)
                    {
                        // "MN/SC" is a manual recording. It is kept only when the manual kind is
                        // selected (search type 0 or 2); every other event needs the alarm kind
                        // (type 0 or 1).
                        if (eventType == "MN/SC")
                        {
                            if (_lastSearchType == 0 || _lastSearchType == 2)
                            {
                                fFileList.Add(log);
                            }
                        }
                        else
                        {
                            if (_lastSearchType == 0 || _lastSearchType == 1)
                            {
                                fFileList.Add(log);
                            }
                        }
                    }
                }
                // 進捗が SEARCH_NUM を超えた場合は余りを取る
                if (pro > SEARCH_NUM)
                {
                    pro = pro % SEARCH_NUM;
                }
                // The running record count goes with each progress report.
                wpdSDSearch.ReportProgress(pro, new object[] { fFileList.Count });

            } while (streamCount == SEARCH_NUM);
            // CancelAsync is called on every exit from the loop, whether it finished, failed or
            // was cancelled.
            wpdSDSearch.CancelAsync();

            if (!isError)
            {
                if (fFileList.Count > 0)
                {
                    _logDispListInfo.Clear();
                    DispFileList(0);
                }
                else
                {
                    _sdlogfileList.Clear();
                    dgvAlarm.Items.Refresh();
                }
            }

            return result;
        }

        // ログリスト反映
        //========================================================================
        // Function		: DispFileList
        // Content		:
        // Argument		: 
        // Return Value	:
        //========================================================================
        private void DispFileList(int dir)
        {
            try
            {
                // An empty fFileList skips the rebuild, but the finally block still refreshes the
                // grid.
                if (fFileList.Count != 0)
                {
                    _sdlogfileList.Clear();
                    _logDispListInfo.Clear();

                    int _set_cnt = 0;
                    int cnt = 0;

                    _logAllListInfo.Clear();
                    // Rows are built in fFileList order and stop after 30, so later records stay
                    // in fFileList without a row, a playback time or a download entry.
                    for (cnt = 0; cnt < fFileList.Count; cnt++)
                    {

                        // 30件まで反映
                        if (_set_cnt >= 30) break;
                        _set_cnt++;

                        LogListInfo li = new LogListInfo();
                        li.FileName = fFileList[cnt].cFilePath;
                        li.AlarmDate = fFileList[cnt].cAlarmDate;
                        li.RecStartDate = fFileList[cnt].cCreateTD;
                        li.RecEndDate = fFileList[cnt].cLastWriteTD;
                        li.SendCGIAlarmType = fFileList[cnt].cSendCGIAlarmtype;
                        li.RecTime = fFileList[cnt].cRecTime;
                        li.sdDevice = fFileList[cnt].sdDevice;

                        // Types 4 and 7–9 have no label here and show as "unknown", like any other
                        // unlisted number.
                        switch (fFileList[cnt].lEventType)
                        {
                            case 0:    //SD_LOG_EVENT_ALARM                         アラーム
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE0;
                                break;
                            case 1:    //SD_LOG_EVENT_RINGING_STOP                  ブザー停止
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE1;
                                break;
                            case 2:    //SD_LOG_EVENT_PANIC_STOP                    パニックブザー停止
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE2;
                                break;
                            case 3:    //SD_LOG_EVENT_PANIC_STOP_REQUEST             パニックブザー停止リクエスト
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE3;
                                break;
                            case 5:    //SD_LOG_EVENT_EXTEND_NUM0                   プライベート拡張００
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE5;
                                break;
                            case 6:    //SD_LOG_EVENT_EXTEND_NUM1                   プライベート拡張０１
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE6;
                                break;
                            case 10:    //SD_LOG_EVENT_LOCAL_LOG                     ローカルにあるログを分析したもの
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE10;
                                break;
                            case 11:    //SD_LOG_EVENT_USERINT                       手動録画
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE11;
                                break;
                            case 12:    //SD_LOG_EVENT_FTP                           ＦＴＰイベント発生
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE12;
                                break;
                            case 13:    //SD_LOG_EVENT_LANINT                        ＮＷ侵入入力
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE13;
                                break;
                            case 14:    //SD_LOG_EVENT_EXTINT1                       外部入力１
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE14;
                                break;
                            case 15:    //SD_LOG_EVENT_EXTINT2                       外部入力２
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE15;
                                break;
                            case 16:    //SD_LOG_EVENT_EXTINT3                       外部入力３
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE16;
                                break;
                            case 17:    //SD_LOG_EVENT_VMD                           ＶＭＤ
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE17;
                                break;
                            case 18:    //SD_LOG_EVENT_MICINT                        集音マイク
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE18;
                                break;
                            case 19:    //SD_LOG_EVENT_AUDIOINT                      音声入力
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE19;
                                break;
                            case 20:    //SD_LOG_EVENT_SMI                           SCD
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE20;
                                break;
                            case 21:    //SD_LOG_EVENT_INTRUSION                     侵入検知
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE21;
                                break;
                            case 22:    //SD_LOG_EVENT_LEFTOBJECT                    置き去り検知
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE22;
                                break;
                            case 23:    //SD_LOG_EVENT_OBJ_REMOVED                   滞留検知
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE23;
                                break;
                            case 24:    //SD_LOG_EVENT_OBJECT                        動体検知
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE24;
                                break;
                            case 25:    //SD_LOG_EVENT_CAPDET                        カメラブロック検知
                                li.EventType = MF_DISP_LOGLIST_EVENT_TYPE25;
                                break;
                            default:
                                li.EventType = "unknown";
                                break;
                        }

                        // Adding to both lists in the same step keeps _logAllListInfo and the grid
                        // rows index-aligned for DownloadCommonControl.
                        _logAllListInfo.Add(li);
                        _sdlogfileList.Add(new sdlogfile()
                        {
                            check = false,
                            TimeDate= li.AlarmDate,
                            Duration = li.RecTime,
                            Event = li.EventType
                        });
                        // The same string that goes into the grid is parsed back into a time for
                        // playback. A '*' marks a DST time, and an hour is taken off after the
                        // timezone offset is removed.
                        string strAlarmDateTime = li.AlarmDate;
                        bool isSD2SkyPicEvent = false;
                        if (strAlarmDateTime.Contains("*"))
                        {
                            strAlarmDateTime = strAlarmDateTime.Replace("*", "");
                            isSD2SkyPicEvent = true;
                        }
                        DateTime dateTime;

                        // DateTime.TryParse uses the current culture, so the formatted date text
                        // must be readable in that culture; rows whose text does not parse get no
                        // playback time.
                        if (DateTime.TryParse(strAlarmDateTime, out dateTime))
                        {
                            if (_dictSetData != null && _dictSetData.Count > 0)
                            {
                                // The camera-local display time goes back to UTC. Example: 10:00
                                // with TIMEZONE +540 becomes 01:00, and 00:00 for a row marked
                                // with '*'.
                                int timezone = int.Parse(_dictSetData["TIMEZONE"]);
                                dateTime = dateTime.AddMinutes(timezone * (-1));
                            }
                            if (isSD2SkyPicEvent)
                            {
                                dateTime = dateTime.AddMinutes(-60);
                            }

                            // _logDispListInfo keeps unique times only, so rows that share a time
                            // add just one entry to the list passed to playback.
                            if (!_logDispListInfo.Contains(dateTime) && !string.IsNullOrEmpty(li.AlarmDate))
                            {
                                _logDispListInfo.Add(dateTime);
                                APLog.Print("SDLogListDispPortalCGIForm", APLog.LogLevel.LOW, "DispFileList() アラームログ " + li.AlarmDate);
                            }

                        }
                    }
                }
            }
            catch
            {
                // Any exception stops the rebuild with the rows added so far kept; the finally
                // block still redraws the grid.
                APLog.Print("SDLogListDispPortalCGIForm", APLog.LogLevel.LOW, "DispFileList() Error");
            }
            finally
            {
                dgvAlarm.Items.Refresh();
            }
        }

        private DateTime CGIDateToDateTime(string cgiDate)
        {
            int year;
            int month;
            int day;
            int hour;
            int minute;
            int second;
            try
            {
                // The CGI date is read as yyMMddHHmmss with a two-digit year; 2000 is added, so
                // "240315093000" gives 2024-03-15 09:30:00 UTC. Shorter or null input returns
                // DateTime.MinValue.
                if (cgiDate != null && cgiDate.Length >= 12)
                {
                    year = 0;
                    month = 0;
                    day = 0;
                    hour = 0;
                    minute = 0;
                    second = 0;
                    year = int.Parse(cgiDate.Substring(0, 2)) + 2000;
                    month = int.Parse(cgiDate.Substring(2, 2));
                    day = int.Parse(cgiDate.Substring(4, 2));
                    hour = int.Parse(cgiDate.Substring(6, 2));
                    minute = int.Parse(cgiDate.Substring(8, 2));
                    second = int.Parse(cgiDate.Substring(10, 2));
                    return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
                }
                else
                {
                    return default(DateTime);
                }
            }
            catch (Exception)
            {
                return default(DateTime);
            }
        }
        /// <summary>
        /// Feeds the start of the next page in GetLogFileList_S2_Amba.
        /// </summary>
        private string DateTimeToCGIDate(DateTime dt)
        {
            // Formats the time as yyyyMMddTHHmmss.ffZ with hundredths of a second. 2024-03-15
            // 09:30:00.120 becomes "20240315T093000.12Z".
            return dt.Year.ToString("D4") +
                   dt.Month.ToString("D2") +
                   dt.Day.ToString("D2") +
                   "T" +
                   dt.Hour.ToString("D2") +
                   dt.Minute.ToString("D2") +
                   dt.Second.ToString("D2") +
                   "." +
                   (dt.Millisecond / 10).ToString("D2") +
                   "Z";
        }
        /// <summary>
        /// Only an exact 12-character yyMMddHHmmss string is turned into display text; any other
        /// length, or a parse failure, gives an empty string.
        /// </summary>
        private string CGIDateToDispDate(string cgiDate, string cgiDst)
        {
            string retu = "";
            try
            {
                // Lengths other than exactly 12 return an empty string, so such records get blank
                // date text and no playback time.
                if (cgiDate != null && cgiDate.Length == 12)
                {
                    DateTime nativeDate;
                    int year = 0;
                    int month = 0;
                    int day = 0;
                    int hour = 0;
                    int minute = 0;
                    int second = 0;

                    // Unlike CGIDateToDateTime, no 2000 is added here, so "240315093000" builds
                    // the year 24 rather than 2024.
                    year = int.Parse(cgiDate.Substring(0, 2));
                    month = int.Parse(cgiDate.Substring(2, 2));
                    day = int.Parse(cgiDate.Substring(4, 2));
                    hour = int.Parse(cgiDate.Substring(6, 2));
                    minute = int.Parse(cgiDate.Substring(8, 2));
                    second = int.Parse(cgiDate.Substring(10, 2));

                    nativeDate = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);

                    // A DST flag of "ON" puts a '*' before the time, such as "24/03/15 *09:30:00".
                    // DispFileList and the row click handler treat that '*' as the DST marker.
                    if (!string.IsNullOrEmpty(cgiDst) && cgiDst == "ON")
                    {
                        retu = (new AsDateTime(nativeDate, 0, true)).LocalTime.ToString("yy/MM/dd \\*HH:mm:ss");
                    }
                    else
                    {
                        retu = (new AsDateTime(nativeDate, 0, false)).LocalTime.ToString("yy/MM/dd HH:mm:ss");
                    }
                }
            }
            catch (Exception)
            {
                retu = "";
            }
            return retu;
        }

        //========================================================================
        // Function		: dgvAlarm_CellClick
        // Content		:
        // Argument		: N/A
        // Return Value	: void
        //========================================================================
        private void dgvAlarm_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.dgvLog_CellClick()");

            int timezone = 0;

            // The handler runs on any left-button release over the grid; with no selected row
            // nothing happens.
            sdlogfile sdlogfile = (sdlogfile)dgvAlarm.SelectedItem;
            if (sdlogfile != null)
            {
                string alarmDateTime = sdlogfile.TimeDate;
                bool isSD2SkyPicEvent = false;
                // A '*' marks a DST time; it is removed before parsing and costs one more hour
                // below.
                if (alarmDateTime.Contains("*"))
                {
                    alarmDateTime = alarmDateTime.Replace("*", "");
                    isSD2SkyPicEvent = true;
                }
                DateTime dateTime;


                if (DateTime.TryParse(alarmDateTime, out dateTime))
                {
                    APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.dgvLog_CellClick() Success CellTime = " + alarmDateTime.ToString() + ", DateTime = " + dateTime.ToString());
                    AsDateTime asDt;
                    // Without settings the parsed text is used as it stands and the timezone
                    // passed on is 0.
                    if (_dictSetData != null && _dictSetData.Count > 0)
                    {
                        // TIMEZONE is in minutes. With +540, a cell time of 10:00 becomes 01:00
                        // UTC, and 00:00 if the row is marked DST.
                        timezone = int.Parse(_dictSetData["TIMEZONE"]);
                        dateTime = dateTime.AddMinutes(timezone * (-1));

                        if (isSD2SkyPicEvent)
                        {
                            dateTime = dateTime.AddMinutes(-60);
                        }

                        // Event holds the localized label, not the raw CGI type, so this
                        // comparison with "MN/SC" matches only when a label equals that text.
                        if (sdlogfile.Event != "MN/SC")
                        {
                            // The start moves back by the pre-alarm seconds. Example: a row at
                            // 10:00:30 with TIMEZONE +540 and PREALM_TIME 5 gives 01:00:25 UTC;
                            // with SDREC264_SIZE1 at 0 the fixed DEF_PREALM_TIME of 5 seconds is
                            // used.
                            int prealm_time = 0;
                            // SDREC264_SIZE1が0の場合はプリアラーム時間を5秒とする
                            if (_dictSetData.ContainsKey("SDREC264_SIZE1") && int.Parse(_dictSetData["SDREC264_SIZE1"]) == 0)
                            {
                                prealm_time = DEF_PREALM_TIME;
                            }
                            else
                            {
                                prealm_time = int.Parse(_dictSetData["PREALM_TIME"]);
                            }
                            dateTime = dateTime.AddSeconds(prealm_time * (-1));
                        }
                    }

                    // AsDateTime receives the UTC time with the timezone minutes and no DST flag,
                    // since the DST hour has already been taken off.
                    asDt = new AsDateTime(dateTime, timezone, false);

                    // The final argument of 2 or 1 picks the stream to match the selected radio
                    // button.
                    if ((bool)rbtnStream2.IsChecked)
                    {
                        // Playback gets the clicked time together with every unique row time in
                        // _logDispListInfo.
                        _sdcontrol.EdgeRecording(_imageInfo, asDt,
                                           SdSearchStatus.SD_STATUS_TIME_SLMODE_ASCENDING, _logDispListInfo, 2, 1);
                    }
                    else
                    {
                        _sdcontrol.EdgeRecording(_imageInfo, asDt,
                                           SdSearchStatus.SD_STATUS_TIME_SLMODE_ASCENDING, _logDispListInfo, 1, 1);
                    }
                }
                else
                {
                    APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.dgvLog_CellClick() Failed CellTime = " + alarmDateTime.ToString());
                }
            }
        }

        //========================================================================
        // Function    : SDLogListDispPortalCGIForm_FormClosed
        // Content    : 
        // Argument    : object sender        (I)引数
        //        : EventArgs e        (I)引数
        // Return Value    : void
        //========================================================================
        private void MetroWindow_Closed(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void DownloadButton_Click(object sender, RoutedEventArgs e)
        {
            // The grid is passed with its ticked flags, and _logAllListInfo with the matching
            // details in the same order.
            var downloadResult = 0;
            //ダウンロード処理
            downloadResult = _downloadCommonControl.NewSDDownloadProcess(
                    dgvAlarm
                ,
                    _logAllListInfo
                ,
                    _sdslot_mode
                ,
                    _imageInfo
                );


            // Result codes 2 and 3 from the download each show a notice. Other results show
            // nothing.
            if (downloadResult == 2)
            {

                System.Windows.MessageBox.Show(MainAPResource.SD_LOG_DISPLAY_PORTAL_CGI_WINDOW_0001, MainAPResource.SD_LOG_DISPLAY_PORTAL_CGI_WINDOW_0002, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;

            }
            else if (downloadResult == 3)
            {

                System.Windows.MessageBox.Show(MainAPResource.SD_LOG_DISPLAY_PORTAL_CGI_WINDOW_0003, MainAPResource.SD_LOG_DISPLAY_PORTAL_CGI_WINDOW_0002, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
        }

        /// <summary>
        /// 點檔案儲存按鈕時執行。
        /// </summary>
        /// <param name="sender">寄送者。</param>
        /// <param name="e">附隨資料。事件無。</param>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            bool loopFlg = true;

            // The loop reopens the folder picker only after the user declines an overwrite; every
            // other outcome returns or ends the loop.
            while (loopFlg)
            {
                // The picker opens in the last folder saved to, or on the desktop the first time.
                System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog
                {
                    Description = MainAPResource.MF_ETC_FTPDOWNLOAD_FOLDER,
                    SelectedPath = _downloadSelectedPath,
                };

                // Cancelling the picker ends the loop without saving.
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {


                    System.Collections.ObjectModel.Collection<string> chkDl =
                        new System.Collections.ObjectModel.Collection<string>();


                    string logFName = string.Empty;
                    // The file name depends on which event kinds were searched last: both kinds,
                    // alarm only, or manual only.
                    switch (_lastSearchType)
                    {
                        case 0:
                            logFName = "m_alllog.csv";
                            break;
                        case 1:
                            logFName = "m_alarm.csv";
                            break;
                        case 2:
                            logFName = "m_local.csv";
                            break;
                    }

                    // Only the single CSV name is checked for an existing file in the chosen
                    // folder.
                    chkDl.Add(logFName);
                    int rt = 0;
                    // A return of 1 means the file exists and the user must confirm an overwrite.
                    // -1 is a check failure. Cancelling the overwrite reopens the folder picker.
                    rt = _downLoadComponent.CheckFileNameINFolder(chkDl, dlg.SelectedPath);
                    if (rt == 1)
                    {
                        if (System.Windows.MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_REPETITION_ERR, MainAPResource.CID_MSG_REG_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel)
                            == MessageBoxResult.OK)
                        {
                            StartFtpLogFileSave(logFName, dlg.SelectedPath);
                            // The folder is remembered only after the file has been written.
                            _downloadSelectedPath = dlg.SelectedPath;
                            return;
                        }
                    }
                    else if (rt == -1)
                    {

                        // A failed check shows the failure message and ends without writing
                        // anything.
                        System.Windows.MessageBox.Show(MainAPResource.BURN_FAILES, MainAPResource.CID_MSG_REG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.No);
                        return;
                    }
                    else
                    {
                        StartFtpLogFileSave(logFName, dlg.SelectedPath);
                        _downloadSelectedPath = dlg.SelectedPath;
                        return;
                    }
                }
                else
                {
                    loopFlg = false;
                }
                dlg.Dispose();
                dlg = null;
            }
        }

        /// <summary>
        /// 一覧表示中のログをCSVファイルに保存する
        /// </summary>
        /// <param name="strFileName">保存ファイル名</param>
        /// <param name="path">保存先フォルダ</param>
        private void StartFtpLogFileSave(string strFileName, string path)
        {
            // The save is logged before the file is opened, so it is recorded even if writing
            // fails.
            OperationLogWriter.Write("OPE_LOG_SD_DOWNLOAD_SAVE_LOG", _equipmentId, _cameraId, "OPE_LOG_FORMNAME_MAIN");

            // The file is written in Shift_JIS and overwrites any file of the same name.
            Encoding tmpEncoding = Encoding.GetEncoding("Shift_JIS");
            // An exception while opening the file is thrown before the try block below, so it is
            // not caught here.
            StreamWriter str_log_date_array = new StreamWriter(path + @"\" + strFileName, false, tmpEncoding);

            try
            {
                // The header takes columns 1 onward, and each row below writes TimeDate, Duration
                // and Event, so the grid must list exactly those three text columns after the
                // checkbox column, in that order.
                int ColumnCount = dgvAlarm.Columns.Count;
                int OrderLastIndex = ColumnCount - 1;


                // Column 0 is the checkbox column, which has no text header and is skipped.
                // Headers follow CSV quoting: fields with quotes, commas, line breaks or leading
                // or trailing blanks are quoted, and inner quotes are doubled.
                for (int i = 1; i < ColumnCount; i++)
                {
                    // Each header column must be a DataGridTextColumn; any other column type
                    // throws InvalidCastException, and the catch ends the save.
                    string field = ((DataGridTextColumn)dgvAlarm.Columns[i]).Header.ToString();
                    if (field.IndexOf('"') > -1 ||
                        field.IndexOf(',') > -1 ||
                        field.IndexOf('\r') > -1 ||
                        field.IndexOf('\n') > -1 ||
                        field.StartsWith(" ") ||
                        field.StartsWith("\t") ||
                        field.EndsWith(" ") ||
                        field.EndsWith("\t"))
                    {
                        if (field.IndexOf('"') > -1)
                        {
                            field = field.Replace("\"", "\"\"");
                        }
                        field = "\"" + field + "\"";
                    }
                    str_log_date_array.Write(field);
                    // A comma follows every header field except the last.
                    if (OrderLastIndex > i)
                    {
                        str_log_date_array.Write(',');
                    }
                }
                str_log_date_array.Write("\r\n");
                if (dgvAlarm.Items != null)
                {
                    // Rows come from the grid's items, the displayed page of at most 30 records.
                    foreach (sdlogfile rowlog in dgvAlarm.Items)
                    {
                        Write(rowlog.TimeDate, str_log_date_array);
                        str_log_date_array.Write(',');
                        Write(rowlog.Duration, str_log_date_array);
                        str_log_date_array.Write(',');
                        Write(rowlog.Event, str_log_date_array);
                        str_log_date_array.Write("\r\n");
                    }
                }
                str_log_date_array.Close();
            }
            catch (Exception)
            {
                // Any write failure closes the file and is swallowed, leaving a partial file and
                // no message.
                if (str_log_date_array != null)
                {
                    str_log_date_array.Close();
                }
            }
        }

        private void Write(string field, StreamWriter streamWriter)
        {
            if (field == null)
            {
                field = string.Empty;
            }
            // Same CSV quoting as the header row. Null is written as an empty field.
            if (field.IndexOf('"') > -1 ||
                field.IndexOf(',') > -1 ||
                field.IndexOf('\r') > -1 ||
                field.IndexOf('\n') > -1 ||
                field.StartsWith(" ") ||
                field.StartsWith("\t") ||
                field.EndsWith(" ") ||
                field.EndsWith("\t"))
            {
                // Example: say "hi" becomes "say ""hi""", and a value with a leading space is
                // wrapped in quotes unchanged.
                if (field.IndexOf('"') > -1)
                {
                    field = field.Replace("\"", "\"\"");
                }
                field = "\"" + field + "\"";
            }
            streamWriter.Write(field);
        }

        private void SetComboBox()
        {
            // Each table holds rows whose text and int value are the same number, so
            // SelectedIndex, SelectedValue and the displayed text agree.
            DataTable dt_from_hour = new System.Data.DataTable();
            dt_from_hour.Columns.Add("Text", typeof(string));
            dt_from_hour.Columns.Add("Value", typeof(int));

            for (int i = 0; i < 24; i++)
            {
                dt_from_hour.Rows.Add(i.ToString(), i);
            }
            FromHourComboBox.DisplayMemberPath = "Text";
            FromHourComboBox.SelectedValuePath = "Value";
            // GetList returns the table's DataView, whose row views supply Text and Value to the
            // combo bindings.
            FromHourComboBox.ItemsSource = ((IListSource)dt_from_hour).GetList();
            // The initial selection is the current hour; SetDisplayDateTimeNow sets it again
            // during Loaded.
            FromHourComboBox.SelectedIndex = System.DateTime.Now.Hour;

            DataTable dt_from_minute = new System.Data.DataTable();
            dt_from_minute.Columns.Add("Text", typeof(string));
            dt_from_minute.Columns.Add("Value", typeof(int));
            for (int j = 0; j < 60; j++)
            {
                dt_from_minute.Rows.Add(j.ToString(), j);
            }
            FromMinuteComboBox.DisplayMemberPath = "Text";
            FromMinuteComboBox.SelectedValuePath = "Value";
            FromMinuteComboBox.ItemsSource = ((IListSource)dt_from_minute).GetList();
            FromMinuteComboBox.SelectedIndex = System.DateTime.Now.Minute;

            DataTable dt_to_hour = new System.Data.DataTable();
            dt_to_hour.Columns.Add("Text", typeof(string));
            dt_to_hour.Columns.Add("Value", typeof(int));
            for (int j = 0; j < 24; j++)
            {
                dt_to_hour.Rows.Add(j.ToString(), j);
            }
            ToHourComboBox.DisplayMemberPath = "Text";
            ToHourComboBox.SelectedValuePath = "Value";
            ToHourComboBox.ItemsSource = ((IListSource)dt_to_hour).GetList();
            ToHourComboBox.SelectedIndex = System.DateTime.Now.Hour;



            DataTable dt_to_minute = new System.Data.DataTable();
            dt_to_minute.Columns.Add("Text", typeof(string));
            dt_to_minute.Columns.Add("Value", typeof(int));
            for (int j = 0; j < 60; j++)
            {
                dt_to_minute.Rows.Add(j.ToString(), j);
            }
            ToMinuteComboBox.DisplayMemberPath = "Text";
            ToMinuteComboBox.SelectedValuePath = "Value";
            ToMinuteComboBox.ItemsSource = ((IListSource)dt_to_minute).GetList();
            ToMinuteComboBox.SelectedIndex = System.DateTime.Now.Minute;


        }

        private void rbtnStream1_Checked(object sender, RoutedEventArgs e)
        {
            // Changing stream reloads the settings and summary for that stream and resets both
            // pickers to its range, without starting a search.
            getRecordingSummery(false);
        }

        private void rbtnStream2_Checked(object sender, RoutedEventArgs e)
        {
            // Same for stream 2; this radio button is disabled on load when no camera supports it.
            getRecordingSummery(true);
        }

        private void TopButton_Click(object sender, RoutedEventArgs e)
        {
            // The page request is stored and a full search runs; GetFirstLogList turns -2 into
            // type "first" and reuses the saved parameters.
            _pageControl = -2;  // 先頭ページ
            SearchStart_Click(null, null);
        }
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            _pageControl = -1;  // 前ページ
            SearchStart_Click(null, null);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            _pageControl = 1;   // 次ページ
            SearchStart_Click(null, null);
        }
        private void BottomButton_Click(object sender, RoutedEventArgs e)
        {
            _pageControl = 2;   // 最終ページ
            SearchStart_Click(null, null);
        }


        //========================================================================
        // Function		: checkSD2Slot
        // Content		: 双カードスロットバージョンの検証
        // Argument		: void
        // Return Value	: bool true:双カードスロットバージョン false:双カードスロットバージョンない
        //========================================================================
        private bool checkSD2Slot()
        {
            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.checkSD2Slot()");

            CommandInfo commandInfo;
            // Same pattern as checkSDStream2, using CheckSD2Slot; the answer locks or unlocks the
            // slot checkboxes in Loaded.
            bool boResult = false;
            string strModel = "";
            string strVersion = "";

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if (commandInfo != null)
            {
                if (commandInfo.CommandStatus == CommandStatus.Normal)
                {
                    Collection<CameraModel> cameraModelList = new Collection<CameraModel>();
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipmentId, ref cameraModelList) == 0)
                    {
                        foreach (CameraModel cameraModel in cameraModelList)
                        {
                            strModel = cameraModel.DispCatalogName;
                            strVersion = cameraModel.VersionNo;
                            if (CapabilityInfoCommon.CheckSD2Slot(strModel, strVersion))
                            {
                                boResult = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (!boResult)
            {
                APLog.Print("MainForm", APLog.LogLevel.LOW, "checkSD2Slot() Not SD2Slot. " + strModel + ", Version = " + strVersion);
            }
            return boResult;
        }

        //========================================================================
        // Function		: checkTimerEnableAndGetUID
        // Content		:
        // Argument		: void
        // Return Value	: bool
        //========================================================================
        private bool checkTimerEnableAndGetUID()
        {
            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.checkTimerEnableAndGetUID()");

            bool boTimer = false;
            // setCameraUID is called with the shared mutex and memory name; its return decides
            // whether the search may go on, and boTimer whether a health-check thread starts.
            bool boRetu = _httpDownLoadComponent.setCameraUID(AsmMutex.Mutex, AsmMutex.MemName, ref boTimer);
            if (boRetu)
            {
                if (boTimer)
                {
                    // Each successful call that asks for a timer starts a new background thread;
                    // IsBackground lets the process exit without waiting for it.
                    _checkTimerThread = new Thread(new ThreadStart(this.CheckTimerThread_Tick));
                    _checkTimerThread.IsBackground = true;
                    _checkTimerThread.Start();
                }
            }
            else
            {
                // On failure the user sees the UID error, and SearchStart_Click sends no request.
                System.Windows.MessageBox.Show(MainAPResource.MF_MSG_SD_RECORD_GET_UID_ERR, MainAPResource.MF_MSG_SD_RECORD_LIST_ERR_TITLE,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Exclamation,
                    System.Windows.MessageBoxResult.No,
                    System.Windows.MessageBoxOptions.None
                    );
            }
            return boRetu;
        }

        /// <summary>
        /// Sends a health check every 10 seconds while the dialog is open. When the stop flag is
        /// set it sends a final check with the true argument, then exits. Closing the window joins
        /// this thread.
        /// </summary>
        void CheckTimerThread_Tick()
        {
            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.tmInitialSearch_Tick() START");

            while (true)
            {
                // The stop flag is checked first on every pass, so after close the final check
                // goes out within about a second.
                if (_checkTimerStopFlag)
                {
                    try
                    {
                        _httpDownLoadComponent.getCameraUIDHealthCheck(AsmMutex.Mutex, AsmMutex.MemName, true);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.tmInitialSearch_Tick() ：" + ex.Message);
                    }
                    break;
                }
                // A regular check goes out once the due time has passed, and the next one is set
                // 10 seconds ahead; errors are logged and the loop carries on.
                if (DateTime.Now > _checkTimerDate)
                {
                    try
                    {
                        _httpDownLoadComponent.getCameraUIDHealthCheck(AsmMutex.Mutex, AsmMutex.MemName, false);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.tmInitialSearch_Tick() ：" + ex.Message);
                    }
                    // _checkTimerDate starts at MinValue, so the first check goes out at once.
                    _checkTimerDate = DateTime.Now.AddSeconds(10);
                }
                // The one-second sleep sets how quickly the stop flag is noticed.
                Thread.Sleep(1000);
            }

            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.tmInitialSearch_Tick() END");
        }

        private void FromCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Ticking enables the start picker and combos; unticking disables them, and the search
            // then starts at the recorded range.
            if (FromCheckBox.IsChecked == true)
            {
                FromDatePicker.IsEnabled = true;
                FromHourComboBox.IsEnabled = true;
                FromMinuteComboBox.IsEnabled = true;
            }
            else
            {
                FromDatePicker.IsEnabled = false;
                FromHourComboBox.IsEnabled = false;
                FromMinuteComboBox.IsEnabled = false;
            }
            // Search availability is rechecked, since a ticked box with an empty picker blocks the
            // search.
            SetSearchButton();
        }

        private void ToCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Same for the end bound; unticked, the search ends at the recorded range end and
            // SetSearchParam sends "now".
            if (ToCheckBox.IsChecked == true)
             {
                ToDatePicker.IsEnabled = true;
                ToHourComboBox.IsEnabled = true;
                ToMinuteComboBox.IsEnabled = true;
            }
            else
            {
                ToDatePicker.IsEnabled = false;
                ToHourComboBox.IsEnabled = false;
                ToMinuteComboBox.IsEnabled = false;
            }
            SetSearchButton();
        }
        private void chkSd_Click(object sender, RoutedEventArgs e)
        {
             // At least one SD slot must be selected to search.
             if (chkSd1.IsChecked == false && chkSd2.IsChecked == false)
            {
                SearchBtn.IsEnabled = false;
            }
            else
            {
                SearchBtn.IsEnabled = true;
            }
        }

        /// <summary>
        /// 最初のログデータ取得
        /// </summary>
        /// <returns></returns>
        public bool GetFirstLogList()
        {
            APLog.Print("MainAp", APLog.LogLevel.LOW, "SDLogListDispPortalCGIForm.GetFirstLogList()");

            // The wait cursor covers the blocking request and is restored at the end of the
            // method.
            this.Cursor = System.Windows.Input.Cursors.Wait;

            bool result = false;


            // fFileList is rebuilt from this single page; earlier pages are not kept.
            fFileList.Clear();

            string startTime = string.Empty;
            string endTime = string.Empty;
            string eventTime = string.Empty;
            string eventType = string.Empty;
            string recTime = string.Empty;
            string eventTimeDst = string.Empty;
            string sdDevice = string.Empty;


            _logAllListInfo.Clear();

            GetRecSeqSearchResultsInfoCommon resultsInfoCommon = new GetRecSeqSearchResultsInfoCommon(); // 検索結果
            // The defaults are: all kinds, "first", stream 1, SD1. SetSearchParam overwrites only
            // what the checkboxes select. With both slots unchecked, the device stays "sd1".
            string range = "all";
            string token = "first";
            string strReferenceSpecifiedDate = "";   // 検索開始日時
            string strReferenceSpecifiedDateTo = "";
            string toDate = "";                      // 検索終了日時
            string type = "start_search";
            string ch = "1";
            string selectlist = "sd1";

            bool isError = false;

            // Paging buttons reuse the parameters saved from the last new search, so changed
            // filters take effect only after Search is pressed.
            if (_pageControl == 0)
            {
                // SetSearchParam's parameters are type, from, fromDate, to, toDate, page, channel
                // and device, and they receive range, token, the start,
                // strReferenceSpecifiedDateTo, toDate, type, ch and selectlist in that order, so
                // strReferenceSpecifiedDateTo gets "date" or "now" and toDate the formatted end.
                SetSearchParam(ref range, ref token, ref strReferenceSpecifiedDate, ref strReferenceSpecifiedDateTo, ref toDate, ref type, ref ch, ref selectlist);
                // The values are saved so the paging branch below can send the same search again.
                prevType = range;
                prevFrom = token;
                prevDataFrom = strReferenceSpecifiedDate;
                prevTo = strReferenceSpecifiedDateTo;
                prevDataTo = toDate;
                prevChannel = ch;
                prevDevice = selectlist;
            }
            else
            {
                // In the paging branch the saved kind, bounds, channel and slot are kept, and only
                // the page type changes.
                if (_pageControl == -2)
                {
                    type = "first";
                }
                else if (_pageControl == -1)
                {
                    type = "prev";
                }
                else if (_pageControl == 1)
                {
                    type = "next";
                }
                else if (_pageControl == 2)
                {
                    type = "last";
                }
                // The page request is used once; the next plain Search starts a new search.
                _pageControl = 0;
                range = prevType;
                token = prevFrom;
                strReferenceSpecifiedDate = prevDataFrom;
                strReferenceSpecifiedDateTo = prevTo;
                toDate = prevDataTo;
                ch = prevChannel;
                selectlist = prevDevice;
            }

            //ユーザが指定した範囲で表示対象ログファイルを検索する。
            if (chkAlarmLog.IsChecked == true && chkManualLog.IsChecked == true)
            {
                _lastSearchType = 0;
            }
            else if (chkAlarmLog.IsChecked == true)
            {
                _lastSearchType = 1;
            }
            else if (chkManualLog.IsChecked == true)
            {
                _lastSearchType = 2;
            }

            try
            {
                // One request returns one page of records; the same mutex and memory name go with
                // it as with the UID registration.
                _httpDownLoadComponent.getSDRecordingSearchResult(range, token, strReferenceSpecifiedDate, strReferenceSpecifiedDateTo, toDate, type, ch, selectlist, AsmMutex.Mutex, AsmMutex.MemName, ref resultsInfoCommon);
                if (resultsInfoCommon.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    isError = true;
                    System.Windows.MessageBox.Show(MainAPResource.MF_MSG_SD_RECORD_CONNECT_ERR, MainAPResource.MF_MSG_SD_RECORD_LIST_ERR_TITLE,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Exclamation,
                        System.Windows.MessageBoxResult.No,
                        System.Windows.MessageBoxOptions.None
                        );
                }
            }
            catch (Exception)
            {
                isError = true;
                System.Windows.MessageBox.Show(MainAPResource.MF_MSG_SD_RECORD_CONNECT_ERR, MainAPResource.MF_MSG_SD_RECORD_LIST_ERR_TITLE,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Exclamation,
                    System.Windows.MessageBoxResult.No,
                    System.Windows.MessageBoxOptions.None
                    );
            }

            if (!isError)
            {
                // Records are converted as in GetLogFileList_S2_Amba, with the duration check and
                // the alarm code added.
                for (int i = 0; i < resultsInfoCommon.StreamNum; i++)
                {
                    FoFtpFileListInfoDisp log = new FoFtpFileListInfoDisp();
                    resultsInfoCommon.GetRecord(i, ref eventTime, ref endTime, ref eventTimeDst, ref startTime, ref eventType, ref recTime, ref sdDevice);

                    if (_dictSetData != null && _dictSetData.Count > 0)
                    {
                        // UTC時間を取得
                        DateTime utcTime = CGIDateToDateTime(eventTime);

                        // カメラから取得したSDメモリカードサマータイム使用フラグを取得
                        bool camSDMemoryDst = false;
                        if (!string.IsNullOrEmpty(eventTimeDst) && eventTimeDst == "ON")
                        {
                            camSDMemoryDst = true;
                        }
                        // サマータイム中の記録は１時間を減らす
                        if (camSDMemoryDst)
                        {
                            utcTime = utcTime.AddHours(-1);
                        }

                        AsDateTime tmpSDRangeLimit = new AsDateTime(utcTime, 0, camSDMemoryDst);

                        AsDateFormatter formatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);

                        log.cAlarmDate = formatter.FormatDateTime(tmpSDRangeLimit);
                    }
                    else
                    {
                        log.cAlarmDate = CGIDateToDispDate(eventTime, eventTimeDst);
                    }


                    if (!String.IsNullOrEmpty(recTime))
                    {
                        // Rows whose duration cannot form a valid time are dropped. recTime must
                        // be at least 6 characters, HHmmss, or Substring throws outside
                        // RecTimeToDispDate's try.
                        DateTime? _rectime = RecTimeToDispDate(recTime);
                        if (_rectime == null)
                        {
                            continue;
                        }
                        // The duration shows as HH:mm:ss. Example: recTime "001530" becomes
                        // 00:15:30.
                        log.cRecTime = _rectime.HasValue ? _rectime.Value.ToString("HH:mm:ss") : null;
                    }

                    log.cCreateTD = eventTime;
                    log.cLastWriteTD = endTime;
                    // cSendCGIAlarmtype carries the alarm code that this event kind is sent with.
                    // Kinds with no code, FTP included, leave it null.
                    if (eventType == "MN/SC")
                    {
                        log.lEventType = 11;    // SD_LOG_EVENT_USERINT
                        log.cSendCGIAlarmtype = "0";
                    }
                    else if (eventType == "FTP")
                    {
                        log.lEventType = 12;    // SD_LOG_EVENT_FTP
                    }
                    else if (eventType == "NWLST")
                    {
                        log.lEventType = 13;    // SD_LOG_EVENT_LANINT
                        log.cSendCGIAlarmtype = "o";
                    }
                    else if (eventType == "TRM1")
                    {
                        log.lEventType = 14;    // SD_LOG_EVENT_EXTINT1
                        log.cSendCGIAlarmtype = "1";
                    }
                    else if (eventType == "TRM2")
                    {
                        log.lEventType = 15;    // SD_LOG_EVENT_EXTINT2
                        log.cSendCGIAlarmtype = "5";
                    }
                    else if (eventType == "TRM3")
                    {
                        log.lEventType = 16;    // SD_LOG_EVENT_EXTINT3
                        log.cSendCGIAlarmtype = "6";
                    }
                    else if (eventType == "VMD")
                    {
                        log.lEventType = 17;    // SD_LOG_EVENT_VMD
                        log.cSendCGIAlarmtype = "2";
                    }
                    else if (eventType == "COM")
                    {
                        log.lEventType = 18;    // SD_LOG_EVENT_MICINT
                        log.cSendCGIAlarmtype = "3";
                    }
                    else if (eventType == "AUD")
                    {
                        log.lEventType = 19;    // SD_LOG_EVENT_AUDIOINT
                        log.cSendCGIAlarmtype = "9";
                    }
                    else if (eventType == "SCD")
                    {
                        log.lEventType = 20;    // SD_LOG_EVENT_SMI
                        log.cSendCGIAlarmtype = "g";
                    }
                    else if (eventType == "INT")
                    {
                        log.lEventType = 21;    // SD_LOG_EVENT_INTRUSION
                        log.cSendCGIAlarmtype = "h";
                    }
                    else if (eventType == "LOI")
                    {
                        log.lEventType = 22;    // SD_LOG_EVENT_LEFTOBJECT
                        log.cSendCGIAlarmtype = "i";
                    }
                    else if (eventType == "DIR")
                    {
                        log.lEventType = 23;    // SD_LOG_EVENT_OBJ_REMOVED
                        log.cSendCGIAlarmtype = "j";
                    }
                    else if (eventType == "OBJ")
                    {
                        log.lEventType = 24;    // SD_LOG_EVENT_OBJECT
                        log.cSendCGIAlarmtype = "k";
                    }
                    else if (eventType == "CLD")
                    {
                        log.lEventType = 25;    // SD_LOG_EVENT_CAPDET
                        log.cSendCGIAlarmtype = "m";
                    }
                    else if (eventType == "ALM")
                    {
                        // ALM gets the same lEventType 0 as unknown codes but carries its own
                        // alarm code, while unknown codes carry an empty one.
                        log.lEventType = 0;     // SD_LOG_EVENT_ALARM
                        log.cSendCGIAlarmtype = "3";
                    }
                    else
                    {
                        log.lEventType = 0;     // SD_LOG_EVENT_ALARM
                        log.cSendCGIAlarmtype = "";
                    }

                    if (sdDevice.Equals("1"))
                    {
                        log.sdDevice = 1;
                    }
                    else if (sdDevice.Equals("2"))
                    {
                        log.sdDevice = 2;
                    }
                    else
                    {
                        log.sdDevice = 0;
                    }

                    // 重複チェック
                    bool find = false;
                    // Same duplicate rule as in GetLogFileList_S2_Amba: equal display text and
                    // equal event type keep only the first record.
                    foreach (FoFtpFileListInfoDisp foFtpFileListInfo in fFileList)
                    {
                        if (foFtpFileListInfo.cAlarmDate == log.cAlarmDate &&
                            foFtpFileListInfo.lEventType == log.lEventType)
                        {
                            find = true;
                            break;
                        }
                    }

                    // 履歴リストに追加
                    if (find == false)
                    {
                        // Manual records need the manual kind ticked and all others the alarm
                        // kind. _lastSearchType is read from the current checkboxes even when
                        // paging, and with neither ticked it keeps its previous value.
                        if (eventType == "MN/SC")
                        {
                            if (_lastSearchType == 0 || _lastSearchType == 2)
                            {
                                fFileList.Add(log);
                            }
                        }
                        else
                        {
                            if (_lastSearchType == 0 || _lastSearchType == 1)
                            {
                                fFileList.Add(log);
                            }
                        }
                    }

                }
            }
            

            if (!isError)
            {
                if (fFileList.Count > 0)
                {
                    _logDispListInfo.Clear();
                    DispFileList(0);
                }
                else
                {
                    // An empty result is shown to the user; errors already showed their own
                    // message.
                    System.Windows.MessageBox.Show(MainAPResource.MF_MSG_SD_RECORD_LIST_RESULT_0, MainAPResource.MF_MSG_SD_RECORD_LIST_RESULT_TITLE,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Exclamation,
                        System.Windows.MessageBoxResult.No,
                        System.Windows.MessageBoxOptions.None
                        );
                }
            }

            this.Cursor = System.Windows.Input.Cursors.Arrow;
            return result;
        }


        private void SetSearchParam(ref string type, ref string from, ref string fromDate, ref string to, ref string toDate, ref string page, ref string channel, ref string device)
        {

            // type
            if (chkAlarmLog.IsChecked == true && chkManualLog.IsChecked == true)
            {
                type = "all";
            }
            else if (chkAlarmLog.IsChecked == true)
            {
                type = "alm";
            }
            else if (chkManualLog.IsChecked == true)
            {
                type = "local";
            }
            else
            {
                // Neither kind ticked sends "all", the same as both.
                type = "all";
            }

            // The caller's default "first" stays unless the From box is ticked, and only then is
            // fromDate filled.
            if (FromCheckBox.IsChecked == true)
            {
                from = "date";
            }
            // from
            if (from == "date")
            {
                // Hundredths are appended without padding, so a start at exactly 01:00:00 gives
                // the date, then T010000.0Z.
                fromDate = _tmpStartDateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                                                     "T" +
                                                     _tmpStartDateTime.ToString("HHmmss", CultureInfo.InvariantCulture) +
                                                     "." +
                                                     (_tmpStartDateTime.Millisecond / 10).ToString(CultureInfo.InvariantCulture) +
                                                     "Z";
            }
            if (ToCheckBox.IsChecked == true)
            {
                to = "date";
            }
            else
            {
                // "now" leaves toDate empty.
                to = "now";
            }
            if (to == "date")
            {
                toDate = _tmpLastDateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                                                         "T" +
                                                         _tmpLastDateTime.ToString("HHmmss", CultureInfo.InvariantCulture) +
                                                         "." +
                                                         (_tmpLastDateTime.Millisecond / 10).ToString(CultureInfo.InvariantCulture) +
                                                         "Z";
            }

            // GetFirstLogList calls this only when _pageControl is 0, so page becomes
            // "start_search" there and the reset changes nothing.
            if (_pageControl == -2)
            {
                page = "first";
            }
            else if (_pageControl == -1)
            {
                page = "prev";
            }
            else if (_pageControl == 0)
            {
                page = "start_search";
            }
            else if (_pageControl == 1)
            {
                page = "next";
            }
            else if (_pageControl == 2)
            {
                page = "last";
            }
            _pageControl = 0;

            // Channel stays at the caller's "1" unless stream 2 is chosen.
            if (rbtnStream2.IsChecked == true)
            {
                channel = "2";
            }

            // With neither slot ticked, the caller's "sd1" stays.
            if (chkSd1.IsChecked == true && chkSd2.IsChecked == true)
            {
                device = "all";
            }
            else if (chkSd1.IsChecked == true)
            {
                device = "sd1";
            }
            else if (chkSd2.IsChecked == true)
            {
                device = "sd2";
            }
        }

        private DateTime? RecTimeToDispDate(string recTime)
        {
            int hour = 0;
            int min = 0;
            int sec = 0;

            DateTime? ret = null;
            // The parts are parsed before the try, so text shorter than six characters or with
            // non-digits throws to the caller.
            hour = int.Parse(recTime.Substring(0, 2));
            min = int.Parse(recTime.Substring(2, 2));
            sec = int.Parse(recTime.Substring(4, 2));
            // Out-of-range parts, such as hour 25 or minute 60, make the constructor throw; that
            // is logged and null is returned, which drops the row.
            try
            {
                // The date part is a fixed placeholder; only the time of day is used, formatted as
                // the duration.
                ret = new DateTime(2015, 1, 1, hour, min, sec, DateTimeKind.Utc);
            }
            catch (Exception ex)
            {
                APLog.Print("SDLogDisplayPortalCGIWindow", APLog.LogLevel.HIGH, "SDLogListDispPortalCGIForm.RecTimeToDispDate() " + ex.Message.ToString());
            }

            return ret;
        }

        /// <summary>
        /// Download stays enabled while at least one row is ticked.
        /// </summary>
        private void Checked_Click(object sender, RoutedEventArgs e)
        {
            bool isCheck = false;
            // Every checkbox click scans all rows for a tick; the rows are the sdlogfile objects
            // of _sdlogfileList.
            for (int i = 0; i < dgvAlarm.Items.Count; i++)
            {
                if (((sdlogfile)dgvAlarm.Items[i]).check == true)
                {
                    isCheck = true;
                    break;
                }
            }
            if (isCheck)
            {
                DownloadButton.IsEnabled = true;
            }
            else
            {
                DownloadButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// The header checkbox ticks or clears every row and refreshes the grid, since the rows do
        /// not raise change notifications.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < dgvAlarm.Items.Count; i++)
            {
                ((sdlogfile)dgvAlarm.Items[i]).check = true;
            }
            // Download follows the header state directly, even when the grid has no rows.
            DownloadButton.IsEnabled = true;
            dgvAlarm.Items.Refresh();

        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < dgvAlarm.Items.Count; i++)
            {
                ((sdlogfile)dgvAlarm.Items[i]).check = false;
            }
            // Download is disabled together with clearing every row.
            DownloadButton.IsEnabled = false;
            dgvAlarm.Items.Refresh();
        }

        private void chkAlarmLog_Checked(object sender, RoutedEventArgs e)
        {
            // Only ticking writes an operation-log entry; unticking is not logged.
            CommonControlEvent.OperationLogWriterLap("OPE_LOG_SD_DOWNLOAD_ALARM_CHECK", false, false, false, _commonData);
        }

        private void chkManualLog_Checked(object sender, RoutedEventArgs e)
        {
            CommonControlEvent.OperationLogWriterLap("OPE_LOG_SD_DOWNLOAD_MANUAL_CHECK", false, false, false, _commonData);
        }

    }
}
