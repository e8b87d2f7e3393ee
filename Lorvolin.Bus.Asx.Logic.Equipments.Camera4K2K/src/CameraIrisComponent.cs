/*
 * Moves a camera's iris by posting control CGIs over HTTP, using the host, port, credentials,
 * proxy and SSL settings of the owning Camera4K2KComponent. Open and Close post a direction CGI at
 * once and then keep re-posting it every 1000 ms from a one-shot timer that the tick handler
 * re-arms, so the iris keeps moving until End, Reset or the next Open/Close disposes that timer.
 * Reset stops any repeat and posts a single reset CGI. Every public method first asks
 * CapabilityInfoCommon whether this model and version support iris control, and does nothing if
 * not. The calling thread sets _cgiName and _args and the timer thread reads them, while
 * lock(this) serialises creating, ticking and disposing the timer.
 */
using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
	/// <summary>
	/// CameraIrisComponentクラスの概要の説明です
	/// </summary>
    public class CameraIrisComponent : ICameraIris, ICommand
    {
        #region fields

        /// <summary>
        /// CGI名
        /// </summary>
        private string _cgiName = null;

        /// <summary>
        /// 引数一覧
        /// </summary>
        private string[] _args = null;

        /// <summary>
        /// 絞りタイマー。
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// 絞りの制御間隔
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        ///機器クラス
        /// </summary>
        private Camera4K2KComponent _equipment = null;

        #endregion

        #region constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        public CameraIrisComponent(IEquipment equipment)
        {
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "CameraIrisComponent.CameraIrisComponent()"
            );
            // The cast requires a Camera4K2KComponent; any other IEquipment throws
            // InvalidCastException here.
            this._equipment = (Camera4K2KComponent)equipment;
        }

        #endregion

        #region public methods
        /// <summary>
        /// 絞り 開始 絞りを開く方向の開始制御。
        /// </summary>
        public virtual void Open(int chNo)
        {
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "CameraIrisComponent.Open() ip=" + _equipment.HostName
                );

            // For an unsupported model or version, Open does nothing at all: no CGI is posted and
            // a timer already repeating is left running.
            if (!CapabilityInfoCommon.CheckIrisFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // Any repeat already running is disposed before a new one is started, so switching
            // from Close to Open does not keep the old direction CGI going.
            StopTimer();

            _args    = new string[1];
            _args[0] = "up";

            // TimerStart and every later tick post this CGI name with the arguments set just
            // above, until the next command replaces them.
            _cgiName = "Iris_Open_Cgi_Camera4K2K";

            TimerStart();

        }


        /// <summary>
        /// 絞り 開始 絞りを閉じる方向の開始制御
        /// </summary>
        public virtual void Close(int chNo)
        {
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "CameraIrisComponent.Close() ip=" + _equipment.HostName
            );

            if (!CapabilityInfoCommon.CheckIrisFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            StopTimer();

            _args    = new string[1];
            _args[0] = "down";

            _cgiName = "Iris_Close_Cgi_Camera4K2K";

            TimerStart();

        }

        /// <summary>
        /// 絞り リセット 絞りをリセット。
        /// </summary>
        public virtual void Reset(int chNo)
        {
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "CameraIrisComponent.Reset() ip=" + _equipment.HostName
                );

            if (!CapabilityInfoCommon.CheckIrisFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // Stopping first keeps a running Open or Close from posting more direction CGIs after
            // the reset.
            StopTimer();

            _args    = new string[1];
            _args[0] = "1";

            // Unlike Open and Close, the reset is posted once here and no timer is started.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Iris_Reset_Cgi_Camera4K2K",
                _args,
                _equipment.SslFlag,         //SSL通信
                _equipment.Authentication
            );

        }


        /// <summary>
        /// 絞り 停止 絞りの制御を停止。
        /// </summary>
        public virtual void End(int chNo)
        {
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "CameraIrisComponent.End() ip=" + _equipment.HostName
                );

            if (!CapabilityInfoCommon.CheckIrisFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // With no timer running there is nothing to stop, so End returns before StopTimer.
            if (_timer == null)
            {
                return;
            }

            StopTimer();

        }

        #endregion

        #region private methods
        /// <summary>
        /// Timerスタート
        /// </summary>
        private void TimerStart()
        {
            // The first CGI is posted before the timer exists and outside the lock, so movement
            // starts at once and the repeats begin 1000 ms later.
            APLog.Print(
                "Camera4K2K",
                APLog.LogLevel.L3_INFORM,
                "CameraIrisComponent.TimerStart() cgi=" + _cgiName
                );

            //1回目はコントロールCGIを送信する
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                _cgiName,
                _args,
                _equipment.SslFlag,         //SSL通信
                _equipment.Authentication
            );

            //Timerインスタンスを生成
            lock (this)
            {
                //インスタンス再生成
                _timer = new System.Timers.Timer();

                //イベントに呼び出すメソッドを登録
                _timer.Elapsed += IrisClock;
                //Timerの間隔を設定
                _timer.Interval = _interval;
                //繰り返し設定
                _timer.AutoReset = false;


                //Timerを起動
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Timerイベント関数
        /// </summary>
        private void IrisClock(object sender, ElapsedEventArgs e)
        {
            //Timerが生成されていたら
            lock (this)
            {
                // A tick that still fires after StopTimer has cleared the field posts nothing and
                // does not re-arm the timer.
                if (_timer != null)
                {
                    APLog.Print(
                        "Camera4K2K",
                        APLog.LogLevel.L3_INFORM,
                        "CameraIrisComponent.IrisClock() cgi=" + _cgiName
                        );

                    // AutoReset is false and the timer is re-enabled only after this post returns,
                    // so CGIs are spaced by the interval plus the post time, e.g. a 300 ms post
                    // gives about 1300 ms between them.
                    ControlCgiSender.PostEquipmentCgi(
                    _equipment.HostName,
                    _equipment.HttpPort,
                    _equipment.UserName,
                    _equipment.Password,
                    _equipment.ProxySetting,
                    _equipment.ProxyName,
                    _equipment.ProxyPort,
                    _equipment.HealthCheckResult,
                    _cgiName,
                    _args,
                    _equipment.SslFlag,         //SSL通信
                    _equipment.Authentication
                );
                    //次のTimerを起動
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Timer終了
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Disposing stops further Elapsed events, and the null field is what IrisClock
                    // and End test to see that no repeat is active.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        #endregion

    }        // End of class CameraIrisComponent
}            // End of namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K 
