/*
 * Drives a camera's focus. Near and Far post a focus CGI command at once and repost it about once
 * a second through a self re-arming one-shot timer until End. Auto stops any such repeat and sends
 * a single auto-focus command. The methods share _timer, _cgiName and _args, and StopTimer and
 * FocusClock are serialized on the instance lock. When the camera lacks the needed focus
 * capability, the request goes to the swivel manager only if the IntegralSwivel option is licensed
 * and the equipment's Mikami flag is Yes.
 */
using System;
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
    /// Drives focus near, far and auto. Near and Far resend their command every second until End;
    /// Auto sends once. Each instance has its own timer.
    /// </summary>
    public class CameraFocusComponent : ICameraFocus, ICommand
    {
        /// <summary>
        /// Command and arguments resent on each tick; Near and Far set them, Auto overwrites _args
        /// but sends under a local name.
        /// </summary>
        private string _cgiName;
        private string[] _args;
        /// <summary>
        /// Non-null only while a Near or Far repeat is running.
        /// </summary>
        private Timer _timer;

        private CameraH265Component _equipment;
        /// <summary>
        /// Milliseconds from the end of one send to the next.
        /// </summary>
        private int _interval = 1000;

        public CameraFocusComponent(IEquipment equipment)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraFocusComponent.CameraFocusComponent()");

            _equipment = (CameraH265Component)equipment;
        }


        #region ICamaraFocus メンバ
        public virtual void Auto(int chNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraFocusComponent.Auto()");

            // Auto checks the auto-focus capability, while Far, Near and End check the general
            // focus capability.
            if (!CapabilityInfoCommon.CheckAutoFocusFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.IntegralSwivel))
                {
                    if (_equipment.Mikami == MikamiType.Yes)
                    {
                        SwivelControlManager.Instance.FocusAuto(_equipment.ConvertedHostName);
                    }
                }
                return;
            }
            // Cancels a running Near or Far repeat, so the single auto command is not followed by
            // further manual steps.
            StopTimer();
            string cgiName = "";
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // RS485 variants take an extra trailing "on" argument.
                _args = new string[] { "on", "on" };
                cgiName = "Focus_Auto_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[] { "on" };
                cgiName = "Focus_Auto_Cgi_CapabilityCamera";
            }

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgiName, _args, _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>
        /// Repeats a step of "3"; Near uses "-3" on the same pattern, and only the sign differs.
        /// </summary>
        public virtual void Far(int chNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraFocusComponent.Far()");

            if (!CapabilityInfoCommon.CheckFocusFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.IntegralSwivel))
                {
                    if (_equipment.Mikami == MikamiType.Yes)
                    {
                        SwivelControlManager.Instance.FocusFar(_equipment.ConvertedHostName);
                    }
                }
                return;
            }
            // Stops any previous repeat before _args and _cgiName change, so only one timer exists
            // per instance.
            StopTimer();
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[] { "3", "on" };
                _cgiName = "Focus_Far_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[] { "3" };
                _cgiName = "Focus_Far_Cgi_CapabilityCamera";
            }
            TimerStart();
        }

        public virtual void Near(int chNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraFocusComponent.Near()");

            if (!CapabilityInfoCommon.CheckFocusFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.IntegralSwivel))
                {
                    if (_equipment.Mikami == MikamiType.Yes)
                    {
                        SwivelControlManager.Instance.FocusNear(_equipment.ConvertedHostName);
                    }
                }
                return;
            }
            StopTimer();
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[] { "-3", "on" };
                _cgiName = "Focus_Near_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[] { "-3" };
                _cgiName = "Focus_Near_Cgi_CapabilityCamera";
            }
            TimerStart();
        }

        /// <summary>
        /// End only stops the repeat and posts nothing to the camera, unlike the direct-control
        /// stop, which sends zeros.
        /// </summary>
        public virtual void End(int chNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraFocusComponent.End()");

            if (!CapabilityInfoCommon.CheckFocusFunction(_equipment.DispCatalogName, _equipment.Version))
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
            // When no repeat is running there is nothing to stop.
            if (_timer == null)
            {
                return;
            }
            StopTimer();
        }

        /// <summary>
        /// The first post goes out before the timer exists, so focus moves without waiting one
        /// interval.
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraFocusComponent.TimerStart()");
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication);
            lock (this)
            {
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new ElapsedEventHandler(FocusClock);
                _timer.Interval = _interval;
                // One-shot: FocusClock re-enables it after each post, so sends never overlap.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        private void FocusClock(object sender, ElapsedEventArgs e)
        {
            // Shares the lock with StopTimer; a tick that gets the lock after StopTimer ran sees
            // null and does not resend.
            lock (this)
            {

                if (_timer != null)
                {
                    APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraFocusComponent.FocusClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication);
                    _timer.Enabled = true;
                }
            }
        }

        private void StopTimer()
        {
            lock(this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        /// <summary>
        /// Always reports false.
        /// </summary>
        public virtual bool ViFoucsOpenCheck()
        {
            return false;
        }
        #endregion
    }
}
