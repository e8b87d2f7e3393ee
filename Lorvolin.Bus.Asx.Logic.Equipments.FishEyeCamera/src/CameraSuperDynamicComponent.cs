/*
 * Sends a Super Dynamic action for a fish-eye camera channel as a single CGI argument, using
 * connection settings from the shared equipment object. The status from the call is handed to that
 * object's Certificate_Error, the response itself is dropped, and the method returns nothing.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>カメラSuperDynamicコンポーネントクラス</summary>
    public class CameraSuperDynamicComponent : Lorvolin.Bus.Asx.FW.Common.ICommand,
                                               ICameraSuperDynamic
    {
        private FishEyeCameraComponent _equipment;

        #region IECommand の実装：カメラSuperDynamicコンポーネントクラス

        /// <summary>コンストラクタ</summary>
        public CameraSuperDynamicComponent(IEquipment equipment)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
            // Any other equipment type makes this cast throw InvalidCastException, so the
            // component is usable only with a fish-eye camera object.
            _equipment = (FishEyeCameraComponent)equipment;
        }

        /// <summary>[I/F] カメラSuperDynamicを動作する</summary>
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            // Unlike the other controls, this request goes out with no capability or fish-eye PTZ
            // check. The action value is sent exactly as given.
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraSuperDynamicComponent.CameraSuperDynamic()");

            string[] args = new string[1];
            // Action 1 is sent as "1". No range check applies, so any int, negative ones too, goes
            // into the request.
            args[0] = action.ToString();

            int value = 0;
            // The Ret variant returns the response object, but it is discarded here, and only
            // value is used afterwards.
            ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Super_Dynamic_Cgi_FishEyeCamera",
                                              args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication, out value);

            // The result is passed to Certificate_Error each time, whether it is zero or not.
            _equipment.Certificate_Error(value, chNo);
        }
        #endregion
    }
}
