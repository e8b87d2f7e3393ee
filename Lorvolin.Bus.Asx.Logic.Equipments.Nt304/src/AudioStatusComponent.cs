/*
 * Polls one encoder channel of an Nt304 camera for its audio collection status on a background
 * thread and keeps the latest successful reply in AudioInfo. StartCgi launches SendStatusThread,
 * which wakes every 50 ms and checks the stop flag, the send interval, the channel's logon UID and
 * the camera health check before it sends the status CGI through AudioStatusCgiSender. A
 * successful reply replaces the shared CameraAudioInfo under a lock, and the first failure after a
 * success is reported once to the camera component. StopCgi raises the stop flag, waits for the
 * thread and resets AudioInfo, while Dispose aborts the thread instead.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// 集音状況取得コンポーネント
    /// </summary>
    public class AudioStatusComponent : IDisposable
    {
        #region 定数

        /// <summary>
        /// Polling granularity in milliseconds: the loop sleeps this long between checks, so a send
        /// can start up to about this much later than _statusInterval alone would allow.
        /// </summary>
        private const int SLEEP_INTERVAL = 50;

        #endregion 定数

        #region フィールド

        private CameraAudioInfo _audioInfo;//レイアウト状況情報

        private Nt304Component _equipment;//カメラ

        private Thread _audioStatusThread;//ステータスCGIスレッド

        private Boolean _threadStopFlag;//スレッド停止フラグ

        private int _statusInterval;//状態取得CGI送信間隔(msec)

        /// <summary>
        /// Key into the camera's EncoderChDictionary that selects the channel whose logon UID is
        /// sent and compared against the reply's OutUid.
        /// </summary>
        private int _encoderChKey;

        /// <summary>
        /// Set on a successful reply and cleared after an error is reported, so a run of failed
        /// replies reports only the first one; it starts false, so failures before any success are
        /// not reported.
        /// </summary>
        private Boolean _statusOk = false;//CGI応答ゼロ以外フラグ

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 最終送信CGI
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;


        #region レイアウト状況情報プロパティ
        /// <summary>
        /// レイアウト状況情報(さわるくんCGI p.18参照)
        /// </summary>
        public CameraAudioInfo AudioInfo
        {
            // Returns the shared object itself: AudioStatusInfo locks on it while copying, and the
            // polling thread assigns a new object on each successful reply.
            get { return _audioInfo; }
            set { _audioInfo = value; }
        }
        #endregion レイアウト状況情報プロパティ

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// 音声現在の状況取得コンポーネント
        /// </summary>
        /// <param name="equipment">カメラ</param>
        public AudioStatusComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment, int encoderChKey)
        {
            // The cast throws InvalidCastException unless the equipment is an Nt304Component,
            // whose connection settings, channel dictionary and health check state the polling
            // loop reads.
            this._equipment = (Nt304Component)equipment;
            this._encoderChKey = encoderChKey;

            // Initialize reads the polling interval from the equipment type settings with
            // int.Parse, so construction throws if the CameraStatusTimerInterval entry is not an
            // integer.
            this.Initialize();
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 音声録音状況情報取得スレッドの開始
        /// </summary>
        public void StartCgi()
        {
            APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.StartStatusCgi Start ip=" + _equipment.HostName);

            //停止フラグをOFFに戻す。
            _threadStopFlag = false;

            //スレッドが生きていない場合
            if (_audioStatusThread == null || _audioStatusThread.IsAlive == false)
            {
                // A new thread is created only when none is alive; if an earlier thread is still
                // running after a stop request, it keeps running because the flag was just
                // cleared.
                _audioStatusThread = new Thread(new ThreadStart(SendStatusThread));
                // A background thread does not keep the process alive at shutdown.
                _audioStatusThread.IsBackground = true;
                _audioStatusThread.Start();
            }

            APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.StartStatusCgi End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 音声録音状況情報取得スレッドを終了させる。
        /// </summary>
        public void StopCgi()
        {
            APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.StopStatusCgi() Start ip=" + _equipment.HostName);

            // The loop checks this flag before the interval wait and again right after a send, so
            // a CGI already in flight completes before the thread exits.
            _threadStopFlag = true;

            //スレッドが生きている場合
            if (_audioStatusThread != null && _audioStatusThread.IsAlive == true)
            {
                APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.StopStatusCgi Join Start");
                // Blocks until SendStatusThread leaves its loop, which can take as long as one CGI
                // round trip; a thread joining itself never returns, so this must not be called
                // from the polling thread.
                _audioStatusThread.Join();//スレッドの終了を待つ。
                APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.StopStatusCgi Join End");
            }

            // A fresh empty CameraAudioInfo is assigned so readers see no stale status after
            // stopping; the object a reader may already hold is not modified.
            _audioInfo = new CameraAudioInfo();

            APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.StopStatusCgi() End ip=" + _equipment.HostName);

        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            //レイアウト状況情報をを初期化する。
            APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.Initialize()");

            _audioInfo = new CameraAudioInfo();

            _threadStopFlag = false;

            _audioStatusThread = null;


            //設定ファイルの読み込み
            _statusInterval = int.Parse(_equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
        }

        /// <summary>
        /// ステータスCGI送信スレッド
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.SendStatusThread() Start");

            while (true)
            {
                try
                {
                    //1.スレッド停止フラグを確認する。
                    if (_threadStopFlag == true)
                    {
                        APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    //2.ステータス取得CGIを送信タイミングにならない場合
                    if ((DateTime.Now - _lastSendTime).TotalMilliseconds <= _statusInterval)
                    {
                        // _lastSendTime starts at DateTime.MinValue, so the first pass sends at
                        // once; after that, with an interval of 1000, a check at 1000 ms since the
                        // last send still waits and one at 1050 ms sends.
                        Thread.Sleep(SLEEP_INTERVAL);
                        continue;
                    }

                    //3.LogOn中でない場合
                    if (String.IsNullOrEmpty(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) == true)
                    {
                        // An empty UID means the channel is not logged on, so nothing is queried;
                        // the dictionary entry is read again each pass because a logon can set the
                        // UID later.
                        Thread.Sleep(SLEEP_INTERVAL);
                        continue;
                    }

                    //4.リストを取得する場合
                    if (_equipment.HealthCheckResult == HealthCheckStatus.Drop)
                    {
                        // No CGI is sent while the camera's health check reports Drop.
                        Thread.Sleep(SLEEP_INTERVAL);
                        continue;
                    }

                    //5.ステータス取得CGI送信
                    APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.SendStatusThread() CGI送信 Start ip=" + _equipment.HostName);
                    // A new HttpConnection is built for each send from the camera's current
                    // connection, proxy and authentication settings.
                    var httpcon = new HttpConnection(_equipment.HostName, _equipment.HttpPort,
                                                        _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting,
                                                        _equipment.UserName, _equipment.Password, _equipment.SslFlag, _equipment.Authentication, false);
                    CameraAudioInfo _cameraAudioInfo =
                        AudioStatusCgiSender.SendCgi(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid, httpcon);

                    // The interval is measured from the end of the send, so the period is roughly
                    // the CGI time plus the interval; it is set even when the reply is null, and a
                    // null reply changes nothing else.
                    _lastSendTime = DateTime.Now;
                    APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.SendStatusThread() CGI送信 End ip=" + _equipment.HostName);

                    //6.スレッド停止フラグを確認する。
                    if (_threadStopFlag == true)
                    {
                        APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    //7.正常終了したか確認
                    if (_cameraAudioInfo != null)
                    {
                        //STコードがゼロの場合
                        if (_cameraAudioInfo.Result == CameraAudioResult.Success)
                        {
                            // Any successful reply re-arms error reporting for the next failure.
                            _statusOk = true;

                            //出力中UIDが自分自身でない場合
                            if (_cameraAudioInfo.OutStatus == OutStatus.SoundingOutPut)
                            {
                                // When output is active but the reply's OutUid differs from this
                                // channel's logon UID, the status is rewritten to SoundingByOther
                                // before it is stored.
                                if (_cameraAudioInfo.OutUid != _equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid)
                                {
                                    _cameraAudioInfo.OutStatus = OutStatus.SoundingByOther;
                                }
                            }

                            //集音状況情報を設定する
                            lock (_audioInfo)
                            {
                                // Readers lock on the current AudioInfo object, so the new reply
                                // is assigned while holding the old object's lock.
                                _audioInfo = _cameraAudioInfo;
                            }
                        }
                        else
                        {
                            // Example: success, failure, failure, success, failure reports an
                            // error twice, at the first failure after each success.
                            if (_statusOk == true)
                            {
                                //エラーを証明する。
                                _equipment.Certificate_CameraAudioInfo_Error(_cameraAudioInfo, _encoderChKey);
                                _statusOk = false;
                            }
                        }
                    }
                    //8.待機する。
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception e)
                {
                    APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.SendStatusThread() ex=" + e.ToString());
                    // Resetting the send time makes the next attempt wait a full interval after an
                    // exception instead of retrying every 50 ms; the exception is then handed to
                    // the framework's ExceptionManager.
                    _lastSendTime = DateTime.Now;
                    //例外を投げる
                    Lorvolin.Bus.Asx.FW.Exceptions.ExceptionManager.Instance.ThrowException(e);
                    Thread.Sleep(SLEEP_INTERVAL);
                }
            }
            APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusComponent.SendStatusThread() End");
        }

        #region Disposeパターン

        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unlike StopCgi, this does not wait for the loop to see the stop flag; it aborts
                // the thread and drops the reference.
                if (this._audioStatusThread != null)
                {
                    //スレッドの終了
                    this._audioStatusThread.Abort();
                    this._audioStatusThread = null;
                }
            }
        }

        #endregion Disposeパターン

        #endregion メソッド
    }
}
