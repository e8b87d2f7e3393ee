/*
 * Passes an image-adjustment request (action number and an XML value string) for a channel to the
 * command registered for that channel's direct camera. The constructor loads the camera list once.
 * CameraCompensation uses CheckDirectCamera to pick the camera, then forwards through an
 * ICameraCompensation cast. Channels without a direct camera, or whose camera has no registered
 * command, get no action.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// CameraCompensationComponent のクラスです。カメラ のコンポーネントです。
    /// </summary>
    public class CameraCompensationComponent : ICameraCompensation, ICommand
    {
        #region メンバー変数
        VIComponent _equipment;            //VI
        private const string COMMAND_NAME = "CameraCompensation";
        /// <summary>
        /// Read by every call after being filled once in the constructor, so later camera list
        /// changes are not picked up.
        /// </summary>
        Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">カメラ</param>
        public CameraCompensationComponent(IEquipment equipment)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraCompensationComponent.CameraCompensationComponent()");
            _equipment = (VIComponent)equipment;
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }
        #endregion

        /// <summary>
        /// 調整
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="action">action番号(1:色局面 2:出力レベル 3:画質なやら係数)</param>
        /// <param name="compensationValue">調整値(in XML format)</param>
        public virtual void CameraCompensation(Int32 chNo, Int32 action, String compensationValue)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraSuperDynamicComponent.CameraCompensation()");
            ICommand command;

            // Returns false when no camera model on this channel has GetTarget 2, which ends the
            // call with no effect.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraCompensation)command).CameraCompensation(chNo, action, compensationValue);
                }
                return;
            }
        }


        /// <summary>
        /// Returns the first camera model matching both ChannelId == chNo and GetTarget == 2,
        /// together with the command EquipmentManager holds for that CameraId under COMMAND_NAME,
        /// which may be null. Returns false with command null if nothing matches, including when
        /// the camera list is empty.
        /// </summary>
        private bool CheckDirectCamera(Int32 chNo, out ICommand command)
        {
            const int DIRECT_CAMERA = 2;

            bool result = false;
            CommandInfo commandInfo;
            command = null;
            foreach (CameraModel cameraModel in _cameraModels)
            {
                if (cameraModel.ChannelId == chNo
                    && cameraModel.GetTarget == DIRECT_CAMERA)
                {
                    commandInfo = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    result = true;
                    break;
                }
            }
            return result;
        }

    }
}
