/*
 * Handles the window messages that the main form receives from its child processes and the
 * full-screen form, and keeps the form's shared state in step with them: the per-area info in
 * _areaInfo, _selectArea, play time, mode and speed, and the status icons. WM_COPYDATA payloads
 * are ASCII text, either marker-delimited or comma-separated, and WParam selects how they are
 * read. Their fields are parsed into values, date-times and event args, which go to this form's
 * handlers or to _fullScreenForm depending on the message variant and _flgFullScreenForm. Other
 * messages carry their values directly in WParam and LParam, and several handlers answer by
 * broadcasting to all child processes through allIP_SendMessage and allIP_SendMessageString. Every
 * message, handled or not, then goes to base.WndProc.
 */
#region using

using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Runtime.Remoting;
using System.Resources;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

#endregion using

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	public partial class MainForm
	{
		/// <summary>
		/// ウィンドウプロシージャー
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
            // Declared once for the whole switch because both area-selection cases reuse it. Only
            // values above -1 from childAreaNoToFullAreaNo are treated as a selected area.
            int areaNo = 0;

			// メッセージにより、通信処理を分岐
			switch (m.Msg)
			{
                #region データ送受信
				// データ送受信
				case WM_COPYDATA:

					// LParam points to the sender's COPYDATASTRUCT. Its cbData bytes at lpData are
					// copied into a managed array here, because that pointer is only valid while
					// this message is being processed.
					COPYDATASTRUCT mystr = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
					int len = mystr.cbData;
					byte[] dest = new byte[len];

					System.Runtime.InteropServices.Marshal.Copy(mystr.lpData, dest, 0, len);
					// ASCII decoding turns any byte above 127 into '?', so every branch below
					// works on plain ASCII text.
					string strRecData = System.Text.Encoding.ASCII.GetString(dest);

					// エリア情報の受信
					if (m.WParam == (IntPtr)WMP_IMAGE_INFO_GET)
					{
						int imgPos1 = 0;
						int imgPos2 = 0;
						string strAreaInfo = "";

						string strWord1 = "";
						string strWord2 = "";
						string strWord3 = "";

						for (int i = 0; i < MAX_AREA; i++)
						{
							// For i = 3 the markers are "Area03ST:" and ":Area03ED". The "d2"
							// format pads the number to two digits, so each start marker is nine
							// characters long, matching the STRING_LENGTH_9 offset added to its
							// index.
							strWord1 = "Area" + i.ToString("d2") + "ST:";
							strWord2 = ":Area" + i.ToString("d2") + "ED";

							imgPos1 = strRecData.IndexOf(strWord1) + STRING_LENGTH_9;
							imgPos2 = strRecData.IndexOf(strWord2);

							//エリア情報を取得
							if (imgPos1 >= 0 && imgPos1 < imgPos2)
							{

								// The substring is the text strictly between the two markers. An
								// area slot whose markers are missing or out of order is not
								// touched, so it keeps whatever an earlier message stored.
								strAreaInfo = strRecData.Substring(imgPos1, imgPos2 - imgPos1);

								//エリア情報を分解
								#region
								int width = 0;
								int height = 0;
								int locationX = 0;
								int locationY = 0;
								int equipmentID = 0;				// 機器ID
								int cameraID = 0;
								int getTarget = 0;
								string type = "";
								string alarmMessage = "";
								// deployAreaParam splits the area text into the nine ref outputs.
								// The locals start at 0 or "", so any output it leaves unassigned
								// is stored as that default.
								deployAreaParam(strAreaInfo, ref width, ref height, ref locationX, ref locationY,
												ref equipmentID, ref cameraID, ref getTarget, ref type, ref alarmMessage);
								#endregion
								// Layout values are stored as received. The names, types, channel
								// and icon type below are looked up from the received IDs at this
								// moment rather than carried in the payload.
								_areaInfo[i].width = width;
								_areaInfo[i].height = height;
								_areaInfo[i].locationX = locationX;
								_areaInfo[i].locationY = locationY;
								_areaInfo[i].imageInfo.equipmentID = equipmentID;	// 機器ID
								_areaInfo[i].imageInfo.equipmentName = GetEquipmentName(equipmentID);	// 機器名称
								_areaInfo[i].imageInfo.equipmentType = GetEquipmentType(equipmentID);		// 機器種別
								_areaInfo[i].imageInfo.cameraID = cameraID;
								_areaInfo[i].imageInfo.cameraName = GetCameraName(cameraID);			// カメラ名称
								_areaInfo[i].imageInfo.cameraCH = GetCameraCh(cameraID);				// カメラCH
								_areaInfo[i].imageInfo.getTarget = getTarget;
								_areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType", null);	// アイコンタイプ
								_areaInfo[i].imageInfo.type = type;
								_areaInfo[i].imageInfo.additionImageInfo.alarmMessage = alarmMessage;
							}
						}

						//選択中のエリアを取得
						strWord1 = "SelectArea:";
						strWord2 = ":SelectArea";

						// "SelectArea:" is eleven characters, matching STRING_LENGTH_11. For
						// example, "...SelectArea:2:SelectArea" yields "2", and _selectArea
						// becomes 2.
						imgPos1 = strRecData.IndexOf(strWord1) + STRING_LENGTH_11;
						imgPos2 = strRecData.IndexOf(strWord2);

						//エリア情報を取得
						if (imgPos1 >= 0 && imgPos1 < imgPos2)
						{

							strAreaInfo = strRecData.Substring(imgPos1, imgPos2 - imgPos1);

							// Int32.Parse throws FormatException on non-numeric text, and nothing
							// in this method catches it.
							_selectArea = Int32.Parse(strAreaInfo);
						}
					}

					// カメラ文字列の受信
					else if (m.WParam == (IntPtr)WMP_MAIN_C_GET_CAMERA_TEXT)
					{
						// 文字列分割
						string[] strText = strRecData.Split(new char[] { ',' });

						// For "0,Cam A,front" the split gives three parts, so _cameraTextRet
						// becomes 0 and _cameraText becomes "Cam A,front". The text is taken after
						// the first comma instead of from strText[1], which keeps commas inside
						// the camera text. A payload without a comma leaves both fields unchanged.
						if (strText.Length >= 2)
						{
							_cameraTextRet = (TextRet)Int32.Parse(strText[0]);
							_cameraText = strRecData.Substring(strRecData.IndexOf(",") + 1);
						}
					}
					else if (m.WParam == (IntPtr)WMP_MAIN_C_GET_CAM_DATE_TIME)
					{
						// カメラの日時情報を取得したとき
						// 文字列分割
						string[] strDt = strRecData.Split(new char[] { ',' });
						AsDateTime dt;

						// Only a payload with exactly SIZE_9 fields updates the value: indexes 0
						// to 6 are the date-time parts, index 7 is the second AsDateTime argument,
						// and index SIZE_8 is the millisecond flag. A single field, which includes
						// empty text, clears _CamDateTime. Any other count leaves it unchanged.
						if (strDt.Length == SIZE_9)
						{
							// 日時
							bool isMsec = false;
							// Here only the exact text "1" turns milliseconds on, while the
							// play-time branch below treats anything other than "0" as on.
							if (strDt[SIZE_8] == "1")
							{
								//ミリ秒有り
								isMsec = true;
							}

							int rt = Int32.Parse(strDt[7]);
							// The seven fields are joined as "a/b/c d:e:f.g" and parsed with the
							// invariant culture, so the result does not depend on the PC's
							// regional settings.
							string strtime = strDt[0] + "/"
											+ strDt[1] + "/"
											+ strDt[2] + " "
											+ strDt[3] + ":"
											+ strDt[4] + ":"
											+ strDt[5] + "."
											+ strDt[6];
							dt = new AsDateTime(DateTime.Parse(strtime, CultureInfo.InvariantCulture),
															   rt,
															   isMsec);

							_CamDateTime = dt;
						}
						else if (strDt.Length == 1)
						{
							_CamDateTime = null;
						}
					}
					else if (m.WParam == (IntPtr)WM_MAIN_C_DOWNLOAD)
					{
						// 右クリックからのダウンロード画面操作

						// ビデオエリアで右クリック
						int tmpprcNumber = 0;
						int tmpareaNumber = 0;

						// 文字列分割
						string[] strRight = strRecData.Split(new char[] { ',' });

						// Field layout: 0 is the process number, 1 is the area number, 3 to 9 are
						// the date-time parts, 10 is the second AsDateTime argument and 11 is the
						// millisecond flag. Payloads with fewer than SIZE_12 fields are ignored.
						if (strRight.Length >= SIZE_12)
						{
							// 日時
							bool isMsec = false;
							if (strRight[11] != "0")
							{
								//ミリ秒有り
								isMsec = true;
							}

							tmpprcNumber = Int32.Parse(strRight[0]);	// 番組選択
							tmpareaNumber = Int32.Parse(strRight[1]);	// エリア情報
							int playTimeCount = Int32.Parse(strRight[2]);
							string playTimePack =
							strRight[3] + "/" +
							strRight[4] + "/" +
							strRight[5] + " " +
							strRight[6] + ":" +
							strRight[7] + ":" +
							strRight[8] + "." +
							strRight[9];

							AsDateTime playTime = new AsDateTime(DateTime.Parse(playTimePack, CultureInfo.InvariantCulture),
																 Int32.Parse(strRight[10]),
																 isMsec);

							try
							{
                                // Pages 2 and 3 are the listening panel, as in the area-click
                                // case. It is closed before the download panel is shown.
                                if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                                {
                                    picMicReturn_MouseClick(null, null);
                                }

								// 操作パネルの選択などを行う
								if (playTime != null)
								{
                                    // A wait cursor is shown while the tree and time are set. The
                                    // finally block restores the default cursor even if one of
                                    // these calls throws.
                                    this.Cursor = Cursors.WaitCursor;
									CheckDownloadTreeFromRightClick(tmpprcNumber, tmpareaNumber);
									SetDownloadTimeFromRightClick(playTime, -5, 590);

									if (_playState == ImageAreaUC.PlayStateType.PlaySD)
									{
										//SD映像での表示の場合、ON表示
										chkReservedSD.Checked = true;
									}
									else
									{
										//SD映像以外での表示の場合、OFF表示
										chkReservedSD.Checked = false;
									}
                                    //他の表示パネルが開いていれば閉じる
                                    if (_lastTimePanelOpenRowNo != 5)
                                    {
                                        // _lastTimePanelOpenRowNo holds the open panel row, and 5
                                        // is the download row. Any other open row is closed first,
                                        // then row 5 is expanded and recorded.
                                        ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                                    }
                                    //ダウンロード画面を切替
                                    picDownLoad.Image = imgOpenpanelOpen;		//「開いた状態」に切り替え
                                    lblDownLoad.BackColor = clrPaneleBase;

                                    ExpandtlpControl(5);
                                    _lastTimePanelOpenRowNo = 5;
								}
							}
                            catch
                            {
                                throw;
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
						}
					}
                    else if (m.WParam == (IntPtr)WMP_MONI_C_NETWORK_ERR_EVENT || 
					         m.WParam == (IntPtr)WMP_MONI_C_FULL_NETWORK_ERR_EVENT)
					{
						// Field layout: 0 recorder, 1 camera, 2 message, 3 status, 4 to 10
						// date-time parts, 11 the second AsDateTime argument, index SIZE_12 the
						// millisecond flag, and 13 the priority.
						int recorderId = 0;
						int cameraId = 0;
						string errorMessage = "";
						NetworkErrorStatus status = NetworkErrorStatus.NoError;
						bool isPriority = false;

						// 文字列分割
						string[] strDt = strRecData.Split(new char[] { ',' });
						AsDateTime dt;

						bool isMsec = false;
						if (strDt[SIZE_12] != "0")
						{
							//ミリ秒有り
							isMsec = true;
						}

						recorderId = Int32.Parse(strDt[0]);		// レコーダーID
						cameraId = Int32.Parse(strDt[1]);		// カメラ ID
						errorMessage = strDt[2];				// 異常メッセージ
						status = (NetworkErrorStatus)Int32.Parse(strDt[3]);		// 異常ステータス

						// 日時
						string strtime = strDt[4] + "/"
										+ strDt[5] + "/"
										+ strDt[6] + " "
										+ strDt[7] + ":"
										+ strDt[8] + ":"
										+ strDt[9] + "."
										+ strDt[10];

						int rt = Int32.Parse(strDt[11]);

						dt = new AsDateTime(DateTime.Parse(strtime, CultureInfo.InvariantCulture), rt, isMsec);


						NetworkErrorEventArgs e;
						// Only the exact value 1 marks the event as priority.
						if (Int32.Parse(strDt[13]) == 1)
						{
							isPriority = true;
						}
						else
						{
							isPriority = false;
						}

						//fullscreenかmainかの判別
						e = new NetworkErrorEventArgs(recorderId, cameraId, errorMessage, status, dt, isPriority);

						// The full-screen variant goes only to _fullScreenForm and is dropped when
						// there is none. The main variant is always handled by this form.
						if (m.WParam == (IntPtr)WMP_MONI_C_FULL_NETWORK_ERR_EVENT)
						{
							if (_fullScreenForm != null)
							{
								_fullScreenForm.NetworkErrorEventHandler(e);
							}
						}
						else
						{
							NetworkErrorEventHandler(e);
						}

					}
                    else if (m.WParam == (IntPtr)WMP_MONI_C_HARDWARE_ERR_EVENT ||
							 m.WParam == (IntPtr)WMP_MONI_C_FULL_HARDWARE_ERR_EVENT)
					{
						// Field layout: 0 to 6 date-time parts, 7 type, 8 priority flag, 9 status
						// type, 10 recorder, 11 message and 12 camera connection state. The
						// timestamp here is a plain DateTime with no AsDateTime extras.
						DateTime tStamp = new DateTime();
						int type = 0;
						bool isPriority = false;
						int statusType = 0;
						int recorderId = 0;
						string alarmMessage = "";
						Logic.Equipments.HardwareErrorEventArgs.CameraConnectionState state;

						// 文字列分割
						string[] strDt = strRecData.Split(new char[] { ',' });

						string strtime = strDt[0] + "/"
										+ strDt[1] + "/"
										+ strDt[2] + " "
										+ strDt[3] + ":"
										+ strDt[4] + ":"
										+ strDt[5] + "."
										+ strDt[6];
						tStamp = DateTime.Parse(strtime, CultureInfo.InvariantCulture);

						type = Int32.Parse(strDt[7]);

						if (Int32.Parse(strDt[8]) == 1)
						{
							isPriority = true;
						}
						else
						{
							isPriority = false;
						}

						statusType = Int32.Parse(strDt[9]);
						recorderId = Int32.Parse(strDt[10]);
						alarmMessage = strDt[11];
						state = (Logic.Equipments.HardwareErrorEventArgs.CameraConnectionState)Int32.Parse(strDt[12]);

						// The last two constructor arguments are fixed at 0. The connection state
						// is not stored in the args and is passed to the handler separately.
						HardwareErrorEventArgs event1 = new HardwareErrorEventArgs(tStamp, type, isPriority, statusType, recorderId, alarmMessage, 0, 0);

						// Routing also depends on _flgFullScreenForm. The full-screen variant is
						// handled only while full screen is shown, and the main variant only while
						// it is not, so a message for the other mode is dropped.
						if (m.WParam == (IntPtr)WMP_MONI_C_FULL_HARDWARE_ERR_EVENT)
						{
							if (_flgFullScreenForm && _fullScreenForm != null)
							{
								_fullScreenForm.HardwareErrorEventHandler(event1, state);
							}
						}
						else
						{
							if (_flgFullScreenForm == false)
							{
								HardwareErrorEventHandler(event1, state);
							}
						}
					}
					else if (m.WParam == (IntPtr)WM_MAIN_C_PLAY_STATUS)
					{
						// Only fields 1 and 2 are read. The full-screen form also receives the
						// last _playTime stored by the play-time message.
						string[] strs = strRecData.Split(new char[] { ',' });

						_playMode = Int32.Parse(strs[1]);         // 再生モード
						_playSpeed = Int32.Parse(strs[2]);        // 再生速度

						if (_flgFullScreenForm && _fullScreenForm != null)
						{
							_fullScreenForm.SetPlayStateForFullScreen(_playMode, _playSpeed, _playTime);
						}
					}
					else if (m.WParam == (IntPtr)WMP_MAIN_C_GET_PLAYTIME)
					{
						// 再生時間の受信
						string[] strs = strRecData.Split(new char[] { ',' });
						AsDateTime dt;
						// This uses the same layout as the camera date-time message, but any flag
						// other than "0" enables milliseconds. Only payloads with exactly SIZE_9
						// fields update _playTime.
						if (strs.Length == SIZE_9)
						{
							bool isMsec = false;
							if (strs[SIZE_8] != "0")
							{
								//ミリ秒有り
								isMsec = true;
							}
							int rt = Int32.Parse(strs[7]);
							string strtime = strs[0] + "/"
											+ strs[1] + "/"
											+ strs[2] + " "
											+ strs[3] + ":"
											+ strs[4] + ":"
											+ strs[5] + "."
											+ strs[6];
							dt = new AsDateTime(DateTime.Parse(strtime, CultureInfo.InvariantCulture),
															   rt,
															   isMsec);
							_playTime = dt;

							if (_flgFullScreenForm && _fullScreenForm != null)
							{
								_fullScreenForm.Playtime = _playTime;
							}
						}
					}
                    else if (m.WParam == (IntPtr)WMP_MONI_C_SD_STREAM_ERR || 
							 m.WParam == (IntPtr)WMP_MONI_C_FULL_SD_STREAM_ERR)
					{
						// The layout is identical to the network-error message. The difference is
						// the destination, which is EventPopUpDisp instead of
						// NetworkErrorEventHandler.
						int recorderId = 0;
						int cameraId = 0;
						string errorMessage = "";
						NetworkErrorStatus status = NetworkErrorStatus.NoError;
						bool isPriority = false;

						// 文字列分割
						string[] strDt = strRecData.Split(new char[] { ',' });
						AsDateTime dt;

						bool isMsec = false;
						if (strDt[SIZE_12] != "0")
						{
							//ミリ秒有り
							isMsec = true;
						}

						recorderId = Int32.Parse(strDt[0]);										// レコーダーID
						cameraId = Int32.Parse(strDt[1]);									// エリアID
						errorMessage = strDt[2];											// 異常メッセージ
						status = (NetworkErrorStatus)Int32.Parse(strDt[3]);					// 異常ステータス

						// 日時
						string strtime = strDt[4] + "/"
										+ strDt[5] + "/"
										+ strDt[6] + " "
										+ strDt[7] + ":"
										+ strDt[8] + ":"
										+ strDt[9] + "."
										+ strDt[10];

						int rt = Int32.Parse(strDt[11]);

						dt = new AsDateTime(DateTime.Parse(strtime, CultureInfo.InvariantCulture), rt, isMsec);

						NetworkErrorEventArgs e;

						if (Int32.Parse(strDt[13]) == 1)
						{
							isPriority = true;
						}
						else
						{
							isPriority = false;
						}

						//fullscreenかmainかの判別

						e = new NetworkErrorEventArgs(recorderId, cameraId, errorMessage, status, dt, isPriority);

						// The full-screen variant shows the popup on _fullScreenForm if one
						// exists. Otherwise the popup is shown on this form.
						if (m.WParam == (IntPtr)WMP_MONI_C_FULL_SD_STREAM_ERR)
						{
							if (_fullScreenForm != null)
							{
								_fullScreenForm.EventPopUpDisp(e);
							}
						}
						else
						{
							EventPopUpDisp(e);
						}

					}

					// This break is shared by all WM_COPYDATA variants. Text arriving with an
					// unrecognised WParam is decoded and then ignored.
					break;
                    #endregion

                #region エリアクリック操作
				// WParam is the clicking process's number, later stored as _procNumber, and LParam
				// is the area number inside that child's layout. Before this, DisposeDataMode is
				// set to true, and it is set back to false just before the break.
				case WM_MAIN_C_AREA_SELECT:		// エリアクリック

					// Popups are pushed back while the selection is processed and brought to the
					// front again at the end of the case.
					popupMsgSendToBack();

					//ダブルスレッド防止
                    _cu950ControllerEventManager.DisposeDataMode = true;

					// In OneMode the whole selection block is skipped. Only Select, the popup
					// reordering and the DisposeDataMode reset run.
					if (_areaMode != ImageAreaUC.AreaModeType.OneMode)
					{
						// フルのエリアNoに合わせる
						areaNo = childAreaNoToFullAreaNo(_areaMode, (int)m.WParam, (int)m.LParam);

						// フルのエリアNoの中の選択していなかったエリアを選択した場合
						if (areaNo > -1)
						{
							string strArea = "";
							bool isAreaChanged = false;
							// The flag starts false, becomes true only when the area changes, and
							// is set true again after ChangeRaiseNumberOfArea further down.
							_compensationValueChangeFlag = false;

							// 他エリア選択時のみSTOPを実行
							if (_selectArea != areaNo)
							{
								// Control timers are stopped and extraction audio is rechecked
								// only when a different area is clicked. Clicking the current area
								// again only resends the selection, the camera ID and the cropping
								// check.
								StopControlTimer();

								if (_flgFullScreenForm == false)
								{
									allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");

                                    //聞くのパネルが出ている場合処理
                                    if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
									{
										picMicReturn_MouseClick(null, null);
									}
								}
								else
								{
									if (_fullScreenForm != null)
									{
										_fullScreenForm.ExtractionAudioCheckAndStartForFullScreen();
									}
								}

								isAreaChanged = true;
								_compensationValueChangeFlag = true;
							}

							strArea = "";
							// The payload is "process,areaMode,areaNo". For example, process 2, an
							// area mode whose value is 1, and area 5 give "2,1,5".
							strArea = ((int)m.WParam).ToString();	// iThis.Handle
							strArea += ",";
							strArea += ((int)_areaMode).ToString();
							strArea += ",";
							strArea += areaNo.ToString();
							allIP_SendMessageString(WMP_MAIN_P_AREA_SELECT, strArea);

							// _selectArea is updated before the camera-ID broadcast below, so the
							// ID sent is the ID of the newly selected area.
							_selectArea = areaNo;

							// The full-screen form receives the clicked viewer's process number;
							// _procNumber is updated only after this block.
							if (_fullScreenForm != null)
							{
								_fullScreenForm.SelectAreaNo = _selectArea;
								_fullScreenForm.ProcNumber = (int)m.WParam;
							}

							_procNumber = (int)m.WParam;

							// 選択カメラIDセットを直接呼び出す
							allIP_SendMessageString(WMP_MAIN_P_SET_SELECT_CAMERA_ID,
													_areaInfo[_selectArea].imageInfo.cameraID.ToString());

							// カメラ選択の通知をtimeline
							if (isAreaChanged)
							{
								// The timeline is told about the camera only when the selected
								// area actually changed.
								TLControl.SelectCamera(_areaInfo[_selectArea].imageInfo.cameraID);
							}

							// The cropping-mode check is broadcast for every display method except
							// DotByDot.
							if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
							{
								//クロッピング操作(場所変更)
								allIP_SendMessageString(WMP_MAIN_P_CROPPING_MODE_CHECK, "0");
							}
						}

						// imageArea_AreaClick runs for every non-OneMode click, including when
						// areaNo is -1.
						imageArea_AreaClick();

						// パネルが開いている場合のマイク状態
						bool micFlg = false;
						// micFlg copies the enabled state of the mic setup button on whichever
						// operation panel is enabled. Pages 2 and 3 force it to true.
						if (pnlCamOperation.Enabled || pnlCamOperation2.Enabled)
						{
							micFlg = picMicSetup.Enabled;
						}
						else if (pnlHddOperation.Enabled)
						{
							micFlg = picMicSetupHDD.Enabled;
						}

						if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
						{
							micFlg = true;
						}

						//リピートの退避ボタン表示切替
						ChangeRaiseNumberOfArea(_areaMode);
						_compensationValueChangeFlag = true;

						//聞くのパネルが出ていて、クリック前・クリック後のエリア数が異なる場合にマイクを有効/無効する
						MicSetupControlEnable(micFlg);
					}

					// Select runs for every area mode, including OneMode.
					this.Select();

					popupMsgBringToFront();

					//ダブルスレッド防止
                    _cu950ControllerEventManager.DisposeDataMode = false;

					break;

				// This case only records the selection and tells the full-screen form. Unlike an
				// area click, it stops nothing and broadcasts nothing.
				case WM_MAIN_C_SELECT_POS:		// 単一エリア選択
					// フルのエリアNoに合わせる
					areaNo = childAreaNoToFullAreaNo(_areaMode, (int)m.WParam, (int)m.LParam);

					// フルのエリアNoの中の選択していないエリアを選択した場合
					if (areaNo > -1)
					{
						_selectArea = areaNo;

						if (_fullScreenForm != null)
						{
							_fullScreenForm.SelectAreaNo = _selectArea;
						}
					}

					break;
                #endregion

                #region 水位表示
				// 水位表示操作
				case WM_MAIN_C_JUDGE_IMAEG:
					// A WParam of 1 turns the judge image on. Every other value turns it off, for
					// this form and for the full-screen form.
					if ((int)m.WParam == 1)
					{
						_JudgeImage = true;
						//水位表示操作　フルスクリーン
						if (_fullScreenForm != null)
						{
							_fullScreenForm.JudgeImage = true;
						}
					}
					else
					{
						_JudgeImage = false;
						//水位表示操作　フルスクリーン
						if (_fullScreenForm != null)
						{
							_fullScreenForm.JudgeImage = false;
						}
					}
					break;
                #endregion

                #region メインフォーム操作
				// メインフォーム操作
				// 閉じる
				case WM_FULL_C_CLOSE:

					//フルフォームを閉じる
					if (_fullScreenForm != null)
					{
						// FullScreenFormHide is called only when a full-screen form exists.
						FullScreenFormHide();
					}
					break;

				// 全ウィンドウを閉じる
				case WM_FULL_C_STOP:
					// The flag is set before Close, so it is already true while the form is
					// closing.
					_frmClosingFlg = true;
					this.Close();
					break;
                #endregion

                #region 全画面エリアクリック操作
				// WParam and LParam are forwarded unchanged to the full-screen form.
				case WM_FULL_C_AREA_SELECT:
					if (_fullScreenForm != null)
					{
						_fullScreenForm.areaSelect((int)m.WParam, (int)m.LParam);
					}
					break;
                #endregion

                #region プロセス番号操作
				// Clearing the area stops the controls, resets the group IDs, leaves cropping,
				// broadcasts the clear, empties the selected area's info and then rebuilds status,
				// panels and timeline data. DisposeDataMode is set to true before the clear and
				// back to false before the break.
				case WM_MAIN_C_AREA_CLEAR:

					//ダブルスレッド防止
                    _cu950ControllerEventManager.DisposeDataMode = true;

                    StopControlTimer();

					// The extraction-audio and cropping group IDs are both broadcast as "0", and
					// _lastGroupID is reset to match.
					allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
					allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
					_lastGroupID = 0;

                    if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
					{
						picMicReturn_MouseClick(null, null);
					}

                    //クロッピングモードではないエリアをクリックした場合は次のエリアが表示できなくなるので等倍モードにしておく
                    //クロッピングモード解除　始め
                    if (_areaMode == ImageAreaUC.AreaModeType.OneMode && _croppingMode != Lorvolin.Bus.Asx.Logic.Equipments.Common.CroppingComponent.CroppingType.UNKNOWNTYPE)
                    {
                        // This runs only in OneMode with a cropping mode set. When
                        // JudgeAndGetCroppingType succeeds for the selected camera, the cropping
                        // mode becomes UNKNOWNTYPE, that mode is broadcast, and the camera's
                        // resolution type is stored. It has to run before the camera ID is cleared
                        // below.
                        CroppingResolution cl = new CroppingResolution();
                        int cameraResolutionType;
                        if (cl.JudgeAndGetCroppingType(_areaInfo[_selectArea].imageInfo.cameraID, out cameraResolutionType))
                        {
                            _croppingMode = Lorvolin.Bus.Asx.Logic.Equipments.Common.CroppingComponent.CroppingType.UNKNOWNTYPE;
                            allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA, ((int)_croppingMode).ToString());
                            CroppingResolutionModel croppingResolutionModel = new CroppingResolutionModel();
                            croppingResolutionModel.CameraID = _areaInfo[_selectArea].imageInfo.cameraID;
                            croppingResolutionModel.CroppingType = cameraResolutionType;
                            cl.SetCroppingType(croppingResolutionModel);
                        }
                    }
                    //クロッピングモード解除　ここまで

					//全ての子プロセスにクロップ範囲クリアのシグナルを発効する
					allIP_SendMessage(WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST, 0, IntPtr.Zero);

					// The fish-eye crop list deletion is sent before the general clear message.
					allIP_SendMessage(WM_MAIN_P_CLEAR, 0, IntPtr.Zero);

					// The selected slot's image info is reset to 0 or "" field by field. The
					// layout fields width, height and location are kept.
					_areaInfo[_selectArea].imageInfo.equipmentID = 0;	// 機器ID
					_areaInfo[_selectArea].imageInfo.equipmentName = "";			// 機器名称
					_areaInfo[_selectArea].imageInfo.equipmentType = 0;		// 機器種別
					_areaInfo[_selectArea].imageInfo.cameraID = 0;
					_areaInfo[_selectArea].imageInfo.cameraName = "";			// カメラ名称
					_areaInfo[_selectArea].imageInfo.cameraCH = 0;				// カメラCH
					_areaInfo[_selectArea].imageInfo.getTarget = 0;
					_areaInfo[_selectArea].imageInfo.iconType = "";				// アイコンタイプ
					_areaInfo[_selectArea].imageInfo.type = "";
					_areaInfo[_selectArea].imageInfo.additionImageInfo.alarmMessage = "";


					// カメラ名表示の初期化
					lblRecorderAndCamName.Text = " ";

					// ChangeRaiseNumberOfArea refreshes the repeat save-button display for the
					// current area mode after the slot is emptied.
					ChangeRaiseNumberOfArea(_areaMode);

					_cu950ControllerEventManager.Clear();


					// 状態を取得する。
					// この時、イベントが発生し、関連するフォームに通知される。
					GetStatus();

					// Hddパネルの部分パネル的なファンクションを表示する。
					DisplayPartialHddPanel();

					// After a clear, play state returns to Live, and SD search mode is restarted
					// with SdSearchStatus.Start.
					_playState = ImageAreaUC.PlayStateType.Live;
					SetDisplaySdPlayMode(SdSearchStatus.Start);

					//前日から翌日までのTLデータを取得
					DateTime sDate = TLControl.DisplayDate;
					// The range runs from one day before DisplayDate to one second before two days
					// after it. If DisplayDate is at midnight, that covers the previous, current
					// and next day, ending at 23:59:59 of the next day.
					StartTimeLineDataGetThread(sDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

					//ダブルスレッド防止
                    _cu950ControllerEventManager.DisposeDataMode = false;
					break;
                #endregion

                #region パネム操作
				//自動操縦操作
				case WM_MAIN_C_FLG_DOWNLOAD:
					//パネムをダウンロードチェックする。
					int flgDlChk = 0;
					int flgPtzPan = 0;
					// flgDlChk is 1 if any of the three download checks is true, and flgPtzPan
					// mirrors the control-panel menu check. Both are broadcast to every child
					// process as wParam and lParam.
					if (_flgDownloadForm == true || IsDownloadingFormForPos() || CheckDownloadState())
					{
						flgDlChk = 1;
					}
					else
					{
						flgDlChk = 0;
					}

					if (mnuControlPanel.Checked)
					{
						flgPtzPan = 1;
					}
					else
					{
						flgPtzPan = 0;
					}

					popupMsgSendToBack();

					allIP_SendMessage(WM_MAIN_P_FLG_DOWNLOAD, flgDlChk, (IntPtr)flgPtzPan);

					popupMsgBringToFront();

					break;
				#endregion

                #region 再生速度操作
				//再生速度操作
				case WM_MAIN_C_JUDGE_CONTINUE:

					// WParam 0 resets mode and speed to -1. A value of 1, or any other value,
					// keeps the current values, and the full-screen form is updated either way.
					switch (((int)m.WParam))
					{
						case 0:
							_playMode = -1;
							_playSpeed = -1;
							break;
						case 1:
							break;
					}

					if (_flgFullScreenForm && _fullScreenForm != null)
					{
						_fullScreenForm.SetPlayStateForFullScreen(_playMode, _playSpeed, _playTime);
					}

					break;
				#endregion

                #region パネル操作
				case WM_MAIN_C_MIC_GRAY_STATE:

					// This case and the mic and speaker cases after it follow one rule: WParam 0
					// hides the picture, and any other value shows it.
					if (((int)m.WParam) == 0)
					{
						picMicGray.Visible = false;	//コントロールパネル用
					}
					else
					{
						picMicGray.Visible = true;	//コントロールパネル用
					}

					break;

				case WM_MAIN_C_MIC_STATE:
					if (((int)m.WParam) == 0)
					{
						picMic.Visible = false;		//マイクオフ用
					}
					else
					{
						picMic.Visible = true;		//マイクオフ用
					}
					break;

				case WM_MAIN_C_MIC_MUTE_STATE:
					if (((int)m.WParam) == 0)
					{
						picMicMute.Visible = false;		//マイク解除用
					}
					else
					{
						picMicMute.Visible = true;		//マイク解除用
					}
					break;

				case WM_MAIN_C_SOUND_GRAY_STATE:
					if (((int)m.WParam) == 0)
					{
						picSoundGray.Visible = false;	//ノーマルスピーカー用
					}
					else
					{
						picSoundGray.Visible = true;	//ノーマルスピーカー用
					}
					break;

				case WM_MAIN_C_SOUND_STATE:
					if (((int)m.WParam) == 0)
					{
						picSound.Visible = false;	//ミュートスピーカー用
					}
					else
					{
						picSound.Visible = true;	//ミュートスピーカー用
					}
					break;

				case WM_MAIN_C_SOUND_MUTE_STATE:
					if (((int)m.WParam) == 0)
					{
						picSoundMute.Visible = false;	//スピーカーオフ用
					}
					else
					{
						picSoundMute.Visible = true;	//スピーカーオフ用
					}
					break;

				case WM_MAIN_C_AUDIO_MODE:
					// WParam is cast directly to CameraAudioMode and stored.
					_cameraAudioMode = (CameraAudioMode)((int)m.WParam);
					break;

				//2317の音量
				case WM_MAIN_C_SET_VOLUME2317:
					// The raw WParam is stored as the volume.
					_volume2317 = (int)m.WParam;
					break;
				#endregion

                #region アイコン操作
                case WM_MAIN_C_SET_STATE_IMG:		//現在の再生モードを受信する
					// In each image case, WParam is an index that imageIdxToImage turns into the
					// icon shown in that case's picture box.
					picState.Image = imageIdxToImage((int)m.WParam);
                    break;

				case WM_MAIN_C_SET_STEP_IMG:		//現在のNumber進捗を受信する
					picStep.Image = imageIdxToImage((int)m.WParam);
					break;

				case WM_MAIN_C_SET_COPY_IMG:		//コピー進捗を受信した
					picCopy.Image = imageIdxToImage((int)m.WParam);
					break;

				case WM_MAIN_C_SET_DEL_IMG:		//消去進捗を受信する
					picDelete.Image = imageIdxToImage((int)m.WParam);
					break;

				case WM_MAIN_C_SET_REC_IMG:		//記録中を受信した
					picRec.Image = imageIdxToImage((int)m.WParam);
					break;

				case WM_MAIN_C_SET_ALARM_IMG:		//警告を受信した
					picAlarm.Image = imageIdxToImage((int)m.WParam);
					break;

				case WM_MAIN_C_SET_ERR_IMG:		//異常を受信した
					picError.Image = imageIdxToImage((int)m.WParam);
					break;

				case WM_MAIN_C_SET_SD_BKUP_IMG:		//SD録画のバックアップ数を受信する
					picSdBackup.Image = imageIdxToImage((int)m.WParam);
					break;

                case WM_MAIN_C_SET_BUFF_IMG:
					// The buffer message writes the same picCopy box as the copy-progress message,
					// so whichever message arrives last sets the icon.
					picCopy.Image = imageIdxToImage((int)m.WParam);
                    break;

				case WM_MAIN_C_SET_EMR_REC:		//緊急保存の録画中表示を受信した
					// This case and the state cases below use one rule: 0 clears the flag or hides
					// the icon, and any other value sets or shows it.
					if (((int)m.WParam) == 0)
					{
						_isEmergencyRecording = false;
					}
					else
					{
						_isEmergencyRecording = true;
					}
					break;

				case WM_MAIN_C_SD_BUCKUP_STATE:		//SD録画バックアップ
					if (((int)m.WParam) == 0)
					{
						//非表示
						picSdBackup.Visible = false;
					}
					else
					{
						//表示
						picSdBackup.Visible = true;
					}
					break;

				case WM_MAIN_C_ALARM_STATE:		//アラーム表示
					if (((int)m.WParam) == 0)
					{
						//非表示
						picAlarm.Visible = false;

					}
					else
					{
						//表示
						picAlarm.Visible = true;
					}
					break;

				case WM_MAIN_C_ERROR_STATE:
					//異常表示
					if (((int)m.WParam) == 0)
					{
						//非表示
						picError.Visible = false;
					}
					else
					{
						//表示
						picError.Visible = true;
					}
					break;

                case WM_MAIN_C_REC_STATE:
                    //記録中表示
                    if (((int)m.WParam) == 0)
                    {
                        //非表示
                        picRec.Visible = false;
                    }
                    else
                    {
                        //表示
                        picRec.Visible = true;
                    }
                    break;
				#endregion

                #region SD有無情報取得処理
				case WM_MAIN_C_SD_DATA_STATE:		//SD有無情報を受信する
					// _hasSdData follows WParam: 0 means no SD data, and any other value means SD
					// data is present.
					if (((int)m.WParam) == 0)
					{
						//SDデータなし
						_hasSdData = false;
					}
					else
					{
						_hasSdData = true;
					}
					break;
                #endregion

                #region PopupMessageを出すプロセスの z-order を先頭にする
				case WM_MAIN_C_POPUP:

					// Sending the popups to the back and then bringing them to the front again
					// raises them above every other window.
					popupMsgSendToBack();
					popupMsgBringToFront();

					break;
                #endregion

                #region カメラの存在チェック
				case WM_MAIN_C_FORCUS_CAM_EXIST:

					// カメラの存在チェック
					allIP_SendMessage(WM_MAIN_P_FORCUS_CAM_EXIST_CHK, 0, IntPtr.Zero);

					break;
				#endregion

                #region カメラの存在チェック(表示なし)

				case WM_MAIN_C_FORCUS_CAM_EXIST_CHK:

					// カメラの存在チェック(表示なし)
					allIP_SendMessage(WM_MAIN_P_FORCUS_CAM_EXIST, (int)m.WParam, IntPtr.Zero);

					break;

				case WM_MAIN_C_FORM_ENABLE_SET:

					//メイン、フルの有効無効処理。

					if (((int)m.WParam) == 0)
					{
						//メインを無効にする。
						popupMsgSendToBack();
						popupMsgBringToFront();	//ポップアップは前面に持ってくる。
						// When disabling, the popups are raised before the form is disabled. When
						// enabling, the form is enabled and focused first, and the popups are
						// raised afterwards.
						this.Enabled = false;
					}
					else
					{
						//メインを有効にして、操作ができるようにする。
						this.Enabled = true;
						this.Focus();			//ダイアログ終了時に強制的に操作可能にする
						popupMsgSendToBack();
						popupMsgBringToFront();	
					}
					break;
				#endregion

                #region 地理で使用するプロセスからの呼び出し

                case WM_MAIN_C_FACE_TRACK_START:

					popupMsgSendToBack();
					popupMsgBringToFront();

					//メインを無効にする。
					this.Enabled = false;
					// Besides disabling the form, the controller manager is told the main form is
					// not enabled, and both sub-forms are closed and their references cleared, so
					// later null checks treat them as gone.
					_cu950ControllerEventManager.IsMainEnable = false;
					if (m_frmTlw != null)
					{
						m_frmTlw.Close();
						m_frmTlw = null;
					}
					if (m_frmRfi != null)
					{
						m_frmRfi.Close();
						m_frmRfi = null;
					}
					break;
				#endregion
                
                #region 再生状態変更
				case WM_MAIN_C_STATE_CHANGE:

					// WParam and LParam are stored as the current play state and speed.
					_currentState = (int)m.WParam;	// 再生ステート
					_currentSpeed = (int)m.LParam;	// 再生速度

					// If either the state or the speed is above 1, enhancement is disabled;
					// otherwise it is enabled. This happens only when the Enhancement option is
					// licensed, using the area mode of whichever form is showing.
					if ((int)m.WParam > 1 || (int)m.LParam > 1)
					{
						//強調処理のチェック判定
						if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhancement))
						{
							ImageAreaUC.AreaModeType mode = ImageAreaUC.AreaModeType.OneMode;
							if (_flgFullScreenForm == false)
							{
								mode = this._areaMode;
							}
							else if (_fullScreenForm != null)
							{
								mode = _fullScreenForm.AreaMode;
							}
							ChangeEnhancementEnable(false, mode);
						}
					}
					else
					{
						//強調処理のチェック判定
						if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhancement))
						{
							ImageAreaUC.AreaModeType mode = ImageAreaUC.AreaModeType.OneMode;
							if (_flgFullScreenForm == false)
							{
								mode = this._areaMode;
							}
							else if (_fullScreenForm != null)
							{
								mode = _fullScreenForm.AreaMode;
							}
							ChangeEnhancementEnable(true, mode);
						}
					}

					// The extraction-audio check then runs on the full-screen form while it is
					// shown, or is broadcast to the child processes otherwise.
					if (_flgFullScreenForm)
					{
						//fullscreenの場合
						if (_fullScreenForm != null)
						{
							_fullScreenForm.ExtractionAudioCheckForFullScreen();
						}
					}
					else
					{
						allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
					}

					break;
				#endregion

                #region フルスクリーン操作
				case WM_MAIN_C_MENU_CLOSE:
					//フルから非表示の合図

					if (_fullScreenForm != null)
					{
						// WParam and LParam are forwarded unchanged to the full-screen form's
						// menuClose.
						_fullScreenForm.menuClose((int)m.WParam, (int)m.LParam);
					}
					break;
				#endregion

                #region 終了処理
				// Exiting is handed to appExit. base.WndProc still runs after this break.
				case WM_MAIN_C_EXIT:
					//プロセス終了 
					appExit();
					break;
				#endregion

                #region IPプロセス監視

                // WParam identifies the reporting process, and state 1 marks it as alive. The
                // full-screen variant is recorded only if that form exists, and the main variant
                // is always recorded by this form.
                case WM_FULL_C_LIFE_CHECK:

					if (_fullScreenForm != null)
					{
						//生存通知処理に渡し
						_fullScreenForm.IPLifeCheckStateSet((int)m.WParam, 1);
					}

                    break;

                case WM_MAIN_C_LIFE_CHECK:

                    IPLifeCheckStateSet((int)m.WParam, 1);

                    break;
                #endregion

                #region PopupMessageを出すプロセスの z-order を先頭にする
				// In full screen, raising this form's popups would still leave them covered, so
				// the full-screen form reorders its own popups. Otherwise this form reorders its
				// popups.
				case WM_MAIN_C_CROPPING_AREA_CLICK:

					//フルだとフル自体のZオーダを変えてもまだ被ってしまうので、フルのZ表示を変える窓口をキックする。
					if (_flgFullScreenForm)
					{
						if (_fullScreenForm != null)
						{
							_fullScreenForm.popupMsgSendToBack();
							_fullScreenForm.popupMsgBringToFront();
						}
					}
					else
					{
						//メインでpostした場合
						popupMsgSendToBack();
						popupMsgBringToFront();
					}

					break;
				#endregion

                #region クロッピングモード操作
				case WM_MAIN_C_JUDGE_CROPPING_MODE:
					_judgeCroppingMode = (int)m.WParam;
					break;

				case WM_MAIN_C_JUDGE_PC_MOR_MODE:
					// Convert.ToBoolean on an int gives true for any nonzero value.
					_judgePcMorMode = Convert.ToBoolean((int)m.WParam);
					break;
				#endregion	//クロッピングモード操作

                #region 歪補正有効状態
				case WM_MAIN_C_GET_DISTORTION_CORRECTION_ENABLE:
					// The extra Convert.ToInt32 does not change the int, so any nonzero WParam
					// means enabled.
					_distortionCorrectionEnable = Convert.ToBoolean(Convert.ToInt32((int)m.WParam));
					break;
				#endregion

                #region 直前のエリアモードの保存
				case WM_MAIN_C_MOR_RECT_EDIT_PREV_AREA_MODE:
					// _prevAreaMode is copied at this moment for later use by rectangle editing.
					_morRectEditPrevAreaMode = _prevAreaMode;
					break;
				#endregion

                #region プリセットコントローラーからプリセット表示処理を外部の操作に対応する
				case WM_MAIN_C_PRESET_REGIST_FINISH:

					// The preset control is rebuilt from the currently selected area's info.
					SetPresetControl(_areaInfo[_selectArea]);

					break;
				#endregion	// プリセットコントローラーからプリセット表示処理を外部の操作に対応する
			}

			// Every message, including the custom ones handled above, still goes to the default
			// processing.
			base.WndProc(ref m);

			// タイトルバーのダブルクリック
			if (m.Msg == 163)
			{
				// This check runs after base.WndProc, so the resize handler sees the window size
				// left by the default handling of the title-bar double-click.
				liveMainFormIP_resize();
			}
		}
	}
}
