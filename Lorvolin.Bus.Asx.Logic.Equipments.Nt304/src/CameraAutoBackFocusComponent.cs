/*
 * Switches the camera's auto back focus on. It posts one CGI request with the fixed argument "on"
 * through ControlCgiSender, using the host, proxy, SSL and authentication settings held by the
 * owning Nt304Component. The certificate error code that comes back goes to that component's
 * Certificate_Error with the channel number. The class keeps no state of its own beyond the
 * equipment reference.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// オート・バック・フォーカス設定コンポーネントクラス
    /// </summary>
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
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
        public CameraAutoBackFocusComponent(IEquipment equipment)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast needs the IEquipment passed in to be an Nt304Component; any other
            // implementation throws InvalidCastException here, before any request is possible.
            this._equipment = (Nt304Component)equipment;
        }
        #endregion


        #region メソッド
        /// <summary>
        /// オート・バック・フォーカスを切り替える。
        /// </summary>
        /// <param name="chNo">[I] チャンネル番号</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void CameraAutoBackFocus(int chNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoBackFocusComponent.AutoBackFocus()");

            //GET送信パラメータを作成
            List<String> args = new List<string>();

            //送信パラメータ
            args.Add("on");

            //CGI
            int certificateError = 0;
            // chNo does not go into the request: the same CGI and argument are sent whatever
            // channel is given, and chNo is used only when reporting the certificate result below.
            ControlCgiSender.PostEquipmentCgiRet(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_AUTO_BACK_FOCUS, args.ToArray(), this._equipment.SslFlag, this._equipment.Authentication, out certificateError);

            //コンポーネントクラスのCertificate_Errorメソッドを呼び出す
            this._equipment.Certificate_Error(certificateError, chNo);
        }
        #endregion

    }
}
