using System.Globalization;
using System.Timers;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Camera zoom control for Nd400 HD600.
    /// </summary>
    public class CameraZoomComponentHd600 : ICameraZoom, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        #region private_field

        /// <summary>
        /// Channel argument list sent with the held zoom command; rebuilt by Wide and Tele, and
        /// read on every repeat.
        /// </summary>
        private string[] _args;

        /// <summary>
        /// Per instance, so a zoom on one instance leaves the repeat of another alone.
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// Guards this instance's timer between the zoom calls and its ticks.
        /// </summary>
        private readonly object _timerLock = new object();

        private Nd400Component _equipment;
        private const string COMMAND_NAME = "CameraZoom";
        private int _error;
        /// <summary>
        /// Repeat period in milliseconds; a held Wide or Tele is re-sent once per second until End,
        /// Reset or another zoom call.
        /// </summary>
        private int _interval = 1000; // 1 sec.
        /// <summary>
        /// Name of the command the repeat sends; Wide and Tele overwrite it before the timer
        /// starts.
        /// </summary>
        private string _cgiName = "Zoom_End_Cgi";
        #endregion

        private System.Collections.ObjectModel.Collection<Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel> _cameraModels =
           new System.Collections.ObjectModel.Collection<Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel>();

        #region ictor
        /// <summary>
        /// Initializes a new instance of the CameraZoomComponentHd600 class
        /// </summary>
        /// <param name="equipment"></param>
        public CameraZoomComponentHd600(FW.Equipments.IEquipment equipment)
        {
            FW.APLogLib.APLog.Print("Nd400", FW.APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentHd600.CameraZoomComponent()");
            _equipment = (Nd400Component)equipment;
        }
        #endregion

        /// <summary>
        /// Zoom the camera image towards the wide-angle.
        /// </summary>
        /// <param name="fourPtzNo">Four Ptz camera number.</param>
        /// <param name="chNo">Camera channel number.</param>
        public virtual void Wide(int chNo, int fourPtzNo)
        {
            FW.APLogLib.APLog.Print("Nd400", FW.APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentHd600.Wide()");

            // The old timer is stopped before _args and _cgiName change, so a pending tick cannot
            // resend the new direction early or the old one late.
            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            _cgiName = "Zoom_Wide_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Zoom the camera image towards the telephoto.
        /// </summary>
        /// <param name="fourPtzNo">Four Ptz camera number.</param>
        /// <param name="chNo">Camera channel number.</param>
        public virtual void Tele(int chNo, int fourPtzNo)
        {
            FW.APLogLib.APLog.Print("Nd400", FW.APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentHd600.Tele()");

            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            _cgiName = "Zoom_Tele_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Stop the zoom command.
        /// </summary>
        /// <param name="chNo">Camera channel number.</param>
        public virtual void End(int chNo)
        {
            FW.APLogLib.APLog.Print("Nd400", FW.APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentHd600.End()");
            // With no timer running there is no held zoom, so no end command is sent; a second End
            // after the first is therefore a no-op.
            if (_timer == null)
            {
                return;
            }

            // The timer is disposed before the end command goes out, so a late tick can't restart
            // the zoom after it has stopped.
            StopTimer();

            string[] args = { chNo.ToString(CultureInfo.CurrentCulture) };
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                "Zoom_End_Cgi", _equipment.Uid, args, _equipment.SslFlag, _equipment.Authentication, out _error);
        }

        /// <summary>
        /// Reset zoom operation of the camera.
        /// </summary>
        /// <param name="fourPtzNo">Four Ptz camera number.</param>
        /// <param name="chNo">Camera channel number.</param>
        public virtual void Reset(int chNo, int fourPtzNo)
        {
            FW.APLogLib.APLog.Print("Nd400", FW.APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentHd600.Reset()");

            // Any held zoom stops first so the repeat can't override the reset.
            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                "Zoom_Reset_Cgi", _equipment.Uid, _args, _equipment.SslFlag, _equipment.Authentication, out _error);
        }

        #region private_method

        /// <summary>
        /// Sends the command once at once, then arms a one-shot timer; each tick sends again and
        /// re-arms, so sends never overlap when a request is slower than the interval.
        /// </summary>
        private void TimerStart()
        {
            FW.APLogLib.APLog.Print("Nd400", FW.APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentHd600.TimerStart() cgi=" + _cgiName);
            ControlCgiSender.PostEquipmentCgi(
               _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
               _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
               _cgiName, _equipment.Uid, _args, _equipment.SslFlag, _equipment.Authentication, out _error);
            lock (_timerLock)
            {
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new ElapsedEventHandler(ZoomClock);
                _timer.Interval = _interval;
                // AutoReset is false so the next tick is armed only after the send in ZoomClock
                // returns.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        private void ZoomClock(object sender, ElapsedEventArgs e)
        {
            // Shares the lock with StopTimer, so a tick either finishes its send or sees the timer
            // already cleared or replaced and sends nothing.
            lock (_timerLock)
            {
                if (_timer != null && ReferenceEquals(sender, _timer))
                {
                    FW.APLogLib.APLog.Print("Nd400", FW.APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentHd600.ZoomClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(
                        _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                        _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                        _cgiName, _equipment.Uid, _args, _equipment.SslFlag, _equipment.Authentication, out _error);

                    // Re-arms the one-shot timer for the next repeat.
                    _timer.Enabled = true;
                }
            }
        }

        private void StopTimer()
        {
            lock (_timerLock)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
        #endregion
    }
}
