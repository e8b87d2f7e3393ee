/*
 * Polls the camera's audio send/receive state on a single background thread and keeps the latest
 * good result for callers. StartCgi clears the stop flag and starts SendStatusThread if no thread
 * is alive; the loop wakes every 50 ms and sends the status CGI through AudioStatusCgiSender once
 * the configured interval has passed, the logon uid is set and the health check is not ERROR. OK
 * results replace _audioInfo, while StopCgi sets the stop flag, joins the thread and resets
 * _audioInfo. _threadStopFlag, _audioInfo and _lastSendTime are shared between the caller's thread
 * and the worker.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary> 状態確認管理クラス </summary>
    /// <remarks>
    /// 状態管理のロジック部分を行う。
    /// </remarks>
    public class AudioStatusComponent : IDisposable
    {
        // スリープインターバル
        private const int SLEEP_INTERVAL = 50;
        // 音声送受信状態情報格納用
        private CameraAudioInfo _audioInfo;
        // 機器クラス
        private CameraH265Component _equipment;
        // 音声送受信状態を伝送するスレッド
        private Thread _audioStatusThread;
        // スレッド停止フラグ
        private bool _threadStopFlag;
        // 状態確認時間
        private int _statusInterval;


        /// <summary>音声送受信状態情報</summary>
        public CameraAudioInfo AudioInfo
        {
            // Returns the current object; the worker replaces the whole object instead of editing
            // it, so a reference taken here keeps the values it had.
            get { return _audioInfo; }
            set { _audioInfo = value; }
        }

        /// <summary>状態取得CGI最終送信時間</summary>
        private DateTime _lastSendTime = DateTime.MinValue; 

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器クラス</param>
        public AudioStatusComponent(IEquipment equipment)
        {
            // Throws InvalidCastException if the equipment is not a CameraH265Component.
            _equipment = ((CameraH265Component)equipment);

            Initialize();
        }

        #region public メソッド

        /// <summary>
        /// 音声送受信状態伝送スレッドの開始を行う。
        /// </summary>
        public void StartCgi()
        {
            APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.StartStatusCgi Start ip=" + _equipment.HostName);

            // 状態確認スレッド起動する 
            _threadStopFlag = false;

            // A thread that is still running is kept, so repeated StartCgi calls never start a
            // second loop; clearing the flag above also cancels a stop request the running loop
            // has not yet seen.
            if (_audioStatusThread == null || _audioStatusThread.IsAlive == false)
            {
                _audioStatusThread = new Thread(SendStatusThread);
                _audioStatusThread.IsBackground = true;
                _audioStatusThread.Start();
            }

            APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.StartStatusCgi End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 状態伝送スレッドの停止を行う。
        /// </summary>
        public void StopCgi()
        {
            APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.StopStatusCgi() Start ip=" + _equipment.HostName);

            // スレッド停止フラグ
            _threadStopFlag = true;

            // スレッドの終了を待つ
            if (_audioStatusThread != null)
            {
                if (_audioStatusThread.IsAlive == true)
                {
                    APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.StopStatusCgi Join Start");
                    // Join can wait for a full CGI round trip, since the loop checks the flag only
                    // before and after each send, plus up to 50 ms of sleep.
                    _audioStatusThread.Join();
                    APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.StopStatusCgi Join End");
                }
            }

            // Reset after the join, so no worker write can follow it and callers no longer see the
            // last polled state.
            _audioInfo = new CameraAudioInfo();

            APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.StopStatusCgi() End ip=" + _equipment.HostName);
        }

        #endregion

        #region private メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.Initialize()");
            _audioInfo = new CameraAudioInfo();

            // スレッド起動チェック用フラグ
            _threadStopFlag = false;

            // スレッド
            _audioStatusThread = null;

            // The interval is in milliseconds, as it is compared with TotalMilliseconds in the
            // loop; int.Parse throws if the setting is not an integer, which makes the constructor
            // fail.
            _statusInterval = int.Parse(_equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
        }

        /// <summary>
        /// 状態確認情報取得スレッド
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() Start ip=" + _equipment.HostName);

            // Each pass ends with a 50 ms sleep, so the stop flag and the send condition are
            // rechecked about every 50 ms plus the time a send takes.
            while (true)
            {
                try
                {
                    if (_threadStopFlag == true)
                    {
                        APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    // 前回CGI送信からの時間が設定時間を超え、かつ接続が確立している時だけCGI送信
                    if (((DateTime.Now - _lastSendTime).TotalMilliseconds > _statusInterval) &&
                        (string.IsNullOrEmpty(_equipment.LogOnInfo.Uid) == false) &&
                        (_equipment.HealthCheckResult != HealthCheckStatus.ERROR))
                    {
                        // _lastSendTime starts at DateTime.MinValue, so the first pass sends at
                        // once; after that, with an interval of 3000, a send finishing at t=0
                        // allows the next one on the first 50 ms tick past 3000 ms.
                        APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() CGI送信 Start ip=" + _equipment.HostName);

                        // HTTPコネクション作成
                        HttpConnection connect = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, _equipment.UserName, _equipment.Password, _equipment.SslFlag,_equipment.Authentication);

                        // ステータスCGI送信
                        CameraAudioInfo audioInfo = AudioStatusCgiSender.SendCgi(_equipment.LogOnInfo.Uid, connect);
                        // Taken after the send returns, so the interval runs from the end of each
                        // request; a 3000 ms interval with a 400 ms request spaces requests about
                        // 3400 to 3450 ms apart.
                        _lastSendTime = DateTime.Now;

                        APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() CGI送信 End ip=" + _equipment.HostName);

                        // A stop requested during the send ends the loop without storing the
                        // result.
                        if (_threadStopFlag == true)
                        {
                            APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        if (audioInfo != null)
                        {
                            // NG and Timeout results are dropped, so _audioInfo keeps the last OK
                            // state until the next OK reply.
                            if (audioInfo.Result == CameraAudioResult.OK)
                            {
                                // Output is on but held by a uid other than this component's logon
                                // uid, so it is reported as NotLogon instead of On.
                                if ((audioInfo.OutStatus == OutStatus.On) && 
                                    (audioInfo.OutUid != _equipment.LogOnInfo.Uid))
                                {
                                    audioInfo.OutStatus = OutStatus.NotLogon;
                                }

                                lock (_audioInfo)
                                {
                                    _audioInfo = audioInfo;
                                }
                            }
                        }
                    }

                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
                    // Setting the time here makes the next attempt wait a full interval instead of
                    // retrying on the next 50 ms tick.
                    _lastSendTime = DateTime.Now;
                    Thread.Sleep(SLEEP_INTERVAL);
                    ExceptionManager.Instance.ThrowException(ex);
                }
            }

            APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() End ip=" + _equipment.HostName);
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// 破棄処理
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 音声送受信状態伝送スレッドの破棄処理を行う
        /// </summary>
        /// <param name="disposing">マネージドリソースが破棄する場合はtrue、アンマネージドリソースだけを破棄する場合はfalse。</param>
        protected virtual void Dispose(bool disposing)
        {
            // Shared cleanup logic.
            if (disposing)
            {
                if (_audioStatusThread != null)
                {
                    // Stops the thread by Abort rather than by the stop flag and join used in
                    // StopCgi, and clears the reference so a later StartCgi creates a new thread.
                    _audioStatusThread.Abort();
                    _audioStatusThread = null;
                }
            }
        }

        #endregion
    }

}
