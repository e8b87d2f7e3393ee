using System;
using System.Windows;
using System.Windows.Controls;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>
    /// UCRegistFaceImageDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class UCRegistFaceImageDialog : Window
    {
        #region メンバー
        /// <summary>
        /// ボタン押下
        /// </summary>
        public int iBtnVal { get; set; }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCRegistFaceImageDialog()
        {
            iBtnVal = 1;
            InitializeComponent();
        }
        #endregion
        #region イベントハンドラ

        /// <summary>
        /// はいボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 0 means yes and 1 means no. Closing the window any other way leaves iBtnVal at
                // its initial 1, the same value as no.
                iBtnVal = 0;
                Close();
            }
            catch (Exception ce)
            {
                // The failure goes to the shared handler and is marked handled, so it does not
                // travel further up the routed event.
                ExceptionAfterProc.AfterProc(ce);
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// いいえボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void noButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                iBtnVal = 1;
                Close();
            }
            catch (Exception ce)
            {
                ExceptionAfterProc.AfterProc(ce);
                e.Handled = true;
                return;
            }
        }
        #endregion
    }
}
