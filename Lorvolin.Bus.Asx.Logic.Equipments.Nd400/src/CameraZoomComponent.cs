/*
 * Zooms a camera on one channel of an Nd400 device. Wide and Tele start a repeating post.
 * TimerStart sends the chosen zoom CGI right away, then arms a one-shot timer; ZoomClock resends
 * the same CGI and re-arms it, so the request repeats about every _interval ms until End, Wide,
 * Tele or Reset stops the timer. Reset sends "Zoom_Reset_Cgi" once. Channels with a direct camera
 * hand every call to that camera's "CameraZoom" command instead. Wide, Tele and Reset do nothing
 * for a channel whose first listed camera has FourStreamMode 1. _args and _cgiName carry the
 * current request to the timer thread, and lock(this) in ZoomClock and StopTimer keeps a tick from
 * re-arming a timer that is being disposed.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// CameraZoomインターフェースの実装
    /// </summary>
    public class CameraZoomComponent : ICameraZoom
    {
        /// <summary>
        /// Holds the channel argument, with an optional AREA suffix, built by Wide, Tele or Reset.
        /// TimerStart and every ZoomClock tick send it again.
        /// </summary>
        private string[] _args;
        /// <summary>コマンド名</summary>
        private const string COMMAND_NAME = "CameraZoom";
        /// <summary>機器オブジェクト</summary>
        private Nd400Component _equipment;
        /// <summary>カメラズーム用CGIのinterval値</summary>
        private int _interval = 1000;
        /// <summary>カメラズーム用CGI名</summary>
        private string _cgiName = "Zoom_End_Cgi";
        /// <summary>カメラズーム用Timer</summary>
        private System.Timers.Timer _timer;
        /// <summary>エラー番号</summary>
        private int _error;

        /// <summary>カメラ情報リスト</summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// CameraZoomComponentコンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraZoomComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraZoomComponent.CameraZoomComponent()");

            // The cast requires an Nd400Component; its EquipmentId selects the camera list and its
            // connection settings are used for every post.
            _equipment = (Nd400Component)equipment;

            //DBから対象機器に紐づくカメラ情報を取得
            ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        /// <summary>
        /// カメラをWideする
        /// </summary>
        /// <param name="chNo">対象カメラのチャンネル番号</param>
        /// <param name="fourPtzNo">四分割表示の場合の絞込みエリアNo</param>
        public virtual void Wide(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraZoomComponent.Wide()");

            // Filled only for a direct camera on chNo that has a command registered under
            // "CameraZoom".
            ICommand command;
            //カメラとの直通通信をチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraZoom)command).Wide(chNo, fourPtzNo);
                }
                // A direct camera channel returns before StopTimer, so any repeat already running
                // for another channel keeps going.
                return;
            }

            //四画面通信モードの場合カメラへPTZを送信しない
            if (this.CheckFourStreamMode(chNo))
            {
                // Four stream channels return before StopTimer as well, leaving any current repeat
                // running.
                return;
            }

            // Stops the previous repeat before _args and _cgiName are replaced, so an old timer
            // never posts the new request and two timers never run at once.
            StopTimer();

            // CGIに対してポスト
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // The AREA suffix is added only for 1 through 4. For example, chNo 5 with fourPtzNo 3
            // gives "5&AREA=3", while fourPtzNo 0 gives just "5".
            if (1 <= fourPtzNo && fourPtzNo <= 4)
            {
                _args[0] += "&AREA=" + fourPtzNo.ToString();
            }

            // Set before TimerStart, because TimerStart and every ZoomClock tick read this field.
            _cgiName = "Zoom_Wide_Cgi";
            this.TimerStart();
        }

        /// <summary>
        /// カメラをTeleする
        /// </summary>
        /// <param name="chNo">対象カメラのチャンネル番号</param>
        /// <param name="fourPtzNo">四分割表示の場合の絞込みエリアNo</param>
        public virtual void Tele(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraZoomComponent.Tele()");

            ICommand command;
            //カメラとの直通通信をチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraZoom)command).Tele(chNo, fourPtzNo);
                }
                // Direct camera channels skip the timer path completely.
                return;
            }

            //四画面通信モードの場合カメラへPTZを送信しない
            if (this.CheckFourStreamMode(chNo))
            {
                return;
            }

            // Any running Wide or Tele repeat ends here; a change of direction replaces the repeat
            // and does not add a second one.
            StopTimer();

            // CGIに対してポスト
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            if (1 <= fourPtzNo && fourPtzNo <= 4)
            {
                _args[0] += "&AREA=" + fourPtzNo.ToString();
            }

            // Tele differs from Wide only in this CGI name; the argument format is the same.
            _cgiName = "Zoom_Tele_Cgi";
            this.TimerStart();
        }

        /// <summary>
        /// カメラの動作終了をする
        /// </summary>
        /// <param name="chNo">対象カメラのチャンネル番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraZoomComponent.End()");

            ICommand command;
            //カメラとの直通通信をチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraZoom)command).End(chNo);
                }
                // A direct camera's End is forwarded, and the local timer is left as it is.
                return;
            }

            // With no active repeat there is nothing to stop, and End sends no CGI of its own.
            // Stopping the repeat is its whole effect.
            if (_timer == null)
            {
                return;
            }
            this.StopTimer();
            return;
        }

        /// <summary>
        /// カメラの状態をWIDE100％に戻す
        /// </summary>
        /// <param name="chNo">対象カメラのチャンネル番号</param> 
        /// <param name="fourPtzNo">四分割表示の場合の絞込みエリアNo</param>
        public virtual void Reset(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraZoomComponent.Reset()");

            ICommand command;
            //カメラとの直通通信をチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraZoom)command).Reset(chNo, fourPtzNo);
                }
                // Reset is handed to the direct camera, and no local timer is touched.
                return;
            }

            //四画面通信モードの場合カメラへPTZを送信しない
            if (this.CheckFourStreamMode(chNo))
            {
                // Four stream channels get no reset post either.
                return;
            }

            // Stops any Wide or Tele repeat so it cannot undo the reset on its next tick.
            StopTimer();
            // CGIにポスト
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            if (1 <= fourPtzNo && fourPtzNo <= 4)
            {
                // Reset takes the same optional AREA suffix, limited to 1 through 4, as Wide and
                // Tele.
                _args[0] += "&AREA=" + fourPtzNo.ToString();
            }

            // Reset is a single post and starts no timer; it also overwrites _args, which is safe
            // because the timer was stopped above.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                _equipment.HttpPort,
                                                _equipment.UserName,
                                                _equipment.Password,
                                                _equipment.ProxySetting,
                                                _equipment.ProxyName,
                                                _equipment.ProxyPort,
                                                _equipment.HealthCheckResult,
                                                "Zoom_Reset_Cgi",
                                                _equipment.Uid,
                                                _args,
                                                _equipment.SslFlag,
                                                _equipment.Authentication,
                                                out _error);
        }

        /// <summary>
        /// カメラズームインターバル用タイマー開始
        /// </summary>
        private void TimerStart()
        {
            // Callers have already stopped the previous timer, set _args and set _cgiName before
            // calling this.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraZoomComponent.TimerStart() cgi=" + _cgiName);

            // 最初にやる
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                               _equipment.HttpPort,
                                               _equipment.UserName,
                                               _equipment.Password,
                                               _equipment.ProxySetting,
                                               _equipment.ProxyName,
                                               _equipment.ProxyPort,
                                               _equipment.HealthCheckResult,
                                               _cgiName,
                                               _equipment.Uid,
                                               _args,
                                               _equipment.SslFlag,
                                               _equipment.Authentication,
                                               out _error);
            // A new timer is created for each start; the one it replaces was already disposed by
            // StopTimer in the caller.
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(this.ZoomClock);     //実行するメソッドを指定
            _timer.Interval = _interval;     // 何msごとに実行するのか
            // With AutoReset false, Elapsed fires once per arming. ZoomClock re-arms only after
            // its post returns, so posts never overlap and the gap is measured from the end of
            // each post.
            _timer.AutoReset = false;    //trueだと繰り返しで実行してくれるっぽい？
            // Arms the first tick, _interval ms (1000 by default) after the immediate post above.
            _timer.Enabled = true;          //タイマーを有効にする
        }

        /// <summary>
        /// カメラズームインターバルのタイマーイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">タイマーイベント引数</param>
        private void ZoomClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Uses the same lock as StopTimer. A tick that arrives after StopTimer has set _timer
            // to null therefore posts nothing and does not re-arm.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraZoomComponent.ZoomClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                        _equipment.HttpPort,
                                                        _equipment.UserName,
                                                        _equipment.Password,
                                                        _equipment.ProxySetting,
                                                        _equipment.ProxyName,
                                                        _equipment.ProxyPort,
                                                        _equipment.HealthCheckResult,
                                                        _cgiName,
                                                        _equipment.Uid,
                                                        _args,
                                                        _equipment.SslFlag,
                                                        _equipment.Authentication,
                                                        out _error);
                    // Re-arms for one more tick; the repeat continues until StopTimer sets _timer
                    // to null.
                    _timer.Enabled = true;
                }
            }
        }


        /// <summary>
        /// カメラとの直通通信かどうかをチェック
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">カメラの直通通信コマンド</param>
        /// <returns>true直通通信/false機器へ通信</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            // An empty list or a channel with no match returns false, and the caller continues
            // with its own checks.
            bool bDirectCamera = false;
            command = null;
            foreach (CameraModel cameraModel in _cameraModels)
            {
                // The first camera on chNo whose GetTarget is 2 is chosen; cameras on the channel
                // with other values are passed over.
                if (cameraModel.ChannelId == chNo && cameraModel.GetTarget == 2)
                {
                    // The command is looked up by that camera's id under "CameraZoom". Callers
                    // cast it to ICameraZoom.
                    CommandInfo cmd = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME);
                    command = cmd.Command;
                    bDirectCamera = true;
                    break;
                }
            }
            // true means the caller must not touch the timer or post CGIs.
            return bDirectCamera;
        }

        /// <summary>
        /// 四画面通信モードの場合ズーム制御を行わない
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <returns>true制限/false制限なし</returns>
        private bool CheckFourStreamMode(int chNo)
        {
            // Stays false when no camera matches chNo, so zoom is allowed for unknown channels.
            bool bLimit = false;
            foreach (CameraModel cameraModel in _cameraModels)
            {
                // Only the first camera on the channel is checked, and both branches break. For
                // example, with (channel 2, FourStreamMode 0) listed before (channel 2,
                // FourStreamMode 1), channel 2 is not limited.
                if (cameraModel.ChannelId == chNo)
                {
                    if (cameraModel.FourStreamMode == 1)
                    {
                        //不可
                        bLimit = true;
                        break;
                    }
                    else
                    {
                        //可
                        bLimit = false;
                        break;
                    }
                }
            }
            // true blocks Wide, Tele and Reset; End does not call this check.
            return bLimit;
        }
        /// <summary>
        /// タイマーを停止する
        /// </summary>
        private void StopTimer()
        {
            // Shares the lock with ZoomClock so a tick cannot re-enable the timer between Dispose
            // and the null assignment.
            lock (this)
            {
                //カメラズームスレッドが動いていたら破棄
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}
