/*
 * Switches an auxiliary output on or off for a channel, either through a camera's own CameraAux
 * command or by posting a CGI to the Nd400 equipment. The constructor loads the equipment's camera
 * list once. On and Off ask CheckDirectCamera whether a camera with GetTarget 2 owns the channel.
 * If one does, they forward the call unchanged, or send nothing when no command is registered.
 * Otherwise they post the channel number and an AUX label built from auxNo, recording the result
 * in _error.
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
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        #region フィールド

        /// <summary>
        /// 機器コンポーネントの参照
        /// </summary>
        private Nd400Component _equipment;
        private const string COMMAND_NAME = "CameraAux";
        /// <summary>
        /// Filled once by the constructor and scanned by CheckDirectCamera on every On or Off call.
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// Cgi失敗時、エラー(HTTPステータスコード)をセットする
        /// </summary>
        private int _error;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// Throws InvalidCastException if equipment is not an Nd400Component.
        /// </summary>
        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAuxComponent.CameraAuxComponent()");

            this._equipment = (Nd400Component)equipment;

            ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }
        #endregion

        #region ICameraAux メンバー
        public virtual void On(int chNo, int auxNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAuxComponent.On()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    var cameraAux = (ICameraAux)command;
                    // The direct camera receives the same chNo and auxNo, not a translated
                    // channel.
                    cameraAux.On(chNo, auxNo);
                }
                return;
            }

            string[] paramStr = new string[2];
            paramStr[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            // Builds the AUX label by appending auxNo, for example auxNo 2 gives "AUX2"; auxNo is
            // not range-checked here.
            paramStr[1] = "AUX" + auxNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Aux_On_Cgi",
                _equipment.Uid,
                paramStr,
                _equipment.SslFlag,
                _equipment.Authentication,
                out this._error);
        }

        /// <summary>
        /// Mirrors On, differing only in the forwarded method and the Aux_Off_Cgi name.
        /// </summary>
        public virtual void Off(int chNo, int auxNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraAuxComponent.Off()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    var cameraAux = (ICameraAux)command;
                    cameraAux.Off(chNo, auxNo);
                }
                return;
            }

            string[] paramStr = new string[2];
            paramStr[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            paramStr[1] = "AUX" + auxNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Aux_Off_Cgi",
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
            var direct = false;
            command = null;
            foreach (var camera in _cameraModels)
            {
                // First match wins; the forwarded component must be registered as CameraAux and
                // implement ICameraAux, or the cast in On or Off throws.
                if (camera.ChannelId == chNo && camera.GetTarget == 2)
                {
                    var commandInfo = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    direct = true;
                    break;
                }
            }

            // True even if the found command is null, which makes callers skip the CGI post.
            return direct;
        }
        #endregion
    }
}
