/*
 * Handles preset registration for one Nd300 unit, either by handing the call to a camera's own
 * command or by posting a CGI to the unit. The constructor loads the unit's camera list once. Each
 * PresetEntry call scans that cached list through CheckDirectCamera to pick a route. A matching
 * camera sends the call to the "CameraEntry" command registered for that camera. Any other channel
 * gets a Preset_Entry_Cgi post carrying the channel and preset numbers.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;

#region namespace省略Ｕｓｉｎｇ

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd300;

#endregion namespace省略Ｕｓｉｎｇ

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// Class CameraPresetEntryComponent.
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        //--------------------------------------------------------------------------------------------
        // private変数
        //--------------------------------------------------------------------------------------------
        // EquipmentのInstanceは、複数発生するためstaticでは持たない
        private Nd300Component _equipment;

        /// <summary>The command name</summary>
        private const string COMMAND_NAME = "CameraEntry";

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraPresetEntryComponent" /> class.
        /// </summary>
        /// <param name="equipment">The equipment.</param>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            _cameraModels = new Collection<CameraModel>();
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // EquipmentのInstanceは、複数発生するためstaticでは持たない
            // Equipmentを取得してみる
            _equipment = (Nd300Component)equipment;
            // Relies on _equipment being assigned first, since the query uses its EquipmentId; the
            // list is read only here, so cameras added later are not seen by this instance.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        #region ICameraPresetEntry メンバ

        // カメラ直接通信フラグ、カメラモデル情報
        private Collection<CameraModel> _cameraModels;

        /// <summary>
        /// Presets the entry.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="presetNo">The preset no.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        /// <param name="presetName">Name of the preset.</param>
        /// <returns>Object.</returns>
        public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPresetEntryComponent.PresetEntry()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                // A matching camera with no registered command still counts as direct, so the
                // caller gets null and no CGI is sent.
                if (command != null)
                {
                    // Whatever the camera's command returns is cast to PresetEntryInfoCommon, so a
                    // non-null result of another type would throw InvalidCastException here.
                    return (PresetEntryInfoCommon)((ICameraPresetEntry)command)
                        .PresetEntry(chNo, presetNo, fourPtzNo, presetName);
                }
                // カメラ操作の処理に戻る
                return null;
            }

            // Only the channel and preset numbers reach the unit; fourPtzNo and presetName are not
            // sent. For example, chNo 3 and presetNo 12 give the arguments "3" and "12", formatted
            // with the current culture.
            var args = new[]
                           {chNo.ToString(CultureInfo.CurrentCulture), presetNo.ToString(CultureInfo.CurrentCulture)
                           };

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, 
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
                _equipment.SslFlag);

            /*
             * [1] ＣＧＩに未対応であり、失敗した場合でも通常ケースと同等の振る舞いを見せなければならないので、
             *     その旨を示す暫定的に成功と見せかける戻り値を返却する。
             */
            return new PresetEntryInfoCommon {Result = PresetEntryResult.OK};
        }

        #endregion ICameraPresetEntry メンバ

        #region ローカルメソッド

        /// <summary>
        /// カメラ直接通信フラグの確認。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">カメラのコマンド。</param>
        /// <returns>カメラ直接操作フラグ。</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool isCameraDirectCtl = false;
            command = null;
            // CheckCameraModelの設定
            foreach (CameraModel model in _cameraModels)
            {
                // The first camera on the requested channel whose GetTarget is 2 wins; because of
                // the break, later entries for the same channel are never checked.
                if ((model.ChannelId == chNo) &&
                    (model.GetTarget == 2))
                {
                    // Looks the command up by the camera's own id rather than the unit's, under
                    // the "CameraEntry" name.
                    CommandInfo info = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                    command = info.Command;
                    isCameraDirectCtl = true;
                    break;
                }
            }

            // フラグの有無を返す。
            return isCameraDirectCtl;
        }

        #endregion ローカルメソッド
    }
}
