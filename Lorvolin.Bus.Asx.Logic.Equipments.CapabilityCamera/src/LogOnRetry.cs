/*
 * Retries a camera log-on on a background thread until it succeeds or is told to stop.
 * StartLogOnRetry records the last known result as a baseline and starts the thread if none is
 * alive; the thread polls every 50 ms and sends a log-on CGI at most once per 30 seconds. The
 * thread ends on a stop request, an NG health check, an equipment that already holds a UID of 0 or
 * more, or a successful log-on. A success is always stored in the equipment's LogOnInfo and
 * announced through FireNetworkErrorEvent; a failure only when it differs from the previous
 * result. StopLogOnRetry sets the flag, joins and resets the fields, while Dispose aborts the
 * thread instead.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{    
    /// <summary>
    /// 能力型カメラ ログインリトライクラス
    /// </summary>
    /// <Version>1.7</Version>
    /// <Reversion>$Rev$</Reversion>
    /// <Date>$Date$</Date>
    public class LogOnRetry : IDisposable
    {
        /// <summary>スリープ　50ｍｓ</summary>
        private const int SLEEP_INTERVAL = 50;
        /// <summary>リトライログイン用ログ採取間隔　30000ms</summary>
        private const int RETRY_INTERVAL = 30000;
        /// <summary>能力型カメラ</summary>
        private CapabilityCameraComponent _equipment;
        /// <summary>リトライログイン処理スレッド</summary>
        private System.Threading.Thread _retryThread;
        /// <summary>スレッド停止フラグ（true:停止中）</summary>
        private bool _threadStopFlag = false;
        /// <summary>前回のログイン結果</summary>
        private LogOnResult _logonResult;
        /// <summary>最終ログイン時刻</summary>
        private DateTime _lastSendTime = DateTime.MinValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public LogOnRetry(FW.Equipments.IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.LogOnRetry() Start");

            // Throws InvalidCastException if the equipment is not a CapabilityCameraComponent.
            _equipment = (CapabilityCameraComponent)equipment;

            //初期化
            this.Initialize();

            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.LogOnRetry() End");
        }

        /// <summary>
        /// リトライログイン処理の開始
        /// </summary>
        /// <param name="result"></param>
        public void StartLogOnRetry(LogOnResult result)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.StartLogOnRetry() Start ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());

            // Clearing the flag lets a start that follows a stop reuse the same object.
            _threadStopFlag = false;
            // The caller's result becomes the baseline, so a retry that returns the same failure
            // raises no event.
            _logonResult = result;
            // If a thread is still alive, only the flag and baseline change and that thread
            // carries on, so repeated starts never run two threads.
            if (_retryThread == null || _retryThread.IsAlive == false)
            {
                _retryThread = new Thread(new ThreadStart(SendStatusThread));
                _retryThread.IsBackground = true;
                // As a background thread it does not keep the process alive on shutdown.
                _retryThread.Start();
            }

            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.StartLogOnRetry() End ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());
        }

        /// <summary>
        /// リトライログイン処理の停止
        /// </summary>
        public void StopLogOnRetry()
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.StopLogOnRetry() Start ip=" + _equipment.HostName);

            // The thread checks the flag at the top of each pass and again after each attempt, so
            // Join can wait for an in-progress SendCgi to return.
            _threadStopFlag = true;
            if (_retryThread != null && _retryThread.IsAlive == true)
            {
                APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.StopLogOnRetry() Join Start");
                // Join blocks until the thread exits; this must not be called on the retry thread
                // itself, which would then wait for its own end.
                _retryThread.Join();
                APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.StopLogOnRetry() Join End");
            }
            // Resets the baseline to NoOperation and the last send time to MinValue, so the next
            // start sends its first attempt immediately.
            this.Initialize();

            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.StopLogOnRetry() End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.Initialize()");

            _threadStopFlag = false;
            // With NoOperation as the baseline, the first failure result that is not NoOperation
            // raises an event.
            _logonResult = LogOnResult.NoOperation;
            _retryThread = null;
            // MinValue makes the first interval check pass at once, since now minus MinValue is
            // far above 30000 ms.
            _lastSendTime = DateTime.MinValue;
        }

        /// <summary>
        /// 状態送信スレッド
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() Start ip=" + _equipment.HostName);

            do
            {
                try
                {
                    //停止要求がある場合、ループを抜ける
                    if (_threadStopFlag)
                    {
                        APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }
                    //ヘルスチェック結果を確認
                    if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                    {
                        // An NG health check ends the thread for good; a new StartLogOnRetry call
                        // is needed to retry again.
                        APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;
                    }
                    //UID取得済みの場合（インスタンスが作り直されている場合を想定）
                    if (!(String.IsNullOrEmpty(_equipment.LogOnInfo.Uid)) && int.Parse(_equipment.LogOnInfo.Uid) >= 0)
                    {
                        // A UID that parses to 0 or more means a log-on has already succeeded;
                        // int.Parse throws FormatException for non-numeric text, which the catch
                        // below logs and reports.
                        APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                        break;
                    }

                    //送信開始
                    if ((DateTime.Now - _lastSendTime).TotalMilliseconds > RETRY_INTERVAL)
                    {
                        // The interval is measured from the start of the previous attempt, so a
                        // send taking 10 s is followed by about 20 s of 50 ms polls before the
                        // next one.
                        APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() リトライログイン開始");
                        //最終送信時刻を保持
                        _lastSendTime = DateTime.Now;

                        //ログイン情報
                        LogOnInfo result = new LogOnInfo();

                        //IPアドレスの変換に成功した場合
                        if (_equipment.ConvertHostNameToIpAddress().Equals(true))
                        {
                            //ログイン情報を取得する
                            result = LogOnCgiSender.SendCgi(
                                LogOnCgiSender.RetryState.DuringRetry,
                                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                _equipment.ImageFormat, _equipment.JpegResolution, _equipment.StreamType,
                                _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, _equipment.AudioSetting, _equipment.Ssl, _equipment.Authentication);
                        }
                        else
                        {
                            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() ★ホスト名変換失敗");
                            // A failed host name conversion is treated as a Timeout result and
                            // goes through the same comparison and event path as a real timeout.
                            result.Result = LogOnResult.Timeout;
                        }
                                                

                        // A null result is logged and the attempt is skipped until the next retry.
                        APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + (result == null ? "エラー" : result.Result.ToString()));
                        // Only a null from SendCgi reaches here; _lastSendTime is already updated,
                        // so the next attempt waits the full 30 s.
                        if (result == null)
                        {
                            System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                            continue;
                        }

                        //停止要求がある場合、ループを抜ける
                        if (_threadStopFlag)
                        {
                            // The checks are repeated after the send because a stop, health change
                            // or UID can arrive while it runs; the result is then discarded
                            // without any event.
                            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        //ヘルスチェック結果を確認
                        if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                        {
                            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                            break;
                        }
                        //UID取得済みの場合（インスタンスが作り直されている場合を想定）
                        if (!(String.IsNullOrEmpty(_equipment.LogOnInfo.Uid)) && int.Parse(_equipment.LogOnInfo.Uid) >= 0)
                        {
                            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                            break;
                        }

                        switch (result.Result)
                        {
                            // A success always replaces LogOnInfo and raises the LogOn event,
                            // whatever the previous result was.
                            case LogOnResult.Ok:
                                //UID等をセット
                                _equipment.LogOnInfo = result;
                                //ログイン回復通知
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOn, result.Result); 
                                break;
                            default:
                                //結果が前回と違う場合
                                if (result.Result != _logonResult)
                                {
                                    APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() ★前回と違う");
                                    //エラーのログイン情報セット
                                    _equipment.LogOnInfo = result;
                                    //ログイン失敗通知
                                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnError, result.Result);
                                }
                                else
                                {
                                    APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() ★前回と同じ");
                                    //何もしない
                                }
                                break;
                        }

                        //前回と結果が同じなら何もしない
                        //前回結果保持
                        _logonResult = result.Result;

                        //終了処理
                        if (_logonResult == LogOnResult.Ok)
                        {
                            // Success ends the thread; any failure keeps the loop running.
                            break;
                        }
                    }

                    //指定時間スリープ
                    System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (System.Exception ex)
                {
                    // An exception from any step is logged and passed to ExceptionManager; if that
                    // call returns, the loop sleeps 50 ms and continues.
                    APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() ★Exception ex=" + ex.ToString());

                    //例外を発生させてダイアログ表示させる
                    ExceptionManager.Instance.ThrowException(ex);
                    System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                }
            } while (true);
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "LogOnRetry.SendStatusThread() End ip=" + _equipment.HostName);
        }
        #region IDisposable メンバ

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
       
        // Dispose メソッドのイディオムに準拠
        protected virtual void Dispose(bool disposing)
        {
            // Dispose stops the thread with Thread.Abort instead of the flag-and-Join path, and
            // leaves the stop flag, baseline and last send time as they are.
            if (disposing && _retryThread != null)
            {
                // thread関数を停止
                _retryThread.Abort();
                _retryThread = null;
            }
        }
        #endregion
    }    
}
