/*
 * Registers a camera preset for a channel on an ND400 device. The constructor loads the camera
 * models for this equipment once, and PresetEntry consults them. A channel with a direct camera is
 * handed to that camera's CameraEntry command, and a channel in four-stream mode gets null. Any
 * other channel gets a Preset_Entry_Cgi post through ControlCgiSender. The result is a
 * PresetEntryInfoCommon with Result Ok when the post reports no error, and null otherwise.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// ICameraPresetEntryインターフェースのND400用クラス
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        /// <summary>ND400機器情報</summary>
        private Nd400Component _equipment;

        /// <summary>コマンド名</summary>
        private const string COMMAND_NAME = "CameraEntry";

        /// <summary>カメライベントリスト</summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast needs an Nd400Component and throws InvalidCastException for any other
            // IEquipment.
            _equipment = (Nd400Component)equipment;

            // The camera list is read only here, so both channel checks decide from the models
            // loaded at construction.
            ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        /// <summary>
        /// プリセットを登録させます。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="fourPtzNo"></param>
        /// <param name="presetName">プリセット名</param>
        /// <returns>登録結果 (PresetEntryInfoCommon)</returns>
        public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPresetEntryComponent.PresetEntry()");

            // 現在のチャンネル番号にはダイレクトカメラが割り当てられているか
            ICommand directCamera;

            // The direct-camera check runs before the four-stream check, so a channel with a
            // direct camera is delegated whatever its four-stream setting.
            if (true == this.CheckDirectCamera(chNo, out directCamera))
            {
                if (null != directCamera)
                {
                    // The delegate's result is cast to PresetEntryInfoCommon, so the direct camera
                    // must return that type or null.
                    return (PresetEntryInfoCommon)((ICameraPresetEntry)directCamera).PresetEntry(chNo, presetNo, fourPtzNo, presetName);
                }
                else
                {
                    // A direct camera was found but no command came back for it, so nothing is
                    // posted and the caller gets null.
                    return null;
                }
            }

            // 現在のチャンネル番号は4画面分割モードの製品か
            if (true == this.CheckFourStreamMode(chNo))
            {
                // 4画面分割モードの製品は録画装置本体での対象外とする
                return null;
            }

            // カメラ制御に渡すパラメータ数を設定
            string[] args = new string[2];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            args[1] = presetNo.ToString(CultureInfo.CurrentCulture);

            // Areas 1 to 4 are appended to the preset value: presetNo 3 with fourPtzNo 2 sends
            // "3&AREA=2" as the second argument. Any other fourPtzNo, such as 0, sends the preset
            // number alone.
            if (fourPtzNo >= 1 && fourPtzNo <= 4)
            {
                //機種依存部分
                args[1] += "&AREA=" + fourPtzNo.ToString();         //エリア番号
            }

            // 機器へのパラメータ送信
            int error = 0;
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Preset_Entry_Cgi",
                                              _equipment.Uid,
                                              args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out error);

            // A nonzero error value gives null, the same as an unresolved direct camera.
            if (0 != error)
            {
                return null;
            }

            // The result is set to Ok only when the post reported no error.
            PresetEntryInfoCommon info = new PresetEntryInfoCommon();
            info.Result = PresetEntryResult.Ok;

            return info;
        }

        /// <summary>
        /// 現在のチャンネル番号にはダイレクトカメラが割り当てられているかを判定します.
        /// ダイレクトカメラが割りあてられている場合は,ダイレクトカメラのコマンドを返します.
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">ダイレクトカメラのコマンド</param>
        /// <returns>判定結果</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool result = false;
            command = null;
            // The first model on the channel whose GetTarget is DIRECT wins. Models on that
            // channel with other targets are skipped, and the search goes on.
            foreach (CameraModel cameraModel in _cameraModels)
            {
                if (cameraModel.ChannelId == chNo)
                {
                    if (((int)CameraGetTypeList.DIRECT) == cameraModel.GetTarget)
                    {
                        // The lookup uses the same COMMAND_NAME, CameraEntry, for the direct
                        // camera's id. PresetEntry then casts that command to ICameraPresetEntry.
                        CommandInfo cl = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME);
                        command = cl.Command;
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 現在のチャンネル番号は4画面分割モードの製品かを判定します.
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <returns>判定結果</returns>
        private bool CheckFourStreamMode(int chNo)
        {
            bool result = false;
            // Only the first model found for the channel decides, whether it is in four-stream
            // mode or not. A channel with no model gives false.
            foreach (CameraModel cameraModel in _cameraModels)
            {
                if (cameraModel.ChannelId == chNo)
                {
                    if (((int)CameraFourStreamModel.TRUE) == cameraModel.FourStreamMode)
                    {
                        result = true;
                        break;
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }
    }
}
