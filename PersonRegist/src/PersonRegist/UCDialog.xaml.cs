/*
 * A message window that collects lines of text and shows either one close button or an OK/Cancel
 * pair. Callers add messages and may rename the close button or hide the exclamation image before
 * showing it. OK and Cancel report through opeOKClick and two parameterless events, while the
 * single button only closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Text;
using System.Windows.Interop;
using System.Windows.Shell;

namespace PersonRegist
{
    /// <summary>
    /// UCDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class UCDialog : Window
    {
        #region プロパティ
        /// <summary>
        /// True only after the OK button is clicked; the constructor sets it false, so any other
        /// way of closing leaves it false.
        /// </summary>
        public bool opeOKClick
        {
            get;
            set;
        }
        /// <summary>
        /// 表示メッセージ保持（複数行に対応する為）
        /// </summary>
        StringBuilder dialogMsg = new StringBuilder();
        #endregion
        #region コンストラクター
        public UCDialog()
        {
            InitializeComponent();
            opeOKClick = false;
        }
        #endregion

        #region デリゲートとイベント
        public delegate void CancelOKClick();
        public event CancelOKClick SearchCancelClick;

        public delegate void CancelCancelClick();
        public event CancelCancelClick SearchCancelCancel;
        #endregion

        #region メソッド
        /// <summary>
        /// 表示メッセージ追加
        /// </summary>
        /// <param name="msg">追加メッセージ</param>
        /// <param name="IsOkCancel">OKキャンセル有無</param>
        public void AddMessage(string msg, Boolean IsOkCancel = false)
        {
            try
            {
                // The first message goes in without a leading newline and each later one starts a
                // new line, so three calls give three lines.
                if (string.Empty.Equals(dialogMsg.ToString()))
                {
                    dialogMsg.Append(msg);
                }
                else
                {
                    dialogMsg.Append(Environment.NewLine);
                    dialogMsg.Append(msg);
                }
                // Button visibility is reset on every call, so the IsOkCancel of the last call
                // decides which buttons show.
                if (IsOkCancel)
                {
                    this.buttonOK.Visibility = Visibility.Visible;
                    this.buttonCancel.Visibility = Visibility.Visible;
                    this.button1.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.button1.Visibility = Visibility.Visible;
                    this.buttonOK.Visibility = Visibility.Hidden;
                    this.buttonCancel.Visibility = Visibility.Hidden;
                }
                // The whole accumulated text is assigned again each time.
                this.textBlock1.Text = dialogMsg.ToString();
            }
            catch (Exception ex)
            {
                throw new PersonRegist.FaceMatchingException(ex);
            }
        }
        /// <summary>
        /// ボタン名称を引数の容量に変更する
        /// </summary>
        public void SetBtnName(string msg)
        {
            this.button1.Content = msg;
        }
        /// <summary>
        /// エクスクラメーションの表示非表示を切り替える
        /// </summary>
        /// <param name="v"></param>
        public void ExcIconVisibility(Visibility v)
        {
            this.imgExcIcon.Visibility = v;
        }

        /// <summary>
        /// ダイアログ終了クリック
        /// </summary>
        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// キャンセルクリック
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">ルーティイベント</param>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            //キャンセル用コールバック
            if (SearchCancelCancel != null)
            {
                // Cancel raises SearchCancelCancel before the window closes.
                this.SearchCancelCancel();
            }
            Close();
        }

        /// <summary>
        /// OKクリック
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">ルーティイベント</param>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            //OKクリックフラグ
            this.opeOKClick = true;
            // The flag is set before Close, and SearchCancelClick is raised only after Close
            // returns, so handlers run with the window already closed and opeOKClick already true.
            Close();
            if (SearchCancelClick != null)
            {
                this.SearchCancelClick();
            }
        }
        #endregion
    }
}
