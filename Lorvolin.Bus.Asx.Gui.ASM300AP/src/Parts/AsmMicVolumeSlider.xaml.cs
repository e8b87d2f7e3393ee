/*
 * A slider that adds a ValueChangeCompleted routed event and two handlers that move Value down or
 * up by Interval. The event is raised when a left-button release reaches the slider. It bubbles,
 * so it can be handled on this control or on any ancestor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// AsmMicVolumeSlider.xaml の相互作用ロジック
    /// </summary>
    public partial class AsmMicVolumeSlider : Slider
    {
        #region カスタムイベントの定義
        // 参考 http://msdn.microsoft.com/ja-jp/library/ms752288.aspx
        /// <summary>
        /// 値変更終了時のイベント
        /// </summary>
        public event RoutedEventHandler ValueChangeCompleted
        {
            // Handlers go into the element's routed-event store, not a delegate field, so the same
            // handlers also receive the event as it bubbles and can be attached in XAML.
            add { AddHandler(ValueChangeCompletedEvent, value); }
            remove { RemoveHandler(ValueChangeCompletedEvent, value); }
        }
        /// <summary>
        /// 値変更終了時のイベント
        /// </summary>
        public static readonly RoutedEvent ValueChangeCompletedEvent = EventManager.RegisterRoutedEvent("ValueChangeCompleted", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AsmMicVolumeSlider));
        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AsmMicVolumeSlider()
        {
            this.InitializeComponent();
        }
        #endregion

        #region カスタムイベント追加メソッド

        /// <summary>
        /// 値変更終了時に発生するカスタムイベント
        /// </summary>
        protected virtual void OnValueChangeCompleted()
        {
            // ハンドルされたイベントデータをバブリングイベントに送出
            RoutedEventArgs evt = new RoutedEventArgs(ValueChangeCompletedEvent, this);
            // The source is this slider, and any handler up the tree can set Handled to stop
            // further bubbling.
            this.RaiseEvent(evt);
        }
        #endregion



        #region イベント

        /// <summary>
        /// スライダーのつまみドラッグ時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Slider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Raised on every left-button release seen in the preview phase, whether or not Value
            // actually changed.
            OnValueChangeCompleted();
        }

        private void MinusRepeatButton_Click(object sender, RoutedEventArgs e)
        {
            // The slider coerces Value into Minimum..Maximum. With Value 2, Interval 5 and Minimum
            // 0, the result is 0. No ValueChangeCompleted is raised here.
            this.Value -= this.Interval;
        }

        private void PlusRepeatButton_Click(object sender, RoutedEventArgs e)
        {
            // With Value 98, Interval 5 and Maximum 100, coercion gives 100. The completion event
            // is not raised by this step either.
            this.Value += this.Interval;
        }
        #endregion
    }
}
