/*
 * Switches the live video area between split layouts. Each layout button in the menu or the grid
 * panel stores a tag number in DisplayMode and restarts a 500 ms one-shot timer with the requested
 * area mode. When the timer ticks, it queues an action on the WCF controller that calls
 * mnuStrokesSwitch with that mode and closes the toolbar overflow menu. Init must run first, with
 * reboot false at least once: it stores the owner and assistant, subscribes the button handlers
 * and creates the timer. The click handlers and the tick share _areaMode, and only the last mode
 * set before a tick is applied.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Interop;

using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System.Windows.Threading;
using System.Windows.Input;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Timer;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// 画面分割表示を管理する
    /// </summary>
    public partial class DisplayControl : WcfCall
    {
        #region モード切替タグ
        /// <summary>
        /// Each split layout has its own integer tag from 0 to 27, and a click handler stores it in
        /// DisplayMode. The values do not follow the pane count: 2A is 17, 9 is 5 and 64 is 10. So
        /// a numeric range or ordering test on DisplayMode cannot stand in for the number of panes.
        /// </summary>
        public const int STROKES_SWITCH_1_TAGNO = 0;
        public const int STROKES_SWITCH_4A_TAGNO = 1;
        public const int STROKES_SWITCH_4B_TAGNO = 2;
        public const int STROKES_SWITCH_4C_TAGNO = 3;
        public const int STROKES_SWITCH_4D_TAGNO = 4;
        public const int STROKES_SWITCH_9_TAGNO = 5;
        public const int STROKES_SWITCH_16_TAGNO = 6;
        public const int STROKES_SWITCH_25_TAGNO = 7;
        public const int STROKES_SWITCH_36_TAGNO = 8;
        public const int STROKES_SWITCH_49_TAGNO = 9;
        public const int STROKES_SWITCH_64_TAGNO = 10;
        public const int STROKES_SWITCH_6_TAGNO = 11;
        public const int STROKES_SWITCH_3A_TAGNO = 12;
        public const int STROKES_SWITCH_3B_TAGNO = 13;
        public const int STROKES_SWITCH_7_TAGNO = 14;
        public const int STROKES_SWITCH_10_TAGNO = 15;
        public const int STROKES_SWITCH_13_TAGNO = 16;
        public const int STROKES_SWITCH_2A_TAGNO = 17;
        public const int STROKES_SWITCH_2B_TAGNO = 18;
        public const int STROKES_SWITCH_3C_TAGNO = 19;
        public const int STROKES_SWITCH_4_TAGNO = 20;
        public const int STROKES_SWITCH_4E_TAGNO = 21;
        public const int STROKES_SWITCH_5_TAGNO = 22;
        public const int STROKES_SWITCH_6A_TAGNO = 23;
        public const int STROKES_SWITCH_6C_TAGNO = 24;
        public const int STROKES_SWITCH_7A_TAGNO = 25;
        /// <summary>
        /// The two cropping tags sit at the end of the range, at 26 and 27, after all the split
        /// layouts.
        /// </summary>
        public const int STROKES_SWITCH_FIVE_CROPPING_TAGNO = 26;
        public const int STROKES_SWITCH_ONE_CROPPING_TAGNO = 27;
        #endregion

        /// <summary>
        /// 表示レイアウトのrowとcolumnの設定
        /// </summary>
        private Rect[] _ProcessPoint = new Rect[MAX_PROCESS];

        /// <summary>
        /// プロセス数
        /// </summary>
        private const int MAX_PROCESS = 4;

        /// <summary>
        /// CommandType=CameraInfoで契約カメラ情報を取得
        /// </summary>
        private const String COMMAND_TYPE_CAMERAINFO = "CameraInfo";

        /// <summary>
        /// CategoryType=posSearchでPOS情報取得
        /// </summary>
        private const String CATEGORY_TYPE_POS = "posSearch";

        // 画像閾値設定最小値
        private const float MIN_FACE_IMAGE_THRESHOLD = 0f;
        // 画像閾値設定最大値
        private const float MAX_FACE_IMAGE_THRESHOLD = 3f;
        // 画像閾値設定デフォルト値
        private const float DEFAULT_FACE_IMAGE_THRESHOLD = 0f;

        /// <summary>
        /// 非表示
        /// </summary>		
        private const int SW_HIDE = 0;
        /// <summary>
        /// 表示
        /// </summary>		
        private const int SW_SHOW = 5;
        /// <summary>
        /// 表示
        /// </summary>		
        private const int SW_SHOWNA = 8;

        /// <summary>
        /// 選択枠幅
        /// </summary>
        private const int SELECTLINE_WIDTH = 2;

        /// <summary>
        /// 選択対象拡張子(BMP)
        /// </summary>
        private const string BMP = ".bmp";
        /// <summary>
        /// 選択対象拡張子(PNG)
        /// </summary>
        private const string PNG = ".png";

        /// <summary>
        /// 表示切り替え状態保持項目
        /// </summary>
        private int _DisplayMode;

        #region LiveIp.cs

        /// <summary>
        /// ClassOperationContent
        /// </summary>
        private OperationContentData _G = null;

        /// <summary>
        /// This is the area mode most recently requested by a click handler. It is written right
        /// after the timer is restarted, so it already holds the new request before the delayed
        /// switch has run.
        /// </summary>
        private AreaModeType _prevAreaMode;

        private bool _singleAreaMode;

        private SequenceTimer _sequenceTimer;

        #endregion

        // フレーム検出判定回数値
        private int _faceFrameValid = 0;

        #region プロパティ
        /// <summary>
        /// This is a plain accessor with no validation. After any click handler it holds one of the
        /// STROKES_SWITCH_*_TAGNO values, but the setter accepts any int.
        /// </summary>
        public int DisplayMode
        {
            get { return _DisplayMode; }
            set { _DisplayMode = value; }
        }

        /// <summary>
        /// This exposes the last requested layout. It is set by the click handlers, not by the
        /// tick, so it can lead the layout actually shown by up to one timer interval.
        /// </summary>
        public AreaModeType PrevAreaMode
        {
            get { return _prevAreaMode; }
            set { _prevAreaMode = value; }
        }

        public SequenceTimer SequenceTimer
        {
            get { return _sequenceTimer; }
            set { _sequenceTimer = value; }
        }

        /// <summary>
        /// This counter starts at 0 and has no range check in either direction.
        /// </summary>
        public int FaceFrameValid
        {
            get { return _faceFrameValid; }
            set { _faceFrameValid = value; }
        }

        /// <summary>
        /// This timer acts as a debounce for layout requests. Init creates it only when reboot is
        /// false, with a 500 ms interval. Every request stops and restarts it, and the tick stops
        /// it again, so it fires at most once per burst of clicks.
        /// </summary>
        private DispatcherTimer _onSplitDisplayTimer;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DisplayControl(OperationContentData operationContentData, int startMonitorStatus = 0, int startGroupSeq = 0, int startSequenceSeq = 0, AdminType adminFlg = AdminType.Free) : base(null,null,null)
        {
            // _G must be non-null before Init runs, because Init reads its judge image and
            // distortion correction values without a check.
            _G = operationContentData;
        }

        #endregion

        /// <summary>
        /// This is the pending layout handed from StartSplitDisplayTimer to the tick. The queued
        /// action reads this field when it runs, not when it is queued.
        /// </summary>
        AreaModeType _areaMode;

        /// <summary>
        /// reboot controls what is done again. Every call stores the owner, the assistant and the
        /// WCF controller, rebuilds the right-click menu, applies privacy visibility and resends
        /// the area count settings. Button handlers, the timer and the tree drag handler are added
        /// only when reboot is false. A repeated Init with reboot true therefore does not subscribe
        /// any handler twice and keeps the timer from the first call.
        /// </summary>
        public void Init(OperationContent owner, LiveIpProcessAssistant liveIP_Assist, bool reboot)
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "MainForm()");

            _owner = owner;

            // The tick later queues its action through LiveIP_Assist.WcfCtl. A layout switch
            // therefore depends on the assistant passed here.
            LiveIP_Assist = liveIP_Assist;
            ClientWcfCtlDic = liveIP_Assist.WcfCtl;

            //右クリックメニュー初期化
            SetSystemMenu();

            // Handlers are wired only on a first Init under the MONITORING lineup. Under any other
            // lineup these buttons never reach the handlers below. The timer and the tree drag
            // handler are still created whenever reboot is false.
            if (!reboot && (ConstantManager.Lineup == ConstantManager.LINEUP.MONITORING))
            {
                // The menu buttons here and the grid panel buttons below are bound to the same
                // handlers. Either way in, a layout request takes the same path through
                // StartSplitDisplayTimer.
                _owner.DisplaySplit_1.Click += new RoutedEventHandler(DisplaySplit_1_Button_Click); // 画面表示メニュー
                _owner.DisplaySplit_2A.Click += new RoutedEventHandler(DisplaySplit_2A_Button_Click);
                _owner.DisplaySplit_2B.Click += new RoutedEventHandler(DisplaySplit_2B_Button_Click);
                _owner.DisplaySplit_3A.Click += new RoutedEventHandler(DisplaySplit_3A_Button_Click);
                _owner.DisplaySplit_3B.Click += new RoutedEventHandler(DisplaySplit_3B_Button_Click);
                _owner.DisplaySplit_3C.Click += new RoutedEventHandler(DisplaySplit_3C_Button_Click);
                _owner.DisplaySplit_4.Click += new RoutedEventHandler(DisplaySplit_4_Button_Click);
                _owner.DisplaySplit_4A.Click += new RoutedEventHandler(DisplaySplit_4A_Button_Click);
                _owner.DisplaySplit_4B.Click += new RoutedEventHandler(DisplaySplit_4B_Button_Click);
                _owner.DisplaySplit_4C.Click += new RoutedEventHandler(DisplaySplit_4C_Button_Click);
                _owner.DisplaySplit_4D.Click += new RoutedEventHandler(DisplaySplit_4D_Button_Click);
                _owner.DisplaySplit_4E.Click += new RoutedEventHandler(DisplaySplit_4E_Button_Click);
                _owner.DisplaySplit_5.Click += new RoutedEventHandler(DisplaySplit_5_Button_Click);
                _owner.DisplaySplit_6.Click += new RoutedEventHandler(DisplaySplit_6_Button_Click);
                // The 6A menu button is bound to DisplaySplit_6C_Button_Click. So it stores
                // STROKES_SWITCH_6C_TAGNO (24) and requests Quad6s. No handler here stores
                // STROKES_SWITCH_6A_TAGNO.
                _owner.DisplaySplit_6A.Click += new RoutedEventHandler(DisplaySplit_6C_Button_Click);
                _owner.DisplaySplit_7.Click += new RoutedEventHandler(DisplaySplit_7_Button_Click);
                _owner.DisplaySplit_7A.Click += new RoutedEventHandler(DisplaySplit_7A_Button_Click);
                _owner.DisplaySplit_9.Click += new RoutedEventHandler(DisplaySplit_9_Button_Click);
                _owner.DisplaySplit_10.Click += new RoutedEventHandler(DisplaySplit_10_Button_Click);
                _owner.DisplaySplit_13.Click += new RoutedEventHandler(DisplaySplit_13_Button_Click);
                _owner.DisplaySplit_16.Click += new RoutedEventHandler(DisplaySplit_16_Button_Click);
                _owner.DisplaySplit_25.Click += new RoutedEventHandler(DisplaySplit_25_Button_Click);
                _owner.DisplaySplit_36.Click += new RoutedEventHandler(DisplaySplit_36_Button_Click);
                _owner.DisplaySplit_49.Click += new RoutedEventHandler(DisplaySplit_49_Button_Click);
                _owner.DisplaySplit_64.Click += new RoutedEventHandler(DisplaySplit_64_Button_Click);

                // グリッド表示ボタンクリック時の定義
                _owner.DisplaySplit_PANEL_1.Click += new RoutedEventHandler(DisplaySplit_1_Button_Click); // 表示切替グリッド表示
                // This set mirrors the menu bindings above one for one, so panel and menu clicks
                // give identical results.
                _owner.DisplaySplit_PANEL_2A.Click += new RoutedEventHandler(DisplaySplit_2A_Button_Click);
                _owner.DisplaySplit_PANEL_2B.Click += new RoutedEventHandler(DisplaySplit_2B_Button_Click);
                _owner.DisplaySplit_PANEL_3A.Click += new RoutedEventHandler(DisplaySplit_3A_Button_Click);
                _owner.DisplaySplit_PANEL_3B.Click += new RoutedEventHandler(DisplaySplit_3B_Button_Click);
                _owner.DisplaySplit_PANEL_3C.Click += new RoutedEventHandler(DisplaySplit_3C_Button_Click);
                _owner.DisplaySplit_PANEL_4.Click += new RoutedEventHandler(DisplaySplit_4_Button_Click);
                _owner.DisplaySplit_PANEL_4A.Click += new RoutedEventHandler(DisplaySplit_4A_Button_Click);
                _owner.DisplaySplit_PANEL_4B.Click += new RoutedEventHandler(DisplaySplit_4B_Button_Click);
                _owner.DisplaySplit_PANEL_4C.Click += new RoutedEventHandler(DisplaySplit_4C_Button_Click);
                _owner.DisplaySplit_PANEL_4D.Click += new RoutedEventHandler(DisplaySplit_4D_Button_Click);
                _owner.DisplaySplit_PANEL_4E.Click += new RoutedEventHandler(DisplaySplit_4E_Button_Click);
                _owner.DisplaySplit_PANEL_5.Click += new RoutedEventHandler(DisplaySplit_5_Button_Click);
                _owner.DisplaySplit_PANEL_6.Click += new RoutedEventHandler(DisplaySplit_6_Button_Click);
                // As with the menu, the 6A panel button uses the 6C handler, so it stores tag 24
                // and requests Quad6s.
                _owner.DisplaySplit_PANEL_6A.Click += new RoutedEventHandler(DisplaySplit_6C_Button_Click);
                _owner.DisplaySplit_PANEL_7.Click += new RoutedEventHandler(DisplaySplit_7_Button_Click);
                _owner.DisplaySplit_PANEL_7A.Click += new RoutedEventHandler(DisplaySplit_7A_Button_Click);
                _owner.DisplaySplit_PANEL_9.Click += new RoutedEventHandler(DisplaySplit_9_Button_Click);
                _owner.DisplaySplit_PANEL_10.Click += new RoutedEventHandler(DisplaySplit_10_Button_Click);
                _owner.DisplaySplit_PANEL_13.Click += new RoutedEventHandler(DisplaySplit_13_Button_Click);
                _owner.DisplaySplit_PANEL_16.Click += new RoutedEventHandler(DisplaySplit_16_Button_Click);
                _owner.DisplaySplit_PANEL_25.Click += new RoutedEventHandler(DisplaySplit_25_Button_Click);
                _owner.DisplaySplit_PANEL_36.Click += new RoutedEventHandler(DisplaySplit_36_Button_Click);
                _owner.DisplaySplit_PANEL_49.Click += new RoutedEventHandler(DisplaySplit_49_Button_Click);
                _owner.DisplaySplit_PANEL_64.Click += new RoutedEventHandler(DisplaySplit_64_Button_Click);

                // The cropping, playback, latest video, print and picture saving toolbar buttons
                // share the same first-run, monitoring-only condition as the layout buttons.
                _owner.ToolbarCropping05.Click += new RoutedEventHandler(ToolbarCropping05_Button_Click);
                _owner.ToolbarCropping01.Click += new RoutedEventHandler(ToolbarCropping01_Button_Click);
                _owner.EasyPlayButton.Click += new RoutedEventHandler(EasyPlayButton_Click);
                _owner.LatestVideoButton.Click += new RoutedEventHandler(LatestVideoButton_Click);
                _owner.ToolbarPrint.Click += new RoutedEventHandler(PrintButton_Click);
                _owner.ToolbarPicturePreservation.Click += new RoutedEventHandler(PicturePreservationButton_Click);
            }
            // This runs on every Init, including a reboot, so privacy visibility is reapplied each
            // time.
            SetPrivacyModeVisible();
            // The request is built from the current judge image and distortion correction flag
            // held in _G. Because it runs on every Init, a reboot resends whatever values _G holds
            // at that moment.
            ChangeRaiseNumberOfAreaRes(new ClChangeRaiseNumberOfAreaData(_G._JudgeImage, _G._distortionCorrectionEnable));

            // Objects created here must exist only once. Running this block again would add a
            // second MouseMove subscription to the device tree and leave the earlier timer without
            // a reference.
            if(!reboot)
            {
                _onSplitDisplayTimer = new DispatcherTimer();
                // The TimeSpan arguments are days, hours, minutes, seconds and milliseconds, so
                // the interval is 0.5 s.
                _onSplitDisplayTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
                _onSplitDisplayTimer.Tick += OnSplitDisplay_Tick;
                // A camera dragged from the device tree onto the video area (tvwEquipmentsTree_MouseMove).
                _owner.DeviceTreeView.MouseMove += tvwEquipmentsTree_MouseMove;
            }
        }

        /// <summary>
        /// The timer stops itself first so it acts once per request. It then logs the pending mode,
        /// measures the display area from the owner window and image grid, and builds an action.
        /// The action is handed to the WCF controller rather than run directly.
        /// </summary>
        private void OnSplitDisplay_Tick(object sender, EventArgs e)
        {
            // A DispatcherTimer repeats until stopped. Without this line the switch would be
            // queued again every 500 ms.
            _onSplitDisplayTimer.Stop();
            APLog.PrintEx("ASM300", APLog.LogLevel.TRACE, _areaMode.ToString());
            int cols;
            int rows;
            // The area is measured from the window that hosts the owner control and from its
            // ImageAreaGrid. GetProcessDisplayArea fills cols and rows through its out parameters.
            LiveIpProcessAssistant.GetProcessDisplayArea(Window.GetWindow(_owner), _owner.ImageAreaGrid, out cols, out rows);
            // The lambda captures this, not a copy of _areaMode. If another click changes
            // _areaMode before the controller runs the action, the newer mode is the one applied.
            Action a = () =>
            {
                try
                {
                    // The managed thread id is appended so the trace shows which thread ran the
                    // action.
                    String threadInfo = " [" + Thread.CurrentThread.ManagedThreadId + "]";
                    APLog.Print("TRACE", APLog.LogLevel.TRACE, "→SplitDisplay Action開始" + threadInfo);
                    // The second argument is passed as true every time this path runs.
                    mnuStrokesSwitch(_areaMode, true);
                    // The toolbar change is posted to the owner's dispatcher with BeginInvoke, so
                    // it runs on that control's thread whatever thread runs this action. It
                    // unchecks the toggle named OverflowButton in the TopToolBar template, which
                    // closes the overflow menu after a layout is picked.
                    _owner.Dispatcher.BeginInvoke((Action)delegate { (_owner.TopToolBar.Template.FindName("OverflowButton", _owner.TopToolBar) as System.Windows.Controls.Primitives.ToggleButton).IsChecked = false; });
                }
                catch (Exception ex)
                {
                    // Any exception from the switch is logged at TRACE level under the ERROR tag
                    // and not rethrown. The controller that runs the action never sees the
                    // failure.
                    APLog.Print("ERROR", APLog.LogLevel.TRACE, "WCFサービスでエラー発生。" + ex);
                }

            };
            // When and on which thread the action runs is decided by the WCF controller's
            // SetAction.
            LiveIP_Assist.WcfCtl.SetAction(a);
        }

        /// <summary>
        /// Stop followed by Start resets the 500 ms countdown. For example, clicking the 4 button
        /// and then the 9 button within 500 ms gives a single tick, which applies Split9. The timer
        /// must already exist, so Init has to have run once with reboot false.
        /// </summary>
        private void StartSplitDisplayTimer(AreaModeType areaMode)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.TRACE, areaMode.ToString());
            _onSplitDisplayTimer.Stop();
            // The mode is stored before the timer starts. The tick runs on the same dispatcher as
            // these click handlers, so it cannot see the old value once Start has returned.
            _areaMode = areaMode;
            _onSplitDisplayTimer.Start();
        }

        #region 表示メニュー（最初の画像）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_1_Button_Click(object sender, RoutedEventArgs e)
        {
            // Every layout handler follows the same order: store the tag, show the wait cursor,
            // restart the timer, record the previous mode, restore the arrow cursor. The switch
            // itself runs later, so the wait cursor covers only this short synchronous part. This
            // handler stores tag 0 and requests Single.
            _DisplayMode = STROKES_SWITCH_1_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Single);
            _prevAreaMode = AreaModeType.Single;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 分割ダウンメニュー（最初の画像）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_2A_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 2A handler stores tag 17 and requests Split2a.
            _DisplayMode = STROKES_SWITCH_2A_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split2a);
            _prevAreaMode = AreaModeType.Split2a;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（2つ目以降の画像）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_2B_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 2B handler stores tag 18 and requests Split2b.
            _DisplayMode = STROKES_SWITCH_2B_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split2b);
            _prevAreaMode = AreaModeType.Split2b;

            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（最初の画像上下分割）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_3A_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 3A handler stores tag 12 and requests Split3a.
            _DisplayMode = STROKES_SWITCH_3A_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split3a);
            _prevAreaMode = AreaModeType.Split3a;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 分割ダウンメニュー（2つ目以降の画像上下分割）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_3B_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 3B handler stores tag 13 and requests Split3b.
            _DisplayMode = STROKES_SWITCH_3B_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split3b);
            _prevAreaMode = AreaModeType.Split3b;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（2つ目以降の画像上下左右分割）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_3C_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 3C handler stores tag 19 and requests Split3c.
            _DisplayMode = STROKES_SWITCH_3C_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split3c);
            _prevAreaMode = AreaModeType.Split3c;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（2x2映像）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_4_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 4 handler stores tag 20 and requests Split4. Its tag is separate from the four
            // Quad layouts below.
            _DisplayMode = STROKES_SWITCH_4_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split4);
            _prevAreaMode = AreaModeType.Split4;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（四分割）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_4A_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 4A handler stores tag 1 and requests Quad1.
            _DisplayMode = STROKES_SWITCH_4A_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Quad1);
            _prevAreaMode = AreaModeType.Quad1;

            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 分割ダウンメニュー四分割
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_4B_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 4B handler stores tag 2 and requests Quad2.
            _DisplayMode = STROKES_SWITCH_4B_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Quad2);
            _prevAreaMode = AreaModeType.Quad2;

            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（四分割2つ目以降の画像）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_4C_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 4C handler stores tag 3 and requests Quad3.
            _DisplayMode = STROKES_SWITCH_4C_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Quad3);
            _prevAreaMode = AreaModeType.Quad3;

            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（四分割2つ目以降の画像上下分割）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_4D_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 4D handler stores tag 4 and requests Quad4.
            _DisplayMode = STROKES_SWITCH_4D_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Quad4);
            _prevAreaMode = AreaModeType.Quad4;

            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（中央分割）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_4E_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 4E handler stores tag 21 and requests Quad4Center.
            _DisplayMode = STROKES_SWITCH_4E_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Quad4Center);
            _prevAreaMode = AreaModeType.Quad4Center;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（最初の画像周辺5分割）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_5_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 5 handler stores tag 22 and requests Quad5.
            _DisplayMode = STROKES_SWITCH_5_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Quad5);
            _prevAreaMode = AreaModeType.Quad5;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（六分割）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_6_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 6 handler stores tag 11 and requests Quad6.
            _DisplayMode = STROKES_SWITCH_6_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Quad6);
            _prevAreaMode = AreaModeType.Quad6;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（六分割周辺1分割）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_6C_Button_Click(object sender, RoutedEventArgs e)
        {
            // This handler is bound to both the 6A and 6C buttons. It stores tag 24 and requests
            // Quad6s.
            _DisplayMode = STROKES_SWITCH_6C_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Quad6s);
            _prevAreaMode = AreaModeType.Quad6s;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（最初の画像上下左右分割）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_7_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 7 handler stores tag 14 and requests Split7.
            _DisplayMode = STROKES_SWITCH_7_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split7);
            _prevAreaMode = AreaModeType.Split7;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（上下左右分割最初の画像1）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_7A_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 7A handler stores tag 25 and requests Split7a.
            _DisplayMode = STROKES_SWITCH_7A_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split7a);
            _prevAreaMode = AreaModeType.Split7a;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（9分割画像）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_9_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 9 handler stores tag 5 and requests Split9.
            _DisplayMode = STROKES_SWITCH_9_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split9);
            _prevAreaMode = AreaModeType.Split9;
            _owner.Cursor = Cursors.Arrow;

        }

        #endregion

        #region 表示メニュー（10分割画像）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_10_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 10 handler stores tag 15 and requests Split10.
            _DisplayMode = STROKES_SWITCH_10_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split10);
            _prevAreaMode = AreaModeType.Split10;
            _owner.Cursor = Cursors.Arrow;

        }

        #endregion

        #region 表示メニュー（13分割画像）
        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_13_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 13 handler stores tag 16 and requests Split13.
            _DisplayMode = STROKES_SWITCH_13_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split13);
            _prevAreaMode = AreaModeType.Split13;
            _owner.Cursor = Cursors.Arrow;

        }

        #endregion

        #region 表示メニュー（16分割画像）

        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_16_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 16 handler stores tag 6 and requests Split16.
            _DisplayMode = STROKES_SWITCH_16_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split16);
            _prevAreaMode = AreaModeType.Split16;
            _owner.Cursor = Cursors.Arrow;
        }
        #endregion

        #region 表示メニュー（25分割画像）

        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_25_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 25 handler stores tag 7 and requests Split25.
            _DisplayMode = STROKES_SWITCH_25_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split25);
            _prevAreaMode = AreaModeType.Split25;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（36分割画像）

        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_36_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 36 handler stores tag 8 and requests Split36.
            _DisplayMode = STROKES_SWITCH_36_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split36);
            _prevAreaMode = AreaModeType.Split36;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（49分割画像）

        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_49_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 49 handler stores tag 9 and requests Split49.
            _DisplayMode = STROKES_SWITCH_49_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split49);
            _prevAreaMode = AreaModeType.Split49;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion

        #region 表示メニュー（64分割画像）

        /// <summary>
        /// 画面表示メニューのクリックイベント
        /// </summary>
        private void DisplaySplit_64_Button_Click(object sender, RoutedEventArgs e)
        {
            // The 64 handler stores tag 10 and requests Split64, the largest grid offered. Like
            // the rest, the layout only changes after the 500 ms timer ticks and the WCF
            // controller runs the queued action.
            _DisplayMode = STROKES_SWITCH_64_TAGNO;
            _owner.Cursor = Cursors.Wait;
            StartSplitDisplayTimer(AreaModeType.Split64);
            _prevAreaMode = AreaModeType.Split64;
            _owner.Cursor = Cursors.Arrow;

        }
        #endregion
    }
}
