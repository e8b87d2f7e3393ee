/*
 * Stores a preset on one capability camera by one of two routes. Models whose catalog name and
 * version fail the preset check fall back to SwivelControlManager, but only when the swivel
 * licence option and equipment type allow it. All other models send one CGI request through
 * ControlCgiSender. The equipment object is fixed in the constructor and supplies the host, port,
 * credentials, proxy, SSL and authentication settings for that request. The CGI name and its
 * argument list depend on whether the model supports RS485.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// カメラプリセットエントリー制御クラス
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        /// <summary>設備情報</summary>
        private CapabilityCameraComponent _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">設備情報</param>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast throws InvalidCastException for any IEquipment that is not a
            // CapabilityCameraComponent, so only capability cameras can build this component.
            this._equipment = (CapabilityCameraComponent)equipment;
        }

        #region ICameraPresetEntry メンバ
        /// <summary>
        /// サーバに現在姿勢を登録する。
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="presetNo"></param>
        /// <returns></returns>
        public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
        {
            // Saves the current position as presetNo. It returns a PresetEntryInfoCommon, or null
            // when neither the camera nor the swivel can take the preset.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPresetEntryComponent.PresetEntry()");

            // 研究開発二次MW対応
            if (!CapabilityInfoCommon.CheckPresetFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Swivel fallback, only with the OP_SWIVEL_CONNECT licence and Mikami equipment.
                // Its boolean success becomes an OK or NG result.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT) 
                     && (MikamiType.Mikami == this._equipment.Mikami) )
                {
                    // The swivel path returns a freshly built result object, never the CGI reply
                    // type, so callers get the same return type from both routes.
                    Common.PresetEntryInfoCommon result = new Common.PresetEntryInfoCommon();
                    // The swivel controller is addressed by ConvertedHostName, while the CGI path
                    // below uses HostName.
                    if (SwivelControlManager.Instance.PresetEntry(this._equipment.ConvertedHostName, presetNo))
                    {
                        result.Result = Common.PresetEntryResult.OK;
                    }
                    else
                    {
                        result.Result = Common.PresetEntryResult.NG;
                    }
                    // Returning here skips the preset-number check, the CGI request and the
                    // certificate-error report.
                    return result;
                }
                // Null also covers the case where the model lacks the preset function and the
                // option or equipment type does not allow the swivel fallback.
                return null;
            }

            // プリセット番号設定機能対応
            if (!CapabilityInfoCommon.CheckPresetNumberFunction(this._equipment.DispCatalogName, this._equipment.Version, presetNo))
            {
                // A preset number the model cannot take gives null before any request is built, so
                // no network traffic happens for an out-of-range number.
                return null;
            }

            // cgiName is only a key handed to ControlCgiSender; both branches below assign it
            // before use.
            string cgiName = "";
            string[] args;

            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // The RS485 variant sends the preset number followed by "on". For presetNo 3 this
                // gives { "3", "on" } with the _RS485 CGI name.
                args = new String[2]
                         {
                             presetNo.ToString()
                             , "on"
                         };
                cgiName = "Preset_Entry_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // Without RS485 the only argument is the preset number. For presetNo 3 this gives
                // { "3" }.
                args = new String[1]
                         {
                             presetNo.ToString()
                         };
                cgiName = "Preset_Entry_Cgi_CapabilityCamera";
            }

            // certi_err is filled through the out parameter of the sender and then passed straight
            // to the equipment's certificate handler.
            int certi_err = 0;
            // The cast assumes the sender returns a PresetEntryInfoCommon for this CGI. Any other
            // non-null type throws InvalidCastException.
            Common.PresetEntryInfoCommon presetEntryInfo = (Common.PresetEntryInfoCommon)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName,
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
                                                                                                                            this._equipment.Authentication,
                                                                                                                             out certi_err);
            // Unlike the pan/tilt class, this is called on every entry, including when certi_err
            // is 0, with no edge detection.
            _equipment.Certificate_Error(certi_err);

            // This may be null if the sender returns null, so callers must handle null from this
            // path as well as from the early returns.
            return presetEntryInfo;
        }
        #endregion
    }
}
