/*
 * Drives pan and tilt of cameras behind an Nd400 device by posting control CGIs with the device's
 * host, port, credentials, proxy, SSL and authentication settings. The pan/tilt calls, apart from
 * the ASR-500 ones, first look up the channel in the camera list loaded by the constructor. A
 * line-connected camera gets the call handed to its own pan/tilt command, and a channel in
 * four-stream mode is ignored for movement. Otherwise a move call stops any running repeat, stores
 * the CGI name and arguments in shared fields, and sends once. It then arms a one-shot one-second
 * timer whose handler resends and rearms itself, so the camera keeps moving until End, PtPadEnd or
 * the next move disposes the timer. ScreenPt and PtPadEnd send a single CGI instead of repeating.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// CameraPanTilt コンポーネントクラス
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt
    {
        #region メンバ変数
        /// <summary>
        /// Area number from the last Start or direction call that reached the device; PtPadEnd adds
        /// an AREA suffix from it only when it is 1 to 4.
        /// </summary>
        private int _fourPtzNo;
        /// <summary>
        /// Camera models for this equipment, filled by the constructor and searched by channel
        /// number in CheckDirectCamera and CheckFourStreamMode.
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        /// <summary>
        /// These two fields are per instance, so _args and _timer are held per recorder, not
        /// shared by every instance of this class.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Non-null only while a repeating move is running; PanTiltClock and StopTimer test and
        /// clear it under lock(this), and End and PtPadEnd treat null as nothing to stop.
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// Source of the host, port, credentials, proxy, SSL and authentication settings passed
        /// with every CGI post.
        /// </summary>
        private Nd400Component _equipment;	// 機器コンポーネント
        /// <summary>
        /// Command name looked up on a line-connected camera so the same pan/tilt request can be
        /// handed to it.
        /// </summary>
        private const string COMMAND_NAME = "CameraPanTilt";

        /// <summary>
        /// Resend period in milliseconds for the repeating move.
        /// </summary>
        private int _interval = 1000;	// 1秒
        /// <summary>
        /// Name of the CGI that TimerStart and PanTiltClock send; each move call sets it before
        /// calling TimerStart.
        /// </summary>
        private string _cgiName = "Pt_End_Cgi";
        /// <summary>
        /// Receives the error output of the most recent PostEquipmentCgi call; each send overwrites
        /// it.
        /// </summary>
        private int _error;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">EquipmentBase</param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.CameraPanTiltComponent()");

            // The cast throws InvalidCastException for any other IEquipment type, so this
            // component works only with an Nd400Component.
            _equipment = (Nd400Component)equipment;
            // The list is read only here, so routing by channel uses the cameras as registered
            // when the component was built.
            ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }
        #endregion

        #region ICameraPanTilt Member

        /// <summary>
        /// PT制御を開始します。
        /// </summary>
        /// <param name="chNo">channel number.</param>
        /// <param name="coordinatesX">coordinates ratio of pixels to horizontal.</param>
        /// <param name="coordinatesY">coordinates ratio of pixels to vertical.</param>
        /// <param name="fourPtzNo">2x/4x要素番号.</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Start()");

            ICommand command;
            // A line-connected camera handles the request itself; a true result returns even when
            // no command was found, so the device then gets nothing.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).Start(chNo, coordinatesX, coordinatesY, fourPtzNo);
                }
                // Returning here keeps the device path from also sending for a channel that a
                // direct camera owns.
                return;
            }

            // Pan/tilt on a channel in four-stream mode is dropped without sending anything.
            if (CheckFourStreamMode(chNo))
            {
                return;
            }

            // Cancels any move still repeating, so only one command is resent at a time.
            StopTimer();

            // 引数を設定
            _args = new string[3];
            _args[0] = Convert.ToString(chNo);
            // Pad positions go through Change16Param; for example X=10 and Y=20 become pan 6 and
            // tilt -4.
            _args[1] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
            _args[2] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

            // Only areas 1 to 4 add a suffix, and in Start it goes on the tilt argument: channel
            // 3, X=10, Y=20, area 2 gives {"3","6","-4&AREA=2"}.
            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
                _args[2] += "&AREA=" + fourPtzNo.ToString();

            // 第何画像か保存
            _fourPtzNo = fourPtzNo;

            // CGI送信
            _cgiName = "Pt_Pad_Cgi";
            // Start repeats Pt_Pad_Cgi with the converted values every second until something
            // stops the timer.
            TimerStart();
        }

        /// <summary>
        /// カメラを下向きへ制御を開始します
        /// </summary>
        /// <param name="chNo">channel number.</param>
        /// <param name="fourPtzNo">2x/4x要素番号.</param>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Down()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).Down(chNo, fourPtzNo);
                }
                return;
            }

            if (CheckFourStreamMode(chNo))
            {
                return;
            }

            // Stopping first also disposes the previous timer before TimerStart creates a new one.
            StopTimer();

            // 引数を設定
            _args = new string[1];
            // Direction commands take a single argument, the channel with the area appended;
            // channel 5 with area 3 gives "5&AREA=3", and area 0 gives "5".
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
                _args[0] += "&AREA=" + fourPtzNo.ToString();

            // 第何画像か保存
            _fourPtzNo = fourPtzNo;

            // CGI送信
            _cgiName = "Pt_Down_Cgi";
            // Sends Pt_Down_Cgi now and again every second until End, PtPadEnd or another move
            // stops the timer.
            TimerStart();
        }

        /// <summary>
        /// カメラを左向きへ制御を開始します
        /// </summary>
        /// <param name="chNo">channel number.</param>
        /// <param name="fourPtzNo">2x/4x要素番号.</param>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Left()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).Left(chNo, fourPtzNo);
                }
                return;
            }

            if (CheckFourStreamMode(chNo))
            {
                return;
            }

            StopTimer();

            // 引数を設定
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
                _args[0] += "&AREA=" + fourPtzNo.ToString();

            // 第何画像か保存
            _fourPtzNo = fourPtzNo;

            // CGI送信
            _cgiName = "Pt_Left_Cgi";
            // Same single-argument flow as Down, with Pt_Left_Cgi as the repeated command.
            TimerStart();
        }

        /// <summary>
        /// カメラを左下向きへ制御を開始します
        /// </summary>
        /// <param name="chNo">channel number.</param>
        /// <param name="fourPtzNo">2x/4x要素番号.</param>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.LeftDown()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).LeftDown(chNo, fourPtzNo);
                }
                return;
            }

            // As in the other direction calls, a four-stream channel returns before any timer is
            // touched, so a repeat already running keeps going.
            if (CheckFourStreamMode(chNo))
            {
                return;
            }
            
            StopTimer();

            // 引数を設定
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
                _args[0] += "&AREA=" + fourPtzNo.ToString();

            // 第何画像か保存
            _fourPtzNo = fourPtzNo;

            // CGI送信
            _cgiName = "Pt_Ld_Cgi";
            // Repeats Pt_Ld_Cgi; apart from the CGI name this matches Down.
            TimerStart();
        }

        /// <summary>
        /// カメラを右下向きへ制御を開始します
        /// </summary>
        /// <param name="chNo">channel number.</param>
        /// <param name="fourPtzNo">2x/4x要素番号.</param>
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.RightDown()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).RightDown(chNo, fourPtzNo);
                }
                return;
            }

            if (CheckFourStreamMode(chNo))
            {
                return;
            }

            StopTimer();

            // 引数を設定
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
                _args[0] += "&AREA=" + fourPtzNo.ToString();

            // 第何画像か保存
            _fourPtzNo = fourPtzNo;

            // CGI送信
            _cgiName = "Pt_Rd_Cgi";
            // Repeats Pt_Rd_Cgi on the same one-second cycle.
            TimerStart();
        }

        /// <summary>
        /// カメラを右向きへ制御を開始します
        /// </summary>
        /// <param name="chNo">channel number.</param>
        /// <param name="fourPtzNo">2x/4x要素番号.</param>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Right()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).Right(chNo, fourPtzNo);
                }
                return;
            }

            if (CheckFourStreamMode(chNo))
            {
                return;
            }

            StopTimer();

            // 引数を設定
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
                _args[0] += "&AREA=" + fourPtzNo.ToString();

            // 第何画像か保存
            _fourPtzNo = fourPtzNo;

            // CGI送信
            _cgiName = "Pt_Right_Cgi";
            // Repeats Pt_Right_Cgi on the same one-second cycle.
            TimerStart();
        }

        /// <summary>
        /// カメラを上向きへ制御を開始します
        /// </summary>
        /// <param name="chNo">channel number.</param>
        /// <param name="fourPtzNo">2x/4x要素番号.</param>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Up()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).Up(chNo, fourPtzNo);
                }
                return;
            }

            if (CheckFourStreamMode(chNo))
            {
                return;
            }

            StopTimer();

            // 引数を設定
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
                _args[0] += "&AREA=" + fourPtzNo.ToString();

            // 第何画像か保存
            _fourPtzNo = fourPtzNo;

            // CGI送信
            _cgiName = "Pt_Up_Cgi";
            // Repeats Pt_Up_Cgi on the same one-second cycle.
            TimerStart();
        }

        /// <summary>
        /// カメラを左上向きへ制御を開始します
        /// </summary>
        /// <param name="chNo">channel number.</param>
        /// <param name="fourPtzNo">2x/4x要素番号.</param>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.LeftUp()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).LeftUp(chNo, fourPtzNo);
                }
                return;
            }

            if (CheckFourStreamMode(chNo))
            {
                return;
            }

            StopTimer();

            // 引数を設定
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
                _args[0] += "&AREA=" + fourPtzNo.ToString();

            // 第何画像か保存
            _fourPtzNo = fourPtzNo;

            // CGI送信
            _cgiName = "Pt_Lu_Cgi";
            // Repeats Pt_Lu_Cgi on the same one-second cycle.
            TimerStart();
        }

        /// <summary>
        /// カメラを右上向きへ制御を開始します
        /// </summary>
        /// <param name="chNo">channel number.</param>
        /// <param name="fourPtzNo">2x/4x要素番号.</param>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.RightUp()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).RightUp(chNo, fourPtzNo);
                }
                return;
            }

            if (CheckFourStreamMode(chNo))
            {
                return;
            }

            StopTimer();

            // 引数を設定
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
                _args[0] += "&AREA=" + fourPtzNo.ToString();

            // 第何画像か保存
            _fourPtzNo = fourPtzNo;

            // CGI送信
            _cgiName = "Pt_Ru_Cgi";
            // Repeats Pt_Ru_Cgi on the same one-second cycle.
            TimerStart();
        }

        /// <summary>
        /// PT制御を終了します。
        /// </summary>
        /// <param name="chNo">channel number.</param>
        public virtual void End(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.End()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).End(chNo);
                }
                return;
            }

            // End does not check four-stream mode; with no repeat running it simply returns, and
            // it sends no CGI of its own.
            if (_timer == null)
                return;

            StopTimer();
        }

        /// <summary>
        /// PT制御をX（201004仕様）終了します。
        /// </summary>
        /// <param name="chNo">channel number.</param>
        public void PtPadEnd(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PtPadEnd()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).PtPadEnd(chNo);
                }
                return;
            }

            // With no repeat running nothing is sent, so the zero command below follows only an
            // active move.
            if (_timer == null)
                return;

            StopTimer();

            // CGI送信
            string[] args = new string[3];
            args[0] = Convert.ToString(chNo);
            // Pan and tilt of 0 are sent with Pt_Pad_Cgi, the same CGI that Start repeats.
            args[1] = Convert.ToString(0);
            args[2] = Convert.ToString(0);

            // The area comes from the _fourPtzNo saved by the last move call, not from a
            // parameter.
            if ((1 <= _fourPtzNo) && (_fourPtzNo <= 4))
                args[2] += "&AREA=" + _fourPtzNo.ToString();

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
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
        /// クリック or ドラック＆ドロップ位置を画面中心位置に補正する。
        /// ドラック＆ドロップ位置を画面中心位置に補正し、ズームする
        /// </summary>
        /// <param name="chNo">channel number.</param>
        /// <param name="coordinatesX">移動後座標</param>
        /// <param name="coordinatesY">移動後座標</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.ScreenPt()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).ScreenPt(chNo, coordinatesX, coordinatesY, coordinatesX_org, coordinatesY_org, fourPtzNo);
                }
                return;
            }

            if (CheckFourStreamMode(chNo))
            {
                return;
            }

            // Any repeating move is cancelled before the single Pt_Start_Cgi post.
            StopTimer();
            string[] args = new string[3];

            // 魚眼4分割カメラ対応
            if (fourPtzNo != 0)
            {
                // Any nonzero area, not only 1 to 4, triggers the quadrant conversion and the AREA
                // suffix on the channel argument.
                Point point = ChangePosForFishEyeCropFour(coordinatesX, coordinatesY);
                coordinatesX = point.X;
                coordinatesY = point.Y;
                args[0] = Convert.ToString(chNo) + "&AREA=" + fourPtzNo.ToString();
            }
            else
            {
                args[0] = Convert.ToString(chNo);
            }

            // Apart from the quadrant step the coordinates are sent as given; Change16Param is not
            // applied, and _fourPtzNo is left unchanged.
            args[1] = coordinatesX.ToString(CultureInfo.CurrentCulture);
            args[2] = coordinatesY.ToString(CultureInfo.CurrentCulture);

            // Sent once, with no timer, so the camera makes a single positioning move.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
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
        }

        /// <summary>
        /// ドラッグ&ズームを行います。
        /// </summary>
        /// <param name="chNo">ネットワークカメラチャンネル番号</param>
        /// <param name="sx">ドラッグ開始X位置</param>
        /// <param name="sy">ドラッグ開始Y位置</param>
        /// <param name="ex">ドラッグ終了X位置</param>
        /// <param name="ey">ドラッグ終了Y位置</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            ICommand command;
            // Only line-connected cameras handle drag-and-zoom; for any other channel the call
            // does nothing.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).DragAndZoom(chNo, sx, sy, ex, ey);
                }
                return;
            }
        }
        #endregion

        #region PanTilt定時実行
        /// <summary>
        /// PanTilt定時実行
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.TimerStart()");

            // 画像カメラへCGI送信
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
                _equipment.Uid,
                _args,
                _equipment.SslFlag,
                _equipment.Authentication,
                out _error);

            // The first send happens before the timer exists, so the camera reacts at once and the
            // timer only covers the repeats.
            _timer = new System.Timers.Timer();

            _timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
            _timer.Interval = _interval;
            // One-shot timer: PanTiltClock re-enables it after each send, so the next tick is
            // counted from the end of a send and timed sends never overlap.
            _timer.AutoReset = false;

            // タイマ開始
            _timer.Enabled = true;
        }

        /// <summary>
        /// PanTilt時間
        /// </summary>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread; the lock pairs with StopTimer, and a tick that enters
            // after StopTimer cleared _timer finds null and sends nothing.
            lock (this)
            {
                // 画像カメラへCGI送信
                if (_timer != null)
                {
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);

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
                        _equipment.Uid,
                        _args,
                        _equipment.SslFlag,
                        _equipment.Authentication,
                        out _error);

                    // Rearming here keeps the chain going; it ends only when StopTimer disposes
                    // the timer and sets the field to null.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// パン座標を反転し(-16～16)の範囲に収める
        /// </summary>
        /// <param name="coordinates">座標</param>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            return Change16Param(coordinates);
        }

        /// <summary>
        /// チルト座標を反転し(-16～16)の範囲に収める
        /// </summary>
        /// <param name="coordinates">座標</param>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            // Pan and tilt use the same conversion.
            return Change16Param(coordinates);
        }

        /// <summary>
        /// 座標を16から引き、(-16～16)の範囲に収める
        /// </summary>
        /// <param name="coordinates">座標</param>
        private static int Change16Param(int coordinates)
        {
            // Mirrors the position around 16 and clamps to -16..16: 0 gives 16, 10 gives 6, 20
            // gives -4, and 40 gives -24, which becomes -16.
            int setCoordinates = 16 - coordinates;

            if (setCoordinates >= 16)
            {
                setCoordinates = 16;
            }
            else if (setCoordinates <= -16)
            {
                setCoordinates = -16;
            }

            return setCoordinates;
        }
        /// <summary>
        /// 直結カメラ判定
        /// </summary>
        /// <param name="chNo">リクエスト対象のチャンネル番号</param>
        /// <param name="command">リクエストを処理する直結カメラのコマンド。not null:処理の委譲先、null:NR500が処理</param>
        /// <returns>true:直結カメラが処理する。false:NR500が処理する</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            // Returns true at the first model on this channel marked as line-connected; models on
            // the channel with another connection type are passed over and the search continues.
            bool blnResult = false;
            command = null;

            foreach (CameraModel model in _cameraModels)
            {
                if (model.ChannelId == chNo)
                {
                    if (model.GetTarget == (int)CommonConstants.LineConnectionEquipment.LINE_CONNECTION)
                    {
                        // The camera's own CameraPanTilt command comes from EquipmentManager;
                        // callers check it for null and, when it is null, send nothing.
                        CommandInfo result = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                        command = result.Command;
                        blnResult = true;
                        break;
                    }
                }
            }
            // With no matching line-connected model, command stays null and false lets the device
            // path run.
            return blnResult;
        }

        private bool CheckFourStreamMode(int chNo)
        {
            // Only the first model with this channel decides: FourStreamMode equal to 1 gives
            // true, any other value false, and no matching model also gives false.
            bool blnResult = false;

            foreach (CameraModel model in _cameraModels)
            {
                if (model.ChannelId == chNo)
                {
                    if (model.FourStreamMode == 1)
                    {
                        blnResult = true;
                    }
                    else
                    {
                        blnResult = false;
                    }

                    break;
                }
            }

            return blnResult;
        }

        /// <summary>
        /// 魚眼カメラ４分割シーンPOS座標変換対応
        /// </summary>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        /// <returns></returns>
        private Point ChangePosForFishEyeCropFour(int posX, int posY)
        {
            Point point;

            point = new Point();

            // Each axis is split at 16; a value in the upper half has 16 removed, then both are
            // doubled to fill the range for one area: (20,10) becomes (8,20), and (5,30) becomes
            // (10,28).
            if ((posX >= 16) && (posY >= 16))
            {
                posX = (posX - 16) * 2;
                posY = (posY - 16) * 2;
            }
            else if (posX < 16 && posY >= 16)
            {
                posX = posX * 2;
                posY = (posY - 16) * 2;
            }
            else if (posX >= 16 && posY < 16)
            {
                posX = (posX - 16) * 2;
                posY = posY * 2;
            }
            else if (posX < 16 && posY < 16)
            {
                posX = posX * 2;
                posY = posY * 2;
            }

            // The four branches cover every combination of the two tests, so one of them always
            // applies.
            point.X = posX;
            point.Y = posY;

            return point;
        }
        #endregion

        #region タイマー停止
        /// <summary>
        /// タイマー停止
        /// </summary>
        private void StopTimer()
        {
            // Holds the same lock as PanTiltClock; disposing and clearing the field together stops
            // the repeat even if a tick is already waiting for the lock.
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
        #endregion

        #region Methods(ASR-500追加)
        /// <summary>
        /// ASR-500専用メソッド
        /// チャンネル指定を受け付ける化
        /// 一定時間後registryからのPTZデータ取得処理を実行する
        /// </summary>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
        }
        /// <summary>
        /// ASR-500専用メソッド
        /// カメラ撮像画面を離れた場合に呼ばれる
        /// 待機時間が走っている場合はタイマーを破棄して、次の撮像画面来訪時のタイマー設定に備える
        /// </summary>
        public virtual void Asr500PanTiltStandbyEnd()
        {
        }
        /// <summary>
        /// ASR-500専用メソッド
        /// 画像撮像画面が開いているか確認する
        /// </summary>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            // Always false here; the ASR-500 methods in this class have no behavior of their own
            // and, being virtual, can be overridden.
            return false;
        }
        /// <summary>
        /// ASR-500専用メソッド
        /// 成否確認せずにカメラにPT指示を行う
        /// </summary>
        public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
        }
        /// <summary>
        /// Preset registration does nothing in this class.
        /// </summary>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
        }
        /// <summary>
        /// Preset recall does nothing in this class.
        /// </summary>
        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
        }
        /// <summary>
        /// Preset deletion does nothing in this class.
        /// </summary>
        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
        }
        #endregion
    }
}
