/*
 * Switches the camera's connector output on or off by posting a named control CGI through the
 * control CGI sender. Both methods build a one-element argument array and pass it with the
 * equipment's host, port, credentials, proxy, health check result, SSL flag and authentication.
 * The equipment is cast once in the constructor and reused by both methods. The only state kept
 * between calls is the error number, so On and Off may be called in any order.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// カメラコネクタ出力コンポーネント
    /// </summary>
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        #region メンバ変数

        /// <summary>
        /// Np1000コンポーネント
        /// </summary>
        private Np1000Component _equipment;

        /// <summary>
        /// エラー番号
        /// </summary>
        private int _error;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">IEquipmentコンポーネント</param>
        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAuxComponent.Np1000CameraAuxComponent()");

            // The cast throws an InvalidCastException when the equipment is not an
            // Np1000Component, which stops construction. A null equipment passes the cast and
            // fails only at the first command.
            _equipment = (Np1000Component)equipment;
        }

        /// <summary>
        /// カメラコネクタ出力ＯＮを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="auxNo">コネクタ出力番号</param>
        public virtual void On(int chNo, int auxNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAuxComponent.On()");
            string[] args = new string[1];
            // "no" switches the output on and "nc" switches it off; auxNo and chNo are not sent,
            // so every call drives the same output.
            args[0] = "no";

            // The post's error number goes into _error. It is not returned to the caller, and the
            // next On or Off overwrites it.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Aux_On_Cgi_Np1000",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                out _error);
        }
        /// <summary>
        /// カメラコネクタ出力ＯＦＦを行う。
        /// パラメータ 「1～8」/カメラAUX出力番号
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="auxNo">コネクタ出力番号</param>
        public virtual void Off(int chNo, int auxNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAuxComponent.Off()");
            string[] args = new string[1];
            args[0] = "nc";

            // Off uses the same connection settings as On and differs only in its CGI name and
            // argument.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Aux_Off_Cgi_Np1000",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                out _error);

        }
        #endregion
    }
}
