/*
 * Registers camera presets for an Asr500 unit. PresetEntry first asks CheckDirectCamera whether
 * the channel belongs to a camera with GetTarget 2 and, if so, forwards the call to that camera's
 * CameraEntry command. Otherwise it fetches this unit's CameraPanTilt command through
 * EquipmentManager and calls its ASR500PresetRegRequest. The result built locally reports Success
 * without reading any outcome from the device.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// Asr500固有のClass
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        #region フィールド
        /// <summary>
        /// Asr500固有クラス
        /// </summary>
        private Asr500Component _equipment;
        /// <summary>
        /// カメラ情報
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        /// <summary>
        /// コマンド名
        /// </summary>
        private const string COMMAND_NAME = "CameraEntry";
        /// <summary>
        /// 雲台コマンド
        /// </summary>
        private const string COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";
        #endregion

        #region コンストラクタ
        /// <summary>
        /// プリセット登録コンポーネントクラスのコンストラクタ
        /// </summary>
        /// <param name="equipment">機器オブジェクト</param>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPresetEntryComponent.CameraPresetEntryComponent()");

            // Asr500固有クラス情報生成
            this._equipment = (Asr500Component)equipment;

            // カメラ情報
            ASDBRemoteObjectWrapper.GetCameraList(this._equipment.EquipmentId, ref this._cameraModels);
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// プリセット登録
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="fourPtzNo">サブエリア番号</param>
        /// <param name="presetName">プリセット名称</param>
        /// <returns>プリセット登録の結果</returns>
        public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
        {
            // 処理開始ログ
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "CameraPresetEntryComponent.PresetEntry()");

            ICommand cameraPresetEntryComponent;
            // A matched camera whose command is null yields null instead of a result object.
            if (this.CheckDirectCamera(chNo, out cameraPresetEntryComponent))
            {
                //天候耐久カメラ
                if (cameraPresetEntryComponent != null)
                {
                    // The forwarded result is cast to PresetEntryInfoCommon, so a result of any
                    // other type throws InvalidCastException here.
                    return (PresetEntryInfoCommon)((ICameraPresetEntry)cameraPresetEntryComponent).PresetEntry(chNo, presetNo, fourPtzNo, presetName);
                }
                return null;
            }

            //機器情報取得
            CommandInfo pantiltcamera = EquipmentManager.Instance.QueryCommand(this._equipment.EquipmentId, COMMANDNAME_CAMERAPANTILT, null);

            // If the CameraPanTilt lookup does not report Success, no preset request is sent. The
            // object returned below is the same in either case.
            if (pantiltcamera.CommandStatus == CommandStatus.Success)
            {
                //プリセット登録要求を呼ぶ
                ((ICameraPanTilt)pantiltcamera.Command).ASR500PresetRegRequest((uint)chNo, presetNo, presetName);
            }
            //ここでは、Dllへの引数返却で、登録できたかはわからない・・・・・
            PresetEntryInfoCommon retPresetEntryInfoCommon = new PresetEntryInfoCommon();
            retPresetEntryInfoCommon.Result = PresetEntryResult.Success;

            return retPresetEntryInfoCommon;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// ダイレクトカメラが存在するかどうか
        /// </summary>
        /// <param name="chNo">カメラチャンネル番号</param>
        /// <param name="command">ダイレクトカメラのコマンド</param>
        /// <returns>存在するかどうか</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool retFlag = false;
            command = null;
            
            // Same scan as the pan-tilt component, but it looks up the CameraEntry command on the
            // matched camera's id. The first match wins.
            foreach (CameraModel model in this._cameraModels)
            {
                if (model.ChannelId == chNo && model.GetTarget == 2) // 天候耐久カメラ
                {
                    //機器情報取得
                    CommandInfo camera = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                    command = camera.Command;
                    retFlag = true;
                    break;
                }
            }
            // True can come with a null command. PresetEntry turns that case into a null return.
            return retFlag;
        }
        #endregion
    }
}
