/*
 * Two private helpers of the live monitor form: one asks for the camera status of the equipment
 * selected in the image area, the other looks up an equipment model by ID. The status query result
 * either goes to GetCameraStatus along with the caller's audio values or causes the audio icon to
 * be hidden. The equipment lookup returns a model only after both the permission-controlled info
 * query and the ASDB lookup succeed, and returns null otherwise.
 */
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : System.Windows.Forms.Form
    {
        //---------- 2017 PJ#2-7排他連携対応_Mod_EQ側とステートレスな通信をする場合、他macのタイムアウトの発生確認する ---------- START
        private void QueryCommandGetIndependentCameraStatus(bool audioLivePlay, int soundState, int volume, int volume2317)
        {
            QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
            queryCommandParameter.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;
            // The parameter carries only the equipment ID of the currently selected area.
            CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, queryCommandParameter);
            // Any status other than SUCCESS hides the audio icon instead.
            if (commandInfo.CommandStatus == CommandStatus.SUCCESS)
            {
                // The audio arguments are passed through unchanged.
                GetCameraStatus(commandInfo, audioLivePlay, soundState, volume, volume2317);
            }
            else
            {
                // 音声なし
                NonDisplayAudioIcon();
            }

            queryCommandParameter = null;
            commandInfo = null;
        }
        //---------- 2017 PJ#2-7排他連携対応_Mod_EQ側とステートレスな通信をする場合、他macのタイムアウトの発生確認する ---------- END

        private EquipmentModel getEquipmentModelInfo(
            int equipmentID)
        {

            // -------------------------------------
            // EquipmentInfo を取得する
            // -------------------------------------
            CommandInfo commandInfo;
            // This query only acts as a gate, because its returned info is not read here.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            //---------2018 PJ#20-2 ソース見直し対応_Mod_上記if文にnullチェックを追加する ---------- START
            if (null != commandInfo && commandInfo.CommandStatus == CommandStatus.SUCCESS)
            //---------2018 PJ#20-2 ソース見直し対応_Mod ---------- END
            {
                // The ASDB call fills this through ref.
                EquipmentModel equipmentModel = null;
                //---------2018 PJ#5-2 ACS対応_Mod ---------- START
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(
                //---------2018 PJ#5 ACS対応_Mod ---------- END
                    equipmentID,
                    ref equipmentModel) == Retcd.OK)
                {
                    return equipmentModel;
                }
            }

            // This is reached when commandInfo is null, is not SUCCESS, or the ASDB lookup does
            // not return Retcd.OK.
            return(null);
        }
    }
}
