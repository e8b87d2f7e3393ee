using System;
using System.Timers;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// Class for operating the HD300's Iris.
    /// </summary>
    public class CameraIrisComponent : ICameraIris, ICommand
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="equipment"></param>
        public CameraIrisComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException unless the equipment passed in is an
            // Hd300Component.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraIrisComponent.CameraIrisComponent()");

            // The equipment supplies the connection settings and Uid for every iris command.
            _equipment = (Hd300Component)equipment;
        }

        #region CameraDirectCtrl method

        /// <summary>
        /// Start the iris open operation to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void Open(Int32 chNo)
        {
            // Any running Open or Close loop is replaced without sending Iris_End_Cgi first.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraIrisComponent.Open()");

            // stop the timer
            StopTimer();

            // set the arguments
            _args = new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) };

            // IrisClock reads this name on every tick. It must be set before TimerStart.
            _cgiName = "Iris_Open_Cgi";

            // start the timer
            TimerStart();
        }

        /// <summary>
        /// Start the iris open operation to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="timeInterval"></param>
        public virtual void Open(Int32 chNo, int timeInterval)
        {
            // The new interval stays in effect for later Open and Close calls without an interval,
            // not only this one. A value of 0 or less makes TimerStart throw ArgumentException
            // when it assigns Interval.
            _interval = timeInterval;
            // The first command is still sent at once, and only the repeat spacing changes. For
            // example, 500 sends at 0, about 500 and about 1000 ms.
            Open(chNo);
        }

        /// <summary>
        /// Start the iris close operation to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void Close(Int32 chNo)
        {
            // Close replaces any running Open loop in the same way.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraIrisComponent.Close()");

            // stop the timer
            StopTimer();

            // set the arguments
            _args = new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) };

            // IrisClock reads this name on every tick. It must be set before TimerStart.
            _cgiName = "Iris_Close_Cgi";

            // start the timer
            TimerStart();
        }

        /// <summary>
        /// Start the iris close operation to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="timeInterval"></param>
        public virtual void Close(Int32 chNo, int timeInterval)
        {
            // The new interval stays in effect for later calls. It must be greater than 0.
            _interval = timeInterval;
            // Close works the same as Open and differs only in the command name.
            Close(chNo);
        }

        /// <summary>
        /// Start the iris reset operation to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void Reset(Int32 chNo)
        {
            // Reset is sent once. Stopping the timer ends any Open or Close loop without sending
            // Iris_End_Cgi.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraIrisComponent.Reset()");

            // stop the timer
            StopTimer();

            // set the arguments
            var args = new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) };

            // Cgi send.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Iris_Reset_Cgi", _equipment.Uid, args);

        }

        /// <summary>
        /// End the iris operation demand to the specified HD300.
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void End(Int32 chNo)
        {
            // Iris_End_Cgi is sent only when a loop is running. After Reset, or on a repeated End,
            // nothing is sent.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraIrisComponent.End()");

            if (_timer == null)
            {
                return;
            }

            // stop the timer
            StopTimer();

            // set the arguments
            var args = new string[] { Convert.ToString(chNo) };

            // Cgi send.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Iris_End_Cgi", _equipment.Uid, args);

        }

        #endregion

        #region private function

        /// <summary>
        /// Start the timer.
        /// </summary>
        private void TimerStart()
        {
            // The command is sent once right away. The timer then repeats it every _interval
            // milliseconds.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraIrisComponent.TimerStart()");

            // Cgi send for once
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, this._cgiName, _equipment.Uid, _args);

            lock (this)
            {
                // create instance and property set for timer.
                _timer = new System.Timers.Timer();
                // StopTimer in Open and Close disposed the previous timer, so only this handler
                // stays armed.
                _timer.Elapsed += new ElapsedEventHandler(IrisClock);

                // set the interval
                _timer.Interval = _interval;
                // With AutoReset off, IrisClock re-arms the timer after each send, so sends never
                // overlap.
                _timer.AutoReset = false;

                // start the timer.
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Callback function for repeated iris operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IrisClock(object sender, ElapsedEventArgs e)
        {
            // The lock and null check keep a tick that fires after StopTimer from re-sending the
            // iris command.
            lock (this)
            {
                if (_timer != null)
                {
                    // The log shows which command repeats on each tick.
                    APLog.Print("Hd300", APLog.LogLevel.Debug, "CameraIrisComponent.IrisClock() cgi=" + this._cgiName);

                    // Cgi send
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, this._cgiName, _equipment.Uid, _args);

                    // Set the timer enabled.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Stop the timer for iris.
        /// </summary>
        private void StopTimer()
        {
            // Setting _timer to null is what End and IrisClock test to decide whether a loop is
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

        #endregion

        #region private function field

        /// <summary>Timer object for iris operation.</summary>
        private System.Timers.Timer _timer;
        /// <summary>Argument value for cgi send.</summary>
        private string[] _args;
        /// <summary>Interval for operating the iris.</summary>
        private int _interval = 1000;
        /// <summary>Cgi name.</summary>
        private string _cgiName = "Iris_End_Cgi";
        /// <summary>Equipment component of the HD300.</summary>
        private Hd300Component _equipment;

        #endregion
    }
}
