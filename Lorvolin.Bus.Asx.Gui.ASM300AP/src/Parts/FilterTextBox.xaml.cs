/*
 * Text box that reports its text through a bubbling Filter routed event only once typing pauses.
 * Each TextChanged restarts a DispatcherTimer set to DetectInterval milliseconds. When that timer
 * ticks, it stops itself and queues the raising of Filter with the current Text inside a
 * FilterButtonClickEventArgs. Clearing the text goes through the same restart path, so listeners
 * later receive an empty string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
  /// <summary>
  /// FilterTextBox.xaml の相互作用ロジック
  /// </summary>
  public partial class FilterTextBox : TextBox
  {
    #region イベント定義

    /// <summary>
    /// Bubbles, so a parent element can handle Filter from any FilterTextBox inside it.
    /// </summary>
    public static readonly RoutedEvent FilterEvent = EventManager.RegisterRoutedEvent(
        "Filter", RoutingStrategy.Bubble, typeof(FilterButtonClickEventHandler), typeof(FilterTextBox));

    public event FilterButtonClickEventHandler Filter
    {
      add { AddHandler(FilterEvent, value); }
      remove { RemoveHandler(FilterEvent, value); }
    }

    #endregion

    #region プロパティ

    public string WaterMark
    {
      get { return (string)GetValue(WaterMarkProperty); }
      set { SetValue(WaterMarkProperty, value); }
    }

    public static readonly DependencyProperty WaterMarkProperty =
        DependencyProperty.Register(
            "WaterMark",
            typeof(string),
            typeof(FilterTextBox),
            new PropertyMetadata(null));

    public int DetectInterval
    {
      get { return (int)GetValue(DetectIntervalProperty); }
      set { SetValue(DetectIntervalProperty, value); }
    }

    public static readonly DependencyProperty DetectIntervalProperty =
      DependencyProperty.Register(
        "DetectInterval",
        typeof(int),
        typeof(FilterTextBox),
        new PropertyMetadata(0));

    #endregion

    #region プライベート変数

    private DispatcherTimer _onSearchTextInputTimer;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FilterTextBox()
    {
      InitializeComponent();

      // Set as a local value, so 500 ms replaces the 0 metadata default. A style setter cannot
      // override it, but an attribute on the element, applied after the constructor runs, can.
      DetectInterval = 500;

      // Created once and reused; it does not start until the first text change.
      _onSearchTextInputTimer = new DispatcherTimer();
      _onSearchTextInputTimer.Tick += OnTextInputTimer_Tick;
    }

    #endregion

    #region メソッド

    protected virtual void OnFilterTextInput(string text)
    {
      FilterButtonClickEventArgs args = new FilterButtonClickEventArgs(FilterEvent, this, text);
      RaiseEvent(args);
    }

    /// <summary>
    /// A click on the clear mark (the template's second column) clears the text, which restarts
    /// the pause timer.
    /// </summary>
    private void FilterTextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      Clear();
    }

    private void FilterTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
      TextBox changedTextBox = sender as TextBox;

      this.Text = changedTextBox.Text;

      // Stop, reset and restart: with DetectInterval 500, keystrokes 300 ms apart keep pushing the
      // tick back, and Filter fires 500 ms after the last one. An interval of 0 lets the tick come
      // at the next dispatcher turn.
      _onSearchTextInputTimer.Stop();
      _onSearchTextInputTimer.Interval =
          new TimeSpan(0, 0, 0, 0, this.DetectInterval);
      _onSearchTextInputTimer.Start();
    }

    /// <summary>
    /// 入力待ち画面用タイマー
    /// </summary>
    private void OnTextInputTimer_Tick(object sender, EventArgs e)
    {
      // Stopping first makes each pause raise Filter once, instead of repeating at every interval.
      _onSearchTextInputTimer.Stop();

      // Queued rather than raised inline, and Text is read when the queued action runs, not when
      // the tick fires.
      this.Dispatcher.BeginInvoke(new Action(() =>
      {
        OnFilterTextInput(this.Text);
      }));
    }

    #endregion
  }

  /// <summary>
  /// イベント引数
  /// </summary>
  public class FilterButtonClickEventArgs : RoutedEventArgs
  {
    #region プロパティ

    public string InputString
    {
      get { return _inputString; }
    }

    /// <summary>
    /// The constructor always overwrites this empty default, so a null passed in comes through as
    /// null.
    /// </summary>
    private string _inputString = string.Empty;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FilterButtonClickEventArgs(RoutedEvent e, object sender, String inputString)
      : base(e, sender)
    {
      _inputString = inputString;
    }

    #endregion
  }
}
