/*
 * Sends a compensation command to a fixed camera as one control CGI request. The action argument
 * selects what is sent. A value of -1 means the caller's compensationValue string is posted
 * through the set-value CGI. Any other value is posted as its decimal text through the
 * compensation CGI.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
	public class CameraCompensationComponent : ICameraCompensation, ICommand
	{
		#region -- field ---------------------------------------------------------------------------

		/// <summary>
		/// FixedCameraコンポーネント。
		/// </summary>
		private FixedCameraComponent _equipment;

		#endregion

		#region -- constructor ---------------------------------------------------------------------

		/// <summary>
		/// The cast requires a FixedCameraComponent. All of the host, credential, proxy and
		/// health-check values used for the request are read from it on each call.
		/// </summary>
		public CameraCompensationComponent(IEquipment equipment)
			: base()
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraCompensationCompenent.CameraCompensationComponent()");
			this._equipment = (FixedCameraComponent)equipment;
		}

		#endregion

		#region -- properties ----------------------------------------------------------------------
		#endregion

		#region -- methods -------------------------------------------------------------------------

		/// <summary>
		/// 補正remote-ctl関数
		/// </summary>
		public virtual void CameraCompensation(int chNo, int action, string compensationValue)
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraCompensationComponent.CameraCompensation()");
			string[] args = new string[1];

            // -1 acts as the switch to the explicit-value path. For example, action 3 sends ["3"]
            // to Compensation_Cgi_FixedCamera and ignores compensationValue. With action -1 and
            // compensationValue "12", ["12"] is sent to SetCompensationValue_Cgi_FixedCamera.
            if (action != -1)
            {
                args[0] = action.ToString();

                // COMP_HOST_URI
                ControlCgiSender.PostEquipmentCgiRet(
                    this._equipment.HostName,
                    this._equipment.HttpPort,
                    this._equipment.UserName, this._equipment.Password,
                    this._equipment.ProxySetting,
                    this._equipment.ProxyName,
                    this._equipment.ProxyPort,
                    this._equipment.HealthCheckResult,
                    "Compensation_Cgi_FixedCamera",
                    args, 
                    this._equipment.Authentication);
            }
            else
            {
                // The string is passed exactly as the caller gave it, with no parsing or range
                // check here.
                args[0] = compensationValue;
                ControlCgiSender.PostEquipmentCgiRet(
                    this._equipment.HostName,
                    this._equipment.HttpPort,
                    this._equipment.UserName, this._equipment.Password,
                    this._equipment.ProxySetting,
                    this._equipment.ProxyName,
                    this._equipment.ProxyPort,
                    this._equipment.HealthCheckResult,
                    "SetCompensationValue_Cgi_FixedCamera",
                    args, 
                    this._equipment.Authentication);
            }
		}

		#endregion
	}
}
