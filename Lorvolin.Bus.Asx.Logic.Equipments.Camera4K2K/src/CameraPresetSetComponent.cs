/*
 * Recalls a camera preset on a 4K2K channel by posting Preset_Set_Cgi_Camera4K2K once through
 * ControlCgiSender. It uses the connection settings of the Camera4K2KComponent given to the
 * constructor. PresetSet sends only if the device supports presets, the channel uses crop capture
 * with stream type 2, and CheckPresetNumberFunction accepts the preset number; otherwise it
 * returns without posting. The single argument is the preset number, with the channel and stream
 * appended unless the number is 0.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// Camera4K2KのPresetSetコンポーネント
    /// </summary>
    public class CameraPresetSetComponent : ICameraPresetSet, ICommand
    {
        /// <summary>
        /// 機器クラス
        /// </summary>
        private Camera4K2KComponent _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器クラス</param>
        public CameraPresetSetComponent(IEquipment equipment)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPresetSetComponent.CameraPresetSetComponent()");
            // The cast throws InvalidCastException unless equipment is a Camera4K2KComponent.
            this._equipment = (Camera4K2KComponent)equipment;
        }

        /// <summary>
        /// プリセット呼出
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="fourPtzNo">ポート番号（4分割タイル画面のパン・チルト用）</param>
        public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPresetSetComponent.PresetSet()");

            EncoderChInfo chInfo;
            // chInfo is read without checking the lookup, so chNo has to be a key of
            // EncoderChDictionary.
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out chInfo);

            if (CapabilityInfoCommon.CheckPresetFunction(this._equipment.DispCatalogName, this._equipment.Version) == false)
            {
                return;
            }
            // Only a crop-mode channel with StreamType 2 can recall presets.
            if (chInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop ||
                chInfo.StreamType != 2)
            {
                return;
            }
            // The preset number is validated against the device model and version only after the
            // channel checks have passed.
            if (CapabilityInfoCommon.CheckPresetNumberFunction(this._equipment.DispCatalogName, this._equipment.Version, presetNo) == false)
            {
                return;
            }

            // A one-element array, because the CGI takes the preset number as its only argument.
            String[] param = new String[1];
            param[0] = presetNo.ToString();

            // Preset 0 is sent as a bare "0". Any other number gets the suffix, so preset 5 on
            // channel 2 becomes "5&ch=2&stream=1".
            if(presetNo != 0)
            {
                int streamType = 1;
                // Always 1, because StreamType has to be 2 to get this far.
                streamType = chInfo.StreamType - 1;

                // パラメータにchとstreamを追加
                param[0] += "&ch=" + chInfo.ChNumber + "&stream=" + streamType;
            }

            // A single post with no timer and no interaction with the pan/tilt component's state.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                              this._equipment.HttpPort,
                                              this._equipment.UserName,
                                              this._equipment.Password,
                                              this._equipment.ProxySetting,
                                              this._equipment.ProxyName,
                                              this._equipment.ProxyPort,
                                              this._equipment.HealthCheckResult,
                                              "Preset_Set_Cgi_Camera4K2K",
                                              param,
                                              this._equipment.SslFlag,this._equipment.Authentication);
        }
    }
}
