using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    ///     Class for operating the camera pan/tilt/zoom of the HD300.
    /// </summary>
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="equipment"></param>
        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException unless the equipment passed in is an
            // Hd300Component.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");

            // The equipment supplies the host, port, credentials, proxy and Uid for every command
            // this class sends.
            _equipment = (Hd300Component)equipment;
        }

        #region CameraDirectCtrl method

        /// <summary>
        /// Start the pan and tilt operation demand for a specify interval to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="pan"></param>
        /// <param name="tilt"></param>
        /// <param name="zoom"></param>
        /// <param name="direct"></param>
        /// <param name="fourPtzNo"></param>
        public void Start(Int32 chNo, Int32 pan, Int32 tilt, Int32 zoom, string direct, int fourPtzNo)
        {
            // The running timer is disposed first so that only one repeat loop drives the camera
            // at a time.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.Start()");

            // Stop the timer, please call the exist Stop function if running the timer in the class.
            StopTimer();

            // set the arguments
            var calPan = ClockPan[pan * -1 + 64];
            // Pan and tilt must be within -64..64, or the table lookup throws
            // IndexOutOfRangeException. The sign is flipped before indexing, so pan 64 reads index
            // 0 (value 0), pan 0 reads index 64 (value 16), and pan -64 reads index 128 (value
            // 32).
            var calTilt = ClockTilt[tilt * -1 + 64];
            // Index 0 of _args holds the channel, which SendPantiltZoomCgi reuses for
            // Pt_End_Cgi.
            _args = new string[] { Convert.ToString(chNo), Convert.ToString(calPan), Convert.ToString(calTilt) };

            // Pt_Start_Cgi is set even when pan and tilt are both 0. _isPanTilt then keeps it from
            // being sent.
            _cgiName = "Pt_Start_Cgi";

            // Only an exact 0 on both axes counts as "no pan/tilt". Any nonzero value, even one
            // whose table entry equals the centre value, is sent as a movement.
            if (pan == 0 && tilt == 0)
            {
                _isPanTilt = false;
            }
            else
            {
                _isPanTilt = true;
            }

            // Zoom commands carry only the channel number.
            _argsZoom = new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) };
            // Only the sign of zoom matters here: positive means tele, negative means wide, and 0
            // means no zoom command on each tick.
            if (zoom == 0)
            {
                _isZoom = false;
                _cgiNameZoom = "Zoom_End_Cgi";
            }
            else
            {
                _isZoom = true;

                if (zoom > 0)
                {
                    _cgiNameZoom = "Zoom_Tele_Cgi";
                }
                else
                {
                    _cgiNameZoom = "Zoom_Wide_Cgi";
                }
            }

            // Start the timer.
            TimerStart();
        }

        /// <summary>
        /// End the pan and tilt operation demand to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        public void End(Int32 chNo)
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.End()");

            // With no repeat loop running, no stop commands are sent. A second End, or an End
            // without a Start, does nothing.
            if (_timer == null)
            {
                return;
            }

            // stop the timer
            StopTimer();

            // set the arguments
            var args = new string[] { Convert.ToString(chNo) };

            // Pan and Tilt end
            // Cgi send.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Pt_End_Cgi", _equipment.Uid, args);

            // Zoom end
            var argsZoom = new string[] { Convert.ToString(chNo) };

            // Cgi send.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Zoom_End_Cgi", _equipment.Uid, argsZoom);
        }

        #endregion

        #region private function part

        /// <summary>
        /// Start the timer.
        /// </summary>
        private void TimerStart()
        {
            // The first command goes out at once, so the camera reacts without waiting for the
            // first one-second tick.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.TimerStart()");

            // Send the pan, tilt and zoom cgi.
            SendPantiltZoomCgi();

            lock (this)
            {
                // create instance and property set for timer.
                _timer = new System.Timers.Timer();
                // Each Start creates a new timer. StopTimer has already disposed the previous one,
                // so no old handler keeps firing.
                _timer.Elapsed += new ElapsedEventHandler(DirectCtrlClock);

                // set the interval
                _timer.Interval = _interval;
                // With AutoReset off, each tick fires once and the callback re-arms it after its
                // sends finish. Ticks therefore never overlap, and the spacing is the interval
                // plus the send time.
                _timer.AutoReset = false;

                // start the timer.
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Callback function for pan and tilt operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DirectCtrlClock(object sender, ElapsedEventArgs e)
        {
            // Elapsed can still fire after StopTimer disposed the timer. Checking for null under
            // the lock stops a late tick from re-sending after End.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + this._cgiName);

                    SendPantiltZoomCgi();
                    
                    // set the timer enabled
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Send the cgi to HD300 for operating the pan and tilt operation demand..
        /// </summary>
        private void SendPantiltZoomCgi()
        {
            // When zoom and pan/tilt are both held, each tick ends one motion before sending the
            // other. The order is Pt_End, zoom command, Zoom_End, then pan/tilt start.
            if (_isZoom)
            {
                if (_isPanTilt)
                {
                    var args = new string[] { _args[0] };

                    // Cgi send.
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Pt_End_Cgi", _equipment.Uid, args);
                }

                // Cgi send.
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, this._cgiNameZoom, _equipment.Uid, _argsZoom);
            }

            // For pan/tilt alone, only _cgiName with _args is sent. For zoom alone, only the zoom
            // command is sent.
            if (_isPanTilt)
            {
                // Zoom end
                if (_isZoom)
                {
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Zoom_End_Cgi", _equipment.Uid, _argsZoom);
                }

                // Cgi send.
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _equipment.Uid, _args);
            }
        }

        /// <summary>
        /// Stop the timer for operating the pan, tilt and zoom of the HD300.
        /// </summary>
        private void StopTimer()
        {
            // End and the callback both depend on _timer being set to null here to tell that the
            // repeat loop has stopped.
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

        #region private function field

        /// <summary>Timer object</summary>
        private System.Timers.Timer _timer = null;
        /// <summary>Argument value for cgi send.</summary>
        private string[] _args;
        /// <summary>Argument value for cgi send.</summary>
        private string[] _argsZoom;
        /// <summary>Equipment component of the HD300.</summary>
        private Hd300Component _equipment;
        /// <summary>Interval for timer work.</summary>
        private int _interval = 1000;
        /// <summary>Array for converting the value for pan.</summary>
        private static int[] ClockPan = new int[] { 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4, 4, 4, 4, 5, 5, 5, 5, 5, 6, 6, 6, 6, 6, 7, 7, 7, 7, 7, 8, 8, 8, 8, 8, 9, 9, 9, 9, 9, 10, 10, 10, 10, 10, 11, 11, 11, 11, 11, 12, 12, 12, 12, 16, 20, 20, 20, 20, 21, 21, 21, 21, 21, 22, 22, 22, 22, 22, 23, 23, 23, 23, 23, 24, 24, 24, 24, 24, 25, 25, 25, 25, 25, 26, 26, 26, 26, 26, 27, 27, 27, 27, 27, 28, 28, 28, 28, 28, 29, 29, 29, 29, 29, 30, 30, 30, 30, 30, 31, 31, 31, 31, 31, 32, 32, 32, 32, 32 };
        /// <summary>Array for converting the value for tilt.</summary>
        private static int[] ClockTilt = new int[] { 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4, 4, 4, 4, 5, 5, 5, 5, 5, 6, 6, 6, 6, 6, 7, 7, 7, 7, 7, 8, 8, 8, 8, 8, 9, 9, 9, 9, 9, 10, 10, 10, 10, 10, 11, 11, 11, 11, 11, 12, 12, 12, 12, 16, 20, 20, 20, 20, 21, 21, 21, 21, 21, 22, 22, 22, 22, 22, 23, 23, 23, 23, 23, 24, 24, 24, 24, 24, 25, 25, 25, 25, 25, 26, 26, 26, 26, 26, 27, 27, 27, 27, 27, 28, 28, 28, 28, 28, 29, 29, 29, 29, 29, 30, 30, 30, 30, 30, 31, 31, 31, 31, 31, 32, 32, 32, 32, 32 };
        /// <summary>Flag of whether zoom operation or not.</summary>
        private bool _isZoom = false;
        /// <summary>Flag of whether pan or tilt operation or not.</summary>
        private bool _isPanTilt = false;
        /// <summary>Cgi name.</summary>
        private string _cgiName = "Pt_End_Cgi";
        /// <summary>Cgi name.</summary>
        private string _cgiNameZoom = "Zoom_Tele_Cgi";

        #endregion
    }
}
