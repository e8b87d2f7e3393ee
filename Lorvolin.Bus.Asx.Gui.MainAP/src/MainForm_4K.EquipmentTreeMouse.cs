/*
 * Handles mouse and keyboard input on the equipment tree and on the search-recorder tree that can
 * replace it. A click or Enter on a camera node switches live video to that camera. On a
 * non-camera node it opens the decoder form for towers or an operating window for nodes whose icon
 * resolves to a DVR name. A left-button press on a draggable node records the press point and
 * hooks tvwEquipmentsTree_MouseMove. Moving past a 5-pixel box with the button held packs the
 * selected camera or cameras into an EquipmentModel, writes it to a shared memory map and starts
 * DoDragDrop. MouseUp unhooks the move handler and runs the click logic. Enter on some unit nodes
 * can rebuild the whole screen layout from one equipment's cameras through SetAutogroup.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using System.Windows.Forms.Integration;



namespace Lorvolin.Bus.Asx.Gui.MainAP {
    public partial class MainForm_4K: Form {

        /// <summary>
        /// 機器ツリー カメラアイコン 右クリックコンテキストメニューリセットタブ選択イベント
        /// </summary>
        private void cmnEquipmentResetIcon_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Trace, "cmnEquipmentResetIcon_Click()");

            // Picks the tree to read from: the search-recorder tree when it is Visible, otherwise
            // the equipment tree. The other handlers instead test whether tvwEquipments is Hidden.
            EventTreeControl VisibleTree;
            if (tvwSearchRecorder.Visibility == Visibility.Visible)
            {
                VisibleTree = tvwSearchRecorder;
            }
            else
            {
                VisibleTree = tvwEquipments;
            }

            if (VisibleTree.SelectedItem != null)
            {
                int iconIndex, equipmentId, cameraId;

                // An EquipmentEventTreeNode carries its IDs directly, while a HierarchyEventNode
                // carries them through a CameraModel in Tag. A hierarchy node with no camera tag,
                // such as a group, ends the handler with nothing reset.
                EquipmentEventTreeNode equipmentSelectNode = VisibleTree.SelectedItem as EquipmentEventTreeNode;
                if (equipmentSelectNode != null)
                {
                    iconIndex = equipmentSelectNode.ImageIndex;
                    equipmentId = equipmentSelectNode.EquipmentId;
                    cameraId = equipmentSelectNode.CameraId;
                }
                else
                {
                    HierarchyEventNode hierarchySelectNode = VisibleTree.SelectedItem as HierarchyEventNode;
                    iconIndex = hierarchySelectNode.ImageIndex;
                    CameraModel selectCamera = hierarchySelectNode.Tag as CameraModel;
                    if (selectCamera != null)
                    {
                        equipmentId = selectCamera.EquipmentId;
                        cameraId = selectCamera.CameraId;
                    }
                    else
                    {
                        return;
                    }
                }

                // A camera ID of 0 marks a node that is not a camera, so only camera nodes are
                // reset. The icon is reset in the equipment tree, the download tree and, when a
                // handler is attached, on the map, and then the action is logged.
                if (cameraId != 0)
                {
                    ResetEquipmentTreeCameraIcon(cameraId);
                    ResetDownloadTreeCameraIcon(cameraId);

                    // MAP単位リセット
                    if (this.ResetMapCameraIcon != null)
                    {
                        // ResetMapCameraIcon is a delegate field that may have no subscriber,
                        // hence the null check before the call.
                        this.ResetMapCameraIcon(cameraId, MapForm.CamreIconResetType.ErrorReset);
                    }

                    OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_RESET_ICON", equipmentId, cameraId);
                }
            }
        }

        /// <summary>
        /// Arms drag-and-drop. The node under the pointer is marked selected, and when it qualifies
        /// the press point is stored and the MouseMove handler is attached. The drag itself starts
        /// in tvwEquipmentsTree_MouseMove.
        /// </summary>
        private void tvwEquipments_MouseLeftButtonDown2(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            EventTreeControl eventTreeControl = tvwEquipments;
            if (tvwEquipments.Visibility == System.Windows.Visibility.Hidden)
            {
                eventTreeControl = tvwSearchRecorder;
            }

            // Double and triple clicks arrive with ClickCount 2 or 3. They return here, so only
            // the first press of a sequence can arm a drag.
            if( e.ClickCount != 1) {
                // シングルクリック以外の動作はすべて無視する
                return;
            }

            // The node under the pointer may differ from the current selection. Setting IsSelected
            // below makes it the SelectedItem, which tvwEquipmentsTree_MouseMove reads to build
            // the drag payload.
            object node = eventTreeControl.GetMousePositionNode();

            if (node != null)
            {
                // Exact type comparison, so nodes of any other type, including types derived from
                // these two, neither change selection nor arm a drag.
                if (node.GetType() == typeof(EquipmentEventTreeNode) || node.GetType() == typeof(HierarchyEventNode)) {
                    bool isSelectedCamera = false;
                    if (node.GetType() == typeof(EquipmentEventTreeNode))
                    {
                        EquipmentEventTreeNode equipmentNode = node as EquipmentEventTreeNode;
                        // An equipment node is draggable only when its EquipmentId differs from
                        // CAMERA_SELECTED_NONE and its type is a unit or one of the raw type
                        // values 1 or 2. Any other equipment node is still selected, but no drag
                        // is armed.
                        int equipmentType = GetEquipmentType(equipmentNode.EquipmentId);
                        if (equipmentNode.EquipmentId != GlobalConstant.CAMERA_SELECTED_NONE
                            && (equipmentType == GlobalConstant.EQUIPMENT_TYPE_UNIT
                                || equipmentType == 1
                                || equipmentType == 2))
                        {
                            isSelectedCamera = true;
                        }
                        equipmentNode.IsSelected = true;
                    }
                    else
                    {
                        // Every hierarchy node qualifies, groups included. The MouseMove handler
                        // later decides whether it holds a camera, an equipment or a group of
                        // cameras.
                        HierarchyEventNode hierarchyNode = node as HierarchyEventNode;
                        if (hierarchyNode != null)
                        {
                            isSelectedCamera = true;
                        }
                        hierarchyNode.IsSelected = true;
                    }

                    if (isSelectedCamera)
                    {
                        // The press point is taken relative to tvwEquipments.
                        // tvwEquipmentsTree_MouseMove compares it with the pointer position
                        // relative to the tree that raised the event.
                        this._nodeDownPoint = Mouse.GetPosition(this.tvwEquipments);
                        // The handler stays attached until MouseMove finishes a drag, sees the
                        // button released or finds nothing to drag, or until MouseUp removes it.
                        // Move events are therefore handled only after an armed press.
                        eventTreeControl.MouseMove += tvwEquipmentsTree_MouseMove;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the node under the pointer and passes it as sender to
        /// tvwEquipments_MouseLeftButtonDown. That method's third branch can then use the node when
        /// the event source is neither a ContentPresenter nor a Border. Nothing happens when the
        /// pointer is over no node.
        /// </summary>
        private void tvwEquipments_MouseClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            EventTreeControl eventTreeControl = tvwEquipments;
            if (tvwEquipments.Visibility == System.Windows.Visibility.Hidden)
            {
                eventTreeControl = tvwSearchRecorder;
            }
            object node = eventTreeControl.GetMousePositionNode();
            if (node != null)
            {
                this.tvwEquipments_MouseLeftButtonDown(node, e);
            }
        }

        /// <summary>
        /// Finds the clicked node from the event source: the content of a ContentPresenter, the
        /// content of a Border's ContentPresenter child, or the sender when it is itself a tree
        /// node. The first matching action runs: live view for a camera, the decoder form for a
        /// tower, or the DVR operating window, chosen by icon name.
        /// </summary>
        private void tvwEquipments_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Trace, "tvwEquipmentsTree_NodeMouseClick()");

            EventTreeControl.EventTreeNode eventNode = null;
            if (e.Source.GetType() == typeof(ContentPresenter))
            {
                eventNode = (EventTreeControl.EventTreeNode)((ContentPresenter)e.Source).Content;
            }
            else if (e.Source.GetType() == typeof(Border))
            {
                // Expects the Border's Child to be a ContentPresenter. The cast throws when it is
                // anything else.
                eventNode = (EventTreeControl.EventTreeNode)((ContentPresenter)((Border)e.Source).Child).Content;
            }
            else if (sender.GetType() == typeof(EquipmentEventTreeNode) || sender.GetType() == typeof(HierarchyEventNode))
            {
                eventNode = (EventTreeControl.EventTreeNode)sender;
            }

            int iconIndex;
            int equipmentId;
            int equipmentType;
            int cameraId;

            EquipmentEventTreeNode equipmentSelectNode = eventNode as EquipmentEventTreeNode;
            if (equipmentSelectNode != null)
            {
                iconIndex = equipmentSelectNode.ImageIndex;
                equipmentId = equipmentSelectNode.EquipmentId;
                equipmentType = equipmentSelectNode.EquipmentType;
                cameraId = equipmentSelectNode.CameraId;
            }
            else
            {
                // A hierarchy node without a CameraModel tag returns here, so groups do nothing on
                // click.
                HierarchyEventNode hierarchySelectNode = eventNode as HierarchyEventNode;
                iconIndex = hierarchySelectNode.ImageIndex;
                CameraModel selectCamera = hierarchySelectNode.Tag as CameraModel;
                if (selectCamera != null)
                {
                    equipmentId = selectCamera.EquipmentId;
                    equipmentType = GetEquipmentType(selectCamera.EquipmentId);
                    cameraId = selectCamera.CameraId;
                }
                else
                {
                    return;
                }
            }

            if (eventNode != null)
            {
                // Camera nodes take priority over every branch below. Here cameraCh holds the
                // camera ID, and the channel number passed to EquipmentsLive comes from
                // GetCameraCh(cameraId). After the live switch, the action is logged, the image
                // area is treated as clicked, and the frame layout is reapplied for the current
                // _areaMode.
                if (cameraId != 0)
                {
                    // SD操作中ではない場合にDisplaySD以外のモードになるとアイコンが青色になるのでSD操作中 ではない場合は機器ツリー設定のカメラがリアルタイムになるようにする(11b_#41174対応)
                    SetDisplaySdPlayMode(SdSearchStatus.NotExitSdMode);

                    int cameraCh = cameraId;
                    int workEquipmentId = equipmentId;
                    string workEquipmentName = GetEquipmentName(equipmentId);
                    int workEquipmentType = equipmentType;
                    string workCameraName = GetCameraName(cameraId);
                    EquipmentsLive(cameraCh, GetCameraCh(cameraCh), workEquipmentId, workEquipmentName, workEquipmentType, workCameraName);
                    OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", workEquipmentId, cameraCh);
                    this.imageArea_AreaClick();
                    // フレームのクリップ調整
                    this.imageArea_AreaModeChange(_areaMode);
                    return;
                }
                // Only non-camera nodes reach this check, because camera nodes returned above.
                if (equipmentType == GlobalConstant.EQUIPMENT_TYPE_TOWER) { // タワーはデコーダー設定呼び出し
                    DispDecoderForm(equipmentId);
                    return;
                }
                // Maps the node's image index back to an icon name. The DVR window opens only when
                // that name equals the literal shown here and the node is neither a camera nor a
                // tower.
                if ("SANYODVR" == IconManager.SearchEquipmentImageIndex(iconIndex)) {
                    // DVR詳細設定呼び出し
                    FW.Common.TalvatoDvrManager.Instance.StartOperatingWindow(equipmentId);
                    return;
                }
            }
        }

        /// <summary>
        /// Cropping画面表示
        /// 選択されたユニット装置のカメラを表示する
        /// </summary>
        private void SetAutogroup(int equipmentid)
        {
            // Builds an automatic layout from every permitted camera of one equipment. It stops
            // playback timers, audio extraction and cropping, and picks a screen count and an area
            // map. It then fills _areaInfo and serializes all 64 areas into one string, which goes
            // to the image processes together with a stop-all message. Finally it restarts the
            // timeline data fetch for the day before through the day after the displayed date.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "SetAutogroup()");
            try
            {
                // The wait cursor and DisposeDataMode stay set for the whole rebuild. The finally
                // block restores both, whether the method succeeds or throws.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                _cu950ControllerEventManager.DisposeDataMode = true;
                //クロッピング開始前に再生操作関連のタイマを停止する
                StopControlTimer();
                // 音声抽出を止める
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                // クロッピング対象を音声抽出の次に止める
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                // Reset to match the group IDs of "0" just sent for audio extraction and cropping.
                _lastGroupID = 0;
                // On control panel pages 2 and 3 the microphone may be on. Calling its click
                // handler with null arguments turns it off before the layout changes.
                if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                {
                    // 実際にマイクをOFFにする
                    picMicReturn_MouseClick(null, null);
                }
                StopImageAreaReportEntry();

                // Each table maps a camera channel k to an index into _areaInfo. Entry 0 repeats
                // entry 1, so channel 1 maps to area 0 and each table holds screen count + 1
                // entries. Example: with 9 screens, channel 4 maps to area 8.
                int[] autoArea16 = { 0, 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19, 24, 25, 26, 27 };
                int[] autoArea09 = { 0, 0, 1, 2, 8, 9, 10, 16, 17, 18 };
                int[] autoArea06 = { 0, 0, 1, 2, 8, 9, 10 };
                int[] autoArea04 = { 0, 0, 1, 8, 9 };

                int[] autoArea01 = { 0, 0 };
                int[] autoArea;
                // Records which channel slots received a camera. The 17-entry default serves the
                // 16-screen layout, and the smaller cases swap in arrays sized screen count + 1.
                bool[] addFlag = new bool[17];
                bool[] autoArea01AddFlag = new bool[2];
                bool[] autoArea04AddFlag = new bool[5];
                bool[] autoArea06AddFlag = new bool[7];
                bool[] autoArea09AddFlag = new bool[10];
                string Al_data = "";
                int sid = 0;

                // Screen counts of 16 or more are capped at 16 with the 16-area map. Smaller
                // counts must be exactly 1, 4, 6 or 9. Example: a maximum of 12 screens falls to
                // the default case and throws, and the finally block still restores the cursor and
                // flag.
                if (_operationMaxScreenNumber >= 16)
                {
                	sid = 16;
                    autoArea = autoArea16;
                }
                else
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "SetAutogroup() ★最大画面数が16画未満");
                	sid = _operationMaxScreenNumber;
                	
                	switch (_operationMaxScreenNumber)
                    {
                        case 1:
                            sid = _operationMaxScreenNumber;
                            autoArea = autoArea01;
                            addFlag = autoArea01AddFlag;
                            break;
                        case 4:
                            sid = _operationMaxScreenNumber;
                            autoArea = autoArea04;
                            addFlag = autoArea04AddFlag;
                            break;
                        case 6:
                            sid = _operationMaxScreenNumber;
                            autoArea = autoArea06;
                            addFlag = autoArea06AddFlag;
                            break;
                        case 9:
                            sid = _operationMaxScreenNumber;
                            autoArea = autoArea09;
                            addFlag = autoArea09AddFlag;
                            break;
                        default:
                            throw new Exception("AUTOグループ最大画面数エラー 画数=" + _operationMaxScreenNumber);
                    }
                }
                // The area mode is derived from the chosen screen count and applied before any
                // area data is built, so the processes are already resized when the layout string
                // arrives.
                _areaMode = ScreenCntToAreaMode(sid);
                this.ChangeRaiseNumberOfArea(_areaMode);
                this.liveMainFormIP_resize();

                //エリア情報作成
                Lorvolin.Bus.Asx.FW.Common.CommandInfo commandInfo;
                // If the camera-info command is unavailable or fails, the layout block is skipped,
                // but the timeline fetch at the end still starts.
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

                if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraInfo cameraInfo = (ICameraInfo)commandInfo.Command;

                    System.Collections.ObjectModel.Collection<CameraModel> collection = new System.Collections.ObjectModel.Collection<CameraModel>();

                    if (cameraInfo.GetCameraList(equipmentid, out collection) == GlobalConstant.AsDB_API_SUCCESS)
                    {
                        // All 64 areas are first cleared to an empty realtime entry. Areas outside
                        // the chosen map are appended to Al_data at once as empty. Areas inside
                        // the map are appended later, either filled with a camera or left empty.
                        for (int i = 0; i < 64; i++)
                        {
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
                            _areaInfo[i].imageInfo.getTarget = GlobalConstant.GETTARGET_REALTIME;

                            // 未配置エリアに挿入
                            if (Array.IndexOf(autoArea, i) == -1)
                            {
                                Al_data += imageInfoToString(i, _areaInfo);
                            }
                        }

                        int areaNo = 0;
                        for (int i = 0; i < collection.Count; i++)
                        {

                            // A camera is placed only when the logged-on user's partition enables
                            // it and its ChannelId does not exceed the screen count. Example: with
                            // 4 screens, a channel-6 camera is skipped.
                            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(GlobalConstant.CAMERAPARTITION_KIND_CAMERA, collection[i].CameraId)
                                && collection[i].ChannelId <= sid) // 且つ画面設定画面数以下
                            {
                                // The channel selects the area through the map. Example: in the
                                // 16-screen map, channel 5 goes to area 8.
                                areaNo = autoArea[collection[i].ChannelId];
                                Lorvolin.Bus.Asx.Logic.AsDB.Camera cam = new Lorvolin.Bus.Asx.Logic.AsDB.Camera();
                                CameraModel cam_info = null;

                                _areaInfo[areaNo].imageInfo.equipmentID = equipmentid;
                                _areaInfo[areaNo].imageInfo.equipmentName = GetEquipmentName(equipmentid);
                                _areaInfo[areaNo].imageInfo.equipmentType = GetEquipmentType(equipmentid);
                                _areaInfo[areaNo].imageInfo.cameraID = collection[i].CameraId;
                                _areaInfo[areaNo].imageInfo.cameraCH = collection[i].ChannelId;
                                _areaInfo[areaNo].imageInfo.cameraName = collection[i].CameraName;
                                _areaInfo[areaNo].imageInfo.type = COMMAND_TYPE_LIVE;
                                _areaInfo[areaNo].imageInfo.additionImageInfo.alarmMessage = "";
                                _areaInfo[areaNo].imageInfo.getTarget = GlobalConstant.GETTARGET_REALTIME;

                                // Equipment with ID EQUIPMENT_SELECTED_NONE gets an empty icon
                                // type and keeps the realtime target. Any other equipment takes
                                // its IconType setting and, when the database lookup succeeds, the
                                // camera's own GetTarget.
                                if (equipmentid == GlobalConstant.EQUIPMENT_SELECTED_NONE)
                                {
                                    _areaInfo[areaNo].imageInfo.iconType = "";
                                }
                                else
                                {
                                    _areaInfo[areaNo].imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipmentid, "IconType", null);

                                    if (cam.GetCameraInfo(_areaInfo[areaNo].imageInfo.cameraID, out cam_info) == GlobalConstant.AsDB_API_SUCCESS)
                                    {
                                        _areaInfo[areaNo].imageInfo.getTarget = cam_info.GetTarget;
                                    }
                                }

                                // A new Camera database object is created and disposed for each
                                // placed camera.
                                cam.Dispose();
                                cam = null;
                                // Marks the channel as filled so the following loop does not
                                // append an empty entry for it.
                                addFlag[collection[i].ChannelId] = true;
                                Al_data += imageInfoToString(areaNo, _areaInfo);
                            }
                        }

                        // Cameraperartisionで割り当てられなかったエリア挿入
                        for (int i = 0; i <= sid; i++)
                        {
                            // 未追加の場合
                            if (!addFlag[i])
                            {
                                // The loop runs from 0 to sid inclusive, matching the flag array
                                // length of sid + 1. Each slot left unfilled, because its camera
                                // was missing or not permitted, is appended with its cleared area
                                // data.
                                areaNo = autoArea[i];
                                Al_data += imageInfoToString(areaNo, _areaInfo);
                            }
                        }
                    }

                    // The string ends with the area mode and the selected area between paired
                    // tags. Example: a full-area layout ends with
                    // "AreaMode:<mode>:AreaModeSelectArea:0:SelectArea".
                    Al_data += "AreaMode:";
                    Al_data += ((int)_areaMode).ToString();
                    Al_data += ":AreaMode";

                    // A full-area layout always selects area 0. Other modes pass _selectArea by
                    // reference to selectAreaNoCheck, which may change it before it is written.
                    if (_areaMode == ImageAreaUC.AreaModeType.FullArea)
                    {
                        _singleAreaMode = true;
                        _selectArea = 0;
                        Al_data += "SelectArea:0:SelectArea";
                    }
                    else
                    {
                        _singleAreaMode = false;
                        selectAreaNoCheck(_areaMode, ref _selectArea);
                        Al_data += "SelectArea:";
                        Al_data += _selectArea.ToString();
                        Al_data += ":SelectArea";
                    }

                    // Cropping画面を配置する場合は、MC-IMでメッセージを受け取らない
                    WaitMutex(m_MutexMessage, -1);
                    // The stop-all message goes out before the new image info, and both are sent
                    // while m_MutexMessage is held.
                    allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                    allIP_SendMessageString(WMP_IMAGE_INFO_SET, Al_data);
                    ReleaseMutex(m_MutexMessage);

                    // Camera Icon Mouse Click
                    OperationLogWriterLap("OPE_LOG_RECORDER_CLICK_ICON", false, false, false);

                    // The header label shows the equipment and camera names of the area now
                    // selected.
                    lblRecorderAndCamName.Text = GetEquipmentName(_areaInfo[_selectArea].imageInfo.equipmentID) + " " + GetCameraName(_areaInfo[_selectArea].imageInfo.cameraID);

                    // フレーム表示設定
                    this.imageArea_AreaModeChange(_areaMode);

                    // The popup is sent to the back around the area refresh message and brought to
                    // the front again afterwards.
                    popupMsgSendToBack();

                    // 課題No.19 MCXからの再生映像受信不具合修正
                    allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, System.IntPtr.Zero);

                    popupMsgBringToFront();

                    // Cleared again after the messages are sent, whatever the FullArea branch set
                    // above.
                    _singleAreaMode = false;
                }

                // カメラ再配置したので、コントロール開始
                StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure, so DisposeDataMode never stays true after this
                // method.
                _cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Enter on the selected node. It repeats the click actions for cameras, towers and DVR
        /// nodes, and adds the AUTOGroup layout for qualifying unit nodes. All other keys are
        /// ignored.
        /// </summary>
        private void tvwEquipmentsTree_KeyPress(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "tvwEquipmentsTree_KeyPress()");

                EventTreeControl eventTreeControl = tvwEquipments;
                if (tvwEquipments.Visibility == System.Windows.Visibility.Hidden)
                {
                    eventTreeControl = tvwSearchRecorder;
                }

                if (eventTreeControl.SelectedItem != null)
                {
                    int iconIndex, equipmentId, equipmentType, cameraId;

                    EquipmentEventTreeNode equipmentSelectNode = eventTreeControl.SelectedItem as EquipmentEventTreeNode;
                    if (equipmentSelectNode != null)
                    {
                        iconIndex = equipmentSelectNode.ImageIndex;
                        equipmentId = equipmentSelectNode.EquipmentId;
                        equipmentType = equipmentSelectNode.EquipmentType;
                        cameraId = equipmentSelectNode.CameraId;
                    }
                    else
                    {
                        HierarchyEventNode hierarchySelectNode = eventTreeControl.SelectedItem as HierarchyEventNode;
                        iconIndex = hierarchySelectNode.ImageIndex;
                        CameraModel selectCamera = hierarchySelectNode.Tag as CameraModel;
                        if (selectCamera != null)
                        {
                            equipmentId = selectCamera.EquipmentId;
                            equipmentType = GetEquipmentType(selectCamera.EquipmentId);
                            cameraId = selectCamera.CameraId;
                        }
                        else
                        {
                            // A hierarchy node without a CameraModel tag ends handling, so groups
                            // do nothing on Enter.
                            return;
                        }
                    }

                    if (cameraId != 0)
                    {
                        // SD操作中ではない場合にDisplaySD以外のモードになるとアイコンが青色になるのでSD操作中 ではない場合は機器ツリー設定のカメラがリアルタイムになるようにする(11b_#41174対応)
                        SetDisplaySdPlayMode(SdSearchStatus.NotExitSdMode);

                        // As in the click handler, cameraCh holds the camera ID, and GetCameraCh
                        // supplies the channel number.
                        int cameraCh = cameraId;
                        int workEquipmentId = equipmentId;
                        string workEquipmentName = GetEquipmentName(equipmentId);
                        int workEquipmentType = equipmentType;
                        string workCameraName = GetCameraName(cameraId);
                        EquipmentsLive(cameraCh, GetCameraCh(cameraCh), workEquipmentId, workEquipmentName, workEquipmentType, workCameraName);
                        OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", workEquipmentId, cameraCh);
                        this.imageArea_AreaClick();
                        // フレームのクリップ調整
                        this.imageArea_AreaModeChange(_areaMode);
                        return;
                    }
                    if (equipmentType == GlobalConstant.EQUIPMENT_TYPE_TOWER) // タワーはデコーダー設定呼び出し
                    {
                        DispDecoderForm(equipmentId);
                        return;
                    }

					if ("SANYODVR" == IconManager.SearchEquipmentImageIndex(iconIndex))
                    {
                        // DVR詳細設定呼び出し
                        FW.Common.TalvatoDvrManager.Instance.StartOperatingWindow(equipmentId);
                        return;
                    }
                    // #52843:AUTOGroup連動
                    if (equipmentType == GlobalConstant.EQUIPMENT_TYPE_UNIT && "NV200" == IconManager.SearchEquipmentImageIndex(iconIndex))
                    {
                        // The AUTOGroup layout runs only for unit equipment whose icon resolves to
                        // the literal above, and only when the HSMode or AUTOGroup constant reads
                        // exactly 1.
                        if (1 == FW.Common.ConstantManager.Instance.GetAsInt("HSMode")
                            || 1 == FW.Common.ConstantManager.Instance.GetAsInt("AUTOGroup"))
                        {
                            SetAutogroup(equipmentId);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs only while a drag is armed. It builds the drag payload from the tree's selected
        /// node, writes it to the shared memory map and runs a WinForms DoDragDrop. The payload is
        /// clearing again when the drop is cancelled or lands outside the image area. The handler
        /// detaches itself once it has handled a move with the button held or released, whether or
        /// not a drag starts.
        /// </summary>
        private void tvwEquipmentsTree_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            APLog.Print("MainForm_4K", APLog.LogLevel.Trace, "tvwEquipmentsTree_MouseMove()");

            EventTreeControl tree = (EventTreeControl)sender;
            System.Windows.Point p = Mouse.GetPosition(tree);

            // When the button is no longer pressed, the else branch disarms the drag instead.
            if (e.LeftButton == MouseButtonState.Pressed) {
                //移動幅が小さい場合はドラッグ動作しないようにする
                if (((this._nodeDownPoint.X - 5 < p.X) &&
                        (this._nodeDownPoint.X + 5 > p.X)) &&
                   ((this._nodeDownPoint.Y - 5 < p.Y) &&
                        (this._nodeDownPoint.Y + 5 > p.Y))) {
                    // Moves that stay strictly within 5 pixels of the press point on both axes are
                    // ignored. Example: with a press at (100,50), a move to (104,53) returns here.
                    // A move to (105,50) proceeds, because 100 + 5 > 105 is false.
                    return;
                }

                if (tree.SelectedItem != null) {

                    EquipmentEventTreeNode selectNodeEqp = tree.SelectedItem as EquipmentEventTreeNode;
                    HierarchyEventNode selectNodeHie;

                    int equipmentId;
                    int cameraId;
                    int cameraCh;

                    // An equipment node gives its IDs and channel directly. A hierarchy node gives
                    // them through its CameraModel tag.
                    if (selectNodeEqp != null) {
                        equipmentId = selectNodeEqp.EquipmentId;
                        cameraId = selectNodeEqp.CameraId;
                        cameraCh = selectNodeEqp.CameraCh;
                    }
                    else {
                        selectNodeHie = (HierarchyEventNode)tree.SelectedItem;
                        CameraModel camera = selectNodeHie.Tag as CameraModel; 
                        if (camera == null) {
                            // A hierarchy node without a camera gets both NONE sentinels, so it
                            // reaches the group branch below.
                            equipmentId = GlobalConstant.EQUIPMENT_SELECTED_NONE;
                            cameraId = GlobalConstant.CAMERA_SELECTED_NONE;
                            cameraCh = 0;
                        }
                        else {
                            equipmentId = camera.EquipmentId;
                            cameraId = camera.CameraId;
                            cameraCh = camera.ChannelId;
                        }
                    }

                    Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel selectedEquipment;

                    //nodeがカメラなら
                    if (cameraId != GlobalConstant.CAMERA_SELECTED_NONE) {
                        //modelへ設定
                        selectedEquipment = this.getEquipmentModelInfo(equipmentId); 
                        // A single camera becomes the equipment's only camera, keyed by its
                        // channel number.
                        selectedEquipment.CameraList.Add(cameraCh, this.GetCameraInfo(cameraId));
                    }
                    else {
                        // The number of live areas in the current mode caps how many cameras an
                        // equipment or group drag can carry.
                        int maxAreaCount = GetLiveIPAreas(_areaMode).Count;
                        //nodeが装置なら入っているカメラをmodelへ設定
                        if (equipmentId != GlobalConstant.EQUIPMENT_SELECTED_NONE) {
                            selectedEquipment = this.getEquipmentModelInfo(equipmentId);

                            Lorvolin.Bus.Asx.FW.Common.CommandInfo commandInfo;
                            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
                            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success) {
                                ICameraInfo cameraInfo = (ICameraInfo)commandInfo.Command;
                                System.Collections.ObjectModel.Collection<CameraModel> collection = new System.Collections.ObjectModel.Collection<CameraModel>();
                                if (cameraInfo.GetCameraList(equipmentId, out collection) == GlobalConstant.AsDB_API_SUCCESS) {
                                    foreach (CameraModel cameraModel in collection) {
                                        // The partition must enable both the equipment ID under
                                        // kind 0 and the camera ID under the camera kind. Adding
                                        // stops as soon as the cap is reached.
                                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, cameraModel.EquipmentId)
                                            && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(GlobalConstant.CAMERAPARTITION_KIND_CAMERA, cameraModel.CameraId)) {
                                            selectedEquipment.CameraList.Add(cameraModel.ChannelId, cameraModel);
                                            if (selectedEquipment.CameraList.Count >= maxAreaCount) {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            // A group collects the cameras among its direct children, skips
                            // duplicate camera IDs and stops at the area cap. The cameras are then
                            // renumbered with keys 0, 1, 2 and so on, in the order the filter
                            // yields them.
                            HierarchyEventNode group = tree.SelectedItem as HierarchyEventNode;
                            if (group != null) {
                                selectedEquipment = new EquipmentModel();
                                selectedEquipment.EquipmentType = -1;
                                // 重複除外
                                Dictionary<int, CameraModel> filter = new Dictionary<int, CameraModel>();
                                foreach (HierarchyEventNode node in group.ChildrenNodes)
                                {
                                    if (node.NodeType == HierarchyNodeType.Camera)
                                    {
                                        CameraModel cam = node.Tag as CameraModel;
                                        if (cam == null || filter.ContainsKey(cam.CameraId))
                                            continue;
                                        filter.Add(cam.CameraId, cam);
                                        if (filter.Count >= maxAreaCount)
                                            break;
                                    }
                                }
                                int idx = 0;
                                foreach (KeyValuePair<int, CameraModel> child in filter)
                                {
                                    selectedEquipment.CameraList.Add(idx, child.Value);
                                    idx++;
                                }
                            }
                            else {
                                // A node that is neither a camera, an equipment nor a group has
                                // nothing to drag. The press is forgotten, the handler is detached
                                // and mouse capture is released.
                                this._nodeDownPoint = new System.Windows.Point();
                                tree.MouseMove -= tvwEquipmentsTree_MouseMove;
                                tree.ReleaseMouseCapture();
                                return;
                            }
                        }
                    }

                    #region ドラッグ開始                    
                    APLog.Print("MainForm_4K", APLog.LogLevel.Trace, "tvwEquipmentsTree_MouseMove() Drop Start.");
                    // The model is written to the memory map before DoDragDrop, which blocks until
                    // the drop ends. The map therefore holds the payload for the whole drag.
                    Lorvolin.Bus.Asx.Logic.Equipments.Common.DragDropMemoryMap.WriteMemoryMap(selectedEquipment, System.Windows.Forms.DragDropEffects.Copy);

                    System.Windows.Forms.DragDropEffects effect = this.DoDragDrop(selectedEquipment, System.Windows.Forms.DragDropEffects.Copy);

                    // After the drop, the cursor is tested against the bounds of
                    // uiaImageAreaDummy. A cancelled drop or a drop outside those bounds clears
                    // the memory map.
                    System.Drawing.Point controlPoint = this.PointToClient(System.Windows.Forms.Cursor.Position);
                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle(uiaImageAreaDummy.Left, uiaImageAreaDummy.Top, uiaImageAreaDummy.Width, uiaImageAreaDummy.Height);
                    bool isPosInArea = rect.Contains(controlPoint);
                    APLog.Print("MainForm_4K", APLog.LogLevel.Trace,
                        "tvwEquipmentsTree_MouseMove() Drop End. Effect:" + effect.ToString() + ", isPosInArea:" + isPosInArea);

                    if (effect == System.Windows.Forms.DragDropEffects.None || !isPosInArea) {
                        //ドロップできなかった場合は書き込んだ情報をクリアする
                        Lorvolin.Bus.Asx.Logic.Equipments.Common.DragDropMemoryMap.ClearMemoryMap();
                    }
                    #endregion

                    // Disarms after every drag attempt, so one press starts at most one drag.
                    this._nodeDownPoint = new System.Windows.Point();
                    tree.MouseMove -= this.tvwEquipmentsTree_MouseMove;
                }
            }
            else {             
                APLog.Print("MainForm_4K", APLog.LogLevel.Trace, "tvwEquipmentsTree_MouseMove() Invalid Move.");
                this._nodeDownPoint = new System.Windows.Point();
                tree.MouseMove -= this.tvwEquipmentsTree_MouseMove;
            }
        }

        
        /// <summary>
        /// Ends any armed drag and then treats the release as a click. That click switches live
        /// video or opens the decoder or DVR window for the node under the pointer.
        /// </summary>
        private void tvwEquipmentsTree_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.Trace, "tvwEquipmentsTree_MouseUp()");
            EventTreeControl eventTreeControl = tvwEquipments;
            if (tvwEquipments.Visibility == System.Windows.Visibility.Hidden)
            {
                eventTreeControl = tvwSearchRecorder;
            }
            // Clearing the press point and detaching the move handler here stops later moves
            // without a new press from starting a drag.
            this._nodeDownPoint = new System.Windows.Point();

            eventTreeControl.MouseMove -= this.tvwEquipmentsTree_MouseMove;
            
            // tvwEquipments_MouseClick ignores the sender it receives and looks up the node under
            // the pointer again.
            this.tvwEquipments_MouseClick(sender, e);
        }
    }
}
