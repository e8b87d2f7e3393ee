/*
 * Re-raises an inner toggle's state changes as bubbling routed events on this control: Checked or
 * Unchecked for the new state, then CheckChanged for either one. IsChecked and TextDock are plain
 * dependency properties with no change callbacks, so setting them from code runs none of the event
 * methods here. TextDock defaults to Dock.Left.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    public partial class SwitchButton
    {
        public static readonly DependencyProperty TextDockProperty = DependencyProperty.Register(
            "TextDock", typeof(Dock), typeof(SwitchButton), new PropertyMetadata(Dock.Left));

        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked", typeof(bool), typeof(SwitchButton), new PropertyMetadata(false));
        /// <summary>
        /// CheckChanged fires on both transitions, so a listener can react to any change without
        /// subscribing to Checked and Unchecked separately.
        /// </summary>
        public static readonly RoutedEvent CheckChangedEvent = EventManager.RegisterRoutedEvent(
            "CheckChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SwitchButton));
        public static readonly RoutedEvent CheckedEvent = EventManager.RegisterRoutedEvent(
            "Checked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SwitchButton));
        public static readonly RoutedEvent UncheckedEvent = EventManager.RegisterRoutedEvent(
            "Unchecked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SwitchButton));

        public Dock TextDock
        {
            get { return (Dock)GetValue(TextDockProperty); }
            set { SetValue(TextDockProperty, value); }
        }
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
        public event RoutedEventHandler CheckChanged
        {
            add { AddHandler(CheckChangedEvent, value); }
            remove { RemoveHandler(CheckChangedEvent, value); }
        }
        public event RoutedEventHandler Checked
        {
            add { AddHandler(CheckedEvent, value); }
            remove { RemoveHandler(CheckedEvent, value); }
        }
        public event RoutedEventHandler Unchecked
        {
            add { AddHandler(UncheckedEvent, value); }
            remove { RemoveHandler(UncheckedEvent, value); }
        }

        public SwitchButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Virtual so a derived control can extend it; an override that skips RaiseEvent hides the
        /// event from every ancestor.
        /// </summary>
        protected virtual void OnCheckChange()
        {
            var args = new RoutedEventArgs(CheckChangedEvent, this);
            RaiseEvent(args);
        }
        protected virtual void OnChecked()
        {
            var args = new RoutedEventArgs(CheckedEvent, this);
            RaiseEvent(args);
        }
        protected virtual void OnUnchecked()
        {
            var args = new RoutedEventArgs(UncheckedEvent, this);
            RaiseEvent(args);
        }

        /// <summary>
        /// The specific event is raised first, so CheckChanged handlers run after all Checked
        /// handlers along the route.
        /// </summary>
        private void ToggleSwitch_Checked(object sender, RoutedEventArgs e)
        {
            OnChecked();
            OnCheckChange();
        }
        /// <summary>
        /// Same order as the checked path: Unchecked first, then CheckChanged.
        /// </summary>
        private void ToggleSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            OnUnchecked();
            OnCheckChange();
        }
    }
}
