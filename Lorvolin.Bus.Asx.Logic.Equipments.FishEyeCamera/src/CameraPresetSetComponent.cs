/*
 * Moves a fish-eye camera to a stored preset by posting a CGI request. It uses the same gate as
 * preset registration: preset support, preset-number support, and fish-eye PTZ being On for the
 * channel, each returning silently when not met. The argument is the preset number, optionally
 * followed by the sub-view. The status that comes back is reported to the shared equipment
 * object's Certificate_Error, and nothing is returned to the caller.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>カメラプリセットセットコンポーネントクラス</summary>
    public class CameraPresetSetComponent : Lorvolin.Bus.Asx.FW.Common.ICommand,
                                            ICameraPresetSet
    {
        private FishEyeCameraComponent _equipment;

        #region IECommand の実装：カメラプリセットセットコンポーネントクラス

        /// <summary>コンストラクタ</summary>
        public CameraPresetSetComponent(IEquipment equipment)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPresetSetComponent.CameraPresetSetComponent()");
            // Throws InvalidCastException for any equipment that is not a FishEyeCameraComponent.
            // Every setting the request uses is read from this object at call time.
            _equipment = (FishEyeCameraComponent)equipment;
        }

        /// <summary>[I/F] プリセットセットを行う</summary>
        public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPresetSetComponent.PresetSet()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckPresetFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            //カメラのプリセット番号が操作対象かチェック
            if (!CapabilityInfoCommon.CheckPresetNumberFunction(_equipment.DispCatalogName, _equipment.Version, presetNo))
            {
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            string[] args = new string[1];

            // The whole CGI argument lives in this one element, beginning with the preset number
            // in decimal.
            args[0] = presetNo.ToString();

            // Preset 0 never gets the sub-view parameter; other presets get it only for sub-view
            // numbers 1 to 4.
            if ((presetNo != 0) && ((1 <= fourPtzNo) && (fourPtzNo <= 4)))
            {
                // For example, preset 5 with sub-view 3 becomes "5&ch=3", while preset 5 with
                // sub-view 0 stays "5".
                args[0] = args[0] + "&ch=" + fourPtzNo.ToString();
            }

            int value = 0;
            // Unlike PresetEntry, this uses PostEquipmentCgi and keeps no response, so only the
            // status in value comes back.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                _equipment.HttpPort,
                                                _equipment.UserName,
                                                _equipment.Password,
                                                _equipment.ProxySetting,
                                                _equipment.ProxyName,
                                                _equipment.ProxyPort,
                                                _equipment.HealthCheckResult,
                                                "Preset_Set_Cgi_FishEyeCamera",
                                                args,
                                                _equipment.SslFlag,
                                                _equipment.Authentication, out value);

            // Called with every result, including 0, unlike the pan/tilt component, which reports
            // only the first failure in a run.
            _equipment.Certificate_Error(value, chNo);
        }
        #endregion
    }
}
