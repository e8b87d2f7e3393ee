using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Dragablz;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// The console's main window: the log-on, the tab strip (operation, map, search, setting),
    /// the menu flyout and the window's scale. App shows it modally in a loop: a DialogResult of
    /// true (log-out) opens a new one, false ends the program.
    /// </summary>
    public partial class MasterWindow : MetroWindow, System.Windows.Forms.IWin32Window
    {
        #region Variables

        /// <summary>キャプションの高さ(拡大率に合わせて)</summary>
        public readonly int CAPTION_HEIGHT = 40;

        /// <summary>How far the tab strip is raised in fullscreen (TabablzHeight resource).</summary>
        public readonly double TAB_HEADER_HEIGHT = 40;

        private readonly ResizeMode DEFAULT_RESIZE_MODE;
        private readonly WindowStyle DEFAULT_WINDOW_STYLE;
        private readonly WindowState DEFAULT_WINDOW_STATE;

        private bool _isFullscreenMode;

        /// <summary>Set once the closing work has run (Closing and PcAutoRebootTimer both call it).</summary>
        private bool _closed;

        /// <summary>True while the window closes for a log-out, so App opens a new one.</summary>
        private bool _logout;

        private DispatcherTimer _windowStateWriteTimer;

        #endregion Variables

        #region Properties

        /// <summary>Logged on by the splash (auto log-on / single sign-on): no log-on dialog.</summary>
        public bool IsAutoLogin { get; set; }

        /// <summary>The logic started by App (health check, fail-over).</summary>
        public AsLogicMain AsLogic { get; set; }

        /// <summary>
        /// True when the program closes the window itself (reboot, licence change, live viewer
        /// failure); false when the operator ends it.
        /// </summary>
        public bool FrmClosingFlg { get; set; }

        /// <summary>タブを切り離したウィンドウに振る番号（AsmInterTabClient が Tag に付けて進める）</summary>
        public int TagCount { get; set; }

        /// <summary>メニューフライアウト</summary>
        public MenuFlyoutWindow menuFlyout { get; private set; }

        /// <summary>Map menu of the flyout.</summary>
        public Controllers.MapMenuControl MapMenuControl { get; private set; }

        /// <summary>PCの自動再起動タイマー</summary>
        public Timer.PcAutoRebootTimer PcAutoRebootTimer { get; private set; }

        /// <summary>マップタブ (null until opened)</summary>
        public MapTabItem MapTabItem { get; private set; }

        /// <summary>設定タブ (null until opened)</summary>
        public SettingTabItem SettingTabItem { get; private set; }

        /// <summary>The window's handle, so WinForms dialogs (alarm image, messages) can be shown owned by it.</summary>
        public IntPtr Handle
        {
            get { return new System.Windows.Interop.WindowInteropHelper(this).Handle; }
        }

        /// <summary>全画面モードの状態</summary>
        public bool IsFullscreenMode
        {
            get { return this._isFullscreenMode; }
            set
            {
                this._isFullscreenMode = value;
                if (value)
                {
                    this.IgnoreTaskbarOnMaximize = true;
                    this.ResizeMode = ResizeMode.NoResize;
                    this.WindowStyle = WindowStyle.None;
                    this.WindowState = WindowState.Maximized;
                    this.TitlebarHeight = 0;
                    this.Tab_Dragablez.Margin = new Thickness(0, -1 * (TAB_HEADER_HEIGHT + 2), 0, 0);
                }
                else
                {
                    this.IgnoreTaskbarOnMaximize = false;
                    this.ResizeMode = DEFAULT_RESIZE_MODE;
                    this.WindowStyle = DEFAULT_WINDOW_STYLE;
                    this.WindowState = DEFAULT_WINDOW_STATE;
                    AsmWindowViewModel vm = this.DataContext as AsmWindowViewModel;
                    this.TitlebarHeight = (int)Math.Round(this.CAPTION_HEIGHT * (vm != null ? vm.ScaleX : 1.0));
                    this.Tab_Dragablez.Margin = new Thickness(0);
                }
            }
        }

        #endregion Properties

        #region Events

        /// <summary>カメラアイコン操作(マップ)のイベントハンドラ</summary>
        public delegate void MainApEquipmentAuxEventHandler(object sender, MainApEquipmentAuxEventArgs e);

        /// <summary>
        /// カメラアイコン操作(マップ)のイベント引数: FromMain の MainApEquipmentAuxEventArgs (機器と Aux 番号・操作区分)
        /// を、マップ (MapContent) が MasterWindow の名前で作る
        /// </summary>
        public class MainApEquipmentAuxEventArgs : FromMain.MainApEquipmentAuxEventArgs
        {
            public MainApEquipmentAuxEventArgs(string cameraName, int cameraId, int cameraCh, string equipmentName, int equipmentId, int equipmentType,
                                               int auxNo, bool auxOperationType)
                : base(cameraName, cameraId, cameraCh, equipmentName, equipmentId, equipmentType, auxNo, auxOperationType)
            {
            }
        }

        #endregion Events

        #region Initialization

        public MasterWindow()
        {
            this.InitializeComponent();

            double scale = 1.0;
            ASMWindowState windowState = WindowStateAssistant.ReadWindowStateInfo();
            if (windowState != null && windowState.MasterWindowInfo.Scale != 0)
            {
                scale = windowState.MasterWindowInfo.Scale;
            }
            this.DataContext = new AsmWindowViewModel() { ScaleX = scale, ScaleY = scale };

            if (Application.Current.Resources.Contains("CaptionHeight"))
            {
                CAPTION_HEIGHT = (int)ResourceAssistant.GetResources("CaptionHeight");
            }
            if (Application.Current.Resources.Contains("TabablzHeight"))
            {
                TAB_HEADER_HEIGHT = (double)ResourceAssistant.GetResources("TabablzHeight");
            }
            this.DEFAULT_RESIZE_MODE = this.ResizeMode;
            this.DEFAULT_WINDOW_STYLE = this.WindowStyle;
            this.DEFAULT_WINDOW_STATE = this.WindowState;

            this.AddHandler(DragablzItem.DragStarted, new DragablzDragStartedEventHandler(this.ItemDragStarted), true);
            this.AddHandler(DragablzItem.DragCompleted, new DragablzDragCompletedEventHandler(this.ItemDragCompleted), true);

            this.Loaded += this.MasterWindow_Loaded;
            this.LocationChanged += this.MasterWindow_LocationChanged;
            this.SizeChanged += this.MasterWindow_SizeChanged;

            _windowStateWriteTimer = new DispatcherTimer();
            _windowStateWriteTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            _windowStateWriteTimer.Tick += this.WindowStateWriteTimer_Tick;
        }

        /// <summary>
        /// Loaded: log-on (unless the splash logged on), then the logic's after-log-on work, the
        /// menu flyout, the timers and the first tabs.
        /// </summary>
        private void MasterWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this.IsAutoLogin && !this.ShowLoginDialog())
            {
                // Log-on given up: the program ends.
                this.FrmClosingFlg = false;
                this.DialogResult = false;
                return;
            }

            if (this.AsLogic != null)
            {
                this.AsLogic.AfterLogOn();
            }

            this.menuFlyout = new MenuFlyoutWindow(this);
            AsmWindowViewModel vm = this.DataContext as AsmWindowViewModel;
            this.menuFlyout.ScallingFlyout.ScaleSlider.Value = vm.ScaleX * 100;
            this.menuFlyout.ScallingFlyout.ScaleSlider.ValueChangeCompleted += this.ScaleSlider_ValueChangeCompleted;
            this.menuFlyout.FullScreenButton.Click += this.FullScreenButton_Click;
            this.menuFlyout.MapWindowButton.Click += this.MapTabButton_Click;
            this.menuFlyout.SearchButton.Click += this.SearchButton_Click;
            this.menuFlyout.SetupButton.Click += this.SettingButton_Click;
            this.menuFlyout.LiveWindowButton.Click += this.LiveButton_Click;
            this.menuFlyout.LogoutButton.Click += this.LogoutButton_Click;
            this.menuFlyout.IsVisibleChanged += this.MenuFlyout_IsVisibleChanged;
            this.MapMenuControl = new Controllers.MapMenuControl(this, this.menuFlyout);
            this.MapMenuControl.Init();

            this.PcAutoRebootTimer = new Timer.PcAutoRebootTimer(this);

            this.InitializeOperation();

            if (this.Tab_Dragablez.Items.Count == 0)
            {
                this.MapTabButton_Click(this, null);
            }
            AdjustWindowLocationAssistant.AdjustWindowLocation(this, new Point(this.Left, this.Top));
        }

        /// <summary>Operation tab, alarm controls and their timers (MasterWindow.Operation.cs).</summary>
        partial void InitializeOperation();

        /// <summary>Operation-side work on closing (MasterWindow.Operation.cs).</summary>
        partial void CloseOperation();

        /// <summary>
        /// Shows the log-on dialog in a window of its own (the dialog hides itself, which closes
        /// that window). True when the operator is logged on.
        /// </summary>
        private bool ShowLoginDialog()
        {
            AsmLoginDialog dialog = new AsmLoginDialog(this.DataContext);
            Window host = new Window()
            {
                Owner = this,
                Content = dialog,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ResizeMode = ResizeMode.NoResize,
                Title = this.Title,
            };
            host.ShowDialog();
            if (dialog.Result == AsmLoginDialog.LoginResult.PasswordChange
                || dialog.Result == AsmLoginDialog.LoginResult.LimitPasswordChange)
            {
                // Change asked for (check box) or due (limit date): the change dialog, hosted the same way.
                ChangePasswordDialog change = new ChangePasswordDialog(this.DataContext, dialog.UserNameTextBox.Text,
                    dialog.PasswordTextBox.Password, dialog.PasswordChangeCheckBox.IsChecked == true);
                new Window() { Owner = this, Content = change, SizeToContent = SizeToContent.WidthAndHeight,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner, ResizeMode = ResizeMode.NoResize, Title = this.Title }.ShowDialog();
            }
            return dialog.Result == AsmLoginDialog.LoginResult.OK
                || dialog.Result == AsmLoginDialog.LoginResult.PasswordChange
                || dialog.Result == AsmLoginDialog.LoginResult.LimitPasswordChange;
        }

        #endregion Initialization

        #region Tabs

        /// <summary>Selects the tab of type T, adding it first when the strip has none.</summary>
        internal T OpenTab<T>(Func<T> create) where T : AsmTabItem
        {
            T tab = this.Tab_Dragablez.Items.OfType<T>().FirstOrDefault();
            if (tab == null)
            {
                tab = create();
                this.Tab_Dragablez.Items.Add(tab);
            }
            tab.IsSelected = true;
            return tab;
        }

        public void MapTabButton_Click(object sender, RoutedEventArgs e)
        {
            this.MapTabItem = this.OpenTab(() => new MapTabItem());
            // Alarms mark their camera on this map (AlarmEventControl's map delegates).
            this.AlarmEventControl.SetCameraIconDelegate(this.MapTabItem);
            // A camera icon clicked on the map starts its live on the operation tab.
            this.MapTabItem.MapTabItemContent.MapCameraMouseDown = this.OpeItem.OperationTabItemContent.MapCameraLive;
        }

        private void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            this.OpenSearchTab();
        }

        /// <summary>Search tab (MasterWindow.Search.cs).</summary>
        partial void OpenSearchTab();

        private void SettingButton_Click(object sender, RoutedEventArgs e)
        {
            this.SettingTabItem = this.OpenTab(() => new SettingTabItem());
        }

        private void LiveButton_Click(object sender, RoutedEventArgs e)
        {
            this.OpenLiveTab();
        }

        /// <summary>Live tab (MasterWindow.Operation.cs).</summary>
        partial void OpenLiveTab();

        #endregion Tabs

        #region Menu

        private void MenuButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.menuFlyout != null)
            {
                this.menuFlyout.Show();
            }
        }

        private void MenuFlyout_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.IsEnabled = !this.menuFlyout.IsVisible;
            this.Activate();
        }

        private void LogoutButton_Click(object sender, RoutedEventArgs e)
        {
            this.menuFlyout.Hide();
            this._logout = true;
            this.FrmClosingFlg = false;
            this.Close();
        }

        private void FullScreenButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.menuFlyout != null && this.menuFlyout.IsVisible)
            {
                this.menuFlyout.Hide();
            }
            this.IsFullscreenMode = !this.IsFullscreenMode;
        }

        private void ScaleSlider_ValueChangeCompleted(object sender, RoutedEventArgs e)
        {
            Slider scaleSlider = sender as Slider;
            this.ChangeScale(scaleSlider.Value / 100);
        }

        /// <summary>Scales every tab and the caption; the scale is written with the window state.</summary>
        public void ChangeScale(double scale)
        {
            foreach (AsmTabItem tab in this.Tab_Dragablez.Items.OfType<AsmTabItem>())
            {
                tab.ExecParentScaling(scale);
            }
            AsmWindowViewModel vm = this.DataContext as AsmWindowViewModel;
            if (vm != null)
            {
                vm.ScaleX = scale;
                vm.ScaleY = scale;
                this.TitlebarHeight = (int)Math.Round(this.CAPTION_HEIGHT * scale);
                if (this.menuFlyout != null && this.menuFlyout.IsVisible)
                {
                    this.menuFlyout.AdjustSize(this.ActualWidth, this.ActualHeight, scale);
                }
            }
            _windowStateWriteTimer.Stop();
            _windowStateWriteTimer.Start();
        }

        /// <summary>Shows the customer logo (user level resources) above the tabs.</summary>
        public void SetLogo(ImageSource logo)
        {
            this.LogoImage.Source = logo;
        }

        /// <summary>Shows (1) or hides (0) the logo as the GUI setting "Logo" (ASM300_Setting) says.</summary>
        public void SetLogo(int logo)
        {
            this.LogoImage.Visibility = logo == 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>Restarts the equipment health check after a setting changed.</summary>
        public void HealthCheckRestart()
        {
            if (this.AsLogic != null)
            {
                this.AsLogic.RestartHealthCheck();
            }
        }

        /// <summary>
        /// Copies the error state of the equipment nodes of the operation tab's tree into a search
        /// tree's nodes (MasterWindow.Operation.cs; without the operation tab nothing is marked).
        /// </summary>
        public void MergeSearchDeviceTreeError(ItemCollection items)
        {
            this.MergeDeviceTreeError(items);
        }

        partial void MergeDeviceTreeError(ItemCollection items);

        #endregion Menu

        #region Window

        private void ItemDragStarted(object sender, DragablzDragStartedEventArgs e)
        {
            foreach (AsmTabItem tab in this.Tab_Dragablez.Items.OfType<AsmTabItem>())
            {
                tab.ExecDragStarted();
            }
        }

        private void ItemDragCompleted(object sender, DragablzDragCompletedEventArgs e)
        {
            foreach (AsmTabItem tab in this.Tab_Dragablez.Items.OfType<AsmTabItem>())
            {
                tab.ExecDragCompleted();
            }
        }

        private void MasterWindow_LocationChanged(object sender, EventArgs e)
        {
            foreach (AsmTabItem tab in this.Tab_Dragablez.Items.OfType<AsmTabItem>())
            {
                tab.ExecParentMoving();
            }
            _windowStateWriteTimer.Stop();
            _windowStateWriteTimer.Start();
        }

        private void MasterWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            foreach (AsmTabItem tab in this.Tab_Dragablez.Items.OfType<AsmTabItem>())
            {
                tab.ExecParentSizing();
            }
            _windowStateWriteTimer.Stop();
            _windowStateWriteTimer.Start();
        }

        private void WindowStateWriteTimer_Tick(object sender, EventArgs e)
        {
            _windowStateWriteTimer.Stop();
            try
            {
                WindowStateAssistant.WriteWindowStateInfo();
            }
            catch (Exception ex)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Error : " + ex);
            }
        }

        /// <summary>
        /// Closing: the flyout, every tab (closing, then parent closing), the operation side and
        /// the logic's log-off work; the DialogResult tells App whether to open a new window.
        /// </summary>
        public void MasterWindow_Closing(object sender, CancelEventArgs e)
        {
            if (this._closed)
            {
                return;
            }
            this._closed = true;

            _windowStateWriteTimer.Stop();
            try
            {
                WindowStateAssistant.WriteWindowStateInfo();
            }
            catch (Exception ex)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Error : " + ex);
            }

            if (this.menuFlyout != null)
            {
                this.menuFlyout.ForcedClose();
            }
            foreach (AsmTabItem tab in this.Tab_Dragablez.Items.OfType<AsmTabItem>().ToList())
            {
                tab.ExecTabClosing();
                tab.ExecParentClosing();
            }
            this.CloseOperation();
            if (this.PcAutoRebootTimer != null)
            {
                this.PcAutoRebootTimer.Stop();
            }
            if (this.AsLogic != null)
            {
                this.AsLogic.AfterLogOff();
            }

            if (sender != null)
            {
                // DialogResult can only be set while the window is shown modally.
                this.DialogResult = this._logout;
            }
        }

        #endregion Window
    }
}
