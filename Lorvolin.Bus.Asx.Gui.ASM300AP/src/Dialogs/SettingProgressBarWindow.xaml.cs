/*
 * Implements the work-progress dialog interface on a WPF window, exposing a title, content text
 * and cancel-button visibility as dependency properties for binding. Loading raises Shown and the
 * cancel button raises WorkCanceled, so the actual work and its cancellation are left to
 * subscribers. The interface's WinForms DialogResult is kept in a field: assigning a new value
 * stores it and closes the window, which ends the modal ShowDialog call so it can return that
 * value. Progress reports are ignored and disposal releases nothing.
 */
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using System;
using System.Windows;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// SettingProgressBarWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingProgressBarWindow : MetroWindow, IWorkProgressIndicationDialog
    {
        /// <summary>
        /// This starts as DialogResult.None, the enum's default, and it is the value the
        /// interface's ShowDialog returns.
        /// </summary>
        System.Windows.Forms.DialogResult result;

        public static readonly DependencyProperty ProgressBarTitleProperty =
            DependencyProperty.Register("ProgressBarTitle", typeof(string), typeof(SettingProgressBarWindow),
            new PropertyMetadata(null));
        public static readonly DependencyProperty ProgressBarContentTextProperty =
            DependencyProperty.Register("ContentText", typeof(string), typeof(SettingProgressBarWindow),
            new PropertyMetadata(null));
        /// <summary>
        /// Defaults to Visible, so the cancel button shows unless a caller changes it.
        /// </summary>
        public static readonly DependencyProperty CancelBtnVisibilityProperty =
            DependencyProperty.Register("CancelBtnVisibility", typeof(Visibility), typeof(SettingProgressBarWindow),
                                    new PropertyMetadata(Visibility.Visible));

        #region public

        public string ProgressBarTitle 
        {
            get
            {
                return (string)GetValue(ProgressBarTitleProperty);
            }
            set
            {
                SetValue(ProgressBarTitleProperty, value);
            }
        }

        public string ContentText
        {
            get
            {
                return (string)GetValue(ProgressBarContentTextProperty);
            }
            set
            {
                SetValue(ProgressBarContentTextProperty, value);
            }
        }

        public Visibility CancelBtnVisibility
        {
            get
            {
                return (Visibility)GetValue(CancelBtnVisibilityProperty);
            }
            set
            {
                SetValue(CancelBtnVisibilityProperty, value);
            }
        }

        #endregion

        public SettingProgressBarWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード完了時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Shown and WorkCanceled are raised without a null check, so each needs a subscriber
            // before the window loads or the cancel button is clicked.
            Shown(sender, e);
        }

        private void CancelBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            WorkCanceled(this, e);
        }

        #region IWorkProgressIndicationDialog メンバー

        public event System.EventHandler WorkCanceled;

        public event System.EventHandler Shown;

        event System.ComponentModel.CancelEventHandler IWorkProgressIndicationDialog.Closing
        {
            add { this.Closing += value; }
            remove { this.Closing -= value; }
        }

        System.Windows.Forms.DialogResult IWorkProgressIndicationDialog.DialogResult
        {
            get
            {
                return result;
            }
            set
            {
                // Assigning the current value does nothing and only a change closes the window, so
                // setting None on a fresh dialog leaves it open.
                if (result != value)
                {
                    result = value;
                    Close();
                }
            }
        }

        System.Windows.Forms.DialogResult IWorkProgressIndicationDialog.ShowDialog()
        {
            // This blocks until the window closes, then returns the stored WinForms result rather
            // than WPF's bool DialogResult.
            ShowDialog();
            return result;
        }

        public void ReportProgress(int percentProgress, params object[] progressParameters)
        {
            // 何もしない
        }

        #endregion

        #region IDisposable メンバー

        protected virtual void Dispose(bool disposing)
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~SettingProgressBarWindow()
        {
            Dispose(false);
        }

        #endregion
    }
}
