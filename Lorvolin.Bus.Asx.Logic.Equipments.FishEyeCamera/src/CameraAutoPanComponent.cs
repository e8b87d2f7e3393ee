/*
 * Issues the automatic movement commands of a fish-eye camera: auto pan, auto track, manual
 * lock-on, preset sequence, auto sort, patrol, extended patrol and a shared stop command. Every
 * method follows the same gate-then-post path. It returns silently unless the model and version
 * pass the auto-mode capability check and then the feature's own check, which End skips. It also
 * returns unless the channel's logon info has FishEyePTZEnabled set to On. Only then does it post
 * one CGI request built from the camera's connection settings and hand the result code in _error
 * to the camera's Certificate_Error for that channel. No method tells its caller whether anything
 * was sent.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// Summary description for CameraAutoPanComponent.
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
    {
        //////////////////////////////////////////////////////////////////////
        // Member variables
        //////////////////////////////////////////////////////////////////////

        private FishEyeCameraComponent _equipment;
        /// <summary>
        /// Result code of the most recent post, shared by all methods and overwritten on each
        /// request, so it only means something right after the call that set it.
        /// </summary>
        private int _error;

        //////////////////////////////////////////////////////////////////////
        // Initialization
        //////////////////////////////////////////////////////////////////////

        public CameraAutoPanComponent(IEquipment equipment)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraAutoPanComponent.CameraAutoPanComponent()");

            // Throws InvalidCastException unless the equipment is a FishEyeCameraComponent, whose
            // connection settings every request reads.
            _equipment = (FishEyeCameraComponent)equipment;
        }

        //////////////////////////////////////////////////////////////////////
        // Methods
        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Starts the camera auto pan.
        /// </summary>
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoPan()");

            // The capability checks run first and read only the catalog name and version. On a
            // model that lacks the feature, the method returns before the channel is looked up or
            // anything is sent.
            if ( ! CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            // Second gate: this model and version must also support auto pan itself.
            if ( ! CapabilityInfoCommon.CheckAutoPanFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            // chNo must be present in EncoderChDictionary. A channel whose fish-eye PTZ setting is
            // not On is skipped without sending.
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            // Auto pan sends the single keyword "atpan". The other one-keyword commands below
            // differ from it only in the CGI name, the keyword and the feature check.
            string[] args = { "atpan" };

            //send the cgi message to the specified host
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "AutoPan_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out _error);

            // The code is passed on as is, including zero; interpreting it is left to the camera
            // component.
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// Starts the camera auto track.
        /// </summary>
        public virtual void AutoTrack(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoTrack()");

            if ( ! CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            // Auto track has its own capability check, separate from the auto pan one.
            if ( ! CapabilityInfoCommon.CheckAutoTrackFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            // Auto track posts "attrack" under its own CGI name, not the auto pan one.
            string[] args = { "attrack" };

            //send the cgi message to the specified host
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "AutoTrack_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out _error);

            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// Starts the camera manual lock on.
        /// </summary>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug,
                "CameraAutoPanComponent.ManualLockOn() x=" + center_x + " y=" + center_y + " resolution=" + resolution);

            if ( ! CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            // Manual lock-on is gated by the second auto track capability check, not by the first
            // one.
            if ( ! CapabilityInfoCommon.CheckAutoTrack2Function(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            // Arguments go in the order x, y, resolution, then a constant "1". For example,
            // center_x 320, center_y 240 and resolution 640 give "320", "240", "640", "1". The
            // values are not range-checked here.
            string[] args = { center_x.ToString(), center_y.ToString(), resolution.ToString(), "1" };

            //send the cgi message to the specified host
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "ManualLockOn_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out _error);

            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// Starts the camera preset sequence.
        /// </summary>
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraAutoPanComponent.PresetSequence()");

            if ( ! CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            if ( ! CapabilityInfoCommon.CheckPresetSequenceFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            // Preset sequence sends the keyword "seq" under its own CGI name.
            string[] args = { "seq" };

            //send the cgi message to the specified host
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "PresetSeq_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out _error);

            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// Starts the camera auto sort.
        /// </summary>
        public virtual void AutoSort(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoSort()");

            if ( ! CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            if ( ! CapabilityInfoCommon.CheckAutoSortFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            // Auto sort sends "sort" after passing its own capability check.
            string[] args = { "sort" };

            //send the cgi message to the specified host
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "AutoSort_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out _error);

            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// Starts the camera patrol.
        /// </summary>
        public virtual void Patrol(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraAutoPanComponent.Patrol()");

            if ( ! CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            if ( ! CapabilityInfoCommon.CheckPatrolFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            // Plain patrol posts "patrol" to the Patrol CGI, which PatrolExtend also uses with a
            // numbered keyword.
            string[] args = { "patrol" };

            //send the cgi message to the specified host
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "Patrol_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out _error);

            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// Starts the camera patrol extend.
        /// </summary>
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraAutoPanComponent.PatrolExtend()");

            if ( ! CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            // Extended patrol needs its own capability check besides the auto-mode one.
            if ( ! CapabilityInfoCommon.CheckPatrolExtendFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            // args[0] is filled only by the switch below. For patrolNo 2 to 4 it becomes "patrol2"
            // to "patrol4". Any other number, such as 1 or 5, leaves it null, and the request is
            // still posted.
            string[] args = new string[1];
            
            switch(patrolNo)
            {
                case 2:
                    args[0] = "patrol2";
                    break;
                case 3:
                    args[0] = "patrol3";
                    break;
                case 4:
                    args[0] = "patrol4";
                    break;
            }

            //send the cgi message to the specified host
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "Patrol_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out _error);

            // The result is reported against chNo, not against the patrol number.
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// Stops the camera auto pan, auto track, presetseq, preset seq and patrol.
        /// </summary>
        public virtual void End(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraAutoPanComponent.End()");

            // There is no per-feature check here, so the same stop request goes out whichever mode
            // was started.
            if ( ! CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            // The channel must still have fish-eye PTZ On for the stop request to be sent.
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            // The keyword "off" is posted to a dedicated end CGI name rather than to the CGI that
            // started the mode.
            string[] args = { "off" };

            //send the cgi message to the specified host
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "AutoPan_End_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out _error);

            // As with the start commands, the result code goes to the camera for this channel.
            _equipment.Certificate_Error(_error, chNo);
        }
    }
}
