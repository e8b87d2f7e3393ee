/*
 * Drives the image areas by sending numeric and string messages through allIP_SendMessage and
 * allIP_SendMessageString, while keeping the form's _areaInfo array in step with what each area
 * shows. StartLiveForEquipmentAndPosition assigns an equipment's cameras to the drop area and the
 * areas after it. StartLiveForSwap exchanges the cameras of two areas, and SpecificAreaClear
 * empties listed areas. All three first set DisposeDataMode, stop the control timer and reset the
 * audio-extraction and cropping group IDs. When the form was not live and PlayContiniue is set,
 * both start paths hand over to PlayContinue; the wiper handlers act only on the selected area in
 * live view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using OPE = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 画像エリアへのライブ開始（ドロップした機器・カメラ、入れ換え）、再生の継続、エリアの解放、
    /// ワイパー: ライブIP（asm300liveIP）へのメッセージで行う（MainForm_4K と同じ手順）
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>パノラマカメラの圧縮種別（エリアに割り当てない）</summary>
        private const int PANORAMA_COMPRESS_TYPE = 4;

        /// <summary>
        /// レイアウトのライブエリア番号（全体グリッドの番号、エリアの並び順）
        /// </summary>
        private List<int> GetLiveIPAreas(ImageAreaUC.AreaModeType areaMode)
        {
            // Maps the layout to a screen count and asks _screenComponent for the area numbers of
            // that count.
            int screenCnt = AreaModeToScreenCnt(areaMode);
            // The two three-area layouts do not use the count from AreaModeToScreenCnt; it is
            // replaced by THREE_A_SCREEN or THREE_B_SCREEN before the lookup.
            if (areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
            {
                screenCnt = THREE_A_SCREEN;
            }
            else if (areaMode == ImageAreaUC.AreaModeType.ThreeBMode)
            {
                screenCnt = THREE_B_SCREEN;
            }
            // A new list is built from the GetAreaNo result, so a caller can remove entries from
            // it, as the start path does when it drops the areas before the drop position.
            return new List<int>(_screenComponent.GetAreaNo(screenCnt));
        }

        /// <summary>
        /// 選択した機器の映像ライブ視聴スタート
        /// </summary>
        /// <param name="eq">機器情報</param>
        /// <param name="position">映像を表示するエリア番号</param>
        private void StartLiveForEquipmentAndPosition(OPE.EquipmentModel eq, int position)
        {
            // The drop position is logged before the camera check, so even a drop that is ignored
            // leaves a log line.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "StartLiveForEquipmentAndPosition() position = " + position);

            // A camera (type 1) passes this check even with an empty camera list. Any other equipment
            // with no cameras leaves before any state is changed, so the controller flag below is
            // never left set.
            if (eq.EquipmentType != (int)DBEquipmentType.Camera && eq.CameraList.Count == 0)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "StartLiveForEquipmentAndPosition() No Camera.");
                return;
            }

            // Mouse wheel events at the time of instantaneous switching cause AP to go down.
            this._cu950ControllerEventManager.DisposeDataMode = true;

            // GPTコントロールを停止する
            this.StopControlTimer();

            // Image-area reporting is stopped before any area changes.
            this.StopImageAreaReportEntry();                                                    //[Task_55016対応]

            // Both group IDs are reset to 0 and _lastGroupID is zeroed to match, so no
            // audio-extraction or cropping group carries over to the new cameras.
            this.allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");

            this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");

            this._lastGroupID = 0;

            // On control panel pages 2 and 3, the microphone return handler is invoked with null
            // arguments before the areas change.
            if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
            {
                this.picMicReturn_MouseClick(null, null);
            }

            // Playback position and status are requested before the areas change, so PlayContinue
            // can resume from them later. The status timer is stopped here and re-enabled further
            // down.
            if (this._playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
            {
                this.tmrStatus.Enabled = false;
                this.allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, (IntPtr)0);        //再生中の場合は、再生位置情報取得
                this.allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, (IntPtr)0);         //再生状態取得
            }

            // areaMode is the integer form of _areaMode, captured once and used in the
            // single-camera select message further down.
            int areaMode = (int)this._areaMode;
            int equipmentId = eq.EquipmentId;
            // operationLogCache groups camera IDs by equipment ID, so the operation log is written
            // only after every message has been sent; a camera repeated in CameraList is logged
            // again, because each key holds a list.
            Dictionary<int, List<int>> operationLogCache = new Dictionary<int, List<int>>();

            // For a group dragged from the tree (type -1) the ID passed to PlayContinue is the first
            // recorder entry in CameraList. If none is a recorder, the ID of the last entry is kept,
            // because the loop assigns before it tests.
            if (eq.EquipmentType == -1)
            {
                // カメラリストのうち最初のカメラ機器のIDを使う
                foreach (var cameraModelPair in eq.CameraList)
                {
                    equipmentId = cameraModelPair.Value.EquipmentId;
                    // The type is read from the equipment record of the camera's EquipmentId, not
                    // from the camera entry itself.
                    int type = this.getEquipmentModelInfo(cameraModelPair.Value.EquipmentId).EquipmentType;
                    if (type == (int)DBEquipmentType.Recorder)
                    {
                        break;
                    }
                }
            }

            // 適用するエリア番号リストを作成
            List<int> targetAreas = new List<int>();

            // カメラが1つ、または1画面表示の場合は表示するエリアを1つに限定
            if (eq.CameraList.Count == 1 || this.mnuOneDisplayMode.CheckState == CheckState.Checked)
            {
                // With one camera, or with the one-display menu checked, only one area is
                // targeted. Example: in OneMode with _selectArea 2 and position 7 the target is
                // area 2; in any other mode it is area 7.
                if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                {
                    targetAreas.Add(this._selectArea);
                }
                else
                {
                    targetAreas.Add(position);
                }
            }
            else
            {
                // Otherwise every live area numbered below the drop position is removed. Example:
                // live areas 0–8 with position 4 leave areas 4–8 for the cameras.
                targetAreas = this.GetLiveIPAreas(this._areaMode);

                // 選択されたエリア以降だけを対象にする
                List<int> areasBeforePosition = new List<int>();
                // Areas below position are collected first and removed in a second loop, because
                // removing items from targetAreas while enumerating it would throw.
                foreach (int areaNo in targetAreas)
                {
                    if (areaNo < position)
                    {
                        areasBeforePosition.Add(areaNo);
                    }
                }
                foreach (int areaNo in areasBeforePosition)
                {
                    targetAreas.Remove(areaNo);
                }
            }

            // 対象となるエリア数だけ繰り返す
            List<int> assignedAreas = new List<int>(); // 割り当て済エリア番号 
            // Cameras are taken in CameraList order; once targetAreas runs out, the remaining
            // cameras are neither shown nor logged.
            foreach (var cameraModelPair in eq.CameraList)
            {
                // Panorama cameras (compress type 4) get no area and no log entry, but they still
                // count in CameraList.Count, so the single-camera branches below depend on the raw
                // count.
                if (cameraModelPair.Value.CompressType == PANORAMA_COMPRESS_TYPE)
                {
                    continue;
                }

                // selEqID is the camera's own EquipmentId, which can differ from eq.EquipmentId
                // when a group is dropped.
                int selEqID = cameraModelPair.Value.EquipmentId; // 選択機器ID
                int camID = cameraModelPair.Value.CameraId; // カメラＩＤ
                int ch = cameraModelPair.Value.ChannelId; // カメラのＣＨ番号
                string camName = cameraModelPair.Value.CameraName; // カメラ名
                // Any area already showing this camera is cleared first, so the same camera never
                // appears in two areas after the assignment below.
                for (int chkArea = 0; chkArea < MAX_AREA; chkArea++)
                {
                    // Every slot from 0 to MAX_AREA-1 is checked, whether or not it is visible in
                    // the current layout.
                    if (this._areaInfo[chkArea].imageInfo.cameraID == camID)
                    {
                        // エリアの初期化
                        int tmpWorkMode = (int)this._areaMode;
                        // The clear message is "areaMode,area,0,0,0"; for area mode 1 and area 5
                        // it reads "1,5,0,0,0".
                        string strMessage = tmpWorkMode.ToString() + "," + chkArea.ToString() + ",0,0,0";
                        this.allIP_SendMessageString(WMP_AREA_CLEAR, strMessage);
                        // The local record is reset to the same empty state that SpecificAreaClear
                        // writes: zero IDs, empty names, empty icon and alarm text, and the live
                        // command type.
                        this._areaInfo[chkArea].imageInfo.equipmentID = 0;
                        this._areaInfo[chkArea].imageInfo.equipmentName = "";
                        this._areaInfo[chkArea].imageInfo.equipmentType = 0;
                        this._areaInfo[chkArea].imageInfo.cameraID = 0;
                        this._areaInfo[chkArea].imageInfo.cameraCH = 0;
                        this._areaInfo[chkArea].imageInfo.cameraName = "";
                        this._areaInfo[chkArea].imageInfo.type = COMMAND_TYPE_LIVE;
                        this._areaInfo[chkArea].imageInfo.additionImageInfo.alarmMessage = "";
                        this._areaInfo[chkArea].imageInfo.iconType = "";
                        this._areaInfo[chkArea].imageInfo.getTarget = 0;
                    }
                }
                // Each camera takes only the lowest-numbered remaining target area, then that area
                // is removed from targetAreas, so two cameras never share an area. Example:
                // targetAreas {3,4,5} with three cameras gives areas 3, 4 and 5 in CameraList
                // order.
                for (int workArea = 0; workArea < MAX_AREA; workArea++)
                {
                    if (targetAreas.Contains(workArea))
                    {
                        // A Camera object is created for each assigned area and disposed after
                        // use, whether or not GetCameraInfo is called.
                        Lorvolin.Bus.Asx.Logic.AsDB.Camera camera = new Lorvolin.Bus.Asx.Logic.AsDB.Camera();
                        OPE.CameraModel camModel = null;

                        // エリアにセットする
                        this._areaInfo[workArea].imageInfo.equipmentID = selEqID;
                        // Name and type come from lookups on selEqID rather than from the
                        // CameraList entry.
                        this._areaInfo[workArea].imageInfo.equipmentName = this.GetEquipmentName(selEqID);
                        this._areaInfo[workArea].imageInfo.equipmentType = this.GetEquipmentType(selEqID);
                        this._areaInfo[workArea].imageInfo.cameraID = camID;
                        this._areaInfo[workArea].imageInfo.cameraCH = ch;
                        this._areaInfo[workArea].imageInfo.cameraName = camName;
                        this._areaInfo[workArea].imageInfo.type = COMMAND_TYPE_LIVE;
                        this._areaInfo[workArea].imageInfo.additionImageInfo.alarmMessage = "";
                        // getTarget defaults to 0 and is overwritten only when the camera lookup
                        // below returns 0.
                        this._areaInfo[workArea].imageInfo.getTarget = 0;

                        // When GetEquipmentID(camID) returns 0, the area gets an empty icon type
                        // and getTarget stays 0.
                        if (this.GetEquipmentID(camID) != 0)
                        {
                            // The icon type is read from EquipmentManager under the key
                            // "IconType", with null as the last argument.
                            this._areaInfo[workArea].imageInfo.iconType = EquipmentManager.Instance.GetInfo(selEqID, "IconType", null);

                            // GetTargetを取得するため、カメラ情報取得
                            if (camera.GetCameraInfo(this._areaInfo[workArea].imageInfo.cameraID, out camModel) == 0)
                            {
                                // A return value of 0 from GetCameraInfo is treated as success,
                                // and only then is camModel read.
                                this._areaInfo[workArea].imageInfo.getTarget = camModel.GetTarget;
                            }
                        }
                        else
                        {
                            this._areaInfo[workArea].imageInfo.iconType = "";
                        }

                        camera.Dispose();
                        camera = null;
                        // Removing the area and breaking keeps each camera to one area;
                        // assignedAreas collects the areas filled by this call.
                        targetAreas.Remove(workArea);
                        assignedAreas.Add(workArea);
                        break;
                    }
                }

                // Every non-panorama camera reached by the loop is logged, even when no target
                // area was left for it.
                if (!operationLogCache.ContainsKey(selEqID))
                {
                    operationLogCache.Add(selEqID, new List<int>());
                }
                operationLogCache[selEqID].Add(camID);

                // 今回の機器枚数分、割当完了していれば終了する
                if (targetAreas.Count == 0)
                {
                    // If targetAreas is empty from the start, the first non-panorama camera is
                    // still cleared from its old area and logged, and the loop then stops.
                    break;
                }
            }

            // A single camera is shown through a per-area clear and select at position, without
            // resending the full 64-area layout.
            if (eq.CameraList.Count == 1)
            {
                // This loop runs exactly once. A single panorama camera, skipped above, is still
                // selected here because the test uses the raw count.
                foreach (var camPair in eq.CameraList)
                {
                    int areaTmp = (int)this._areaMode;
                    // Example: area mode 1 and position 3 clear with "1,3,0,0,0"; equipment 10 and
                    // camera 25 then select with "1,3,10,25,", including the trailing comma.
                    string msg = areaTmp.ToString() + "," + position.ToString() + ",0,0,0";
                    this.allIP_SendMessageString(WMP_AREA_CLEAR, msg);

                    string imgMApp = "";
                    imgMApp += areaMode.ToString();
                    imgMApp += ",";
                    imgMApp += position.ToString();
                    imgMApp += ",";
                    imgMApp += camPair.Value.EquipmentId.ToString();
                    imgMApp += ",";
                    imgMApp += camPair.Value.CameraId.ToString();
                    imgMApp += ",";
                    this.allIP_SendMessageString(WMP_CAM_SELECT_2, imgMApp);
                    // The select-area change message carries the camera ID, not an area number.
                    this.allIP_SendMessageString(WMP_MAIN_P_CHANGE_SELECT_AREA, camPair.Value.CameraId.ToString());
                }
            }
            else
            {
                // Every branch below produces a single string holding 64 area slots, an AreaMode
                // section and a SelectArea section.
                string imageInfoStr = "";

                switch (this._areaMode)
                {
                    case ImageAreaUC.AreaModeType.OneMode:
                        {
                            // In single-area mode only slot 00 carries data, sized from area 0 but
                            // filled with the camera from _selectArea. Slots 01–63 are sent as
                            // zeros, and the selected area is sent as 0.
                            for (int i = 0; i < MAX_AREA; i++)
                            {
                                if (i == 0)
                                {
                                    // A slot reads
                                    // "AreaNNST:width,height,x,y,equipmentID,cameraID,getTarget,type,alarm:AreaNNED"
                                    // with a two-digit number; area 0 at 640x480 and 0,0 with
                                    // equipment 10, camera 25 and getTarget 0 starts
                                    // "Area00ST:640,480,0,0,10,25,0,".
                                    imageInfoStr += "Area" + i.ToString("d2") + "ST:";
                                    imageInfoStr += this._areaInfo[0].width.ToString() + ",";
                                    imageInfoStr += this._areaInfo[0].height.ToString() + ",";
                                    imageInfoStr += this._areaInfo[0].locationX.ToString() + ",";
                                    imageInfoStr += this._areaInfo[0].locationY.ToString() + ",";
                                    imageInfoStr += this._areaInfo[this._selectArea].imageInfo.equipmentID.ToString() + ",";
                                    imageInfoStr += this._areaInfo[this._selectArea].imageInfo.cameraID.ToString() + ",";
                                    imageInfoStr += this._areaInfo[this._selectArea].imageInfo.getTarget.ToString() + ",";
                                    imageInfoStr += this._areaInfo[this._selectArea].imageInfo.type + ",";
                                    imageInfoStr += this._areaInfo[this._selectArea].imageInfo.additionImageInfo.alarmMessage;
                                    imageInfoStr += ":Area" + i.ToString("d2") + "ED";
                                }
                                else
                                {
                                    imageInfoStr += "Area" + i.ToString("d2") + "ST:";
                                    // Empty slots send seven zeros followed by two empty fields
                                    // for type and alarm, so every slot has nine fields.
                                    imageInfoStr += "0,0,0,0,0,0,0,,";
                                    imageInfoStr += ":Area" + i.ToString("d2") + "ED";
                                }
                            }
                            // The AreaMode and SelectArea sections use the same "Name:value:Name"
                            // wrapping as the area slots.
                            imageInfoStr += "AreaMode:";
                            imageInfoStr += ((int)this._areaMode).ToString();
                            imageInfoStr += ":AreaMode";

                            imageInfoStr += "SelectArea:0:SelectArea";
                        }
                        break;
                    default:
                        // Every one of the 64 areas is serialized whatever its mode, so the
                        // message size does not depend on how many areas are visible.
                        for (int imageAreaNo = 0; imageAreaNo < MAX_AREA; imageAreaNo++)
                        {
                            // imageInfoToString builds each slot from _areaInfo, which by now
                            // holds the assignments made above.
                            imageInfoStr += imageInfoToString(imageAreaNo, this._areaInfo);
                        }
                        imageInfoStr += "AreaMode:";
                        imageInfoStr += ((int)this._areaMode).ToString();
                        imageInfoStr += ":AreaMode";

                        // Unlike single-area mode, the drop position is sent as the selected area.
                        imageInfoStr += "SelectArea:";
                        imageInfoStr += position.ToString();
                        imageInfoStr += ":SelectArea";
                        break;
                }

                // The resize runs before the mutex is taken, so it comes before the new image
                // information is sent.
                this.liveMainFormIP_resize();

                // プロセスのメモリマップを参照するのはミューテックスを取ってから
                WaitMutex(m_MutexMessage, -1);
                // 画像表示中に送信すると表示が止まらないので表示非表示を呼んでいる
                this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, (IntPtr)0);
                this.allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, (IntPtr)0);
                // The image-off / stop / set / image-on order is required. Sending the layout
                // while images are showing does not stop the display, as the comment above says.
                this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, imageInfoStr);
                this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, (IntPtr)0);
                // The mutex is released right after images are turned back on, before the refresh.
                ReleaseMutex(m_MutexMessage);
                popupMsgSendToBack();
                // The refresh is sent between popupMsgSendToBack and popupMsgBringToFront, the
                // same bracket that every refresh in this file uses.
                this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this._procNumber, (IntPtr)0);
                popupMsgBringToFront();
                // imageArea_AreaClick is called here and again near the end of the method, so the
                // multi-camera path runs it twice.
                this.imageArea_AreaClick();
            }

            // _selectArea follows the drop position except in single-area mode, where it keeps its
            // value.
            if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
            {
                this._selectArea = position;
            }

            if (this.mnuOneDisplayMode.CheckState == CheckState.Checked)
            {
                // With the one-display menu checked, the handler for mnuStrokesSwitch1 runs as if
                // that item had been clicked, with null event args.
                this.mnuStrokesSwitch_Click(this.mnuStrokesSwitch1, null);
            }

            // Playback continues only when it was not live and PlayContiniue is set. In that case
            // _playState is left unchanged here; otherwise it becomes Live.
            if (this._playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
            {
                // 継続して再生するなら
                this.PlayContinue(equipmentId);
            }
            else
            {
                this._playState = ImageAreaUC.PlayStateType.Live;
            }

            // This refresh runs on every path, after PlayContinue or the switch to Live, so it
            // follows any play-state change.
            popupMsgSendToBack();
            this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this._procNumber, (IntPtr)0);
            popupMsgBringToFront();

            // タイムラインデータを取得する
            this.StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1), this.TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

            // tmrStatus is re-enabled on every path. The timeline request above spans from one day
            // before DisplayDate to one second before two days after it: a DisplayDate of day D at
            // 00:00 gives D-1 00:00:00 to D+1 23:59:59.
            if (this.tmrStatus.Enabled == false)
            {
                this.tmrStatus.Enabled = true;
            }

            this.imageArea_AreaClick();

            // imageArea_AreaModeChange is called with the unchanged mode, after the area click.
            this.imageArea_AreaModeChange(this._areaMode);

            // 操作ログ
            foreach (KeyValuePair<int, List<int>> pair in operationLogCache)
            {
                foreach (int camID in pair.Value)
                {
                    // Each entry uses the camera's own equipment ID, which for a group drop can
                    // differ from the equipmentId passed to PlayContinue.
                    this.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", pair.Key, camID);
                }
            }

            // カメラ切り替え　映像演算終了を許可
            this._cu950ControllerEventManager.DisposeDataMode = false;
        }

        /// <summary>
        /// Starts the wiper of the selected live camera.
        /// </summary>	
        public void picWiperStart_MouseClick(Object sender, MouseEventArgs e)
        {
            // A null e means a programmatic call, which is treated as a left click.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Acts only in live view and only when JudgeLiveIPCroppingMode returns -1.
                if (this._playState == ImageAreaUC.PlayStateType.Live &&
                    this.JudgeLiveIPCroppingMode() == -1)
                {
                    // The log line comes after the live and cropping checks, so ignored clicks
                    // leave no log.
                    APLog.Print("MainForm", APLog.LogLevel.INFO, "picWiperStart_MouseClick()");
                    // The finally block restores the default cursor and re-enables controller
                    // events through JudgmentFlag, even if the send or the log call throws.
                    try
                    {
                        // The message has the form "areaMode,area,mode". The area is always 0 in
                        // single-area mode. Example: area mode 1, area 5 and combo index 2 give
                        // "1,5,2".
                        string str = this._areaMode.ToString("d", null) + ",";
                        if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            str = str + "0";
                        }
                        else
                        {
                            str = str + this._selectArea.ToString("d", null);
                        }

                        // Cu950のイベントを無視する
                        this._cu950ControllerEventManager.JudgmentFlag = false;

                        Cursor = Cursors.WaitCursor;
                        // mode starts at 0, which is also the value kept when the switch matches
                        // no case.
                        int mode = 0;
                        // Combo indexes 0–3 pass through unchanged. Any other index, including -1,
                        // falls back to mode 0.
                        switch (this.cboWiper.SelectedIndex)
                        {
                            case 0:
                                mode = 0;
                                break;
                            case 1:
                                mode = 1;
                                break;
                            case 2:
                                mode = 2;
                                break;
                            case 3:
                                mode = 3;
                                break;
                        }
                        str = str + ",";
                        str = str + mode.ToString("d", null);
                        // The message goes out as WMP_MAIN_P_WIPER_ON through the same string path
                        // as the area messages.
                        this.allIP_SendMessageString(WMP_MAIN_P_WIPER_ON, str);
                        // The log key takes a suffix of 1–4, that is mode + 1.
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_ON" + (mode + 1).ToString("d", null), true, true, false);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stops the wiper of the selected live camera.
        /// </summary>	
        public void picWiperStop_MouseClick(Object sender, MouseEventArgs e)
        {
            // Uses the same null-as-left-click rule, the same live and cropping checks, and the
            // same cursor and JudgmentFlag handling as picWiperStart_MouseClick.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (this._playState == ImageAreaUC.PlayStateType.Live &&
                    this.JudgeLiveIPCroppingMode() == -1)
                {
                    APLog.Print("MainForm", APLog.LogLevel.INFO, "picWiperStop_MouseClick()");
                    try
                    {
                        // The off command sends only "areaMode,area" without a mode field.
                        string str = this._areaMode.ToString("d", null) + ",";
                        if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            str = str + "0";
                        }
                        else
                        {
                            str = str + this._selectArea.ToString("d", null);
                        }

                        // Cu950のイベントを無視する
                        this._cu950ControllerEventManager.JudgmentFlag = false;

                        Cursor = Cursors.WaitCursor;
                        // Example: area mode 1 with selected area 5 sends "1,5"; in single-area
                        // mode the area is always 0.
                        this.allIP_SendMessageString(WMP_MAIN_P_WIPER_OFF, str);
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_OFF", true, true, false);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// 画像エリアのカメラの入れ換え（エリアへのドロップでカメラが既に別のエリアにあるとき）: 二つの
        /// エリアのカメラを入れ換えてライブを始め直す
        /// </summary>
        /// <param name="eq">ドロップした機器（カメラ）</param>
        /// <param name="position">ドロップしたエリア番号</param>
        private void StartLiveForSwap(OPE.EquipmentModel eq, int position)
        {
            // Exchanges cameras between the drop position and the area already showing a dropped
            // camera, using per-area clear and select messages instead of a full layout resend.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "StartLiveForSwap() position = " + position);

            // 画面に出ている（パノラマ以外の）カメラのエリア。なければ、または同じエリアなら何もしない
            int otherArea = -1;
            // Every non-panorama camera is checked and otherArea keeps the last match, so when
            // several dropped cameras are on screen, the area of the last one in CameraList order
            // is used.
            foreach (var cameraModelPair in eq.CameraList)
            {
                if (cameraModelPair.Value.CompressType == PANORAMA_COMPRESS_TYPE)
                {
                    continue;
                }
                for (int i = 0; i < MAX_AREA; i++)
                {
                    if (_areaInfo[i].imageInfo.cameraID == cameraModelPair.Value.CameraId)
                    {
                        otherArea = i;
                        break;
                    }
                }
            }
            // Nothing changes when no dropped camera is on screen or it already sits at position;
            // in both cases DisposeDataMode is never set.
            if (otherArea == -1 || otherArea == position)
            {
                return;
            }

            _cu950ControllerEventManager.DisposeDataMode = true;
            // Unlike StartLiveForEquipmentAndPosition, the try/finally clears DisposeDataMode even
            // if a step throws.
            try
            {
                // The preparation matches the start path, except that playback position and status
                // are not requested and tmrStatus is not touched.
                StopControlTimer();
                StopImageAreaReportEntry();
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                _lastGroupID = 0;
                if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                {
                    picMicReturn_MouseClick(null, null);
                }

                // The IDs of both areas are read before any message or swap, because the swap
                // below overwrites _areaInfo.
                int areaMode = (int)_areaMode;
                int equipmentAtOther = _areaInfo[otherArea].imageInfo.equipmentID;
                int cameraAtOther = _areaInfo[otherArea].imageInfo.cameraID;
                int equipmentAtPosition = _areaInfo[position].imageInfo.equipmentID;
                int cameraAtPosition = _areaInfo[position].imageInfo.cameraID;

                // 二つのエリアを解放し、互いのカメラで始め直す
                allIP_SendMessageString(WMP_AREA_CLEAR, areaMode + "," + position + ",0,0,0");
                // Both areas are cleared before either select is sent, so no select goes to an
                // area that has not yet been cleared.
                allIP_SendMessageString(WMP_AREA_CLEAR, areaMode + "," + otherArea + ",0,0,0");
                // Example: with position 2 showing camera 30 of equipment 11 and area 6 showing
                // camera 25 of equipment 10, area 2 is sent "m,2,10,25," and area 6 is sent
                // "m,6,11,30,".
                allIP_SendMessageString(WMP_CAM_SELECT_2, areaMode + "," + position + "," + equipmentAtOther + "," + cameraAtOther + ",");
                allIP_SendMessageString(WMP_CAM_SELECT_2, areaMode + "," + otherArea + "," + equipmentAtPosition + "," + cameraAtPosition + ",");
                // The select-area message names the camera that now sits at position.
                allIP_SendMessageString(WMP_MAIN_P_CHANGE_SELECT_AREA, cameraAtOther.ToString());

                // ImageInfo is swapped whole, so every field moves with its camera; if position
                // was empty, otherArea receives the empty record.
                ImageAreaUC.ImageInfo swap = _areaInfo[otherArea].imageInfo;
                _areaInfo[otherArea].imageInfo = _areaInfo[position].imageInfo;
                _areaInfo[position].imageInfo = swap;
                // _selectArea becomes position in every layout, single-area mode included.
                _selectArea = position;

                if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
                {
                    // Playback resumes with the equipment that moved into position.
                    PlayContinue(equipmentAtOther);
                }
                else
                {
                    _playState = ImageAreaUC.PlayStateType.Live;
                }

                popupMsgSendToBack();
                allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
                popupMsgBringToFront();
                StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                imageArea_AreaClick();
                imageArea_AreaModeChange(_areaMode);

                // One entry is written per moved camera; the second carries zero IDs when position
                // was empty.
                OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", equipmentAtOther, cameraAtOther);
                OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", equipmentAtPosition, cameraAtPosition);
            }
            finally
            {
                _cu950ControllerEventManager.DisposeDataMode = false;
            }
        }

        /// <summary>
        /// 再生の継続（エリアのカメラを替えた後、再生中だった時刻・モード・速度で続ける）: 全エリア停止、
        /// 全エリア再開（再生状態）、再生継続（"エリアモード,モード,速度"、モードか速度が -1 なら送らない）
        /// </summary>
        /// <param name="equipmentId">再生する機器</param>
        private void PlayContinue(int equipmentId)
        {
            // equipmentId appears only in this log line; none of the messages below carries it.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "PlayContinue() equipmentId = " + equipmentId + ", mode = " + _playMode + ", speed = " + _playSpeed);
            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
            // The restart message carries the play state from before this method, because
            // _playState becomes Play only at the end.
            allIP_SendMessage(WM_MAIN_P_RESTART_ALL_AREA, (int)_playState, IntPtr.Zero);
            // When either value is -1, the continue message is skipped, yet _playState is still
            // set to Play.
            if (_playMode != -1 && _playSpeed != -1)
            {
                // Example: area mode 4, mode 1 and speed 2 give "4,1,2".
                allIP_SendMessageString(WM_MAIN_P_PLAY_CONTINUE, ((int)_areaMode).ToString() + "," + _playMode.ToString() + "," + _playSpeed.ToString());
            }
            _playState = ImageAreaUC.PlayStateType.Play;
        }

        /// <summary>
        /// 再生の継続（エリアの画像情報の機器で）
        /// </summary>
        private void PlayContinue(ImageAreaUC.ImageInfo imageInfo)
        {
            // Passes the area's equipmentID to the integer overload.
            PlayContinue(imageInfo.equipmentID);
        }

        /// <summary>
        /// 指定エリアの解放（PC-MOR の結果: 条件に合わないエリア）: 音声と切り出しを止め、各エリアを
        /// ライブIPに解放させて画像情報を空にする
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        private void SpecificAreaClear(int[] areaNo)
        {
            // Clears the listed areas without a layout resend; duplicate numbers are cleared
            // twice.
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "SpecificAreaClear()");
            // A null array returns before DisposeDataMode is set, while an empty array still runs
            // the timer stop, the group reset and the area click.
            if (areaNo == null)
            {
                return;
            }
            _cu950ControllerEventManager.DisposeDataMode = true;
            try
            {
                // Unlike the start paths, image-area reporting is not stopped and the play state
                // is left as it is.
                StopControlTimer();
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                _lastGroupID = 0;
                if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                {
                    picMicReturn_MouseClick(null, null);
                }
                foreach (int area in areaNo)
                {
                    // Area numbers outside _areaInfo are skipped, so a bad entry does not stop the
                    // others.
                    if (area < 0 || area >= _areaInfo.Length)
                    {
                        continue;
                    }
                    // Example: area mode 2 and area 7 send "2,7,0,0,0".
                    allIP_SendMessageString(WMP_AREA_CLEAR, ((int)_areaMode).ToString() + "," + area.ToString() + ",0,0,0");
                    _areaInfo[area].imageInfo.equipmentID = 0;
                    _areaInfo[area].imageInfo.equipmentName = "";
                    _areaInfo[area].imageInfo.equipmentType = 0;
                    _areaInfo[area].imageInfo.cameraID = 0;
                    _areaInfo[area].imageInfo.cameraCH = 0;
                    _areaInfo[area].imageInfo.cameraName = "";
                    _areaInfo[area].imageInfo.type = COMMAND_TYPE_LIVE;
                    _areaInfo[area].imageInfo.additionImageInfo.alarmMessage = "";
                    _areaInfo[area].imageInfo.iconType = "";
                    _areaInfo[area].imageInfo.getTarget = 0;
                }
                // imageArea_AreaClick runs once, after all areas have been cleared.
                imageArea_AreaClick();
            }
            finally
            {
                _cu950ControllerEventManager.DisposeDataMode = false;
            }
        }

        /// <summary>
        /// エリア情報の文字列（"幅,高さ,X,Y,機器ID,カメラID,顔照合対象,種別,メッセージ"）を分ける: the live
        /// viewer's own parser (016 LiveMainFormIP.deployAreaParam), which reads the same text.
        /// </summary>
        private static void deployAreaParam(string orgParam, ref int width, ref int height, ref int X, ref int Y, ref int equipmentID,
                                            ref int cameraID, ref int getTarget, ref string type, ref string message)
        {
            // Every field is passed by ref straight to LiveMainFormIP.deployAreaParam, so this
            // form and the live viewer split the area text the same way.
            Lorvolin.Bus.Asx.Gui.LiveMonitorIP.LiveMainFormIP.deployAreaParam(orgParam, ref width, ref height, ref X, ref Y,
                                                                              ref equipmentID, ref cameraID, ref getTarget, ref type, ref message);
        }
    }
}
