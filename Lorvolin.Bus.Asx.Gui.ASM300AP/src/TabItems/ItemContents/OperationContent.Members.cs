/*
 * Embeds the external LIVE_IP video process for the operation tab or one of the live tabs, and
 * ties the tab's device controls to it. The constructor builds one shared OperationContentData,
 * every control around it, and the timers. CreateLiveIP then starts the process under the owning
 * window's handle and gives each control the resulting LiveIpProcessAssistant. On a first start it
 * also fills the toolbar and trees; a reboot only restarts timers. Tab, window and menu events all
 * lead to AdjustLiveIpSize, so the process window follows the image area, and closing a live tab
 * releases the number it claimed in LiveIpIndex.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Animations;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Timer;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// 運用タブ・ライブタブの中身：生成、LIVE_IP の起動、タブからの通知、各コントロールの公開
    /// </summary>
    public partial class OperationContent : Border, IDisposable
    {
        #region 定数

        /// <summary>ステータス取得の間隔（秒）：メイン画面のステータスタイマーと同じ 1 秒</summary>
        private const int STATUS_TIMER_SECONDS = 1;
        /// <summary>ログ一覧更新の間隔（秒）</summary>
        private const int LOG_TIMER_SECONDS = 10;
        /// <summary>IP死活監視の既定の間隔（ミリ秒）：constants の IPCheckCycle で変わる</summary>
        private const int IP_CHECK_CYCLE_DEFAULT = 60 * 1000;

        #endregion

        #region メンバー変数

        /// <summary>タブ番号（0：運用タブ、1～4：ライブタブ）</summary>
        private int _tabGrpId = TAB_GRPID_OPE;
        /// <summary>選択中のグループ（-1：なし）</summary>
        private int _groupSeq = -1;
        /// <summary>選択中のシーケンス（-1：なし）</summary>
        private int _sequenceSeq = -1;
        /// <summary>デバイス操作パネル（左メニュー）Openフラグ</summary>
        private bool _isMenuOpen = true;

        /// <summary>メニューのスライド</summary>
        private EasingFunctionBase _easeClose = new CubicEase() { EasingMode = EasingMode.EaseInOut };
        /// <summary>
        /// The close and open slides use the same cubic in-out curve, but each direction has its
        /// own instance, so one can be changed without touching the other.
        /// </summary>
        private EasingFunctionBase _easeOpen = new CubicEase() { EasingMode = EasingMode.EaseInOut };
        /// <summary>
        /// TimeSpan(days, hours, minutes, seconds, milliseconds) gives 300 ms, the length of both
        /// the open and the close slide of the device panel.
        /// </summary>
        private Duration _duration = new Duration(new TimeSpan(0, 0, 0, 0, 300));

        #endregion

        #region プロパティ

        /// <summary>タブ番号</summary>
        public int TabId
        {
            get { return _tabGrpId; }
        }

        /// <summary>選択中のグループ</summary>
        public int GroupSeq
        {
            get { return _groupSeq; }
        }

        /// <summary>選択中のシーケンス</summary>
        public int SequenceSeq
        {
            get { return _sequenceSeq; }
        }

        /// <summary>タブが選択されているか</summary>
        public bool TabSelected
        {
            get { return _tabSelected; }
        }

        /// <summary>デバイス操作パネルが開いているか</summary>
        public bool IsMenuOpen
        {
            get { return _isMenuOpen; }
        }

        /// <summary>LIVE_IP共通ライブラリ</summary>
        public LiveIpProcessAssistant LiveIPAssist
        {
            get { return _liveIP_Assist; }
        }

        /// <summary>表示コントロール</summary>
        public DisplayControl displayControl
        {
            get { return _displayControl; }
        }

        /// <summary>共通コントロール</summary>
        public CommonControl commonControl
        {
            get { return _commonControl; }
        }

        /// <summary>カメラ操作コントロール</summary>
        public CameraControl cameraControl
        {
            get { return _cameraControl; }
        }

        /// <summary>HDD操作コントロール</summary>
        public HddControl hddControl
        {
            get { return _hddControl; }
        }

        /// <summary>SD操作コントロール</summary>
        public SdControl sdControl
        {
            get { return _sdControl; }
        }

        /// <summary>CU950操作コントロール</summary>
        public CU950Control cu950Control
        {
            get { return _cu950Control; }
        }

        /// <summary>MORコントロール</summary>
        public MORControl morControl
        {
            get { return _morControl; }
        }

        /// <summary>画質調整コントロール</summary>
        public VisibilityEnhancementControl visibilityEnhancementControl
        {
            get { return _visibilityEnhancementControl; }
            // Replacing the instance here changes which object CreateLiveIP later initialises with
            // the assistant, because that method calls Init on whatever this field holds at that
            // time.
            set { _visibilityEnhancementControl = value; }
        }

        /// <summary>異常ログコントロール</summary>
        public AlarmLogControl AlarmLogControl
        {
            get { return _alarmLogControl; }
        }

        /// <summary>ハードエラー障害ログコントロール</summary>
        public HardwareErrorLogControl HardwareErrorLogControl
        {
            get { return _hardwareErrorLogControl; }
        }

        /// <summary>ネットワーク障害ログコントロール</summary>
        public NetworkErrorLogControl NetworkErrorLogControl
        {
            get { return _networkErrorLogControl; }
        }

        /// <summary>ダウンロードコントロール</summary>
        public DownloadCommonControl DownloadCommonControl
        {
            get { return _downloadCommonControl; }
        }

        /// <summary>ステータスタイマー</summary>
        public Lorvolin.Bus.Asx.Gui.ASM300AP.Timer.StatusTimer StatusTimer
        {
            get { return _statusTimer; }
        }

        /// <summary>ログタイマー</summary>
        public Lorvolin.Bus.Asx.Gui.ASM300AP.Timer.LogTimer LogTimer
        {
            get { return _logTimer; }
        }

        /// <summary>POS一覧パネル</summary>
        public PosListControl PosControl
        {
            get { return _posControl; }
        }

        /// <summary>顔照合ウィンドウ</summary>
        public CALRIVEX.control.GUI.ASM300Ap.FromMain.FMWindow FaceMonitor
        {
            get { return _faceMonitor; }
            // The window is only held here; this class neither opens nor closes it.
            set { _faceMonitor = value; }
        }

        /// <summary>顔照合ウィンドウを開く前に選択されていたタブ（-1：なし）</summary>
        public int FmWinPrevTab
        {
            get { return _fmWinPrevTab; }
            set { _fmWinPrevTab = value; }
        }

        /// <summary>PCMOR 枠編集パネル</summary>
        public MORDisplayPart PcMorRectEditControl
        {
            get { return _pcMorRectEditControl; }
        }

        /// <summary>レポート作成画面</summary>
        public ReportEntryForm ReportEntryForm
        {
            get { return _reportEntryForm; }
        }

        /// <summary>静止画保存先のパス（保存ダイアログの初期フォルダ）</summary>
        public string StillPicturePath
        {
            // These path properties read and write fields of the shared OperationContentData, so
            // every control built with the same _commonData sees a new value at once.
            get { return _commonData._saveFileDialogSaveDirectory; }
            set { _commonData._saveFileDialogSaveDirectory = value; }
        }

        /// <summary>ダウンロード先のパス</summary>
        public string DownloadPath
        {
            get { return _commonData._downloadSelectedPath; }
            set { _commonData._downloadSelectedPath = value; }
        }

        /// <summary>グラフ保存先のパス</summary>
        public string GraphPath
        {
            get { return _commonData._graphSelectedPath; }
            set { _commonData._graphSelectedPath = value; }
        }

        /// <summary>SDログ表示画面</summary>
        public SDLogDisplayWindow SdLogDisplayEWindow
        {
            get { return _sdLogDisplayEWindow; }
        }

        /// <summary>SDログ表示画面（ポータルCGI）</summary>
        public SDLogDisplayPortalCGIWindow SdLogDisplayPortalCGIWindow
        {
            get { return _sdLogDisplayPortalCGIWindow; }
        }

        #endregion

        #region 生成

        /// <summary>
        /// コンストラクタ：画面と各コントロールを作る。LIVE_IP はタブが CreateLiveIP で起動する。
        /// </summary>
        public OperationContent()
        {
            InitializeComponent();

            // ログオンユーザーの開始モニタと管理権限
            UserDataModel userData = null;
            // GetUserInfo fills userData by ref. If it is still null afterwards, the start monitor
            // values fall back to 0 and the admin type to General.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);
            int startMonitorStatus = userData != null ? userData.StartMonitorStatus : 0;
            int startGroupSeq = userData != null ? userData.StartMonitorGroup : 0;
            int startSequenceSeq = userData != null ? userData.StartMonitorSequence : 0;
            AdminType adminFlg = userData != null ? (AdminType)userData.AdminFlag : AdminType.General;

            // 共有データは各コントロールより先に作る（コントロールはコンストラクタで参照する）
            _commonData = new OperationContentData();

            // DisplayControl receives the shared data object directly, while CommonControl
            // receives this content and reaches the data through it; both get the same start
            // monitor values.
            _displayControl = new DisplayControl(_commonData, startMonitorStatus, startGroupSeq, startSequenceSeq, adminFlg);
            _commonControl = new CommonControl(this, startMonitorStatus, startGroupSeq, startSequenceSeq, adminFlg);
            _cameraControl = new CameraControl(this, _commonData);
            _hddControl = new HddControl(_commonData);
            _sdControl = new SdControl(_commonData);
            _cu950Control = new CU950Control(this, _commonData);
            _morControl = new MORControl(this, _commonData);
            _visibilityEnhancementControl = new VisibilityEnhancementControl(_commonData);
            _userLevelResourceControl = new UserLevelResourceControl(this);

            // CommonControl is linked to each of these six controls. VisibilityEnhancementControl
            // and UserLevelResourceControl are not passed to it.
            _commonControl.Init(_displayControl);
            _commonControl.Init(_cameraControl);
            _commonControl.Init(_hddControl);
            _commonControl.Init(_cu950Control);
            _commonControl.Init(_sdControl);
            _commonControl.Init(_morControl);

            // The status bar, log and download controls are built after the device controls and
            // take this content as their owner.
            _statusbarCntrol = new StatusbarCntrol(this, _commonData);
            _alarmLogControl = new AlarmLogControl(this);
            _hardwareErrorLogControl = new HardwareErrorLogControl(this);
            _networkErrorLogControl = new NetworkErrorLogControl(this);
            _downloadCommonControl = new DownloadCommonControl(this);
            _equipmentContextMenuControl = new EquipmentContextMenuControl(this);

            // Construction does not start these timers. The reboot branch of CreateLiveIP calls
            // Start on them.
            _statusTimer = new Lorvolin.Bus.Asx.Gui.ASM300AP.Timer.StatusTimer(STATUS_TIMER_SECONDS, this, _commonData);
            _logTimer = new Lorvolin.Bus.Asx.Gui.ASM300AP.Timer.LogTimer(LOG_TIMER_SECONDS, this);

            // The cycle is held in milliseconds. The life-check timer takes seconds, so the
            // default 60000 becomes 60; integer division drops any remainder, so a configured 1500
            // gives 1.
            int ipCheckCycle = IP_CHECK_CYCLE_DEFAULT;
            // The constant is read only when the XML holds an IPCheckCycle entry; otherwise the
            // 60-second default stays.
            if (XmlAssistant.CheckXMLIntDataExist("IPCheckCycle"))
            {
                ipCheckCycle = ConstantManager.Instance.GetAsInt("IPCheckCycle");
            }
            _liveIpLifeCheckTimer = new LiveIpLifeCheckTimer(ipCheckCycle / 1000, this, _commonData);
        }

        #endregion

        #region LIVE_IP 起動

        /// <summary>
        /// LIVE_IP（asm300liveIP）を起動して画面に埋め込み、各コントロールを初期化する。
        /// タブ番号が -1 のライブタブは空いている最初のライブ番号を使う（LiveIpIndex）。
        /// </summary>
        /// <param name="tabName">タブの種類</param>
        /// <param name="reboot">再起動（IP死活監視から）</param>
        /// <param name="tabId">タブ番号（ライブタブ 1～4、-1：空き番号）</param>
        public void CreateLiveIP(TabNameType tabName, bool reboot, int tabId)
        {
            // スレッドからはメインスレッドで起動する
            if (!this.Dispatcher.CheckAccess())
            {
                // Invoke is synchronous and calls this method again on the UI thread with the same
                // arguments. The return stops the worker thread from going on to touch WPF objects
                // itself.
                this.Dispatcher.Invoke(new DelegateCreateLiveIP(CreateLiveIP), tabName, reboot, tabId);
                return;
            }

            APLog.Print("OperationContent", APLog.LogLevel.DEBUG, "CreateLiveIP() " + tabName + " reboot=" + reboot + " tabId=" + tabId);

            // The tab type is kept so that ItemTabClosing and ItemSettingsChanged can tell the
            // operation tab from a live tab later.
            _tabName = tabName;
            int maxScreen;
            string mainFormName;
            if (tabName == TabNameType.OPE)
            {
                _tabGrpId = TAB_GRPID_OPE;
                maxScreen = RegistryAssistant.Instance.OperationMaxScreenNumber;
                mainFormName = tabName.DisplayName();
            }
            else
            {
                // A tabId below TAB_GRPID_MIM, such as -1, asks for the first free live number.
                // For example, with slots 0 and 1 taken, index 2 is free and tabId becomes
                // TAB_GRPID_MIM + 2.
                if (tabId < TAB_GRPID_MIM)
                {
                    for (int index = 0; index < TAB_GRPID_MAX; index++)
                    {
                        if (!LiveIpIndex[index])
                        {
                            tabId = index + TAB_GRPID_MIM;
                            break;
                        }
                    }
                }
                _tabGrpId = tabId;
                // The slot is marked as in use for this tab. ItemTabClosing clears it again, and
                // that is what lets the search above hand the number out to a later tab.
                LiveIpIndex.Set(_tabGrpId - TAB_GRPID_MIM, true);
                // Each live group id reads its own registry screen count; any id that is not one
                // of the first three live ids uses Live3MaxScreenNumber.
                switch (_tabGrpId)
                {
                    case TAB_GRPID_LIVE_1:
                        maxScreen = RegistryAssistant.Instance.LiveMaxScreenNumber;
                        break;
                    case TAB_GRPID_LIVE_2:
                        maxScreen = RegistryAssistant.Instance.Live1MaxScreenNumber;
                        break;
                    case TAB_GRPID_LIVE_3:
                        maxScreen = RegistryAssistant.Instance.Live2MaxScreenNumber;
                        break;
                    default:
                        maxScreen = RegistryAssistant.Instance.Live3MaxScreenNumber;
                        break;
                }
                // LIVE_IP はフォーム名の後ろの番号をモニタ番号にする（ライブモニター1 → MonitorNo=0）
                mainFormName = tabName.DisplayName() + _tabGrpId;
            }

            // GetWindow returns null while this control is not yet inside a window, so the main
            // window becomes the parent. EnsureHandle creates the HWND if it does not exist yet,
            // so the process always has a parent handle to embed into.
            Window window = Window.GetWindow(this) ?? Application.Current.MainWindow;
            IntPtr parentHandle = new WindowInteropHelper(window).EnsureHandle();

            // A new assistant is created on every call, reboot included, and the controls below
            // are given this new instance.
            _liveIP_Assist = new LiveIpProcessAssistant();
            _liveIP_Assist.CreateLiveIP(parentHandle, maxScreen, mainFormName, _tabGrpId, this, reboot);

            // User and system settings are read again here rather than reused from the
            // constructor, so a reboot sees the current start monitor and timeline settings.
            UserDataModel userData = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);
            SystemSettingModel systemSetting = new SystemSettingModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);

            // Every control is initialised with the reboot flag and the new assistant.
            _displayControl.Init(this, _liveIP_Assist, reboot);
            if (userData != null)
            {
                // These are the same defaults as in the constructor when no user record comes
                // back.
                _commonControl.Init(_liveIP_Assist, reboot, userData.StartMonitorStatus, userData.StartMonitorGroup, userData.StartMonitorSequence, (AdminType)userData.AdminFlag);
            }
            else
            {
                _commonControl.Init(_liveIP_Assist, reboot, 0, 0, 0, AdminType.General);
            }
            _cameraControl.Init(this, _liveIP_Assist, reboot);
            // HddControl also receives the system setting's TimelinePannelDisp value.
            _hddControl.Init(this, _liveIP_Assist, systemSetting.TimelinePannelDisp, reboot);
            _sdControl.Init(this, _liveIP_Assist, reboot);
            _cu950Control.Init(this, _liveIP_Assist, reboot);
            _morControl.Init(this, _liveIP_Assist, reboot);
            _visibilityEnhancementControl.Init(this, _liveIP_Assist, reboot);
            _userLevelResourceControl.Init(this, _liveIP_Assist);

            // The process is positioned after all controls have been initialised and before the
            // trees and toolbar are built.
            AdjustLiveIpSize();

            // A first start builds the toolbar, trees, timeline and start monitor. A reboot keeps
            // that UI and only restarts timers: the operation tab restarts the status and log
            // timers, and a live tab only the status timer, through LiveTabInitialize.
            if (!reboot)
            {
                SetExpanderGroupName(_tabGrpId);
                InitializeToolbar(_tabName, SettingsType.System);
                SetComboBoxItems();
                SetDeviceTree();
                SetGroupTree();
                SetSequenceTree();
                SetDownloadTree();
                InitializeTimeLine();
                SetMenuPanelContentSize();
                SetStartMonitor();
            }
            else
            {
                // 再起動（Reboot）で止めたタイマーを戻す
                if (_tabName == TabNameType.OPE)
                {
                    _statusTimer.Start();
                    _logTimer.Start();
                }
                else
                {
                    LiveTabInitialize(true);
                }
            }
            // The life-check timer is started on both paths.
            _liveIpLifeCheckTimer.Start();
        }

        /// <summary>
        /// ライブタブの初期化：ライブタブはステータスタイマーだけを動かす（ログ一覧は運用タブのみ）
        /// </summary>
        /// <param name="reboot">再起動</param>
        public void LiveTabInitialize(bool reboot)
        {
            APLog.Print("OperationContent", APLog.LogLevel.DEBUG, "LiveTabInitialize() reboot=" + reboot);
            // The reboot value is only written to the log; both cases do the same thing.
            _statusTimer.Start();
        }

        /// <summary>
        /// LIVE_IP の画面を映像エリアの位置と大きさに合わせる
        /// </summary>
        public void AdjustLiveIpSize()
        {
            // Nothing is moved before CreateLiveIP has run or while the assistant holds no process
            // list.
            if (_liveIP_Assist == null || _liveIP_Assist.LiveIP == null)
            {
                return;
            }
            // While the control is detached from any window, for example in the middle of a tab
            // drag, there is nothing to measure against.
            Window window = Window.GetWindow(this);
            if (window == null)
            {
                return;
            }
            int x;
            int y;
            // A negative x or y from the area lookup is treated as having no usable display area,
            // and the processes are left where they are.
            LiveIpProcessAssistant.GetProcessDisplayArea(window, this.ImageAreaGrid, out x, out y);
            if (x < 0 || y < 0)
            {
                return;
            }
            // Every process in the list is moved to the same origin and fitted to ImageAreaGrid.
            foreach (System.Diagnostics.Process process in _liveIP_Assist.LiveIP)
            {
                LiveIpProcessAssistant.SetProcessLocation(process, x, y, this.ImageAreaGrid);
            }
        }

        #endregion

        #region タブからの通知（AsmTabItem）

        /// <summary>
        /// ドラック開始
        /// </summary>
        public void ItemTabDragStarted(bool isSelected)
        {
        }

        /// <summary>
        /// ドラック完了：移った先のウィンドウに LIVE_IP を合わせる
        /// </summary>
        public void ItemTabDragCompleted(bool isSelected)
        {
            // After a drag the tab may belong to a different window, so the position is measured
            // again against the new one.
            AdjustLiveIpSize();
        }

        /// <summary>
        /// 親ウィンドウ位置変更完了時
        /// </summary>
        public void ItemParentMoving()
        {
            AdjustLiveIpSize();
        }

        /// <summary>
        /// 親ウィンドウサイズ変更完了時
        /// </summary>
        public void ItemParentSizing()
        {
            AdjustLiveIpSize();
        }

        /// <summary>
        /// 親ウィンドウサイズ変更時
        /// </summary>
        public void ItemParentScaling(Double scale)
        {
            AdjustLiveIpSize();
        }

        /// <summary>
        /// 親ウィンドウクローズ時：LIVE_IP を終わらせる
        /// </summary>
        public void ItemParentClosing()
        {
            // This only ends the child process. Unlike ItemTabClosing, it keeps the event handlers
            // and the live number.
            TerminateChildControl();
        }

        /// <summary>
        /// タブアイテム終了時：LIVE_IP を終わらせ、ライブ番号を空ける
        /// </summary>
        public void ItemTabClosing()
        {
            // The order is: end the process, disconnect the CommonControl handlers, then free the
            // live slot. The slot is freed only for a live tab with an id of at least
            // TAB_GRPID_MIM, so the operation tab never touches LiveIpIndex.
            TerminateChildControl();
            _commonControl.DisconnectEventHandlers();
            if (_tabName == TabNameType.LIVE && _tabGrpId >= TAB_GRPID_MIM)
            {
                LiveIpIndex.Set(_tabGrpId - TAB_GRPID_MIM, false);
            }
        }

        /// <summary>
        /// 設定情報変更時処理
        /// </summary>
        public void ItemSettingsChanged(SettingsType type)
        {
            APLog.Print("OperationContent", APLog.LogLevel.DEBUG, "ItemSettingsChanged() " + type);
            // Each settings type rebuilds only what depends on it. System resets LIVE_IP with the
            // registry screen count and then the toolbar, Device rebuilds both the device and
            // download trees, and types not listed here are ignored.
            switch (type)
            {
                case SettingsType.System:
                    if (_tabName == TabNameType.OPE)
                    {
                        ResetLiveIpForOpe(RegistryAssistant.Instance.OperationMaxScreenNumber);
                    }
                    else
                    {
                        ResetLiveIpForLive(RegistryAssistant.Instance.LiveMaxScreenNumber);
                    }
                    InitializeToolbar(_tabName, type);
                    break;
                case SettingsType.Device:
                    SetDeviceTree();
                    SetDownloadTree();
                    break;
                case SettingsType.Group:
                    SetGroupTree();
                    break;
                case SettingsType.Sequence:
                    SetSequenceTree();
                    break;
                case SettingsType.Pos:
                case SettingsType.Decoder:
                    InitializeToolbar(_tabName, type);
                    break;
                // These two cases pass child-process requests on to the reboot and terminate
                // routines.
                case SettingsType.RebootChild:
                    RebootChildControl();
                    break;
                case SettingsType.TerminateChild:
                    TerminateChildControl();
                    break;
            }
        }

        /// <summary>
        /// タブ選択変更（選択・選択解除の両方で呼ばれる）
        /// </summary>
        public void ItemTabSelectedChange(object sender, RoutedEventArgs e)
        {
            TabItem tabItem = sender as TabItem;
            // A sender that is not a TabItem counts as not selected.
            _tabSelected = tabItem != null && tabItem.IsSelected;
        }

        #endregion

        #region パネル操作

        /// <summary>
        /// デバイス操作パネル（左メニュー）を開く・閉じる
        /// </summary>
        /// <param name="isOpen">true：開く、false：閉じる</param>
        public void SetMenuPanelState(bool isOpen)
        {
            // 区切り線のクリック処理が反転させるため、逆の値を入れて呼ぶ
            _isMenuOpen = !isOpen;
            // The click handler flips _isMenuOpen and does not read its arguments, so it is called
            // with nulls. For example, isOpen = true sets the flag to false, the handler sees a
            // closed menu, opens it and sets the flag back to true.
            MenuSepalator_MouseLeftButtonDown(null, null);
        }

        /// <summary>
        /// 操作パネル（カメラ・HDD・SD）を開く・閉じる
        /// </summary>
        /// <param name="isOpen">true：開く、false：閉じる</param>
        public void SetControlPanelState(bool isOpen)
        {
            // Collapsed removes the panel from layout rather than just hiding it, so the space
            // goes to the neighbouring columns.
            ControlPanelArea.Visibility = isOpen ? Visibility.Visible : Visibility.Collapsed;
            ControlSepalator.ChangeAllow(isOpen);
        }

        /// <summary>
        /// メニュー区切り線のクリック：デバイス操作パネルをスライドで開閉する
        /// </summary>
        private void MenuSepalator_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each click builds a new animation, so the Completed handler attached below is
            // subscribed once per animation.
            GridLengthAnimation animation = new GridLengthAnimation();

            if (_isMenuOpen)
            {
                //メニューを閉じる
                _isMenuOpen = false;
                // Closing starts from the column's current Width value and ends at 0.
                _fromMenuWidth = MenuPanel.Width;
                _toMenuWidth = new GridLength(0);
                animation.EasingFunction = _easeClose;
            }
            else
            {
                //メニューを開く
                _isMenuOpen = true;
                // Opening starts from the rendered width, 0 after a close, and always ends at
                // MaxWidth, whatever width the panel had before it was closed.
                _fromMenuWidth = new GridLength(MenuPanel.ActualWidth);
                _toMenuWidth = new GridLength(MenuPanel.MaxWidth);
                animation.EasingFunction = _easeOpen;
            }
            //重複してクリック出来ないようにする
            MenuSepalator.IsHitTestVisible = false;
            animation.Completed += new EventHandler(MenuAnimation_Completed);
            animation.Duration = _duration;
            // HoldEnd keeps the final width showing until the Completed handler removes the
            // animation.
            animation.FillBehavior = FillBehavior.HoldEnd;
            animation.From = _fromMenuWidth;
            animation.To = _toMenuWidth;
            MenuPanel.BeginAnimation(ColumnDefinition.WidthProperty, animation);
        }

        /// <summary>
        /// デバイス操作パネルのスライド終了：最後の幅を入れ、LIVE_IP を新しい映像エリアに合わせる
        /// </summary>
        private void MenuAnimation_Completed(object sender, EventArgs e)
        {
            // Removing the animation with null is needed before setting Width; otherwise the held
            // animated value would keep masking the local value.
            MenuPanel.BeginAnimation(ColumnDefinition.WidthProperty, null);
            MenuPanel.Width = _toMenuWidth;
            // The separator is given the state the slide ended in.
            MenuSepalator.ChangeAllow(_isMenuOpen);
            MenuSepalator.IsHitTestVisible = true;
            // The image area's width changed with the menu, so the process is moved and resized
            // once the slide has finished.
            AdjustLiveIpSize();
        }

        /// <summary>
        /// マイク設定ボタン（タイムラインのセットアップAも）：マイク設定パネルを開閉する
        /// </summary>
        private void MicSetupButton_Click(object sender, RoutedEventArgs e)
        {
            // A single flag drives the visibility, so every call toggles the panel between Visible
            // and Collapsed.
            _isMicSettingOpen = !_isMicSettingOpen;
            MicSettingGrid.Visibility = _isMicSettingOpen ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// マイク設定パネルを閉じる（開いているときだけ）
        /// </summary>
        public void MicSetupPanelClose(object sender, RoutedEventArgs e)
        {
            // The close goes through the toggle only when the panel is open, so calling it while
            // closed never opens the panel.
            if (_isMicSettingOpen)
            {
                MicSetupButton_Click(sender, e);
            }
        }

        /// <summary>
        /// メイン画面の全画面表示を切り替える
        /// </summary>
        public void SetMasterWindowFullScreen(bool isFullScreen)
        {
            ((MasterWindow)Application.Current.MainWindow).IsFullscreenMode = isFullScreen;
        }

        #endregion

        #region ツリー操作

        /// <summary>
        /// グループ選択：グループのライブを開始する
        /// </summary>
        private void GroupListBoxItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks from any other element type, or from an item without group info, are ignored.
            GroupTreeViewItem item = sender as GroupTreeViewItem;
            if (item == null || item.GroupInfo == null)
            {
                return;
            }
            // Group and sequence selection exclude each other: picking a group clears the sequence
            // to -1, and the sequence handler does the reverse. GroupSeq and SequenceSeq expose
            // the result.
            _groupStatus = true;
            _sequenceStatus = false;
            _sequenceSeq = -1;
            _groupSeq = item.GroupInfo.GroupSeq;
            // The group is started through CU950Control, with an empty string as the second
            // argument.
            _cu950Control.GroupSelect(item.GroupInfo, string.Empty);
        }

        /// <summary>
        /// シーケンス選択：シーケンスを開始する（間隔は最後に選んだシーケンス間隔）
        /// </summary>
        private void SequenceListBoxItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SequenceTreeViewItem item = sender as SequenceTreeViewItem;
            if (item == null || item.SequenceInfo == null)
            {
                return;
            }
            _groupStatus = false;
            _sequenceStatus = true;
            _groupSeq = -1;
            _sequenceSeq = item.SequenceInfo.SequenceSeq;
            // The interval comes from the registry operation data, so it is the one most recently
            // stored there.
            _displayControl.StartSequence(item.SequenceInfo, RegistryAssistant.Instance.OpeData.SequenceInterval);
        }

        /// <summary>
        /// ダウンロード対象のチェック変更：ダウンロードボタンの状態を更新する
        /// </summary>
        private void DownloadTreeViewItem_CheckChanged(object sender, RoutedEventArgs e)
        {
            // Any check change calls SetDownloadEnabled(true), whether an item was checked or
            // unchecked.
            SetDownloadEnabled(true);
        }

        #endregion

        #region LIVE_IP からの通知

        /// <summary>
        /// 【WCF⇒画面】ネットワーク障害通知 コールバック関数
        /// </summary>
        public void ClNetworkErrorNtyEvent(ClNetworkErrorNtyData data, ClNetworkErrorNtyData.NetworkErrorType type)
        {
            // Exceptions are logged and not rethrown, so a failure here does not go back into the
            // WCF callback that called this method.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClNetworkErrorNtyEvent() ");
                // The raw notification is turned into event args: networkErrorInfo is cast to
                // NetworkErrorStatus, and the occurrence time is built from occurTime, timeZone
                // and the summer-time flag.
                NetworkErrorEventArgs nee = new NetworkErrorEventArgs(data.equipmentID, data.cameraId, data.messageID,
                    (NetworkErrorStatus)data.networkErrorInfo, new AsDateTime(data.occurTime, data.timeZone, data.summertime), data.appExeState);
                NetworkErrorEventHandlerLive(nee);
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClNetworkErrorNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// 【WCF⇒画面】動体検知枠表示通知：1 実行枠、2 判定枠、0 非表示
        /// </summary>
        public void ClAVMDFrameVisibleNtyEvent(ClAVMDFrameVisibleNtyData data)
        {
            APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClAVMDFrameVisibleNtyEvent() " + data.Param);
            // Param 1 checks only the first frame item and Param 2 only the second; 0 or any other
            // value leaves both unchecked.
            _mnuAvmdFrame_Checked = data.Param == 1;
            _mnuAvmdFrame2_Checked = data.Param == 2;
        }

        #endregion
    }

    /// <summary>
    /// 再生モード（OperationContentData._playMode）: the play started from an outside request, by the
    /// one-stroke play, and from the play tab; MORControl tests the same three values (2, 3, 4).
    /// </summary>
    public enum ViewMode
    {
        /// <summary>
        /// The members have fixed values. There is no member for 0 or 1, so casting such a number
        /// gives a ViewMode value that has no name here.
        /// </summary>
        Archive = 2,
        HotKey = 3,
        PlayBack = 4,
    }
}
