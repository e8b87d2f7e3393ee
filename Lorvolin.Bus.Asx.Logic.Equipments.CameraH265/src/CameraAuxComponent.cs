/*
 * Switches a camera auxiliary output on or off. A Swivel-licensed camera marked MikamiType.Mikami
 * is driven through SwivelControlManager, where aux numbers 1, 2 and 3 select wiper, light and
 * washer. Any other camera gets a CGI post once its model and firmware pass the aux capability
 * check. On and Off follow the same path and differ only in the Swivel calls, the CGI keys and the
 * action word ("no" versus "nc").
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// manage Aux
    /// </summary>
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        /// <summary>
        /// Camera class
        /// </summary>
        private CameraH265Component _equipment;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAuxComponent.CameraAuxComponent()");
            // The cast fixes the equipment type at construction. An IEquipment that is not a
            // CameraH265Component throws InvalidCastException here.
            this._equipment = (CameraH265Component)equipment;
        }

        /// <summary>
        /// turn auxiliary on
        /// </summary>
        /// <param name="chNo">channel no</param>
        /// <param name="auxNo">auxiliary no</param>
        public virtual void On(int chNo, int auxNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAuxComponent.On() ip=" + _equipment.HostName);

            // The Swivel test comes first here, unlike in CameraAutoPanComponent, so a Swivel
            // camera skips the aux capability check entirely.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Swivel)
                && (_equipment.Mikami == MikamiType.Mikami))
            {
                //Swivelカメラ

                switch (auxNo)
                {
                    case 1:
                        SwivelControlManager.Instance.WiperOn(_equipment.ConvertedHostName);
                        break;
                    case 2:
                        SwivelControlManager.Instance.LightOn(_equipment.ConvertedHostName);
                        break;
                    case 3:
                        SwivelControlManager.Instance.WasherOn(_equipment.ConvertedHostName);
                        break;
                    // On a Swivel camera, aux numbers outside 1 to 3 do nothing: there is no call
                    // and no exception.
                    default:
                        break;
                }

            }
            else
            {
                // ***********// 機能判定 // ***********//
                if (!CapabilityInfoCommon.CheckAuxFunction(_equipment.DispCatalogName, _equipment.Version))
                {
                    // A camera without the aux capability gets no command, and the call returns
                    // without telling the caller.
                    return;
                }

                //コマンドとパラメータ設定
                string[] values;
                string cgi="";
                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    // With RS485, the aux number is sent as the second value. For example, auxNo 2
                    // gives { "no", "2" } under the RS485 key.
                    string no = auxNo.ToString();

                    values = new string[] { "no", no };
                    cgi = "Aux_On_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    // Without RS485, only the action word "no" is posted, and auxNo is not part of
                    // the request.
                    values = new string[] { "no" };
                    cgi = "Aux_On_Cgi_CapabilityCamera";
                }


                // コマンド実行
                ControlCgiSender.PostEquipmentCgi(
                    _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                    , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgi, values
                    , _equipment.SslFlag, _equipment.Authentication);
            }

        }

        /// <summary>
        /// turn auxiliary off
        /// </summary>
        /// <param name="chNo">channel no</param>
        /// <param name="auxNo">auxiliary no</param>
        public virtual void Off(int chNo, int auxNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAuxComponent.Off() ip=" + _equipment.HostName);

            // Off uses the same order as On: Swivel cameras first, then the capability-checked CGI
            // path.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Swivel)
                && (_equipment.Mikami == MikamiType.Mikami))
            {
                //Swivelカメラ

                switch (auxNo)
                {
                    // Each case mirrors On for the same number: 1 is wiper, 2 is light and 3 is
                    // washer.
                    case 1:
                        SwivelControlManager.Instance.WiperOff(_equipment.ConvertedHostName);
                        break;
                    case 2:
                        SwivelControlManager.Instance.LightOff(_equipment.ConvertedHostName);
                        break;
                    case 3:
                        SwivelControlManager.Instance.WasherOff(_equipment.ConvertedHostName);
                        break;
                    default:
                        break;
                }
            }
            else
            {

                // ***********// 機能判定 // ***********//
                if (!CapabilityInfoCommon.CheckAuxFunction(_equipment.DispCatalogName, _equipment.Version))
                {
                    return;
                }

                //コマンドとパラメータ設定

                string[] values;
                string cgi = "";
                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    string no = auxNo.ToString();

                    // The off action word is "nc". For example, auxNo 3 on RS485 gives { "nc", "3"
                    // }.
                    values = new string[] { "nc", no };
                    cgi = "Aux_Off_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    // The plain variant posts { "nc" } alone under the non-RS485 off key.
                    values = new string[] { "nc" };
                    cgi = "Aux_Off_Cgi_CapabilityCamera";
                }


                // コマンド実行
                ControlCgiSender.PostEquipmentCgi(
                    _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                    , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgi, values
                    , _equipment.SslFlag, _equipment.Authentication);
            }
         }

    }
}
