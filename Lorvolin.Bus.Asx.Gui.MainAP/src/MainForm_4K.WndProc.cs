/*
 * Dispatches the window messages the main form receives and turns them into form state and UI
 * updates. WM_COPYDATA carries an ASCII text whose meaning depends on WParam: area layouts, camera
 * text, download requests, camera and play times, and network, hardware and SD-stream error
 * events. These are parsed and routed either to this form's handlers or to _fullScreenForm. Other
 * message IDs carry their payload in WParam and LParam. They toggle icons, change the selected
 * area, clear an area, or answer queries by broadcasting replies through allIP_SendMessage and
 * allIP_SendMessageString. After the switch, each message is passed on to base.WndProc, and one
 * message number also triggers a resize.
 */
using System.Runtime.InteropServices;
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Globalization;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : System.Windows.Forms.Form
    {
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Declared outside the switch so the area-select and select-position cases can share
            // it; it holds the full-layout area number, and -1 or below means the child position
            // could not be mapped.
            int areaNo = 0;

            switch (m.Msg)
            {
                case WM_COPYDATA:
                    // LParam of WM_COPYDATA points to a COPYDATASTRUCT in this process's memory,
                    // so it is marshalled into a managed copy before its fields are read.
                    COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
                    // cbData gives the payload length in bytes; the buffer is sized exactly to it,
                    // so a zero-length payload yields an empty string below.
                    byte[] rcvBuff = new byte[cds.cbData];
                    Marshal.Copy(cds.lpData, rcvBuff, 0, cds.cbData);
                    // The payload is decoded as ASCII, so any byte above 127 becomes '?'; every
                    // text format parsed below is plain ASCII digits, commas and markers.
                    string rcvMsg = System.Text.Encoding.ASCII.GetString(rcvBuff);

                    // For WM_COPYDATA, WParam selects which text format follows; a WParam that
                    // matches none of the branches is ignored.
                    if ((int)m.WParam == WMP_IMAGE_INFO_GET)
                    {
                        int stIdx = 0;
                        int edIdx = 0;

                        String areaStr = "";
                        String areaEdStr = "";
                        String areaInfo = "";

                        // Scans the fixed 64 area slots 00 to 63, so _areaInfo must have at least
                        // 64 entries; slots whose markers are absent keep their previous values.
                        for (int i = 0; i < 64; i++)
                        {
                            // For i = 3 the start marker is "Area03ST:" and the end marker is
                            // ":Area03ED"; "d2" pads the index to two digits so "Area1" cannot
                            // match inside "Area10".
                            areaStr = "Area" + i.ToString("d2") + "ST:";
                            areaEdStr = ":Area" + i.ToString("d2") + "ED";
                            // stIdx points just past the start marker; the text between it and the
                            // end marker is the area's parameter string.
                            stIdx = rcvMsg.IndexOf(areaStr) + areaStr.Length;
                            edIdx = rcvMsg.IndexOf(areaEdStr);

                            // The slot is used only when the start position lies before the end
                            // marker, so an end marker found before the start yields no update.
                            if (stIdx >= 0 && stIdx < edIdx)
                            {
                                // With "Area03ST:abc:Area03ED", stIdx lands on 'a' and edIdx on
                                // the colon before "Area03ED", so the substring is "abc".
                                areaInfo = rcvMsg.Substring(stIdx, edIdx - stIdx);
                                int width = 0;
                                int height = 0;
                                int locationX = 0;
                                int locationY = 0;
                                int eqid = 0;
                                int camid = 0;
                                int acquire = 0;
                                String type = "";
                                String alm_mess = "";

                                // deployAreaParam receives the extracted text and returns the
                                // geometry, IDs, acquisition target, type and alarm message
                                // through the ref parameters, which start at zero or empty.
                                deployAreaParam(areaInfo, ref width, ref height, ref locationX, ref locationY, ref eqid, ref camid, ref acquire, ref type, ref alm_mess);

                                // Geometry is copied straight into the slot; the names, types and
                                // channel are looked up from the IDs rather than taken from the
                                // message.
                                _areaInfo[i].width = width;
                                _areaInfo[i].height = height;
                                _areaInfo[i].locationX = locationX;
                                _areaInfo[i].locationY = locationY;

                                _areaInfo[i].imageInfo.equipmentID = eqid;
                                _areaInfo[i].imageInfo.equipmentName = GetEquipmentName(eqid);
                                _areaInfo[i].imageInfo.equipmentType = GetEquipmentType(eqid);
                                _areaInfo[i].imageInfo.cameraID = camid;
                                _areaInfo[i].imageInfo.cameraName = GetCameraName(camid);
                                _areaInfo[i].imageInfo.cameraCH = GetCameraCh(camid);
                                _areaInfo[i].imageInfo.getTarget = acquire;
                                // The icon type is read from the EquipmentManager singleton with
                                // key "IconType" and a null third argument for this equipment ID.
                                _areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(eqid, "IconType", null);
                                _areaInfo[i].imageInfo.type = type;
                                _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = alm_mess;
                            }
                        }

                        // After the per-area blocks the same payload may carry
                        // "SelectArea:n:SelectArea", which names the area to select.
                        areaStr = "SelectArea:";
                        areaEdStr = ":SelectArea";

                        stIdx = rcvMsg.IndexOf(areaStr) + areaStr.Length;
                        edIdx = rcvMsg.IndexOf(areaEdStr);
                        if (stIdx >= 0 && stIdx < edIdx)
                        {
                            areaInfo = rcvMsg.Substring(stIdx, edIdx - stIdx);
                            int selectArea;
                            // The selection changes only for a number that parses and lies in 0 to
                            // 63, matching the slot range above; for "SelectArea:70:SelectArea"
                            // _selectArea is left as it was.
                            if (int.TryParse(areaInfo, out selectArea) && selectArea >= 0 && selectArea < 64)
                            {
                                _selectArea = selectArea;
                            }
                        }

                    }
                    else if ((int)m.WParam == WMP_MAIN_C_GET_CAMERA_TEXT)
                    {
                        // The camera-text payload is "code,text". The code is cast to TextRet, and
                        // the text is everything after the first comma.
                        string[] rcvinfo = rcvMsg.Split(new char[] { ',' });

                        // A payload without any comma splits into one element and is ignored.
                        if (rcvinfo.Length >= 2)
                        {
                            _cameraTextRet = (TextRet)int.Parse(rcvinfo[0]);
                            // Taking the rest after the first comma, not rcvinfo[1], keeps commas
                            // inside the text: "0,Cam,A" gives code 0 and text "Cam,A".
                            _cameraText = rcvMsg.Substring(rcvMsg.IndexOf(",") + "," .Length);
                        }
                    }
                    else if ((int)m.WParam == WM_MAIN_C_DOWNLOAD)
                    {
                        int get_eq_id = 0;
                        int get_cam_id = 0;

                        string[] rcvinfo = rcvMsg.Split(new char[] { ',' });
                        // The download payload needs at least 12 fields: equipment, camera, zone,
                        // year, month, day, hour, minute, second, fraction, an integer passed to
                        // AsDateTime, and the summer-time flag.
                        if (rcvinfo.Length >= 12)
                        {
                            bool summerTimeFlg = false;
                            // Any summer-time field other than "0" counts as set.
                            if (rcvinfo[11] != "0")
                            {
                                summerTimeFlg = true;
                            }

                            get_eq_id = int.Parse(rcvinfo[0]);
                            get_cam_id = int.Parse(rcvinfo[1]);
                            int zoneID = int.Parse(rcvinfo[2]);

                            // Fields are joined into "Y/M/D h:m:s.f" and parsed with the invariant
                            // culture so the host's regional date settings do not change the
                            // result. A malformed field throws from DateTime.Parse or int.Parse
                            // before the try block is entered.
                            AsDateTime date = new AsDateTime(DateTime.Parse(
                                rcvinfo[3] + "/" + rcvinfo[4] + "/" + rcvinfo[5]
                                + " " + rcvinfo[6] + ":" + rcvinfo[7] + ":" + rcvinfo[8] + "." + rcvinfo[9],
                                CultureInfo.InvariantCulture), int.Parse(rcvinfo[10]), summerTimeFlg);

                            try
                            {
                                // Leaves camera control panel pages 2 and 3 first, by the same
                                // call a click on the mic return picture makes, before switching
                                // to the download panel.
                                if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                                {
                                    picMicReturn_MouseClick(null, null);
                                }

                                if (date != null)
                                {
                                    // The wait cursor is shown while the download tree and time
                                    // are set; the finally block restores the default cursor even
                                    // if a step throws.
                                    this.Cursor = Cursors.WaitCursor;

                                    // Checks the equipment and camera in the download tree, then
                                    // sets the download time window around the received date using
                                    // the offsets -5 and 590.
                                    CheckDownloadTreeFromRightClick(get_eq_id, get_cam_id);
                                    SetDownloadTimeFromRightClick(date, -5, 590);

                                    // The reserved-SD box follows the current play state: checked
                                    // only while SD playback is active.
                                    if (_playState == ImageAreaUC.PlayStateType.PlaySD)
                                    {
                                        chkReservedSD.Checked = true;
                                    }
                                    else
                                    {
                                        chkReservedSD.Checked = false;
                                    }

                                    // Row 5 is the download panel. The previously open row is
                                    // shown closed unless it is already row 5, then row 5 is
                                    // expanded and remembered so the next switch can close it.
                                    if (5 != _lastTimePanelOpenRowNo)
                                    {
                                        ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                                    }
                                    picDownLoad.Image = imgOpenpanelOpen;
                                    lblDownLoad.BackColor = clrPaneleBase;
                                    this.ExpandtlpControl(5);
                                    _lastTimePanelOpenRowNo = 5;
                                }
                            }
                            catch
                            {
                                // The exception is rethrown unchanged; the catch exists only
                                // alongside the finally that resets the cursor.
                                throw;
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }

                        }
                    }
                    else if ((int)m.WParam == WMP_MAIN_C_GET_CAM_DATE_TIME)
                    {
                        string[] rcvinfo = rcvMsg.Split(new char[] { ',' });

                        // The camera clock payload is either exactly 9 date fields or a single
                        // field; any other count leaves _CamDateTime untouched.
                        if (rcvinfo.Length == 9)
                        {
                            bool summerTimeFlg = false;
                            // Here only "1" sets summer time, unlike the other formats, which
                            // treat any value other than "0" as set.
                            if (rcvinfo[8] == "1")
                            {
                                summerTimeFlg = true;
                            }

                            // Field 7 is the zone passed to AsDateTime after the seven date and
                            // time parts.
                            int zoneID = int.Parse(rcvinfo[7]);

                            AsDateTime date = new AsDateTime(DateTime.Parse(
                                rcvinfo[0] + "/" + rcvinfo[1] + "/" + rcvinfo[2]
                                + " " + rcvinfo[3] + ":" + rcvinfo[4] + ":" + rcvinfo[5] + "." + rcvinfo[6],
                                CultureInfo.InvariantCulture), zoneID, summerTimeFlg);

                            _CamDateTime = date;
                        }
                        else if (rcvinfo.Length == 1)
                        {
                            // A single-field reply clears the camera time to null, so readers of
                            // _CamDateTime must handle null.
                            _CamDateTime = null;
                        }
                    }
                    else if ((int)m.WParam == WMP_MAIN_C_GET_PLAYTIME)
                    {
                        string[] rcvinfo = rcvMsg.Split(new char[] { ',' });

                        // The play-time payload has the same 9-field layout as the camera clock;
                        // other counts are ignored.
                        if (rcvinfo.Length == 9)
                        {
                            bool summerTimeFlg = false;
                            if (rcvinfo[8] != "0")
                            {
                                summerTimeFlg = true;
                            }

                            AsDateTime date = new AsDateTime(DateTime.Parse(
                                rcvinfo[0] + "/" + rcvinfo[1] + "/" + rcvinfo[2]
                                + " " + rcvinfo[3] + ":" + rcvinfo[4] + ":" + rcvinfo[5] + "." + rcvinfo[6],
                                CultureInfo.InvariantCulture), int.Parse(rcvinfo[7]), summerTimeFlg);

                            _playTime = date;

                            // The full-screen form gets the new play time only while full-screen
                            // mode is on and the form exists.
                            if (_flgFullScreenForm && _fullScreenForm != null)
                            {
                                _fullScreenForm.Playtime = this._playTime;
                            }
                        }
                    }
                    else if ((int)m.WParam == WMP_MONI_C_NETWORK_ERR_EVENT || (int)m.WParam == WMP_MONI_C_FULL_NETWORK_ERR_EVENT)
                    {
                        int cameraID = 0;
                        int encodeNumber = 0;
                        string ipAddress = "";
                        NetworkErrorStatus successFailCode = NetworkErrorStatus.SuccessHiRec_Normal;
                        AsDateTime day = null;
                        bool busyflag = false;

                        string[] rcvinfo = rcvMsg.Split(new char[] { ',' });
                        // Fewer than 14 fields ends the handling. The break leaves the switch, not
                        // the method, so base.WndProc still runs.
                        if (rcvinfo.Length < 14)
                        {
                            break;
                        }
                        bool summerTimeFlg = false;
                        if (rcvinfo[12] != "0")
                        {
                            summerTimeFlg = true;
                        }

                        // Layout: camera, encode number, IP address, status code, seven date and
                        // time parts, zone, summer-time flag, busy flag.
                        cameraID = int.Parse(rcvinfo[0]);
                        encodeNumber = int.Parse(rcvinfo[1]);
                        ipAddress = rcvinfo[2];
                        // The numeric status is cast to NetworkErrorStatus without a range check,
                        // so an unknown code becomes an unnamed enum value.
                        successFailCode = (NetworkErrorStatus)int.Parse(rcvinfo[3]);
                        AsDateTime date = new AsDateTime(DateTime.Parse(
                            rcvinfo[4] + "/" + rcvinfo[5] + "/" + rcvinfo[6]
                            + " " + rcvinfo[7] + ":" + rcvinfo[8] + ":" + rcvinfo[9] + "." + rcvinfo[10],
                            CultureInfo.InvariantCulture), int.Parse(rcvinfo[11]), summerTimeFlg);

                        day = date;
                        // Busy is true only when field 13 parses to exactly 1; any other number
                        // gives false, and a non-number throws.
                        if (int.Parse(rcvinfo[13]) == 1)
                        {
                            busyflag = true;
                        }
                        else
                        {
                            busyflag = false;
                        }

                        NetworkErrorEventArgs args = new NetworkErrorEventArgs(
                            cameraID, encodeNumber, ipAddress,
                            successFailCode, day, busyflag);

                        // The FULL variant is routed only to the full-screen form and is dropped
                        // if that form does not exist; the plain variant always goes to this
                        // form's handler.
                        if ((int)m.WParam == WMP_MONI_C_FULL_NETWORK_ERR_EVENT)
                        {
                            if (_fullScreenForm != null)
                            {
                                _fullScreenForm.NetworkErrorEventHandler(args); //状態管理エリア用
                            }
                        }
                        else
                        {
                            this.NetworkErrorEventHandler(args);
                        }
                    }
                    else if ((int)m.WParam == WMP_MONI_C_HARDWARE_ERR_EVENT || (int)m.WParam == WMP_MONI_C_FULL_HARDWARE_ERR_EVENT)
                    {
                        System.DateTime time = new System.DateTime();
                        int hardwareFunction = 0;
                        bool errorFail = false;
                        int equipmentID = 0;
                        int internalID = 0;
                        string hardID = "";
                        int iCState;
                        string[] rcvinfo = rcvMsg.Split(new char[] { ',' });
                        // The hardware error payload needs 13 fields: seven date and time parts,
                        // function, error flag, equipment ID, internal ID, hardware ID string and
                        // connection state.
                        if (rcvinfo.Length < 13)
                        {
                            break;
                        }
                        // This time is a plain DateTime with no zone or summer-time information,
                        // unlike the AsDateTime values built in the other branches.
                        time = System.DateTime.Parse(
                            rcvinfo[0] + "/" + rcvinfo[1] + "/" + rcvinfo[2]
                            + " " + rcvinfo[3] + ":" + rcvinfo[4] + ":" + rcvinfo[5] + "." + rcvinfo[6],
                            CultureInfo.InvariantCulture);
                        hardwareFunction = int.Parse(rcvinfo[7]);
                        // The error flag is true only when field 8 parses to exactly 1.
                        if (int.Parse(rcvinfo[8]) == 1)
                        {
                            errorFail = true;
                        }
                        else
                        {
                            errorFail = false;
                        }
                        equipmentID = int.Parse(rcvinfo[9]);
                        internalID = int.Parse(rcvinfo[10]);
                        hardID = rcvinfo[11];
                        iCState = int.Parse(rcvinfo[12]);

                        // The last two constructor arguments are fixed at 0; the connection state
                        // from field 12 is passed separately to the handler as a
                        // CameraConnectionState cast.
                        HardwareErrorEventArgs args = new HardwareErrorEventArgs(
                            time, hardwareFunction, errorFail, equipmentID, internalID, hardID, 0, 0);

                        // The FULL variant reaches the full-screen form only while full-screen
                        // mode is on, and the plain variant reaches this form only while it is
                        // off, so each event is handled by at most one form.
                        if ((int)m.WParam == WMP_MONI_C_FULL_HARDWARE_ERR_EVENT)
                        {
                            if (_flgFullScreenForm && _fullScreenForm != null)
                            {
                                _fullScreenForm.HardwareErrorEventHandler(args, (HardwareErrorEventArgs.CameraConnectionState)iCState); //状態管理エリア用
                            }
                        }
                        else
                        {
                            if (!this._flgFullScreenForm)
                            {
                                this.HardwareErrorEventHandler(args, (HardwareErrorEventArgs.CameraConnectionState)iCState);
                            }
                        }
                    }
                    else if ((int)m.WParam == WM_MAIN_C_PLAY_STATUS)
                    {
                        string[] rcvinfo = rcvMsg.Split(new char[] { ',' });
                        // The play-status payload needs at least 3 fields; field 0 is not used,
                        // and fields 1 and 2 become the play mode and speed.
                        if (rcvinfo.Length < 3)
                        {
                            break;
                        }
                        this._playMode = int.Parse(rcvinfo[1]);
                        this._playSpeed = int.Parse(rcvinfo[2]);
                        // The full-screen form receives mode, speed and the last play time
                        // together so its display stays consistent with this form.
                        if (_flgFullScreenForm && _fullScreenForm != null)
                        {
                            _fullScreenForm.SetPlayStateForFullScreen(this._playMode, this._playSpeed, this._playTime);
                        }
                    }
                    else if ((int)m.WParam == WMP_MONI_C_SD_STREAM_ERR || (int)m.WParam == WMP_MONI_C_FULL_SD_STREAM_ERR)
                    {
                        int cameraID = 0;
                        int encodeNumber = 0;
                        string ipAddress = "";
                        NetworkErrorStatus successFailCode = NetworkErrorStatus.SuccessHiRec_Normal;
                        AsDateTime day = null;
                        bool busyflag = false;

                        string[] rcvinfo = rcvMsg.Split(new char[] { ',' });
                        // The SD-stream error payload has the same 14-field layout as the network
                        // error above and builds the same NetworkErrorEventArgs.
                        if (rcvinfo.Length < 14)
                        {
                            break;
                        }
                        bool summerTimeFlg = false;
                        if (rcvinfo[12] != "0")
                        {
                            summerTimeFlg = true;
                        }

                        cameraID = int.Parse(rcvinfo[0]);
                        encodeNumber = int.Parse(rcvinfo[1]);
                        ipAddress = rcvinfo[2];
                        successFailCode = (NetworkErrorStatus)int.Parse(rcvinfo[3]);
                        AsDateTime date = new AsDateTime(DateTime.Parse(
                            rcvinfo[4] + "/" + rcvinfo[5] + "/" + rcvinfo[6]
                            + " " + rcvinfo[7] + ":" + rcvinfo[8] + ":" + rcvinfo[9] + "." + rcvinfo[10],
                            CultureInfo.InvariantCulture), int.Parse(rcvinfo[11]), summerTimeFlg);

                        day = date;
                        if (int.Parse(rcvinfo[13]) == 1)
                        {
                            busyflag = true;
                        }
                        else
                        {
                            busyflag = false;
                        }

                        NetworkErrorEventArgs args = new NetworkErrorEventArgs(
                            cameraID, encodeNumber, ipAddress,
                            successFailCode, day, busyflag);

                        // Unlike network errors, SD-stream errors are shown through
                        // EventPopUpDisp, on the full-screen form for the FULL variant or on this
                        // form otherwise.
                        if ((int)m.WParam == WMP_MONI_C_FULL_SD_STREAM_ERR)
                        {
                            if (_fullScreenForm != null)
                            {
                                _fullScreenForm.EventPopUpDisp(args); //状態管理エリア用
                            }
                        }
                        else
                        {
                            this.EventPopUpDisp(args);
                        }
                    }
                    // Ends the WM_COPYDATA case for every WParam value, including unknown ones.
                    break;
                case WM_MAIN_C_AREA_SELECT:
                    // Popups are pushed back for the duration of the area change and brought
                    // forward again at the end of this case.
                    popupMsgSendToBack();   //_209AddPopUpMessage

                    // DisposeDataMode stays true for the whole area change and is reset to false
                    // at the end of this case; an exception in between leaves it true.
                    _cu950ControllerEventManager.DisposeDataMode = true;
                    // Area selection is handled only in multi-area layouts; in one-area mode
                    // nothing is selected and only focus and popup order are refreshed.
                    if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                    {
                        // WParam is the sending viewer's process number and LParam its local area,
                        // which childAreaNoToFullAreaNo maps to an index in the full layout.
                        areaNo = childAreaNoToFullAreaNo(_areaMode, (int)m.WParam, (int)m.LParam);

                        if (areaNo > -1)
                        {
                            bool playSet = false;
                            _compensationValueChangeFlag = false;
                            // The extra steps below run only when a different area is chosen.
                            // Clicking the selected area again skips the timer stop, audio check
                            // and timeline camera change.
                            if (_selectArea != areaNo)
                            {
                                this.StopControlTimer();

                                // In normal mode the audio-extraction check is broadcast and
                                // camera panel pages 2 and 3 are left; in full-screen mode the
                                // full-screen form runs its own check.
                                if (!_flgFullScreenForm)
                                {
                                    allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");

                                    if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                                    {
                                        picMicReturn_MouseClick(null, null);
                                    }
                                }
                                else if (_fullScreenForm != null)
                                {
                                    _fullScreenForm.ExtractionAudioCheckAndStartForFullScreen();
                                }
                                playSet = true;
                                _compensationValueChangeFlag = true;
                            }

                            // Builds "process,areaMode,area"; for WParam 2, area mode value 1 and
                            // area 5 the text is "2,1,5".
                            String par = "";
                            par = ((int)m.WParam).ToString();
                            par += ",";
                            par += ((int)this._areaMode).ToString();
                            par += ",";
                            par += areaNo.ToString();
                            allIP_SendMessageString(WMP_MAIN_P_AREA_SELECT, par);

                            // _selectArea must be updated before the camera ID is sent below, so
                            // the ID comes from the newly selected slot.
                            this._selectArea = areaNo;

                            if (_fullScreenForm != null)
                            {
                                // The full-screen form receives the clicked viewer's process
                                // number; _procNumber is updated only after this.
                                _fullScreenForm.SelectAreaNo = this._selectArea;
                                _fullScreenForm.ProcNumber = (int)m.WParam;
                            }

                            this._procNumber = (int)m.WParam;
                            // Broadcasts the camera ID of the selected slot; it is 0 for a slot
                            // that was cleared.
                            allIP_SendMessageString(WMP_MAIN_P_SET_SELECT_CAMERA_ID, this._areaInfo[this._selectArea].imageInfo.cameraID.ToString());

                            // The timeline switches camera only when the selection actually
                            // changed.
                            if (playSet)
                            {
                                TLControl.SelectCamera(this._areaInfo[this._selectArea].imageInfo.cameraID);
                            }

                            // Any display method other than DotByDot broadcasts a cropping-mode
                            // check with "0".
                            if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
                            {
                                allIP_SendMessageString(WMP_MAIN_P_CROPPING_MODE_CHECK, "0");
                            }

                        }
                        // Runs for every mapped or unmapped click in multi-area mode, after the
                        // selection work above.
                        imageArea_AreaClick();

                        // The mic setup enablement is taken from the camera panels if either is
                        // enabled, else from the HDD panel, else false; camera panel pages 2 and 3
                        // force it to true.
                        bool val = false;
                        if (pnlCamOperation.Enabled || pnlCamOperation2.Enabled)
                        {
                            val = picMicSetup.Enabled;
                        }
                        else if (pnlHddOperation.Enabled)
                        {
                            val = picMicSetupHDD.Enabled;
                        }

                        if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                        {
                            val = true;
                        }

                        this.ChangeRaiseNumberOfArea(_areaMode);
                        // The compensation flag is true after every multi-area click, even when
                        // the area did not change and it was set false above.
                        _compensationValueChangeFlag = true;

                        MicSetupControlEnable(val);
                    }

                    // Gives the form focus after every area-select message, including one-area
                    // mode.
                    base.Select();

                    popupMsgBringToFront(); //_209AddPopUpMessage

                    _cu950ControllerEventManager.DisposeDataMode = false;
                    break;
                case WM_MAIN_C_SELECT_POS:
                    // Unlike area select, a position change only updates the selection in this
                    // form and the full-screen form; it sends no messages and stops no timers.
                    areaNo = childAreaNoToFullAreaNo(this._areaMode, (int)m.WParam, (int)m.LParam);
                    if (areaNo > -1)
                    {
                        this._selectArea = areaNo;

                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.SelectAreaNo = this._selectArea;
                        }
                    }
                    break;
                case WM_MAIN_C_JUDGE_IMAEG:
                    // WParam 1 turns image judging on; any other value turns it off, in both this
                    // form and the full-screen form.
                    if ((int)m.WParam == 1)
                    {
                        this._JudgeImage = true;
                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.JudgeImage = true;
                        }
                    }
                    else
                    {
                        this._JudgeImage = false;
                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.JudgeImage = false;
                        }
                    }
                    break;
                case WM_FULL_C_CLOSE:
                    if (_fullScreenForm != null)
                    {
                        // Only hides the full-screen form; it is not closed, so _fullScreenForm
                        // stays non-null.
                        FullScreenFormHide();
                    }
                    break;
                case WM_FULL_C_STOP:
                    // The closing flag is set before Close so the closing logic can tell this
                    // shutdown came from this message.
                    _frmClosingFlg = true;
                    this.Close();
                    break;
                case WM_FULL_C_AREA_SELECT:
                    if (_fullScreenForm != null)
                    {
                        // Full-screen area selection is delegated unchanged with the raw WParam
                        // and LParam.
                        _fullScreenForm.areaSelect((int)m.WParam, (int)m.LParam);
                    }
                    break;
                case WM_MAIN_C_AREA_CLEAR:
                    {
                        //★20130521追加
                        //処理中にView画像の再ﾘｶﾊﾞﾘｰ要求が入らない様に
                        //UI系のｺﾝﾄﾛｰﾙを解除する
                        this._cu950ControllerEventManager.DisposeDataMode = true;
                        // Stops the control timer before the area's data is cleared.
                        this.StopControlTimer();

                        //マイク操作パネルを閉じる
                        allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                        // Cropping group is reset to 0 as well, and _lastGroupID is reset to
                        // match.
                        allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                        this._lastGroupID = 0;

                        if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                        {
                            picMicReturn_MouseClick(null, null);
                        }
                        //----\20130521追加

                        if ((this._areaMode == ImageAreaUC.AreaModeType.OneMode) && (this._croppingMode != CroppingComponent.CroppingType.NotSet))
                        {
                            // In one-area mode with cropping active, the camera's cropping type is
                            // looked up; when found, cropping is turned off for all viewers and
                            // the found type is written back for that camera ID.
                            CroppingResolution db = new CroppingResolution();

                            int croppingType;
                            if (db.JudgeAndGetCroppingType(this._areaInfo[this._selectArea].imageInfo.cameraID, out croppingType))
                            {
                                this._croppingMode = CroppingComponent.CroppingType.NotSet;
                                allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA, ((int)this._croppingMode).ToString());

                                CroppingResolutionModel model = new CroppingResolutionModel();
                                model.CameraID = this._areaInfo[this._selectArea].imageInfo.cameraID;
                                model.CroppingType = croppingType;
                                db.SetCroppingType(model);
                            }
                        }

                        // Deletes the fisheye play-crop list before the clear message, then the
                        // selected slot's fields are reset to zero and empty values.
                        allIP_SendMessage(WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST, 0, IntPtr.Zero);
                        allIP_SendMessage(WM_MAIN_P_CLEAR, 0, IntPtr.Zero);

                        // After the clear, the slot reads as unassigned: camera ID 0 is what later
                        // area selects broadcast for it.
                        this._areaInfo[this._selectArea].imageInfo.equipmentID = 0;
                        this._areaInfo[this._selectArea].imageInfo.equipmentName = "";
                        this._areaInfo[this._selectArea].imageInfo.equipmentType = 0;
                        this._areaInfo[this._selectArea].imageInfo.cameraID = 0;
                        this._areaInfo[this._selectArea].imageInfo.cameraName = "";
                        this._areaInfo[this._selectArea].imageInfo.cameraCH = 0;
                        this._areaInfo[this._selectArea].imageInfo.getTarget = 0;
                        this._areaInfo[this._selectArea].imageInfo.iconType = "";
                        this._areaInfo[this._selectArea].imageInfo.type = "";
                        this._areaInfo[this._selectArea].imageInfo.additionImageInfo.alarmMessage = "";

                        //カメラ名を表示する
                        this.lblRecorderAndCamName.Text = " ";

                        // Refreshes the area layout display after the slot is emptied.
                        this.ChangeRaiseNumberOfArea(_areaMode);

                        // The controller event manager is cleared while DisposeDataMode is still
                        // true.
                        _cu950ControllerEventManager.Clear();

                        // Status and HDD panel are refreshed, and the display returns to live
                        // mode.
                        this.GetStatus();
                        this.DisplayPartialHddPanel();
                        this._playState = ImageAreaUC.PlayStateType.Live;
                        this.SetDisplaySdPlayMode(SdSearchStatus.LiveShot);
                        // Timeline data is reloaded for three days around the display date: a
                        // DisplayDate of day D at 00:00 gives D-1 00:00:00 to D+1 23:59:59.
                        DateTime startDateTime = TLControl.DisplayDate.AddDays(-1);
                        DateTime endDateTime = TLControl.DisplayDate.AddDays(2).AddSeconds(-1);
                        StartTimeLineDataGetThread(startDateTime, endDateTime);

                        // Re-enables the controller events disabled at the start; an exception
                        // before this line leaves them disabled.
                        this._cu950ControllerEventManager.DisposeDataMode = false;
                    }
                    break;
                case WM_MAIN_C_FLG_DOWNLOAD:
                    {
                        int ret1 = 0;
                        int ret2 = 0;

                        // ret1 is 1 when any download is in progress: the download form flag, a
                        // position download form, or the download state check.
                        if ((this._flgDownloadForm == true) ||
                            IsDownloadingFormForPos() ||
                            CheckDownloadState())
                        {
                            ret1 = 1;
                        }
                        else
                        {
                            ret1 = 0;
                        }

                        // ret2 reports whether the control panel menu item is checked.
                        if (mnuControlPanel.Checked)
                        {
                            ret2 = 1;
                        }
                        else
                        {
                            ret2 = 0;
                        }

                        popupMsgSendToBack();

                        // The answer goes out in a single broadcast, ret1 as WParam and ret2 as
                        // LParam, with popups moved behind around the send.
                        this.allIP_SendMessage(WM_MAIN_P_FLG_DOWNLOAD, ret1, (IntPtr)ret2);

                        popupMsgBringToFront();
                    }
                    break;
                case WM_MAIN_C_JUDGE_CONTINUE:
                    // WParam 0 resets play mode and speed to -1; 1 and any other value keep them.
                    switch ((int)m.WParam)
                    {
                        case 0:
                            this._playMode = -1;
                            this._playSpeed = -1;
                            break;
                        case 1:
                            break;
                    }
                    // The full-screen form receives the state whether or not it changed.
                    if (_flgFullScreenForm && _fullScreenForm != null)
                    {
                        _fullScreenForm.SetPlayStateForFullScreen(this._playMode, this._playSpeed, this._playTime);
                    }
                    break;
                case WM_MAIN_C_MIC_GRAY_STATE:
                    // Each show-or-hide message below works the same way: WParam 0 hides the
                    // picture, any other value shows it.
                    if ((int)m.WParam == 0)
                    {
                        picMicGray.Visible = false;
                    }
                    else
                    {
                        picMicGray.Visible = true;
                    }
                    break;
                case WM_MAIN_C_MIC_STATE:
                    if ((int)m.WParam == 0)
                    {
                        picMic.Visible = false;
                    }
                    else
                    {
                        picMic.Visible = true;
                    }
                    break;
                case WM_MAIN_C_MIC_MUTE_STATE:
                    if ((int)m.WParam == 0)
                    {
                        picMicMute.Visible = false;
                    }
                    else
                    {
                        picMicMute.Visible = true;
                    }
                    break;
                case WM_MAIN_C_SOUND_GRAY_STATE:
                    if ((int)m.WParam == 0)
                    {
                        picSoundGray.Visible = false;
                    }
                    else
                    {
                        picSoundGray.Visible = true;
                    }
                    break;
                case WM_MAIN_C_SOUND_STATE:
                    if ((int)m.WParam == 0)
                    {
                        picSound.Visible = false;
                    }
                    else
                    {
                        picSound.Visible = true;
                    }
                    break;
                case WM_MAIN_C_SOUND_MUTE_STATE:
                    if ((int)m.WParam == 0)
                    {
                        picSoundMute.Visible = false;
                    }
                    else
                    {
                        picSoundMute.Visible = true;
                    }
                    break;
                case WM_MAIN_C_AUDIO_MODE:
                    // WParam is cast to CameraAudioMode without a range check.
                    this._cameraAudioMode = (CameraAudioMode)(int)m.WParam;
                    break;
                case WM_MAIN_C_SET_VOLUME2317:
                    this._volume2317 = (int)m.WParam;
                    break;
                case WM_MAIN_C_SET_STATE_IMG:
                    // The image-index messages set a status picture from imageIdxToImage(WParam).
                    picState.Image = imageIdxToImage((int)m.WParam);
                    break;
                case WM_MAIN_C_SET_STEP_IMG:
                    picStep.Image = imageIdxToImage((int)m.WParam);
                    break;
                case WM_MAIN_C_SET_COPY_IMG:
                    picCopy.Image = imageIdxToImage((int)m.WParam);
                    break;
                case WM_MAIN_C_SET_DEL_IMG:
                    picDelete.Image = imageIdxToImage((int)m.WParam);
                    break;
                case WM_MAIN_C_SET_REC_IMG:
                    picRec.Image = imageIdxToImage((int)m.WParam);
                    break;
                case WM_MAIN_C_SET_ALARM_IMG:
                    picAlarm.Image = imageIdxToImage((int)m.WParam);
                    break;
                case WM_MAIN_C_SET_ERR_IMG:
                    picError.Image = imageIdxToImage((int)m.WParam);
                    break;
                case WM_MAIN_C_SET_SD_BKUP_IMG:
                    picSdBackup.Image = imageIdxToImage((int)m.WParam);
                    break;
                case WM_MAIN_C_SET_BUFF_IMG:
                    // The buffer image is written to picCopy, the same box as the copy image, so
                    // whichever of the two messages arrives last is shown.
                    picCopy.Image = imageIdxToImage((int)m.WParam);
                    break;
                case WM_MAIN_C_SET_EMR_REC:
                    // Emergency recording is on for any non-zero WParam.
                    if ((int)m.WParam == 0)
                    {
                        _isEmergencyRecording = false;
                    }
                    else
                    {
                        _isEmergencyRecording = true;
                    }
                    break;
                case WM_MAIN_C_SD_BUCKUP_STATE:
                    if ((int)m.WParam == 0)
                    {
                        picSdBackup.Visible = false;
                    }
                    else
                    {
                        picSdBackup.Visible = true;
                    }
                    break;
                case WM_MAIN_C_ALARM_STATE:
                    if ((int)m.WParam == 0)
                    {
                        picAlarm.Visible = false;
                    }
                    else
                    {
                        picAlarm.Visible = true;
                    }
                    break;
                case WM_MAIN_C_ERROR_STATE:
                    if ((int)m.WParam == 0)
                    {
                        picError.Visible = false;
                    }
                    else
                    {
                        picError.Visible = true;
                    }
                    break;
                case WM_MAIN_C_REC_STATE:
                    if ((int)m.WParam == 0)
                    {
                        picRec.Visible = false;
                    }
                    else
                    {
                        picRec.Visible = true;
                    }
                    break;
                case WM_MAIN_C_SD_DATA_STATE:
                    // SD data presence is on for any non-zero WParam.
                    if ((int)m.WParam == 0)
                    {
                        _hasSdData = false;
                    }
                    else
                    {
                        _hasSdData = true;
                    }
                    break;
                case WM_MAIN_C_POPUP:
                    // Sends popups back and then forward, restacking them above the other windows.
                    popupMsgSendToBack();
                    popupMsgBringToFront();
                    break;
                case WM_MAIN_C_FORCUS_CAM_EXIST:
                    // Relay pair: this message broadcasts the existence check with WParam 0, and
                    // the check reply below is broadcast back with the received WParam.
                    allIP_SendMessage(WM_MAIN_P_FORCUS_CAM_EXIST_CHK, 0, IntPtr.Zero);
                    break;
                case WM_MAIN_C_FORCUS_CAM_EXIST_CHK:
                    allIP_SendMessage(WM_MAIN_P_FORCUS_CAM_EXIST, (int)m.WParam, IntPtr.Zero);
                    break;
                case WM_MAIN_C_FORM_ENABLE_SET:
                    // WParam 0 restacks popups and then disables the form; any other value enables
                    // and focuses the form first and then restacks the popups.
                    if ((int)m.WParam == 0)
                    {
                        popupMsgSendToBack();   //_209AddPopUpMessage
                        popupMsgBringToFront(); //_209AddPopUpMessage
                        this.Enabled = false;
                    }
                    else
                    {
                        this.Enabled = true;
                        this.Focus();
                        popupMsgSendToBack();   //_209AddPopUpMessage
                        popupMsgBringToFront(); //_209AddPopUpMessage
                    }
                    break;
                case WM_MAIN_C_FACE_TRACK_START: //FaceMatchingツール対応
                    popupMsgSendToBack();   //_209AddPopUpMessage
                    popupMsgBringToFront(); //_209AddPopUpMessage
                    // The form and the controller manager's main-enable flag are both turned off
                    // so neither UI nor controller input acts on this form during face tracking.
                    this.Enabled = false;
                    _cu950ControllerEventManager.IsMainEnable = false;

                    // Open m_frmTlw and m_frmRfi forms are closed and their fields nulled, so
                    // later null checks see them as gone.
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
                case WM_MAIN_C_STATE_CHANGE:
                    // State and speed come from WParam and LParam. If either is above 1,
                    // enhancement is disabled; otherwise it is enabled.
                    _currentState = (int)m.WParam;
                    _currentSpeed = (int)m.LParam;
                    if ((int)m.WParam > 1 || (int)m.LParam > 1)
                    {
                        //エンハンスメントライセンスがない場合は除く
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageEnhancement))
                        {
                            // The area mode is this form's mode in normal display and the
                            // full-screen form's mode in full screen; it stays OneMode if full
                            // screen is flagged but the form is null.
                            ImageAreaUC.AreaModeType selMode = ImageAreaUC.AreaModeType.OneMode;

                            if (!_flgFullScreenForm)
                            {
                                selMode = this._areaMode;
                            }
                            else if (_fullScreenForm != null)
                            {
                                selMode = this._fullScreenForm.AreaMode;
                            }

                            ChangeEnhancementEnable(false, selMode);
                        }
                    }
                    else
                    {
                        //エンハンスメントライセンスがない場合は除く
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageEnhancement))
                        {
                            ImageAreaUC.AreaModeType selMode = ImageAreaUC.AreaModeType.OneMode;

                            if (!_flgFullScreenForm)
                            {
                                selMode = this._areaMode;
                            }
                            else if (_fullScreenForm != null)
                            {
                                selMode = this._fullScreenForm.AreaMode;
                            }
                            ChangeEnhancementEnable(true, selMode);
                        }
                    }

                    // After the enhancement update, the audio-extraction check runs in the
                    // full-screen form or is broadcast with "1".
                    if (_flgFullScreenForm)
                    {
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
                case WM_MAIN_C_MENU_CLOSE:
                    if (_fullScreenForm != null)
                    {
                        // Menu closing is delegated to the full-screen form with the raw
                        // parameters; without that form the message has no effect.
                        _fullScreenForm.menuClose((int)m.WParam, (int)m.LParam);
                    }
                    break;
                case WM_MAIN_C_EXIT:
                    appExit();
                    break;
                case WM_FULL_C_LIFE_CHECK:
                    if (_fullScreenForm != null)
                    {
                        // Life check marks the entry indexed by WParam with state 1, on the
                        // full-screen form for the FULL message or on this form below.
                        _fullScreenForm.IPLifeCheckStateSet((int)m.WParam, 1);
                    }
                    break;
                case WM_MAIN_C_LIFE_CHECK:
                    this.IPLifeCheckStateSet((int)m.WParam, 1);
                    break;
                case WM_MAIN_C_CROPPING_AREA_CLICK:

                    //ここでポップアップ画面を出現させる
                    if (this._flgFullScreenForm)
                    {
                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.popupMsgSendToBack();   //_209AddPopUpMessage
                            _fullScreenForm.popupMsgBringToFront(); //_209AddPopUpMessage
                        }
                    }
                    else
                    {
                        popupMsgSendToBack();   //_209AddPopUpMessage
                        popupMsgBringToFront(); //_209AddPopUpMessage
                    }
                    break;
                case WM_MAIN_C_JUDGE_CROPPING_MODE:
                    //クロッピングステータスの更新
                    this._judgeCroppingMode = (int)m.WParam;
                    break;
                case WM_MAIN_C_JUDGE_PC_MOR_MODE:
                    // テータグステータスの更新
                    this._judgePcMorMode = Convert.ToBoolean((int)m.WParam);
                    break;
                case WM_MAIN_C_GET_DISTORTION_CORRECTION_ENABLE:
                    this._distortionCorrectionEnable = Convert.ToBoolean((Convert.ToInt32((int)m.WParam)));
                    break;
                case WM_MAIN_C_MOR_RECT_EDIT_PREV_AREA_MODE:
                    // Saves the current previous-area mode so it is available after the rectangle
                    // edit ends.
                    _morRectEditPrevAreaMode = _prevAreaMode;
                    break;
                case WM_MAIN_C_PRESET_REGIST_FINISH:
                    // Refreshes the preset controls from the selected area's slot once
                    // registration is finished.
                    SetPresetControl(_areaInfo[_selectArea]);
                    break;
                default:
                    break;
            }

            // Runs after every case, including unhandled messages and the early breaks above, so
            // default window behavior is kept.
            base.WndProc(ref m);

            // For message number 163 the form re-lays itself out after the base handling has run.
            if (m.Msg == 163)
            {
                liveMainFormIP_resize();
            }
        }
    }
}
