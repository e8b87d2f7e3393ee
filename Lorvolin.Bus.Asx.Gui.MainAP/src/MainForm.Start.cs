/*
 * Sets up the main operation window. On Load it reads system, user and saved display settings,
 * opens the named mutexes and a named shared memory block used with the live viewer processes, and
 * launches one or four live IP viewers whose windows are re-parented over the image area; it then
 * fills the trees, lists, timeline, event handlers and timers. All later talk with the viewers
 * goes through appWin, the window handles that createIP fills in, and through _SendMsgTimeout,
 * which every send shares with the life check. A System.Timers.Timer pings the viewers each cycle
 * and kills and relaunches any viewer that missed the previous ping, and can shut the PC down
 * after too many relaunches in a short span. The timeline asks a data thread for the recorded
 * spans of the cameras on screen and draws them on the UI thread when the thread reports back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Timer = System.Windows.Forms.Timer;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The start of the main window: its construction, the Load that sets up the settings, the
    /// shared memory and mutexes the live viewers share, the live viewer processes
    /// (asm300liveIP, MonitorNo=10: the operation monitor) embedded over the image area, the
    /// trees and lists, the timers and the event handlers; and the messages to those viewers.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>ライブIPのプログラム（016）</summary>
        private const string LIVEIPEXE_NAME = "asm300liveIP.exe";

        /// <summary>ライブIPの監視画面番号（操作モニタ）</summary>
        private const int LIVEIP_MONITOR_NO = 10;

        /// <summary>ライブIPが開くWCFサーバーのURL（ポートはこの番号にライブIP番号を足す）</summary>
        private const string LIVEIP_URL_FORMAT = "net.tcp://localhost:{0}/LiveIP/{1}/";
        private const int LIVEIP_WCF_BASE_PORT = 50000;

        /// <summary>共有メモリ（エリアごと 12 バイト × 64 エリア）</summary>
        private const int SHARED_MEMORY_SIZE = 12 * MAX_AREA;

        /// <summary>GetGuiResources: GR_GDIOBJECTS と GR_USEROBJECTS</summary>
        private const int GR_GDIOBJECTS = 0;
        private const int GR_USEROBJECTS = 1;

        /// <summary>ステータス取得の周期（ms）</summary>
        private const int STATUS_TIMER_INTERVAL = 1000;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "MainForm()");

            // The UI culture is set before InitializeComponent so that localized designer
            // resources and _mainRM lookups resolve in the configured culture rather than the OS
            // default.
            _frmMainInstance = this;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(MainForm).Assembly);

            InitializeComponent();
        }

        #region Load

        private void MainForm_Load(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "MainForm_Load()");

            // 設定情報
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref _systemModel);
            // The date formatter and the screen limit come from SettingData here;
            // _operationMaxScreenNumber later decides whether one or four viewers are launched.
            _asDateformatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);
            _operationMaxScreenNumber = SettingData.Instance.OperationMaxScreenNumber;

            // ログオンユーザーの起動時モニタと管理者種別
            UserDataModel userInfo = null;
            // If the lookup leaves userInfo null, the start monitor fields and _adminFlg keep
            // their previous values.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (userInfo != null)
            {
                _startMonitorStatus = userInfo.StartMonitorStatus;
                _startGroupSeq = userInfo.StartMonitorGroup;
                _startSequenceSeq = userInfo.StartMonitorSequence;
                _adminFlg = (AdminType)userInfo.AdminFlag;
            }

            // デザイン
            ChageDesigner();
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Silver:
                    // The unchecked cast lets an ARGB constant whose top alpha bit is set become a
                    // negative int instead of failing a checked conversion.
                    clrPaneleBase = Color.FromArgb(unchecked((int)CommonConstant.S_COLOR_PANELBASE));
                    break;
                case SettingData.DesignType.Black:
                    clrPaneleBase = Color.FromArgb(unchecked((int)CommonConstant.BK_COLOR_PANELBASE));
                    break;
                default:
                    clrPaneleBase = Color.FromArgb(unchecked((int)CommonConstant.B_COLOR_PANELBASE));
                    break;
            }
            // Bitmap rejects a zero width or height, so a collapsed picPanTilt still yields a 1x1
            // hit-test bitmap.
            _hitcheckBmp = new Bitmap(Math.Max(picPanTilt.Width, 1), Math.Max(picPanTilt.Height, 1));

            // 排他制御と共有メモリ（ライブIPと共有: MainSharedMem）
            m_Mutex = new Mutex(false, "MainSharedMemMutex");
            // These are named system-wide mutexes, opened without initial ownership, so another
            // process that uses the same names locks against this window. The message and reboot
            // mutexes guard sends to the viewers and the life check.
            m_MutexMessage = new Mutex(false, "MainMessageMutex");
            m_NoticeEventMutex = new Mutex(false, "NoticeEventMutex");
            m_NoticeFaceTrackResultMutex = new Mutex(false, "NoticeFaceTrackResultMutex");
            m_NoticeAlarmDeleteMutex = new Mutex(false, "NoticeAlarmDeleteMutex");
            m_IpRebootEventMutex = new Mutex(false, "MainIpRebootEventMutex");
            _onClickMutex = new Mutex(false, ON_CLICK_TIMER_MUTEX_NAME);
            // ErrorEventManager receives the same NoticeEventMutex instance, so the event notices
            // and this form lock the same object.
            ErrorEventManager.Instance.NoticeEventMutex = m_NoticeEventMutex;

            // The mapping is created with SHARED_MEMORY_SIZE bytes under the MainSharedMem name.
            // MapViewOfFile with length 0 maps the whole section.
            m_memAreaHandle = CreateFileMapping((UIntPtr)0xFFFFFFFF, IntPtr.Zero, PAGE_READWRITE, 0, SHARED_MEMORY_SIZE,
                SharedMemoryName.MainSharedMem.DisplayName());
            m_memAreaPointer = MapViewOfFile(m_memAreaHandle, SECTION_ALL_ACCESS, 0, 0, 0);
            // The block is zeroed only when the last Win32 error is not ERROR_ALREADY_EXISTS. A
            // block that another process created first keeps its contents.
            if (Marshal.GetLastWin32Error() != ERROR_ALREADY_EXISTS)
            {
                for (int i = 0; i < SHARED_MEMORY_SIZE; i++)
                {
                    Marshal.WriteByte(m_memAreaPointer, i, 0x00);
                }
            }

            // 画像エリア
            _areaInfo = new ImageAreaUC.AreaInfo[MAX_AREA];
            // Live and playback area tables both hold MAX_AREA entries. The form starts in
            // one-area live mode with area 0 selected.
            _playAreaInfo = new ImageAreaUC.AreaInfo[MAX_AREA];
            _selectArea = 0;
            _areaMode = ImageAreaUC.AreaModeType.OneMode;
            _playState = ImageAreaUC.PlayStateType.Live;

            // 前回の表示状態
            MaintenanceData maintenance = MaintenanceData.Instance;
            _avmdFrameValid = maintenance.OpeFrameDisplay;
            _traceLineValid = maintenance.OpeTraceDisplay;
            _faceFrameValid = maintenance.OpeFaceFrameDisplay;
            _evModeValid = maintenance.OpeEvModeDisplay;
            _exAudioIconAlwaysDispleayMode = maintenance.ExtractionAudioIconMode;
            _croppingRectDisplayMode = maintenance.CroppingRectDisplayMode;
            _tlpControlPanelCloseFlg = maintenance.ControlPanelCloseFlag;
            _tlpOperationPanelCloseFlg = maintenance.OperationPanelCloseFlag;
            mnuStatusIndication.Checked = maintenance.InformationBar;
            mnuControlPanel.Checked = maintenance.MainFormPanelVisible;
            mnuOperationPanel.Checked = maintenance.MainFormOperationPanelVisible;
            mnuOneDisplayMode.Checked = maintenance.CameraSelectDisplayMode;
            mnuSelectFrameDisplayMode.Checked = !maintenance.CameraSelectDisplayMode;
            // 前回の表示状態をメニューに戻す間は、メニューの変更をライブIPに送らない（まだ起動していない）
            _firstAvmdFrame = true;
            _firstAvmdTraceLine = true;
            // Each menu item maps to one numeric state. For example, _avmdFrameValid 2 checks only
            // mnuAvmdFrame2, and 0 leaves both frame items unchecked.
            mnuAvmdFrame.Checked = _avmdFrameValid == 1;
            mnuAvmdFrame2.Checked = _avmdFrameValid == 2;
            mnuAvmdTraceLine.Checked = _traceLineValid == 1;
            mnuFaceFrame.Checked = _faceFrameValid == 1;
            mnuEvMode.Checked = _evModeValid == 1;
            mnuCroppingFrame.Checked = _croppingRectDisplayMode;
            // The two flags are cleared right after the restore, so any later user change to these
            // menus goes through normally.
            _firstAvmdFrame = false;
            _firstAvmdTraceLine = false;
            // Each saved index is clamped by SelectComboIndex, so a stale value from a longer list
            // cannot throw.
            SelectComboIndex(cboSequenceInterval, maintenance.SequenceInterval);
            SelectComboIndex(cboJumpInterval, maintenance.JumpInterval);
            SelectComboIndex(cboSDJumpInterval, maintenance.SDJumpInterval);
            SelectComboIndex(cboAuto, maintenance.AutoPan);
            SelectComboIndex(cboAux, maintenance.Aux);
            SelectComboIndex(cboWiper, maintenance.Wiper);
            SelectComboIndex(cboJumpIntervalForPOS, maintenance.JumpIntervalForPOS);
            // When live audio play is off, viewers start at volume 0 and muted. Otherwise they
            // start at VOLUME_NORMAL with sound on.
            if (SettingData.Instance.AudioLivePlay)
            {
                _volume = VOLUME_NORMAL;
                _mute = SOUNT_RECEIVE_ON;
            }
            else
            {
                _volume = 0;
                _mute = SOUNT_RECEIVE_MUTE;
            }

            // ライブIP（画像エリア）の起動
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiDisplay) && _operationMaxScreenNumber >= 25)
            {
                // Four viewers are launched only when the MultiDisplay option is licensed and at
                // least 25 screens are configured. With 16 screens, or without the option, only
                // one viewer is launched.
                m_IP = 4;
            }
            else
            {
                m_IP = 1;
            }
            // The four per-viewer arrays are sized together and indexed by the same viewer number
            // everywhere.
            appWin = new IntPtr[m_IP];
            appProc = new Process[m_IP];
            _IPLifeCheck = new int[m_IP];
            _SendMsgTimeout = new bool[m_IP];
            _exeName = LIVEIPEXE_NAME;
            for (int idx = 0; idx < m_IP; idx++)
            {
                // The life flag starts at 1, so the first timer tick does not restart a viewer
                // that has not yet had a chance to answer a ping.
                _IPLifeCheck[idx] = 1;
                createIP(idx);
                _SendMsgTimeout[idx] = false;
            }
            // Initial settings are sent only after every viewer has been launched, because
            // allIP_SendMessage walks the whole appWin array.
            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, _avmdFrameValid, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, _traceLineValid, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, _faceFrameValid, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, _evModeValid, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, _volume, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_SET_MUTE, _mute, IntPtr.Zero);

            // ライブIPの生存確認
            int ipCheckCycle = 60000;
            // The life-check cycle defaults to 60000 ms unless the IPCheckCycle key is present.
            if (ConstantManager.Instance.CheckKey("IPCheckCycle"))
            {
                ipCheckCycle = ConstantManager.Instance.GetAsInt("IPCheckCycle");
            }
            // This timer raises Elapsed on thread-pool threads, not on the UI thread. For that
            // reason the handler takes a mutex and marshals UI work.
            ipLifeCheckTimer = new System.Timers.Timer(ipCheckCycle);
            ipLifeCheckTimer.Elapsed += new System.Timers.ElapsedEventHandler(ipLifeCheckTimer_Elapsed);
            ipLifeCheckTimer.Enabled = true;

            // 閉じたパネルの高さ (パネルを開閉するときに参照する)
            _panelCloseHeight = pnlEquipmentTreeTitle.Height;

            // 左パネル: 機器、グループ、シーケンス、ダウンロードの一覧と期間
            SetEquipmentTree();
            // Left-panel lists are filled after the viewers exist. _panelCloseHeight was captured
            // first because it is the height later used for closed panels.
            SetGroupList();
            SetSequenceList();
            SetDownloadTree();
            SetDefaultDisplayDownloadTime();
            IsCountNonDisplayPanel();

            // ステータスバーと操作パネル
            InitializeStatusBar();
            DisplayPartialHddPanel();

            // タイムライン
            InitializeTimeLine();

            // POS検索モニタ、PC-MOR マスク編集、プリセットボタンの位置
            CreatePosSearchMonitor();
            CreatePcMorRectEditControl();
            SavePresetButtonPoints();

            // アラーム・ネットワークエラー・機器異常・アラーム削除の通知
            ErrorEventManager.Instance.ConnectAlarmEventHandler(AlarmEventHandler);
            ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(NetworkErrorEventHandler);
            ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(HardwareErrorEvent2Handler);
            AlarmDeleteEventManager.Instance.ConnectAlarmDeleteEventHandler(AlarmDeleteEventHandler);
            VisibilityEnhancementEventManager.Instance.ConnectVisibilityEnhancementEventHandler(VisibilityEnhancementEventHandler);
            ReturnEventManager.Instance.ConnectReturnEventHandler(ReturnEventHandler);
            // The KeyDown handler is added after all the setup above.
            this.KeyDown += new KeyEventHandler(MainForm_KeyDown);

            // CU-950 コントローラー
            _cu950ControllerEventManager = new Cu950ControllerEventManager(this);
            // カメラ▲▼が順にたどるコントローラ番号の表（ログオンユーザのカメラ）
            ControllerCollection.Instance.SetCamIdTable();

            // 外部装置（ランプ・ブザー）
            ExDeviceInfoModule exDeviceInfo = new ExDeviceInfoModule();
            // The lamp and buzzer device is initialized only when a setting exists, the setting
            // enables it, and the ExDevice constant equals 1. In all other cases m_ExDeviceControl
            // is constructed but left uninitialized.
            m_ExDeviceSetting = exDeviceInfo.GetExDeviceSetting();
            m_ExDeviceControl = new ExDeviceControl();
            if (m_ExDeviceSetting != null && m_ExDeviceSetting.ExDeviceUse && ConstantManager.Instance.GetAsInt("ExDevice") == 1)
            {
                m_ExDeviceControl.Init(m_ExDeviceSetting);
            }

            // 顔照合
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
            {
                // The face category list and the face monitor are set up only for users with the
                // face-operation command category. The monitor is shown only if it was visible
                // last time.
                SetCategoryList();
                if (maintenance.FSMonitorVisible)
                {
                    FM_Show();
                }
            }

            // タイマー
            tmrStatus.Interval = STATUS_TIMER_INTERVAL;
            // The status and alarm timers start last, so their first ticks see fully built trees,
            // viewers and timeline.
            tmrStatus.Enabled = true;
            alarmUpdateTimer.Interval = ALARM_UPDATE_TIMING;
            alarmUpdateTimer.Enabled = true;
            // StartAutoRebootTimer runs after the status and alarm timers are enabled.
            StartAutoRebootTimer();

            // ディスプレイ構成の変更
            SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingChanged);
        }

        /// <summary>
        /// 保存されていた選択を戻す（範囲外は先頭）
        /// </summary>
        private static void SelectComboIndex(ComboBox comboBox, int index)
        {
            // An empty combo box is left untouched, because setting any SelectedIndex on it would
            // be out of range.
            if (comboBox.Items.Count == 0)
            {
                return;
            }
            // Out-of-range indexes fall back to the first item. With 5 items, index 7 or -1
            // selects 0 and index 3 selects 3.
            comboBox.SelectedIndex = (index >= 0 && index < comboBox.Items.Count) ? index : 0;
        }

        /// <summary>
        /// タイムラインの初期化
        /// </summary>
        private void InitializeTimeLine()
        {
            // TimeLineThread_GetDataEvent is the callback the data thread raises with its results.
            _tlDataGetThreadManager = new TimeLineDataThreadManager(TimeLineThread_GetDataEvent, SettingData.Instance.Culture);
            // The health check runs only when the timeline data comes from an external TL server.
            if (!_systemModel.LocalTLServerEnable)
            {
                // ローカルTLサーバが無効のときは外部のTLサーバのヘルスチェックを行う
                _tlDataGetThreadManager.StartTimeLineHelthCheck();
            }

            // The seek bar is hidden but its controls are enabled. Date and time formats follow
            // the same SettingData values as the date formatter built in Load.
            TLControl.SetSeekBarVisible(false, true);
            TLControl.ControlEnable_SeekBar(true);
            TLControl.DateFormat = (int)SettingData.Instance.DateFormat;
            TLControl.TimeFormat = SettingData.Instance.TimeNotation;
            TLControl.RecordingEventMinimumSize = ConstantManager.Instance.GetAsInt("RecEventMinimumSize");
            // Whether the timeline panel shows at all comes from the system setting read at the
            // start of Load.
            EHTLControl.Visible = _systemModel.TimelinePannelDisp;

            // Every timeline button and event is routed to its own TimeLinePanel_ handler.
            TLControl.ControlPlay += new TimeLineControlEventHandler(TimeLinePanel_Play_Click);
            TLControl.ControlReversePlay += new TimeLineControlEventHandler(TimeLinePanel_RevPlay_Click);
            TLControl.ControlHighSpeedPlay += new TimeLineControlEventHandler(TimeLinePanel_HSPlay_Click);
            TLControl.ControlReverseHighSpeedPlay += new TimeLineControlEventHandler(TimeLinePanel_RevHSPlay_Click);
            TLControl.ControlSkip += new TimeLineControlEventHandler(TimeLinePanel_Skip_Click);
            TLControl.ControlReverseSkip += new TimeLineControlEventHandler(TimeLinePanel_RevSkip_Click);
            TLControl.ControlJump += new TimeLineControlEventHandler(TimeLinePanel_Jump_Click);
            TLControl.ControlReverseJump += new TimeLineControlEventHandler(TimeLinePanel_RevJump_Click);
            TLControl.ControlNextFrame += new TimeLineControlEventHandler(TimeLinePanel_NextFrame_Click);
            TLControl.ControlPrevFrame += new TimeLineControlEventHandler(TimeLinePanel_PrevFrame_Click);
            TLControl.ControlTemporaryStop += new TimeLineControlEventHandler(TimeLinePanel_TempStop_Click);
            TLControl.ControlStop += new TimeLineControlEventHandler(TimeLinePanel_Stop_Click);
            TLControl.ControlRecStart += new TimeLineControlEventHandler(TimeLinePanel_RecStart_Click);
            TLControl.ControlRecStop += new TimeLineControlEventHandler(TimeLinePanel_RecStop_Click);
            TLControl.ControlSetupA += new TimeLineControlEventHandler(TimeLinePanel_SetupA_Click);
            TLControl.ControlSetupB += new TimeLineControlEventHandler(TimeLinePanel_SetupB_Click);
            TLControl.ControlGoToDate += new TimeLineControlEventHandler(TimeLinePanel_GoToDate_Click);
            TLControl.ControlGoToUnknownRecEvent += new TimeLineControlEventHandler(TimeLinePanel_GoToUnknownRecEvent);
            TLControl.ControlDateChange += new TimeLineControlEventHandler(TimeLinePanel_DateChange_Event);
            TLControl.ControlSelectedCameraChange += new TimeLineControlEventHandler(TimeLinePanel_SelectedCameraChange_Event);
            TLControl.ControlOutputLog += new OutputLogEventHandler(TimeLinePanel_WriteLog_Event);
        }

        /// <summary>
        /// 表示中エリアのカメラについて、タイムラインデータ取得スレッドを開始する
        /// </summary>
        /// <param name="start">取得開始日時</param>
        /// <param name="end">取得終了日時</param>
        private void StartTimeLineDataGetThread(DateTime start, DateTime end)
        {
            // This method does nothing before InitializeTimeLine and the area tables exist.
            if (_tlDataGetThreadManager == null || _areaInfo == null)
            {
                return;
            }

            // レコーダーごとに表示中カメラのチャンネルをまとめる（ポート -1 は全ポート）
            Dictionary<int, TimeLineInfoParam> recorders = new Dictionary<int, TimeLineInfoParam>();
            // One request is built per recorder, listing the distinct channels on screen. For
            // example, areas (equipment 3, ch 1), (3, 2), (3, 1) and (5, 4) give equipment 3 with
            // [1, 2] and equipment 5 with [4].
            foreach (ImageAreaUC.AreaInfo area in _areaInfo)
            {
                int equipmentId = area.imageInfo.equipmentID;
                // Empty areas, which have no equipment or camera id, are skipped.
                if (equipmentId <= 0 || area.imageInfo.cameraID <= 0)
                {
                    continue;
                }
                TimeLineInfoParam recorder;
                // The recorder's address is looked up only once per equipment id.
                if (!recorders.TryGetValue(equipmentId, out recorder))
                {
                    EquipmentModel equipment = new EquipmentModel();
                    // If the lookup fails, the area is skipped without caching, so a later area on
                    // the same equipment retries the lookup.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipment) != 0 || equipment == null)
                    {
                        continue;
                    }
                    recorder = new TimeLineInfoParam { IpAddress = equipment.IPAddress, Port = -1, ChList = new List<int>(), EquipmentId = equipmentId };
                    recorders.Add(equipmentId, recorder);
                }
                // Duplicate channels are not added twice.
                if (!recorder.ChList.Contains(area.imageInfo.cameraCH))
                {
                    recorder.ChList.Add(area.imageInfo.cameraCH);
                }
            }

            // ローカルTLサーバが有効ならこのPC（ASDBサービス）、無効なら設定のTLサーバから取得する
            if (_systemModel.LocalTLServerEnable)
            {
                _tlDataGetThreadManager.StartTimeLineDataThread("localhost", 0, new List<TimeLineInfoParam>(recorders.Values), start, end);
            }
            else
            {
                // The server address and port come from the system settings read in Load. In local
                // mode, "localhost" and port 0 are passed instead.
                _tlDataGetThreadManager.StartTimeLineDataThread(_systemModel.TLServerIpAddress, _systemModel.TLServerPort, new List<TimeLineInfoParam>(recorders.Values), start, end);
            }
        }

        /// <summary>
        /// タイムラインデータ取得スレッドからの通知: 表示中のカメラごとの録画期間をタイムラインに渡す
        /// </summary>
        private void TimeLineThread_GetDataEvent(Collection<TimeLineInfoResult> tlDataList)
        {
            // One timeline row is made for each distinct camera on screen, in area order. byCamera
            // gives quick lookup of the row each result belongs to.
            Collection<TimeLineDataModel> cameras = new Collection<TimeLineDataModel>();
            Dictionary<int, TimeLineDataModel> byCamera = new Dictionary<int, TimeLineDataModel>();
            // _areaInfo is read here as it stands when the result arrives, so cameras that have
            // left the screen since the request get no row.
            foreach (ImageAreaUC.AreaInfo area in _areaInfo)
            {
                int cameraId = area.imageInfo.cameraID;
                // Empty areas are skipped, and a camera shown in two areas gets only one row.
                if (cameraId <= 0 || byCamera.ContainsKey(cameraId))
                {
                    continue;
                }
                TimeLineDataModel camera = new TimeLineDataModel { CameraID = cameraId, CameraName = area.imageInfo.cameraName, TimeLineDataList = new Collection<RecordTimeLineDataModel>() };
                byCamera.Add(cameraId, camera);
                cameras.Add(camera);
            }
            // Results for cameras that no longer have a row are dropped.
            foreach (TimeLineInfoResult info in tlDataList)
            {
                TimeLineDataModel camera;
                if (!byCamera.TryGetValue(info.CameraId, out camera))
                {
                    continue;
                }
                // アラーム系の録画（アラーム・端子・カメラ・通信）は手動・スケジュールの上に赤で重ねる
                bool alarm = info.Event == EventType.Emr || info.Event == EventType.Trm || info.Event == EventType.Cam || info.Event == EventType.Com;
                // Alarm spans get Priority 1 and other spans get 0. The priority is what lets red
                // alarm spans sit above blue ones in the drawing.
                camera.TimeLineDataList.Add(new RecordTimeLineDataModel
                {
                    StartDate = info.Start,
                    EndDate = info.Fin,
                    TimeZone = info.Tzn,
                    SummerTime = info.Dst,
                    EventType = (int)info.Event,
                    TimeLineColor = alarm ? System.Windows.Media.Colors.Red : System.Windows.Media.Colors.DodgerBlue,
                    Priority = alarm ? 1 : 0,
                });
            }
            // The rows are handed over even when empty, so the timeline is cleared when no camera
            // is shown.
            SetTimeLineData(cameras);
        }

        /// <summary>
        /// TLControl may be touched only on the UI thread, and this method is reached from the data
        /// thread's callback.
        /// </summary>
        private void SetTimeLineData(Collection<TimeLineDataModel> tlDataList)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke re-enters this method on the UI thread without blocking the calling
                // thread.
                this.BeginInvoke(new DelegateSetTimeLineData(SetTimeLineData), tlDataList);
                return;
            }
            TLControl.SetTimeLineData(tlDataList);
        }

        #endregion Load

        #region ライブIP

        /// <summary>
        /// ライブIPを起動して画像エリアに埋め込む
        /// </summary>
        /// <param name="idx">ライブIP番号</param>
        private void createIP(int idx)
        {
            // createIP is also reached from the life-check timer thread through RestartIP. Invoke
            // runs it on the UI thread synchronously, so the caller continues only after the
            // window is embedded.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateCreateIP(createIP), idx);
                return;
            }

            try
            {
                string args = "MonitorNo=" + LIVEIP_MONITOR_NO.ToString("d") + " Idx=" + idx.ToString("d")
                    + " Url=" + string.Format(LIVEIP_URL_FORMAT, LIVEIP_WCF_BASE_PORT + idx, idx);
                // The executable is started from the application's own assembly folder.
                Process appProcess = Process.Start(System.IO.Path.Combine(ConstantManager.GetAssemblyPath(), _exeName), args);

                // ライブIPがウィンドウを表示するまで待つ
                while (appProcess.MainWindowHandle == IntPtr.Zero || !IsWindowVisible(appProcess.MainWindowHandle))
                {
                    // A viewer that exits before showing a window ends the wait with an exception,
                    // which is logged in the catch below.
                    if (appProcess.HasExited)
                    {
                        throw new InvalidOperationException(_exeName + " exited (" + appProcess.ExitCode + ")");
                    }
                    Thread.Sleep(10);
                    // Process caches MainWindowHandle, so Refresh is needed each pass for the loop
                    // to see the window appear.
                    appProcess.Refresh();
                }
                // Waiting for input idle ensures the viewer is processing messages before it is
                // re-parented and sent messages.
                appProcess.WaitForInputIdle();

                // The handle and the process are stored only after a successful start. After a
                // failure, appWin[idx] keeps its previous value, which is zero after RestartIP.
                appWin[idx] = appProcess.MainWindowHandle;
                appProc[idx] = appProcess;

                // 画像エリアの子ウィンドウにする
                SetParent(appWin[idx], this.Handle);
                // Replacing the whole style with only WS_VISIBLE and WS_CLIPSIBLINGS removes the
                // viewer's own frame, so it shows as plain content inside the form.
                SetWindowLong(appWin[idx], GWL_STYLE, WS_VISIBLE | WS_CLIPSIBLINGS);
                // After each embed, every viewer is sized to the image area again.
                liveMainFormIP_resize();
            }
            catch (Exception ex)
            {
                // Failures are only logged. The life check will try to start this viewer again on
                // its next tick.
                APLog.Print("MainForm", APLog.LogLevel.Error, "createIP(" + idx + ") " + ex.ToString());
            }
        }

        /// <summary>
        /// ライブIPの生存確認: 前回の確認に応答しなかった（または送信がタイムアウトした）ライブIPは
        /// 起動し直す
        /// </summary>
        private void ipLifeCheckTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Nothing runs while the form is ending or when the IPLifeCheck constant is not 1.
            if (_procEnding || ConstantManager.Instance.GetAsInt("IPLifeCheck") != 1)
            {
                return;
            }
            // A tick that cannot take the reboot mutex at once is skipped. This keeps overlapping
            // timer ticks from restarting the same viewer twice.
            if (!WaitMutex(m_IpRebootEventMutex, 0))
            {
                return;
            }
            // The finally block releases the mutex on every path, including the early return
            // before a shutdown.
            try
            {
                for (int idx = 0; idx < m_IP; idx++)
                {
                    // A viewer is restarted if it did not answer the ping sent on the previous
                    // tick (flag still 0) or if a send to it timed out.
                    if (_IPLifeCheck[idx] == 0 || _SendMsgTimeout[idx])
                    {
                        APLog.Print("MainForm", APLog.LogLevel.Error, "ipLifeCheckTimer_Elapsed() ipRestart ipIdx=" + idx);
                        // The PC reboot check runs only when the PCReboot constant is 1.
                        if (ConstantManager.Instance.GetAsInt("PCReboot") == 1)
                        {
                            // 規定時間内に規定回数を超えて起動し直したときは PC を再起動する
                            if (ipRestartCount == 0)
                            {
                                // The window for counting restarts starts at the first restart
                                // after the counter was reset.
                                firstRestartTime = DateTime.Now;
                            }
                            // For example, with PCRebootCount 3 and PCRebootTime 10, the third
                            // restart within 10 minutes of the first shuts the PC down. If more
                            // than 10 minutes have passed, the counter resets and counting begins
                            // again.
                            if (++ipRestartCount >= ConstantManager.Instance.GetAsInt("PCRebootCount"))
                            {
                                ipRestartCount = 0;
                                if ((DateTime.Now - firstRestartTime) < new TimeSpan(0, ConstantManager.Instance.GetAsInt("PCRebootTime"), 0))
                                {
                                    // Shutdown is handed to the UI thread, and the remaining
                                    // viewers are not restarted.
                                    this.BeginInvoke(new Action(() => CloseAndShutdown(ClosedOperationType.ShutdownPC)));
                                    return;
                                }
                            }
                        }
                        // Restarting blocks this tick until the new viewer is embedded.
                        RestartIP(idx);
                    }
                    // Every flag is cleared before the new ping goes out. A viewer must answer
                    // through IPLifeCheckStateSet before the next tick, and this applies to a
                    // viewer just restarted as well.
                    _IPLifeCheck[idx] = 0;
                    _SendMsgTimeout[idx] = false;
                }
                // 応答は WM_MAIN_C_LIFE_CHECK で返る（IPLifeCheckStateSet）
                allIP_SendMessage(WM_MAIN_P_LIFE_CHECK, 0, IntPtr.Zero);
            }
            finally
            {
                // ReleaseMutex here is the call on the same m_IpRebootEventMutex taken above.
                ReleaseMutex(m_IpRebootEventMutex);
            }
        }

        /// <summary>
        /// ライブIPを終了させて起動し直し、画像エリアを戻す
        /// </summary>
        private void RestartIP(int idx)
        {
            // Kill failures, for example when the process has already ended, are only logged. The
            // restart goes on either way.
            try
            {
                // Kill is skipped when no process is stored or the stored process has already
                // exited.
                if (appProc[idx] != null && !appProc[idx].HasExited)
                {
                    appProc[idx].Kill();
                }
            }
            catch (Exception ex)
            {
                APLog.Print("MainForm", APLog.LogLevel.Error, "RestartIP() " + ex.Message);
            }
            // The old handle and process are cleared first, so sends made during the restart skip
            // this slot.
            appWin[idx] = IntPtr.Zero;
            appProc[idx] = null;
            // createIP runs on the UI thread and returns once the new window is embedded.
            createIP(idx);
            // A new viewer starts with default settings, so the saved frame, trace, face, volume
            // and mute states are sent again. Unlike Load, EV mode is not resent here.
            this.BeginInvoke(new Action(() =>
            {
                allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, _avmdFrameValid, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, _traceLineValid, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, _faceFrameValid, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, _volume, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_SET_MUTE, _mute, IntPtr.Zero);
                // Re-applying the current area mode restores the layout the new viewer shows.
                ChangeRaiseNumberOfArea(_areaMode);
            }));
        }

        /// <summary>
        /// ライブIPからの生存通知（WM_MAIN_C_LIFE_CHECK, wParam = ライブIP番号）
        /// </summary>
        private void IPLifeCheckStateSet(int idx, int state)
        {
            // Out-of-range viewer numbers and calls made before the arrays exist are ignored.
            if (_IPLifeCheck != null && idx >= 0 && idx < _IPLifeCheck.Length)
            {
                _IPLifeCheck[idx] = state;
            }
        }

        /// <summary>
        /// 全ライブIPへ送る
        /// </summary>
        private void allIP_SendMessage(int msg, int wParam, IntPtr lParam)
        {
            // The same _SendMsgTimeout array that ipLifeCheckTimer_Elapsed reads to decide
            // restarts is passed with every send, along with SEND_MESSAGE_TIMEOUT_TICK.
            LiveIPWindowMessenger.SendMessage(appWin, msg, wParam, lParam, _SendMsgTimeout, SEND_MESSAGE_TIMEOUT_TICK);
        }

        /// <summary>
        /// 全ライブIPへ文字列を送る（WM_COPYDATA, wParam = WMP コード）
        /// </summary>
        private void allIP_SendMessageString(int wParam, string msgData)
        {
            // String sends share the same handle array and timeout flags as numeric sends.
            LiveIPWindowMessenger.SendMessageString(appWin, wParam, msgData, _SendMsgTimeout, SEND_MESSAGE_TIMEOUT_TICK);
        }

        /// <summary>
        /// ライブIPを画像エリアに合わせる
        /// </summary>
        private void liveMainFormIP_resize()
        {
            // This method is reached from viewer creation on other threads, and Invoke keeps the
            // window moves on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateliveMainFormIP_resize(liveMainFormIP_resize));
                return;
            }
            // uiaImageAreaDummy only marks where the viewers go. Its bounds are the rectangle
            // every viewer is stretched to.
            LiveIPWindowMessenger.Resize(appWin, uiaImageAreaDummy.Bounds);
            // Viewers are told after the move that their area has changed.
            allIP_SendMessage(WM_MAIN_P_AREA_CHANGE, 0, IntPtr.Zero);
        }

        /// <summary>
        /// フォームのサイズ変更中: ライブIPをアクティブにせず合わせる
        /// </summary>
        private void liveMainFormIP_resize_ShowNoActive()
        {
            // Passing false to Resize keeps the viewers from taking activation during a form
            // resize.
            LiveIPWindowMessenger.Resize(appWin, uiaImageAreaDummy.Bounds, false);
            if (appWin != null)
            {
                foreach (IntPtr hWnd in appWin)
                {
                    if (hWnd != IntPtr.Zero)
                    {
                        // SW_SHOWNA shows each embedded window without activating it, so focus
                        // stays on the main form. Empty slots are skipped.
                        ShowWindow(hWnd, SW_SHOWNA);
                    }
                }
            }
        }

        /// <summary>
        /// 選択エリアのライブIPがクロッピングモード中か: ライブIPの答え（WM_MAIN_C_JUDGE_CROPPING_MODE）、
        /// クロッピングでなければ -1
        /// </summary>
        public int JudgeLiveIPCroppingMode()
        {
            // The answer starts at CAM_DIVID_NOT_LIVEIP and is overwritten only if a viewer's
            // reply handler sets _judgeCroppingMode before the send returns.
            _judgeCroppingMode = CAM_DIVID_NOT_LIVEIP;
            // In full-screen mode no query is sent, and the default is returned.
            if (!_flgFullScreenForm)
            {
                // The query text is "areaMode,selectArea". For example, area mode value 2 with
                // area 5 selected sends "2,5".
                allIP_SendMessageString(WMP_MAIN_P_JUDGE_CROPPING_MODE, ((int)_areaMode).ToString("d") + "," + _selectArea.ToString("d"));
            }
            // The value is read right after the send, so only a reply handled during the send
            // counts.
            return _judgeCroppingMode;
        }

        /// <summary>
        /// 全てのライブIPがPC-MORモード中か: ライブIPの答え（WM_MAIN_C_JUDGE_PC_MOR_MODE）
        /// </summary>
        public bool JudgeAllLiveIPPCMORMode()
        {
            // In full-screen mode no query is sent, and the last stored _judgePcMorMode is
            // returned unchanged.
            if (!_flgFullScreenForm)
            {
                // The flag is reset before each query, so a viewer that does not reply counts as
                // not in PC-MOR mode.
                _judgePcMorMode = false;
                allIP_SendMessageString(WMP_MAIN_P_JUDGE_PC_MOR_MODE, "");
            }
            // The value is read right after the send, so only a reply handled during the send
            // counts.
            return _judgePcMorMode;
        }

        /// <summary>
        /// PC-MORのデータ更新中の操作を断るメッセージ
        /// </summary>
        private void PCMORErrorMassageDisplay()
        {
            // The message box is modal and blocks the UI thread until the user closes it.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "PCMORErrorMassageDisplay()");
            MessageBox.Show(_mainRM.GetString("COM_MSG_ERROR_PC_MOR_PLAYBACK_CONTROL"),
                _mainRM.GetString("MF_MSG_PC_MOR_PLAYBACK_CONTROL_ERROR_TITLE"),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion ライブIP

        #region 終了・表示変更

        /// <summary>
        /// 外部アプリケーション（ファイル変換、ヒートマップ）を終了させる
        /// </summary>
        /// <param name="nameKey">プロセス名の定数キー</param>
        /// <param name="waitTimeKey">終了を待つ時間（ms）の定数キー</param>
        /// <param name="kill">待っても終わらなければ強制終了するか</param>
        private void StopExternalApplication(string nameKey, string waitTimeKey, bool kill)
        {
            // If the name key is missing, nothing is stopped.
            if (!ConstantManager.Instance.CheckKey(nameKey))
            {
                return;
            }
            // The configured value may be a file path. Only the file name without extension is
            // kept, because GetProcessesByName matches on that.
            string processName = System.IO.Path.GetFileNameWithoutExtension(ConstantManager.Instance.GetAsString(nameKey));
            // Without a wait key the wait is 0 ms, so with kill set, a process that does not exit
            // at once is killed almost immediately.
            int waitTime = ConstantManager.Instance.CheckKey(waitTimeKey) ? ConstantManager.Instance.GetAsInt(waitTimeKey) : 0;
            // Every running process with that name is stopped.
            foreach (Process process in Process.GetProcessesByName(processName))
            {
                try
                {
                    // CloseMainWindow first asks the application to close through its main window.
                    process.CloseMainWindow();
                    // With kill false, a process still running after the wait is simply left
                    // running.
                    if (!process.WaitForExit(waitTime) && kill)
                    {
                        process.Kill();
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one process is logged, and the loop goes on with the rest.
                    APLog.Print("MainForm", APLog.LogLevel.Debug, "StopExternalApplication() " + ex.Message);
                }
            }
        }

        /// <summary>
        /// ディスプレイ構成が変わった: 画面外に出たメイン画面を主ディスプレイに戻す
        /// </summary>
        private void SystemEvents_DisplaySettingChanged(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "SystemEvents_DisplaySettingChanged()");
            // The form is moved to (0, 0) only when WindowInfo reports it outside every display.
            if (!WindowInfo.CheckWindowInDisplay(this.Handle))
            {
                this.Location = new Point(0, 0);
            }
            // The embedded viewers are child windows placed by bounds, so they are refitted after
            // the change.
            liveMainFormIP_resize();
        }

        /// <summary>
        /// GDIオブジェクト数
        /// </summary>
        private int GetGuiResourcesGDICount()
        {
            // Both counts query the current process's own handle. GR_GDIOBJECTS and GR_USEROBJECTS
            // choose which count GetGuiResources returns.
            return GetGuiResources(Process.GetCurrentProcess().Handle, GR_GDIOBJECTS);
        }

        /// <summary>
        /// USERオブジェクト数
        /// </summary>
        private int GetGuiResourcesUserCount()
        {
            return GetGuiResources(Process.GetCurrentProcess().Handle, GR_USEROBJECTS);
        }

        #endregion 終了・表示変更
    }
}
