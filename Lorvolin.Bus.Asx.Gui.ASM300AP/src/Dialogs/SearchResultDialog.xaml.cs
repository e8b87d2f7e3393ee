/*
 * Shows a closable result dialog that scales itself to the main window's display size. The
 * constructor records the size produced by the XAML as the 100 percent base. It then applies the
 * main window view model's ScaleX when that view model is an AsmWindowViewModel. Later
 * display-size notifications rescale from the same base.
 */
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// SearchResultDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class SearchResultDialog : MetroWindow
    {
        /// <summary>
        /// Both are filled once in the constructor from the XAML size and never change, so
        /// rescaling to 1.2 twice gives 1.2 times the base, not 1.44.
        /// </summary>
        private int          WINDOW_HEIGHT  = 0;
        private int          WINDOW_WIDTH   = 0;

        // 初期化
        public SearchResultDialog()
        {
            this.InitializeComponent();

            // 初期値保持
            WINDOW_HEIGHT = (int)this.Height;
            WINDOW_WIDTH  = (int)this.Width;

            // 設定値情報の読込み
            var masterViewModel = Application.Current.MainWindow.DataContext as AsmWindowViewModel;
            if (masterViewModel != null)
            {
                AdjustWindowScale(masterViewModel.ScaleX);
            }
        }

        /// <summary>
        /// 表示サイズ変更通知イベント受信処理
        /// </summary>
        /// <param name="size">表示サイズ(%)</param>
        public void SvDisplaySizeNtyEvent(int size)
        {
            this.Dispatcher.Invoke(
                new System.Action<int>((arg1) =>
                {
                    double scale = (double)size / 100.0;
                    AdjustWindowScale(scale);
                }), size);
        }

        /// <summary>
        /// ウィンドウ倍率反映
        /// </summary>
        /// <param name="scale">倍率</param>
        public void AdjustWindowScale(double scale)
        {
            this.MinWidth            = (double)WINDOW_WIDTH * scale;
            this.MinHeight           = (double)WINDOW_HEIGHT * scale;
            this.Width               = (double)WINDOW_WIDTH * scale;
            this.Height              = (double)WINDOW_HEIGHT * scale;
            this.SearchResultDialogScale.LayoutTransform = new System.Windows.Media.ScaleTransform(scale, scale);
        }

        // 閉じるボタン押下
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and returns true to its
            // caller.
            this.DialogResult = true;
        }
    }
}
