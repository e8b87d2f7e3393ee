/*
 * Switches a numbered auxiliary output on or off for a channel by forwarding to the command
 * registered for that channel's direct camera. The constructor reads the equipment's camera list
 * once. On and Off each call CheckDirectCamera and cast the returned command to ICameraAux before
 * forwarding. When the channel has no direct camera, or that camera has no command, both methods
 * return without doing anything.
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
    /// CameraAuxComponent のクラスです。カメラ のコンポーネントです。
    /// </summary>
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        #region メンバー変数
        VIComponent _equipment;            //VI
        private const string COMMAND_NAME = "CameraAux";
        /// <summary>
        /// Loaded once in the constructor. On and Off search this same list, so both always resolve
        /// a channel to the same camera.
        /// </summary>
        Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">カメラ</param>
        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAuxComponent.CameraAuxComponent()");
            // A non-VIComponent argument makes this cast throw before the camera list is
            // requested.
            _equipment = (VIComponent)equipment;
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }
        #endregion

        #region 補助オン
        /// <summary>
        /// 補助オン
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="auxNo">補助番号</param>
        public virtual void On(Int32 chNo, Int32 auxNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAuxComponent.On()");
            ICommand command;

            // When this returns false, the request is dropped without an error being raised to the
            // caller.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraAux)command).On(chNo, auxNo);
                }
                return;
            }
        }
        #endregion

        #region 補助オフ
        /// <summary>
        /// 補助オフ
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="auxNo">補助番号</param>
        public virtual void Off(Int32 chNo, Int32 auxNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAuxComponent.Off()");
            ICommand command;

            // Uses the same lookup as On, so Off reaches the same command that switched the output
            // on.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraAux)command).Off(chNo, auxNo);
                }
                return;
            }
        }
        #endregion


        /// <summary>
        /// Matches a camera model on ChannelId equal to chNo and GetTarget equal to 2, and stops at
        /// the first match. It looks up the COMMAND_NAME command for that CameraId through
        /// EquipmentManager. For chNo 1 with models {Ch2, target 2} then {Ch1, target 2}, the
        /// second is chosen. Returns false and a null command when no model qualifies.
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
