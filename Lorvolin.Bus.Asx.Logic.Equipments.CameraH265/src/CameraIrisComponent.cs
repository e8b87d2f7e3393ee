/*
 * Drives a camera's iris through HTTP CGI requests sent by ControlCgiSender, after checking that
 * the camera's catalog name and version support iris control. Open and Close store a CGI name and
 * argument in shared fields and send the request at once. A one-shot timer then repeats that
 * request about every second, re-arming itself in IrisClock. End, or any later Open, Close or
 * Reset, disposes that timer through StopTimer, so each instance keeps at most one repeating
 * request. Reset sends a single request and starts no timer. The timer field is read and replaced
 * under a lock on the instance because timer ticks arrive on a thread-pool thread.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// Holds one equipment reference plus the pending CGI name, arguments and timer, so an instance
    /// serves one camera and one running iris movement at a time.
    /// </summary>
    public class CameraIrisComponent : ICameraIris, ICommand
    {
        #region メンバ変数

        /// <summary>
        /// 発行cgi名
        /// </summary>
        private string _cgiName;
        /// <summary>
        /// 発行cgi引数
        /// </summary>
        private string[] _args;
        /// <summary>
        /// 発行タイマー間隔時間
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// タイマー
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// カメラH265コンポーネント
        /// </summary>
        private CameraH265Component _equipment;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">CameraH265コンポーネント</param>
        public CameraIrisComponent(IEquipment equipment)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraIrisComponent.CameraIrisComponent()");
            // The cast throws InvalidCastException when the equipment is not a
            // CameraH265Component; every request below takes its host, port, credentials, proxy,
            // health check, SSL and authentication values from it.
            this._equipment = (CameraH265Component)equipment;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 絞り開動作を実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Open(int chNo)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraIrisComponent.Open() ip=" + this._equipment.HostName);

            //絞り制御可否
            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // A camera whose model and version lack iris control gets no request, and any
                // timer that is already running is left as it is.
                return;
            }

            // Any timer from an earlier Open or Close is disposed before TimerStart replaces the
            // field, so the earlier timer is not left live.
            StopTimer();

            //CGI引数作成
            this._args = new string[1];
            // TimerStart and every later tick send this "up" argument with the open CGI name; e.g.
            // Open sends once immediately, then again about every 1000 ms plus the send time,
            // until End.
            this._args[0] = "up";

            //CGI名
            this._cgiName = "Iris_Open_Cgi_CapabilityCamera";

            //CGI送信
            TimerStart();
        }

        /// <summary>
        /// 絞り閉動作を実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Close(int chNo)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraIrisComponent.Close() ip=" + this._equipment.HostName);

            //絞り制御可否
            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            StopTimer();

            //CGI引数作成
            this._args = new string[1];
            // This follows the same flow as Open with "down" and the close CGI name, so calling
            // Close while opening switches the repeating request to the closing one.
            this._args[0] = "down";

            //CGI名
            this._cgiName = "Iris_Close_Cgi_CapabilityCamera";

            //CGI送信
            TimerStart();
        }

        /// <summary>
        /// 絞りリセット動作を実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Reset(int chNo)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraIrisComponent.Reset() ip=" + this._equipment.HostName);

            //絞り制御可否
            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            // Any repeating open or close is stopped first, so no further movement request follows
            // the reset.
            StopTimer();

            //CGI引数作成
            this._args = new string[1];
            // Reset writes its argument into the shared _args field but posts its own CGI name
            // directly and starts no timer; _cgiName keeps its old value, which no tick reads once
            // the timer is gone.
            this._args[0] = "1";

            //絞りリセット動作のCGIコール
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Iris_Reset_Cgi_CapabilityCamera",
                this._args,
                this._equipment.SslFlag,
                this._equipment.Authentication);
        }

        /// <summary>
        /// 絞り動作停止を実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraIrisComponent.End() ip=" + this._equipment.HostName);

            //絞り制御可否
            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            // do NOT send CGI here.
            if (_timer == null)
            {
                // With no timer there is nothing to stop; End never posts a request of its own and
                // only ends the repetition started by Open or Close.
                return;
            }
            StopTimer();
        }

        /// <summary>
        /// タイマースタート
        /// </summary>
        private void TimerStart()
        {
            // The first request is posted before the timer is created, so a command takes effect
            // at once rather than after the first interval.
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraIrisComponent.TimerStart() cgi=" + this._cgiName);

            //CGI送信
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                this._cgiName,
                this._args,
                this._equipment.SslFlag,
                this._equipment.Authentication);

            //タイマーの生成
            lock (this)
            {
                // AutoReset is false, so the timer fires once; IrisClock re-enables it after each
                // send, and ticks therefore never overlap even when a send takes longer than the
                // interval.
                _timer = new System.Timers.Timer();
                //タイマーの発行イベントの登録
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(IrisClock);
                //タイマーの発行間隔の登録
                _timer.Interval = _interval;
                //1回のみ発生するタイマー
                _timer.AutoReset = false;
                //タイマーをスタートさせる
                _timer.Enabled = true;
            }

        }

        /// <summary>
        /// IrisCtrl時の時計
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">引数</param>
        private void IrisClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (this)
            {
                // A tick that runs after StopTimer has cleared the field sends nothing and does
                // not re-arm, which is how End and the other commands end the cycle.
                if (_timer != null)
                {
                    APLog.Print(
                        "CameraH265",
                        APLog.LogLevel.TRACE,
                        "CameraIrisComponent.IrisClock() cgi=" + this._cgiName);

                    //CGI送信
                    ControlCgiSender.PostEquipmentCgi(
                        this._equipment.HostName,
                        this._equipment.HttpPort,
                        this._equipment.UserName,
                        this._equipment.Password,
                        this._equipment.ProxySetting,
                        this._equipment.ProxyName,
                        this._equipment.ProxyPort,
                        this._equipment.HealthCheckResult,
                        this._cgiName,
                        this._args,
                        this._equipment.SslFlag,
                        this._equipment.Authentication);

                    //タイマー起動
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// タイマー終了
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Disposing stops the timer; setting the field to null afterwards is the
                    // signal that IrisClock and End test for.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
        #endregion
    }
}
