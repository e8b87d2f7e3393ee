/*
 * Applies camera compensation (an action and a level string) to a channel of an Nd300 device, but
 * only through a separately registered camera command. The camera list is loaded once in the
 * constructor; CameraCompensation looks up the channel there and forwards the call when the camera
 * is marked for direct control, otherwise it sends nothing.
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
    public class CameraCompensationComponent : ICameraCompensation, ICommand
    {

        #region メンバ変数

        /// <summary>
        /// Supplies the EquipmentId that selects the camera list.
        /// </summary>
        private Nd300Component _equipment;

        #endregion

        #region コンストラクタ

        public CameraCompensationComponent(IEquipment equipment)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraCompensationComponent.CameraCompensationComponent()");
            //チャンネル指定の機器コマンドから機器情報を取得
            _equipment = (Nd300Component)equipment;
            // The list is read only at construction.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(
                            _equipment.EquipmentId,
                            ref _cameraModels);
        }

        #endregion

        #region カメラ補正

        /// <summary>
        /// Exists before the constructor body runs, so it can be passed by ref to GetCameraList.
        /// </summary>
        Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        private const string COMMAND_NAME = "CameraCompensation";

        

        /// <summary>
        /// カメラ補正
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="action">アクション</param>
        /// <param name="compensationValue">レベル</param>
        public virtual void CameraCompensation(int chNo, int action, string compensationValue)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraSuperDynamicComponent.CameraCompensation()");

            ICommand command;
            // action and compensationValue are passed unchanged to the direct camera.
            if (CheckDirectCamera(chNo, out command))
            {
                //直接ビデオカメラを制御するコンポーネントが存在すれば、それを制御する
                if (command != null)
                {
                    ((ICameraCompensation)command).CameraCompensation(chNo, action, compensationValue);
                }
                // This operation has no CGI path, so on a channel without direct control the call
                // has no effect.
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
                    // GetTarget 2 marks direct control. The scan continues past matching channels
                    // with other values and stops at the first direct one.
                    if (model.GetTarget == 2)
                    { //直接制御
                        // Looks up the camera's own CameraCompensation command, which the caller
                        // casts to ICameraCompensation.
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
