/*
 * Registers a preset on a fish-eye camera through a CGI request and returns the response.
 * PresetEntry runs three checks in turn: preset support, preset-number support, and fish-eye PTZ
 * being On for the channel. If any check fails, it returns null without sending anything.
 * Otherwise it posts one argument, using the connection settings of the shared equipment object,
 * and reports the status to that object's Certificate_Error.
 */
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>カメラプリセット登録コンポーネントクラス</summary>
    public class CameraPresetEntryComponent : Lorvolin.Bus.Asx.FW.Common.ICommand,
                                              ICameraPresetEntry
    {
        /// <summary>
        /// Cast in the constructor; this class sends no request of its own.
        /// </summary>
        private FishEyeCameraComponent _equipment;
    
        #region IECommand の実装：カメラプリセット登録コンポーネントクラス

        /// <summary>コンストラクタ</summary>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // An equipment object of any other type makes this cast throw InvalidCastException, so
            // the component cannot be built for it.
            _equipment = (FishEyeCameraComponent)equipment;
        }

        /// <summary>[I/F] プリセット登録を行う（プリセットセットと同じ条件・同じパラメータ）</summary>
        /// <returns>登録結果 (PresetEntryInfoCommon)。対象外のときは null</returns>
        public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPresetEntryComponent.PresetEntry()");

            if (!CapabilityInfoCommon.CheckPresetFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return null;
            }
            if (!CapabilityInfoCommon.CheckPresetNumberFunction(_equipment.DispCatalogName, _equipment.Version, presetNo))
            {
                return null;
            }
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return null;
            }

            string[] args = new string[1];
            args[0] = presetNo.ToString();
            // Preset 7 with sub-view 2 gives "7&ch=2". Preset 0, or a sub-view outside 1 to 4,
            // leaves the bare number, such as "7".
            if ((presetNo != 0) && ((1 <= fourPtzNo) && (fourPtzNo <= 4)))
            {
                args[0] = args[0] + "&ch=" + fourPtzNo.ToString();
            }

            int value = 0;
            // The returned object is passed back to the caller unchanged, while value carries the
            // status code out of the call.
            object result = ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName,
                                                _equipment.HttpPort,
                                                _equipment.UserName,
                                                _equipment.Password,
                                                _equipment.ProxySetting,
                                                _equipment.ProxyName,
                                                _equipment.ProxyPort,
                                                _equipment.HealthCheckResult,
                                                "Preset_Entry_Cgi_FishEyeCamera",
                                                args,
                                                _equipment.SslFlag,
                                                _equipment.Authentication, out value);
            // This runs for every status, including 0, and before the return, so the equipment
            // sees the outcome even when the caller ignores the result.
            _equipment.Certificate_Error(value, chNo);
            return result;
        }
        #endregion
    }
}
