/*
 * Sends automatic camera-motion commands for one NT304 unit: auto pan, auto tracking, preset
 * sequence, auto sort, patrol and ending them. Each sending method logs the call and builds a
 * two-element argument array of a command word plus a placeholder. It replaces the placeholder
 * with the encoder channel number that the caller's chNo maps to in the equipment's
 * EncoderChDictionary. It then posts the array through ControlCgiSender using the shared
 * Nt304Component's settings and hands the resulting error code to Certificate_Error.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
    {        
        /// <summary>
        /// Supplies the connection settings, the channel dictionary and the error handler; only the
        /// constructor assigns it.
        /// </summary>
        private Nt304Component _equipment;
        /// <summary>
        /// Receives the out error code of each post, which is read straight back, so no method
        /// relies on a value left from an earlier call.
        /// </summary>
        private int _error;

        public CameraAutoPanComponent(IEquipment equipment)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.CameraAutoPanComponent()");

            // Direct cast: an IEquipment that is not an Nt304Component makes construction throw
            // InvalidCastException.
            _equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// オートパン設定
        /// </summary>
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoPan()");
            // The second element is only a placeholder and is replaced before the array is sent.
            string[] args = {"atpan", "0"};
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            // The device is addressed by the encoder's own channel number, not by chNo: if chNo 2
            // maps to an entry whose ChNumber is 1, the args sent are {"atpan", "1"}.
            args[1] = encoderChInfo.ChNumber.ToString();
             // The string names the CGI for this command; every target, proxy, SSL and
             // authentication setting is read from the equipment.
             ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                                    _equipment.HealthCheckResult, "AutoPan_Cgi_Nt304", args, _equipment.SslFlag, _equipment.Authentication,out _error);
             // Called after the post, with the raw error code and the caller's chNo rather than
             // the encoder channel number.
             _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// オートトラッキング設定
        /// </summary>
        public virtual void AutoTrack(int chNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoTrack()");
            // Same sequence as AutoPan; only the command word and CGI name differ.
            string[] args = {"attrack", "0"};
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            args[1] = encoderChInfo.ChNumber.ToString();
             ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                                    _equipment.HealthCheckResult, "PresetAttrack_Cgi_Nt304", args, _equipment.SslFlag, _equipment.Authentication,out _error);
             _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// マニュアルロックオン設定
        /// </summary>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
            //NT304は未対応
        }

        /// <summary>
        /// プリセットシーケンス設定
        /// </summary>
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PresetSequence()");

            string[] args = {"seq", "0"};
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            // Mapped as in AutoPan, giving {"seq", ChNumber}.
            args[1] = encoderChInfo.ChNumber.ToString();
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                               _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                                   _equipment.HealthCheckResult, "PresetSeq_Cgi_Nt304", args, _equipment.SslFlag, _equipment.Authentication, out _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// オートソート設定
        /// </summary>
        public virtual void AutoSort(int chNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoSort()");
            string[] args = {"sort", "0"};
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            args[1] = encoderChInfo.ChNumber.ToString();
             ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                                    _equipment.HealthCheckResult, "AutoSort_Cgi_Nt304", args, _equipment.SslFlag, _equipment.Authentication,out _error);
             _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// パトロール設定
        /// </summary>
        public virtual void Patrol(int chNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.Patrol()");
            string[] args = { "patrol", "0" };
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            args[1] = encoderChInfo.ChNumber.ToString();
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                               _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                                   _equipment.HealthCheckResult, "Patrol_Cgi_Nt304", args, _equipment.SslFlag, _equipment.Authentication, out _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// パトロールエクステンド設定
        /// </summary>
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            // Only logs, so the call is traced even though nothing is posted.
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PatrolExtend()");
            //NT304は未対応
            //通信は発生しない
        }

        /// <summary>
        /// シーケンス終了設定
        /// </summary>
        public virtual void End(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.End()");
            string[] args = {"off", "0"};
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            args[1] = encoderChInfo.ChNumber.ToString();
             // Ending posts the off command through its own CGI name, not the one AutoPan uses.
             ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                                    _equipment.HealthCheckResult, "AutoPan_End_Cgi_Nt304", args, _equipment.SslFlag, _equipment.Authentication,out _error);
             _equipment.Certificate_Error(_error, chNo);
        }
    }
}
