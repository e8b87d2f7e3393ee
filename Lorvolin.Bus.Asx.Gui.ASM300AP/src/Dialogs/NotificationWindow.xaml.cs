/*
 * Shows a small popup for an event, alarm, demo or face-matching notification and places it at the
 * lower-right corner of its owner window or of a screen's working area. The two-argument
 * constructor calls SetModeVisual, which stores the mode and sets the title, icon, background,
 * count cap and unscaled size for that mode. Callers then fill the text and image properties, set
 * Count, call SetLivePlayButtonVisible to prune the buttons, and call AdjustSize, which reads the
 * stored mode to scale and position the window. Once loaded, the window switches to software
 * rendering and hooks its window procedure so that system move commands are swallowed and the
 * popup cannot be dragged.
 */
using System;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System.Windows.Interop;
using System.Windows.Forms;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// NotificationWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class NotificationWindow : MetroWindow
    {
        /// <summary>
        /// Does not call SetModeVisual, so the mode stays Event (the enum's first value), the count
        /// cap stays 0 and the cap text stays null until SetModeVisual is called.
        /// </summary>
        public NotificationWindow()
        {
            InitializeComponent();
        }

        /// <summary>Dependency property for NotificationTitle</summary> 
        public static readonly DependencyProperty NotificationTitleProperty = DependencyProperty.Register("NotificationTitle", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        /// <summary>Property for NotificationTitle</summary> 
        public string NotificationTitle
        {
            get
            {
                return (string)GetValue(NotificationTitleProperty);
            }

            set
            {
                SetValue(NotificationTitleProperty, value);
            }
        }

        /// <summary>Dependency property for OutlineText</summary> 
        public static readonly DependencyProperty OutlineTextProperty = DependencyProperty.Register("OutlineText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        /// <summary>Property for OutlineText</summary> 
        public string OutlineText
        {
            get
            {
                return (string)GetValue(OutlineTextProperty);
            }

            set
            {
                SetValue(OutlineTextProperty, value);
            }
        }

        /// <summary>Dependency property for CountText</summary> 
        private static readonly DependencyProperty CountTextProperty = DependencyProperty.Register("CountText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        /// <summary>Property for CountText</summary> 
        private string CountText
        {
            get
            {
                return (string)GetValue(CountTextProperty);
            }

            set
            {
                SetValue(CountTextProperty, value);
            }
        }

        /// <summary>Property for Count</summary> 
        public int Count
        {
            // Returns the raw stored number, not the possibly capped text shown in CountText.
            get { return _count; }
            // The text is first set to the plain number and then replaced by the cap string when
            // the value is above the mode's cap. For example, in Alarm mode 1000 shows "1000" and
            // 1001 shows "1000<". In Demo mode, or before any mode is set, the cap is 0 and the
            // cap string is null, so any positive count shows null text.
            set
            {
                _count = value;
                this.CountText = _count.ToString();
                if (_count > _maxCount)
                {
                    this.CountText = _maxCountString;
                }
            }
        }

        /// <summary>Dependency property for SeparatorVisibility</summary> 
        private static readonly DependencyProperty SeparatorVisibilityProperty = DependencyProperty.Register("SeparatorVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Visible));
        /// <summary>Property for SeparatorVisibility</summary> 
        private Visibility SeparatorVisibility
        {
            get
            {
                return (Visibility)GetValue(SeparatorVisibilityProperty);
            }

            set
            {
                SetValue(SeparatorVisibilityProperty, value);
            }
        }

        /// <summary>Dependency property for TopDetailText</summary> 
        public static readonly DependencyProperty TopDetailTextProperty = DependencyProperty.Register("TopDetailText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        /// <summary>Property for TopDetailText</summary> 
        public string TopDetailText
        {
            get
            {
                return (string)GetValue(TopDetailTextProperty);
            }

            set
            {
                SetValue(TopDetailTextProperty, value);
            }
        }

        /// <summary>Dependency property for MidDetailText</summary> 
        public static readonly DependencyProperty MidDetailTextProperty = DependencyProperty.Register("MidDetailText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        /// <summary>Property for MidDetailText</summary> 
        public string MidDetailText
        {
            get
            {
                return (string)GetValue(MidDetailTextProperty);
            }

            set
            {
                SetValue(MidDetailTextProperty, value);
            }
        }

        /// <summary>Dependency property for BotDetailText</summary> 
        public static readonly DependencyProperty BotDetailTextProperty = DependencyProperty.Register("BotDetailText", typeof(string), typeof(NotificationWindow), new PropertyMetadata(null));
        /// <summary>Property for BotDetailText</summary> 
        public string BotDetailText
        {
            get
            {
                return (string)GetValue(BotDetailTextProperty);
            }

            set
            {
                SetValue(BotDetailTextProperty, value);
            }
        }

        /// <summary>Dependency property for LiveBtnVisibility</summary> 
        public static readonly DependencyProperty LiveBtnVisibilityProperty = DependencyProperty.Register("LiveBtnVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Visible));
        /// <summary>Property for LiveBtnVisibility</summary> 
        public Visibility LiveBtnVisibility
        {
            get
            {
                return (Visibility)GetValue(LiveBtnVisibilityProperty);
            }

            set
            {
                SetValue(LiveBtnVisibilityProperty, value);
            }
        }

        /// <summary>Dependency property for PlayBtnVisibility</summary> 
        public static readonly DependencyProperty PlayBtnVisibilityProperty = DependencyProperty.Register("PlayBtnVisibility", typeof(Visibility), typeof(NotificationWindow), new PropertyMetadata(Visibility.Visible));
        /// <summary>Property for PlayBtnVisibility</summary> 
        public Visibility PlayBtnVisibility
        {
            get
            {
                return (Visibility)GetValue(PlayBtnVisibilityProperty);
            }

            set
            {
                SetValue(PlayBtnVisibilityProperty, value);
            }
        }

        /// <summary>Dependency property for BackgroundColor</summary>
        private static readonly DependencyProperty BackgroundColorProperty =
            DependencyProperty.Register("BackgroundColor", typeof(System.Windows.Media.Brush), typeof(NotificationWindow), new PropertyMetadata(null));
        /// <summary>Property for BackgroundColor</summary>
        private Brush BackgroundColor
        {
            get { return (Brush)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        /// <summary>
        /// Image property for the face-matching layout; it is registered without metadata, so its
        /// default is null.
        /// </summary>
        public BitmapImage SearchFaceImage
        {
            get { return (BitmapImage)GetValue(SearchFaceImageProperty); }
            set { SetValue(SearchFaceImageProperty, value); }
        }

        public static readonly DependencyProperty SearchFaceImageProperty =
            DependencyProperty.Register("SearchFaceImage", typeof(BitmapImage), typeof(NotificationWindow));

        public BitmapImage RegistFaceImage
        {
            get { return (BitmapImage)GetValue(RegistFaceImageProperty); }
            set { SetValue(RegistFaceImageProperty, value); }
        }

        public static readonly DependencyProperty RegistFaceImageProperty =
            DependencyProperty.Register("RegistFaceImage", typeof(BitmapImage), typeof(NotificationWindow));

        public enum NotificationMode
        {
            Event,
            Alarm,
            Demo,
            FaceMatching
        }

        public enum PopupOrder
        {
            First,
            Second
        }

        /// <summary>
        /// Count caps per mode: Alarm and FaceMatching use the 1000 pair, Event uses the 2000 pair.
        /// Each number must match its display string below.
        /// </summary>
        private const int MAX_ALARM_COUNT = 1000;
        private const int MAX_TROUBLE_COUNT = 2000;

        private const string DIS_ALARM_COUNT = "1000<";
        private const string DIS_TROUBLE_COUNT = "2000<";
        private const string CATEGORY_TYPE_PLAY = "play";
        private const double NOTIFICATION_WIDTH = 270.0;
        private const double NOTIFICATION_HEIGHT = 200.0;
        /// <summary>
        /// The face-matching layout is 90 units taller than the standard 270 by 200 popup, which
        /// leaves room for the face-matching area that SetModeVisual makes visible.
        /// </summary>
        private const double NOTIFICATION_FM_WIDTH = 270.0;
        private const double NOTIFICATION_FM_HEIGHT = 290.0;

        /// <summary>
        /// Win32 system-command message and the move command code, used by WndProc to block moving
        /// the window.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_MOVE = 0xF010;
        /// <summary>
        /// The system uses the four low-order bits of a WM_SYSCOMMAND wParam internally, so they
        /// are masked off before the command code is compared.
        /// </summary>
        private const int SC_MASK = 0xFFF0;

        /// <summary>
        /// Set by SetModeVisual and read by AdjustSize to choose between the standard size and the
        /// face-matching size.
        /// </summary>
        private NotificationMode _mode;
        private PopupOrder _order;
        private int _count;
        /// <summary>
        /// Cap value and the text shown above it. Both are set together by SetModeVisual for Event,
        /// Alarm and FaceMatching only.
        /// </summary>
        private int _maxCount;
        private string _maxCountString;

        public NotificationMode Mode { get { return _mode; } set { _mode = value; } }
        public PopupOrder Order { get { return _order; } set { _order = value; } }

        /// <summary>
        /// The mode visuals are applied before the owner is attached. An owner that is null or not
        /// visible is ignored, so the window then has no Owner, inherits no DataContext, and is
        /// later positioned on the primary screen.
        /// </summary>
        public NotificationWindow(Window owner, NotificationMode notificationMode)
        {
            InitializeComponent();
            SetModeVisual(notificationMode);
            if (owner != null && owner.IsVisible == true)
            {
                this.Owner = owner;
                this.DataContext = owner.DataContext;
            }
        }

        /// <summary>
        /// OnLive,OnPlay表示切り替え.
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="isFourStreamMatch">Person Library FourNumberStream</param>
        public void SetLivePlayButtonVisible(int equipmentId, int cameraId, bool isFourStreamMatch)
        {
            // 装置ID、カメラID、play権限あり
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY) && IsValidEquipmentAndCamera(equipmentId, cameraId))
            {
                // Valid equipment and camera with play permission: Live, Play and Close are all
                // shown.
                this.LiveBtn.Visibility = Visibility.Visible;
                this.PlayBtn.Visibility = Visibility.Visible;
                this.CloseBtn.Visibility = Visibility.Visible;
            }

            // 装置ID、カメラID有効、play権限なし
            if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY) && IsValidEquipmentAndCamera(equipmentId, cameraId))
            {
                // Valid equipment and camera without play permission: Live stays available, Play
                // is hidden.
                this.LiveBtn.Visibility = Visibility.Visible;
                this.PlayBtn.Visibility = Visibility.Hidden;
                this.CloseBtn.Visibility = Visibility.Visible;
            }

            // 装置ID、カメラIDが無効
            if (!IsValidEquipmentAndCamera(equipmentId, cameraId))
            {
                // Invalid equipment or camera: only Close remains visible. Hidden keeps the
                // buttons' layout space, whereas Collapsed would give it up.
                this.LiveBtn.Visibility = Visibility.Hidden;
                this.PlayBtn.Visibility = Visibility.Hidden;
                this.CloseBtn.Visibility = Visibility.Visible;
            }
            
            // The checks from here on can only hide buttons, so they override the three cases
            // above no matter which case applied. This check also runs for invalid equipment IDs.
            if (EquipmentManager.Instance.GetInfo(equipmentId, "Type") != "Recorder")
            {
                // レコーダー以外は再生ボタン非表示
                this.PlayBtn.Visibility = Visibility.Hidden;
            }

            // ネットワークマイクの場合
            if (MicInfoManager.Instance.CheckNetworkMic(cameraId) == true)
            {
                // Live、Playボタン非表示
                this.LiveBtn.Visibility = Visibility.Hidden;
                // A network microphone has no video to show, so this overrides even a valid
                // recorder with play permission.
                this.PlayBtn.Visibility = Visibility.Hidden;
            }

            // Applies to every mode. The count text block is hidden when the face-matching alert
            // option is licensed or the Reporting setting equals 1.
            if (ConstantManager.OptionList.Contains(OptionFunction.OP_FaceMatchingAlert) || ConstantManager.Instance.GetAsInt("Reporting") == 1)
            {
                this.CountTextBlock.Visibility = Visibility.Hidden;
            }
            if(!isFourStreamMatch)
            {
                // A false flag hides both video buttons, whatever the earlier checks decided.
                // Close is never hidden by this method.
                this.LiveBtn.Visibility = Visibility.Hidden;
                this.PlayBtn.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Must run after the mode is set, because the base size comes from _mode. For example,
        /// FaceMatching with scale 1.5 gives 405 by 435. The offset lifts the window that far above
        /// the bottom edge of the owner or the working area.
        /// </summary>
        public void AdjustSize(double scale, double offset,bool isFullScreen)
        {
            if (_mode == NotificationMode.FaceMatching)
            {
                this.Width = NOTIFICATION_FM_WIDTH * scale;
                this.Height = NOTIFICATION_FM_HEIGHT * scale;
            }
            else
            {
                this.Width = NOTIFICATION_WIDTH * scale;
                this.Height = NOTIFICATION_HEIGHT * scale;
            }

            // Owner is set only when the constructor received a visible owner. If it was not, the
            // working area of the primary screen is used for positioning.
            if (this.Owner != null && this.Owner.WindowState == WindowState.Normal)
            {
                // With a normal owner at Top 100 and Height 800, a window of height 300 and offset
                // 20 gets Top = 100 + 800 - 300 - 20 = 580. Its right edge lines up with the
                // owner's right edge.
                this.Top = this.Owner.Top + this.Owner.Height - this.Height - offset;
                this.Left = this.Owner.Left + this.Owner.Width - this.Width;
            }
            else
            {
                // Reached when there is no owner, or when the owner is maximized or minimized, in
                // which case the owner's Top, Left, Width and Height are not used for placement.
                System.Drawing.Rectangle notificationCenter;
                if (this.Owner == null)
                {
                    notificationCenter = Screen.PrimaryScreen.WorkingArea;
                }
                else
                {
                    // The owner's native window rectangle is taken from its HWND. Its center point
                    // selects the monitor whose working area receives the popup, so on a
                    // multi-monitor setup the popup appears on the same screen as the owner.
                    var screenCenter = WindowInfo.GetWindowRectangle((PresentationSource.FromVisual(this.Owner) as HwndSource).Handle);
                    notificationCenter = Screen.GetWorkingArea(new System.Drawing.Point(screenCenter.Left + screenCenter.Width / 2, screenCenter.Top + screenCenter.Height / 2));
                }


                // Same corner arithmetic as the owner case, using the working-area rectangle
                // instead of the owner's bounds.
                this.Top = notificationCenter.Top + notificationCenter.Height - this.Height - offset;
                this.Left = notificationCenter.Left + notificationCenter.Width - this.Width;
            }
        }

        /// <summary>
        /// Runs once the HWND exists, which is needed because both the composition target and the
        /// message hook come from the window's HwndSource.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var wind = sender as Window;
            if (wind != null)
            {
                var hwndSource = PresentationSource.FromVisual(wind) as HwndSource;
                var target = hwndSource.CompositionTarget;
                if (target.RenderMode != RenderMode.SoftwareOnly)
                {
                    // Forces software rendering for this window only; other windows keep their own
                    // render mode.
                    target.RenderMode = RenderMode.SoftwareOnly;
                }

                // After this hook is added, every message for this window passes through WndProc
                // before normal handling.
                hwndSource.AddHook(WndProc);
            }
        }

        /// <summary>
        /// Static because it uses only the message arguments and constants. Marking SC_MOVE as
        /// handled stops both title-bar dragging and the system-menu Move command. All other
        /// messages pass through, and the return value matters only for handled messages.
        /// </summary>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SYSCOMMAND &&
                ((wParam.ToInt32() & SC_MASK) == SC_MOVE))
            {
                handled = true;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Closing the window also ends the message hook, because the HwndSource goes away with it.
        /// </summary>
        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 種類によって表示を切り替える
        /// </summary>
        /// <param name="notificationMode"></param>
        public void SetModeVisual(NotificationMode notificationMode)
        {
            // The mode is stored first so that AdjustSize can read it later. Each case sets only
            // its own properties, so a second call after a different mode keeps values the earlier
            // call set, such as Demo's collapsed separator or Event's title.
            _mode = notificationMode;
            switch (notificationMode)
            {
                // Event: yellow background, bound Live and Play visibilities collapsed, and the
                // 2000 count cap.
                case NotificationMode.Event:
                    this.NotificationTitle = Properties.Resources.NOTIFICATION_WINDOW_EVENT;
                    this.Icon.Data = Geometry.Parse("F1M11,16C11,16 11,19 11,19 11,19 14,19 14,19 14,19 14,16 14,16 14,16 11,16 11,16z M11,6C11,6 11,14 11,14 11,14 14,14 14,14 14,14 14,6 14,6 14,6 11,6 11,6z M12.5,2C18.299,2 23,6.701 23,12.5 23,18.299 18.299,23 12.5,23 6.701,23 2,18.299 2,12.5 2,6.701 6.701,2 12.5,2z");
                    this.BackgroundColor = new SolidColorBrush(Color.FromRgb(251, 254, 116));
                    this.LiveBtnVisibility = Visibility.Collapsed;
                    this.PlayBtnVisibility = Visibility.Collapsed;
                    _maxCount = MAX_TROUBLE_COUNT;
                    _maxCountString = DIS_TROUBLE_COUNT;
                    this.Height = NOTIFICATION_HEIGHT;
                    this.Width = NOTIFICATION_WIDTH;
                    this.FaceMatchingArea.Visibility = Visibility.Collapsed;
                    break;

                // Alarm: red background and the 1000 count cap. It leaves the bound Live and Play
                // visibilities at their registered default, Visible.
                case NotificationMode.Alarm:
                    this.NotificationTitle = Properties.Resources.NOTIFICATION_WINDOW_ALARM;
                    this.Icon.Data = Geometry.Parse("F1M2,15C2,15 24,15 24,15 24,15 24,20 24,20 24,20 2,20 2,20 2,20 2,15 2,15z M9.989,2C9.989,2 16.011,2 16.011,2 18.497,2 20.512,3.969 20.512,6.398 20.512,6.398 22.012,12.994 22.012,12.994 22.012,13.041 4.125,13.238 4,13 4,13 5.488,6.398 5.488,6.398 5.488,3.969 7.503,2 9.989,2z");
                    this.BackgroundColor = new SolidColorBrush(Color.FromRgb(240, 100, 97));
                    _maxCount = MAX_ALARM_COUNT;
                    _maxCountString = DIS_ALARM_COUNT;
                    this.Height = NOTIFICATION_HEIGHT;
                    this.Width = NOTIFICATION_WIDTH;
                    this.FaceMatchingArea.Visibility = Visibility.Collapsed;
                    break;

                // Demo sets no title, icon or count cap. It shows a fixed, wrapped message in the
                // top detail area and hides the separator.
                case NotificationMode.Demo:
                    this.BackgroundColor = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                    this.SeparatorVisibility = Visibility.Collapsed;
                    this.LiveBtnVisibility = Visibility.Collapsed;
                    this.PlayBtnVisibility = Visibility.Collapsed;
                    this.TopDetailTextBlock.TextWrapping = TextWrapping.Wrap;
                    this.TopDetailText = MainAPResource.LR_POPUP_MEGGASE;
                    this.Height = NOTIFICATION_HEIGHT;
                    this.Width = NOTIFICATION_WIDTH;
                    this.FaceMatchingArea.Visibility = Visibility.Collapsed;
                    break;

                // FaceMatching uses the alarm colour and cap but sets no title or icon, and it
                // uses the taller size so the face-matching area fits.
                case NotificationMode.FaceMatching:
                    this.BackgroundColor = new SolidColorBrush(Color.FromRgb(240, 100, 97));
                    _maxCount = MAX_ALARM_COUNT;
                    _maxCountString = DIS_ALARM_COUNT;
                    // These sizes are unscaled. AdjustSize later overwrites them with scaled
                    // values.
                    this.Height = NOTIFICATION_FM_HEIGHT;
                    this.Width = NOTIFICATION_FM_WIDTH;
                    this.FaceMatchingArea.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// 装置ID、カメラIDが権限に対して有効か確認
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>結果</returns>
        private static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            // All four conditions must hold. The && operator short-circuits, so the camera-key
            // lookup and the partition checks run only when the earlier conditions pass. The
            // logged-on user's camera partition must list the equipment ID under index 0 and the
            // camera ID under index 1.
            if (EquipmentManager.IsValidEquipmentId(equipmentId) == true
                 && EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) != null
                 && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentId)
                 && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraId))
            {
                return true;
            }

            // Any failed condition makes the pair invalid, which hides both Live and Play in
            // SetLivePlayButtonVisible.
            return false;
        }
    }
}
