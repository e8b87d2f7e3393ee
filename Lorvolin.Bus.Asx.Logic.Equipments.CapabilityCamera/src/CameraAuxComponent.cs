/*
 * Switches a capability camera's auxiliary outputs on and off. When the POWER_AD_PTZ_CONTROLLER
 * licence option is present and the camera's Mikami value is TYPE_1, the request goes entirely to
 * SwivelControlManager, with aux numbers 1, 2 and 3 mapped to wiper, light and washer. No CGI is
 * sent on that path. Otherwise the camera's catalog name and version must pass the aux check, and
 * a CGI is posted whose name and parameters depend on RS485 support. The post's error code lands
 * in the shared _error field and is passed to Certificate_Error.
 */
using System;
using System.Linq;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;


namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// JCAÑ
    /// </summary>
    public class CameraAuxComponent : ICameraAux, ICommand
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
		public CameraAuxComponent(IEquipment equipment)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAuxComponent.CameraAuxComponent()");
			// The explicit cast throws if a non-null equipment is not a CapabilityCameraComponent.
			_equipment = (CapabilityCameraComponent)equipment;
		}

        /// <summary>
        /// EB
        /// </summary>
        /// <param name="chNo">`ԍ</param>
        /// <param name="auxNo">ۑԍ</param>
        public virtual void On(int chNo, int auxNo)
        {
            APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAuxComponent.On() ip=" + _equipment.HostName);

            // The licence and Mikami checks are made before the aux capability check. Cameras on
            // the swivel path are therefore never checked for aux support.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POWER_AD_PTZ_CONTROLLER))
            {
                if (_equipment.Mikami == MikamiType.TYPE_1)
                {
                    // Each case returns, so a swivel-controlled camera never falls through to the
                    // CGI code below.
                    switch (auxNo)
                    {
                        // EB
                        case 1:

                            SwivelControlManager.Instance.WiperOn(_equipment.ConvertedHostName);

                            return;

                        // CgON
                        case 2:

                            SwivelControlManager.Instance.LightOn(_equipment.ConvertedHostName);

                            return;

                        // Washer
                        case 3:
                            
                            SwivelControlManager.Instance.WasherOn(_equipment.ConvertedHostName);

                            return;

                        // Any other aux number ends the call here, without trying the CGI path.
                        default:
                            return;
                    }
                }
            }


            // IIjOI℔ہԎwȂꍇ
            if (!CapabilityInfoCommon.CheckAuxFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				return;
			}

			string cgiName = "";
			string[] cgiParam;

			// RS485@\L̏ꍇ
			if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				// Only the RS485 variant carries the aux number. For auxNo 2 it posts {"no","2"},
				// while the other branch sends {"no"} whatever auxNo is.
				string ch = auxNo.ToString();
				cgiParam = new string[2] { "no", ch };
				cgiName = "Aux_On_Cgi_CapabilityCamera_RS485";
			}
			else
			{
				cgiParam = new string[1] { "no" };
				cgiName = "Aux_On_Cgi_CapabilityCamera";
			}

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                cgiName, cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
            _equipment.Certificate_Error(_error);
        }

        /// <summary>
        /// EFI
        /// </summary>
        /// <param name="chNo">`ԍ</param>
        /// <param name="auxNo">ۑԍ</param>
        public virtual void Off(int chNo, int auxNo)
        {
            APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAuxComponent.Off() ip=" + _equipment.HostName);

            // Same licence and Mikami gate as On, mapped to the matching wiper, light and washer
            // off calls.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POWER_AD_PTZ_CONTROLLER))
            {
                if (_equipment.Mikami == MikamiType.TYPE_1)
                {
                    switch (auxNo)
                    {

                        // EB
                        case 1:

                            SwivelControlManager.Instance.WiperOff(_equipment.ConvertedHostName);

                            return;


                        // CgON
                        case 2:

                            SwivelControlManager.Instance.LightOff(_equipment.ConvertedHostName);

                            return;


                        // Washer
                        case 3:

                            SwivelControlManager.Instance.WasherOff(_equipment.ConvertedHostName);

                            return;

                        // As in On, an aux number other than 1 to 3 does nothing on the swivel
                        // path.
                        default:
                            return;
                    }
                }
            }

            // IIjOI℔ہԎwȂꍇ
            if (!CapabilityInfoCommon.CheckAuxFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				return;
			}

			string cgiName = "";
			string[] cgiParam;

			// RS485@\L̏ꍇ
			if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				string ch = auxNo.ToString();
				// Off uses "nc" where On uses "no". For auxNo 3 the RS485 post is {"nc","3"},
				// while the other branch posts {"nc"}.
				cgiParam = new string[2] { "nc", ch };
				cgiName = "Aux_Off_Cgi_CapabilityCamera_RS485";
			}
			else
			{
				cgiParam = new string[1] { "nc" };
				cgiName = "Aux_Off_Cgi_CapabilityCamera";
			}

			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
				cgiName, cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
            // The error code from this post overwrites the shared _error field before being passed
            // on.
            _equipment.Certificate_Error(_error);
        }

    }

}
