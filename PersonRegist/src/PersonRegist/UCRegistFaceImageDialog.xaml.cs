using System;
using System.Windows;
using System.Windows.Controls;

namespace PersonRegist
{
	/// <summary>
	/// UCRegistFaceImageDialog.xaml の相互作用ロジック
	/// </summary>
	public partial class UCRegistFaceImageDialog : Window
	{
        /// <summary>
        /// button値
        /// 0:Yes
        /// 1:No
        /// </summary>
        public int iBtnVal { get; set; }

		public UCRegistFaceImageDialog()
		{
			this.iBtnVal = 1;
			this.InitializeComponent();
		}

		/// <summary>
		/// Yesボタン
		/// </summary>
        private void yesButton_Click(object sender, RoutedEventArgs e)
		{
            try
            {
                // Set the result before Close so the caller reads 0 or 1 after the dialog returns.
                this.iBtnVal = 0;
                this.Close();
            }
            catch (Exception oException)
            {
                // On failure the choice may stay unset, so iBtnVal keeps its default of 1, which
                // reads as No.
                oException.AfterProc();
                e.Handled = true;   //処理中断
            }
		}

		/// <summary>
		/// Noボタン
		/// </summary>
        private void noButton_Click(object sender, RoutedEventArgs e)
		{
            try
            {
                // 1 means No; closing by the title bar sets no value at all.
                this.iBtnVal = 1;
                this.Close();
            }
            catch (Exception oException)
            {
                oException.AfterProc();
                e.Handled = true;   //処理中断
            }
		}
	}
}
