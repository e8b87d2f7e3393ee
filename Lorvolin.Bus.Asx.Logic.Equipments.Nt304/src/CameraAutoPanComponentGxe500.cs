/*
 * Starts and stops the camera's automatic movement modes (auto pan, auto track, preset sequence,
 * patrol and numbered patrols) by posting CGI requests through ControlCgiSender with the owning
 * Nt304Component's connection settings. Each working method builds a two-item argument list: a
 * mode keyword, then the encoder channel number looked up in the equipment's EncoderChDictionary.
 * It posts the list to the CGI for that mode and passes the returned certificate error code to the
 * component's Certificate_Error. The only shared state is the _error field, which every post
 * overwrites. ManualLockOn and AutoSort send nothing.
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
    /// オートパンコンポーネントクラス
    /// </summary>
    public class CameraAutoPanComponentGxe500 : ICameraAutoPan, ICommand
    {
        #region フィールド
        /// <summary>
        /// Nt304コンポーネント
        /// </summary>
        private Nt304Component _equipment;
        /// <summary>
        /// エラーフラグ
        /// </summary>
        private int _error;
        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">[I] Nt304コンポーネント</param>
        public CameraAutoPanComponentGxe500(IEquipment equipment)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.CameraAutoPanComponent()");
            // The cast needs the IEquipment to be an Nt304Component; any other implementation
            // throws InvalidCastException here.
            this._equipment = (Nt304Component)equipment;
        }
        #endregion


        #region メソッド
        /// <summary>
        /// オートパンを実行する
        /// </summary>
        /// <param name="chNo">[I] 機器CHNo</param>
        /// <param name="fourPtzNo">[I] 4PTZ時のPTZ番号</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            // Nothing is checked before the request: chNo must already be a key of
            // EncoderChDictionary, and the equipment settings are read at call time.
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoPan()");

            //GET送信パラメータを作成
            List<String> args = new List<string>();

            //パラメータ設定
            args.Add("atpan");
            // The dictionary is keyed by the caller's chNo and yields the encoder's own channel
            // number, which is what the device receives. A chNo with no entry throws
            // KeyNotFoundException before anything is sent. fourPtzNo is not part of the request.
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            // Example: if chNo 2 maps to an entry whose ChNumber is 3, the arguments become
            // "atpan", "3".
            args.Add(encChInfo.ChNumber.ToString());

            //CGI
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_AUTO_PAN, args.ToArray(), this._equipment.SslFlag, this._equipment.Authentication, out _error);

            //コンポーネントクラスのCertificate_Errorメソッドを呼び出す
            this._equipment.Certificate_Error(_error, chNo);
        }


        /// <summary>
        /// 自動追尾を実行する
        /// </summary>
        /// <param name="chNo">[I] 機器CHNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void AutoTrack(int chNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoTrack()");

            //GET送信パラメータを作成
            List<String> args = new List<string>();

            //パラメータ設定
            args.Add("attrack");
            // Same two-argument pattern as AutoPan, but with the keyword "attrack", and the
            // request goes to the preset attrack CGI name rather than the auto pan one.
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            args.Add(encChInfo.ChNumber.ToString());

            //CGI
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_PRESET_ATTRACK, args.ToArray(), this._equipment.SslFlag, this._equipment.Authentication, out _error);

            //コンポーネントクラスのCertificate_Errorメソッドを呼び出す
            this._equipment.Certificate_Error(_error, chNo);
        }


        /// <summary>
        /// マニュアルロックオンを実行する。
        /// </summary>
        /// <param name="chNo">[I] チャンネル番号</param>
        /// <param name="center_x">[I] 中心座標X</param>
        /// <param name="center_y">[I] 中心座標Y</param>
        /// <param name="resolution">[I] 解像度</param>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
            // nop
        }


        /// <summary>
        /// シーケンステーブルを実行する
        /// </summary>
        /// <param name="chNo">[I] 機器CHNo</param>
        /// <param name="fourPtzNo">[I] 4PTZ時のPTZ番号</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            // Like the other modes this overwrites _error, so after several calls _error holds
            // only the code from the latest post.
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PresetSequence()");

            //GET送信パラメータを作成
            List<String> args = new List<string>();

            //パラメータ設定
            args.Add("seq");
            // Keyword "seq" plus the mapped channel number, posted to the preset sequence CGI. The
            // same KeyNotFoundException applies to an unknown chNo.
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            args.Add(encChInfo.ChNumber.ToString());

            //CGI
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_PRESET_SEQ, args.ToArray(), this._equipment.SslFlag, this._equipment.Authentication, out _error);
                
            //コンポーネントクラスのCertificate_Errorメソッドを呼び出す
            this._equipment.Certificate_Error(_error, chNo);
        }


        /// <summary>
        /// オートソートを実行する
        /// </summary>
        /// <param name="chNo">[I] 機器CHNo</param>
        public virtual void AutoSort(int chNo)
        {
            // Only logs: no request is made and Certificate_Error is not called, so callers get no
            // error report from this method.
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoSort()");
              
            //未対応なので何もしない
        }


        /// <summary>
        /// パトロールを実行する
        /// </summary>
        /// <param name="chNo">[I] 機器CHNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void Patrol(int chNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.Patrol()");

            //GET送信パラメータを作成
            List<String> args = new List<string>();

            //パラメータ設定
            args.Add("patrol");
            // Keyword "patrol" with the mapped channel. PatrolExtend posts to this same patrol CGI
            // and changes only the keyword.
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            args.Add(encChInfo.ChNumber.ToString());

            //CGI
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_PATROL, args.ToArray(), this._equipment.SslFlag, this._equipment.Authentication, out _error);

            //コンポーネントクラスのCertificate_Errorメソッドを呼び出す
            this._equipment.Certificate_Error(_error, chNo);
        }


        /// <summary>
        /// パトロールを実行する
        /// </summary>
        /// <param name="chNo">[I] 機器CHNo</param>
        /// <param name="patrolNo">[I] パトロール番号</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PatrolExtend()");

            //GET送信パラメータを作成
            List<String> args = new List<string>();

            //パラメータ設定
            switch (patrolNo)
            {
                // Only 2, 3 and 4 have keywords here ("patrol2" to "patrol4"); the plain "patrol"
                // keyword is sent by Patrol instead.
                case 2:
                    args.Add("patrol2");
                    break;
                case 3:
                    args.Add("patrol3");
                    break;
                case 4:
                    args.Add("patrol4");
                    break;
                default:
                    // Any other patrolNo, for example 1 or 5, leaves null as the first argument.
                    // The channel number is still added after it, so the request keeps two slots.
                    args.Add(null);
                    break;
            }

            // The channel lookup comes after the switch, so an unknown chNo throws only once the
            // keyword has been chosen, but still before any request.
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            args.Add(encChInfo.ChNumber.ToString());

            //CGI
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_PATROL, args.ToArray(), this._equipment.SslFlag, this._equipment.Authentication, out _error);

            //コンポーネントクラスのCertificate_Errorメソッドを呼び出す
            this._equipment.Certificate_Error(_error, chNo);
        }


        /// <summary>
        /// オートパン機能を使用中止する
        /// </summary>
        /// <param name="chNo">[I] 機器CHNo</param>
        /// <param name="fourPtzNo">[I] 4PTZ時のPTZ番号</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void End(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.End()");

            //GET送信パラメータを作成
            List<String> args = new List<string>();

            //パラメータ設定
            args.Add("off");
            // Sends the keyword "off" with the mapped channel to the auto pan end CGI. fourPtzNo
            // plays no part, and the request is sent whether or not a mode was started through
            // this instance.
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            // Example: with chNo 1 mapped to ChNumber 1, the arguments are "off", "1".
            args.Add(encChInfo.ChNumber.ToString());

            //CGI
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_AUTO_PAN_END, args.ToArray(), this._equipment.SslFlag, this._equipment.Authentication, out _error);
              
            //コンポーネントクラスのCertificate_Errorメソッドを呼び出す
            this._equipment.Certificate_Error(_error, chNo);
        }

        #endregion
    }
}
