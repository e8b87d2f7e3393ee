/*
 * Asks the camera to run its auto back focus by sending one control CGI request built from the
 * connection settings of the FixedCameraComponent given to the constructor. Each call sends a
 * single request with the fixed argument "on", and nothing is kept between calls.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
    {
        #region -- field ---------------------------------------------------------------------------

        /// <summary>
        /// FixedCameraコンポーネント。
        /// </summary>
        private FixedCameraComponent _equipment;
        #endregion

        #region -- constructor ---------------------------------------------------------------------

        public CameraAutoBackFocusComponent( IEquipment equipment )
            : base()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The equipment must be a FixedCameraComponent at run time; any other IEquipment makes
            // this cast throw InvalidCastException, so construction fails before any request can
            // be sent.
            this._equipment = (FixedCameraComponent)equipment;
        }

        #endregion

        #region -- properties ----------------------------------------------------------------------
        #endregion

        #region -- methods -------------------------------------------------------------------------

        /// <summary>
        /// オートバックフォーカスremote-ctl関数
        /// </summary>
        public virtual void CameraAutoBackFocus( int chNo )
        {
            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraAutoBackFocusComponent.AutoBackFocus()");
            // The CGI takes exactly one argument. "on" is the only value this class ever sends, so
            // there is no way to turn auto back focus off through this component.
            string[] args = new string[1];
            args[0] = "on";

            // AUTO_BACK_FOCUS_HOST_URI
            ControlCgiSender.PostEquipmentCgiRet(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Auto_Back_Focus_Cgi_FixedCamera",
                args, 
                this._equipment.Authentication);
        }

        #endregion
    }
}
