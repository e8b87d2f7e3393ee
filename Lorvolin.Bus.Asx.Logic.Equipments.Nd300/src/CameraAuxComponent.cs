/*
 * Switches AUX outputs on and off for channels of an Nd300 device. The camera list is loaded from
 * ASDB once, in the constructor. On and Off first check whether the channel's camera is marked for
 * direct control and, if so, forward the call to that camera's command. Otherwise they post an on
 * or off CGI request to the Nd300 carrying the channel and the AUX name.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        #region メンバ変数
        /// <summary>
        /// Supplies the EquipmentId for the camera list and all settings used in the CGI requests.
        /// </summary>
        private Nd300Component _equipment;
        #endregion

        #region コンストラクタ

        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAuxComponent.CameraAuxComponentNd300()");
            //チャンネル指定の機器コマンドから機器情報を取得
            _equipment = (Nd300Component)equipment;
            // The list is read once, so changes in ASDB after construction are not seen here.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(
                            _equipment.EquipmentId,
                            ref _cameraModels);
        }

        #endregion

        #region AUX
        /// <summary>
        /// Initialized before the constructor body, so GetCameraList is given an existing
        /// collection by ref.
        /// </summary>
        Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        private const string COMMAND_NAME = "CameraAux";

        public virtual void On(int chNo, int auxNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAuxComponent.On()");

            ICommand command;
            // A direct-controlled channel is handled only by its own camera command; return stops
            // the CGI request.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAux)command).On(chNo, auxNo);
                }
                return;
            }

            // Example: chNo 3 and auxNo 1 give the parameters "3" and "AUX1", both formatted with
            // the current culture.
            string[] parameters = new string[] { chNo.ToString(CultureInfo.CurrentCulture), "AUX" + auxNo.ToString(CultureInfo.CurrentCulture) };
            // Aux_On_Cgi switches the named output on for that channel.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort, _equipment.HealthCheckResult,
                                              "Aux_On_Cgi", _equipment.Uid, parameters, _equipment.SslFlag);
        }

        public virtual void Off(int chNo, int auxNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAuxComponent.Off()");

            ICommand command;
            // Same direct-first routing as On, so On and Off for a channel always go to the same
            // target.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAux)command).Off(chNo, auxNo);
                }
                return;
            }

            string[] parameters = new string[] { chNo.ToString(CultureInfo.CurrentCulture), "AUX" + auxNo.ToString(CultureInfo.CurrentCulture) };
            // Aux_Off_Cgi takes the same two parameters as the on request.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort, _equipment.HealthCheckResult,
                                              "Aux_Off_Cgi", _equipment.Uid, parameters, _equipment.SslFlag);
        }
        #endregion

        #region DirectVideoCamera確認
        /// <summary>
        /// DirectVideoCamera確認
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">対象機器のICommand</param>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool ret = false;
            command = null;

            // The first entry matching the channel with GetTarget 2 wins; a matching channel with
            // another GetTarget does not end the search.
            foreach (CameraModel model in _cameraModels)
            {
                //対象要素の指定チャンネルを取得
                if (model.ChannelId == chNo)
                {
                    if (model.GetTarget == 2)
                    { //直接制御
                        // Queries the camera's own CameraAux command, which On and Off cast to
                        // ICameraAux.
                        CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                        command = commandInfo.Command;
                        ret = true;
                        break;
                    }
                }
            }
            // True only when a direct-control entry was found, even if its command is null.
            return ret;
        }


        #endregion
    }
}
