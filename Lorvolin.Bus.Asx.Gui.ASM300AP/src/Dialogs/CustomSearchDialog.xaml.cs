/*
 * Shows a modal progress window centered on a caller-chosen window while caller-supplied work runs
 * on a BackgroundWorker. The caller assigns the three delegates and _targetWindow, then calls
 * startCustomSearch. The worker thread reports progress through the Progress methods, which
 * marshal onto the window's dispatcher. The caller calls stopCustomSearch to close the window. Two
 * flags keep a code-driven close apart from a user close, and only a user close raises
 * DoWorkCanceled.
 */
using MahApps.Metro.Controls;
using System;
using System.ComponentModel;
using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
	/// <summary>
	/// CustomSearchDialog.xaml の相互作用ロジック
	/// </summary>
	public partial class CustomSearchDialog : MetroWindow
	{
        // キャンセル処理
        public delegate void CanceledEvent();
        /// <summary>
        /// The three delegates are invoked with no null check, so each must be assigned before the
        /// worker starts or the window can be closed.
        /// </summary>
        public CanceledEvent DoWorkCanceled;

        // バックグランド処理
        public delegate void DoWorkEvent();
        public DoWorkEvent DoWorkRun;

        // 完了処理
        public delegate void RunWorkerCompletedEvent();
        public RunWorkerCompletedEvent DoWorkRunWorkerCompleted;

        private bool OperationClosing = false;
        private bool DoClosing = false;
        /// <summary>
        /// Must be set before startCustomSearch, because ShowProgressBar reads its position and
        /// size to center this window.
        /// </summary>
        public Window _targetWindow;

        public CustomSearchDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 処理件数表示
        /// </summary>
        /// <param name="value"></param>
        public void ProgressChange(int value)
        {
            // Invoke runs the update synchronously on the UI thread, so the worker thread can call
            // this and waits until the text is set.
            ProgressStateBar.Dispatcher.Invoke(
                new Action(() =>
                {
                    ResultCount.Text = value.ToString();
                })
            );
        }

        /// <summary>
        /// 処理件数表示
        /// </summary>
        /// <param name="message"></param>
        public void ProgressStringChange(string message)
        {
            ProgressStateBar.Dispatcher.Invoke(
                new Action(() =>
                {
                    ResultCount.Text = message;
                })
            );
        }

        /// <summary>
        /// プログレスバーの進行状況を更新
        /// </summary>
        /// <param name="iVal"></param>
        /// <param name="iTotal"></param>
        public void ProgressValueChange(int iVal, int iTotal)
        {
            //210920プロキャプ対策
            if (iTotal <= 0)
            {
                // A total of zero or less is replaced so Maximum stays positive; for example, (50,
                // 0) shows the bar at 50 of 10000.
                iTotal = 10000;
            }

            ProgressStateBar.Dispatcher.Invoke(
                new Action(() =>
                {
                    ProgressStateBar.Value = iVal;
                    ProgressStateBar.Maximum = iTotal;
                })
            );
        }

        /// <summary>
        /// ユーザー[CANCEL]ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // The Cancel button only notifies the caller and does not close the window itself;
            // closing is left to the caller.
            this.DoWorkCanceled();
        }

        /// <summary>
        /// マルチスレッド処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so any UI updates inside the work must go through the
            // Progress methods.
            this.DoWorkRun();
        }

        /// <summary>
        /// マルチスレッド処理完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.DoWorkRunWorkerCompleted();
        }

        /// <summary>
        /// 処理中表示
        /// </summary>
        public void startCustomSearch()
        {
            var bgw = new BackgroundWorker();
            bgw.DoWork += bw_DoWork;
            bgw.RunWorkerCompleted += bw_RunWorkerCompleted;
            // The worker is started before ShowDialog because ShowDialog blocks until the window
            // closes; in the other order the work would only begin after the dialog closed.
            bgw.RunWorkerAsync();

            ShowProgressBar();
        }

        /// <summary>
        /// 処理中終了
        /// </summary>
        public void stopCustomSearch()
        {
            CloseProgressBar();
        }

        /// <summary>
        /// 処理中画面表示
        /// </summary>
        private void ShowProgressBar()
        {
            this.Owner = _targetWindow;
            // Centers this window on the target: with Top 100, target Height 600 and own Height
            // 200, Top becomes 100 + 300 - 100 = 300.
            this.Top = _targetWindow.Top + (int)(_targetWindow.Height / 2) - (int)(this.Height / 2);
            this.Left = _targetWindow.Left + (int)(_targetWindow.Width / 2) - (int)(this.Width / 2);

            ProgressStringChange("0");
            ShowDialog();
        }

        /// <summary>
        /// 処理中画面閉じる
        /// </summary>
        private void CloseProgressBar()
        {
            // Set before Close so that the Closing handler treats this as a code-driven close and
            // skips the cancel callback.
            OperationClosing = true;
            // Skips Close when the window is already closing, for example after the user closed
            // it.
            if (false == DoClosing)
            {
                this.Dispatcher.Invoke(
                    new Action(() =>
                    {
                        this.Close();
                    })
                );
            }
        }

        /// <summary>
        /// ダイアログキャンセル処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MetroWindow_Closing(object sender, CancelEventArgs e)
        {
            // Any close not started through CloseProgressBar, such as the title-bar close button,
            // is reported to the caller as a cancellation.
            DoClosing = true;
            if (false == OperationClosing)
            {
                this.DoWorkCanceled();
            }
        }
    }
}
