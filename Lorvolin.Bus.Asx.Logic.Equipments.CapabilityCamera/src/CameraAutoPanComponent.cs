/*
 * Turns a capability camera's automatic movement commands into CGI posts. Each method first asks
 * CapabilityInfoCommon whether the camera's catalog name and version support auto mode, and
 * returns silently when they do not. Most methods then also check the specific feature. When the
 * camera has the RS485 function, the RS485 variant of the CGI is chosen and an extra parameter is
 * appended. Every post writes its error code into the shared _error field, which is then passed to
 * the camera component's Certificate_Error. AutoPan and End alone fall back to
 * SwivelControlManager when auto mode is unsupported.
 */
using System;
using System.Linq;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// JCplr[̃\bḐł
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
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
		public CameraAutoPanComponent(IEquipment equipment)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAutoPanComponent.CameraAutoPanComponent()");
			// The explicit cast throws if a non-null equipment is not a CapabilityCameraComponent,
			// so every later command can use the camera-specific members without checking.
			_equipment = (CapabilityCameraComponent)equipment;
		}

		/// <summary>
        /// v[g[uťȂ 2014/6/24
		/// </summary>
		/// <param name="chNo">`ԍ</param>
		/// <param name="fourPtzNo">JԍiCameraR}h1̐ꍇ[PjF4ʃcv[g[҃Jԍ 1`4</param>
		public virtual void AutoPan(int chNo, int fourPtzNo)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAutoPanComponent.AutoPan()");

			// IIjOI℔ہԎwȂꍇ
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
			{
                // Without auto mode support, the camera can still be panned through
                // SwivelControlManager. This happens only when the POWER_AD_PTZ_CONTROLLER licence
                // option is present and the camera's Mikami value is TYPE_1; otherwise the call
                // does nothing.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POWER_AD_PTZ_CONTROLLER))
                {
                    if (_equipment.Mikami == MikamiType.TYPE_1)
                    {
                        SwivelControlManager.Instance.AutoPan(_equipment.ConvertedHostName);
                    }
                }
                // Returns here whether or not the swivel path ran, so no CGI is ever posted to a
                // camera lacking auto mode.
                return;
			}
			else
			{
                // e@\Ȃ΂߁Bv[g[uԌIB
                if (!CapabilityInfoCommon.CheckAutoPanFunction(_equipment.DispCatalogName, _equipment.Version))
                {
                    // Auto mode is supported but auto pan is not, so nothing is sent. The swivel
                    // fallback above is not tried on this path either.
                    return;
                }
                // L

                string cgiName = "";
                string[] cgiParam;

                // RS485@\L̏ꍇ
                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    // RS485 cameras get a second "on" entry and their own CGI name. For example,
                    // this branch posts {"atpan","on"} to AutoPan_Cgi_CapabilityCamera_RS485,
                    // while the other branch posts just {"atpan"} to AutoPan_Cgi_CapabilityCamera.
                    cgiParam = new string[2] { "atpan", "on" };
                    cgiName = "AutoPan_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    cgiParam = new string[1] { "atpan" };
                    cgiName = "AutoPan_Cgi_CapabilityCamera";
                }
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                    cgiName, cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
                // _error is a field shared by all methods of this instance, so its value only
                // reflects the post that last wrote it.
                _equipment.Certificate_Error(_error);
            }
		}

		/// <summary>
		/// }jA\@iAutoTrackj
		/// </summary>
		/// <param name="chNo">`ԍ</param>
		public virtual void AutoTrack(int chNo)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAutoPanComponent.AutoTrack()");

			// IIjOI℔ہԎwȂꍇ
			if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				return;
			}

			// IIj}jA\@ԂłȂꍇ
			if (!CapabilityInfoCommon.CheckAutoTrackFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				// Both the auto mode check and the auto track check must pass before anything is
				// posted. AutoTrack has no swivel fallback.
				return;
			}

			string cgiName = "";
			string[] cgiParam;

			// RS485@\L̏ꍇ
			if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				// Same layout as auto pan, with "attrack" as the command word and "on" added only
				// for RS485.
				cgiParam = new string[2] { "attrack", "on" };
				cgiName = "AutoTrack_Cgi_CapabilityCamera_RS485";
			}
			else
			{
				cgiParam = new string[1] { "attrack" };
				cgiName = "AutoTrack_Cgi_CapabilityCamera";
			}

			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
				cgiName, cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
            _equipment.Certificate_Error(_error);
		}
        
        /// <summary>
        /// ManualLockOn\@
        /// </summary>
        /// <param name="chNo">`ԍ</param>
        /// <param name="center_x">Jx</param>
        /// <param name="center_y">JxG</param>
        /// <param name="resolution">𑜓x</param>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
            // The coordinates and resolution are logged before any check, so they appear in the
            // log even when the camera does not support lock-on.
            APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAutoPanComponent.ManualLockOn() x=" + center_x.ToString() + " y=" + center_y.ToString() + " resolution=" + resolution.ToString());

            // IIjOI℔ہԎwȂꍇ
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // IIjl}jA\@ԂłȂꍇ
            if (!CapabilityInfoCommon.CheckAutoTrack2Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // Lock-on is gated by the second auto track check, not by the one AutoTrack uses.
                // A camera may pass one check and fail the other.
                return;
            }

            string cgiName = "";
            string[] cgiParam;

            // RS485@\L̏ꍇ
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // Parameters are the centre point and resolution as decimal strings, followed by a
                // fixed "1". RS485 cameras also get "on". For example, x=320, y=240,
                // resolution=640 gives {"320","240","640","1","on"} here and
                // {"320","240","640","1"} in the other branch.
                cgiParam = new string[5];
                cgiParam[0] = center_x.ToString();
                cgiParam[1] = center_y.ToString();
                cgiParam[2] = resolution.ToString();
                cgiParam[3] = "1";
                cgiParam[4] = "on";

                cgiName = "ManualLockOn_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                cgiParam = new string[4];
                cgiParam[0] = center_x.ToString();
                cgiParam[1] = center_y.ToString();
                cgiParam[2] = resolution.ToString();
                cgiParam[3] = "1";

                cgiName = "ManualLockOn_Cgi_CapabilityCamera";
            }

            // The CGI name chosen above decides which request template the four or five parameters
            // are applied to.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                cgiName, cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
            _equipment.Certificate_Error(_error);
        }


		/// <summary>
		/// vZbVV[P{ 2014/6/24
		/// </summary>
		/// <param name="chNo">`ԍ</param>
		/// <param name="fourPtzNo">JԍiCameraR}h1̐ꍇ[PjF4ʃcv[g[҃Jԍ 1`4</param>
		public virtual void PresetSequence(int chNo, int fourPtzNo)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAutoPanComponent.PresetSequence()");

			// IIjOI℔ہԎwȂꍇ
			if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				return;
			}

			// IIjvZbVV[P{@\ԂłȂꍇ
			if (!CapabilityInfoCommon.CheckPresetSequenceFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				// Preset sequence requires both auto mode and the preset sequence feature;
				// otherwise the call does nothing.
				return;
			}

			string cgiName = "";
			string[] cgiParam;

			// RS485@\L̏ꍇ
			if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				// Command word "seq", with "on" appended and the RS485 CGI name used when RS485 is
				// present.
				cgiParam = new string[2] { "seq", "on" };
				cgiName = "PresetSeq_Cgi_CapabilityCamera_RS485";
			}
			else
			{
				cgiParam = new string[1] { "seq" };
				cgiName = "PresetSeq_Cgi_CapabilityCamera";
			}

			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
				cgiName, cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
            _equipment.Certificate_Error(_error);
        }

		/// <summary>
		/// Ją{
		/// </summary>
		/// <param name="chNo">`ԍ</param>
		public virtual void AutoSort(int chNo)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAutoPanComponent.AutoSort()");

			// IIjOI℔ہԎwȂꍇ
			if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				return;
			}

			// IIjv[{@\ԂłȂꍇ
			if (!CapabilityInfoCommon.CheckAutoSortFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				// Auto sort requires both auto mode and the auto sort feature before any post.
				return;
			}

			string cgiName = "";
			string[] cgiParam;

			// RS485@\L̏ꍇ
			if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				// Command word "sort", following the same RS485 pattern as the other auto
				// commands.
				cgiParam = new string[2] { "sort", "on" };
				cgiName = "AutoSort_Cgi_CapabilityCamera_RS485";
			}
			else
			{
				cgiParam = new string[1] { "sort" };
				cgiName = "AutoSort_Cgi_CapabilityCamera";
			}

			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
				cgiName, cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
            _equipment.Certificate_Error(_error);
		}

		/// <summary>
		/// [{
		/// </summary>
		/// <param name="chNo">`ԍ</param>
		public virtual void Patrol(int chNo)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAutoPanComponent.Patrol()");

			// IIjOI℔ہԎwȂꍇ
			if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				return;
			}

			// IIj[{@\ԂłȂꍇ
			if (!CapabilityInfoCommon.CheckPatrolFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				// The plain patrol check is used here; PatrolExtend checks the extended patrol
				// feature instead.
				return;
			}

			string cgiName = "";
			string[] cgiParam;

			// RS485@\L̏ꍇ
			if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				// Command word "patrol". Its CGI names are shared with PatrolExtend, which varies
				// only the command word.
				cgiParam = new string[2] { "patrol", "on" };
				cgiName = "Patrol_Cgi_CapabilityCamera_RS485";
			}
			else
			{
				cgiParam = new string[1] { "patrol" };
				cgiName = "Patrol_Cgi_CapabilityCamera";
			}

			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
				cgiName, cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
            _equipment.Certificate_Error(_error);
        }
		/// <summary>
		/// PatrolExtend{(2PATROL`than4PATROL)
		/// </summary>
		/// <param name="chNo">`ԍ</param>
		public virtual void PatrolExtend(int chNo, int patrolNo)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAutoPanComponent.PatrolExtend()");

			// IIjOI℔ہԎwȂꍇ
			if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				return;
			}

			// IIj[{@\ԂłȂꍇ
			if (!CapabilityInfoCommon.CheckPatrolExtendFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				// Extended patrols need their own feature check in addition to auto mode.
				return;
			}

			string cgiName = "";
			string[] cgiParam;

			// RS485@\L̏ꍇ
			if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				cgiParam = new string[2];
				// patrolNo picks the command word, with 2, 3 and 4 mapping to "patrol2", "patrol3"
				// and "patrol4". Any other value matches no case and leaves the first entry null
				// when it is posted.
				switch (patrolNo)
				{
					case 2:
						cgiParam[0] = "patrol2";
						break;
					case 3:
						cgiParam[0] = "patrol3";
						break;
					case 4:
						cgiParam[0] = "patrol4";
						break;
				}
				cgiParam[1] = "on";
				
				// Extended patrols reuse the same RS485 CGI name as Patrol; only the first
				// parameter differs.
				cgiName = "Patrol_Cgi_CapabilityCamera_RS485";
			}
			else
			{
				cgiParam = new string[1];

				// Same mapping as the RS485 branch, but without the trailing "on" entry.
				switch (patrolNo)
				{
					case 2:
						cgiParam[0] = "patrol2";
						break;
					case 3:
						cgiParam[0] = "patrol3";
						break;
					case 4:
						cgiParam[0] = "patrol4";
						break;
				}
				// Same non-RS485 CGI name as Patrol, so the command word alone tells the camera
				// which patrol to start.
				cgiName = "Patrol_Cgi_CapabilityCamera";
			}


			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
				cgiName, cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
            _equipment.Certificate_Error(_error);
        }

		/// <summary>
        /// v[g[uIȂ 2014/6/24
		/// </summary>
		/// <param name="chNo">`ԍ</param>
		/// <param name="fourPtzNo">JԍiCameraR}h1̐ꍇ[PjF4ʃcv[g[҃Jԍ 1`4</param>
		public virtual void End(int chNo, int fourPtzNo)
		{
			APLog.Print(_TAG, APLog.LogLevel.INFORMATION, "CameraAutoPanComponent.End()");

			// IIjOI℔ہԎwȂꍇ
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
			{
                // Mirrors AutoPan. Without auto mode support, the swivel controller's AutoPanOff
                // is used under the same licence and Mikami conditions.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POWER_AD_PTZ_CONTROLLER))
                {
                    if (_equipment.Mikami == MikamiType.TYPE_1)
                    {
                        SwivelControlManager.Instance.AutoPanOff(_equipment.ConvertedHostName);
                    }
                }
                // As in AutoPan, a camera lacking auto mode never receives a CGI from this method.
                return;
			}
			else
			{
                // L

                string cgiName = "";
                string[] cgiParam;

                // RS485@\L̏ꍇ
                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    // Unlike AutoPan, no check beyond auto mode is made before sending "off". The
                    // stop command therefore goes to any camera with auto mode, with "on" appended
                    // for RS485.
                    cgiParam = new string[2] { "off", "on" };
                    cgiName = "AutoPan_End_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    cgiParam = new string[1] { "off" };
                    cgiName = "AutoPan_End_Cgi_CapabilityCamera";
                }

                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                    cgiName, cgiParam, _equipment.SslFlag, _equipment.Authentication, out _error);
                // The error code of the stop post replaces whatever an earlier command left in
                // _error.
                _equipment.Certificate_Error(_error);
            }
		}
    }
}
