/*
 * Sends one auto back focus request to the fish-eye camera that owns this component. It passes the
 * CGI result code to the camera's Certificate_Error for the given channel. Unlike most of the
 * fish-eye camera commands, it makes no capability or PTZ-enabled check before posting, so every
 * call sends the request.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// Summary description for CameraAutoBackFocusComponent.
    /// </summary>
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
    {
        //////////////////////////////////////////////////////////////////////
        // Member variables
        //////////////////////////////////////////////////////////////////////

        private FishEyeCameraComponent _equipment;

        //////////////////////////////////////////////////////////////////////
        // Initialization
        //////////////////////////////////////////////////////////////////////

        public CameraAutoBackFocusComponent(IEquipment equipment)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");

            // The cast throws InvalidCastException unless the equipment is a
            // FishEyeCameraComponent. Every request below reads its host, credentials, proxy and
            // SSL settings from this object.
            _equipment = (FishEyeCameraComponent)equipment;
        }

        //////////////////////////////////////////////////////////////////////
        // Methods
        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Starts the camera auto back focus.
        /// </summary>
        public virtual void CameraAutoBackFocus(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraAutoBackFocusComponent.AutoBackFocus()");

            string[] args = { "on" };

            //send the cgi message to the specified host
            int err = 0;
            ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
                "Auto_Back_Focus_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out err);

            // The code written by the post call is handed on with chNo whatever its value, zero
            // included, so the camera component decides what it means.
            _equipment.Certificate_Error(err, chNo);
        }
    }
}
