/*
 * Moves a camera to a stored preset for a channel on an ND400 device. The constructor loads the
 * camera models for this equipment once. PresetSet hands a channel with a direct camera to that
 * camera's CameraSet command and skips a channel in four-stream mode. For any other channel it
 * logs on to the recorder, posts Preset_Set_Cgi, and logs off only when the logon result was
 * Success.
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
    /// ICameraPresetSetインターフェースのND400用クラス
    /// </summary>
    public class CameraPresetSetComponent : ICameraPresetSet, ICommand
    {
        /// <summary>ND400機器情報</summary>
        private Nd400Component _equipment;

        /// <summary>コマンド名</summary>
        private const string COMMAND_NAME = "CameraSet";

        /// <summary>カメライベントリスト</summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraPresetSetComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPresetSetComponent.CameraPresetSetComponent()");
            // The cast needs an Nd400Component and throws InvalidCastException for any other
            // IEquipment.
            _equipment = (Nd400Component)equipment;

            // The camera list is read only here, so later checks use the models loaded at
            // construction.
            ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        /// <summary>
        /// プリセット表示を要求します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPresetSetComponent.PresetSet()");

            // 現在のチャンネル番号にはダイレクトカメラが割り当てられているか
            ICommand directCamera;

            // A direct camera ends the method here even when its command is null, so no recorder
            // logon or post happens for that channel.
            if (true == this.CheckDirectCamera(chNo, out directCamera))
            {
                if (null != directCamera)
                {
                    ((ICameraPresetSet)directCamera).PresetSet(chNo, presetNo, fourPtzNo);
                }
                return;
            }

            // 現在のチャンネル番号は4画面分割モードの製品か
            if (true == this.CheckFourStreamMode(chNo))
            {
                // 4画面分割モードの製品は録画装置本体での対象外とする
                return;
            }

            // カメラ制御に渡すパラメータ数を設定
            string[] args = new string[2];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            args[1] = presetNo.ToString(CultureInfo.CurrentCulture);

            // Areas 1 to 4 are appended to the preset value: presetNo 5 with fourPtzNo 4 sends
            // "5&AREA=4". Any other fourPtzNo sends the preset number alone.
            if (fourPtzNo >= 1 && fourPtzNo <= 4)
            {
                //機種依存部分
                args[1] += "&AREA=" + fourPtzNo.ToString();         //エリア番号
            }

            // The logon comes after the channel checks, so delegated or skipped channels never
            // open a recorder session.
            LogOnResult result = _equipment.RecorderLogOn(LogOnCondition.Multi);

            // Both Success and Logon allow the post, and any other result skips it without a
            // report to the caller.
            if (result == LogOnResult.Success || result == LogOnResult.Logon)
            {
                #region 認証成功であれば以下実行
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
                                                  "Preset_Set_Cgi",
                                                  _equipment.Uid,
                                                  args,
                                                  _equipment.SslFlag,
                                                  _equipment.Authentication,
                                                  out error);

                // Logging off follows only a Success result. With Logon, the session is left as it
                // was before the call.
                if (result == LogOnResult.Success)
                {
                    _equipment.RecorderLogOff(NetworkErrorStatus.STATUS_NO_ERR);
                }
                #endregion
            }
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
                        // The lookup uses the same COMMAND_NAME, CameraSet, for the direct
                        // camera's id. PresetSet then casts that command to ICameraPresetSet.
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
