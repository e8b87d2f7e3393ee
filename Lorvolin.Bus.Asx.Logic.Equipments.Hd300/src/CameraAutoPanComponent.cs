/*
 * Starts and stops automatic camera movement on an HD300 by posting named CGI requests. The
 * constructor keeps the Hd300Component. Each method takes host, port, credentials, proxy settings,
 * health check result and Uid from it and passes them to ControlCgiSender.PostEquipmentCgi
 * together with a CGI name and an argument array. AutoPan, AutoTrack, PresetSequence, AutoSort and
 * Patrol all post "AutoPan_Cgi", and End posts "AutoPan_End_Cgi". In each case the only argument
 * sent is the channel number. The component stores no state between calls, so End does not check
 * whether any mode was started.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// カメラ操作/自動パンのクラスです。
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// HD300コンポーネント
        /// </summary>
        private Hd300Component _equipment;

        /// <summary>
        /// CameraAutoPanのコンストラクタです
        /// </summary>
        /// <param name="equipment">機器</param>
        public CameraAutoPanComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAutoPanComponent.CameraAutoPanComponent()");
            // The cast throws InvalidCastException if the equipment is not an Hd300Component.
            // Every later call reads connection details from this object at call time, so changes
            // to its settings affect the next request.
            this._equipment = (Hd300Component)equipment;
        }
        #region --------------------■ICameraAutoPan メンバ ---------------------------------------------
        /// <summary>
        /// オートパンを開始します。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="fourPtzNo">プリセット番号</param>
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAutoPanComponent.AutoPan()");
            // Argument order is host, HTTP port, user name, password, proxy flag, proxy name,
            // proxy port, health check result, CGI name, Uid, then the CGI arguments. The array
            // holds only the channel number as text, for example channel 3 becomes "3"; fourPtzNo
            // is not sent.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                             this._equipment.HttpPort,
                                                             this._equipment.UserName,
                                                             this._equipment.Password,
                                                             this._equipment.ProxySetting,
                                                             this._equipment.ProxyName,
                                                             this._equipment.ProxyPort,
                                                             this._equipment.HealthCheckResult,
                                                             "AutoPan_Cgi",
                                                             this._equipment.Uid,
                                                             new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) });

        }
        /// <summary>
        /// 被写体追尾を開始します。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        public virtual void AutoTrack(int chNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAutoPanComponent.AutoTrack()");
            // Posts the same CGI name with the same single channel argument as AutoPan, so for a
            // given channel both calls send an identical request.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                             this._equipment.HttpPort,
                                                             this._equipment.UserName,
                                                             this._equipment.Password,
                                                             this._equipment.ProxySetting,
                                                             this._equipment.ProxyName,
                                                             this._equipment.ProxyPort,
                                                             this._equipment.HealthCheckResult,
                                                             "AutoPan_Cgi",
                                                             this._equipment.Uid,
                                                             new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) });
        }
        /// <summary>
        /// 手動でロックオンを行います。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="center_x">中心X座標</param>
        /// <param name="center_y">中心Y座標</param>
        /// <param name="resolution">解像度</param>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
        }
        /// <summary>
        /// プリセットシーケンスを開始します。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="fourPtzNo">プリセット番号</param>
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAutoPanComponent.PresetSequence()");
            // Again "AutoPan_Cgi" with only the channel number; fourPtzNo does not reach the
            // request.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                             this._equipment.HttpPort,
                                                             this._equipment.UserName,
                                                             this._equipment.Password,
                                                             this._equipment.ProxySetting,
                                                             this._equipment.ProxyName,
                                                             this._equipment.ProxyPort,
                                                             this._equipment.HealthCheckResult,
                                                             "AutoPan_Cgi",
                                                             this._equipment.Uid,
                                                             new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) });
        }
        /// <summary>
        /// 自動マルチ画面切替を開始します。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        public virtual void AutoSort(int chNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAutoPanComponent.AutoSort()");
            // Same request as AutoPan and Patrol for the given channel; only the trace message
            // differs.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                             this._equipment.HttpPort,
                                                             this._equipment.UserName,
                                                             this._equipment.Password,
                                                             this._equipment.ProxySetting,
                                                             this._equipment.ProxyName,
                                                             this._equipment.ProxyPort,
                                                             this._equipment.HealthCheckResult,
                                                             "AutoPan_Cgi",
                                                             this._equipment.Uid,
                                                             new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) });
        }
        /// <summary>
        /// パトロールを開始します。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        public virtual void Patrol(int chNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAutoPanComponent.Patrol()");
            // Sends "AutoPan_Cgi" with the channel number, the same as the other start methods in
            // this class.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                             this._equipment.HttpPort,
                                                             this._equipment.UserName,
                                                             this._equipment.Password,
                                                             this._equipment.ProxySetting,
                                                             this._equipment.ProxyName,
                                                             this._equipment.ProxyPort,
                                                             this._equipment.HealthCheckResult,
                                                             "AutoPan_Cgi",
                                                             this._equipment.Uid,
                                                             new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) });
        }
        /// <summary>
        /// パトロールを開始します。(Extend版)
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="patrolNo">パトロール番号</param>
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAutoPanComponent.PatrolExtend()");
        }
        /// <summary>
        /// 自動パンを終了します。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="fourPtzNo">プリセット番号</param>
        public virtual void End(int chNo, int fourPtzNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAutoPanComponent.End()");
            // Uses a separate CGI name, "AutoPan_End_Cgi", with the channel number as its only
            // argument. One end request serves every start method above, because they all send the
            // same CGI. fourPtzNo is not sent.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                             this._equipment.HttpPort,
                                                             this._equipment.UserName,
                                                             this._equipment.Password,
                                                             this._equipment.ProxySetting,
                                                             this._equipment.ProxyName,
                                                             this._equipment.ProxyPort,
                                                             this._equipment.HealthCheckResult,
                                                             "AutoPan_End_Cgi",
                                                             this._equipment.Uid,
                                                             new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture) });
        }
        #endregion
    }
}
