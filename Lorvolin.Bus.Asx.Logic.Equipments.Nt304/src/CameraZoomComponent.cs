/*
 * Drives the camera zoom by sending CGI requests with the connection settings of the owning
 * Nt304Component. Wide and Tele stop any repeat, set _args to a zoom step and the device channel,
 * and call TimerStart. TimerStart sends once and arms a one-shot one-second timer, whose ZoomClock
 * handler resends and re-arms until End or another zoom call stops it. Reset sends a single
 * request with step 0 and no repeat. A nonzero status is reported through Certificate_Error only
 * after a zero status, and _error and _chNo are cleared whenever a timer is stopped.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using System.Timers;

// Implements Camera Zoom component.

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// Camera Zoom Component
    /// </summary>
    public class CameraZoomComponent : ICameraZoom, ICommand
    {
        /// <summary>
        /// Name of the CGI that TimerStart and ZoomClock send. Reset also stores its name here
        /// before its single send.
        /// </summary>
        private string _cgiName;
        /// <summary>
        /// Per instance, like the timer.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// One zoom repeat runs at a time on this instance; starting a new zoom stops the old one.
        /// </summary>
        private System.Timers.Timer _timer;
        private Nt304Component _equipment;

        /// <summary>
        /// Last HTTP status. A nonzero status is reported only when this is 0, so 0, 500, 500
        /// reports once. StopTimer clears it when it disposes a timer.
        /// </summary>
        int _error = 0;
        /// <summary>
        /// Channel for ZoomClock's error report; set to 0 by StopTimer.
        /// </summary>
        int _chNo = 0;

        private int _interval = 1000; // time intervalはPan Tilt, Zoomすべて1sec

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        /// <remarks>
        /// Constructor
        /// </remarks>
        public CameraZoomComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraZoomComponent.CameraZoomComponent()");

            // The explicit cast requires an Nt304Component; any other IEquipment makes it throw
            // InvalidCastException.
            this._equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// Wide
        /// </summary>
        /// <remarks>
        /// Wide
        /// </remarks>
        public virtual void Wide(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraZoomComponent.Wide()");

            StopTimer();
            _args = new string[2];
            // The first argument is the zoom step, -3 for Wide, 3 for Tele and 0 for Reset. The
            // second is the device channel from the equipment's table.
            _args[0] = "-3";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[1] = encoderChInfo.ChNumber.ToString();

            //cgi Name
            _cgiName = "Zoom_Wide_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// Tele
        /// </summary>
        /// <remarks>
        /// Tele
        /// </remarks>
        public virtual void Tele(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraZoomComponent.Tele()");

            StopTimer();
            _args = new string[2];
            _args[0] = "3";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[1] = encoderChInfo.ChNumber.ToString();

            //cgi Name
            _cgiName = "Zoom_Tele_Cgi_Nt304";

            TimerStart(chNo);
        }

        /// <summary>
        /// Reset
        /// </summary>
        /// <param name="chNo">ch No</param>
        /// <remarks>
        /// Reset
        /// </remarks>
        public void Reset(int chNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraZoomComponent.Reset()");

            // Reset does not repeat; stopping first ends any Wide or Tele repeat before the single
            // request.
            StopTimer();
            _args = new string[2];
            _args[0] = "0";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[1] = encoderChInfo.ChNumber.ToString();

            //cgi Name
            _cgiName = "Zoom_Reset_Cgi_Nt304";

            // send cgi
            int httpStatus = 0;
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag,_equipment.Authentication, out httpStatus);
            // Same status rule as the timed sends.
            if (((httpStatus != 0) && (_error == 0)))
            {
                _equipment.Certificate_Error(httpStatus, chNo);
            }
            _error = httpStatus;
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
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraZoomComponent.End()");

            // End only stops the repeat and sends no request.
            if (_timer == null)
            {
                return;
            }

            StopTimer();
        }

        /// <summary>
        /// Time Start
        /// </summary>
        /// <remarks>
        /// Time Start
        /// </remarks>
        private void TimerStart(int chNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraZoomComponent.TimerStart() cgi=" + _cgiName);


            // send cgi
            int httpStatus = 0;
            // Immediate first send, made before the timer exists.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag,_equipment.Authentication, out httpStatus);
            if (((httpStatus != 0) && (_error == 0)))
            {
                _equipment.Certificate_Error(httpStatus, chNo);
            }
            _error = httpStatus;

            lock (this)
            {
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new ElapsedEventHandler(ZoomClock);
                _timer.Interval = _interval;
                // One-shot tick; ZoomClock re-enables it after each send, so sends are spaced by
                // the interval plus the send time.
                _timer.AutoReset = false;
                _timer.Enabled = true;
                _chNo = chNo;
            }
        }

        /// <summary>
        /// Zoom Clock
        /// </summary>
        /// <remarks>
        /// Zoom Clock
        /// </remarks>
        private void ZoomClock(object sender, ElapsedEventArgs e)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraZoomComponent.ZoomClock() cgi=" + _cgiName);


            // send cgi
            int httpStatus = 0;
            // The send happens outside the lock; only the timer check and the re-arm below hold
            // it.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out httpStatus);
            if (((httpStatus != 0) && (_error == 0)))
            {
                _equipment.Certificate_Error(httpStatus, _chNo);
            }
            _error = httpStatus;

            lock (this)
            {
                // Re-arms only while the field still holds a timer. After StopTimer it is null and
                // the repeat ends.
                if (_timer != null)
                {
                    _timer.Enabled = true;
                }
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
                if (_timer != null)
                {
                    // Dispose stops further ticks, and setting the field to null stops ZoomClock
                    // from re-arming.
                    _timer.Dispose();
                    _timer = null;

                    // The next zoom then reports its first failure afresh.
                    _error = 0;
                    _chNo = 0;
                }
            }
        }

    }
}
