/*
 * Sets a camera's super dynamic mode by posting one control CGI whose only argument is the
 * caller's action number as text. Each call is a single independent request using the connection
 * settings of the FixedCameraComponent held since construction.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// NMSLG-05-004 SXGA時スーパーダイナミック追加
    /// </summary>
    public class CameraSuperDynamicComponent : ICameraSuperDynamic, ICommand
    {
        #region -- field ---------------------------------------------------------------------------

        /// <summary>
        /// FixedCameraコンポーネント。
        /// </summary>
        private FixedCameraComponent _equipment;
        #endregion

        #region -- constructor ---------------------------------------------------------------------

        public CameraSuperDynamicComponent(IEquipment equipment)
            : base()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
            // The equipment has to be a FixedCameraComponent, or this cast throws and the
            // component is never created.
            this._equipment = (FixedCameraComponent)equipment;
        }
        #endregion

        #region -- properties ----------------------------------------------------------------------
        #endregion

        #region -- methods -------------------------------------------------------------------------

        /// <summary>
        /// スーパーダイナミックremote-ctl関数
        /// </summary>
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraSuperDynamicComponent.CameraSuperDynamic()");
            string[] args = new string[1];
            // The action is sent as its decimal text. For example, 1 becomes ["1"] and -1 becomes
            // ["-1"], with no check on the range.
            args[0] = action.ToString();

            // SD_HOST_URI
            ControlCgiSender.PostEquipmentCgiRet(
            this._equipment.HostName,
            this._equipment.HttpPort,
                this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Super_Dynamic_Cgi_FixedCamera",
                args, 
                this._equipment.Authentication);
        }
        #endregion
    }
}
