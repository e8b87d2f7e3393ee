/*
 * Controls focus on Nd300 camera channels by posting CGI requests, or hands the call to the
 * CameraFocus command of a camera whose model has GetTarget 2. Far and Near store the channel in
 * _args, set _cgiName to their CGI, post once and start a one-shot timer that reposts the same
 * request every second. Auto stops any repeat and posts Focus_Auto_Cgi once with its own
 * arguments. End only stops the repeat and posts nothing. There is one timer per instance, so each
 * new action cancels the previous one.
 */
using System.Globalization;
using System.Timers;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// Camera Focus Control Command
    /// </summary>
    public class CameraFocusComponent : ICameraFocus, ICommand
    {
        /// <summary>
        /// Arguments the running repeat resends. Far and Near replace them; Auto leaves them alone.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// One pending repeat per instance. Any new focus action stops the previous one.
        /// </summary>
        private System.Timers.Timer _timer;
        private Nd300Component _equipment;
        private int _interval = 1000; //Timer Interval(millisecond)
        /// <summary>
        /// Far and Near set this before each repeat starts, and the tick reads it on every repost.
        /// </summary>
        private string _cgiName = "Focus_End_Cgi";
        private const string COMMAND_NAME = "CameraFocus";
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        public CameraFocusComponent(IEquipment equipment)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraFocusComponent.CameraFocusComponentNd300()");
            _equipment = (Nd300Component)equipment;
            // Fills or replaces the already-initialized collection by ref, once per instance.
            // Later routing decisions use this snapshot.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        /// <summary>
        /// Focus Auto
        /// </summary>
        /// <param name="chNo">channel No</param>
        public virtual void Auto(int chNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraFocusComponent.Auto()");

            ICommand command = null;
            // A routed channel is handled wholly by the other camera's command. When that camera
            // has no command, the call is dropped.
            if(CheckDirectCamera(chNo, out command))
            {
                // Direct Control
                if(command != null)
                {
                ((ICameraFocus)command).Auto(chNo);
                }
                return;
            }

            // Stops a running Far or Near repeat so it does not keep posting after auto focus is
            // requested.
            StopTimer();

            // Uses a local array, so _args and _cgiName of the stopped repeat are left unchanged.
            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                 _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Focus_Auto_Cgi",
                                 _equipment.Uid, args, _equipment.SslFlag);
        }

        /// <summary>
        /// Focus Far
        /// </summary>
        /// <param name="chNo">channel No</param>
        public virtual void Far(int chNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraFocusComponent.Far()");

            ICommand command = null;
            if(CheckDirectCamera(chNo, out command))
            {
                // Direct Control
                if(command != null)
                {
                ((ICameraFocus)command).Far(chNo);
                }
                return;
            }

            // Stopped before _args and _cgiName change, so a tick of an earlier Near repeat cannot
            // post with the new values mixed in.
            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Focus_Far_Cgi";

            TimerStart();
        }

        /// <summary>
        /// Focus Near
        /// </summary>
        /// <param name="chNo">channel No</param>
        public virtual void Near(int chNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraFocusComponent.Near()");

            ICommand command = null;
            if(CheckDirectCamera(chNo, out command))
            {
                // Direct Control
                if(command != null)
                {
                ((ICameraFocus)command).Near(chNo);
                }
                return;
            }
            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            // Near differs from Far only in this CGI name.
            _cgiName = "Focus_Near_Cgi";

            TimerStart();
        }

        /// <summary>
        /// Focus End
        /// </summary>
        /// <param name="chNo">channel No</param>
        public virtual void End(int chNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraFocusComponent.End()");

            ICommand command = null;
            if(CheckDirectCamera(chNo, out command))
            {
                // Direct Control
                if(command != null)
                {
                ((ICameraFocus)command).End(chNo);
                }
                return;
            }
            // End sends no stop request of its own. Ending focus here only means halting the Far
            // or Near reposts, and with no repeat running it returns at once.
            if (_timer == null)
            {
                return;
            }

            StopTimer();
        }

        /// <summary>
        /// The first post runs on the caller's thread. Later posts come from the timer every
        /// _interval milliseconds, which is 1000 because nothing here changes it.
        /// </summary>
        private void TimerStart()
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraFocusComponent.TimerStart()");

            //という命令を1回目だけすぐに送信する。
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                     _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName,
                     _equipment.Uid, _args, _equipment.SslFlag);


            //Timer
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(FocusClock);
            _timer.Interval = _interval;
            // One-shot timer: FocusClock re-enables it after each post, so the next wait starts
            // only when the previous post has returned.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// The lock matches StopTimer, and the null check makes a tick that fires after the stop do
        /// nothing.
        /// </summary>
        private void FocusClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraFocusComponent.FocusClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                         _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName,
                                         _equipment.Uid, _args, _equipment.SslFlag);
                    // Re-arming here keeps the focus moving until StopTimer runs.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Check of target
        /// </summary>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            // Returns true on the first model with ChannelId equal to chNo and GetTarget 2, with
            // command taken from the CameraFocus command registered for that camera. A null
            // command still yields true. Returns false, with command null, when nothing matches or
            // the list is empty.
            bool ret = false;
            command = null;

            foreach (CameraModel model in _cameraModels)
            {
                // Direct Control
                if (model.ChannelId == chNo && model.GetTarget == 2)
                {
                    CommandInfo info = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);

                    command = info.Command;
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Disposes and clears the timer under the tick's lock. It does nothing when no timer
        /// exists, so callers invoke it unconditionally.
        /// </summary>
        private void StopTimer()
        {
            //Timer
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
        /// Always returns false for this equipment. It is virtual, so a subclass may answer
        /// differently.
        /// </summary>
        public virtual bool ViFoucsOpenCheck()
        {
            return false;
        }
    }
}
