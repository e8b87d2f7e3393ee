/*
 * A message window that accumulates text lines and shows either a single button or an OK/Cancel
 * pair. OK and Cancel clicks close the window and notify subscribers through two parameterless
 * events.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Text;

using System.Windows.Interactivity;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>
    /// ucdialog.xaml 的交互逻辑
    /// </summary>
    public partial class UCDialog : Window
    {
        /// <summary>
        /// Holds every message added since construction and is never cleared, so each AddMessage
        /// call appends rather than replaces.
        /// </summary>
        StringBuilder dialogMsg = new StringBuilder();
        public UCDialog()
        {
            InitializeComponent();
        }

        public delegate void CancelOKClick();
        public delegate void CancelCancelClick();
        public event CancelOKClick SearchCancelClick;
        public event CancelCancelClick SearchCancelCancel;

        /// <summary>
        /// Lines are joined with Environment.NewLine, with no separator before the first one. The
        /// visible button set always follows the flag of the latest call, and Hidden keeps each
        /// unused button's layout space. Any failure is rethrown wrapped in FaceMatchingException.
        /// </summary>
        public void AddMessage(string msg, bool IsOkCancel = false)
        {
            try
            {
                if (string.Empty.Equals(dialogMsg.ToString()))
                {
                    dialogMsg.Append(msg);
                }
                else
                {
                    dialogMsg.Append(Environment.NewLine);
                    dialogMsg.Append(msg);
                }

                if (IsOkCancel)
                {
                    this.buttonOK.Visibility = System.Windows.Visibility.Visible;
                    this.buttonCancel.Visibility = System.Windows.Visibility.Visible;
                    this.button1.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    this.button1.Visibility = System.Windows.Visibility.Visible;
                    this.buttonOK.Visibility = System.Windows.Visibility.Hidden;
                    this.buttonCancel.Visibility = System.Windows.Visibility.Hidden;
                }
                this.textBlock1.Text = dialogMsg.ToString();
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// Changes the caption of the single button that is shown when IsOkCancel is false.
        /// </summary>
        public void SetBtnName(string msg)
        {
            button1.Content = msg;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Notifies subscribers, if any, before the window closes.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (SearchCancelCancel != null)
            {
                this.SearchCancelCancel();
            }
            this.Close();
        }

        /// <summary>
        /// Here the window closes first and subscribers are notified afterwards. The null check
        /// skips the call when nothing is attached.
        /// </summary>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            if (SearchCancelClick != null)
            {
                this.SearchCancelClick();
            }
           
        }

    }
}
