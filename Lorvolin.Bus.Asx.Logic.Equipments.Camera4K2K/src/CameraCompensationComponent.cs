/*
 * Sends position-compensation requests to a 4K2K camera through ControlCgiSender, using the host,
 * credentials and proxy settings of the Camera4K2KComponent passed to the constructor. One method
 * chooses between two CGI names by the action value: -1 sends a compensation value supplied by the
 * caller, and any other number sends that action code.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// カメラ機器に対して、位置補正操作を提供するオブジェクトクラスです。
    /// </summary>
    public class CameraCompensationComponent : ICameraCompensation, ICommand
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
        public CameraCompensationComponent(IEquipment equipment)
        {
            // The log entry is written before the cast, so it appears even when the cast below
            // throws.
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraCompensationCompenent.CameraCompensationComponent()");
            // The cast throws InvalidCastException when the equipment is not a
            // Camera4K2KComponent.
            this._equipment = (Camera4K2KComponent)equipment;
        }

        #endregion

        #region ICameraCompensation メンバ
        /// <summary>
        /// カメラ異常補正CGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="action">位置補正操作 0:水平反転解除 1:水平反転</param>
        public virtual void CameraCompensation(int chNo, int action, string compensationValue)
        {
            // No capability check runs here, so every call sends a request whatever the model or
            // version, and chNo is not used.
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraCompensationComponent.CameraCompensation()");
            // Both branches use this single argument slot; only its value and the CGI name differ.
            string[] args = new string[1];
            //カメラ挿し
            if(-1 != action){
                // Any action other than -1 goes out as its decimal text, so 1 is sent as "1"; -1
                // is kept for the set-value branch.
                args[0] = action.ToString();
                // The Ret variant of the sender is used here, and it takes no SslFlag argument,
                // unlike the Aux and iris sends.
                ControlCgiSender.PostEquipmentCgiRet(
                    this._equipment.HostName,
                    this._equipment.HttpPort,
                    this._equipment.UserName,
                    this._equipment.Password,
                    this._equipment.ProxySetting,
                    this._equipment.ProxyName,
                    this._equipment.ProxyPort,
                    this._equipment.HealthCheckResult,
                    "Compensation_Cgi_Camera4K2K",
                    args,
                    this._equipment.Authentication);
            }
            else
            {
                // カメラだし
                args[0] = compensationValue;
                // compensationValue goes out as given, so null or empty is passed on unchecked.
                ControlCgiSender.PostEquipmentCgiRet(
                    this._equipment.HostName,
                    this._equipment.HttpPort,
                    this._equipment.UserName,
                    this._equipment.Password,
                    this._equipment.ProxySetting,
                    this._equipment.ProxyName,
                    this._equipment.ProxyPort,
                    this._equipment.HealthCheckResult,
                    "SetCompensationValue_Cgi_Camera4K2K",
                    args,
                    this._equipment.Authentication);
            }
        }
        #endregion
    }
}
