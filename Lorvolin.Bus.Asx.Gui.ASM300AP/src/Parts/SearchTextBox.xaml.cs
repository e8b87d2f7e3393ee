/*
 * Turns typing into a delayed search event. Every text change stops and restarts one
 * DispatcherTimer set to DetectInterval milliseconds, so the timer can only tick after a pause at
 * least that long. The tick stops the timer and queues the raising of the bubbling Search routed
 * event, which carries the current Text in a SearchButtonClickEventArgs. A left mouse press clears
 * the box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    public partial class SearchTextBox
    {
        /// <summary>
        /// Bubbling, so any ancestor can handle Search without subscribing to this control;
        /// handlers receive SearchButtonClickEventArgs.
        /// </summary>
        public static readonly RoutedEvent SearchEvent = EventManager.RegisterRoutedEvent(
           "Search", RoutingStrategy.Bubble, typeof(SearchButtonClickEventHandler), typeof(SearchTextBox));

        public event SearchButtonClickEventHandler Search
        {
            add { AddHandler(SearchEvent, value); }
            remove { RemoveHandler(SearchEvent, value); }
        }

        public string WaterMark
        {
            get { return (string)GetValue(WaterMarkProperty); }
            set { SetValue(WaterMarkProperty, value); }
        }
        public static readonly DependencyProperty WaterMarkProperty = DependencyProperty.Register(
            "WaterMark", typeof(string), typeof(SearchTextBox), new PropertyMetadata(null));

        public int DetectInterval
        {
            get { return (int)GetValue(DetectIntervalProperty); }
            set { SetValue(DetectIntervalProperty, value); }
        }
        public static readonly DependencyProperty DetectIntervalProperty = DependencyProperty.Register(
            "DetectInterval", typeof(int), typeof(SearchTextBox), new PropertyMetadata(0));

        private DispatcherTimer _onSearchTextInputTimer;

        public SearchTextBox()
        {
            InitializeComponent();

            // Overrides the registered default of 0, so each new box waits 500 ms unless markup or
            // code sets another value.
            DetectInterval = 500;
            // One timer per instance is reused across keystrokes, and Tick is hooked only here, so
            // restarting it never adds duplicate handlers.
            _onSearchTextInputTimer = new DispatcherTimer();
            _onSearchTextInputTimer.Tick += OnTextInputTimer_Tick;
        }
        protected virtual void OnSearchTextInput(string text)
        {
            var args = new SearchButtonClickEventArgs(SearchEvent, this, text);
            RaiseEvent(args);
        }
        private void SearchTextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Clear();
        }
        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            this.Text = textBox.Text;

            // Stop, set Interval, then Start resets the countdown: typing "abc" with 500 raises
            // Search once, 500 ms after "c", not three times.
            _onSearchTextInputTimer.Stop();
            // Interval is re-read on every change, so a new DetectInterval takes effect from the
            // next keystroke; 500 becomes 0.5 seconds.
            _onSearchTextInputTimer.Interval = new TimeSpan(0, 0, 0, 0, DetectInterval);
            _onSearchTextInputTimer.Start();
        }
        private void OnTextInputTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per pause; otherwise Search would repeat
            // every interval while the box sat idle.
            _onSearchTextInputTimer.Stop();
            // The raise is queued on the dispatcher rather than run inside Tick, so Text is read
            // when the queued action runs.
            this.Dispatcher.BeginInvoke(new Action(()=> 
            {
                OnSearchTextInput(this.Text);
            }));
        }
    }
    public class SearchButtonClickEventArgs : RoutedEventArgs
    {
        public string InputString
        {
            get { return _inputString; }
        }

        /// <summary>
        /// The constructor always overwrites this, so a null argument gives a null InputString.
        /// </summary>
        private string _inputString = string.Empty;

        public SearchButtonClickEventArgs(RoutedEvent e, object sender, string inputString)
            : base(e, sender)
        {
            this._inputString = inputString;
        }
    }
}
