/*
 * Moves the pan and tilt of a 4K2K camera channel by posting control CGIs through
 * ControlCgiSender, using the connection settings of the Camera4K2KComponent given to the
 * constructor. Each move method looks up the channel's EncoderChInfo, checks a device capability,
 * and checks that the channel uses crop capture with stream type 2. It then stops any running
 * move, fills the shared _cgiName and _args, and calls TimerStart. TimerStart posts once at once,
 * then PanTiltClock reposts about every second until StopTimer disposes the timer. End and
 * PtPadEnd stop that repetition, and DragAndZoom and ScreenPt post a single request without the
 * timer.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// Camera4K2KのPanTiltコンポーネント
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        /// <summary>
        /// 機器クラス
        /// </summary>
        private Camera4K2KComponent _equipment;
        /// <summary>
        /// パン・チルトのタイマ一時格納用
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// CGI実行間隔
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// CGI名保存用文字列
        /// </summary>
        private string _cgiName = "";
        /// <summary>
        /// 引数格納用
        /// </summary>
        private String[] _args;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器クラス</param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            // Logs at Support level before the cast, so the constructor call is recorded even if
            // the cast below fails.
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.CameraPanTiltComponent()");
            // The cast throws InvalidCastException unless equipment is a Camera4K2KComponent, and
            // every later post reads host, port, credentials, proxy and SSL settings from this one
            // instance.
            this._equipment = (Camera4K2KComponent)equipment;
        }

        /// <summary>
        /// Pan Tilt移動開始
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="coordinatesX">X座標</param>
        /// <param name="coordinatesY">Y座標</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.Start()");

            // Filled by the lookup below and used both for the mode checks and for the ch and
            // stream suffix.
            EncoderChInfo chInfo;
            // The lookup result is not checked and the lines below read chInfo directly, so chNo
            // has to be a key of EncoderChDictionary.
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // Start is gated on CheckDirectCtrl16Function, the same check used by PtPadEnd and the
            // ScreenPt fallback, because all three send Pt_Pad_Cgi_Camera4K2K. The arrow-direction
            // methods check CheckCamCtrlFunction instead.
            if (CapabilityInfoCommon.CheckDirectCtrl16Function(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                // Returning here happens before StopTimer, so a move that is already repeating
                // keeps running.
                return;
            }
            // Only a channel in crop capture mode whose StreamType is exactly 2 can be moved. Any
            // other channel returns without sending anything and without stopping a running timer.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            //カメラ制御を実行する前に、CECが動作していたら停止する
            StopTimer();

            // _args is read again by every timer tick, so it must be fully rebuilt before
            // TimerStart. The ch and stream suffix is appended to the last element.
            _args = new String[2];
            // The pad coordinate is converted by Change16Param, which computes 16 minus the value
            // and clamps it to -16..16. For example, coordinatesX 10 gives 6, so _args[0] is "6".
            _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
            // Tilt goes through the same conversion. For example, coordinatesY 20 gives 16 - 20 =
            // -4, so _args[1] starts as "-4".
            _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

            // The starting value 1 is always replaced on the next line.
            int streamType = 1;
            // The check above forces StreamType to be 2, so streamType is always 1 here. With
            // channel 3 and the Y value above, _args[1] becomes "-4&ch=3&stream=1".
            streamType = chInfo.StreamType - 1;

            // パラメータにchとstreamを追加
            _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;
            // _cgiName is set only after _args is complete, so TimerStart's immediate post and
            // every later tick see a matching name and argument pair.
            _cgiName = "Pt_Pad_Cgi_Camera4K2K";
            // タイマをスタートする
            TimerStart();
        }

        /// <summary>
        /// Down 移動開始
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.Down()");

            // As in Start, chNo has to be present in EncoderChDictionary, because chInfo is read
            // without checking the lookup.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // The fixed-step direction methods, and End, are gated on CheckCamCtrlFunction rather
            // than the DirectCtrl16 check that Start uses.
            if (CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return;
            }
            // A channel that is not in crop mode with stream type 2 returns before StopTimer,
            // leaving any running move untouched.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            //カメラ制御を実行する前に、CECが動作していたら停止する
            StopTimer();

            // A new two-element array replaces the one that ticks of the stopped timer were
            // reading.
            _args = new String[2];
            // In all the direction methods, the first value is the horizontal step (negative for
            // left, positive for right) and the second is the vertical step (negative for up,
            // positive for down). Each step has a size of 4.
            _args[0] = "0";
            // Down sends a pan of 0 and a tilt of 4. With channel 1, _args[1] becomes
            // "4&ch=1&stream=1".
            _args[1] = "4";

            int streamType = 1;
            // StreamType is 2 after the check above, so the stream value sent is 1.
            streamType = chInfo.StreamType - 1;

            // パラメータにchとstreamを追加
            _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;

            // TimerStart repeats this CGI about every 1000 ms until End, PtPadEnd, or another move
            // calls StopTimer.
            _cgiName = "Pt_Down_Cgi_Camera4K2K";

            // タイマをスタートする
            TimerStart();
        }

        /// <summary>
        /// Left 移動開始
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.Left()");

            // chNo has to be a key of EncoderChDictionary, because chInfo is used without checking
            // the lookup.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // Capability check shared by all the fixed-step direction methods.
            if (CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return;
            }
            // Returning here leaves a running move repeating.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            //カメラ制御を実行する前に、CECが動作していたら停止する
            StopTimer();

            // A fresh array is needed because the suffix is appended to _args[1] in place.
            _args = new String[2];
            // Left sends a pan of -4 and a tilt of 0.
            _args[0] = "-4";
            _args[1] = "0";

            int streamType = 1;
            // Always 1, because StreamType has to be 2 to get this far.
            streamType = chInfo.StreamType - 1;

            // パラメータにchとstreamを追加
            _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;

            // Becomes the CGI that is reposted on each timer tick.
            _cgiName = "Pt_Left_Cgi_Camera4K2K";

            // タイマをスタートする
            TimerStart();
        }

        /// <summary>
        /// LeftDown 移動開始
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.LeftDown()");

            // chNo has to be a key of EncoderChDictionary, because chInfo is used without checking
            // the lookup.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // Same CamCtrl capability gate as the other direction buttons.
            if (CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return;
            }
            // Same crop-mode and stream-type-2 rule. It returns before any running move is
            // stopped.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            //カメラ制御を実行する前に、CECが動作していたら停止する
            StopTimer();

            // Rebuilt from scratch so the ch and stream suffix is appended only once.
            _args = new String[2];
            // LeftDown combines a pan of -4 with a tilt of 4.
            _args[0] = "-4";
            _args[1] = "4";

            int streamType = 1;
            // Always 1, because StreamType has to be 2 to get this far.
            streamType = chInfo.StreamType - 1;

            // パラメータにchとstreamを追加
            _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;

            // Reposted by PanTiltClock until the move is stopped.
            _cgiName = "Pt_Ld_Cgi_Camera4K2K";

            // タイマをスタートする
            TimerStart();
        }

        /// <summary>
        /// RightDown 移動開始
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.RightDown()");

            // chNo has to be a key of EncoderChDictionary, because chInfo is used without checking
            // the lookup.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // Same CamCtrl capability gate as the other direction buttons.
            if (CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return;
            }
            // Same crop-mode and stream-type-2 rule. It returns before any running move is
            // stopped.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            //カメラ制御を実行する前に、CECが動作していたら停止する
            StopTimer();

            // Rebuilt from scratch so the ch and stream suffix is appended only once.
            _args = new String[2];
            // RightDown combines a pan of 4 with a tilt of 4.
            _args[0] = "4";
            _args[1] = "4";

            int streamType = 1;
            // Always 1, because StreamType has to be 2 to get this far.
            streamType = chInfo.StreamType - 1;

            // パラメータにchとstreamを追加
            _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;

            // Reposted by PanTiltClock until the move is stopped.
            _cgiName = "Pt_Rd_Cgi_Camera4K2K";

            // タイマをスタートする
            TimerStart();
        }

        /// <summary>
        /// Right 移動開始
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.Right()");

            // chNo has to be a key of EncoderChDictionary, because chInfo is used without checking
            // the lookup.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // Same CamCtrl capability gate as the other direction buttons.
            if (CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return;
            }
            // Same crop-mode and stream-type-2 rule. It returns before any running move is
            // stopped.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            //カメラ制御を実行する前に、CECが動作していたら停止する
            StopTimer();

            // Rebuilt from scratch so the ch and stream suffix is appended only once.
            _args = new String[2];
            // Right sends a pan of 4 and a tilt of 0.
            _args[0] = "4";
            _args[1] = "0";

            int streamType = 1;
            // Always 1, because StreamType has to be 2 to get this far.
            streamType = chInfo.StreamType - 1;

            // パラメータにchとstreamを追加
            _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;

            // Reposted by PanTiltClock until the move is stopped.
            _cgiName = "Pt_Right_Cgi_Camera4K2K";

            // タイマをスタートする
            TimerStart();
        }

        /// <summary>
        /// Up 移動開始
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.Up()");

            // chNo has to be a key of EncoderChDictionary, because chInfo is used without checking
            // the lookup.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // Same CamCtrl capability gate as the other direction buttons.
            if (CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return;
            }
            // Same crop-mode and stream-type-2 rule. It returns before any running move is
            // stopped.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            //カメラ制御を実行する前に、CECが動作していたら停止する
            StopTimer();

            // Rebuilt from scratch so the ch and stream suffix is appended only once.
            _args = new String[2];
            // Up sends a pan of 0 and a tilt of -4.
            _args[0] ="0";
            _args[1] = "-4";

            int streamType = 1;
            // Always 1, because StreamType has to be 2 to get this far.
            streamType = chInfo.StreamType - 1;

            // パラメータにchとstreamを追加
            _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;

            // Reposted by PanTiltClock until the move is stopped.
            _cgiName = "Pt_Up_Cgi_Camera4K2K";

            // タイマをスタートする
            TimerStart();
        }

        /// <summary>
        /// LeftUp 移動開始
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.LeftUp()");

            // chNo has to be a key of EncoderChDictionary, because chInfo is used without checking
            // the lookup.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // Same CamCtrl capability gate as the other direction buttons.
            if (CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return;
            }
            // Same crop-mode and stream-type-2 rule. It returns before any running move is
            // stopped.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            //カメラ制御を実行する前に、CECが動作していたら停止する
            StopTimer();

            // Rebuilt from scratch so the ch and stream suffix is appended only once.
            _args = new String[2];
            // LeftUp combines a pan of -4 with a tilt of -4.
            _args[0] = "-4";
            _args[1] = "-4";

            int streamType = 1;
            // Always 1, because StreamType has to be 2 to get this far.
            streamType = chInfo.StreamType - 1;

            // パラメータにchとstreamを追加
            _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;

            // Reposted by PanTiltClock until the move is stopped.
            _cgiName = "Pt_Lu_Cgi_Camera4K2K";

            // タイマをスタートする
            TimerStart();
        }

        /// <summary>
        /// RightUp 移動開始
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.RightUp()");

            // chNo has to be a key of EncoderChDictionary, because chInfo is used without checking
            // the lookup.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // Same CamCtrl capability gate as the other direction buttons.
            if (CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return;
            }
            // Same crop-mode and stream-type-2 rule. It returns before any running move is
            // stopped.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            //カメラ制御を実行する前に、CECが動作していたら停止する
            StopTimer();

            // Rebuilt from scratch so the ch and stream suffix is appended only once.
            _args = new String[2];
            // RightUp combines a pan of 4 with a tilt of -4.
            _args[0] = "4";
            _args[1] = "-4";

            int streamType = 1;
            // Always 1, because StreamType has to be 2 to get this far.
            streamType = chInfo.StreamType - 1;

            // パラメータにchとstreamを追加
            _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;

            // Reposted by PanTiltClock until the move is stopped.
            _cgiName = "Pt_Ru_Cgi_Camera4K2K";

            // タイマをスタートする
            TimerStart();
        }

        /// <summary>
        /// 移動停止
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        public virtual void End(int chNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.End()");

            // chInfo is read only for the mode check below, because End sends no request of its
            // own.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // End uses the CamCtrl check, so if the device fails it, a move started by Start keeps
            // repeating after End is called.
            if (CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return;
            }
            // A channel outside crop mode with stream type 2 leaves any running timer in place.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            // A null _timer means no move is repeating. End then does nothing and sends no CGI.
            if (_timer == null)
            {
                // Stopping only ends the reposting. Unlike PtPadEnd, no zero step is sent to the
                // camera.
                return;
            }

            // タイマ停止処理
            StopTimer();
        }

        /// <summary>
        /// PT PADタッチUP
        /// 
		/// </summary>
        /// <param name="chNo">ポート番号</param>
        public void PtPadEnd(int chNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.PtPadEnd()");

            // chInfo supplies the channel number for the zero pad request and is read without
            // checking the lookup.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // Uses the same DirectCtrl16 gate as Start, which is the method that begins pad moves.
            if (CapabilityInfoCommon.CheckDirectCtrl16Function(this._equipment.DispCatalogName,
                                                                 this._equipment.Version) == false)
            {
                // Returning here leaves a running move repeating.
                return;
            }
            // Same crop-mode and stream-type-2 rule as the move methods.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }

            // The zero pad request is sent only while some timer-driven move is still running.
            // With no timer, the touch-up does nothing.
            if (_timer == null)
            {
                // No request is posted on this path.
                return;
            }

            //カメラ制御を実行する前に、CECが動作していたら停止する
            StopTimer();

            // After StopTimer, _args is rebuilt for a single stop request instead of reusing the
            // move's arguments.
            _args = new String[2];
            // Both pan and tilt are 0. With channel 2, the arguments become "0" and
            // "0&ch=2&stream=1".
            _args[0] = Convert.ToString(0);
            _args[1] = Convert.ToString(0);

            int streamType = 1;
            // Always 1, because StreamType has to be 2 to get this far.
            streamType = chInfo.StreamType - 1;

            // パラメータにchとstreamを追加
            _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;


            //Pt_Pad_Cgiを発行
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                              this._equipment.HttpPort,
                                              this._equipment.UserName,
                                              this._equipment.Password,
                                              this._equipment.ProxySetting,
                                              this._equipment.ProxyName,
                                              this._equipment.ProxyPort,
                                              this._equipment.HealthCheckResult,
                                              "Pt_Pad_Cgi_Camera4K2K",
                                              _args,
                                              this._equipment.SslFlag,this._equipment.Authentication);
        }

        /// <summary>
        /// ドラッグアンドズームCGI
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="sx">ドラッグ開始座標X</param>
        /// <param name="sy">ドラッグ開始座標Y</param>
        /// <param name="ex">ドラッグ終了座標X</param>
        /// <param name="ey">ドラッグ終了座標Y</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.DragAndZoom()");

            // Only the drag-zoom capability is checked. There is no channel lookup, no crop or
            // stream check, and no ch or stream suffix in the arguments.
            if (CapabilityInfoCommon.CheckDragZoomFunction(this._equipment.DispCatalogName,
                                                           this._equipment.Version) == false)
            {
                // Returning here leaves a running move repeating.
                return;
            }

            // A move that is still repeating is stopped first, so its next tick does not send
            // these arguments.
            StopTimer();
            // Five arguments are sent in a single post. The timer is not restarted, so _timer
            // stays null afterwards.
            _args = new String[5];
            _args[0] = Convert.ToString(sx);                // ドラッグ開始座標X
            _args[1] = Convert.ToString(sy);                // ドラッグ開始座標Y
            _args[2] = Convert.ToString(ex);                // ドラッグ終了座標X
            _args[3] = Convert.ToString(ey);                // ドラッグ終了座標Y
            // A fixed 640 is sent whatever coordinates are passed. ScreenPt's click-centering
            // request sends the same constant.
            _args[4] = Convert.ToString(640);                // ドラッグ画面の縦サイズ

            //Drag_Zoom_Cgiを発行
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                              this._equipment.HttpPort,
                                              this._equipment.UserName,
                                              this._equipment.Password,
                                              this._equipment.ProxySetting,
                                              this._equipment.ProxyName,
                                              this._equipment.ProxyPort,
                                              this._equipment.HealthCheckResult,
                                              "Drag_Zoom_Cgi_Camera4K2K",
                                              _args,
                                              this._equipment.SslFlag,this._equipment.Authentication);
        }

        /// <summary>
        /// タイマのスタート
        /// </summary>
        private void TimerStart()
        {
            // Every caller has already run StopTimer and set _cgiName and _args, so _timer is null
            // when the new timer is created below. The immediate post runs outside the lock.
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.TimerStart()");

            //1回はすぐ実施
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                              this._equipment.HttpPort,
                                              this._equipment.UserName,
                                              this._equipment.Password,
                                              this._equipment.ProxySetting,
                                              this._equipment.ProxyName,
                                              this._equipment.ProxyPort,
                                              this._equipment.HealthCheckResult,
                                              this._cgiName, 
                                              _args,
                                              this._equipment.SslFlag,this._equipment.Authentication);
            
            // タイマを生成して、各々の準備
            lock (this)
            {
                // タイマーのインスタンスを作成
                _timer = new System.Timers.Timer();
                // PanTiltClock is the only handler. With AutoReset false, the timer fires once per
                // enable, and the handler re-arms it.
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(PanTiltClock);

                // インターバルは、1000ms
                _timer.Interval = this._interval;

                // 1回で終了
                _timer.AutoReset = false;

                // タイマを掛ける
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// 関数のタイマで実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanTiltClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Locking on this serializes ticks with StopTimer and TimerStart. Because the post
            // happens inside the lock, StopTimer blocks until a tick's request has been sent.
            lock (this)
            {
                // A tick that runs after StopTimer has cleared the field sends nothing and does
                // not re-arm, which ends the repetition.
                if (_timer != null)
                {
                    // The CGI name is logged on each tick, so the log shows which move is
                    // repeating.
                    APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.PanTiltClock() cgi=" + this._cgiName);

                    // Sends the same _cgiName and _args as TimerStart's first post, so the camera
                    // receives the same step again.
                    ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                      this._equipment.HttpPort,
                                                      this._equipment.UserName,
                                                      this._equipment.Password,
                                                      this._equipment.ProxySetting,
                                                      this._equipment.ProxyName,
                                                      this._equipment.ProxyPort,
                                                      this._equipment.HealthCheckResult,
                                                      this._cgiName, 
                                                      _args,
                                                      this._equipment.SslFlag,this._equipment.Authentication);
                    // Re-arming after the send means the next tick comes 1000 ms after this post
                    // finishes, so ticks never overlap and the period is the interval plus the
                    // send time.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Pan Tilt座標を変更
        /// </summary>
        /// <param name="coordinates">座標値</param>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            // 16文法対応ファームx.x以降、座標値の反応が変更になったため、計算式を差し替え
            return Change16Param(coordinates);
        }

        /// <summary>
        /// Pan Tilt座標を変更
        /// </summary>
        /// <param name="coordinates">座標値</param>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            // 16文法対応ファームx.x以降、座標値の反応が変更になったため、計算式を差し替え
            return Change16Param(coordinates);
        }

        /// <summary>
        /// 単位変更変更
        /// </summary>
        /// <param name="coordinates">座標値(16文法対応ファームx.x以降）</param>
        private static int Change16Param(int coordinates)
        {
            // 付与する値を減算するように変更。
            int param = 16 - coordinates;
            // The result is held to -16..16. For example, 0 gives 16, 10 gives 6, 16 gives 0, 40
            // gives -24 which clamps to -16, and -5 gives 21 which clamps to 16.
            if (param >= 16)
            {
                // Any coordinate of 0 or below ends up here.
                param = 16;
            }
            else if (param <= -16)
            {
                // Any coordinate of 32 or above ends up here.
                param = -16;
            }

            // The value is turned into a string by the callers and sent as a pad step.
            return param;
        }

        /// <summary>
        /// 画面クリック中心化CGI
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="coordinatesX">X座標</param>
        /// <param name="coordinatesY">Y座標</param>
        /// <param name="coordinatesX_org">WebPlayer座標X</param>
        /// <param name="coordinatesY_org">WebPlayer座標Y</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            // API開始のログ出力--------------
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPanTiltComponent.ScreenPt()");

            // chInfo is read without checking the lookup, so chNo has to be a key of
            // EncoderChDictionary.
            EncoderChInfo chInfo;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            // The crop-mode and stream checks run before any capability check, and they return
            // without stopping a running move.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
            {
                return;
            }

            // Because of this check, both stream values computed below are 1.
            if (chInfo.StreamType != 2)
            {
                return;
            }

            // The starting value 1 is replaced in whichever branch posts a request.
            int streamType = 1;

            // Click centering is preferred. If it is unsupported, a single pad step is sent when
            // DirectCtrl16 is supported. Otherwise nothing is sent.
            if (CapabilityInfoCommon.CheckClickCenteringFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                // This fallback sends the same CGI that Start uses.
                if (CapabilityInfoCommon.CheckDirectCtrl16Function(this._equipment.DispCatalogName, this._equipment.Version) == false)
                {
                    // Returning here comes before StopTimer, so a running move continues.
                    return;
                }
                else
                {
                    //カメラ制御を実行する前に、CECが動作していたら停止する
                    StopTimer();

                    // The fallback uses the converted coordinatesX and coordinatesY, not the
                    // WebPlayer values.
                    _args = new String[2];
                    // For example, coordinatesX 12 gives 16 - 12 = 4.
                    _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                    // Tilt goes through the same conversion, clamped to -16..16.
                    _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

                    // Always 1 here, because of the stream check above.
                    streamType = chInfo.StreamType - 1;

                    // パラメータにchとstreamを追加
                    _args[1] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;

                    //Pt_Pad_Cgiを発行
                    ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                            this._equipment.HttpPort,
                            this._equipment.UserName,
                            this._equipment.Password,
                            this._equipment.ProxySetting,
                            this._equipment.ProxyName,
                            this._equipment.ProxyPort,
                            this._equipment.HealthCheckResult,
                            "Pt_Pad_Cgi_Camera4K2K",
                            _args,
                            this._equipment.SslFlag,this._equipment.Authentication);

                    // The pad step is posted once and the timer is not started, so no repeats
                    // follow.
                    return;
                }
            }
            else
            {
                //カメラ制御を実行する前に、CECが動作していたら停止する
                StopTimer();

                // Click centering sends the raw WebPlayer coordinates without the Change16Param
                // conversion.
                _args = new String[3];
                _args[0] = Convert.ToString(coordinatesX_org);        // WebPlayer上の座標X
                _args[1] = Convert.ToString(coordinatesY_org);        // WebPlayer上の座標Y
                // The suffix goes on this third element. For example, (320, 180) on channel 2
                // sends "320", "180" and "640&ch=2&stream=1".
                _args[2] = Convert.ToString(640);        // 画面の縦サイズ

                // Always 1 here, because of the stream check above.
                streamType = chInfo.StreamType - 1;

                // パラメータにchとstreamを追加
                _args[2] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;

                //Click_Centering_Cgiを発行
                ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                  this._equipment.HttpPort,
                                                  this._equipment.UserName,
                                                  this._equipment.Password,
                                                  this._equipment.ProxySetting,
                                                  this._equipment.ProxyName,
                                                  this._equipment.ProxyPort,
                                                  this._equipment.HealthCheckResult,
                                                  "Click_Centering_Cgi_Camera4K2K",
                                                  _args,
                                                  this._equipment.SslFlag,this._equipment.Authentication);
                // Single post with no timer, so _timer stays null after StopTimer.
                return;
            }
        }

        /// <summary>
        /// タイマ停止
        /// </summary>
        private void StopTimer()
        {
            // Shares the lock with TimerStart and PanTiltClock, so it waits for a tick whose post
            // is in progress before disposing.
            lock (this)
            {
                // Calling this with no running move does nothing, so every method can call it
                // before rebuilding _args.
                if (_timer != null)
                {
                    // _timer belongs to this instance, so stopping here stops only this
                    // component's move.
                    _timer.Dispose();
                    // Clearing the field is what PanTiltClock, End and PtPadEnd test to tell
                    // whether a move is still running.
                    _timer = null;
                }
            }
        }

		/// <summary>
        /// Pan Tiltの操作準備
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        public virtual void Asr500PanTiltStandby(int chNo)
        {

        }

        /// <summary>
        /// Pan Tiltの準備終了
        /// </summary>
        public virtual void Asr500PanTiltStandbyEnd()
        {

        }

        /// <summary>
        /// Direct_Pantiltゾーム制御開始
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="pan">パラメータ</param>
        /// <param name="tilt">パラメータ</param>
        /// <param name="zoom">パラメータ</param>
        /// <param name="direct">パラメータ</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            
        }

        /// <summary>
        /// プリセット登録制御
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
            // カメラ4K2Kは提供しない
        }

        /// <summary>
        /// プリセット呼出制御
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
            // カメラ4K2Kは提供しない
        }

        /// <summary>
        /// プリセット削除制御
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
            // カメラ4K2Kは提供しない
        }

		/// <summary>
        /// Pan Tiltの操作準備状況を取得
        /// </summary>
        /// <returns>Pan Tiltの操作準備の状態</returns>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            // カメラ4K2Kでは使用しない
            return false;
        }
    }
}
