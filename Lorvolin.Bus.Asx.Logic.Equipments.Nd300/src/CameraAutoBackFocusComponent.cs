/*
 * Triggers auto back focus on a channel of an Nd300 device, but only by handing the call on to a
 * separately registered camera command. The constructor loads the device's camera list from ASDB
 * once. Each call scans that list for the channel and forwards only when the camera is marked for
 * direct control; otherwise nothing is sent.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
    {
        #region メンバ変数

        /// <summary>
        /// The device this component serves; its EquipmentId selects which camera list is loaded.
        /// </summary>
        private Nd300Component _equipment;

        #endregion

        #region コンストラクタ

        public CameraAutoBackFocusComponent(IEquipment equipment)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            //チャンネル指定の機器コマンドから機器情報を取得
            _equipment = (Nd300Component)equipment;
            // The camera list is read only here, so later changes in ASDB are not seen by this
            // instance.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(
                            _equipment.EquipmentId,
                            ref _cameraModels);
        }

        #endregion

        #region オートバックフォーカス

        /// <summary>
        /// The field initializer runs before the constructor body, so GetCameraList receives an
        /// existing empty collection by ref; lookups scan whatever it holds afterwards.
        /// </summary>
        Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        private const string COMMAND_NAME = "CameraAutoBackFocus";

        /// <summary>
        /// オートバックフォーカス
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void CameraAutoBackFocus(int chNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraAutoBackFocusComponent.AutoBackFocus()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraAutoBackFocus)command).CameraAutoBackFocus(chNo);
                }
                // Returns whether or not a command was found: this operation has no CGI path, so a
                // channel without direct control is ignored.
                return;
            }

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

            foreach (CameraModel model in _cameraModels)
            {
                //対象要素の指定チャンネルを取得
                if (model.ChannelId == chNo)
                {
                    // GetTarget 2 marks direct control. A channel match with another value does
                    // not stop the scan, so a later entry for the same channel can still match.
                    if (model.GetTarget == 2)
                    { //直接制御
                        // Looks up the camera's own CameraAutoBackFocus command, which the caller
                        // casts to ICameraAutoBackFocus.
                        CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                        command = commandInfo.Command;
                        ret = true;
                        break;
                    }
                }
            }
            // True means a direct camera was found, even if its command is null.
            return ret;
        }


        #endregion



    }
}
