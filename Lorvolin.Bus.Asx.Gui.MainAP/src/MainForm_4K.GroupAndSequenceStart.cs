/*
 * Switches the main form's monitoring view in three ways: to a saved group picked by
 * _startGroupSeq from the group list, to an area layout stored in maintenance data, or to a
 * sequence that cycles in a full-screen form. SetSequenceList fills the sequence combo box the
 * click handler depends on. Each path stops the control timer, fills the shared _areaInfo entries
 * for areas 0 to 63, and sends them to the image processes as one tagged string while holding
 * m_MutexMessage. A layout refresh follows. Every path raises
 * _cu950ControllerEventManager.DisposeDataMode and shows the wait cursor, and restores both in
 * finally.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : System.Windows.Forms.Form
    {
        /// <summary>
        /// StartGroupで指定されたグループを監視する
        /// </summary>
        private void StartMonitorGroup()
        {
            // The try/finally resets DisposeDataMode and the cursor on every exit, including when
            // an exception is rethrown by the catch below.
            try
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "StartMonitorGroup()");
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // DisposeDataMode stays true for the whole switch and goes back to false only in
                // the finally block.
                _cu950ControllerEventManager.DisposeDataMode = true;

                //定期取得タイマーの停止
                StopControlTimer();

                // A _startGroupSeq of 0 means no group is requested, so only the timer stop above
                // takes effect and the timeline thread is not started.
                if (_startGroupSeq != 0)
                {
                    // Linear search of the list view; every item is cast to GroupListItem, so any
                    // other item type would throw InvalidCastException. The break at the end stops
                    // at the first item with a matching GroupSeq.
                    foreach (System.Windows.Forms.ListViewItem itemx in lvwGroup.Items)
                    {
                        GroupListItem item = (GroupListItem)itemx;
                        if (item.GroupSeq == _startGroupSeq)
                        {
                            // 前回送信分の緊急連報リクエストが返却される前に送信を終了する場合に備え送信を終了する
                            StopImageAreaReportEntry();
                            // Both group IDs go out as the decimal text of GroupSeq, so the
                            // extraction-audio and cropping settings follow the chosen group.
                            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, item.GroupSeq.ToString());
                            allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, item.GroupSeq.ToString());
                            _lastGroupID = item.GroupSeq;

                            // Pages 2 and 3 of the camera control panel are the ones that need the
                            // microphone return handler run with null arguments before the layout
                            // changes.
                            if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                            {
                                //マイクの音声リスニングを終了させる
                                picMicReturn_MouseClick(null, null);
                            }
                            // The area mode comes from the group's screen count and is applied
                            // through ChangeRaiseNumberOfArea before any area data is filled.
                            _areaMode = ScreenCntToAreaMode(item.ScreenCount);
                            ChangeRaiseNumberOfArea(_areaMode);
                            _playState = ImageAreaUC.PlayStateType.Live;

                            int gNo = 0;
                            string message = "";
                            int AreaModeindex = item.ScreenCount;
                            // Only three-area groups have two possible layouts, so the index
                            // passed to GetAreaNo becomes THREE_A_SCREEN or THREE_B_SCREEN
                            // depending on the mode just derived. Other counts go through
                            // unchanged; for example, a four-area group calls GetAreaNo(4).
                            if (item.ScreenCount == 3) //3分割の場合、モードにより変更
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                                {
                                    AreaModeindex = THREE_A_SCREEN;
                                }
                                else 
                                {
                                    AreaModeindex = THREE_B_SCREEN;
                                }
                            }
                            // AreaNo maps a group layout slot gNo to an area number and is read
                            // only on the cropping branch, both for writing and for building the
                            // message.
                            int[] AreaNo = _screenComponent.GetAreaNo(AreaModeindex);
                            bool IsUseCropping = false;
                            // All 64 areas are visited so every entry of _areaInfo is rewritten.
                            // Areas not used by the group are cleared rather than left holding the
                            // previous view's camera.
                            for (int i = 0; i < 64; i++)
                            {
                                IsUseCropping = false;
                                // A return of -1 is handled as "area i has no slot in this group"
                                // and sends the area to the clearing branch. Otherwise gNo indexes
                                // the group's per-slot arrays, such as EquipmentId and CameraId.
                                gNo = fullAreaNoToGroupLayoutNo(item.ScreenCount, i, AreaNo, out IsUseCropping);
                                if (gNo != -1)
                                {
                                    Lorvolin.Bus.Asx.Logic.AsDB.Camera cameraAccessor = new Lorvolin.Bus.Asx.Logic.AsDB.Camera();
                                    CameraModel CamDataModel = null;

                                    // With cropping, slot gNo is written into area AreaNo[gNo]
                                    // instead of area i. The message below reads from that same
                                    // index, so the data sent matches the entry that was filled.
                                    if (IsUseCropping)
                                    {
                                        _areaInfo[AreaNo[gNo]].imageInfo.equipmentID = item.EquipmentId[gNo];
                                        _areaInfo[AreaNo[gNo]].imageInfo.equipmentName = item.EquipmentName[gNo];
                                        _areaInfo[AreaNo[gNo]].imageInfo.equipmentType = item.EquipmentType[gNo];
                                        _areaInfo[AreaNo[gNo]].imageInfo.cameraID = item.CameraId[gNo];
                                        _areaInfo[AreaNo[gNo]].imageInfo.cameraCH = item.CameraCh[gNo];
                                        _areaInfo[AreaNo[gNo]].imageInfo.cameraName = item.CameraName[gNo];
                                        _areaInfo[AreaNo[gNo]].imageInfo.type = COMMAND_TYPE_LIVE;
                                        _areaInfo[AreaNo[gNo]].imageInfo.additionImageInfo.alarmMessage = "";
                                        _areaInfo[AreaNo[gNo]].imageInfo.getTarget = 0;
                                        // An EquipmentId of 0 marks an empty slot: the icon is
                                        // cleared, no equipment or camera lookup is made, and
                                        // getTarget keeps the 0 set just above.
                                        if (item.EquipmentId[gNo] == 0)
                                        {
                                            _areaInfo[AreaNo[gNo]].imageInfo.iconType = "";
                                        }
                                        else
                                        {
                                            _areaInfo[AreaNo[gNo]].imageInfo.iconType = FW.Equipments.EquipmentManager.Instance.GetInfo(item.EquipmentId[gNo], "IconType");
                                            // getTarget is copied from the camera record only when
                                            // GetCameraInfo returns 0; on any other result it
                                            // stays 0.
                                            if (cameraAccessor.GetCameraInfo(_areaInfo[AreaNo[gNo]].imageInfo.cameraID, out CamDataModel) == 0)
                                            {
                                                _areaInfo[AreaNo[gNo]].imageInfo.getTarget = CamDataModel.GetTarget;
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // Without cropping, the slot data is written to area i
                                        // itself, matching the index read by imageInfoToString
                                        // below.
                                        _areaInfo[i].imageInfo.equipmentID = item.EquipmentId[gNo];
                                        _areaInfo[i].imageInfo.equipmentName = item.EquipmentName[gNo];
                                        _areaInfo[i].imageInfo.equipmentType = item.EquipmentType[gNo];
                                        _areaInfo[i].imageInfo.cameraID = item.CameraId[gNo];
                                        _areaInfo[i].imageInfo.cameraCH = item.CameraCh[gNo];
                                        _areaInfo[i].imageInfo.cameraName = item.CameraName[gNo];
                                        _areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;
                                        _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                        _areaInfo[i].imageInfo.getTarget = 0;
                                        if (item.EquipmentId[gNo] == 0)
                                        {
                                            _areaInfo[i].imageInfo.iconType = "";
                                        }
                                        else
                                        {
                                            _areaInfo[i].imageInfo.iconType = FW.Equipments.EquipmentManager.Instance.GetInfo(item.EquipmentId[gNo], "IconType");
                                            if (cameraAccessor.GetCameraInfo(_areaInfo[i].imageInfo.cameraID, out CamDataModel) == 0)
                                            {
                                                _areaInfo[i].imageInfo.getTarget = CamDataModel.GetTarget;
                                            }
                                        }
                                    }
                                    // The accessor is created and disposed once per area that has
                                    // a slot.
                                    cameraAccessor.Dispose();
                                    cameraAccessor = null;
                                }
                                else
                                {
                                    // Size and position are zeroed along with the camera fields,
                                    // so an unused area is sent with no geometry and an empty
                                    // type.
                                    _areaInfo[i].width = 0;
                                    _areaInfo[i].height = 0;
                                    _areaInfo[i].locationX = 0;
                                    _areaInfo[i].locationY = 0;
                                    _areaInfo[i].imageInfo.equipmentID = 0;
                                    _areaInfo[i].imageInfo.equipmentName = "";
                                    _areaInfo[i].imageInfo.equipmentType = 0;
                                    _areaInfo[i].imageInfo.cameraID = 0;
                                    _areaInfo[i].imageInfo.cameraCH = 0;
                                    _areaInfo[i].imageInfo.cameraName = "";
                                    _areaInfo[i].imageInfo.type = "";
                                    _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                    _areaInfo[i].imageInfo.iconType = "";
                                    _areaInfo[i].imageInfo.getTarget = 0;
                                }
                                // The index read for the message must be the same one written
                                // above; otherwise an area's text would describe a different entry
                                // than the one just filled.
                                if (IsUseCropping)
                                {
                                    message += imageInfoToString(AreaNo[gNo], _areaInfo);
                                }
                                else
                                {
                                    message += imageInfoToString(i, _areaInfo);
                                }
                            }
                            // The mode travels as its numeric enum value between opening and
                            // closing tags; for example, a mode whose value is 4 adds
                            // "AreaMode:4:AreaMode".
                            message += "AreaMode:";
                            message += ((int)_areaMode).ToString();
                            message += ":AreaMode";

                            // In one-area mode the selection is forced to area 0 in both the
                            // message and _selectArea.
                            if ((int)_areaMode == (int)ImageAreaUC.AreaModeType.OneMode)
                            {
                                // 1分割モードの場合
                                message += "SelectArea:0:SelectArea";
                                _selectArea = 0;
                            }
                            else
                            {
                                // 1分割モード以外の場合は
                                // 1分割から他分割に移動した場合は、いったん選択画面を通常表示
                                if (_singleAreaMode)
                                {
                                    // Leaving one-area mode clears _singleAreaMode, so the
                                    // selected area is shown normally again in the multi-area
                                    // layout.
                                    _singleAreaMode = false;
                                }

                                // selectAreaNoCheck receives _selectArea by reference and can
                                // change it for the current mode. The message and the label below
                                // both use the value after that check.
                                selectAreaNoCheck(_areaMode, ref _selectArea);

                                message += "SelectArea:" + _selectArea.ToString() + ":SelectArea";
                            }

                            _playState = ImageAreaUC.PlayStateType.Live;

                            // The mutex keeps the stop-all message and the image-info message
                            // together as a pair. ReleaseMutex runs only after both sends return.
                            WaitMutex(m_MutexMessage, -1);
                            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                            allIP_SendMessageString(WMP_IMAGE_INFO_SET, message);

                            ReleaseMutex(m_MutexMessage);
                            
                            // レイアウト調整
                            liveMainFormIP_resize();
                            // Popup messages are sent behind before the refresh and brought back
                            // in front once the areas are redrawn.
                            popupMsgSendToBack();
                            
                            // 画像を再描画
                            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, System.IntPtr.Zero);
                            
                            popupMsgBringToFront();

                            // The label shows the equipment and camera names of the selected area
                            // after any adjustment made by selectAreaNoCheck.
                            lblRecorderAndCamName.Text = GetEquipmentName(_areaInfo[_selectArea].imageInfo.equipmentID)
                                        + " " + this.GetCameraName(_areaInfo[_selectArea].imageInfo.cameraID);
                            // Stops the search after the first group whose GroupSeq matches.
                            break;
                        }
                    }
                    // Runs whenever _startGroupSeq is non-zero, even if no list item matched. The
                    // range starts one day before DisplayDate and ends one second before two days
                    // after it; for a DisplayDate at midnight of day D, that is D-1 00:00:00 to
                    // D+1 23:59:59.
                    StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                }
            }
            catch
            {
                // The exception reaches the caller unchanged, after finally has restored
                // DisposeDataMode and the cursor.
                throw;
            }
            finally
            {
                _cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = System.Windows.Forms.Cursors.Default; //マウスカーソルを元に戻す
            }
        }

        /// <summary>
        /// OperationAreaModeの設定に従って画面分割画面を表示する
        /// </summary>
        private bool StartMonitorCameraHsMode()
        {
            // ret turns true only when at least one area receives a camera that passes every check
            // below. If no area does, the method returns false even though the layout is still
            // sent.
            bool ret = false;
            
            try
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "StartMonitorCameraHsMode()");
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                _cu950ControllerEventManager.DisposeDataMode = true;

                // 定期取得タイマーの停止
                StopControlTimer();

                // 通常映像送信手段を停止する
                StopImageAreaReportEntry();
                // Sending "0" for both group IDs detaches the extraction-audio and cropping
                // settings from any group, and _lastGroupID follows.
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                _lastGroupID = 0;

                if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                {
                    // マイクの音声リスニングを終了させる
                    picMicReturn_MouseClick(null, null);
                }

                // 記録された設定を読み出し
                Dictionary<int, int[]> readHsData = new Dictionary<int, int[]>();
                // The stored text is scanned for "<area,equipment,camera>" triples of decimal
                // digits, and anything between matches is ignored. For example, "<0,3,12><1,3,13>"
                // gives area 0 -> {3,12} and area 1 -> {3,13}. Only the first triple for an area
                // is kept. A number too large for int makes int.Parse throw, and the catch then
                // returns false.
                if (MaintenanceData.Instance.HsOpeAreaInfo != string.Empty)
                {
                    System.Text.RegularExpressions.Regex regex
                        = new System.Text.RegularExpressions.Regex("<(?<area>[0-9]+),(?<equipment>[0-9]+),(?<camera>[0-9]+)>");
                    for (System.Text.RegularExpressions.Match m = regex.Match(MaintenanceData.Instance.HsOpeAreaInfo); m.Success; m = m.NextMatch())
                    {
                        int area = int.Parse(m.Groups["area"].Value);
                        int equipment = int.Parse(m.Groups["equipment"].Value);
                        int camera = int.Parse(m.Groups["camera"].Value);
                        if (readHsData.ContainsKey(area) == false)
                        {
                            int[] value = { equipment, camera };
                            readHsData.Add(area, value);
                        }
                    }
                }
                // 使用可能な面分割数に不正値が記録された場合は映像送信を開始しない
                int screenCnt = AreaModeToScreenCnt((ImageAreaUC.AreaModeType)MaintenanceData.Instance.HsOpeAreaMode);
                // The stored area mode is converted to a screen count and checked against
                // _operationMaxScreenNumber. If it is over the limit, nothing is sent and the
                // method returns false.
                if (screenCnt <= _operationMaxScreenNumber)
                {
                    // The stored integer is cast straight to the enum and used as the new mode.
                    _areaMode = (ImageAreaUC.AreaModeType)MaintenanceData.Instance.HsOpeAreaMode;
                    ChangeRaiseNumberOfArea(_areaMode);
                    _playState = ImageAreaUC.PlayStateType.Live;

                    string message = "";

                    // 複数分割モードまたは単分割モードのいずれの場合も、
                    // (AreaNoは64固定)
                    //   画像情報を設定する
                    // をまず行う。
                    for (int i = 0; i < 64; i++)
                    {
                        // Each of the 64 areas gets its own camera accessor, which is disposed at
                        // the end of the iteration.
                        Lorvolin.Bus.Asx.Logic.AsDB.Camera cameraAccessor = new Lorvolin.Bus.Asx.Logic.AsDB.Camera();
                        CameraModel cameraData = null;

                        // An area is filled only if all five checks pass, in this order: a stored
                        // entry exists, the equipment ID is valid, the camera record is found
                        // (GetCameraInfo returns 0), and the logged-on user's partition enables
                        // the equipment (key 0) and the camera (key 1). The && short-circuits, so
                        // the database lookup runs only after the first two checks pass.
                        if (readHsData.ContainsKey(i) == true
                            && Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.IsValidEquipmentId(readHsData[i][0]) == true
                            && cameraAccessor.GetCameraInfo(readHsData[i][1], out cameraData) == 0
                            && FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, readHsData[i][0])
                            && FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, readHsData[i][1]))
                        {
                            // Names, type, channel and icon are looked up again from the stored
                            // IDs rather than taken from the stored text, which holds only the
                            // IDs.
                            _areaInfo[i].imageInfo.equipmentID = readHsData[i][0];
                            _areaInfo[i].imageInfo.equipmentName = GetEquipmentName(readHsData[i][0]);
                            _areaInfo[i].imageInfo.equipmentType = GetEquipmentType(readHsData[i][0]);
                            _areaInfo[i].imageInfo.cameraID = readHsData[i][1];
                            _areaInfo[i].imageInfo.cameraCH = GetCameraCh(readHsData[i][1]);
                            _areaInfo[i].imageInfo.cameraName = GetCameraName(readHsData[i][1]);
                            _areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;
                            _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                            _areaInfo[i].imageInfo.iconType = FW.Equipments.EquipmentManager.Instance.GetInfo(readHsData[i][0], "IconType");
                            _areaInfo[i].imageInfo.getTarget = cameraData.GetTarget;
                            // Any single valid area is enough to make the method report success.
                            ret = true;
                        }
                        else
                        {
                            // エリアにカメラをセットしていない場合、
                            // エリア情報を0で初期化する。
                            _areaInfo[i].width = 0;
                            // A stored area that fails any check is cleared the same way as an
                            // area with no stored entry.
                            _areaInfo[i].height = 0;
                            _areaInfo[i].locationX = 0;
                            _areaInfo[i].locationY = 0;
                            _areaInfo[i].imageInfo.equipmentID = 0;
                            _areaInfo[i].imageInfo.equipmentName = "";
                            _areaInfo[i].imageInfo.equipmentType = 0;
                            _areaInfo[i].imageInfo.cameraID = 0;
                            _areaInfo[i].imageInfo.cameraCH = 0;
                            _areaInfo[i].imageInfo.cameraName = "";
                            _areaInfo[i].imageInfo.type = "";
                            _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                            _areaInfo[i].imageInfo.iconType = "";
                            _areaInfo[i].imageInfo.getTarget = 0;
                        }
                        if (cameraAccessor != null)
                        {
                            cameraAccessor.Dispose();
                            cameraAccessor = null;
                        }
                    }

                    // In one-area mode, only area slot 00 carries data in the message, and
                    // _singleAreaMode is set.
                    if ((int)_areaMode == (int)ImageAreaUC.AreaModeType.OneMode)
                    {
                        // 1分割モードのとき
                        _singleAreaMode = true;
                        // The stored selected area number is used directly, with no
                        // selectAreaNoCheck. A value past the end of _areaInfo throws, and the
                        // catch returns false.
                        _selectArea = MaintenanceData.Instance.HsOpeSelectAreaNumber;
                        
                        // 指定画面以外は表示させない
                        // 選択エリア番号
                        message += "Area00ST:";
                        // Slot 00 takes its size and position from area 0 but its equipment,
                        // camera, target, type and alarm from the selected area. For example, a
                        // stored selection of 5 shows area 5's camera in area 0's frame.
                        message += _areaInfo[0].width.ToString() + ",";
                        message += _areaInfo[0].height.ToString() + ",";
                        message += _areaInfo[0].locationX.ToString() + ",";
                        message += _areaInfo[0].locationY.ToString() + ",";
                        message += _areaInfo[_selectArea].imageInfo.equipmentID.ToString() + ",";
                        message += _areaInfo[_selectArea].imageInfo.cameraID.ToString() + ",";
                        message += _areaInfo[_selectArea].imageInfo.getTarget.ToString() + ",";
                        message += _areaInfo[_selectArea].imageInfo.type + ",";
                        message += _areaInfo[_selectArea].imageInfo.additionImageInfo.alarmMessage;
                        message += ":Area00ED";

                        // 残りの画面情報を、AreaNo=0の情報に置き換えて送信(それ以外は非表示)
                        for (int j = 1; j < 64; j++)
                        {
                            // The other 63 slots go out with two-digit numbers ("d2" turns 7 into
                            // "07") and nine empty fields. Seven zeros plus an empty type and
                            // alarm match the nine fields written for Area00, for example
                            // "Area07ST:0,0,0,0,0,0,0,,:Area07ED".
                            message += "Area" + j.ToString("d2") + "ST:";
                            message += "0,0,0,0,0,0,0,,";
                            message += ":Area" + j.ToString("d2") + "ED";
                        }
                        message += "AreaMode:";
                        message += ((int)_areaMode).ToString();
                        message += ":AreaMode";

                        // The message always selects slot 0, while _selectArea keeps the stored
                        // number that slot 0 is showing.
                        message += "SelectArea:0:SelectArea";
                    }
                    else
                    {
                        // 1分割モード以外の場合は
                        _singleAreaMode = false;

                        // In multi-area mode the stored selection is first checked by
                        // selectAreaNoCheck and may be changed for the mode before it is sent.
                        _selectArea = MaintenanceData.Instance.HsOpeSelectAreaNumber;
                        selectAreaNoCheck(_areaMode, ref _selectArea);
                        // All 64 areas are serialised in order, including the cleared ones.
                        for (int i = 0; i < 64; i++)
                        {
                            message += imageInfoToString(i, _areaInfo);
                        }

                        message += "AreaMode:";
                        message += ((int)_areaMode).ToString();
                        message += ":AreaMode";

                        message += "SelectArea:";
                        message += _selectArea.ToString();
                        message += ":SelectArea";
                    }

                    // As in the group path, stop-all and the new image info are sent as a pair
                    // while holding m_MutexMessage.
                    WaitMutex(m_MutexMessage, -1);
                    allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                    allIP_SendMessageString(WMP_IMAGE_INFO_SET, message);
                    ReleaseMutex(m_MutexMessage);

                    // レイアウト調整
                    liveMainFormIP_resize();
                    popupMsgSendToBack();
                    // 画像を再描画
                    allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, System.IntPtr.Zero);
                    popupMsgBringToFront();

                    // Runs only after the layout has been sent and redrawn, so the click handling
                    // sees the new _selectArea and area data.
                    imageArea_AreaClick();
                    
                    // Uses the same timeline range as the group path: one day before DisplayDate
                    // through one second before two days after it.
                    StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                }

                // Returned from inside try, so finally still resets DisposeDataMode and the
                // cursor.
                return ret;
            }
            catch
            {
                // Unlike the group path, any exception is swallowed and reported as false. Any
                // area data already written before the failure stays in _areaInfo.
                return false;
            }
            finally
            {
                _cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = System.Windows.Forms.Cursors.Default; //マウスカーソルを元に戻す
            }
        }

        /// <summary>
        /// シーケンス一覧
        /// </summary>
        private void SetSequenceList()
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "SetSequenceList()");
            // Only the combo box is cleared here; _sequenceListModel is appended to below together
            // with each combo entry, because the click handler indexes it by the combo's
            // SelectedIndex.
            cboSequenceSelection.Items.Clear();

            FW.Common.CommandInfo commandInfoSeqList;
            // The sequence accessor is obtained through the permission controller. A null result
            // or a non-Successful status leaves the combo empty, and the start controls are then
            // disabled below.
            FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_SEQUENCELIST, null, out commandInfoSeqList);
            if (commandInfoSeqList != null && commandInfoSeqList.CommandStatus == FW.Common.CommandStatus.Successful)
            {
                Lorvolin.Bus.Asx.Logic.AsDB.SequenceList sl = (Lorvolin.Bus.Asx.Logic.AsDB.SequenceList)commandInfoSeqList.Command;
                System.Collections.ObjectModel.Collection<SequenceListModel> cceSequence = new System.Collections.ObjectModel.Collection<SequenceListModel>();
                // A return of 0 from GetSequenceList is the only case in which the sequences are
                // read.
                if (sl.GetSequenceList(out cceSequence) == 0)
                {
                    foreach (SequenceListModel cmSeq in cceSequence)
                    {
                        bool EnableSequenceCamera = false; // シーケンスに登録しているカメラのパーテージョンが有効かどうか
                        bool AreaValidBefore = false;      // 表示可能な分割数のグループが存在するか
                        SequenceListModel NewcmSeq = new SequenceListModel(); // シーケンスの行

                        // NewcmSeq now refers to cmSeq itself, so the filtered group collection
                        // assigned below replaces SeqCameraGroupData on the object returned by
                        // GetSequenceList, and that same object is stored.
                        NewcmSeq = cmSeq;

                        System.Collections.ObjectModel.Collection<CameraGroupModel> cgmCol = new System.Collections.ObjectModel.Collection<CameraGroupModel>(); // シーケンスのカメラグループのコレクション

                        foreach (CameraGroupModel cm in cmSeq.SeqCameraGroupData)
                        {
                            // Both three-area layout constants count as 3 for the size test; any
                            // other count is used as stored.
                            int ScreenCount = cm.ScreenCount;
                            if (ScreenCount == THREE_A_SCREEN ||
                                ScreenCount == THREE_B_SCREEN)
                            {
                                ScreenCount = 3;
                            }

                            // Groups of up to 16 areas always pass. Larger groups pass only when
                            // the Web_Viewer option is licensed and the IsOverSixteenSequnece
                            // constant is 1; for example, a 25-area group without both is left out
                            // of the sequence.
                            if ((ScreenCount <= 16) ||
                                (FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.Web_Viewer) &&
                                  FW.Common.ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece") == 1))
                            {
                                // The copy keeps the original ScreenCount, so a three-area layout
                                // constant is preserved rather than the normalised 3.
                                CameraGroupModel NewCm = new CameraGroupModel();
                                System.Collections.ObjectModel.Collection<CameraGroupDataModel> NewcgmCol = new System.Collections.ObjectModel.Collection<CameraGroupDataModel>(); // シーケンスのカメラグループのコレクション

                                NewCm.GroupName = cm.GroupName;
                                NewCm.ScreenCount = cm.ScreenCount;
                                NewCm.GroupSeq = cm.GroupSeq;
                                //カメラのパーテージョンが有効の場合
                                foreach (Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraGroupDataModel cgm in cm.CameraGroupData)
                                {
                                    // One entry is added for every source camera whether or not it
                                    // passes the checks, so the copy keeps the source order and
                                    // count. Rejected cameras remain default-constructed entries.
                                    CameraGroupDataModel Cgm = new CameraGroupDataModel();

                                    // The limit is checked against the number of camera entries in
                                    // the group, not against ScreenCount.
                                    if (cm.CameraGroupData.Count <= _operationMaxScreenNumber)
                                    {
                                        // Both the equipment (key 0) and the camera (key 1) must
                                        // be enabled in the logged-on user's partition.
                                        if (FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras
                                           .Contains(0, cgm.EquipmentId) &&
                                           FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras
                                           .Contains(1, cgm.CameraId))
                                        {
                                            EquipmentModel cem = getEquipmentModelInfo(cgm.EquipmentId);

                                            bool VIoptionenable = true;
                                            // Equipment whose CatalogName is "VI" is accepted only
                                            // when the Cu950Video option is licensed; otherwise
                                            // its entry stays default.
                                            if (cem.CatalogName == "VI")
                                            {
                                                if (!FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.Cu950Video))
                                                {
                                                    VIoptionenable = false;
                                                }
                                            }
                                            if (VIoptionenable)
                                            {

                                                Cgm.CameraId = cgm.CameraId;
                                                Cgm.EquipmentId = cgm.EquipmentId;
                                                Cgm.ChannelId = cgm.ChannelId;
                                                Cgm.AreaNo = cgm.AreaNo;
                                                Cgm.CameraName = cgm.CameraName;
                                                // One camera that passes every check is enough to
                                                // keep the whole sequence.
                                                EnableSequenceCamera = true;
                                            }
                                        }
                                        // Set for any group within the area limit, whether or not
                                        // its cameras passed the permission checks.
                                        AreaValidBefore = true;
                                    }
                                    //シーケンスの表示されている画面に登録しているカメラの分だけ設定
                                    NewcgmCol.Add(Cgm);
                                }
                                NewCm.CameraGroupData = NewcgmCol;
                                cgmCol.Add(NewCm);
                            }
                        }
                        //シーケンスに登録しているカメラのパーテージョンが有効である場合は、
                        if (EnableSequenceCamera)
                        {
                            // A sequence is listed only when it has at least one accepted camera
                            // and at least one group within the limit. Sequences that fail are
                            // kept out of both the combo and _sequenceListModel.
                            if (AreaValidBefore)
                            {
                                NewcmSeq.SeqCameraGroupData = cgmCol;
                                _sequenceListModel.Add(NewcmSeq);

                                // The combo shows SequenceName, and its position matches the model
                                // just appended.
                                cboSequenceSelection.Items.Add(cmSeq.SequenceName);
                            }
                        }
                    }
                }
            }
            // With no sequences, both start controls are disabled, and the click handler then
            // returns at its Enabled check.
            if (cboSequenceSelection.Items.Count == 0)
            {
                // シーケンスが1件も無い場合は使用不可にする
                lblSequenceStart.Enabled = false;
                picSequenceStart.Enabled = false;
                return;
            }
            //１件目を表示
            cboSequenceSelection.Text = cboSequenceSelection.Items[0].ToString();
        }

        /// <summary>
        /// シーケンス表示
        /// </summary>
        /// <param name="sender">左クリックされたオブジェクト。</param>
        /// <param name="e">左クリックされたオブジェクトに関するイベント情報。</param>
        public void picSequenceStart_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A null event argument lets code start a sequence directly; from the mouse, only the
            // left button acts.
            if (e == null || e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "picSequenceStart_MouseClick()");
                // Also stops direct calls while SetSequenceList has left the button disabled.
                if (picSequenceStart.Enabled == false)
                {
                    return;
                }
                try
                {
                    //リンククリック制御
                    if (_flgFullScreenForm)
                    {
                        return;
                    }
                    _flgFullScreenForm = true;
                    OperationLogWriterLap("OPE_LOG_SEQ_CLICK_START", false, false, false);
                    SetDisplaySdPlayMode(Logic.Equipments.SdSearchStatus.Live);
                    // With full-screen mode already checked, the method returns after logging and
                    // setting live mode, before any stream or layout is changed.
                    if (mnuFullScreen.Checked == true)
                    {
                        return;
                    }
                    //マウスカーソルをサンドグラス化
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    _cu950ControllerEventManager.DisposeDataMode = true;

                    //定期取得タイマーの停止
                    StopControlTimer();

                    // 魚眼情報をレジストリへ保存
                    ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_WRITE);

                    // 通常映像送信手段を停止する
                    StopImageAreaReportEntry();
                    // The fisheye crop info was just written to the registry so that the
                    // full-screen form can read it back before it is shown. The group IDs are
                    // cleared as in the stored-layout path.
                    allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                    allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                    _lastGroupID = 0;

                    if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                    {
                        //マイクの音声リスニングを終了させる
                        picMicReturn_MouseClick(null, null);
                    }

                    // シーケンス開始時は音声同梱処理は解除する
                    allIP_SendMessageString(WMP_MAIN_P_REGIST_EXTARACTION_AUDIO, "");

                    int wait = 0;
                    // The interval index becomes seconds: index 0 gives 3, and indexes 1 to 12
                    // give 5 times the index, so index 7 gives 35 seconds.
                    switch (cboSequenceInterval.SelectedIndex)
                    {
                            //  "3秒"
                        case 0:
                            wait = 3;
                            break;
                        //  "5秒",
                        case 1:
                            wait = 5;
                            break;
                        //  "10秒",
                        case 2:
                            wait = 10;
                            break;
                        //  "15秒",
                        case 3:
                            wait = 15;
                            break;
                        case 4:
                            wait = 20;
                            break;
                        //  "25秒",
                        case 5:
                            wait = 25;
                            break;
                        //  "30秒",
                        case 6:
                            wait = 30;
                            break;
                        case 7:
                            wait = 35;
                            break;
                        case 8:
                            wait = 40;
                            break;
                        case 9:
                            wait = 45;
                            break;
                        //  "50秒",
                        case 10:
                            wait = 50;
                            break;
                        case 11:
                            wait = 55;
                            break;
                        //  "60秒"
                        case 12:
                            wait = 60;
                            break;
                    }
                    // Equipment type 1 in SD playback is stopped through an edge recording control
                    // message of "area,0,0"; for example, with area 2 selected the message is
                    // "2,0,0". The view is then switched to Live.
                    if (_areaInfo[_selectArea].imageInfo.equipmentType == 1 && _playState == ImageAreaUC.PlayStateType.PlaySD)
                    {
                        string OneClickMessage = "";
                        OneClickMessage += _selectArea.ToString() + ",";
                        OneClickMessage += "0,";
                        OneClickMessage += "0";
                        allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, OneClickMessage);
                        _playState = ImageAreaUC.PlayStateType.Live;
                        SetDisplaySdPlayMode(Logic.Equipments.SdSearchStatus.Live);
                    }
                    // Any other playback state still not Live is stopped and refreshed through
                    // StopPlay and GetStatus. All areas are then stopped, and event rewind and
                    // frame stop are reset.
                    if (_playState != ImageAreaUC.PlayStateType.Live)
                    {
                        StopPlay();
                        GetStatus();
                    }

                    // 2分割以上の場合は1画面、1分割の場合は選択画面のみに配信する
                    //1分割の場合でも表示中のカメラが一つ以上あれば、表示の更新処理により配信しなおされるため、ここでは停止しない。
                    allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);

                    // 事象巻戻し再生を停止
                    ExpirationStop();

                    // 前のコマを停止
                    ResetFrameStop();

                    // フル画面オブジェクト
                    FullScreenForm_4K m = null;
                    // The full-screen form is created on the first start and stored in
                    // _fullScreenForm. Later starts reuse it, and m refers to whichever form is in
                    // use.
                    if (_fullScreenForm == null)
                    {
                        // The interval index maps to seconds and is multiplied by 1000, so the
                        // full-screen form gets the cycle period in milliseconds; an index outside
                        // 0 to 12 leaves wait at 0.
                        m = new FullScreenForm_4K(true, _sequenceListModel[cboSequenceSelection.SelectedIndex], wait * 1000,
                                                                   _cu950ControllerEventManager, _dispLicenceRegistMessageTime
                                                                   , this.Text
                                                                   , m_IP
                                                                   , new FullScreenForm_4K.StopReportEntry(StopImageAreaReportEntry)
                                                                   , new FullScreenForm_4K.AutoFSMonitorShow(AutoFSMonitorShow)
                                                                   , new FullScreenForm_4K.ChangeEnhancementEnableDelegate(ChangeEnhancementEnable)
                                                                   , new FullScreenForm_4K.SetEnhancementExclusionAreaDelegate(SetEnhancementExclusionAreaForResolutionChange)
                                                                   , new FullScreenForm_4K.SetVisibilityEnhancementDelegate(SetVisibilityEnhancementForResolutionChange)
                                                                   , new FullScreenForm_4K.ClearVisibilityEnhancementForNWErrorDelegate(ClearVisibilityEnhancementForNWError)
                                                                   , new FullScreenForm_4K.ExDeviceLinkageDelegate(ExDeviceLinkage)
                                                                   , _evModeValid
                                                                   , new FullScreenForm_4K.ExDeviceBuzzerDelegate(ExDeviceBuzzer)
                                                                   , _lastGroupID
                                                                   , new FullScreenForm_4K.FaceAlarmDeleteDelegate(FaceAlarmDelete)
                                                                   );
                        _fullScreenForm = m;
                        // Attached only when the form is created, so the reused form keeps exactly
                        // this one handler.
                        m.MessageBoxOutDisplay += new MessageBoxOutDisplay(MessageBoxOutDisplay);
                    }
                    else
                    {
                        // 情報バーを最大化のとき最新に更新する（仕様変更 20120301）
                        _fullScreenForm.InformationBar = _imageInformation;
                        // A full-screen form already created is reused through Restart rather than
                        // rebuilt, so the handlers wired only at creation (MessageBoxOutDisplay)
                        // stay attached once, and the handlers added below are removed before being
                        // added again on every start, so each stays attached once.
                        _fullScreenForm.Restart(true, _sequenceListModel[cboSequenceSelection.SelectedIndex], wait * 1000,
                                                                   _cu950ControllerEventManager, _dispLicenceRegistMessageTime, new FullScreenForm_4K.StopReportEntry(StopImageAreaReportEntry),
                                                                   _evModeValid, _lastGroupID);
                        // From here on, the code treats a new form and a reused one the same way.
                        m = _fullScreenForm;
                    }

                    // シーケンス画面開始時はEV機能は未選択にする
                    if (FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.FullScreen))
                    {
                        // EV機能未選択に変更
                        InitializeStatus(false);
                        // 拡張機能の変更
                        ChangeEnhancementEnable(true, _areaMode);
                    }
                    
                    //フル画面ボタンの状態を変更通知する
                    ShowFullScreenPopupMessage(m);

                    // アラーム表示通知イベント
                    m.AlarmImageFormDisplayCount -= new AlarmImageFormDisplayCount(AlarmImageFormDisplayCount);
                    // The alarm count, alarm count add, alarm close and closing events all follow
                    // the same remove-then-add pairing.
                    m.AlarmImageFormDisplayCount += new AlarmImageFormDisplayCount(AlarmImageFormDisplayCount);
                    // アラーム表示通知イベント
                    m.AlarmImageFormDisplayCountAdd -= new AlarmImageFormDisplayCountAdd(AlarmImageFormDisplayCountAdd);
                    m.AlarmImageFormDisplayCountAdd += new AlarmImageFormDisplayCountAdd(AlarmImageFormDisplayCountAdd);
                    //アラームがクロースしたときのイベント
                    m.AlarmImageFormClosed -= new System.Windows.Forms.FormClosedEventHandler(_alarmImageForm_FormClosed);
                    m.AlarmImageFormClosed += new System.Windows.Forms.FormClosedEventHandler(_alarmImageForm_FormClosed);

                    // 情報バーを最大化のときに設定する（仕様変更 20120301）
                    m.InformationBar = _imageInformation;

                    // シーケンス画面を閉じるときイベント
                    m.FormClosedBefore -= new EventHandler(FullScreenFormClosedHandler);
                    m.FormClosedBefore += new EventHandler(FullScreenFormClosedHandler);

                    //フル画面を呼び出し元の子にする
                    this.AddOwnedForm(m);

                    // フル画面の画面コントロール設定を、現在操作パネルと同じにする
                    if (mnuOneDisplayMode.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        // The full-screen form's camera set mode follows the one-display menu of
                        // the main form's operation panel.
                        m.CameraSetMode = FullScreenForm_4K.CameraSetModeType.OneArea;
                    }
                    else
                    {
                        m.CameraSetMode = FullScreenForm_4K.CameraSetModeType.SelectArea;
                    }

                    // 初期画面選択 = 0
                    _selectArea = 0;
                    // The main form and the full-screen form both start at area 0, and the form
                    // receives _areaInfo as its area data.
                    m.SelectAreaNo = 0;
                    m.AreaImageData = _areaInfo;
                    //フル画面の位置情報を渡す
                    WINDOWPLACEMENT wp = new WINDOWPLACEMENT();
                    // Win32 requires WINDOWPLACEMENT.Length to be set to the structure size before
                    // GetWindowPlacement is called.
                    wp.Length = System.Runtime.InteropServices.Marshal.SizeOf(wp);

                    // 取得した魚眼情報をフルスクリーンに渡す
                    m.ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_READ);

                    // 取得した音声表示モードをフルスクリーンに渡す
                    m.SetExtractionAudioIconMode(_exAudioIconAlwaysDispleayMode);

                    // The form is shown in Normal state so that MoveWindow below can give it the
                    // size of a whole working area.
                    m.Show();
                    m.WindowState = System.Windows.Forms.FormWindowState.Normal;

                    //メニューを見えなくするため予めSetWindowPlacementで移動しておく
                    GetWindowPlacement(Handle, ref wp);
                    int i;
                    bool ChangeLocation = false;
                    System.Drawing.Rectangle tempScreen;
                    System.Windows.Forms.Screen[] sc = System.Windows.Forms.Screen.AllScreens;
                    // Uses the first screen whose working area contains the top-left corner of the
                    // main form's normal position. The comparisons include the edges, so with
                    // screens at 0-1920 and 1920-3840, a corner at x=1920 picks the lower-indexed
                    // screen.
                    for (i = 0; i <= (sc.GetUpperBound(0)); i++)
                    {
                        tempScreen = sc[i].WorkingArea;
                        // Checks only the corner point, not the whole window rectangle.
                        if ((tempScreen.Left <= wp.rcNormalPosition.left) &&
                            (wp.rcNormalPosition.left <= tempScreen.Right) &&
                            (tempScreen.Top <= wp.rcNormalPosition.top) &&
                            (wp.rcNormalPosition.top <= tempScreen.Bottom))
                        {
                            MoveWindow(m.Handle, tempScreen.Left, tempScreen.Top,
                                                        tempScreen.Width, tempScreen.Height, true);
                            ChangeLocation = true;
                        }
                        if (ChangeLocation == true)
                        {
                            break;
                        }
                    }
                    // If no screen contains the corner, the form fills the first screen's working
                    // area, and the main form is moved to the full-screen form's location.
                    if (ChangeLocation == false)
                    {
                        tempScreen = sc[0].WorkingArea;
                        MoveWindow(m.Handle, tempScreen.Left, tempScreen.Top,
                                                    tempScreen.Width, tempScreen.Height, true);
                        Location = m.Location;
                    }
                    // The controller event manager is given the sequence form.
                    _cu950ControllerEventManager.SetSequenceObject = m;

                    // Only a main form in Normal state has its location saved in _mainFormLocation
                    // before being moved under the full-screen form.
                    if (WindowState == System.Windows.Forms.FormWindowState.Normal)
                    {
                        _mainFormLocation = this.Location;
                        Location = m.Location;
                    }

                    // With the FullScreen option, EV is cleared and enhancement enabled before the
                    // form is shown. The previous EV setting is sent and enhancement disabled only
                    // after the form is in place.
                    if (FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.FullScreen))
                    {
                        // EV機能前回設定値で設定
                        SendPrevVisibilityEnhancementSetting();

                        // Image sending is stopped only when _ieForm exists.
                        if (_ieForm != null)
                        {
                            // EV機能全無効になったので、Ｉトーンの送信を停止にする
                            StopSendImage();
                        }

                        // EV機能全無効のメニューにする
                        // 拡張機能の変更
                        ChangeEnhancementEnable(false, _areaMode);
                    }

                    //this.MainForm画面を無効にする
                    this.Enabled = false;
                }
                catch
                {
                    // The exception goes to the caller after finally resets DisposeDataMode and
                    // the cursor. The main form stays enabled, because disabling it is the last
                    // step of the try block.
                    throw;
                }
                finally
                {
                    _cu950ControllerEventManager.DisposeDataMode = false;
                    //マウスカーソルを元に戻す
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

    }
}
