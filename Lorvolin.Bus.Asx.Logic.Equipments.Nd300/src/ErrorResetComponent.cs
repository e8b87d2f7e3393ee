/*
 * Sends an error reset to the recorder and picks the CGI by the version the equipment reports.
 * Only one CGI is posted per Reset call, with no arguments. Host, port, credentials, proxy,
 * health-check result, UID and SSL flag are read from the equipment at call time, so they must
 * already be set when Reset runs.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// ErrorResetComponentクラスです。
    /// </summary>
    public class ErrorResetComponent : IReset
    {
        #region フィールド

        /// <summary>
        /// 機器のオブジェクトです。
        /// </summary>
        private Nd300Component _equipment;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="equipment">機器。</param>
        public ErrorResetComponent(IEquipment equipment)
        {
            // Null is rejected here. A non-null object of any type other than Nd300Component makes
            // the cast below throw instead.
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            _equipment = (Nd300Component)equipment;
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// リセットを行います。
        /// </summary>
        public void Reset()
        {
            // ConvertVersion's result is compared with 4.7. A value of 4.7 or higher, e.g. 4.7,
            // posts ErrorReset_Cgi; a lower value, e.g. 4.6, posts Alarm_Cgi.
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "ErrorResetComponent.Reset()");

            // [AST] ND200との区別解析のため
            // ND300
            if (_equipment.ConvertVersion(_equipment.Version) >= 4.7)
            {
                // アラーム解除送出
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                            _equipment.HttpPort,
                                                            _equipment.UserName,
                                                            _equipment.Password,
                                                            _equipment.ProxySetting,
                                                            _equipment.ProxyName,
                                                            _equipment.ProxyPort,
                                                            _equipment.HealthCheckResult,
                                                            "ErrorReset_Cgi",
                                                            _equipment.Uid,
                                                            null,
                                                            _equipment.SslFlag);
            }
            else // ND300以外（ND200）の場合の送出。
            {
                // アラーム解除送出
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                            _equipment.HttpPort,
                                                            _equipment.UserName,
                                                            _equipment.Password,
                                                            _equipment.ProxySetting,
                                                            _equipment.ProxyName,
                                                            _equipment.ProxyPort,
                                                            _equipment.HealthCheckResult,
                                                            "Alarm_Cgi",
                                                            _equipment.Uid,
                                                            null,
                                                            _equipment.SslFlag);
            }
        }

        #endregion
    }
}
