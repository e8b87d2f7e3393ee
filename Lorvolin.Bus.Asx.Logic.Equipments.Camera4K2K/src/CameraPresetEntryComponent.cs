/*
 * Registers a camera preset by posting one CGI request to the 4K2K camera, and only after three
 * checks pass: the model and version support presets, the channel is in crop capture on stream 2,
 * and the preset number is allowed for the model. A failed check returns null and sends nothing.
 * Otherwise the object from PostEquipmentCgiRet is returned.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// Camera4K2KのProsetEntryコンポーネント
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        /// <summary>
        /// 機器クラス
        /// </summary>
        private Camera4K2KComponent _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器クラス</param>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            // The equipment must be a Camera4K2KComponent, or this cast throws.
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The equipment is stored for later calls; no request is sent on construction.
            this._equipment = (Camera4K2KComponent)equipment;
        }

        /// <summary>
        /// プリセット登録（現在の向きをプリセット番号に登録する）。プリセット呼出と同じ条件・同じ
        /// パラメータ（切出し画像のストリーム2のみ、0 以外は ch と stream 付き）で送ります。
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        /// <param name="presetName">プリセット名（送りません）</param>
        /// <returns>登録結果 (PresetEntryInfoCommon)。対象外のときは null</returns>
        public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPresetEntryComponent.PresetEntry()");

            EncoderChInfo chInfo;
            // The lookup result is first read after the catalog check below, so a model without
            // preset support returns null before chInfo is used.
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            if (CapabilityInfoCommon.CheckPresetFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return null;
            }
            // Only crop capture on stream 2 qualifies. Any other capture mode or stream returns
            // null with no request.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return null;
            }
            // This check comes last because it is the only one that depends on presetNo.
            if (CapabilityInfoCommon.CheckPresetNumberFunction(this._equipment.DispCatalogName, this._equipment.Version, presetNo) == false)
            {
                return null;
            }

            String[] param = new String[1];
            param[0] = presetNo.ToString();
            // Preset 0 is sent as the bare string "0". Any other number also gets channel and
            // stream. For example, preset 5 on channel 3 gives "5&ch=3&stream=1", because
            // StreamType is always 2 at this point.
            if (presetNo != 0)
            {
                param[0] += "&ch=" + chInfo.ChNumber + "&stream=" + (chInfo.StreamType - 1);
            }

            // The CGI result object is returned unchanged.
            return ControlCgiSender.PostEquipmentCgiRet(this._equipment.HostName,
                                                        this._equipment.HttpPort,
                                                        this._equipment.UserName,
                                                        this._equipment.Password,
                                                        this._equipment.ProxySetting,
                                                        this._equipment.ProxyName,
                                                        this._equipment.ProxyPort,
                                                        this._equipment.HealthCheckResult,
                                                        "Preset_Entry_Cgi_Camera4K2K",
                                                        param,
                                                        this._equipment.SslFlag, this._equipment.Authentication);
        }
    }
}
