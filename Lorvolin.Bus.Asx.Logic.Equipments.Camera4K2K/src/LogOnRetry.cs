/*
 * Runs a background thread that retries the encoder logon for one entry of the camera's
 * EncoderChDictionary. The loop ends when a stop is requested, the health check reports NG, the
 * channel already holds a UID of zero or more, or a logon returns Ok. StartLogOnRetry stores the
 * last known result and starts the thread only if none is running. StopLogOnRetry sets the stop
 * flag, joins the thread and resets every field through Initialize. Each pass polls about every 50
 * ms but sends a logon CGI at most once per 30000 ms. An Ok result is written to the channel with
 * a Recovered event, and a failure that differs from the previous result is written with a
 * NotRecovered event.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// リトライログインのコントロールを行うクラス
    /// </summary>
    public class LogOnRetry : IDisposable
    {

        #region fields

        /// <summary>
        /// スリープ時間                    
        /// </summary>
        private const int SLEEP_INTERVAL = 50;

        /// <summary>
        /// リトライ間隔                    
        /// </summary>
        private const int RETRY_INTERVAL = 5 * 1000 * 6;

        /// <summary>
        /// 機器クラス
        /// </summary>
        private Camera4K2KComponent _equipment;

        /// <summary>
        /// リトライログインスレッド
        /// </summary>
        private Thread _retryThread;

        /// <summary>
        /// スレッド停止フラグ
        /// </summary>
        private bool _threadStopFlag;

        /// <summary>
        /// リトライで使用するログインリザルト
        /// </summary>
        private LogOnResult _logonResult;

        /// <summary>
        /// エンコーダーチャンネル辞書に対するキー
        /// </summary>
        private int _encoderChKey;

        /// <summary>
        /// リトライ送信確認時間
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;

        #endregion

        #region constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        /// <param name="encoderChKey">エンコーダーチャンネルに対するキー</param>
        public LogOnRetry(IEquipment equipment, int encoderChKey)
        {
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "LogOnRetry.LogOnRetry() Start"
                );

            _equipment = (Camera4K2KComponent)equipment;
            // The key must exist in the equipment's EncoderChDictionary, because the retry thread
            // indexes the dictionary with it on every pass.
            _encoderChKey = encoderChKey;
            // Initialize leaves the object stopped: no thread, NoOperation as the last result and
            // DateTime.MinValue as the last send time.
            Initialize();

            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "LogOnRetry.LogOnRetry() End"
                );
        }

        #endregion

        #region public methods

        /// <summary>
        /// リトライログイン開始        
        /// </summary>
        /// <param name="result"></param>
        public void StartLogOnRetry(LogOnResult result)
        {
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "LogOnRetry.StartLogOnRetry() Start ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString()
                );

            // The flag and result are set even when a thread is already running, so a repeated
            // call only changes the result the loop compares against.
            _threadStopFlag = false;
            // This is the baseline for change detection: started with Timeout, a retry that also
            // returns Timeout fires no event and only logs.
            _logonResult = result;

            // A thread is created only when none exists or the last one has finished, so repeated
            // calls here do not start a second loop.
            if (_retryThread == null || !_retryThread.IsAlive)
            {
                _retryThread = new Thread(new ThreadStart(SendStatusThread));
                // A background thread does not keep the process alive if StopLogOnRetry or Dispose
                // is never called.
                _retryThread.IsBackground = true;
                _retryThread.Start();
            }

            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "LogOnRetry.StartLogOnRetry() End ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString()
                );
        }

        /// <summary>
        /// リトライログイン停止        
        /// </summary>
        public void StopLogOnRetry()
        {
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "LogOnRetry.StopLogOnRetry() Start ip=" + _equipment.HostName
                );

            // The loop reads this flag at the top of each pass and again after each logon attempt,
            // so it exits after at most one 50 ms sleep or one logon call.
            _threadStopFlag = true;

            if (_retryThread != null && _retryThread.IsAlive)
            {
                //スレッドの停止完了待ち
                APLog.Print(
                    "Camera4K2K",
                    APLog.LogLevel.L3_INFORM,
                    "LogOnRetry.StopLogOnRetry() Join Start"
                    );

                // Join blocks the caller until the loop exits, which can mean waiting for a logon
                // CGI already in progress.
                _retryThread.Join();

                APLog.Print(
                    "Camera4K2K",
                    APLog.LogLevel.L3_INFORM,
                    "LogOnRetry.StopLogOnRetry() Join End"
                    );
            }

            // Resetting after the join sets _lastSendTime back to MinValue, so the next start
            // sends a logon at once instead of waiting out 30000 ms.
            Initialize();

            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "LogOnRetry.StopLogOnRetry() End ip=" + _equipment.HostName
                );
        }

        #endregion

        #region private methods

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "LogOnRetry.Initialize()"
                );

            _threadStopFlag = false;
            _logonResult = LogOnResult.NoOperation;
            _retryThread = null;
            _lastSendTime = DateTime.MinValue;
        }

        /// <summary>
        /// リトライログイン開始
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "LogOnRetry.SendStatusThread() Start ip=" + _equipment.HostName
                );

            // Each pass checks the exit conditions, sends only when more than RETRY_INTERVAL (5 *
            // 1000 * 6 = 30000 ms) has passed since the last send, then sleeps SLEEP_INTERVAL of
            // 50 ms.
            while (true)
            {
                try
                {
                    //停止フラグが立っている場合は終了
                    if (_threadStopFlag)
                    {
                        APLog.Print(
                            "Camera4K2K",
                            APLog.LogLevel.L3_INFORM,
                            "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了"
                        );
                        break;
                    }

                    //監視NGの場合は終了
                    if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                    {
                        // An NG health check ends the loop, and only a new StartLogOnRetry starts
                        // retrying again once it recovers.
                        APLog.Print(
                            "Camera4K2K",
                            APLog.LogLevel.L3_INFORM,
                            "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了"
                        );
                        break;
                    }

                    //UID取得済みの場合は終了
                    if (!string.IsNullOrEmpty(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) && (Int32.Parse(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) >= 0))
                    {
                        // A UID that parses to zero or more counts as logged on, so the loop ends
                        // without sending; a null, empty or negative UID keeps it retrying.
                        APLog.Print(
                            "Camera4K2K",
                            APLog.LogLevel.L3_INFORM,
                            "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了"
                        );
                        break;
                    }

                    // Against DateTime.MinValue the difference is far above 30000 ms, so the first
                    // pass after a start sends at once; after a send at time T, the next is
                    // allowed only once more than 30000 ms have passed.
                    if ((DateTime.Now - _lastSendTime).TotalMilliseconds > RETRY_INTERVAL)
                    {
                        APLog.Print(
                            "Camera4K2K",
                            APLog.LogLevel.L3_INFORM,
                            "LogOnRetry.SendStatusThread() リトライログイン開始"
                            );

                        // The time is stamped before sending, so the spacing runs from the start
                        // of each attempt and also holds after a failed or null result.
                        _lastSendTime = DateTime.Now;

                        LogOnInfo result = new LogOnInfo();
                        // The logon CGI is sent only when the host name converts; otherwise the
                        // attempt is recorded as a new LogOnInfo with Result Timeout.
                        if (_equipment.ConvertHostNameToIpAddress() == true)
                        {
                            result = EncoderLogOnCgiSender.SendCgi(
                                        EncoderLogOnCgiSender.RetryState.DuringRetry,
                                        _equipment.HostName,
                                        _equipment.HttpPort,
                                        _equipment.UserName,
                                        _equipment.Password,
                                        _equipment.EncoderChDictionary[_encoderChKey].ImageFormat,
                                        _equipment.EncoderChDictionary[_encoderChKey].JpegResolution,
                                        _equipment.EncoderChDictionary[_encoderChKey].StreamType,
                                        _equipment.EncoderChDictionary[_encoderChKey].ChNumber,
                                        _equipment.ProxyName,
                                        _equipment.ProxyPort,
                                        _equipment.ProxySetting,
                                        _equipment.FourStreamMode,
                                        _equipment.EncoderChDictionary[_encoderChKey].ScreenNumber,
                                        _equipment.DispCatalogName,
                                        _equipment.Version,
                                        _equipment.EncoderChDictionary[_encoderChKey],
                                        _equipment.EncoderChDictionary[_encoderChKey].LayoutType,
                                        _equipment.Ssl,
                                        _equipment.EncoderChDictionary[_encoderChKey].QuoridorType,
                                        _equipment.Authentication
                                    );
                        }
                        else
                        {
                            APLog.Print(
                                "Camera4K2K",
                                APLog.LogLevel.L3_INFORM,
                                "LogOnRetry.SendStatusThread() ★ホスト名変換失敗"
                                );
                            result.Result = LogOnResult.Timeout;
                        }
                        // A null result from SendCgi is logged and skips the rest of the pass,
                        // including the checks after the attempt, so the loop resumes with the
                        // checks at the top.
                        if (null != result)
                        {
                            APLog.Print(
                                "Camera4K2K",
                                APLog.LogLevel.L3_INFORM,
                                "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + result.Result
                                );
                        }
                        else
                        {
                            APLog.Print(
                                "Camera4K2K",
                                APLog.LogLevel.L3_INFORM,
                                "LogOnRetry.SendStatusThread() リトライログイン終了 結果=エラー"
                                );
                            Thread.Sleep(SLEEP_INTERVAL);
                            continue;
                        }


                        //停止フラグが立っている場合は終了
                        if (_threadStopFlag)
                        {
                            // The exit conditions are checked again because the attempt takes
                            // time, so a stop request, an NG health check or a UID set meanwhile
                            // takes precedence over this result.
                            APLog.Print(
                                "Camera4K2K",
                                APLog.LogLevel.L3_INFORM,
                                "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了"
                                );
                            break;
                        }

                        //監視NGの場合は終了
                        if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                        {
                            APLog.Print(
                                "Camera4K2K",
                                APLog.LogLevel.L3_INFORM,
                                "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了"
                                );
                            break;
                        }

                        //UID取得済みの場合は終了
                        if (!string.IsNullOrEmpty(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) && (Int32.Parse(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) >= 0))
                        {
                            APLog.Print(
                                "Camera4K2K",
                                APLog.LogLevel.L3_INFORM,
                                "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了"
                                );
                            break;
                        }

                        //ログインの結果を見る
                        if (result.Result == LogOnResult.Ok)
                        {
                            //機器に取得したログイン情報を設定する
                            _equipment.EncoderChDictionary[_encoderChKey].LogOnInfo = result;

                            //ログイン成功イベントを発生させる
                            _equipment.FireNetworkErrorEvent(
                                        NetworkErrorStatus.Recovered,
                                        _equipment.EncoderChDictionary[_encoderChKey]
                                        );
                        }
                        else if (result.Result != _logonResult)
                        {
                            // Reached only for a failure that differs from the stored result: the
                            // channel's LogOnInfo is replaced and NotRecovered is fired, just as
                            // an Ok result above was stored with a Recovered event.
                            APLog.Print(
                                "Camera4K2K",
                                APLog.LogLevel.L3_INFORM,
                                "LogOnRetry.SendStatusThread() ★前回と違う"
                                );

                            //機器に取得したログイン情報を設定する
                            _equipment.EncoderChDictionary[_encoderChKey].LogOnInfo = result;

                            //前回と結果が違う場合はログイン失敗イベントを発生させる
                            _equipment.FireNetworkErrorEvent(
                                        NetworkErrorStatus.NotRecovered,
                                        _equipment.EncoderChDictionary[_encoderChKey]
                                        );
                        }
                        else
                        {
                            // A failure equal to the stored result leaves the channel's LogOnInfo
                            // unchanged and raises no event, so identical failures in a row are
                            // reported once.
                            APLog.Print(
                                "Camera4K2K",
                                APLog.LogLevel.L3_INFORM,
                                "LogOnRetry.SendStatusThread() ★前回と同じ"
                                );
                        }

                        //ログイン結果は前回と同じ結果をセットする
                        _logonResult = result.Result;

                        //ログイン成功なら終了
                        if (_logonResult == LogOnResult.Ok)
                        {
                            // Only Ok ends the loop here; a failure has already become the new
                            // baseline, so Timeout followed by Timeout fires NotRecovered at most
                            // once.
                            break;
                        }
                    }

                    // The catch path sleeps for the same interval.
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    APLog.Print(
                        "Camera4K2K",
                        APLog.LogLevel.L3_INFORM,
                        "LogOnRetry.SendStatusThread() ★Exception ex=" + ex.ToString()
                    );
                    // A UID that Int32.Parse cannot read also ends up here with a FormatException;
                    // if ThrowException returns, the loop sleeps 50 ms and passes again with
                    // _lastSendTime unchanged.
                    ExceptionManager.Instance.ThrowException(ex);
                    Thread.Sleep(SLEEP_INTERVAL);
                }
            }

            // The loop's break statements all lead here: stop flag, NG health check, existing UID
            // or an Ok logon.
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "LogOnRetry.SendStatusThread() End ip=" + _equipment.HostName
                );
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            // This path ends the thread through Abort instead of the stop flag and join used by
            // StopLogOnRetry.
            Dispose(true);
            GC.SuppressFinalize(this); //GCに対するファイナライザの呼び出し不要要求(呼び出されても関知しない） 
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //スレッドを強制停止
                if (_retryThread != null)
                {
                    // The field is cleared so a later StartLogOnRetry would create a new thread,
                    // but Initialize is not run, so the last result and send time are kept.
                    _retryThread.Abort();
                    _retryThread = null;
                }
            }
        }

        #endregion

    }        // End of class LogOnRetry
}            // End of namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K 
