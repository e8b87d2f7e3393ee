/*
 * Handles equipment notifications for the main form: network and health status changes, face-alarm
 * deletions, error popups and buzzers. NetworkErrorEventHandler is the central path. Under
 * m_MutexMessage it restores the window if needed, reacts to the event kind by broadcasting
 * messages through allIP_SendMessage and allIP_SendMessageString, updates the shared mic and
 * camera health dictionaries, and clears the equipment's wait flag in unmanaged shared memory
 * under m_Mutex. It then, unless the message is filtered out, shows a popup, sounds the error
 * buzzer and refreshes the equipment tree icons. FaceAlarmDelete parses alarm identifiers out of a
 * message string and forwards them to the face-matching form when it is open.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class MainForm_4K
    {
        #region ネットワーク異常イベント
        ///<summary>
        ///<para>機　能　名 : ネットワーク異常イベント</para>
        ///<para>機能　概要 : ネットワーク異常を検知すると通知されるイベント</para>
        ///<para>備　　　考 : </para>
        ///</summary>
        ///<param name="e"></param>
        public void NetworkErrorEventHandler(NetworkErrorEventArgs e)
        {
            // Holds m_MutexMessage for the whole body so that notifications from other threads are
            // handled one at a time; the finally block releases it even when a step throws.
            // m_Mutex is taken inside it only for the shared-memory write, so the lock order is
            // always m_MutexMessage first and m_Mutex second.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "NetworkErrorEventHandler() Start");
            this.WaitMutex(m_MutexMessage, -1);
            try
            {
            // A null argument skips everything, including the wait-flag reset and the popup, but
            // the mutex is still taken and released.
            if (e != null)
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "NetworkErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString() + ", CameraId=" + e.CameraId.ToString() + ", ErrInfo=" + e.NetworkErrorInfo + ", MessageId=" + e.MessageId);

                //最小化状態である場合
                if ((WindowState == FormWindowState.Minimized) && (e.NetworkErrorInfo != NetworkErrorStatus.CameraPresetPosChange) && (e.NetworkErrorInfo != NetworkErrorStatus.CameraPresetSave))
                {
                    //元のサイズに戻す
                    this.WindowState = _mainFormWindowState;
                }

                //異常発生
                if (e.NetworkErrorInfo == NetworkErrorStatus.RestartNeededRecorder)
                {
                    //ヘルスチェック開始
                    this.allIP_SendMessage(WM_MAIN_P_HEALTH_CHECK_SET, e.EquipmentId, (IntPtr)1);
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.Normal)
                {
                    //ヘルスチェック終了
                    this.allIP_SendMessage(WM_MAIN_P_HEALTH_CHECK_SET, e.EquipmentId, (IntPtr)0);
                }

                // This else-if chain is separate from the health-check test above, so a
                // RestartNeededRecorder event both starts the health check and then reaches the
                // ApplicationExecutionStatus branch further down. Statuses with empty branches,
                // such as SearchCheckTimeover, CameraPtzEnd and CameraCtrl, are claimed here only
                // so that they never fall into that final branch.
                if (e.NetworkErrorInfo == NetworkErrorStatus.RestartNoGoodNetworkMic)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Debug, "NetworkErrorEventHandler() Restart " + e.NetworkErrorInfo);
                    // The camera ID is passed through the LPARAM slot as an IntPtr so each
                    // receiving control can delete and restart the stream for that camera of the
                    // given equipment.
                    this.allIP_SendMessage(WM_MAIN_P_DEL_AND_RESTART, e.EquipmentId, (IntPtr)e.CameraId);
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.SearchCheckTimeover)
                {
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.FisheyeReceiveChange) // – add – ver2.0.1.0  // ***** ver100 Fisheye追加 *****
                {
                    // The selected area's camera ID is broadcast first, so receivers know the
                    // current selection before they process the fisheye change message that
                    // follows.
                    this.allIP_SendMessageString(WMP_MAIN_P_SET_SELECT_CAMERA_ID, this._areaInfo[this._selectArea].imageInfo.cameraID.ToString()); // ***** ver110 Fisheye追加 *****
                    allIP_SendMessage(WM_MAIN_P_FISHEYE_RECEIVE_CHANGE, e.EquipmentId, (IntPtr)e.CameraId); // – add – ver2.0.1.0  // ***** ver100 Fisheye追加 *****

                    // The three-screen layout has two variants, so the count 3 is split into the
                    // keys 301 and 302 before GetAreaNo is called. ThreeAMode gives 301 and every
                    // other three-screen mode gives 302; all other counts are passed through
                    // unchanged.
                    int screenNum = AreaModeToScreenCnt(_areaMode);
                    if (screenNum == 3)
                    {
                        if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                        {
                            screenNum = 301;
                        }
                        else
                        {
                            screenNum = 302;
                        }
                    }
                    int[] arrArea = _screenComponent.GetAreaNo(screenNum);
                    int selectAreaNo = 0;
                    // Picks the _areaInfo index to compare against the event. OneMode uses the
                    // user's current selection. FourB, FourC and FourD use the fixed indices 2, 16
                    // and 18. The listed multi-screen modes use the first area GetAreaNo returns
                    // for the layout, and any other mode falls back to index 0. For example, in
                    // FourCMode the camera in _areaInfo[16] is the one compared with e.CameraId.
                    switch (_areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:
                            selectAreaNo = this._selectArea;
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:
                            selectAreaNo = 2;
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            selectAreaNo = 16;
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            selectAreaNo = 18;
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
                            selectAreaNo = arrArea[0];
                            break;

                        default:
                            selectAreaNo = 0;
                            break;
                    }

                    // Audio extraction is restarted only when the changed camera is the one shown
                    // in the chosen area; events from other cameras leave audio alone.
                    if (_areaInfo[selectAreaNo].imageInfo.cameraID == e.CameraId)
                    {
                        allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");
                    }

                    //可視性向上が有効（オプションあり＆可視性強調が有効）でかつ、前回、可視性強調データを送信している場合は、送信し直す
                    //解像度変更時の自動切換時、切換後に復旧させるための処理
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancementMode))
                    {
                        //可視性強調
                        if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
                        {
                            // Re-sends the last enhancement settings stored in
                            // VisibilityEnhancementDataManager, so that a stream change does not
                            // silently drop an enhancement the user had turned on. Nothing is sent
                            // when no enhancement was sent before.
                            SetVisibilityEnhancementForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo);
                        }

                        //アウト表示
                        if (VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
                        {
                            SetEnhancementExclusionAreaForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos, VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
                        }
                    }

                    //ドット等倍以外の場合、Mainコントロールのスクリプト状態を初期化する
                    if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
                    {
                        // The cropping-mode state is reset only for display methods other than
                        // DotByDot; in dot-by-dot display the current cropping state is kept.
                        allIP_SendMessageString(WMP_MAIN_P_CROPPING_MODE_CHECK, "0");
                    }


                    //PC-MOR機能を使用するかを、各コントロールに送信する

                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PcMor) && _pcMorCheckFlag)
                    {
                        //前回のライセンスチェック時にライセンスがOKだった場合
                        allIP_SendMessageString(WMP_MAIN_P_CHECK_PC_MOR_USE, e.CameraId.ToString());
                        // Both PC-MOR messages require the licence option and _pcMorCheckFlag from
                        // the last licence check, and both carry the event's camera ID as a
                        // decimal string.
                        allIP_SendMessageString(WMP_MAIN_P_PC_MOR_LEARN_INITIALIZATION, e.CameraId.ToString());

                    }

                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.CameraPtzEnd)
                {
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.CameraPtzStart)
                {
                    // Uses the same layout-key mapping as the fisheye branch. The area lookup is
                    // computed even when playback is not running, although it is only used inside
                    // the Play check.
                    int screenNum = AreaModeToScreenCnt(_areaMode);
                    if (screenNum == 3)
                    {
                        if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                        {
                            screenNum = 301;
                        }
                        else
                        {
                            screenNum = 302;
                        }
                    }
                    int[] arrArea = _screenComponent.GetAreaNo(screenNum);

                    //再生中かつ選択エリアのみ通知する
                    if (_playState == ImageAreaUC.PlayStateType.Play)
                    {
                        // Unlike the fisheye branch, OneMode is not listed in this switch, so in
                        // single-screen mode the comparison uses index 0 rather than _selectArea.
                        int selectAreaNo = 0;
                        switch (_areaMode)
                        {
                            case ImageAreaUC.AreaModeType.FourBMode:
                                selectAreaNo = 2;
                                break;
                            case ImageAreaUC.AreaModeType.FourCMode:
                                selectAreaNo = 16;
                                break;
                            case ImageAreaUC.AreaModeType.FourDMode:
                                selectAreaNo = 18;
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
                                selectAreaNo = arrArea[0];
                                break;

                            default:
                                selectAreaNo = 0;
                                break;
                        }

                        if (_areaInfo[selectAreaNo].imageInfo.cameraID == e.CameraId)
                        {
                            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");
                        }
                    }
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.SICTransitionComplete)
                {
                    // The result object is built with fixed arguments and the
                    // SIC_TRANSITION_COMPLETE message code, and is only delivered when a
                    // MainAPRemoteObject client is registered. With no client, the notification is
                    // dropped without any error.
                    ReturnInfo retInfo = new ReturnInfo(
                            4
                            , (int)ReturnInfo.MSG.SIC_TRANSITION_COMPLETE
                            , 0
                            , null
                            , null);

                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject") == true)
                    {
                        MainAPRemoteObject remote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                        remote.NotifyMessageReturn(retInfo);
                    }
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.CameraCtrl)
                {
                }
                //カメラプリセットポジション移動メッセージ
                else if (e.NetworkErrorInfo == NetworkErrorStatus.CameraPresetPosChange)
                {
                    // Builds a comma-separated string of the form "flag,cameraId,position". Here
                    // the flag is 1 for a preset position change; the save branch below sends 0
                    // instead. ToString("d") writes the position setting as its numeric value, so
                    // camera 5 with position value 2 gives "1,5,2". Nothing is sent unless the
                    // display-text setting is on.
                    if (SettingData.Instance.SystemSettingData.PcMorDispTextFlag)
                    {
                        //PCモルフォ画面 スクロールテキスト
                        //スクロールテキスト表示

                        //送信文字列を作成
                        string strSnd = "";
                        strSnd = strSnd + "1" + ",";//撮影指示フラグ
                        strSnd = strSnd + e.CameraId.ToString() + ",";//カメラID
                        strSnd = strSnd + SettingData.Instance.SystemSettingData.PcMorDispTextPosition.ToString("d");//表示エリア

                        //iPanel20?に送信
                        allIP_SendMessageString(WMP_MAIN_P_PC_MOR_DISPLAY_TITLE, strSnd);
                    }
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.CameraPresetSave)
                {
                    // Sends the same format as the position-change branch with flag 0, for example
                    // "0,5,2". Like that branch, these events were excluded from the window
                    // restore at the top of the method.
                    if (SettingData.Instance.SystemSettingData.PcMorDispTextFlag)
                    {
                        //PCモルフォ画面 スクロールテキスト
                        //スクロールテキスト表示

                        //送信文字列を作成
                        string strSnd = "";
                        strSnd = strSnd + "0" + ",";//撮影指示フラグ
                        strSnd = strSnd + e.CameraId.ToString() + ",";//カメラID
                        strSnd = strSnd + SettingData.Instance.SystemSettingData.PcMorDispTextPosition.ToString("d");//表示エリア

                        //iPanel20?に送信
                        allIP_SendMessageString(WMP_MAIN_P_PC_MOR_DISPLAY_TITLE, strSnd);
                    }
                }
                //他プロセスの起動状態で正常,異常を検出
                else if (e.ApplicationExecutionStatus == false)
                {
                    //ネットワーク再起動が必要な異常		:エンコーダ切断、カメラ再起動、そのほかのエラー
                    if ((e.NetworkErrorInfo == NetworkErrorStatus.RestartNeededRecorder) ||
                         (e.NetworkErrorInfo == NetworkErrorStatus.RestartNeededCamera) ||
                         (e.NetworkErrorInfo == NetworkErrorStatus.RestartNeededNetworkMic))
                    {
                        // Reached only for the three restart-needed statuses that reported
                        // ApplicationExecutionStatus as false. The IDs sent on are remapped for
                        // network-mic recovery messages.
                        APLog.Print("MainForm", APLog.LogLevel.Debug, "NetworkErrorEventHandler() RestartNoGood " + e.NetworkErrorInfo);

                        int eqipId = e.EquipmentId;
                        int cameraId = e.CameraId;
                        // A network-mic recovery message carries the mic's ID in CameraId. The
                        // paired camera is looked up through MicHealthStateManager, and its
                        // equipment through GetEquipmentID, so that later messages refer to the
                        // camera rather than the mic.
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                        {
                            MicHealthStateManager.Instance.GetCamID(e.CameraId, out cameraId);
                            eqipId = GetEquipmentID(cameraId);
                        }

                        // Enhancement is restored only when the recovered equipment is the one
                        // shown in the selected area and the camera matches or is 0. A camera ID
                        // of 0 is treated as applying to every camera of that equipment.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancementMode) && (this._areaInfo[this._selectArea].imageInfo.equipmentID == eqipId))
                        {
                            if (this._areaInfo[this._selectArea].imageInfo.cameraID == cameraId || cameraId == 0)
                            {
                                //解像度変更時の自動切換時、切換後に復旧させるための処理
                                //可視性強調
                                if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
                                {
                                    SetVisibilityEnhancementForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo);
                                }

                                //アウト表示
                                if (VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
                                {
                                    SetEnhancementExclusionAreaForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos, VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
                                }
                            }
                        }

                        // Uses the remapped IDs. For a mic recovery message this addresses the
                        // paired camera, not the mic itself.
                        allIP_SendMessage(WM_MAIN_P_RESTART_NOGOOD, eqipId, (IntPtr)cameraId);

                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                        {
                            // The health flags are keyed by the original event ID and are updated
                            // only when the key is already present. An unknown ID is never added
                            // to the dictionary.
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
                    //他は,エリアストップとソフトウェア異常はNG，OKの送信がソフトウェアでNG/OKを切り替えるので各コントロールでリセットが必要
                    else
                    {
                        // Every remaining status with ApplicationExecutionStatus false is treated
                        // as an area stop. Receivers reset their own state because of the
                        // "StatusReset" marker sent below.
                        APLog.Print("MainForm", APLog.LogLevel.Debug, "NetworkErrorEventHandler() StopArea " + e.NetworkErrorInfo);

                        //カメラ映像解像度自動切換
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancementMode))
                        {
                            //表示してるのと同じID
                            if (this._areaInfo[this._selectArea].imageInfo.equipmentID == e.EquipmentId)
                            {
                                if (this._areaInfo[this._selectArea].imageInfo.cameraID == e.CameraId || e.CameraId == 0)
                                {
                                    //シーケンス異常時の処理
                                    //可視性強調
                                    if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
                                    {
                                        // Clears enhancement only for the displayed equipment and
                                        // a matching or zero camera, and only if enhancement had
                                        // been sent before. This mirrors the restore rule in the
                                        // recovery branch.
                                        ClearVisibilityEnhancementForNWError();
                                    }
                                }
                            }
                        }

                        //iPanel20?再生中の場合はShowPlaybackControl_Closeを呼ぶ
                        if ((this._areaInfo[this._selectArea].imageInfo.equipmentType == 1) && (this._playState == ImageAreaUC.PlayStateType.PlaySD) && (e.EquipmentId == this._areaInfo[this._selectArea].imageInfo.equipmentID) && (e.CameraId == this._areaInfo[this._selectArea].imageInfo.cameraID))
                        {
                            //全てのiPanel20?に送信
                            allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.PlaybackControl_Close));
                            // If the failed camera was playing SD recording in the selected area,
                            // playback is closed and the state returns to Live. The face-frame and
                            // detection-info menus are re-enabled unless event mode is checked.
                            this._playState = ImageAreaUC.PlayStateType.Live;
                            if (!mnuEvMode.Checked)
                            {
                                this.mnuFaceFrame.Enabled = true;
                                this.mnuAvmdInfo.Enabled = true;
                            }
                            // VER50 ADD START
                            SetDisplaySdPlayMode(SdSearchStatus.Playback);
                            // VER50 ADD END
                        }
                        // The pan/tilt close notice is broadcast for every area stop with zero
                        // arguments, whatever equipment failed.
                        allIP_SendMessage(WM_MAIN_P_ASR500_PANTILT_CLOSE, 0, IntPtr.Zero); //PT単独操作OFF通知
                        //ストップエリア要求
                        //ストアスファイル送信
                        string snd = "";

                        // Produces "equipmentId,cameraId,status,StatusReset" with the status as
                        // its integer value. For example, equipment 3 and camera 12 give
                        // "3,12,<status number>,StatusReset".
                        snd = snd + e.EquipmentId.ToString() + ",";
                        snd = snd + e.CameraId.ToString() + ",";
                        snd = snd + ((int)e.NetworkErrorInfo).ToString() + ",";
                        snd = snd + "StatusReset";

                        //全てのiPanel20?に送信
                        this.allIP_SendMessageString(WMP_MAIN_P_STOP_AREA, snd);

                        // Only FourB, FourC and FourD map to fixed indices here; every other mode,
                        // including OneMode, checks index 0. The audio check is then sent only
                        // when that area shows the failed camera and the camera control panel is
                        // on page 2 or 3.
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
                        if (this._areaInfo[index].imageInfo.cameraID == e.CameraId)
                        {
                            if ((this.cameraControlPanelPage == 2) || (this.cameraControlPanelPage == 3))
                            {
                                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
                            }
                        }

                        // These flags use the raw event ID as the key, matching the OK case in the
                        // recovery branch. Marking an entry false here later blocks icon updates
                        // for its paired device.
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_NG")
                        {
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

                // Clears the equipment's wait flag in the shared block for every non-null event,
                // whatever branch ran. m_Mutex guards that memory and is released straight after
                // the write.
                this.WaitMutex(m_Mutex, -1);
                this.EquipmentIDProcWaitFlgSetInfoShare(e.EquipmentId, 0);
                this.ReleaseMutex(m_Mutex);

                // An empty MessageId and the camera UID OK message are the two cases that produce
                // no popup, no buzzer and no icon change; all other messages, including the OK
                // ones, go on.
                if ((e.MessageId != "") && (e.MessageId != "NW_LOG_CAMERAUID_OK"))
                {
                    //表示設定画面-イベント-「エラーはポップアップ表示する」
                    if (SettingData.Instance.SystemSettingData.TroubleDispFlag == true)
                    {
                        // The network alarm notice list is refreshed only when the user is allowed
                        // the networkErrorLog command and the panel last opened was row 8.
                        if (PermissionController.Instance.QueryCommandCategory("networkErrorLog")
                            && (_lastTimePanelOpenRowNo == 8))
                        {
                            GetNwAlarmNoticeInfo(true);
                        }

                        // A changed equipment name carried by the event takes precedence over the
                        // name looked up by ID.
                        string written = e.ChangeEquipmentName != null ? e.ChangeEquipmentName : GetEquipmentName(e.EquipmentId);
                        string cameraName = GetCameraName(e.CameraId);

                        // 常にウインドウは表示
                        _fullScreenPopupMessageFlg = false;
                        ShowPopUpAlarmMessage(
                            e.EquipmentId,
                            e.CameraId,
                            written,
                            cameraName,
                            e.MessageId,
                            e.RiseNetworkErrorTime,
                            2,
                            _dispPopupMessageCount);
                    }

                    //音を鳴らす
                    this.SoundBuzzer(1, null);
                    // After a health OK for the equipment shown in the selected area, preset
                    // controls are rebuilt for that area, but only when its icon type is "VI".
                    if ((e.MessageId == "NW_LOG_HEALTH_OK") && (_areaInfo[_selectArea].imageInfo.iconType == "VI") && (_areaInfo[_selectArea].imageInfo.equipmentID == e.EquipmentId))
                    {
                        SetPresetControl(_areaInfo[_selectArea]);
                    }
                    // Icons are updated by default. For camera or mic recovery messages, the
                    // update is held back while the paired device is still unhealthy. For example,
                    // a camera OK while its mic is marked false leaves the icons unchanged until
                    // the mic also recovers.
                    bool isouNetWorkMic = true;
                    if (e.MessageId == "NW_LOG_HEALTH_CAMERA_OK")
                    {
                        int micId;
                        if (MicHealthStateManager.Instance.GetMicID(e.CameraId, out micId))
                        {
                            isouNetWorkMic = MicHealthStateManager.Instance.MicHealth[micId];
                        }
                    }
                    else if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                    {
                        int camId;
                        MicHealthStateManager.Instance.GetCamID(e.CameraId, out camId);
                        if (MicHealthStateManager.Instance.CamHealth.ContainsKey(camId))
                        {
                            isouNetWorkMic = MicHealthStateManager.Instance.CamHealth[camId];
                        }
                    }

                    if (isouNetWorkMic)
                    {
                        int eqipId = e.EquipmentId;
                        int cameraId = e.CameraId;
                        // Mic messages are redirected to the paired camera and its equipment, so
                        // icon changes land on the camera node. The same message and IDs are then
                        // applied to all three equipment trees and to the POS search monitor.
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_NG" || e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                        {
                            MicHealthStateManager.Instance.GetCamID(e.CameraId, out cameraId);
                            eqipId = GetEquipmentID(cameraId);
                        }
                        this.SetRecorderAndCameraIcon(e.MessageId, eqipId, cameraId, this.tvwEquipments);
                        this.SetRecorderAndCameraIcon(e.MessageId, eqipId, cameraId, this.tvwSearchRecorder);
                        this.SetRecorderAndCameraIcon(e.MessageId, eqipId, cameraId, this.tvwDownload);
                        this.SetRecorderAndCameraIconForPOSSearchMonitor(e.MessageId, eqipId, cameraId);
                    }
                }
            }
            }
            finally
            {
                this.ReleaseMutex(m_MutexMessage);
            }
            APLog.Print("MainForm", APLog.LogLevel.Debug, "NetworkErrorEventHandler() end");
        }
        #endregion

        #region アラーム削除メッセージ
        ///<summary>
        ///<para>機　能　名 : アラーム削除メッセージ</para>
        ///<para>機能　概要 : アラームが削除されると通知されるイベント</para>
        ///<para>備　　　考 : </para>
        ///</summary>
        ///<param name="e"></param>
        public void FaceAlarmDelete(Logic.Equipments.AlarmDeleteEventArgs e)
        {
            // Picks out the tokens that contain SVID and ALID in a space-separated message and
            // keeps the text after the first '='. For example, "SVID=3 ALID=17" gives svId "3" and
            // alId "17". A missing token leaves the value as an empty string, and when several
            // tokens match, the last one wins.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "FaceAlarmDelete() MessageID=" + e.MessageId);

            string[] strArrayMes = e.MessageId.Split(' ');
            string svId = "";
            string alId = "";
            foreach (string strLoop in strArrayMes)
            {
                if (strLoop.Contains("SVID"))
                {
                    svId = strLoop.Split('=')[1];
                }

                if (strLoop.Contains("ALID"))
                {
                    alId = strLoop.Split('=')[1];
                }
            }

            ArrayList alRelease = new ArrayList();
            // Wraps the single deletion in a list because the face-matching deletion event takes a
            // collection.
            alRelease.Add(new CALRIVEX.control.GUI.FMPanel.FaceMatching.Server.ClsRTAlarmListner.RTAlarmDel(svId, alId));

            // The deletion is forwarded only while the face-matching form exists and is not
            // closed; otherwise it is discarded.
            if (m_frmFm != null && !m_frmFm.IsClose)
            {
                m_frmFm.uc_Face.RTAlarmDeleteReceived(this, new CALRIVEX.control.GUI.FMPanel.FaceMatching.Server.RTAlarmEventArgs(alRelease));
            }
        }

        /// <summary>
        ///<para>機　能　名 : アラーム削除メッセージ</para>
        ///<para>機能　概要 : 削除完了メッセージ管理を行うハンドラ</para>
        ///<para>備　　　考 : </para>
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">イベント情報</param>
        public void AlarmDeleteEventHandler(object sender, AlarmDeleteEventArgs e)
        {
            // Checks for null before FaceAlarmDelete, which reads e.MessageId without a check of
            // its own.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "AlarmDeleteEventHandler() Start");

            if (e != null)
            {
                FaceAlarmDelete(e);
            }

            APLog.Print("MainForm", APLog.LogLevel.Debug, "AlarmDeleteEventHandler() End");
        }
        #endregion

        #region ネットワーク異常イベントポップアップ表示処理
        ///<summary>
        ///<para>機　能　名 : ネットワーク異常イベントポップアップ表示処理</para>
        ///<para>機能　概要 : </para>
        ///<para>備　　　考 : </para>
        ///</summary>
        ///<param name="e"></param>
        private void EventPopUpDisp(Logic.Equipments.NetworkErrorEventArgs e)
        {
            //呼び出されるとアクセス違反となり落ちる。MainForm.Closed呼出し以降にイベントが呼ばれるのが原因。
            //但しこれは直接対処できず、例えばPhysicalEquipmentControlManagerの先頭でこの処理を入れると回避できる。
            //具体的なスレッドは不明。
            if (this.Visible == false)
            {
                // Stops before touching any settings, popup or sound once the form is no longer
                // visible.
                return;
            }

            //表示設定画面-イベント-「エラーはポップアップ表示する」
            if (SettingData.Instance.SystemSettingData.TroubleDispFlag == true)
            {
                // Shows the same popup and plays the same error buzzer as the tail of
                // NetworkErrorEventHandler. It does not take the message mutex and does not filter
                // by MessageId.
                string written = e.ChangeEquipmentName != null ? e.ChangeEquipmentName : GetEquipmentName(e.EquipmentId);
                string cameraName = GetCameraName(e.CameraId);

                // 常にウインドウは表示
                _fullScreenPopupMessageFlg = false;
                ShowPopUpAlarmMessage(
                    e.EquipmentId,
                    e.CameraId,
                    written,
                    cameraName,
                    e.MessageId,
                    e.RiseNetworkErrorTime,
                    2,
                    _dispPopupMessageCount);
            }

            //音を鳴らす
            this.SoundBuzzer(1, null);
        }
        #endregion

        #region エラーメッセージ削除完了処理
        ///<summary>
        ///<para>機　能　名 : エラーメッセージ削除完了処理</para>
        ///<para>機能　概要 : </para>
        ///<para>備　　　考 : </para>
        ///</summary>
        ///<param name="eqipId"></param>
        ///<param name="state"></param>
        private unsafe void EquipmentIDProcWaitFlgSetInfoShare(int eqipId, int state)
        {
            //処理高速化対応Ver.1.1.0
            int targetId = 0;
            // Walks a 768-byte shared block laid out as 64 records of 12 bytes. Each record starts
            // with a 4-byte equipment ID, and the state is written as a 2-byte short at offset 8,
            // both in platform byte order through BitConverter. For example, record 3 holds its ID
            // in bytes 36 to 39 and its state in bytes 44 and 45. Every record with a matching ID
            // is written, since the loop does not stop at the first match. Callers hold m_Mutex
            // around this call.
            try
            {
                UnmanagedMemoryStream toMemory = new UnmanagedMemoryStream((byte*)m_memAreaPointer.ToPointer(), 768, 768, FileAccess.ReadWrite);
                byte[] data1 = new byte[4];
                byte[] waitData = new byte[2];
                for (int cnt = 0; cnt < 64; cnt++)
                {
                    toMemory.Position = cnt * 12; //データ位置を指定
                    toMemory.Read(data1, 0, 4); //装置ID
                    targetId = BitConverter.ToInt32(data1, 0);
                    if (eqipId == targetId)
                    {
                        waitData = BitConverter.GetBytes((short)state);
                        toMemory.Position = cnt * 12 + 8;
                        toMemory.Write(waitData, 0, 2);//音声待機状態解除
                    }
                }
                toMemory.Close();
            }
            catch (Exception ex)
            {
                // Failures are logged and then passed on to ExceptionManager rather than
                // swallowed.
                APLog.Print("MainForm", APLog.LogLevel.Debug, "EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }
        #endregion

        #region ブザー鳴動処理
        /// <summary>
        ///<para>機　能　名 : ブザー鳴動処理</para>
        ///<para>機能　概要 : ブザーを鳴らす</para>
        ///<para>備　　　考 : </para>
        /// </summary>
        /// <param name="soundType">鳴動タイプ</param>
        private void SoundBuzzer(int soundType,string file)
        {
            // Type 0 is the alarm sound: it plays the given file when it exists and otherwise the
            // configured alarm buzzer file. Type 1 always plays the configured error buzzer file.
            // Any other type plays nothing.
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "SoundBuzzer()");
                string loopFilePath = "";

                switch (soundType)
                {
                    case 0:
                        if (System.IO.File.Exists(file))
                        {
                            loopFilePath = file;
                        }
                        else
                        {
                            loopFilePath = SettingData.Instance.AlarmBuzzerFilePath;
                        }

                        // Output status 0 is silent, 1 plays the sound once asynchronously, and 2
                        // repeats it asynchronously until PlaySound is called again, for example
                        // by StopBuzzer. Unknown values play nothing.
                        switch (SettingData.Instance.SystemSettingData.AlarmSoundOutStatus)
                        {
                            case 0:
                                break;
                            case 1:
                                PlaySound(loopFilePath, IntPtr.Zero, PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC);
                                break;
                            case 2:
                                PlaySound(loopFilePath, IntPtr.Zero, PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP);
                                break;
                            default:
                                break;
                        }
                        break;
                    case 1:
                        loopFilePath = SettingData.Instance.ErrorBuzzerFilePath;

                        // The error buzzer follows the same 0, 1 and 2 rule, but takes its setting
                        // from TroubleSoundOutStatus instead of AlarmSoundOutStatus.
                        switch (SettingData.Instance.SystemSettingData.TroubleSoundOutStatus)
                        {
                            case 0:
                                break;
                            case 1:
                                PlaySound(loopFilePath, IntPtr.Zero, PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC);
                                break;
                            case 2:
                                PlaySound(loopFilePath, IntPtr.Zero, PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP);
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                //ブザー鳴動失敗
            }
        }

        /// <summary>
        ///<para>機　能　名 : ブザー鳴動停止処理</para>
        ///<para>機能　概要 : ブザーの音を停止する</para>
        ///<para>備　　　考 : </para>
        /// </summary>
        private void StopBuzzer()
        {
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "StopBuzzer()");
                // A null sound with SND_PURGE stops whatever sound is playing, including a looping
                // one started by SoundBuzzer. Failures are ignored, just as they are in
                // SoundBuzzer.
                PlaySound(null, IntPtr.Zero, PlaySoundFlags.SND_PURGE);
            }
            catch
            {
                //ブザー鳴動停止失敗
            }
        }
        #endregion

        /// <summary>
        /// Forwards to the full overload with false and no face-matching alarm data, for network
        /// and equipment alarms.
        /// </summary>
        private void ShowPopUpAlarmMessage(int equipmentId, int cameraId, string equipmentName, string cameraName, string alarmMessageId, AsDateTime alarmGenerationDate, int alarmType, int alarmCount)
        {
            ShowPopUpAlarmMessage(equipmentId, cameraId, equipmentName, cameraName, alarmMessageId, alarmGenerationDate, alarmType, alarmCount, false, (AlarmEventArgs.FaceMatchingAlarmData)null);
        }
    }
}
