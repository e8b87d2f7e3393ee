/*
 * Raises one bubbling ItemSelected routed event both when the combo box selection changes and when
 * the button area is clicked. Both handlers queue the raise on the Dispatcher instead of raising
 * it inline, so listeners run after the triggering event has been handled.
 */
using System;
using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// ButtonComboBox.xaml の相互作用ロジック
    /// </summary>
    public partial class ButtonComboBox
    {

        /// <summary>
        /// アイテム選択イベント
        /// </summary>
        public event RoutedEventHandler ItemSelected
        {
            // The CLR event only wraps the routed event: handlers are stored through AddHandler
            // and RemoveHandler, so handlers attached in XAML and in code get the same
            // notifications.
            add
            {
                AddHandler(ItemSelectedEvent, value);
            }
            remove
            {
                RemoveHandler(ItemSelectedEvent, value);
            }
        }

        /// <summary>
        /// アイテム選択RoutedEvent
        /// </summary>
        public static readonly RoutedEvent ItemSelectedEvent =
            EventManager.RegisterRoutedEvent("ItemSelected", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ButtonComboBox));

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ButtonComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// アイテム選択イベント
        /// </summary>
        protected void OnItemSelected()
        {
            // The event carries this control as its source and no selection data, so listeners
            // read the current state from the control.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ItemSelectedEvent, this);
            RaiseEvent(newEventArgs);
        }

        #region ** Event

        /// <summary>
        /// ComboBoxの選択肢変更時イベント
        /// </summary>
        private void ButtonComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Deferred through BeginInvoke, so the event fires after SelectionChanged processing
            // returns rather than in the middle of it.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                OnItemSelected();
            }));
        }

        /// <summary>
        /// ボタン領域クリック時イベント
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                OnItemSelected();
            }));
        }
        #endregion
    }
}
