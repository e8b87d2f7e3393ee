/*
 * Turns network error and status notifications into actions for the full-screen view: window
 * messages sent to the image panels through allIP_SendMessage and allIP_SendMessageString, updates
 * to the shared mic and camera health tables, a wait flag written into shared memory, a popup and
 * a buzzer. NetworkErrorEventHandler holds m_MutexMessage for its whole run and takes m_Mutex only
 * around the shared-memory write. Named statuses get their own branches, and any status not
 * matched falls into a final branch that restarts or stops the affected area depending on
 * e.ApplicationExecutionStatus. Equipment and camera details come from command objects returned by
 * the permission controller, and the lookups fall back to "", -1 or 0 when the query fails or the
 * id is 0. Popups go through ShowPopUpAlarmMessage, and SoundBuzzer picks the sound file and play
 * mode from the settings.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Linq;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{ 
	public partial class FullScreenForm : FullScreenFormBase
	{
        /// <summary>
        /// Handles one network notification in four stages: a status-specific branch, a reset of
        /// the equipment's wait flag, an optional popup and buzzer, and an icon update. A null
        /// argument returns before any lock is taken.
        /// </summary>
        public void NetworkErrorEventHandler(NetworkErrorEventArgs e)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "NetworkErrorEventHandler()");

            if (e == null)
            {
                return;
            }

            // m_MutexMessage is taken here and released in the finally block, so it is freed on
            // every exit after this point, including exceptions from the branches below.
            WaitMutex(m_MutexMessage, -1);
            try
            {

            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "NetworkErrorEventHandler() EquipmentId=" +
                                                                e.EquipmentId.ToString("d") +
                                                                ", CameraId=" + e.CameraId.ToString("d") +
                                                                ", ErrInfo=" + e.NetworkErrorInfo +
                                                                ", MessageId=" + e.MessageId);

            // These health-check statuses form their own if chain, so after sending
            // WM_MAIN_P_HEALTH_CHECK_SET (1 for HealthCheckAnswerRcvNG, 0 for
            // HealthCheckReceiptNG) they also pass through the chain below. They match none of its
            // named statuses, so they end up in the final else branch.
            if (e.NetworkErrorInfo == NetworkErrorStatus.HealthCheckAnswerRcvNG)
            {
                allIP_SendMessage(WM_MAIN_P_HEALTH_CHECK_SET, e.EquipmentId, (IntPtr)1);
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.HealthCheckReceiptNG)
            {
                allIP_SendMessage(WM_MAIN_P_HEALTH_CHECK_SET, e.EquipmentId, (IntPtr)0);
            }

            if (e.NetworkErrorInfo == NetworkErrorStatus.NetworkQualityNG)
            {
                // The camera id travels in the message's IntPtr parameter, so the panels can
                // delete and restart the area for that exact camera on that equipment.
                allIP_SendMessage(WM_FULL_P_DEL_AND_RESTART, e.EquipmentId, (IntPtr)e.CameraId);
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.ServerRequestRedmine)
            {
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.FisheyePanicChange)
            {

                // The selected-camera message carries the camera of the currently selected area
                // (iaSelectPositon), not the event's camera. It is sent before the fisheye change
                // is forwarded.
                allIP_SendMessageString(WMP_MAIN_P_SET_SELECT_CAMERA_ID, iaAreaImageData[iaSelectPositon].imageInfo.cameraID.ToString());

                allIP_SendMessage(WM_MAIN_P_FISHEYE_RECEIVE_CHANGE, e.EquipmentId, (IntPtr)(e.CameraId));

                // The area to check depends on the layout mode: FourB uses 2, FourC uses 16, FourD
                // uses 18 (its top-left area), and any other mode uses 0.
                int SelectArea = 0;
                switch (AreaMode)
                {
                    case ImageAreaUC.AreaModeType.FourBMode:
                        SelectArea = 2;
                        break;
                    case ImageAreaUC.AreaModeType.FourCMode:
                        SelectArea = 16;
                        break;
                    case ImageAreaUC.AreaModeType.FourDMode:
                        SelectArea = 18;
                        break;
                    default:
                        SelectArea = 0;
                        break;
                }

                // Audio extraction is restarted only when the checked area shows the event's
                // camera. For example, in FourCMode area 16 is checked, so if it shows camera 5
                // and the event is for camera 5, "1" is sent.
                if (AreaImageData[SelectArea].imageInfo.cameraID == e.CameraId)
                {
                    allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");
                }

                // When the visibility enhancement option is on, the enhancement and mask settings
                // last recorded by VisibilityEnhancementDataManager are sent again. Each setting
                // is sent only if its own "previously sent" flag is set.
                if (ConstantManager.OptionList.Contains(CommonOptionFunction.FunctionVisibilityEnhance))
                {
                    //可視性向上を送信済の場合
                    if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
                    {
                        SetVisibilityEnhancementForRC(VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo);
                    }

                    if (VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
                    {
                        SetEnhancementMaskAreaForRC(VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos, VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
                    }
                }

                // The cropping check goes out for every display method except DotByDot.
                if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
                {
                    allIP_SendMessageString(WMP_MAIN_P_CROPPING_MODE_CHECK, "0");
                }

                //PC-MOR
                if (ConstantManager.OptionList.Contains(CommonOptionFunction.FunctionPcMor) && MainForm.MainFormInstance.PcMorCheckFlag == true)
                {
                    // Both PC-MOR messages need the option and MainForm's PcMorCheckFlag. The use
                    // check is sent before the learning initialization for the same camera.
                    allIP_SendMessageString(WMP_MAIN_P_CHECK_PC_MOR_USE, e.CameraId.ToString());                //WMP_MAIN_P_CHECK_PC_MOR_USE
                    allIP_SendMessageString(WMP_MAIN_P_PC_MOR_LEARN_INITIALIZATION, e.CameraId.ToString());     //WMP_MAIN_P_PC_MOR_LEARN_INITIALIZATION
                }
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.CameraChannelChange)
            {
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.ImageQualitySet)
            {
                // Image quality changes restart audio extraction only while the play state is
                // Play. The area chosen for each layout mode repeats the switch in the fisheye
                // branch, so a change to that mapping has to be made in both places.
                if (iaPlayState == ImageAreaUC.PlayStateType.Play)
                {
                    int SelectArea = 0;
                    switch (AreaMode)
                    {
                        case ImageAreaUC.AreaModeType.FourBMode:
                            SelectArea = 2;
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            SelectArea = 16;
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            SelectArea = 18;
                            break;
                        default:
                            SelectArea = 0;
                            break;
                    }

                    if (AreaImageData[SelectArea].imageInfo.cameraID == e.CameraId)
                    {
                        allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");
                    }
                }
            }

            else if (e.NetworkErrorInfo == NetworkErrorStatus.AutoPatrolLogSend)
            {
                // The AutoPatrolLog return info is passed on only when a "MainAPRemoteObject"
                // client is registered with RemoteObjectManager. If no client is registered,
                // nothing is sent and nothing is logged.
                ReturnInfo rIReturnInfo = new ReturnInfo(ReturnInfo.ReturnProcType.AutoPatrolLog, 0, 0, null, null);

                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject mainAPRemoteObject = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    mainAPRemoteObject.NotifyMessageReturn(rIReturnInfo);
                }
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.PcMorDisplayStart)
            {
                // The title command has the form "show,cameraId,position", with 1 meaning show.
                // For example, camera 7 with a position value of 2 gives "1,7,2". Nothing is sent
                // when PcMorDispTextFlag is false.
                if (SettingData.Instance.SystemSettingData.PcMorDispTextFlag == true)
                {
                    //メッセージに送信する文字列
                    string command = "";
                    //表示制御(1表示/0非表示)
                    command += "1" + ",";
                    //カメラID
                    command = command + e.CameraId.ToString() + ",";
                    //表示位置
                    command += SettingData.Instance.SystemSettingData.PcMorDispTextPosition.ToString("d");

                    //AreaInfoのMessage変更を要求するメッセージ送信
                    allIP_SendMessageString(WMP_MAIN_P_PC_MOR_DISPLAY_TITLE, command); //送信先はallIP_SendMessageStringを使用すれば全パネルに遅れます、一つに絞り込んでも同様（中でループしているから）
                }
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.PcMorCameraSave)
            {
                // Same format as the display start branch, but with a leading 0 to hide the title.
                // For example, camera 7 at position 2 gives "0,7,2".
                if (SettingData.Instance.SystemSettingData.PcMorDispTextFlag == true)
                {
                    string command = "";
                    command += "0" + ",";
                    command = command + e.CameraId.ToString() + ",";
                    command += SettingData.Instance.SystemSettingData.PcMorDispTextPosition.ToString("d");

                    allIP_SendMessageString(WMP_MAIN_P_PC_MOR_DISPLAY_TITLE, command);
                }
            }
            else
            {
                // Every status not matched above lands here, including the two health-check
                // statuses. These two message ids only set isActiveXReset; the rest of the branch
                // still runs.
                if (e.MessageId == "NW_LOG_EXCESS_ERR" || e.MessageId == "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR")
                {
                    isActiveXReset = true;
                }

                // Nothing in this branch runs when ApplicationExecutionStatus is true. Otherwise
                // the three Rise statuses take the restart path, and every other status takes the
                // stop path.
                if (e.ApplicationExecutionStatus == false)
                {
                    if (e.NetworkErrorInfo == NetworkErrorStatus.RiseVideoStop ||
                        e.NetworkErrorInfo == NetworkErrorStatus.RiseMovieIntervalOver ||
                        e.NetworkErrorInfo == NetworkErrorStatus.RiseMovieAbnormalFrameRate)
                    {
                        int equipmentID = e.EquipmentId;
                        int cameraId = e.CameraId;

                        // For a mic OK message, the event's CameraId is passed to
                        // GetMicLinkageInfo. On DB_NORMAL it is replaced by the linked camera, and
                        // the equipment id is looked up from that camera. If the query or the
                        // lookup fails, the event's own ids are kept.
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                        {
                            CommandInfo commandInfo;

                            PermissionController.Instance.QueryCommand(COMMAND_TYPE_NETWORK_MIC_NFO, null, out commandInfo);

                            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
                            {
                                INetworkMicInfo networkMicInfo = (INetworkMicInfo)commandInfo.Command;
                                NetworkMicModel modelOut;
                                if (networkMicInfo.GetMicLinkageInfo(e.CameraId, out modelOut, true) == DbSysError.DB_NORMAL)
                                {
                                    cameraId = modelOut.LinkageCameraId;
                                    equipmentID = GetEquipmentID(cameraId);
                                }
                            }
                        }
                            

                        if (ConstantManager.OptionList.Contains(CommonOptionFunction.FunctionVisibilityEnhance))
                        {
                            // Settings are sent again only when the selected area belongs to the
                            // same equipment. A camera id of 0 matches any camera of that
                            // equipment.
                            if (iaAreaImageData[iaSelectPositon].imageInfo.equipmentID == equipmentID)
                            {
                                if (iaAreaImageData[iaSelectPositon].imageInfo.cameraID == cameraId || cameraId == 0)
                                {
                                    //可視性向上を送信済の場合
                                    if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
                                    {
                                        SetVisibilityEnhancementForRC(VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo);
                                    }
                                    if (VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
                                    {
                                        SetEnhancementMaskAreaForRC(VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos, VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
                                    }
                                }
                            }
                        }

                        // The restart uses the ids as they stand after the mic remapping, so a
                        // recovered mic restarts its linked camera's area.
                        allIP_SendMessage(WM_FULL_P_RESTART_NOGOOD, equipmentID, (IntPtr)cameraId);

                        // The health tables are keyed by the event's own CameraId, not the
                        // remapped one. Only ids already in the table are changed, and no new
                        // entries are added.
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                        {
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

                        if (ConstantManager.OptionList.Contains(CommonOptionFunction.FunctionVisibilityEnhance))
                        {
                            // On a stop, a previously sent enhancement is cleared when the
                            // selected area shows this equipment. A camera id of 0 matches any
                            // camera of that equipment.
                            if (iaAreaImageData[iaSelectPositon].imageInfo.equipmentID == e.EquipmentId)
                            {
                                if (iaAreaImageData[iaSelectPositon].imageInfo.cameraID == e.CameraId ||e.CameraId == 0)
                                {
                                    //可視性向上を送信済の場合
                                    if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
                                    {
                                        ClearVisibilityEnhancementForNWError();
                                    }
                                }
                            }
                        }

                        // If the selected area is playing SD for this exact camera on equipment
                        // type 1, a standard play-control message is sent first and the state
                        // returns to Live before the area is stopped.
                        if (iaAreaImageData[iaSelectPositon].imageInfo.equipmentType == 1 &&
                            iaPlayState == ImageAreaUC.PlayStateType.PlaySD &&
                            e.EquipmentId == iaAreaImageData[iaSelectPositon].imageInfo.equipmentID &&
                            e.CameraId == iaAreaImageData[iaSelectPositon].imageInfo.cameraID)
                        {
                            allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                                         EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(
                                                                            iaSelectPositon,
                                                                            EdgeCommonManager.CameraSDPalyModeType.Standard,
                                                                            -1,
                                                                            -1,
                                                                            null)
                                                   );

                            iaPlayState = ImageAreaUC.PlayStateType.Live;
                        }

                        // Pan-tilt close is sent with zero parameters on every stop, whichever
                        // camera the event names.
                        allIP_SendMessage(WM_MAIN_P_ASR500_PANTILT_CLOSE, 0, IntPtr.Zero);

                        // The stop command has the form "equipmentId,cameraId,status,StatusReset",
                        // with the status as its integer value. For example, equipment 3, camera
                        // 12 and status value 5 give "3,12,5,StatusReset".
                        string command = "";
                        command = command + e.EquipmentId.ToString("d") + ",";
                        command = command + e.CameraId.ToString("d") + ",";
                        command = command + ((int)e.NetworkErrorInfo).ToString("d") + ",";
                        command = command + "StatusReset";

                        allIP_SendMessageString(WMP_FULL_P_STOP_AREA, command);
                        
                        // Marks the mic or camera unhealthy, and again only for ids already in the
                        // table.
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_NG")
                        {
                            if(MicHealthStateManager.Instance.MicHealth.ContainsKey(e.CameraId))
                            {
                                MicHealthStateManager.Instance.MicHealth[e.CameraId] = false;
                            }
                        }                        
                        else if (e.MessageId == "NW_LOG_HEALTH_CAMERA_NG")
                        {
                            if(MicHealthStateManager.Instance.CamHealth.ContainsKey(e.CameraId))
                            {
                                MicHealthStateManager.Instance.CamHealth[e.CameraId] = false;
                            }
                        }
                    }
                }
            }

            // This runs for every non-null event, whichever branch was taken, and sets the
            // equipment's wait flag to 0. m_Mutex is taken while m_MutexMessage is still held.
            WaitMutex(m_Mutex, -1);
            EquipmentIDProcWaitFlgSetInfoShare(e.EquipmentId, 0);
            ReleaseMutex(m_Mutex);

			// A popup and buzzer need the network error log category, a non-empty MessageId and a
			// MessageId other than NW_LOG_CAMERAUID_OK. The buzzer sounds even when
			// TroubleDispFlag turns the popup off.
			if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG) == true)
			{
				if (e.MessageId != "" && e.MessageId != "NW_LOG_CAMERAUID_OK")
				{
                    if (SettingData.Instance.SystemSettingData.TroubleDispFlag == true)
                    {
						string equipmentName;
						// A ChangeEquipmentName carried by the event takes precedence over the
						// name looked up from the equipment id.
						if (e.ChangeEquipmentName == null)
						{
							equipmentName = GetEquipmentName(e.EquipmentId);
						}
						else
						{
							equipmentName = e.ChangeEquipmentName;
						}
						
						
						string cameraName = GetCameraName(e.CameraId);
						ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName, cameraName, e.MessageId, e.RiseNetworkErrorTime, (int)AlarmEventArgs.AlarmCategoryType.NetworkError, _dispPopupMessageCount);
					}
					//ブザー鳴動
					SoundBuzzer((int)SoundKind.Failure, null);
				}
			}

            // Icons and preset controls are left unchanged on the LCD_ONE lineup.
            if (ConstantManager.Lineup != ConstantManager.eLineup.LCD_ONE)
            {
                // On a health OK message, the preset control is refreshed only when the selected
                // area has a "VI" icon type and belongs to the event's equipment.
                if (e.MessageId == "NW_LOG_HEALTH_OK")
                {
                    if (iaAreaImageData[SelectAreaNo].imageInfo.iconType == "VI")
                    {
                        if (iaAreaImageData[SelectAreaNo].imageInfo.equipmentID == e.EquipmentId)
                        {
                            MainForm.MainFormInstance.SetPresetControl(iaAreaImageData[SelectAreaNo]);
                        }
                    }
                }

                // Icons are updated unless the paired device is known to be unhealthy. For
                // example, a camera OK message whose linked mic is marked false in MicHealth
                // leaves the icons as they are.
                bool healthFlag = true;

                if (e.MessageId == "NW_LOG_HEALTH_CAMERA_OK")
                {
                    int micId = 0;

                    if (MicHealthStateManager.Instance.GetMicID(e.CameraId, out micId))
                    {
                        healthFlag =  MicHealthStateManager.Instance.MicHealth[micId];                     
                    }
                }

                else if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                {
                    int camId;
                    // The result of GetCamID is not checked here; the camera's health is read only
                    // when camId is a key in CamHealth, otherwise healthFlag stays true.
                    MicHealthStateManager.Instance.GetCamID(e.CameraId, out camId);
                    if (MicHealthStateManager.Instance.CamHealth.ContainsKey(camId))
                    {
                        healthFlag = MicHealthStateManager.Instance.CamHealth[camId];
                    }
                }

                if (healthFlag)
                {
                    int eqID = e.EquipmentId;
                    int cameraId = e.CameraId;

                    // For mic messages the icons belong to the linked camera, so both ids are
                    // replaced by that camera and the equipment it belongs to.
                    if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_NG" || e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
                    {
                        int camId; 
                        MicHealthStateManager.Instance.GetCamID(e.CameraId, out camId);
                        eqID = GetEquipmentID(camId);
                        cameraId = camId;
                    }

                    // The equipment tree and the download tree get the same message and ids, so
                    // both trees show the same state.
                    SetRecorderAndCameraIcon(e.MessageId, eqID, cameraId, MainForm.MainFormInstance.EquipmentTree);
                    SetRecorderAndCameraIcon(e.MessageId, eqID, cameraId, MainForm.MainFormInstance.DownloadTree);
                }
            }

            }
            finally
            {
                ReleaseMutex(m_MutexMessage);
            }
        }

        /// <summary>
        /// Passes a non-null argument to FaceAlarmDelete. The start and end are logged either way.
        /// </summary>
        public void AlarmDeleteEventHandler(object sender, AlarmDeleteEventArgs e)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "AlarmDeleteEventHandler() Start");
            if (e != null)
            {
                FaceAlarmDelete(e);
            }
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "AlarmDeleteEventHandler() End");
        }

        /// <summary>
        /// Shows the same popup and buzzer as NetworkErrorEventHandler, but without the category
        /// and MessageId checks and without taking any mutex. Nothing happens while the form is not
        /// visible.
        /// </summary>
        public void EventPopUpDisp(NetworkErrorEventArgs e)
        {
            if (!Visible)
            {
                return;
            }

            if (SettingData.Instance.SystemSettingData.TroubleDispFlag == true)
            {
                string equipmentName;
                if (e.ChangeEquipmentName == null)
                {
                    equipmentName = GetEquipmentName(e.EquipmentId);
                }
                else
                {
                    equipmentName = e.ChangeEquipmentName;
                }


                string cameraName = GetCameraName(e.CameraId);
                ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName,
                        cameraName, e.MessageId, e.RiseNetworkErrorTime, (int)AlarmEventArgs.AlarmCategoryType.NetworkError, _dispPopupMessageCount);
            }
            //ブザー鳴動
            SoundBuzzer((int)SoundKind.Failure, null);
        }

        #region パブリックメソッドにある
        /// <summary>
        /// Scans 64 entries spaced 12 bytes apart in the 768-byte block at m_memAreaPointer (64 ×
        /// 12 = 768). Each entry's first 4 bytes are read as an Int32 id, and every matching entry,
        /// not just the first, gets state written as an Int16 at offset 8. For example, a match in
        /// entry 3 reads its id at byte 36 and writes the flag at byte 44. Any exception is logged
        /// and then passed to ExceptionManager.
        /// </summary>
        private unsafe void EquipmentIDProcWaitFlgSetInfoShare(Int32 eqipId, int state)
        {
            int readEquipId = 0;

            try
            {
                /* 共有メモリから機器IDを検索 */
                /* StatusComponent WMP_STATUS_C_PROC_WAIT_FLG_SET */
                UnmanagedMemoryStream stream = new UnmanagedMemoryStream((byte*)(void*)m_memAreaPointer, 768, 768, FileAccess.ReadWrite);
                int maxResults = 64;
                byte[] id = new byte[4];
                byte[] flag = new byte[2];
                for (int i = 0; i < maxResults; i++)
                {
                    stream.Position = i * 12;
                    stream.Read(id, 0, 4);
                    readEquipId = BitConverter.ToInt32(id, 0);

                    if (eqipId == readEquipId)
                    {
                        // state is cast to Int16, so only its low 16 bits reach shared memory.
                        // BitConverter uses the machine's byte order for both the read and the
                        // write.
                        flag = BitConverter.GetBytes((Int16)state);
                        stream.Position = (i * 12) + 8;
                        stream.Write(flag, 0, 2);
                    }
                }
                stream.Close();
            }
            catch (Exception ex)
            {
                // 例外発生したことを通知
                APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, 
                                    "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }

        }
        #endregion

        /// <summary>
        /// 警報音を出力します
        /// </summary>
        /// <param name="soundType">0:警報,1:不正</param>
        /// <param name="file">全角50文字以下(拡張子含まない)</param>
        private void SoundBuzzer(int soundType, string file)
        {
            // Alarm sounds use the given file if it exists, and otherwise AlarmBuzzerFilePath.
            // Failure sounds always use ErrorBuzzerFilePath and ignore the file argument. Any
            // other soundType, or a setting value that matches no case, plays nothing, and every
            // exception is swallowed.
            try
            {
                APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "SoundBuzzer()");

                string filePath = "";

                switch (soundType)
                {
                    case (int)SoundKind.Alarm:

                        // File.Exists returns false for null, so a null file falls back to the
                        // configured alarm sound.
                        if (File.Exists(file))
                        {
                            filePath = file;
                        }
                        else
                        {
                            filePath = SettingData.Instance.AlarmBuzzerFilePath;
                        }
                        switch (SettingData.Instance.SystemSettingData.AlarmSoundOutStatus)
                        {
                            case (int)BuzzerSoundKind.Off:
                                break;

                            case (int)BuzzerSoundKind.SingleSound:
                                PlaySound(filePath, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);
                                break;

                            case (int)BuzzerSoundKind.LoopPlayback:
                                // With SND_LOOP the sound repeats asynchronously until PlaySound
                                // is called again, for example by StopBuzzer.
                                PlaySound(filePath, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP | PlaySoundFlags.SND_FILENAME);
                                break;
                        }

                        break;

                    case (int)SoundKind.Failure:

                        filePath = SettingData.Instance.ErrorBuzzerFilePath;

                        switch (SettingData.Instance.SystemSettingData.TroubleSoundOutStatus)
                        {
                            case (int)BuzzerSoundKind.Off:
                                break;

                            case (int)BuzzerSoundKind.SingleSound:
                                PlaySound(filePath, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);
                                break;

                            case (int)BuzzerSoundKind.LoopPlayback:
                                PlaySound(filePath, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP | PlaySoundFlags.SND_FILENAME);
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
        /// ブザーを停止します
        /// </summary>
        private void StopBuzzer()
        {
            try
            {
                APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "StopBuzzer()");

                // Passing null as the sound to PlaySound stops any sound this process is playing,
                // including a looping one.
                PlaySound(null, IntPtr.Zero, PlaySoundFlags.SND_PURGE);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns -1 when the query fails, when equipmentId is 0, or when GetEquipmentInfo returns
        /// anything other than 0.
        /// </summary>
        private int GetEquipmentType(int equipmentId)
        {
            CommandInfo commandInfo;

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);

            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo iEquipmentInfo = (IEquipmentInfo)commandInfo.Command;
                EquipmentModel equipmentModel;
                if (equipmentId != 0 && iEquipmentInfo.GetEquipmentInfo(equipmentId, out equipmentModel) == 0)
                {
                    return equipmentModel.EquipmentType;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns "" under the same failure conditions, and the popup then shows an empty
        /// equipment name.
        /// </summary>
        private string GetEquipmentName(int equipmentId)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "GetEquipmentName()");

            CommandInfo commandInfo;

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);

            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo iEquipmentInfo = (IEquipmentInfo)commandInfo.Command;
                EquipmentModel equipmentModel;
                if (equipmentId != 0 && iEquipmentInfo.GetEquipmentInfo(equipmentId, out equipmentModel) == 0)
                {
                    return equipmentModel.EquipmentName;
                }
            }

            return "";
        }

        /// <summary>
        /// Maps a camera to the equipment it belongs to. It returns 0 when the query fails or
        /// cameraId is 0, and the mic remapping above uses it.
        /// </summary>
        private static int GetEquipmentID(int cameraId)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "GetEquipmentID()");

            CommandInfo commandInfo;

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo iCameraInfo = (ICameraInfo)commandInfo.Command;
                CameraModel cameraModel;
                if (cameraId != 0 && iCameraInfo.GetCameraInfo(cameraId, out cameraModel) == 0)
                {
                    return cameraModel.EquipmentId;
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns "" when the query fails, when cameraId is 0 or when the camera is not found.
        /// </summary>
        private string GetCameraName(int cameraId)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "GetCameraName()");

            CommandInfo commandInfo;

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo iCameraInfo = (ICameraInfo)commandInfo.Command;
                CameraModel cameraModel;
                if (cameraId != 0 && iCameraInfo.GetCameraInfo(cameraId, out cameraModel) == 0)
                {
                    return cameraModel.CameraName;
                }
            }

            return "";
        }
        /// <summary>
        /// Returns 0 under the same failure conditions, so a result of 0 cannot be told apart from
        /// a failed lookup.
        /// </summary>
        private static int GetCameraCh(int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainFormIP.GetCameraCh()");

            CommandInfo commandInfo;

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo iCameraInfo = (ICameraInfo)commandInfo.Command;
                CameraModel cameraModel;
                if (cameraId != 0 && iCameraInfo.GetCameraInfo(cameraId, out cameraModel) == 0)
                {
                    return cameraModel.ChannelId;
                }
            }

            return 0;
        }


        /// <summary>
        /// ポップアップアラームメッセージを表示します
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="alarmMessageId">アラームメッセージID</param>
        /// <param name="alarmGenerationDate">アラーム発生日時</param>
        /// <param name="alarmType">アラーム区分</param>
        /// <param name="alarmCount">ポップアップ表示アラーム数</param>
        public void ShowPopUpAlarmMessage(int equipmentId, int cameraId, string equipmentName, 
                        string cameraName, string alarmMessageId, AsDateTime alarmGenerationDate, int alarmType, int alarmCount)
        {
            // Forwards to the longer overload with false and null for its two extra parameters.
            ShowPopUpAlarmMessage(equipmentId, cameraId, equipmentName, cameraName, alarmMessageId, alarmGenerationDate, alarmType, 
                        alarmCount, false, null);
        }
    }
}
