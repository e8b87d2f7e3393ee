// Stand-in for the Dragablz tear-off tab library (Dragablz.TabablzControl, InterTabController,
// IInterTabClient, NewTabHost, DragablzItem and its drag events): a TabablzControl is a plain
// TabControl that holds its InterTabController; a DragablzItem raises DragStarted/DragCompleted
// when the Thumb named PART_Thumb in its template is dragged. Tabs are not torn off into new
// windows. Own code, written from 017's callers.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://dragablz.net/winfx/xaml/dragablz", "Dragablz")]

namespace Dragablz
{
    /// <summary>A TabControl with an InterTabController.</summary>
    public class TabablzControl : TabControl
    {
        public static readonly DependencyProperty InterTabControllerProperty =
            DependencyProperty.Register(nameof(InterTabController), typeof(InterTabController), typeof(TabablzControl), new PropertyMetadata(null));

        /// <summary>Rules for moving tabs between windows; null while tabs may not leave.</summary>
        public InterTabController InterTabController
        {
            get { return (InterTabController)GetValue(InterTabControllerProperty); }
            set { SetValue(InterTabControllerProperty, value); }
        }
    }

    /// <summary>Settings for tabs that move between windows.</summary>
    public class InterTabController : FrameworkElement
    {
        public static readonly DependencyProperty InitialTabStyleProperty =
            DependencyProperty.Register(nameof(InitialTabStyle), typeof(Style), typeof(InterTabController), new PropertyMetadata(null));

        /// <summary>Style of the tab control in a window opened for a moved tab.</summary>
        public Style InitialTabStyle
        {
            get { return (Style)GetValue(InitialTabStyleProperty); }
            set { SetValue(InitialTabStyleProperty, value); }
        }
    }

    /// <summary>What to do with a window whose last tab has left.</summary>
    public enum TabEmptiedResponse
    {
        CloseWindowOrLayoutBranch,
    }

    /// <summary>A window (or other container) opened for a moved tab, with its tab control.</summary>
    public interface INewTabHost<out TElement> where TElement : FrameworkElement
    {
        TElement Container { get; }
        TabablzControl TabablzControl { get; }
    }

    public class NewTabHost<TElement> : INewTabHost<TElement> where TElement : FrameworkElement
    {
        public NewTabHost(TElement container, TabablzControl tabablzControl)
        {
            Container = container;
            TabablzControl = tabablzControl;
        }

        public TElement Container { get; private set; }

        public TabablzControl TabablzControl { get; private set; }
    }

    /// <summary>The application's answer to tabs leaving and emptying windows.</summary>
    public interface IInterTabClient
    {
        INewTabHost<Window> GetNewHost(IInterTabClient interTabClient, object partition, TabablzControl source);

        TabEmptiedResponse TabEmptiedHandler(TabablzControl tabControl, Window window);
    }

    public delegate void DragablzDragStartedEventHandler(object sender, DragablzDragStartedEventArgs e);

    public delegate void DragablzDragCompletedEventHandler(object sender, DragablzDragCompletedEventArgs e);

    public class DragablzDragStartedEventArgs : RoutedEventArgs
    {
        public DragablzDragStartedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }

        protected override void InvokeEventHandler(System.Delegate genericHandler, object genericTarget)
        {
            ((DragablzDragStartedEventHandler)genericHandler)(genericTarget, this);
        }
    }

    public class DragablzDragCompletedEventArgs : RoutedEventArgs
    {
        public DragablzDragCompletedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }

        protected override void InvokeEventHandler(System.Delegate genericHandler, object genericTarget)
        {
            ((DragablzDragCompletedEventHandler)genericHandler)(genericTarget, this);
        }
    }

    /// <summary>A draggable tab header.</summary>
    public class DragablzItem : ContentControl
    {
        public static readonly RoutedEvent DragStarted =
            EventManager.RegisterRoutedEvent("DragStarted", RoutingStrategy.Bubble, typeof(DragablzDragStartedEventHandler), typeof(DragablzItem));

        public static readonly RoutedEvent DragCompleted =
            EventManager.RegisterRoutedEvent("DragCompleted", RoutingStrategy.Bubble, typeof(DragablzDragCompletedEventHandler), typeof(DragablzItem));

        private Thumb _thumb;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_thumb != null)
            {
                _thumb.DragStarted -= Thumb_DragStarted;
                _thumb.DragCompleted -= Thumb_DragCompleted;
            }
            _thumb = GetTemplateChild("PART_Thumb") as Thumb;
            if (_thumb != null)
            {
                _thumb.DragStarted += Thumb_DragStarted;
                _thumb.DragCompleted += Thumb_DragCompleted;
            }
        }

        private void Thumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            RaiseEvent(new DragablzDragStartedEventArgs(DragStarted, this));
        }

        private void Thumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            RaiseEvent(new DragablzDragCompletedEventArgs(DragCompleted, this));
        }
    }
}
