/*
 * Sets a camera's Super Dynamic range mode by posting a single CGI request whose only argument is
 * the caller's action value. Nothing is sent when the camera's model and version lack the feature.
 * The request goes through PostEquipmentCgiRet rather than PostEquipmentCgi, which the other
 * camera components here use.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    public class CameraSuperDynamicComponent : ICameraSuperDynamic, ICommand
    {
        #region メンバ変数
        /// <summary>
        /// カメラH265コンポーネント
        /// </summary>
        private CameraH265Component _equipment;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">CameraH265コンポーネント</param>
        public CameraSuperDynamicComponent(IEquipment equipment)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
            this._equipment = (CameraH265Component)equipment;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// スーパーDレンジ動作を実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="action">動作指定</param>
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraSuperDynamicComponent.CameraSuperDynamic()");

            //スーパーD可否
            if (!CapabilityInfoCommon.CheckSuperDynamic(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // An unsupported camera is skipped with no error and no logging beyond the trace
                // above.
                return;
            }

            //CGI引数作成
            string[] args = new string[1];
            // The action is passed on as its decimal text with no range check here, e.g. action 1
            // becomes "1".
            args[0] = action.ToString();

            //スーパーDレンジ
            ControlCgiSender.PostEquipmentCgiRet(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Super_Dynamic_Cgi_CapabilityCamera",
                args,
                this._equipment.SslFlag,
                this._equipment.Authentication);
        }
        #endregion
    }
}
