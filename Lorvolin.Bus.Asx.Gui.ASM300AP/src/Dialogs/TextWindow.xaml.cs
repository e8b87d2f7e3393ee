/*
 * A text input dialog whose size and content scale follow the main window's scale factor and can
 * be rescaled later from a display-size percentage. In okDialog mode, closing is checked: text
 * made only of printable ASCII and whitespace leads to a confirmation prompt, and anything else
 * shows a warning and keeps the window open. Cancel clears the mode first, so closing through
 * Cancel skips both prompts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// テキスト入力ウインドウ
    /// </summary>
    public partial class TextWindow
    {
        #region 定数定義
        private const int WINDOW_HEIGHT = 300;
        private const int WINDOW_WIDTH = 230;
        #endregion

        #region private変数
        private bool _okDialog = false;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="okDialog">
        /// OKまたはCancel で終了する場合はTrueを設定してください。
        /// またこの場合はTextBoxに入力されている文字列が
        /// ASCII文字列以外なら自動でメッセージボックスを
        /// 表示します。
        /// （ＯＫで戻す場合のみよびだすメソッド）
        /// </param>
        public TextWindow(bool okDialog = false)
        {
            InitializeComponent();

            // The main window is cast directly to MasterWindow, so any other main window type
            // throws here; the `as` only guards a DataContext of a different type.
            var asmWindowViewModel = ((MasterWindow)Application.Current.MainWindow).DataContext as AsmWindowViewModel;
            if (asmWindowViewModel != null)
            {
                AdjustWindowScale(asmWindowViewModel.ScaleX);
            }

            _okDialog = okDialog;
        }

        public void SvDisplaySizeNtyEvent(int size)
        {
            // Dispatcher.Invoke runs the rescale on the window's UI thread and blocks the caller
            // until it finishes, so this can be called from a non-UI thread.
            this.Dispatcher.Invoke(new Action<int>((arg1) =>
            {
                // The size is a percentage; for example, 150 gives a scale of 1.5.
                var scale = size / 100.0;

                AdjustWindowScale(scale);
            }), size);
        }

        public void AdjustWindowScale(double scale)
        {
            // The base is 230 by 300; at scale 1.5 the window becomes 345 by 450, and the minimum
            // size grows with it.
            MinWidth = WINDOW_WIDTH * scale;
            MinHeight = WINDOW_HEIGHT * scale;
            Width = WINDOW_WIDTH * scale;
            Height = WINDOW_HEIGHT * scale;

            // The LayoutTransform scales the content to match the resized window, because it also
            // affects layout measurement.
            this.TextWindowScale.LayoutTransform = new ScaleTransform(scale, scale);
        }

        #region コントロールイベントハンドラ関連
        private void OkButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Setting DialogResult closes the dialog and raises Closing, where the okDialog check
            // can still cancel it; the handler runs on mouse press, not on click release.
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the flag before the close makes TextWindow_Closing skip validation for
            // Cancel.
            _okDialog = false;
            this.DialogResult = false;
        }

        private void TextWindow_Closing(object sender, CancelEventArgs e)
        {
            if (_okDialog == true)
            {
                // 正規表現で"!"or"～"but無　という指定
                // ""も可能なように"*"を指定。
                // なので　UIでは入力チェックをしています。
                string pattern = @"^[\u0021-\u007e\s]*$";
                bool isDigital = Regex.Match(TextBox.Text, pattern).Success;

                if (isDigital)
                {
                    if (MessageBox.Show(MainAPResource.CID_MSG_REG,
                                        MainAPResource.CID_MSG_REG_TITLE,
                                        MessageBoxButton.OKCancel,
                                        MessageBoxImage.Question) == MessageBoxResult.Cancel)
                    {
                        // Choosing Cancel in the confirmation keeps the window open so the text
                        // can be edited.
                        e.Cancel = true;
                    }
                }
                else
                {
                    MessageBox.Show(MainAPResource.CID_MSG_NGCHA,
                                    MainAPResource.CID_MSG_NG_TITLE,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Warning);
                    // Text that fails the pattern can never close the dialog in okDialog mode
                    // except through Cancel.
                    e.Cancel = true;
                }
            }
        }
        #endregion
    }
}
