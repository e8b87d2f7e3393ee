/*
 * Shows a menu flyout that covers its owner window. When it becomes visible it fades in a
 * background filter and then slides a 520-pixel menu column open. A close request is cancelled and
 * replaced by the reverse sequence, which ends in Hide, so the same instance is reused until
 * ForcedClose removes the Closing handler. The constructor creates four sub flyouts that share the
 * owner's DataContext, hides buttons by permission and setting, and trims the button panel by
 * lineup, edition or isClear mode. Sub flyouts and the version dialog get a Loaded handler that
 * forces software rendering and blocks system-command moves, and this menu is disabled while a sub
 * flyout is visible.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Animations;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts
{
    /// <summary>
    /// MenuFlyoutWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MenuFlyoutWindow : Window
    {
        // フライアウトWindow幅
        public const double FLYOUT_WIDTH = 520;

        // 移動無効化
        private const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// WndProc masks wParam with SC_MASK before comparing it to SC_MOVE, because Win32 uses the
        /// low four bits of a WM_SYSCOMMAND wParam internally.
        /// </summary>
        private const int SC_MOVE = 0xF010;
        private const int SC_MASK = 0xFFF0;

        #region ** 各SubのFlyoutWindow

        /// <summary>
        /// Each sub flyout is created in the constructor and reused for every show; ForcedClose
        /// closes them together with this window.
        /// </summary>
        private ScalingFlyoutWindow _scalingFlyout = null;
        public ScalingFlyoutWindow ScallingFlyout
        {
            get { return _scalingFlyout; }
        }
        private OperationViewSettingFlyoutWindow _opeViewSettingFlyout = null;
        public OperationViewSettingFlyoutWindow OpeViewSettingFlyout
        {
            get { return _opeViewSettingFlyout; }
        }
        private LiveViewSettingFlyoutWindow _liveViewSettingFlyout = null;
        public LiveViewSettingFlyoutWindow LiveViewSettingFlyout
        {
            get { return _liveViewSettingFlyout; }
        }
        private MapViewSettingFlyoutWindow _mapViewSettingFlyout = null;
        public MapViewSettingFlyoutWindow MapViewSettingFlyout
        {
            get { return _mapViewSettingFlyout; }
        }

        #endregion ** 各SubのFlyoutWindow


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">オーナーWindow</param>
        public MenuFlyoutWindow(Window owner, bool isClear = false)
        {
            // XAML の分析および処理
            InitializeComponent();
            Owner = owner;
            DataContext = owner.DataContext;

            // The column starts collapsed. After each slide the width is set explicitly, because
            // clearing an animation returns the column to its local value.
            MenuFlyoutGridColumn.Width = new GridLength(0);
            if (_scalingFlyout == null)
            {
                _scalingFlyout = new ScalingFlyoutWindow();
            }
            // Every sub flyout binds against the owner's DataContext object, so the menu and its
            // sub flyouts work on the same data.
            _scalingFlyout.DataContext = Owner.DataContext;
            if (_opeViewSettingFlyout == null)
            {
                _opeViewSettingFlyout = new OperationViewSettingFlyoutWindow();
            }
            _opeViewSettingFlyout.DataContext = Owner.DataContext;
            if (_liveViewSettingFlyout == null)
            {
                _liveViewSettingFlyout = new LiveViewSettingFlyoutWindow();
            }
            _liveViewSettingFlyout.DataContext = Owner.DataContext;
            if (_mapViewSettingFlyout == null)
            {
                _mapViewSettingFlyout = new MapViewSettingFlyoutWindow();
            }
            _mapViewSettingFlyout.DataContext = Owner.DataContext;

            //ボタンの表示/非表示の制御
            if (!PermissionController.Instance.QueryCommandCategory("referSetting"))
            {
                // Without the referSetting category, the setup entry is hidden here and the
                // matching button on the main window is hidden too. The cast requires the
                // application's main window to be a MasterWindow.
                SetupButton.Visibility = Visibility.Collapsed;
                // AV3.0 #39026: メニューに設定ボタンを追加する Ver4.2対応 Start
                ((MasterWindow)Application.Current.MainWindow).SettingButton.Visibility = Visibility.Collapsed;
                // AV3.0 #39026: メニューに設定ボタンを追加する Ver4.2対応 End
            }
            // The same rule applies to the play category and both search buttons.
            if (!PermissionController.Instance.QueryCommandCategory("play"))
            {
                SearchButton.Visibility = Visibility.Collapsed;
                // AV3.0 #39026: メニューに設定ボタンを追加する Ver4.2対応 Start
                ((MasterWindow)Application.Current.MainWindow).SearchButton.Visibility = Visibility.Collapsed;
                // AV3.0 #39026: メニューに設定ボタンを追加する Ver4.2対応 End
            }

            // A failure while reading the IsAlarmReport constant is treated like NotPermit, so the
            // alarm report button stays visible only when the value is read and differs from
            // NotPermit.
            try
            {
                //障害報告書・警察提出用動画ボタンの表示制御
                if (ConstantManager.Instance.GetAsInt("IsAlarmReport") == (int)AlarmReportPermit.NotPermit)
                {
                    //許可フラグがオフの場合は「表示しない」
                    AlarmReportButton.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception)
            {
                //取得に失敗した場合は「表示しない」
                AlarmReportButton.Visibility = Visibility.Collapsed;
            }

            // The scaling sub flyout is hooked in both modes, because ClearContentsPanel keeps
            // ScalingButton. The other three are hooked only in normal mode.
            _scalingFlyout.Loaded += Window_Loaded;
            _scalingFlyout.IsVisibleChanged += SubFlyout_IsVisibleChanged;

            // Normal mode hides the close button and trims the panel for the ASSURE_MINI lineup or
            // the ASM300_LITE edition. The lineup check wins when both match, and any other
            // product keeps the full panel.
            if (isClear == false)
            {
                _opeViewSettingFlyout.Loaded += Window_Loaded;
                _opeViewSettingFlyout.IsVisibleChanged += SubFlyout_IsVisibleChanged;
                _liveViewSettingFlyout.Loaded += Window_Loaded;
                _liveViewSettingFlyout.IsVisibleChanged += SubFlyout_IsVisibleChanged;
                _mapViewSettingFlyout.Loaded += Window_Loaded;
                _mapViewSettingFlyout.IsVisibleChanged += SubFlyout_IsVisibleChanged;

                this.CloseButton.Visibility = Visibility.Collapsed;
                if (ConstantManager.Lineup == ConstantManager.LineupType.ASSURE_MINI)
                {
                    SetASM30ContentsPanel();
                }
                else if (ConstantManager.Edition == ConstantManager.EditionType.ASM300_LITE)
                {
                    SetASM300LiteContentsPanel();
                }
            }
            else if (isClear == true)
            {
                // isClear mode shows the close button, whose click closes the owner, and strips
                // the panel down to scaling, full screen and close.
                this.CloseButton.Visibility = Visibility.Visible;
                ClearContentsPanel();
            }

        }

        /// <summary>
        /// Windowロードイベント
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //----------------
            //フリーズ対策
            //----------------
            Window window = sender as Window;
            // This Loaded handler is shared by the sub flyouts and the version dialog, and it runs
            // on each load of a window it is attached to.
            if (window != null)
            {
                HwndSource source = PresentationSource.FromVisual(window) as HwndSource;
                HwndTarget target = source.CompositionTarget;

                // Each hooked window is switched to software-only rendering as the freeze
                // countermeasure.
                if (target.RenderMode != RenderMode.SoftwareOnly)
                {
                    target.RenderMode = RenderMode.SoftwareOnly;
                }

                // The hook stays registered on the window's HwndSource and is not removed here.
                source.AddHook(new HwndSourceHook(WndProc));
            }

        }

        /// <summary>
        /// Windowプロシージャ
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Only WM_SYSCOMMAND is inspected; every other message passes through with handled
            // left false.
            switch (msg)
            {
                case WM_SYSCOMMAND:
                    // Example: a wParam of 0xF012 masks to 0xF010, which equals SC_MOVE, so the
                    // command is swallowed.
                    int command = wParam.ToInt32() & SC_MASK;
                    if (command == SC_MOVE)
                    {
                        // Marking the command handled stops default processing, so no SC_MOVE
                        // system command moves the window, whatever its low bits. Other system
                        // commands still go through.
                        handled = true;
                    }
                    break;
                default:
                    break;
            }
            // Zero is returned in every case; it only acts as the message result when handled has
            // been set.
            return IntPtr.Zero;
        }

        /// <summary>
        /// IsVisibleChangedイベント
        /// </summary>
        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // This runs on both show and hide, but only the change to visible repositions the
            // window and starts the show sequence.
            if (this.IsVisible)
            {
                // Owner画面最大化時フライアウトメニューが画面外に配置されるのを防ぐ
                if (Owner.WindowState != System.Windows.WindowState.Normal)
                {
                    // For a maximized or minimized owner, the owner's native rectangle is read and
                    // the working area of the screen under its centre is used. Example: Left 1920
                    // and Width 1920 put the centre at x 2880, which selects the second monitor's
                    // area.
                    System.Drawing.Rectangle rect = WindowInfo.GetWindowRectangle(((HwndSource)PresentationSource.FromVisual(Owner)).Handle);
                    System.Drawing.Rectangle area = System.Windows.Forms.Screen.GetWorkingArea(new System.Drawing.Point(rect.Left + (rect.Width / 2), rect.Top + (rect.Height / 2)));
                    Top = area.Top;
                    Left = area.Left;
                }
                else
                {
                    Top = Owner.Top;
                    Left = Owner.Left;
                }
                // In both branches the size follows the owner's ActualWidth and ActualHeight; in
                // the non-Normal branch the window is anchored at the working area's corner.
                Height = Owner.ActualHeight;
                Width = Owner.ActualWidth;

                // Opacityをアニメーション
                DoubleAnimation animation = new DoubleAnimation();
                // First show step: the background filter fades from 0 to 1 in 100 ms, and its
                // completion starts the column slide.
                animation.From = 0;
                animation.To = 1;
                animation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 100));
                // The handler is attached before Freeze, because a frozen animation can no longer
                // be changed.
                animation.Completed += ShowAnimation_Completed;
                if (animation.CanFreeze)
                {
                    animation.Freeze();
                }
                this.BackFilterGrid.BeginAnimation(OpacityProperty, animation);
            }
        }

        /// <summary>
        /// Closingのオーバーライド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Columnの幅をスライドイン
            GridLengthAnimation gridLengthAnimation = new GridLengthAnimation();
            // First hide step: the column slides from FLYOUT_WIDTH to 0 in 100 ms. It always
            // starts from the full width, wherever the column currently is.
            gridLengthAnimation.From = new GridLength(FLYOUT_WIDTH);
            gridLengthAnimation.To = new GridLength(0);
            gridLengthAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 100));
            // Completion continues with the background fade-out and ends in Hide.
            gridLengthAnimation.Completed += HideSlideAnimation_Completed;
            if (gridLengthAnimation.CanFreeze)
            {
                gridLengthAnimation.Freeze();
            }
            MenuFlyoutGridColumn.BeginAnimation(ColumnDefinition.WidthProperty, gridLengthAnimation);

            // Closingで処理を停止し、アニメーションの終了時にアニメーションを解除してwindowを閉じる
            e.Cancel = true;
        }

        /// <summary>
        /// ShowAnimationアニメーション完了時イベント
        /// </summary>
        private void ShowAnimation_Completed(object sender, EventArgs e)
        {
            // Opacityをアニメーション解除
            this.BackFilterGrid.BeginAnimation(OpacityProperty, null);

            //Columnの幅をスライドアウト
            GridLengthAnimation gridLengthAnimation = new GridLengthAnimation();
            // Second show step: the column slides from 0 to FLYOUT_WIDTH in 100 ms, so a full show
            // takes about 200 ms.
            gridLengthAnimation.From = new GridLength(0);
            gridLengthAnimation.To = new GridLength(FLYOUT_WIDTH);
            gridLengthAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 100));
            gridLengthAnimation.Completed += ShowSlideAnimation_Completed;
            if (gridLengthAnimation.CanFreeze)
            {
                gridLengthAnimation.Freeze();
            }
            MenuFlyoutGridColumn.BeginAnimation(ColumnDefinition.WidthProperty, gridLengthAnimation);
        }
        /// <summary>
        /// HideAnimationアニメーション完了時イベント
        /// </summary>
        private void HideAnimation_Completed(object sender, EventArgs e)
        {
            // Opacityをアニメーション解除
            this.BackFilterGrid.BeginAnimation(OpacityProperty, null);
            // Final hide step. The window stays alive for the next Show.
            Hide();
        }
        /// <summary>
        /// Sライドアニメーション完了時イベント
        /// </summary>
        private void ShowSlideAnimation_Completed(object sender, EventArgs e)
        {
            // Clearing the animation returns Width to its local value, which is still 0 from the
            // constructor or the last hide. The width is therefore set right after; without it the
            // column would snap shut.
            MenuFlyoutGridColumn.BeginAnimation(ColumnDefinition.WidthProperty, null); // アニメーション終了をColumnに知らせる
            MenuFlyoutGridColumn.Width = new GridLength(FLYOUT_WIDTH, GridUnitType.Pixel);
        }

        /// <summary>
        /// HideSildeアニメーション完了時イベント
        /// </summary>
        private void HideSlideAnimation_Completed(object sender, EventArgs e)
        {
            // The closed state gets the same reset before the background fade-out starts.
            MenuFlyoutGridColumn.BeginAnimation(ColumnDefinition.WidthProperty, null);
            MenuFlyoutGridColumn.Width = new GridLength(0);

            // Opacityをアニメーション
            DoubleAnimation animation = new DoubleAnimation();
            // No From is set, so the fade starts at the filter's current opacity.
            animation.To = 0;
            animation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 100));
            animation.Completed += HideAnimation_Completed;
            if (animation.CanFreeze)
            {
                animation.Freeze();
            }
            BackFilterGrid.BeginAnimation(OpacityProperty, animation);
        }

        /// <summary>
        /// hideボタンクリックイベント
        /// </summary>
        private void HideButton_Click(object sender, RoutedEventArgs e)
        {
            // Close does not end this window: Window_Closing cancels it and runs the hide sequence
            // instead.
            this.Close();
        }

        /// <summary>
        /// 各SubWindowのVisibilityChanged
        /// </summary>
        private void SubFlyout_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Window window = sender as Window;
            if (window != null)
            {
                // The menu ignores input while the sender is visible and is enabled again when
                // that sub flyout hides.
                this.IsEnabled = !window.IsVisible;
                this.IsHitTestVisible = !window.IsVisible;
            }
        }
        /// <summary>
        /// 記録映像画面表示設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScalingFlyout_Click(object sender, RoutedEventArgs e)
        {
            // Setting the owner on each click keeps the sub flyout above this menu. Its visibility
            // change then disables the menu through SubFlyout_IsVisibleChanged.
            _scalingFlyout.Owner = this;
            _scalingFlyout.Show();
        }
        /// <summary>
        /// オペレーション画面設定ボタンクリック
        /// </summary>
        private void OperationViewSettingButton_Click(object sender, RoutedEventArgs e)
        {
            _opeViewSettingFlyout.Owner = this;
            _opeViewSettingFlyout.Show();
        }
        /// <summary>
        /// ライブ画面設定ボタンクリック
        /// </summary>
        private void LiveViewSettingButton_Click(object sender, RoutedEventArgs e)
        {
            _liveViewSettingFlyout.Owner = this;
            _liveViewSettingFlyout.Show();
        }
        /// <summary>
        /// マップ画面設定ボタンクリック
        /// </summary>
        private void MapViewSettingButton_Click(object sender, RoutedEventArgs e)
        {
            _mapViewSettingFlyout.Owner = this;
            _mapViewSettingFlyout.Show();
        }

        /// <summary>
        /// バージョンボタンクリック
        /// </summary>
        private void VersionButton_Click(object sender, RoutedEventArgs e)
        {
            // The operation is logged before the dialog opens.
            CommonControlEvent.OperationLogWriterLap("OPE_LOG_DISP_HELP_VERSION", 0, 0, false);
            VersionWindow version = new VersionWindow();
            version.Loaded += Window_Loaded;
            version.Owner = this;
            version.DataContext = Owner.DataContext;
            AsmWindowViewModel winVm = Owner.DataContext as AsmWindowViewModel;
            if (winVm != null)
            {
                // The dialog's design size is multiplied by the owner's scale factors; for
                // example, 400 wide at ScaleX 1.5 becomes 600. Without an AsmWindowViewModel the
                // design size is kept.
                version.Width = version.Width * winVm.ScaleX;
                version.Height = version.Height * winVm.ScaleY;
            }
            version.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            version.ShowActivated = true;
            // ShowDialog blocks until the version window closes, and only then is the Loaded
            // handler detached.
            version.ShowDialog();
            version.Loaded -= Window_Loaded;
            version = null;
        }

        /// <summary>
        /// 終了ボタンクリック
        /// </summary>
        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            //メインウィンドウを取得
            MasterWindow win = (MasterWindow)Application.Current.MainWindow;
            // FrmClosingFlg on the main window is cleared before the main window is closed.
            win.FrmClosingFlg = false;
            win.Close();
        }

        /// <summary>
        /// Windowを強制的に閉じる
        /// </summary>
        public void ForcedClose()
        {
            // Detaching Window_Closing lets the final Close go through instead of being cancelled
            // into the hide animation.
            this.Closing -= Window_Closing;
            if (_scalingFlyout != null)
            {
                // Sub flyouts are closed first, so none stays open after this window is gone.
                _scalingFlyout.ForcedClose();
            }
            if (_opeViewSettingFlyout != null)
            {
                _opeViewSettingFlyout.ForcedClose();
            }
            if (_liveViewSettingFlyout != null)
            {
                _liveViewSettingFlyout.ForcedClose();
            }
            if (_mapViewSettingFlyout != null)
            {
                _mapViewSettingFlyout.ForcedClose();
            }
            this.Close();
        }

        /// <summary>
        /// This window is resized to the given size, and each visible sub flyout to the given
        /// height and FLYOUT_WIDTH times scale. Hidden sub flyouts keep their old size.
        /// </summary>
        public void AdjustSize(double width, double height, double scale)
        {
            this.Width = width;
            this.Height = height;
            AdjustSubFlyoutSize(_scalingFlyout, height, scale);
            AdjustSubFlyoutSize(_opeViewSettingFlyout, height, scale);
            AdjustSubFlyoutSize(_liveViewSettingFlyout, height, scale);
            AdjustSubFlyoutSize(_mapViewSettingFlyout, height, scale);
        }

        private void AdjustSubFlyoutSize(Window subFlyout, double height, double scale)
        {
            if (subFlyout.IsVisible)
            {
                // Example: a scale of 1.5 gives 520 * 1.5 = 780 pixels wide.
                subFlyout.Width = FLYOUT_WIDTH * scale;
                subFlyout.Height = height;
            }
        }


        #region ** ContentsPanel制御

        /// <summary>
        /// 映像出力時、ContentsPanelをクリアする
        /// </summary>
        private void ClearContentsPanel()
        {
            List<FrameworkElement> list = new List<FrameworkElement>();

            // Candidates are collected first and removed afterwards, because removing from
            // Children while enumerating it would throw.
            foreach (FrameworkElement ele in ContentsPanel.Children)
            {
                // The exact type test matches only plain Button. Controls derived from Button and
                // non-button children stay, apart from Separator1, which is removed below.
                if (ele.GetType() == typeof(Button) &&
                    ele.Name != ScalingButton.Name && ele.Name != FullScreenButton.Name &&
                    ele.Name != CloseButton.Name)
                {
                    list.Add(ele);
                }
            }

            foreach (FrameworkElement ele in list)
            {
                ContentsPanel.Children.Remove(ele);
            }

            // Separator1 is not a Button, so it has to be removed on its own.
            ContentsPanel.Children.Remove(Separator1);
        }

        /// <summary>
        /// ASM300 LITEのContentsPanel設定
        /// </summary>
        private void SetASM300LiteContentsPanel()
        {
            List<FrameworkElement> list = new List<FrameworkElement>();

            foreach (FrameworkElement ele in ContentsPanel.Children)
            {
                // The twelve listed elements are kept and every other child, of any type, is
                // removed. Buttons already collapsed by permission stay collapsed.
                if (ele != SetupButton && ele != SearchButton &&
                    ele != Separator1 && ele != ScalingButton &&
                    ele != OperationViewSettingButton && ele != FullScreenButton &&
                    ele != Separator2 && ele != VersionButton &&
                    ele != HelpButton && ele != LogoutButton &&
                    ele != CloseButton && ele != ExitButton)
                {
                    list.Add(ele);
                }
            }

            foreach (FrameworkElement ele in list)
            {
                ContentsPanel.Children.Remove(ele);
            }
        }
        /// <summary>
        /// ASM-30のContentsPanel設定
        /// </summary>
        private void SetASM30ContentsPanel()
        {
            List<FrameworkElement> list = new List<FrameworkElement>();

            foreach (FrameworkElement ele in ContentsPanel.Children)
            {
                // The ASM-30 panel keeps eight elements: setup, both separators, scaling, full
                // screen, version, help and exit.
                if (ele != SetupButton &&
					ele != Separator1 && ele != ScalingButton &&
                    ele != FullScreenButton &&
                    ele != Separator2 && ele != VersionButton &&
                    ele != HelpButton && ele != ExitButton)
                {
                    list.Add(ele);
                }
            }

            foreach (FrameworkElement ele in list)
            {
                ContentsPanel.Children.Remove(ele);
            }
        }
        #endregion ** ContentsPanel制御

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // This closes the owner window, not this menu. The button is visible only in isClear
            // mode.
            Owner.Close();
        }
    }
}
