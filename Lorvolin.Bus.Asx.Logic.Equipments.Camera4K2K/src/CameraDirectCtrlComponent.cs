/*
 * Drives continuous pan, tilt and zoom of one camera channel by re-sending a single control CGI
 * request about every second while the movement lasts. Start checks support and channel mode, maps
 * pan and tilt steps through the two lookup tables, and stores the request in _args. It then calls
 * TimerStart, which posts once at once and arms a one-shot System.Timers.Timer. That timer's
 * handler, DirectCtrlClock, posts _args again and re-arms it. End stops the timer through
 * StopTimer and posts a single zero request. _timer is shared between caller threads and the timer
 * thread, and lock(this) guards its creation, each repeat and its disposal.
 */
using System;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// 4K2Kカメラ機器に対して、ダイレクト制御に関して提供するオブジェクトクラスです。
    /// </summary>
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
    {
        #region メンバ変数

        /// <summary>
        /// 共通インターバル（cgi要求発行間隔[msec]）
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// ダイレクト制御CGI名
        /// </summary>
        private string _cgiName = "Direct_Ctrl_Cgi_Camera4K2K";

        /// <summary>
        /// ダイレクト制御Timer
        /// </summary>
        private System.Timers.Timer _timer = null;

        /// <summary>
        /// CGI引数
        /// </summary>
        private string[] _args = null;

        /// <summary>
        /// 機器を保持するメンバ変数
        /// </summary>
        private Camera4K2KComponent _equipment;

        #endregion

        #region Dilist用定数
        // PAN_VALUES
        private static int[] _pan = new int[]
        {
             83,  87,  89,  92,  95,  97,  99, 103, 105, 107, 111, 113, 115, 119, 121, 123,
            125, 127, 129, 130, 133, 135, 139, 141, 143, 146, 147, 149, 153, 155, 157, 158,
            159, 161, 162, 165, 167, 168, 170, 171, 173, 174, 175, 176, 178, 179, 180, 181,
            183, 184, 185, 186, 188, 189, 190, 199, 209, 216, 223, 229, 234, 237, 241, 255,
        };

        // TILT_VALUES
        private static int[] _tilt = new int[]
        {
             83,  87,  89,  92,  95,  97,  99, 103, 105, 107, 111, 113, 115, 119, 121, 123,
            125, 127, 129, 130, 133, 135, 139, 141, 143, 146, 147, 149, 153, 155, 157, 158,
            159, 161, 162, 165, 167, 168, 170, 171, 173, 174, 175, 176, 178, 179, 180, 181,
            183, 184, 185, 186, 188, 189, 190, 192, 193, 194, 196, 197, 199, 201, 203, 204,
        };
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです.
        /// </summary>
        /// <param name="equipment">機器に関する情報(ログオン情報、機能情報）を持つ</param>
        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");
            this._equipment = (Camera4K2KComponent)equipment;
        }

        #endregion

        #region ICameraDirectCtrl メンバ

        /// <summary>
        /// ダイレクト制御を開始するCGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="pan">パンを指定する ※実機仕様はDilistに記載</param>
        /// <param name="tilt">チルトを指定する ※実機仕様はDilistに記載</param>
        /// <param name="zoom">ズームを指定する ※実機仕様はDilistに記載</param>
        /// <param name="direct">方向を指定する vertical半固定 :0  上下左右 :1  左右上下:2</param>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraDirectCtrlComponent.Start()");

            EncoderChInfo info;
            // The lookup result is ignored, so chNo must be a key of EncoderChDictionary for the
            // checks below to read a real channel entry.
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out info);
            //カメラダイレクト制御対応機能を確認する
            if (!CapabilityInfoCommon.CheckDirectCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) ||
                ImageCapture.ModeCrop != info.LogOnInfo.ImageCaptureMode ||
                info.StreamType != 2)
            {
                // All three conditions must hold: capability, crop capture mode, and StreamType 2.
                // If any fails, nothing is sent, and a timer from an earlier Start keeps repeating
                // its old arguments, because StopTimer is only reached past this point.
                return;
            }
            // Dilist@ を参考に用途に合わせた数値に変換する
            int dPan = 0;
            // pan is a step count of 1 to 64 in either direction, read through _pan. Positive n
            // picks _pan[n - 1], so pan=3 gives 89, and 0 leaves dPan at 0. A magnitude above 64
            // indexes past the table and throws IndexOutOfRangeException.
            if(0 < pan)
            {
                // 正値
                dPan = _pan[pan - 1];
            }
            else if(0 > pan)
            {
                // 負値
                int intPan = pan;
                ++intPan;
                // For negative pan, intPan is pan+1 and intPan - intPan*2 is its negation, giving
                // index |pan|-1. So pan=-3 gives intPan=-2, index 2 and dPan=-89, the mirror of
                // pan=3.
                dPan = 0 - _pan[intPan - intPan * 2];
            }

            int dTilt = 0;
            if (0 < tilt)
            {
                // 正値
                dTilt = _tilt[tilt - 1];
            }
            else if (0 > tilt)
            {
                // 負値
                int intTilt = tilt;
                ++intTilt;
                // Tilt follows the same rule with _tilt, whose upper entries differ from _pan:
                // tilt=64 gives 204 while pan=64 gives 255.
                dTilt = 0 - _tilt[intTilt - intTilt * 2];
            }

            //CGI送信を一定間隔で行うためのTimerを作成しスタートする
            //二重システムでTimerの制御を守るためにTimer親を呼び出す
            StopTimer();
            // _args and _timer belong to this instance, so the last Start on this camera sets what
            // its repeat sends.
            _args = new string[3];
            _args[0] = Convert.ToString(dPan, null);
            _args[1] = Convert.ToString(dTilt, null);
            _args[2] = Convert.ToString(zoom, null);
            int stream = 1;
            // The check above requires StreamType 2, so stream is always 1 here and the initial 1
            // is overwritten.
            stream = info.StreamType - 1;
            // The ch and stream parameters ride on the third argument; zoom=5 on ChNumber 1 yields
            // {dPan, dTilt, "5&ch=1&stream=1"}.
            _args[2] = _args[2] + "&ch=" + info.ChNumber.ToString() + "&stream=" + stream.ToString();
            // TimerStart posts these arguments at once and then repeats them about every _interval
            // ms until StopTimer runs.
            TimerStart();
        }

        /// <summary>
        /// ダイレクト制御を終了するためのCGIで機器を制御し、その後カメラの状態を起動時の服状態へ戻します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public void End(int chNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraDirectCtrlComponent.End()");

            EncoderChInfo info;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out info);
            //カメラダイレクト制御対応機能を確認する
            if (!CapabilityInfoCommon.CheckDirectCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) ||
                ImageCapture.ModeCrop != info.LogOnInfo.ImageCaptureMode ||
                info.StreamType != 2)
            {
                return;
            }

            // A null timer means Start never got past its checks or End already ran, so a repeated
            // End sends nothing.
            if (null == _timer)
            {
                return;
            }

            //CGI送信を一定間隔で行うためのTimerを作成する前に、元のTimerを停止し解放する
            //二重システムでTimerの制御を守るためにTimer親を呼び出す

            StopTimer();
            //パン・チルト・ズーム０を送信
            _args = new string[3];
            // The zeros use the same layout as Start, so ChNumber 1 gives
            // {"0","0","0&ch=1&stream=1"}. _args keeps these values, but with _timer now null no
            // handler resends them.
            _args[0] = Convert.ToString(0, null);
            _args[1] = Convert.ToString(0, null);
            _args[2] = Convert.ToString(0, null);
            int stream = 1;
            stream = info.StreamType - 1;
            _args[2] = _args[2] + "&ch=" + info.ChNumber.ToString() + "&stream=" + stream.ToString();
            // The stop request is posted once, directly, not through the timer.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                _cgiName,
                _args,
                this._equipment.SslFlag,
                this._equipment.Authentication);
        }
        #endregion

        #region メソッド

        /// <summary>
        /// ダイレクト制御を開始するタイマーをスタートします。
        /// </summary>
        private void TimerStart()
        {
            // The first post goes out on the caller's thread before the timer exists, so movement
            // starts without waiting one interval.
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraDirectCtrlComponent.TimerStart()");
            //誤動作をしないために、操作ボタン操作時も一度、CGIを発行する
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                _cgiName,
                _args,
                this._equipment.SslFlag,
                this._equipment.Authentication);
            //ダイレクト制御開始のCGIを送信するタイマーを作成する
            lock (this)
            {
                // Start always calls StopTimer before this, so the previous timer is already
                // disposed and only one timer per instance is alive.
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(this.DirectCtrlClock);
                _timer.Interval = _interval;
                // One-shot firing, re-armed at the end of DirectCtrlClock, keeps posts at least
                // _interval apart and stops a slow request from overlapping the next.
                _timer.AutoReset = false;//繰り返し機能停止
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// ダイレクト制御に関して、CGI要求発行間隔で制御するためのイベントハンドラです。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">DirectCtrlClock 間隔 : 1000 (msec)</param>
        private void DirectCtrlClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The handler runs on a thread-pool thread and holds the lock for the whole HTTP post,
            // so StopTimer, and with it Start and End, waits for a repeat already in flight to
            // finish.
            lock (this)
            {// タイマー停止からハンドラの動作が呼ばれる可能性があるので
                //　lockする

                if (null != _timer)
                {
                    APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + _cgiName);

                    ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                        this._equipment.HttpPort,
                        this._equipment.UserName,
                        this._equipment.Password,
                        this._equipment.ProxySetting,
                        this._equipment.ProxyName,
                        this._equipment.ProxyPort,
                        this._equipment.HealthCheckResult,
                        _cgiName,
                        _args,
                        this._equipment.SslFlag,
                        this._equipment.Authentication);
                    // Re-arming only after the post completes makes the effective period 1000 ms
                    // plus the request time.
                    _timer.Enabled = true;//タイマーを再起動
                }
            }
        }

        /// <summary>
        /// ダイレクト制御を開始するタイマー内でダイレクト制御をする処理の再起停止します。
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {// タイマー停止からハンドラの動作が呼ばれる可能性があるので
                //　lockする

                if (null != _timer)
                {
                    _timer.Dispose();
                    // Setting _timer to null is what makes a handler already queued after Dispose
                    // skip its post.
                    _timer = null;
                }
            }
        }

        #endregion

    }
}
