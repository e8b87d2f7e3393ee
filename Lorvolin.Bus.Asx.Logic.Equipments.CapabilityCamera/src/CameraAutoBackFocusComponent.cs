/*
 * Sends the auto back focus command to a capability camera. It first checks that the camera's
 * catalog name and version support the feature, and returns silently if they do not. Otherwise it
 * posts one CGI request with the single parameter "on", using the camera's host, port,
 * credentials, proxy, SSL and authentication settings. The error code reported by that post is
 * then handed back to the camera component.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;


namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// CapabilityCamera AutoBackFocus̃[WbNXł
    /// </summary>
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
    {
        private const string _TAG = "CapabilityCamera";

        /// <summary>
        /// CapabilityCameraComponent̃CX^X
        /// </summary>
        private CapabilityCameraComponent _equipment;

		/// <summary>
		/// RX^NV
		/// </summary>
		/// <param name="equipment">CapabilityCameraComponent̃CX^X</param>
		public CameraAutoBackFocusComponent(IEquipment equipment)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraPresetEntryComponent.CameraPresetEntryComponent()");

			// The explicit cast throws if a non-null equipment is not a CapabilityCameraComponent,
			// so a wrong equipment type fails at construction.
			_equipment = (CapabilityCameraComponent)equipment;
		}

        /// <summary>
        /// AutoBackFocusR}hMFnh
        /// </summary>
        /// <param name="chNo">`ԍ</param>
		public virtual void CameraAutoBackFocus(int chNo)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAutoBackFocusComponent.AutoBackFocus()");
			if (!CapabilityInfoCommon.CheckAutoBackFocus(_equipment.DispCatalogName, _equipment.Version))
			{
				return;
			}

            string[] cgiParam = { "on" };
            int error;
            // The error code is received into a local here, not a field, and is used only by the
            // next line.
            ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                        "Auto_Back_Focus_Cgi_CapabilityCamera", cgiParam, _equipment.SslFlag, _equipment.Authentication, out error);
            // Runs after the post so the camera component receives the error code this request
            // produced.
            _equipment.Certificate_Error(error);
        }
    }

}
