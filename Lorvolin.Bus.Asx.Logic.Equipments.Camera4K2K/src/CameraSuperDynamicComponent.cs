/*
 * Sends a Super Dynamic setting to the 4K2K camera by posting Super_Dynamic_Cgi_Camera4K2K once
 * through ControlCgiSender.PostEquipmentCgiRet. It uses the connection settings of the
 * Camera4K2KComponent given to the constructor. Unlike the preset and pan/tilt components, it runs
 * no capability, crop-mode or stream check. The only argument is the action value, with no channel
 * or stream suffix.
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
    /// Camera4K2KのSuperDynamicコンポーネント
    /// </summary>
    public class CameraSuperDynamicComponent : ICameraSuperDynamic, ICommand
    {
        /// <summary>
        /// 機器クラス
        /// </summary>
        private Camera4K2KComponent _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器クラス</param>
        public CameraSuperDynamicComponent(IEquipment equipment)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
            // The cast throws InvalidCastException unless equipment is a Camera4K2KComponent.
            this._equipment = (Camera4K2KComponent)equipment;
        }

        /// <summary>
        /// Super Dynamic設定
        /// </summary>
        /// <param name="chNo">ポート番号</param>
        /// <param name="action">パラメータ</param>
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            // Logged on every call, because no check comes before the request.
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraSuperDynamicComponent.CameraSuperDynamic()");

            // The CGI receives the action as its only argument. For example, action 1 is sent as
            // "1".
            String[] param = new String[1];
            param[0] = action.ToString();

            // 「Super_Dynamic_Cgi」リクエスト送信
            ControlCgiSender.PostEquipmentCgiRet(this._equipment.HostName,
                                                 this._equipment.HttpPort,
                                                 this._equipment.UserName,
                                                 this._equipment.Password,
                                                 this._equipment.ProxySetting,
                                                 this._equipment.ProxyName,
                                                 this._equipment.ProxyPort,
                                                 this._equipment.HealthCheckResult,
                                                 "Super_Dynamic_Cgi_Camera4K2K",
                                                 param,
                                                 this._equipment.Authentication
                                                   );
        }
    }
}
