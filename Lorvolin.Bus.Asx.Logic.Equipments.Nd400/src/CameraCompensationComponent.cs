/*
 * Applies a camera compensation setting for a channel by forwarding it to a camera's own
 * CameraCompensation command. The constructor loads the equipment's camera list once.
 * CameraCompensation asks CheckDirectCamera whether a camera with GetTarget 2 owns the channel.
 * Only then, and only if a command is registered, are chNo, action and compensationValue passed on
 * unchanged. No equipment CGI is posted, so a channel without such a camera gets no action.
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
    public class CameraCompensationComponent : ICameraCompensation, ICommand
    {
        #region フィールド

        /// <summary>
        /// 機器コンポーネントの参照
        /// </summary>
        private Nd400Component _equipment;
        private const string COMMAND_NAME = "CameraCompensation";
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// Casting to Nd400Component throws InvalidCastException for other equipment types; here
        /// the cast result is used only for its EquipmentId.
        /// </summary>
        public CameraCompensationComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraCompensationComponent.CameraCompensationComponent()");

            this._equipment = (Nd400Component)equipment;

            ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }
        #endregion

        #region ICameraCompensation メンバー
        public virtual void CameraCompensation(int chNo, int action, string compensationValue)
        {
            APLog.Print("Nd400", APLog.LogLevel.Verbose,
                "CameraSuperDynamicComponent.CameraCompensation()");

            ICommand command;
            // Both the not-direct case and a null command end the call without any effect or
            // error.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    var cameraCompensation = (ICameraCompensation)command;
                    // Throws InvalidCastException if the component registered as
                    // CameraCompensation does not implement ICameraCompensation.
                    cameraCompensation.CameraCompensation(chNo, action, compensationValue);
                }
                return;
            }
        }
        #endregion

        #region private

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
                // Returns on the first camera matching both chNo and GetTarget 2, even if
                // QueryCommand yields no command.
                if (camera.ChannelId == chNo && camera.GetTarget == 2)
                {
                    var commandInfo = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    direct = true;
                    break;
                }
            }

            return direct;
        }
        #endregion
    }
}
