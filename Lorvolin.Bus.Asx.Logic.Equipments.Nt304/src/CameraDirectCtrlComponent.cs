/*
 * Drives continuous pan and tilt movement of an NT304 encoder channel by posting the
 * Direct_Ctrl_Cgi_Nt304 CGI. Start turns signed step values into signed table values and cancels
 * any repeat still running. It then sends the CGI once and arms a one-shot timer whose handler
 * resends the same arguments and re-arms itself every _interval milliseconds. End cancels the
 * repeat and sends the same CGI with zero pan, tilt and zoom. The timer, argument array, channel
 * and last error code are instance state shared between caller threads and timer callbacks,
 * guarded by lock(this).
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// カメラ方向制御クラスです。
    /// </summary>
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
    {
        /// <summary>
        /// PAN値テーブルです。
        /// </summary>
        private static int[] _pan = new int[] { 83, 87, 89, 92, 95, 97, 99, 103, 105, 107, 111, 113, 115, 119, 121, 123, 125, 127, 129, 130, 133, 135, 139, 141, 143, 146, 147, 149, 153, 155, 157, 158, 159, 161, 162, 165, 167, 168, 170, 171, 173, 174, 175, 176, 178, 179, 180, 181, 183, 184, 185, 186, 188, 189, 190, 199, 209, 216, 223, 229, 234, 237, 241, 255 };

        /// <summary>
        /// TILT値テーブルです。
        /// </summary>
        private static int[] _tilt = new int[] { 83, 87, 89, 92, 95, 97, 99, 103, 105, 107, 111, 113, 115, 119, 121, 123, 125, 127, 129, 130, 133, 135, 139, 141, 143, 146, 147, 149, 153, 155, 157, 158, 159, 161, 162, 165, 167, 168, 170, 171, 173, 174, 175, 176, 178, 179, 180, 181, 183, 184, 185, 186, 188, 189, 190, 192, 193, 194, 196, 197, 199, 201, 203, 204, };

        /// <summary>
        /// CGI実行タイマです。
        /// </summary>
        private System.Timers.Timer _timer = null;

        /// <summary>
        /// カメラCGI発行の引数配列です。
        /// </summary>
        private string[] _args;

        /// <summary>
        /// カメラCGI名です。
        /// </summary>
        private string _cgiName = "Direct_Ctrl_Cgi_Nt304";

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
        /// 方向制御のオブジェクトを生成します。
        /// </summary>
        /// <param name="equipment">機器インスタンス</param>
        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");

            // The cast assumes the equipment passed in is an Nt304Component; any other IEquipment
            // makes it throw InvalidCastException.
            _equipment = (Nt304Component)equipment;
        }

        #region ICameraDirectCtrl メンバー

        /// <summary>
        /// パラメータで指定された方向へ移動するCGIを送信します。
        /// </summary>
        /// <param name="chNo">カメラのch番号</param>
        /// <param name="pan">PAN位置</param>
        /// <param name="tilt">TILT位置</param>
        /// <param name="zoom">ZOOM位置</param>
        /// <param name="direct">方向</param>
        /// <param name="fourPtzNo">4PTZ番号</param>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraDirectCtrlComponent.Start()");

            // A zero pan or tilt leaves its position at 0, so that axis is sent 0; only nonzero
            // steps are looked up in the tables.
            int panPos = 0;
            int tiltPos = 0;
            // パンの指定
            if (pan > 0)
            {
                // Positive steps are 1-based: pan 1 reads _pan[0] = 83 and pan 64 reads the last
                // entry 255; anything above 64 runs past the 64-entry table and throws
                // IndexOutOfRangeException.
                panPos = _pan[pan - 1];
            }
            else if (pan < 0)
            {
                // Negative steps mirror positive ones: pan -1 gives index (-1 + 1) * -1 = 0 and
                // sends -83, pan -3 gives index 2 and sends -89; below -64 the index runs off the
                // table.
                panPos = 0 - _pan[(pan + 1) * -1];
            }

            // チルトの指定
            if (tilt > 0)
            {
                // Tilt uses its own 64-entry table with the same 1-based mapping, so tilt 64
                // yields 204 where pan 64 yields 255.
                tiltPos = _tilt[tilt - 1];
            }
            else if (tilt < 0)
            {
                // For example tilt -2 gives index 1 and sends -87.
                tiltPos = 0 - _tilt[(tilt + 1) * -1];
            }

            // 移動中止（同一カメラに対して前回のタイマが残っていたら中止する）
            StopTimer();

            // 引数配列の生成
            _args = new string[4];
            // chNo is only a key; the CGI carries the ChNumber stored for that key in the
            // equipment's encoder channel dictionary.
            EncoderChInfo ch = _equipment.EncoderChDictionary[chNo];
            // Argument order is channel, pan, tilt, zoom, and zoom is passed through without any
            // table lookup.
            _args[0] = ch.ChNumber.ToString();
            _args[1] = panPos.ToString();
            _args[2] = tiltPos.ToString();
            _args[3] = zoom.ToString();

            // _args must be complete before this call, because TimerStart sends them at once and
            // the timer handler keeps resending the same array.
            TimerStart(chNo);
        }

        /// <summary>
        /// パラメータで指定された機器へ方向の移動を終了するCGIを送信します。
        /// </summary>
        /// <param name="chNo">状態を取得するカメラのch番号</param>
        public void End(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraDirectCtrlComponent.End()");

            // With no repeat timer running End sends nothing, so a second End, or an End with no
            // prior Start, does nothing.
            if (_timer == null)
            {
                return;
            }

            // 移動中止
            StopTimer();

            // 引数配列の生成
            _args = new string[4];
            EncoderChInfo ch = _equipment.EncoderChDictionary[chNo];
            _args[0] = ch.ChNumber.ToString();
            // Zero pan, tilt and zoom form the stop request for this channel.
            _args[1] = "0";
            _args[2] = "0";
            _args[3] = "0";

            int error = 0;
            // The stop CGI is sent once, synchronously, after the timer is gone, so no later tick
            // can resend the movement after it.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error);
            // StopTimer has just reset _error to 0, so a failure of the stop request is always
            // passed to Certificate_Error.
            if (error != 0 && _error == 0) _equipment.Certificate_Error(error, chNo);

            _error = error;
        }
        #endregion

        #region その他
        /// <summary>
        /// タイマを開始します。
        /// </summary>
        /// <param name="chNo">状態を取得するカメラのch番号</param>
        private void TimerStart(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraDirectCtrlComponent.TimerStart()");

            int error = 0;
            // The first request goes out immediately; the timer only covers repeats, so the first
            // repeat follows one _interval (1000 ms by default) later.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error);
            // Certificate_Error is called only when the result turns from 0 to nonzero; further
            // failures are skipped until a success or StopTimer sets _error back to 0.
            if (error != 0 && _error == 0) _equipment.Certificate_Error(error, chNo);

            _error = error;

            lock (this)
            {
                // Each run gets a new timer; StopTimer disposes and nulls it, and that null is how
                // the handler learns the run has ended.
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(DirectCtrlClock);
                _timer.Interval = _interval;
                // AutoReset false makes the timer fire once; DirectCtrlClock re-enables it after
                // each send, so sends never overlap even when one takes longer than the interval.
                _timer.AutoReset = false;
                _timer.Enabled = true;

                // _chNo is kept for the handler, which has no other way to know which channel to
                // report errors for.
                _chNo = chNo;
            }
        }

        /// <summary>
        /// 方向制御CGI送信用のタイマイベントです。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">タイマイベントオブジェクト</param>
        private void DirectCtrlClock(object sender, System.Timers.ElapsedEventArgs e)
        {

            lock (this)
            {
                // A null timer means StopTimer ran after this tick was queued; skipping here keeps
                // a late tick from resending the movement.
                if (_timer != null)
                {
                    APLog.Print("Nt304", APLog.LogLevel.LV3, "CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + _cgiName);

                    int error = 0;
                    // The send happens while holding the lock, so StopTimer, and with it Start and
                    // End, waits for an in-flight repeat before replacing the arguments or sending
                    // the stop CGI.
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error);
                    if (error != 0 && _error == 0) _equipment.Certificate_Error(error, _chNo);

                    _error = error;

                    // Re-arming schedules the next repeat one interval after this send completes.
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
                    // Dispose stops further ticks; a tick already waiting on the lock then finds
                    // _timer null and does nothing.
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
