/*
 * Runs one display's live-only monitor. At load it starts a separate live IP process and reparents
 * that process's window into the form. From then on, menu choices, timers and state changes are
 * turned into window messages and WM_COPYDATA strings sent to that window. _monitaStateType moves
 * between nothing, group, sequence and alarm display through ChangeMonitaState and the menu
 * handlers, and each of these lays out cameras through ShowCameras. The group and sequence menus
 * are built once from the database, filtered by this display's maximum screen count. Saved
 * geometry and display toggles are restored at load and written back at close, while _startupFlag
 * suppresses operation logging until the first state change in Shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    /// <summary>
    /// ライブ専用モニタ画面: hosts the live IP window of its display (asm200liveIP) and drives it
    /// with window messages; the main application drives this form through LiveMonitorRemoteObject.
    /// </summary>
    public partial class LiveMainForm : Form
    {
        #region 定数
        /// <summary>
        /// Only this category is queried in this file; Load builds the group and sequence menus
        /// only when it is granted.
        /// </summary>
        private const string CATEGORY_TYPE_DEFAULT = "default";
        private const string CATEGORY_TYPE_ALARMLOG = "alarmLog";
        private const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";
        /// <summary>
        /// Resource key of the form name that WriteOperationLog records with every entry.
        /// </summary>
        private const string OPELOG_FORM_LIVE = "OPE_LOG_FORMNAME_LIVEMAIN";
        /// <summary>ライブIPウィンドウのプログラム</summary>
        private const string LIVEIPEXE_NAME = "asm200liveIP.exe";
        /// <summary>共有メモリ: 64レコード x 12バイト</summary>
        private const int SHARED_MEMORY_SIZE = 768;

        // メッセージ (values of the live IP window's table)
        public const int WM_CLOSE = 0x0010;
        public const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// Every WM_MONI_P and WM_MAIN_P value below is this base plus an offset, so changing the
        /// base shifts all of them together.
        /// </summary>
        public const int WM_USER_LIVE_PARENT = 0x0800;
        public const int WM_MONI_P_SEQUENCE_PAUSE = WM_USER_LIVE_PARENT + 3;
        public const int WM_MONI_P_GROUP_CHECK = WM_USER_LIVE_PARENT + 4;
        public const int WM_MONI_P_CAMERA_CHECK = WM_USER_LIVE_PARENT + 5;
        public const int WM_MONI_P_AVMDFLAME_CHECK = WM_USER_LIVE_PARENT + 6;
        public const int WM_MONI_P_AVMDTRACE_CHECK = WM_USER_LIVE_PARENT + 7;
        public const int WM_MONI_P_ALARM_RESET = WM_USER_LIVE_PARENT + 8;
        public const int WM_MONI_P_FULLSCREEN = WM_USER_LIVE_PARENT + 9;
        public const int WM_MONI_P_VIDEO_OFF = WM_USER_LIVE_PARENT + 10;
        public const int WM_MONI_P_FACEFLAME_CHECK = WM_USER_LIVE_PARENT + 11;
        public const int WM_MONI_P_EVMODE_CHECK = WM_USER_LIVE_PARENT + 13;
        public const int WM_MONI_P_CAMERA_LAYOUT = WM_USER_LIVE_PARENT + 20;
        public const int WM_MONI_P_ALARM_AUTO_RET = WM_USER_LIVE_PARENT + 22;
        public const int WM_MONI_P_DEL_AND_RESTART = WM_USER_LIVE_PARENT + 23;
        public const int WM_MONI_P_RESTART_NOGOOD = WM_USER_LIVE_PARENT + 24;
        public const int WM_MONI_P_STOP_ALL_AREA = WM_USER_LIVE_PARENT + 25;
        public const int WM_MONI_P_ALARM_LINKAGE = WM_USER_LIVE_PARENT + 26;
        public const int WM_MAIN_P_AREA_REFLESH = WM_USER_LIVE_PARENT + 86;
        public const int WM_MAIN_P_AREA_IMAGEOFF = WM_USER_LIVE_PARENT + 87;
        public const int WM_MAIN_P_FISHEYE_RECEIVE_CHANGE = WM_USER_LIVE_PARENT + 104;
        // WM_COPYDATA の種別 (wParam)
        public const int WMP_ALARM_LIVE = 1;
        public const int WMP_MONI_P_STOP_AREA = 65;
        /// <summary>他のライブ専用モニタへ: アラーム表示順位</summary>
        public const int WMP_MONI_P_NUMBERING = 200;
        /// <summary>他のライブ専用モニタへ: アラームカメラの表示 ("返信先,エリア,機器ID,カメラID,メッセージ")</summary>
        public const int WMP_MONI_P_DISPLAY_CAMERA = 201;
        #endregion

        #region コントロール (InitializeComponent が作る)
        /// <summary>
        /// Designer container that owns the timers and other components; Dispose releases it with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip mnuLiveMainPopUp;
        private System.Windows.Forms.ToolStripMenuItem mnuGroupChangToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuSequenceChangToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuSequenceStartStopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuInfomationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuInfomationGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuInfomationCameraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuFaceFrame;
        private System.Windows.Forms.ToolStripMenuItem mnuEvMode;
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdFrame;
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdFrame2;
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdTraceLine;
        private System.Windows.Forms.ToolStripMenuItem mnuAlarmModeCancelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAllScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAllScreenClearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuEndToolStripMenuItem;
        private System.Windows.Forms.Panel pnlInfomation;
        private System.Windows.Forms.PictureBox picSecState;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.Timer tmrSequence;
        private System.Windows.Forms.Timer tmrAlarm;
        private System.Windows.Forms.Timer tmrReset;
        private System.Windows.Forms.Timer tmrAlarmLiveRefreshWait;
        private System.Windows.Forms.PictureBox picDummyScreen;
        private System.Windows.Forms.Timer msgAllClearTimer;
        private System.Windows.Forms.Timer msgGroupChangeTimer;
        private Lorvolin.Bus.Asx.FW.Account.UIPermissionController uiPermissionController1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region フィールド
        /// <summary>このモニタのMutex名 (Program が設定)</summary>
        public string mutexName = "";
        /// <summary>表示番号 (0-3)</summary>
        private int _monitorNo;
        /// <summary>起動中はアラームを受け付けない</summary>
        private bool _startupFlag = true;
        private SystemSettingModel _systemSettingModel;
        private int _liveMaxScreenNumber;
        /// <summary>
        /// Current display state. ChangeMonitaState also switches menu visibility and timers, but
        /// several handlers assign it directly without those side effects.
        /// </summary>
        private MonitaStateType _monitaStateType = MonitaStateType.NothingState;
        private MonitaStateType _prevMonitaState = MonitaStateType.NothingState;
        /// <summary>
        /// Last state other than Minimized. It is saved at close so a form closed while minimized
        /// reopens normal or maximized.
        /// </summary>
        private FormWindowState _liveFormWindowState = FormWindowState.Normal;
        /// <summary>
        /// Its integer value is the first field of every WMP_ALARM_LIVE string that ShowCameras
        /// sends.
        /// </summary>
        private ImageAreaUC.AreaModeType iaAreaMode = ImageAreaUC.AreaModeType.TypeOne;
        private int iaSelectPositon;
        private ScreenComponent _screenComponent;
        private bool _alarmLinkageFlg;
        /// <summary>
        /// When true, ShowCameras appends _alarmMsg to each camera string, and a group click keeps
        /// the form in AlarmState.
        /// </summary>
        private bool _alarmLinkageMsgFlg;
        private string _alarmMsg = "";
        /// <summary>ライブ専用モニタ(表示0-3)のウィンドウ</summary>
        private IntPtr[] liveAppWin = new IntPtr[4];
        /// <summary>
        /// Per-display ranks, zeroed together with _alarmDispRank when tmrReset fires.
        /// </summary>
        private int[] _alarmDispRankArray = new int[4];
        private int _alarmDispRank;
        private int _alarmTimerCount;
        private int _displayedLastAreaNo;
        private bool _renumberFlg;
        /// <summary>
        /// A non-empty list keeps the all-clear menu enabled; it is cleared whenever the display
        /// returns to a normal state or is cleared.
        /// </summary>
        private List<int> alarmCameraIDList = new List<int>();
        private List<int> alarmCameraAllIDList = new List<int>();
        /// <summary>ライブIPウィンドウ</summary>
        private IntPtr[] appWin = new IntPtr[1];
        /// <summary>
        /// Parallel to appWin: slot idx holds the process whose main window is appWin[idx]; both
        /// stay null or Zero if the start failed.
        /// </summary>
        private Process[] appProc = new Process[1];
        /// <summary>
        /// Built from the same DisplayName as the mapping, so every process using this display's
        /// shared memory opens the same named mutex; m_LiveSeqMutex is unnamed and therefore local
        /// to this process.
        /// </summary>
        private Mutex m_Mutex;
        private Mutex m_LiveSeqMutex;
        private MemoryMappedFile m_memArea;
        private MemoryMappedViewAccessor m_memAreaView;
        /// <summary>
        /// Raw address of the mapped view, acquired once in the constructor and kept for the life
        /// of the view.
        /// </summary>
        private IntPtr m_memAreaPointer = IntPtr.Zero;
        /// <summary>
        /// Sequence being cycled. Null stops the sequence timer on its next tick and disables
        /// pause/resume.
        /// </summary>
        private SequenceListMenuItem _sequenceListMenuItem;
        /// <summary>
        /// Index into the current sequence's banks, wrapped by tmrSequence_Tick.
        /// </summary>
        private int _sequenceBankNo;
        /// <summary>
        /// Source of the localized menu texts used for the pause/resume caption and the empty-menu
        /// placeholder.
        /// </summary>
        private ResourceManager LocRM = new ResourceManager(
            "Lorvolin.Bus.Asx.Gui.MainAP.StringResources.LiveMonitorString", typeof(LiveMainForm).Assembly);
        #endregion

        #region Win32
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int cx, int cy, bool repaint);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// Index passed to SetWindowLong to replace a window's style bits.
        /// </summary>
        private const int GWL_STYLE = -16;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="displayNumber">表示番号 (0-3)</param>
        public LiveMainForm(int displayNumber)
        {
            InitializeComponent();

            _monitorNo = displayNumber;
            // Published so LiveMonitorRemoteObject can reach this form; FormClosed clears it
            // again.
            LiveMonitorRemoteObject.MainForm = this;

            // A nonzero result means failure, and throwing here aborts construction before any
            // shared memory is opened.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref _systemSettingModel) != 0)
            {
                throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
            }
            // Displays 1-3 read their own maximum. Display 0 and any other number use
            // LiveMaxScreenNumber; for example, displayNumber 2 takes Live2MaxScreenNumber.
            switch (_monitorNo)
            {
                case 1:
                    _liveMaxScreenNumber = SettingData.Instance.Live1MaxScreenNumber;
                    break;
                case 2:
                    _liveMaxScreenNumber = SettingData.Instance.Live2MaxScreenNumber;
                    break;
                case 3:
                    _liveMaxScreenNumber = SettingData.Instance.Live3MaxScreenNumber;
                    break;
                default:
                    _liveMaxScreenNumber = SettingData.Instance.LiveMaxScreenNumber;
                    break;
            }
            // ShowCameras asks this component for the area numbers of each layout.
            _screenComponent = new ScreenComponent(_liveMaxScreenNumber);

            // 共有メモリ (ライブIPウィンドウと機器ごとの再接続フラグを共有する) とそのMutex
            SharedMemoryName memName = (SharedMemoryName)((int)SharedMemoryName.LiveSharedMem + _monitorNo);
            // The shared-memory enum member is offset by the display number, so displays 0-3 each
            // get distinct mapping and mutex names.
            m_Mutex = new Mutex(false, memName.DisplayName() + "Mutex");
            m_LiveSeqMutex = new Mutex(false);
            // CreateOrOpen attaches to the mapping if another process already created it under
            // this name, otherwise it creates it. The view spans the whole SHARED_MEMORY_SIZE
            // bytes.
            m_memArea = MemoryMappedFile.CreateOrOpen(memName.DisplayName(), SHARED_MEMORY_SIZE);
            m_memAreaView = m_memArea.CreateViewAccessor(0, SHARED_MEMORY_SIZE);
            unsafe
            {
                byte* pointer = null;
                // The acquired pointer is kept in m_memAreaPointer for direct access to the view.
                m_memAreaView.SafeMemoryMappedViewHandle.AcquirePointer(ref pointer);
                m_memAreaPointer = (IntPtr)pointer;
            }

            // Detached in FormClosed so the singleton does not keep calling into a closed form.
            ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(NetworkErrorEvent);
            ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(HardwareErrorEvent);
        }

        #region フォームイベント
        private void LiveMainForm_Load(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMonitor.LiveMainForm_Load()");

            // Appends the one-based display number, for example "(1)" for display 0.
            // FindLiveMonitor depends on this suffix to locate the other displays' forms.
            this.Text += "(" + (_monitorNo + 1).ToString("d") + ")";

            // 前回の表示状態
            MaintenanceData maintenanceData = MaintenanceData.Instance;
            // Saved geometry is applied only when both dimensions are positive; otherwise the
            // designer's start position stands.
            if (maintenanceData.LiveMonitorSize.Width > 0 && maintenanceData.LiveMonitorSize.Height > 0)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = maintenanceData.LiveMonitorLocation;
                this.Size = maintenanceData.LiveMonitorSize;
            }
            this.WindowState = maintenanceData.LiveMonitorWindowState;
            _liveFormWindowState = this.WindowState;
            mnuInfomationGroupToolStripMenuItem.Checked = maintenanceData.InfomationGroupBar;
            mnuInfomationCameraToolStripMenuItem.Checked = maintenanceData.InfomationCameraBar;
            // LiveFrameDisplay 1 checks frame, 2 checks frame2, and any other value checks
            // neither. Their CheckedChanged handlers run now, but WriteOperationLog skips logging
            // because _startupFlag is still true.
            mnuAvmdFrame.Checked = maintenanceData.LiveFrameDisplay == 1;
            mnuAvmdFrame2.Checked = maintenanceData.LiveFrameDisplay == 2;
            mnuAvmdTraceLine.Checked = maintenanceData.LiveTraceDisplay == 1;
            mnuFaceFrame.Checked = maintenanceData.LiveFaceFrameDisplay == 1;
            mnuEvMode.Checked = maintenanceData.LiveEvModeDisplay == 1;
            pnlInfomation.Visible = mnuInfomationGroupToolStripMenuItem.Checked;

            // Without this permission the group and sequence menus stay completely empty, without
            // even the placeholder item.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT))
            {
                SetGroupList();
                SetSequenceList();
            }

            // The live IP windows are started only after the form's title suffix is set, because
            // createIP passes the title on the command line.
            for (int idx = 0; idx < appWin.Length; idx++)
            {
                createIP(idx);
            }
            // Places the new child windows below the information panel.
            liveIP_resize();
        }

        private void LiveMainForm_Shown(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMonitor.LiveMainForm_Shown()");

            // 各表示のライブ専用モニタ (アラーム表示の順位付け先)
            for (int cnt = 0; cnt < liveAppWin.Length; cnt++)
            {
                // This display's own slot uses its own handle. The others are looked up by title
                // and stay Zero if that display is not open yet.
                liveAppWin[cnt] = (cnt == _monitorNo) ? this.Handle : FindLiveMonitor(cnt);
            }

            // 起動時のグループ/シーケンス
            ChangeMonitaState(MonitaStateType.NothingState);
            // Cleared only after the initial selection, so that selection is not logged and alarms
            // are accepted from here on.
            _startupFlag = false;
        }

        private void LiveMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMonitor.LiveMainForm_FormClosed()");

            // Timers are stopped first so no tick sends messages while the form tears down.
            tmrSequence.Enabled = false;
            tmrAlarm.Enabled = false;
            ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(NetworkErrorEvent);
            ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(HardwareErrorEvent);

            MaintenanceData maintenanceData = MaintenanceData.Instance;
            // Uses the last non-minimized state rather than WindowState, so a minimized close is
            // not persisted as minimized.
            maintenanceData.LiveMonitorWindowState = _liveFormWindowState;
            maintenanceData.InfomationGroupBar = mnuInfomationGroupToolStripMenuItem.Checked;
            maintenanceData.InfomationCameraBar = mnuInfomationCameraToolStripMenuItem.Checked;
            // Encodes the frame choice back into the same values that Load reads: 1 for frame, 2
            // for frame2, 0 for neither.
            maintenanceData.LiveFrameDisplay = mnuAvmdFrame.Checked ? 1 : (mnuAvmdFrame2.Checked ? 2 : 0);
            maintenanceData.LiveTraceDisplay = mnuAvmdTraceLine.Checked ? 1 : 0;
            maintenanceData.LiveFaceFrameDisplay = mnuFaceFrame.Checked ? 1 : 0;
            maintenanceData.LiveEvModeDisplay = mnuEvMode.Checked ? 1 : 0;

            // ライブIPウィンドウを閉じる
            allIP_SendMessage(WM_CLOSE, 0, IntPtr.Zero);

            LiveMonitorRemoteObject.MainForm = null;
            // The view is disposed before its mapping file.
            m_memAreaView.Dispose();
            m_memArea.Dispose();
        }

        private void LiveMainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Esc で全画面表示を解除する
            if (e.KeyChar == (char)Keys.Escape && mnuAllScreenToolStripMenuItem.Checked)
            {
                mnuAllScreenToolStripMenuItem.Checked = false;
                mnuAllScreenToolStripMenuItem_Click(mnuAllScreenToolStripMenuItem, EventArgs.Empty);
            }
        }

        private void LiveMainForm_Move(object sender, EventArgs e)
        {
            // Only a Normal-state position is stored, so maximized or minimized coordinates never
            // overwrite the saved location.
            if (this.WindowState == FormWindowState.Normal)
            {
                MaintenanceData.Instance.LiveMonitorLocation = this.Location;
            }
        }

        private void LiveMainForm_Resize(object sender, EventArgs e)
        {
            // 最小化の直前の状態を保持する (アラーム表示後に戻す)
            if (this.WindowState != FormWindowState.Minimized)
            {
                // A minimize keeps the earlier value, which is what FormClosed saves.
                _liveFormWindowState = this.WindowState;
            }
            liveIP_resize();
        }

        private void LiveMainForm_ResizeEnd(object sender, EventArgs e)
        {
            // The size is saved only for Normal, for the same reason as in LiveMainForm_Move.
            if (this.WindowState == FormWindowState.Normal)
            {
                MaintenanceData.Instance.LiveMonitorSize = this.Size;
                MaintenanceData.Instance.LiveMonitorLocation = this.Location;
            }
            // Sent after every resize drag so the child windows redraw at the new size.
            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, 0, IntPtr.Zero);
        }
        #endregion

        #region 右クリックメニュー
        private void mnuLiveMainPopUp_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 表示中のカメラがある時だけ全表示解除できる
            mnuAllScreenClearToolStripMenuItem.Enabled = alarmCameraIDList.Count > 0 || _monitaStateType != MonitaStateType.NothingState;
            mnuSequenceStartStopToolStripMenuItem.Enabled = _monitaStateType == MonitaStateType.SequenceState;
            // EVモード中は顔枠・AVMD表示を切り替えない
            mnuFaceFrame.Enabled = !mnuEvMode.Checked;
            mnuAvmdInfo.Enabled = !mnuEvMode.Checked;
        }

        /// <summary>
        /// グループ切替 (メニュー、アラーム連動)
        /// </summary>
        private void mnuGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only GroupListMenuItem senders carry camera data; any other sender is ignored.
            GroupListMenuItem item = sender as GroupListMenuItem;
            if (item == null)
            {
                return;
            }
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMonitor.mnuGroupToolStripMenuItem_Click() GroupSeq=" + item.GroupSeq.ToString("d"));
            WriteOperationLog("OPE_LOG_LIVE_CHANGE_GROUP");

            // A running sequence is stopped so its next tick cannot replace the group just chosen.
            tmrSequence.Enabled = false;
            ClearMenuChecks();
            item.Checked = true;
            // During an alarm with the linkage message on, the state stays AlarmState so the alarm
            // menus remain. In every other case the form enters GroupState.
            if (_monitaStateType != MonitaStateType.AlarmState || !_alarmLinkageMsgFlg)
            {
                _monitaStateType = MonitaStateType.GroupState;
            }
            // Undoes the doubling done in SetGroupList so the label shows a single ampersand.
            lblGroupName.Text = item.Text.Replace("&&", "&");
            ShowCameras(item.ScreenCount, item.EquipmentId, item.CameraId);
        }

        /// <summary>
        /// シーケンス切替
        /// </summary>
        private void mnuSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceListMenuItem item = sender as SequenceListMenuItem;
            // Rejecting an empty bank list keeps the divisor in tmrSequence_Tick above zero.
            if (item == null || item.SeqCameraGroupData == null || item.SeqCameraGroupData.Count == 0)
            {
                return;
            }
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMonitor.mnuSequenceToolStripMenuItem_Click() SequenceSeq=" + item.SequenceSeq.ToString("d"));
            WriteOperationLog("OPE_LOG_LIVE_CHANGE_SEQUENCE");

            ClearMenuChecks();
            item.Checked = true;
            _monitaStateType = MonitaStateType.SequenceState;
            _sequenceListMenuItem = item;
            // A newly chosen sequence always starts from its first bank.
            _sequenceBankNo = 0;
            ShowSequenceBank();
            // Timer.Interval must be positive, so a configured 0 or negative value becomes 1 ms
            // instead of throwing.
            tmrSequence.Interval = Math.Max(1, _systemSettingModel.SequenceInterval);
            tmrSequence.Enabled = true;
            mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
        }

        private void mnuSequenceStartStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_sequenceListMenuItem == null)
            {
                return;
            }
            // 一時停止 / 再開
            tmrSequence.Enabled = !tmrSequence.Enabled;
            mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString(tmrSequence.Enabled ? "LIV_MNU_SEQUENCESTOP" : "LIV_MNU_SEQUENCERESUMPTION");
            allIP_SendMessage(WM_MONI_P_SEQUENCE_PAUSE, tmrSequence.Enabled ? 0 : 1, IntPtr.Zero);
        }

        private void mnuInfomationGroupToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // Hiding the panel lets liveIP_resize move the child windows up to the top of the
            // client area.
            pnlInfomation.Visible = mnuInfomationGroupToolStripMenuItem.Checked;
            liveIP_resize();
            allIP_SendMessage(WM_MONI_P_GROUP_CHECK, mnuInfomationGroupToolStripMenuItem.Checked ? 1 : 0, IntPtr.Zero);
        }

        private void mnuInfomationGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteOperationLog(mnuInfomationGroupToolStripMenuItem.Checked ? "OPE_LOG_LIVE_INFORMATION_GROUP_ON" : "OPE_LOG_LIVE_INFORMATION_GROUP_OFF");
        }

        private void mnuInfomationCameraToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            allIP_SendMessage(WM_MONI_P_CAMERA_CHECK, mnuInfomationCameraToolStripMenuItem.Checked ? 1 : 0, IntPtr.Zero);
        }

        private void mnuInfomationCameraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteOperationLog(mnuInfomationCameraToolStripMenuItem.Checked ? "OPE_LOG_LIVE_INFORMATION_CAMERA_ON" : "OPE_LOG_LIVE_INFORMATION_CAMERA_OFF");
        }

        private void mnuFaceFrame_CheckedChanged(object sender, EventArgs e)
        {
            allIP_SendMessage(WM_MONI_P_FACEFLAME_CHECK, mnuFaceFrame.Checked ? 1 : 0, IntPtr.Zero);
        }

        private void mnuEvMode_CheckedChanged(object sender, EventArgs e)
        {
            allIP_SendMessage(WM_MONI_P_EVMODE_CHECK, mnuEvMode.Checked ? 1 : 0, IntPtr.Zero);
        }

        private void mnuAvmdFrame_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking frame2 here raises its handler, which sends nothing because frame is
            // already checked. The off message (wParam 0) is sent only when both items end up
            // unchecked.
            if (mnuAvmdFrame.Checked)
            {
                // 枠表示1と2はどちらか一方
                mnuAvmdFrame2.Checked = false;
                allIP_SendMessage(WM_MONI_P_AVMDFLAME_CHECK, 1, IntPtr.Zero);
                WriteOperationLog("OPE_LOG_AVMD_FRAME");
            }
            else if (!mnuAvmdFrame2.Checked)
            {
                allIP_SendMessage(WM_MONI_P_AVMDFLAME_CHECK, 0, IntPtr.Zero);
                WriteOperationLog("OPE_LOG_AVMD_NOT_FRAME");
            }
        }

        private void mnuAvmdFrame2_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the frame handler: frame is unchecked first, and its handler stays silent
            // because frame2 is now checked.
            if (mnuAvmdFrame2.Checked)
            {
                mnuAvmdFrame.Checked = false;
                allIP_SendMessage(WM_MONI_P_AVMDFLAME_CHECK, 2, IntPtr.Zero);
                WriteOperationLog("OPE_LOG_AVMD_FRAME2");
            }
            else if (!mnuAvmdFrame.Checked)
            {
                allIP_SendMessage(WM_MONI_P_AVMDFLAME_CHECK, 0, IntPtr.Zero);
                WriteOperationLog("OPE_LOG_AVMD_NOT_FRAME");
            }
        }

        private void mnuAvmdTraceLine_CheckedChanged(object sender, EventArgs e)
        {
            allIP_SendMessage(WM_MONI_P_AVMDTRACE_CHECK, mnuAvmdTraceLine.Checked ? 1 : 0, IntPtr.Zero);
            WriteOperationLog(mnuAvmdTraceLine.Checked ? "OPE_LOG_AVMD_TRACE" : "OPE_LOG_AVMD_NOT_TRACE");
        }

        /// <summary>
        /// アラームモード解除
        /// </summary>
        private void mnuAlarmModeCancelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteOperationLog("OPE_LOG_LIVE_CANCEL_ALARM");
            // The reset goes to the child windows before ChangeMonitaState switches back to the
            // previously shown group or sequence.
            allIP_SendMessage(WM_MONI_P_ALARM_RESET, 0, IntPtr.Zero);
            ChangeMonitaState(MonitaStateType.NothingState);
            // Linkage mode and its group message are cleared so later group clicks leave
            // AlarmState.
            _alarmLinkageFlg = false;
            AlarmLinkageDataManager.Instance.GrpAlarmMsg = "";
        }

        private void mnuAllScreenToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // 全画面: 枠なし最大化 / 元の表示
            if (mnuAllScreenToolStripMenuItem.Checked)
            {
                // A borderless maximized form covers the whole screen.
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void mnuAllScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteOperationLog(mnuAllScreenToolStripMenuItem.Checked ? "OPE_LOG_LIVE_FULL_SCREEN" : "OPE_LOG_LIVE_FULL_SCREEN_OFF");
            // wParam 1 tells the child windows full screen is on, 0 that it is off.
            allIP_SendMessage(WM_MONI_P_FULLSCREEN, mnuAllScreenToolStripMenuItem.Checked ? 1 : 0, IntPtr.Zero);
        }

        /// <summary>
        /// 全表示解除
        /// </summary>
        private void mnuAllScreenClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tmrSequence.Enabled = false;
            // Clearing the sequence also makes any pending tick stop the timer. Unlike
            // ChangeMonitaState, this does not change menu visibility.
            _sequenceListMenuItem = null;
            ClearMenuChecks();
            lblGroupName.Text = "";
            alarmCameraIDList.Clear();
            allIP_SendMessage(WM_MONI_P_VIDEO_OFF, 0, IntPtr.Zero);
            _monitaStateType = MonitaStateType.NothingState;
        }

        private void mnuEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region タイマ
        /// <summary>
        /// シーケンス送り
        /// </summary>
        private void tmrSequence_Tick(object sender, EventArgs e)
        {
            // The sequence may have been cleared while the timer was pending.
            if (_sequenceListMenuItem == null)
            {
                tmrSequence.Enabled = false;
                return;
            }
            // Wraps around the bank list: with 3 banks, bank 2 is followed by bank 0.
            _sequenceBankNo = (_sequenceBankNo + 1) % _sequenceListMenuItem.SeqCameraGroupData.Count;
            ShowSequenceBank();
        }

        /// <summary>
        /// アラーム自動復帰 (1秒周期)
        /// </summary>
        private void tmrAlarm_Tick(object sender, EventArgs e)
        {
            _alarmTimerCount++;
            // Assuming AutoRetTime uses the same unit as Interval, an Interval of 1000 and an
            // AutoRetTime of 5000 fire on the sixth tick (6000 > 5000). ChangeMonitaState then
            // disables this timer.
            if (_alarmTimerCount * tmrAlarm.Interval > _systemSettingModel.AutoRetTime)
            {
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                ChangeMonitaState(MonitaStateType.NothingState);
                _alarmLinkageFlg = false;
                AlarmLinkageDataManager.Instance.GrpAlarmMsg = "";
            }
        }

        /// <summary>
        /// 表示番号の再設定待ち (順位の付け直し後にライブIPの表示を戻す)
        /// </summary>
        private void tmrReset_Tick(object sender, EventArgs e)
        {
            // One-shot timer: it disables itself before clearing the ranks.
            tmrReset.Enabled = false;
            _alarmDispRank = 0;
            for (int cnt = 0; cnt < _alarmDispRankArray.Length; cnt++)
            {
                _alarmDispRankArray[cnt] = 0;
            }
        }

        private void tmrAlarmLiveRefreshWait_Tick(object sender, EventArgs e)
        {
            // One-shot: it lays out the child windows again and has them refresh once.
            tmrAlarmLiveRefreshWait.Enabled = false;
            liveIP_resize();
            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, 0, IntPtr.Zero);
        }

        /// <summary>
        /// 全表示解除の遅延実行
        /// </summary>
        private void msgAllClearTimer_Tick(object sender, EventArgs e)
        {
            msgAllClearTimer.Enabled = false;
            // Runs the all-clear menu action later from a timer instead of at the point where the
            // timer was started.
            mnuAllScreenClearToolStripMenuItem_Click(mnuAllScreenClearToolStripMenuItem, EventArgs.Empty);
        }

        /// <summary>
        /// グループ切替の遅延実行 (チェック中のグループを表示し直す)
        /// </summary>
        private void msgGroupChangeTimer_Tick(object sender, EventArgs e)
        {
            // One-shot. If no group is checked, nothing is re-shown.
            msgGroupChangeTimer.Enabled = false;
            foreach (ToolStripItem item in mnuGroupChangToolStripMenuItem.DropDownItems)
            {
                GroupListMenuItem group = item as GroupListMenuItem;
                if (group != null && group.Checked)
                {
                    mnuGroupToolStripMenuItem_Click(group, EventArgs.Empty);
                    break;
                }
            }
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// モニタ状態の変更
        /// </summary>
        private void ChangeMonitaState(MonitaStateType monitaStateType)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMonitor.ChageMonitaState() " + monitaStateType.ToString());

            _monitaStateType = monitaStateType;
            // Every state except AlarmState counts as normal. The normal menus and the
            // alarm-cancel item are shown mutually exclusively.
            bool normal = _monitaStateType != MonitaStateType.AlarmState;
            mnuGroupChangToolStripMenuItem.Visible = normal;
            mnuSequenceChangToolStripMenuItem.Visible = normal;
            mnuSequenceStartStopToolStripMenuItem.Visible = normal;
            mnuInfomationToolStripMenuItem.Visible = normal;
            mnuAllScreenClearToolStripMenuItem.Visible = normal;
            mnuAlarmModeCancelToolStripMenuItem.Visible = !normal;

            if (normal)
            {
                tmrAlarm.Enabled = false;
                alarmCameraIDList.Clear();
                // Alarm video is stopped before the previous view is restored.
                allIP_SendMessage(WM_MONI_P_VIDEO_OFF, 0, IntPtr.Zero);

                // 表示していたグループ/シーケンス、無ければ起動時の設定に戻す
                int groupSeq = CheckedGroupSeq();
                int sequenceSeq = (_sequenceListMenuItem != null) ? _sequenceListMenuItem.SequenceSeq : 0;
                // The configured start selection is used only during startup and only when nothing
                // was shown before.
                if (groupSeq == 0 && sequenceSeq == 0 && _startupFlag)
                {
                    StartSeqs(out groupSeq, out sequenceSeq);
                }
                // A group takes precedence over a sequence. Each match calls the menu handler
                // directly, which also sets the state and the checks.
                foreach (ToolStripItem item in mnuGroupChangToolStripMenuItem.DropDownItems)
                {
                    GroupListMenuItem group = item as GroupListMenuItem;
                    if (groupSeq != 0 && group != null && group.GroupSeq == groupSeq)
                    {
                        // wParam 1 reports a return to a group, 2 a return to a sequence, and 0
                        // that nothing is shown.
                        allIP_SendMessage(WM_MONI_P_ALARM_AUTO_RET, 1, IntPtr.Zero);
                        mnuGroupToolStripMenuItem_Click(group, EventArgs.Empty);
                        return;
                    }
                }
                foreach (ToolStripItem item in mnuSequenceChangToolStripMenuItem.DropDownItems)
                {
                    SequenceListMenuItem sequence = item as SequenceListMenuItem;
                    if (sequenceSeq != 0 && sequence != null && sequence.SequenceSeq == sequenceSeq)
                    {
                        allIP_SendMessage(WM_MONI_P_ALARM_AUTO_RET, 2, IntPtr.Zero);
                        mnuSequenceToolStripMenuItem_Click(sequence, EventArgs.Empty);
                        return;
                    }
                }
                allIP_SendMessage(WM_MONI_P_ALARM_AUTO_RET, 0, IntPtr.Zero);
                _monitaStateType = MonitaStateType.NothingState;
                iaSelectPositon = 0;
                iaAreaMode = ImageAreaUC.AreaModeType.TypeOne;
                lblGroupName.Text = "";
            }
            else
            {
                // アラーム表示: シーケンスを止めて設定の画面数で表示する
                tmrSequence.Enabled = false;
                iaSelectPositon = 0;
                _displayedLastAreaNo = 0;
                // AutoLiveScreenCount 103 or 203 counts as 3 screens. If the display's maximum is
                // no greater than that, the maximum is used. Otherwise the 3 becomes 301 for 103
                // or 302 for 203. For example, 103 with a maximum of 16 gives 301, 9 with a
                // maximum of 4 gives 4, and 103 with a maximum of 1 gives 1.
                int screenCount = _systemSettingModel.AutoLiveScreenCount;
                int count = (screenCount == 103 || screenCount == 203) ? 3 : screenCount;
                if (_liveMaxScreenNumber <= count)
                {
                    count = _liveMaxScreenNumber;
                }
                else if (count == 3)
                {
                    count = (screenCount == 103) ? 301 : 302;
                }
                iaAreaMode = ScreenCntToAreaMode(count);
                mnuInfomationCameraToolStripMenuItem.Checked = true;
                lblGroupName.Text = "";
                // An AutoRetTime of 0 turns automatic return off. The tick count restarts for each
                // alarm.
                tmrAlarm.Enabled = _systemSettingModel.AutoRetTime != 0;
                _alarmTimerCount = 0;
            }
        }

        /// <summary>
        /// 起動時に表示するグループ/シーケンス (システム設定の表示ごとの値)
        /// </summary>
        private void StartSeqs(out int groupSeq, out int sequenceSeq)
        {
            // Indexed by display number, so entry 0 belongs to display 0 and entries 1-3 to
            // displays 1-3.
            int[] groups = { _systemSettingModel.StartGroupSeq, _systemSettingModel.StartGroupSeq1, _systemSettingModel.StartGroupSeq2, _systemSettingModel.StartGroupSeq3 };
            int[] sequences = { _systemSettingModel.StartSequenceSeq, _systemSettingModel.StartSequenceSeq1, _systemSettingModel.StartSequenceSeq2, _systemSettingModel.StartSequenceSeq3 };
            // Out-of-range display numbers use display 0's settings.
            int no = (0 <= _monitorNo && _monitorNo < 4) ? _monitorNo : 0;
            groupSeq = groups[no];
            sequenceSeq = sequences[no];
        }

        /// <summary>
        /// Returns the first checked group's number, or 0 when none is checked.
        /// </summary>
        private int CheckedGroupSeq()
        {
            foreach (ToolStripItem item in mnuGroupChangToolStripMenuItem.DropDownItems)
            {
                GroupListMenuItem group = item as GroupListMenuItem;
                if (group != null && group.Checked)
                {
                    return group.GroupSeq;
                }
            }
            return 0;
        }

        /// <summary>
        /// Also unchecks the disabled placeholder, which is a plain ToolStripMenuItem.
        /// </summary>
        private void ClearMenuChecks()
        {
            foreach (ToolStripItem item in mnuGroupChangToolStripMenuItem.DropDownItems)
            {
                (item as ToolStripMenuItem).Checked = false;
            }
            foreach (ToolStripItem item in mnuSequenceChangToolStripMenuItem.DropDownItems)
            {
                (item as ToolStripMenuItem).Checked = false;
            }
        }

        /// <summary>
        /// シーケンスの現在のバンクを表示する
        /// </summary>
        private void ShowSequenceBank()
        {
            // Needs a non-null _sequenceListMenuItem and a bank index inside its list; the callers
            // set or wrap the index first.
            CameraGroupModel bank = _sequenceListMenuItem.SeqCameraGroupData[_sequenceBankNo];
            // The label reads "<sequence name> : <bank group name>".
            lblGroupName.Text = _sequenceListMenuItem.Text.Replace("&&", "&") + " : " + bank.GroupName;
            ShowCameras(bank.ScreenCount,
                bank.CameraGroupData.Select(data => data.EquipmentId).ToArray(),
                bank.CameraGroupData.Select(data => data.CameraId).ToArray());
        }

        /// <summary>
        /// カメラ群をライブIPウィンドウに表示する ("画面モード,エリア,機器ID,カメラID,メッセージ")
        /// </summary>
        private void ShowCameras(int screenCount, int[] equipmentIds, int[] cameraIds)
        {
            // The mode is stored before sending so its integer value leads every camera string
            // below.
            iaAreaMode = ScreenCntToAreaMode(screenCount);
            // All areas are stopped first so cameras from the previous layout do not remain.
            allIP_SendMessage(WM_MONI_P_STOP_ALL_AREA, 0, IntPtr.Zero);
            // wParam is 1 when at least one equipment id is positive, otherwise 0.
            allIP_SendMessage(WM_MONI_P_CAMERA_LAYOUT, equipmentIds.Any(id => id > 0) ? 1 : 0, IntPtr.Zero);

            int[] areaNo = _screenComponent.GetAreaNo(screenCount);
            string message = _alarmLinkageMsgFlg ? _alarmMsg : "";
            // Stops at the shortest of the three arrays, so extra cameras beyond the layout's
            // areas are dropped.
            for (int i = 0; i < equipmentIds.Length && i < cameraIds.Length && i < areaNo.Length; i++)
            {
                // A camera id of 0 marks a slot with no camera, for example one that SetGroupList
                // found unusable, and it is skipped.
                if (cameraIds[i] == 0)
                {
                    continue;
                }
                // For area 2, equipment 5 and camera 3 without a linkage message, this sends
                // "<mode>,2,5,3," with an empty last field.
                allIP_SendMessageString(WMP_ALARM_LIVE, ((int)iaAreaMode).ToString("d") + "," + areaNo[i].ToString("d") + ","
                    + equipmentIds[i].ToString("d") + "," + cameraIds[i].ToString("d") + "," + message);
            }
        }

        /// <summary>
        /// グループ一覧のメニューを作る
        /// </summary>
        private void SetGroupList()
        {
            Collection<CameraGroupModel> cameraGroups = new Collection<CameraGroupModel>();
            // When the call fails or yields null, no groups are added and only the placeholder
            // remains.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref cameraGroups) == 0 && cameraGroups != null)
            {
                foreach (CameraGroupModel group in cameraGroups)
                {
                    // このモニタの画面数を超えるグループ、見られるカメラが無いグループは出さない
                    if (group.ScreenCount > _liveMaxScreenNumber)
                    {
                        continue;
                    }
                    int count = group.CameraGroupData.Count;
                    int[] equipmentId = new int[count];
                    int[] equipmentType = new int[count];
                    string[] equipmentName = new string[count];
                    int[] cameraId = new int[count];
                    int[] cameraCh = new int[count];
                    string[] cameraName = new string[count];
                    // Set only when at least one camera passes the check; groups with none are
                    // left out of the menu.
                    bool usable = false;
                    for (int i = 0; i < count; i++)
                    {
                        CameraGroupDataModel data = group.CameraGroupData[i];
                        // Cameras that fail the check keep zero entries in every array and are
                        // skipped later by ShowCameras.
                        if (CheckUsableEquipmentAndCamera(data.EquipmentId, data.CameraId))
                        {
                            equipmentId[i] = data.EquipmentId;
                            cameraId[i] = data.CameraId;
                            cameraCh[i] = data.ChannelId;
                            cameraName[i] = data.CameraName;
                            usable = true;
                        }
                    }
                    if (!usable)
                    {
                        continue;
                    }
                    GroupListMenuItem item = new GroupListMenuItem(equipmentId, equipmentType, equipmentName, cameraId, cameraCh, cameraName, group.GroupSeq, group.ScreenCount);
                    // The ampersand is doubled so the menu shows it literally instead of as a
                    // mnemonic marker.
                    item.Text = group.GroupName.Replace("&", "&&");
                    item.Click += new EventHandler(mnuGroupToolStripMenuItem_Click);
                    mnuGroupChangToolStripMenuItem.DropDownItems.Add(item);
                }
            }
            // Adds the placeholder only when no group qualified.
            AddNothingItem(mnuGroupChangToolStripMenuItem);
        }

        /// <summary>
        /// シーケンス一覧のメニューを作る
        /// </summary>
        private void SetSequenceList()
        {
            Collection<SequenceListModel> sequences = new Collection<SequenceListModel>();
            if (ASDBRemoteObjectManager.Instance.ASDB.GetSequenceList(ref sequences) == 0 && sequences != null)
            {
                foreach (SequenceListModel sequence in sequences)
                {
                    // Only banks that fit this display are kept; a sequence with no fitting bank
                    // is left out, so every listed sequence has at least one bank.
                    Collection<CameraGroupModel> banks = new Collection<CameraGroupModel>(
                        sequence.SeqCameraGroupData.Where(bank => bank.ScreenCount <= _liveMaxScreenNumber).ToList());
                    if (banks.Count == 0)
                    {
                        continue;
                    }
                    SequenceListMenuItem item = new SequenceListMenuItem(sequence.SequenceSeq, banks);
                    item.Text = sequence.SequenceName.Replace("&", "&&");
                    item.Click += new EventHandler(mnuSequenceToolStripMenuItem_Click);
                    mnuSequenceChangToolStripMenuItem.DropDownItems.Add(item);
                }
            }
            AddNothingItem(mnuSequenceChangToolStripMenuItem);
        }

        private void AddNothingItem(ToolStripMenuItem menu)
        {
            // The disabled placeholder appears only in an empty menu; the lookups elsewhere ignore
            // it because it is not a group or sequence item.
            if (menu.DropDownItems.Count == 0)
            {
                ToolStripMenuItem nothing = new ToolStripMenuItem(LocRM.GetString("LIV_MNU_NOTING"));
                nothing.Enabled = false;
                menu.DropDownItems.Add(nothing);
            }
        }

        /// <summary>
        /// 画面数を表示モードに変換する
        /// </summary>
        private ImageAreaUC.AreaModeType ScreenCntToAreaMode(int screenCnt)
        {
            // Counts without a mapped layout, such as 2 or 3, yield TypeInvalid.
            switch (screenCnt)
            {
                case 1:
                    return ImageAreaUC.AreaModeType.TypeOne;
                case 4:
                    return ImageAreaUC.AreaModeType.TypeFour;
                case 9:
                    return ImageAreaUC.AreaModeType.TypeNine;
                case 16:
                    return ImageAreaUC.AreaModeType.TypeSixteen;
                case 25:
                    return ImageAreaUC.AreaModeType.TypTwentyFive;
                case 36:
                    return ImageAreaUC.AreaModeType.ThirtySix;
                case 49:
                    return ImageAreaUC.AreaModeType.ThirtyNine;
                case 64:
                    return ImageAreaUC.AreaModeType.SixtyFour;
                case 103:
                    return ImageAreaUC.AreaModeType.SEQ103;
                case 203:
                    return ImageAreaUC.AreaModeType.SEQ203;
                case 301:
                    return ImageAreaUC.AreaModeType.PrevImg301;
                case 302:
                    return ImageAreaUC.AreaModeType.PrevImg302;
                default:
                    return ImageAreaUC.AreaModeType.TypeInvalid;
            }
        }

        /// <summary>
        /// 表示モードを画面数に変換する (3画面の型はどれも3)
        /// </summary>
        private int AreaModeToScreenCnt(ImageAreaUC.AreaModeType areaMode)
        {
            // Inverse of ScreenCntToAreaMode, except that all four 3-screen modes return 3,
            // PrevImgPrm02 returns 2, and any unlisted mode returns 0.
            switch (areaMode)
            {
                case ImageAreaUC.AreaModeType.TypeOne:
                    return 1;
                case ImageAreaUC.AreaModeType.PrevImgPrm02:
                    return 2;
                case ImageAreaUC.AreaModeType.SEQ103:
                case ImageAreaUC.AreaModeType.SEQ203:
                case ImageAreaUC.AreaModeType.PrevImg301:
                case ImageAreaUC.AreaModeType.PrevImg302:
                    return 3;
                case ImageAreaUC.AreaModeType.TypeFour:
                    return 4;
                case ImageAreaUC.AreaModeType.TypeNine:
                    return 9;
                case ImageAreaUC.AreaModeType.TypeSixteen:
                    return 16;
                case ImageAreaUC.AreaModeType.TypTwentyFive:
                    return 25;
                case ImageAreaUC.AreaModeType.ThirtySix:
                    return 36;
                case ImageAreaUC.AreaModeType.ThirtyNine:
                    return 49;
                case ImageAreaUC.AreaModeType.SixtyFour:
                    return 64;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 操作履歴 (not while the form restores its saved choices during start-up)
        /// </summary>
        private void WriteOperationLog(string logContents)
        {
            // Skipped while _startupFlag is set, so restoring saved choices at load is not logged.
            if (!_startupFlag)
            {
                OperationLogWriter.Write(logContents, 0, 0, OPELOG_FORM_LIVE);
            }
        }

        private void NetworkErrorEvent(object sender, NetworkErrorEventArgs e)
        {
            NetworkErrorEventHandler(e);
        }

        private void HardwareErrorEvent(object sender, HardwareErrorEventArgs e)
        {
            HardwareErrorEventHandler(e);
        }

        /// <summary>
        /// ライブIPウィンドウを起動してこのフォームに取り込む
        /// </summary>
        private void createIP(int idx)
        {
            try
            {
                // Spaces in the title become "~" so it stays one command-line token; for a title
                // "Live Monitor(1)" on display 0 this passes "MonitorNo=0 Idx=0
                // MainFormName=Live~Monitor(1)".
                string parameter = "MonitorNo=" + _monitorNo.ToString("d") + " Idx=" + idx.ToString("d")
                    + " MainFormName=" + this.Text.Replace(" ", "~");
                Process process = Process.Start(System.IO.Path.Combine(ConstantManager.GetAssemblyPath(), LIVEIPEXE_NAME), parameter);
                // Waits up to 10 seconds for the child to be idle. If it has no window yet,
                // MainWindowHandle is Zero and the window is not taken in.
                process.WaitForInputIdle(10000);
                appProc[idx] = process;
                appWin[idx] = process.MainWindowHandle;
                if (appWin[idx] != IntPtr.Zero)
                {
                    // Reparenting into the form's handle makes the child window move and hide with
                    // this form.
                    SetParent(appWin[idx], this.Handle);
                    // WS_CHILD | WS_VISIBLE
                    SetWindowLong(appWin[idx], GWL_STYLE, 0x14000000);
                }
            }
            catch (Exception ex)
            {
                // A failed start is only logged; the slot keeps its null or Zero value.
                APLog.Print("LiveMainForm.createIP()", APLog.LogLevel.ERROR, ex.ToString());
            }
        }

        /// <summary>
        /// ライブIPウィンドウを情報バーの下に合わせる
        /// </summary>
        private void liveIP_resize()
        {
            // With the panel visible, a bottom edge of 24 and an 800x600 client area, the child
            // windows get the rectangle (0, 24, 800, 576).
            int top = pnlInfomation.Visible ? pnlInfomation.Bottom : 0;
            LiveIPWindowMessenger.Resize(appWin, new System.Drawing.Rectangle(0, top, ClientSize.Width, ClientSize.Height - top));
        }

        /// <summary>
        /// 他の表示のライブ専用モニタを探す
        /// </summary>
        private IntPtr FindLiveMonitor(int monitorNo)
        {
            try
            {
                // Replaces the "(n)" suffix added in Load; from "Live(1)", monitor 2 is searched
                // as "Live(3)". A title without "(" makes Substring throw, which is caught and
                // returns Zero.
                string title = this.Text.Substring(0, this.Text.LastIndexOf("(")) + "(" + (monitorNo + 1).ToString("d") + ")";
                return FindWindow(null, title);
            }
            catch (Exception ex)
            {
                APLog.Print("LiveMainForm.FindLiveMonitor()", APLog.LogLevel.DEBUG, ex.Message);
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// 全ライブIPウィンドウへ送る
        /// </summary>
        private void allIP_SendMessage(int msg, int wParam, IntPtr lParam)
        {
            LiveIPWindowMessenger.SendMessage(appWin, msg, wParam, lParam);
        }

        /// <summary>
        /// 全ライブIPウィンドウへ文字列を送る (WM_COPYDATA)
        /// </summary>
        private void allIP_SendMessageString(int wParam, string msgData)
        {
            LiveIPWindowMessenger.SendMessageString(appWin, wParam, msgData);
        }

        /// <summary>
        /// 文字列を送る (WM_COPYDATA)
        /// </summary>
        private void SendMessageString(IntPtr hWnd, int wParam, string msgData)
        {
            // A display whose window was not found is skipped instead of being sent the message.
            if (hWnd == IntPtr.Zero)
            {
                return;
            }
            LiveIPWindowMessenger.SendMessageString(new IntPtr[] { hWnd }, wParam, msgData);
        }

        /// <summary>
        /// ミューテックス待ち
        /// </summary>
        private static bool WaitMutex(Mutex mutex, int timeout)
        {
            try
            {
                // A null mutex counts as not acquired.
                if (mutex != null)
                {
                    return mutex.WaitOne(timeout, false);
                }
            }
            catch (AbandonedMutexException ex)
            {
                // An abandoned mutex is logged and reported as not acquired.
                APLog.Print("LiveMainForm.WaitMutex", APLog.LogLevel.DEBUG, ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// ミューテックス解放
        /// </summary>
        private static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                // A null mutex is a no-op.
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("LiveMainForm.ReleaseMutex", APLog.LogLevel.DEBUG, ex.ToString());
            }
        }
        #endregion
    }
}
