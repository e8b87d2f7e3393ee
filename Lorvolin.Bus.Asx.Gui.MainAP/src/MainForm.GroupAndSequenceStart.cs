/*
 * Starts live monitoring in the main form in three ways: from a camera group picked in the group
 * list, from a layout and camera set stored in maintenance data (the Hs mode), or as a camera
 * sequence shown in a full-screen form. The group path and the Hs path fill the shared _areaInfo
 * array one slot at a time over MAX_AREA slots. Each then turns the array into one message string
 * that also carries the area mode and the selected area. While holding m_MutexMessage, it stops
 * all areas and sends that string to every image process, then resizes, refreshes and starts the
 * timeline data thread. SetSequenceList appends each accepted sequence to _sequenceListModel and
 * its name to cboSequenceSelection at the same step, and picSequenceStart_MouseClick later reads
 * the model by the combo box's selected index. All three start methods set
 * _cu950ControllerEventManager.DisposeDataMode to true and show a wait cursor, then restore both
 * in a finally block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

//添付ファイル機能からの遷移、アクションバインダーからの遷移


using Lorvolin.Bus.Asx.Logic.Equipments;
//Add 20140424 FivefoldLayoutChange Start
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

//Add 20140424 FivefoldLayoutChange End

//Add 20150121 FirstLoginFlag Filter Start
//Add 20150121 FirstLoginFlag Filter End

// ex_NW_Camera
// ex_NW_Camera End
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// MainForm の概要の説明です。
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region<グループ選択開始処理>
		/// <summary>
		/// Finds the lvwGroup item whose GroupSeq equals _startGroupSeq, lays its cameras out into
		/// _areaInfo and pushes the result to the image processes. If _startGroupSeq is 0, only the
		/// cursor and DisposeDataMode change and are restored. If no item matches, nothing is sent,
		/// but the timeline thread is still started.
		/// </summary>
		private void StartMonitorGroup()
        {
            try
            {
                APLog.Print(kModuleName, APLog.LogLevel.MethodTrace, "StartMonitorGroup()");

                // The wait cursor and DisposeDataMode are both reset in the finally block, so they
                // stay in effect for the whole layout change even when an exception leaves the
                // method.
                this.Cursor = Cursors.WaitCursor;

                                //受信遅延状態をクリ
                _cu950ControllerEventManager.DisposeDataMode = true;

                //コントロールボタン、タイマー停止
                StopControlTimer();

                // A _startGroupSeq of 0 means there is no group to start, so the layout step and
                // the timeline refresh are both skipped.
                if (_startGroupSeq != 0)
                {

                    // Every item is cast to GroupListItem, so an item of any other type would
                    // throw here. The loop ends at the first match, so a later item with the same
                    // GroupSeq is ignored.
                    foreach (ListViewItem li in lvwGroup.Items)
                    {
                        GroupListItem gli = (GroupListItem)li;
                        if (gli.GroupSeq == _startGroupSeq)
                        {

                            // Area report entry is stopped before the layout changes. The group id
                            // is then sent for extraction audio and cropping. The Hs and sequence
                            // paths send "0" in the same two messages instead.
                            StopImageAreaReportEntry();//Add 20140820 IiASM

                            //禁止対象言語
                            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, gli.GroupSeq.ToString());//Add 2015/03/13 IIASM #16383
                            allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, gli.GroupSeq.ToString());//Add 20160313 SmartMasking

                            // Records the active group. The sequence path sets _lastGroupID back
                            // to 0 before passing it to FullScreenForm.
                            _lastGroupID = gli.GroupSeq;//Add 20160218 IPMIX

                            if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                            {
                                // The mic-return click handler is called with a null sender and
                                // null event args, so it must cope with both being null.
                                picMicReturn_MouseClick(null, null);
                            }

                            int cnt = gli.ScreenCount;

                            //Add 20140424 FivefoldLayoutChange Start
                            _areaMode = ScreenCntToAreaMode(gli.ScreenCount);
                            //Add 20140424 FivefoldLayoutChange End

                            ChangeRaiseNumberOfArea(_areaMode);
                            _playState = ImageAreaUC.PlayStateType.Live;

                            int connectNo = 0;//接続番号
                            string sndMsg = "";

                            int[] useAreaNo;
                            // A three-screen group has two possible layouts. _areaMode, derived
                            // from ScreenCount by ScreenCntToAreaMode, chooses whether the
                            // THREE_A_SCREEN or the THREE_B_SCREEN area table is used. Any other
                            // count is passed to GetAreaNo as it is. useAreaNo maps group layout
                            // positions to full area numbers.
                            if (gli.ScreenCount == 3)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                                {
                                    useAreaNo = _screenComponent.GetAreaNo(THREE_A_SCREEN);
                                }
                                else
                                {
                                    useAreaNo = _screenComponent.GetAreaNo(THREE_B_SCREEN);
                                }
                             }
                             else
                             {
                                 useAreaNo = _screenComponent.GetAreaNo(gli.ScreenCount);
                             }

                            // For each of the MAX_AREA slots, fullAreaNoToGroupLayoutNo gives the
                            // group layout index connectNo, or -1, in which case the slot is
                            // cleared. dispFlag decides whether the camera data goes into area
                            // useAreaNo[connectNo] or into the slot groupAreaNo itself.
                            for (int groupAreaNo = 0; groupAreaNo < MAX_AREA; groupAreaNo++)
                            {
                                bool dispFlag = false;

                                connectNo = fullAreaNoToGroupLayoutNo(gli.ScreenCount, groupAreaNo, useAreaNo, out dispFlag);

                                if (connectNo != -1)
                                {
                                    // A new Camera database accessor is created for each slot that
                                    // is in use and is disposed at the end of that slot's block.
                                    Camera asCamera = new Camera();	//AsDBアクセスクラス
                                    CameraModel cameraModel = null;	//カメラ情報モデルクラス

                                    if (dispFlag)
                                    {
                                        // With dispFlag set, the group's camera at position
                                        // connectNo is written to the mapped area
                                        // useAreaNo[connectNo], which can differ from the loop's
                                        // slot number.
                                        _areaInfo[useAreaNo[connectNo]].imageInfo.equipmentID = gli.EquipmentId[connectNo];
                                        _areaInfo[useAreaNo[connectNo]].imageInfo.equipmentName = gli.EquipmentName[connectNo];
                                        _areaInfo[useAreaNo[connectNo]].imageInfo.equipmentType = gli.EquipmentType[connectNo];
                                        _areaInfo[useAreaNo[connectNo]].imageInfo.cameraID = gli.CameraId[connectNo];
                                        _areaInfo[useAreaNo[connectNo]].imageInfo.cameraCH = gli.CameraCh[connectNo];
                                        _areaInfo[useAreaNo[connectNo]].imageInfo.cameraName = gli.CameraName[connectNo];
                                        // The type is set to live, and the alarm message and
                                        // getTarget are reset, so values from the previous layout
                                        // don't carry into this area.
                                        _areaInfo[useAreaNo[connectNo]].imageInfo.type = COMMAND_TYPE_LIVE;
                                        _areaInfo[useAreaNo[connectNo]].imageInfo.additionImageInfo.alarmMessage = "";
                                        _areaInfo[useAreaNo[connectNo]].imageInfo.getTarget = 0;

                                        // An EquipmentId of 0 gets an empty icon type and no
                                        // database lookup, so getTarget stays 0.
                                        if (gli.EquipmentId[connectNo] == 0)
                                        {
                                            _areaInfo[useAreaNo[connectNo]].imageInfo.iconType = "";
                                        }
                                        else
                                        {
                                            _areaInfo[useAreaNo[connectNo]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(gli.EquipmentId[connectNo], "IconType");

                                            // getTarget is taken from the camera record only when
                                            // GetCameraInfo returns Success; on any other return
                                            // code it keeps the 0 set above.
                                            if (asCamera.GetCameraInfo(_areaInfo[useAreaNo[connectNo]].imageInfo.cameraID, out cameraModel) == (int)DBConstant.DBReturnCode.Success)
                                            {
                                                _areaInfo[useAreaNo[connectNo]].imageInfo.getTarget = cameraModel.GetTarget;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Same field set as the dispFlag branch, but written to
                                        // the loop's own slot, groupAreaNo.
                                        _areaInfo[groupAreaNo].imageInfo.equipmentID = gli.EquipmentId[connectNo];
                                        _areaInfo[groupAreaNo].imageInfo.equipmentName = gli.EquipmentName[connectNo];
                                        _areaInfo[groupAreaNo].imageInfo.equipmentType = gli.EquipmentType[connectNo];
                                        _areaInfo[groupAreaNo].imageInfo.cameraID = gli.CameraId[connectNo];
                                        _areaInfo[groupAreaNo].imageInfo.cameraCH = gli.CameraCh[connectNo];
                                        _areaInfo[groupAreaNo].imageInfo.cameraName = gli.CameraName[connectNo];
                                        _areaInfo[groupAreaNo].imageInfo.type = COMMAND_TYPE_LIVE;
                                        _areaInfo[groupAreaNo].imageInfo.additionImageInfo.alarmMessage = "";
                                        _areaInfo[groupAreaNo].imageInfo.getTarget = 0;

                                        if (gli.EquipmentId[connectNo] == 0)
                                        {
                                            _areaInfo[groupAreaNo].imageInfo.iconType = "";
                                        }
                                        else
                                        {
                                            _areaInfo[groupAreaNo].imageInfo.iconType = EquipmentManager.Instance.GetInfo(gli.EquipmentId[connectNo], "IconType");

                                            if (asCamera.GetCameraInfo(_areaInfo[groupAreaNo].imageInfo.cameraID, out cameraModel) == (int)DBConstant.DBReturnCode.Success)
                                            {
                                                _areaInfo[groupAreaNo].imageInfo.getTarget = cameraModel.GetTarget;
                                            }
                                        }
                                    }

                                    // The accessor is released before the next slot creates its
                                    // own.
                                    asCamera.Dispose();
                                    asCamera = null;

                                }
                                else
                                {
                                    // A slot the group doesn't use has its geometry and image info
                                    // set to zero or empty, so imageInfoToString emits an empty
                                    // entry for it.
                                    _areaInfo[groupAreaNo].width = 0;
                                    _areaInfo[groupAreaNo].height = 0;
                                    _areaInfo[groupAreaNo].locationX = 0;
                                    _areaInfo[groupAreaNo].locationY = 0;
                                    _areaInfo[groupAreaNo].imageInfo.equipmentID = 0;
                                    _areaInfo[groupAreaNo].imageInfo.equipmentName = "";
                                    _areaInfo[groupAreaNo].imageInfo.equipmentType = 0;
                                    _areaInfo[groupAreaNo].imageInfo.cameraID = 0;
                                    _areaInfo[groupAreaNo].imageInfo.cameraCH = 0;
                                    _areaInfo[groupAreaNo].imageInfo.cameraName = "";
                                    _areaInfo[groupAreaNo].imageInfo.type = "";
                                    _areaInfo[groupAreaNo].imageInfo.additionImageInfo.alarmMessage = "";
                                    _areaInfo[groupAreaNo].imageInfo.iconType = "";
                                    _areaInfo[groupAreaNo].imageInfo.getTarget = 0;

                                }

                                // The entry is serialised from the same index that was just
                                // filled, so sndMsg gains exactly one entry per pass, MAX_AREA
                                // entries in all, in loop order.
                                if (!dispFlag)
                                {
                                    sndMsg += imageInfoToString(groupAreaNo, _areaInfo);
                                }
                                else
                                {
                                    sndMsg += imageInfoToString(useAreaNo[connectNo], _areaInfo);
                                }
                            }

                            //レイアウト
                            sndMsg += "AreaMode:";
                            // The mode is sent as its integer value between markers; a mode whose
                            // value is 5 would give "AreaMode:5:AreaMode".
                            sndMsg += ((int)_areaMode).ToString();
                            sndMsg += ":AreaMode";

                            //select area no.
                            if ((int)_areaMode == (int)ImageAreaUC.AreaModeType.OneAMode)
                            {
                                // In one-area mode the selected area is always 0, both in the
                                // message and in _selectArea.
                                sndMsg += "SelectArea:0:SelectArea";

                                _selectArea = 0;
                            }
                            else
                            {
                                _singleAreaMode = false;

                                // selectAreaNoCheck takes _selectArea by ref and may change it for
                                // the new mode. The value after the call is the one sent and the
                                // one used for the label below.
                                selectAreaNoCheck(_areaMode, ref _selectArea);

                                sndMsg += "SelectArea:";
                                sndMsg += _selectArea.ToString();
                                sndMsg += ":SelectArea";
                            }

                            _playState = ImageAreaUC.PlayStateType.Live;

                            //each screen update
                            WaitMutex(m_MutexMessage, Timeout.Infinite);

                            // Stop-all and image-info-set are sent while m_MutexMessage is held,
                            // waiting with no timeout. Other code waiting on the same mutex cannot
                            // send between the two. Stopping first ends the old area streams
                            // before the new layout arrives.
                            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                            allIP_SendMessageString(WMP_IMAGE_INFO_SET, sndMsg);

                            // The resize and refresh that follow are sent outside the lock.
                            ReleaseMutex(m_MutexMessage);

                            liveMainFormIP_resize();

                            // ImageWindow BringToFront
                            popupMsgSendToBack();
                            // The area refresh, sent with _procNumber, is bracketed by sending
                            // popup messages to the back before it and bringing them to the front
                            // after it.
                            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
                            popupMsgBringToFront();

                            // The label shows the equipment and camera names of the area selected
                            // above; _selectArea must be a valid _areaInfo index.
                            lblRecorderAndCamName.Text = GetEquipmentName(_areaInfo[_selectArea].imageInfo.equipmentID) + " " + GetCameraName(_areaInfo[_selectArea].imageInfo.cameraID);

                            // Only the first matching group is applied.
                            break;
                        }
                    }

                    // Requests timeline data from one day before TLControl.DisplayDate to one
                    // second short of two days after it. A display date of day D at 00:00 gives
                    // D-1 00:00:00 to D+1 23:59:59.
                    StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                }
            }
            catch
            {
                // The exception is rethrown unchanged; the finally block still restores the cursor
                // and DisposeDataMode first.
                throw;
            }
            finally
            {
                //受信遅延解除
                _cu950ControllerEventManager.DisposeDataMode = false;

                // Runs on every exit, including the early cases where nothing was sent.
                this.Cursor = Cursors.Default;
            }
        }
		#endregion

        //Add 20150526 (STEP1)ver.5.1対応 Start
        #region<カメラHsモード開始処理>
        private bool StartMonitorCameraHsMode()
        {
            // set reports whether at least one area received a valid camera. It stays false when
            // the stored layout is too large for _operationMaxScreenNumber or when every slot is
            // rejected. Any exception also yields false through the catch.
            bool set = false;

            try
            {
                APLog.Print(kModuleName, APLog.LogLevel.MethodTrace, "StartMonitorCameraHsMode()");

                this.Cursor = Cursors.WaitCursor;
                
                //受信遅延状態をクリ
                _cu950ControllerEventManager.DisposeDataMode = true;
                
                //コントロールボタン、タイマー停止
                StopControlTimer();
                
                // Same preparation as the group path, except that group id 0 is sent for
                // extraction audio and cropping because this layout is not tied to a group.
                StopImageAreaReportEntry();//Add 20140820 IiASM
                
                //禁止対象言語
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");//Add 20160313 SmartMasking
                
                _lastGroupID = 0;//Add 20160218 IPMIX
                
                if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                {
                    picMicReturn_MouseClick(null, null);
                }

                // HsOpeAreaInfo is parsed into a map from area number to {equipment, camera}. Each
                // "<area,equipment,camera>" run of digits is one entry, and text outside those
                // tuples is ignored. For example, "<0,12,34><1,12,35>" gives 0→[12,34] and
                // 1→[12,35]. A repeated area keeps its first entry. A digit run too large for int
                // makes int.Parse throw, and the method then returns false.
                Dictionary<int, int[]> areaInfo = new Dictionary<int,int[]>();
                {
                    // With an empty setting the map stays empty, so every slot below is cleared
                    // and set stays false.
                    if (MaintenanceData.Instance.HsOpeAreaInfo != string.Empty)
                    {
                        Regex lineRe = new Regex(@"<(?'area'[0-9]+),(?'equipment'[0-9]+),(?'camera'[0-9]+)>");

                        for (Match lineMa = lineRe.Match(MaintenanceData.Instance.HsOpeAreaInfo); lineMa.Success; lineMa = lineMa.NextMatch())
                        {
                            int area = int.Parse(lineMa.Groups["area"].Value);
                            int equipment = int.Parse(lineMa.Groups["equipment"].Value);
                            int camera = int.Parse(lineMa.Groups["camera"].Value);

                            if (!areaInfo.ContainsKey(area))
                            {
                                int[] equipCamera = new int[2] { equipment, camera };
                                areaInfo.Add(area, equipCamera);
                            }
                        }
                    }
                }
                
                // The stored area mode is turned into a screen count. If that count exceeds
                // _operationMaxScreenNumber, nothing is applied or sent and the method returns
                // false.
                int cnt = AreaModeToScreenCnt((ImageAreaUC.AreaModeType)MaintenanceData.Instance.HsOpeAreaMode);
                if (cnt <= _operationMaxScreenNumber)
                {
                    _areaMode = (ImageAreaUC.AreaModeType)MaintenanceData.Instance.HsOpeAreaMode;
                    ChangeRaiseNumberOfArea(_areaMode);
                    _playState = ImageAreaUC.PlayStateType.Live;
                    
                    string screenInfo = "";
                    
                    // Each slot is rebuilt from the parsed map, one Camera accessor per slot,
                    // disposed at the end of the pass.
                    for (int groupAreaNo = 0; groupAreaNo < MAX_AREA; groupAreaNo++)
                    {
                        Camera asCamera = new Camera();	//AsDBアクセスクラス
                        CameraModel cameraModel = null;	//カメラ情報モデルクラス

                        // A slot is accepted only if all of these hold: the map has an entry for
                        // it, the equipment id is valid, the camera record is found, and the
                        // logged-on user's partition enables both the equipment and the camera.
                        // Short-circuit order matters here. ContainsKey guards the indexing, and
                        // cameraModel is read in the else branch only after GetCameraInfo has
                        // returned Success.
                        if (!areaInfo.ContainsKey(groupAreaNo) ||
                            !EquipmentManager.IsValidEquipmentId(areaInfo[groupAreaNo][0]) ||
                            asCamera.GetCameraInfo(areaInfo[groupAreaNo][1], out cameraModel) != (int)DBConstant.DBReturnCode.Success ||
                            !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(DBConstant.EQUIPMENT_LIST_KEY, areaInfo[groupAreaNo][0]) ||
                            !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(DBConstant.CAMERA_LIST_KEY, areaInfo[groupAreaNo][1]))
                        {
                            _areaInfo[groupAreaNo].width = 0;
                            _areaInfo[groupAreaNo].height = 0;
                            _areaInfo[groupAreaNo].locationX = 0;
                            _areaInfo[groupAreaNo].locationY = 0;
                            _areaInfo[groupAreaNo].imageInfo.equipmentID = 0;
                            _areaInfo[groupAreaNo].imageInfo.equipmentName = "";
                            _areaInfo[groupAreaNo].imageInfo.equipmentType = 0;
                            _areaInfo[groupAreaNo].imageInfo.cameraID = 0;
                            _areaInfo[groupAreaNo].imageInfo.cameraCH = 0;
                            _areaInfo[groupAreaNo].imageInfo.cameraName = "";
                            _areaInfo[groupAreaNo].imageInfo.type = "";
                            _areaInfo[groupAreaNo].imageInfo.additionImageInfo.alarmMessage = "";
                            _areaInfo[groupAreaNo].imageInfo.iconType = "";
                            _areaInfo[groupAreaNo].imageInfo.getTarget = 0;
                        }
                        else
                        {
                            // Unlike the group path, which copies these fields from the list item,
                            // this path looks up names, type and channel from the stored ids.
                            _areaInfo[groupAreaNo].imageInfo.equipmentID = areaInfo[groupAreaNo][0];
                            _areaInfo[groupAreaNo].imageInfo.equipmentName = GetEquipmentName(areaInfo[groupAreaNo][0]);
                            _areaInfo[groupAreaNo].imageInfo.equipmentType = GetEquipmentType(areaInfo[groupAreaNo][0]);
                            _areaInfo[groupAreaNo].imageInfo.cameraID = areaInfo[groupAreaNo][1];
                            _areaInfo[groupAreaNo].imageInfo.cameraCH = GetCameraCh(areaInfo[groupAreaNo][1]);
                            _areaInfo[groupAreaNo].imageInfo.cameraName = GetCameraName(areaInfo[groupAreaNo][1]);
                            _areaInfo[groupAreaNo].imageInfo.type = COMMAND_TYPE_LIVE;
                            _areaInfo[groupAreaNo].imageInfo.additionImageInfo.alarmMessage = "";
                            _areaInfo[groupAreaNo].imageInfo.iconType = EquipmentManager.Instance.GetInfo(areaInfo[groupAreaNo][0], "IconType");
                            _areaInfo[groupAreaNo].imageInfo.getTarget = cameraModel.GetTarget;

                            // One accepted slot is enough to make the method report success.
                            set = true;
                        }

                        if (asCamera != null)
                        {
                             asCamera.Dispose();
                             asCamera = null;
                        }
                    }
                    
                    //レイアウト
                    if ((int)_areaMode == (int)ImageAreaUC.AreaModeType.OneAMode)
                    {
                        // One-area mode sends only the selected camera. It is placed in Area00
                        // using area 0's geometry, and the selected area in the message is
                        // therefore fixed at 0.
                        _singleAreaMode = true;

                        // HsOpeSelectAreaNumber is used directly as an _areaInfo index in this
                        // branch, so it must be in range; an out-of-range value throws, and the
                        // catch returns false.
                        _selectArea = MaintenanceData.Instance.HsOpeSelectAreaNumber;

                        // 固定映像 + 選択映像
                        screenInfo += "Area00ST:";
                        // An area entry is
                        // width,height,x,y,equipmentID,cameraID,getTarget,type,alarmMessage,
                        // wrapped in "AreaNNST:" and ":AreaNNED".
                        screenInfo += _areaInfo[0].width.ToString() + ",";
                        screenInfo += _areaInfo[0].height.ToString() + ",";
                        screenInfo += _areaInfo[0].locationX.ToString() + ",";
                        screenInfo += _areaInfo[0].locationY.ToString() + ",";
                        //ID,語
                        screenInfo += _areaInfo[_selectArea].imageInfo.equipmentID.ToString() + ",";
                        screenInfo += _areaInfo[_selectArea].imageInfo.cameraID.ToString() + ",";
                        screenInfo += _areaInfo[_selectArea].imageInfo.getTarget.ToString() + ",";
                        screenInfo += _areaInfo[_selectArea].imageInfo.type + ",";
                        screenInfo += _areaInfo[_selectArea].imageInfo.additionImageInfo.alarmMessage;
                        screenInfo += ":Area00ED";

                        // 1～63エリアは標準値(表示なし)
                        for (int j = 1; j < MAX_AREA; j++)
                        {
                            // The "d2" format pads the index to two digits, so j = 5 gives
                            // "Area05ST:0,0,0,0,0,0,0,,:Area05ED": seven zeros, then an empty type
                            // and an empty alarm message.
                            screenInfo += "Area" + j.ToString("d2") + "ST:";
                            screenInfo += "0,0,0,0,0,0,0,,";
                            screenInfo += ":Area" + j.ToString("d2") + "ED";
                        }

                        screenInfo += "AreaMode:";
                        screenInfo += ((int)_areaMode).ToString();
                        screenInfo += ":AreaMode";
                        
                        //選択エリアが先頭となるので以下固定
                        screenInfo += "SelectArea:0:SelectArea";
                    }
                    else
                    {
                        _singleAreaMode = false;

                        // In multi-area mode the stored select number goes through
                        // selectAreaNoCheck first, which may adjust it for the mode.
                        _selectArea = MaintenanceData.Instance.HsOpeSelectAreaNumber;

                        //select area no.
                        selectAreaNoCheck(_areaMode, ref _selectArea);

                        // Every slot is serialised in order, cleared slots included, so the
                        // message always holds MAX_AREA entries.
                        for (int i = 0; i < MAX_AREA; i++)
                        {
                            screenInfo += imageInfoToString(i, _areaInfo);
                        }

                        screenInfo += "AreaMode:";
                        screenInfo += ((int)_areaMode).ToString();
                        screenInfo += ":AreaMode";
                        
                        screenInfo += "SelectArea:";
                        screenInfo += _selectArea.ToString();
                        screenInfo += ":SelectArea";

                    }
                    
                    //each screen update
                    WaitMutex(m_MutexMessage, Timeout.Infinite);
                    
                    // Same locked stop-then-set pair as the group path, so the two messages go out
                    // together.
                    allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                    allIP_SendMessageString(WMP_IMAGE_INFO_SET, screenInfo);
                    
                    ReleaseMutex(m_MutexMessage);
                    
                    liveMainFormIP_resize();
                    
                    // ImageWindow BringToFront
                    popupMsgSendToBack();
                    allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
                    popupMsgBringToFront();
                    
                    // Only the Hs path calls imageArea_AreaClick after the refresh.
                    imageArea_AreaClick();
                    
                    // Same timeline window as the group path: one day before the display date to
                    // one second short of two days after it.
                    StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                }
                 // Reached without sending anything when the screen count is too large; set is
                 // still false in that case.
                 return set;
            }
            catch
            {
                // Exceptions are swallowed here, so the caller can't tell a failure apart from "no
                // valid camera".
                return false;

            }
            finally
            {
                //受信遅延解除
                _cu950ControllerEventManager.DisposeDataMode = false;
                
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        //End
        #region <連写モードリスト作成>
        private void SetSequenceList()
        {
            // Rebuilds the sequence choices from the sequence list command. Each sequence is
            // filtered group by group and camera by camera against licence options, the screen
            // limit and the user's camera partition.
            APLog.Print(kModuleName, APLog.LogLevel.MethodTrace, "SetSequenceList()");
            // The combo box is cleared on every call. Entries are only added to _sequenceListModel
            // further down.
            cboSequenceSelection.Items.Clear();
            CommandInfo cmdInfo;
            // The command is used only when it is non-null and reports Success. Otherwise no item
            // is added, and the start controls are disabled at the end.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_SEQUENCELIST, null, out cmdInfo);

            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.Success)
            {

                SequenceList sequenceList = (SequenceList)cmdInfo.Command;

                Collection<SequenceListModel> sequenceListModel = new Collection<SequenceListModel>();

                if (sequenceList.GetSequenceList(out sequenceListModel) == (int)DBConstant.DBReturnCode.Success)
                {
                    //Add 20140419 CommunicationBand Suppression start

                    foreach (SequenceListModel seqList in sequenceListModel)
                    {
                        // isAllowedSeqList becomes true once any camera passes the permission and
                        // option checks. isModelNativeOver16ch becomes true once any kept group
                        // has no more camera entries than _operationMaxScreenNumber. A sequence is
                        // listed only if both become true.
                        bool isAllowedSeqList = false;
                        bool isModelNativeOver16ch = false;//Add 20150121 Ver.5.0 Sequence OCX Unify
                        SequenceListModel sqLstMdl = new SequenceListModel();
                        sqLstMdl = seqList;
                        // APCソース残渣撤去_3_151参照
                        Collection<CameraGroupModel> seqGrp = new Collection<CameraGroupModel>();
                        foreach (CameraGroupModel cgm in seqList.SeqCameraGroupData)
                        {
                            // THREE_A_SCREEN and THREE_B_SCREEN are both counted as 3 screens for
                            // the 16-screen test.
                            int iCamCnt = cgm.ScreenCount;
                            if (iCamCnt == THREE_A_SCREEN || iCamCnt == THREE_B_SCREEN)
                            {
                                iCamCnt = 3;//实际画面数
                            }
                            // A group over 16 screens is kept only when the ExpansionipmixI option
                            // is licensed and the constant IsOverSixteenSequnece is 1. Otherwise
                            // the group is left out of the filtered copy.
                            if (iCamCnt <= 16 ||
                                (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ExpansionipmixI) &&//Add 20150121 Ver.5.0 Sequence OCX Unify
                                ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece") == 1))
                            {
                                // The kept group is copied with its name, screen count and
                                // sequence number; its camera entries are copied one by one below.
                                CameraGroupModel seqGrp2 = new CameraGroupModel();
                                Collection<CameraGroupDataModel> seqGrpData = new Collection<CameraGroupDataModel>();

                                seqGrp2.GroupName = cgm.GroupName;
                                seqGrp2.ScreenCount = cgm.ScreenCount;
                                seqGrp2.GroupSeq = cgm.GroupSeq;

                                foreach (CameraGroupDataModel group in cgm.CameraGroupData)
                                {
                                    // One entry is added for every camera in the group, even a
                                    // rejected one, which stays a default object. The copy
                                    // therefore has the same number of positions as the source.
                                    CameraGroupDataModel seqGrpData2 = new CameraGroupDataModel();
                                    //ACE-M START
                                    if (cgm.CameraGroupData.Count <= _operationMaxScreenNumber)
                                    {
                                        //ACE-M END
                                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(DBConstant.EQUIPMENT_LIST_KEY, group.EquipmentId) &&
                                            PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(DBConstant.CAMERA_LIST_KEY, group.CameraId))
                                        {
                                            //Add 20150121 Ver.5.0 Sequence OCX Unify Start
                                            EquipmentModel wkModel = this.getEquipmentModelInfo(group.EquipmentId);
                                            bool isAdd = true;
                                            // A camera whose equipment catalog name is "VI" is
                                            // excluded when the DynamicResolution option is not
                                            // licensed.
                                            if (wkModel.CatalogName == "VI" && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DynamicResolution))
                                            {
                                                //IP-MIXオプションでない場合、超解像度機能のオプションがないため、選択を除外する。
                                                isAdd = false;
                                            }
                                            if (isAdd)
                                            {
                                                //Add 20150121 Ver.5.0 Sequence OCX Unify End
                                                seqGrpData2.CameraId = group.CameraId;
                                                seqGrpData2.EquipmentId = group.EquipmentId;
                                                seqGrpData2.ChannelId = group.ChannelId;
                                                seqGrpData2.AreaNo = group.AreaNo;
                                                seqGrpData2.CameraName = group.CameraName;
                                                isAllowedSeqList = true;
                                            }
                                        }
                                        //Add 20150121 Ver.5.0 Sequence OCX Unify
                                        isModelNativeOver16ch = true;
                                        //Add 20150121 Ver.5.0 Sequence OCX Unify
                                        //ACE-M START
                                    }
                                    seqGrpData.Add(seqGrpData2);
                                    //ACE-M END
                                }


                                seqGrp2.CameraGroupData = seqGrpData;
                                seqGrp.Add(seqGrp2);
                            }

                        }

                        // A sequence with no permitted camera, or with only oversized groups, is
                        // not listed.
                        if (isAllowedSeqList)
                        {
                            if (isModelNativeOver16ch)//Add 20150121 Ver.5.0 Sequence OCX Unify
                            {
                                sqLstMdl.SeqCameraGroupData = seqGrp;

                                // picSequenceStart_MouseClick reads _sequenceListModel at
                                // cboSequenceSelection.SelectedIndex, so the model and the combo
                                // box must receive entries in the same order.
                                _sequenceListModel.Add(sqLstMdl);
                                cboSequenceSelection.Items.Add(seqList.SequenceName);
                            }
                        }

                    }

                    //Add 20140419 CommunicationBand Suppression End
                }
            }

            // One item is added in tha cboSequenceSelection while normal case.
            if (cboSequenceSelection.Items.Count == 0)
            {
                // With no sequence to choose, the start controls are disabled, and
                // picSequenceStart_MouseClick returns at once while they are disabled.
                lblSequenceStart.Enabled = false;
                picSequenceStart.Enabled = false;
            }
            else
            {
                // The first listed sequence becomes the default choice.
                cboSequenceSelection.Text = cboSequenceSelection.Items[0].ToString();
            }
        }
        #endregion

        #region <連写開始処理>
		/// <summary>
		/// 連写開始処理
		/// </summary>
		public void picSequenceStart_MouseClick(object sender, MouseEventArgs e)
        {
            // A null event args lets the handler be called directly from code. A real click starts
            // the sequence only with the left button.
            if (e == null || e.Button == MouseButtons.Left)
            {
                APLog.Print(kModuleName, APLog.LogLevel.MethodTrace, "picSequenceStart_MouseClick()");

                if (!picSequenceStart.Enabled)
                {
                    return;
                }
                try
                {
                    // This placedOnScreen allows only one full-screen start at a time. It is set before the
                    // slideshow check below, so an early return there leaves it set.
                    if (_flgFullScreenForm)
                    {
                        return;
                    }
                    _flgFullScreenForm = true;
                    // The click is logged before the slideshow check, so it is logged even when
                    // that check returns early.
                    OperationLogWriterLap("OPE_LOG_SEQ_CLICK_START");
                    
                    //SD野生アドオン1取遺
                    SetDisplaySdPlayMode(SdSearchStatus.END);
                    
                    //スライドショーモード中は、処理を中断
                    if (mnuFullScreen.Checked)
                    {
                        return;
                    }

                    // From here on, the finally block restores the cursor and DisposeDataMode.
                    this.Cursor = Cursors.WaitCursor;

                                        //受信遅延状態をクリ
                    _cu950ControllerEventManager.DisposeDataMode = true;

                    //コントロールボタン、タイマー停止
                    StopControlTimer();

                    //Add 20131220 Start
                    //調整画面情報を更新
                    ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_WRITE);
                    //Add 20131220 End

                    StopImageAreaReportEntry();//Add 20140820 IiASM
                    
                    //禁止対象言語
                    allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                    allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");//Add 20160313 SmartMasking
                    
                    _lastGroupID = 0;//Add 20160218 IPMIX
                    
                    if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                    {
                        picMicReturn_MouseClick(null, null);
                    }
                    
                    // An empty extraction-audio registration is sent along with group id 0 before
                    // the sequence takes over the display.
                    allIP_SendMessageString(WMP_MAIN_P_REGIST_EXTARACTION_AUDIO, "");

                    //Add 20140116 Start
                    int intervalNo = 0;
                    // Maps the interval choice to seconds: 0→3, 1→5, 2→10, then steps of 5 from
                    // 3→15 up to 12→60. The value is multiplied by 1000 into milliseconds for
                    // FullScreenForm, so index 4 gives 20 and then 20000 ms. An index not listed,
                    // such as -1, leaves 0.
                    switch (cboSequenceInterval.SelectedIndex)
                    {
                        //Mod Start
                        case 0:
                            intervalNo = 3;
                            break;
                        case 1:
                            intervalNo = 5;
                            break;
                        case 2:
                            intervalNo = 10;
                            break;
                        case 3:
                            intervalNo = 15;
                            break;
                        case 4:
                            intervalNo = 20;
                            break;
                        case 5:
                            intervalNo = 25;
                            break;//Add 20150121 Ver.5.0 Sequence OCX Unify
                        case 6:
                            intervalNo = 30;
                            break;
                        case 7:
                            intervalNo = 35;
                            break;//Add 20150121 Ver.5.0 Sequence OCX Unify
                        case 8:
                            intervalNo = 40;
                            break;
                        case 9:
                            intervalNo = 45;
                            break;
                        case 10:
                            intervalNo = 50;
                            break;
                        case 11:
                            intervalNo = 55;
                            break;
                        case 12:
                            intervalNo = 60;
                            break;
                        //Mod End
                    }
                    //Add 20140116 End
                    //Edit Plural Start 20130722
                    if (_areaInfo[_selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge)
                    {
                        //検索再生中は停止コマンドを送信
                        if (_playState == ImageAreaUC.PlayStateType.PlaySD)
                        {
                            // For Edge equipment in SD playback, a stop command "area,0,0" is sent
                            // for the selected area; area 2 gives "2,0,0".
                            string commandString = "";
                            commandString += _selectArea.ToString() + ",";
                            commandString += "0,"; //
                            commandString += "0"; //連続再生:1,再生しない:0
                            //カメラに送信
                            allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, commandString);

                            // With the state set back to Live here, the general StopPlay below is
                            // skipped for this case.
                            _playState = ImageAreaUC.PlayStateType.Live;
                            SetDisplaySdPlayMode(SdSearchStatus.END);//SD野生アドオン1取遺
                        }
                    }
                    //Edit End 20130722

                    //Add 20131129 Start
                    //再生中であれば、停止
                    if (_playState != ImageAreaUC.PlayStateType.Live)
                    {
                        // Any other non-live state is stopped through StopPlay, and the status bar
                        // is refreshed.
                        StopPlay();
                        //ステータスバーを更新
                        GetStatus();

                    }

                    //画面各エリア停止

                    allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);

                    //Add 20131129 End

                    //有効期限切れメッセージ制御方向
                    ExpirationStop();
                    // Expiration messages and reset-frame handling are stopped before the
                    // full-screen form takes over.
                    ResetFrameStop();

                    // A single FullScreenForm is kept in _fullScreenForm. The first start creates
                    // it, and later starts call Restart on it with the newly chosen sequence and
                    // interval.
                    FullScreenForm fullScreen = null;

                    // The constructor receives the delegates the form uses to call back into this
                    // form: report entry, enhancement, external devices and face alarms.
                    if (_fullScreenForm == null)
                    {
                        //Edit for IrregularScreen 20140117 Start
                        fullScreen = new FullScreenForm(true,
                                _sequenceListModel[cboSequenceSelection.SelectedIndex], intervalNo * 1000,//Add 20140116
                            _cu950ControllerEventManager,
                            _dispLicenceRegistMessageTime,
                            this.Text,
                            m_IP, new FullScreenForm.StopReportEntry(StopImageAreaReportEntry)//Add 20140820 IiASM
                            , new FullScreenForm.AutoFSMonitorShow(AutoFSMonitorShow)
                            , new FullScreenForm.ChangeEnhancementEnableDelegate(ChangeEnhancementEnable)
                            , new FullScreenForm.SetEnhancementExclusionAreaDelegate(SetEnhancementExclusionAreaForResolutionChange)
                            , new FullScreenForm.SetVisibilityEnhancementDelegate(SetVisibilityEnhancementForResolutionChange)
                            , new FullScreenForm.ClearVisibilityEnhancementForNWErrorDelegate(ClearVisibilityEnhancementForNWError)
                            , new FullScreenForm.ExDeviceLinkageDelegate(ExDeviceLinkage)//Add 2015/02/24 V.5 FindMe #16379
                            , _evModeValid//Add 2015/3/4 FindMe#16534 No.14
                            , new FullScreenForm.ExDeviceBuzzerDelegate(ExDeviceBuzzer)//Add 2015/03/18 V.5 FindMe
                            , _lastGroupID//Add 20160218 IPMIX
                            , new FullScreenForm.FaceAlarmDeleteDelegate(FaceAlarmDelete)
                            );

                        _fullScreenForm = fullScreen;

                        // MessageBoxOutDisplay is subscribed only when the form is created. The
                        // handlers further down are unsubscribed and subscribed again on every
                        // start instead.
                        fullScreen.MessageBoxOutDisplay += new MessageBoxOutDisplay(this.MessageBoxOutDisplay);
                    }
                    else
                    {
                        //Add 20140523    第一弾改修_1_27 Start
                        _fullScreenForm.InformationBar = _imageInformation;
                        //Add 20140523    第一弾改修_1_27 End
                        _fullScreenForm.Restart(true,
                                 _sequenceListModel[cboSequenceSelection.SelectedIndex], intervalNo * 1000,//Add 20140116
                            _cu950ControllerEventManager,
                            _dispLicenceRegistMessageTime
                            , new FullScreenForm.StopReportEntry(StopImageAreaReportEntry//Add 20140820 IiASM
                            )
                            , _evModeValid//Add 2015/3/4 FindMe#16534 No.14
                            , _lastGroupID//Add 20160218 IPMIX
                            );

                        // On a restart the information bar is set before Restart, and again below
                        // along with the new-form case.
                        fullScreen = _fullScreenForm;

                    }
                    //Edit for IrregularScreen 20140117 End

                    //enhancementの状態設定
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisualIpmix))
                    {
                        // With the VisualIpmix option, status is initialised and enhancement is
                        // enabled for the current area mode before the form is shown. After the
                        // window is placed, enhancement is disabled again.
                        InitializeStatus(false);
                        ChangeEnhancementEnable(true, _areaMode);
                    }

                    ShowFullScreenPopupMessage(fullScreen);//Add 20130710
                    
                    //Add 2015/04/13 看板#16534 No.15
                    //Add 20131224 Start
                    fullScreen.AlarmImageFormDisplayCount -= new AlarmImageFormDisplayCount(this.AlarmImageFormDisplayCount);
                    // Removing before adding keeps exactly one subscription per handler on the
                    // reused form, because removing a handler that was never added does nothing.
                    fullScreen.AlarmImageFormDisplayCount += new AlarmImageFormDisplayCount(this.AlarmImageFormDisplayCount);
                    //Add 20131224 End
                    //Add 2015/03/13 V.5 FindMe #16379
                    fullScreen.AlarmImageFormDisplayCountAdd -= new AlarmImageFormDisplayCountAdd(this.AlarmImageFormDisplayCountAdd);
                    fullScreen.AlarmImageFormDisplayCountAdd += new AlarmImageFormDisplayCountAdd(this.AlarmImageFormDisplayCountAdd);
                    //Add 20150618 S
                    fullScreen.AlarmImageFormClosed -= new FormClosedEventHandler(_alarmImageForm_FormClosed);
                    fullScreen.AlarmImageFormClosed += new FormClosedEventHandler(_alarmImageForm_FormClosed);
                    //Add 20150618 E
                    fullScreen.InformationBar = _imageInformation;//Add 20140523 第一弾改修_1_27
                                        // フルスクラフの配下窓生成
                    fullScreen.FormClosedBefore -= new EventHandler(FullScreenFormClosedHandler);
                    // FullScreenFormClosedHandler is registered the same way, so repeated starts
                    // don't stack close handlers.
                    fullScreen.FormClosedBefore += new EventHandler(FullScreenFormClosedHandler);
                    //Edit QAI1037 20141203 Start
                    AddOwnedForm(fullScreen);
                    //Edit QAI1037 20141203 End

                    //Edit 20130713
                    if (mnuOneDisplayMode.CheckState == CheckState.Checked)
                    {
                        // The camera set mode follows the one-display menu check.
                        fullScreen.CameraSetMode = FullScreenForm.CameraSetModeType.OneArea;
                    }
                    else
                    {
                        fullScreen.CameraSetMode = FullScreenForm.CameraSetModeType.SelectArea;
                    }

                    // Selection resets to area 0 in both the main form and the full-screen form.
                    _selectArea = 0;//Add Plural 20130715
                    fullScreen.SelectAreaNo = 0;//Add Plural 20130715

                    //Add 20131220 Start 
                    fullScreen.AreaImageData = _areaInfo;//Add 20131206
                    // The full-screen form receives the same _areaInfo array and then reads the
                    // fisheye crop settings that were written at the start of this method.
                    fullScreen.ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_READ);
                    //Add 20131220 End

                    fullScreen.SetExtractionAudioIconMode(_exAudioIconAlwaysDispleayMode);//Add 20150312 IiASM #16383

                    fullScreen.Show();
                    // The form is shown first and then set to Normal, so MoveWindow below can size
                    // it to a working area.
                    fullScreen.WindowState = FormWindowState.Normal;

                    // The main window's restored position is read with GetWindowPlacement. Its
                    // top-left corner is then tested, edges included, against each screen's
                    // working area.
                    WINDOWPLACEMENT lpwndpl = new WINDOWPLACEMENT();
                    lpwndpl.Length = Marshal.SizeOf(lpwndpl);
                    GetWindowPlacement(this.Handle, ref lpwndpl);

                    bool placedOnScreen = false;
                    foreach (Screen s in Screen.AllScreens)
                    {
                        
                        Rectangle r;
                        r = s.WorkingArea;
                        //r.Left <= x <= r.Right
                        //r.Top <= Y <= r.Bottom
                        if (r.Left <= lpwndpl.rcNormalPosition.left && lpwndpl.rcNormalPosition.left <= r.Right &&
                            r.Top <= lpwndpl.rcNormalPosition.top && lpwndpl.rcNormalPosition.top <= r.Bottom)
                        {
                            // The full-screen form is stretched over the working area of the first
                            // screen in Screen.AllScreens that contains that corner. With working
                            // areas 0–1920 and 1920–3840 wide, a corner at x = 1930 picks the
                            // second screen.
                            MoveWindow(fullScreen.Handle, r.Left, r.Top, r.Width, r.Height, true);
                            placedOnScreen = true;
                            break;
                        }
                    }
                    // If no screen contains the corner, the first screen in Screen.AllScreens is
                    // used, and the main form is moved to the full-screen form's location.
                    if (!placedOnScreen)
                    {
                        Rectangle r;
                        foreach (Screen s in Screen.AllScreens)
                        {
                            r = s.WorkingArea;
                            MoveWindow(fullScreen.Handle, r.Left, r.Top, r.Width, r.Height, true);
                            this.Location = fullScreen.Location;
                            break;
                        }
                    }

                     // The controller event manager is given the running full-screen form as its
                     // sequence object.
                     _cu950ControllerEventManager.SetSequenceObject = fullScreen;


                    // ウィンドウ最小化せずにスライドショー起動したとき
                    // WM_MOVE がスライドショーに飛んで IP-MIX が行方不明
                    // AW970w.R2003/AW970w.R4000 で,再現する可能性あり
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        _mainFormLocation = this.Location;  // 直前の位置を記憶
                        this.Location = fullScreen.Location;
                    }

                    //更新状態とErモードを送信
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisualIpmix))
                    {
                        // With VisualIpmix, the previous visibility enhancement setting is sent.
                        // Image sending is stopped if _ieForm exists, and enhancement is turned
                        // off on the main form.
                        SendPrevVisibilityEnhancementSetting();

                        //IckaPlayerは停止して
                        if (this._ieForm != null)
                        {
                            this.StopSendImage();
                        }

                        ChangeEnhancementEnable(false, _areaMode);
                    }
                    // The main form stays disabled while the sequence runs; nothing in this method
                    // enables it again.
                    this.Enabled = false;

                }

                catch
                {
                    // The exception is rethrown unchanged after the finally block restores state.
                    throw;
                }
                finally
                {
                    //受信遅延解除
                    _cu950ControllerEventManager.DisposeDataMode = false;

                    // Runs on every exit inside the try, including the early return for slideshow
                    // mode.
                    this.Cursor = Cursors.Default;
                }
            }            
        }
		#endregion
    }
}
