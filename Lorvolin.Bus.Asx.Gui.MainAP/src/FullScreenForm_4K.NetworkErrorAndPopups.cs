/*
 * Reacts to network and device status notices for the full-screen view: it forwards commands to
 * the screen windows through the allIP_SendMessage helpers, keeps per-camera and per-microphone
 * health flags, clears a wait flag in shared memory, and then shows a trouble popup, sounds a
 * buzzer and refreshes tree icons. NetworkErrorEventHandler holds m_MutexMessage for its whole
 * body and takes m_Mutex inside it only for the shared-memory write, so those two locks are always
 * taken in that order here. The static Get* helpers each query the permission controller for a
 * command object and fall back to 0, -1 or an empty name when the query fails or the id is 0.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	public partial class FullScreenForm_4K : FullScreenFormBase
	{
		/// <summary>
		/// ネットワークエラー通知ハンドラ
		/// </summary>
		public void NetworkErrorEventHandler(Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorEventArgs e)
		{
			// The entry is logged before the null check, so even a null notice leaves a trace.
			Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "NetworkErrorEventHandler()");
			// A null notice returns before m_MutexMessage is taken, which is why this early return
			// needs no release.
			if (e == null)
			{
				return;
			}

			// m_MutexMessage is held for the whole handler so notices are handled one at a time.
			// It is released in the finally block at the end of the method, on every path.
			WaitMutex(m_MutexMessage, System.Threading.Timeout.Infinite);
			try
			{

			// The "d" format writes the ids in plain decimal, so the log reads like
			// "EquipmentId=5, CameraId=12, ...".
			Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG,
				"NetworkErrorEventHandler() " + "EquipmentId="
				+ e.EquipmentId.ToString("d") + ", "
				+ "CameraId=" + e.CameraId.ToString("d") + ", " + "ErrInfo="
				+ e.NetworkErrorInfo + ", " + "MessageId="
				+ e.MessageId);

			// 64SCに監視フラグ（NGの場合ON）送信
			if (e.NetworkErrorInfo == Lorvolin
				.Bus
				.Asx
				.Logic
				.Equipments.NetworkErrorStatus
				.CAMERA_TEMPERATURE_WARNING)
			{
				// A temperature warning sends health-check flag 1 for the equipment and an
				// abnormality sends 0. This chain is separate from the one below, so the same
				// notice still goes on to be matched there; a temperature warning, for example,
				// also reaches the restart path further down.
				allIP_SendMessage(WM_MAIN_P_HEALTH_CHECK_SET, e.EquipmentId, (System.IntPtr)1);
			}
			else if (e.NetworkErrorInfo == Lorvolin
				.Bus
				.Asx
				.Logic
				.Equipments.NetworkErrorStatus
				.CAMERA_TEMPERATURE_ABNORMALITY)
			{

				// Flag 0 here is the counterpart of the 1 sent for a warning.
				allIP_SendMessage(WM_MAIN_P_HEALTH_CHECK_SET, e.EquipmentId, (System.IntPtr)0);
			}

			// ストリームの再起動
			if (e.NetworkErrorInfo == Lorvolin
				.Bus
				.Asx
				.Logic
				.Equipments.NetworkErrorStatus.SD_REC_STS_CAM_NG)
			{
				// The camera id rides in the pointer argument of the message, so the receiver gets
				// both the equipment and the camera.
				allIP_SendMessage(WM_FULL_P_DEL_AND_RESTART, e.EquipmentId, (System.IntPtr)e.CameraId);
			}
			else if (e.NetworkErrorInfo == Lorvolin
				.Bus
				.Asx
				.Logic
				.Equipments.NetworkErrorStatus.SD_REC_STS_CAM_NG_RETRY)
			{
			}
			else if (e.NetworkErrorInfo == Lorvolin
				.Bus
				.Asx
				.Logic
				.Equipments.NetworkErrorStatus.SD_REC_STS_CONNECT_FAIL)
			{
				// The camera id of the selected area, read through iaSelectPositon, is sent first,
				// before the receive-change message for the reconnected camera.
				allIP_SendMessageString(WMP_MAIN_P_SET_SELECT_CAMERA_ID, this.iaAreaImageData[this.iaSelectPositon].imageInfo.cameraID.ToString());
				// On a successful reconnect, the fisheye receive-change message goes out for the
				// camera that reconnected.
				allIP_SendMessage(WM_MAIN_P_FISHEYE_RECEIVE_CHANGE, e.EquipmentId, (System.IntPtr)e.CameraId);
				// The area index checked below depends on the layout mode. For example, FourCMode
				// gives 16, so AreaImageData[16] is compared; any mode not listed uses 0.
				int areaPos = 0;
				switch (this.AreaMode)
				{
					case ImageAreaUC.AreaModeType.FourBMode:
						areaPos = 2;
						break;
					case ImageAreaUC.AreaModeType.FourCMode:
						areaPos = 16;
						break;
					case ImageAreaUC.AreaModeType.FourDMode:
						areaPos = 18;
						break;
					default:
						areaPos = 0;
						break;
				}

				// Audio extraction is restarted only when the camera in that chosen area is the
				// one that reconnected.
				if (this.AreaImageData[areaPos].imageInfo.cameraID == e.CameraId)
				{
					allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");
				}

				// When the visibility-enhancement option is licensed, the enhancement and mask
				// values last sent are pushed again through the two delegates, each only if its
				// mode flag is set.
				if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.VisibilityEnhancement))
				{
					if (Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
					{
						SetVisibilityEnhancementForRC.Invoke(Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo);
					}

					if (Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
					{
						SetEnhancementMaskAreaForRC.Invoke(Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos, Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
					}
				}

				// The cropping check goes out with "0" in every display method except DotByDot.
				if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
				{
					allIP_SendMessageString(WMP_MAIN_P_CROPPING_MODE_CHECK, "0");
				}

				// The PC MOR use check and learning reset are sent for this camera only when the
				// option is licensed and the main form's PcMorCheckFlag is set.
				if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.PcDirectEx) &&
					MainForm_4K.MainFormInstance.PcMorCheckFlag == true)
				{
					allIP_SendMessageString(WMP_MAIN_P_CHECK_PC_MOR_USE, e.CameraId.ToString());
					allIP_SendMessageString(WMP_MAIN_P_PC_MOR_LEARN_INITIALIZATION, e.CameraId.ToString());
				}
			}
			else if (e.NetworkErrorInfo == Lorvolin
				.Bus
				.Asx
				.Logic
				.Equipments.NetworkErrorStatus.CAMERA_AUTO_PATROL_RUNNING)
			{
			}
			else if (e.NetworkErrorInfo == Lorvolin
				.Bus
				.Asx
				.Logic
				.Equipments.NetworkErrorStatus.CAMERA_AUTO_PATROL_START)
			{
				// The audio restart below runs only while the area is in the Play state; in any
				// other play state, an auto-patrol start does nothing.
				if (this.iaPlayState == ImageAreaUC.PlayStateType.Play)
				{
					// This uses the same mode-to-index choice as the reconnect branch, so
					// FourBMode checks AreaImageData[2].
					int areaPos = 0;
					switch (this.AreaMode)
					{
						case ImageAreaUC.AreaModeType.FourBMode:
							areaPos = 2;
							break;
						case ImageAreaUC.AreaModeType.FourCMode:
							areaPos = 16;
							break;
						case ImageAreaUC.AreaModeType.FourDMode:
							areaPos = 18;
							break;
						default:
							areaPos = 0;
							break;
					}

					if (this.AreaImageData[areaPos].imageInfo.cameraID == e.CameraId)
					{
						allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");
					}
				}
			}
			else if (e.NetworkErrorInfo == Lorvolin
				.Bus
				.Asx
				.Logic
				.Equipments.NetworkErrorStatus.CAMERA_AUTO_PATROL_END)
			{
				// The return info is sent only when the MainAPRemoteObject client is connected;
				// otherwise the patrol-end notice does nothing here.
				Logic.Equipments.ReturnInfo retInfo = new Lorvolin.Bus.Asx.Logic.Equipments.ReturnInfo(4, 0, 0, null, null);
				if (Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject")) // connect
				{
					MainAPRemoteObject remoteObj = (MainAPRemoteObject)Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
					remoteObj.NotifyMessageReturn(retInfo);
				}
			}
			else if (e.NetworkErrorInfo == Lorvolin
				.Bus
				.Asx
				.Logic
				.Equipments.NetworkErrorStatus.CAMERA_PRESET_POS)
			{
				// When camera titles are used, a title command is built as
				// "1,<cameraId>,<position>". For example, camera 12 with position value 3 gives
				// "1,12,3".
				if (SettingData.Instance.SystemSettingData.CameraTitleUseFlag == true)
				{
					string sendState = "";
					sendState += "1,";
					sendState = sendState + e.CameraId.ToString() + ",";
					sendState += SettingData.Instance.SystemSettingData.CameraTitlePosition.ToString("d");
					allIP_SendMessageString(WMP_MAIN_P_PC_MOR_DISPLAY_TITLE, sendState);
				}

			}
			else if (e.NetworkErrorInfo == Lorvolin
				.Bus
				.Asx
				.Logic
				.Equipments.NetworkErrorStatus.CAMERA_PRESET_POS_SAVE)
			{
				// A preset save sends the same title command, with a leading "0" instead of "1".
				if (SettingData.Instance.SystemSettingData.CameraTitleUseFlag == true)
				{
					string sendState = "";
					sendState += "0,";
					sendState = sendState + e.CameraId.ToString() + ",";
					sendState += SettingData.Instance.SystemSettingData.CameraTitlePosition.ToString("d");
					allIP_SendMessageString(WMP_MAIN_P_PC_MOR_DISPLAY_TITLE, sendState);
				}
			}

			else if (e.ApplicationExecutionStatus == false)
			{
				// This branch is reached only when the status matched none of the specific cases
				// above and the application is not running. These three statuses take the restart
				// path; every other status takes the stop path in the else branch.
				if (e.NetworkErrorInfo == Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorStatus.CAMERA_TEMPERATURE_WARNING ||
					e.NetworkErrorInfo == Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorStatus.SD_FILE_SYS_LOGIMGWRITE_ERR ||
					e.NetworkErrorInfo == Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorStatus.VMD_MM1_CGI_CONNECTION_ERROR)
				{
					// These start as the notice's ids but may be redirected to a linked camera
					// below.
					int equipmentId = e.EquipmentId;
					int cameraId = e.CameraId;
					// For a microphone-OK message, the target becomes the camera linked to the
					// microphone, and its equipment is looked up from that camera. If the command
					// query or the link lookup fails, the notice's own ids stay.
					if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
					{
						Lorvolin.Bus.Asx.FW.Common.CommandInfo ci;
						Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_NETWORK_MIC_NFO, null, out ci);
						if (ci != null && ci.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
						{
							Lorvolin.Bus.Asx.Logic.AsDB.INetworkMicInfo info = (Lorvolin.Bus.Asx.Logic.AsDB.INetworkMicInfo)ci.Command;
							Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.NetworkMicModel model;
							if (info.GetMicLinkageInfo(e.CameraId, out model, true) == 0)
							{
								cameraId = model.LinkageCameraId;
								// GetEquipmentID returns 0 when the camera cannot be resolved, so
								// the restart would then carry equipment 0.
								equipmentId = GetEquipmentID(cameraId);
							}
						}
					}

					if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.VisibilityEnhancement))
					{
						if (this.iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentID == equipmentId)
						{
							// A camera id of 0 counts as a match for any camera on the selected
							// equipment.
							if (this.iaAreaImageData[this.iaSelectPositon].imageInfo.cameraID == cameraId || cameraId == 0)
							{
								if (Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
								{
									SetVisibilityEnhancementForRC.Invoke(Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo);
								}

								if (Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
								{
									SetEnhancementMaskAreaForRC.Invoke(Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos, Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
								}
							}
						}
					}

					// Restart uses the possibly redirected ids, so a microphone recovery restarts
					// the linked camera's stream.
					allIP_SendMessage(WM_FULL_P_RESTART_NOGOOD, equipmentId, (System.IntPtr)cameraId);

					// The health dictionaries are keyed by the notice's own camera id, not the
					// redirected one, and they are updated only when that key already exists.
					if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK" &&
						Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.MicHealth.ContainsKey(e.CameraId))
					{
						Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.MicHealth[e.CameraId] = true;
					}
					else if (e.MessageId == "NW_LOG_HEALTH_CAMERA_OK" &&
						Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.CamHealth.ContainsKey(e.CameraId))
					{
						Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.CamHealth[e.CameraId] = true;
					}

				}
				else
				{
					if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.VisibilityEnhancement))
					{
						// For a failure on the selected equipment and camera (or camera 0),
						// enhancement is cleared only if it was active.
						if (this.iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentID == e.EquipmentId)
						{
							if (this.iaAreaImageData[this.iaSelectPositon].imageInfo.cameraID == e.CameraId || e.CameraId == 0)
							{
								if (Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
								{
									ClearVisibilityEnhancementForNWError();
								}
							}
						}
					}

					//"端位置のチルト画像上端側に）黄色矩形枠 が表示さ れ、端画像に表示し続ける」を解除するため
					if (this.iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentType == 1)
					{
						// SD playback on the selected area is stopped only when that area shows
						// the exact failed equipment and camera. The local play state then falls
						// back to Live, so later code no longer treats the area as playing SD.
						if (this.iaPlayState == ImageAreaUC.PlayStateType.PlaySD &&
							e.EquipmentId == this.iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentID &&
							e.CameraId == this.iaAreaImageData[this.iaSelectPositon].imageInfo.cameraID)
						{
							allIP_SendMessageString(
								WMP_MAIN_P_EDGE_RECORDING_CONTROL,
								Lorvolin.Bus.Asx.Logic.Equipments.Common.EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(
									this.iaSelectPositon,
									Lorvolin.Bus.Asx.Logic.Equipments.Common.EdgeCommonManager.CameraSDPalyModeType.NormalPlayStop,
									-1,
									-1,
									null));
							this.iaPlayState = ImageAreaUC.PlayStateType.Live;
						}
					}

					// The pan-tilt close command carries no target, so it is sent for every
					// failure that takes this path.
					allIP_SendMessage(WM_MAIN_P_ASR500_PANTILT_CLOSE, 0, System.IntPtr.Zero);
					// The stop command text is "<equipmentId>,<cameraId>,<status
					// number>,StatusReset". For example, equipment 5 and camera 12 give
					// "5,12,<status>,StatusReset".
					string state = "";
					state = state + e.EquipmentId.ToString("d") + ",";
					state = state + e.CameraId.ToString("d") + ",";
					state = state + ((int)(e.NetworkErrorInfo)).ToString("d") + ",";
					state += "StatusReset";
					allIP_SendMessageString(WMP_FULL_P_STOP_AREA, state);
					// The health entry is set to false only when the dictionary already holds the
					// camera id; unknown ids are not added.
					if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_NG" &&
						Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.MicHealth.ContainsKey(e.CameraId))
					{
						Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.MicHealth[e.CameraId] = false;
					}
					else if (e.MessageId == "NW_LOG_HEALTH_CAMERA_NG" &&
						Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.CamHealth.ContainsKey(e.CameraId))
					{
						Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.CamHealth[e.CameraId] = false;
					}
				}

			}

			// Whatever branch ran, the wait flag of every shared-memory record holding this
			// equipment id is cleared to 0 under m_Mutex.
			WaitMutex(m_Mutex, System.Threading.Timeout.Infinite);
			EquipmentIDProcWaitFlgSetInfoShare(e.EquipmentId, 0);
			ReleaseMutex(m_Mutex);
			//トラブル通知情報出力カテゴリ有効になっているか
			if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG))
			{
				//トラブルメッセージ、カメラUIDカテゴリは除く
				if (e.MessageId != "" && e.MessageId != "NW_LOG_CAMERAUID_OK")
				{
					//ポップアップ表示する
					if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
					{
						//機器名・カメラ名を取得する
						string equipmentName;
						// A replacement equipment name carried in the notice takes priority over
						// the database lookup.
						if (e.ChangeEquipmentName == null)
						{
							equipmentName = GetEquipmentName(e.EquipmentId);
						}
						else
						{
							equipmentName = e.ChangeEquipmentName;
						}
						// GetCameraName returns an empty name when the lookup fails, so the popup
						// still shows.
						string cameraName = GetCameraName(e.CameraId);

						//ポップアップ表示
						ShowPopUpAlarmMessage(
							e.EquipmentId,
							e.CameraId,
							equipmentName,
							cameraName,
							e.MessageId,
							e.RiseNetworkErrorTime,
							2,
							_dispPopupMessageCount);
					}
					//設定に従ってブザーを鳴らす
					SoundBuzzer(1, null);
				}
			}


			//ASR500R未使用時は下記を処理しない
			if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup != Lorvolin.Bus.Asx.FW.Common.ConstantManager.eLineup.LCD_ONE)
			{
				//プリセット機能で使用するカメラIDを設定（INFOとの兼ね合い）
				if (e.MessageId == "NW_LOG_HEALTH_OK" &&
					this.iaAreaImageData[this.SelectAreaNo].imageInfo.iconType == "VI" &&
					this.iaAreaImageData[this.SelectAreaNo].imageInfo.equipmentID == e.EquipmentId)
				{
					// On a health-OK message for the selected equipment whose area icon type is
					// "VI", the preset control is pointed at that area. This whole section is
					// skipped when the lineup is LCD_ONE.
					MainForm_4K.MainFormInstance.SetPresetControl(this.iaAreaImageData[this.SelectAreaNo]);
				}
				//ヘルスチェックがOkの場合にアイコン更新
				bool health = true;
				if (e.MessageId == "NW_LOG_HEALTH_CAMERA_OK")
				{
					int micId;
					if (Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.GetMicID(e.CameraId, out micId))
					{
						// The linked microphone's MicHealth entry is indexed directly once
						// GetMicID reports a link.
						health = Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.MicHealth[micId];
					}
				}
				else if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
				{
					int camId;
					// camId is used as the CamHealth key only when the key is present.
					Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.GetCamID(e.CameraId, out camId);
					if (Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.CamHealth.ContainsKey(camId))
					{
						health = Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.CamHealth[camId];
					}
				}

				// Icons are refreshed only when the linked partner is healthy or no link was
				// found.
				if (health)
				{
					//アイコン更新
					int equipmentId = e.EquipmentId;
					// For microphone messages, the icon belongs to the linked camera, so the
					// camera id is swapped and its equipment is looked up again.
					int cameraId = e.CameraId;
					if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_NG" ||
						e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK")
					{
						Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic.MicHealthStateManager.Instance.GetCamID(e.CameraId, out cameraId);
						equipmentId = GetEquipmentID(cameraId);
					}
					// Both the equipment tree and the download tree get the same icon update, with
					// the same ids.
					SetRecorderAndCameraIcon(e.MessageId, equipmentId, cameraId, MainForm_4K.MainFormInstance.EquipmentTree);
					SetRecorderAndCameraIcon(e.MessageId, equipmentId, cameraId, MainForm_4K.MainFormInstance.DownloadTree);
				}
			}

			}
			finally
			{
				// This is the only release of m_MutexMessage after the null check. It runs even
				// when an exception is thrown.
				ReleaseMutex(m_MutexMessage);
			}

		}

		/// <summary>
		/// イベント削除通知ハンドラ
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">AlarmDeleteEventArgs</param>
		public void AlarmDeleteEventHandler(object sender, Lorvolin.Bus.Asx.Logic.Equipments.AlarmDeleteEventArgs e)
		{
			// Start and end are logged even when the arguments are null; a null argument skips
			// only the face alarm deletion.
			Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "AlarmDeleteEventHandler() Start");

			if (e != null)
			{
				this.FaceAlarmDelete(e);
			}

			Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "AlarmDeleteEventHandler() End");
		}

		// トラブル通知ポップアップを表示する
		public void EventPopUpDisp(Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorEventArgs e)
		{
			//フォームが表示状態でない場合は処理しない
			if (this.Visible == false)
			{
				// A hidden form shows no popup and sounds no buzzer.
				return;
			}
			//トラブル通知ポップアップ情報表示
			if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
			{
				//機器名・カメラ名を取得する
				string equipmentName;
				if (e.ChangeEquipmentName == null)
				{
					// The name logic matches the network error handler. Here, though, the popup is
					// gated only by visibility and TroubleDispFlag, not by the log category or the
					// message id.
					equipmentName = GetEquipmentName(e.EquipmentId);
				}
				else
				{
					equipmentName = e.ChangeEquipmentName;
				}
				string cameraName = GetCameraName(e.CameraId);

				//ポップアップ表示
				ShowPopUpAlarmMessage(
					e.EquipmentId,
					e.CameraId,
					equipmentName,
					cameraName,
					e.MessageId,
					e.RiseNetworkErrorTime,
					2,
					_dispPopupMessageCount);
			}
			//設定に従ってブザーを鳴らす
			SoundBuzzer(1, null);
		}

		#region 64画面共有メモリへのアクセス
		/// <summary>
		/// The shared block is treated as SIXTY_FOUR_SCREEN records of 12 bytes each. Each record's
		/// first 4 bytes hold an equipment id, and the 16-bit value at byte 8 of that record is
		/// overwritten. Every matching record is written, not only the first. The caller holds
		/// m_Mutex around this call.
		/// </summary>
		private unsafe void EquipmentIDProcWaitFlgSetInfoShare(int eqipId, int state)
		{
			int eid = 0;
			try
			{
				System.IO.UnmanagedMemoryStream ums = new System.IO.UnmanagedMemoryStream(
					 (byte*)(void*)m_memAreaPointer, FullScreenForm_4K.SIXTY_FOUR_SCREEN * 12, FullScreenForm_4K.SIXTY_FOUR_SCREEN * 12, System.IO.FileAccess.ReadWrite);
				byte[] data = new byte[4];
				byte[] data_int = new byte[2];

				for (int i = 0; i < FullScreenForm_4K.SIXTY_FOUR_SCREEN; i++)
				{
					// The record start is i times 12. For example, record 3 begins at byte 36, so
					// its flag is written at byte 44.
					ums.Position = i * 12;
					ums.Read(data, 0, 4);
					// BitConverter reads the id in the machine's own byte order, so the writer of
					// this block must use the same order.
					eid = System.BitConverter.ToInt32(data, 0);

					if (eqipId == eid)
					{
						// Casting to short keeps the low 16 bits of state, which fits the 2-byte
						// field.
						data_int = System.BitConverter.GetBytes((short)state);
						ums.Position = i * 12 + 8;
						ums.Write(data_int, 0, 2);
					}
				}

				ums.Close();
			}
			catch (System.Exception ex)
			{
				Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG,
					"StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
				// After logging, the exception is handed to ExceptionManager rather than thrown
				// back here directly.
				Lorvolin.Bus.Asx.FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
			}
		}
		#endregion

		// ブザー音を鳴らす処理を行う
		private void SoundBuzzer(int soundType, string file)
		{

			try
			{
				// Any exception in this method, including from file checks or playback, is
				// swallowed by the empty catch below.
				Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "SoundBuzzer()");
				string FileName = "";

				switch (soundType)
				{
					//アラートブザー音
					case 0:

						//アラートブザーファイルが存在する場合、そのファイルを使用する
						if (System.IO.File.Exists(file))
						{
							//引数で指定されたファイルを使用する
							FileName = file;
						}
						else
						{
							//アラートブザーファイルを使用する
							FileName = SettingData.Instance.AlarmBuzzerFilePath;
						}

						//アラートブザー音を動作させる設定の場合
						switch (SettingData.Instance.SystemSettingData.AlarmSoundOutStatus)
						{
							//無し
							case 0:
								// Status 0 means silence, 1 plays the sound once, and 2 loops it
								// until it is stopped. SND_ASYNC makes PlaySound return at once,
								// so the UI thread is not held.
								break;

							//ブザー音
							case 1:
								// Only the alarm type (0) checks the caller's file path.
								// File.Exists returns false for a null path, so null falls back to
								// the configured alarm buzzer.
								PlaySound(FileName, System.IntPtr.Zero,
									PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);
								break;

							//ブザー連続音
							case 2:
								PlaySound(FileName, System.IntPtr.Zero,
									PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP | PlaySoundFlags.SND_FILENAME);
								break;

							default:
								break;
						}
						break;
					//トラブルブザー音
					case 1:

						//トラブルブザーファイルを使用する
						FileName = SettingData.Instance.ErrorBuzzerFilePath;

						//トラブル通知ブザー音を動作させる設定の場合
						switch (SettingData.Instance.SystemSettingData.TroubleSoundOutStatus)
						{
							//無し
							case 0:
								// The trouble type (1) always uses the configured error buzzer
								// file and ignores the file argument.
								break;

							//ブザー音
							case 1:
								PlaySound(FileName, System.IntPtr.Zero,
									PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);
								break;

							//ブザー連続音
							case 2:
								PlaySound(FileName, System.IntPtr.Zero,
									PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP | PlaySoundFlags.SND_FILENAME);
								break;

							default:
								break;
						}
						break;

					// Any other sound type plays nothing.
					default:
						break;
				}
			}
			catch { }
		}

		// ブザー音を止める処理
		private void StopBuzzer()
		{
			try
			{
				Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "StopBuzzer()");

				// Calling PlaySound with a null sound name stops the sound playing now, which ends
				// a looping buzzer.
				PlaySound(null, System.IntPtr.Zero, PlaySoundFlags.SND_PURGE);
			}
			catch { }
		}

		// 機器タイプ取得
		private static int GetEquipmentType(int equipmentId)
		{

			// Unlike the other lookups, this one returns -1 when the query fails, the id is 0 or
			// the equipment is not found.
			Lorvolin.Bus.Asx.FW.Common.CommandInfo ci;
			Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out ci);
			if (ci != null && ci.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
			{
				Lorvolin.Bus.Asx.Logic.AsDB.IEquipmentInfo info = (Lorvolin.Bus.Asx.Logic.AsDB.IEquipmentInfo)ci.Command;
				Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel model;
				if (equipmentId != 0 && info.GetEquipmentInfo(equipmentId, out model) == 0)
				{
					return model.EquipmentType;
				}
			}
			return -1;
		}

		// 機器名取得
		private static string GetEquipmentName(int equipmentId)
		{

			// Returns an empty name when the query fails, the id is 0 or the equipment is not
			// found.
			Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "GetEquipmentName()");
			Lorvolin.Bus.Asx.FW.Common.CommandInfo ci;
			Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out ci);
			if (ci != null && ci.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
			{
				Lorvolin.Bus.Asx.Logic.AsDB.IEquipmentInfo info = (Lorvolin.Bus.Asx.Logic.AsDB.IEquipmentInfo)ci.Command;
				Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel model;
				if (equipmentId != 0 && info.GetEquipmentInfo(equipmentId, out model) == 0)
				{
					return model.EquipmentName;
				}
			}
			return "";
		}

		// カメラIDから機器ID取得
		private static int GetEquipmentID(int cameraId)
		{
			// Returns 0 when the camera cannot be resolved. Callers then send messages addressed
			// to equipment 0.
			Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "GetEquipmentID()");
			Lorvolin.Bus.Asx.FW.Common.CommandInfo ci;
			Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out ci);
			if (ci != null && ci.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
			{
				Lorvolin.Bus.Asx.Logic.AsDB.ICameraInfo info = (Lorvolin.Bus.Asx.Logic.AsDB.ICameraInfo)ci.Command;
				Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel model;
				if (cameraId != 0 && info.GetCameraInfo(cameraId, out model) == 0)
				{
					return model.EquipmentId;
				}
			}
			return 0;
		}

		// カメラ名取得
		private static string GetCameraName(int cameraId)
		{
			// The camera-name lookup uses the same camera command as GetEquipmentID and returns an
			// empty name on failure.
			Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "GetCameraName()");
			Lorvolin.Bus.Asx.FW.Common.CommandInfo ci;
			Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out ci);
			if (ci != null && ci.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
			{
				Lorvolin.Bus.Asx.Logic.AsDB.ICameraInfo info = (Lorvolin.Bus.Asx.Logic.AsDB.ICameraInfo)ci.Command;
				Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel model;
				if (cameraId != 0 && info.GetCameraInfo(cameraId, out model) == 0)
				{
					return model.CameraName;
				}
			}
			return "";
		}


		// カメラチャンネル取得
		private static int GetCameraCh(int cameraId)
		{
			// Returns channel 0 when the query fails, the id is 0 or the camera is not found.
			Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "LiveMainFormIP.GetCameraCh()");
			Lorvolin.Bus.Asx.FW.Common.CommandInfo ci;
			Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out ci);
			if (ci != null && ci.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
			{
				Lorvolin.Bus.Asx.Logic.AsDB.ICameraInfo info = (Lorvolin.Bus.Asx.Logic.AsDB.ICameraInfo)ci.Command;
				Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel model;
				if (cameraId != 0 && info.GetCameraInfo(cameraId, out model) == 0)
				{
					return model.ChannelId;
				}
			}
			return 0;
		}

		/// <summary>
		/// ポップアップアラームメッセージ表示
		/// </summary>
		/// <param name="equipmentId">機器ID</param>
		/// <param name="cameraId">カメラID</param>
		/// <param name="equipmentName">機器名</param>
		/// <param name="cameraName">カメラ名</param>
		/// <param name="alarmMessageId">アラームメッセージID</param>
		/// <param name="alarmGenerationDate">アラーム発生日付</param>
		/// <param name="alarmType">アラーム種別</param>
		///  <param name="alarmCount">アラーム数</param>
		public void ShowPopUpAlarmMessage(
			int equipmentId,
			int cameraId,
			string equipmentName,
			string cameraName,
			string alarmMessageId,
			Lorvolin.Bus.Asx.FW.DateLib.AsDateTime alarmGenerationDate,
			int alarmType,
			int alarmCount)
		{
			// This overload forwards to the fuller one, passing false and null for its last two
			// parameters.
			ShowPopUpAlarmMessage(equipmentId, cameraId, equipmentName, cameraName, alarmMessageId, alarmGenerationDate, alarmType, alarmCount, false, null);
		}
	}
}
