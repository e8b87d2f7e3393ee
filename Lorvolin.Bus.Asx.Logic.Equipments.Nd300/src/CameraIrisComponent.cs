/*
 * Controls the iris of Nd300 camera channels by posting CGI requests, or hands the call to the
 * CameraIris command of a camera whose model has GetTarget 2. Open and Close set _args and
 * _cgiName, post once and start a one-shot timer that reposts every _interval milliseconds until
 * End or another call stops it. The overloads taking timeInterval change _interval for that call
 * and every later repeat on the instance. Reset stops any repeat and posts Iris_Reset_Cgi once.
 * End stops the repeat without posting.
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
    /// Camera Iris Control Command
    /// </summary>
    public class CameraIrisComponent : ICameraIris, ICommand
    {
        /// <summary>
        /// Arguments resent by the running Open or Close repeat. Reset uses its own array and
        /// leaves these untouched.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// One iris repeat per instance. Starting a new one stops the old one.
        /// </summary>
        private System.Timers.Timer _timer;
        private Nd300Component _equipment;
        /// <summary>
        /// Starts at 1000 but is overwritten by the two-argument Open and Close and never restored.
        /// For example, Open(1, 500) followed by Close(1) repeats Close every 500 ms.
        /// </summary>
        private int _interval = 1000; //Timer Interval(millisecond)
        private string _cgiName = "Iris_End_Cgi";
        private const string COMMAND_NAME = "CameraIris";
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        public CameraIrisComponent(IEquipment equipment)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraIrisComponent.CameraIrisComponent()");
            _equipment = (Nd300Component)equipment;
            // Fills or replaces the already-initialized collection by ref, once per instance. All
            // later routing uses this snapshot.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        /// <summary>
        /// IrisOpen
        /// </summary>
        /// <param name="chNo">channel No</param>
        public virtual void Open(int chNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraIrisComponent.Open()");

            ICommand command = null;
            // A routed channel is handled wholly by the other camera's command. When that camera
            // has no command, the call is dropped.
            if(CheckDirectCamera(chNo, out command))
            {
                // Direct Control
                if(command != null)
                {
                ((ICameraIris)command).Open(chNo);
                }
                return;
            }

            // Stopped before _args and _cgiName change, so a tick of an earlier Close repeat
            // cannot post with the new values.
            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Iris_Open_Cgi";

            TimerStart();
        }

        /// <summary>
        /// IrisOpen
        /// </summary>
        /// <param name="chNo">channel No</param>
        /// <param name="timeInterval">pta time</param>
        public virtual void Open(int chNo, int timeInterval)
        {
            // Stored before the routing check, so the new interval stays for later local repeats
            // even when this channel goes to another camera's command, which receives only the
            // channel. When TimerStart applies it, System.Timers.Timer rejects a value of zero or
            // less with ArgumentException.
            _interval = timeInterval;
            Open(chNo);
        }

        /// <summary>
        /// IrisClose
        /// </summary>
        /// <param name="chNo">channel No</param>
        public virtual void Close(int chNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraIrisComponent.Close()");

            ICommand command = null;
            if(CheckDirectCamera(chNo, out command))
            {
                // Direct Control
                if(command != null)
                {
                ((ICameraIris)command).Close(chNo);
                }
                return;
            }

            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Iris_Close_Cgi";
            TimerStart();
        }

        /// <summary>
        /// IrisClose
        /// </summary>
        /// <param name="chNo">channel No</param>
        /// <param name="timeInterval">pta time</param>
        public virtual void Close(int chNo, int timeInterval)
        {
            // As with the two-argument Open, the interval persists after this call.
            _interval = timeInterval;
            Close(chNo);
        }

        /// <summary>
        /// IrisReset
        /// </summary>
        /// <param name="chNo">channel No</param>
        public virtual void Reset(int chNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraIrisComponent.Reset()");

            ICommand command = null;
            if(CheckDirectCamera(chNo, out command))
            {
                // Direct Control
                if(command != null)
                {
                ((ICameraIris)command).Reset(chNo);
                }
                return;
            }

            // Stops a running Open or Close repeat so it does not post after the reset request.
            StopTimer();
            // Local array, so the stopped repeat's _args and _cgiName are left as they were.
            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                 _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Iris_Reset_Cgi",
                                 _equipment.Uid, args, _equipment.SslFlag);
        }

        /// <summary>
        /// IrisEnd
        /// </summary>
        /// <param name="chNo">channel No</param>
        public virtual void End(int chNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraIrisComponent.End()");

            ICommand command = null;
            if(CheckDirectCamera(chNo, out command))
            {
                // Direct Control
                if(command != null)
                {
                ((ICameraIris)command).End(chNo);
                }
                return;
            }
            // End posts nothing of its own. With no repeat running it returns at once; otherwise
            // it only halts the reposts.
            if (_timer == null)
            {
                return;
            }

            StopTimer();
        }

        /// <summary>
        /// The first post runs on the caller's thread before the timer exists. Later posts come
        /// from a thread-pool thread.
        /// </summary>
        private void TimerStart()
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraIrisComponent.TimerStart()");

            //という命令を1回目だけすぐに送信する。
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                     _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName,
                     _equipment.Uid, _args, _equipment.SslFlag);

            //Timer
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(IrisClock);
            // Read once when the timer is created, so a later change to _interval affects the next
            // Open or Close, not a repeat already running.
            _timer.Interval = _interval;
            // One-shot timer: IrisClock re-enables it after each post, so posts from this timer
            // never overlap.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        private void IrisClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The lock matches StopTimer, and the null check makes a tick that fires after the
            // stop do nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraIrisComponent.IrisClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                         _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName,
                                         _equipment.Uid, _args, _equipment.SslFlag);
                    // Re-arming here keeps the iris moving until StopTimer runs.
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
            // command taken from the CameraIris command registered for that camera. A null command
            // still yields true. Returns false, with command null, when nothing matches or the
            // list is empty.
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
        /// exists, so every action calls it before starting anew.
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
    }
}
