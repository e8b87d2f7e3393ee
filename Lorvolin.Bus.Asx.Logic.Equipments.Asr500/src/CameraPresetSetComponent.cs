/*
 * Handles a preset-set request for one channel of an ASR500 unit. The constructor loads the unit's
 * camera list once, using the equipment id. Each request first scans that list for a camera on the
 * channel whose GetTarget is 2. If one exists, the call goes to that camera's own CameraSet
 * command. Any other channel goes through the unit's CameraPanTilt command, which receives the
 * channel and preset numbers as unsigned values, and preset 0 ends the request without sending
 * anything.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// プリセットセット
    /// </summary>
    public class CameraPresetSetComponent : ICameraPresetSet, ICommand
    {

        #region フィールド

        /// <summary>
        /// 機器
        /// </summary>
        private Asr500Component _equipment;

        /// <summary>
        /// コマンド名
        /// </summary>
        private const string COMMAND_NAME = "CameraSet";

        /// <summary>
        /// カメラのパンチルトコントロールのコマンド名
        /// </summary>
        private const string COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";

        #endregion

        #region プロパティ

        /// <summary>
        /// カメラデータのコレクション
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        public CameraPresetSetComponent(IEquipment equipment)
        {
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CameraPresetSetComponent.CameraPresetSetComponent()");
            // The cast throws InvalidCastException when the equipment passed in is not an
            // Asr500Component, so this component can only be built for that unit.
            _equipment = (Asr500Component)equipment;
            // The camera list is filled only here, so CheckDirectCamera sees the cameras as they
            // were when the component was created.
            ASDBRemoteObjectWrapper.GetCameraList(((Common.IndependEquipment)_equipment).EquipmentId, ref _cameraModels);
        }
        #endregion


        #region メソッド

        /// <summary>
        /// ASR500のプリセットセットを実行する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="fourPtzNo">4PTZ番号</param>
        public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
        {
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CameraPresetSetComponent.PresetSet()");
            ICommand command = null;
            // A matched direct camera ends the request here even when its command lookup gave
            // null, so such a channel never falls through to the pan-tilt path below.
            if (this.CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPresetSet)command).PresetSet(chNo, presetNo, fourPtzNo);
                }

                return;
            }

            // Preset 0 stops the request before the pan-tilt lookup, so nothing is sent for it.
            if (presetNo == 0)
            {
                return;
            }

            string[] parameter = new string[2] {chNo.ToString(CultureInfo.CurrentCulture), presetNo.ToString(CultureInfo.CurrentCulture) };
            // 4PTZ番号を指定の時はパラメータを追加する
            if (1 <= fourPtzNo && fourPtzNo <= 4)
            {
                // For example, fourPtzNo 3 with presetNo 5 makes the second entry "5&AREA=3"; a
                // value outside 1 to 4 leaves it as "5".
                parameter[1] += "&AREA=" + fourPtzNo.ToString();
            }

            // カメラパンチルトを取得する
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._equipment.EquipmentId, COMMANDNAME_CAMERAPANTILT, null);
            // When CameraPanTilt is not Available, the request is dropped without a log entry or
            // an error.
            if(commandInfo.CommandStatus == CommandStatus.Available)
            {
                ((ICameraPanTilt)commandInfo.Command).ASR500PresetSetRequest((UInt32)chNo, (UInt32)presetNo);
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

            // The first camera that matches wins, and later cameras on the same channel are not
            // examined.
            foreach (CameraModel camera in this._cameraModels)
            {
                if (camera.ChannelId == chNo && camera.GetTarget == 2)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
                    // The command is taken without checking CommandStatus, unlike the pan-tilt
                    // path in PresetSet, so callers guard only against null.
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
