/*
 * Controls the focus of an NT304 encoder channel through CGI posts. Auto sends
 * Focus_Auto_Cgi_Nt304 once with no repetition. Far and Near store a CGI name and a step argument,
 * send it at once, and keep resending it from a self re-arming one-shot timer until End or another
 * focus call stops it. End only stops the repetition and sends no request of its own. The
 * arguments, CGI name, timer, channel and last error are shared between callers and the timer
 * thread.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// カメラフォーカス制御クラスです。
    /// </summary>
    public class CameraFocusComponent : ICameraFocus, ICommand
    {
        /// <summary>
        /// CGI名です。
        /// </summary>
        private string _cgiName;

        /// <summary>
        /// カメラCGI発行の引数配列です。
        /// </summary>
        private string[] _args;

        /// <summary>
        /// CGI実行タイマです。
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// NT304のクラスインスタンスです。
        /// </summary>
        private Nt304Component _equipment;

        /// <summary>
        /// HTTPのレスポンスコードです。
        /// </summary>
        private int _error;

        /// <summary>
        /// チャンネル番号です。
        /// </summary>
        private int _chNo;

        /// <summary>
        /// タイマインターバルです。
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// フォーカス制御のオブジェクトを生成します。
        /// </summary>
        /// <param name="equipment">機器インスタンス</param>
        public CameraFocusComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraFocusComponent.CameraFocusComponent()");

            // The cast assumes an Nt304Component; any other IEquipment makes it throw
            // InvalidCastException.
            _equipment = (Nt304Component)equipment;
        }

        #region ICameraFocus メンバ

        /// <summary>
        /// パラメータで指定された機器へフォーカスを「オート」に設定するCGIを送信します。
        /// </summary>
        ///<param name="chNo">フォーカスを制御するカメラのch番号</param>
        public virtual void Auto(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraFocusComponent.Auto()");

            // フォーカス制御中止（同一カメラに対して前回のタイマが残っていたら中止する）
            StopTimer();

            // 引数配列の生成
            _args = new string[2];
            // Focus CGIs take the mode or step first and the channel number second, the reverse of
            // the direction control CGI.
            _args[0] = "on";

            // chNo is a dictionary key; the ChNumber stored under it is what the CGI receives.
            EncoderChInfo ch = _equipment.EncoderChDictionary[chNo];
            _args[1] = ch.ChNumber.ToString();

            int error = 0;
            // Auto is a single request under a literal CGI name; it leaves _cgiName untouched and
            // starts no timer, so the repeat loop stays stopped after the StopTimer above.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Focus_Auto_Cgi_Nt304", _args, _equipment.SslFlag, _equipment.Authentication, out error);
            // Failure is reported only when the previous result was 0; StopTimer clears _error
            // only if a timer existed, so a second failing Auto in a row is not reported again.
            if (error != 0 && _error == 0) _equipment.Certificate_Error(error, chNo);

            _error = error;
        }


        /// <summary>
        /// パラメータで指定された方向へフォーカスを制御するCGIを送信します。
        /// </summary>
        /// <param name="chNo">フォーカスを制御するカメラのch番号</param>
        public virtual void Far(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraFocusComponent.Far()");

            // フォーカス制御中止（同一カメラに対して前回のタイマが残っていたら中止する）
            StopTimer();

            // 引数配列の生成
            _args = new string[2];
            // Far and Near differ only in the sign of this step, "3" here and "-3" in Near, and in
            // the CGI name.
            _args[0] = "3";

            EncoderChInfo ch = _equipment.EncoderChDictionary[chNo];
            _args[1] = ch.ChNumber.ToString();

            // _cgiName must be set before TimerStart, which sends it at once and leaves it for
            // FocusClock to resend on every tick.
            _cgiName = "Focus_Far_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// パラメータで指定された方向へフォーカスを制御するCGIを送信します。
        /// </summary>
        /// <param name="chNo">フォーカスを制御するカメラのch番号</param>
        public virtual void Near(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraFocusComponent.Near()");

            // フォーカス制御中止（同一カメラに対して前回のタイマが残っていたら中止する）
            StopTimer();

            // 引数配列の生成
            _args = new string[2];
            _args[0] = "-3";

            EncoderChInfo ch = _equipment.EncoderChDictionary[chNo];
            _args[1] = ch.ChNumber.ToString();

            _cgiName = "Focus_Near_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// フォーカスの調整を終了します。
        /// </summary>
        /// <param name="chNo">フォーカスを制御するカメラのch番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraFocusComponent.End()");

            // Without a running timer End does nothing; with one it only stops the repeats, and no
            // stop CGI is sent.
            if (_timer == null)
            {
                return;
            }

            // フォーカス制御中止（同一カメラに対して前回のタイマが残っていたら中止する）
            StopTimer();
        }
        #endregion

        #region その他
        /// <summary>
        /// タイマを開始します。
        /// </summary>
        /// <param name="chNo">状態を取得するカメラのch番号</param>
        private void TimerStart(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraFocusComponent.TimerStart()");

            int error = 0;
            // The first request is sent before the timer exists, so the first repeat comes one
            // _interval (1000 ms) later.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error);
            // Certificate_Error is called only on a change from success to failure, not on every
            // failing send.
            if (error != 0 && _error == 0) _equipment.Certificate_Error(error, chNo);

            _error = error;

            lock (this)
            {
                // A new timer per run; its disposal and null in StopTimer is what ends the loop.
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(FocusClock);
                _timer.Interval = _interval;
                // One-shot firing plus re-arming in FocusClock keeps sends from overlapping when a
                // request is slow.
                _timer.AutoReset = false;
                _timer.Enabled = true;

                // Kept so FocusClock can name the channel when reporting an error.
                _chNo = chNo;
            }
        }

        /// <summary>
        /// フォーカス制御CGI送信用のタイマイベントです。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">タイマイベントオブジェクト</param>
        private void FocusClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The log and the send run outside the lock; only the re-arm below is guarded.
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraFocusComponent.FocusClock() 送信CGI：" + _cgiName);

            int error = 0;
            // A StopTimer during this send cannot cancel it, but it still ends the loop because
            // the re-arm check then finds _timer null.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error);
            if (error != 0 && _error == 0) _equipment.Certificate_Error(error, _chNo);

            _error = error;

            lock (this)
            {
                // Re-arming only while a timer exists makes StopTimer the one way to end the loop.
                if (_timer != null)
                {
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// タイマを停止します。
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // After Dispose no new ticks start, and a running FocusClock will not re-arm.
                    _timer.Dispose();
                    _timer = null;
                    // Clearing _error lets the first failure of the next run be reported again.
                    _error = 0;
                    _chNo = 0;
                }
            }
        }

        /// <summary>
        /// fViフォーカスの上限下限の値かどうかを判定します。
        /// </summary>
        /// <returns>ViFocusのCGIを送信するか (true: 送信する)</returns>
        public virtual bool ViFoucsOpenCheck()
        {
            // This implementation always returns false, so callers are told not to send the
            // ViFocus CGI.
            return false;
        }

        #endregion
    }
}
