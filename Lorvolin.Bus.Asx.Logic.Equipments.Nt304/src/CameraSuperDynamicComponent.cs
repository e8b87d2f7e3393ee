/*
 * Switches the camera's super dynamic setting with one CGI post through ControlCgiSender, using
 * the owning Nt304Component's host, proxy, SSL and authentication settings. The returned
 * certificate error code goes to that component's Certificate_Error with the channel number.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// スーパーダイナミック設定コンポーネントクラス
    /// </summary>
    public class CameraSuperDynamicComponent : ICameraSuperDynamic, ICommand
    {
        #region フィールド
        /// <summary>
        /// Nt304コンポーネント
        /// </summary>
        private Nt304Component _equipment;
        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">[I] Nt304コンポーネント</param>
        public CameraSuperDynamicComponent(IEquipment equipment)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
            // The cast needs the IEquipment to be an Nt304Component; any other implementation
            // throws InvalidCastException here.
            this._equipment = (Nt304Component)equipment;
        }
        #endregion


        #region メソッド
        /// <summary>
        /// スーパーダイナミックを切り替える。
        /// </summary>
        /// <param name="chNo">[I] チャンネル番号</param>
        /// <param name="action">[I] 動作(on/off/auto)</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraSuperDynamicComponent.CameraSuperDynamic()");

            //GET送信パラメータを作成
            List<String> args = new List<string>();

            //送信パラメータ
            args.Add(action.ToString());

            //CGI
            int certificateError = 0;
            // The action number is sent as its text with no range check; for example, 2 becomes
            // ["2"]. chNo is not sent and serves only for the certificate report.
            ControlCgiSender.PostEquipmentCgiRet(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_SUPER_DYNAMIC, args.ToArray(), this._equipment.SslFlag, this._equipment.Authentication, out certificateError);

            //コンポーネントクラスのCertificate_Errorメソッドを呼び出す
            this._equipment.Certificate_Error(certificateError, chNo);
        }
        #endregion
    }
}
