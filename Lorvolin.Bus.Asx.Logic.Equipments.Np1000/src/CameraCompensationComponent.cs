/*
 * Sends image compensation requests to the Np1000. CameraCompensation treats action -1 as a
 * request to set an explicit compensation value and any other action as an operation code. It
 * posts the matching CGI through ControlCgiSender.PostEquipmentCgiRet with a single argument.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// カメラ画像補正コンポーネント
    /// </summary>
    public class CameraCompensationComponent : ICameraCompensation, ICommand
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
        public CameraCompensationComponent(IEquipment equipment)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraCompensationCompenent.CameraCompensationComponent()");

            _equipment = (Np1000Component)equipment;
        }

        /// <summary>
        /// 画像補正を行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="action">画像補正処理 0～3</param>
        /// <param name="compensationValue">現在設定されている補正値（デフォルトは0）</param>
        /// 0 = CameraCompensationParameter.COMPENSATION_GET(取得) 
        /// 1 = CameraCompensationParameter.COMPENSATION_INITIALIZE（初期化）
        /// 2 = CameraCompensationParameter.COMPENSATION_NEAR（フォーカスNEAR方向に-1補正）
        /// 3 = CameraCompensationParameter.COMPENSATION_FAR（フォーカスFAR方向に+1補正）
        public virtual void CameraCompensation(int chNo, int action, string compensationValue)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraCompensationComponent.CameraCompensation()");

            //処理
            string[] args = new string[1];


            // Example: action 2 sends "2" to Compensation_Cgi_Np1000. Action -1 with
            // compensationValue "5" sends "5" to SetCompensationValue_Cgi_Np1000 instead.
            if (action != -1)
            {
                // action.ToString() gives the plain integer text, so codes 0 to 3 go out as "0" to
                // "3". Other values other than -1 are sent as they are, with no range check.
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
                "Compensation_Cgi_Np1000",
                args,
                _equipment.Authentication);
            }
            else
            {
                // compensationValue is passed exactly as given, and only this branch uses it.
                args[0] = compensationValue;
                ControlCgiSender.PostEquipmentCgiRet(
                    _equipment.HostName,
                    _equipment.HttpPort,
                    _equipment.UserName,
                    _equipment.Password,
                    _equipment.ProxySetting,
                    _equipment.ProxyName,
                    _equipment.ProxyPort,
                    _equipment.HealthCheckResult,
                    "SetCompensationValue_Cgi_Np1000",
                    args,
                    _equipment.Authentication);
            }
        }
        #endregion
    }
}
