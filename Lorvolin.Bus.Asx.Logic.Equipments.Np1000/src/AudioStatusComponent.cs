/*
 * Polls the camera's audio status on a background thread and keeps the latest successful result in
 * AudioInfo for other components to read. StartCgi starts the thread. SendStatusThread then loops
 * every 50 ms, sending the status CGI through AudioStatusCgiSender once the configured interval
 * has passed. StopCgi sets a stop flag, waits for the thread to exit and resets AudioInfo.
 * _threadStopFlag, _lastSendTime and _audioInfo are shared between the caller's thread and the
 * polling thread.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using System;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// カメラの音声情報取得コンポーネント
    /// </summary>
    public class AudioStatusComponent : IDisposable
    {
        #region 定数

        /// <summary>
        /// スリープ間隔
        /// </summary>
        private const int SLEEP_INTERVAL = 50;

        #endregion

        #region メンバ変数

        /// <summary>
        /// カメラ状態情報
        /// </summary>
        private CameraAudioInfo _audioInfo;

        /// <summary>
        /// Np1000コンポーネント
        /// </summary>
        private Np1000Component _equipment;

        /// <summary>
        /// 音声状態取得スレッド
        /// </summary>
        private Thread _audioStatusThread;

        /// <summary>
        /// スレッド停止フラグ
        /// </summary>
        private bool _threadStopFlag;

        /// <summary>
        /// カメラ情報取得間隔
        /// </summary>
        private int _statusInterval;

        /// <summary>
        /// 最終CGI送信時刻
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;

        #endregion

        #region プロパティ

        /// <summary>
        /// カメラ状態情報
        /// </summary>
        public CameraAudioInfo AudioInfo
        {
            // Readers such as AudioStatusInfo.GetAudioInfo lock the object returned here while
            // copying its fields.
            get { return _audioInfo; }
            set { _audioInfo = value; }
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">Np1000コンポーネント</param>
        public AudioStatusComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any IEquipment that is not an
            // Np1000Component, and Initialize relies on this field.
            _equipment = (Np1000Component)equipment;
            Initialize();
        }

        /// <summary>
        /// カメラ情報取得開始
        /// </summary>
        public void StartCgi()
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StartStatusCgi Start" +" ip=" + _equipment.HostName);

            // The flag is cleared before the IsAlive check. If a polling thread is still alive, it
            // keeps running and no second thread is created.
            _threadStopFlag = false;

            if (_audioStatusThread==null || !_audioStatusThread.IsAlive)
            {
                //____スレッドを起動する(Thread格納用クラス変数、バックグラウンドスレッド、スレッド開始)
                _audioStatusThread = new Thread(SendStatusThread);
                // As a background thread, the poller does not keep the process alive at exit.
                _audioStatusThread.IsBackground = true;
                _audioStatusThread.Start();
            }
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StartStatusCgi End" + " ip=" + _equipment.HostName);
        }

        /// <summary>
        /// カメラ情報取得終了
        /// </summary>
        public void StopCgi()
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StopStatusCgi() Start" +" ip=" + _equipment.HostName);

            // The thread sees the flag only at the top of each pass or right after a CGI returns.
            // Join can therefore wait for one in-flight request plus up to 50 ms of sleep.
            _threadStopFlag = true;
            //____スレッド開始完了まで待つ(完了を待ち合わせる)
            if (_audioStatusThread != null && _audioStatusThread.IsAlive)
            {
                //____スレッド開始完了まで待つ
                APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StopStatusCgi Join Start");

                //____スレッドの完了を待ち合わせる
                _audioStatusThread.Join();
                APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StopStatusCgi Join End");
            }

            // Once the thread has stopped, readers get a fresh default CameraAudioInfo rather than
            // the last polled status.
            _audioInfo = new CameraAudioInfo();
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StopStatusCgi() End" +" ip=" + _equipment.HostName);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.Initialize()");

            _audioInfo = new CameraAudioInfo();
            _threadStopFlag = false;
            _audioStatusThread = null;
            // MinValue makes the first elapsed-time check pass, so the first poll happens on the
            // thread's first loop pass.
            _lastSendTime = DateTime.MinValue;

            // The value is compared with TotalMilliseconds, so it is in milliseconds. int.Parse
            // throws on non-numeric text, which makes the constructor fail.
            _statusInterval = int.Parse(
                _equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
        }

        /// <summary>
        /// カメラ情報を取得するスレッドメソッド
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() Start" +" ip=" + _equipment.HostName);
            while (true)
            {
                try
                {
                    // 停止要求をチェック
                    if (_threadStopFlag)
                    {
                        APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }
                    //前回のCGIから一定時間＋カメラ音声設定が設定されている　＋ カメラのヘルスチェックがOK
                    if ((DateTime.Now - _lastSendTime).TotalMilliseconds >
                        _statusInterval && !string.IsNullOrEmpty(_equipment.LogOnInfo.Uid)
                        && _equipment.HealthCheckResult != HealthCheckStatus.NG)
                    {
                        // This is reached only when more than _statusInterval ms have passed since
                        // the last send, a logon Uid exists and the health check is not NG.
                        // Example: with an interval of 3000, sends are at least 3000 ms apart, and
                        // the condition is checked every 50 ms.
                        APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() CGI送信 Start" +" ip=" + _equipment.HostName);
                        // Http接続情報設定
                        HttpConnection connect = new HttpConnection(
                            _equipment.HostName, _equipment.HttpPort,
                            _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting,
                            _equipment.UserName, _equipment.Password,
                            _equipment.SslFlag, _equipment.Authentication, false);

                        CameraAudioInfo retAudioInfo = AudioStatusCgiSender.SendCgi(_equipment.LogOnInfo.Uid, connect);
                        // The time is taken after the call returns, so the interval counts from
                        // the end of the previous request.
                        _lastSendTime = DateTime.Now;
                        APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() CGI送信 End" +" ip=" + _equipment.HostName);

                        // 停止要求をチェック
                        if (_threadStopFlag)
                        {
                            // This second stop check discards a response that arrives after
                            // StopCgi set the flag, instead of storing it.
                            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        // Error and Http_Error results are not stored, so AudioInfo keeps the last
                        // successful status.
                        if (retAudioInfo!= null && retAudioInfo.Result == CameraAudioResult.Success)
                        {
                            //音声モードが出力中＋カメラからのモードがUID異なる出力中

                            if(retAudioInfo.OutStatus == OutStatus.On 
                                && retAudioInfo.OutUid != _equipment.LogOnInfo.Uid)
                            {
                                // Example: OutStatus On with OutUid "B" while this logon's Uid is
                                // "A" is reported as OtherOutput, meaning the output belongs to a
                                // different UID.
                                retAudioInfo.OutStatus = OutStatus.OtherOutput;
                            }
                            lock (_audioInfo)
                            {
                                // The new object replaces the reference inside a lock on the
                                // current one, which is the object GetAudioInfo locks while
                                // copying.
                                _audioInfo = retAudioInfo;
                            }
                        }
                    }
                    Thread.Sleep(SLEEP_INTERVAL);

                }
                catch (Exception ex)
                {
                    APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
                    // Resetting the send time makes the loop wait a full interval before retrying
                    // after an exception.
                    _lastSendTime = DateTime.Now;
                    // 重大な失敗を発生させる(エラーの記録、システム固有エラーの通知、業務継続不能による強制終了)
                    ExceptionManager.Instance.ThrowException(ex);
                    // This runs only if ThrowException returns, after which the loop continues
                    // polling.
                    Thread.Sleep(SLEEP_INTERVAL);
                }
            }
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() End" + " ip=" + _equipment.HostName);
        }

        #endregion

        #region IDisposeメンバ

        public void Dispose()
        {
            Dispose(true);
            // ファイナライザの呼出しを抑制
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Ends the polling thread with Thread.Abort, without setting the stop flag or
                // joining. It then clears the reference so that a later StartCgi would create a
                // new thread.
                if (_audioStatusThread != null)
                {
                    // スレッドを終了させる
                    _audioStatusThread.Abort();
                    _audioStatusThread = null;
                }
            }
        }
        #endregion
    }
}
