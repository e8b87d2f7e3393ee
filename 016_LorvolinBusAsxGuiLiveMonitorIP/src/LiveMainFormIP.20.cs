using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Camera.CommandController;
using Lorvolin.Bus.Asx.FW.Common.ExceptionFramework.Exception;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.Gui.CommandDefinition.FMPanel.FaceMatching;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentEventArgs;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.PluginMain;
using Lorvolin.Bus.Asx.Util;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Util.Const;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.HelpTools;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromHelpMovie;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Controller;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMic;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.ProxyCamera;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Util;
using Lorvolin.Bus.Asx.Logic.ConnectDeviceWcf;
using Lorvolin.Bus.Asx.FW.Account.TMKDetailAccount;
using Lorvolin.Bus.Asx.FW.Account.PermissionController;
using Lorvolin.Bus.Asx.FW.Account.TMKDetail;
using Lorvolin.Bus.Asx.Logic.DataModel.Exception;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.RemoteObjectAccessWrapper.LogicMain;
using Lorvolin.Bus.Asx.Logic.Log;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromHelpMovie.PresetInfo;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.NotifyParameter;
using Lorvolin.Bus.Asx.Logic.DataModel.MotionDetect;
using Lorvolin.Bus.Asx.FW.Mic.CommandController;
using Lorvolin.Bus.Asx.Logic.DataModel.SystemComponentsLockManagement;
using Lorvolin.Bus.Asx.Logic.TmkLockExclusion;
using Lorvolin.Bus.Asx.Logic.DataModel.ExceptionDataModel;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.ProxyCamera.Config;
using Lorvolin.Bus.Asx.Logic.Services.PluginMain;
using Lorvolin.Bus.Asx.FW.Camera.ValueObject;
using Lorvolin.Bus.Asx.Util.Log.CameraOperationLogAnalyze;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.ProxyCamera.AnalyzeLog;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.AnalyzeLog;
using Lorvolin.Bus.Asx.Util.Import;
using Lorvolin.Bus.Asx.Util.Log.CameraOperationLogAnalyze.Exception;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.HelpTools.Exception;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Title;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.HelpTools.Util;
using Lorvolin.Bus.Asx.Control.DomeOperate.GUI;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.PresetInfo;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.HelpTools.Common;
using Asx.Util.Log;
using Asx.Util.Log.Const;
using Asx.Util.Log.Enum;
using Lorvolin.Bus.Asx.Gui.LiveMonitor.Adcx3.Camera.TMK;
using Lorvolin.Bus.Asx.FW.Account.PermissionController.CheckKindDefine;
using EvStreamControLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitor.Adcx3.Camera;
using Lorvolin.Bus.Asx.Gui.LiveMonitor.Adcx3.Enum;
using Lorvolin.Bus.Asx.ClassificationListFilter.User;
using Lorvolin.Bus.Asx.Logic.DataModel.Tag;
using Lorvolin.Bus.Asx.RemoteObjectAccessWrapper.AsDB;
using Lorvolin.Bus.Asx.Logic.Setting.Log;
using Lib_EvAPI;
using EvAPIMedia.EvAPI;
using EvAPIMedia.EvAPI.Enum;
using RetCode = Lib_EvAPI.RetCode;
using RetWeb = Lib_EvAPI.RetWeb;
using Lorvolin.Bus.Asx.Gui.LiveMonitor.Adcx3.VIAPI;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.ValueObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.NotifyParameterResult;
using Lorvolin.Bus.Asx.Account.ExclusiveOperation;
using Lorvolin.Bus.Asx.Util.ExclusiveOperation;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.ZoomBar;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.ImageArea;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.EventLog;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.UserControls.GateOpen;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.PresetInfoView;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Adcx3.Camera;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Adcx3.Enum;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.VirtualCamera.BindObjEntity;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.VirtualCamera.BindObjEntity.ValueObject;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.VirtualCamera;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.UserControls;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Live;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.HelpTools.Base.HttpBase;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.HelpTools.Base.WCF;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : System.Windows.Forms.Form
    {
        //---------- 2017 PJ#2-7排他連携対応_Mod_EQ側とステートレスな通信をする場合、他macのタイムアウトの発生確認する ---------- START
        private void QueryCommandGetIndependentCameraStatus(bool audioLivePlay, int soundState, int volume, int volume2317)
        {
            // Only EquipmentId is set on the parameter; the command type constant picks the
            // camera-status query.
            QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
            queryCommandParameter.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;
            // The query targets the camera selected in the image area; if nothing is selected,
            // SelectAreaInfo is read without a guard.
            CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, queryCommandParameter);
            // Any status other than SUCCESS hides the audio icon, so a failed or timed-out query
            // reads as "no audio" rather than leaving the previous icon showing.
            if (commandInfo.CommandStatus == CommandStatus.SUCCESS)
            {
                // The audio and volume arguments are passed through untouched; only the camera
                // status in commandInfo decides what GetCameraStatus shows.
                GetCameraStatus(commandInfo, audioLivePlay, soundState, volume, volume2317);
            }
            else
            {
                // 音声なし
                NonDisplayAudioIcon();
            }

            // Clearing the locals has no effect on callers, since both are local references that
            // go out of scope here anyway.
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
            // The permission check runs before the database read; commandInfo can come back null
            // or unsuccessful, and then the method returns null without touching the database.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            //---------2018 PJ#20-2 ソース見直し対応_Mod_上記if文にnullチェックを追加する ---------- START
            if (null != commandInfo && commandInfo.CommandStatus == CommandStatus.SUCCESS)
            //---------2018 PJ#20-2 ソース見直し対応_Mod ---------- END
            {
                // Starts as null and is filled by the ref argument; it is returned only when
                // GetEquipmentInfo reports Retcd.OK.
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

            // Null stands for either a denied permission query or a failed database lookup, so
            // callers must check for null and cannot tell the two cases apart.
            return(null);
        }
    }
}
