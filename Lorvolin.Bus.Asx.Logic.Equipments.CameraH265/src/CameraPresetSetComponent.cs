/*
 * Saves the camera's current position as a numbered preset by posting one CGI request, choosing
 * between two request forms by the camera's capabilities. When the camera lacks preset support,
 * the preset may instead go to SwivelControlManager. Preset numbers the camera does not accept are
 * dropped without a request or an error.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    public class CameraPresetSetComponent : ICameraPresetSet, ICommand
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
        public CameraPresetSetComponent(IEquipment equipment)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraPresetSetComponent.CameraPresetSetComponent()");
            this._equipment = (CameraH265Component)equipment;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// プリセットセットを実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="fourPtzNo">4PTZサービス用PTZ位置番号</param>
        public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraPresetSetComponent.PresetSet()");

            //プリセット設定可否
            if (!CapabilityInfoCommon.CheckPresetFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // The swivel fallback runs only when the PTZ licence option is present and the
                // equipment's Mikami setting is ON, keyed by the converted host name; otherwise
                // the call does nothing.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PTZ)
                  && this._equipment.Mikami == MikamiType.ON)
                {
                    // スイベルコントロール
                    SwivelControlManager.Instance.PresetSet(
                        this._equipment.ConvertedHostName,
                        presetNo);
                }
                return;
            }

            //プリセット番号の確認
            if (!CapabilityInfoCommon.CheckPresetNumberFunction(
                this._equipment.DispCatalogName,
                this._equipment.Version,
                presetNo))
            {
                // A preset number outside the range this model and version accept ends the call
                // silently.
                return;
            }

            string cgiName = "";
            string[] args;

            // 通信回線オンデマンド対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Cgi引数作成
                args = new string[2];
                args[0] = presetNo.ToString();
                // Cameras with RS485 support get a second "on" argument and the RS485 CGI name;
                // e.g. presetNo 5 gives args {"5", "on"}.
                args[1] = "on";

                // CgiName作成
                cgiName = "Preset_Set_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // Cgi引数作成
                args = new string[1];
                // Other cameras get the preset number alone, e.g. presetNo 5 gives {"5"} with the
                // plain preset CGI name.
                args[0] = presetNo.ToString();

                // CgiName作成
                cgiName = "Preset_Set_Cgi_CapabilityCamera";
            }

            //プリセットセット
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                cgiName,
                args,
                this._equipment.SslFlag,
                this._equipment.Authentication);
        }
        #endregion
    }
}
