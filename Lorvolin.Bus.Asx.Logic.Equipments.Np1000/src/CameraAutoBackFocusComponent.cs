/*
 * Triggers the camera's automatic back focus by posting the Auto_Back_Focus_Cgi_Np1000 CGI with
 * the single argument "on" through ControlCgiSender.PostEquipmentCgiRet, using the connection
 * settings of the Np1000Component passed to the constructor.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// カメラ自動バックフォーカスコンポーネント
    /// </summary>
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
    {
        #region メンバ変数

        /// <summary>
        /// Np1000コンポーネント
        /// </summary>
        private Np1000Component _equipment;
        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">IEquipmentコンポーネント</param>
        public CameraAutoBackFocusComponent(IEquipment equipment)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");

            // The cast throws InvalidCastException for any IEquipment that is not an
            // Np1000Component.
            _equipment = (Np1000Component)equipment;
        }

        /// <summary>
        /// 自動バックフォーカスを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public virtual void CameraAutoBackFocus(int chNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoBackFocusComponent.AutoBackFocus()");
            //処理
            string[] args = new string[1];
            args[0] = "on";

            // This call passes no SSL flag and takes no error output, unlike the PostEquipmentCgi
            // calls in the auto-pan and focus components. The equipment's current
            // HealthCheckResult goes with each request.
            ControlCgiSender.PostEquipmentCgiRet(
               _equipment.HostName,
               _equipment.HttpPort,
               _equipment.UserName,
               _equipment.Password,
               _equipment.ProxySetting,
               _equipment.ProxyName,
               _equipment.ProxyPort,
               _equipment.HealthCheckResult,
               "Auto_Back_Focus_Cgi_Np1000",
               args,
               _equipment.Authentication);
         }
        #endregion
    }
}
