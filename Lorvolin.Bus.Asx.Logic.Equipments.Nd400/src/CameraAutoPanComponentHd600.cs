/*
 * Routes camera auto-pan requests for a channel either to a camera's own command component or to
 * the Nd400 equipment as a CGI post. The constructor casts the equipment and loads its camera list
 * once. Most operations first ask CheckDirectCamera whether a camera with GetTarget 2 owns the
 * channel. If one does, the call goes with the same arguments to that camera's CameraAutoPan
 * command, or is dropped when no command is registered. Otherwise the channel number is posted
 * with the equipment's connection settings under an operation-specific CGI name, and the resulting
 * status is stored in _error.
 */
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    public class CameraAutoPanComponentHd600 : ICameraAutoPan, ICommand
    {
        #region フィールド

        /// <summary>
        /// 機器コンポーネントの参照
        /// </summary>
        private Nd400Component _equipment;
        /// <summary>
        /// Name looked up on a direct camera's id in CheckDirectCamera, so the forwarded component
        /// must be registered under this name and implement ICameraAutoPan.
        /// </summary>
        private const string COMMAND_NAME = "CameraAutoPan";
        /// <summary>
        /// Cameras of this equipment, filled once by the constructor and scanned on every call; the
        /// shown code never refreshes it, so cameras added later are not seen by this instance.
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        /// <summary>
        /// Cgi失敗時、エラー(HTTPステータスコード)をセットする
        /// </summary>
        private int _error;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Requires an Nd400Component; any other IEquipment makes the cast throw
        /// InvalidCastException before the camera list is loaded.
        /// </summary>
        public CameraAutoPanComponentHd600(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAutoPanComponentHd600.CameraAutoPanComponentHd600()");

            this._equipment = (Nd400Component)equipment;

            // Loads the cameras tied to EquipmentId once; the per-channel routing of every later
            // call depends on this list.
            ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        #endregion

        #region ICameraAutoPan メンバ
        /// <summary>
        /// fourPtzNo is only passed on to a direct camera component; the CGI post to the equipment
        /// carries just the channel number.
        /// </summary>
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAutoPanComponentHd600.AutoPan()");

            ICommand command;
            // A direct camera owns the channel, so the equipment CGI is skipped even when no
            // command is registered for that camera.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    // Throws InvalidCastException if the component registered as CameraAutoPan
                    // does not implement ICameraAutoPan.
                    var cameraAutoPan = (ICameraAutoPan)command;
                    cameraAutoPan.AutoPan(chNo, fourPtzNo);
                }
                return;
            }

            string[] paramStr = new string[1];
            // The channel is sent as decimal text, for example chNo 3 becomes "3".
            paramStr[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            // The CGI name selects the operation; host, port, credentials, proxy settings, health
            // check result, Uid, SSL flag and authentication come from the equipment, and the
            // outcome is written to _error.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoPan_Cgi",
                _equipment.Uid,
                paramStr,
                _equipment.SslFlag,
                _equipment.Authentication,
                out this._error);
        }

        /// <summary>
        /// Same routing as AutoPan, forwarding to the direct camera's AutoTrack or posting
        /// AutoTrack_Cgi with the channel alone.
        /// </summary>
        public virtual void AutoTrack(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAutoPanComponentHd600.AutoTrack()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    var cameraAutoPan = (ICameraAutoPan) command;
                    cameraAutoPan.AutoTrack(chNo);
                }
                return;
            }

            string[] paramStr = new string[1];
            paramStr[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoTrack_Cgi",
                _equipment.Uid,
                paramStr,
                _equipment.SslFlag,
                _equipment.Authentication,
                out this._error);
        }

        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
            // なし
        }

        /// <summary>
        /// As in AutoPan, fourPtzNo only reaches a direct camera component; the equipment gets
        /// PresetSeq_Cgi with the channel alone.
        /// </summary>
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAutoPanComponentHd600.PresetSequence()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    var cameraAutoPan = (ICameraAutoPan)command;
                    cameraAutoPan.PresetSequence(chNo, fourPtzNo);
                }
                return;
            }

            string[] paramStr = new string[1];
            paramStr[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "PresetSeq_Cgi",
                _equipment.Uid,
                paramStr,
                _equipment.SslFlag,
                _equipment.Authentication,
                out this._error);
        }

        /// <summary>
        /// Same routing as AutoTrack, with AutoSort_Cgi as the equipment operation.
        /// </summary>
        public virtual void AutoSort(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAutoPanComponentHd600.AutoSort()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    var cameraAutoPan = (ICameraAutoPan)command;
                    cameraAutoPan.AutoSort(chNo);
                }
                return;
            }

            string[] paramStr = new string[1];
            paramStr[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoSort_Cgi",
                _equipment.Uid,
                paramStr,
                _equipment.SslFlag,
                _equipment.Authentication,
                out this._error);
        }

        /// <summary>
        /// Same routing as AutoTrack, with Patrol_Cgi as the equipment operation.
        /// </summary>
        public virtual void Patrol(int chNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAutoPanComponentHd600.Patrol()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    var cameraAutoPan = (ICameraAutoPan)command;
                    cameraAutoPan.Patrol(chNo);
                }
                return;
            }

            string[] paramStr = new string[1];
            paramStr[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Patrol_Cgi",
                _equipment.Uid,
                paramStr,
                _equipment.SslFlag,
                _equipment.Authentication,
                out this._error);
        }

        /// <summary>
        /// Unlike the other operations, this skips CheckDirectCamera and always posts to the
        /// equipment, even for a channel owned by a direct camera.
        /// </summary>
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAutoPanComponentHd600.PatrolExtend()");

            string[] paramStr = new string[2];
            paramStr[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            // Maps patrolNo to the second CGI parameter, for example 3 gives "PATROL3"; any value
            // other than 2, 3 or 4 leaves paramStr[1] null and it is posted that way.
            switch (patrolNo)
            {
                case 2:
                    paramStr[1] = "PATROL2";
                    break;
                case 3:
                    paramStr[1] = "PATROL3";
                    break;
                case 4:
                    paramStr[1] = "PATROL4";
                    break;
            }
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "PatrolExtend_Cgi",
                _equipment.Uid,
                paramStr,
                _equipment.SslFlag,
                _equipment.Authentication,
                out this._error);
        }

        /// <summary>
        /// fourPtzNo again only reaches a direct camera; the equipment receives AutoPan_End_Cgi
        /// with the channel alone.
        /// </summary>
        public virtual void End(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAutoPanComponent.End()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    var cameraAutoPan = (ICameraAutoPan)command;
                    cameraAutoPan.End(chNo, fourPtzNo);
                }
                return;
            }

            string[] paramStr = new string[1];
            paramStr[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoPan_End_Cgi",
                _equipment.Uid,
                paramStr,
                _equipment.SslFlag,
                _equipment.Authentication,
                out this._error);
        }
        #endregion

        #region privateメソッド
        /// <summary>
        /// カメラの直接アクセスの判定処理
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">両向性カメラコンポーネント</param>
        /// <returns>比較結果(true/false)</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            // Only the first camera whose ChannelId equals chNo and whose GetTarget is 2 counts;
            // with cameras on channel 1 (GetTarget 2) and channel 2 (GetTarget 0), chNo 1 returns
            // true with that camera's command and chNo 2 returns false.
            var direct = false;
            command = null;
            foreach (var camera in _cameraModels)
            {
                if (camera.ChannelId == chNo && camera.GetTarget == 2)
                {
                    var commandInfo = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
                    // If Command is null the method still returns true, so callers send nothing at
                    // all rather than falling back to the CGI.
                    command = commandInfo.Command;
                    direct = true;
                    break;
                }
            }

            // False, with command null, when the list is empty or no camera matches; callers then
            // post to the equipment instead.
            return direct;
        }
        #endregion
    }
}
