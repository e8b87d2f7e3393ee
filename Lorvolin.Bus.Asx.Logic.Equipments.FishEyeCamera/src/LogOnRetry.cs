/*
 * Retries a failed encoder log-on for one channel of a fish-eye camera on a background thread.
 * StartLogOnRetry records the last failed result and starts the thread if none is alive. The
 * thread polls every 50 ms and sends a log-on CGI at most once per 30 s, with the first attempt at
 * once. It exits on a stop request, a health check of Ng, a UID already present, or a successful
 * log-on, which it stores and announces. A failure is announced only when its result differs from
 * the previous one. StopLogOnRetry waits for the thread, then resets all state.
 */
using System;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// -----------------------------------------------------------------------
    /// <summary>
    /// リトライログインクラスです。
    /// </summary>
    /// <since>1.3.1</since>
    /// -----------------------------------------------------------------------
    public class LogOnRetry : IDisposable
    {
        /// <summary>
        /// Sleep間隔　50msec
        /// </summary>
        private const int SLEEP_INTERVAL = 50;

        /// <summary>
        /// リトライ間隔　30sec
        /// </summary>
        private const int RETRY_INTERVAL = 30000;

        /// <summary>
        /// Equipmentインタフェース
        /// </summary>
        private FishEyeCameraComponent _equipment = null;

        /// <summary>
        /// リトライログインスレッド
        /// </summary>
        private Thread _retryThread = null;

        /// <summary>
        /// スレッド停止フラグ
        /// </summary>
        private bool _threadStopFlag = false;

        /// <summary>
        /// 前回取得したログイン結果
        /// </summary>
        private LogOnResult _logonResult = LogOnResult.NoOperation;

        /// <summary>
        /// エンコーダチャンネルキー
        /// </summary>
        private int _encoderChKey = -1;

        /// <summary>
        /// 最終送信時刻
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;

        /// -----------------------------------------------------------------------
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="equipment">機器インタフェース</param>
        /// <param name="encoderChKey">エンコーダチャンネルキー</param>
        /// <since>1.3.1</since>
        /// -----------------------------------------------------------------------
        public LogOnRetry(IEquipment equipment, int encoderChKey)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.LogOnRetry() Start");

            // パラメータを復元
            this._equipment = (FishEyeCameraComponent)equipment;
            // This is the key into the equipment's EncoderChDictionary, and every read in the
            // thread uses it. A missing key makes each pass throw and land in the catch block.
            this._encoderChKey = encoderChKey;

            // 初期化
            Initialize();

            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.LogOnRetry() End");
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// リトライログイン開始
        /// </summary>
        /// <param name="result">ログイン結果(リトライ後のログイン処理戻り値と比較する為)</param>
        /// <since>1.3.1</since>
        /// -----------------------------------------------------------------------
        public void StartLogOnRetry(LogOnResult result)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.StartLogOnRetry() Start ip=" + this._equipment.HostName + ", LogOnResult=" + result.ToString());

            // ログイン結果を保存
            this._logonResult = result;

            // Clearing the flag lets a restart work after a stop request. If the thread is still
            // alive, it keeps running and compares later results against the newly saved one.
            this._threadStopFlag = false;

            // スレッドが起動済みの場合は何もしない
            if (this._retryThread == null || this._retryThread.IsAlive == false)
            {
                // 新規スレッドを起動してリトライ開始
                this._retryThread = new Thread(new ThreadStart(SendStatusThread));
                // A background thread does not keep the process alive at exit.
                this._retryThread.IsBackground = true;
                this._retryThread.Start();
            }

            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.StartLogOnRetry() End ip=" + this._equipment.HostName + ", LogOnResult=" + result.ToString());
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// リトライログイン停止
        /// </summary>
        /// <since>1.3.1</since>
        /// -----------------------------------------------------------------------
        public void StopLogOnRetry()
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.StopLogOnRetry() Start ip=" + this._equipment.HostName);

            // スレッド停止(スレッドと同期)
            this._threadStopFlag = true;
            // Join blocks the caller until the thread sees the flag. That can take up to 50 ms, or
            // the length of a log-on send already in progress.
            if (this._retryThread != null && this._retryThread.IsAlive == true)
            {
                APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.StopLogOnRetry() Join Start");
                this._retryThread.Join();
                APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.StopLogOnRetry() Join End");
            }

            // 初期化
            Initialize();

            // At this point the thread has ended and Initialize has cleared its reference, so the
            // next StartLogOnRetry creates a fresh thread.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.StopLogOnRetry() End ip=" + this._equipment.HostName);
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// 初期化します。
        /// </summary>
        /// <since>1.3.1</since>
        /// -----------------------------------------------------------------------
        private void Initialize()
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.Initialize()");

            // 初期化
            this._threadStopFlag = false;

            // NoOperation as the saved result makes any failure after a reset count as a change
            // unless StartLogOnRetry supplies another value.
            this._logonResult = LogOnResult.NoOperation;

            this._retryThread = null;

            // MinValue makes the first elapsed-time check pass at once, so a new run sends its
            // first attempt without waiting 30 s.
            this._lastSendTime = DateTime.MinValue;
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// リトライのスレッドを起動し、リトライログインCGIを送信します。
        /// </summary>
        /// <since>1.3.1</since>
        /// -----------------------------------------------------------------------
        private void SendStatusThread()
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() Start ip=" + this._equipment.HostName);

            // Each pass checks the exit conditions, sends an attempt once 30 s have passed since
            // the last one, and sleeps 50 ms. An exception in any step is caught, so the loop
            // continues.
            while (true)
            {
                try
                {
                    // 停止要求の場合
                    if (this._threadStopFlag == true)
                    {
                        APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    // ヘルスチェックがNGの場合
                    if (this._equipment.HealthCheckResult == HealthCheckStatus.Ng)
                    {
                        APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;
                    }

                    // UIDを取得済みの場合
                    if (!string.IsNullOrEmpty(this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) && int.Parse(this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) >= 0)
                    {
                        // A UID counts as obtained when the string is non-empty and parses to zero
                        // or more. A negative value keeps the retries going, and a non-numeric one
                        // makes int.Parse throw into the catch block.
                        APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                        break;
                    }

                    // リトライ間隔が経過した場合
                    if ((DateTime.Now - this._lastSendTime).TotalMilliseconds > RETRY_INTERVAL)
                    {
                        APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() リトライログイン開始");

                        // The time is stamped before the send, so the 30 s gap runs from the start
                        // of one attempt to the start of the next, whatever that attempt's
                        // outcome.
                        this._lastSendTime = DateTime.Now;

                        // ホスト名をIPアドレスに変換
                        LogOnInfo result = new LogOnInfo();
                        // If ConvertHostNameToIpAddress returns false, no CGI is sent and the
                        // attempt is treated as a Timeout result.
                        if (_equipment.ConvertHostNameToIpAddress() == true)
                        {
                            // LOGON CGI情報取得
                            result = EncoderLogOnCgiSender.SendCgi(EncoderLogOnCgiSender.RetryState.DuringRetry, this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                                this._equipment.EncoderChDictionary[_encoderChKey].ImageFormat, this._equipment.EncoderChDictionary[_encoderChKey].JpegResolution, this._equipment.EncoderChDictionary[_encoderChKey].StreamType, this._equipment.EncoderChDictionary[_encoderChKey].ChNumber,
                                this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting, this._equipment.FourStreamMode, this._equipment.EncoderChDictionary[_encoderChKey].ScreenNumber,
                                this._equipment.DispCatalogName, this._equipment.Version, this._equipment.EncoderChDictionary[_encoderChKey].LayoutType, this._equipment.EncoderChDictionary[_encoderChKey].AspectType, this._equipment.Ssl, this._equipment.Authentication);
                        }
                        else
                        {
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ★ホスト名変換失敗");
                            // This Timeout is handled like any other failure, so it is announced
                            // only if it differs from the previous result.
                            result.Result = LogOnResult.Timeout;    // 機器の状態を確認して下さいエラー
                        }

                        // A null result from SendCgi is logged and the attempt is skipped until the
                        // next retry.
                        if (result != null)
                        {
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + result.Result.ToString());
                        }
                        else
                        {
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=エラー");
                            Thread.Sleep(SLEEP_INTERVAL);
                            continue;
                        }

                        // 停止要求の場合
                        if (this._threadStopFlag == true)
                        {
                            // The exit checks are repeated after the send because a stop request,
                            // a health change or a UID set elsewhere may arrive while the send is
                            // in progress. In those cases the new result is dropped without being
                            // stored or announced.
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        // ヘルスチェックがNGの場合
                        if (this._equipment.HealthCheckResult == HealthCheckStatus.Ng)
                        {
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                            break;
                        }

                        // UIDを取得済みの場合
                        if (!string.IsNullOrEmpty(this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) && int.Parse(this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) >= 0)
                        {
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                            break;
                        }

                        // Example: after StartLogOnRetry(Timeout), an attempt giving Timeout fires
                        // no event. A later attempt giving Ok fires EncoderRetryLogOnDone, and
                        // then the thread ends.
                        switch (result.Result)
                        {
                            // UID取得に成功した場合
                            case LogOnResult.Ok:
                                // The result replaces the channel's LogOnInfo before the event
                                // fires, so listeners read the new UID from the channel passed
                                // with the event.
                                this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo = result;
                                this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.EncoderRetryLogOnDone, this._equipment.EncoderChDictionary[_encoderChKey]);
                                break;

                            default:
                                // まだログインに成功せず、以前とは異なる結果だった場合
                                if (result.Result != this._logonResult)
                                {
                                    APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ★前回と違う");
                                    // Only a changed result is stored and announced, so identical
                                    // failures every 30 s do not repeat the EncoderRetryFailed
                                    // event.
                                    this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo = result;
                                    this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.EncoderRetryFailed, this._equipment.EncoderChDictionary[_encoderChKey]);
                                }
                                else
                                {
                                    // The channel's LogOnInfo is left unchanged for a repeated
                                    // result.
                                    APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ★前回と同じ");
                                }
                                break;
                        }

                        // ログイン情報を保存
                        this._logonResult = result.Result;

                        // UID情報が取得済みの場合
                        if (this._logonResult == LogOnResult.Ok)
                        {
                            // Leaving here ends the thread right after a successful log-on,
                            // without waiting for the UID check on the next pass.
                            break;
                        }
                    }

                    // 次のチェックまで待機
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception e)
                {
                    APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ★Exception ex=" + e.ToString());
                    // The exception is passed to ExceptionManager. If that call returns, the
                    // thread sleeps 50 ms and resumes the loop with the same checks.
                    Lorvolin.Bus.Asx.FW.Exceptions.ExceptionManager.Instance.ThrowException(e);
                    Thread.Sleep(SLEEP_INTERVAL);
                }
            }

            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() End ip=" + this._equipment.HostName);
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// アンロードします。
        /// </summary>
        /// <since>1.3.1</since>
        /// -----------------------------------------------------------------------
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// アンロードします。
        /// </summary>
        /// <param name="disposing">破棄中の場合 true、それ以外の場合は false</param>
        /// <since>1.3.1</since>
        /// -----------------------------------------------------------------------
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // マネージ リソースを破棄する
                if (this._retryThread != null)
                {
                    // 念のためAbort
                    this._retryThread.Abort();
                    // Dispose ends the thread with Thread.Abort instead of the stop flag and Join
                    // used by StopLogOnRetry, and it leaves the other fields as they are.
                    this._retryThread = null;
                }
            }
        }
    }
}
