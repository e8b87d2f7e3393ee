/*
 * Switches a camera's AUX output on or off. The path depends on whether the Mikami licence option
 * is present and the equipment is of MikamiType.Mikami. If both hold, the AUX number is routed to
 * the SwivelControlManager singleton as a wiper, light or washer command. Otherwise one control
 * CGI is posted to the camera with a fixed argument. On and Off follow the same shape and differ
 * only in the manager methods, CGI name and argument.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
	public class CameraAuxComponent : ICameraAux, ICommand
	{
		#region -- field ---------------------------------------------------------------------------

		/// <summary>
		/// FixedCameraコンポーネント。
		/// </summary>
		private FixedCameraComponent _equipment;

		/// <summary>
		/// Receives the error code from each PostEquipmentCgi call through its out parameter. On
		/// and Off share it, so it holds only the code from the most recent request.
		/// </summary>
		private int _error;
		#endregion

		#region -- constructor ---------------------------------------------------------------------

		public CameraAuxComponent(IEquipment equipment)
			: base()
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraAuxComponent.CameraAuxComponent()");
			this._equipment = (FixedCameraComponent)equipment;
		}

		#endregion

		#region -- properties ----------------------------------------------------------------------
		#endregion

		#region -- methods -------------------------------------------------------------------------

		/// <summary>
		/// AUX ON remote-ctl関数
		/// </summary>
		public virtual void On(int chNo, int auxNo)
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraAuxComponent.On() ip=" + this._equipment.HostName);

			// Mikami対応
			if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Mikami)
				&& this._equipment.Mikami == MikamiType.Mikami)
			{
				// AUX numbers map as 1 wiper, 2 light, 3 washer. Any other number matches no case,
				// so nothing is sent, and the return below still skips the CGI path.
				switch (auxNo)
				{
					case 1:
						SwivelControlManager.Instance.WiperOn(this._equipment.ConvertedHostName);
						break;
					case 2:
						SwivelControlManager.Instance.LightOn(this._equipment.ConvertedHostName);
						break;
					case 3:	
					
						SwivelControlManager.Instance.WasherOn(this._equipment.ConvertedHostName);
						break;
				}
				// Returning here keeps a Mikami unit from also receiving the plain AUX CGI.
				// Without it, one call would trigger both the swivel command and the camera's own
				// AUX output.
				return;
			}

			// NMSLG-05-001 修正開始            
			string[] args = new string[1];
			// The on CGI gets the single argument "no". Off sends "nc" through a different CGI
			// name, so the CGI name and the argument must be changed together.
			args[0] = "no";

			// AUX_ON_HOST_URI
			ControlCgiSender.PostEquipmentCgi(
				this._equipment.HostName,
				this._equipment.HttpPort,
				this._equipment.UserName, this._equipment.Password,
				this._equipment.ProxySetting,
				this._equipment.ProxyName,
				this._equipment.ProxyPort,
				this._equipment.HealthCheckResult,
				"Aux_On_Cgi_FixedCamera",
				args, 
				this._equipment.SslFlag, 
				this._equipment.Authentication, out _error);
            // NMSLG-05-001 修正終了
		}

		/// <summary>
		/// AUX OFF remote-ctl関数
		/// </summary>
		public virtual void Off(int chNo, int auxNo)
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraAuxComponent.Off() ip=" + this._equipment.HostName);

			// Mikami対応
			if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Mikami)
				&& this._equipment.Mikami == MikamiType.Mikami)
			{
				// Uses the same 1/2/3 mapping as On, with the matching Off methods. Other numbers
				// again do nothing and fall through to the return.
				switch (auxNo)
				{
					case 1:
						SwivelControlManager.Instance.WiperOff(this._equipment.ConvertedHostName);
						break;
					case 2:
						SwivelControlManager.Instance.LightOff(this._equipment.ConvertedHostName);
						break;
					case 3:

						SwivelControlManager.Instance.WasherOff(this._equipment.ConvertedHostName);
						break;
				}
				return;
			}

			// NMSLG-05-001 修正開始
			string[] args = new string[1];
			// For example, Off(ch, 2) on a non-Mikami camera posts Aux_Off_Cgi_FixedCamera with
			// ["nc"]. The auxNo value is not part of the request on this path.
			args[0] = "nc";

			// AUX_OFF_HOST_URI
			ControlCgiSender.PostEquipmentCgi(
				this._equipment.HostName,
				this._equipment.HttpPort,
				this._equipment.UserName, this._equipment.Password,
				this._equipment.ProxySetting,
				this._equipment.ProxyName,
				this._equipment.ProxyPort,
				this._equipment.HealthCheckResult,
				"Aux_Off_Cgi_FixedCamera",
				args, 
				this._equipment.SslFlag, 
				this._equipment.Authentication, out _error);
			// NMSLG -05-001 修正終了
		}
		#endregion
	}
}
