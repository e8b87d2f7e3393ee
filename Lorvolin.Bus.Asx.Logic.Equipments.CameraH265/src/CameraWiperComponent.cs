/*
 * Controls a camera's wiper by posting one CGI request per call. Every call uses the same wiper
 * CGI name, and a single argument selects the action: continuous high, continuous low, one wipe,
 * one wipe with washer, or off. Each method first checks wiper support for the camera's model and
 * version and does nothing when it is missing. The component keeps no timer or other state between
 * calls, so stopping a continuous mode takes an explicit End call that posts "off".
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// Holds only the equipment reference; every request takes host, port, credentials, proxy,
    /// health check result, SSL flag and authentication from it.
    /// </summary>
    public class CameraWiperComponent : ICameraWiper, ICommand
    {
        #region メンバ変数
        /// <summary>
        /// カメラH265コンポーネント
        /// </summary>
        private CameraH265Component _equipment;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">CameraH265コンポーネント</param>
        public CameraWiperComponent(IEquipment equipment)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraWiperComponent.CameraWiperComponent()");
            // The cast throws InvalidCastException when the equipment is not a
            // CameraH265Component.
            this._equipment = (CameraH265Component)equipment;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 連続動作(High)を実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void StartContinuousHigh(int chNo)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraWiperComponent.StartContinuousHigh()");

            //ワイパー制御可否
            if (!CapabilityInfoCommon.CheckWiperFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // An unsupported camera gets no request and no error; the same check guards every
                // method in this class.
                return;
            }

            //CGI引数作成
            string[] args = new string[1];
            // The argument alone picks the mode; StartContinuousHigh and StartContinuousLow differ
            // only in "high" versus "low".
            args[0] = "high";

            //連続動作(High)
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Wiper_On_Cgi_CapabilityCamera",
                args,
                this._equipment.SslFlag,
                this._equipment.Authentication);
        }

        /// <summary>
        /// 連続動作(Low)を実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void StartContinuousLow(int chNo)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraWiperComponent.StartContinuousLow()");

            //ワイパー制御可否
            if (!CapabilityInfoCommon.CheckWiperFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            //CGI引数作成
            string[] args = new string[1];
            // Low speed sends "low" to the same CGI name, so switching between speeds here is a
            // single request and does not call End.
            args[0] = "low";

            //連続動作(Low)
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Wiper_On_Cgi_CapabilityCamera",
                args,
                this._equipment.SslFlag,
                this._equipment.Authentication);
        }

        /// <summary>
        /// ワンショットを実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void OneShot(int chNo)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraWiperComponent.OneShot()");

            //ワイパー制御可否
            if (!CapabilityInfoCommon.CheckWiperFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            //CGI引数作成
            string[] args = new string[1];
            // "1shot" requests a single wipe, and this method makes no follow-up End call.
            args[0] = "1shot";

            //ワンショット実行のCGIコール
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Wiper_On_Cgi_CapabilityCamera",
                args,
                this._equipment.SslFlag,
                this._equipment.Authentication);
        }

        /// <summary>
        /// ウィンドウォッシャーワンショットを実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void WithWasher(int chNo)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraWiperComponent.WithWasher()");

            //ワイパー制御可否
            if (!CapabilityInfoCommon.CheckWiperFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            //CGI引数作成
            string[] args = new string[1];
            // "with_washer" goes to the same CGI name again, so this request differs from OneShot
            // only in its argument.
            args[0] = "with_washer";

            //ウィンドウォッシャーワンショットのCGIコール
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Wiper_On_Cgi_CapabilityCamera",
                args,
                this._equipment.SslFlag,
                this._equipment.Authentication);
        }

        /// <summary>
        /// 動作停止を実行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print(
                "CameraH265",
                APLog.LogLevel.TRACE,
                "CameraWiperComponent.End()");

            //ワイパー制御可否
            if (!CapabilityInfoCommon.CheckWiperFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            //CGI引数作成
            string[] args = new string[1];
            // End posts "off" through the same CGI name, so stopping is a real request to the
            // camera. It is sent even when no wiper action was started.
            args[0] = "off";

            //動作停止
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Wiper_On_Cgi_CapabilityCamera",
                args,
                this._equipment.SslFlag,
                this._equipment.Authentication);
        }
        #endregion
    }
}
