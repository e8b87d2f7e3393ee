/*
 * Drives a camera iris through the equipment's CGI interface, or hands the request to another
 * registered command. Each public call first looks up the channel in the camera list loaded at
 * construction, and a channel whose entry has GetTarget equal to 2 is passed to that camera's
 * "CameraIris" command instead. Otherwise Open and Close post an open or close CGI at once, then
 * keep reposting it every _interval milliseconds from a one-shot timer that re-arms itself, until
 * Reset, End or another Open or Close stops it. Reset posts a single reset CGI, and each tick
 * reads _cgiName and _args, so callers and the timer thread share those fields.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    using System.Collections.ObjectModel;
    using System.Globalization;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// Camera iris component class
    /// </summary>
    public class CameraIrisComponent : ICameraIris, ICommand
    {
        /// <summary>
        /// arguments
        /// </summary>
        private string[] _args;

        /// <summary>
        /// timer
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// equipment
        /// </summary>
        private Nd400Component _equipment;

        /// <summary>
        /// command name
        /// </summary>
        private const string COMMAND_NAME = "CameraIris";

        /// <summary>
        /// error code
        /// </summary>
        private int _error;

        /// <summary>
        /// iris cgi interval
        /// </summary>
        private int _interval = 1000;


        /// <summary>
        /// CGI title
        /// </summary>
        private string _cgiName = "Iris_End_Cgi";

        /// <summary>
        /// Camera entries for this equipment, filled once in the constructor and searched by
        /// CheckDirectCamera on every call; an empty list sends every channel down the CGI path.
        /// </summary>
        private Collection<CameraModel> _cameraModels =
            new Collection<CameraModel>();

        /// <summary>
        /// Initializes a new instance of
        /// the <see cref="CameraIrisComponent" /> class
        /// </summary>
        /// <param name="equipment">IEquipment</param>
        public CameraIrisComponent(IEquipment equipment)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponent.CameraIrisComponent()");
            // The cast requires an Nd400Component; any other IEquipment type makes it throw.
            _equipment = (Nd400Component)equipment;

            // The list is read only here, so changes made after construction are not picked up by
            // this instance.
            ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId,
                                                  ref _cameraModels);
        }

        /// <summary>
        /// Open
        /// </summary>
        /// <param name="chNo">Channel No</param>
        public virtual void Open(int chNo)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponent.Open()");
            ICommand command;
            // When the channel maps to a direct camera, the request goes to that camera's command
            // and this instance's timer and CGI fields are left untouched.
            if (CheckDirectCamera(chNo, out command))
            {
                // A matched channel whose camera has no command is dropped rather than falling
                // back to the CGI path, because the method returns either way.
                if (command != null)
                {
                    ((ICameraIris)command).Open(chNo);
                }

                return;
            }

            // The timer belongs to this instance, so this stops a repeat started for any channel
            // by this instance before a new one starts.
            StopTimer();

            // The repeat reads these fields on every tick, so they are replaced only after the
            // previous timer has been stopped.
            _args = new string[1];
            // Example: channel 3 gives the single argument "3".
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // Set before TimerStart because both TimerStart and each tick post whatever name this
            // field holds.
            _cgiName = "Iris_Open_Cgi";

            // timer setting
            TimerStart();
        }

        /// <summary>
        /// Open
        /// </summary>
        /// <param name="chNo">Channel No</param>
        /// <param name="timeInterval">Time interval</param>
        public virtual void Open(int chNo, int timeInterval)
        {
            // The interval stays in the field, so later calls to the one-argument Open or Close
            // reuse it instead of the default 1000 ms.
            _interval = timeInterval;
            this.Open(chNo);
        }

        /// <summary>
        /// Close
        /// </summary>
        /// <param name="chNo">Channel No</param>
        public virtual void Close(int chNo)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponent.Close()");
            ICommand command;
            // Same direct-camera routing as Open; the close request is forwarded and the timer is
            // left alone.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraIris)command).Close(chNo);
                }

                return;
            }

            // An open repeat from this instance is stopped here, so the close repeat replaces it
            // rather than running beside it.
            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // As in Open, the name is fixed before TimerStart posts it.
            _cgiName = "Iris_Close_Cgi";

            // timer setting
            TimerStart();
        }

        /// <summary>
        /// Close
        /// </summary>
        /// <param name="chNo">Channel No</param>
        /// <param name="timeInterval">Time interval</param>
        public virtual void Close(int chNo, int timeInterval)
        {
            // Like the two-argument Open, this changes the interval for all later repeats of this
            // instance.
            _interval = timeInterval;
            this.Close(chNo);
        }

        /// <summary>
        /// Reset
        /// </summary>
        /// <param name="chNo">Channel No</param>
        public virtual void Reset(int chNo)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponent.Reset()");
            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraIris)command).Reset(chNo);
                }

                return;
            }

            // The repeat is stopped first, so no later tick reposts open or close after the reset.
            StopTimer();

            // A local array is used so the shared _args that the timer reads stays unchanged.
            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // Posts once with no timer; the result code overwrites _error from any earlier post.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Iris_Reset_Cgi",
                                              _equipment.Uid,
                                              args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out _error);
        }

        /// <summary>
        /// End
        /// </summary>
        /// <param name="chNo">Channel No</param>
        public virtual void End(int chNo)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponent.End()");
            ICommand command;
            // End is forwarded for direct cameras even when no repeat was running here.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraIris)command).End(chNo);
                }

                return;
            }

            // With no repeat running there is nothing to stop; End posts no CGI in either case, it
            // only stops the repeat.
            if (_timer == null)
            {
                return;
            }

            StopTimer();
        }

        /// <summary>
        /// Timer Start
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponent.TimerStart()");
            // The first post happens at once on the calling thread; the timer covers only the
            // repeats that follow.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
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

            // Each start makes a new timer; Open and Close run StopTimer first so the previous one
            // is disposed.
            _timer = new System.Timers.Timer();
            // Elapsed is raised on a thread-pool thread, which is why IrisClock and StopTimer lock
            // on this instance.
            _timer.Elapsed +=
                new System.Timers.ElapsedEventHandler(IrisClock);
            // Example: with the default 1000 the CGI is posted at once and then about once a
            // second.
            _timer.Interval = _interval;
            // One-shot mode: the timer restarts only when IrisClock re-enables it after its post,
            // so a slow post delays the next one instead of overlapping it.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// IrisClock
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void IrisClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Sharing this lock with StopTimer means a stop either waits for a post in progress or
            // leaves this tick a null timer, so it skips posting.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponent.IrisClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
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

                    // Re-arms the one-shot timer; the repeat goes on only while _timer is still
                    // set.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Finds the first camera entry for the channel with GetTarget equal to 2 and looks up its
        /// "CameraIris" command. Returns true on such a match even when the command is null, so
        /// callers stop there; returns false when no entry matches, including for an empty list.
        /// </summary>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool result = false;
            command = null;

            foreach (CameraModel cameraModel in _cameraModels)
            {
                if (cameraModel.ChannelId == chNo &&
                    cameraModel.GetTarget == 2)
                {
                    // The query is keyed by the camera's own id, not this equipment's.
                    CommandInfo commandInfo =
                        EquipmentManager.Instance.QueryCommand(
                        cameraModel.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    result = true;
                    // Only the first matching entry is used; later entries for the same channel
                    // are ignored.
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Disposes and clears the timer under the same lock as IrisClock; with no timer it has no
        /// effect.
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    // IrisClock and End test this field for null, so clearing it is what marks the
                    // repeat as stopped.
                    _timer = null;
                }
            }
        }
    }
}
