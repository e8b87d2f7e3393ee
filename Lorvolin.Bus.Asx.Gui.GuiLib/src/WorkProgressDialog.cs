/*
 * Runs a DoWork body on a BackgroundWorker, optionally while a modal progress dialog is shown.
 * RunWork(dialog) attaches to the dialog's events and blocks in ShowDialog. The dialog's Shown
 * event starts the worker. Progress is forwarded to the dialog, and completion sets the dialog's
 * DialogResult. Cancel requests from the dialog's cancel action or its close attempt become
 * CancelAsync calls. RunWork() with no argument only starts the worker, leaving progress and
 * completion to the caller's own handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 進捗画面を表示しながら DoWork の処理をバックグラウンドで実行する。
    /// 処理側は DoWork に処理を登録し、ReportProgress で進捗を、CancellationPending で取消を見る。
    /// 画面側は RunWork(進捗画面) を呼ぶ：画面が表示されると処理が始まり、処理が終わると画面が閉じ、
    /// RunWorkerCompleted が画面のスレッドで発生する。
    /// </summary>
    public class WorkProgressDialog : BackgroundWorker
    {
        /// <summary>
        /// Non-null only while RunWork(dialog) is running. OnProgressChanged and
        /// OnRunWorkerCompleted use null to recognise the dialog-less RunWork() path.
        /// </summary>
        private IWorkProgressIndicationDialog _dialog;

        public WorkProgressDialog()
        {
            // Both flags must be on, because BackgroundWorker throws InvalidOperationException
            // from ReportProgress and CancelAsync when they are off.
            this.WorkerReportsProgress = true;
            this.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// フォームのコンポーネントとして作る（フォームの破棄で一緒に破棄される。主監視画面 009 の検索画面）
        /// </summary>
        public WorkProgressDialog(IContainer container)
            : this()
        {
            // A null container is accepted; the worker is then simply not owned by any form.
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// 進捗画面で取消された（処理の取消要求の前に発生する）
        /// </summary>
        public event EventHandler Cancel;

        /// <summary>
        /// 表示中の進捗画面（RunWork(進捗画面) の間だけ。それ以外は null）
        /// </summary>
        public IWorkProgressIndicationDialog ProgressDialog
        {
            get { return _dialog; }
        }

        /// <summary>
        /// 進捗画面をモーダルで表示し、その間 DoWork の処理を実行する（処理が終わるまで戻らない）
        /// </summary>
        /// <param name="dialog">進捗画面</param>
        public void RunWork(IWorkProgressIndicationDialog dialog)
        {
            if (dialog == null)
            {
                throw new ArgumentNullException("dialog");
            }

            // Assigned before ShowDialog so that progress reported as soon as the work starts is
            // already forwarded to this dialog.
            _dialog = dialog;
            dialog.Shown += Dialog_Shown;
            dialog.WorkCanceled += Dialog_WorkCanceled;
            dialog.Closing += Dialog_Closing;
            try
            {
                dialog.ShowDialog();
            }
            finally
            {
                // Handlers are detached even if ShowDialog throws, so showing the same dialog
                // again does not attach them twice.
                dialog.Shown -= Dialog_Shown;
                dialog.WorkCanceled -= Dialog_WorkCanceled;
                dialog.Closing -= Dialog_Closing;
                _dialog = null;
            }
        }

        /// <summary>
        /// 進捗画面なしで DoWork の処理を始める（すぐ戻る）。呼び出し側（コンソール 017）は
        /// ProgressChanged と RunWorkerCompleted で自分の進捗画面を更新・終了する。
        /// </summary>
        public void RunWork()
        {
            // RunWorkerAsync throws when the worker is already running, so a second call while
            // busy is ignored.
            if (!this.IsBusy)
            {
                this.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 処理の取消を要求する
        /// </summary>
        public void cancel()
        {
            if (this.IsBusy)
            {
                this.CancelAsync();
            }
        }

        protected override void OnProgressChanged(ProgressChangedEventArgs e)
        {
            if (_dialog != null)
            {
                _dialog.ReportProgress(e.ProgressPercentage, e.UserState);
            }
            base.OnProgressChanged(e);
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // 画面を閉じてから結果を通知する
            if (_dialog != null)
            {
                // Only Cancelled selects Cancel, so a work body that threw still yields OK. IsBusy
                // is already false here, so Dialog_Closing no longer vetoes the close.
                _dialog.DialogResult = e.Cancelled ? DialogResult.Cancel : DialogResult.OK;
            }
            base.OnRunWorkerCompleted(e);
        }

        private void Dialog_Shown(object sender, EventArgs e)
        {
            if (!this.IsBusy)
            {
                // Starting from Shown rather than before ShowDialog means the work only begins
                // once the modal dialog is on screen.
                this.RunWorkerAsync();
            }
        }

        private void Dialog_WorkCanceled(object sender, EventArgs e)
        {
            EventHandler handler = Cancel;
            if (handler != null)
            {
                handler(this, e);
            }
            // Subscribers see Cancel before the request is made; the work itself learns of it only
            // through CancellationPending.
            cancel();
        }

        private void Dialog_Closing(object sender, CancelEventArgs e)
        {
            // 処理中は閉じずに取消を要求する（処理が終わると画面が閉じる）
            if (this.IsBusy)
            {
                // Vetoing the close keeps the dialog up until the work stops, and
                // OnRunWorkerCompleted then closes it.
                e.Cancel = true;
                cancel();
            }
        }
    }
}
