/*
 * Switches an auxiliary output of an NT304 camera channel on or off. Both methods build a
 * three-element argument array of command word, aux number and encoder channel number. They post
 * it through ControlCgiSender with the shared Nt304Component's connection settings, store the out
 * error code in _error and pass it with the caller's chNo to Certificate_Error.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        private Nt304Component _equipment;
        private int _error;

        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAuxComponent.CameraAuxComponent()");

            // Direct cast: equipment of any other type throws InvalidCastException here.
            _equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// CameraAuxがONになる事を要求する
        /// </summary>
        public virtual void On(int chNo, int auxNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAuxComponent.On()");
            string[] args = {"no", "0", "0"};
            // Order matters: index 1 carries auxNo as given and index 2 the mapped encoder
            // channel; with auxNo 3 and chNo mapping to ChNumber 1 the args are {"no", "3", "1"}.
            args[1] = auxNo.ToString();
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            args[2] = encoderChInfo.ChNumber.ToString();
             ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                                    _equipment.HealthCheckResult, "Aux_On_Cgi_Nt304", args, _equipment.SslFlag, _equipment.Authentication,out _error);
             _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// CameraAuxがOFFになる事を要求する
        /// </summary>
        public virtual void Off(int chNo, int auxNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAuxComponent.Off()");
            // Same layout as On; only the command word and CGI name differ.
            string[] args = {"nc", "0", "0"};
            args[1] = auxNo.ToString();
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            args[2] = encoderChInfo.ChNumber.ToString();
             ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                                    _equipment.HealthCheckResult, "Aux_Off_Cgi_Nt304", args, _equipment.SslFlag, _equipment.Authentication,out _error);
             _equipment.Certificate_Error(_error, chNo);
        }
    }
}
