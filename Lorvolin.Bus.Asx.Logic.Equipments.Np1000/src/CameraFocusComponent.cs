/*
 * Drives focus for the Np1000. Auto sends one focus-auto CGI. Far and Near send a step CGI at once
 * and then repeat it every second on a one-shot System.Timers.Timer that re-arms itself, until
 * End, Auto or another Far or Near stops it. _cgiName and _args hold what the timer resends, and
 * lock(this) orders timer creation, the timer callback and disposal.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using System.Timers;

    /// <summary>
    /// カメラフォーカスコンポーネント
    /// </summary>
    public class CameraFocusComponent : ICameraFocus, ICommand
    {
        #region メンバ変数

        /// <summary>
        /// 送信CGI名
        /// </summary>
        private string _cgiName;

        /// <summary>
        /// CGIパラメータ
        /// </summary>
        private string[] _args;

        /// <summary>
        /// タイマーオブジェクト
        /// </summary>
        private Timer _timer;

        /// <summary>
        /// Np1000コンポーネント
        /// </summary>
        private Np1000Component _equipment;

        /// <summary>
        /// エラー番号
        /// </summary>
        private int _error;
        #endregion

        #region マジックナンバー

        /// <summary>
        /// タイマー間隔
        /// </summary>
        private int _interval = 1000;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">IEquipmentコンポーネント</param>
        public CameraFocusComponent(IEquipment equipment)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraFocusComponent.Np1000CameraFocusComponent()");

            _equipment = (Np1000Component)equipment;
        }

        /// <summary>
        /// フォーカスオートを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public virtual void Auto(int chNo)
        {

            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraFocusComponent.Auto()");

            // タイマー停止
            this.StopTimer();

            // 送信CGI設定
            _args = new string[1];
            // Any Far or Near repetition is stopped first, so the timer cannot resend a step after
            // auto focus is requested.
            _args[0] = "on";

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Focus_Auto_Cgi_Np1000",
                _args,
                _equipment.SslFlag,
                _equipment.Authentication,
                out _error);
        }

        /// <summary>
        /// フォーカスＦａｒを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public virtual void Far(int chNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraFocusComponent.Far()");
            // 送信CGI設定
            // タイマー停止
            this.StopTimer();
            // タイマーイベント
            _args = new string[1];
            // Far sends "3" and Near sends "-3", each to its own CGI name. These fields are what
            // FocusClock resends on every tick.
            _args[0] = "3";
            _cgiName = "Focus_Far_Cgi_Np1000";
            // Because StopTimer ran first, this component has at most one live timer.
            this.TimerStart();
        }

        /// <summary>
        /// フォーカスＮｅａｒを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public virtual void Near(int chNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraFocusComponent.Near()");
            // 送信CGI設定
            // タイマー停止
            this.StopTimer();
            // タイマーイベント
            _args = new string[1];
            _args[0] = "-3";
            _cgiName = "Focus_Near_Cgi_Np1000";

            this.TimerStart();
        }

        /// <summary>
        /// フォーカスＴｅｒｍを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraFocusComponent.End()");
            // タイマー停止
            if (_timer == null) return;
            // End returns early when no timer exists. It sends no CGI and only stops the Far or
            // Near repetition.
            this.StopTimer();
        }

        /// <summary>
        /// タイマー開始
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraFocusComponent.TimerStart()");
            // The first step is posted immediately, outside the lock and before the timer exists,
            // so the timer handles only the repeats.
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
                _equipment.SslFlag,
                _equipment.Authentication,
                out _error);

            lock (this)
            {
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(this.FocusClock);
                _timer.Interval = _interval;
                // With AutoReset false, the timer fires once, and FocusClock re-enables it after
                // each send. The next 1000 ms wait therefore starts after each request returns, so
                // repeats never overlap.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// タイマー発生時
        /// </summary>
        private void FocusClock(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // A callback that enters after StopTimer finds _timer null and sends nothing.
                // Because the CGI is posted while holding the lock, StopTimer waits for an
                // in-flight resend to finish.
                if (_timer != null)
                {
                    APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraFocusComponent.FocusClock() cgi=" + _cgiName);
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
                        _equipment.SslFlag,
                        _equipment.Authentication,
                        out _error);

                    // Re-arms the one-shot timer for the next 1000 ms repeat.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// タイマー停止
        ///  タイマーが生成されていればタイマーを破棄
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Disposing stops further Elapsed events from this timer. Setting the field to
                    // null also stops a callback that is already waiting on the lock.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        /// <summary>
        /// VI専用フォーカスを開く機能を有しているか
        /// </summary>
        public virtual bool ViFoucsOpenCheck()
        {
            // This model reports no VI-specific focus open feature.
            return false;
        }

        #endregion
    }
}
