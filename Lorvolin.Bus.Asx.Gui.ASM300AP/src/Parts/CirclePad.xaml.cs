/*
 * Hosts eight directional buttons and a circular area, and turns their mouse input into three
 * bubbling routed events whose source is this pad. A left press on a button raises
 * CircleButtonDown with that button's CirclePos. A left release raises CircleButtonUp only while
 * the releasing button holds mouse capture. Control events from the circular area are copied field
 * for field into this class's own CirclePadControl event, so listeners subscribe to the pad and
 * not to the inner part.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// Carries the CirclePos of the button behind a down or up event; the constructor sets it and
    /// it is read-only afterwards.
    /// </summary>
    public class CircleButtonEventArgs : RoutedEventArgs
    {
        private CirclePos _circlePos = CirclePos.None;
        public CirclePos Pos { get { return _circlePos; } }

        public CircleButtonEventArgs(RoutedEvent e, object sender, CirclePos pos) : base(e, sender)
        {
            _circlePos = pos;
        }
    }

    public partial class CirclePad : Grid
    {
        /// <summary>
        /// Bubbling means any ancestor can handle a press, either through this field or through the
        /// event wrapper below, which only adds and removes handlers on it.
        /// </summary>
        public static readonly RoutedEvent CircleButtonDownEvent = EventManager.RegisterRoutedEvent("CircleButtonDown", RoutingStrategy.Bubble, typeof(CircleButtonEventHandler), typeof(CirclePad));
        public event CircleButtonEventHandler CircleButtonDown
        {
            add { AddHandler(CircleButtonDownEvent, value); }
            remove { RemoveHandler(CircleButtonDownEvent, value); }
        }

        public static readonly RoutedEvent CircleButtonUpEvent = EventManager.RegisterRoutedEvent("CircleButtonUp", RoutingStrategy.Bubble, typeof(CircleButtonEventHandler), typeof(CirclePad));
        public event CircleButtonEventHandler CircleButtonUp
        {
            add { AddHandler(CircleButtonUpEvent, value); }
            remove { RemoveHandler(CircleButtonUpEvent, value); }
        }

        /// <summary>
        /// This is a separate event from CirclePadPart.CirclePadControlEvent even though the two
        /// share a name, so a handler attached here receives only the copies raised by
        /// OnCirclePadControl.
        /// </summary>
        public static readonly RoutedEvent CirclePadControlEvent = EventManager.RegisterRoutedEvent("CirclePadControl", RoutingStrategy.Bubble, typeof(CirclePadEventHandler), typeof(CirclePad));
        public event CirclePadEventHandler CirclePadControl
        {
            add { AddHandler(CirclePadControlEvent, value); }
            remove { RemoveHandler(CirclePadControlEvent, value); }
        }

        public CirclePad()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// With the default None, a caller that omits the position raises a press tied to no
        /// button; every handler in this class passes an explicit position.
        /// </summary>
        protected virtual void OnCircleButtonDown(CirclePos pos = CirclePos.None)
        {
            var args = new CircleButtonEventArgs(CircleButtonDownEvent, this, pos);
            RaiseEvent(args);
        }

        protected virtual void OnCircleButtonUp(CirclePos pos = CirclePos.None)
        {
            var args = new CircleButtonEventArgs(CircleButtonUpEvent, this, pos);
            RaiseEvent(args);
        }

        /// <summary>
        /// A new argument object is needed because a RoutedEventArgs carries its own event and
        /// source; the copy takes this pad's event and this pad as source and keeps PosRateX,
        /// PosRateY and IsStart unchanged.
        /// </summary>
        protected virtual void OnCirclePadControl(CirclePadEventArgs e)
        {
            CirclePadEventArgs args = new CirclePadEventArgs(CirclePadControlEvent, this, e.PosRateX, e.PosRateY, e.IsStart);
            RaiseEvent(args);
        }

        /// <summary>
        /// Each of the eight down handlers maps one button to a fixed CirclePos and raises the down
        /// event without any check.
        /// </summary>
        private void TOP_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnCircleButtonDown(CirclePos.Top);
        }

        private void TR_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnCircleButtonDown(CirclePos.TopRight);
        }

        private void RIGHT_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnCircleButtonDown(CirclePos.Right);
        }

        private void BR_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnCircleButtonDown(CirclePos.BottomRight);
        }

        private void BOT_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnCircleButtonDown(CirclePos.Bottom);
        }

        private void BL_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnCircleButtonDown(CirclePos.BottomLeft);
        }

        private void LEFT_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnCircleButtonDown(CirclePos.Left);
        }

        private void TL_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnCircleButtonDown(CirclePos.TopLeft);
        }

        /// <summary>
        /// Up is reported only if the button holds mouse capture when the release reaches this
        /// handler; otherwise nothing is raised. The sender must be a Button for the cast to work.
        /// The other seven up handlers follow the same pattern.
        /// </summary>
        private void TOP_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((sender as Button).IsMouseCaptured)
            {
                OnCircleButtonUp(CirclePos.Top);
            }
        }

        private void TR_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((sender as Button).IsMouseCaptured)
            {
                OnCircleButtonUp(CirclePos.TopRight);
            }
        }

        private void RIGHT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((sender as Button).IsMouseCaptured)
            {
                OnCircleButtonUp(CirclePos.Right);
            }
        }

        private void BR_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((sender as Button).IsMouseCaptured)
            {
                OnCircleButtonUp(CirclePos.BottomRight);
            }
        }

        private void BOT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((sender as Button).IsMouseCaptured)
            {
                OnCircleButtonUp(CirclePos.Bottom);
            }
        }

        private void BL_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((sender as Button).IsMouseCaptured)
            {
                OnCircleButtonUp(CirclePos.BottomLeft);
            }
        }

        private void LEFT_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((sender as Button).IsMouseCaptured)
            {
                OnCircleButtonUp(CirclePos.Left);
            }
        }

        private void TL_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((sender as Button).IsMouseCaptured)
            {
                OnCircleButtonUp(CirclePos.TopLeft);
            }
        }

        /// <summary>
        /// e is not marked handled, so the inner area's original event keeps bubbling alongside the
        /// copy.
        /// </summary>
        private void CircleArea_CirclePadControl(object sender, CirclePadEventArgs e)
        {
            OnCirclePadControl(e);
        }
    }
}
