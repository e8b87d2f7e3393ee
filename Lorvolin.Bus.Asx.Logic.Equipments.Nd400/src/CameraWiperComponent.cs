/*
 * Drives a camera wiper on one channel of an Nd400 device. Each of the five operations first
 * checks whether a camera on that channel is reached directly. If it is, the call goes to that
 * camera's "CameraWiper" command and ends there. Otherwise the method builds a two-item argument
 * array, channel number then a mode keyword, and posts a device CGI through ControlCgiSender using
 * the device's host, port, credentials, proxy, SSL and authentication settings. Every start mode
 * posts "Wiper_On_Cgi", with HIGH, LOW, 1SHOT or WITHWASHER, while End posts "Wiper_Off_Cgi" with
 * OFF. The camera list used for routing is loaded once, in the constructor.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Globalization;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// CameraWInterfaceの実装
    /// </summary>
    public class CameraWiperComponent : ICameraWiper
    {
        /// <summary>機器オブジェクト</summary>
        private Nd400Component _equipment;
        /// <summary>コマンド名</summary>
        private const string COMMAND_NAME = "CameraWiper";

        /// <summary>
        /// エラー番号
        /// </summary>
        int _error;

        /// <summary>カメラ情報リスト</summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// CameraWiperComponentコンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraWiperComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraWiperComponent.CameraAutoPanComponent()");

            // The cast requires an Nd400Component. Its EquipmentId selects the cameras loaded
            // next, and its connection properties feed every CGI post below.
            _equipment = (Nd400Component)equipment;
            //DBから対象機器に紐づくカメラ情報を取得
            ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        /// <summary>
        /// Wiper High開始
        /// </summary>
        public virtual void StartContinuousHigh(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraWiperComponent.StartContinuousHigh()");

            // Filled only when CheckDirectCamera matches a camera on chNo and that camera has a
            // registered command.
            ICommand command;
            //カメラとの直通通信をチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraWiper)command).StartContinuousHigh(chNo);
                }
                // A direct camera takes the request completely, even when its command is null, so
                // the CGI post below is skipped for that channel.
                return;
            }

            // CGIにポスト
            string[] args = new string[2];
            // The channel number is always the first argument and the mode keyword the second. For
            // example, StartContinuousHigh(2) sends {"2", "HIGH"}.
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            args[1] = "HIGH";
            // The post is made once, with no retry here; its outcome is left only in _error.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                _equipment.HttpPort,
                                                _equipment.UserName,
                                                _equipment.Password,
                                                _equipment.ProxySetting,
                                                _equipment.ProxyName,
                                                _equipment.ProxyPort,
                                                _equipment.HealthCheckResult,
                                                "Wiper_On_Cgi",
                                                _equipment.Uid,
                                                args,
                                                _equipment.SslFlag,
                                                _equipment.Authentication,
                                                out _error);
        }

        /// <summary>
        /// Wiper Low開始
        /// </summary>
        public virtual void StartContinuousLow(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraWiperComponent.StartContinuousLow()");

            // Same routing as StartContinuousHigh: a direct camera on chNo receives the call, and
            // no CGI is posted.
            ICommand command;
            //カメラとの直通通信をチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraWiper)command).StartContinuousLow(chNo);
                }
                // Returning here keeps a direct camera channel from also receiving the device CGI.
                return;
            }

            // CGIにポスト
            string[] args = new string[2];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            // Only this keyword differs from StartContinuousHigh; the CGI name stays
            // "Wiper_On_Cgi".
            args[1] = "LOW";
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                _equipment.HttpPort,
                                                _equipment.UserName,
                                                _equipment.Password,
                                                _equipment.ProxySetting,
                                                _equipment.ProxyName,
                                                _equipment.ProxyPort,
                                                _equipment.HealthCheckResult,
                                                "Wiper_On_Cgi",
                                                _equipment.Uid,
                                                args,
                                                _equipment.SslFlag,
                                                _equipment.Authentication,
                                                out _error);
        }

        /// <summary>
        /// Wiper OneShot開始
        /// </summary>
        public virtual void OneShot(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraWiperComponent.OneShot()");

            // Filled by CheckDirectCamera only for a direct camera on chNo that has a command
            // registered.
            ICommand command;
            //カメラとの直通通信をチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraWiper)command).OneShot(chNo);
                }
                // Skips the device post for direct camera channels, whether or not their command
                // was found.
                return;
            }

            // CGIにポスト
            string[] args = new string[2];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            // Single wipe; still sent through "Wiper_On_Cgi". For example, OneShot(1) sends {"1",
            // "1SHOT"}.
            args[1] = "1SHOT";
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                _equipment.HttpPort,
                                                _equipment.UserName,
                                                _equipment.Password,
                                                _equipment.ProxySetting,
                                                _equipment.ProxyName,
                                                _equipment.ProxyPort,
                                                _equipment.HealthCheckResult,
                                                "Wiper_On_Cgi",
                                                _equipment.Uid,
                                                args,
                                                _equipment.SslFlag,
                                                _equipment.Authentication,
                                                out _error);
        }

        /// <summary>
        /// Wiper With Washer開始
        /// </summary>
        public virtual void WithWasher(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraWiperComponent.WithWasher()");

            // Direct camera routing is checked first, as in the other wiper operations.
            ICommand command;
            //カメラとの直通通信をチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraWiper)command).WithWasher(chNo);
                }
                // A direct camera channel ends here and never reaches the CGI post.
                return;
            }

            // CGIにポスト
            string[] args = new string[2];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            // Wiping with washer uses the same "Wiper_On_Cgi" with this keyword.
            args[1] = "WITHWASHER";
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                _equipment.HttpPort,
                                                _equipment.UserName,
                                                _equipment.Password,
                                                _equipment.ProxySetting,
                                                _equipment.ProxyName,
                                                _equipment.ProxyPort,
                                                _equipment.HealthCheckResult,
                                                "Wiper_On_Cgi",
                                                _equipment.Uid,
                                                args,
                                                _equipment.SslFlag,
                                                _equipment.Authentication,
                                                out _error);
        }

        /// <summary>
        /// Wiper OFF通知
        /// </summary>
        public virtual void End(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraWiperComponent.End()");

            // Stopping uses the same direct camera routing, so a channel started through a camera
            // command is also stopped through it.
            ICommand command;
            //カメラとの直通通信をチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraWiper)command).End(chNo);
                }
                // For direct camera channels nothing is posted to the device.
                return;
            }

            // CGIにポスト
            string[] args = new string[2];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            // Stopping is the only operation that posts "Wiper_Off_Cgi" and uses "OFF" as its
            // second argument.
            args[1] = "OFF";
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                _equipment.HttpPort,
                                                _equipment.UserName,
                                                _equipment.Password,
                                                _equipment.ProxySetting,
                                                _equipment.ProxyName,
                                                _equipment.ProxyPort,
                                                _equipment.HealthCheckResult,
                                                "Wiper_Off_Cgi",
                                                _equipment.Uid,
                                                args,
                                                _equipment.SslFlag,
                                                _equipment.Authentication,
                                                out _error);
        }

        /// <summary>
        /// カメラとの直通通信かどうかをチェック
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">カメラの直通通信コマンド</param>
        /// <returns>true直通通信/false機器へ通信</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            // An empty list or a channel with no match returns false, which sends the caller down
            // the CGI path.
            bool bDirectCamera = false;
            command = null;
            foreach (CameraModel cameraModel in _cameraModels)
            {
                // The first camera on chNo whose GetTarget is 2 is chosen. Cameras on that channel
                // with other GetTarget values do not stop the search.
                if (cameraModel.ChannelId == chNo && cameraModel.GetTarget == 2)
                {
                    // The command is queried by that camera's id under "CameraWiper". Each caller
                    // casts the result to ICameraWiper.
                    CommandInfo cmd = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME);
                    command = cmd.Command;
                    bDirectCamera = true;
                    break;
                }
            }
            // true means the caller must not post the device CGI.
            return bDirectCamera;
        }

    }
}
