/*
 * Drives pan, tilt and zoom moves on an Nd300 camera channel by posting Direct_Ctrl_Cgi, then
 * reposting the same values every second until the move ends. Each public call first checks the
 * camera list read at construction. A channel whose model has GetTarget 2 is handed to the
 * CameraDirectCtrl command registered for that camera, and nothing is posted here. Otherwise Start
 * maps the pan and tilt steps through the lookup tables, stores them in _args, posts once and
 * starts a one-shot timer that re-arms itself. End stops that timer and posts a single all-zero
 * command.
 */
using System;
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
    /// Camera DirectCtrl Control Command
    /// </summary>
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
    {
        /// <summary>
        /// Holds the arguments for the current move so each timer tick resends the same values.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// The equipment is cast, not checked, so constructing with anything other than an
        /// Nd300Component throws InvalidCastException.
        /// </summary>
        private Nd300Component _equipment;
        private const string COMMAND_NAME = "CameraDirectCtrl";

        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");
            _equipment = (Nd300Component)equipment;
            // Field initializers run before this body, so _cameraModels is already an empty
            // collection when passed by ref, and the call may fill or replace it. It is loaded
            // only here, so routing uses the list as it was when this instance was built.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        /// <summary>
        /// One pending repeat per instance. Starting a move stops the repeat of the previous one.
        /// </summary>
        private System.Timers.Timer _timer = null;
        /// <summary>
        /// Delay between reposts. Nothing in this class changes it, so a move is resent once per
        /// second.
        /// </summary>
        private int _interval = 1000; //Timer Interval(millisecond)
        /// <summary>
        /// Used both by the repeating move and by the single stop post in End.
        /// </summary>
        private string _cgiName = "Direct_Ctrl_Cgi";
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// Start
        /// </summary>
        /// <param name="chNo">channel No</param>
        /// <param name="pan">pan</param>
        /// <param name="tilt">tilt</param>
        /// <param name="zoom">zoom</param>
        /// <param name="direct">direct</param>
        public void Start(int chNo, int pan, int tilt, int zoom, String direct, int fourPtzNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraDirectCtrlComponent.Start()");

            ICommand command = null;
            // A matching camera routes the call away entirely. If that camera has no registered
            // command, the call does nothing and still returns here.
            if(CheckDirectCamera(chNo, out command))
            {
                // Direct Control
                if(command != null)
                {
                ((ICameraDirectCtrl)command).Start(chNo, pan, tilt, zoom, direct, fourPtzNo);
                }
                return;
            }
    
            int wkPan = 0;
            int wkTilt = 0;
            // Positive steps index the table from 1: pan 1 reads _pan[0] (83) and pan 3 reads
            // _pan[2] (89). Zero leaves wkPan at 0. Steps beyond 64 in either direction fall
            // outside the 64-entry table and throw IndexOutOfRangeException.
            if (pan > 0)
            {
                wkPan = _pan[pan - 1];
            }
            else if (pan < 0)
            {
                // These two lines compute minus = -(pan + 1), the same index a positive step of
                // equal size uses. For example, pan -3 gives i = -2 and minus = 2, so wkPan =
                // -_pan[2] = -89.
                int i = pan + 1;
                int minus = i - i * 2;

                wkPan = 0 - _pan[minus];
            }

            wkTilt = 0;
            if (tilt > 0)
            {
                wkTilt = _tilt[tilt - 1];
            }
            else if (tilt < 0)
            {
                // Same mirroring as pan: tilt -1 gives i = 0 and minus = 0, so wkTilt = -_tilt[0]
                // = -83.
                int i = tilt + 1;
                int minus = i - i * 2;
                wkTilt = 0 - _tilt[minus];
            }

            // Stops any earlier repeat before the arguments are replaced, so a tick cannot
            // resend a mix of old and new values.
            StopTimer();
            // Zoom is sent as given, without a table lookup. A fresh array is built each time, and
            // this array is what every later tick reposts.
            _args = new string[4];
            _args[0] = Convert.ToString(chNo);
            _args[1] = Convert.ToString(wkPan);
            _args[2] = Convert.ToString(wkTilt);
            _args[3] = Convert.ToString(zoom);

            // Posts immediately, then keeps reposting _args until End or another Start stops the
            // timer.
            TimerStart();
        }

        /// <summary>
        /// End
        /// </summary>
        /// <param name="chNo">channel No</param>
        public void End(int chNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraDirectCtrlComponent.End()");

            ICommand command = null;
            if(CheckDirectCamera(chNo, out command))
            {
                // Direct Control
                if(command != null)
                {
                ((ICameraDirectCtrl)command).End(chNo);
                }
                return;
            }

            // With no repeat running, End returns without posting. An End after the timer is
            // stopped, or without a prior Start on this instance, sends no zero command.
            if (_timer == null)
            {
                return;
            }

            // StopTimer takes the same lock as the tick, so a repost already under way finishes
            // first. A tick that fires later finds _timer null and posts nothing, so the zero
            // command is the last post.
            StopTimer();

            //End命令を1回だけ送信する
            string[] args = new string[4];
            // Keeps the channel and sets pan, tilt and zoom to 0, sent through the same
            // Direct_Ctrl_Cgi as the move.
            args[0] = Convert.ToString(chNo);
            args[1] = Convert.ToString(0);
            args[2] = Convert.ToString(0);
            args[3] = Convert.ToString(0);

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                 _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                                 _cgiName, _equipment.Uid, args, _equipment.SslFlag);
        }

        /// <summary>
        /// Callers run StopTimer first, so this always replaces a null _timer. The first post runs
        /// synchronously on the caller's thread before the timer exists. Later posts come from a
        /// thread-pool thread.
        /// </summary>
        private void TimerStart()
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraDirectCtrlComponent.TimerStart()");

            //という命令を1回目だけすぐに送信する。
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                     _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                     _cgiName, _equipment.Uid, _args, _equipment.SslFlag);

            //Timer
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(DirectCtrlClock);
            _timer.Interval = _interval;
            // One-shot timer: the tick re-enables it only after its post returns, so the next wait
            // starts then and posts from this timer never overlap.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// The lock and the null check make a tick that fires after StopTimer do nothing.
        /// </summary>
        private void DirectCtrlClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.Debug, "CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                         _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                         _cgiName, _equipment.Uid, _args, _equipment.SslFlag);

                    // Re-arming the one-shot timer here is what makes the move repeat every
                    // _interval milliseconds.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Check of target
        /// </summary>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            // Returns true on the first camera model whose ChannelId equals chNo and whose
            // GetTarget is 2, with command set to the CameraDirectCtrl command registered for that
            // camera id. A null command still yields true. Returns false, with command null, when
            // no model matches, including when the list is empty.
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
        /// Disposes and clears the timer under the lock the tick uses. It does nothing when no
        /// timer exists, so callers invoke it unconditionally.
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
        /// Pan magnitudes indexed by step size minus one, with 64 entries. Negative steps reuse the
        /// same entries negated.
        /// </summary>
        private static int[] _pan = new int[] { 83, 87, 89, 92, 95, 97, 99, 103, 105, 107,
                                                   111, 113, 115, 119, 121, 123, 125, 127, 129, 130,
                                                   133, 135, 139, 141, 143, 146, 147, 149, 153, 155,
                                                   157, 158, 159, 161, 162, 165, 167, 168, 170, 171,
                                                   173, 174, 175, 176, 178, 179, 180, 181, 183, 184,
                                                   185, 186, 188, 189, 190, 199, 209, 216, 223, 229,
                                                   234, 237, 241, 255 };

        /// <summary>
        /// Same layout as _pan, and the first 55 entries match. From index 55 on, the values are
        /// smaller, so step 64 sends 204 for tilt against 255 for pan.
        /// </summary>
        private static int[] _tilt = new int[] { 83, 87, 89, 92, 95, 97, 99, 103, 105, 107,
                                                 111, 113, 115, 119, 121, 123, 125, 127, 129, 130,
                                                 133, 135, 139, 141, 143, 146, 147, 149, 153, 155,
                                                 157, 158, 159, 161, 162, 165, 167, 168, 170, 171,
                                                 173, 174, 175, 176, 178, 179, 180, 181, 183, 184,
                                                 185, 186, 188, 189, 190, 192, 193, 194, 196, 197,
                                                 199, 201, 203, 204 };

    }
}
