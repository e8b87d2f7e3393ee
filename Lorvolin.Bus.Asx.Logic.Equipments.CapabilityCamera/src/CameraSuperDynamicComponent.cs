/*
 * Sends one super dynamic control CGI to the camera, with the caller's action value as its only
 * argument, after checking that the model and version support the feature. Each call makes a
 * single synchronous post and passes on the error code it returns; nothing is stored between
 * calls.
 */
using System;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// カメラのスーパーダイナミック制御処理（機能コンポーネント）
    /// </summary>
    /// <Version>1.8</Version>
    /// <Reversion>$Rev: 3971 $</Reversion>
    /// <Date>$Date:: 2010-03-26 15:40:29 +0900#$</Date>
    public class CameraSuperDynamicComponent : ICameraSuperDynamic, ICommand
    {
        //カメラ装置のコンテキスト
        private CapabilityCameraComponent _equipment;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraSuperDynamicComponent(FW.Equipments.IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");

            // Throws InvalidCastException if the equipment is not a CapabilityCameraComponent.
            this._equipment = (CapabilityCameraComponent)equipment;
        }

        /// <summary>
        /// スーパーダイナミック制御をします。
        /// </summary>
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraSuperDynamicComponent.CameraSuperDynamic()");

            //スーパーダイナミック機能対応か
            if (CapabilityInfoCommon.CheckSuperDynamic(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                // Unsupported models return silently with no post.
                return;
            }

            //CGI名を設定する            
            string cgiName = "Super_Dynamic_Cgi_CapabilityCamera";

            //引数を設定する
            string[] args = new string[1];
            // The action is sent as its decimal text, so 1 becomes "1"; no range check is done
            // here.
            args[0] = action.ToString();

            int error = 0;

            //スーパーダイナミック制御のCGI送信する
            ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgiName, args,_equipment.SslFlag,_equipment.Authentication, out error);

            // The error code is passed on after every send, including 0.
            _equipment.Certificate_Error(error);
        }
    }
}
