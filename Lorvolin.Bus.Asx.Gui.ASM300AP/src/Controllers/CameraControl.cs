using System;
using System.Collections;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using CALRIVEX.Lib.VIApi;
using System.Windows;
using AreaInfo = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaInfo;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// カメラ操作欄コントローラ
    /// The camera panel of the operation tab: luminosity, focus, auto move, pan-tilt stop, presets
    /// and the image judgement. Camera commands go to the live process (asm300liveIP) through
    /// LiveIP_Assist.WcfCtl, which drives the camera through its device plug-in.
    /// </summary>
    public class CameraControl : WcfCall
    {
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const string CATEGORY_TYPE_PRESET = "preset";

        /// <summary>
        /// 設備間で共通のデータクラス
        /// </summary>
        OperationContentData _G;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraControl(object owner, object operationContentData)
            : base(null, null, null)
        {
            _owner = (OperationContent)owner;
            _G = (OperationContentData)operationContentData;
        }

        //コンポーネント初期化メソッド
        public void Init(object owner, LiveIpProcessAssistant liveIP_Assist, bool reboot)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "CameraControl.Init");
            _owner = (OperationContent)owner;
            LiveIP_Assist = liveIP_Assist;
            ClientWcfCtlDic = liveIP_Assist.WcfCtl;
        }

        /// <summary>
        /// 操作対象のエリア番号（1画面表示時は0）
        /// </summary>
        private int TargetArea
        {
            get { return _G._areaMode == AreaModeType.OneMode ? 0 : _G._selectArea; }
        }

        /// <summary>
        /// Sends one camera command, only in live view (and for focus and auto move only while the
        /// area is not cropped), with the CU-950 key judgement held off while it is sent.
        /// </summary>
        private void Send(string name, Action send, string opeLog, bool notCropped = true)
        {
            if (LiveIP_Assist == null || _G.PlayState != PlayStateType.Live || (notCropped && _G._judgeCroppingMode != -1))
            {
                return;
            }
            APLog.Print("CameraControl", APLog.LogLevel.DEBUG, name + "()");
            var manager = _owner.cu950Control == null ? null : _owner.cu950Control.cu950ControllerEventManager;
            try
            {
                if (manager != null)
                {
                    manager.JudgmentFlag = false;
                }
                send();
                if (opeLog != null)
                {
                    CommonControlEvent.OperationLogWriterLap(opeLog, true, true, false, _G);
                }
            }
            finally
            {
                if (manager != null)
                {
                    manager.JudgmentFlag = true;
                }
            }
        }

        #region 画像変更ボタン
        public void picUpLuminosity_MouseDown(object sender, RoutedEventArgs e)
        {
            Send("picUpLuminosity_MouseDown", () => LiveIP_Assist.WcfCtl.CamLumiNty(SvCamLumiNtyData.LumiType.UP, (int)_G._areaMode, TargetArea), "OPE_LOG_CAM_CLICK_BRIGHT_LIGHT", false);
        }

        public void picDownLuminosity_MouseDown(object sender, RoutedEventArgs e)
        {
            Send("picDownLuminosity_MouseDown", () => LiveIP_Assist.WcfCtl.CamLumiNty(SvCamLumiNtyData.LumiType.DOWN, (int)_G._areaMode, TargetArea), "OPE_LOG_CAM_CLICK_BRIGHT_DARK", false);
        }

        public void picLuminosity_MouseUp(object sender, RoutedEventArgs e)
        {
            Send("picLuminosity_MouseUp", () => LiveIP_Assist.WcfCtl.CamLumiNty(SvCamLumiNtyData.LumiType.END, (int)_G._areaMode, TargetArea), null, false);
        }

        public void picNearFocus_MouseDown(object sender, RoutedEventArgs e)
        {
            Send("picNearFocus_MouseDown", () => LiveIP_Assist.WcfCtl.CamFocusNty(SvCamFocusNtyData.FocusType.NEAR, (int)_G._areaMode, TargetArea), "OPE_LOG_CAM_CLICK_FOCUS_NEAR");
        }

        public void picFarFocus_MouseDown(object sender, RoutedEventArgs e)
        {
            Send("picFarFocus_MouseDown", () => LiveIP_Assist.WcfCtl.CamFocusNty(SvCamFocusNtyData.FocusType.FAR, (int)_G._areaMode, TargetArea), "OPE_LOG_CAM_CLICK_FOCUS_LONG");
        }

        /// <summary>
        /// Near and far focus run until this stop is sent; it checks only the play state, so a
        /// running focus can still be stopped.
        /// </summary>
        public void picFocus_MouseUp(object sender, RoutedEventArgs e)
        {
            Send("picFocus_MouseUp", () => LiveIP_Assist.WcfCtl.CamFocusNty(SvCamFocusNtyData.FocusType.END, (int)_G._areaMode, TargetArea), null, false);
        }

        public void picStartAuto_MouseClick(object sender, RoutedEventArgs e)
        {
            Send("picStartAuto_MouseClick", () => LiveIP_Assist.WcfCtl.CamAutoMoveNty(SvCamAutoMoveNtyData.MoveType.START, (int)_G._areaMode, TargetArea), "OPE_LOG_CAM_CLICK_AUTO_PAN");
        }

        public void picEndAuto_MouseClick(object sender, RoutedEventArgs e)
        {
            Send("picEndAuto_MouseClick", () => LiveIP_Assist.WcfCtl.CamAutoMoveNty(SvCamAutoMoveNtyData.MoveType.END, (int)_G._areaMode, TargetArea), "OPE_LOG_CAM_CLICK_END_AUTO");
        }
        #endregion

        /// <summary>
        /// パンチルトを停止する処理。Sent whatever the play state, so a move started before a
        /// layout change does not carry on into it.
        /// </summary>
        public void StopPanTilt()
        {
            if (LiveIP_Assist == null)
            {
                return;
            }
            LiveIP_Assist.WcfCtl.CamPantiltNty(SvCamPantiltNtyData.PantiltPantiltType.END, (int)_G._areaMode, TargetArea, -1, -1);
        }

        /// <summary>
        /// 判定用カメラ画像フラグ設定 (the live process tells whether the selected area shows an image).
        /// </summary>
        public void SetJudgeImage(SvJudgeImaegReqDataRes resData)
        {
            _G._JudgeImage = resData != null && resData.judgeImage;
        }

        /// <summary>
        /// カメラ制御結果判定画像取得通知: the live process answers whether the area shows an image;
        /// only then is the camera method sent. Preset registration and compensation values carry
        /// their own data and are sent by their own requests.
        /// </summary>
        public void CamCtlJudgeImaegNtyEvent(ClCamCtlJudgeImaegNtyData.MethodType type, ClCamCtlJudgeImaegNtyData data)
        {
            _G._JudgeImage = data.judgeImage;
            if (!data.judgeImage || LiveIP_Assist == null)
            {
                APLog.Print("CameraControl", APLog.LogLevel.DEBUG, "CamCtlJudgeImaegNtyEvent() no image: " + type);
                return;
            }
            int areaMode = (int)_G._areaMode;
            int area = TargetArea;
            switch (type)
            {
                case ClCamCtlJudgeImaegNtyData.MethodType.PRIVACYMODE_ON:
                    LiveIP_Assist.WcfCtl.CamPrivacyModeNty(SvCamPrivacyModeNtyData.PrivacyModeType.ON, areaMode, area);
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRIVACY_MODE_ON", true, true, false, _G);
                    break;
                case ClCamCtlJudgeImaegNtyData.MethodType.PRIVACYMODE_OFF:
                    LiveIP_Assist.WcfCtl.CamPrivacyModeNty(SvCamPrivacyModeNtyData.PrivacyModeType.OFF, areaMode, area);
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRIVACY_MODE_OFF", true, true, false, _G);
                    break;
                case ClCamCtlJudgeImaegNtyData.MethodType.AUTOBACKFOCUS_START:
                    LiveIP_Assist.WcfCtl.CamAutoBackForcusNty(areaMode, area);
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_BACK_FORCUS", true, true, false, _G);
                    break;
                case ClCamCtlJudgeImaegNtyData.MethodType.SUPERDYNAMIC_ON:
                    LiveIP_Assist.WcfCtl.CamSuperdynamicNty(SvCamSuperdynamicNtyData.SuperdynamicType.ON, areaMode, area);
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_SUPERDYNAMIC_ON", true, true, false, _G);
                    break;
                case ClCamCtlJudgeImaegNtyData.MethodType.SUPERDYNAMIC_OFF:
                    LiveIP_Assist.WcfCtl.CamSuperdynamicNty(SvCamSuperdynamicNtyData.SuperdynamicType.OFF, areaMode, area);
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_SUPERDYNAMIC_OFF", true, true, false, _G);
                    break;
                case ClCamCtlJudgeImaegNtyData.MethodType.COMPENSATION_ON:
                    LiveIP_Assist.WcfCtl.CamCompensationNty(SvCamCompensationNtyData.CompensationType.ON, areaMode, area, string.Empty);
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_COMPENSATION_ON", true, true, false, _G);
                    break;
                case ClCamCtlJudgeImaegNtyData.MethodType.COMPENSATION_OFF:
                    LiveIP_Assist.WcfCtl.CamCompensationNty(SvCamCompensationNtyData.CompensationType.OFF, areaMode, area, string.Empty);
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_COMPENSATION_OFF", true, true, false, _G);
                    break;
            }
        }

        /// <summary>
        /// プリセットコントロール設定処理: for a VI device's real camera the preset list is read from
        /// the device and preset deletion is offered; any other camera has no preset list of its own.
        /// </summary>
        public void SetPresetControl(AreaInfo areaInfo)
        {
            if (areaInfo.imageInfo.iconType != "VI" || areaInfo.imageInfo.getTarget != 1)
            {
                _G._presetDeleteVisible = false;
                return;
            }
            // Set for every VI real camera, as the CU-950 preset keys read it; the delete button
            // itself follows the preset permission.
            _G._presetDeleteVisible = true;
            if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PRESET))
            {
                return;
            }

            CommandInfo command;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out command);
            EquipmentModel equipment = null;
            if (command == null || command.CommandStatus != CommandStatus.Approved
                || ((IEquipmentInfo)command.Command).GetEquipmentInfo(areaInfo.imageInfo.equipmentID, out equipment) != 0
                || equipment == null)
            {
                return;
            }
            using (LibVIAPILight viapi = new LibVIAPILight())
            {
                viapi.IPAddr = equipment.IPAddress.ToString();
                viapi.Port = (ushort)equipment.HttpPortNo;
                viapi.UserName = equipment.EquipmentLoginId;
                viapi.Password = equipment.EquipmentLoginPass;
                // Presets are loaded only when Open returns 0; otherwise the previous list stays.
                if (viapi.Open() == 0)
                {
                    int allocId = ASDBRemoteObjectManager.Instance.ASDB.GetAllocID(areaInfo.imageInfo.cameraID);
                    ArrayList presets = viapi.PresetGet((uint)allocId);
                    if (presets != null)
                    {
                        _G._viPresetList = presets;
                    }
                }
                viapi.Close();
            }
        }
    }
}
