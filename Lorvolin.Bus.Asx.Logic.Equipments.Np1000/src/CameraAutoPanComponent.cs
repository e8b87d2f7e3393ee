/*
 * Starts and stops camera auto-motion modes by posting one-argument control CGIs through
 * ControlCgiSender.PostEquipmentCgi. AutoPan, AutoTrack, PresetSequence and End send the values
 * atpan, attrack, seq and off, each under its own CGI name. They all use the connection, SSL and
 * authentication settings of the Np1000Component given to the constructor, and each send writes
 * its error number into _error.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// カメラオートパンコンポーネント
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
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
        public CameraAutoPanComponent(IEquipment equipment)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.CameraAutoPanComponent()");

            // The cast throws InvalidCastException for any IEquipment that is not an
            // Np1000Component.
            _equipment = (Np1000Component)equipment;
        }

        /// <summary>
        /// オートパンを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">4画面番号</param>
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoPan()");

            // 制御CGI送信処理
            string[] args = new string[1];
            // The value "atpan" goes with AutoPan_Cgi_Np1000. Stopping uses a separate CGI name,
            // AutoPan_End_Cgi_Np1000, with "off".
            args[0] = "atpan";

            // The error number from this send replaces whatever an earlier call in this component
            // left in _error. The current HealthCheckResult is passed along with the connection
            // settings.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoPan_Cgi_Np1000",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                out _error);
        }

        /// <summary>
        /// オートトラックを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public virtual void AutoTrack(int chNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoTrack()");

            // 制御CGI送信処理
            string[] args = new string[1];
            // "attrack" goes to its own CGI setting, AutoTrack_Cgi_Np1000, rather than the
            // auto-pan one.
            args[0] = "attrack";

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoTrack_Cgi_Np1000",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                out _error);
        }

        /// <summary>
        /// 人物目隠し（マニュアル）を行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="center_x">目隠し中心のX座標</param>
        /// <param name="center_y">目隠し中心のY座標</param>
        /// <param name="resolution">目隠し型の横幅領域</param>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
        }

        /// <summary>
        /// プリセットシーケンスを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">4画面番号</param>
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.PresetSequence()");

            // 制御CGI送信処理
            string[] args = new string[1];
            // "seq" selects the preset sequence through PresetSeq_Cgi_Np1000, again with the error
            // number left in _error.
            args[0] = "seq";

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "PresetSeq_Cgi_Np1000",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                out _error);
        }

        /// <summary>
        /// オートソートを行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public virtual void AutoSort(int chNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoSort()");
        }

        /// <summary>
        /// パトロール（方法０）を行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        public virtual void Patrol(int chNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.Patrol()");
        }

        /// <summary>
        /// パトロール（方法１～９）を行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="patrolNo">CameraPatrolNoParameter.CAMERA_PATROL_NO_ １～９</param>
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.PatrolExtend()");
        }

        /// <summary>
        /// オートパン終了を行う。
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="fourPtzNo">4画面番号</param>
        public virtual void End(int chNo, int fourPtzNo)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.End()");

            // 制御CGI送信処理
            string[] args = new string[1];
            // "off" is sent through AutoPan_End_Cgi_Np1000, whose name differs from the one
            // AutoPan uses to start.
            args[0] = "off";

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoPan_End_Cgi_Np1000",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                out _error);
        }
        #endregion
    }
}
