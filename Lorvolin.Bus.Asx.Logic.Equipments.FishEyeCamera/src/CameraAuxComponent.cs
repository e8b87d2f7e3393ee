/*
 * Switches a numbered auxiliary output of a fish-eye camera on or off by posting one CGI request.
 * Both methods check only the aux capability for the model and version, not the channel's PTZ
 * setting. They then send a keyword with the aux number and pass the result code to the camera's
 * Certificate_Error for the channel.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
	/// <summary>
	/// Summary description for CameraAuxComponent.
	/// </summary>
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        //////////////////////////////////////////////////////////////////////
        // Member variables
        //////////////////////////////////////////////////////////////////////

        private FishEyeCameraComponent _equipment;
        /// <summary>
        /// Last result code, overwritten by each On or Off call.
        /// </summary>
        private int _error;

        //////////////////////////////////////////////////////////////////////
        // Initialization
        //////////////////////////////////////////////////////////////////////

        public CameraAuxComponent( IEquipment equipment )
        {
            APLog.Print( "FishEyeCamera", APLog.LogLevel.Debug, "CameraAuxComponent.CameraAuxComponent()" );

            // Throws InvalidCastException unless the equipment is a FishEyeCameraComponent.
            _equipment = ( FishEyeCameraComponent )equipment;
        }

        //////////////////////////////////////////////////////////////////////
        // Methods
        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Set the aux switch On.
        /// </summary>
        public virtual void On( int chNo, int auxNo )
        {
            APLog.Print( "FishEyeCamera", APLog.LogLevel.Debug, "CameraAuxComponent.On() ip=" + _equipment.HostName);

            // Unsupported models return here without sending, and the caller is not told.
            if ( ! CapabilityInfoCommon.CheckAuxFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            // On sends "no" followed by the aux number as text; auxNo 2, for example, gives "no",
            // "2". auxNo is not range-checked.
            string[] args =
                {
					"no",
                    auxNo.ToString()
                };

            //send the cgi message to the specified host
            ControlCgiSender.PostEquipmentCgi( _equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "Aux_On_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out _error );

            // chNo is used only for reporting the result; the request itself goes to the camera's
            // host.
            _equipment.Certificate_Error( _error, chNo );

        }

        /// <summary>
        /// Set the aux switch Off.
        /// </summary>
        public virtual void Off( int chNo, int auxNo )
        {
            APLog.Print( "FishEyeCamera", APLog.LogLevel.Debug, "CameraAuxComponent.Off() ip=" + _equipment.HostName );

            if ( ! CapabilityInfoCommon.CheckAuxFunction(_equipment.DispCatalogName, _equipment.Version) )
            {
                return;
            }

            // Off differs from On only in the keyword "nc" and the CGI name.
            string[] args =
                {
					"nc",
                    auxNo.ToString()
                };

            //send the cgi message to the specified host
            ControlCgiSender.PostEquipmentCgi( _equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "Aux_Off_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out _error );

            _equipment.Certificate_Error( _error, chNo );
        }
    }
}
