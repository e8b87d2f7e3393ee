/*
 * Forwards an auto back-focus request for a channel to the command registered for that channel's
 * directly controlled camera. The constructor loads this VI equipment's camera list once.
 * CameraAutoBackFocus then uses CheckDirectCamera to find the matching camera and its command. If
 * the channel has no direct camera, or no command is registered for it, the call does nothing.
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
    /// CameraAutoBackFocusComponent のクラスです。カメラ のコンポーネントです。
    /// </summary>
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
    {
        #region メンバー変数
        VIComponent _equipment;            //VI
        private const string COMMAND_NAME = "CameraAutoBackFocus";
        /// <summary>
        /// Filled once in the constructor and only read afterwards, so this instance does not see
        /// later changes to the camera list.
        /// </summary>
        Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">カメラ</param>
        public CameraAutoBackFocusComponent(IEquipment equipment)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast throws InvalidCastException for equipment that is not a VIComponent, so the
            // camera list is never loaded in that case.
            _equipment = (VIComponent)equipment;
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }
        #endregion

        #region ＡＦ補正起動
        /// <summary>
        /// ＡＦ補正起動
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void CameraAutoBackFocus(Int32 chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAutoBackFocusComponent.AutoBackFocus()");
            ICommand command;

            // A false result means the channel has no direct camera, and the method ends without
            // any action.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraAutoBackFocus)command).CameraAutoBackFocus(chNo);
                }
                return;
            }
        }

        /// <summary>
        /// Stops at the first camera model whose ChannelId equals chNo and whose GetTarget is 2. It
        /// then asks EquipmentManager for the COMMAND_NAME command registered under that model's
        /// CameraId. For chNo 3 with models {Ch3, target 1} then {Ch3, target 2}, the first is
        /// skipped and the second is used. Returns false with command null when nothing matches or
        /// the list is empty. Returns true with a possibly null command on a match.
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
        #endregion

    }
}
