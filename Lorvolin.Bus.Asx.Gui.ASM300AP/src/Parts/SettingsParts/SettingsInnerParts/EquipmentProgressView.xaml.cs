/*
 * Shows a progress bar and a message line and lets worker code update both from any thread, since
 * each update is marshalled onto the window's dispatcher. The size from the XAML is captured once,
 * and later scale changes are multiplied from it. The user cannot close the window:
 * ProgressClosing cancels every Closing event and is re-attached whenever visibility changes. Only
 * the class's own Close detaches it before closing, so a call through a Window-typed reference
 * reaches the base Close with the handler still attached. The cancel button only sets IsCanceled
 * and leaves the window open.
 */
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// 機器進捗状況画面クラス
    /// </summary>
    public partial class EquipmentProgressView : MetroWindow
    {
        /// <summary>
        /// Unscaled size taken once in the constructor; AdjustWindowScale always multiplies from
        /// these values, so repeated rescaling does not compound (400 at 1.25 gives 500, and a
        /// later 1.0 gives 400 again).
        /// </summary>
        private int WINDOW_HEIGHT;
        private int WINDOW_WIDTH;

        /// <summary>
        /// キャンセルボタン押下されたか
        /// </summary>
        public bool IsCanceled { get; private set; }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="cancelButtonVisible">cancelボタンを表示させるか</param>
        public EquipmentProgressView(Visibility cancelButtonVisible = Visibility.Collapsed)
        {
            InitializeComponent();
            // Collapsed by default, so IsCanceled can only become true when the caller asked for a
            // visible button.
            this.CancelButton.Visibility = cancelButtonVisible;

            //Cancelボタン押下フラグを初期化しておく
            this.IsCanceled = false;

            // スケールしていない時の画面サイズを保存する
            this.WINDOW_HEIGHT = (int)this.Height;
            this.WINDOW_WIDTH = (int)this.Width;

            // 現在の倍率でスケールする
            var viewModel = Application.Current.MainWindow.DataContext as AsmWindowViewModel;
            // When the main window's DataContext is not an AsmWindowViewModel, the window keeps
            // its XAML size at scale 1.
            if (viewModel != null)
            {
                // ScaleX is applied to both axes.
                this.AdjustWindowScale(viewModel.ScaleX);
            }
        }

        /// <summary>
        /// 表示倍率変更通知
        /// </summary>
        /// <param name="size">表示サイズ</param>
        public void SvDisplaySizeNtyEvent(int size)
        {
            // Invoke runs on the UI thread and blocks the caller until done, so the notification
            // may arrive from any thread.
            this.Dispatcher.Invoke(new Action<int>((arg1) =>
            {
                // The cast to double comes before the division: size 150 gives 1.5, whereas
                // integer division would give 1.
                double scale = (double)size / 100;
                AdjustWindowScale(scale);
            }), size);
        }

        /// <summary>
        /// 指定倍率でウインドサイズをスケールして表示する
        /// </summary>
        /// <param name="scale">倍率</param>
        public void AdjustWindowScale(double scale)
        {
            // 画面サイズを調整する
            this.MinWidth = this.WINDOW_WIDTH * scale;
            // The minimum size is raised with the size so the user cannot shrink the window below
            // the scaled layout.
            this.MinHeight = this.WINDOW_HEIGHT * scale;
            this.Width = this.WINDOW_WIDTH * scale;
            this.Height = this.WINDOW_HEIGHT * scale;
            // Scales the content by the same factor as the window, so the layout fits the new
            // size.
            this.EquipmentProgressViewScale.LayoutTransform = new ScaleTransform(scale, scale);
        }

        /// <summary>
        /// プログレスバー表示変更
        /// </summary>
        /// <param name="value">変更寄り値</param>
        public void ProgressChange(int value)
        {
            // Blocking Invoke, so the bar shows the value before the worker continues.
            this.progress.Dispatcher.Invoke(new System.Action(delegate ()
            {
                this.progress.Value = value;
            }));
        }

        /// <summary>
        /// プログレスバー表示変更
        /// </summary>
        /// <param name="message">メッセージ</param>
        public void ProgressStringChange(string message)
        {
            // Uses the progress bar's dispatcher, which is the window's UI thread, to set the
            // message text.
            this.progress.Dispatcher.Invoke(new System.Action(delegate ()
            {
                this.DisplayTextBlock.Text = message;
            }));
        }

        /// <summary>
        /// ProgressClosingイベント
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントデータ</param>
        private void ProgressClosing(object sender, CancelEventArgs e)
        {
            // クローズはキャンセルする
            e.Cancel = true;
        }

        /// <summary>
        /// 進捗画面終了
        /// </summary>
        public new void Close()
        {
            // クローズ時のイベントを削除し、何も関知しないようにする。
            this.Closing -= this.ProgressClosing;

            // 呼出し元の処理を継続させる。
            base.Close();
        }

        /// <summary>
        /// MetroWindow_IsVisibleChanged
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントデータ</param>
        private void MetroWindow_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // クローズ時のイベントを削除
            this.Closing -= this.ProgressClosing;

            // クローズ時のイベントを追加
            this.Closing += this.ProgressClosing;
        }

        /// <summary>
        /// cancelボタン押下時
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントデータ</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Only records the request; the window stays open and closing remains blocked until
            // Close is called.
            this.IsCanceled = true;
        }
    }
}
