/*
 * Switches the camera's auxiliary terminals on or off by posting a control CGI request built from
 * the equipment object's connection settings. Both methods first ask CapabilityInfoCommon whether
 * the model and firmware version support Aux, and return without sending when they do not. Neither
 * method uses chNo.
 */
using System;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// 4K2Kカメラ機器に対して、Aux(外部入・出力端子制御)に関して提供するオブジェクトクラスです.
    /// </summary>
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        /// <summary>
        /// 機器を保持するメンバ変数
        /// </summary>
        private Camera4K2KComponent _equipment;
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです.
        /// </summary>
        /// <param name="equipment">機器に関する情報(ログオン情報、機能情報）を持つ</param>
        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAuxComponent.CameraAuxComponent()");
            // The cast requires a Camera4K2KComponent; other IEquipment types throw
            // InvalidCastException at construction.
            this._equipment = (Camera4K2KComponent)equipment;
        }

        #endregion

        #region ICameraAux メンバ
        /// <summary>
        /// カメラAuxオンCGIを発行し、機器を制御します.
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="auxNo">外部入力機器番号</param>
        public virtual void On(int chNo, int auxNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAuxComponent.On() ip=" + this._equipment.HostName);

            //カメラAuxの対応機能を確認する
            if (!CapabilityInfoCommon.CheckAuxFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // An unsupported model ends the call silently, so the caller cannot tell a skipped
                // request from a sent one.
                return;
            }
            // The argument pairs a keyword with the terminal number as decimal text, so auxNo 2
            // gives {"no", "2"}. auxNo is not range-checked here.
            string[] arg = { "no", auxNo.ToString() };
            // The request is fired once per call, and nothing here tracks the terminal's current
            // state, so repeated On calls each send a request.
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Aux_On_Cgi_Camera4K2K",
                arg,
                this._equipment.SslFlag,
                this._equipment.Authentication
                );
        }

        /// <summary>
        /// カメラAuxオフCGIを発行し、機器を制御します.
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="auxNo">外部入力機器番号</param>
        public virtual void Off(int chNo, int auxNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAuxComponent.Off() ip=" + this._equipment.HostName);

            //カメラAuxの対応機能を確認する
            if (!CapabilityInfoCommon.CheckAuxFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // Off differs from On only in the "nc" keyword and the CGI name; auxNo 2 gives {"nc",
            // "2"}.
            string[] arg = { "nc", auxNo.ToString() };
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Aux_Off_Cgi_Camera4K2K",
                arg,
                this._equipment.SslFlag,
                this._equipment.Authentication
                );
        }      
        #endregion
    }
}
