/*
 * Sets up and tears down the full-screen window and routes its keyboard, mouse and menu input. On
 * show, it stacks the popup message forms at the bottom-right corner. When Lineup is 190, it also
 * starts the HTTP command listener and applies the configured start monitor status: either a
 * camera group loaded in live mode or a sequence. It then broadcasts camera-date, volume, mute and
 * refresh messages to all image processes. Escape, Alt+F4 and the close menu item all ask the main
 * window to close by sending it WM_FULL_C_CLOSE. Closing asks for confirmation unless AutoExit is
 * set, and the closed handler stops timers and the listener, releases the shared memory view and
 * raises FormClosedBefore.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Timers;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.HttpCommandLib;

/*
 * create new form for full screen.
 * こちらはフル画面出力用の画面
 **/
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// フル画面モードの際に使われるFormクラス
	/// </summary>
	public partial class FullScreenForm : FullScreenFormBase
	{
		#region イベント処理

		/// <summary>
		/// FormShown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FullScreenForm_Shown(object sender, System.EventArgs e)
		{
			// Sending the popups back here pairs with popupMsgBringToFront at the end of the
			// method, so they stay behind while the image areas are laid out and refreshed.
			this.popupMsgSendToBack();
            APLog.Print("FullScreenForm", FW.APLogLib.APLog.LogLevel.Trace,"FullScreenForm_Shown()");

            // Only Lineup 190 maximizes the window; other lineups keep the state set elsewhere.
            if ( (int)ConstantManager.Lineup == 190 )
			{
				this.WindowState = FormWindowState.Maximized;
			}

            // アラームポップアップメッセージ位置設定
            if ((_fullScreenAlarmPopupMessageForm != null) && (_fullScreenTroublePopupMessageForm != null) && (_fullScreenLicenceRegistPopupMessageForm != null))
            {
                // All three popups exist, so they are stacked upward from the bottom edge at X =
                // Width - 276. The licence registration popup is always lowest, and
                // PopupMsgTopState decides whether alarm or trouble sits on top.
                if (MainForm.MainFormInstance.PopupMsgTopState)
                {
                    // Example: with Height 1080 and each popup 100 high, alarm goes to Y 780,
                    // trouble to 880 and licence to 980, so the stack ends flush with the bottom
                    // edge.
                    _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                    _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                    _fullScreenLicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - _fullScreenLicenceRegistPopupMessageForm.Height);
                }
                else
                {
                    // This is the same three-high stack with alarm and trouble swapped: trouble
                    // takes the top Y of Height minus all three heights.
                    _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                    _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                    _fullScreenLicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - _fullScreenLicenceRegistPopupMessageForm.Height);
                }
            }
            else if ((_fullScreenAlarmPopupMessageForm != null) && (_fullScreenTroublePopupMessageForm != null) && (_fullScreenLicenceRegistPopupMessageForm == null))
            {
                // Only alarm and trouble exist, giving a two-high stack whose order is again
                // chosen by PopupMsgTopState.
                if (MainForm.MainFormInstance.PopupMsgTopState)
                {
                    _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - (_fullScreenTroublePopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                    _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - _fullScreenTroublePopupMessageForm.Height);
                }
                else
                {
                    _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - (_fullScreenAlarmPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                    _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - _fullScreenAlarmPopupMessageForm.Height);
                }
            }
            else if ((_fullScreenAlarmPopupMessageForm != null) && (_fullScreenTroublePopupMessageForm == null) && (_fullScreenLicenceRegistPopupMessageForm != null))
            {
                // With alarm and licence only, alarm is always placed above licence and
                // PopupMsgTopState is not consulted.
                _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                _fullScreenLicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - _fullScreenLicenceRegistPopupMessageForm.Height);
            }
            else if ((_fullScreenAlarmPopupMessageForm == null) && (_fullScreenTroublePopupMessageForm != null) && (_fullScreenLicenceRegistPopupMessageForm != null))
            {
                // With trouble and licence only, trouble is always placed above licence.
                _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                _fullScreenLicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - _fullScreenLicenceRegistPopupMessageForm.Height);
            }
            else
            {
                // The remaining cases have one popup or none. The _display...State flags pick a
                // single popup in the priority alarm, trouble, licence, and only that one is
                // placed at the corner. If the chosen flag's popup is null, nothing is positioned
                // and the lower-priority flags are not tried.
                if (_displayAlarmMessageState)
                {
                    if (_fullScreenAlarmPopupMessageForm != null)
                    {
                        _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - _fullScreenAlarmPopupMessageForm.Height);
                    }
                }
                else if (_displayTroubleMessageState)
                {
                    if (_fullScreenTroublePopupMessageForm != null)
                    {
                        _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - _fullScreenTroublePopupMessageForm.Height);
                    }
                }
                else if (_displayLicenceRegistMessageState)
                {
                    if (_fullScreenLicenceRegistPopupMessageForm != null)
                    {
                        _fullScreenLicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 276, this.Height - _fullScreenLicenceRegistPopupMessageForm.Height);
                    }
                }
            }
			
			// For Lineup 190: hide the close menu item (the exit item stays), copy the sequence
			// interval, start the HTTP listener, then apply the start monitor status.
			if ( (int)ConstantManager.Lineup == 190 )
			{
				this.mnuCloseToolStripMenuItem.Visible = false;
				this._seqInterval = _systemSettingModel.SequenceInterval;
				if(SettingData.Instance.HttpCommand==true)
				{
					// The listener starts only with a non-zero ListeningPort and _isListeningPort
					// set. FormClosed stops it whenever HttpCommand is on and the port is
					// non-zero.
					if (this.hclHttpCommand.ListeningPort != 0 && _isListeningPort)
					{
						this.hclHttpCommand.Start();
					}
				}

				// StartMonitorStatus 0 loads the configured camera group live, and 1 starts the
				// configured sequence. Any other value leaves the areas unchanged.
				switch(_systemSettingModel.StartMonitorStatus)
				{
					case 0:
						// A StartGroupSeq of 0 skips the live group setup entirely.
						if (_systemSettingModel.StartGroupSeq != 0)
						{
							CommandInfo cInfo;
                            Logic.AsDB.ICameraGroup pCameraGroup;
							// The camera group accessor comes from PermissionController. With no
							// CommandInfo, or a status other than Command, the setup is skipped
							// without a message.
							PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAGROUP, null, out cInfo);
							if (cInfo != null && cInfo.CommandStatus == CommandStatus.Command) 
							{
								pCameraGroup = (Logic.AsDB.ICameraGroup)cInfo.Command; 
                                Collection<Logic.DataModel.OperationDataModel.CameraGroupModel> cameraGroupModel;
								// GetGroupList returning 0 is treated as success; any other return
								// code skips the setup.
								if (pCameraGroup.GetGroupList(out cameraGroupModel) == 0)
								{
									foreach (Logic.DataModel.OperationDataModel.CameraGroupModel gm in cameraGroupModel)
									{
										// Only groups whose GroupSeq equals StartGroupSeq are
										// applied. The loop does not stop on a match, so with
										// duplicate GroupSeq values each match is applied in turn
										// and the last one wins.
										if (_systemSettingModel.StartGroupSeq.Equals(gm.GroupSeq))
										{
											int screenCnt = gm.ScreenCount;
											// Counts 301 and 302 are treated as 3 only for the
											// licence check below. ScreenCntToAreaMode and
											// GetAreaNo still receive the raw gm.ScreenCount.
											if (screenCnt == 301 || screenCnt == 302)
											{
												screenCnt = 3;
											}
                                            // More than 16 screens needs the HIGHER_SCREEN_COUNT
                                            // option. Without it, break leaves the foreach before
                                            // anything is changed, so the current layout stays.
                                            if (screenCnt > 16 && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.HIGHER_SCREEN_COUNT))
                                            {
                                                break;
                                            }
											// Existing images are turned off before the area mode
											// is changed and the areas are resized.
											this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF,0,(IntPtr)0);

											iaPlayState = ImageAreaUC.PlayStateType.Live;
				
											// PrevAreaMode is set to the same new mode, so both
											// hold the group's mode after this point.
											iaAreaMode = ScreenCntToAreaMode(gm.ScreenCount);
											PrevAreaMode = iaAreaMode;
											this.liveMainFormIP_resize();
											string selectAreaMess = "";

											// 左画面の拡大画面位置を決定する

											int selectAreaNoTemp = this.selectAreaNoCheck(iaAreaMode, SelectAreaNo);
									
											// A negative result from selectAreaNoCheck resets the
											// selection to area 0; otherwise its returned area
											// number is kept.
											if (selectAreaNoTemp < 0)
											{
												this.SelectAreaNo = 0;
											}
											else
											{
												this.SelectAreaNo = selectAreaNoTemp;
											}
			
											// 左画面の分割数を決定する
											iaImageCount = this.AreaModeToScreenCnt(iaAreaMode);
											// GetAreaNo gives the area indexes for the group's
											// screen count. In CCTV layout, group entries are
											// written to groupAreaNo[groupCnt] rather than to slot
											// i.
											int[] groupAreaNo = this._screenComponent.GetAreaNo(gm.ScreenCount);
											// Every one of the SIXTY_FOUR_SCREEN slots is visited,
											// so slots outside the group are cleared instead of
											// keeping old camera data.
											for(int i=0;i < FullScreenForm.SIXTY_FOUR_SCREEN;i++)
											{
												int groupCnt;
												bool cctvFlag = false;

												// fullAreaNoToGroupLayoutNo returns the group entry
												// index for slot i, or -1 when the slot has no
												// entry. cctvFlag selects the redirected area index.
												groupCnt = fullAreaNoToGroupLayoutNo(gm.ScreenCount , i, groupAreaNo , out cctvFlag);
												if (groupCnt != -1)
												{
                                                    Logic.AsDB.Camera pCamera;
                                                    // A Camera accessor is created for each filled slot,
                                                    // used only to read GetTarget, and disposed at the
                                                    // end of that slot.
                                                    pCamera = new Lorvolin.Bus.Asx.Logic.AsDB.Camera();
                                                    Logic.DataModel.OperationDataModel.CameraModel cameraModel = null;
													if(cctvFlag)
													{
                                                        // CCTV layout: the entry's equipment and camera data
                                                        // go to area groupAreaNo[groupCnt], not to slot i.
                                                        this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.equipmentID=gm.CameraGroupData[groupCnt].EquipmentId;
                                                        this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.equipmentName = GetEquipmentName(gm.CameraGroupData[groupCnt].EquipmentId);
                                                        this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.equipmentType = GetEquipmentType(gm.CameraGroupData[groupCnt].EquipmentId);
                                                        this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.cameraID = gm.CameraGroupData[groupCnt].CameraId;
                                                        this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.cameraCH = gm.CameraGroupData[groupCnt].ChannelId;
												
                                                        this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.cameraName = GetCameraName(gm.CameraGroupData[groupCnt].CameraId);
                                                        this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.type = COMMAND_TYPE_LIVE;	// SeqTypeNWTimerType
                                                        this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.additionImageInfo.alarmMessage = "";
                                                        this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.getTarget = 0;
														// EquipmentId 0 gives an empty icon type and skips
														// the camera lookup, so getTarget stays 0. Otherwise
														// the icon type comes from EquipmentManager, and
														// getTarget comes from the camera record when
														// GetCameraInfo returns 0.
														if(gm.CameraGroupData[groupCnt].EquipmentId == 0)
														{
                                                            this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.iconType = "";
														}
														else
														{
                                                            this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(gm.CameraGroupData[groupCnt].EquipmentId, "IconType", null);
                                                            if (pCamera.GetCameraInfo(this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.cameraID, out cameraModel) == 0)
                                                            {
                                                                this.iaAreaImageData[groupAreaNo[groupCnt]].imageInfo.getTarget = cameraModel.GetTarget;
                                                            }
														}
                                                    }
													else
													{
                                                        // Normal layout: slot i receives entry groupCnt
                                                        // directly, with the same fields and the same
                                                        // EquipmentId 0 rule as the CCTV branch.
                                                        this.iaAreaImageData[i].imageInfo.equipmentID=gm.CameraGroupData[groupCnt].EquipmentId;
                                                        this.iaAreaImageData[i].imageInfo.equipmentName = GetEquipmentName(gm.CameraGroupData[groupCnt].EquipmentId);
                                                        this.iaAreaImageData[i].imageInfo.equipmentType = GetEquipmentType(gm.CameraGroupData[groupCnt].EquipmentId);
                                                        this.iaAreaImageData[i].imageInfo.cameraID = gm.CameraGroupData[groupCnt].CameraId;
                                                        this.iaAreaImageData[i].imageInfo.cameraCH = gm.CameraGroupData[groupCnt].ChannelId;
                                                        this.iaAreaImageData[i].imageInfo.cameraName = GetCameraName(gm.CameraGroupData[groupCnt].CameraId);
                                                        this.iaAreaImageData[i].imageInfo.type = COMMAND_TYPE_LIVE;	// SeqTypeNWTimerType
                                                        this.iaAreaImageData[i].imageInfo.additionImageInfo.alarmMessage = "";
                                                        this.iaAreaImageData[i].imageInfo.getTarget = 0;
														if(gm.CameraGroupData[groupCnt].EquipmentId == 0)
														{
                                                            this.iaAreaImageData[i].imageInfo.iconType = "";
														}
														else
														{
                                                            this.iaAreaImageData[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(gm.CameraGroupData[groupCnt].EquipmentId, "IconType", null);
                                                            if (pCamera.GetCameraInfo(this.iaAreaImageData[i].imageInfo.cameraID, out cameraModel) == 0)
                                                            {
                                                                this.iaAreaImageData[i].imageInfo.getTarget = cameraModel.GetTarget;
                                                            }
														}
														
													}
                                                    pCamera.Dispose();
                                                    pCamera = null;

												}
												else
												{
													// A slot with no group entry has its size, position
													// and every camera field zeroed or emptied before it
													// is serialised.
													this.iaAreaImageData[i].width = 0;
													this.iaAreaImageData[i].height = 0;
													this.iaAreaImageData[i].locationX = 0;
													this.iaAreaImageData[i].locationY = 0;
                                                    this.iaAreaImageData[i].imageInfo.equipmentID = 0;
                                                    this.iaAreaImageData[i].imageInfo.equipmentName = "";
                                                    this.iaAreaImageData[i].imageInfo.equipmentType = 0;
                                                    this.iaAreaImageData[i].imageInfo.cameraID = 0;
                                                    this.iaAreaImageData[i].imageInfo.cameraCH = 0;
                                                    this.iaAreaImageData[i].imageInfo.cameraName = "";
                                                    this.iaAreaImageData[i].imageInfo.type = "";
                                                    this.iaAreaImageData[i].imageInfo.additionImageInfo.alarmMessage = "";
                                                    this.iaAreaImageData[i].imageInfo.iconType = "";
                                                    this.iaAreaImageData[i].imageInfo.getTarget = 0;
												}
												// Each slot's text is appended to the message. In
												// CCTV layout the text is read from the redirected
												// area, the same index that was written above.
												if(!cctvFlag)
												{
													selectAreaMess += (this.imageInfoToString(i, iaAreaImageData));
												}
												else
												{
                                                    selectAreaMess += (this.imageInfoToString(groupAreaNo[groupCnt], iaAreaImageData));
												}
											}
			
											// Example trailer: area mode 4 with selected area 2
											// appends "AreaMode:4:AreaModeSelectArea:2:SelectArea"
											// after the per-slot text.
											selectAreaMess = selectAreaMess + "AreaMode:";
											selectAreaMess = selectAreaMess + ((int)iaAreaMode).ToString("d");
											selectAreaMess = selectAreaMess + ":AreaMode";

			
											selectAreaMess = selectAreaMess + "SelectArea:";
											selectAreaMess = selectAreaMess + SelectAreaNo.ToString("d");
											selectAreaMess = selectAreaMess + ":SelectArea";

                                            // m_MutexMessage is held with an infinite wait, so no
                                            // other holder of the mutex can send between the
                                            // stop-all message and the image info message.
                                            this.WaitMutex(m_MutexMessage, -1);
											this.allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA,0,(IntPtr)0);
                                            this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, selectAreaMess);
                                            this.ReleaseMutex(m_MutexMessage);
											
                                            // The group selection is written to the operation log
                                            // before the areas are refreshed.
                                            this.OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);

											popupMsgSendToBack();
                                            // Popups are sent back around the refresh and brought
                                            // to the front afterward, and the full-screen mode is
                                            // then recorded as Live.
                                            this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, (IntPtr)0); 
											popupMsgBringToFront();
											this._fullScreenMode = FullScreenModeType.Live;
          
										}
									}
								}
							}
						}
						break;

					case 1:
						// Sequence mode is announced to all image processes before the list is
						// read, so the message goes out even when StartSequenceSeq is 0 or the
						// lookup fails.
						this.allIP_SendMessage(WM_FULL_P_SET_SEQ_MODE, 1, (IntPtr)0);

						if (_systemSettingModel.StartSequenceSeq != 0)
						{
							CommandInfo cInfo;
                            Logic.AsDB.SequenceList sequenceList;
							// The sequence list accessor also comes through PermissionController;
							// with no command, or any other status, nothing further happens.
							PermissionController.Instance.QueryCommand(COMMAND_TYPE_SEQUENCELIST, null,out cInfo );
							if (cInfo != null && cInfo.CommandStatus == CommandStatus.Command)
							{
								sequenceList = (Logic.AsDB.SequenceList)cInfo.Command;
								Collection<Logic.DataModel.OperationDataModel.SequenceListModel> sequenceListModel;
								if (sequenceList.GetSequenceList(out sequenceListModel) == 0)
								{
									foreach (Logic.DataModel.OperationDataModel.SequenceListModel sm in sequenceListModel)
									{
										if (_systemSettingModel.StartSequenceSeq.Equals(sm.SequenceSeq))
										{
											// The first sequence with a matching SequenceSeq goes
											// to PreprocessSequence with the configured interval.
											// If that returns false, PreprocessNonSequence runs
											// instead, and either way the loop stops there.
											if (this.PreprocessSequence(sm,_systemSettingModel.SequenceInterval))
											{
												break;
											}
											else
											{
												this.PreprocessNonSequence();
												break;
											}
										}
									}
								}
							}
						}
						break;

					default:
						break;
				}
			}
			else
			{
				// Other lineups hide the exit menu item and start the status polling timer,
				// setting _tmrStatusFlg along with it.
				mnuExitToolStripMenuItem.Visible = false;
				tmrGetStatus.Enabled = true;
				_tmrStatusFlg = true;
			}
			
			// From here on, the code runs for every lineup: the camera date display state is sent
			// as 1 or 0 from iaImageInformation.
			if(iaImageInformation)
			{
				this.allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 1,(IntPtr)0);
			}
			else
			{
				this.allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 0,(IntPtr)0);
			}

            // [ファジー用]
            this.allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, iaVolume, (IntPtr)0);
			
			// Mute is sent after the initial volume, and the final refresh follows both. The
			// popups are returned to the front only after that refresh.
			this.allIP_SendMessage(WM_MAIN_P_SET_MUTE, iaMute,(IntPtr)0);
			this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber,(IntPtr)0);
			this.popupMsgBringToFront();
		}

		/// <summary>
		/// WMP_MAIN_P_CAM_PRESETメッセージの受信ハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FullScreenForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            APLog.Print("FullScreenForm", FW.APLogLib.APLog.LogLevel.Trace,"FullScreenForm_KeyPress()");

			// Escape (27) does not close this form itself. It finds the main window by the title
			// in _mainFromName and sends it WM_FULL_C_CLOSE, and if the window is not found the
			// key is left unhandled.
			if (e.KeyChar == (char)27)
			{
				this._hWnd = FindWindow(null, _mainFromName);
				if (this._hWnd == 0)
				{
					return;
				}
				SendMessage((System.IntPtr)this._hWnd, WM_FULL_C_CLOSE, 0, (System.IntPtr) 0);
				e.Handled = true;
			}
		}

		/// <summary>
		/// KeyDownキー受信イベeント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FullScreenForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            APLog.Print("FullScreenForm", FW.APLogLib.APLog.LogLevel.Trace,"FullScreenForm_KeyDown()");

			// KeyData must equal exactly Alt+F4, so other modifier combinations fall through. It
			// is routed to the main window the same way as Escape.
			if (e.KeyData == (Keys.F4 | Keys.Alt))
			{
				this._hWnd = FindWindow(null, _mainFromName);
				if (this._hWnd == 0)
				{
					return;
				}
				SendMessage((System.IntPtr)this._hWnd, WM_FULL_C_CLOSE, 0, (System.IntPtr) 0);
				e.Handled = true;
			}
		}

		/// <summary>
		/// MouseDown受信イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FullScreenForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Any mouse press on the form sends WM_MAIN_P_MENU_CLOSE with -1 to all image
            // processes.
            this.allIP_SendMessage(WM_MAIN_P_MENU_CLOSE, -1, (IntPtr)0);
		}

		/// <summary>
		/// FormClosing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FullScreenForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            APLog.Print("FullScreenForm", FW.APLogLib.APLog.LogLevel.Trace,"FullScreenForm_FormClosing() Start");
			// Confirmation and the shutdown messages apply only to Lineup 190 with a Normal closed
			// operation; otherwise the form closes without them.
			if ( (int)ConstantManager.Lineup == 190 && ShutdownManagement.Instance.ClosedOperation == ClosedOperationType.Normal)
			{
				int autoExit = 0;
				try
				{
					// If reading AutoExit throws, the exception is swallowed and autoExit stays 0,
					// which leads to the confirmation dialog.
					autoExit = ConstantManager.Instance.GetAsInt("AutoExit");
				}
				catch (System.Exception)
				{
				}

				// With AutoExit 0, choosing Cancel sets e.Cancel and the form stays open with
				// nothing sent. Any other AutoExit value closes without asking.
				if (autoExit == 0)
				{
					// 終了
					e.Cancel = MessageBox.Show(this._mainRM.GetString("MF_MSG_EXIT"),
						this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
						MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1) == DialogResult.Cancel;

					if (!e.Cancel)
					{
                        // Play time is requested before WM_CLOSE goes to the image processes. Then
                        // _closing is set and the end-of-file operation log entry is written.
                        allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, (IntPtr)0);
						this.allIP_SendMessage(WM_CLOSE, 0, (IntPtr)0);
						_closing = true;
						this.OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
					}
				}
				else
				{
                    this.allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, (IntPtr)0);
					this.allIP_SendMessage(WM_CLOSE, 0, (IntPtr)0);
					_closing = true;
					this.OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
				}
			}
            APLog.Print("FullScreenForm", FW.APLogLib.APLog.LogLevel.Trace,"FullScreenForm_FormClosing() End");
		}

		/// <summary>
		/// FormClosedメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FullScreenForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
            APLog.Print("FullScreenForm", FW.APLogLib.APLog.LogLevel.Trace,"FullScreenForm_FormClosed() Start");
			// _procEnding is set before anything is stopped, so it is already true while the stops
			// and the release below run.
			_procEnding = true;

			// The expiration and reset-frame timers are stopped before the HTTP listener and the
			// shared memory are released.
			this.ExpirationStop();
            this.ResetFrameStop();
            if (SettingData.Instance.HttpCommand == true)
            {
                if (this.hclHttpCommand.ListeningPort != 0)
                {
                    this.hclHttpCommand.Stop();
                }
            }

            // メモリーマップドファイル解放
			UnmapViewOfFile(m_memAreaPointer);
			// The mapped view is unmapped before its handle is closed, and m_memAreaPointer must
			// not be used after this point.
			CloseHandle(m_memAreaHandle);

            // FormClosedBefore is raised last, after the listener and shared memory are released,
            // and only when a handler is attached.
            if (FormClosedBefore != null)
            {
                this.FormClosedBefore(this, EventArgs.Empty);
            }
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace, "FullScreenForm_FormClosed() End");
		}

		/// <summary>
		/// 閉じるクリック時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void mnuCloseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            APLog.Print("FullScreenForm", FW.APLogLib.APLog.LogLevel.Trace,"mnuCloseToolStripMenuItem_Click() Start");
			// This uses the same close path as Escape and Alt+F4. If the main window cannot be
			// found, nothing is sent and the End trace is not written.
			this._hWnd = FindWindow(null, _mainFromName);
			if (this._hWnd == 0)
			{
				return;
			}
			SendMessage((System.IntPtr)this._hWnd, WM_FULL_C_CLOSE, 0, (System.IntPtr) 0);
            APLog.Print("FullScreenForm", FW.APLogLib.APLog.LogLevel.Trace,"mnuCloseToolStripMenuItem_Click() End");
		}
		#endregion
	}
}
