/*
 * Sends a compensation command to a capability camera after checking that its catalog name and
 * version support compensation. The action argument chooses between two CGIs. Any value other than
 * -1 is sent as a number to one CGI, while -1 switches to a second CGI that carries the
 * compensationValue string instead. Both use PostEquipmentCgiRet and hand the resulting error code
 * to Certificate_Error.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// JCpIg̃R}hMƃR}hMZbgInǉ
    /// </summary>
    public class CameraCompensationComponent : ICameraCompensation, ICommand
    {
        private const string _TAG = "CapabilityCamera";

        /// <summary>
        /// LAREquipmentComponent̃CX^X
        /// </summary>
        private CapabilityCameraComponent _equipment;

        /// <summary>
        /// GX[
        /// </summary>
        private int _error;

        /// <summary>
        /// RX^NV
        /// </summary>
        /// <param name="equipment">LAREquipmentComponent̃CX^X</param>
		public CameraCompensationComponent(IEquipment equipment)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraCompensationCompenent.CameraCompensationComponent()");
			// The explicit cast throws if a non-null equipment is not a CapabilityCameraComponent.
			_equipment = (CapabilityCameraComponent)equipment;
		}

        /// <summary>
        /// CameraCompensationIg̃R}hMZbgIZbgԂ܂B
        /// </summary>
        /// <param name="chNo">`ԍ</param>
        /// <param name="action">IgR}h</param>
        /// <param name="compensationValue">IĝlMZbg</param>
		public virtual void CameraCompensation(int chNo, int action, string compensationValue)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraCompensationComponent.CameraCompensation()");

			// IIjIg@\ԂłȂꍇ
			if (!CapabilityInfoCommon.CheckCompensation(_equipment.DispCatalogName, _equipment.Version))
			{
				return;
			}

			// A one-entry array, filled by whichever branch runs below.
			string[] cgiParam = new string[1];

            // -1 marks a value set rather than an action. For example, action=3 posts {"3"} to
            // Compensation_Cgi_CapabilityCamera, while action=-1 with compensationValue "5" posts
            // {"5"} to SetCompensationValue_Cgi_CapabilityCamera.
            if (action != -1)
			{
				cgiParam[0] = action.ToString();

                ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                    "Compensation_Cgi_CapabilityCamera", cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
				_equipment.Certificate_Error(_error);
			}
			else
			{
                // action=-1
				cgiParam[0] = compensationValue;

				// compensationValue is passed through as given. It is used only on this branch and
				// ignored whenever action is not -1.
				ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                    "SetCompensationValue_Cgi_CapabilityCamera", cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
				_equipment.Certificate_Error(_error);
			}
		}
    }
}
