/*
 * Reports the playback and camera state of the selected image area to another window, found by its
 * title in _mainFromName, by sending window messages. The same state also switches visibility
 * enhancement and masking on or off. GetStatusForFullScreen polls the status command and sends
 * messages only when the mode or speed differs from the _prevState and _prevSpeed fields. It then
 * stores the new values in those fields. It calls ChangeStateVisibilityEnhancement before storing
 * them, so that method can compare old and new values. The remaining helpers look up the window
 * handle again on each call and do nothing when no window is found.
 */
using System;
using System.Windows.Forms;

using Lorvolin.UniFrame.CrossFrame.DataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Gui;
using Lorvolin.Bus.Asx.FW.Gui.Shapes;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.MainAP;
using Lorvolin.Bus.Asx.FW.DataModelProxy;
using Lorvolin.Bus.Asx.FW.Logging;
using Lorvolin.Bus.Asx.FW.CorporateExtension;
using Lorvolin.CrossFW.UI.Widget;
using Lorvolin.CrossFW.UI.Widget.Shapes;
using Lorvolin.CrossFW.App.Account;
using Lorvolin.UniFrame.CrossFrame.CrossApp;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Operation;
using Lorvolin.Bus.Asx.Logic.Account;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP;

using ImageAreaUC = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC;
using OptionFunction = Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region GetStatusForFullScreen
        /// <summary>
        /// Reads the state of the selected equipment and sends it to the other window. If the
        /// status command succeeds, it uses the recorder info. Otherwise it asks the image area for
        /// the camera play and step codes. Icon images are sent on every call in the fallback path,
        /// but the state-change message goes out only when a value differs from the stored pair.
        /// </summary>
        private void GetStatusForFullScreen()
        {
            QueryCommandParameter queryParameter = new QueryCommandParameter();
            // The handle is looked up again on each call, and 0 means no window was found. Every
            // send below checks for 0, but the status query and the update of _prevState and
            // _prevSpeed still run, so a change seen while the window is missing is not reported
            // later.
            _hWnd = FindWindow(null, _mainFromName);
            queryParameter.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;

            // With no equipment selected, or an id of 0, nothing is sent and the stored state
            // stays as it was.
            if (queryParameter.EquipmentId != null && queryParameter.EquipmentId != 0)
            {
                //NetworkCamera
                CommandInfo CommandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_STATUS, queryParameter);
                // Any result other than Success, for example a recorder that cannot answer, drops
                // into the camera fallback in the else branch.
                if (CommandInfo.CommandStatus == CommandStatus.Success)
                {
                    StatusInfoData statusInfo = new StatusInfoData();
                    IStatus status = (IStatus)CommandInfo.Command;
                    statusInfo = status.AcquisitionRecorderInfo();
                    // This is change detection. Suppose the stored mode and speed are 2 and 1. A
                    // new reading of 2 and 1 sends nothing, and a new reading of 2 and 3 sends one
                    // state-change message. A null info sends nothing and leaves the stored values
                    // as they were.
                    if (statusInfo != null && 
                        (statusInfo.PlayMode != _prevState || statusInfo.PlaySpeed != _prevSpeed))
                    {
                        if (_hWnd != 0)
                        {
                            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_STATE_CHANGE, statusInfo.PlayMode, (IntPtr)statusInfo.PlaySpeed);
                        }

                        // This must run before the fields are updated below, because
                        // ChangeStateVisibilityEnhancement compares the new status with _prevState
                        // and _prevSpeed.
                        if (ConstantManager.OptionList.Contains(OptionFunction.VisibilityEnhancement))
                        {
                            ChangeStateVisibilityEnhancement(statusInfo);
                        }

                        // These values become the baseline for the next poll's comparison.
                        _prevState = statusInfo.PlayMode;
                        _prevSpeed = statusInfo.PlaySpeed;
                    }
                }
                else
                {
                    // When the area is stopped, GetCameraPlayStatus is skipped and both codes stay
                    // 0. The change check further down then compares 0 and 0 with the stored pair.
                    int wParam = 0;
                    int lParam = 0;

                    if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.stop)
                    {
                        if (_hWnd != 0)
                        {
                            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STATE_IMG, 15, System.IntPtr.Zero);//  Stopアイコン
                        }
                    }
                    else
                    {
                        // This fills wParam with a play-state code and lParam with a step code for
                        // the selected position. Codes outside 0 to 5 fall to the default
                        // branches.
                        uiaImageArea.GetCameraPlayStatus(uiaImageArea.SelectPositon, ref wParam, ref lParam);

                        if (_hWnd != 0)
                        {
                            // Maps the state code to an image id. Code 0 and any unknown code send
                            // the same value 15 as the stopped case.
                            switch (wParam)
                            {
                                case 0:
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STATE_IMG, 15, System.IntPtr.Zero);//  Stopアイコン
                                    break;
                                case 1:
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUTO_PATROL4, System.IntPtr.Zero);//  AUTO1アイコン
                                    break;
                                case 2:
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUTO_END, System.IntPtr.Zero);//  AUTOアイコン
                                    break;
                                case 3:
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_DOWN, System.IntPtr.Zero);//  手動ダウンアイコン
                                    break;
                                case 4:
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_NORMAL, System.IntPtr.Zero);//  手動ノーマルアイコン
                                    break;
                                case 5:
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_UP, System.IntPtr.Zero);//  手動アップアイコン

                                    break;
                                default://Stopアイコン
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STATE_IMG, 15, System.IntPtr.Zero);//  Stopアイコン
                                    break;
                            }
                        }

                        if (_hWnd != 0)
                        {
                            // Maps the step code to a step image. Code 0 and unknown codes both
                            // send WMP_MAIN_P_CAM_LUMI_END.
                            switch (lParam)
                            {
                                case 0://表示なしアイコン
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_END, System.IntPtr.Zero);//  STEPアイコン
                                    break;
                                case 1://プリセットアイコン
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PRESET, System.IntPtr.Zero);//  プリセットアイコン
                                    break;
                                case 2://メモリー保存
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PRESET_SAVE, System.IntPtr.Zero);//  MEMORYアイコン
                                    break;
                                case 3://AUX1
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUX_OPEN, System.IntPtr.Zero);//  AUXアイコン
                                    break;
                                case 4://AUX2
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUX_CLOSE, System.IntPtr.Zero);//  AUXC(book抱っこ)アイコン
                                    break;
                                case 5:
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_UP, System.IntPtr.Zero);//  PANTILTアイコン
                                    break;
                                default://表示なしアイコン
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_END, System.IntPtr.Zero);//  STEPアイコン
                                    break;
                            }

                        }
                    }

                    // Uses the same change rule as the success path, but with the camera codes. As
                    // a result, _prevState and _prevSpeed hold whichever kind of code was sent
                    // last, recorder mode and speed or camera state and step.
                    if (wParam != this._prevState || lParam != this._prevSpeed)
                    {
                        if (_hWnd != 0)
                        {
                            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_STATE_CHANGE, wParam, (IntPtr)lParam);
                        }

                        // Wraps the camera codes in a StatusInfoData so the same enhancement rules
                        // apply, with the state code as PlayMode and the step code as PlaySpeed.
                        if (ConstantManager.OptionList.Contains(OptionFunction.VisibilityEnhancement) &&
                            uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.Single)
                        {
                            StatusInfoData statusInfo = new StatusInfoData();
                            statusInfo.SDPlayMode = 1;
                            statusInfo.PlayMode = wParam;
                            statusInfo.PlaySpeed = lParam;

                            ChangeStateVisibilityEnhancement(statusInfo);
                        }

                        this._prevState = wParam;
                        this._prevSpeed = lParam;
                    }
                }
            }
        }
        #endregion

        #region ChangeStateVisibilityEnhancement
        /// <summary>
        /// Acts only in Single area mode and treats enhancement and mask separately. A PlayMode or
        /// PlaySpeed above 1 suspends each feature. When the values drop back, the feature is
        /// restored only if the previous values were above 1. It relies on _prevState and
        /// _prevSpeed still holding the previous poll's values.
        /// </summary>
        private void ChangeStateVisibilityEnhancement(StatusInfoData statusInfo)
        {
            if (uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.Single)
            {
                //————G————
                //Enhancement
                if (uiaImageArea.EnhancementMode)
                {
                    // && binds tighter than ||, so this reads as "PlayMode from 2 to 4, or
                    // PlaySpeed above 1". For example, mode 3 with speed 0 clears, while mode 5
                    // with speed 1 goes to the else branch.
                    if (statusInfo.PlayMode > 1 && statusInfo.PlayMode < 5 ||
                            statusInfo.PlaySpeed > 1)
                    {
                        //強調表示をやめる
                        uiaImageArea.ClearVisibilityEnhancement(false);
                    }
                    else
                    {
                        // A previous mode of 5 also counts here. So moving from 5 to 1 restores
                        // enhancement, and staying at 5 re-runs the preset check below without
                        // restoring.
                        if (this._prevState > 1 || this._prevSpeed > 1)
                        {
                            //強調表示に戻す
                            uiaImageArea.SetEnhancementInfo(uiaImageArea.SelectPositon);
                        }

                        // For a mode of 5, enhancement is cleared unless the suspend-mode setting
                        // is 1 and the select mode is neither 0 nor in 4 to 7. For example,
                        // setting 1 with select mode 2 keeps it, and setting 1 with select mode 5
                        // clears it.
                        if (statusInfo.PlayMode == 5) //プリセット
                        {
                            if (ConstantManager.Instance.GetAsInt("VisibilityEnhancement_SuspendMode") != 1 ||
                                uiaImageArea.EnhancementInfo.EnhancementSelectMode == 0 || //Normal
                                (uiaImageArea.EnhancementInfo.EnhancementSelectMode >= 4 && //Vapor
                                    uiaImageArea.EnhancementInfo.EnhancementSelectMode <= 7))
                            {
                                //強調表示をやめる
                                uiaImageArea.ClearVisibilityEnhancement(false);
                            }
                        }
                    }
                }

                //————Mask————
                if (uiaImageArea.MaskMode)
                {
                    // Unlike enhancement, any mode above 1, including 5, removes the mask.
                    if (//プリセット以外の停止中のみ表示
                        statusInfo.PlayMode > 1 || statusInfo.PlaySpeed > 1)
                    {
                        //マスキングをやめる
                        uiaImageArea.SetMaskArea(uiaImageArea.SelectPositon, false);
                    }
                    else
                    {
                        // The mask is put back only when the previous values were above 1. A run
                        // of idle polls does not call SetMaskArea again.
                        if (this._prevState > 1 || this._prevSpeed > 1)
                        {
                            //マスキングに戻す
                            uiaImageArea.SetMaskArea(uiaImageArea.SelectPositon, true);
                        }
                    }
                }
            }
        }
        #endregion

        #region SetRecorderAudioIcon
        /// <summary>
        /// Returns true when it has set the audio icons here, either by sending messages or by
        /// passing the work to GetCameraStatus. It returns false when the window is missing or no
        /// branch applied, so the caller can tell that no icon was set. The volume arguments are
        /// used only on the GetCameraStatus path.
        /// </summary>
        private bool SetRecorderAudioIcon(StatusInfoData status, bool audioLivePlay, int soundState, int volume,int volume2317)
        {
            _hWnd = FindWindow(null, _mainFromName);
            if (_hWnd == 0)
            {
                return false;
            }

            // LivePlay values other than 0 and 1 set nothing and return false.
            switch (status.LivePlay)
            {
                case 0:
                    // This path queries camera status by cameraID.
                    // QueryCommandGetIndependentCameraStatus uses equipmentID instead.
                    if (uiaImageArea.SelectAreaInfo.getTarget == 2)
                    {
                        QueryCommandParameter queryParameter = new QueryCommandParameter();
                        queryParameter.EquipmentId = uiaImageArea.SelectAreaInfo.cameraID;
                        CommandInfo CommandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, queryParameter);
                        // If the query fails, the audio icons are hidden, but the method still
                        // breaks out and returns false.
                        if (CommandInfo.CommandStatus == CommandStatus.Success)
                        {
                            GetCameraStatus(CommandInfo, audioLivePlay, soundState, volume, volume2317);
                            return true;
                        }
                        else
                        {
                            NonDisplayAudioIcon();
                        }
                    }
                    else if (uiaImageArea.AudioArea)                                                              //カバー部分以外、判定
                    {
                        {
                            // The model list here does not include ND200, which case 1 accepts.
                            if (audioLivePlay &&
                                (uiaImageArea.SelectAreaInfo.iconType == "ND400" ||
                                 uiaImageArea.SelectAreaInfo.iconType == "HD600" ||
                                 uiaImageArea.SelectAreaInfo.iconType == "ASR500" ||
                                 uiaImageArea.SelectAreaInfo.iconType == "NV200"))
                            {
                                // The Count check guards the index into AudioCameraChannel. The
                                // sound icon follows soundState only when both flags for the
                                // camera channel are 1. Otherwise the speaker and mute states are
                                // set to 0.
                                if (status.AudioCameraChannel != null &&
                                    status.AudioCameraChannel.Count > uiaImageArea.SelectAreaInfo.cameraCH)
                                {
                                    if (status.AudioCameraChannel[uiaImageArea.SelectAreaInfo.cameraCH] == 1 &&
                                        status.LiveAudioChannel[uiaImageArea.SelectAreaInfo.cameraCH] == 1)
                                    {
                                        SetSoundIcon(soundState);
                                    }
                                    else
                                    {
                                        _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SOUND_STATE, 0, System.IntPtr.Zero); //スピーカーOFFのAudio ランプ表示
                                        _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SOUND_MUTE_STATE, 0,System.IntPtr.Zero);
                                    }
                                }
                                else
                                {
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SOUND_STATE, 0, System.IntPtr.Zero); //スピーカーOFFのAudio ランプ表示
                                    _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SOUND_MUTE_STATE, 0, System.IntPtr.Zero);
                                }

                                // For these models, the sound-gray state and the three microphone
                                // states are always reset to 0, whatever the channel flags say.
                                _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SOUND_GRAY_STATE, 0, System.IntPtr.Zero);
                                _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_MIC_STATE, 0, System.IntPtr.Zero);
                                _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_MIC_MUTE_STATE, 0, System.IntPtr.Zero);
                                _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_MIC_GRAY_STATE, 0, System.IntPtr.Zero);
                                return true;
                            }
                        }
                    }
                    break;
                case 1:
                    if (uiaImageArea.AudioArea)      //カバー部分以外、判定
                    {
                        if (audioLivePlay)
                        {

                            // In this case no per-channel audio flags are checked: the model type
                            // and audioLivePlay are enough to show soundState.
                            if (uiaImageArea.SelectAreaInfo.iconType == "ND200" ||
                                uiaImageArea.SelectAreaInfo.iconType == "ND400" ||
                                uiaImageArea.SelectAreaInfo.iconType == "HD600" ||
                                uiaImageArea.SelectAreaInfo.iconType == "ASR500" ||
                                uiaImageArea.SelectAreaInfo.iconType == "NV200")
                            {
                                SetSoundIcon(soundState);
                                _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SOUND_GRAY_STATE, 0, System.IntPtr.Zero);
                                _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_MIC_STATE, 0, System.IntPtr.Zero);
                                _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_MIC_MUTE_STATE, 0, System.IntPtr.Zero);
                                _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_MIC_GRAY_STATE, 0, System.IntPtr.Zero);

                                return true;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            return false;
        }
        #endregion

        #region InitializeStatusBar
        /// <summary>
        /// Sets each status-bar image and state to its starting value in one pass. If the window is
        /// not found, it returns without sending anything.
        /// </summary>
        private void InitializeStatusBar()
        {
            _hWnd = FindWindow(null, _mainFromName);
            if (_hWnd == 0)
            {
                return;
            }

            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STATE_IMG, WMP_MAIN_P_SEARCH_PLAY, System.IntPtr.Zero);//  停止中のアイコン
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_END, System.IntPtr.Zero);//  最終SPEEDアイコン
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_COPY_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_RDOWN, System.IntPtr.Zero);//  COPYアイコン
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_DEL_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_LDOWN, System.IntPtr.Zero);//  DELETEアイコン
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_REC_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_LUP, System.IntPtr.Zero);//  RECアイコン
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SD_BUCKUP_STATE, 0, System.IntPtr.Zero);//  SDアイコン
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_ALARM_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_PAD_END, System.IntPtr.Zero);//  ALARMアイコン
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_SET_ERR_IMG, WMP_PLAY_SEARCH_DATA, System.IntPtr.Zero);//  ERRORアイコン
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_DOWNLOAD_STATE, 0, System.IntPtr.Zero);//  DOWNLOADアイコン
        }
        #endregion

        /// <summary>
        /// Turns the flag into 1 or 0 and sends it to the alarm, error and record states together.
        /// </summary>
        private void DisplayPartialStatusBar(bool value)
        {
            _hWnd = FindWindow(null, _mainFromName);
            if (_hWnd == 0)
            {
                return;
            }

            int lParam = 0;
            if (value)
            {
                lParam = 1;
            }
            else
            {
                lParam = 0;
            }
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_ALARM_STATE, lParam, System.IntPtr.Zero);//  ALARMアイコン
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_ERROR_STATE, lParam, System.IntPtr.Zero);//  ERRORアイコン
            _sendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_REC_STATE, lParam, System.IntPtr.Zero);//  REC
        }

        /// <summary>
        /// Does the same as DisplayPartialStatusBar without the record state. It sends through
        /// SendMessage rather than _sendMessage.
        /// </summary>
        private void DisplayPartial2StatusBar(bool value)
        {
            _hWnd = FindWindow(null, _mainFromName);
            if (_hWnd == 0)
            {
                return;
            }

            int lParam = 0;
            if (value)
            {
                lParam = 1;
            }
            else
            {
                lParam = 0;
            }
            SendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_ALARM_STATE, lParam, System.IntPtr.Zero);//  ALARMアイコン
            SendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_ERROR_STATE, lParam, System.IntPtr.Zero);//  ERRORアイコン
        }

        /// <summary>
        /// Changes only the record state, sending 1 or 0 through SendMessage.
        /// </summary>
        private void DisplayRecStatusBar(bool value)
        {
            _hWnd = FindWindow(null, _mainFromName);
            if (_hWnd == 0)
            {
                return;
            }

            int lParam = 0;
            if (value)
            {
                lParam = 1;
            }
            else
            {
                lParam = 0;
            }
            SendMessage((IntPtr)_hWnd, LiveMainFormIP.WM_MAIN_C_REC_STATE, lParam, System.IntPtr.Zero);//  REC
        }

        /// <summary>
        /// Queries camera status by the selected equipmentID. On success the result goes to
        /// GetCameraStatus; on failure the audio icons are hidden. It never looks up the window
        /// handle itself.
        /// </summary>
        private void QueryCommandGetIndependentCameraStatus(bool audioLivePlay, int soundState, int volume,int volume2317)
        {
            QueryCommandParameter queryParameter = new QueryCommandParameter();
            queryParameter.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;
            CommandInfo CommandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, queryParameter);
            if (CommandInfo.CommandStatus == CommandStatus.Success)
            {
                GetCameraStatus(CommandInfo, audioLivePlay, soundState, volume, volume2317);
            }
            else
            {
                NonDisplayAudioIcon();
            }
            queryParameter = null;
            CommandInfo = null;
        }

        #region external env

        /// <summary>
        /// Call DataModel: Get Equipment Model
        /// </summary>
        /// <param name="equipmentID">EquipmentID</param>
        /// <returns></returns>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            // Create execute command.
            CommandInfo equipInfoCmd;
            // The query takes no parameter. The specific equipment is chosen afterwards through
            // GetEquipmentInfo.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, (QueryCommandParameter)null, out equipInfoCmd);

            if (equipInfoCmd != null && equipInfoCmd.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)equipInfoCmd.Command;
                EquipmentModel equipmentModel;
                int resultCode = equipmentInfo.GetEquipmentInfo(equipmentID, out equipmentModel);
                // A result code of 0 is the only success. Any other code, or a failed or null
                // command, returns null, so callers have to check for null.
                if (resultCode == 0)
                    return equipmentModel;
            }

            return null;
        }
        #endregion
    }
}
