/*
 * Shows a device icon as a WPF button on a map, with two sets of context-menu items that
 * ChangeContextMenu switches between: in monitoring mode, three auxiliary open/close pairs and an
 * alarm-reset item; in layout mode, eight direction toggles plus change, import and delete items.
 * Each menu handler turns a click or check into a bubbling routed event raised with the button as
 * source, so an ancestor element does the actual work and can read the button's CameraID, MapID
 * and other values from the event source. Assigning IsAlarm starts or stops storyboards on named
 * parts of the applied template, and IsAlarm and IsError together decide whether the reset item is
 * enabled. SetIcon should run before an alarm turns on, because the IsOriginal flag it stores is
 * read only when the flashing starts. AjustTextPosition queues its work on the dispatcher so the
 * name label is placed from measured sizes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// 機器アイコンボタンコントロール
    /// </summary>
    public partial class IconButton : Button
    {
        /// <summary>ロック</summary>
        private bool _lock = false;

        /// <summary>アイコンイメージ</summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(BitmapImage),
                                        typeof(Button), new PropertyMetadata(null));
        /// <summary>ISアラームアイコン</summary>
        public static readonly DependencyProperty AlarmIconProperty =
            DependencyProperty.Register("AlarmIcon", typeof(BitmapImage),
                                         typeof(Button), new PropertyMetadata(null));
        /// <summary>エラーアイコン</summary>
        public static readonly DependencyProperty ErrorIconProperty =
            DependencyProperty.Register("ErrorIcon", typeof(BitmapImage),
                                         typeof(Button), new PropertyMetadata(null));
        /// <summary>ISアラーム</summary>
        public static readonly DependencyProperty IsAlarmProperty =
            DependencyProperty.Register("IsAlarm", typeof(bool),
                                         typeof(Button), new PropertyMetadata(false));
        /// <summary>IsErrorDependencyProperty</summary>
        public static readonly DependencyProperty IsErrorProperty =
            DependencyProperty.Register("IsError", typeof(bool),
                                         typeof(Button), new PropertyMetadata(false));
        /// <summary>IconAngleDependencyProperty</summary>
        public static readonly DependencyProperty IconAngleProperty =
            DependencyProperty.Register("IconAngle", typeof(double),
                                         typeof(Button), new PropertyMetadata(0.0));

        /// <summary>機器表示名称</summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string),
                                        typeof(Button), new PropertyMetadata(null));

        /// <summary>機器表示名称表示属性</summary>
        public static readonly DependencyProperty TextVisibilityProperty =
            DependencyProperty.Register("TextVisibility", typeof(Visibility),
                                        typeof(Button), new PropertyMetadata(Visibility.Visible));



        #region 監視画面イベント定義
        /// <summary>補助機器１開イベント</summary>
        public static readonly RoutedEvent Aux1OpenEvent =
            EventManager.RegisterRoutedEvent("Aux1Open",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>補助機器１開イベント</summary>
        public event RoutedEventHandler Aux1Open
        {
            // Handlers are stored in the element's routed-event store under Aux1OpenEvent, so a
            // listener attached through this event and one attached on an ancestor with AddHandler
            // are both reached as the event bubbles.
            add { AddHandler(Aux1OpenEvent, value); }
            remove { RemoveHandler(Aux1OpenEvent, value); }
        }


        /// <summary>補助機器１閉イベント</summary>
        public static readonly RoutedEvent Aux1CloseEvent =
            EventManager.RegisterRoutedEvent("Aux1Close",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>補助機器１閉イベント</summary>
        public event RoutedEventHandler Aux1Close
        {
            add { AddHandler(Aux1CloseEvent, value); }
            remove { RemoveHandler(Aux1CloseEvent, value); }
        }

        /// <summary>補助機器２開イベント</summary>
        public static readonly RoutedEvent Aux2OpenEvent =
            EventManager.RegisterRoutedEvent("Aux2Open",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>補助機器２開イベント</summary>
        public event RoutedEventHandler Aux2Open
        {
            add { AddHandler(Aux2OpenEvent, value); }
            remove { RemoveHandler(Aux2OpenEvent, value); }
        }

        /// <summary>補助機器２閉イベント</summary>
        public static readonly RoutedEvent Aux2CloseEvent =
            EventManager.RegisterRoutedEvent("Aux2Close",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>補助機器２閉イベント</summary>
        public event RoutedEventHandler Aux2Close
        {
            add { AddHandler(Aux2CloseEvent, value); }
            remove { RemoveHandler(Aux2CloseEvent, value); }
        }

        /// <summary>補助機器３開イベント</summary>
        public static readonly RoutedEvent Aux3OpenEvent =
            EventManager.RegisterRoutedEvent("Aux3Open",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>補助機器３開イベント</summary>
        public event RoutedEventHandler Aux3Open
        {
            add { AddHandler(Aux3OpenEvent, value); }
            remove { RemoveHandler(Aux3OpenEvent, value); }
        }

        /// <summary>補助機器３閉イベント</summary>
        public static readonly RoutedEvent Aux3CloseEvent =
            EventManager.RegisterRoutedEvent("Aux3Close",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>補助機器３閉イベント</summary>
        public event RoutedEventHandler Aux3Close
        {
            add { AddHandler(Aux3CloseEvent, value); }
            remove { RemoveHandler(Aux3CloseEvent, value); }
        }

        /// <summary>警報解除</summary>
        public static readonly RoutedEvent BackNormalIconEvent =
            EventManager.RegisterRoutedEvent("BackNormalIcon",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>警報解除</summary>
        public event RoutedEventHandler BackNormalButton
        {
            // The CLR event is named BackNormalButton but wraps the event registered as
            // BackNormalIcon; subscribing here and calling AddHandler with BackNormalIconEvent
            // reach the same handlers.
            add { AddHandler(BackNormalIconEvent, value); }
            remove { RemoveHandler(BackNormalIconEvent, value); }
        }
        #endregion

        #region 配置画面イベント定義

        /// <summary>Up</summary>
        public static readonly RoutedEvent UpEvent =
            EventManager.RegisterRoutedEvent("Up",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>UpRight</summary>
        public static readonly RoutedEvent UpRightEvent =
            EventManager.RegisterRoutedEvent("UpRight",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>Right</summary>
        public static readonly RoutedEvent RightEvent =
            EventManager.RegisterRoutedEvent("Right",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));
        /// <summary>DownRight</summary>
        public static readonly RoutedEvent DownRightEvent =
            EventManager.RegisterRoutedEvent("DownRight",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>Down</summary>
        public static readonly RoutedEvent DownEvent =
            EventManager.RegisterRoutedEvent("Down",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>DownLeft</summary>
        public static readonly RoutedEvent DownLeftEvent =
            EventManager.RegisterRoutedEvent("DownLeft",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));     

        /// <summary>Left</summary>
        public static readonly RoutedEvent LeftEvent =
            EventManager.RegisterRoutedEvent("Left",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton)); 

        /// <summary>UpLeft</summary>
        public static readonly RoutedEvent UpLeftEvent =
            EventManager.RegisterRoutedEvent("UpLeft",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>ImportIcon</summary>
        public static readonly RoutedEvent ImportIconEvent =
            EventManager.RegisterRoutedEvent("ImportIcon",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>DeleteIcon</summary>
        public static readonly RoutedEvent DeleteIconEvent =
            EventManager.RegisterRoutedEvent("DeleteIcon",
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler),
                                             typeof(IconButton));

        /// <summary>UpLeft</summary>
        public event RoutedEventHandler UpLeft
        {
            // The direction events are raised only from the Checked handlers below, after
            // CheckStateChange has left the matching toggle as the only checked one.
            add { AddHandler(UpLeftEvent, value); }
            remove { RemoveHandler(UpLeftEvent, value); }
        }


        /// <summary>Up</summary>
        public event RoutedEventHandler Up
        {
            add { AddHandler(UpEvent, value); }
            remove { RemoveHandler(UpEvent, value); }
        }

        /// <summary>UpRight</summary>
        public event RoutedEventHandler UpRight
        {
            add { AddHandler(UpRightEvent, value); }
            remove { RemoveHandler(UpRightEvent, value); }
        }

        /// <summary>Right</summary>
        public event RoutedEventHandler Right
        {
            add { AddHandler(RightEvent, value); }
            remove { RemoveHandler(RightEvent, value); }
        }

        /// <summary>DownRight</summary>
        public event RoutedEventHandler DownRight
        {
            add { AddHandler(DownRightEvent, value); }
            remove { RemoveHandler(DownRightEvent, value); }
        }

        /// <summary>Down</summary>
        public event RoutedEventHandler Down
        {
            add { AddHandler(DownEvent, value); }
            remove { RemoveHandler(DownEvent, value); }
        }

        /// <summary>DownLeft</summary>
        public event RoutedEventHandler DownLeft
        {
            add { AddHandler(DownLeftEvent, value); }
            remove { RemoveHandler(DownLeftEvent, value); }
        }

        /// <summary>Left</summary>
        public event RoutedEventHandler Left
        {
            add { AddHandler(LeftEvent, value); }
            remove { RemoveHandler(LeftEvent, value); }
        }

        /// <summary>インポートアイコン</summary>
        public event RoutedEventHandler ImportIcon
        {
            add { AddHandler(ImportIconEvent, value); }
            remove { RemoveHandler(ImportIconEvent, value); }
        }

        /// <summary>削除アイコン</summary>
        public event RoutedEventHandler DeleteIcon
        {
            add { AddHandler(DeleteIconEvent, value); }
            remove { RemoveHandler(DeleteIconEvent, value); }
        }
        #endregion


        /// <summary>アイコンイメージ</summary>
        public BitmapImage Icon
        {
            // The setter is private, so outside code changes the image only through SetIcon, which
            // also records IsOriginal.
            get { return (BitmapImage)GetValue(IconProperty); }
            private set { SetValue(IconProperty, value); }
        }

        /// <summary>ISアラームアイコン</summary>
        public BitmapImage AlarmIcon
        {
            get { return (BitmapImage)GetValue(AlarmIconProperty); }
            // AlarmIcon and ErrorIcon have no side effects in this class; only the IsAlarm and
            // IsError setters react to a change.
            set { SetValue(AlarmIconProperty, value); }
        }

        /// <summary>エラーアイコン</summary>
        public BitmapImage ErrorIcon
        {
            get { return (BitmapImage)GetValue(ErrorIconProperty); }
            set { SetValue(ErrorIconProperty, value); }
        }

        /// <summary>ISアラーム</summary>
        public bool IsAlarm
        {
            get
            {
                return (bool)GetValue(IsAlarmProperty);
            }
            set
            {
                // Comparing with the stored value makes a repeated assignment of the same value do
                // nothing, so setting true while already true does not restart the storyboard.
                if ((bool)GetValue(IsAlarmProperty) != value)
                {
                    // Only assignments through this wrapper run the animation and reset-item
                    // logic; a direct SetValue on IsAlarmProperty changes the stored value alone.
                    SetValue(IsAlarmProperty, value);
                    // ISアラームの場合アラームイメージを表示する
                    if (value)
                    {
                        // The IsOriginal value current at this moment decides whether the border
                        // rectangle flashes along with the alarm image.
                        FlashedAlarmIcon();
                    }
                    else
                    {
                        // Turning the alarm off removes the running opacity animations and hides
                        // the alarm image and border rectangle with opacity 0.
                        ClearIconBackground();
                    }

                    // Runs after the new value is stored, because SetResetIconState reads IsAlarm
                    // back through GetValue.
                    SetResetIconState();
                }
            }
        }

        /// <summary>エラー</summary>
        public bool IsError
        {
            get
            {
                return (bool)GetValue(IsErrorProperty);
            }

            set
            {
                if ((bool)GetValue(IsErrorProperty) != value)
                {
                    SetValue(IsErrorProperty, value);

                    // Unlike IsAlarm, an error change starts no animation; it only re-evaluates
                    // whether the reset item is enabled.
                    SetResetIconState();
                }
            }
        }

        /// <summary>画像アングル</summary>
        public double IconAngle
        {
            get
            {
                return (double)GetValue(IconAngleProperty);
            }
            set
            {
                SetValue(IconAngleProperty, value);
            }
        }

        /// <summary>機器番号</summary>
        public int CameraID { get; set; }

        /// <summary>マップID</summary>
        public int MapID { get; set; }

        /// <summary>機器表示名称</summary>
        public string CameraName { get; set; }

        /// <summary>機器表示名称</summary>
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        /// <summary>機器表示テキスト表示属性</summary>
        public Visibility TextVisibility
        {
            get
            {
                return (Visibility)GetValue(TextVisibilityProperty);
            }
            set
            {
                SetValue(TextVisibilityProperty, value);
            }
        }

        /// <summary>レイアウトIconマスタID</summary>
        public int EquipmentId { get; set; }

        /// <summary>アイコンがオリジナルであるかどうかのフラグ</summary>
        public bool IsOriginal { get; private set; }

        /// <summary>アイコンサイズ</summary>
        public double IconSize
        {
            get
            {
                // A fixed icon size in device-independent units, read by AjustTextPosition; with
                // 36, IconSize / 2 is 18.
                return 36;
            }
        }

        /// <summary>コンストラクタ</summary>
        public IconButton()
        {
            // InitializeComponent must run first, since it creates the named menu items that
            // ChangeContextMenu sets.
            InitializeComponent();

            // 初期値
            IsOriginal = false;
            // New buttons start with the monitoring menu; CameraID is still 0 here, which matters
            // only in the layout branch.
            ChangeContextMenu(true);
        }

        private void Aux1Open_Click(object sender, RoutedEventArgs e)
        {
            // Each auxiliary menu click forwards straight to its raise method without checking or
            // changing any state.
            OnAux1Open();
        }

        private void Aux1Close_Click(object sender, RoutedEventArgs e)
        {
            OnAux1Close();
        }

        private void Aux2Open_Click(object sender, RoutedEventArgs e)
        {
            OnAux2Open();
        }

        private void Aux2Close_Click(object sender, RoutedEventArgs e)
        {
            OnAux2Close();
        }

        private void Aux3Open_Click(object sender, RoutedEventArgs e)
        {
            OnAux3Open();
        }

        private void Aux3Close_Click(object sender, RoutedEventArgs e)
        {
            OnAux3Close();
        }

        private void Up_Checked(object sender, RoutedEventArgs e)
        {
            // _lock stays set while CheckStateChange changes the other toggles and while the event
            // is raised, so any direction Checked handler reached in that window returns at once
            // instead of repeating the exclusive selection.
            if (!this._lock)
            {
                this._lock = true;

                // The toggles are updated before listeners hear about the new direction, so a
                // handler of the Up event already sees only UpIcon checked.
                CheckStateChange(sender);
                OnUp();

                // Cleared only after the event has been raised, so a handler of the Up event that
                // changes direction toggles does not re-enter these handlers.
                this._lock = false;
            }
        }

        /// <summary>
        /// Same guarded sequence as Up_Checked: take the lock, make the sender the only checked
        /// toggle, raise the matching direction event, release the lock.
        /// </summary>
        private void Up_Right_Checked(object sender, RoutedEventArgs e)
        {
            if (!this._lock)
            {
                this._lock = true;

                CheckStateChange(sender);
                OnUpRight();

                this._lock = false;
            }
        }

        private void Right_Checked(object sender, RoutedEventArgs e)
        {
            if (!this._lock)
            {
                this._lock = true;

                CheckStateChange(sender);
                OnRight();

                this._lock = false;
            }
        }

        private void Down_Right_Checked(object sender, RoutedEventArgs e)
        {
            if (!this._lock)
            {
                this._lock = true;

                CheckStateChange(sender);
                OnDownRight();

                this._lock = false;
            }
        }

        private void Down_Checked(object sender, RoutedEventArgs e)
        {
            if (!this._lock)
            {
                this._lock = true;

                CheckStateChange(sender);
                OnDown();

                this._lock = false;
            }
        }

        private void Down_Left_Checked(object sender, RoutedEventArgs e)
        {
            if (!this._lock)
            {
                this._lock = true;

                CheckStateChange(sender);
                OnDownLeft();

                this._lock = false;
            }
        }

        private void Left_Checked(object sender, RoutedEventArgs e)
        {
            if (!this._lock)
            {
                this._lock = true;

                CheckStateChange(sender);
                OnLeft();

                this._lock = false;
            }
        }

        /// <summary>
        /// Last of the eight direction handlers; each differs only in the event it raises after
        /// CheckStateChange.
        /// </summary>
        private void Up_Left_Checked(object sender, RoutedEventArgs e)
        {
            if (!this._lock)
            {
                this._lock = true;

                CheckStateChange(sender);
                OnUpLeft();

                this._lock = false;
            }
        }

        private void InportIcon_Checked(object sender, RoutedEventArgs e)
        {
            // Import and delete items raise their events directly, without the lock or any change
            // to the direction toggles.
            OnInportIcon();
        }

        private void DeleteIcon_Checked(object sender, RoutedEventArgs e)
        {
            OnDeleteIcon();
        }

        private void BackNormalIcon_Click(object sender, RoutedEventArgs e)
        {
            // Disabling before raising leaves the item disabled until a later change to IsAlarm or
            // IsError makes SetResetIconState run with either flag true.
            this.ReturnIcon.IsEnabled = false;
            OnBackNormalIcon();
        }

        /// <summary>
        /// アイコンを設定する
        /// </summary>
        /// <param name="src">アイコン画像</param>
        /// <param name="isOriginal">オリジナルかどうかのフラグ</param>
        public void SetIcon(BitmapImage src, bool isOriginal)
        {
            // Icon and IsOriginal are set together because FlashedAlarmIcon reads IsOriginal when
            // an alarm starts; changing it while an alarm is already flashing takes effect only at
            // the next alarm start.
            Icon = src;
            IsOriginal = isOriginal;
        }

        /// <summary>
        /// アイコンの境界線を点滅表示する
        /// </summary>
        public void FlashedIconBorder()
        {
            // Storyboardの取得
            Storyboard sb = Template.Resources["BorderAnimation"] as Storyboard;

            // FindName with this as the templated parent searches the applied template, so the
            // template must be applied before this is called, and the part name IconBoerderEllipse
            // must match the template exactly.
            var targetObj = this.Template.FindName("IconBoerderEllipse", this) as System.Windows.Shapes.Ellipse;

            // AnimationをBegin（アニメーション開始）
            targetObj.BeginStoryboard(sb);
        }

        /// <summary>
        /// アイコンの境界線の点滅を停止する
        /// </summary>
        public void ClearIconBorder()
        {
            var targetObj = this.Template.FindName("IconBoerderEllipse", this) as System.Windows.Shapes.Ellipse;

            // Passing null removes the animation on Opacity; while an animation runs, its value
            // overrides the local value set on the next line.
            targetObj.BeginAnimation(OpacityProperty, null);

            // With the animation gone, opacity 0 hides the ellipse.
            targetObj.Opacity = 0;
        }

        /// <summary>
        /// アラームアイコンを点滅表示する
        /// </summary>
        private void FlashedAlarmIcon()
        {
            // A ZIndex of 1 draws the alarming button above siblings in the same Panel that keep
            // the default of 0.
            Panel.SetZIndex(this, 1);

            // Storyboardの取得
            Storyboard sb = Template.Resources["BackgroundAnimation"] as Storyboard;

            // アイコン画像取得
            var targetCameraAlarmIcon = this.Template.FindName("CamerAlarmIcon", this) as Image;
            // Both the template part and the storyboard are checked, so a template without them
            // leaves the image unanimated instead of throwing.
            if (targetCameraAlarmIcon != null && sb != null)
            {
                // AnimationをBegin（アニメーション開始）
                targetCameraAlarmIcon.BeginStoryboard(sb);
            }

            // Only icons flagged as original through SetIcon also flash the border rectangle, and
            // it reuses the BackgroundAnimation storyboard.
            if(IsOriginal)
            {
                // Storyboardの取得
                Storyboard sbRect = Template.Resources["BackgroundAnimation"] as Storyboard;

                // 背景画像取得
                var targetIconBorderRectangle = this.Template.FindName("IconBorderRectangle", this) as System.Windows.Shapes.Rectangle;
                if (targetIconBorderRectangle != null && sbRect != null)
                {
                    // The rectangle takes the alarm image's Width and Height so the flashing
                    // border covers the same area as the image.
                    targetIconBorderRectangle.Width = targetCameraAlarmIcon.Width;
                    targetIconBorderRectangle.Height = targetCameraAlarmIcon.Height;
                    
                    // AnimationをBegin（アニメーション開始）
                    targetIconBorderRectangle.BeginStoryboard(sbRect);
                }
            }
        }

        /// <summary>
        /// アラームアイコンの点滅表示を停止する
        /// </summary>
        private void ClearIconBackground()
        {
            var targetCameraAlarmIcon = this.Template.FindName("CamerAlarmIcon", this) as Image;

            // Same stop sequence as ClearIconBorder: remove the opacity animation first, then hide
            // with opacity 0.
            targetCameraAlarmIcon.BeginAnimation(OpacityProperty, null);

            targetCameraAlarmIcon.Opacity = 0;

            var targetIconBorderRectangle = this.Template.FindName("IconBorderRectangle", this) as System.Windows.Shapes.Rectangle;
            // The rectangle is cleared whenever the template has one, whether or not it was
            // flashed.
            if (targetIconBorderRectangle != null)
            {
                targetIconBorderRectangle.BeginAnimation(OpacityProperty, null);

                targetIconBorderRectangle.Opacity = 0;
            }
        }

        /// <summary>
        /// アイコン名称の表示位置を計算する
        /// </summary>
        /// <param name="parentWidth">親コントロールの幅</param>
        /// <param name="parentHeight">親コントロールの高さ</param>
        /// <param name="top">コントロールの配置位置(上)</param>
        /// <param name="left">コントロールの配置位置(左)</param>
        public void AjustTextPosition(double parentWidth, double parentHeight, double top, double left)
        {
            // アイコン表示文字の表示位置設定
            this.Dispatcher.BeginInvoke(new Action(
            delegate
            {
                // This delegate runs at Input priority, which the dispatcher serves after Render
                // and Loaded work. Pending measure and arrange passes therefore finish first, so
                // ActualWidth and ActualHeight of the label border are current.
                var targetObj = this.Template.FindName("IconTextBorder", this) as Border;

                if (targetObj != null)
                {
                    // A fixed one-unit allowance used only in the bottom-overflow test.
                    int borderWidth = 1;
                    // The label sits below the icon unless it would leave the parent; the tests
                    // run in order left, right, bottom, and the first that matches decides.
                    Dock dock = Dock.Bottom;

                    // 左にはみ出る場合
                    if ((left - (targetObj.ActualWidth / 2)) < 0)
                    {
                        // Example: with left 30 and a label 80 wide, 30 - 40 = -10 is below 0, so
                        // the label moves to the right of the icon.
                        dock = Dock.Right;
                    }
                    // 右にはみ出る
                    else if ((left + IconSize + (targetObj.ActualWidth / 2)) > parentWidth)
                    {
                        // Example: parent width 500, left 450, label 80 wide: 450 + 36 + 40 = 526
                        // exceeds 500, so the label moves to the left.
                        dock = Dock.Left;
                    }
                    // 下にはみ出る
                    else if ((top + (IconSize / 2) + this.ActualHeight + borderWidth) > parentHeight)
                    {
                        // When only the bottom overflows, the label moves sideways: right if a
                        // left-side label would cross 0, else left. Example: left 200, label 80:
                        // 200 - 18 - 80 = 102 is not below 0, so Left.
                        if ((left - (IconSize / 2) - targetObj.ActualWidth) < 0)
                        {
                            dock = Dock.Right;
                        }
                        else
                        {
                            dock = Dock.Left;
                        }
                    }

                    // The chosen side sets where the label docks in its DockPanel within the
                    // template.
                    DockPanel.SetDock(targetObj, dock);

                    // A fresh Thickness replaces any margin from an earlier call, so only the
                    // sides set in the chosen case are nonzero.
                    Thickness margin = new Thickness();

                    double centerMargin = 0;
                    switch(dock)
                    {
                        case Dock.Top:
                            margin.Top = -1 * (targetObj.ActualHeight + 1);

                            centerMargin = targetObj.ActualWidth / 2;
                            margin.Left = -1 * centerMargin;
                            margin.Right = -1 * centerMargin;
                            break;
                        case Dock.Left:
                            // Left dock: the left margin is the label's width plus 1, negated, and
                            // half the height is taken off top and bottom to centre it vertically;
                            // a label 20 high gets Top and Bottom of -10.
                            margin.Left = -1 * (targetObj.ActualWidth + 1);

                            centerMargin = targetObj.ActualHeight / 2;
                            margin.Top = -1 * centerMargin;
                            margin.Bottom = -1 * centerMargin;
                            break;
                        case Dock.Bottom:
                            // On the docked side the margin equals the label's size plus 1,
                            // negated, so the label asks the DockPanel for no room on that axis
                            // and overhangs the icon. Example: a label 80 wide and 20 high docked
                            // Bottom gets Bottom -21, Left -40 and Right -40.
                            margin.Bottom = -1 * (targetObj.ActualHeight + 1);

                            centerMargin = targetObj.ActualWidth / 2;
                            margin.Left = -1 * centerMargin;
                            margin.Right = -1 * centerMargin;
                            break;
                        case Dock.Right:
                            margin.Right = -1 * (targetObj.ActualWidth + 1);

                            centerMargin = targetObj.ActualHeight / 2;
                            margin.Top = -1 * centerMargin;
                            margin.Bottom = -1 * centerMargin;
                            break;

                    }
                    targetObj.Margin = margin;
                }
            }), System.Windows.Threading.DispatcherPriority.Input);

        }

        /// <summary>
        /// 機器情報によって、コンテキストメニューのを切り替える
        /// </summary>
        /// <param name="isOperation">True：監視状態　False：配置画面</param>
        public void ChangeContextMenu(bool isOperation)
        {
            // 操作モードの場合
            if (isOperation)
            {
                // 機器名称の変換をできないにする
                this.Aux1.Visibility = Visibility.Visible;
                this.Aux2.Visibility = Visibility.Visible;
                this.Aux3.Visibility = Visibility.Visible;
                this.ReturnIcon.Visibility = Visibility.Visible;

                // Layout-mode items are hidden in monitoring mode, and the early return leaves the
                // IconDelete header as it was.
                this.IconChange.Visibility = Visibility.Collapsed;
                this.IconImport.Visibility = Visibility.Collapsed;
                this.IconDelete.Visibility = Visibility.Collapsed;

                return;
            }

            // Layout mode hides every monitoring item, including the alarm reset item.
            this.Aux1.Visibility = Visibility.Collapsed;
            this.Aux2.Visibility = Visibility.Collapsed;
            this.Aux3.Visibility = Visibility.Collapsed;
            this.ReturnIcon.Visibility = Visibility.Collapsed;

            // 機器名称の変換をできるにする
            this.IconChange.Visibility = Visibility.Visible;
            this.IconImport.Visibility = Visibility.Visible;
            this.IconDelete.Visibility = Visibility.Visible;
            // The delete header is set again on every layout-mode call, so it follows the CameraID
            // in effect at that call.
            IconDelete.Header = SettingMessageResource.ICON_BUTTON_0001;

            // マスタ登録済みの場合、解除できるにする
            if (this.CameraID <= 0)
            {
                // CameraID is read when this runs: at 0 or below, change and import are hidden and
                // the delete item gets the other header text, so CameraID must be set before
                // calling with false.
                this.IconChange.Visibility = Visibility.Collapsed;
                this.IconImport.Visibility = Visibility.Collapsed;
                
                IconDelete.Header = SettingMessageResource.ICON_BUTTON_0002;
            }
        }

        /// <summary>アイコンの角度を取得する</summary>
        /// <param name="direction">方向</param>
        /// <returns>アイコンの角度</returns>
        public static double GetAngle(IconDerection direction)
        {
            // A direction not listed in the switch keeps 0, the same angle as Down.
            double angle = 0.0;

            // Angles step by 45 degrees: Down 0, LowerLeft 45, Left 90, UpperLeft 135, Up 180,
            // UpperRight 225, Right 270, LowerRight 315; each diagonal lies between its two
            // neighbours.
            switch (direction)
            {
                // 機器の向きが上
                case IconDerection.ICON_CAMERA_UP:
                    angle = 180;
                    break;
                // 機器の向きが下
                case IconDerection.ICON_CAMERA_DOWN:
                    angle = 0;
                    break;
                // 機器の向きが左
                case IconDerection.ICON_CAMERA_LEFT:
                    angle = 90;
                    break;
                // 機器の向きが右
                case IconDerection.ICON_CAMERA_RIGHT:
                    angle = 270;
                    break;
                // 機器の向きが左上
                case IconDerection.ICON_CAMERA_UPPER_LEFT:
                    angle = 135;
                    break;
                // 機器の向きが右上
                case IconDerection.ICON_CAMERA_UPPER_RIGHT:
                    angle = 225;
                    break;
                // 機器の向きが左下
                case IconDerection.ICON_CAMERA_LOWER_LEFT:
                    angle = 45;
                    break;
                // 機器の向きが右下
                case IconDerection.ICON_CAMERA_LOWER_RIGHT:
                    angle = 315;
                    break;
            }
            return angle;
        }

        /// <summary>
        /// チェック状態切り替え
        /// </summary>
        /// <param name="sender">inSender</param>
        private void CheckStateChange(object sender)
        {
            // Each of the eight toggles ends up checked only if it is the sender, so exactly one
            // stays checked; a sender outside the eight leaves all of them unchecked.
            if (sender == this.UpIcon)
            {
                this.UpIcon.IsChecked = true;
            }
            else
            {
                this.UpIcon.IsChecked = false;
            }

            if (sender == this.Up_RightIcon)
            {
                this.Up_RightIcon.IsChecked = true;
            }
            else
            {
                this.Up_RightIcon.IsChecked = false;
            }

            if (sender == this.RightIcon)
            {
                this.RightIcon.IsChecked = true;
            }
            else
            {
                this.RightIcon.IsChecked = false;
            }

            if (sender == this.Down_RightIcon)
            {
                this.Down_RightIcon.IsChecked = true;
            }
            else
            {
                this.Down_RightIcon.IsChecked = false;
            }

            if (sender == this.DownIcon)
            {
                this.DownIcon.IsChecked = true;
            }
            else
            {
                this.DownIcon.IsChecked = false;
            }

            if (sender == this.Down_LeftIcon)
            {
                this.Down_LeftIcon.IsChecked = true;
            }
            else
            {
                this.Down_LeftIcon.IsChecked = false;
            }

            if (sender == this.LeftIcon)
            {
                this.LeftIcon.IsChecked = true;
            }
            else
            {
                this.LeftIcon.IsChecked = false;
            }

            if (sender == this.Up_LeftIcon)
            {
                this.Up_LeftIcon.IsChecked = true;
            }
            else
            {
                this.Up_LeftIcon.IsChecked = false;
            }

        }

        /// <summary>ISアラームイメージ表示切り替え</summary>
        private void SetResetIconState()
        {
            // ISアラーム状態　またエラー状態の場合
            if (IsAlarm || IsError)
            {
                // ISアラームイメージ表示を具備される
                ReturnIcon.IsEnabled = true;

            }
            else
            {
                // ISアラームイメージ表示を無効される
                ReturnIcon.IsEnabled = false;
            }
        }

        // The direction is Parts.IconDerection, the values the map settings store (a second
        // nested copy with another order stood here).


        #region イベント発生処理
        /// <summary>
        /// 機器１開イベント
        /// </summary>
        protected virtual void OnAux1Open()
        {
            // The button is passed as the source, so handlers on ancestors can read it from
            // RoutedEventArgs.Source to get CameraID, MapID and the other per-button values.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.Aux1OpenEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// 機器１閉イベント
        /// </summary>
        protected virtual void OnAux1Close()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.Aux1CloseEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// 補助機器２開イベント
        /// </summary>
        protected virtual void OnAux2Open()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.Aux2OpenEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// 補助機器２閉イベント
        /// </summary>
        protected virtual void OnAux2Close()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.Aux2CloseEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// 補助機器３開イベント
        /// </summary>
        protected virtual void OnAux3Open()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.Aux3OpenEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// 補助機器３閉イベント
        /// </summary>
        protected virtual void OnAux3Close()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.Aux3CloseEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// 警報解除
        /// </summary>
        protected virtual void OnBackNormalIcon()
        {
            // Raised after BackNormalIcon_Click has already disabled the reset item.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.BackNormalIconEvent, this);
            RaiseEvent(newEventArgs);
        }


        /// <summary>Upイベント</summary>
        protected virtual void OnUp()
        {
            // The Checked handlers call these raise methods while _lock is still set, so an
            // override runs inside the guarded section.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.UpEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>UpRightイベント</summary>
        protected virtual void OnUpRight()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.UpRightEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>Rightイベント</summary>
        protected virtual void OnRight()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.RightEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>DownRightイベント</summary>
        protected virtual void OnDownRight()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.DownRightEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>Downイベント</summary>
        protected virtual void OnDown()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.DownEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>DownLeftイベント</summary>
        protected virtual void OnDownLeft()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.DownLeftEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>Leftイベント</summary>
        protected virtual void OnLeft()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.LeftEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>UpLeftイベント</summary>
        protected virtual void OnUpLeft()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.UpLeftEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>インポートアイコンイベント</summary>
        protected virtual void OnInportIcon()
        {
            // The method is named OnInportIcon but raises ImportIconEvent, which is exposed as the
            // ImportIcon event.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.ImportIconEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>削除アイコンイベント</summary>
        protected virtual void OnDeleteIcon()
        {
            // Raised from the delete menu item in either header form; the handler tells the two
            // cases apart only through the button's own CameraID.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconButton.DeleteIconEvent, this);
            RaiseEvent(newEventArgs);
        }
        #endregion
    }
}
