using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    ///     Class for operating the camera focus of the HD300
    /// </summary>
    public class CameraFocusComponent : ICameraFocus, ICommand
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="equipment"></param>
        public CameraFocusComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException unless the equipment passed in is an
            // Hd300Component.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.CameraFocusComponent()");

            // The equipment supplies the connection settings and Uid for every focus command.
            _equipment = (Hd300Component)equipment;
        }

        #region CameraDirectCtrl method

        /// <summary>
        /// Start the focus auto operation demand to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void Auto(Int32 chNo)
        {
            // Auto is sent once and is not repeated. Stopping the timer ends any Far or Near loop
            // without sending Focus_End_Cgi.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.Auto()");

            // Stop the timer, please call the exist Stop function if running the timer in the class.
            this.StopTimer();

            // set the arguments
            var args = new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) };

            // Cgi send.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Focus_Auto_Cgi", _equipment.Uid, args);
        }

        /// <summary>
        /// Start the focus far operation demand to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void Far(Int32 chNo)
        {
            // Far and Near each restart the loop, so switching direction while held replaces the
            // old command without an End in between.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.Far()");

            // Stop the timer, please call the exist Stop function if running the timer in the class.
            StopTimer();

            // set the arguments
            _args = new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) };

            // FocusClock reads this name on every tick. It must be set before TimerStart.
            _cgiName = "Focus_Far_Cgi";

            // Start the timer.
            TimerStart();
        }

        /// <summary>
        /// Start the focus near operation demand to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void Near(Int32 chNo)
        {
            // Near works the same as Far and differs only in the command name.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.Near()");

            // Stop the timer, please call the exist Stop function if running the timer in the class.
            StopTimer();

            // set the arguments
            _args = new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) };

            // FocusClock reads this name on every tick. It must be set before TimerStart.
            _cgiName = "Focus_Near_Cgi";

            // Start the timer.
            TimerStart();
        }

        /// <summary>
        /// End the focus operation demand to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void End(Int32 chNo)
        {
            // Focus_End_Cgi is sent only when a Far or Near loop is running. After Auto, or on a
            // repeated End, nothing is sent.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.End()");

            if (_timer == null)
            {
                return;
            }

            // Stop the timer
            StopTimer();

            // set the arguments
            var args = new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) };

            // Cgi send.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Focus_End_Cgi", _equipment.Uid, args);
        }

        #endregion

        #region private function

        /// <summary>
        /// Regularly start the cgi for the focus operation.
        /// </summary>
        private void TimerStart()
        {
            // The command is sent once right away, and the timer repeats it every _interval
            // milliseconds afterwards.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.TimerStart()");

            // Cgi send for once
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _equipment.Uid, _args);

            lock (this)
            {
                // Create the timer
                _timer = new System.Timers.Timer();
                // The previous timer was disposed by StopTimer in Far or Near before this new one
                // is made.
                _timer.Elapsed += new ElapsedEventHandler(FocusClock);

                // Set the interval and start the timer.
                _timer.Interval = _interval;
                // With AutoReset off, the callback re-arms the timer only after its send
                // completes, so sends never overlap.
                _timer.AutoReset = false;
                // The timer thread re-arms the timer, so later ticks run on a thread-pool thread.
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Callback for focus repeated cgi function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FocusClock(object sender, ElapsedEventArgs e)
        {
            // The lock and null check keep a tick that fires after StopTimer from re-sending the
            // focus command.
            lock (this)
            {
                if (_timer != null)
                {
                    // The log shows which command repeats on each tick.
                    APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.FocusClock() cgi=" + this._cgiName );

                    // Cgi send.
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, this._cgiName, _equipment.Uid, _args);
                    
                    // Set the timer enabled.
                    _timer.Enabled = true;                    
                }
            }
        }

        /// <summary>
        /// Stop the focus timer.
        /// </summary>
        private void StopTimer()
        {
            // Setting _timer to null is what End and FocusClock test to decide whether a loop is
            // active.
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        /// <summary>
        /// Focus open check; always false for the HD300.
        /// </summary>
        /// <returns></returns>
        public virtual bool ViFoucsOpenCheck()
        {
            // The HD300 has no focus-open state to report, so this always returns false.
            return false;
        }

        #endregion

        #region private function field

        /// <summary>Argument value for cgi send.</summary>
        private string[] _args;
        /// <summary>Timer object for operating the focus.</summary>
        private System.Timers.Timer _timer;
        /// <summary>Equipment component of the HD300.</summary>
        private Hd300Component _equipment;
        /// <summary>Interval for operating the focus.</summary>
        private int _interval = 1000;
        /// <summary>Cgi name.</summary>
        private string _cgiName = "Focus_End_Cgi";

        #endregion
    }
}
