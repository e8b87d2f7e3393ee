/*
 * Stores the camera's current position under a preset number. Models without preset support are
 * handed to SwivelControlManager by converted host name, but only when the RS485 licence option is
 * present and the equipment type check passes; otherwise nothing happens. Supported models also
 * need the preset number to be accepted for that model, then get one of two CGIs depending on
 * RS485 support, posted once with no state kept between calls.
 */
using System;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// カメラのプリセット設定処理（機能コンポーネント）
    /// </summary>
    /// <Version>1.9.3</Version>
    /// <Reversion>$Rev: 11467 $</Reversion>
    /// <Date>$Date:: 2014-08-22 10:53:55 +0900#$</Date>
    public class CameraPresetSetComponent : ICameraPresetSet, ICommand
    {
        //カメラ装置のコンテキスト
        private CapabilityCameraComponent _equipment;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraPresetSetComponent(FW.Equipments.IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraPresetSetComponent.CameraPresetSetComponent()");

            // Throws InvalidCastException if the equipment is not a CapabilityCameraComponent.
            this._equipment = (CapabilityCameraComponent)equipment;
        }

        /// <summary>
        /// プリセットセットをします。
        /// </summary>
        public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
        {            
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraPresetSetComponent.PresetSet()");

            //プリセット機能対応か
            if (CapabilityInfoCommon.CheckPresetFunction(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                // Both conditions must hold; a model lacking preset support that fails either one
                // gets no request at all.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.RS485) && _equipment.Mikami == MikamiType.MIKAMI)
                {
                    SwivelControlManager.Instance.PresetSet(_equipment.ConvertedHostName, presetNo);
                }

                // Returns after the swivel path too, so no CGI is posted to the camera for these
                // models.
                return;
            }            

            //プリセット番号対応か
            if (CapabilityInfoCommon.CheckPresetNumberFunction(_equipment.DispCatalogName, _equipment.Version, presetNo) == false)
            {
                // A preset number the model does not accept is dropped with no log line and no
                // error.
                return;
            }            

            //CGI名を設定する
            string cgiName = "";

            //引数を設定する
            string[] args;
            //RS485機能対応か
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // RS485 variant: the number plus "on", so presetNo 3 gives {"3", "on"}.
                args = new string[2];
                args[0] = presetNo.ToString();
                args[1] = "on";
                cgiName = "Preset_Set_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // Non-RS485 variant carries only the number, so presetNo 3 gives {"3"}.
                args = new string[1];
                args[0] = presetNo.ToString();
                cgiName = "Preset_Set_Cgi_CapabilityCamera";
            }

            int error = 0;

            //プリセットセットのCGIを送信する
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgiName, args,_equipment.SslFlag, _equipment.Authentication, out error);

            // Every call passes the error code on, 0 included, with no memory of earlier results.
            _equipment.Certificate_Error(error);
        }
    }
}
