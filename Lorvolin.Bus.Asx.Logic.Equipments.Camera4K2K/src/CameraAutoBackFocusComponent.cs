/*
 * Sends the auto back focus command to a 4K2K camera as one control CGI post. The host, port,
 * credentials, proxy and authentication settings come from the equipment object kept by the
 * constructor.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// オートバックフォーカスに関して提供するオブジェクトクラスです.
    /// </summary>
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
    {
        /// <summary>
        /// 機器を保持するメンバ変数
        /// </summary>
        private Camera4K2KComponent _equipment;
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです.
        /// </summary>
        /// <param name="equipment">機器に関する情報(ログオン情報、機能情報）を持つ</param>
        public CameraAutoBackFocusComponent(IEquipment equipment)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast requires a Camera4K2KComponent; any other IEquipment type throws
            // InvalidCastException here, when the component is built, rather than at the first
            // command.
            this._equipment = (Camera4K2KComponent)equipment;
        }

        #endregion

        #region ICameraAutoBackFocus メンバ

        /// <summary>
        /// カメラオートバックフォーカスCGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void CameraAutoBackFocus(int chNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAutoBackFocusComponent.AutoBackFocus()");
            // No capability check runs first and chNo is not used, so the same "on" request goes
            // out whichever channel the caller names.
            string[] args = new string[] { "on" };
            // This call uses PostEquipmentCgiRet and passes no SslFlag, unlike the
            // PostEquipmentCgi calls in the other components shown here.
            ControlCgiSender.PostEquipmentCgiRet(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Auto_Back_Focus_Cgi_Camera4K2K",
                args,
                this._equipment.Authentication);

        }

        #endregion
    }
}
