/*
 * Drives the pan and tilt of a camera on an ND400 device by posting named cgi commands through
 * ControlCgiSender, using the connection settings held by the Nd400Component. Start and each
 * direction method stop any running repeat, store a cgi name and its argument array in shared
 * fields, and call TimerStart. TimerStart posts once and arms a one-shot timer whose handler,
 * PanTiltClock, reposts the same command and re-arms itself every _interval milliseconds. End and
 * PtPadEnd stop that repeat and post a closing command, but only while a timer exists. ScreenPt
 * instead posts a start command, blocks for a wait derived from the coordinates, and posts the end
 * command. StopTimer and PanTiltClock share a lock on the instance, so a tick that arrives after
 * StopTimer sees a null timer and returns without posting.
 */
using System;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// ICameraPanTiltインターフェースのND400用クラス
    /// </summary>
    public class CameraPanTiltComponentHd600 : ICameraPanTilt, ICommand
    {
        /// <summary>ND400機器情報</summary>
        private Nd400Component _equipment;
        /// <summary>cgiパラメータ</summary>
        private string[] _args;
        /// <summary>コマンド名</summary>
        private const string COMMAND_NAME = "CameraPanTilt";
        /// <summary>機器通信結果</summary>
        private int _error;
        /// <summary>cgi送信間隔[ms]</summary>
        private int _interval = 1000;
        /// <summary>カメラ制御タイミング</summary>
        private System.Timers.Timer _timer = null;
        /// <summary>通信cgi名</summary>
        private string _cgiName = "Pt_End_Cgi";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraPanTiltComponentHd600(IEquipment equipment)
        {
            // The cast needs an Nd400Component and throws InvalidCastException for any other
            // IEquipment. Every post in this class reads its host, port, credentials, proxy, SSL
            // and authentication settings from this object.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.CameraPanTiltComponentHd600()");
            _equipment = (Nd400Component)equipment;
        }

        /// <summary>
        /// cgi開始
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="coordinatesX">X座標</param>
        /// <param name="coordinatesY">Y座標</param>
        /// <param name="fourPtzNo"></param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            // Start sends Pt_Pad_Cgi with the channel and both converted coordinates, then repeats
            // it roughly every _interval ms until End, PtPadEnd, ScreenPt or another move stops
            // it. Stopping the old timer first keeps two repeat timers from posting different
            // commands at once.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.Start()");

            // タイマー停止
            StopTimer();

            // _args and _timer are per instance, so starting a move on one instance leaves the
            // repeat of any other instance alone.
            _args = new string[3];

            // Convert.ToString(int) formats with the current culture, the same as the
            // ToString(CultureInfo.CurrentCulture) calls in the direction methods.
            _args[0] = Convert.ToString(chNo);
            // Example: coordinatesX 10 becomes 16 - 10 = 6, while coordinatesX 40 becomes -24 and
            // is clamped to -16.
            _args[1] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
            // Tilt uses the same conversion as pan, so both axes are inverted around 16 and kept
            // within -16..16.
            _args[2] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

            // TimerStart and every later tick post this name together with the three-element _args
            // built above.
            _cgiName = "Pt_Pad_Cgi";

            // The first post happens inside TimerStart, so the camera receives the command without
            // waiting a full interval.
            TimerStart();
        }

        /// <summary>
        /// カメラをチルトダウンさせます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            // Down sends only the channel number, and the direction is carried by the cgi name
            // alone. LeftDown, RightDown, Right, Up, LeftUp and RightUp follow the same steps with
            // a different name.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.Down()");

            // タイマー停止
            StopTimer();

            // A new one-element array replaces any earlier _args, such as Start's three-element
            // one, so ticks from now on send only the channel.
            _args = new string[1];

            // The channel is the sole argument, so the move does not depend on any coordinates.
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // Pt_Down_Cgi stays the repeated command until StopTimer runs, called from End,
            // PtPadEnd, ScreenPt or another move method.
            _cgiName = "Pt_Down_Cgi";

            // TimerStart posts Pt_Down_Cgi at once and then repeats it on each tick.
            TimerStart();
        }

        /// <summary>
        /// カメラをパンレフトさせます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            // Same sequence as Down, with Pt_Left_Cgi as the repeated command.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.Left()");

            // タイマー停止
            StopTimer();

            _args = new string[1];

            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // While this name is stored, every tick posts Pt_Left_Cgi with the channel number.
            _cgiName = "Pt_Left_Cgi";

            TimerStart();
        }

        /// <summary>
        /// カメラを左下に移動させます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            // Same sequence as Down, with Pt_Ld_Cgi as the repeated command.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.LeftDown()");

            // タイマー停止
            StopTimer();

            _args = new string[1];

            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            _cgiName = "Pt_Ld_Cgi";

            TimerStart();
        }

        /// <summary>
        /// カメラを右下に移動させます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            // Same sequence as Down, with Pt_Rd_Cgi as the repeated command.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.RightDown()");

            // タイマー停止
            StopTimer();

            _args = new string[1];

            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            _cgiName = "Pt_Rd_Cgi";

            TimerStart();
        }

        /// <summary>
        /// カメラをパンライトさせます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            // Same sequence as Down, with Pt_Right_Cgi as the repeated command.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.Right()");

            // タイマー停止
            StopTimer();

            _args = new string[1];

            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            _cgiName = "Pt_Right_Cgi";

            TimerStart();
        }

        /// <summary>
        /// カメラをチルトアップさせます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            // Same sequence as Down, with Pt_Up_Cgi as the repeated command.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.Up()");

            // タイマー停止
            StopTimer();

            _args = new string[1];

            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            _cgiName = "Pt_Up_Cgi";

            TimerStart();
        }

        /// <summary>
        /// カメラを左上に移動させます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            // Same sequence as Down, with Pt_Lu_Cgi as the repeated command.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.LeftUp()");

            // タイマー停止
            StopTimer();

            _args = new string[1];

            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            _cgiName = "Pt_Lu_Cgi";

            TimerStart();
        }

        /// <summary>
        /// カメラを右上に移動させます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            // Same sequence as Down, with Pt_Ru_Cgi as the repeated command.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.RightUp()");

            // タイマー停止
            StopTimer();

            _args = new string[1];

            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            _cgiName = "Pt_Ru_Cgi";

            TimerStart();
        }

        /// <summary>
        /// カメラを停止させます。
        /// パンチルトコントロールを停止させたい時に使います。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void End(int chNo)
        {
            // End acts only while a repeat timer exists. After ScreenPt, which never creates one,
            // or after an earlier End or PtPadEnd, it returns without posting.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.End()");

            if (null == _timer)
                return;

            // タイマー停止
            StopTimer();

            // The stop command carries only the channel number and is posted once, not repeated.
            // Its error value overwrites _error.
            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // 機器へのパラメータ送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Pt_End_Cgi",
                                              _equipment.Uid,
                                              args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out _error);
        }

        /// <summary>
        /// カメラを停止させます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public void PtPadEnd(int chNo)
        {
            // PtPadEnd stops the repeat the same way End does. It then posts Pt_Pad_Cgi once with
            // both coordinates 0, not Pt_End_Cgi, and it does nothing when no timer is running.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.PtPadEnd()");

            if (null == _timer)
                return;

            // タイマー停止
            StopTimer();

            string[] args = new string[3];
            args[0] = Convert.ToString(chNo);
            // The zeros are sent as they are, without Change16Param. Start would send the same 0
            // for an input coordinate of 16, since 16 - 16 = 0.
            args[1] = Convert.ToString(0);
            args[2] = Convert.ToString(0);

            // 機器へのパラメータ送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Pt_Pad_Cgi",
                                              _equipment.Uid,
                                              args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out _error);
        }

        /// <summary>
        /// 画面クリックによるパン・チルト・ズームを開始させたい時に使います。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="coordinatesX">X座標</param>
        /// <param name="coordinatesY">Y座標</param>
        /// <param name="coordinatesX_org">移動前X座標</param>
        /// <param name="coordinatesY_org">移動前Y座標</param>
        /// <param name="fourPtzNo"></param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            // ScreenPt runs on the caller's thread and blocks it for 200 to 1000 ms between the
            // start and end posts. It stops any running repeat first, so no tick posts in between.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.ScreenPt()");

            // タイマー停止
            StopTimer();

            string[] args = new string[3];
            args[0] = Convert.ToString(chNo);
            // Unlike Start, the coordinates go out unconverted, and only CalculateEndWaitTime
            // reads them relative to 16.
            args[1] = coordinatesX.ToString(CultureInfo.CurrentCulture);
            args[2] = coordinatesY.ToString(CultureInfo.CurrentCulture);

            // 開始の命令を送る
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Pt_Start_Cgi",
                                              _equipment.Uid,
                                              args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out _error);

            // CGIで↑が到達するの待ちます  
            System.Threading.Thread.Sleep(CalculateEndWaitTime(coordinatesX, coordinatesY));

            // The end command gets its own one-element array. It is sent whatever the start post
            // left in _error.
            string[] argsEnd = new string[1];
            argsEnd[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // パン・チルト・ズームを終了させる
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Pt_End_Cgi",
                                              _equipment.Uid,
                                              argsEnd,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out _error);
        }
        

        /// <summary>
        /// ドラッグズーム
        /// </summary>
        /// <param name="chNo">chNo</param>
        /// <param name="sx">sx</param>
        /// <param name="sy">sy</param>
        /// <param name="ex">ex</param>
        /// <param name="ey">ey</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
        }

        /// <summary>
        /// カメラ制御タイマースタート
        /// </summary>
        private void TimerStart()
        {
            // TimerStart expects _cgiName and _args to be set and any earlier timer stopped. It
            // posts once, then creates a new timer and replaces the _timer reference.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.TimerStart()");

            // 機器へのパラメータ送信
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

            // 送出周期用タイマー
            _timer = new System.Timers.Timer();
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so PanTiltClock does not
            // run on the caller's thread.
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(PanTiltClock);
            _timer.Interval = _interval;
            // With AutoReset false the timer fires once. PanTiltClock re-arms it after each post,
            // so the next interval is counted from the end of the post and posts from one timer do
            // not overlap.
            _timer.AutoReset = false;
            // Enabling starts the first interval: with _interval at 1000, the first repeat comes
            // about one second after the immediate post.
            _timer.Enabled = true;
        }

        /// <summary>
        /// カメラ制御自動送信
        /// </summary>
        /// <param name="sender">object ソースイベント</param>
        /// <param name="e">ElapsedEventArgs イベントデータ</param>
        private void PanTiltClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // This is the same lock StopTimer takes, so a tick and a stop cannot interleave.
            lock (this)
            {
                // A tick already queued when StopTimer disposed the timer finds _timer null here
                // and returns without posting or re-arming.
                if (null == _timer)
                    return;

                // 機器へのパラメータ送信
                APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponentHd600.PanTiltClock() cgi=" + _cgiName);
                // Each tick resends the cgi name and _args array stored by the last move method.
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

                // Re-arming after the post, still inside the lock, keeps the repeat going until
                // StopTimer clears _timer.
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// NDの座標値を16系の値に変換します。
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            // Pan and tilt share one conversion, so a change to Change16Param affects both axes.
            return Change16Param(coordinates);
        }

        /// <summary>
        /// NDの座標値を16系の値に変換します。
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            // The tilt value gets exactly the same inversion and clamping as the pan value.
            return Change16Param(coordinates);
        }

        /// <summary>
        /// 16系の値に変換します。上下逆になります。
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int Change16Param(int coordinates)
        {
            // Subtracting from 16 inverts the value around 16: input 0 gives 16, 16 gives 0 and 24
            // gives -8. Results outside -16..16 are clamped, so 40 gives -16 and -5 gives 16.
            double dizitaltilt = 16 - coordinates;
            // +は上 -下なので反転させます。
            if (dizitaltilt >= 16)
            {
                dizitaltilt = 16;
            }
            else if (dizitaltilt <= -16)
            {
                dizitaltilt = -16;
            }
            // The double only ever holds whole numbers from 16 - coordinates or the clamp values,
            // so the cast back to int loses nothing.
            return (int)dizitaltilt;
        }

        /// <summary>
        /// カメラ制御タイマー停止
        /// </summary>
        private void StopTimer()
        {
            // The lock matches PanTiltClock's, so a tick cannot post between the Dispose and the
            // null assignment.
            lock (this)
            {
                if (null != _timer)
                {
                    _timer.Dispose();
                    // End, PtPadEnd and PanTiltClock test for this null to know that no repeat is
                    // running.
                    _timer = null;
                }
            }
        }

        /// <summary>
        /// CGIの到達を待つための待ち時間を計算します。
        /// </summary>
        /// <param name="coordinatesX">X座標</param>
        /// <param name="coordinatesY">Y座標</param>
        /// <returns>待ち時間</returns>
        private int CalculateEndWaitTime(int coordinatesX, int coordinatesY)
        {
            // The distance of each coordinate from 16 measures the size of the move, and 16 itself
            // counts as no move.
            int diffX = System.Math.Abs(16 - coordinatesX);
            int diffY = System.Math.Abs(16 - coordinatesY);
            // The larger of the two distances sets the wait at 1000 - 50 × distance ms, with a
            // floor of 200 for a distance of 16 or more. Example: x 20 and y 10 give diffX 4 and
            // diffY 6; the chain checks from 16 downward, so 6 matches first and the wait is 700
            // ms.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CalculateEndWaitTime() diffX=" + diffX.ToString() + ", diffY=" + diffY.ToString());

            // 減算値=0(移動しない)、減算値=16(最大移動量)
            // ※ 移動量が大の場合は、移動量により待ち時間を短くします。
            if (diffX >= 16 || diffY >= 16)
                return 200;
            else if (diffX == 15 || diffY == 15)
                return 250;
            else if (diffX == 14 || diffY == 14)
                return 300;
            else if (diffX == 13 || diffY == 13)
                return 350;
            else if (diffX == 12 || diffY == 12)
                return 400;
            else if (diffX == 11 || diffY == 11)
                return 450;
            else if (diffX == 10 || diffY == 10)
                return 500;
            else if (diffX == 9 || diffY == 9)
                return 550;
            else if (diffX == 8 || diffY == 8)
                return 600;
            else if (diffX == 7 || diffY == 7)
                return 650;
            else if (diffX == 6 || diffY == 6)
                return 700;
            else if (diffX == 5 || diffY == 5)
                return 750;
            else if (diffX == 4 || diffY == 4)
                return 800;
            else if (diffX == 3 || diffY == 3)
                return 850;
            else if (diffX == 2 || diffY == 2)
                return 900;
            else if (diffX == 1 || diffY == 1)
                return 950;
            else return 1000;
        }

        #region ASR500用
        /// <summary>
        /// PTZ操作の準備を要求します．
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
            // 処理なし
        }

        /// <summary>
        /// PTZ操作の切断を要求します．
        /// </summary>
        public virtual void Asr500PanTiltStandbyEnd()
        {
            // 処理なし
        }

        /// <summary>
        /// Asr500PanTiltStandbyにて得られたソケットが,まだ有効かどうかを判断します．
        /// </summary>
        /// <returns>有効かどうか(有効な場合はtrue,無効な場合はfalse)</returns>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            return false;
        }

        /// <summary>
        /// ASR-500用のカメラ制御直接指定命令を開始させます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="pan">PAN X座標</param>
        /// <param name="tilt">TILT Y座標</param>
        /// <param name="zoom">ZOOM Z座標</param>
        /// <param name="direct">CgiBin操作モード(CgiBinDirect/CgiBinPlus/CgiBindPlus)</param>
        /// <param name="fourPtzNo"></param>
        public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
        }

        /// <summary>
        /// (ASR-500用...)直接制御モード時のプリセット登録要求をSLの実行ファイルメモリに登録します
        /// </summary>
        /// <param name="chNo">チャンネル番号 (0〜1023)</param>
        /// <param name="presetNo">プリセット番号 (0〜255)</param>
        /// <param name="presetName">ASDBに格納するプリセット名</param>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
        }
        /// <summary>
        /// (ASR-500用...)直接制御モード時のプリセット登録要求をSL上の設定値へ反映要求 (SL→機器送信)を行います
        /// </summary>
        /// <param name="chNo">チャンネル番号 (0〜1023)</param>
        /// <param name="presetNo">プリセット番号 (0〜255)</param>
        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
        }
        /// <summary>
        /// (ASR-500用...)直接制御モード時のプリセット削除要求をSL上の設定値に反映要求 (SL→機器送信)を行います
        /// </summary>
        /// <param name="chNo">チャンネル番号 (0〜1023)</param>
        /// <param name="presetNo">プリセット番号 (0〜255)</param>
        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
        }
        #endregion
    }
}
