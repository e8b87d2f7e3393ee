/*
 * Drives the camera's pan and tilt by sending CGI requests with the connection settings of the
 * owning Nt304Component. Start and each direction method first stop any repeat, then fill _args
 * and _cgiName and call TimerStart. TimerStart sends the request once and arms a one-shot
 * one-second timer. Its PanTiltClock handler resends the same request and re-arms itself until
 * End, PtPadEnd, ScreenPt or another move calls StopTimer. ScreenPt sends a single request, with
 * coordinates passed through Change16Param and then the ChangeCamctrlParam tables. A nonzero HTTP
 * status goes to Certificate_Error only when the previous send had status 0, tracked in _error.
 * DragAndZoom and the Asr500/ASR500 members do nothing, and Asr500PanTiltOpenCheck returns false.
 */
using System;
using System.Globalization;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using System.Timers;

// Implements Camera Pan Tilt component.

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// Camera Pan Tilt Component
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        /// <summary>
        /// Name of the CGI command that TimerStart and PanTiltClock send. Each move sets it before
        /// calling TimerStart, while PtPadEnd and ScreenPt pass their own names to the sender
        /// directly.
        /// </summary>
        private string _cgiName;
        /// <summary>
        /// The last move started on this instance is what its timer sends.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Belongs to this instance. Null means no move is being repeated.
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// Owning equipment. It supplies the host, port, credentials, proxy and SSL settings for
        /// every request, the channel table, and the Certificate_Error report.
        /// </summary>
        private Nt304Component _equipment;

        /// <summary>
        /// HTTP status of the latest send. A nonzero status is reported only when this field is 0,
        /// so statuses 0, 401, 401, 0, 401 give reports on the second and fifth sends. StopTimer
        /// sets it back to 0 when it disposes a timer.
        /// </summary>
        int _error = 0;
        /// <summary>
        /// Channel given to TimerStart, kept so PanTiltClock can name it in Certificate_Error.
        /// StopTimer sets it back to 0.
        /// </summary>
        int _chNo = 0;

        /// <summary>
        /// time interval. Pan:1sec, Tilt:1sec
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        /// <remarks>
        /// Constructor
        /// </remarks>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.CameraPanTiltComponent()");

            // The explicit cast requires an Nt304Component; any other IEquipment makes it throw
            // InvalidCastException.
            this._equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// Start
        /// </summary>
        /// <remarks>
        /// Start
        /// </remarks>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.Start()");

            // Stopping first keeps at most one repeating move on this instance, and resets _error
            // so the first failure of the new move is reported.
            StopTimer();
            _args = new string[3];

            // Translates the caller's channel number into the device's channel number through the
            // equipment's table.
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];

            _args[0] = System.Convert.ToString(encoderChInfo.ChNumber);
            // Both axes go through Change16Param only, with no banding table as in ScreenPt:
            // coordinatesX 4 becomes 12, and coordinatesY 30 becomes -14.
            _args[1] = System.Convert.ToString(ChangeCoordinatesPan(coordinatesX));
            _args[2] = System.Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

            //cgi Name
            _cgiName = "Pt_Pad_Cgi_Nt304";

            // Sends once now, then repeats every interval until stopped.
            TimerStart(chNo);
        }

        /// <summary>
        /// Down
        /// </summary>
        /// <remarks>
        /// Down
        /// </remarks>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.Down()");

            StopTimer();
            _args = new string[3];
            // Direction moves use the order x step, y step, channel, whereas Start and PtPadEnd
            // put the channel first. Down sends x 0 and y 4.
            _args[0] = "0";
            _args[1] = "4";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);

            //cgi Name
            _cgiName = "Pt_Down_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// Left
        /// </summary>
        /// <remarks>
        /// Left
        /// </remarks>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.Left()");

            StopTimer();
            _args = new string[3];
            // Across the direction methods, left gives x -4, right x 4, up y -4 and down y 4, and
            // diagonals combine the two.
            _args[0] = "-4";
            _args[1] = "0";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);

            //cgi Name
            _cgiName = "Pt_Left_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// LeftDown
        /// </summary>
        /// <remarks>
        /// LeftDown
        /// </remarks>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.LeftDown()");

            StopTimer();
            _args = new string[3];
            _args[0] = "-4";
            _args[1] = "4";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);

            //cgi Name
            _cgiName = "Pt_Ld_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// RightDown
        /// </summary>
        /// <remarks>
        /// RightDown
        /// </remarks>
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.RightDown()");

            StopTimer();
            _args = new string[3];
            _args[0] = "4";
            _args[1] = "4";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);

            //cgi Name
            _cgiName = "Pt_Rd_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// Right
        /// </summary>
        /// <remarks>
        /// Right
        /// </remarks>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.Right()");

            StopTimer();
            _args = new string[3];
            _args[0] = "4";
            _args[1] = "0";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);

            //cgi Name
            _cgiName = "Pt_Right_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// Up
        /// </summary>
        /// <remarks>
        /// Up
        /// </remarks>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.Up()");

            StopTimer();
            _args = new string[3];
            _args[0] = "0";
            _args[1] = "-4";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);

            //cgi Name
            _cgiName = "Pt_Up_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// LeftUp
        /// </summary>
        /// <remarks>
        /// LeftUp
        /// </remarks>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.LeftUp()");

            StopTimer();
            _args = new string[3];
            _args[0] = "-4";
            _args[1] = "-4";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);

            //cgi Name
            _cgiName = "Pt_Lu_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// RightUp
        /// </summary>
        /// <remarks>
        /// RightUp
        /// </remarks>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.RightUp()");

            StopTimer();
            _args = new string[3];
            _args[0] = "4";
            _args[1] = "-4";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);

            //cgi Name
            _cgiName = "Pt_Ru_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// End
        /// </summary>
        /// <param name="chNo">ch No</param>
        /// <remarks>
        /// End
        /// </remarks>
        public virtual void End(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.End()");

            // With no timer there is nothing to end. Otherwise End only stops the repeat and sends
            // no request of its own.
            if (_timer == null)
            {
                return;
            }

            StopTimer();
        }

        /// <summary>
        /// PtPadEnd
        /// </summary>
        /// <param name="chNo">ch No</param>
        /// <remarks>
        /// PtPadEnd
        /// </remarks>
        public void PtPadEnd(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.PtPadEnd()");

            // PtPadEnd acts only while a move is repeating; when none is, no final request is
            // sent.
            if (_timer == null)
            {
                return;
            }

            StopTimer();

            // After stopping, one last pad request with pan 0 and tilt 0 is sent, using the
            // channel-first order of Start.
            _args = new string[3];

            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];

            _args[0] = System.Convert.ToString(encoderChInfo.ChNumber);
            _args[1] = System.Convert.ToString(0);
            _args[2] = System.Convert.ToString(0);

            // send cgi
            int httpStatus = 0;
            // The send is synchronous, and httpStatus holds its result for the report below.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Pt_Pad_Cgi_Nt304", _args, _equipment.SslFlag,_equipment.Authentication, out httpStatus);
            // The status is checked and stored in _error in the same way as on the other send
            // paths.
            if (((httpStatus != 0) && (_error == 0)))
            {
                _equipment.Certificate_Error(httpStatus, chNo);
            }
            _error = httpStatus;
        }

        /// <summary>
        /// 矩形　指定ズーム
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="sx"></param>
        /// <param name="sy"></param>
        /// <param name="ex"></param>
        /// <param name="ey"></param>
        public void DragAndZoom(int chNo,int sx,int sy,int ex,int ey)
        {

        }

        /// <summary>
        /// Time Start
        /// </summary>
        /// <remarks>
        /// Time Start
        /// </remarks>
        private void TimerStart(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.TimerStart()");

            // send cgi
            int httpStatus = 0;
            // This first send happens before the timer exists, so the first repeat comes one
            // interval after this call returns.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag,_equipment.Authentication, out httpStatus);
            if (((httpStatus != 0) && (_error == 0)))
            {
                _equipment.Certificate_Error(httpStatus, chNo);
            }
            _error = httpStatus;

            // Locking on the instance pairs with PanTiltClock and StopTimer, so the handler never
            // sees a timer that is half built or being disposed.
            lock (this)
            {
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
                _timer.Interval = _interval;
                // With AutoReset false each tick fires once and PanTiltClock re-enables the timer
                // after its send. Sends are therefore spaced by the interval plus the time a send
                // takes and never overlap.
                _timer.AutoReset = false;
                _timer.Enabled = true;
                // Stored under the lock together with the timer, so the handler reports errors for
                // the channel of the current move.
                _chNo = chNo;
            }
        }

        /// <summary>
        /// PanTilt Clock
        /// </summary>
        /// <remarks>
        /// PanTilt Clock
        /// </remarks>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // A tick that waited on the lock while StopTimer ran finds _timer null and sends
                // nothing, so no request follows a stop.
                if (_timer != null)
                {
                    APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);

                    // send cgi
                    int httpStatus = 0;
                    // The send runs inside the lock, so a move or stop from another thread waits
                    // until this request returns.
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out httpStatus);
                    if (((httpStatus != 0) && (_error == 0)))
                    {
                        _equipment.Certificate_Error(httpStatus, _chNo);
                    }
                    _error = httpStatus;

                    // Re-arming continues the repeat with the same _cgiName and _args, which
                    // change only through a new move after StopTimer.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// ChangeCoordinatesPan
        /// </summary>
        /// <param name="coordinates">Coordinates</param>
        /// <remarks>
        /// ChangeCoordinatesPan
        /// </remarks>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            // Same conversion as the tilt axis.
            return Change16Param(coordinates);
        }

        /// <summary>
        /// ChangeCoordinatesTilt
        /// </summary>
        /// <param name="coordinates">Coordinates</param>
        /// <remarks>
        /// ChangeCoordinatesTilt
        /// </remarks>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            return Change16Param(coordinates);
        }

        /// <summary>
        /// Change16Param
        /// </summary>
        /// <param name="coordinates">Coordinates</param>
        /// <remarks>Change16Param</remarks>
        private static int Change16Param(int coordinates)
        {
            // Mirrors the input around 16 and clamps the result to -16..16. For example, 0 gives
            // 16, 16 gives 0, 20 gives -4, 40 gives -24 clamped to -16, and -5 gives 21 clamped to
            // 16.
            int pos = 16 - coordinates;
            if (pos >= 16)
            {
                pos = 16;
            }
            else if (pos <= -16)
            {
                pos = -16;
            }

            return pos;
        }


        /// <summary>
        /// ScreenPt
        /// </summary>
        /// <remarks>
        /// ScreenPt
        /// </remarks>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPanTiltComponent.ScreenPt()");

            // ScreenPt sends one request and arms no timer. Stopping first means a running repeat
            // does not continue after this request.
            StopTimer();

            _args = new string[3];

            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];

            _args[0] = encoderChInfo.ChNumber.ToString();
            // Two conversion stages. Pan: coordinatesX 4 becomes 12 after Change16Param, then 4
            // after the pan table. Tilt: coordinatesY 30 becomes -14, then -4 after the tilt
            // table.
            _args[1] = System.Convert.ToString(ChangeCamctrlParamPan(ChangeCoordinatesPan(coordinatesX)));
            _args[2] = System.Convert.ToString(ChangeCamctrlParamTilt(ChangeCoordinatesTilt(coordinatesY)));

            // send cgi
            int httpStatus = 0;
            // Uses the start CGI name, not the pad CGI that Start repeats.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Pt_Start_Cgi_Nt304", _args, _equipment.SslFlag, _equipment.Authentication, out httpStatus);
            if (((httpStatus != 0) && (_error == 0)))
            {
                _equipment.Certificate_Error(httpStatus, chNo);
            }
            _error = httpStatus;

        }

        /// <summary>
        /// ChangeCamctrlParamPan
        /// </summary>
        /// <param name="coordinates">Coordinates</param>
        /// <remarks>
        /// ChangeCamctrlParamPan
        /// </remarks>
        private static int ChangeCamctrlParamPan(int coordinates)
        {
            // Maps -16..16 onto -5..5 in bands: two values per band at both ends and beside zero,
            // four in between. For example, 12 gives 4 and -7 gives -3.
            switch (coordinates)
            {
                case -16:
                case -15:
                    return -5;
                case -14:
                case -13:
                case -12:
                case -11:
                    return -4;
                case -10:
                case -9:
                case -8:
                case -7:
                    return -3;
                case -6:
                case -5:
                case -4:
                case -3:
                    return -2;
                case -2:
                case -1:
                    return -1;
                case 0:
                    return 0;
                case 1:
                case 2:
                    return 1;
                case 3:
                case 4:
                case 5:
                case 6:
                    return 2;
                case 7:
                case 8:
                case 9:
                case 10:
                    return 3;
                case 11:
                case 12:
                case 13:
                case 14:
                    return 4;
                case 15:
                case 16:
                    return 5;
                // Out-of-range inputs give 0. The shown callers never pass them, because
                // Change16Param clamps first.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// ChangeCamctrlParamTilt
        /// </summary>
        /// <param name="coordinates">Coordinates</param>
        /// <remarks>
        /// ChangeCamctrlParamTilt
        /// </remarks>
        private static int ChangeCamctrlParamTilt(int coordinates)
        {
            // Tilt uses bands of four values, so -16..16 maps onto -4..4. For example, -14 gives
            // -4 and 5 gives 2.
            switch (coordinates)
            {
                case -16:
                case -15:
                case -14:
                case -13:
                    return -4;
                case -12:
                case -11:
                case -10:
                case -9:
                    return -3;
                case -8:
                case -7:
                case -6:
                case -5:
                    return -2;
                case -4:
                case -3:
                case -2:
                case -1:
                    return -1;
                case 0:
                    return 0;
                case 1:
                case 2:
                case 3:
                case 4:
                    return 1;
                case 5:
                case 6:
                case 7:
                case 8:
                    return 2;
                case 9:
                case 10:
                case 11:
                case 12:
                    return 3;
                case 13:
                case 14:
                case 15:
                case 16:
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// StopTimer
        /// </summary>
        /// <remarks>
        /// StopTimer
        /// </remarks>
        private void StopTimer()
        {
            lock (this)
            {
                // When no timer exists nothing changes, and _error and _chNo keep their values.
                if (_timer != null)
                {
                    // Dispose stops further ticks, and setting the field to null makes a pending
                    // PanTiltClock skip its send.
                    _timer.Dispose();
                    _timer = null;

                    // Clearing the status means the next move's first failure is reported even if
                    // this move ended on a failure.
                    _error = 0;
                    _chNo = 0;
                }
            }
        }


        /// <summary>
        /// カメラ事前動作
        /// </summary>
        /// <remarks>
        /// カメラ事前動作
        /// </remarks>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
        }



        /// <summary>
        /// カメラ事前動作終了（カメラの移動を停止する）
        /// </summary>
        /// <remarks>
        /// カメラ事前動作終了ダウン（カメラの移動を停止する）
        /// </remarks>
        public virtual void Asr500PanTiltStandbyEnd()
        {
        }

        /// <summary>
        /// カメラ事前動作済みチェック
        /// </summary>
        /// <remarks>
        /// カメラ事前動作済みチェック
        /// </remarks>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            // Always false.
            return false;
        }

        /// <summary>
        /// 直接指定でのパン・チルト・ズーム指示開始
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="pan"></param>
        /// <param name="tilt"></param>
        /// <param name="zoom"></param>
        /// <param name="direct"></param>
        /// <param name="fourPtzNo"></param>
        public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, String direct, int fourPtzNo)
        {

        }

        /// <summary>
        /// プリセット位置登録（プリセット名付与）
        /// </summary>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, String presetName)
        {
               
        }

        /// <summary>
        /// プリセット位置呼出
        /// </summary>
        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
               
        }

        /// <summary>
        /// プリセット位置設定削除
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="presetNo"></param>
        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
        }

    }
}
