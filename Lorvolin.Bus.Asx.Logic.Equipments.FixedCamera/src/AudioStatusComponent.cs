/*
 * Polls one fixed camera's audio status on a background thread and keeps the latest successful
 * result in AudioInfo. StartCgi starts the loop if none is running, and StopCgi sets the stop
 * flag, joins the thread and resets AudioInfo. Every 50 ms the loop checks the flag, and it sends
 * the status CGI once the configured interval has passed, provided the camera has a logon UID and
 * its health check is not NG. _threadStopFlag, _lastSendTime and _audioInfo are shared between the
 * caller's thread and the polling thread.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// カメラの音声ステータスCGI送信を制御するクラスです。
    /// </summary>
    public class AudioStatusComponent : IDisposable
    {
        /// <summary>
        /// Loop tick in milliseconds. StopCgi therefore waits at most about this long, plus any CGI
        /// call already in progress.
        /// </summary>
        private const int SLEEP_INTERVAL = 50;
        /// <summary>
        /// MinValue makes the first interval check pass at once, so the first request goes out as
        /// soon as the UID and health conditions hold.
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;
        private CameraAudioInfo _audioInfo;
        private FixedCameraComponent _equipment;
        private Thread _audioStatusThread;
        private bool _threadStopFlag;
        /// <summary>
        /// Minimum milliseconds between two requests, read from CameraStatusTimerInterval.
        /// </summary>
        private int _statusInterval;

        /// <summary>
        /// カメラの音声情報を取得または設定します。
        /// </summary>
        public CameraAudioInfo AudioInfo
        {
            get
            {
                return _audioInfo;
            }
            set
            {
                _audioInfo = value;
            }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="equipment">カメラを表すオブジェクト</param>
        public AudioStatusComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any IEquipment that is not a
            // FixedCameraComponent.
            _equipment = (FixedCameraComponent)equipment;
            Initialize();
        }

        /// <summary>
        /// 音声ステータスCGIの送信を開始します。
        /// </summary>
        public void StartCgi()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.StartStatusCgi Start ip=" + _equipment.HostName);

            // Clearing the flag lets a loop that is still alive keep running. A second thread is
            // created only when none exists or the old one has ended.
            _threadStopFlag = false;

            if ((_audioStatusThread == null) || !_audioStatusThread.IsAlive)
            {
                _audioStatusThread = new Thread(new ThreadStart(this.SendStatusThread));
                _audioStatusThread.IsBackground = true;
                _audioStatusThread.Start();
            }
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.StartStatusCgi End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 音声ステータスCGIの送信を停止します。
        /// </summary>
        public void StopCgi()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.StopStatusCgi() Start ip=" + _equipment.HostName);

            // The flag is set before Join so the loop sees it at its next check. Join then blocks
            // until the loop exits, which can include the remainder of a CGI call.
            _threadStopFlag = true;

            if ((_audioStatusThread != null) && _audioStatusThread.IsAlive)
            {
                APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.StopStatusCgi Join Start");
                _audioStatusThread.Join();
                APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.StopStatusCgi Join End");
            }
            // A fresh object replaces the last status, so readers do not see data from the stopped
            // session.
            _audioInfo = new CameraAudioInfo();

            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.StopStatusCgi() End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// メンバ初期化です。
        /// </summary>
        private void Initialize()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.Initialize()");

            _audioInfo = new CameraAudioInfo();
            _threadStopFlag = false;
            _audioStatusThread = null;
            // Int32.Parse throws when the setting is missing or not numeric, so the constructor
            // fails.
            _statusInterval = Int32.Parse(_equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
        }

        /// <summary>
        /// 音声ステータスCGI送信用スレッドです。
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.SendStatusThread() Start ip=" + _equipment.HostName);
            while (true)
            {
                try
                {
                    if (_threadStopFlag)
                    {
                        APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }
                    // With an interval of 1000, the request goes out on the first 50 ms tick after
                    // more than 1000 ms have passed. Nothing is sent while the UID is empty or the
                    // health check is NG.
                    if (((DateTime.Now - _lastSendTime).TotalMilliseconds > _statusInterval)
                    && (!String.IsNullOrEmpty(_equipment.LogOnInfo.Uid))
                    && (_equipment.HealthCheckResult != HealthCheckStatus.Ng))
                    {
                        APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.SendStatusThread() CGI送信 Start ip=" + _equipment.HostName);
                        HttpConnection connect = new HttpConnection(
                            _equipment.HostName,
                            _equipment.HttpPort,
                            _equipment.ProxyName,
                            _equipment.ProxyPort,
                            _equipment.ProxySetting,
                            _equipment.UserName,
                            _equipment.Password,
                            _equipment.SslFlag,
                            _equipment.Authentication,
                            false
                        );
                        CameraAudioInfo tmp = AudioStatusCgiSender.SendCgi(_equipment.LogOnInfo.Uid, connect);
                        // The timestamp is taken after the call returns, so the interval runs from
                        // the end of one request to the start of the next.
                        _lastSendTime = DateTime.Now;
                        APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.SendStatusThread() CGI送信 End ip=" + _equipment.HostName);
                        // Checked again so that a stop requested during the request discards its
                        // result instead of overwriting the status that StopCgi resets.
                        if (_threadStopFlag)
                        {
                            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }
                        // Only successful results replace AudioInfo, so an error response keeps
                        // the last good status.
                        if ((tmp != null)
                        && (tmp.Result == CameraAudioResult.Success))
                        {
                            // Output that is on but owned by another UID is marked OtherOn, so
                            // this client can tell its own output from another client's.
                            if ((tmp.OutStatus == OutStatus.On)
                            && (tmp.OutUid != _equipment.LogOnInfo.Uid))
                            {
                                tmp.OutStatus = OutStatus.OtherOn;
                            }
                            lock (_audioInfo)
                            {
                                _audioInfo = tmp;
                            }
                        }
                    }
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
                    // Resetting the send time makes the next attempt wait a full interval after a
                    // failure. The exception is then passed to ExceptionManager.
                    _lastSendTime = DateTime.Now;
                    ExceptionManager.Instance.ThrowException(ex);
                    Thread.Sleep(SLEEP_INTERVAL);
                }
            }
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusComponent.SendStatusThread() End ip=" + _equipment.HostName);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_audioStatusThread != null)
                {
                    // Dispose aborts the thread rather than setting the stop flag and joining as
                    // StopCgi does.
                    _audioStatusThread.Abort();
                    _audioStatusThread = null;
                }
            }
        }
    }
}
