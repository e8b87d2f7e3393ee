/*
 * Deletes a camera preset on a VI equipment by sending the request through the same equipment's
 * CameraPanTilt command. The constructor loads the equipment's camera list once from ASDB.
 * PresetDelete checks that list first: for a channel whose camera entry has GetTarget equal to 2
 * it returns null and sends nothing. Otherwise it looks up the pan-tilt command and issues the
 * delete.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// カメラのプリセット削除コンポーネント
    /// </summary>
    public class CameraPresetDeleteComponent : ICameraPresetDelete, ICommand
    {
        #region メンバ
        /// <summary>
        /// パン・チルトコンポーネントの参照
        /// </summary>
        private VIComponent _equipment;               //情報
        private const string COMMAND_NAME = "CameraDelete";
        /// <summary>
        /// Filled only in the constructor, by GetCameraList through ref, so this instance keeps the
        /// camera list as it was at construction.
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        private const String COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";

        #endregion

        #region コンストラクタ
        public CameraPresetDeleteComponent(IEquipment equipment)
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "CameraPresetDeleteComponent.CameraPresetDeleteComponent()");
            // パラメータのカメラコンポーネントの参照をメンバへ設定
            _equipment = (VIComponent)equipment;
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(((IndependEquipment)_equipment).EquipmentId, ref _cameraModels);
        }
        #endregion
        #region メソッド

        /// <summary>
        /// プリセット情報
        /// </summary>
        /// <param name="chNo">ch</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <returns></returns>
        public virtual object PresetDelete(int chNo, int presetNo)
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "CameraPresetDeleteComponent.PresetDelete()");

            ICommand commandManager;
            // A matching channel ends the call with null instead of a PresetEntryInfoCommon, so
            // callers must handle a null result as well as the OK object below.
            if (CheckDirectCamera(chNo, out commandManager) == true)
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG, "プリセット削除のカメラ直接");
                return null;
            }

            // カメラパン・チルト要求
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(((IndependEquipment)_equipment).EquipmentId, COMMANDNAME_CAMERAPANTILT, null);

            // If the command lookup is not OK, no delete request is sent, but the method still
            // returns the OK result below. Both int arguments are cast to uint, so in the default
            // unchecked context a negative value wraps, e.g. -1 becomes 4294967295.
            if (commandInfo.CommandStatus == CommandStatus.OK)
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG, "プリセット削除コマンド情報取得OK（ASR500PresetDelRequest）");
                ((ICameraPanTilt)commandInfo.Command).ASR500PresetDelRequest((uint)chNo, (uint)presetNo);
            }

            // 完了直後は具象プロパティが未更新のためOK情報を返却する
            return new PresetEntryInfoCommon()
            {
                Result = PresetEntryResult.OK
            };
        }

        /// <summary>
        /// カメラの直接監視をチェックの可否を判定
        /// </summary>
        /// <param name="chNo">ch</param>
        /// <param name="command">カメラパン・チルト</param>
        /// <returns>true:カメラの直接監視有効/false:無効</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool isValid = false;
            command = null;

            // Scans in list order and stops at the first camera with the given ChannelId and a
            // GetTarget of 2. An empty list or no match gives false.
            foreach (var camera in _cameraModels)
            {
                if (camera.ChannelId == chNo
                     && camera.GetTarget == 2)
                {
                    isValid = true;
                    break;
                }
            }
            return isValid;
        }
        #endregion
    }
}
