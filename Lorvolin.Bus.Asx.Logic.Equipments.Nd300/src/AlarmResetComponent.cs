/*
 * Resets alarms on an Nd300 device by posting a named CGI request built from the connection,
 * credential, proxy and SSL settings held on the wrapped Nd300Component. Reset picks which CGI
 * name to send from the device's converted version number.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    public class AlarmResetComponent : IReset, ICommand
    {
        #region メンバ変数
        /// <summary>
        /// The device whose settings every request uses; it is set once, in the constructor.
        /// </summary>
        private Nd300Component _equipment;
        #endregion
        #region コンストラクタ
        public AlarmResetComponent(IEquipment equipment)
        {
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }
            // An explicit cast, so an IEquipment that is not an Nd300Component throws
            // InvalidCastException here rather than later in Reset.
            _equipment = (Nd300Component)equipment;
        }
        #endregion
        #region リセットメソッド
        public void Reset()
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "AlarmResetComponent.Reset()");
            //バージョン毎に制御方法を変える
            if (_equipment.ConvertVersion(_equipment.Version) >= 4.7)
            {
                // A converted version of 4.7 or higher, e.g. 4.7 or 5.0, uses AlarmReset_Cgi; no
                // extra parameters are sent.
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                                                  _equipment.UserName,
                                                  _equipment.Password, _equipment.ProxySetting,
                                                  _equipment.ProxyName,
                                                  _equipment.ProxyPort, _equipment.HealthCheckResult,
                                                  "AlarmReset_Cgi", _equipment.Uid, null, _equipment.SslFlag);
            }
            else
            {
                // Anything below 4.7, e.g. 4.6, uses Alarm_Cgi with the same settings.
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                                          _equipment.UserName,
                                          _equipment.Password, _equipment.ProxySetting,
                                          _equipment.ProxyName,
                                          _equipment.ProxyPort, _equipment.HealthCheckResult,
                                          "Alarm_Cgi", _equipment.Uid, null, _equipment.SslFlag);
            }
        }
        #endregion
    }
}
