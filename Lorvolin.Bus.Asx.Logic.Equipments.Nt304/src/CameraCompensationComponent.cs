/*
 * Sets camera compensation on the device with one CGI post through ControlCgiSender, using the
 * owning Nt304Component's host, proxy, SSL and authentication settings. The action argument
 * selects the request. Any value other than -1 is sent as a number to the compensation on/off CGI.
 * -1 instead sends the compensationValue text to the set-value CGI. Either way, the returned
 * certificate error code goes to the component's Certificate_Error with the channel number.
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
    /// 機器補正設定コンポーネントクラス
    /// </summary>
    public class CameraCompensationComponent : ICameraCompensation, ICommand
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
        public CameraCompensationComponent(IEquipment equipment)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraCompensationCompenent.CameraCompensationComponent()");
            // The cast needs the IEquipment to be an Nt304Component; any other implementation
            // throws InvalidCastException here.
            this._equipment = (Nt304Component)equipment;
        }
        #endregion


        #region メソッド
        /// <summary>
        /// 機器補正を設定する。
        /// </summary>
        /// <param name="chNo">[I] チャンネル番号</param>
        /// <param name="action">[I] ANALYTICS動作　-1：機器補正値　-1以外：機器補正ON/OFF</param>
        /// <param name="compensationValue">[I] 機器補正値</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void CameraCompensation(int chNo, int action, string compensationValue)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraCompensationComponent.CameraCompensation()");

            //GET送信パラメータを作成
            List<String> args = new List<string>();
            int certificateError = 0;

            // Example: action 1 sends ["1"] to CGI_NAME_COMPENSATION and ignores
            // compensationValue. Action -1 with compensationValue "5" sends ["5"] to
            // CGI_NAME_SET_COMPENSATION_VALUE and ignores action.
            if (action != -1)
            {
                args.Add(action.ToString());
                ControlCgiSender.PostEquipmentCgiRet(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_COMPENSATION, args.ToArray(), this._equipment.SslFlag, this._equipment.Authentication, out certificateError);
                //コンポーネントクラスのCertificate_Errorメソッドを呼び出す
                this._equipment.Certificate_Error(certificateError, chNo);
            }
            else
            {
                // The string is passed as given: a null or empty compensationValue is not checked
                // here and goes into the argument list unchanged.
                args.Add(compensationValue);
                ControlCgiSender.PostEquipmentCgiRet(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_SET_COMPENSATION_VALUE, args.ToArray(), this._equipment.SslFlag, this._equipment.Authentication, out certificateError);
                //コンポーネントクラスのCertificate_Errorメソッドを呼び出す
                this._equipment.Certificate_Error(certificateError, chNo);
            }
            
        }
        #endregion

    }
}
