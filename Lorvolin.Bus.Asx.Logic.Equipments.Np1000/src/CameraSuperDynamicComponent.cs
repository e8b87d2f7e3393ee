/*
 * Sets the Np1000 super dynamic function by posting Super_Dynamic_Cgi_Np1000 through
 * ControlCgiSender.PostEquipmentCgiRet, with the action number as its only argument, using the
 * connection settings of the Np1000Component given to the constructor.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// カメラスーパーダイナミックコンポーネント
    /// </summary>
    public class CameraSuperDynamicComponent : ICameraSuperDynamic, ICommand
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
        public CameraSuperDynamicComponent(IEquipment equipment)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");

            // The cast throws InvalidCastException for any IEquipment that is not an
            // Np1000Component.
            _equipment = (Np1000Component)equipment;
        }

        /// <summary>
        /// スーパーダイナミックを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="action">補正処理 0～2</param>   
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraSuperDynamicComponent.CameraSuperDynamic()");
            //処理
            string[] args = new string[1];
            // Example: action 1 is sent as "1". The value is not checked against the documented
            // range of 0 to 2 before sending.
            args[0] = action.ToString();

            ControlCgiSender.PostEquipmentCgiRet(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Super_Dynamic_Cgi_Np1000",
                args,
                _equipment.Authentication);
        }
        #endregion
    }
}
