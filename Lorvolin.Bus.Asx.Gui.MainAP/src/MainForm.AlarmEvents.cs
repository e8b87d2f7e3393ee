/*
 * Handles network error, alarm deletion and buzzer notifications for the main form.
 * NetworkErrorEventHandler holds m_MutexMessage for its whole run and branches on the
 * NetworkErrorStatus of the event. Each branch sends window messages to the other processes
 * through allIP_SendMessage or allIP_SendMessageString, and may update the camera and microphone
 * health tables of MicHealthStateManager. The handler then resets the equipment's wait flag in
 * shared memory under m_Mutex. Events that carry a message ID go on to show a popup, sound the
 * trouble buzzer and refresh the equipment tree icons. AlarmDeleteEventHandler passes deletions to
 * FaceAlarmDelete, which parses the IDs and hands them to the face matching form when that form is
 * open.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using Lorvolin.Bus.Asx;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Windows.Forms.Integration;
using System.Runtime.Remoting;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Server;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// ネットワークエラー通知イベント処理
        /// </summary>
        /// <param name="e">イベント引数(エラー情報)</param>
        public void NetworkErrorEventHandler(NetworkErrorEventArgs e)
        {
            // Every trace in this file logs at Error level, so the start and end lines appear even
            // when the event reports no error.
            APLog.Print("MainForm", APLog.LogLevel.Error, "NetworkErrorEventHandler() Start");

            // メッセージ処理中のため、メッセージ処理完了待ち
            WaitMutex( m_MutexMessage );

            // The mutex taken just above is released in the finally block, so any exit from the
            // try, an exception included, frees m_MutexMessage. m_Mutex is taken later inside this
            // try, so in this method m_MutexMessage is always acquired first.
            try
            {
            // A null event skips all handling, but the finally block and the end log still run.
            if (e != null)
            {

                APLog.Print("MainForm", APLog.LogLevel.Error,
                                    "NetworkErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString() + ", CameraId=" + e.CameraId.ToString() + ", ErrInfo=" + e.NetworkErrorInfo + ", MessageId=" + e.MessageId);

                // A minimized window is restored to its saved state for any event except camera
                // preset and preset save, which only update the PC MOR title overlay.
                if (WindowState == FormWindowState.Minimized &&
                    e.NetworkErrorInfo != NetworkErrorStatus.CAM_PRESET &&
                    e.NetworkErrorInfo != NetworkErrorStatus.CAM_PRESET_SAVE)
                    WindowState = _mainFormWindowState;

                // This check stands apart from the chain below. NollErrCameraStart first switches
                // health checking on here, and it can then still reach the
                // ApplicationExecutionStatus branch further down, where it is one of the three
                // statuses that send the restart message.
                if (e.NetworkErrorInfo == NetworkErrorStatus.NollErrCameraStart)
                {
                    allIP_SendMessage(WM_MAIN_P_HEALTH_CHECK_SET, e.EquipmentId, (IntPtr)1);
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.NollErrCameraStop)
                {
                    // NollErrCameraStop switches health checking off for the equipment by sending
                    // 0 as the flag.
                    allIP_SendMessage(WM_MAIN_P_HEALTH_CHECK_SET, e.EquipmentId, (IntPtr)0);
                }

                // This is the main chain: each listed status takes exactly one branch. Statuses
                // not listed fall through to the ApplicationExecutionStatus test near its end, and
                // if that is true too, nothing in the chain runs.
                if (e.NetworkErrorInfo == NetworkErrorStatus.AuthorityError)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Error, "NetworkErrorEventHandler() Restart " + e.NetworkErrorInfo);

                    // The equipment and camera are handed to the delete-and-restart message, with
                    // the camera ID carried in the IntPtr parameter.
                    allIP_SendMessage(WM_MAIN_P_DEL_AND_RESTART, e.EquipmentId, (IntPtr)e.CameraId);
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.ConnectionLost)
                {
                    //no opration
                }
                else if (NetworkErrorStatus.BufferOverflow == e.NetworkErrorInfo)
                {
                    // A buffer overflow resends the selected area's state. This line sends the
                    // camera ID of the selected area, not the camera named in the event.
                    allIP_SendMessageString(WMP_MAIN_P_SET_SELECT_CAMERA_ID, this._areaInfo[_selectArea].imageInfo.cameraID.ToString());
                    //Fish eye transmit on
                    allIP_SendMessage(WM_MAIN_P_FISHEYE_RECEIVE_CHANGE, e.EquipmentId, (IntPtr)e.CameraId);

                    // Three-screen layouts need a mode-specific count, THREE_A_SCREEN or
                    // THREE_B_SCREEN, before the area numbers can be looked up. Any other count is
                    // passed to GetAreaNo as AreaModeToScreenCnt returned it.
                    int screenCnt = AreaModeToScreenCnt(this._areaMode);
                    if (screenCnt == 3)
                    {
                        if (this._areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                        {
                            screenCnt = THREE_A_SCREEN;
                        }
                        else
                        {
                            screenCnt = THREE_B_SCREEN;
                        }
                    }
                    int[] areaNumbers = this._screenComponent.GetAreaNo(screenCnt);

                    int i = 0;
                    // Picks the area whose camera is compared with the event. OneMode uses the
                    // selected area, and FourB, FourC and FourD use the fixed indexes 2, 16 and
                    // 18. The listed multi-area modes use the first area number of the layout, and
                    // any other mode falls back to area 0.
                    switch (this._areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:
                            i = this._selectArea;
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:
                            i = 2;
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            i = 16;
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            i = 18;
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:
                        case ImageAreaUC.AreaModeType.SixBMode:
                        case ImageAreaUC.AreaModeType.NineMode:
                        case ImageAreaUC.AreaModeType.SixteenMode:
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                        case ImageAreaUC.AreaModeType.SevenMode:
                        case ImageAreaUC.AreaModeType.TenMode:
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            i = areaNumbers[0];
                            break;
                        default:
                            i = 0;
                            break;
                    }

                    // Extraction audio is started again only when the chosen area shows the camera
                    // that overflowed.
                    if (this._areaInfo[i].imageInfo.cameraID == e.CameraId)
                    {
                        allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");
                    }

                    // オプションが使用可能な場合
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancement))
                    {
                        // 前回保持されている明瞭化変換係数が有効な場合
                        if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
                        {
                            // Re-sends the enhancement coefficients that were last sent, so the
                            // overflow recovery keeps them. This happens only when that previous
                            // send is flagged as active.
                            this.SetVisibilityEnhancementForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo);
                        }

                        // 前回保持されているマスクエリアが有効な場合
                        if (VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
                        {
                            // The mask is restored from its saved start and end positions,
                            // independently of the coefficient restore above.
                            this.SetEnhancementExclusionAreaForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos,
                                                                                VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
                        }
                    }

                    // 映像表示が切出しモード以外である場合
                    if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
                    {
                        // In any display method other than DotByDot, the cropping mode check is
                        // sent with 0.
                        this.allIP_SendMessageString(WMP_MAIN_P_CROPPING_MODE_CHECK, "0");
                    }

                    // オプションが使用可能な場合
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMOR))
                    {
                        // The PC MOR analysis check and the learning reset run only when the
                        // option is licensed and _pcMorCheckFlag is set. Both messages are keyed
                        // by the event's camera ID.
                        if (this._pcMorCheckFlag)
                        {
                            allIP_SendMessageString(WMP_MAIN_P_CHECK_PC_MOR_USE, e.CameraId.ToString());	// 画像解析判別処理
                            allIP_SendMessageString(WMP_MAIN_P_PC_MOR_LEARN_INITIALIZATION, e.CameraId.ToString()); // 学習初期化処理
                        }
                    }
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.CAM_AUTO_PATROL)
                {
                    //no opration
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.ExtractionAudioCheck)
                {
                    // Uses the same screen count adjustment as the buffer overflow branch, which
                    // GetAreaNo needs for three-screen layouts.
                    int screenCnt = AreaModeToScreenCnt(this._areaMode);
                    if (screenCnt == 3)
                    {
                        if (this._areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                        {
                            screenCnt = THREE_A_SCREEN;
                        }
                        else
                        {
                            screenCnt = THREE_B_SCREEN;
                        }
                    }
                    int[] areaNumbers = this._screenComponent.GetAreaNo(screenCnt);

                    // 再生中である場合
                    if (_playState == ImageAreaUC.PlayStateType.Play)
                    {
                        // Unlike the buffer overflow branch, this switch has no OneMode case, so
                        // OneMode falls to the default and compares area 0.
                        int i = 0;
                        switch (this._areaMode)
                        {
                            case ImageAreaUC.AreaModeType.FourBMode:
                                i = 2;
                                break;
                            case ImageAreaUC.AreaModeType.FourCMode:
                                i = 16;
                                break;
                            case ImageAreaUC.AreaModeType.FourDMode:
                                i = 18;
                                break;
                            case ImageAreaUC.AreaModeType.FourAMode:
                            case ImageAreaUC.AreaModeType.SixBMode:
                            case ImageAreaUC.AreaModeType.NineMode:
                            case ImageAreaUC.AreaModeType.SixteenMode:
                            case ImageAreaUC.AreaModeType.ThreeAMode:
                            case ImageAreaUC.AreaModeType.ThreeBMode:
                            case ImageAreaUC.AreaModeType.SevenMode:
                            case ImageAreaUC.AreaModeType.TenMode:
                            case ImageAreaUC.AreaModeType.ThirteenMode:
                                i = areaNumbers[0];
                                break;
                            default:
                                i = 0;
                                break;
                        }
                        // Extraction audio starts only if the chosen area shows the event's
                        // camera.
                        if (this._areaInfo[i].imageInfo.cameraID == e.CameraId)
                        {
                            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");
                        }
                    }
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.CAM_AUTO_PATROL2)
                {
                    // リターンメッセージ作成
                    ReturnInfo returnInfo = new ReturnInfo(4, 0, 0, null, null);

                    // リモート通信実装情報保持クラスからMainAPRemoteObjectを取得
                    if (Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        // The return notice is sent only if a MainAPRemoteObject client is
                        // registered. Otherwise the event ends here with nothing sent or logged.
                        MainAPRemoteObject mainAPRemoteObject = (MainAPRemoteObject)Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                        mainAPRemoteObject.NotifyMessageReturn(returnInfo);
                    }
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.CAM_LUMI_END)
                {
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.CAM_PRESET)
                {
                    // With the title display flag on, sends "1,<camera ID>,<position>" with the
                    // position written in decimal. For camera 5 and position value 2 the string is
                    // "1,5,2".
                    if (SettingData.Instance.SystemSettingData.PcMorDispTextFlag)
                    {
                        string pcMorString = "";
                        pcMorString += "1,";
                        pcMorString += e.CameraId.ToString() + ",";
                        pcMorString += SettingData.Instance.SystemSettingData.PcMorDispTextPosition.ToString("d");

                        allIP_SendMessageString(WMP_MAIN_P_PC_MOR_DISPLAY_TITLE, pcMorString);
                    }
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.CAM_PRESET_SAVE)
                {
                    // Uses the same format as the preset case but with a leading 0, so camera 5 at
                    // position 2 gives "0,5,2".
                    if (SettingData.Instance.SystemSettingData.PcMorDispTextFlag)
                    {
                        string pcMorString = "";
                        pcMorString += "0,";
                        pcMorString += e.CameraId.ToString() + ",";
                        pcMorString += SettingData.Instance.SystemSettingData.PcMorDispTextPosition.ToString("d");

                        allIP_SendMessageString(WMP_MAIN_P_PC_MOR_DISPLAY_TITLE, pcMorString);
                    }
                }
                else if (e.ApplicationExecutionStatus == false)
                {
                    // Only these three statuses lead to the restart message. Any other status that
                    // reaches this branch stops the area instead.
                    if ((e.NetworkErrorInfo == NetworkErrorStatus.NollErrCameraStart) ||		//Noll視聴中映像受信未検出
                            (e.NetworkErrorInfo == NetworkErrorStatus.IpErrNasUnconnect) ||		//ネットワーク周辺機器接続未検出
                            (e.NetworkErrorInfo == NetworkErrorStatus.NetworkMicConnect) )		//Network Mic 映像受信未検出
                    {
                        APLog.Print("MainForm", APLog.LogLevel.Error, "NetworkErrorEventHandler() RestartNoGood " + e.NetworkErrorInfo);

                        int wkEquipmentId = e.EquipmentId;
                        int wkCameraId = e.CameraId;
                        // For a microphone recovery, the event's CameraId is the key into the
                        // microphone tables. It is swapped for the paired camera, and that
                        // camera's equipment, before the restart is sent.
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                        {
                            int wkCamId = 0;
                            MicHealthStateManager.Instance.GetCamID(e.CameraId, out wkCamId);
                            int wkEquipId = GetEquipmentID(wkCamId);
                            wkEquipmentId = wkEquipId;
                            wkCameraId = wkCamId;
                        }

                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancement))
                        {
                            // Enhancement settings are re-applied only when the selected area
                            // shows the recovered equipment and either the same camera or camera
                            // 0. A camera ID of 0 therefore matches any camera of that equipment.
                            if (this._areaInfo[this._selectArea].imageInfo.equipmentID == wkEquipmentId)
                            {
                                if ((this._areaInfo[this._selectArea].imageInfo.cameraID == wkCameraId) || (wkCameraId == 0) )
                                {
                                    // 前回保持されている明瞭化係数が有効な場合
                                    if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
                                    {
                                        this.SetVisibilityEnhancementForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo);
                                    }

                                    // 前回保持されているマスクエリアが有効な場合
                                    if (VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
                                    {
                                        this.SetEnhancementExclusionAreaForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos,
                                                                            VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
                                    }
                                }
                            }
                        }

                        // Sent after the enhancement restore, using the equipment and camera IDs
                        // as remapped above for microphone messages.
                        allIP_SendMessage(WM_MAIN_P_RESTART_NOGOOD, wkEquipmentId, (IntPtr)wkCameraId);

                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                        {
                            // Health flags are set only for IDs already present in the tables; an
                            // unknown ID adds no entry.
                            if (MicHealthStateManager.Instance.MicHealth.ContainsKey(e.CameraId))
                            {
                                MicHealthStateManager.Instance.MicHealth[e.CameraId] = true;
                            }
                        }
                        else if (e.MessageId == "NW_LOG_HEALTH_CAMERA_OK")
                        {
                            if (MicHealthStateManager.Instance.CamHealth.ContainsKey(e.CameraId))
                            {
                                MicHealthStateManager.Instance.CamHealth[e.CameraId] = true;
                            }

                        }


                    }
                    else
                    {
                        APLog.Print("MainForm", APLog.LogLevel.Error, "NetworkErrorEventHandler() StopArea " + e.NetworkErrorInfo);

                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancement))
                        {
                            // Mirrors the recovery test above, including the camera 0 match, but
                            // clears the active enhancement instead of re-sending it.
                            if (this._areaInfo[this._selectArea].imageInfo.equipmentID == e.EquipmentId)
                            {
                                if ((this._areaInfo[this._selectArea].imageInfo.cameraID == e.CameraId) || (e.CameraId == 0))
                                {
                                    // 明瞭化オプションの明瞭化変換係数が有効な場合
                                    if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
                                    {
                                        this.ClearVisibilityEnhancementForNWError();
                                    }
                                }
                            }
                        }

                        // Only an Edge area in SD playback of the failed equipment and camera is
                        // switched back to live. A failure on any other device leaves playback as
                        // it is.
                        if (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge)
                        {
                            // 現在再生中のエリア情報でSD再生をしている場合、再生をLIVEに切り替える
                            if (this._playState == ImageAreaUC.PlayStateType.PlaySD &&
                                e.EquipmentId == this._areaInfo[this._selectArea].imageInfo.equipmentID &&
                                e.CameraId == this._areaInfo[this._selectArea].imageInfo.cameraID)
                            {
                                // The control message is built for the selected area with the
                                // jump-one-frame mode. _playState becomes Live right after, so
                                // later events see live playback.
                                this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.SearchJumpOneFrame));
                                this._playState = ImageAreaUC.PlayStateType.Live;

                                // EVモードでない場合、顔枠表示とAVMD情報のメニューを有効にする
                                if (!this.mnuEvMode.Checked)
                                {
                                    this.mnuFaceFrame.Enabled = true;
                                    this.mnuAvmdInfo.Enabled = true;
                                }
                                this.SetDisplaySdPlayMode(SdSearchStatus.Not);

                            }
                        }

                        // ぐりっとアングル解除
                        allIP_SendMessage(WM_MAIN_P_ASR500_PANTILT_CLOSE, 0, IntPtr.Zero);

                        // Builds "<equipment>,<camera>,<status code>,StatusReset" with the status
                        // as its integer value. Equipment 3, camera 1 and status value 7 give
                        // "3,1,7,StatusReset".
                        string buff = "";
                        buff += e.EquipmentId.ToString() + ",";
                        buff += e.CameraId.ToString() + ",";
                        buff += ((int)e.NetworkErrorInfo).ToString() + ",";
                        buff += "StatusReset";
                        allIP_SendMessageString(WMP_MAIN_P_STOP_AREA, buff);

                        // This index choice covers only FourB, FourC and FourD. Every other mode,
                        // OneMode included, checks area 0.
                        int index = 0;
                        switch (this._areaMode)
                        {
                            case ImageAreaUC.AreaModeType.FourBMode:
                                index = 2;
                                break;
                            case ImageAreaUC.AreaModeType.FourCMode:
                                index = 16;
                                break;
                            case ImageAreaUC.AreaModeType.FourDMode:
                                index = 18;
                                break;
                            default:
                                index = 0;
                                break;
                        }

                        // The audio check is sent only when that area shows the failed camera and
                        // the camera control panel is on the OnlyIvs or PaCombination page.
                        if (this._areaInfo[index].imageInfo.cameraID == e.CameraId)
                        {
                            if (cameraControlPanelPage == (int)PANameDefine.PageType.OnlyIvs ||
                                cameraControlPanelPage == (int)PANameDefine.PageType.PaCombination)
                            {
                                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
                            }
                        }

                        //エラー情報を更新
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_NG")
                        {
                            // Marks the microphone or camera unhealthy only if its ID is already a
                            // key. These flags feed the paired-device test before the icon update
                            // below.
                            if (MicHealthStateManager.Instance.MicHealth.ContainsKey(e.CameraId))
                            {
                                MicHealthStateManager.Instance.MicHealth[e.CameraId] = false;
                            }
                        }
                        else if (e.MessageId == "NW_LOG_HEALTH_CAMERA_NG")
                        {
                            if (MicHealthStateManager.Instance.CamHealth.ContainsKey(e.CameraId))
                            {
                                MicHealthStateManager.Instance.CamHealth[e.CameraId] = false;
                            }

                        }

                    }
                }

                // Every non-null event, whichever branch it took, resets the equipment's wait flag
                // in shared memory, and m_Mutex guards that write.
                WaitMutex( m_Mutex );

                // Writes 0 to the wait flag of every shared memory row that holds this equipment
                // ID.
                EquipmentIDProcWaitFlgSetInfoShare(e.EquipmentId, 0);

                ReleaseMutex(m_Mutex);

                // Events with an empty message ID, or with the camera ID OK message, end here with
                // no popup, buzzer or icon change.
                if (e.MessageId != "" && e.MessageId != "NW_LOG_CAMERAUID_OK")		//Camera ID NG → OKはメッセージ不要
                {/*メッセージを画面に表示する(機器名(or機器ID),カメラ番号,エラー発生時刻,エラーメッセージ)*/
                    // TroubleDispFlag gates only the popup; the buzzer below sounds either way.
                    if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                    {
                        // ネットワークエラーが発生し、エラーログ一覧画面が表示されている場合、表示更新を行う
                        // ネットワークエラーログ参照権限チェック
                        if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG) && _lastTimePanelOpenRowNo == (int)MainMenuItemManager.ButtonType.Trouble)
                        {
                            // The network error log list is refreshed only when the user may view
                            // it and the last opened panel row is the Trouble button.
                            this.GetNwAlarmNoticeInfo(true);
                        }
                        // 機器名の変更がある場合、機器名は変更後の機器名とする
                        string equipName = null;
                        // A renamed equipment shows the new name carried in the event instead of
                        // the looked-up name.
                        if (e.ChangeEquipmentName == null)
                        {
                            equipName = GetEquipmentName(e.EquipmentId);
                        }
                        else
                        {
                            equipName = e.ChangeEquipmentName;
                        }
                        string cameraName = GetCameraName(e.CameraId);
                        // _fullScreenPopupMessageFlg is cleared before each popup, and
                        // _dispPopupMessageCount passes the current popup count.
                        _fullScreenPopupMessageFlg = false;
                        // 2：運用情報
                        this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipName, cameraName, e.MessageId, e.RiseNetworkErrorTime, 2, _dispPopupMessageCount);
                    }
                    // 1：トラブル発生時のブザー
                    SoundBuzzer(1, null);

                    // NW再接続時のリセットプリセット要求
                    if (e.MessageId == "NW_LOG_HEALTH_OK")
                    {
                        // 操作対象エリアの情報がVI機器である場合
                        if ((this._areaInfo[this._selectArea].imageInfo.iconType == "VI") &&
                        // NW再接続したのが操作対象エリアの情報である
                            (this._areaInfo[this._selectArea].imageInfo.equipmentID == e.EquipmentId))
                        {
                            //プリセット情報設定
                            SetPresetControl(this._areaInfo[this._selectArea]);
                        }
                    }

                    // When a camera or microphone recovers, the icons update only if its paired
                    // device is also healthy. A paired ID with no health entry leaves the flag
                    // true.
                    Boolean bFlag = true;
                    if (e.MessageId == "NW_LOG_HEALTH_CAMERA_OK")
                    {
                        int wkMicId = 0;
                        if (MicHealthStateManager.Instance.GetMicID(e.CameraId, out wkMicId))
                        {
                            bFlag = MicHealthStateManager.Instance.MicHealth[wkMicId];
                        }
                    }
                    else if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                    {
                        int wkCamId = 0;
                        // The camera's health is read only when a paired camera exists.
                        // Otherwise bFlag stays true.
                        MicHealthStateManager.Instance.GetCamID(e.CameraId, out wkCamId);
                        if (MicHealthStateManager.Instance.CamHealth.ContainsKey(wkCamId))
                        {
                            bFlag = MicHealthStateManager.Instance.CamHealth[wkCamId];
                        }
                    }

                    // Icons are updated only when bFlag is true. NG messages never change bFlag,
                    // so they always update the icons.
                    if (bFlag == true)
                    {
                        int wkEquipId = e.EquipmentId;
                        int wkCameraId = e.CameraId;

                        // Microphone messages are shown on the paired camera's node, so their IDs
                        // are remapped to that camera and its equipment, as in the restart path
                        // above.
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_NG" || e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                        {
                            int wkCamId = 0;
                            MicHealthStateManager.Instance.GetCamID(e.CameraId, out wkCamId);
                            wkEquipId = GetEquipmentID(wkCamId);
                            wkCameraId = wkCamId;
                        }

                        //再接続時のレコーダ/カメラアイコン設定
                        SetRecorderAndCameraIcon(e.MessageId, wkEquipId, wkCameraId, this.tvwEquipments);
                        //再接続時のレコーダ/カメラアイコン設定(検索監視用)
                        SetRecorderAndCameraIcon(e.MessageId, wkEquipId, wkCameraId, this.tvwSearchRecorder);
                        //再接続時のレコーダ/カメラアイコン設定(ダウンロード用)
                        SetRecorderAndCameraIcon(e.MessageId, wkEquipId, wkCameraId, this.tvwDownload);
                        //再接続時のレコーダ/カメラアイコン設定(POS検索監視用)
                        SetRecorderAndCameraIconForPOSSearchMonitor(e.MessageId, wkEquipId, wkCameraId);
                    }

                }
            }
            }
            finally
            {
                // Released in finally so the next message handler can run even if this one throws.
                ReleaseMutex( m_MutexMessage );
            }
            // Logged after the lock is released. It runs for null events too, but not when an
            // exception leaves the method.
            APLog.Print("MainForm", APLog.LogLevel.Error, "NetworkErrorEventHandler() end");

        }

        /// <summary>
        /// 顔照合アラームを削除する
        /// </summary>
        /// <param name="e">イベント引数(削除対象のメッセージ)</param>
        public void FaceAlarmDelete(AlarmDeleteEventArgs e)
        {
            // e is used here without a null test; AlarmDeleteEventHandler performs that check
            // before calling.
            APLog.Print("MainForm", APLog.LogLevel.Error, "FaceAlarmDelete() MessageID=" + e.MessageId);

            string[] arrayCommand;
            string svID;
            string alKey;
            // The message ID is split on spaces into key=value tokens. For "SVID=12 ALID=34", svID
            // becomes "12" and alKey becomes "34".
            arrayCommand = e.MessageId.Split(' ');
            svID = "";
            alKey = "";
            foreach (string str in arrayCommand)
            {
                // The tests use Contains, so a token carrying SVID or ALID anywhere in it matches,
                // and a later match overwrites an earlier one. A key that is absent leaves an
                // empty string.
                if (str.Contains("SVID"))
                {
                    svID = str.Split('=')[1];
                }
                if (str.Contains("ALID"))
                {
                    alKey = str.Split('=')[1];
                }
            }

            {
                // The single deletion record is wrapped in an ArrayList because the face panel's
                // event arguments take a list.
                ArrayList delDataArray = new ArrayList();
                delDataArray.Add(new ClsRTAlarmListner.RTAlarmDel(svID, alKey));
                // The deletion is passed on only while the face matching form exists and is not
                // closed; otherwise it is dropped.
                if (this.m_frmFm != null)
                {
                    if (!this.m_frmFm.IsClose)
                    {
                        // Calls the panel's received handler directly, with this form as the
                        // sender.
                        this.m_frmFm.uc_Face.RTAlarmDeleteReceived(this, new CALRIVEX.control.GUI.FMPanel.FaceMatching.Server.RTAlarmEventArgs(delDataArray));
                    }
                }
            }
        }

        /// <summary>
        /// アラーム削除通知イベント処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数(削除対象のメッセージ)</param>
        public void AlarmDeleteEventHandler(object sender, AlarmDeleteEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Error, "AlarmDeleteEventHandler() Start");

            // A null event is skipped, which is the guard that FaceAlarmDelete relies on.
            if (e != null)
            {
                FaceAlarmDelete(e);
            }

            APLog.Print("MainForm", APLog.LogLevel.Error, "AlarmDeleteEventHandler() End");
        }

        /// <summary>
        /// ネットワークエラーをポップアップ表示し、ブザーを鳴らす
        /// </summary>
        /// <param name="e">イベント引数(エラー情報)</param>
        private void EventPopUpDisp(NetworkErrorEventArgs e)
        {
            // Nothing is shown or sounded while the form is hidden.
            if (!this.Visible)
            {
                return;
            }

            // Runs the same popup and buzzer sequence as the message block of
            // NetworkErrorEventHandler, but without the error log list refresh.
            if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
            {
                /*メッセージを画面に表示する(機器名(or機器ID),カメラ番号,エラー発生時刻,エラーメッセージ)*/
                // 機器名の変更がある場合、機器名は変更後の機器名とする
                string equipName = null;
                if (e.ChangeEquipmentName == null)
                {
                    equipName = GetEquipmentName(e.EquipmentId);
                }
                else
                {
                    equipName = e.ChangeEquipmentName;
                }

                string cameraName = GetCameraName(e.CameraId);
                _fullScreenPopupMessageFlg = false;
                // 2：運用情報
                this.ShowPopUpAlarmMessage(e.EquipmentId,
                    e.CameraId, equipName, cameraName, e.MessageId, 
                    e.RiseNetworkErrorTime, 2, _dispPopupMessageCount);
            }
            // 1：トラブル発生時のブザー
            SoundBuzzer(1, null);
        }

        /// <summary>
        /// 共有メモリ上の該当機器の処理待ちフラグを設定する
        /// </summary>
        /// <param name="eqipId">機器ID</param>
        /// <param name="state">設定する状態</param>
        private unsafe void EquipmentIDProcWaitFlgSetInfoShare(int eqipId, int state)
        {
            int iRowID = 0;

            // The block holds 64 rows of 12 bytes, 768 bytes in all. Each row starts with a 4-byte
            // equipment ID and holds a 2-byte wait flag at offset 8.
            const int MATCH_ALARM_CNT = 64;			// 対象行最大数
            const int MATCH_ALARM_SIZE = 12;		// 固定用最大数

            try
            {

                // Wraps m_memAreaPointer as a 768-byte read/write stream, so the pointer must
                // address at least that many bytes.
                UnmanagedMemoryStream area = new UnmanagedMemoryStream((byte*)m_memAreaPointer, MATCH_ALARM_SIZE * MATCH_ALARM_CNT, MATCH_ALARM_SIZE * MATCH_ALARM_CNT, FileAccess.ReadWrite);

                byte[] bRowID = new byte[4];
                byte[] bState = new byte[2];

                // Every row is scanned, so each row with a matching ID is updated, not just the
                // first one.
                for (int i = 0; i < MATCH_ALARM_CNT; i++)
                {
                    // Row i starts at byte 12 × i. Row 3, for example, has its ID at byte 36 and
                    // its flag at byte 44.
                    area.Position = MATCH_ALARM_SIZE * i;

                    //CULowerIDの読み込み
                    area.Read(bRowID, 0, bRowID.Length);
                    // BitConverter uses the machine's byte order, so whatever else reads or writes
                    // this block must use the same order.
                    iRowID = BitConverter.ToInt32(bRowID, 0);

                    if (eqipId == iRowID)
                    {
                        // The state is narrowed to Int16, so only its low 16 bits are stored.
                        bState = BitConverter.GetBytes((Int16)state);
                        //処理待ちフラグのWrite
                        area.Position = MATCH_ALARM_SIZE * i + 8;
                        area.Write(bState, 0, bState.Length);
                    }
                }
                area.Close();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and then handed to ExceptionManager instead of being
                // returned to the caller.
                APLog.Print("MainForm", APLog.LogLevel.Error, "EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                Lorvolin.Bus.Asx.FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ブザー音を鳴らす
        /// </summary>
        /// <param name="soundType">ブザー音の種類
        /// 0 : アラーム発生時のブザー
        /// 1 : トラブル発生時のブザー</param>
        /// <param name="file">アラームブザーのファイル名</param>
        private void SoundBuzzer(int soundType, string file)
        {
            // Any exception, whether from the settings or from PlaySound, is swallowed, so a sound
            // failure never breaks the handler that asked for it.
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.Error, "SoundBuzzer()");

                string soundFile = "";

                // soundType 0 is the alarm sound and 1 is the trouble sound; any other value plays
                // nothing.
                switch (soundType)
                {
                    case 0:
                        // A missing or null alarm file falls back to the configured alarm buzzer
                        // path.
                        if (System.IO.File.Exists(file))
                        {
                            soundFile = file;
                        }
                        else
                        {
                            soundFile = SettingData.Instance.AlarmBuzzerFilePath;
                        }

                        int alarmSound = SettingData.Instance.SystemSettingData.AlarmSoundOutStatus;

                        // Output status 0 is silent, 1 plays once and 2 loops; any other value
                        // plays nothing.
                        switch (alarmSound)
                        {
                            case 0:
                                break;
                            case 1:
                                // SND_ASYNC returns at once, so the calling thread is not held
                                // while the sound plays.
                                PlaySound(soundFile, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);
                                break;
                            case 2:
                                // A looping sound keeps playing until StopBuzzer stops it or
                                // another PlaySound call replaces it.
                                PlaySound(soundFile, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP | PlaySoundFlags.SND_FILENAME);
                                break;
                        }
                        break;
                    case 1:
                        // The trouble sound always uses the configured error buzzer path; the file
                        // argument is ignored in this case.
                        soundFile = SettingData.Instance.ErrorBuzzerFilePath;

                        int troubleSound = SettingData.Instance.SystemSettingData.TroubleSoundOutStatus;

                        switch (troubleSound)
                        {
                            case 0: // なし
                                break;
                            case 1: // 一度
                                PlaySound(soundFile, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);
                                break;
                            case 2: // 繰り返し
                                PlaySound(soundFile, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP | PlaySoundFlags.SND_FILENAME);
                                break;
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// ブザー音を止める
        /// </summary>
        private void StopBuzzer()
        {
            try
            {
                // Passing a null sound name to PlaySound stops whatever sound is playing, which
                // ends a looping buzzer. Errors are swallowed here, as in SoundBuzzer.
                APLog.Print("MainForm", APLog.LogLevel.Error, "StopBuzzer()");

                //現在再生されている音を止める
                PlaySound(null, IntPtr.Zero, PlaySoundFlags.SND_PURGE);
            }
            catch
            {
            }

        }

        /// <summary>
        /// ポップアップメッセージを表示する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="alarmMessageId">メッセージID</param>
        /// <param name="alarmGenerationDate">記録日</param>
        /// <param name="alarmType">1：アラーム、2：運用情報</param>
        /// <param name="alarmCount">表示中のポップアップメッセージ数</param>
        private void ShowPopUpAlarmMessage(int equipmentId, int cameraId, string equipmentName, string cameraName,
                                 string alarmMessageId, AsDateTime alarmGenerationDate, int alarmType, int alarmCount)
        {
            // Forwards to the longer overload with its two extra arguments fixed to false and
            // null.
            this.ShowPopUpAlarmMessage(equipmentId, cameraId, equipmentName, cameraName,
                alarmMessageId, alarmGenerationDate, alarmType, alarmCount, false, null);
            return;
        }
    }
}
