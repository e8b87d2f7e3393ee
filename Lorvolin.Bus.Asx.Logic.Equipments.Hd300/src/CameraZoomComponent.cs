/*
 * Drives an HD300 camera's zoom with repeated CGI posts. Wide and Tele stop any running repeat and
 * store their CGI name and channel argument. TimerStart then posts the command at once and arms a
 * one-shot timer, which ZoomClock reposts and rearms about every second. End stops the repeat and
 * posts Zoom_End_Cgi, but only when a repeat was running; Reset just stops the repeat without
 * sending an end command. The timer, _cgiName and _args are shared between callers and the timer
 * thread under lock(this).
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    using System.Globalization;
    using System.Timers;

    using Lorvolin.Bus.Asx.FW.APLogLib;

    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;

    /// <summary>
    /// CameraZoomクラス
    /// </summary>
    public class CameraZoomComponent : Lorvolin.Bus.Asx.FW.Common.ICommand, ICameraZoom
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraZoomComponent(IEquipment equipment)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraZoomComponent.CameraZoomComponent()");
            
            this._equipment = (Hd300Component)equipment;
        }

        #endregion

        #region 定数

        #endregion

        #region フィールド

        /// <summary>
        /// タイマオブジェクト
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// 引数
        /// </summary>
        private string[] _args;

        /// <summary>
        /// Supplies the connection settings, credentials and Uid for every post in this class.
        /// </summary>
        private Hd300Component _equipment;

        /// <summary>
        /// 機器呼び出しのインターバル時間
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// Wide and Tele overwrite this before TimerStart reads it, so the initial value is never
        /// the command that gets repeated.
        /// </summary>
        private string _cgiName = "Zoom_End_Cgi";
        #endregion

        #region パブリック メソッド

        #region CameraZoom

        /// <summary>
        /// Zoom駆動開始(Wide)
        /// [ Zoom_Wide_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void Wide(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraZoomComponent.Wide()");

            // Stopping first keeps a Tele repeat from continuing alongside the new Wide command.
            this.StopTimer();

            //Zoom_Wide_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };
            
            this._cgiName = "Zoom_Wide_Cgi";
            // Sends Zoom_Wide_Cgi now and again about every 1000 ms until End, Reset or Tele stops
            // the timer.
            TimerStart();
        }

        /// <summary>
        /// Zoom駆動開始(Tele)
        /// [ Zoom_Tele_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void Tele(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraZoomComponent.Tele()");

            // Same as Wide: a running Wide repeat is cancelled before the Tele command takes over
            // _args and _cgiName.
            this.StopTimer();

            //Zoom_Tele_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };
            
            this._cgiName = "Zoom_Tele_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Zoom駆動停止
        /// [ Zoom_End_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        public virtual void End(int chNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraZoomComponent.End()");

            // With no repeat running, End returns without posting Zoom_End_Cgi, so a second End,
            // or an End after Reset, sends nothing.
            if (_timer == null)
            {
                return;
            }

            // StopTimer waits for a resend that holds the lock, so the last zoom command goes out
            // before Zoom_End_Cgi.
            this.StopTimer();

            //Zoom_End_CgiのCGIへの引数を作成する。
            string[] args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };

            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName, 
                this._equipment.HttpPort, 
                this._equipment.UserName, 
                this._equipment.Password, 
                this._equipment.ProxySetting, 
                this._equipment.ProxyName, 
                this._equipment.ProxyPort, 
                this._equipment.HealthCheckResult, 
                "Zoom_End_Cgi", 
                _equipment.Uid, 
                args);
        }
		/// <summary>
		/// Zoomリセット
		/// ※タイマの停止のみ行う
		/// </summary>
		/// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void Reset(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraZoomComponent.Reset()");

            // Only the repeat stops; no Zoom_End_Cgi is posted, and a later End finds no timer and
            // also sends nothing.
            this.StopTimer();
        }

        #endregion
        #endregion
        #region 非パブリック メソッド

        #region CameraZoom

        /// <summary>
        /// Zoom駆動開始
        /// [ Zoom_Wide_Cgi ]
        /// [ Zoom_Tele_Cgi ]
        /// </summary>
        private void TimerStart()
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraZoomComponent.TimerStart() cgi=" + this._cgiName);
            
            // 送信コマンド(START)をポストする。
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
                _equipment.Uid, 
                this._args);

            // Timer creation shares the lock with ZoomClock and StopTimer; the first post above
            // happens outside it.
            lock (this)
            {
                // 機器呼び出しのタイマを開始する。
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new ElapsedEventHandler(ZoomClock);
                _timer.Interval = this._interval;
                // One-shot timer: ZoomClock rearms it after each post, so a slow post delays the
                // next resend instead of overlapping it. With a 200 ms post, the gap is about 1200
                // ms.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// タイマ経過時に現在のZoom CGIコマンドを再送信する。
        /// [ Zoom_Wide_Cgi ]
        /// [ Zoom_Tele_Cgi ]
        /// </summary>
        private void ZoomClock(object sender, ElapsedEventArgs e)
        {
            // A tick that takes the lock after StopTimer finds _timer null and sends nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    // ログ出力：メソッド呼び出しのログ出力
                    APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraZoomComponent.ZoomClock() cgi=" + this._cgiName);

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
                        _equipment.Uid, 
                        this._args);

                    // Rearming here is what makes the zoom command repeat every _interval.
                    _timer.Enabled = true;
                }
            }
        }

        private void StopTimer()
        {
            lock (this)
            {
                // 機器呼び出しのタイマを停止する。
                if (this._timer != null)
                {
                    // Disposing stops further ticks, and the null value is what End and ZoomClock
                    // check; with no timer the method does nothing.
                    this._timer.Dispose();
                    this._timer = null;
                }
            }
        }
        #endregion

        #endregion
    }
}
