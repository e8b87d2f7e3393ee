/*
 * Issues the camera's automatic movement commands as control CGI posts: auto pan, auto track,
 * manual lock-on, preset sequence, auto sort, patrol, extended patrol, and the stop request in
 * End. Each method first asks CapabilityInfoCommon whether the model (DispCatalogName) and
 * firmware Version support auto mode. Every method except End then also checks support for its own
 * feature, and returns silently when a check fails. A command is chosen by a CGI name string plus
 * an argument array, sent with the equipment object's host, port, credentials, proxy, health-check
 * result, SSL flag and authentication. PresetSequence and End also look up the channel's encoder
 * entry before sending. The class keeps no state besides the equipment reference, so the methods
 * can be called in any order.
 */
using System;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// 4Kカメラ機器に対して、オート機能を提供するオブジェクトクラスです。
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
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
        public CameraAutoPanComponent(IEquipment equipment)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAutoPanComponent.CameraAutoPanComponent()");
            // The cast requires a Camera4K2KComponent; other IEquipment types throw
            // InvalidCastException when the component is built.
            this._equipment = (Camera4K2KComponent)equipment;
        }

        #endregion

        #region ICameraAutoPan メンバ

        /// <summary>
        /// オートパンCGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">4Pをセットする為のdisplay</param>
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAutoPanComponent.AutoPan()");

            //オート制御の対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Failing the auto mode check ends the call without sending anything and without
                // any signal to the caller; every method in this class begins with this same
                // check.
                return;
            }
            // オートPanの対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoPanFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // The second check is per feature, here CheckAutoPanFunction, so passing the auto
                // mode check alone is not enough for the request to go out.
                return;
            }
            // chNo and fourPtzNo do not reach the request; the camera receives the same "atpan"
            // argument whichever channel or display the caller names.
            string[] arg = { "atpan" };
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "AutoPan_Cgi_Camera4K2K",
                arg,
                this._equipment.SslFlag,
                this._equipment.Authentication
                );
        }

        /// <summary>
        /// オートトラックCGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void AutoTrack(int chNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAutoPanComponent.AutoTrack()");

            //オート制御の対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // オートトラックの対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoTrackFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Same two-step gate as AutoPan, with CheckAutoTrackFunction as the feature check.
                return;
            }
            // AutoTrack posts "attrack" under its own CGI name; chNo is again not part of the
            // request.
            string[] arg = { "attrack" };
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "AutoTrack_Cgi_Camera4K2K",
                arg,
                this._equipment.SslFlag,
                this._equipment.Authentication
                );
        }

        /// <summary>
        /// 手動ロックオンCGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="center_x">x座標</param>
        /// <param name="center_y">y座標</param>
        /// <param name="resolution">解像度</param>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
            // The log line records the raw coordinates and resolution, which are the only trace of
            // them when a feature check below fails.
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAutoPanComponent.ManualLockOn() x=" + center_x.ToString() + " y=" + center_y.ToString() + " resolution=" + resolution.ToString());

            //オート制御の対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // 手動ロックオンの対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoTrack2Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Lock-on is gated by CheckAutoTrack2Function, not by the check AutoTrack uses, so
                // AutoTrack support alone does not let this request through.
                return;
            }
            // Coordinates and resolution are sent as decimal strings followed by a fixed "1". For
            // example, x=640, y=360, resolution=1920 gives {"640","360","1920","1"}. Nothing here
            // range-checks them, so negative or out-of-frame values reach the camera as given.
            string[] arg = {center_x.ToString(),center_y.ToString(),resolution.ToString(),"1"};
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "ManualLockOn_Cgi_Camera4K2K",
                arg,
                this._equipment.SslFlag,
                this._equipment.Authentication
                );
        }

        /// <summary>
        /// プリセットシーケンスCGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">4Pをセットする為のdisplay</param>
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAutoPanComponent.PresetSequence()");

            //オート制御の対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // プリセットシーケンスの対応機能を確認する
            if (!CapabilityInfoCommon.CheckPresetSequenceFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // The lookup result is ignored, so chNo must be a key of EncoderChDictionary.
            // Otherwise info keeps its default value and the checks below do not read a real
            // channel entry.
            EncoderChInfo info;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out info);
            // The request is dropped only when the channel is neither in crop capture mode nor
            // StreamType 2. For example, crop mode with StreamType 1 still sends, while a non-crop
            // channel with StreamType 3 returns here.
            if ((ImageCapture.ModeCrop != info.LogOnInfo.ImageCaptureMode) &&
                (info.StreamType != 2))
            {
                return;
            }
            // "seq" goes out under the PresetSeq CGI name; fourPtzNo is not used.
            string[] arg = { "seq" };
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "PresetSeq_Cgi_Camera4K2K",
                arg,
                this._equipment.SslFlag,
                this._equipment.Authentication
                );
        }

        /// <summary>
        /// オートソートCGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void AutoSort(int chNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAutoPanComponent.AutoSort()");

            //オート制御の対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // オートソートの対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoSortFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // AutoSort posts "sort" with no channel lookup, unlike PresetSequence, so chNo plays
            // no part.
            string[] arg = { "sort" };
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "AutoSort_Cgi_Camera4K2K",
                arg,
                this._equipment.SslFlag,
                this._equipment.Authentication
                );
        }

        /// <summary>
        /// パトロールCGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Patrol(int chNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAutoPanComponent.Patrol()");

            //オート制御の対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // パトロールの対応機能を確認する
            if (!CapabilityInfoCommon.CheckPatrolFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // Patrol sends "patrol"; PatrolExtend below reuses this same CGI name.
            string[] arg = { "patrol" };
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Patrol_Cgi_Camera4K2K",
                arg,
                this._equipment.SslFlag,
                this._equipment.Authentication
                );
        }

        /// <summary>
        /// パトロール拡張CGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="patrolNo">セットするパトロール番号（2,3,4）</param>
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAutoPanComponent.PatrolExtend()");

            //オート制御の対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // パトロール拡張の対応機能を確認する
            if (!CapabilityInfoCommon.CheckPatrolExtendFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            // The one-slot array is filled from patrolNo: 2, 3 and 4 map to "patrol2", "patrol3"
            // and "patrol4". For any other value no case matches, args[0] stays null, and the post
            // below still runs with that null argument.
            string[] args = new string[1];
            // パトロール番号のチェック
            switch (patrolNo)
            {
                case 2:
                    args[0] = "patrol2";
                    break;
                case 3:
                    args[0] = "patrol3";
                    break;
                case 4:
                    args[0] = "patrol4";
                    break;
            }
            // Same CGI name as Patrol; only the argument string distinguishes the extended patrols
            // from the basic one.
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Patrol_Cgi_Camera4K2K",
                args,
                this._equipment.SslFlag,
                this._equipment.Authentication
                );
        }

        /// <summary>
        /// オートパン解除CGIを発行し、機器を制御します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">4Pをセットする為のdisplay</param>
        public virtual void End(int chNo, int fourPtzNo)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.DETAIL, "CameraAutoPanComponent.End()");

            //オート制御の対応機能を確認する
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // End checks auto mode support only, with no per-feature check, so it is sent
                // whichever auto command was started.
                return;
            }
            // Same channel rule as PresetSequence: chNo must be in EncoderChDictionary, and the
            // request goes out only for crop capture mode or StreamType 2.
            EncoderChInfo info;
            this._equipment.EncoderChDictionary.TryGetValue(chNo, out info);
            if ((ImageCapture.ModeCrop != info.LogOnInfo.ImageCaptureMode) &&
                (info.StreamType != 2))
            {
                return;
            }
            // No record of the running auto command is kept, so this single "off" request under
            // the AutoPan end CGI name is the only stop request the class sends for any of the
            // commands above.
            string[] arg = { "off" };
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "AutoPan_End_Cgi_Camera4K2K",
                arg,
                this._equipment.SslFlag,
                this._equipment.Authentication
                );
        }           
        #endregion
    }
}
