/*
 * Drives pan, tilt and zoom for cameras on a VI recorder through a ViApiLightSv client, after
 * first checking whether the channel's camera is connected directly elsewhere. Each UI entry point
 * calls CheckDirectCamera against the camera list loaded in the constructor, and for a direct
 * camera returns without local control, usually after forwarding the same call to that camera's
 * "CameraPanTilt" command. Otherwise the start methods stop the timer, store direction, channel,
 * speed and flags in shared fields, and call TimerStart, which sends the command at once. PanTilt,
 * Zoom, TimerStart and the preset methods open one client lazily, guarded by _Standby, and reuse
 * it until Asr500PanTiltStandby reopens or Asr500PanTiltStandbyEnd closes it.
 */
using System;
using System.Timers;
using System.Collections;
using System.Collections.ObjectModel;
using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using HttpUtility = System.Web.HttpUtility;
using PresetInfo = CALRIVEX.Lib.VIApi.PresetInfo;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// Pan Tilt部
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        #region フィールド

        /// <summary>
        /// Pan Tilt種別
        /// </summary>
        enum PTType
        {
            #region enum

            /// <summary>
            /// Stop is 0 and the directions follow in declared order, Left 1 up to RightDown 8;
            /// these ints are kept in _dir and passed as-is to the VI API PanTilt call, so
            /// reordering changes what the device receives.
            /// </summary>
            Stop = 0,
            Left,
            Right,
            Down,
            Up,
            LeftUp,
            LeftDown,
            RightUp,
            RightDown,

            #endregion
        }

        /// <summary>
        /// Zoom種別
        /// </summary>
        enum ZoomType
        {
            #region enum

            /// <summary>
            /// Stop 0, Wide 1, Tele 2; ASR500DirectStart writes the literals 1 and 2 into _zdir, so
            /// this order must stay as it is.
            /// </summary>
            Stop = 0,
            Wide,
            Tele,

            #endregion
        }

        /// <summary>
        /// Zoom中フラグ
        /// </summary>
        private bool _IsZoom = false;
        /// <summary>
        /// PanTilt中フラグ
        /// </summary>
        private bool _IsPanTilt = false;
        /// <summary>
        /// workZoom方向
        /// </summary>
        private int _zdir = 0;
        /// <summary>
        /// work方向
        /// </summary>
        private int _dir = 0;
        /// <summary>
        /// workチャネルNo
        /// </summary>
        private uint _chNo = 0;
        /// <summary>
        /// worksSpeed
        /// </summary>
        private int _speed = 0;
        /// <summary>
        /// マウスボタンクリック時のスピード
        /// </summary>
        private const int ONE_SHOT_SPEED = 50;

        //　VIライブラリClass
        private ViApiLightSv _viAPI;

        /// <summary>
        /// API接続済みフラグ
        /// </summary>
        private Boolean _Standby;

        /// <summary>
        /// ここでVI機材への操作を行います
        /// </summary>
        VIComponent _equipment;

        /// <summary>
        /// タイマー
        /// </summary>
        static System.Timers.Timer _timer = new Timer();

        /// <summary>
        /// コマンド名
        /// </summary>
        private const string COMMAND_NAME = "CameraPanTilt";
        /// <summary>
        /// CGI名
        /// </summary>
        private string _cgiName = "Pt_End_Cgi";
        /// <summary>
        /// カメラモデル配列
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        #endregion フィールド

        #region 定数

        #endregion 定数

        #region インターフェイス実装

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public CameraPanTiltComponent( IEquipment equipment )
        {
            // Construction logs its entry before the cast and the camera-list load, so a failure
            // in either still leaves a trace.
            APLog.Print("VI",
                        APLog.LogLevel.Info,
                        "CameraPanTiltComponent.CameraPanTiltComponent()");

            // The equipment must be a VIComponent; any other IEquipment makes this cast throw.
            // GetCameraList then fills _cameraModels through ref, and that list is what
            // CheckDirectCamera scans for every later call.
            this._equipment = (VIComponent)equipment;

            //カメラ情報取得
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(this._equipment.EquipmentId, ref this._cameraModels);
        }

        #endregion コンストラクタ

        #region プロパティ

        #endregion プロパティ

        #region メソッド

        #endregion メソッド

        #endregion インターフェイス実装

        #region UI から送られてくるコントロールイベントの実装

        /// <summary>
        /// UI からの操作によるパン／チルト動作開始
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        /// <param name="coordinatesX">x座標(左-,中16,右+32)</param>
        /// <param name="coordinatesY">y座標(上-,中16,下+32)</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.Start()");
        
            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            // True means the channel's camera is direct. The call is forwarded only when a command
            // was found, but either way the method returns, so this component sends nothing to the
            // VI recorder for that channel.
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).Start(chNo, coordinatesX, coordinatesY, fourPtzNo);
                }
                return;
            }

            // スティック遊びの状態はなにもしない
            if (coordinatesX == 16 && coordinatesY == 16)
            {
                // (16,16) is the pad centre with the stick at rest; it returns before StopTimer,
                // so a running timer and the stored direction are left untouched.
                return;
            }

            // Cancels the periodic timer before the shared direction, speed and channel fields are
            // overwritten.
            StopTimer();

            // angle is the pad direction in whole degrees, 0 to 359: Atan2 gives -180..180
            // degrees, +360 and %360 move it into range, and the int cast truncates.
            int angle = 0;
            // Offsets from the centre 16; x grows to the right and y grows downward, so (32,16)
            // gives subX 16, subY 0.
            int subX = coordinatesX - 16;
            int subY = coordinatesY - 16;

            //!< ラジアン値→180分法の値
            angle = (int)((Math.Atan2(subY, subX) * 180 / Math.PI + 360) % 360);

            // Panカメラ方向の決定
            if (angle <= 22 || 338 <= angle)
            {
                // Eight 45-degree sectors; Right takes 0-22 and 338-359. Because y grows downward,
                // 90 degrees is Down and 270 is Up: (16,0) gives subX 0, subY -16, Atan2 -90, plus
                // 360 is 270, so Up.
                _dir = (int)PTType.Right;
            }
            else if (22 < angle && angle < 68)
            {
                // Whole angles 23 to 67; (32,32) gives subX 16, subY 16 and angle 45.
                _dir = (int)PTType.RightDown;
            }
            else if (68 <= angle && angle <= 112)
            {
                // 68 to 112 inclusive; (16,32) gives angle 90.
                _dir = (int)PTType.Down;
            }
            else if (112 < angle && angle < 158)
            {
                _dir = (int)PTType.LeftDown;
            }
            else if (158 <= angle && angle <= 202)
            {
                // 158 to 202 inclusive; (0,16) gives Atan2 180, so Left.
                _dir = (int)PTType.Left;
            }
            else if (202 < angle && angle < 248)
            {
                _dir = (int)PTType.LeftUp;
            }
            else if (248 <= angle && angle <= 292)
            {
                // 248 to 292 inclusive, centred on 270.
                _dir = (int)PTType.Up;
            }
            else if (292 < angle && angle < 338)
            {
                _dir = (int)PTType.RightUp;
            }

            //!< φ方向に沿った単位円を原点とし、
            //!< {(X,Y)|√((x-32)^2+(y-32)^2)：点(x,y)から点(32,32)までの直線距離、(X,Y)：x=X,y=Yにおける単位円上の座標}
            //!< という関数で出た値が
            //!< Speed "0～6"を決定する値
            double tmp = Math.Sqrt(subX * subX + subY * subY);
            // tmp is the distance from the centre and is truncated to int before multiplying by 6:
            // (32,16) gives tmp 16 and _speed 96, (32,32) gives tmp 22.6, truncated to 22, and
            // _speed 132.
            _speed = (int)tmp * 6;

            _chNo = (uint)chNo;
            // TimerStart sends pan/tilt only while _IsPanTilt is true, so it must be set before
            // the call.
            _IsPanTilt = true;
            TimerStart();
        }

        /// <summary>
        /// UI からの操作によるパン／チルト動作開始(ASR-500直接指示)
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        /// <param name="pan">pan軸の値(-64～64)</param>
        /// <param name="tilt">tilt軸の値(-64～64)</param>
        /// <param name="zoom">Zoom軸の値(-31～31)</param>
        /// <param name="direct">方向</param>
        public void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.ASR500DirectStart()");
            
            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            // Unlike the other entry points, a direct camera is not forwarded here; the method
            // just returns.
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合は処理しない
                return;
            }

            StopTimer();

            // Panカメラ方向の決定
            if (0 <= pan && tilt == 0)
            {
                // Conditions are tested in order and the first match wins. pan >= 0 with tilt 0 is
                // Right, which also takes the rest position (0,0); that case is then cancelled
                // through _IsPanTilt below. Positive tilt means Down, like the downward y in
                // Start.
                _dir = (int)PTType.Right;
            }
            else if (0 < pan && 0 < tilt)
            {
                _dir = (int)PTType.RightDown;
            }
            else if (pan == 0 && 0 <= tilt)
            {
                // With pan 0, only tilt > 0 gets here, because tilt 0 was already taken by the
                // Right case.
                _dir = (int)PTType.Down;
            }
            else if (0 > pan && 0 < tilt)
            {
                _dir = (int)PTType.LeftDown;
            }
            else if (0 > pan && tilt == 0)
            {
                _dir = (int)PTType.Left;
            }
            else if (0 > pan && 0 > tilt)
            {
                // Both axes negative, so left and up.
                _dir = (int)PTType.LeftUp;
            }
            else if (pan == 0 && 0 > tilt)
            {
                _dir = (int)PTType.Up;
            }
            else if (0 < pan && 0 > tilt)
            {
                _dir = (int)PTType.RightUp;
            }

            // The vector length is scaled so a full-scale single axis gives 100: pan 64, tilt 0
            // gives 64*100/64 = 100; pan 64, tilt 64 gives about 90.5*100/64, truncated to 141.
            _speed = (int)(Math.Sqrt(pan * pan + tilt * tilt) * 100 / 64);

            _chNo = (uint)chNo;
            // With both axes at zero TimerStart skips pan/tilt, so the Right chosen above for
            // (0,0) is never sent.
            if (0 == pan && 0 == tilt)
            {
                _IsPanTilt = false;
            }
            else
            {
                _IsPanTilt = true;
            }

            // Zoomの判定
            if (0 == zoom)
            {
                // Zero zoom only clears the flag; _zdir keeps its previous value.
                _IsZoom = false;
            }
            else
            {
                _IsZoom = true;
                // Positive zoom gives 2 (ZoomType.Tele) and negative gives 1 (ZoomType.Wide),
                // matching the enum order.
                _zdir = (0 < zoom) ? 2 : 1;
            }

            // TimerStart sends pan/tilt first if flagged, then zoom if flagged, both through the
            // shared client.
            TimerStart();
        }

        /// <summary>
        /// UI からの操作によるパン／チルト下方向動作開始
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            // The eight button moves share one pattern: forward for a direct camera, otherwise
            // StopTimer, set the direction, channel and the fixed ONE_SHOT_SPEED of 50 instead of
            // a pad-derived speed, then TimerStart.
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.Down()");

            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).Down(chNo, fourPtzNo);
                }
                return;
            }

            StopTimer();

            // Down is passed through unchanged by TimerStart.
            _dir = (int)PTType.Down;
            _chNo = (uint)chNo;
            _speed = ONE_SHOT_SPEED;
            _IsPanTilt = true;
            TimerStart();
        }

        /// <summary>
        /// UI からの操作によるパン／チルト左方向動作開始
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.Left()");

            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).Left(chNo, fourPtzNo);
                }
                return;
            }

            StopTimer();

            // Left is passed through unchanged by TimerStart.
            _dir = (int)PTType.Left;
            _chNo = (uint)chNo;
            _speed = ONE_SHOT_SPEED;
            _IsPanTilt = true;
            TimerStart();
        }

        /// <summary>
        /// UI からの操作によるパン／チルト左下方向動作開始
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.LeftDown()");

            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).LeftDown(chNo, fourPtzNo);
                }
                return;
            }

            StopTimer();

            // TimerStart sends LeftDown to the device as RightUp.
            _dir = (int)PTType.LeftDown;
            _chNo = (uint)chNo;
            _speed = ONE_SHOT_SPEED;
            _IsPanTilt = true;
            TimerStart();
        }

        /// <summary>
        /// UI からの操作によるパン／チルト右下方向動作開始
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.RightDown()");

            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).RightDown(chNo, fourPtzNo);
                }
                return;
            }

            StopTimer();

            // RightDown is passed through unchanged by TimerStart.
            _dir = (int)PTType.RightDown;
            _chNo = (uint)chNo;
            _speed = ONE_SHOT_SPEED;
            _IsPanTilt = true;
            TimerStart();
        }

        /// <summary>
        /// UI からの操作によるパン／チルト右方向動作開始
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.Right()");

            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).Right(chNo, fourPtzNo);
                }
                return;
            }

            StopTimer();

            // Right is passed through unchanged by TimerStart.
            _dir = (int)PTType.Right;
            _chNo = (uint)chNo;
            _speed = ONE_SHOT_SPEED;
            _IsPanTilt = true;
            TimerStart();
        }

        /// <summary>
        /// UI からの操作によるパン／チルト上方向動作開始
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.Up()");

            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).Up(chNo, fourPtzNo);
                }
                return;
            }

            StopTimer();

            // Up is passed through unchanged by TimerStart.
            _dir = (int)PTType.Up;
            _chNo = (uint)chNo;
            _speed = ONE_SHOT_SPEED;
            _IsPanTilt = true;
            TimerStart();
        }

        /// <summary>
        /// UI からの操作によるパン／チルト左上方向動作開始
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.LeftUp()");

            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).LeftUp(chNo, fourPtzNo);
                }
                return;
            }

            StopTimer();

            // LeftUp is passed through unchanged by TimerStart.
            _dir = (int)PTType.LeftUp;
            _chNo = (uint)chNo;
            _speed = ONE_SHOT_SPEED;
            _IsPanTilt = true;
            TimerStart();
        }

        /// <summary>
        /// UI からの操作によるパン／チルト右上方向動作開始
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.RightUp()");

            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).RightUp(chNo, fourPtzNo);
                }
                return;
            }

            StopTimer();

            // TimerStart sends RightUp to the device as LeftDown.
            _dir = (int)PTType.RightUp;
            _chNo = (uint)chNo;
            _speed = ONE_SHOT_SPEED;
            _IsPanTilt = true;
            TimerStart();
        }

        /// <summary>
        /// UI からの操作によるパン／チルト動作停止
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        public virtual void End(int chNo)
        {
            // End stops both axes. It sends PTType.Stop straight through PanTilt rather than
            // TimerStart, whose switch has no Stop case, and handles zoom only when
            // ASR500DirectStart last turned it on.
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.End()");

            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).End(chNo);
                }
                return;
            }

            // The last stored _speed is sent along with the stop, because PanTilt always reads the
            // field.
            _dir = (int)PTType.Stop;
            _chNo = (uint)chNo;
            this.PanTilt(_chNo, _dir);

            if (_IsZoom)
            {
                // Zoom switches on the _zdir field rather than its dir argument, so the field is
                // set before the call; dir only appears in Zoom's log text.
                _zdir = (int)ZoomType.Stop;
                _chNo = (uint)chNo;
                this.Zoom(_chNo, _zdir);
            }
        }

        /// <summary>
        /// マウス離した時の動作停止
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        public void PtPadEnd(int chNo)
        {
            // Unlike End, only pan/tilt is stopped here; the zoom flag and direction are left as
            // they are.
            APLog.Print("VI", APLog.LogLevel.Info, "CameraPanTiltComponent.PtPadEnd()");

            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).PtPadEnd(chNo);
                }
                return;
            }
            
            // Stop is sent directly, since the TimerStart path would treat Stop as nothing to
            // send.
            _dir = (int)PTType.Stop;
            _chNo = (uint)chNo;
            this.PanTilt(_chNo, _dir);
        }

        /// <summary>
        /// UI からの操作によるパン／チルト／ドラッグ&ドロップ照準合わせ
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        /// <param name="coordinatesX">表示パネルの座標</param>
        /// <param name="coordinatesY">表示パネルの座標</param>
        /// <param name="coordinatesX_org">元の画面の表示パネルの座標</param>
        /// <param name="coordinatesY_org">元の画面の表示パネルの座標</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            // For a direct camera the aiming request is forwarded with the panel and original
            // coordinates unchanged.
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).ScreenPt(chNo, coordinatesX, coordinatesY, coordinatesX_org, coordinatesY_org, fourPtzNo);
                }
                return;
            }
        }

        /// <summary>
        /// パン／チルト／ドラッグ＆ドロップズーム機能
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        /// <param name="sx">開始位置のX座標　</param>
        /// <param name="sy">開始位置のY座標　</param>
        /// <param name="ex">終了位置のX座標</param>
        /// <param name="ey">終了位置のY座標</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            //チャネル番号から対象カメラのカメラModelを取得する
            ICommand tartgetCommand;
            // For a direct camera the drag-zoom rectangle is forwarded with its start and end
            // points unchanged.
            if (CheckDirectCamera(chNo, out tartgetCommand))
            {
                //対象カメラをレココン直接接続とする場合
                if (tartgetCommand != null)
                {
                    ((ICameraPanTilt)tartgetCommand).DragAndZoom(chNo, sx, sy, ex, ey);
                }
                return;
            }
        }

        #endregion UI から送られてくるコントロールイベントの実装

        #region CameraPanTiltComponentが使用するメソッド
        /// <summary>
        /// Pan Tilt制御
        /// </summary>
        /// <param name="chNo">チャネル</param>
        /// <param name="dir">方向</param>
        public virtual void PanTilt(UInt32 chNo, int dir)
        {
            // Opens the shared client on first use from the equipment's host, HTTP port and user
            // name, with the stored password decoded. If svOpen fails, _Standby stays false, the
            // command below is skipped, and the next call tries again with a new client.
            if (false == this._Standby)
            {
                this._viAPI = new ViApiLightSv();

                this._viAPI.IPAddr = this._equipment.HostName;
                this._viAPI.Port = (UInt16)this._equipment.HttpPort;
                this._viAPI.UserName = this._equipment.UserName;
                this._viAPI.Password = SecureStringConverter.Decode(this._equipment.Password);

                if (this._viAPI.svOpen() != false)
                {
                    this._Standby = true;
                    // Opening also records the channel in the shared _chNo.
                    this._chNo = chNo;
                }
            }

            // カメラのチルト方向を逆向きにしているが、APControlアプリをA20と同じ挙動とする為、プログラム側で逆向きに変更する
            if (this._Standby && 0 != this._viAPI.PanTilt((UInt32)this._equipment.CameraList[(int)chNo].AllocID, dir, this._speed))
            {
                // Reached only when connected and the API returned nonzero; && keeps the API from
                // being called when the open failed. The speed comes from the _speed field, and
                // chNo indexes CameraList directly to get the camera's AllocID.
                APLog.Print("VI",
                            APLog.LogLevel.Info,
                            "CameraPanTiltComponent.PanTilt(" + dir.ToString() + ")");
                return;
            }

        }

        /// <summary>
        /// ズーム制御
        /// </summary>
        /// <param name="chNo">チャネル</param>
        /// <param name="dir">方向</param>
        public virtual void Zoom(UInt32 chNo, int dir)
        {
            // Same lazy open as PanTilt, sharing _viAPI and _Standby, so whichever method runs
            // first creates the client the others reuse.
            if (false == this._Standby)
            {
                this._viAPI = new ViApiLightSv();

                this._viAPI.IPAddr = this._equipment.HostName;
                this._viAPI.Port = (UInt16)this._equipment.HttpPort;
                this._viAPI.UserName = this._equipment.UserName;
                this._viAPI.Password = SecureStringConverter.Decode(this._equipment.Password);

                if (this._viAPI.svOpen() != false)
                {
                    this._Standby = true;
                    this._chNo = chNo;
                }
            }

            if (this._Standby)
            {
                // result stays 0 unless _zdir is Wide or Tele, so a Stop or any other value makes
                // no API call and logs nothing.
                int result = 0;
                switch (this._zdir)
                {
                    case (int)ZoomType.Wide:
                        result = this._viAPI.Zoom((UInt32)this._equipment.CameraList[(int)chNo].AllocID, (int)ViApiLight.ZoomCode.Wide);
                        break;

                    case (int)ZoomType.Tele:
                        result = this._viAPI.Zoom((UInt32)this._equipment.CameraList[(int)chNo].AllocID, (int)ViApiLight.ZoomCode.Tele);
                        break;
                }

                // Only a nonzero API result is logged.
                if (result != 0)
                {
                    APLog.Print("VI",
                                APLog.LogLevel.Info,
                                "CameraPanTiltComponent.Zoom(" + dir.ToString() + ")");
                    return;
                }
            }
        }
        #endregion CameraPanTiltComponentが使用するメソッド

        #region プライベートメソッド

        #region タイマー処理

        /// <summary>
        /// PanTilt周期動作
        /// </summary>
        private void TimerStart()
        {
            // Sends the stored state once, and is always called after the fields are set: pan/tilt
            // first when _IsPanTilt, then zoom when _IsZoom.
            APLog.Print("VI",
                        APLog.LogLevel.Info,
                        "CameraPanTiltComponent.TimerStart()");
            
            if (_IsPanTilt)
            {
                    // LeftDown and RightUp are swapped before sending, the other six directions
                    // pass through, and Stop falls to default and returns, which also skips the
                    // zoom block below.
                    switch (_dir)
                    {
                        case (int)PTType.Down:
                            PanTilt(_chNo, (int)PTType.Down);
                            break;
                        case (int)PTType.Left:
                            PanTilt(_chNo, (int)PTType.Left);
                            break;
                        case (int)PTType.LeftDown:
                            PanTilt(_chNo, (int)PTType.RightUp);
                            break;
                        case (int)PTType.Right:
                            PanTilt(_chNo, (int)PTType.Right);
                            break;
                        case (int)PTType.LeftUp:
                            PanTilt(_chNo, (int)PTType.LeftUp);
                            break;
                        case (int)PTType.RightUp:
                            PanTilt(_chNo, (int)PTType.LeftDown);
                            break;
                        case (int)PTType.RightDown:
                            PanTilt(_chNo, (int)PTType.RightDown);
                            break;
                        case (int)PTType.Up:
                            PanTilt(_chNo, (int)PTType.Up);
                            break;
                        default:
                            return;
                    }
            }


            if (_IsZoom)
            {
                // This open does not set _chNo; the zoom below uses the _chNo the caller stored.
                if (false == this._Standby)
                {
                    this._viAPI = new ViApiLightSv();

                    this._viAPI.IPAddr = this._equipment.HostName;
                    this._viAPI.Port = (UInt16)this._equipment.HttpPort;
                    this._viAPI.UserName = this._equipment.UserName;
                    this._viAPI.Password = SecureStringConverter.Decode(this._equipment.Password);

                    if (this._viAPI.svOpen() != false)
                    {
                        this._Standby = true;
                    }
                }

                // The Zoom return value is not checked here, so nothing is logged whatever the
                // device answers.
                if (this._Standby)
                {
                    switch (this._zdir)
                    {
                        case (int)ZoomType.Wide:
                            this._viAPI.Zoom((UInt32)this._equipment.CameraList[(int)this._chNo].AllocID, (int)ViApiLight.ZoomCode.Wide);
                            break;

                        case (int)ZoomType.Tele:
                            this._viAPI.Zoom((UInt32)this._equipment.CameraList[(int)this._chNo].AllocID, (int)ViApiLight.ZoomCode.Tele);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Pan/Tiltタイマー動作
        /// </summary>
        /// <param name="sender">イベント送信先</param>
        /// <param name="e">イベントデータ</param>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            // Takes the same lock as StopTimer, so a tick cannot use _timer while it is being
            // disposed and set to null.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("VI",
                        APLog.LogLevel.Info, 
                        "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);
                
                    // Repeats the pan/tilt command for the current _dir with the same
                    // LeftDown/RightUp swap as TimerStart; Stop matches no case, so nothing is
                    // sent.
                    switch (_dir)
                    {
                        case (int)PTType.Down:
                            PanTilt(_chNo, (int)PTType.Down);
                            break;
                        case (int)PTType.Left:
                            PanTilt(_chNo, (int)PTType.Left);
                            break;
                        case (int)PTType.LeftDown:
                            PanTilt(_chNo, (int)PTType.RightUp);
                            break;
                        case (int)PTType.Right:
                            PanTilt(_chNo, (int)PTType.Right);
                            break;
                        case (int)PTType.LeftUp:
                            PanTilt(_chNo, (int)PTType.LeftUp);
                            break;
                        case (int)PTType.RightUp:
                            PanTilt(_chNo, (int)PTType.LeftDown);
                            break;
                        case (int)PTType.RightDown:
                            PanTilt(_chNo, (int)PTType.RightDown);
                            break;
                        case (int)PTType.Up:
                            PanTilt(_chNo, (int)PTType.Up);
                            break;
                    }

                    // Enabling the timer again lets it raise another tick after this one.
                    _timer.Enabled = true;
                }
            }
        }

        #endregion タイマー処理

        /// <summary>
        /// チャネルIDから対象カメラのカメラModelを取得する
        /// チャネルIDで対象カメラが取得できない場合、対象カメラなしとしNullとして戻す
        /// チャネルIDの対象カメラのカメラModelのGetTargetがレココンの場合、処理の実行先は
        /// BusxlogCを使用しない為、コマンドを取得する。
        /// BusxlogCの場合、nullを戻す
        /// </summary>
        /// <param name="chNo">チャネル番号</param>
        /// <returns>対象カメラがレココンの場合trueを、そうでない場合はfalseを返す</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            // Scans the list loaded in the constructor; the first camera whose ChannelId equals
            // chNo and whose GetTarget is DIRECT decides the result, and later duplicates are
            // ignored.
            bool result = false;
            command = null;
            foreach (CameraModel cam in this._cameraModels)
            {
                //チャネル番号が一致し、取得先がレココンの場合
                if (cam.ChannelId == chNo && cam.GetTarget == (int)CameraGetTypeList.DIRECT)
                {
                    // Looks up the command registered under COMMAND_NAME for that camera's id,
                    // passing null as the last argument.
                    CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(cam.CameraId, COMMAND_NAME, null);
                    //BusxlogCの場合はnull
                    command = cmdInfo.Command;
                    // True is returned whether Command is null or not, so callers skip local
                    // control in both cases.
                    result = true;
                    break;
                }
            }
            // False when no camera matches, including an empty list, and command is then null.
            return result;
        }
        #endregion プライベートメソッド

        #region メソッド
        
        /// <summary>
        /// PanTilt周期動作を中止する
        /// </summary>
        private void StopTimer()
        {
            // _timer is static, so this disposes the one timer shared by every instance; the null
            // check lets repeated calls pass without error.
            lock (this)
            {
                if (_timer != null)
                {
                    // After disposal the field is cleared so PanTiltClock's null check sees that
                    // the timer is gone.
                    _timer.Dispose();       // 動いているタイマーをキャンセルする
                    _timer = null;
                }
            }
        }

        /// <summary>
        /// ASR-500用API関連の初期化
        /// </summary>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
            // Any open client is closed and disposed first, so a reconnect always starts from the
            // current equipment settings.
            if (true == this._Standby)
            {
                this._viAPI.svClose();
                this._viAPI.Dispose();
                this._viAPI = null;
                this._Standby = false;
            }

            this._viAPI = new ViApiLightSv();

            this._viAPI.IPAddr = this._equipment.HostName;
            this._viAPI.Port = (UInt16)this._equipment.HttpPort;
            this._viAPI.UserName = this._equipment.UserName;
            this._viAPI.Password = SecureStringConverter.Decode(this._equipment.Password);

            // On failure _Standby stays false and the next command tries the lazy open again.
            if (this._viAPI.svOpen() != false)
            {
                this._Standby = true;
                this._chNo = (UInt32)chNo;
            }
        }

        /// <summary>
        /// ASR-500用API関連の終了処理
        /// </summary>
        public virtual void Asr500PanTiltStandbyEnd()
        {
            // Only an open client is closed; calling this while not connected does nothing.
            if (true == this._Standby)
            {
                this._viAPI.svClose();
                this._viAPI.Dispose();
                this._viAPI = null;
                this._Standby = false;
            }
        }

        /// <summary>
        /// ASR-500用API関連対応の有無を返す
        /// </summary>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            // Reports the client's ServerOpen state; false when there is no client, as after
            // Asr500PanTiltStandbyEnd.
            bool result = false;
            if (null != this._viAPI)
            {
                result = this._viAPI.ServerOpen;
            }
            return result;
        }
        #endregion メソッド

        #region プリセットに関するメソッド
        /// <summary>
        /// プリセット登録要求
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="presetName">プリセット名</param>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
            // Same lazy open as PanTilt, but _chNo is not changed here.
            if (false == this._Standby)
            {
                this._viAPI = new ViApiLightSv();

                this._viAPI.IPAddr = this._equipment.HostName;
                this._viAPI.Port = (UInt16)this._equipment.HttpPort;
                this._viAPI.UserName = this._equipment.UserName;
                this._viAPI.Password = SecureStringConverter.Decode(this._equipment.Password);

                if (this._viAPI.svOpen() != false)
                {
                    this._Standby = true;
                }
            }
            if (this._Standby)
            {
                // HttpUtility.UrlEncode escapes the name before it is sent, for example a space
                // becomes '+'.
                string name = HttpUtility.UrlEncode(presetName);

                // Only a nonzero API result is logged; chNo indexes CameraList to get the AllocID.
                if (0 != this._viAPI.PresetReg((UInt32)this._equipment.CameraList[(int)chNo].AllocID, (UInt32)presetNo, name))
                {
                    APLog.Print("VI",
                        APLog.LogLevel.Info,
                        "CameraPanTiltComponent.PresetSet(" + presetNo.ToString() + ")");
                    return;
                }
            }
        }

        /// <summary>
        /// プリセット設定要求
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
            if (false == this._Standby)
            {
                this._viAPI = new ViApiLightSv();

                this._viAPI.IPAddr = this._equipment.HostName;
                this._viAPI.Port = (UInt16)this._equipment.HttpPort;
                this._viAPI.UserName = this._equipment.UserName;
                this._viAPI.Password = SecureStringConverter.Decode(this._equipment.Password);

                if (this._viAPI.svOpen() != false)
                {
                    this._Standby = true;
                }
            }
            if (this._Standby)
            {
                // Reads the camera's presets so the requested number can be matched and its stored
                // name sent with the set.
                ArrayList presetInfo = this._viAPI.PresetGet((UInt32)this._equipment.CameraList[(int)chNo].AllocID);

                if (null != presetInfo)
                {
                    foreach (PresetInfo info in presetInfo)
                    {
                        // PresetID is compared as Int64; if no entry matches, the loop ends with
                        // nothing sent or logged.
                        if (info.PresetID == (Int64)presetNo)
                        {
                            // A 0 result leaves the loop without logging; any other result is
                            // logged and the method returns.
                            if (0 == this._viAPI.PresetSet((UInt32)this._equipment.CameraList[(int)chNo].AllocID, (UInt32)info.PresetID, info.PresetName))
                            {
                                break;
                            }
                            APLog.Print("VI",
                                APLog.LogLevel.Info,
                                "CameraPanTiltComponent.PresetSet(" + presetNo.ToString() + ")");
                            return;
                        }
                    }
                }
                else
                {
                    // A null preset list is logged with a PresetGet error note and nothing is
                    // sent.
                    APLog.Print("VI",
                                APLog.LogLevel.Info,
                                "CameraPanTiltComponent.PresetSet(" + presetNo.ToString() + ") PresetGetエラー");
                }
            }
        }

        /// <summary>
        /// プリセット削除要求
        /// </summary>
        /// <param name="chNo">チャネルNo.</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
            APLog.Print("VI",
                                APLog.LogLevel.Info, "ASR500PresetDelRequest()");

            // Same lazy open as the other preset methods, sharing the client.
            if (false == this._Standby)
            {
                this._viAPI = new ViApiLightSv();

                this._viAPI.IPAddr = this._equipment.HostName;
                this._viAPI.Port = (UInt16)this._equipment.HttpPort;
                this._viAPI.UserName = this._equipment.UserName;
                this._viAPI.Password = SecureStringConverter.Decode(this._equipment.Password);

                if (this._viAPI.svOpen() != false)
                {
                    this._Standby = true;
                }
            }
            if (this._Standby)
            {
                // The preset list is read first so the delete can pass the stored name of the
                // matching preset.
                ArrayList presetInfo = this._viAPI.PresetGet((UInt32)this._equipment.CameraList[(int)chNo].AllocID);

                if (null != presetInfo)
                {
                    foreach (PresetInfo info in presetInfo)
                    {
                        if (info.PresetID == (Int64)presetNo)
                        {
                            APLog.Print("VI",
                                APLog.LogLevel.Info,
                                "VIライブラリへプリセット削除をお願いする presetNo：" + presetNo);

                            // Same result handling as the preset set: 0 leaves the loop silently,
                            // anything else is logged and returns.
                            if (0 == this._viAPI.PresetDel((UInt32)this._equipment.CameraList[(int)chNo].AllocID, (UInt32)info.PresetID, info.PresetName))
                            {
                                break;
                            }

                            APLog.Print("VI",
                                APLog.LogLevel.Info,
                                "CameraPanTiltComponent.PresetDel(" + presetNo.ToString() + ")");
                            return;
                        }
                    }
                }
                else
                {
                    // A null preset list is logged and no delete is attempted.
                    APLog.Print("VI",
                                APLog.LogLevel.Info,
                                "CameraPanTiltComponent.PresetDel(" + presetNo.ToString() + ") PresetGetエラー");
                }
            }
        }

        #endregion プリセットに関するメソッド
    }
}
