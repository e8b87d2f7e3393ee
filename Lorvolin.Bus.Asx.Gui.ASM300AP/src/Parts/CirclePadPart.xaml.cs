/*
 * Turns mouse activity on a circular control into bubbling CirclePadControl events whose positions
 * are fractions of the control's rendered size. Press and release set the shared _isStart flag and
 * raise an event at once, and a mouse leave clears the flag and raises an event with IsStart
 * false. Every move updates PointerX and PointerY. A move raises an event only while the
 * template's pointer ellipse is filled with the ASMSelectedBackgroundBrush color, and it passes
 * whatever _isStart holds at that moment.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// As CirclePadPart raises it, the two rates are the pointer position divided by the control's
    /// width and height, so a point inside the control gives values from 0 to 1.
    /// </summary>
    public class CirclePadEventArgs : RoutedEventArgs
    {
        private double _posRateX;
        public double PosRateX { get { return _posRateX; } }

        private double _posRateY;
        public double PosRateY { get { return _posRateY; } }

        private bool _isStart;
        public bool IsStart { get { return _isStart; } }

        public CirclePadEventArgs(RoutedEvent e, object sender, double posRateX, double posRateY, bool isStart) : base(e, sender)
        {
            _posRateX = posRateX;
            _posRateY = posRateY;
            _isStart = isStart;
        }
    }

    public partial class CirclePadPart : Viewbox
    {
        public static readonly DependencyProperty PointerXProperty = DependencyProperty.Register("PointerX", typeof(double), typeof(CirclePadPart), new PropertyMetadata(0.0d));
        public double PointerX
        {
            get { return (double)GetValue(PointerXProperty); }
            set { SetValue(PointerXProperty, value); }
        }

        public static readonly DependencyProperty PointerYProperty = DependencyProperty.Register("PointerY", typeof(double), typeof(CirclePadPart), new PropertyMetadata(0.0d));
        public double PointerY
        {
            get { return (double)GetValue(PointerYProperty); }
            set { SetValue(PointerYProperty, value); }
        }

        public static readonly RoutedEvent CirclePadControlEvent = EventManager.RegisterRoutedEvent("CirclePadControl", RoutingStrategy.Bubble, typeof(CirclePadEventHandler), typeof(CirclePadPart));
        public event CirclePadEventHandler CirclePadControl
        {
            add { AddHandler(CirclePadControlEvent, value); }
            remove { RemoveHandler(CirclePadControlEvent, value); }
        }

        public CirclePadPart()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Example: a point at (50, 150) on a control 200 wide and 300 tall gives rates 0.25 and
        /// 0.5. The point is measured relative to the whole Viewbox, not the ellipse, and a zero
        /// width or height makes the division yield infinity or NaN.
        /// </summary>
        protected virtual void OnCirclePadControl(Point mouse, bool isStart)
        {
            var width = this.ActualWidth;
            var height = this.ActualHeight;

            var posRateX = mouse.X / width;
            var posRateY = mouse.Y / height;

            CirclePadEventArgs args = new CirclePadEventArgs(CirclePadControlEvent, this, posRateX, posRateY, isStart);
            RaiseEvent(args);
        }

        /// <summary>
        /// Stays true from a left press until the release or a mouse leave, so that moves in
        /// between carry IsStart true.
        /// </summary>
        private bool _isStart = false;
        private void Circle_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _isStart = true;
            var mouse = e.GetPosition(this);
            OnCirclePadControl(mouse, true);
        }

        private void Circle_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _isStart = false;
            var mouse = e.GetPosition(this);
            OnCirclePadControl(mouse, false);
        }

        private void Circle_MouseMove(object sender, MouseEventArgs e)
        {
            var circle = sender as System.Windows.Shapes.Ellipse;
            var mouse = e.GetPosition(circle);

            var mouse_x = mouse.X;
            var mouse_y = mouse.Y;

            // These values are in the ellipse's own coordinates, unlike the rates, which are
            // measured against the Viewbox.
            PointerX = mouse_x;
            PointerY = mouse_y;

            // The pointer is looked up in the template on every move. If it is missing, if its
            // fill is not a solid brush, or if the resource is absent, no event is raised.
            System.Windows.Shapes.Ellipse pointer = CircleBase.Template.FindName("pointer", CircleBase) as System.Windows.Shapes.Ellipse;
            if (pointer != null)
            {
                var nowBrush = pointer.Fill as SolidColorBrush;
                var allowBrush = Assistants.ResourceAssistant.GetResources("ASMSelectedBackgroundBrush") as SolidColorBrush;
                if (nowBrush != null && allowBrush != null && nowBrush.Color == allowBrush.Color)
                {
                    var mouseMove = e.GetPosition(this);
                    OnCirclePadControl(mouseMove, _isStart);
                }
            }
        }

        private void Circle_MouseLeave(object sender, MouseEventArgs e)
        {
            _isStart = false;
            var mouse = e.GetPosition(this);
            OnCirclePadControl(mouse, false);
        }
    }
}
