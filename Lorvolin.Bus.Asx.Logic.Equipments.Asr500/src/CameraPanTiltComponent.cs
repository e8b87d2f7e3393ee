/*
 * Drives the pan, tilt and zoom of the cameras on one Asr500 unit by sending direction codes
 * through a single EvVideo session that is opened with the unit's host, HTTP port, user name and
 * decoded password. The movement entry points are Start, ASR500DirectStart, the eight direction
 * methods, End, PtPadEnd, ScreenPt and DragAndZoom. Each first asks CheckDirectCamera whether the
 * channel belongs to a camera with GetTarget 2; all of them except ASR500DirectStart then hand the
 * call to that camera's own CameraPanTilt command, and all of them return. For other channels the
 * start methods store direction, speed, channel and the pan-tilt and zoom flags in instance
 * fields, and TimerStart turns those fields into one or two PanTilt calls and an optional zoom
 * code. PanTilt, Zoom, TimerStart and the preset requests open the session lazily on first use and
 * share it until Asr500PanTiltStandbyEnd closes it.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System;
using System.Collections.ObjectModel;
using System.Timers;
using CALRIVEX.Lib.EvApi;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// Asr500固有のClass
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        #region 定数/列挙定義

        #region 定数定義
        /// <summary>
        /// タイマークラス
        /// </summary>
        private static System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// ワンショット雲台速度
        /// </summary>
        private const int ONE_SHOT_SPEED = 100;
        /// <summary>
        /// コマンド名
        /// </summary>
        private const string COMMAND_NAME = "CameraPanTilt";

        #endregion

        #region 列挙定義
        /// <summary>
        /// 雲台の移動方向
        /// </summary>
        private enum PTType : int
        {
            /// <summary>
            /// 停止
            /// </summary>
            Stop = 0,
            /// <summary>
            /// 左
            /// </summary>
            Left = 1,
            /// <summary>
            /// 右
            /// </summary>
            Right = 2,
            /// <summary>
            /// 下
            /// </summary>
            Down = 3,
            /// <summary>
            /// 上
            /// </summary>
            Up = 4,
            /// <summary>
            /// 左上
            /// </summary>
            LeftUp = 5,
            /// <summary>
            /// 左下
            /// </summary>
            LeftDown = 6,
            /// <summary>
            /// 右上
            /// </summary>
            RightUp = 7,
            /// <summary>
            /// 右下
            /// </summary>
            RightDown = 8,
        }

        /// <summary>
        /// ズームの移動方向
        /// </summary>
        private enum ZoomType : int
        {
            /// <summary>
            /// 停止
            /// </summary>
            Stop = 0,
            /// <summary>
            /// 広角
            /// </summary>
            Wide = 1,
            /// <summary>
            /// 望遠
            /// </summary>
            Tele = 2,
        }
        #endregion

        #endregion

        #region フィールド
        /// <summary>
        /// HTTP指令名 雲台移動
        /// </summary>
        private string _cgiName = "Pt_End_Cgi";
        /// <summary>
        /// ズームフラグ
        /// </summary>
        private bool _IsZoom = false;
        /// <summary>
        /// パン、ティルトフラグ
        /// </summary>
        private bool _IsPanTilt = false;
        /// <summary>
        /// ズーム方向(TimeOut用)
        /// </summary>
        private int _zdir = (int)ZoomType.Stop;
        /// <summary>
        /// 雲台方向(TimeOut用)
        /// </summary>
        private int _dir = (int)PTType.Stop;
        /// <summary>
        /// チャンネル番号
        /// </summary>
        private uint _chNo = 0;
        /// <summary>
        /// 雲台速度
        /// </summary>
        private int _speed = 0;
        /// <summary>
        /// Asr500固有クラス
        /// </summary>
        private Asr500Component _equipment;
        /// <summary>
        /// Bonanza専用APIクラス
        /// </summary>
        private Common.EvVideo _evAPI = null;
        /// <summary>
        /// サーバー接続有無
        /// </summary>
        private bool _Standby = false;

        /// <summary>
        /// カメラ情報
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// カメラ雲台制御コンポーネントクラスのコンストラクタ
        /// </summary>
        /// <param name="equipment">機器オブジェクト</param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.CameraPanTiltComponent()");

            // Asr500固有クラス情報生成
            this._equipment = (Asr500Component)equipment;

            // カメラ情報
            ASDBRemoteObjectWrapper.GetCameraList(this._equipment.EquipmentId, ref this._cameraModels);
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// パン、チルト操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="coordinatesX">座標X</param>
        /// <param name="coordinatesY">座標Y</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY,int fourPtzNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Start()");

            // A camera on this channel with GetTarget 2 takes the whole request. CheckDirectCamera
            // reports a match even when the looked-up command is null; nothing is then forwarded,
            // and the return below still skips all local handling.
            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).Start(chNo, coordinatesX, coordinatesY, fourPtzNo);
                }
                return;
            }

            // (16,16) is the pad origin, because 16 is subtracted from both coordinates below, so
            // this point has no offset and no direction. Returning here before StopTimer leaves
            // any motion already started untouched.
            if (coordinatesX == 16 && coordinatesY == 16 )
            {
                //操作終了時は処理を行わない
                return;
            }

            //タイマーが動いている場合、一旦停止する
            this.StopTimer();

            int pt = 0;

            // Offsets from the pad centre, with y growing toward Down: coordinates (16,26) give
            // x=0 and y=10, Atan2 returns 90 degrees, and that falls in the Down band.
            int x = coordinatesX - 16;
            int y = coordinatesY - 16;
            // Atan2 returns -180..180 degrees, and adding 360 modulo 360 moves the result into
            // 0..360. The angle 0 is measured toward +x, so (x=10,y=0) gives 0 and falls in the
            // Right band. The bands are each 45 degrees wide and centred every 45 degrees.
            // Truncating to an integer puts band edges such as 22 or 68 on the inclusive side of
            // the straight directions.
            pt = (int)((Math.Atan2(y, x) * (180 / Math.PI) + 360) % 360);
            // Every integer from 0 to 359 lands in exactly one branch, so _dir is always
            // reassigned here. Atan2(0,0) cannot occur because the centre point has already
            // returned.
            if (pt <= 22 || pt >= 338)
            {
                this._dir = (int)PTType.Right;
            }
            else if (22 < pt && pt < 68)
            {
                // Example: coordinates (26,26) give x=10 and y=10, an angle of 45 degrees, and
                // RightDown.
                this._dir = (int)PTType.RightDown;
            }
            else if (68 <= pt && pt <= 112)
            {
                this._dir = (int)PTType.Down;
            }
            else if (112 < pt && pt < 158)
            {
                this._dir = (int)PTType.LeftDown;
            }
            else if (158 <= pt && pt <= 202)
            {
                this._dir = (int)PTType.Left;
            }
            else if (202 < pt && pt < 248)
            {
                // Example: coordinates (6,6) give x=-10 and y=-10; Atan2 returns -135, adding 360
                // gives 225, and 225 falls in LeftUp.
                this._dir = (int)PTType.LeftUp;
            }
            else if (248 <= pt && pt <= 292)
            {
                // Negative y maps to Up: coordinates (16,6) give -90, which becomes 270 after
                // adding 360.
                this._dir = (int)PTType.Up;
            }
            else if (292 < pt && pt < 338)
            {
                this._dir = (int)PTType.RightUp;
            }

            //点からの距離を求める
            double length = Math.Sqrt(x * x + y * y);
            //倍率を調整する
            this._speed = (int)length * 6;
            // The cast truncates length before the multiply, so the speed moves in steps of 6. An
            // offset of (10,0) gives length 10 and speed 60, and (3,4) gives 5 and 30. Distance is
            // not clamped, so larger offsets give proportionally larger speeds.
            this._chNo = (uint)chNo;
            // TimerStart sends a pan-tilt command only when this flag is true. _IsZoom is not
            // touched here, so a zoom left on by an earlier ASR500DirectStart is sent again by
            // TimerStart.
            this._IsPanTilt = true;

            // タイマーを開始する。
            this.TimerStart();
        }

        /// <summary>
        /// ダイレクト操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="pan">パン値</param>
        /// <param name="tilt">チルト値</param>
        /// <param name="zoom">ズーム値</param>
        /// <param name="direct">方向</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.ASR500DirectStart()");

            // Unlike the other entry points, a camera with GetTarget 2 is not forwarded here. The
            // method returns whether or not a command was found.
            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                return ;
            }

            //タイマーが動いている場合、一旦停止する
            this.StopTimer();

            //方向のコード
            if (0 <= pan && tilt == 0)
            {
                // Direction comes only from the signs of pan and tilt, and the branches are tested
                // in order. This first branch also catches pan 0 with tilt 0, which sets Right,
                // but that value is never sent because _IsPanTilt becomes false below.
                this._dir = (int)PTType.Right;
            }
            else if (0 < pan && 0 < tilt)
            {
                this._dir = (int)PTType.RightDown;
            }
            else if (pan == 0 && 0 <= tilt)
            {
                // Positive tilt means Down and negative tilt means Up, matching the y axis used by
                // Start.
                this._dir = (int)PTType.Down;
            }
            else if (0 > pan && 0 < tilt)
            {
                this._dir = (int)PTType.LeftDown;
            }
            else if (0 > pan && tilt == 0)
            {
                this._dir = (int)PTType.Left;
            }
            else if (0 > pan && 0 > tilt)
            {
                this._dir = (int)PTType.LeftUp;
            }
            else if (pan == 0 && 0 > tilt)
            {
                this._dir = (int)PTType.Up;
            }
            else if (0 < pan && 0 > tilt)
            {
                this._dir = (int)PTType.RightUp;
            }
            // Speed scales the vector length by 100/64 and truncates. A deflection of 64 on one
            // axis gives 100, the same as ONE_SHOT_SPEED. Pan 32 with tilt 24 gives length 40,
            // then 4000/64 = 62.5, which truncates to 62. Values are not clamped, so pan 128 gives
            // 200.
            this._speed = (int)(Math.Sqrt(pan * pan + tilt * tilt) * 100 / 64);
            this._chNo = (uint)chNo;
            // With no pan or tilt deflection, TimerStart skips the pan-tilt switch but can still
            // send a zoom-only command.
            if (pan == 0 && tilt == 0)
            {
                this._IsPanTilt = false;
            }
            else
            {
                this._IsPanTilt = true;
            }

            // Zoom 0 clears the flag. Any other value sets _zdir, which keeps its last value until
            // the next non-zero zoom.
            if (zoom == 0)
            {
                this._IsZoom = false;
            }
            else
            {
                this._IsZoom = true;
                // Positive zoom selects Tele and negative zoom selects Wide; TimerStart sends
                // these as the device codes 6 and 5.
                this._zdir = zoom > 0 ? (int)ZoomType.Tele : (int)ZoomType.Wide;
            }

            // タイマーを開始する。
            this.TimerStart();
        }

        /// <summary>
        /// 下操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public virtual  void Down(int chNo, int fourPtzNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Down()");

            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).Down(chNo, fourPtzNo);
                }
                return;
            }

            //タイマーが動いている場合、一旦停止する
            this.StopTimer();

            // The fixed-direction methods all follow one order: stop the timer, store the
            // direction, the channel and the fixed speed 100, set _IsPanTilt, then let TimerStart
            // send the command. For Down, TimerStart makes a single PanTilt call with the Down
            // code.
            this._dir = (int)PTType.Down;
            this._chNo = (uint)chNo;
            this._speed = ONE_SHOT_SPEED;
            this._IsPanTilt = true;

            // タイマーを開始する。
            this.TimerStart();
        }
        /// <summary>
        /// 左操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public virtual  void Left(int chNo, int fourPtzNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Left()");

            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).Left(chNo,fourPtzNo);
                }
                return;
            }

            //タイマーが動いている場合、一旦停止する
            this.StopTimer();

            // TimerStart sends a single PanTilt call with the Left code at speed 100.
            this._dir = (int)PTType.Left;
            this._chNo = (uint)chNo;
            this._speed = ONE_SHOT_SPEED;
            this._IsPanTilt = true;

            // タイマーを開始する。
            this.TimerStart();
        }

        /// <summary>
        /// 左下操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public virtual  void LeftDown(int chNo, int fourPtzNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.LeftDown()");

            ICommand cameraPantiltComponent;
            // Each fixed-direction method forwards to the same-named method of the matched
            // camera's component, passing chNo and fourPtzNo unchanged.
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent)) 
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).LeftDown(chNo,fourPtzNo);
                }
                return;
            }

            //タイマーが動いている場合、一旦停止する
            this.StopTimer();

            // Diagonals are not sent as their own code: TimerStart issues Left and then Down as
            // two PanTilt calls, each at speed 100.
            this._dir = (int)PTType.LeftDown;
            this._chNo = (uint)chNo;
            this._speed = ONE_SHOT_SPEED;
            this._IsPanTilt = true;

            // タイマーを開始する。
            this.TimerStart();
        }

        /// <summary>
        /// 右下操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public virtual  void RightDown(int chNo, int fourPtzNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.RightDown()");

            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).RightDown(chNo,fourPtzNo);
                }
                return;
            }

            //タイマーが動いている場合、一旦停止する
            this.StopTimer();

            // TimerStart issues Right followed by Down for this diagonal.
            this._dir = (int)PTType.RightDown;
            this._chNo = (uint)chNo;
            this._speed = ONE_SHOT_SPEED;
            this._IsPanTilt = true;

            // タイマーを開始する。
            this.TimerStart();
        }
        /// <summary>
        /// 右操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public virtual  void Right(int chNo, int fourPtzNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Right()");

            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).Right(chNo, fourPtzNo);
                }
                return;
            }

            //タイマーが動いている場合、一旦停止する
            this.StopTimer();

            // TimerStart sends one PanTilt call with the Right code at speed 100.
            this._dir = (int)PTType.Right;
            this._chNo = (uint)chNo;
            this._speed = ONE_SHOT_SPEED;
            this._IsPanTilt = true;

            // タイマーを開始する。
            this.TimerStart();
        }
        /// <summary>
        /// 上操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public virtual  void Up(int chNo, int fourPtzNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Up()");

            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).Up(chNo, fourPtzNo);
                }
                return;
            }

            //タイマーが動いている場合、一旦停止する
            this.StopTimer();

            // TimerStart sends one PanTilt call with the Up code at speed 100.
            this._dir = (int)PTType.Up;
            this._chNo = (uint)chNo;
            this._speed = ONE_SHOT_SPEED;
            this._IsPanTilt = true;

            // タイマーを開始する。
            this.TimerStart();
        }

        /// <summary>
        /// 左上操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public virtual  void LeftUp(int chNo, int fourPtzNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.LeftUp()");

            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).LeftUp(chNo, fourPtzNo);
                }
                return;
            }

            //タイマーが動いている場合、一旦停止する
            this.StopTimer();

            // TimerStart issues Left followed by Up for this diagonal.
            this._dir = (int)PTType.LeftUp;
            this._chNo = (uint)chNo;
            this._speed = ONE_SHOT_SPEED;
            this._IsPanTilt = true;

            // タイマーを開始する。
            this.TimerStart();
        }
        /// <summary>
        /// 右上操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public virtual  void RightUp(int chNo, int fourPtzNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.RightUp()");

            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo,out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).RightUp(chNo, fourPtzNo);
                }
                return;
            }

            //タイマーが動いている場合、一旦停止する
            this.StopTimer();

            // TimerStart issues Right followed by Up for this diagonal.
            this._dir = (int)PTType.RightUp;
            this._chNo = (uint)chNo;
            this._speed = ONE_SHOT_SPEED;
            this._IsPanTilt = true;

            // タイマーを開始する。
            this.TimerStart();
        }

        /// <summary>
        /// 雲台終了
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public virtual  void End(int chNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.End()");

            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).End(chNo);
                }
                return;
            }

            // The stop code 0 is sent straight through PanTilt, bypassing TimerStart, and it
            // carries whatever _speed the last start left. StopTimer is not called here.
            this._dir = (int)PTType.Stop;
            this._chNo = (uint)chNo;

            //雲台停止
            this.PanTilt(this._chNo, this._dir);

            //ズームを使用していた場合は、ズーム停止
            if (this._IsZoom)
            {
                // The zoom stop is sent only if the last ASR500DirectStart turned zoom on. _IsZoom
                // itself stays true afterwards, so a later End sends the zoom stop again.
                this._zdir = (int)ZoomType.Stop;
                this._chNo = (uint)chNo;
                //ズーム停止
                this.Zoom(this._chNo, this._zdir);
            }
        }

        /// <summary>
        /// 雲台終了
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public void PtPadEnd(int chNo)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PtPadEnd()");

            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).PtPadEnd(chNo);
                }
                return;
            }

            // Unlike End, only the pan-tilt stop is sent, so a zoom started by ASR500DirectStart
            // keeps running.
            this._dir = (int)PTType.Stop;
            this._chNo = (uint)chNo;

            //雲台停止
            this.PanTilt(this._chNo, this._dir);
        }

        /// <summary>
        /// 画面中央指定
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="coordinatesX">クリック座標X</param>
        /// <param name="coordinatesY">クリック座標Y</param>
        /// <param name="coordinatesX_org">映っている部分の画面上での総座標X</param>
        /// <param name="coordinatesY_org">映っている部分の画面上での総座標Y</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            // Only a camera with GetTarget 2 acts on a screen-point request. For every other
            // channel the call returns without sending anything.
            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo, out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).ScreenPt(chNo, coordinatesX, coordinatesY, coordinatesX_org, coordinatesY_org, fourPtzNo);
                }
                return;
            }

            //使用しない
        }

        /// <summary>
        /// ドラッグアンドズーム
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="sx">開始座標X</param>
        /// <param name="sy">開始座標Y</param>
        /// <param name="ex">終了座標X</param>
        /// <param name="ey">終了座標Y</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            // As with ScreenPt, drag-and-zoom has an effect only through a matched camera's
            // component.
            ICommand cameraPantiltComponent;
            if (this.CheckDirectCamera(chNo,out cameraPantiltComponent))
            {
                //天候耐久カメラ
                if (cameraPantiltComponent != null)
                {
                    ((ICameraPanTilt)cameraPantiltComponent).DragAndZoom(chNo, sx, sy, ex, ey);
                }
                return;
            }

        }

        /// <summary>
        /// 雲台移動
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="dir">方向</param>
        public virtual  void PanTilt(uint chNo, int dir)
        {
            // Lazy connect: a new EvVideo receives the unit's host, HTTP port, user name and
            // decoded password, and _Standby is set only if svOpen succeeds. If svOpen fails,
            // nothing is sent, and the next call tries again with a fresh EvVideo.
            if (this._Standby == false)
            {
                this._evAPI = new Common.EvVideo();
                this._evAPI.IPAddr = this._equipment.HostName;                                //IpAddr
                this._evAPI.Port = (ushort)this._equipment.HttpPort;                          //Port
                this._evAPI.UserName = this._equipment.UserName;                              //名前
                this._evAPI.Password = FW.Common.SecureStringConverter.Decode(this._equipment.Password);                              //パス
                if (this._evAPI.svOpen() == true)
                {
                    this._Standby = true;
                    // On a fresh connection _chNo is overwritten with the channel passed in. When
                    // called from TimerStart or End, this is the value already stored.
                    this._chNo = chNo;
                }
            }

            if (this._Standby == true)
            {
                // EvVideo takes zero-based channels, so channel 1 is sent as 0. A non-zero return
                // is only logged at DEBUG and is not passed back to the caller.
                if (this._evAPI.PanTilt(chNo - 1, dir, this._speed) != 0)
                {
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PanTilt(" + dir + ")");
                }
            }
        }

        /// <summary>
        /// ズーム移動
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="dir">方向</param>
        public virtual  void Zoom(uint chNo, int dir)
        {
            // This is the same lazy connect as PanTilt. Both methods share _evAPI and _Standby, so
            // whichever runs first opens the single session that the other then reuses.
            if (this._Standby == false)
            {
                this._evAPI = new Common.EvVideo();
                this._evAPI.IPAddr = this._equipment.HostName;                                //IpAddr
                this._evAPI.Port = (ushort)this._equipment.HttpPort;                          //Port
                this._evAPI.UserName = this._equipment.UserName;                              //名前
                this._evAPI.Password = FW.Common.SecureStringConverter.Decode(this._equipment.Password);                              //パス
                if (this._evAPI.svOpen() == true)
                {
                    this._Standby = true;
                    this._chNo = chNo;
                }
            }

            if (this._Standby == true)
            {
                // dir is sent as given; End passes ZoomType.Stop, which is 0. TimerStart does not
                // use this method and sends the zoom codes 5 and 6 itself.
                if (this._evAPI.Zoom(chNo - 1, dir) != 0)
                {
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Zoom(" + dir + ")");
                }
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// タイマー開始処理
        /// </summary>
        private void TimerStart()
        {
            //処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.TimerStart()");

            // The diagonal cases send two PanTilt calls, horizontal first and then vertical, both
            // at the current _speed. Straight moves send one call.
            if (this._IsPanTilt == true)
            {
                //雲台移動を行う場合
                switch (this._dir)
                {
                    case (int)PTType.Up:
                        this.PanTilt(this._chNo, (int)PTType.Up);
                        break;
                    case (int)PTType.Down:
                        this.PanTilt(this._chNo, (int)PTType.Down);
                        break;
                    case (int)PTType.Left:
                        this.PanTilt(this._chNo, (int)PTType.Left);
                        break;
                    case (int)PTType.Right:
                        this.PanTilt(this._chNo, (int)PTType.Right);
                        break;
                    case (int)PTType.LeftUp:
                        this.PanTilt(this._chNo, (int)PTType.Left);
                        this.PanTilt(this._chNo, (int)PTType.Up);                        
                        break;
                    case (int)PTType.LeftDown:
                        this.PanTilt(this._chNo, (int)PTType.Left);
                        this.PanTilt(this._chNo, (int)PTType.Down);
                        break;
                    case (int)PTType.RightUp:
                        this.PanTilt(this._chNo, (int)PTType.Right);
                        this.PanTilt(this._chNo, (int)PTType.Up);
                        break;
                    case (int)PTType.RightDown:
                        this.PanTilt(this._chNo, (int)PTType.Right);
                        this.PanTilt(this._chNo, (int)PTType.Down);
                        break;
                    // If _IsPanTilt is true but the direction is Stop, the method returns here,
                    // and the zoom block below is not reached.
                    default://停止
                        return;
                }
            }
            // The zoom block repeats the lazy connect, but it leaves _chNo unchanged and calls
            // _evAPI.Zoom directly rather than going through Zoom. A Stop zoom direction sends
            // nothing.
            if (this._IsZoom == true)
            {
                //ズームを行う場合
                if (this._Standby == false)
                {
                    this._evAPI = new Common.EvVideo();
                    this._evAPI.IPAddr = this._equipment.HostName;                                //IpAddr
                    this._evAPI.Port = (ushort)this._equipment.HttpPort;                          //Port
                    this._evAPI.UserName = this._equipment.UserName;                              //名前
                    this._evAPI.Password = FW.Common.SecureStringConverter.Decode(this._equipment.Password);                              //パス
                    if (this._evAPI.svOpen() == true)
                    {
                        this._Standby = true;
                    }
                }

                if (this._Standby == true)
                {
                    switch (this._zdir)
                    {
                        case (int)ZoomType.Wide:
                            // Wide is sent as device code 5 and Tele as 6, not as the ZoomType
                            // values 1 and 2.
                            this._evAPI.Zoom(this._chNo - 1, 5);
                            break;
                        case (int)ZoomType.Tele:
                            this._evAPI.Zoom(this._chNo - 1, 6); 
                            break;
                        default://停止
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// タイマー処理
        /// </summary>
        /// <param name="sender">イベント情報</param>
        /// <param name="e">タイマークラス</param>
        private void PanTiltClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The lock is taken per instance, whereas _timer is a static field shared by every
            // instance of this class.
            lock (this)
            {
                // A null _timer means StopTimer has run, so a tick arriving afterwards does
                // nothing.
                if (_timer != null)
                {
                    //雲台
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PanTiltClock()" + " cgi=" + this._cgiName);

                    // Each tick resends the stored direction at the stored speed. A Stop direction
                    // matches no case and sends nothing.
                    switch (this._dir)
                    {
                        case (int)PTType.Up:
                            this.PanTilt(this._chNo, (int)PTType.Up);
                            break;
                        case (int)PTType.Down:
                            this.PanTilt(this._chNo, (int)PTType.Down);
                            break;
                        case (int)PTType.Left:
                            this.PanTilt(this._chNo, (int)PTType.Left);
                            break;
                        case (int)PTType.Right:
                            this.PanTilt(this._chNo, (int)PTType.Right);
                            break;
                        case (int)PTType.LeftUp:
                            this.PanTilt(this._chNo, (int)PTType.Left);
                            this.PanTilt(this._chNo, (int)PTType.Up);
                            break;
                        case (int)PTType.LeftDown:
                            this.PanTilt(this._chNo, (int)PTType.Left);
                            this.PanTilt(this._chNo, (int)PTType.Down);
                            break;
                        case (int)PTType.RightUp:
                            this.PanTilt(this._chNo, (int)PTType.Right);
                            this.PanTilt(this._chNo, (int)PTType.Up);
                            break;
                        case (int)PTType.RightDown:
                            this.PanTilt(this._chNo, (int)PTType.Left);
                            this.PanTilt(this._chNo, -1);
                            break;
                    }

                    //タイマーを開始する。
                    _timer.Enabled = true;                 //有効
                }
            }
        }

        /// <summary>
        /// ダイレクトカメラが存在するかどうか
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="command">ダイレクトカメラのコマンド</param>
        /// <returns>存在するかどうか</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool retFlag = false;
            command = null;
            // Scans the camera list loaded once in the constructor. The first camera whose
            // ChannelId and GetTarget 2 both match wins, and the loop stops there.
            foreach (CameraModel model in this._cameraModels)
            {
                if(model.ChannelId == chNo && model.GetTarget == 2) // 天候耐久カメラ
                {
                    //機器情報取得
                    CommandInfo camera = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                    // The command is looked up under the matched camera's own id with the
                    // CameraPanTilt name. It may be null, yet the method still returns true, so
                    // callers skip their local handling without forwarding.
                    command = camera.Command;
                    retFlag = true;
                    break;
                }
            }

            // Returns false with a null command when no camera matches, which means this component
            // handles the channel itself.
            return retFlag;
        }

        /// <summary>
        /// タイマー停止処理
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Disposing the timer and nulling the static field affects every instance.
                    // Ticks that arrive later find null and return.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        //マルチアングル対応で追加・・・・・止め処理
        /// <summary>
        /// Bonanza雲台制御初期ON操作開始。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public virtual  void Asr500PanTiltStandby(int chNo)
        {
            // Unlike the lazy connect in PanTilt, this method always drops any open session with
            // svClose and Dispose before opening a new one.
            if (this._Standby == true)
            {
                this._evAPI.svClose();
                this._evAPI.Dispose();
                this._evAPI = null;
                this._Standby = false;
            }
            this._evAPI = new Common.EvVideo();
            this._evAPI.IPAddr = this._equipment.HostName;                                //IpAddr
            this._evAPI.Port = (ushort)this._equipment.HttpPort;                          //Port
            this._evAPI.UserName = this._equipment.UserName;                              //名前
            this._evAPI.Password = FW.Common.SecureStringConverter.Decode(this._equipment.Password);                              //パス
            if (this._evAPI.svOpen() == true)
            {
                this._Standby = true;
                // _chNo and _Standby change only when svOpen succeeds. If it fails, the next
                // command retries through its own lazy connect.
                this._chNo = (uint)chNo;
            }
        }

        /// <summary>
        /// Bonanza雲台制御初期OFF操作開始。
        /// </summary>
        public virtual  void Asr500PanTiltStandbyEnd()
        {
            // Clearing _Standby makes the next PanTilt, Zoom, TimerStart or preset request open a
            // new session.
            if (this._Standby == true)
            {
                this._evAPI.svClose();
                this._evAPI.Dispose();
                this._evAPI = null;
                this._Standby = false;
            }
        }

        /// <summary>
        /// Bonanza Open チェック。
        /// </summary>
        /// <returns>サーバーオープン状況</returns>
        public virtual  bool Asr500PanTiltOpenCheck()
        {
            bool retBool = false;
            if (this._evAPI != null)
            {
                // Reports the EvVideo's own ServerOpen value rather than _Standby. The result is
                // false only when no EvVideo exists, for example after Asr500PanTiltStandbyEnd.
                retBool = this._evAPI.ServerOpen;
            }
            return retBool;
        }

        //マルチエリア対応で追加・・・・・プリセットチャンネル番号取得
        /// <summary>
        /// Bonanzaプリセットチャンネル番号取得（PresetReg送信用）。
        /// </summary>
        /// <param name="chNo">ch番号</param>
        /// <param name="presetNo">カメラチャンネル番号</param>
        /// <param name="presetName">プリセット名称</param>
        public virtual  void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
            // Same lazy connect as PanTilt, except that _chNo is not updated.
            if (this._Standby == false)
            {
                this._evAPI = new Common.EvVideo();
                this._evAPI.IPAddr = this._equipment.HostName;                                //IpAddr
                this._evAPI.Port = (ushort)this._equipment.HttpPort;                          //Port
                this._evAPI.UserName = this._equipment.UserName;                              //名前
                this._evAPI.Password = FW.Common.SecureStringConverter.Decode(this._equipment.Password);                              //パス
                if (this._evAPI.svOpen() == true)
                {
                    this._Standby = true;
                }
            }

            if (this._Standby == true)
            {
                // presetName is not sent: only the zero-based channel and the preset number reach
                // PresetReg, and a non-zero result is only logged.
                if (this._evAPI.PresetReg(chNo - 1, (uint)(presetNo)) != 0)
                {
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PresetSet(" + presetNo + ")");
                }
            }
        }

        //マルチエリア対応で追加・・・・・プリセットチャンネル番号取得
        /// <summary>
        /// Bonanzaプリセットチャンネル番号取得（PresetSet送信用）。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual  void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
            if (this._Standby == false)
            {
                this._evAPI = new Common.EvVideo();
                this._evAPI.IPAddr = this._equipment.HostName;                                //IpAddr
                this._evAPI.Port = (ushort)this._equipment.HttpPort;                          //Port
                this._evAPI.UserName = this._equipment.UserName;                              //名前
                this._evAPI.Password = FW.Common.SecureStringConverter.Decode(this._equipment.Password);                              //パス
                if (this._evAPI.svOpen() == true)
                {
                    this._Standby = true;
                }
            }

            if (this._Standby == true)
            {
                // The preset number is passed through unchanged, and the channel is made
                // zero-based as in PanTilt.
                if (this._evAPI.PresetSet(chNo - 1, presetNo) != 0)
                {
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PresetSet(" + presetNo + ")");
                }
            }
        }

        //マルチアングル対応で追加・・・・・プリセットチャンネル番号取得
        /// <summary>
        /// Bonanzaプリセットチャンネル番号取得（PresetDel）。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="presetNo">プリセットNo</param>
        public virtual  void ASR500PresetDelRequest(uint chNo,uint presetNo)
        {
        }

        #endregion

    }
}
