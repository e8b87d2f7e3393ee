/*
 * Drives automatic camera motions (auto pan, auto track, manual lock-on, preset sequence, auto
 * sort, patrol, extended patrol and ending these) on channels of an Nd300 device. The constructor
 * loads the device's camera list from ASDB once. Every public method first calls
 * CheckDirectCamera: if the channel's camera is marked for direct control, the call is forwarded
 * to that camera's own command and the method returns. Otherwise most methods post a CGI request
 * to the Nd300 carrying only the channel number, while ManualLockOn and PatrolExtend do nothing in
 * that case.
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
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
    {
        #region メンバ変数

        /// <summary>
        /// The device whose connection, credential, proxy and SSL settings every CGI request uses,
        /// and whose EquipmentId selects the camera list.
        /// </summary>
        private Nd300Component _equipment;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// The cast throws InvalidCastException for equipment that is not an Nd300Component.
        /// </summary>
        public CameraAutoPanComponent(IEquipment equipment)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAutoPanComponent.CameraAutoPanComponent()");
            //チャンネル指定の機器コマンドから機器情報を取得
            _equipment = (Nd300Component) equipment;

            // The camera list is read only here, so each instance keeps the list as it stood when
            // it was built.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(
                            _equipment.EquipmentId,
                            ref _cameraModels);
        }

        #endregion

        #region オートパン

        /// <summary>
        /// Created by the field initializer before the constructor body runs, so it already exists
        /// when passed by ref to GetCameraList.
        /// </summary>
        Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        /// <summary>
        /// Every method queries the direct camera under this one name and casts the result to
        /// ICameraAutoPan, so that command must serve all the operations forwarded here.
        /// </summary>
        private const string COMMAND_NAME = "CameraAutoPan";

        /// <summary>
        /// オートパン
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">4分割プリセット番号</param>
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoPan()");

            ICommand command;
            // When a direct camera exists, fourPtzNo is forwarded to it; the CGI request below
            // carries the channel alone.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAutoPan)command).AutoPan(chNo, fourPtzNo);
                }
                // Returning here keeps a direct-controlled channel from also getting a request
                // through the Nd300, even when its command is null.
                return;
            }

            // The channel is formatted with the current culture; e.g. channel 3 gives the single
            // parameter "3".
            string[] parameters = new string[]{chNo.ToString(CultureInfo.CurrentCulture)};
            // AutoPan_Cgi is sent with the device's stored settings and the one-element parameter
            // array.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort, _equipment.HealthCheckResult,
                                              "AutoPan_Cgi", _equipment.Uid, parameters, _equipment.SslFlag);
        }

        #endregion

        #region オートトラック

        /// <summary>
        /// オートトラック
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void AutoTrack(int chNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoTrack()");

            ICommand command;
            // Same routing as AutoPan: direct camera first, else the device CGI.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAutoPan)command).AutoTrack(chNo);
                }
                return;
            }

            string[] parameters = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };
            // AutoTrack_Cgi takes the same single channel parameter as AutoPan_Cgi.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort, _equipment.HealthCheckResult,
                                              "AutoTrack_Cgi", _equipment.Uid, parameters, _equipment.SslFlag);
        }

        #endregion

         #region マニュアルロックオン
        /// <summary>
        /// マニュアルロックオン
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAutoPanComponent.ManualLockOn()");

            ICommand command;
            // The lock-on coordinates and resolution go only to a direct camera.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAutoPan)command).ManualLockOn(chNo, center_x, center_y, resolution);
                }
                // There is no CGI fallback, so on a channel without direct control the call has no
                // effect.
                return;
            }
        }
        #endregion

        #region プリセットシーケンス
        /// <summary>
        /// プリセットシーケンス
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">4分割プリセット番号</param>
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAutoPanComponent.PresetSequence()");

            ICommand command;
            // As in AutoPan, fourPtzNo reaches only a direct camera.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAutoPan)command).PresetSequence(chNo, fourPtzNo);
                }
                return;
            }

            string[] parameters = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };
            // PresetSeq_Cgi starts the preset sequence on the given channel.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort, _equipment.HealthCheckResult,
                                              "PresetSeq_Cgi", _equipment.Uid, parameters, _equipment.SslFlag);
        }
        #endregion

        #region オートソート
        /// <summary>
        /// オートソート
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void AutoSort(int chNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoSort()");

            ICommand command;
            // The direct camera gets the call through the shared ICameraAutoPan command.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAutoPan)command).AutoSort(chNo);
                }
                return;
            }

            string[] parameters = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };
            // AutoSort_Cgi is sent with the channel number as its only parameter.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort, _equipment.HealthCheckResult,
                                              "AutoSort_Cgi", _equipment.Uid, parameters, _equipment.SslFlag);
        }
        #endregion

        #region パトロール
        /// <summary>
        /// パトロール
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Patrol(int chNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAutoPanComponent.Patrol()");

            ICommand command;
            // Same direct-first routing as the other operations.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAutoPan)command).Patrol(chNo);
                }
                return;
            }

            string[] parameters = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };
            // Patrol_Cgi carries no patrol number; choosing a patrol route needs PatrolExtend and
            // a direct camera.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort, _equipment.HealthCheckResult,
                                              "Patrol_Cgi", _equipment.Uid, parameters, _equipment.SslFlag);
        }
        #endregion

        #region パトロール拡張
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAutoPanComponent.PatrolExtend()");

            ICommand command;
            // patrolNo is forwarded only to a direct camera.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAutoPan)command).PatrolExtend(chNo,patrolNo);
                }
                // With no CGI fallback, a channel that is not directly controlled ignores this
                // call.
                return;
            }

        }
        #endregion

        #region オートパン,オートトラック,オートソート終了
        /// <summary>
        /// オートパン,オートトラック,オートソート終了
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">4分割プリセット番号</param>
        public virtual void End(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAutoPanComponent.End()");

            ICommand command;
            // Ending is routed the same way as starting, so a motion started on a direct camera is
            // also stopped there.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAutoPan)command).End(chNo, fourPtzNo);
                }
                return;
            }

            string[] parameters = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };
            // AutoPan_End_Cgi is the single end request for auto pan, auto track and auto sort.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort, _equipment.HealthCheckResult,
                                              "AutoPan_End_Cgi", _equipment.Uid, parameters, _equipment.SslFlag);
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

            // Scans in list order and stops at the first entry matching both the channel and
            // direct control.
            foreach (CameraModel model in _cameraModels)
            {
                //対象要素の指定チャンネルを取得
                if (model.ChannelId == chNo)
                {
                    // GetTarget 2 marks direct control. A channel match with another value keeps
                    // the scan going, so a later entry for the same channel may still match.
                    if (model.GetTarget == 2)
                    { //直接制御
                        // The CameraId of the matched entry identifies the camera's registered
                        // command under COMMAND_NAME.
                        CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                        command = commandInfo.Command;
                        ret = true;
                        break;
                    }
                }
            }
            // False means no direct camera was found, so the caller uses its CGI path (or does
            // nothing, for lock-on and extended patrol).
            return ret;
        }


        #endregion

    }
}
