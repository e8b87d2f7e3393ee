/*
 * Retries a camera login from a background thread until it succeeds or is no longer needed.
 * StartLogOnRetry records a failing result as a baseline and starts the thread if none is alive.
 * The thread polls every 50 ms and sends a login CGI at most once per 30 s, the first one right
 * away. After each send it may store the result in the equipment and fire a network error event,
 * when the login succeeded or the result differs from the previous one. The thread exits on a stop
 * request, an NG health check, a UID the equipment already holds, or a successful login.
 * StopLogOnRetry waits for that exit and resets the fields, while Dispose aborts the thread.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using System;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// リトライログイン制御クラス
    /// </summary>
    public class LogOnRetry : IDisposable
    {
        #region メンバ変数
        /// <summary>
        /// スリープ時間
        /// </summary>
        private const int SLEEP_INTERVAL = 50;

        /// <summary>
        /// リトライ間隔
        /// </summary>
        private const int RETRY_INTERVAL = 30000;

        /// <summary>
        /// カメラ機器
        /// </summary>
        private CameraH265Component _equipment;
        /// <summary>
        /// ステータス送信用スレッド
        /// </summary>
        private Thread _retryThread;
        /// <summary>
        /// スレッド停止要求フラグ
        /// </summary>
        private bool _threadStopFlag;
        /// <summary>
        /// ログイン結果（状態変化検出用に使用）
        /// </summary>
        private LogOnResult _logonResult;
        /// <summary>
        /// 最後にCGIを送信した時間
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        public LogOnRetry(FW.Equipments.IEquipment equipment)
        {
            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.LogOnRetry() Start");

            this._equipment = (CameraH265Component)equipment;
            // Initialize leaves the instance with no thread and a send time of DateTime.MinValue,
            // so the first retry after Start is sent without waiting.
            this.Initialize();

            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.LogOnRetry() End");
        }
        #endregion

        #region メソッド
        /// <summary>
        /// リトライログインを開始する
        /// </summary>
        /// <param name="result">ログインの結果</param>
        public void StartLogOnRetry(LogOnResult result)
        {
            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.StartLogOnRetry() Start ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());

            // Clearing the stop flag lets a thread that is still alive keep running instead of
            // leaving at its next check.
            _threadStopFlag = false;
            // The given result becomes the baseline the thread compares against, so a first retry
            // that fails the same way fires no event; e.g. when started with Timeout, a Timeout
            // retry only logs.
            _logonResult = result;
            // A second Start while the thread is alive only updates the flag and the baseline; a
            // new thread is created only when none exists or the previous one has ended.
            if ((this._retryThread == null) || (this._retryThread.IsAlive != true))
            {
                this._retryThread = new Thread(new ThreadStart(this.SendStatusThread));
                // Marked as a background thread, it does not keep the process alive at shutdown.
                this._retryThread.IsBackground = true;
                this._retryThread.Start();
            }

            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.StartLogOnRetry() End ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());
        }
        /// <summary>
        /// リトライログインを停止する
        /// </summary>
        public void StopLogOnRetry()
        {
            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.StopLogOnRetry() Start ip=" + _equipment.HostName);

            // The thread reads this flag at the top of each 50 ms pass and again after each send,
            // so the Join below returns once the current sleep or login request has ended.
            this._threadStopFlag = true;
            if ((this._retryThread != null) && (this._retryThread.IsAlive == true))
            {
                APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.StopLogOnRetry() Join Start");
                this._retryThread.Join();
                APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.StopLogOnRetry() Join End");
            }
            // The reset afterwards clears the thread and the send time, so a later Start creates a
            // new thread that sends immediately.
            this.Initialize();

            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.StopLogOnRetry() End ip=" + _equipment.HostName);
        }
        /// <summary>
        /// 制御用フィールドを初期化する
        /// </summary>
        private void Initialize()
        {
            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.Initialize()");

            this._threadStopFlag = false;
            this._logonResult = LogOnResult.NoOperation;
            this._retryThread = null;
            this._lastSendTime = DateTime.MinValue;
        }
        /// <summary>
        /// CGI送信スレッド
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() Start ip=" + _equipment.HostName);

            // On each pass the loop checks the exit conditions, sends at most one login once 30 s
            // have passed since the last send, then sleeps 50 ms.
            while (true)
            {
                try
                {
                    if (this._threadStopFlag == true)
                    {
                        APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }
                    // Only NG ends the thread here; any other health check status lets retries
                    // continue.
                    if (this._equipment.HealthCheckResult == HealthCheckStatus.NG)
                    {
                        APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;
                    }
                    //uid取得済み
                    if (!string.IsNullOrEmpty(this._equipment.LogOnInfo.Uid) && (int.Parse(this._equipment.LogOnInfo.Uid) >= 0))
                    {
                        // A UID of zero or more means the equipment already holds a login, so
                        // retrying stops; a UID that is not an integer makes int.Parse throw into
                        // the catch below.
                        APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                        break;
                    }

                    // With _lastSendTime at DateTime.MinValue the difference is huge, so the first
                    // pass sends at once; after a send at t = 0, the next goes out on the first
                    // pass after t passes 30000 ms.
                    if ((DateTime.Now - this._lastSendTime).TotalMilliseconds > RETRY_INTERVAL)
                    {
                        APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() リトライログイン開始");

                        // The send time is set before the request, so the 30 s spacing counts from
                        // the start of each send and holds even when the send fails or returns
                        // null.
                        this._lastSendTime = DateTime.Now;

                        LogOnInfo logOnResult = new LogOnInfo();
                        if (this._equipment.ConvertHostNameToIpAddress() == true)
                        {
                            // ログインCGI送信
                            logOnResult = LogOnCgiSender.SendCgi(
                                                LogOnCgiSender.RetryState.DuringRetry,
                                                this._equipment.HostName,
                                                this._equipment.HttpPort,
                                                this._equipment.UserName,
                                                this._equipment.Password,
                                                this._equipment.ImageFormat,
                                                this._equipment.JpegResolution,
                                                this._equipment.StreamType,
                                                this._equipment.ProxyName,
                                                this._equipment.ProxyPort,
                                                this._equipment.ProxySetting,
                                                this._equipment.AudioSetting,
                                                this._equipment.Ssl,
                                                this._equipment.Authentication);

                        }
                        else
                        {
                            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() ★ホスト名変換失敗");
                            // A host name that cannot be converted to an IP address counts as a
                            // Timeout result, so it takes part in change detection like any failed
                            // login.
                            logOnResult.Result = LogOnResult.Timeout;
                        }

                        if (logOnResult != null)
                        {
                            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + logOnResult.Result.ToString());
                        }
                        else
                        {
                            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=エラー");
                            Thread.Sleep(SLEEP_INTERVAL);
                            // A null result skips the rest of the pass; because the send time was
                            // already updated, the next attempt waits the full 30 s.
                            continue;
                        }

                        // The exit conditions are checked again because a stop request, an NG
                        // health check or a UID may have arrived while the request ran; in that
                        // case the result is not applied and no event fires.
                        if (this._threadStopFlag == true)
                        {
                            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }
                        if (this._equipment.HealthCheckResult == HealthCheckStatus.NG)
                        {
                            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                            break;
                        }
                        //uid取得済み
                        if (!string.IsNullOrEmpty(this._equipment.LogOnInfo.Uid) && (int.Parse(this._equipment.LogOnInfo.Uid) >= 0))
                        {
                            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                            break;
                        }
                        //ログイン成功
                        if (logOnResult.Result == LogOnResult.Ok)
                        {
                            // A successful login replaces the equipment's LogOnInfo and fires
                            // LogOnRetrySuccess whatever the baseline was.
                            this._equipment.LogOnInfo = logOnResult;
                            this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnRetrySuccess, logOnResult.Result);
                        }
                        //前回と比較して状態が変化した場合、状態変化通知を発火する
                        else if (logOnResult.Result != _logonResult)
                        {
                            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() ★前回と違う");
                            // A failure that differs from the previous result, e.g. Timeout after
                            // a baseline of NoOperation, also replaces LogOnInfo and fires
                            // ChangedStatus with the new result.
                            this._equipment.LogOnInfo = logOnResult;
                            this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.ChangedStatus, logOnResult.Result);
                        }
                        else
                        {
                            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() ★前回と同じ");
                        }

                        // The baseline moves to this result, so the next retry is compared with
                        // the latest outcome rather than the one passed to Start.
                        this._logonResult = logOnResult.Result;

                        // Success ends the thread; any failure keeps it retrying.
                        if (_logonResult == LogOnResult.Ok) break;
                    }
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (System.Exception ex)
                {
                    APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() ★Exception ex=" + ex.ToString());
                    // The exception is reported and the loop continues after the same 50 ms sleep,
                    // so a fault that repeats does not spin the loop.
                    ExceptionManager.Instance.ThrowException(ex);
                    Thread.Sleep(SLEEP_INTERVAL);
                }
            }

            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnRetry.SendStatusThread() End ip=" + _equipment.HostName);
        }
        #endregion

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing">Dispose関数でtrue、デストラクタから呼び出された場合はfalse</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // マネージリソースの開放
                if (this._retryThread != null)
                {
                    // Unlike StopLogOnRetry, this neither sets the stop flag nor waits for the
                    // thread; it aborts it directly. When disposing is false, nothing is released.
                    this._retryThread.Abort();
                    this._retryThread = null;
                }
            }
        }
    }
}
