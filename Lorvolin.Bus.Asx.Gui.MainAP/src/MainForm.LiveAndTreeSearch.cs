/*
 * Handles a camera chosen for live view, the camera status icons in the equipment and search
 * trees, the decoder control window, and the recorder and group search boxes. EquipmentsLive
 * pauses alarm events and timers and rewrites the per-area entries of _areaInfo. It then sends
 * window messages so the image areas show the camera, and restores the alarm events and status
 * timer in a finally block. The tree methods walk root nodes and their direct children, reading
 * camera status from image indexes through IconManager. The two TextChanged handlers filter each
 * typed character through CheckStringName while detached from their own event.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// MainForm
    /// </summary>
    public partial class MainForm
    {
        #region メソッド

        #region ライブ表示に関する処理

        #region カメラ連動処理

        /// <summary>
        /// カメラ連動処理です
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="cameraCh"></param>
        /// <param name="equipmentId"></param>
        /// <param name="equipmentName"></param>
        /// <param name="equipmentType"></param>
        /// <param name="cameraName"></param>
        private void EquipmentsLive(int cameraId, int cameraCh, int equipmentId, string equipmentName, int equipmentType,
                                    string cameraName)
        {
            // Puts the camera into the selected image area, or into area 0 after switching to
            // one-area layout when the one-display menu item is checked. It updates the
            // recorder/camera label and reloads timeline data. Of the parameters, only cameraId
            // and equipmentId are read; names, channel and type are looked up again from the IDs.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "EquipmentsLive()");

            //アラームイベントを止める
            _cu950ControllerEventManager.DisposeDataMode = true;

            //タイマー処理を止める
            StopControlTimer();
            // The alarm suppression and timer stop above come before the try, so the finally block
            // always undoes the alarm suppression. The finally block also leaves tmrStatus enabled
            // on exit, even if it was disabled on entry.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //今現在のエリアのイメージを読み込んでいるスレッドを止める
                StopImageAreaReportEntry();

                // Resets the audio-extraction and cropping group IDs in the image processes to "0"
                // and clears _lastGroupID to match, so no group setting carries over to the new
                // camera.
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");

                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                _lastGroupID = 0;

                // Pages 2 and 3 of the camera control panel are the phone and microphone pages,
                // and the mic-return click handler is called directly with null arguments to turn
                // the microphone off.
                if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                {
                    //ニトロフォンとマイク音声コントローラページの場合はマイクオフ
                    picMicReturn_MouseClick(null, null);
                }
                

                //再生状態で再生継続のオプションを使用している場合には、再生時間に0秒を指定しているので
                //再生状態を絶えず送っている処理を停止する。
                if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
                {
                    // Only during playback with the continue-playback option: the status timer is
                    // stopped, and the play time and play status are requested once so the state
                    // matches a freshly started timer.
                    tmrStatus.Enabled = false;
                    //再生状態をCU950検知タイマから送信しているので、停めておいたタイマを開始したのと同じ状態にする。
                    allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                    allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);
                }

                // iconStatus is the target area index: 0 in one-display mode, _selectArea in
                // multi-area mode.
                int iconStatus = 0;

                EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);

                int frmCnt = 0;
                string wkSendCameraData;
                string wkSendAreaData;

                int wkEqId = 0;
                int wkCamId = 0;

                // One-display mode always targets area 0 and resets _selectArea to 0, discarding
                // whichever area was selected.
                if (mnuOneDisplayMode.CheckState == CheckState.Checked)
                {
                    // データを作る
                    frmCnt = 1;
                    wkEqId = equipmentId;
                    wkCamId = cameraId;

                    // CU950 画像停止
                    // CU950 消去してからデータ送信
                    // すでに選択されているエリアに連動
                    iconStatus = 0;
                    _selectArea = 0;

                    // Camera selection string is "count,area,equipment,camera," with a trailing
                    // comma; for equipmentId 12 and cameraId 34 it becomes "1,0,12,34,".
                    wkSendCameraData = frmCnt.ToString();
                    wkSendCameraData += "," + iconStatus.ToString();
                    wkSendCameraData += "," + wkEqId.ToString();
                    wkSendCameraData += "," + wkCamId.ToString();
                    wkSendCameraData += ",";

                    wkSendCameraData = wkSendCameraData ?? "";

                    //画像停止
                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                    // Images are switched off and every area is stopped before the layout changes
                    // to OneMode, so no area keeps streaming while the layout is resized.
                    allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);

                    //初期化

                    _areaMode = ImageAreaUC.AreaModeType.OneMode;

                    //アイコン
                    ChangeRaiseNumberOfArea(_areaMode);

                    liveMainFormIP_resize();


                    allIP_SendMessageString(WMP_CAM_SELECT_0, wkSendCameraData);

                    // 送信データ作成
                    // カメラ情報をイベントに設定して、データを送信する

                    // 単一エリアモードへ変更
                    for (int ia = 0; ia < MAX_AREA; ia++)
                    {
                        // Area 0 receives the camera and every other area up to MAX_AREA is
                        // blanked, so only one area holds any camera after this loop.
                        if (ia == iconStatus)
                        {
                            Logic.AsDB.Camera wcm = new Logic.AsDB.Camera();
                            CameraModel wkCameraInfo = null;

                            _areaInfo[ia].imageInfo.equipmentID = wkEqId;
                            _areaInfo[ia].imageInfo.equipmentName = GetEquipmentName(wkEqId);
                            _areaInfo[ia].imageInfo.equipmentType = GetEquipmentType(wkEqId);
                            _areaInfo[ia].imageInfo.cameraID = wkCamId;
                            _areaInfo[ia].imageInfo.cameraCH = GetCameraCh(wkCamId);
                            _areaInfo[ia].imageInfo.cameraName = GetCameraName(wkCamId);
                            _areaInfo[ia].imageInfo.type = COMMAND_TYPE_LIVE;
                            _areaInfo[ia].imageInfo.additionImageInfo.alarmMessage = "";

                            // getTarget stays 0 unless an equipment ID is set and the camera
                            // database lookup returns 0; only then is it taken from the camera
                            // record.
                            _areaInfo[ia].imageInfo.getTarget = 0; //初期値

                            if (wkEqId == 0)
                            {
                                _areaInfo[ia].imageInfo.iconType = "";
                            }
                            else
                            {
                                _areaInfo[ia].imageInfo.iconType =
                                    EquipmentManager.Instance.GetInfo(wkEqId, "IconType", null);

                                if (wcm.GetCameraInfo(_areaInfo[ia].imageInfo.cameraID, out wkCameraInfo) == 0)
                                {
                                    //広域
                                    _areaInfo[ia].imageInfo.getTarget = wkCameraInfo.GetTarget;
                                }
                            }

                            // The camera database object is created and disposed once per filled
                            // area inside the loop.
                            wcm.Dispose();
                            wcm = null;
                        }
                        else
                        {
                            _areaInfo[ia].imageInfo.equipmentID = 0;
                            _areaInfo[ia].imageInfo.equipmentName = "";
                            _areaInfo[ia].imageInfo.equipmentType = 0;
                            _areaInfo[ia].imageInfo.cameraID = 0;
                            _areaInfo[ia].imageInfo.cameraCH = 0;
                            _areaInfo[ia].imageInfo.cameraName = "";
                            _areaInfo[ia].imageInfo.type = COMMAND_TYPE_LIVE;
                            _areaInfo[ia].imageInfo.additionImageInfo.alarmMessage = "";
                            _areaInfo[ia].imageInfo.iconType = "";
                            _areaInfo[ia].imageInfo.getTarget = 0;
                        }
                    }

                    // During playback with continue-playback enabled, PlayContinue carries the
                    // playback state over to the new camera; otherwise the state becomes Live.
                    if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
                    {
                        //初期表示時の状態を反映
                        PlayContinue(equipmentId);
                    }
                    else
                    {
                        _playState = ImageAreaUC.PlayStateType.Live;
                    }

                    //再描画
                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);

                    // Leaving one-display setup clears _singleAreaMode.
                    _singleAreaMode = false;
                }
                else
                {
                    // エリアの配置位置
                    if (_playState == ImageAreaUC.PlayStateType.Live ||
                        _areaInfo[_selectArea].imageInfo.cameraID != cameraId || !SettingData.Instance.PlayContiniue)
                    {
                        string sendMessage = "";

                        wkEqId = equipmentId;
                        wkCamId = cameraId;

                        // In single-area mode the camera is first removed from every area that
                        // shows it and then assigned to the selected area. Because of this order,
                        // if the selected area already held the camera, it is cleared and then
                        // filled again rather than left empty.
                        if (_singleAreaMode)
                        {
                            //単一エリアモードの場合
                            for (int ia = 0; ia < MAX_AREA; ia++)
                            {
                                if (_areaInfo[ia].imageInfo.cameraID == wkCamId)
                                {
                                    _areaInfo[ia].imageInfo.equipmentID = 0;
                                    _areaInfo[ia].imageInfo.equipmentName = "";
                                    _areaInfo[ia].imageInfo.equipmentType = 0;
                                    _areaInfo[ia].imageInfo.cameraID = 0;
                                    _areaInfo[ia].imageInfo.cameraCH = 0;
                                    _areaInfo[ia].imageInfo.cameraName = "";
                                    _areaInfo[ia].imageInfo.type = COMMAND_TYPE_LIVE;
                                    _areaInfo[ia].imageInfo.additionImageInfo.alarmMessage = "";
                                    _areaInfo[ia].imageInfo.iconType = "";
                                    _areaInfo[ia].imageInfo.getTarget = 0;
                                }

                                if (ia == _selectArea)
                                {
                                    Logic.AsDB.Camera wcm = new Logic.AsDB.Camera();
                                    CameraModel wkCameraInfo = null;

                                    _areaInfo[ia].imageInfo.equipmentID = wkEqId;
                                    _areaInfo[ia].imageInfo.equipmentName = GetEquipmentName(wkEqId);
                                    _areaInfo[ia].imageInfo.equipmentType = GetEquipmentType(wkEqId);
                                    _areaInfo[ia].imageInfo.cameraID = wkCamId;
                                    _areaInfo[ia].imageInfo.cameraCH = GetCameraCh(wkCamId);
                                    _areaInfo[ia].imageInfo.cameraName = GetCameraName(wkCamId);
                                    _areaInfo[ia].imageInfo.type = COMMAND_TYPE_LIVE;
                                    _areaInfo[ia].imageInfo.additionImageInfo.alarmMessage = "";
                                    _areaInfo[ia].imageInfo.getTarget = 0; //初期値

                                    if (wkEqId == 0)
                                    {
                                        _areaInfo[ia].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        _areaInfo[ia].imageInfo.iconType =
                                            EquipmentManager.Instance.GetInfo(wkEqId, "IconType", null);

                                        if (wcm.GetCameraInfo(_areaInfo[ia].imageInfo.cameraID, out wkCameraInfo) == 0)
                                        {
                                            //広域
                                            _areaInfo[ia].imageInfo.getTarget = wkCameraInfo.GetTarget;
                                        }
                                    }

                                    wcm.Dispose();
                                    wcm = null;
                                }
                            }

                            // Builds one message for all areas: area 00 carries the selected
                            // area's size, position and camera data, and every other area sends
                            // zeros. For example, area 1 becomes
                            // "Area01ST:0,0,0,0,0,0,0,,:Area01ED". The message ends with
                            // "SelectArea:0:SelectArea" and the area mode number.
                            for (int ia = 0; ia < MAX_AREA; ia++)
                            {
                                // The selected area's data is always sent as area 00, whichever
                                // index _selectArea holds.
                                if (ia == 0)
                                {
                                    sendMessage += "Area" + ia.ToString("d2") + "ST:";
                                    sendMessage += _areaInfo[_selectArea].width + ",";
                                    sendMessage += _areaInfo[_selectArea].height + ",";
                                    sendMessage += _areaInfo[_selectArea].locationX + ",";
                                    sendMessage += _areaInfo[_selectArea].locationY + ",";
                                    sendMessage += _areaInfo[_selectArea].imageInfo.equipmentID + ",";
                                    sendMessage += _areaInfo[_selectArea].imageInfo.cameraID + ",";
                                    sendMessage += _areaInfo[_selectArea].imageInfo.getTarget + ",";
                                    sendMessage += _areaInfo[_selectArea].imageInfo.type + ",";
                                    sendMessage += _areaInfo[_selectArea].imageInfo.additionImageInfo.alarmMessage;
                                    sendMessage += ":Area" + ia.ToString("d2") + "ED";
                                    sendMessage += "SelectArea:0:SelectArea";
                                }
                                else
                                {
                                    sendMessage += "Area" + ia.ToString("d2") + "ST:";
                                    sendMessage += "0,0,0,0,0,0,0,,";
                                    sendMessage += ":Area" + ia.ToString("d2") + "ED";
                                }
                            }

                            sendMessage += "AreaMode:";
                            sendMessage += ((int)_areaMode).ToString();
                            sendMessage += ":AreaMode";

                            // The stop-all and image-info messages are sent while m_MutexMessage
                            // is held, so other holders of that mutex cannot interleave messages
                            // between them.
                            WaitMutex(m_MutexMessage, -1);


                            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                            allIP_SendMessageString(WMP_IMAGE_INFO_SET, sendMessage);

                            ReleaseMutex(m_MutexMessage);

                            if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
                            {
                                //初期表示時の状態を反映
                                PlayContinue(equipmentId);
                            }
                            else
                            {
                                _playState = ImageAreaUC.PlayStateType.Live;
                            }
                        }
                        else
                        {
                            //複数エリアモードの場合
                            for (int ia = 0; ia < MAX_AREA; ia++)
                            {
                                // In multi-area mode each area already showing this camera is
                                // cleared in the image process with "mode,area,0,0,0" (for example
                                // "2,3,0,0,0" when the mode value is 2 and area 3 holds it). It is
                                // then blanked locally, so the camera moves to the selected area
                                // instead of appearing twice.
                                if (_areaInfo[ia].imageInfo.cameraID == wkCamId)
                                {
                                    string wkMessage = ((int)_areaMode).ToString() + "," + ia + ",0,0,0";
                                    allIP_SendMessageString(WMP_AREA_CLEAR, wkMessage);
                                    _areaInfo[ia].imageInfo.equipmentID = 0;
                                    _areaInfo[ia].imageInfo.equipmentName = "";
                                    _areaInfo[ia].imageInfo.equipmentType = 0;
                                    _areaInfo[ia].imageInfo.cameraID = 0;
                                    _areaInfo[ia].imageInfo.cameraCH = 0;
                                    _areaInfo[ia].imageInfo.cameraName = "";
                                    _areaInfo[ia].imageInfo.type = COMMAND_TYPE_LIVE;
                                    _areaInfo[ia].imageInfo.additionImageInfo.alarmMessage = "";
                                    _areaInfo[ia].imageInfo.iconType = "";
                                    _areaInfo[ia].imageInfo.getTarget = 0; //初期値
                                }
                            }

                            allIP_SendMessage(WM_MAIN_P_SELECT_POS, 0, IntPtr.Zero);

                            //(↓)データを作り、送る
                            iconStatus = _selectArea;

                            // frmCnt is still 0 on this path, so the string is
                            // "0,area,equipment,camera,", for example "0,2,12,34," when area 2 is
                            // selected.
                            wkSendCameraData = frmCnt.ToString();
                            wkSendCameraData += "," + iconStatus.ToString();
                            wkSendCameraData += "," + wkEqId.ToString();
                            wkSendCameraData += "," + wkCamId.ToString();
                            wkSendCameraData += ",";

                            allIP_SendMessageString(WMP_CAM_SELECT_1, wkSendCameraData);
                            //(↑)

                            // 送信データ作成
                            // カメラ情報をイベントに設定して、データを送信する
                            for (int iCtl = 0; iCtl < MAX_AREA; iCtl++)
                            {
                                // Only the selected area is filled; other areas keep their current
                                // cameras.
                                if (iCtl == iconStatus)
                                {     
                                    Logic.AsDB.Camera wcm = new Logic.AsDB.Camera();
                                    CameraModel wkCameraInfo = null;

                                    _areaInfo[iCtl].imageInfo.equipmentID = wkEqId;
                                    _areaInfo[iCtl].imageInfo.equipmentName = GetEquipmentName(wkEqId);
                                    _areaInfo[iCtl].imageInfo.equipmentType = GetEquipmentType(wkEqId);
                                    _areaInfo[iCtl].imageInfo.cameraID = wkCamId;
                                    _areaInfo[iCtl].imageInfo.cameraCH = GetCameraCh(wkCamId);
                                    _areaInfo[iCtl].imageInfo.cameraName = GetCameraName(wkCamId);
                                    _areaInfo[iCtl].imageInfo.type = COMMAND_TYPE_LIVE;
                                    _areaInfo[iCtl].imageInfo.additionImageInfo.alarmMessage = "";

                                    _areaInfo[iCtl].imageInfo.getTarget = 0; //初期値
                                    if (wkEqId == 0)
                                    {
                                        _areaInfo[iCtl].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        _areaInfo[iCtl].imageInfo.iconType =
                                            EquipmentManager.Instance.GetInfo(wkEqId, "IconType", null);

                                        if (wcm.GetCameraInfo(_areaInfo[iCtl].imageInfo.cameraID, out wkCameraInfo) == 0)
                                        {
                                            //広域
                                            _areaInfo[iCtl].imageInfo.getTarget = wkCameraInfo.GetTarget;
                                        }
                                    }

                                    wcm.Dispose();
                                    wcm = null;
                                }
                            }

                            if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
                            {
                                //初期表示時の状態を反映
                                PlayContinue(equipmentId);
                            }
                            else
                            {
                                _playState = ImageAreaUC.PlayStateType.Live;
                            }

                        }

                        //画像読み込み開始
                        //main_IPを操作するため、TLの可変枠を最背面にする必要がある。
                        popupMsgSendToBack();
                        // Reloads the images in all areas, passing _procNumber; the popup is
                        // pushed behind first and brought back afterwards.
                        allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
                        popupMsgBringToFront();
                    }
                }

                // The label always shows the selected area's equipment and camera, which in the
                // skipped case is the camera already there.
                lblRecorderAndCamName.Text =
                    GetEquipmentName(_areaInfo[_selectArea].imageInfo.equipmentID) + " " +
                    GetCameraName(_areaInfo[_selectArea].imageInfo.cameraID);

                // TLの再描画（時間帯がないとデータがない状態となるため）
                StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

            }
            finally
            {
                // Re-enables the status timer only if it is off, which covers the playback case
                // that disabled it above and any exception thrown before that point.
                if (!tmrStatus.Enabled)
                {
                    tmrStatus.Enabled = true;
                }

                //アラームイベントを動かす
                _cu950ControllerEventManager.DisposeDataMode = false;

                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// 機器と配下のカメラの稼動状態の再設定を行います。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        private void ResetEquipmentTreeCameraIcon(int cameraId)
        {
            // Both the equipment tree and the search-recorder tree are updated the same way. Each
            // root node and its direct children are visited, and deeper levels are not walked
            // here.
            foreach (TreeNode node in tvwEquipments.Nodes)
            {
                // A true result means the root was handled as a camera-bearing node, so its
                // children are reset the same way. A false result means a hierarchy node without a
                // camera tag, which is passed to ChangeHierarchyNodeIcon with the camera's
                // equipment ID.
                if (ResetCameraIcon(node, cameraId))
                {
                    foreach (TreeNode childNode in node.Nodes)
                    {
                        ResetCameraIcon(childNode, cameraId);
                    }
                }
                else
                {
                    ChangeHierarchyNodeIcon((HierarchyNode)node, GetEquipmentID(cameraId), cameraId, true);
                }
            }

            foreach (TreeNode node in tvwSearchRecorder.Nodes)
            {
                if (ResetCameraIcon(node, cameraId))
                {
                    foreach (TreeNode childNode in node.Nodes)
                    {
                        ResetCameraIcon(childNode, cameraId);
                    }
                }
                else
                {
                    ChangeHierarchyNodeIcon((HierarchyNode)node, GetEquipmentID(cameraId), cameraId, true);
                }
            }
        }

        /// <summary>
        /// 表示中のカメラの稼動状態の再取得を行います
        /// </summary>
        /// <param name="node">ノード</param>
        /// <param name="cameraId">カメラID</param>
        private bool ResetCameraIcon(TreeNode node, int cameraId)
        {

            int imageIndex;
            int nodeCameraId;

            // Any node that is not an EquipmentTreeNode is handled as a HierarchyNode whose camera
            // comes from its Tag.
            if (node is EquipmentTreeNode)
            {
                EquipmentTreeNode equipmentNode = node as EquipmentTreeNode;
                imageIndex = equipmentNode.ImageIndex;
                nodeCameraId = equipmentNode.CameraId;
            }
            else
            {
                HierarchyNode hierarchyNode = node as HierarchyNode;
                imageIndex = hierarchyNode.ImageIndex;
                CameraModel camera = hierarchyNode.Tag as CameraModel;
                if (camera != null)
                {
                    nodeCameraId = camera.CameraId;
                }
                else
                {
                    // False only for a hierarchy node without a CameraModel tag; callers use this
                    // to choose the hierarchy icon path.
                    return false;
                }
            }

            // The icon changes only on an ID match, but the method returns true for any
            // camera-bearing node, matched or not.
            if (nodeCameraId == cameraId)
            {
                // IconManager maps the current image index to its normal-state index. Both
                // ImageIndex and SelectedImageIndex are set so the icon stays the same when the
                // node is selected.
                int st = IconManager.ChangeIconOK(imageIndex);
                node.ImageIndex = st;
                node.SelectedImageIndex = st;
            }

            return true;
        }

        /// <summary>
        /// 宅外ヘルスチェック異常カメラ、カメラ接続異常カメラのリストを取得します
        /// </summary>
        /// <param name="healthCheckNgEquipmentIdCollection">宅外ヘルスチェック異常カメラIDリスト</param>
        /// <param name="disconnectedCameraIdCollection">宅内ディウス、結線リトライ異常カメラIDリスト</param>
        private void GetDisconnectedEquipment(out Collection<int> healthCheckNgEquipmentIdCollection, out Collection<int> disconnectedCameraIdCollection)
        {
            // Scans only tvwEquipments. Root nodes whose icon status check fails add their
            // equipment ID to the health-check list; children that are EquipmentTreeNode add their
            // camera ID to the disconnected list. Nothing is deduplicated, and both lists are
            // empty when no icon fails.
            healthCheckNgEquipmentIdCollection = new Collection<int>();
            disconnectedCameraIdCollection = new Collection<int>();

            foreach (TreeNode node in tvwEquipments.Nodes)
            {
                int imageIndex;
                int equipmentId;
                if (node is EquipmentTreeNode)
                {
                    EquipmentTreeNode eNode = node as EquipmentTreeNode;
                    imageIndex = eNode.ImageIndex;
                    equipmentId = eNode.EquipmentId;
                    if (!IconManager.CheckIconStatus(imageIndex))
                    {
                        healthCheckNgEquipmentIdCollection.Add(equipmentId);
                    }
                }
                else
                {
                    // A hierarchy root without a CameraModel tag adds nothing itself, but its
                    // children are still scanned below.
                    HierarchyNode hierarchyNode = node as HierarchyNode;
                    imageIndex = hierarchyNode.ImageIndex;
                    CameraModel camera = hierarchyNode.Tag as CameraModel;
                    if (camera != null)
                    {
                        equipmentId = camera.EquipmentId;
                        if (!IconManager.CheckIconStatus(imageIndex))
                        {
                            healthCheckNgEquipmentIdCollection.Add(equipmentId);
                        }
                    }
                }

                foreach (TreeNode childNode in node.Nodes)
                {
                    if (childNode is EquipmentTreeNode)
                    {
                        EquipmentTreeNode camera = childNode as EquipmentTreeNode;
                        if (!IconManager.CheckIconStatus(childNode.ImageIndex))
                        {
                            disconnectedCameraIdCollection.Add(camera.CameraId);
                        }
                    }
                    else
                    {
                        // Hierarchy child nodes are handed to GetHealthNGCameraList, which adds to
                        // the same two collections by reference.
                        GetHealthNGCameraList((HierarchyNode)childNode, ref healthCheckNgEquipmentIdCollection, ref disconnectedCameraIdCollection);
                    }
                }
            }
        }
        #endregion

        #endregion

        
        /// <summary>デコーダフォーム表示</summary>
        /// <param name="equipmentId">機器ID</param>
        private void DispDecoderForm(int equipmentId)
        {
            //スタックオーバーフローとならないよう再入禁止とする
            if (_flgDecoderControlForm) return;

            // The flag is set inside the try and nothing in this method clears it, so later calls
            // return at once until the flag is cleared.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //再入禁止
                _flgDecoderControlForm = true;

                //宅外ヘルスチェック, ディウス, 結線リトライ異常カメラリスト
                Collection<int> healthCheckNgEquipmentIdCollection = new Collection<int>();
                // Both collections created here are replaced by the out call on the next line.
                Collection<int> disconnectedCameraIdCollection = new Collection<int>();

                GetDisconnectedEquipment(out healthCheckNgEquipmentIdCollection, out disconnectedCameraIdCollection);


                //デコーダ制御フォーム表示
                DecoderForm _dcForm = new DecoderForm(equipmentId, healthCheckNgEquipmentIdCollection, disconnectedCameraIdCollection);
                // The decoder form is shown modeless with this form as owner, and its FormClosed
                // event is routed to DecoderControlFormClosedHandler.
                _dcForm.FormClosed += DecoderControlFormClosedHandler;
                _dcForm.Show(this);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion


        #region 形態検索・方式検索の検索機器選択
        #region ピクチャボックスイベント
        
        #region 検索機器選択
        
        /// <summary>形態検索の検索対象機器検索ボタン</summary>
        private void picSearchRecorder_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button runs the search. The key is saved in _lastSearchRecorderKey
            // before SetSearchRecorderTree is called, so the stored key matches the tree being
            // shown.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // 最後に入力された文字をキーに検索する
                    _lastSearchRecorderKey = txtSearchRecorder.Text;
                    SetSearchRecorderTree(_lastSearchRecorderKey);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        #endregion
        #endregion
        
        #region テキストボックスイベント

        #region 検索機器入力

        /// <summary>
        /// 「検索条件」入力テキストボックスの入力
        /// </summary>
        private void txtSearchRecorder_TextChanged(object sender, EventArgs e)
        {
            // Detaches itself first, because assigning Text below would raise TextChanged again.
            // It reattaches at the end.
            txtSearchRecorder.TextChanged -= txtSearchRecorder_TextChanged;
            string wkText = string.Empty;

            // The caret position moves back one for every rejected character anywhere in the text.
            // For example, "ab#c" with the caret at 4 and '#' rejected becomes "abc" with the
            // caret at 3.
            int start = txtSearchRecorder.SelectionStart;

            // 入力データの文字数-1までカウント
            for (int i = 0; i < txtSearchRecorder.Text.Length; i++)
            {
                // 入力された文字を取り出す
                string str = txtSearchRecorder.Text.Substring(i, 1);

                // SearchキーのValidationを行う
                CheckStringName chkstr = new CheckStringName(str, 1, 1);
                // Each character is checked alone by CheckStringName with both arguments 1. The
                // accepted text is taken from InputData, so the rebuilt text is built from what
                // the checker returns rather than from the raw character.
                if (chkstr.CheckInputData())
                {
                    // 正しい入力文字を保存する
                    wkText = wkText + chkstr.InputData;
                }
                else
                {
                    start--;
                }
            }

            // Text is rewritten only when filtering changed it, which avoids resetting the caret
            // on valid input. The caret is restored only if it still lies within the new text.
            if (txtSearchRecorder.Text != wkText)
            {
                txtSearchRecorder.Text = wkText;

                if (start <= txtSearchRecorder.Text.Length)
                {
                    txtSearchRecorder.SelectionStart = start;
                }
            }

            txtSearchRecorder.TextChanged += txtSearchRecorder_TextChanged;
        }

        #endregion

        #region グループ名検索

        /// <summary>「グループ名検索」ピクチャボックスのマウスクリックイベント</summary>
        private void picSearchGroup_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button searches, using the box text directly; unlike the recorder
            // search, the key is not stored.
            if (e.Button == MouseButtons.Left)
            {
                try
                {

                    this.Cursor = Cursors.WaitCursor;
                    // 最後に入力された文字をキーに検索する
                    SetSearchGroup(txtSearchGroup.Text);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 「グループ検索」入力テキストボックスの入力
        /// </summary>
        private void txtSearchGroup_TextChanged(object sender, EventArgs e)
        {
            // Detaches itself first, because assigning Text below would raise TextChanged again.
            // It reattaches at the end.
            txtSearchGroup.TextChanged -= txtSearchGroup_TextChanged;
            string wkText = string.Empty;

            // Works the same way as the recorder box: every rejected character moves the caret
            // back one, so "x!y" with the caret at 3 becomes "xy" with the caret at 2.
            int start = txtSearchGroup.SelectionStart;

            // 入力データの文字数-1までカウント
            for (int i = 0; i < txtSearchGroup.Text.Length; i++)
            {
                // 入力された文字を取り出す
                string str = txtSearchGroup.Text.Substring(i, 1);

                // SearchキーのValidationを行う
                CheckStringName chkstr = new CheckStringName(str, 1, 1);
                // Each character is validated on its own, and the value kept is the checker's
                // InputData, not the raw character.
                if (chkstr.CheckInputData())
                {
                    // 正しい入力文字を保存する
                    wkText = wkText + chkstr.InputData;
                }
                else
                {
                    start--;
                }
            }

            // Text is rewritten only when filtering changed it, and the caret is restored only if
            // it is no larger than the new length.
            if (txtSearchGroup.Text != wkText)
            {
                txtSearchGroup.Text = wkText;

                if (start <= txtSearchGroup.Text.Length)
                {
                    txtSearchGroup.SelectionStart = start;
                }
            }

            // Reattaching here lets the next user edit be filtered the same way.
            txtSearchGroup.TextChanged += txtSearchGroup_TextChanged;
        }
        #endregion

        #endregion

        #endregion
    }
}
