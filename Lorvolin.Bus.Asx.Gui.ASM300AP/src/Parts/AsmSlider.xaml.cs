/*
 * A general slider with the same pattern: a bubbling ValueChangeCompleted routed event is raised
 * when the left button is released, and repeat-button handlers step Value by Interval. Listeners
 * can attach on the slider or on an ancestor element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// AsmSlider.xaml の相互作用ロジック
    /// </summary>
    public partial class AsmSlider : Slider
    {
        #region カスタムイベントの定義
        // 参考 http://msdn.microsoft.com/ja-jp/library/ms752288.aspx
        /// <summary>
        /// 値変更終了時のイベント
        /// </summary>
        public event RoutedEventHandler ValueChangeCompleted
        {
            // Uses AddHandler rather than a delegate field, so subscribers take part in routing
            // and can attach from markup or from a parent element.
            add { AddHandler(ValueChangeCompletedEvent, value); }
            remove { RemoveHandler(ValueChangeCompletedEvent, value); }
        }
        /// <summary>
        /// 値変更終了時のイベント
        /// </summary>
        public static readonly RoutedEvent ValueChangeCompletedEvent = EventManager.RegisterRoutedEvent("ValueChangeCompleted", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AsmSlider));
        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AsmSlider()
        {
            InitializeComponent();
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
            // Raised with this slider as the source; a handler that sets Handled stops the event
            // from going further up the tree.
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
            // Fires for any left-button release in the preview phase, even when the thumb did not
            // move.
            OnValueChangeCompleted();
        }

        private void MinusRepeatButton_Click(object sender, RoutedEventArgs e)
        {
            // Because Value is clamped to the slider's range, repeated clicks at Minimum leave
            // Value unchanged and raise no completion event.
            this.Value -= this.Interval;
        }

        private void PlusRepeatButton_Click(object sender, RoutedEventArgs e)
        {
            // Steps up by Interval; for example, Value 10 with Interval 5 becomes 15, unless
            // Maximum is smaller.
            this.Value += this.Interval;
        }
        #endregion
    }
}
