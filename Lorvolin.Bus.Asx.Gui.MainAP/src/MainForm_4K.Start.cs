/*
 * Starts, runs and shuts down the 4K main form. The constructor records the single instance and
 * wires the WPF controls. Load reads the settings, creates named mutexes and a 768-byte named
 * shared memory block, launches one or four live IP processes and embeds their windows in the
 * image area, then fills the lists and starts the timers and event subscriptions. Shown restores
 * the window position and either the start monitor or the saved remote-control state. A timer
 * restarts live IPs that stop answering, and FormClosed saves state, stops everything and frees
 * the shared memory and mutexes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CALRIVEX.Lib.EvApi;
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
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メインフォーム(4K) の開始と終了: 生成、Load (設定、ライブIPと共有する共有メモリと Mutex、
    /// 画像エリアに埋め込むライブIP (asm300liveIP、MonitorNo=10: 操作モニタ)、一覧、タイマー、
    /// 通知の受付)、ライブIPへのメッセージ、Shown、Resize、FormClosed
    /// </summary>
    public partial class MainForm_4K : Form
    {
        /// <summary>ライブIPのプログラム（016）</summary>
        private const string LIVEIPEXE_NAME = "asm300liveIP.exe";

        /// <summary>ライブIPの監視画面番号（操作モニタ）</summary>
        private const int LIVEIP_MONITOR_NO = 10;

        /// <summary>ライブIPが開くWCFサーバーのURL（ポートはこの番号にライブIP番号を足す）</summary>
        private const string LIVEIP_URL_FORMAT = "net.tcp://localhost:{0}/LiveIP/{1}/";
        /// <summary>
        /// Each live IP gets its own port: live IP 0 listens on 50000, live IP 1 on 50001, and so
        /// on up to 50003 when four run.
        /// </summary>
        private const int LIVEIP_WCF_BASE_PORT = 50000;

        /// <summary>共有メモリの大きさ（ライブIPと同じ 768 バイト）</summary>
        private const int SHARED_MEMORY_SIZE = 768;

        /// <summary>GetGuiResources: GR_GDIOBJECTS と GR_USEROBJECTS</summary>
        private const int GR_GDIOBJECTS = 0;
        /// <summary>
        /// Passed as the second argument of GetGuiResources to choose which count the call returns.
        /// </summary>
        private const int GR_USEROBJECTS = 1;

        /// <summary>ステータス取得の周期（ms）</summary>
        private const int STATUS_TIMER_INTERVAL = 1000;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm_4K()
        {
            // The instance is published before InitializeComponent, so code reached during
            // construction can already find it through MainFormInstance.
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MainForm_4K()");

            _frmMainInstance = this;
            // The UI culture must be set before the resource manager is built and before
            // InitializeComponent runs. Otherwise localized strings and designer resources would
            // be read in the wrong culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(MainForm_4K).Assembly);

            InitializeComponent();

            // ツールバーのツールチップはボタン名で引く (ツールチップフォームで表示する)
            foreach (ToolStripItem item in tbrMain.Items)
            {
                if (item is ToolStripButton)
                {
                    // Tooltip texts move into ToolTipForm's dictionary, keyed by button name. The
                    // built-in tooltip is switched off and cleared so only the tooltip form shows
                    // them. A later button with the same name overwrites the earlier text.
                    ToolTipForm.DicToolTipText[item.Name] = item.ToolTipText;
                    ((ToolStripButton)item).AutoToolTip = false;
                    item.ToolTipText = null;
                }
            }

            // WPF control events are wired after InitializeComponent because the controls must
            // exist first.
            WireWpfControls();
        }

        /// <summary>
        /// WPF の部品のイベント (the designer holds them in element hosts but wires none of them):
        /// 機器ツリー (押してノードを選び・ドラッグの開始点、離してライブ・機器の操作、キー、右クリックメニュー;
        /// 検索用の機器ツリーも同じ; MainForm's designer wires its trees alike)、機器の右クリックメニュー
        /// (ブラウザ、マイクのブラウザ、アイコンの再表示)、おまかせSD再生、ダウンロード期間の日付
        /// </summary>
        private void WireWpfControls()
        {
            // The recorder search tree gets the same five handlers as the equipment tree, so every
            // one of these handlers must work with either tree as sender.
            foreach (EventTreeControl tree in new EventTreeControl[] { this.tvwEquipments, this.tvwSearchRecorder })
            {
                tree.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.tvwEquipments_MouseLeftButtonDown2);
                tree.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.tvwEquipmentsTree_MouseUp);
                tree.KeyPress += new System.Windows.Input.KeyEventHandler(this.tvwEquipmentsTree_KeyPress);
                tree.ContextMenuOpening += new System.Windows.Controls.ContextMenuEventHandler(this.tvwEquipments_ContextMenuOpening);
                tree.QueryContinueDrag += new System.Windows.QueryContinueDragEventHandler(this.tvwEquipments_QueryContinueDrag);
            }

            // Menu items are added only while the menu is empty, so they appear once even if this
            // code runs again.
            if (this.cmnEquipment.Items.Count == 0)
            {
                this.cmnEquipment.Items.Add(this.cmnEquipmentStartBrowser);
                this.cmnEquipment.Items.Add(this.cmnMicStartBrowser);
                this.cmnEquipment.Items.Add(this.cmnEquipmentSeparator);
                this.cmnEquipment.Items.Add(this.cmnEquipmentResetIcon);
            }
            this.cmnEquipment.Opened += new System.Windows.RoutedEventHandler(this.cmnEquipment_Opening);
            this.cmnEquipmentStartBrowser.Click += new System.Windows.RoutedEventHandler(this.cmnEquipmentStartBrowser_Click);
            this.cmnMicStartBrowser.Click += new System.Windows.RoutedEventHandler(this.cmnMicStartBrowser_Click);
            this.cmnEquipmentResetIcon.Click += new System.Windows.RoutedEventHandler(this.cmnEquipmentResetIcon_Click);
            // The header text comes from the main string resources, so it follows the UI culture
            // set in the constructor.
            this.cmnEquipmentResetIcon.Header = this._mainRM.GetString("CMN_RESET_ICON");

            this.chkSdPlay.StandardCheckedChanged += new EventHandler(this.chkSdPlay_CheckedChanged);
            // Both date pickers share one handler, so a change at either end of the download range
            // takes the same path.
            this.dtpDownloadFromDate.ValueChanged += new EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            this.dtpDownloadToDate.ValueChanged += new EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
        }

        #endregion

        #region Load

        /// <summary>
        /// 画面の初期表示: 設定・保存状態の反映、共有メモリとライブIP、一覧の作成、通知の受付開始
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm_Load()");

            // 設定情報
            _systemModel = new SystemSettingModel();
            // The system settings are filled by reference from the database service. Later
            // decisions, such as whether the local timeline server is used, read this model.
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref _systemModel);
            _asDateformatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);
            _evAPI = new UserEvAPI();

            // システム制限: 管理者以外はユーザ毎の最大画面数を使う
            _operationMaxScreenNumber = SettingData.Instance.OperationMaxScreenNumber;
            UserDataModel userInfo = null;
            // If no user record comes back, userInfo stays null and the start monitor, admin type
            // and screen limit keep their earlier values.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (userInfo != null)
            {
                // ログオンユーザーの起動時モニタと管理者種別
                _startMonitorStatus = userInfo.StartMonitorStatus;
                _startGroupSeq = userInfo.StartMonitorGroup;
                _startSequenceSeq = userInfo.StartMonitorSequence;
                _adminFlg = (AdminType)userInfo.AdminFlag;
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SystemLimitOperation)
                    && userInfo.AdminFlag != (int)AdminType.Admin && userInfo.MaxMonitorInfo != null)
                {
                    _operationMaxScreenNumber = userInfo.MaxMonitorInfo.OpeMonitorMax;
                }
            }
            // ScreenComponent is sized by the final limit, so the limit must be settled before
            // this line.
            _screenComponent = new ScreenComponent(_operationMaxScreenNumber);
            _CamDateTime = new AsDateTime(DateTime.Now);

            // デザイン、最大画面数による機能制限、日時の表記
            ChageDesigner();
            // The panel title colour is captured here, before any code changes it.
            clrPaneleBase = lblEquipmentsTree.BackColor;
            ScreenRestrictionSetting();
            SetMarkAtDateTime();

            // パネルの大きさ (開閉で参照する)
            _panelCloseHeight = pnlEquipmentTreeTitle.Height;
            _controlPanelOpenWidth = tlpControl.Width;
            _controlPanelCloseWidth = picpnlVerticalBar.Width;
            _operationPanelOpenHeight = tlpOparation.Height;
            _operationPanelCloseHeight = picpnlClossBar.Height;

            // プリセット欄: ボタンの初期位置と VI 以外の選択肢を覚えておく
            _btnPresetPointList[picSetPreset.Name] = picSetPreset.Location;
            _btnPresetPointList[picRegistrationPreset.Name] = picRegistrationPreset.Location;
            _btnPresetPointList[picDeletePreset.Name] = picDeletePreset.Location;
            foreach (object item in cboPreset.Items)
            {
                _cboPresetItemList.Add(item);
            }

            // パン・チルトパッドの当たり判定 (色で領域を表した画像をパッドの大きさで)
            _hitcheckBmp = new Bitmap(Properties.Resources.bk_pantilt_hitcheck_4K, picPanTilt.Size);

            // AUX番号 (VideoTecモードは4、それ以外は3以上の設定値)
            int auxEnableNum = 3;
            // For example, VideoTecMode 1 gives items "1" to "4". Otherwise AUXNum 6 gives "1" to
            // "6", while AUXNum 2 or 3 keeps the minimum of three.
            if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
            {
                auxEnableNum = 4;
            }
            else if (ConstantManager.Instance.GetAsInt("AUXNum") > 3)
            {
                auxEnableNum = ConstantManager.Instance.GetAsInt("AUXNum");
            }
            // The designer items are cleared first, so the list holds exactly auxEnableNum entries
            // before the saved selection is restored.
            cboAux.Items.Clear();
            for (int i = 0; i < auxEnableNum; i++)
            {
                cboAux.Items.Add((i + 1).ToString());
            }

            // 通知・設定値
            _numberOfUpdateMainPerAlarmReceived = ConstantManager.Instance.GetAsInt("NumberOfUpdateMainPerAlarmReceived");
            _alaramAutoMapMonitor = ConstantManager.Instance.GetAsInt("AlarmAutoMapMonitor");
            _maxDispNetworkErrorLog = ConstantManager.Instance.GetAsInt("MaxDispNetworkErrorLog");
            _maxDispAlarmLog = ConstantManager.Instance.GetAsInt("MaxDispAlarmLog");
            _maxDispHardwareErrorLog = ConstantManager.Instance.GetAsInt("MaxDispHardwareErrorLog");
            float faceImageThreshold;
            // Parsed with the invariant culture, so "1.5" is read the same in any locale. Text
            // that does not parse, or a value outside 0.0 to 3.0, leaves _faceImageThreshold at
            // its earlier value.
            if (float.TryParse(ConstantManager.Instance.GetAsString("FaceImageThreshold"), NumberStyles.Float, CultureInfo.InvariantCulture, out faceImageThreshold)
                && faceImageThreshold >= 0.0 && faceImageThreshold <= 3.0)
            {
                _faceImageThreshold = faceImageThreshold;
            }
            _fmWinPrevTab = SettingData.Instance.FSMonitorStarter;
            _saveFileDialogSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            // 排他制御と共有メモリ（ライブIPと共有: MainSharedMem）
            m_Mutex = new Mutex(false, "MainSharedMemMutex");
            m_MutexMessage = new Mutex(false, "MainMessageMutex");
            m_NoticeEventMutex = new Mutex(false, "NoticeEventMutex");
            m_NoticeFaceTrackResultMutex = new Mutex(false, "NoticeFaceTrackResultMutex");
            m_NoticeAlarmDeleteMutex = new Mutex(false, "NoticeAlarmDeleteMutex");
            m_IpRebootEventMutex = new Mutex(false, "MainIpRebootEventMutex");
            _onClickMutex = new Mutex(false, ON_CLICK_TIMER_MUTEX_NAME);
            ErrorEventManager.Instance.NoticeEventMutex = m_NoticeEventMutex;
            // Face tracking, visibility enhancement, return and rectangle-edit notices share one
            // mutex, so they also exclude one another.
            FaceTrackEventManager.Instance.NoticeEventMutex = m_NoticeFaceTrackResultMutex;
            VisibilityEnhancementEventManager.Instance.NoticeEventMutex = m_NoticeFaceTrackResultMutex;
            ReturnEventManager.Instance.NoticeEventMutex = m_NoticeFaceTrackResultMutex;
            PcMorRectEditEventManager.Instance.NoticeEventMutex = m_NoticeFaceTrackResultMutex;
            AlarmDeleteEventManager.Instance.NoticeEventMutex = m_NoticeAlarmDeleteMutex;

            // Creates a mapping backed by the paging file (the all-ones handle) rather than by a
            // disk file. It is sized 768 bytes and named after SharedMemoryName.MainSharedMem, so
            // the live IPs open the same block.
            m_memAreaHandle = CreateFileMapping((UIntPtr)0xFFFFFFFF, IntPtr.Zero, PAGE_READWRITE, 0, SHARED_MEMORY_SIZE,
                SharedMemoryName.MainSharedMem.DisplayName());
            m_memAreaPointer = MapViewOfFile(m_memAreaHandle, SECTION_ALL_ACCESS, 0, 0, 0);
            // The block is zeroed byte by byte only when this call created it. If another process
            // made it first, its contents are left alone, and nothing is written when no view
            // could be mapped.
            if (Marshal.GetLastWin32Error() != ERROR_ALREADY_EXISTS && m_memAreaPointer != IntPtr.Zero)
            {
                for (int i = 0; i < SHARED_MEMORY_SIZE; i++)
                {
                    Marshal.WriteByte(m_memAreaPointer, i, 0x00);
                }
            }

            // 画像エリア
            _areaInfo = new ImageAreaUC.AreaInfo[64];
            _playAreaInfo = new ImageAreaUC.AreaInfo[64];
            // The initial state is area 0 selected, the one-area layout and the live view.
            _selectArea = 0;
            _areaMode = ImageAreaUC.AreaModeType.OneMode;
            _playState = ImageAreaUC.PlayStateType.Live;

            // 前回の表示状態
            MaintenanceData maintenance = MaintenanceData.Instance;
            _avmdFrameValid = maintenance.OpeFrameDisplay;
            _traceLineValid = maintenance.OpeTraceDisplay;
            _faceFrameValid = maintenance.OpeFaceFrameDisplay;
            _evModeValid = maintenance.OpeEvModeDisplay;
            // The extraction-audio icon mode is restored only for users who have that permission.
            // Other users keep the field's current value.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_EXTRACTIONAUDIO))
            {
                _exAudioIconAlwaysDispleayMode = maintenance.ExtractionAudioIconMode;
            }
            // The saved cropping frame setting is restored only in scaled display. In dot-by-dot
            // display, the cropping menu and toolbar buttons are hidden instead.
            if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
            {
                _croppingRectDisplayMode = maintenance.CroppingRectDisplayMode;
            }
            else
            {
                // 等倍表示では切出しを使わない
                mnuCroppingFrame.Visible = false;
                tbrFiveCroppingArea.Visible = false;
                tbrOneCroppingArea.Visible = false;
            }
            // Closed-panel flags are restored only when panel bars are enabled, the same condition
            // under which FormClosed saves them.
            if (SettingData.Instance.PanelBarFlag)
            {
                _tlpControlPanelCloseFlg = maintenance.ControlPanelCloseFlag;
                _tlpOperationPanelCloseFlg = maintenance.OperationPanelCloseFlag;
            }
            // 表示メニューの状態 (起動時の設定は操作ログを出さない)
            _firstAvmdFrame = true;
            _firstAvmdTraceLine = true;
            mnuAvmdFrame.Checked = _avmdFrameValid == 1;
            mnuAvmdFrame2.Checked = _avmdFrameValid == 2;
            mnuAvmdTraceLine.Checked = _traceLineValid == 1;
            mnuFaceFrame.Checked = _faceFrameValid == 1;
            mnuEvMode.Checked = _evModeValid == 1;
            mnuExtractionAudioMode.Checked = _exAudioIconAlwaysDispleayMode;
            mnuCroppingFrame.Checked = _croppingRectDisplayMode;
            _firstAvmdFrame = false;
            _firstAvmdTraceLine = false;
            mnuStatusIndication.Checked = maintenance.InformationBar;
            mnuControlPanel.Checked = maintenance.MainFormPanelVisible;
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) || PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                mnuOperationPanel.Checked = maintenance.MainFormOperationPanelVisible;
            }
            // The toolbar button and menu item for each selection mode are set as a pair, and the
            // two modes are set as opposites, so exactly one mode appears checked.
            tbrOneDisplayMode.Checked = mnuOneDisplayMode.Checked = maintenance.CameraSelectDisplayMode;
            tbrSelectFrameDisplayMode.Checked = mnuSelectFrameDisplayMode.Checked = !maintenance.CameraSelectDisplayMode;
            // SelectComboIndex falls back to the first entry when a saved index no longer fits the
            // list. For example, a saved Aux index of 5 with only three AUX items selects index 0.
            SelectComboIndex(cboSequenceInterval, maintenance.SequenceInterval);
            SelectComboIndex(cboJumpInterval, maintenance.JumpInterval);
            SelectComboIndex(cboSDJumpInterval, maintenance.SDJumpInterval);
            SelectComboIndex(cboAuto, maintenance.AutoPan);
            SelectComboIndex(cboAux, maintenance.Aux);
            SelectComboIndex(cboWiper, maintenance.Wiper);
            SelectComboIndex(cboJumpIntervalForPOS, maintenance.JumpIntervalForPOS);
            // With live audio on, playback starts at normal volume and unmuted. With it off, it
            // starts at volume 0 and muted.
            if (SettingData.Instance.AudioLivePlay)
            {
                _volume = VOLUME_NORMAL;
                _mute = 0;
            }
            else
            {
                _volume = 0;
                _mute = 1;
            }
            NonDisplayAudioIcon();

            // ライブIP（画像エリア）の起動: 17画面以上をマルチモニタで表示するときは4つ
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMultiMonitor) && _operationMaxScreenNumber > 16)
            {
                m_IP = 4;
            }
            else
            {
                m_IP = 1;
            }
            // Every per-IP array is sized to m_IP here, and every later loop over the live IPs
            // relies on these lengths.
            appWin = new IntPtr[m_IP];
            appProc = new Process[m_IP];
            _IPLifeCheck = new int[m_IP];
            _SendMsgTimeout = new bool[m_IP];
            _exeName = LIVEIPEXE_NAME;
            for (int idx = 0; idx < m_IP; idx++)
            {
                // The life flag starts at 1, so the first timer tick does not treat a freshly
                // started live IP as silent.
                _IPLifeCheck[idx] = 1;
                // createIP waits until each process window is visible, so the live IPs are
                // launched one after another while the UI thread waits.
                createIP(idx);
                _SendMsgTimeout[idx] = false;
            }
            // Once all live IPs are up, each receives the same initial state. RestartIP resends
            // most of these messages to a replacement.
            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, _avmdFrameValid, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, _traceLineValid, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, _faceFrameValid, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, _evModeValid, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, _volume, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_SET_MUTE, _mute, IntPtr.Zero);

            // ライブIPの生存確認
            int ipCheckCycle = 60000;
            if (ConstantManager.Instance.CheckKey("IPCheckCycle"))
            {
                ipCheckCycle = ConstantManager.Instance.GetAsInt("IPCheckCycle");
            }
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread. The
            // handler therefore reaches the UI through Invoke and BeginInvoke.
            ipLifeCheckTimer = new System.Timers.Timer(ipCheckCycle);
            ipLifeCheckTimer.Elapsed += new System.Timers.ElapsedEventHandler(ipLifeCheckTimer_Elapsed);
            ipLifeCheckTimer.Enabled = true;

            // 左パネル: 機器、グループ、シーケンス、ダウンロードの一覧と期間、簡易再生の日時
            SetEquipmentTree();
            SetGroupList();
            SetSequenceList();
            SetDownloadTree();
            SetDefaultDisplayDownloadTime();
            SetEasinessPlayBackTime();
            MakeMapCameraList();
            IsCountNonDisplayPanel();

            // POS 機器があれば POS 検索画面 (ツールバーのボタンで表示)
            InitializePosSearch();

            // ステータスバーと操作パネル
            InitializeStatusBar();
            // Also called again in Shown, once the window has its final size.
            DisplayPartialHddPanel();

            // タイムライン
            InitializeTimeLine();

            // アラーム・ネットワークエラー・機器異常・アラーム削除ほかの通知
            ErrorEventManager.Instance.ConnectAlarmEventHandler(AlarmEventHandler);
            ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(NetworkErrorEventHandler);
            ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(HardwareErrorEvent2Handler);
            AlarmDeleteEventManager.Instance.ConnectAlarmDeleteEventHandler(AlarmDeleteEventHandler);
            VisibilityEnhancementEventManager.Instance.ConnectVisibilityEnhancementEventHandler(VisibilityEnhancementEventHandler);
            ReturnEventManager.Instance.ConnectReturnEventHandler(ReturnEventHandler);
            FaceTrackEventManager.Instance.ConnectFaceTrackEventHandler(FaceTrackEventHandler);
            PcMorRectEditEventManager.Instance.ConnectGetSnapShotEventHandler(GetSnapShotEventHandler);
            this.KeyDown += new KeyEventHandler(MainForm_KeyDown);

            // CU-950 コントローラー
            _cu950ControllerEventManager = new Cu950ControllerEventManager_4K(this);
            // カメラ▲▼が順にたどるコントローラ番号の表（ログオンユーザのカメラ）
            ControllerCollection.Instance.SetCamIdTable();

            // 外部装置（ランプ・ブザー）
            m_ExDeviceInfoModule = new ExDeviceInfoModule();
            m_ExDeviceSetting = m_ExDeviceInfoModule.GetExDeviceSetting();
            m_ExDeviceControl = new ExDeviceControl();
            // External devices start only when a setting exists, it is marked for use and the
            // ExDevice constant is 1. FormClosed checks the same three conditions before clearing
            // and terminating them.
            if (m_ExDeviceSetting != null && m_ExDeviceSetting.ExDeviceUse && ConstantManager.Instance.GetAsInt("ExDevice") == 1)
            {
                m_ExDeviceControl.Init(m_ExDeviceSetting);
            }

            // 顔照合
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
            {
                XMLServerSetup();
                SetCategoryList();
            }

            // タイマー
            tmrStatus.Interval = STATUS_TIMER_INTERVAL;
            tmrStatus.Enabled = true;
            alarmUpdateTimer.Interval = ALARM_UPDATE_TIMING;
            alarmUpdateTimer.Enabled = true;
            StartAutoRebootTimer();

            // 試用期限・オプション期限の確認 (DEMO 版はライセンス登録メッセージも)
            _expiredProcessingTime = DateTime.Now;
            ExpirationStart(DateTime.Now);
            ResetFrameStart();
        }

        /// <summary>
        /// 保存されていた選択を戻す（範囲外は先頭）
        /// </summary>
        private static void SelectComboIndex(ComboBox comboBox, int index)
        {
            // An empty combo is left alone, because setting SelectedIndex to 0 on an empty list
            // would throw.
            if (comboBox.Items.Count == 0)
            {
                return;
            }
            // For example, with 4 items a saved 2 selects 2, while a saved -1 or 7 selects 0.
            comboBox.SelectedIndex = (index >= 0 && index < comboBox.Items.Count) ? index : 0;
        }

        /// <summary>
        /// PC自動再起動のタイマを開始する (設定モードが毎日・毎週・毎月、時刻が一日の範囲内のとき)
        /// </summary>
        private void StartAutoRebootTimer()
        {
            int mode = ConstantManager.Instance.GetAsInt("PcAutoReboot_Mode");
            // Only modes from AUTOREBOOT_MODE_EVERYDAY to AUTOREBOOT_MODE_MONTHLY start the timer.
            // Any other value means no automatic reboot.
            if (mode < AUTOREBOOT_MODE_EVERYDAY || mode > AUTOREBOOT_MODE_MONTHLY)
            {
                return;
            }
            try
            {
                // The time text is parsed as a TimeSpan with the invariant culture; for example,
                // "03:30" gives 210 minutes. That value must be at least AUTOREBOOT_RANGE_MIN and
                // below AUTOREBOOT_RANGE_MAX.
                TimeSpan rebootTime = TimeSpan.Parse(ConstantManager.Instance.GetAsString("PcAutoReboot_Time"), CultureInfo.InvariantCulture);
                if (rebootTime.TotalMinutes >= AUTOREBOOT_RANGE_MIN && rebootTime.TotalMinutes < AUTOREBOOT_RANGE_MAX)
                {
                    // The target reboot time is computed once, here, for use by the tick handler
                    // that runs every AUTOREBOOT_TIMER_INTERVAL.
                    _rebootDateTime = GetRebootDateTime();
                    _autoRebootTimer = new System.Windows.Forms.Timer();
                    _autoRebootTimer.Interval = AUTOREBOOT_TIMER_INTERVAL;
                    _autoRebootTimer.Tick += new EventHandler(AutoRebootTimer_Tick);
                    _autoRebootTimer.Start();
                }
            }
            catch (FormatException ex)
            {
                // After a format error, the reboot timer is never created.
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "StartAutoRebootTimer() " + ex.Message);
            }
        }

        /// <summary>
        /// タイムラインの初期化
        /// </summary>
        private void InitializeTimeLine()
        {
            // The thread manager reports back through TimeLineThread_GetDataEvent, which may run
            // off the UI thread. That is why SetTimeLineData checks InvokeRequired.
            _tlDataGetThreadManager = new TimeLineDataThreadManager(TimeLineThread_GetDataEvent, SettingData.Instance.Culture);
            // The external server's health check runs only when the local timeline server is off.
            // FormClosed ends it under the same condition.
            if (!_systemModel.LocalTLServerEnable)
            {
                // ローカルTLサーバが無効のときは外部のTLサーバのヘルスチェックを行う
                _tlDataGetThreadManager.StartTimeLineHelthCheck();
            }

            TLControl.SetSeekBarVisible(false, true);
            TLControl.ControlEnable_SeekBar(true);
            TLControl.DateFormat = (int)SettingData.Instance.DateFormat;
            TLControl.TimeFormat = SettingData.Instance.TimeNotation;
            TLControl.RecordingEventMinimumSize = ConstantManager.Instance.GetAsInt("RecEventMinimumSize");
            // The timeline host is visible only when the system setting asks for it, but the
            // handlers below are wired either way.
            EHTLControl.Visible = _systemModel.TimelinePannelDisp;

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
            TLControl.ControlOutputLog += new Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.OutputLogEventHandler(TimeLinePanel_WriteLog_Event);
        }

        /// <summary>
        /// 表示中エリアのカメラについて、タイムラインデータ取得スレッドを開始する
        /// </summary>
        /// <param name="start">取得開始日時</param>
        /// <param name="end">取得終了日時</param>
        private void StartTimeLineDataGetThread(DateTime start, DateTime end)
        {
            // Does nothing until Load has created the thread manager and the area array.
            if (_tlDataGetThreadManager == null || _areaInfo == null)
            {
                return;
            }

            // レコーダーごとに表示中カメラのチャンネルをまとめる（ポート -1 は全ポート）
            Dictionary<int, TimeLineInfoParam> recorders = new Dictionary<int, TimeLineInfoParam>();
            // Areas are grouped per recorder. For example, areas showing channels 1, 2 and 1 of
            // recorder 5 give one entry for 5 with channel list [1, 2]. Areas with a zero or
            // negative equipment or camera ID are skipped.
            foreach (ImageAreaUC.AreaInfo area in _areaInfo)
            {
                int equipmentId = area.imageInfo.equipmentID;
                if (equipmentId <= 0 || area.imageInfo.cameraID <= 0)
                {
                    continue;
                }
                TimeLineInfoParam recorder;
                if (!recorders.TryGetValue(equipmentId, out recorder))
                {
                    EquipmentModel equipment = new EquipmentModel();
                    // A failed lookup skips only this area. A later area of the same recorder
                    // tries the lookup again.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipment) != 0 || equipment == null)
                    {
                        continue;
                    }
                    recorder = new TimeLineInfoParam { IpAddress = equipment.IPAddress, Port = -1, ChList = new List<int>(), EquipmentId = equipmentId };
                    recorders.Add(equipmentId, recorder);
                }
                // A channel shown in several areas is listed once per recorder.
                if (!recorder.ChList.Contains(area.imageInfo.cameraCH))
                {
                    recorder.ChList.Add(area.imageInfo.cameraCH);
                }
            }

            // ローカルTLサーバが有効ならこのPC（ASDBサービス）、無効なら設定のTLサーバから取得する
            if (_systemModel.LocalTLServerEnable)
            {
                // With the local server, the request goes to "localhost" with port 0. Otherwise it
                // uses the configured server address and port.
                _tlDataGetThreadManager.StartTimeLineDataThread("localhost", 0, new List<TimeLineInfoParam>(recorders.Values), start, end);
            }
            else
            {
                _tlDataGetThreadManager.StartTimeLineDataThread(_systemModel.TLServerIpAddress, _systemModel.TLServerPort, new List<TimeLineInfoParam>(recorders.Values), start, end);
            }
        }

        /// <summary>
        /// タイムラインデータ取得スレッドからの通知: 表示中のカメラごとの録画期間をタイムラインに渡す
        /// </summary>
        private void TimeLineThread_GetDataEvent(Collection<TimeLineInfoResult> tlDataList)
        {
            // Builds one model per distinct camera on screen, in area order. Results for cameras
            // that are not shown are dropped.
            Collection<TimeLineDataModel> cameras = new Collection<TimeLineDataModel>();
            Dictionary<int, TimeLineDataModel> byCamera = new Dictionary<int, TimeLineDataModel>();
            foreach (ImageAreaUC.AreaInfo area in _areaInfo)
            {
                int cameraId = area.imageInfo.cameraID;
                // A camera shown in several areas gets only one entry.
                if (cameraId <= 0 || byCamera.ContainsKey(cameraId))
                {
                    continue;
                }
                TimeLineDataModel camera = new TimeLineDataModel { CameraID = cameraId, CameraName = area.imageInfo.cameraName, TimeLineDataList = new Collection<RecordTimeLineDataModel>() };
                byCamera.Add(cameraId, camera);
                cameras.Add(camera);
            }
            foreach (TimeLineInfoResult info in tlDataList)
            {
                TimeLineDataModel camera;
                if (!byCamera.TryGetValue(info.CameraId, out camera))
                {
                    continue;
                }
                // アラーム系の録画（アラーム・端子・カメラ・通信）は手動・スケジュールの上に赤で重ねる
                bool alarm = info.Event == EventType.Emr || info.Event == EventType.Trm || info.Event == EventType.Cam || info.Event == EventType.Com;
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
            // A camera with no matching records is still passed on, with an empty list.
            SetTimeLineData(cameras);
        }

        private void SetTimeLineData(Collection<TimeLineDataModel> tlDataList)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke posts the update to the UI thread and returns at once, so the data
                // thread never waits for drawing.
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
            if (this.InvokeRequired)
            {
                // Uses Invoke rather than BeginInvoke, so a caller on the timer thread, such as
                // RestartIP, waits until the process is launched and embedded.
                this.Invoke(new DelegateCreateIP(createIP), idx);
                return;
            }

            try
            {
                string args = "MonitorNo=" + LIVEIP_MONITOR_NO.ToString("d") + " Idx=" + idx.ToString("d")
                    + " Url=" + string.Format(LIVEIP_URL_FORMAT, LIVEIP_WCF_BASE_PORT + idx, idx);
                // The executable is looked for under the folder that
                // ConstantManager.GetAssemblyPath returns.
                Process appProcess = Process.Start(System.IO.Path.Combine(ConstantManager.GetAssemblyPath(), _exeName), args);

                // ライブIPがウィンドウを表示するまで待つ
                while (appProcess.MainWindowHandle == IntPtr.Zero || !IsWindowVisible(appProcess.MainWindowHandle))
                {
                    // A process that exits before showing its window raises an error carrying its
                    // exit code, which the catch below logs.
                    if (appProcess.HasExited)
                    {
                        throw new InvalidOperationException(_exeName + " exited (" + appProcess.ExitCode + ")");
                    }
                    Thread.Sleep(SLEEP_INTERVAL);
                    // Refresh is needed because Process caches MainWindowHandle. Without it, the
                    // loop would keep seeing the first value.
                    appProcess.Refresh();
                }
                // Waits until the new process is ready for input before its window is reparented.
                appProcess.WaitForInputIdle();

                // The handle and process are stored only on success. On failure the slots keep
                // their previous values, which are zero and null after RestartIP.
                appWin[idx] = appProcess.MainWindowHandle;
                appProc[idx] = appProcess;

                // 画像エリアの子ウィンドウにする
                SetParent(appWin[idx], this.Handle);
                // The style is set to visible and clip-siblings only, so the window loses its
                // caption and border. The resize then fits every live IP window to the image area.
                SetWindowLong(appWin[idx], GWL_STYLE, WS_VISIBLE | WS_CLIPSIBLINGS);
                liveMainFormIP_resize();
            }
            catch (Exception ex)
            {
                // A launch failure is only logged. The life flag then stays unanswered, so a later
                // check restarts this slot again.
                APLog.Print("MainForm", APLog.LogLevel.ERROR, "createIP(" + idx + ") " + ex.ToString());
            }
        }

        /// <summary>
        /// ライブIPの生存確認: 前回の確認に応答しなかった（または送信がタイムアウトした）ライブIPは
        /// 起動し直す
        /// </summary>
        private void ipLifeCheckTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Skipped during shutdown, and whenever the IPLifeCheck constant is not 1.
            if (_procEnding || ConstantManager.Instance.GetAsInt("IPLifeCheck") != 1)
            {
                return;
            }
            // Waits zero time for the mutex. If it cannot be taken at once, this tick is skipped
            // rather than queued.
            if (!WaitMutex(m_IpRebootEventMutex, 0))
            {
                return;
            }
            try
            {
                for (int idx = 0; idx < m_IP; idx++)
                {
                    // A live IP is restarted when it sent no answer since the last tick (its flag
                    // is still 0) or a message to it timed out.
                    if (_IPLifeCheck[idx] == 0 || _SendMsgTimeout[idx])
                    {
                        APLog.Print("MainForm", APLog.LogLevel.ERROR, "ipLifeCheckTimer_Elapsed() ipRestart ipIdx=" + idx);
                        if (ConstantManager.Instance.GetAsInt("PCReboot") == 1)
                        {
                            // 規定時間内に規定回数を超えて起動し直したときは PC を再起動する
                            if (ipRestartCount == 0)
                            {
                                firstRestartTime = DateTime.Now;
                            }
                            if (++ipRestartCount >= ConstantManager.Instance.GetAsInt("PCRebootCount"))
                            {
                                ipRestartCount = 0;
                                if ((DateTime.Now - firstRestartTime) < new TimeSpan(0, ConstantManager.Instance.GetAsInt("PCRebootTime"), 0))
                                {
                                    // The shutdown kind is set before closing, and CloseForm is
                                    // posted to the UI thread. The return skips the remaining live
                                    // IPs, and finally still releases the mutex.
                                    ShutdownManagement.Instance.ClosedOperation = ClosedOperationType.ShutdownPC;
                                    this.BeginInvoke(new Action(CloseForm));
                                    return;
                                }
                            }
                        }
                        RestartIP(idx);
                    }
                    // Flags are cleared for every live IP, restarted or not. An answer to the
                    // broadcast below sets the flag again.
                    _IPLifeCheck[idx] = 0;
                    _SendMsgTimeout[idx] = false;
                }
                // 応答は WM_MAIN_C_LIFE_CHECK で返る（IPLifeCheckStateSet）
                allIP_SendMessage(WM_MAIN_P_LIFE_CHECK, 0, IntPtr.Zero);
            }
            finally
            {
                ReleaseMutex(m_IpRebootEventMutex);
            }
        }

        /// <summary>
        /// ライブIPを終了させて起動し直し、画像エリアを戻す
        /// </summary>
        private void RestartIP(int idx)
        {
            try
            {
                if (appProc[idx] != null && !appProc[idx].HasExited)
                {
                    // A failure here, such as the process ending between the check and Kill, is
                    // logged and the restart goes on.
                    appProc[idx].Kill();
                }
            }
            catch (Exception ex)
            {
                APLog.Print("MainForm", APLog.LogLevel.ERROR, "RestartIP() " + ex.Message);
            }
            // The old handle and process are dropped before relaunching, so the old window handle
            // is not used again.
            appWin[idx] = IntPtr.Zero;
            appProc[idx] = null;
            createIP(idx);
            // Once the new process is embedded, the display settings are posted to all live IPs,
            // not only the new one, and the area layout is rebuilt.
            this.BeginInvoke(new Action(() =>
            {
                allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, _avmdFrameValid, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, _traceLineValid, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, _faceFrameValid, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, _volume, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_SET_MUTE, _mute, IntPtr.Zero);
                ChangeRaiseNumberOfArea(_areaMode);
            }));
        }

        /// <summary>
        /// ライブIPからの生存通知（WM_MAIN_C_LIFE_CHECK, wParam = ライブIP番号）
        /// </summary>
        private void IPLifeCheckStateSet(int idx, int state)
        {
            // An index out of range, or a call before the arrays exist, is ignored, so a stray
            // message cannot throw.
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
            // The per-IP timeout flags are passed along, so a timed-out send is recorded for the
            // next life check.
            LiveIPWindowMessenger.SendMessage(appWin, msg, wParam, lParam, _SendMsgTimeout, SEND_MESSAGE_TIMEOUT_TICK);
        }

        /// <summary>
        /// 全ライブIPへ文字列を送る（WM_COPYDATA, wParam = WMP コード）
        /// </summary>
        private void allIP_SendMessageString(int wParam, string msgData)
        {
            LiveIPWindowMessenger.SendMessageString(appWin, wParam, msgData, _SendMsgTimeout, SEND_MESSAGE_TIMEOUT_TICK);
        }

        /// <summary>
        /// ライブIPを画像エリアに合わせる
        /// </summary>
        private void liveMainFormIP_resize()
        {
            // Fits the live IP windows to the bounds of uiaImageAreaDummy, then tells every live
            // IP that the area changed.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateliveMainFormIP_resize(liveMainFormIP_resize));
                return;
            }
            LiveIPWindowMessenger.Resize(appWin, uiaImageAreaDummy.Bounds);
            allIP_SendMessage(WM_MAIN_P_AREA_CHANGE, 0, IntPtr.Zero);
        }

        /// <summary>
        /// 選択エリアのライブIPがクロッピングモード中か: ライブIPの答え（WM_MAIN_C_JUDGE_CROPPING_MODE）、
        /// クロッピングでなければ -1
        /// </summary>
        public int JudgeLiveIPCroppingMode()
        {
            // Returns whatever _judgeCroppingMode holds once the broadcast returns, so an answer
            // counts only if its reply was handled by then. In full-screen mode nothing is sent
            // and -1 is returned.
            _judgeCroppingMode = -1;
            if (!_flgFullScreenForm)
            {
                // The area mode number and the selected area are joined by a comma; for example,
                // mode 2 with area 5 gives "2,5".
                allIP_SendMessageString(WMP_MAIN_P_JUDGE_CROPPING_MODE, ((int)_areaMode).ToString("d") + "," + _selectArea.ToString("d"));
            }
            return _judgeCroppingMode;
        }

        /// <summary>
        /// 全てのライブIPがPC-MORモード中か: ライブIPの答え（WM_MAIN_C_JUDGE_PC_MOR_MODE）
        /// </summary>
        public bool JudgeAllLiveIPPCMORMode()
        {
            // In full-screen mode, the last stored answer is returned unchanged, rather than a
            // reset value as in the cropping query.
            if (!_flgFullScreenForm)
            {
                _judgePcMorMode = false;
                allIP_SendMessageString(WMP_MAIN_P_JUDGE_PC_MOR_MODE, "");
            }
            return _judgePcMorMode;
        }

        /// <summary>
        /// PC-MORのデータ更新中の操作を断るメッセージ
        /// </summary>
        private void PCMORErrorMassageDisplay()
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "PCMORErrorMassageDisplay()");
            MessageBox.Show(_mainRM.GetString("COM_MSG_ERROR_PC_MOR_PLAYBACK_CONTROL"),
                _mainRM.GetString("MF_MSG_PC_MOR_PLAYBACK_CONTROL_ERROR_TITLE"),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion ライブIP

        #region 外部アプリケーション・リソース数

        /// <summary>
        /// 外部アプリケーション（ファイル変換、ヒートマップ）を終了させる
        /// </summary>
        /// <param name="nameKey">プロセス名の定数キー</param>
        /// <param name="waitTimeKey">終了を待つ時間（ms）の定数キー</param>
        /// <param name="kill">待っても終わらなければ強制終了するか</param>
        private void StopExternalApplication(string nameKey, string waitTimeKey, bool kill)
        {
            // Without the name key, nothing is stopped.
            if (!ConstantManager.Instance.CheckKey(nameKey))
            {
                return;
            }
            // Processes are matched by name without the extension, so a configured "conv.exe"
            // matches processes named "conv".
            string processName = System.IO.Path.GetFileNameWithoutExtension(ConstantManager.Instance.GetAsString(nameKey));
            // A missing wait key means 0 ms. The window is then asked to close and, when kill is
            // true, a process still running is killed at once.
            int waitTime = ConstantManager.Instance.CheckKey(waitTimeKey) ? ConstantManager.Instance.GetAsInt(waitTimeKey) : 0;
            foreach (Process process in Process.GetProcessesByName(processName))
            {
                try
                {
                    process.CloseMainWindow();
                    // WaitForExit returns false if the process is still alive after waitTime ms.
                    if (!process.WaitForExit(waitTime) && kill)
                    {
                        process.Kill();
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged for that process only, and the loop goes on to the next
                    // one.
                    APLog.Print("MainForm", APLog.LogLevel.DEBUG, "StopExternalApplication() " + ex.Message);
                }
            }
        }

        /// <summary>
        /// GDIオブジェクト数
        /// </summary>
        private int GetGuiResourcesGDICount()
        {
            // Counts objects for this process only.
            return GetGuiResources(Process.GetCurrentProcess().Handle, GR_GDIOBJECTS);
        }

        /// <summary>
        /// USERオブジェクト数
        /// </summary>
        private int GetGuiResourcesUserCount()
        {
            return GetGuiResources(Process.GetCurrentProcess().Handle, GR_USEROBJECTS);
        }

        #endregion

        #region Shown

        /// <summary>
        /// 表示直後: 前回位置への配置、起動時モニタ (グループ／シーケンス) または前回の再生状態の復元
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm_Shown()");
            try
            {
                // Layout is suspended while position and state change, so the window is laid out
                // once.
                this.SuspendLayout();
                // 前回の位置 (ディスプレイ外なら主ディスプレイの左上)
                this.Location = MaintenanceData.Instance.MainFormWindowPoint;
                // If the saved point puts the window off every display, it moves to (0, 0).
                if (!WindowInfo.CheckWindowInDisplay(this.Handle))
                {
                    this.Location = new Point(0, 0);
                }
                // The normal bounds are recorded before the saved state, possibly maximized, is
                // applied. FormClosed can then save normal bounds even if the form is closed while
                // maximized.
                _mainFormSaveLocation = this.Location;
                _mainFormSaveSize = this.Size;
                this.WindowState = MaintenanceData.Instance.MainFormWindowState;
                this.ResumeLayout();

                DisplayPartialHddPanel();
                // Once the window has its final size, the live IP windows are fitted again.
                liveMainFormIP_resize();
                this.Refresh();

                // Restoring the remote state needs the saved HsMode of 1 plus an HSMode or
                // RemoteReset constant of 1. Saved full screen with play state 1 resumes a
                // sequence; otherwise the cameras are restored and play states 2 and 3 jump by
                // date with false and true.
                if ((1 == MaintenanceData.Instance.HsMode) && ((1 == ConstantManager.Instance.GetAsInt("HSMode")) || (1 == ConstantManager.Instance.GetAsInt("RemoteReset"))))
                {
                    // リモート制御稼動モード: 前回の状態を復元
                    if (MaintenanceData.Instance.HsOpeFullScreenState && MaintenanceData.Instance.HsOpePlayState == 1)
                    {
                        _startMonitorStatus = 1;
                        _startSequenceSeq = MaintenanceData.Instance.HsOpeSequenceNumber;
                        StartMonitorSequence();
                    }
                    else
                    {
                        // The date jump is tried only when restoring the cameras succeeded.
                        if (StartMonitorCameraHsMode())
                        {
                            if (MaintenanceData.Instance.HsOpePlayState == 2)
                            {
                                StartGotoDateHsMode(false);
                            }
                            else if (MaintenanceData.Instance.HsOpePlayState == 3)
                            {
                                StartGotoDateHsMode(true);
                            }
                        }
                        if (MaintenanceData.Instance.HsOpeFullScreenState)
                        {
                            this.mnuFullScreen_Click(null, null);
                        }
                    }
                }
                else
                {
                    // Status 0 starts the group, 1 starts the sequence, and any other value starts
                    // neither.
                    if (_startMonitorStatus == 0)
                    {
                        // 起動時グループ
                        StartMonitorGroup();
                    }
                    else if (_startMonitorStatus == 1)
                    {
                        // 起動時シーケンス
                        StartMonitorSequence();
                    }
                    // Full screen opens when the start is not a sequence, or when it is a sequence
                    // that has not already opened the full-screen form.
                    if (SettingData.Instance.StartScreenMode == SettingData.StartScreenModeType.FullScreenStart
                        && ((_startMonitorStatus != 1) || (_fullScreenForm == null)))
                    {
                        mnuFullScreen_Click(null, null);
                    }
                }
                Cursor = Cursors.Default;
                this.lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " + GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);
            }
            catch
            {
                // The cursor is reset before rethrowing, so the error still surfaces.
                Cursor = Cursors.Default;
                throw;
            }

            // Runs after the try, once the start monitor has set _areaMode.
            imageArea_AreaModeChange(_areaMode);

            // 前回開いていた地図・顔照合画面
            if (MaintenanceData.Instance.MapFormWindowVisible)
            {
                mnuMapForm_Click(null, null);
            }
            if (MaintenanceData.Instance.FSMonitorVisible && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
            {
                FM_Show();
            }

            // フォトプリント: 前回の静止画を削除
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PhotoPrint))
            {
                // Still images are cleared at start, and again at the end of FormClosed.
                DeleteImageFilesInSavePath();
            }

            // リモート制御: 停止要求を受けるオブジェクトを登録する (MainForm と同じ)
            if ((1 == ConstantManager.Instance.GetAsInt("HSMode")) || (1 == ConstantManager.Instance.GetAsInt("RemoteReset")))
            {
                // Registered only under the same constants that enable the remote-state restore.
                SetAsmRemoteObject();
            }
        }

        /// <summary>
        /// リモート制御のオブジェクト (IPC "asmRemote" の "asmMessage") を登録する: 停止要求でリモート停止として閉じる
        /// </summary>
        private void SetAsmRemoteObject()
        {
            // The stop callback sets _hsStopFlag before posting Close, so FormClosed sees the flag
            // and saves the remote state. BeginInvoke sends Close to the UI thread, whatever
            // thread the request arrives on.
            MainForm.RegisterAsmRemoteObject(() => 0, () => { _hsStopFlag = true; this.BeginInvoke(new MethodInvoker(this.Close)); return 0; });
        }

        /// <summary>
        /// 静止画保存先フォルダの中を削除する (フォルダ自体は残す)
        /// </summary>
        private void DeleteImageFilesInSavePath()
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(ConstantManager.Instance.GetAsString("FtpStillPictureSavePath"));
                foreach (FileInfo fileInfo in dirInfo.GetFiles())
                {
                    // Attributes are reset to Normal first, so read-only files can be deleted.
                    fileInfo.Attributes = FileAttributes.Normal;
                    fileInfo.Delete();
                }
                foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories())
                {
                    // Subfolders are deleted with all their contents. The first error stops the
                    // loop and is logged, and the remaining files stay.
                    subDirInfo.Delete(true);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "DeleteImageFilesInSavePath() ex=" + ex.ToString());
            }
        }

        #endregion

        #region Resize

        /// <summary>
        /// フォームサイズ変更: 最小化以外で監視IPの表示領域とポップアップの幅を合わせる
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Skipped while minimized, so the last visible state is kept and the live IP windows
            // are not refitted while nothing is shown.
            if (WindowState != FormWindowState.Minimized)
            {
                _mainFormWindowState = WindowState;
                liveMainFormIP_resize();
                AdjustAlarmMessageFormWidth();
            }
        }

        #endregion

        #region FormClosed

        /// <summary>
        /// 終了処理: 表示状態の保存、子画面・監視IPの終了、通知の受付停止、共有メモリ・Mutex の解放
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm_FormClosed()");

            // Timers are stopped and _procEnding is raised first, so no life check relaunches a
            // live IP that is being closed below.
            if (_autoRebootTimer != null)
            {
                _autoRebootTimer.Stop();
            }
            ipLifeCheckTimer.Enabled = false;
            _procEnding = true;
            tmrStatus.Enabled = false;
            alarmUpdateTimer.Enabled = false;
            tmrExpiration.Enabled = false;
            tmrReset.Enabled = false;
            if (_fullScreenForm != null)
            {
                _fullScreenForm.IPLifeCheckTimerEnableSet(false);
            }

            // リモート制御稼動モードの状態保存
            if ((1 == ConstantManager.Instance.GetAsInt("HSMode")) || 1 == ConstantManager.Instance.GetAsInt("RemoteReset"))
            {
                // The remote state is saved only when the stop came through the remote object. In
                // these modes a normal close leaves earlier saved values as they were; outside
                // them, everything is reset below.
                if (_hsStopFlag)
                {
                    UserInfo userInfo = PermissionController.Instance.LogOnUserInfo;
                    if (userInfo != null)
                    {
                        Lorvolin.Bus.Asx.FW.Exceptions.ExceptionManager.WriteLogOnInfoToRegistry(userInfo.UserId);
                    }
                    MaintenanceData.Instance.HsMode = 1;
                    MaintenanceData.Instance.HsOpeFullScreenState = _flgFullScreenForm;
                    MaintenanceData.Instance.HsOpeSearchRecorderExecute = (_lastSearchRecorderKey != null);
                    MaintenanceData.Instance.HsOpeSearchRecorderKey = (_lastSearchRecorderKey != null) ? _lastSearchRecorderKey : string.Empty;
                    MaintenanceData.Instance.HsOpePlayState = (int)_playState;
                    MaintenanceData.Instance.HsOpeAreaMode = (int)_areaMode;
                    MaintenanceData.Instance.HsOpeSequenceNumber = 0;
                    MaintenanceData.Instance.HsOpeSelectAreaNumber = _selectArea;
                    MaintenanceData.Instance.HsOpeAreaInfo = "";
                    // For example, camera 34 of equipment 12 in area 0 and camera 35 in area 3
                    // give "<0,12,34><3,12,35>". Empty areas are left out.
                    for (int i = 0; i < _areaInfo.Length; i++)
                    {
                        if (_areaInfo[i].imageInfo.cameraID > 0)
                        {
                            MaintenanceData.Instance.HsOpeAreaInfo += "<" + i + "," + _areaInfo[i].imageInfo.equipmentID + "," + _areaInfo[i].imageInfo.cameraID + ">";
                        }
                    }
                    if ((_playState == ImageAreaUC.PlayStateType.Play) || (_playState == ImageAreaUC.PlayStateType.PlaySD))
                    {
                        // The play time is requested from the live IPs just before _playTime is
                        // formatted with SORT_DATE_FORMAT.
                        allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                        MaintenanceData.Instance.HsOpePlayTime = _playTime.LocalTime.ToString(SORT_DATE_FORMAT);
                    }
                    else
                    {
                        MaintenanceData.Instance.HsOpePlayTime = string.Empty;
                    }
                }
            }
            else
            {
                MaintenanceData.Instance.HsMode = 0;
                MaintenanceData.Instance.HsOpeFullScreenState = false;
                MaintenanceData.Instance.HsOpeSearchRecorderExecute = false;
                MaintenanceData.Instance.HsOpeSearchRecorderKey = string.Empty;
                MaintenanceData.Instance.HsOpePlayState = 0;
                MaintenanceData.Instance.HsOpeAreaMode = 0;
                MaintenanceData.Instance.HsOpeSequenceNumber = 0;
                MaintenanceData.Instance.HsOpeSelectAreaNumber = 0;
                MaintenanceData.Instance.HsOpeAreaInfo = string.Empty;
                MaintenanceData.Instance.HsOpePlayTime = string.Empty;
            }

            // 映像補完・POS画面
            if (_ieSelectForm != null)
            {
                // The closed handlers are removed before Close, so their usual handling does not
                // run during shutdown.
                _ieSelectForm.Closed -= new EventHandler(VisibilityEnhancementSelectForm_Closed);
                _ieSelectForm.Close();
            }
            if (_ieForm != null)
            {
                _ieForm.Closed -= new EventHandler(VisibilityEnhancementForm_Closed);
                _ieForm.Close();
            }
            if (_aeSearchForPos != null)
            {
                MaintenanceData.Instance.POS_SearchConditionPanelVisible = _aeSearchForPos.GetSearchGridVisible();
                MaintenanceData.Instance.POS_PlayControlPanelVisible = _aeSearchForPos.GetPlayControlVisible();
                MaintenanceData.Instance.JumpIntervalForPOS = cboJumpIntervalForPOS.SelectedIndex;
                _aeSearchForPos.StopImageArea();
            }

            // 音声抽出解除、全画面終了、全エリア停止
            allIP_SendMessageString(WMP_MAIN_P_REGIST_EXTARACTION_AUDIO, "");
            if (_fullScreenForm != null)
            {
                _fullScreenForm.Close();
            }
            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);

            // 表示状態の保存
            MaintenanceData.Instance.MainFormWindowState = WindowState;
            // When the form is maximized or minimized, the bounds remembered while it was normal
            // are saved instead, so the next start opens at a normal size.
            MaintenanceData.Instance.MainFormWindowPoint = (WindowState == FormWindowState.Normal) ? this.Location : _mainFormSaveLocation;
            MaintenanceData.Instance.MainFormWidth = (WindowState == FormWindowState.Normal) ? this.Width : _mainFormSaveSize.Width;
            MaintenanceData.Instance.MainFormHeight = (WindowState == FormWindowState.Normal) ? this.Height : _mainFormSaveSize.Height;
            MaintenanceData.Instance.InformationBar = mnuStatusIndication.Checked;
            MaintenanceData.Instance.MainFormPanelVisible = mnuControlPanel.Checked;
            // Saved only under the same permission check that Load used when restoring it.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) || PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                MaintenanceData.Instance.MainFormOperationPanelVisible = mnuOperationPanel.Checked;
            }
            MaintenanceData.Instance.CameraSelectDisplayMode = mnuOneDisplayMode.Checked;
            MaintenanceData.Instance.SequenceInterval = cboSequenceInterval.SelectedIndex;
            MaintenanceData.Instance.JumpInterval = cboJumpInterval.SelectedIndex;
            MaintenanceData.Instance.SDJumpInterval = cboSDJumpInterval.SelectedIndex;
            MaintenanceData.Instance.AutoPan = cboAuto.SelectedIndex;
            MaintenanceData.Instance.Aux = cboAux.SelectedIndex;
            MaintenanceData.Instance.Wiper = cboWiper.SelectedIndex;
            MaintenanceData.Instance.MapFormWindowVisible = _flgMapForm;
            MaintenanceData.Instance.OpeFrameDisplay = _avmdFrameValid;
            MaintenanceData.Instance.OpeTraceDisplay = _traceLineValid;
            MaintenanceData.Instance.OpeFaceFrameDisplay = _faceFrameValid;
            MaintenanceData.Instance.OpeEvModeDisplay = _evModeValid;
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_EXTRACTIONAUDIO))
            {
                MaintenanceData.Instance.ExtractionAudioIconMode = _exAudioIconAlwaysDispleayMode;
            }
            if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
            {
                MaintenanceData.Instance.CroppingRectDisplayMode = _croppingRectDisplayMode;
            }
            if (SettingData.Instance.PanelBarFlag)
            {
                MaintenanceData.Instance.ControlPanelCloseFlag = _tlpControlPanelCloseFlg;
                MaintenanceData.Instance.OperationPanelCloseFlag = _tlpOperationPanelCloseFlg;
            }

            // 顔照合画面
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
            {
                // Records whether the face matching screen is open right now, so Shown reopens it
                // next time.
                if (m_frmFm != null && !m_frmFm.IsClose)
                {
                    MaintenanceData.Instance.FSMonitorVisible = true;
                    m_frmFm.Close();
                }
                else
                {
                    MaintenanceData.Instance.FSMonitorVisible = false;
                }
            }
            if (m_frmTlw != null)
            {
                ((System.Windows.Window)m_frmTlw).Close();
                m_frmTlw = null;
            }

            // アラーム表示以外の子画面を閉じる
            for (int i = Application.OpenForms.Count - 1; 0 <= i; i--)
            {
                if (!(Application.OpenForms[i] is AlarmMessageForm_4K) && Application.OpenForms[i] != this)
                {
                    Application.OpenForms[i].Close();
                }
            }

            // 通知の受付停止
            ErrorEventManager.Instance.DisconnectAlarmEventHandler(AlarmEventHandler);
            ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(HardwareErrorEvent2Handler);
            ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(NetworkErrorEventHandler);
            AlarmDeleteEventManager.Instance.DisconnectAlarmDeleteEventHandler(AlarmDeleteEventHandler);
            ReturnEventManager.Instance.DisconnectReturnEventHandler(ReturnEventHandler);
            PcMorRectEditEventManager.Instance.DisconnectGetSnapShotEventHandler(GetSnapShotEventHandler);

            if (_cu950ControllerEventManager != null)
            {
                _cu950ControllerEventManager.Stop();
            }
            // The file converter is killed if it outlasts its wait, while the heatmap is only
            // asked to close.
            StopExternalApplication("FileConversionName", "FileConversionWaitTime", true);
            StopExternalApplication("HeatmapName", "HeatmapWaitTime", false);
            StopBuzzer();

            // 外部装置
            if (m_ExDeviceControl != null && m_ExDeviceSetting != null
                && m_ExDeviceSetting.ExDeviceUse && ConstantManager.Instance.GetAsInt("ExDevice") == 1)
            {
                // Device status is cleared, there is a 100 ms pause, and then the device is
                // terminated.
                m_ExDeviceControl.ExDeviceStatusClear();
                System.Threading.Thread.Sleep(100);
                m_ExDeviceControl.Terminate();
            }
            if (m_ExDeviceInfoModule != null)
            {
                m_ExDeviceInfoModule.Dispose();
            }

            // タイムライン取得の終了
            _tlDataGetThreadManager.EndTimeLineDataThread();
            if (!_systemModel.LocalTLServerEnable)
            {
                _tlDataGetThreadManager.EndTimeLineHelthCheck();
            }

            // 監視IPの終了
            for (int i = 0; i < m_IP; i++)
            {
                // Live IPs are only asked to close through their main window; they are neither
                // killed nor waited for.
                if (appProc[i] != null && !appProc[i].HasExited)
                {
                    appProc[i].CloseMainWindow();
                }
            }

            // 共有メモリ・Mutex の解放
            UnmapViewOfFile(m_memAreaPointer);
            // The view is unmapped and the handle closed after the live IPs were told to close. A
            // process that still holds the mapping keeps the block.
            CloseHandle(m_memAreaHandle);
            if (m_MutexMessage != null) { m_MutexMessage.Close(); }
            if (m_NoticeEventMutex != null) { m_NoticeEventMutex.Close(); }
            if (m_Mutex != null) { m_Mutex.Close(); }
            if (m_NoticeFaceTrackResultMutex != null) { m_NoticeFaceTrackResultMutex.Close(); }
            if (m_NoticeAlarmDeleteMutex != null) { m_NoticeAlarmDeleteMutex.Close(); }
            if (m_IpRebootEventMutex != null) { m_IpRebootEventMutex.Close(); }
            if (_onClickMutex != null) { _onClickMutex.Close(); }

            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PhotoPrint))
            {
                DeleteImageFilesInSavePath();
            }

            // Cleared last, so MainFormInstance turns null only after shutdown has finished.
            _frmMainInstance = null;
        }

        #endregion
    }
}
