/*
 * Opens, closes and resets the iris of an NT304 encoder channel through CGI posts. Open and Close
 * store an up or down argument with the matching CGI name and send it at once. They keep resending
 * it from a self re-arming one-shot timer until End or another iris call stops it, and their
 * two-argument overloads first replace the repeat interval. Reset sends one request and starts no
 * repetition, and End only stops the repetition. Arguments, CGI name, timer, channel, interval and
 * last error are instance state shared between callers and the timer thread.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// カメラアイリス制御クラスです。
    /// </summary>
    public class CameraIrisComponent : ICameraIris, ICommand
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
        /// アイリス制御のオブジェクトを生成します。
        /// </summary>
        /// <param name="equipment">機器インスタンス</param>
        public CameraIrisComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraIrisComponent.CameraIrisComponent()");

            // The cast assumes an Nt304Component; any other IEquipment makes it throw
            // InvalidCastException.
            _equipment = (Nt304Component)equipment;
        }

        #region ICameraIris メンバ

        /// <summary>
        /// パラメータで指定された方向へアイリスを制御するCGIを送信します。
        /// </summary>
        ///<param name="chNo">アイリスを制御するカメラのch番号</param>
        public virtual void Open(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraIrisComponent.Open()");

            // アイリス制御中止（同一カメラに対して前回のタイマが残っていたら中止する）
            StopTimer();

            // 引数配列の生成
            _args = new string[2];
            // The direction word goes first and the channel number second.
            _args[0] = "up";

            // 引数配列の生成
            EncoderChInfo ch = _equipment.EncoderChDictionary[chNo];
            _args[1] = ch.ChNumber.ToString();

            // The name must be set before TimerStart, which sends it at once and leaves it for
            // IrisClock to resend.
            _cgiName = "Iris_Open_Cgi_Nt304";

            // Open and Close differ only in "up" versus "down" and in the CGI name.
            TimerStart(chNo);
        }
        /// <summary>
        /// パラメータで指定された方向へアイリスを制御するCGIを送信します。
        /// </summary>
        ///<param name="chNo">アイリスを制御するカメラのch番号</param>
        /// <param name="timeInterval">タイマインターバル</param>
        public virtual void Open(int chNo, int timeInterval)
        {
            // タイマ値の設定
            _interval = timeInterval;

            // 既存の制御を呼び出し
            Open(chNo);
        }

        /// <summary>
        /// パラメータで指定された方向へアイリスを制御するCGIを送信します。
        /// </summary>
        ///<param name="chNo">アイリスを制御するカメラのch番号</param>
        public virtual void Close(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraIrisComponent.Close()");

            // アイリス制御中止（同一カメラに対して前回のタイマが残っていたら中止する）
            StopTimer();

            // 引数配列の生成
            _args = new string[2];
            // Mirror of Open: "down" with Iris_Close_Cgi_Nt304.
            _args[0] = "down";

            // 引数配列の生成
            EncoderChInfo ch = _equipment.EncoderChDictionary[chNo];
            _args[1] = ch.ChNumber.ToString();

            _cgiName = "Iris_Close_Cgi_Nt304";

            TimerStart(chNo);
        }
        /// <summary>
        /// パラメータで指定された方向へアイリスを制御するCGIを送信します。
        /// </summary>
        ///<param name="chNo">アイリスを制御するカメラのch番号</param>
        ///<param name="timeInterval">タイマインターバル</param>
        public virtual void Close(int chNo, int timeInterval)
        {
            // タイマ値の設定
            _interval = timeInterval;

            // 既存の制御を呼び出し
            Close(chNo);
        }

        /// <summary>
        /// アイリスをリセットするCGIを送信します。
        /// </summary>
        /// <param name="chNo">アイリスを制御するカメラのch番号</param>
        public virtual void Reset(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraIrisComponent.Reset()");

            // アイリス制御中止（同一カメラに対して前回のタイマが残っていたら中止する）
            StopTimer();

            // 引数配列の生成
            _args = new string[2];
            // Reset uses a fixed argument "1" and a literal CGI name, so _cgiName keeps whatever
            // Open or Close last stored.
            _args[0] = "1";

            EncoderChInfo ch = _equipment.EncoderChDictionary[chNo];
            _args[1] = ch.ChNumber.ToString();

            int error = 0;
            // A single request with no timer; the StopTimer above has already ended any open or
            // close loop.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Iris_Reset_Cgi_Nt304", _args, _equipment.SslFlag, _equipment.Authentication, out error);
            // Reported only if the previous result was 0; StopTimer clears _error only when a
            // timer existed.
            if (error != 0 && _error == 0) _equipment.Certificate_Error(error, chNo);

            _error = error;
        }

        /// <summary>
        /// アイリスの調整を終了します。
        /// </summary>
        /// <param name="chNo">アイリスを制御するカメラのch番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraIrisComponent.End()");

            // Without a running timer End does nothing; with one it only stops the repeats and
            // sends no request.
            if (_timer == null)
            {
                return;
            }

            // アイリス制御中止（同一カメラに対して前回のタイマが残っていたら中止する）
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
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraIrisComponent.TimerStart()");

            int error = 0;
            // The first request goes out before the timer exists, so the first repeat follows one
            // _interval later.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error);
            // Certificate_Error is called only when the result turns from 0 to nonzero, not on
            // every failing send.
            if (error != 0 && _error == 0) _equipment.Certificate_Error(error, chNo);

            _error = error;

            lock (this)
            {
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(IrisClock);
                // _interval is read only here and keeps the value last set by an overload, so
                // Open(chNo, 500) followed later by Close(chNo) still repeats every 500 ms; a
                // value of 0 or less makes this setter throw ArgumentException after the first CGI
                // has already been sent.
                _timer.Interval = _interval;
                // One-shot firing plus re-arming in IrisClock keeps sends from overlapping when a
                // request is slow.
                _timer.AutoReset = false;
                _timer.Enabled = true;

                // Kept so IrisClock can name the channel when reporting an error.
                _chNo = chNo;
            }
        }

        /// <summary>
        /// アイリス制御CGI送信用のタイマイベントです。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">タイマイベントオブジェクト</param>
        private void IrisClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraIrisComponent.IrisClock() 送信CGI：" + _cgiName);

            int error = 0;
            // The send runs outside the lock, so a StopTimer during it cannot cancel this request,
            // only the re-arm below.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error);
            if (error != 0 && _error == 0) _equipment.Certificate_Error(error, _chNo);

            _error = error;

            lock (this)
            {
                // A null timer means the loop was stopped during the send, so the timer is not
                // re-armed.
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
                    // After Dispose no new ticks start, and a running IrisClock will not re-arm.
                    _timer.Dispose();
                    _timer = null;
                    // Clearing _error lets the first failure of the next run be reported again.
                    _error = 0;
                    _chNo = 0;
                }
            }
        }

        #endregion
    }
}
