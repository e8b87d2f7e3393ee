/*
 * Runs continuous pan, tilt and zoom control for one camera by posting a direct-control CGI
 * command and reposting it about once a second until End is called. Start picks the command family
 * from the camera's capabilities, builds the argument array, and hands off to TimerStart, which
 * sends at once and arms a one-shot timer. DirectCtrlClock resends and re-arms, and StopTimer
 * tears the timer down. These share _timer, _args and _cgiName. End stops the repeat and sends an
 * all-zero command. Cameras without direct control go through the swivel manager instead, and no
 * timer is used.
 */
using System;
using System.CodeDom;
using System.Linq;
using System.Timers;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// Sends continuous pan, tilt and zoom moves to a camera and repeats the last command about
    /// once a second until End is called. Each instance has its own timer and argument array.
    /// </summary>
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
    {
        /// <summary>
        /// Non-null only while a repeat is running; End and DirectCtrlClock use this to tell
        /// whether a move is in progress.
        /// </summary>
        private Timer _timer = null;
        /// <summary>
        /// Last argument array sent; Start writes it, every tick resends it, and End replaces it
        /// with zeros.
        /// </summary>
        private string[] _args;
        private CameraH265Component _equipment;
        /// <summary>
        /// Delay in milliseconds between the end of one send and the next.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Command name resent on each tick; set by Start.
        /// </summary>
        private string _cgiName = "";
        /// <summary>
        /// Speed table for the 256-step command, 64 entries: a pan value of magnitude n (1 to 64)
        /// uses entry n-1 and keeps its sign, so a magnitude above 64 throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static int[] _pan = { 83, 87, 89, 92, 95, 97, 99, 103, 105, 107, 111, 113, 115, 119, 121, 123, 125, 127, 129, 130, 133, 135, 139, 141, 143, 146, 147, 149, 153, 155, 157, 158, 159, 161, 162, 165, 167, 168, 170, 171, 173, 174, 175, 176, 178, 179, 180, 181, 183, 184, 185, 186, 188, 189, 190, 199, 209, 216, 223, 229, 234, 237, 241, 255 };
        /// <summary>
        /// Indexed exactly like _pan; it matches _pan up to the entry 190 and differs only in the
        /// last nine entries.
        /// </summary>
        private static int[] _tilt = { 83, 87, 89, 92, 95, 97, 99, 103, 105, 107, 111, 113, 115, 119, 121, 123, 125, 127, 129, 130, 133, 135, 139, 141, 143, 146, 147, 149, 153, 155, 157, 158, 159, 161, 162, 165, 167, 168, 170, 171, 173, 174, 175, 176, 178, 179, 180, 181, 183, 184, 185, 186, 188, 189, 190, 192, 193, 194, 196, 197, 199, 201, 203, 204 };

        /// <summary>
        /// Non-RS485 command names; the RS485 variants are written inline with a "_RS485" suffix.
        /// </summary>
        private string _cgiName_16 = "Direct_Ctrl_16_Cgi_CapabilityCamera";
        private string _cgiName_256 = "Direct_Ctrl_256_Cgi_CapabilityCamera";

        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");

            _equipment = (CameraH265Component)equipment;
        }

        /// <summary>
        /// Only pan, tilt and zoom are used; the fallback path ignores the timer and never starts
        /// one.
        /// </summary>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.Start()");
            // Without direct control, the move goes to the swivel manager only when the
            // IntegralSwivel option is licensed and the equipment's Mikami flag is Yes; otherwise
            // nothing is sent.
            if (!CapabilityInfoCommon.CheckDirectCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.IntegralSwivel))
                {
                    if (_equipment.Mikami == MikamiType.Yes)
                    {
                        SwivelControlManager.Instance.PanTiltDirectControl(_equipment.ConvertedHostName, pan, tilt, zoom);
                    }
                }
                return;
            }


            // The 256-step command takes table values, so pan and tilt are mapped through _pan and
            // _tilt; zoom is passed unchanged.
            if (CapabilityInfoCommon.CheckDirectCtrl256dFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                int panArg = 0;
                int tiltArg = 0;
                // Zero is not in the table and stays 0.
                if (pan > 0)
                {
                    panArg = _pan[pan - 1];
                }
                else if (pan < 0)
                {
                    // The index works out to -pan-1. For example, pan -3 gives (-2) - (-4) = 2, so
                    // _pan[2] is 89 and panArg becomes -89.
                    panArg = 0 - _pan[(pan + 1) - (pan + 1) * 2];
                }

                if(tilt > 0)
                {
                    tiltArg = _tilt[tilt - 1];
                }
                else if(tilt < 0)
                {
                    tiltArg = 0 - _tilt[(tilt + 1) - (tilt + 1) * 2];
                }


                // Stops any running repeat before _args and _cgiName are replaced, so the old
                // timer is discarded rather than left running beside the new one.
                StopTimer();
                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    // RS485 variants take a trailing "on" argument.
                    _args = new string[] { Convert.ToString(panArg), Convert.ToString(tiltArg), Convert.ToString(zoom), "on" };

                    _cgiName = "Direct_Ctrl_256_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[] { Convert.ToString(panArg), Convert.ToString(tiltArg), Convert.ToString(zoom) };

                    _cgiName = _cgiName_256;
                }
            }
            else
            {
                // The 16-step command takes the raw pan, tilt and zoom values with no table
                // lookup.
                StopTimer();
                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[] { Convert.ToString(pan), Convert.ToString(tilt), Convert.ToString(zoom), "on" };

                    _cgiName = "Direct_Ctrl_16_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[] { Convert.ToString(pan), Convert.ToString(tilt), Convert.ToString(zoom) };

                    _cgiName = _cgiName_16;
                }
            }
            TimerStart();
        }

        /// <summary>
        /// Uses the same capability checks as Start, so the stop goes down the same path that the
        /// move used.
        /// </summary>
        public void End(int chNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.End()");

            if (!CapabilityInfoCommon.CheckDirectCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.IntegralSwivel))
                {
                    if (_equipment.Mikami == MikamiType.Yes)
                    {
                        SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
                    }
                }
                return;
            }

            // Nothing is sent when no repeat is running, for example on a second End call.
            if (_timer == null)
            {
                return;
            }
            StopTimer();
            // The CGI name is chosen again from the capabilities instead of being read from
            // _cgiName.
            string cgiName = "";
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // An all-zero pan, tilt and zoom is sent once, with the RS485 "on" suffix.
                _args = new string[] { Convert.ToString(0), Convert.ToString(0), Convert.ToString(0), "on" };
                if (CapabilityInfoCommon.CheckDirectCtrl256dFunction(_equipment.DispCatalogName, _equipment.Version))
                {
                    cgiName = "Direct_Ctrl_256_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    cgiName = "Direct_Ctrl_16_Cgi_CapabilityCamera_RS485";
                }
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgiName, _args, _equipment.SslFlag, _equipment.Authentication);

                return;
            }
            // On the non-RS485 path, zeros go to the 256-step or 16-step command to match the
            // family Start chose.
            _args = new string[] { Convert.ToString(0), Convert.ToString(0), Convert.ToString(0) };

            if (CapabilityInfoCommon.CheckDirectCtrl256dFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName_256, _args, _equipment.SslFlag, _equipment.Authentication);
            }
            else
            {
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName_16, _args, _equipment.SslFlag, _equipment.Authentication);
            }

        }

        /// <summary>
        /// Sends the first command right away, so the move begins without waiting a full interval.
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.TimerStart()");
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication);
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new ElapsedEventHandler(DirectCtrlClock);
            _timer.Interval = _interval;
            // One-shot: each tick re-enables the timer after its post, so ticks never overlap and
            // their spacing is _interval plus the send time.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        private void DirectCtrlClock(object sender, ElapsedEventArgs e)
        {
            // Shares the lock with StopTimer; a tick that gets the lock after StopTimer ran sees
            // null and sends nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication);
                    _timer.Enabled = true;
                }
            }
        }

        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // After disposal the field is cleared, and that null is what End and
                    // DirectCtrlClock check.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}
