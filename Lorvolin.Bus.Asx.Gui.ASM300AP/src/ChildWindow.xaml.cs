/*
 * Hosts a Dragablz tab control inside a MetroWindow and relays window events (move, resize, tab
 * drag, scale change, closing) to every AsmTabItem it holds. The constructor builds the scale view
 * model, reads size resources and records the XAML defaults. Loaded then hooks the window
 * procedure, creates the menu flyout, places the window and applies any pending full-screen
 * request. Full-screen mode and scale are switched from that flyout. The window's top-left corner
 * is recorded just before a maximize command, for later placement. After a burst of moves or
 * resizes, window-state saving is deferred until 0.5 seconds have passed with no further change.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Dragablz;
using Microsoft.Win32;

using MahApps.Metro.Controls;
using System.Windows.Interop;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// ChildWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ChildWindow : MetroWindow
    {
        #region Variables

        // 窓位置切り替え
        private const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// Matched in WndProc together with 0xF032 to spot a maximize request before the window
        /// changes state.
        /// </summary>
        private const int SC_MAXIMIZE = 0xF030;

        /// <summary>
        /// キャプションの高さ(拡大率に合わせて)
        /// </summary>
        public readonly int CAPTION_HEIGHT = 40;

        /// <summary>
        /// Defaults to 40 and is replaced in the constructor when the "TabablzHeight" resource
        /// exists; full-screen mode pushes the tabs up by this value plus 2, e.g. 40 gives a top
        /// margin of -42.
        /// </summary>
        public readonly double TAB_HEADER_HEIGHT = 40;

        /// <summary>その画面のResizeModeの規定値</summary>
        private readonly ResizeMode DEFAULT_RESIZE_MODE = ResizeMode.CanResize;
        /// <summary>その画面のWindowStyleの規定値</summary>
        private readonly WindowStyle DEFAULT_WINDOW_STYLE;
        /// <summary>その画面のWindowStateの規定値</summary>
        private readonly WindowState DEFAULT_WINDOW_STATE;

        /// <summary>全画面モードのフラグ</summary>
        private bool _isFullscreenMode;

        /// <summary>
        /// Restarted on every move or resize, so WriteWindowStateInfo runs only once movement has
        /// stopped for 500 ms.
        /// </summary>
        private DispatcherTimer _windowStateWriteTimer;

        /// <summary>
        /// Set from ActualHeight and ActualWidth each time the window enters the Maximized state.
        /// </summary>
        public double BeforeHeight { get; private set; }
        public double BeforeWidth { get; private set; }
        /// <summary>
        /// Filled by WndProc from the window rectangle on maximize commands and used by
        /// AdjustWindowLocationAssistant; it stays (0,0) until such a command arrives.
        /// </summary>
        private Point _windowLastPos;

        /// <summary>
        /// Created in ChildWindow_Loaded, so handlers that can fire earlier check it for null.
        /// </summary>
        private MenuFlyoutWindow _menuFlyout;

        #endregion Variables

        #region Properties

        /// <summary>全画面モードの状態</summary>
        public bool IsFullscreenMode
        {
            get
            {
                return this._isFullscreenMode;
            }
            // Assigning the value applies the whole set of window settings at once, even when the
            // value has not changed.
            set
            {
                _isFullscreenMode = value;

                // 全画面表示を設定・解除
                if (_isFullscreenMode)
                {
                    // Hides the title bar and moves the tab strip above the client area so only
                    // tab content shows; Activate is queued at SystemIdle so it runs after pending
                    // dispatcher work.
                    this.IgnoreTaskbarOnMaximize = true;
                    this.ResizeMode = ResizeMode.NoResize;                      // ResizeModeをNoに設定
                    this.WindowStyle = WindowStyle.None;                        // WindowStyleをNoneに設定
                    this.WindowState = WindowState.Maximized;                   // WindowStateをMaximizedに設定
                    this.TitlebarHeight = 0;
                    this.Tab_Dragablez.Margin = new Thickness(0, -1 * (TAB_HEADER_HEIGHT + 2), 0, 0);
                    this.Tab_Dragablez.IsTabStop = false;
                    Dispatcher.BeginInvoke(new Action(() => { this.Activate(); }),
                        System.Windows.Threading.DispatcherPriority.SystemIdle);
                }
                else
                {
                    // Restores the ResizeMode, WindowStyle and WindowState captured in the
                    // constructor.
                    this.IgnoreTaskbarOnMaximize = false;
                    this.ResizeMode = DEFAULT_RESIZE_MODE;                      // ResizeModeを解除
                    this.WindowStyle = DEFAULT_WINDOW_STYLE;                    // WindowStyleを解除
                    this.WindowState = DEFAULT_WINDOW_STATE;                    // WindowStateを解除

                    // 規定値に戻さないと、再度WindowHelperを委譲するとWindowStyle=Noneで最大化になる
                    // また、「▼」ボタンの戻す処理でヘッダの高さが変わるので高さを再設定
                    var vm = this.DataContext as AsmWindowViewModel;
                    // The title bar height follows the current scale, e.g. CAPTION_HEIGHT 40 and
                    // ScaleX 1.25 give 50.
                    this.TitlebarHeight = (int)Math.Round(this.CAPTION_HEIGHT * vm.ScaleX);
                    this.Tab_Dragablez.Margin = new Thickness(0, 0, 0, 0);

                    this.Tab_Dragablez.IsTabStop = true;
                }
            }
        }

        /// <summary>
        /// Requested full-screen state; ChildWindow_Loaded toggles full-screen once if it differs
        /// from IsFullscreenMode.
        /// </summary>
        private bool _tempFullscreenMode;

        /// <summary>
        /// Write-only; it takes effect only through the check in ChildWindow_Loaded.
        /// </summary>
        public bool TempFullscreenMode
        {
            set
            {
                this._tempFullscreenMode = value;
            }
        }

        #endregion Properties

        #region Initialization

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChildWindow(double scaleX, double scaleY)
        {
            // 子ウィンドウの初期化
            this.InitializeComponent();

            // Holds the scale factors read by the full-screen exit, the menu sizing and
            // ChangeScale.
            var vm = new AsmWindowViewModel()
            {
                ScaleX = scaleX,
                ScaleY = scaleY
            };
            this.DataContext = vm;

            // Resource values replace the built-in heights; the unboxing casts need an int for
            // CaptionHeight and a double for TabablzHeight.
            if (Application.Current.Resources.Contains("CaptionHeight"))
            {
                 CAPTION_HEIGHT = (int)ResourceAssistant.GetResources("CaptionHeight");
            }
            if(Application.Current.Resources.Contains("TabablzHeight"))
            {
                TAB_HEADER_HEIGHT = (double)ResourceAssistant.GetResources("TabablzHeight");
            }
            
            // ウィンドウのサイズ変更方法を記憶
            this.DEFAULT_RESIZE_MODE = this.ResizeMode;
            // ウィンドウスタイルを記憶
            this.DEFAULT_WINDOW_STYLE = this.WindowStyle;
            // ウィンドウの状態を記憶
            this.DEFAULT_WINDOW_STATE = this.WindowState;
            // TabItemのドラッグを開始した時のイベントハンドラを設定
            this.AddHandler(DragablzItem.DragStarted,
                            new DragablzDragStartedEventHandler(this.ItemDragStarted), true);
            // TabItemのドドラッグを終了したイベントハンドラを設定
            this.AddHandler(DragablzItem.DragCompleted,
                            new DragablzDragCompletedEventHandler(this.ItemDragCompleted), true);

            // The defaults above are captured after InitializeComponent, so they hold the XAML
            // values that full-screen exit returns to; the drag handlers are registered with
            // handledEventsToo set to true, so they still run when another handler has already
            // marked the drag events handled.
            this.Loaded += ChildWindow_Loaded;
            this.Closing += ChildWindow_Closing;
            // DisplaySettingsChanged is a static event subscribed in Loaded; removing the handler
            // on Closed stops the static event from holding this window.
            this.Closed += (s, e) => SystemEvents.DisplaySettingsChanged -= new EventHandler(this.SystemEvents_DisplaySettingChanged);
            this.StateChanged += ChildWindow_StateChanged;
            this.LocationChanged += ChildWindow_LocationChanged;
            this.SizeChanged += ChildWindow_SizeChanged;

            _windowStateWriteTimer = new DispatcherTimer();
            // 500 ms debounce interval.
            _windowStateWriteTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);        //0.5秒に設定
            _windowStateWriteTimer.Tick += WindowStateWriteTimer_Tick;
        }

        /// <summary>
        /// 画面が読み込まれた時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The HwndSource exists only once the window is loaded, so the message hook is
            // attached here.
            PresentationSource source = PresentationSource.FromVisual(this);
            (source as HwndSource).AddHook(new HwndSourceHook(this.WndProc));

            HwndTarget hwndTarget = (source as HwndSource).CompositionTarget;
            // Forces software rendering for this window's composition target.
            if (hwndTarget.RenderMode != RenderMode.SoftwareOnly)
            {
                hwndTarget.RenderMode = RenderMode.SoftwareOnly;
            }

            // One flyout per window; ScaleSlider shows the scale as a percentage, e.g. ScaleX 1.5
            // gives 150.
            _menuFlyout = new MenuFlyoutWindow(this);
            _menuFlyout.IsVisibleChanged += this.MenuFlyout_IsVisibleChanged;

            var vm = this.DataContext as AsmWindowViewModel;
            if (vm != null)
            {
                _menuFlyout.ScallingFlyout.ScaleSlider.Value = vm.ScaleX * 100;
            }
            _menuFlyout.ScallingFlyout.ScaleSlider.ValueChangeCompleted += this.ScaleSlider_ValueChangeCompleted;
            _menuFlyout.FullScreenButton.Click += this.FullScreenButton_Click;

            // Places the window using the last recorded top-left, which is still (0,0) if no
            // maximize command has been seen.
            AdjustWindowLocationAssistant.AdjustWindowLocation(this, _windowLastPos);

            SystemEvents.DisplaySettingsChanged += new EventHandler(this.SystemEvents_DisplaySettingChanged);

            // A null sender makes FullScreenButton_Click skip closing the flyout; the toggle is
            // queued at Loaded priority so it runs after loading finishes.
            if (this.IsFullscreenMode != this._tempFullscreenMode)
            {
                Dispatcher.BeginInvoke(new Action(() => { this.FullScreenButton_Click(null, null); }),
                    System.Windows.Threading.DispatcherPriority.Loaded);
            }
        }

        /// <summary>
        /// Display changes repeat the same placement as Loaded.
        /// </summary>
        private void SystemEvents_DisplaySettingChanged(object sender, EventArgs e)
        {
            AdjustWindowLocationAssistant.AdjustWindowLocation(this, _windowLastPos);
        }

        /// <summary>
        /// 窓が閉じた時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChildWindow_Closing(object sender, EventArgs e)
        {
            // The flyout is closed first; each AsmTabItem then receives tab closing before parent
            // closing, and other items are skipped.
            this._menuFlyout.ForcedClose();

            foreach(var tab in this.Tab_Dragablez.Items)
            {
                var asmTabItem = tab as AsmTabItem;
                if(asmTabItem != null)
                {
                    asmTabItem.ExecTabClosing();
                    asmTabItem.ExecParentClosing();
                }
            }

            // The view model is detached last, after the tabs have run their closing work.
            this.DataContext = null;
        }

        /// <summary>
        /// 子ウィンドウの状態変更時イベント
        /// <para>全画面表示の解除などをしている</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChildWindow_StateChanged(object sender, EventArgs e)
        {
            // 表示状態を保持
            if (this.WindowState == System.Windows.WindowState.Normal)
            {
                // Returning to Normal while in full-screen clears the mode, which restores the
                // default window settings.
                if (this.IsFullscreenMode)
                {
                    this.IsFullscreenMode = false;
                }
            }
            else if (this.WindowState == System.Windows.WindowState.Maximized)
            {
                // Captures the maximized size for BeforeHeight and BeforeWidth.
                this.BeforeHeight = this.ActualHeight;
                this.BeforeWidth = this.ActualWidth;
            }
        }

        private void ChildWindow_LocationChanged(object sender, EventArgs e)
        {
            foreach (var tab in this.Tab_Dragablez.Items)
            {
                var asmTabItem = tab as AsmTabItem;
                if (asmTabItem != null)
                {
                    asmTabItem.ExecParentMoving();
                }
            }

            // The open flyout, and its scaling panel when visible, follow the window's top-left
            // corner.
            if (this._menuFlyout != null && this._menuFlyout.IsVisible)
            {
                this._menuFlyout.Top = this.Top;
                this._menuFlyout.Left = this.Left;
                if (this._menuFlyout.ScallingFlyout.IsVisible)
                {
                    this._menuFlyout.ScallingFlyout.Top = this.Top;
                    this._menuFlyout.ScallingFlyout.Left = this.Left;
                }
            }

            // Stop then Start resets the countdown: moves 100 ms apart give one write, 500 ms
            // after the last move.
            _windowStateWriteTimer.Stop();
            _windowStateWriteTimer.Start();
        }

        private void ChildWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            foreach (var tab in this.Tab_Dragablez.Items)
            {
                var asmTabItem = tab as AsmTabItem;
                if (asmTabItem != null)
                {
                    asmTabItem.ExecParentSizing();
                }
            }

            // An open flyout is resized to the new window size at the current horizontal scale.
            if (this._menuFlyout != null && this._menuFlyout.IsVisible)
            {
                var vm = this.DataContext as AsmWindowViewModel;
                this._menuFlyout.AdjustSize(this.ActualWidth, this.ActualHeight, vm.ScaleX);
            }

            _windowStateWriteTimer.Stop();
            _windowStateWriteTimer.Start();
        }

        #endregion Initialization

        #region Events

        /// <summary>
        /// Toggles full-screen and tells the selected live tab about the new state through its
        /// WcfCtl.
        /// </summary>
        private void FullScreenButton_Click(object sender, RoutedEventArgs e)
        {
            LiveTabItem liveTab = null;
            // Only a click from the flyout's own button closes the flyout; the deferred call from
            // Loaded passes null and skips this.
            if(sender != null && (sender as Button).Name == this._menuFlyout.FullScreenButton.Name)
            {
                this.Dispatcher.BeginInvoke(
                    new Action(() => {
                        this._menuFlyout.Close();
                    }));
            }

            // liveTab keeps a LiveTabItem only if it is selected; if no live tab is selected it
            // ends as null.
            foreach (var tab in this.Tab_Dragablez.Items)
            {
                if (tab is LiveTabItem)
                {
                    liveTab = (LiveTabItem)tab;
                    if (liveTab.IsSelected)
                    {
                        break;
                    }
                    else
                    {
                        liveTab = null;
                    }
                }
            }

            // The property setter performs the actual window changes.
            this.IsFullscreenMode = !this.IsFullscreenMode;

            this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    if(liveTab != null)
                    {
                        // The action reads IsFullscreenMode when WcfCtl runs it, sending 1 for
                        // full-screen and 0 otherwise.
                        Action action = () => {
                            if (this.IsFullscreenMode)
                            {
                                liveTab.LiveTabItemContent.LiveIPAssist.WcfCtl.FullScreenNty(1);
                            }
                            else
                            {
                                liveTab.LiveTabItemContent.LiveIPAssist.WcfCtl.FullScreenNty(0);
                            }
                        };
                        liveTab.LiveTabItemContent.LiveIPAssist.WcfCtl.SetAction(action);

                    }
                }),
                System.Windows.Threading.DispatcherPriority.Loaded);
        }

        /// <summary>
        /// ドラックが開始した時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemDragStarted(object sender, DragablzDragStartedEventArgs e)
        {
            // Every AsmTabItem is notified, not only the dragged one.
            foreach (var tab in this.Tab_Dragablez.Items)
            {
                var asmTabItem = tab as AsmTabItem;
                if (asmTabItem != null)
                {
                    asmTabItem.ExecDragStarted();
                }
            }
        }

        /// <summary>
        /// ドラッグが終了した時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemDragCompleted(object sender, DragablzDragCompletedEventArgs e)
        {
            foreach (var tab in this.Tab_Dragablez.Items)
            {
                var asmTabItem = tab as AsmTabItem;
                if (asmTabItem != null)
                {
                    asmTabItem.ExecDragCompleted();
                }
            }
        }
        /// <summary>
        /// The full-screen button's visibility is set before the flyout appears.
        /// </summary>
        private void MenuButton_Click(object sender, RoutedEventArgs e)
        {
            this.SetVisibilityButton();
            this._menuFlyout.Show();
        }
        private void SetVisibilityButton()
        {
            // The full-screen button is offered only when a LiveTabItem is selected; Hidden keeps
            // its layout space.
            if (this.Tab_Dragablez.SelectedItem is LiveTabItem)
            {
                this._menuFlyout.FullScreenButton.Visibility = Visibility.Visible;
            }
            else
            {
                this._menuFlyout.FullScreenButton.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// While the flyout is visible this window is disabled and cannot be resized; on hide it is
        /// enabled again with CanResize; it is activated in both cases.
        /// </summary>
        private void MenuFlyout_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(this._menuFlyout.IsVisible)
            {
                this.IsEnabled = false;
                this.ResizeMode = ResizeMode.NoResize;
            }
            else
            {
                this.IsEnabled = true;
                this.ResizeMode = ResizeMode.CanResize;
            }
            this.Activate();
        }

        /// <summary>
        /// Converts the slider percentage to a factor, e.g. 125 becomes 1.25.
        /// </summary>
        private void ScaleSlider_ValueChangeCompleted(object sender, RoutedEventArgs e)
        {
            var scaleSlider = sender as Slider;
            this.ChangeScale(scaleSlider.Value / 100);
        }

        private void WindowStateWriteTimer_Tick(object sender
                                         , EventArgs e)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Start");
            Console.WriteLine("WindowStateWriteTimer_Tick");
            // The timer is stopped first so one burst of changes leads to a single write.
            _windowStateWriteTimer.Stop();

            try
            {
                WindowStateAssistant.WriteWindowStateInfo();
            }
            catch(Exception ex)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Error : " + ex);
                Console.WriteLine("WindowStateWriteTimer_Tick" + ex);
            }
        }
        #endregion Events

        #region Methods

        /// <summary>
        /// Applies one factor to both axes: tabs are rescaled first, then the view model, title
        /// bar, minimum size and flyout.
        /// </summary>
        public void ChangeScale(double scale)
        {
            foreach(var tab in this.Tab_Dragablez.Items)
            {
                var asmTab = tab as AsmTabItem;
                if(asmTab != null)
                {
                    asmTab.ExecParentScaling(scale);
                }
            }

            //倍率の反映
            AsmWindowViewModel dc = this.DataContext as AsmWindowViewModel;
            if (dc != null)
            {
                dc.ScaleX = scale;
                dc.ScaleY = scale;

                // CAPTION_HEIGHT 40 at scale 1.25 gives a 50 pixel title bar.
                this.TitlebarHeight = (int)Math.Round(this.CAPTION_HEIGHT * scale);

                // The minimum size scales only when both resources exist, e.g. a width of 800 at
                // scale 1.25 gives 1000.
                if (Application.Current.Resources.Contains("WindowMinWidth") &&
                    Application.Current.Resources.Contains("WindowMinHeight"))
                {
                    double windowMinWidth = (double)Application.Current.Resources["WindowMinWidth"];
                    double windowMinHeight = (double)Application.Current.Resources["WindowMinHeight"];

                    this.MinWidth = windowMinWidth * dc.ScaleX;
                    this.MinHeight = windowMinHeight * dc.ScaleY;
                }

                if (this._menuFlyout != null && this._menuFlyout.IsVisible)
                {
                    this._menuFlyout.AdjustSize(this.ActualWidth, this.ActualHeight, scale);
                }
            }
        }

        /// <summary>
        /// コックピットでも、操作ビューでも利用する子ウィンドウの固定メッソド
        /// </summary>
        /// <param name="hwnd">ウィンドウ毎のハンドル</param>
        /// <param name="msg">ウィンドウメッセージ</param>
        /// <param name="wParam">WM_SYSCOMMANDと共に使うフィールド</param>
        /// <param name="lParam">必要に応じて</param>
        /// <param name="handled">このウィンドウメッセージを処理された場合はtrue</param>
        /// <returns>ハンドル</returns>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Records the window's top-left on the two maximize commands; handled is never set and
            // zero is returned, so every message keeps its normal processing.
            if (WM_SYSCOMMAND == msg)
            {
                if (wParam.ToInt32() == SC_MAXIMIZE || wParam.ToInt32()== 0xF032)
                {
                    var hWndSource = PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource;
                    if (hWndSource != null)
                    {
                        System.Drawing.Rectangle rect = WindowInfo.GetWindowRectangle(hWndSource.Handle);
                        this._windowLastPos.Y = rect.Top;
                        this._windowLastPos.X = rect.Left;
                    }
                }
            }

            return IntPtr.Zero;
        }

        #endregion Methods
    }
}
