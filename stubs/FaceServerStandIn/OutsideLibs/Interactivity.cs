// Stand-in for the outside WPF behaviours libraries that 048's eye-point window (UCRegistFaceImageEvaluation)
// uses: System.Windows.Interactivity (Interaction.GetBehaviors, Behavior) and the drag behaviour
// Microsoft.Expression.Interactivity.Layout.MouseDragElementBehavior. Neither is served on NuGet.
// The drag behaviour moves its element with the left mouse button through a TranslateTransform,
// kept inside the parent when ConstrainToParentBounds is set; X/Y give the element's position in the
// window (NaN until it has been dragged).
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows.Interactivity
{
    public abstract class Behavior
    {
        public DependencyObject AssociatedObject { get; private set; }

        /// <summary>
        /// Attach here takes any object and accepts a repeat call, whereas the library's Behavior
        /// throws when it is already attached to another object or when the object does not fit the
        /// type constraint.
        /// </summary>
        public void Attach(DependencyObject obj)
        {
            AssociatedObject = obj;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached() { }
        protected virtual void OnDetaching() { }
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        public new T AssociatedObject { get { return (T)base.AssociatedObject; } }
    }

    public class BehaviorCollection : Collection<Behavior>
    {
        private readonly DependencyObject owner;

        internal BehaviorCollection(DependencyObject owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Behavior item)
        {
            base.InsertItem(index, item);
            item.Attach(owner);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }
    }

    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            BehaviorCollection c = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (c == null)
            {
                c = new BehaviorCollection(obj);
                obj.SetValue(BehaviorsProperty, c);
            }
            return c;
        }
    }
}

namespace Microsoft.Expression.Interactivity.Layout
{
    using System.Windows.Interactivity;

    public class MouseDragElementBehavior : Behavior<FrameworkElement>
    {
        private Point start;
        private TranslateTransform shift;
        private bool dragging;

        public bool ConstrainToParentBounds { get; set; }
        /// <summary>
        /// X and Y here are read-only plain properties, while the library's are settable dependency
        /// properties whose setting moves the element; the library's DragBegun, Dragging and
        /// DragFinished events are not raised here either.
        /// </summary>
        public double X { get; private set; } = double.NaN;
        public double Y { get; private set; } = double.NaN;

        protected override void OnAttached()
        {
            AssociatedObject.MouseLeftButtonDown += Down;
            AssociatedObject.MouseMove += Move;
            AssociatedObject.MouseLeftButtonUp += Up;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.MouseLeftButtonDown -= Down;
            AssociatedObject.MouseMove -= Move;
            AssociatedObject.MouseLeftButtonUp -= Up;
        }

        private void Down(object sender, MouseButtonEventArgs e)
        {
            shift = AssociatedObject.RenderTransform as TranslateTransform;
            if (shift == null)
            {
                shift = new TranslateTransform();
                AssociatedObject.RenderTransform = shift;
            }
            start = e.GetPosition(AssociatedObject.Parent as IInputElement ?? AssociatedObject);
            dragging = AssociatedObject.CaptureMouse();
            e.Handled = true;
        }

        private void Move(object sender, MouseEventArgs e)
        {
            if (!dragging) return;
            FrameworkElement parent = AssociatedObject.Parent as FrameworkElement;
            Point now = e.GetPosition((IInputElement)parent ?? AssociatedObject);
            double dx = shift.X + now.X - start.X;
            double dy = shift.Y + now.Y - start.Y;
            if (ConstrainToParentBounds && parent != null)
            {
                Point origin = AssociatedObject.TranslatePoint(new Point(-shift.X, -shift.Y), parent);
                dx = Math.Max(-origin.X, Math.Min(parent.ActualWidth - AssociatedObject.ActualWidth - origin.X, dx));
                dy = Math.Max(-origin.Y, Math.Min(parent.ActualHeight - AssociatedObject.ActualHeight - origin.Y, dy));
            }
            shift.X = dx;
            shift.Y = dy;
            start = now;
            Visual root = Window.GetWindow(AssociatedObject);
            Point pos = AssociatedObject.TranslatePoint(new Point(0, 0), (UIElement)root ?? AssociatedObject);
            X = pos.X;
            Y = pos.Y;
        }

        private void Up(object sender, MouseButtonEventArgs e)
        {
            if (dragging) AssociatedObject.ReleaseMouseCapture();
            dragging = false;
        }
    }
}
