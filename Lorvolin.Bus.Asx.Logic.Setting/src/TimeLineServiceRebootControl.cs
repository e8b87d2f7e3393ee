/*
 * Runs a start, stop, restart, or chained start/stop of the TimeLine server service on a
 * caller-supplied BackgroundWorker, through the remote DBMaintenance object. The caller sets
 * ServiceAction first, then calls TimeLineServiceControl, which hooks the work handler, enables
 * cancellation and progress reporting, and starts the worker. The handler reads ServiceAction on
 * the worker thread when it runs. Success is signalled by a progress report, and exceptions are
 * handed to ExceptionManager.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ＴｉｍｅＬｉｎｅサーバーサービス起動管理クラス
    /// </summary>
    public class TimeLineServiceRebootControl
    {
        /// <summary>BackgroundWorkerにアタッチされているスレッドのアドレス</summary>
        private System.ComponentModel.BackgroundWorker _bw = null;
        
        /// <summary>
        /// Holds a ServiceActionType value as an int. Its default of 0 equals Reboot, so an unset
        /// action restarts the service.
        /// </summary>
        private int _serviceAction;

        #region プロパティ
        /// <summary>サービスの再起動、停止、開始の種別</summary>
        public int ServiceAction
        {
            get { return this._serviceAction; }
            set { this._serviceAction = value; }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// TimeLineサーバーサービス制御
        /// </summary>
        /// <param name="bw">BackgroundWorkerクラス</param>
        public void TimeLineServiceControl(System.ComponentModel.BackgroundWorker bw)
        {

            // The worker is kept in _bw because bw_DoWork reports progress through it.
            this._bw = bw;
            this._bw.DoWork += this.bw_DoWork;
            this._bw.WorkerSupportsCancellation = true;
            this._bw.WorkerReportsProgress = true;

            // バックグラウンド処理を開始する
            this._bw.RunWorkerAsync();
        }

        /// <summary>
        /// バックグラウンドワーカー処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                switch (this._serviceAction)
                {
                    case (int) ServiceActionType.Start:
                        SMRemoteObjectManager.Instance.DBMaintenance.StartTimeLineServerService();
                        break;

                    case (int)ServiceActionType.Stop:
                        SMRemoteObjectManager.Instance.DBMaintenance.StopTimeLineServerService();
                        break;

                    case (int)ServiceActionType.StartWithAsdbRemote:
                        // CoreDBConstrolのスタートが成功したら、 タイムラインが起動する
                        var result = SMRemoteObjectManager.Instance.DBMaintenance.StartASDBRemoteService();

                        // The timeline service is started only when StartASDBRemoteService returns
                        // 0. Any other value skips the start without raising an error.
                        if (result == 0)
                        {
                            SMRemoteObjectManager.Instance.DBMaintenance.StartTimeLineServerService();
                        }
                        break;

                    case (int)ServiceActionType.StopWithAsdbRemote:
                        // タイムラインが停止したら、 CoreDBConstrolが停止するように
                        var timelineResult = SMRemoteObjectManager.Instance.DBMaintenance.StopTimeLineServerService();

                        // This is the reverse order of the start case: the ASDB remote service is
                        // stopped only after StopTimeLineServerService returns 0.
                        if (timelineResult == 0)
                        {
                            SMRemoteObjectManager.Instance.DBMaintenance.StopASDBRemoteService();
                        }
                        break;

                    // Reboot, its alias RebootRemoteReceiveTL, and any int outside the enum all
                    // restart the timeline service.
                    default:
                        SMRemoteObjectManager.Instance.DBMaintenance.RestartTimeLineServerService();
                        break;
                }

                // This is reached only when the chosen action returns without throwing. The value
                // 180 with null state goes to the worker's ProgressChanged handlers.
                this._bw.ReportProgress(180, null);
            }
            catch (Exception exception)
            {
                // Any exception, including those from the remote calls, goes to
                // ExceptionManager.Instance.ThrowException, and the progress report above is then
                // skipped.
                ExceptionManager.Instance.ThrowException(exception);
            }

        }
        #endregion

        #region サービス再起動、停止、開始判別を表す Enum
        /// <summary>
        /// Member values run from 0 to 4 in declaration order, matching the int casts in bw_DoWork.
        /// RebootRemoteReceiveTL shares the value 0 with Reboot.
        /// </summary>
        public enum ServiceActionType
        {
            Reboot,
            Start,
            Stop,
            StartWithAsdbRemote,
            StopWithAsdbRemote,
            // The device addition view's (017) name for the reboot.
            RebootRemoteReceiveTL = Reboot,
        }
        #endregion
    }
}
