/*
 * Forwards a super-dynamic request for a channel of an ASR500 unit to the camera directly attached
 * to it. The constructor loads the unit's camera list once. Each call scans that list for a camera
 * on the channel with GetTarget 2, looks up that camera's CameraSuperDynamic command and passes
 * the channel and action through unchanged. A channel with no such camera, or one whose command
 * lookup yields null, gets no action.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// スーパーダイナミック
    /// </summary>
    public class CameraSuperDynamicComponent : ICameraSuperDynamic, ICommand
    {
        /// <summary>
        /// 機器
        /// </summary>
        private Asr500Component _equipment;

        /// <summary>
        /// コマンド名
        /// </summary>
        private const string COMMAND_NAME = "CameraSuperDynamic";

        /// <summary>
        /// カメラデータのコレクション
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        public CameraSuperDynamicComponent(IEquipment equipment)
        {
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
            // The cast throws InvalidCastException for any equipment that is not an
            // Asr500Component.
            _equipment = (Asr500Component)equipment;
            // The list is read once here, so cameras are matched as they stood when the component
            // was created.
            ASDBRemoteObjectWrapper.GetCameraList(((Common.IndependEquipment)_equipment).EquipmentId, ref _cameraModels);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ASR500のスーパーダイナミック制御を実行する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="action">action</param>
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CameraSuperDynamicComponent.CameraSuperDynamic()");
            ICommand command;
            // Both results matter: a true result with a null command still returns without
            // forwarding anything.
            if (this.CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraSuperDynamic)command).CameraSuperDynamic(chNo, action);
                }

                return;
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 直結カメラかチェックする
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="command">取得したコマンド</param>
        /// <returns>direct camera</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool directCamera = false;
            command = null;

            foreach (CameraModel camera in this._cameraModels)
            {
                // Only a camera whose ChannelId equals chNo and whose GetTarget is 2 counts as
                // direct, and the loop stops at the first such camera.
                if (camera.ChannelId == chNo && camera.GetTarget == 2)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
                    // CommandStatus is not checked here, so the caller's null test is the only
                    // guard before the cast to ICameraSuperDynamic.
                    command = commandInfo.Command;
                    directCamera = true;
                    break;
                }
            }

            return directCamera;
        }

        #endregion
    }
}
