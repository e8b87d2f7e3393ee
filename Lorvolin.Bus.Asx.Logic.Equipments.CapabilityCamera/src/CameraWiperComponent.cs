/*
 * Controls a camera's wiper by posting the same wiper CGI once per call with a single mode
 * argument: "high", "low", "1shot", "with_washer", or "off" from End. Each method first checks
 * wiper support for the model and version and returns silently if it is missing. There is no timer
 * or repeat, and End is just another post. The error code is written straight into the _error
 * field through the out parameter and passed to Certificate_Error after every send; the field
 * holds only the latest code and does not hold back repeated reports.
 */
using System;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// カメラのワイヤ処理（機能コンポーネント）
    /// </summary>
    /// <Version>1.8</Version>
    /// <Reversion>$Rev: 3971 $</Reversion>
    /// <Date>$Date:: 2010-03-26 15:40:29 +0900#$</Date>
    public class CameraWiperComponent : ICameraWiper, ICommand
    {
        //カメラ装置のコンテキスト
        private CapabilityCameraComponent _equipment;
        //カメラ装置から返された証明書エラー（0は「エラーなし」）
        private int _error;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraWiperComponent(FW.Equipments.IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraWiperComponent.CameraWiperComponent()");

            // Throws InvalidCastException if the equipment is not a CapabilityCameraComponent.
            this._equipment = (CapabilityCameraComponent)equipment;
        }

        /// <summary>
        /// ワイヤを連続高速ONにします。
        /// </summary>
        public virtual void StartContinuousHigh(int chNo)
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraWiperComponent.StartContinuousHigh()");

            //ワイヤ機能対応か
            if (CapabilityInfoCommon.CheckWiperFunction(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                // Unsupported models get no post and no error report.
                return;
            }
                      
            //引数を設定する
            string[] args = new string[1];
            // All five methods share one CGI name and differ only in this argument.
            args[0] = "high";

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Wiper_On_Cgi_CapabilityCamera", args,_equipment.SslFlag,_equipment.Authentication, out _error);

            // Certificate_Error receives the code just stored in _error on every call, 0 included.
            _equipment.Certificate_Error(_error);
        }

        /// <summary>
        /// ワイヤを連続低速ONにします。
        /// </summary>
        public virtual void StartContinuousLow(int chNo)
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraWiperComponent.StartContinuousLow()");

            //ワイヤ機能対応か
            if (CapabilityInfoCommon.CheckWiperFunction(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                // Same support check as the other methods; nothing is sent when it fails.
                return;
            }

            //引数を設定する
            string[] args = new string[1];
            // "low" selects the slower continuous mode under the same CGI.
            args[0] = "low";

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Wiper_On_Cgi_CapabilityCamera", args,_equipment.SslFlag,_equipment.Authentication, out _error);

            // Reported after every send, with no comparison to the previous result.
            _equipment.Certificate_Error(_error);
        }

        /// <summary>
        /// ワイヤを1回ONにします。
        /// </summary>
        public virtual void OneShot(int chNo)
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraWiperComponent.OneShot()");

            //ワイヤ機能対応か
            if (CapabilityInfoCommon.CheckWiperFunction(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                // Unsupported models return before any post.
                return;
            }

            //引数を設定する
            string[] args = new string[1];
            // "1shot" requests a single run instead of a continuous mode.
            args[0] = "1shot";

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Wiper_On_Cgi_CapabilityCamera", args,_equipment.SslFlag,_equipment.Authentication, out _error);

            // The out parameter has already replaced _error, so the code reported is this call's.
            _equipment.Certificate_Error(_error);
        }

        /// <summary>
        /// ウォッシャー付でワイヤを回転します。
        /// </summary>
        public virtual void WithWasher(int chNo)
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraWiperComponent.WithWasher()");

            //ワイヤ機能対応か
            if (CapabilityInfoCommon.CheckWiperFunction(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                // Returns silently for models without wiper support.
                return;
            }

            //引数を設定する
            string[] args = new string[1];
            // "with_washer" adds the washer under the same wiper CGI name.
            args[0] = "with_washer";

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Wiper_On_Cgi_CapabilityCamera", args,_equipment.SslFlag,_equipment.Authentication, out _error);

            // Passed on regardless of its value.
            _equipment.Certificate_Error(_error);
        }

        /// <summary>
        /// ワイヤを終了します。
        /// </summary>
        public virtual void End(int chNo)
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraWiperComponent.End()");

            //ワイヤ機能対応か
            if (CapabilityInfoCommon.CheckWiperFunction(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                // End is skipped for unsupported models like the other methods.
                return;
            }

            //引数を設定する
            string[] args = new string[1];
            // End keeps no local state to clear; it posts "off" even when no earlier command was
            // sent.
            args[0] = "off";

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Wiper_On_Cgi_CapabilityCamera", args,_equipment.SslFlag,_equipment.Authentication, out _error);

            // End reports its own send result like the other four methods.
            _equipment.Certificate_Error(_error);
        }
    }
}
