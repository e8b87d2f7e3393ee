/*
 * Handles the main form's sequence monitor, simple playback by latest time or chosen date, and
 * search-result playback. The playback handlers turn UI input into messages sent to the image
 * areas through allIP_SendMessage and allIP_SendMessageString, and they keep _playState and the SD
 * display mode in step: Play with Live for recorder playback, PlaySD with SearchStart for SD
 * playback. The two go-to click handlers share a preamble that sets DisposeDataMode on the
 * controller event manager, stops timers and report entries, resets the group IDs to 0 and reduces
 * large layouts to sixteen areas before the play command. Both then fetch timeline data around
 * TLControl.DisplayDate. StartMonitorSequence hands a chosen sequence to one FullScreenForm that
 * is created once and reused, and disables the main form while it runs. Search-result clicks and
 * the Enter key build an ImageInfo from the selected row's SearchResultItem and pass it to
 * OneStrokePlayForSearch.
 */
using System;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Starts the sequence whose SequenceSeq equals _startSequenceSeq in the full-screen form.
        /// When no entry matches, only the resets at the top of the method take place.
        /// </summary>
        private void StartMonitorSequence()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "StartMonitorSequence()");
            this._cu950ControllerEventManager.DisposeDataMode = true;
            this.StopControlTimer();
            // Both group IDs are sent as "0" and _lastGroupID is cleared, so the full-screen form
            // below is created or restarted with group 0.
            this.allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
            this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
            this._lastGroupID = 0;
            // Pages 2 and 3 of the camera control panel are left through picMicReturn_MouseClick,
            // which is called directly with a null sender and null args.
            if ((this.cameraControlPanelPage == 2) || (this.cameraControlPanelPage == 3))
            {
                this.picMicReturn_MouseClick(null, null);
            }
            this.allIP_SendMessageString(WMP_MAIN_P_REGIST_EXTARACTION_AUDIO, "");
            int intervalSeconds = 0;
            // Maps the interval combo index to seconds: index 0 gives 3 s, index 1 gives 5 s, and
            // from index 2 each step adds 5 s up to 60 s at index 12. For example, index 3 gives
            // 15 s, which is passed on as 15000 ms. Any other index, such as -1 when nothing is
            // selected, leaves the interval at 0.
            switch (this.cboSequenceInterval.SelectedIndex)
            {
                case 0:
                    intervalSeconds = 3;
                    break;

                case 1:
                    intervalSeconds = 5;
                    break;

                case 2:
                    intervalSeconds = 10;
                    break;

                case 3:
                    intervalSeconds = 15;
                    break;

                case 4:
                    intervalSeconds = 20;
                    break;

                case 5:
                    intervalSeconds = 25;
                    break;

                case 6:
                    intervalSeconds = 30;
                    break;

                case 7:
                    intervalSeconds = 35;
                    break;

                case 8:
                    intervalSeconds = 40;
                    break;

                case 9:
                    intervalSeconds = 45;
                    break;

                case 10:
                    intervalSeconds = 50;
                    break;

                case 11:
                    intervalSeconds = 55;
                    break;

                case 12:
                    intervalSeconds = 60;
                    break;
            }
            // 0 means no sequence has been requested, so the search is skipped.
            if (this._startSequenceSeq != 0)
            {
                int listIndex = 0;
                foreach (SequenceListModel model in this._sequenceListModel)
                {
                    // The list is indexed by the hand-kept counter listIndex. The foreach variable is
                    // not used, so listIndex must be incremented on every pass.
                    if (this._startSequenceSeq == this._sequenceListModel[listIndex].SequenceSeq)
                    {
                        // Writes the fish-eye crop settings before the full-screen form reads them
                        // back with the READ message further down, so the write has to come first.
                        this.ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_WRITE);
                        this.ExpirationStop();
                        this.ResetFrameStop();
                        // When the selected area has equipment type 1 and is in SD playback, the
                        // edge recording control message is sent for it. The message is the area
                        // index followed by two zeros, so area 4 gives "4,0,0". The area is then
                        // returned to live before the monitor takes over.
                        if ((this._areaInfo[this._selectArea].imageInfo.equipmentType == 1) && (this._playState == ImageAreaUC.PlayStateType.PlaySD))
                        {
                            string msg = "";
                            msg = msg + this._selectArea.ToString() + ",";
                            msg = msg + "0,";
                            msg = msg + "0";
                            this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, msg);
                            this._playState = ImageAreaUC.PlayStateType.Live;
                            this.SetDisplaySdPlayMode(SdSearchStatus.Live);
                        }
                        FullScreenForm fullScreenForm = null;
                        // Create the full-screen form only once and reuse it afterwards. On reuse,
                        // Restart gets the new sequence and interval, and the event handlers below
                        // are removed before being attached again, so each stays attached once.
                        if (this._fullScreenForm == null)
                        {
                            // Besides the sequence and the interval in milliseconds, the
                            // constructor receives the window title, the IP data and callbacks
                            // into this form for stopping report entries, auto monitor display,
                            // enhancement control, device linkage, the buzzer and face-alarm
                            // deletion.
                            fullScreenForm = new FullScreenForm(true, this._sequenceListModel[listIndex], intervalSeconds * 1000, this._cu950ControllerEventManager, this._dispLicenceRegistMessageTime, this.Text, this.m_IP, new FullScreenForm.StopReportEntry(this.StopImageAreaReportEntry), new FullScreenForm.AutoFSMonitorShow(this.AutoFSMonitorShow), new FullScreenForm.ChangeEnhancementEnableDelegate(this.ChangeEnhancementEnable), new FullScreenForm.SetEnhancementExclusionAreaDelegate(this.SetEnhancementExclusionAreaForResolutionChange), new FullScreenForm.SetVisibilityEnhancementDelegate(this.SetVisibilityEnhancementForResolutionChange), new FullScreenForm.ClearVisibilityEnhancementForNWErrorDelegate(this.ClearVisibilityEnhancementForNWError), new FullScreenForm.ExDeviceLinkageDelegate(this.ExDeviceLinkage), 0, new FullScreenForm.ExDeviceBuzzerDelegate(this.ExDeviceBuzzer), this._lastGroupID, new FullScreenForm.FaceAlarmDeleteDelegate(this.FaceAlarmDelete));
                            this._fullScreenForm = fullScreenForm;
                            // MessageBoxOutDisplay is attached only here, when the form is
                            // created, so reusing the form never attaches it twice.
                            fullScreenForm.MessageBoxOutDisplay += new MessageBoxOutDisplay(this.MessageBoxOutDisplay);
                        }
                        else
                        {
                            // On reuse, the information bar is refreshed and Restart receives the
                            // current sequence, interval, controller manager, EV mode flag and
                            // group ID.
                            this._fullScreenForm.InformationBar = this._imageInformation;
                            this._fullScreenForm.Restart(true, this._sequenceListModel[listIndex], intervalSeconds * 1000, this._cu950ControllerEventManager, this._dispLicenceRegistMessageTime, new FullScreenForm.StopReportEntry(this.StopImageAreaReportEntry), this._evModeValid, this._lastGroupID);
                            fullScreenForm = this._fullScreenForm;
                        }
                        // With the EV licence option, enhancement status is reset and enhancement
                        // is switched on for the current area mode before the form is shown. It is
                        // switched off again after the window has been placed below.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EV))
                        {
                            this.InitializeStatus(false);
                            this.ChangeEnhancementEnable(true, this._areaMode);
                        }
                        this.ShowFullScreenPopupMessage(fullScreenForm);
                        fullScreenForm.AlarmImageFormDisplayCount -= new AlarmImageFormDisplayCount(this.AlarmImageFormDisplayCount);
                        fullScreenForm.AlarmImageFormDisplayCount += new AlarmImageFormDisplayCount(this.AlarmImageFormDisplayCount);
                        fullScreenForm.AlarmImageFormDisplayCountAdd -= new AlarmImageFormDisplayCountAdd(this.AlarmImageFormDisplayCountAdd);
                        fullScreenForm.AlarmImageFormDisplayCountAdd += new AlarmImageFormDisplayCountAdd(this.AlarmImageFormDisplayCountAdd);
                        fullScreenForm.AlarmImageFormClosed -= new FormClosedEventHandler(this._alarmImageForm_FormClosed);
                        fullScreenForm.AlarmImageFormClosed += new FormClosedEventHandler(this._alarmImageForm_FormClosed);
                        fullScreenForm.InformationBar = this._imageInformation;
                        fullScreenForm.FormClosedBefore -= new EventHandler(this.FullScreenFormClosedHandler);
                        fullScreenForm.FormClosedBefore += new EventHandler(this.FullScreenFormClosedHandler);
                        // AddOwnedForm makes the full-screen form owned by the main form, so
                        // WinForms keeps it above its owner and minimizes it together with the
                        // owner.
                        this._flgFullScreenForm = true;
                        base.AddOwnedForm(fullScreenForm);
                        // The one-display menu item decides whether camera setting acts on one
                        // area or on the selected area.
                        if (this.mnuOneDisplayMode.CheckState == CheckState.Checked)
                        {
                            fullScreenForm.CameraSetMode = FullScreenForm.CameraSetModeType.OneArea;
                        }
                        else
                        {
                            fullScreenForm.CameraSetMode = FullScreenForm.CameraSetModeType.SelectArea;
                        }
                        // The form receives this form's area info array, then reads the fish-eye
                        // crop data written earlier in this method.
                        fullScreenForm.AreaImageData = this._areaInfo;
                        fullScreenForm.ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_READ);
                        fullScreenForm.SetExtractionAudioIconMode(this._exAudioIconAlwaysDispleayMode);
                        // The form is shown and set to Normal before it is moved, so the
                        // MoveWindow call below sets its final bounds.
                        fullScreenForm.Show();
                        fullScreenForm.WindowState = FormWindowState.Normal;
                        // Win32 requires Length to be set to the structure size before
                        // GetWindowPlacement fills the structure. rcNormalPosition then holds the
                        // main form's restored bounds even when the form is maximized or
                        // minimized.
                        WINDOWPLACEMENT placement = new WINDOWPLACEMENT();
                        placement.Length = Marshal.SizeOf(placement);
                        GetWindowPlacement(base.Handle, ref placement);
                        bool placedOnScreen = false;
                        // Takes the first screen whose working area contains the top-left corner
                        // of the main form's restored bounds, edges included, and stretches the
                        // full-screen form over that working area.
                        for (var i = 0; i < Screen.AllScreens.Length; i++)
                        {
                            var local = Screen.AllScreens[i];
                            if (local.WorkingArea.Left <= placement.rcNormalPosition.left && placement.rcNormalPosition.left <= local.WorkingArea.Right && local.WorkingArea.Top <= placement.rcNormalPosition.top && placement.rcNormalPosition.top <= local.WorkingArea.Bottom)
                            {
                                MoveWindow(fullScreenForm.Handle, local.WorkingArea.Left, local.WorkingArea.Top, local.WorkingArea.Width, local.WorkingArea.Height, true);
                                placedOnScreen = true;
                                break;
                            }
                        }
                        // When that corner lies on no screen, the first screen's working area is
                        // used and the main form is moved to the same spot, so both forms end up
                        // on that screen.
                        if (!placedOnScreen)
                        {
                            var local = Screen.AllScreens[0].WorkingArea;
                            MoveWindow(fullScreenForm.Handle, local.Left, local.Top, local.Width, local.Height, true);
                            base.Location = fullScreenForm.Location;
                        }
                        this._cu950ControllerEventManager.SetSequenceObject = fullScreenForm;
                        // A main form in normal state saves its current location in
                        // _mainFormLocation and is moved to the full-screen form's position, which
                        // puts both forms on the same screen.
                        if (base.WindowState == FormWindowState.Normal)
                        {
                            this._mainFormLocation = base.Location;
                            base.Location = fullScreenForm.Location;
                        }
                        // With EV, the previous visibility-enhancement settings are sent, image
                        // sending is stopped when an _ieForm exists, and enhancement is switched
                        // off for the current area mode.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EV))
                        {
                            this.SendPrevVisibilityEnhancementSetting();
                            if (this._ieForm != null)
                            {
                                this.StopSendImage();
                            }
                            this.ChangeEnhancementEnable(false, this._areaMode);
                        }
                        // The main form stays disabled while the sequence runs, and break ends the
                        // search at the first matching sequence.
                        base.Enabled = false;
                        break;
                    }
                    listIndex++;
                }
            }
            // This line is reached whether or not a sequence matched.
            this._cu950ControllerEventManager.DisposeDataMode = false;
        }

        /// <summary>
        /// Plays the latest recording in the image areas. A null MouseEventArgs is accepted, so the
        /// method can be called directly as well as from a left click; other mouse buttons do
        /// nothing.
        /// </summary>
        public void picGoToLast_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "picGoToLast_MouseClick()");
                try
                {
                    // DisposeDataMode and JudgmentFlag are changed inside this try block and put
                    // back in finally, which sets JudgmentFlag to true whatever value it held
                    // before.
                    this._cu950ControllerEventManager.DisposeDataMode = true;
                    this.StopControlTimer();
                    this.StopImageAreaReportEntry();
                    this.allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                    this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                    this._lastGroupID = 0;
                    if ((this.cameraControlPanelPage == 2) || (this.cameraControlPanelPage == 3))
                    {
                        this.picMicReturn_MouseClick(null, null);
                    }
                    // Layouts of 25, 36, 49 or 64 areas are reduced to sixteen areas. Images are
                    // turned off, the layout is resized, the selected area is rechecked against
                    // the new mode, and ChangeRaiseNumberOfArea receives the new mode.
                    if (((this._areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode) || (this._areaMode == ImageAreaUC.AreaModeType.ThirtySixMode)) || ((this._areaMode == ImageAreaUC.AreaModeType.FortyNineMode) || (this._areaMode == ImageAreaUC.AreaModeType.SixtyFourMode)))
                    {
                        this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                        this._areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        this.liveMainFormIP_resize();
                        this.selectAreaNoCheck(this._areaMode, ref this._selectArea);
                        this.ChangeRaiseNumberOfArea(this._areaMode);
                        // The message joins imageInfoToString for all MAX_AREA areas, then appends
                        // the mode's integer between "AreaMode:" and ":AreaMode" and the selected
                        // index between "SelectArea:" and ":SelectArea". With area 3 selected, the
                        // message ends in "SelectArea:3:SelectArea".
                        string msg = "";
                        for (int i = 0; i < MAX_AREA; i++)
                        {
                            msg = msg + this.imageInfoToString(i, this._areaInfo);
                        }
                        msg = msg + "AreaMode:";
                        msg = msg + ((int)this._areaMode).ToString();
                        msg = msg + ":AreaMode";
                        msg = msg + "SelectArea:";
                        msg = msg + this._selectArea.ToString();
                        msg = msg + ":SelectArea";
                        // m_MutexMessage is held across the stop-all message and the image-info
                        // message so the two go out as a pair. imageArea_AreaClick then runs for
                        // the updated selection.
                        this.WaitMutex(m_MutexMessage, -1);
                        this.allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                        this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, msg);
                        this.ReleaseMutex(m_MutexMessage);
                        this.imageArea_AreaClick();
                    }
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    this.SetDisplaySdPlayMode(SdSearchStatus.Live);
                    // The state is set to recorder playback, with the SD display set to Live,
                    // before the play-last command and the image-on message are sent.
                    this._playState = ImageAreaUC.PlayStateType.Play;
                    this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_PLAY_LAST, IntPtr.Zero);
                    this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                    this.OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE", true, true, true);
                    // Fetches timeline data from one day before DisplayDate up to one second
                    // before two days after it. If DisplayDate is midnight on day D, the range
                    // runs from D-1 00:00:00 to D+1 23:59:59.
                    this.StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1.0), this.TLControl.DisplayDate.AddDays(2.0).AddSeconds(-1.0));
                    this._forceSyncMove = true;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    this._cu950ControllerEventManager.DisposeDataMode = false;
                    this._cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        /// <summary>
        /// Starts playback at the date picked in the calendar and the time in the hour and minute
        /// combos. Playback comes from the recorder, or from SD when chkSdPlay is checked. Only a
        /// left click acts.
        /// </summary>
        private void picGoToDate_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "picGoToDate_MouseClick()");
                try
                {
                    // The preamble matches picGoToLast, except that JudgmentFlag is never changed
                    // here.
                    this._cu950ControllerEventManager.DisposeDataMode = true;
                    this.StopControlTimer();
                    this.StopImageAreaReportEntry();
                    this.allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                    this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                    this._lastGroupID = 0;
                    if ((this.cameraControlPanelPage == 2) || (this.cameraControlPanelPage == 3))
                    {
                        this.picMicReturn_MouseClick(null, null);
                    }
                    if (((this._areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode) || (this._areaMode == ImageAreaUC.AreaModeType.ThirtySixMode)) || ((this._areaMode == ImageAreaUC.AreaModeType.FortyNineMode) || (this._areaMode == ImageAreaUC.AreaModeType.SixtyFourMode)))
                    {
                        this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                        this._areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        this.liveMainFormIP_resize();
                        this.selectAreaNoCheck(this._areaMode, ref this._selectArea);
                        this.ChangeRaiseNumberOfArea(this._areaMode);
                        string msg = "";
                        for (int i = 0; i < MAX_AREA; i++)
                        {
                            msg = msg + this.imageInfoToString(i, this._areaInfo);
                        }
                        msg = msg + "AreaMode:";
                        msg = msg + ((int)this._areaMode).ToString();
                        msg = msg + ":AreaMode";
                        msg = msg + "SelectArea:";
                        msg = msg + this._selectArea.ToString();
                        msg = msg + ":SelectArea";
                        this.WaitMutex(m_MutexMessage, -1);
                        this.allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                        this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, msg);
                        this.ReleaseMutex(m_MutexMessage);
                        this.imageArea_AreaClick();
                    }
                    // SD playback is refused when the selected area holds equipment (ID not 0)
                    // with one of the five listed icon types. The error box is shown and the
                    // method returns with the resets above already applied; finally still clears
                    // DisposeDataMode and restores the cursor.
                    if (this.chkSdPlay.Checked)
                    {
                        int equipmentID = this._areaInfo[this._selectArea].imageInfo.equipmentID;
                        if ((equipmentID != 0) && ((this._areaInfo[this._selectArea].imageInfo.iconType == "HD300") || (this._areaInfo[this._selectArea].imageInfo.iconType == "HD600") || (this._areaInfo[this._selectArea].imageInfo.iconType == "NV200") || (this._areaInfo[this._selectArea].imageInfo.iconType == "ASR500") || (this._areaInfo[this._selectArea].imageInfo.iconType == "VI")))
                        {
                            MessageBox.Show(this._mainRM.GetString("MF_MSG_SIMPLE-PLAY_SD_ERR"), this._mainRM.GetString("MF_MSG_DOWNLOAD_START_ERR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    this.Cursor = Cursors.WaitCursor;
                    // The same text is parsed twice with invariant culture. The AsDateTime copy
                    // supplies the LocalTime fields for the message. _goToDateTime, together with
                    // _displayGoToDateFlg, lets SetEasinessPlayBackTime put the same date and time
                    // back into these controls later.
                    AsDateTime time = new AsDateTime(DateTime.Parse(this.monthCalendar.SelectionStart.Year.ToString(CultureInfo.CurrentCulture) + "/" + this.monthCalendar.SelectionStart.Month.ToString(CultureInfo.CurrentCulture) + "/" + this.monthCalendar.SelectionStart.Day.ToString(CultureInfo.CurrentCulture) + " " + this.cboEasinessPlayBackHour.Text + ":" + this.cboEasinessPlayBackMinute.Text, CultureInfo.InvariantCulture));
                    this._goToDateTime = DateTime.Parse(this.monthCalendar.SelectionStart.Year.ToString(CultureInfo.CurrentCulture) + "/" + this.monthCalendar.SelectionStart.Month.ToString(CultureInfo.CurrentCulture) + "/" + this.monthCalendar.SelectionStart.Day.ToString(CultureInfo.CurrentCulture) + " " + this.cboEasinessPlayBackHour.Text + ":" + this.cboEasinessPlayBackMinute.Text, CultureInfo.InvariantCulture);
                    this._displayGoToDateFlg = true;
                    // The payload is year,month,day,hour,minute,second,millisecond,flag with no
                    // zero padding, where the flag is 1 for SD and 0 otherwise.
                    string datetime = "";
                    datetime = datetime + time.LocalTime.Year.ToString();
                    datetime = datetime + ",";
                    datetime = datetime + time.LocalTime.Month.ToString();
                    datetime = datetime + ",";
                    datetime = datetime + time.LocalTime.Day.ToString();
                    datetime = datetime + ",";
                    datetime = datetime + time.LocalTime.Hour.ToString();
                    datetime = datetime + ",";
                    datetime = datetime + time.LocalTime.Minute.ToString();
                    datetime = datetime + ",";
                    datetime = datetime + time.LocalTime.Second.ToString();
                    datetime = datetime + ",";
                    datetime = datetime + time.LocalTime.Millisecond.ToString();
                    datetime = datetime + ",";
                    // SD playback sets SearchStart and PlaySD; otherwise the display goes Live and
                    // the state becomes Play.
                    if (this.chkSdPlay.Checked.Equals(true))
                    {
                        this.SetDisplaySdPlayMode(SdSearchStatus.SearchStart);
                        datetime = datetime + 1.ToString();
                        this._playState = ImageAreaUC.PlayStateType.PlaySD;
                    }
                    else
                    {
                        this.SetDisplaySdPlayMode(SdSearchStatus.Live);
                        datetime = datetime + 0.ToString();
                        this._playState = ImageAreaUC.PlayStateType.Play;
                    }
                    this.allIP_SendMessageString(WMP_MAIN_P_EASY_SEARCH_PLAY, datetime);
                    this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                    this.OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_SEARCH_TIME", true, true, true);
                    this.StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1.0), this.TLControl.DisplayDate.AddDays(2.0).AddSeconds(-1.0));
                    this._forceSyncMove = true;
                }
                finally
                {
                    this._cu950ControllerEventManager.DisposeDataMode = false;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Starts playback at the time stored in MaintenanceData.Instance.HsOpePlayTime, from SD
        /// when sdFlag is true. It skips the preamble used by the click handlers and fetches no
        /// timeline data.
        /// </summary>
        private void StartGotoDateHsMode(bool sdFlag)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "StartGotoDateHsMode()");
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.StopImageAreaReportEntry();
                DateTime time;
                // Any parse failure, including a null value or one that does not match
                // yyyyMMddHHmmss, falls back to the current time.
                try
                {
                    time = DateTime.ParseExact(MaintenanceData.Instance.HsOpePlayTime, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                }
                catch
                {
                    time = DateTime.Now;
                }
                // The time is sent as parsed, without AsDateTime. For example, a time part of
                // 090500 gives hour 9, minute 5, second 0 and millisecond 0, so with sdFlag true
                // the payload ends ",9,5,0,0,1". The DateTime.Now fallback can carry non-zero
                // milliseconds.
                string datetime = "";
                datetime = datetime + time.Year.ToString();
                datetime = datetime + ",";
                datetime = datetime + time.Month.ToString();
                datetime = datetime + ",";
                datetime = datetime + time.Day.ToString();
                datetime = datetime + ",";
                datetime = datetime + time.Hour.ToString();
                datetime = datetime + ",";
                datetime = datetime + time.Minute.ToString();
                datetime = datetime + ",";
                datetime = datetime + time.Second.ToString();
                datetime = datetime + ",";
                datetime = datetime + time.Millisecond.ToString();
                datetime = datetime + ",";
                if (sdFlag)
                {
                    this.SetDisplaySdPlayMode(SdSearchStatus.SearchStart);
                    datetime = datetime + 1.ToString();
                    this._playState = ImageAreaUC.PlayStateType.PlaySD;
                }
                else
                {
                    this.SetDisplaySdPlayMode(SdSearchStatus.Live);
                    datetime = datetime + 0.ToString();
                    this._playState = ImageAreaUC.PlayStateType.Play;
                }
                this.allIP_SendMessageString(WMP_MAIN_P_EASY_SEARCH_PLAY, datetime);
                this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the calendar and the hour and minute combos. After a go-to-date click, it uses the
        /// time stored by that click. Otherwise it uses the current time when the time lies within
        /// the two bounds checked here, and in all other cases the lower bound with the first hour
        /// and minute entries.
        /// </summary>
        private void SetEasinessPlayBackTime()
        {
            if (this._displayGoToDateFlg)
            {
                this.monthCalendar.SelectionStart = this._goToDateTime.Date;
                this.cboEasinessPlayBackHour.Text = this._goToDateTime.Hour.ToString(CultureInfo.CurrentCulture);
                this.cboEasinessPlayBackMinute.Text = this._goToDateTime.Minute.ToString(CultureInfo.CurrentCulture);
            }
            else if ((DateTime.Now >= DateTime.Parse("2005/01/01", CultureInfo.InvariantCulture)) && (DateTime.Now <= DateTime.Parse("2034/12/31", CultureInfo.InvariantCulture)))
            {
                this.monthCalendar.SelectionStart = DateTime.Now;
                this.SetDisplayTimeToComboBox(DateTime.Now, this.cboEasinessPlayBackHour);
                // Relies on the minute combo holding one entry per minute, so that index
                // DateTime.Now.Minute (0 to 59) exists. The hour is set through
                // SetDisplayTimeToComboBox instead.
                this.cboEasinessPlayBackMinute.Text = this.cboEasinessPlayBackMinute.Items[DateTime.Now.Minute].ToString();
            }
            else
            {
                // Both ends of the selection are set to the lower bound, so a single day is
                // selected.
                this.monthCalendar.SelectionStart = DateTime.Parse("2005/01/01", CultureInfo.InvariantCulture);
                this.monthCalendar.SelectionEnd = DateTime.Parse("2005/01/01", CultureInfo.InvariantCulture);
                this.cboEasinessPlayBackHour.Text = this.cboEasinessPlayBackHour.Items[0].ToString();
                this.cboEasinessPlayBackMinute.Text = this.cboEasinessPlayBackMinute.Items[0].ToString();
            }
        }

        /// <summary>
        /// Checking SD playback disables the go-to-latest controls. Unchecking it enables them
        /// again only when the selected area's equipment type or camera ID is 0; otherwise they
        /// keep their current state.
        /// </summary>
        private void chkSdPlay_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSdPlay.Checked)
            {
                this.lblGoToLast.Enabled = false;
                this.picGoToLast.Enabled = false;
            }
            else if ((this._areaInfo[this._selectArea].imageInfo.equipmentType == 0) || (this._areaInfo[this._selectArea].imageInfo.cameraID == 0))
            {
                this.lblGoToLast.Enabled = true;
                this.picGoToLast.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the search form again through the menu handler and shows the wait cursor while it
        /// does.
        /// </summary>
        private void picReSearch_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "picReSearch_MouseClick()");
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.mnuSearchForm_Click(null, e);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The sorter is first given SortColumn one past the column count and the list is sorted.
        /// For column 0 it sorts again with SortColumn equal to the count. SortColumn ends at the
        /// clicked column: with 5 columns and column 0 clicked, it goes 6, then 5, then 0.
        /// </summary>
        private void lvwSearchResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "lvwSearchResult_ColumnClick()");
            this._itemSorter.ColumnCount = this.lvwSearchResult.Columns.Count;
            this._itemSorter.SortColumn = this.lvwSearchResult.Columns.Count + 1;
            this.lvwSearchResult.ListViewItemSorter = this._itemSorter;
            this._itemSorter.Column = e.Column;
            this.lvwSearchResult.Sort();
            if (e.Column == 0)
            {
                this._itemSorter.SortColumn = this.lvwSearchResult.Columns.Count;
                this.lvwSearchResult.Sort();
            }
            this._itemSorter.SortColumn = e.Column;
        }

        /// <summary>
        /// A left click plays the selected result in single-area mode. The wait cursor set inside
        /// SetOneStrokePlayImageInfo is reset in finally.
        /// </summary>
        private void lvwSearchResult_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "lvwSearchResult_MouseClick()");
                try
                {
                    this.SetOneStrokePlayImageInfo();
                    this.imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// With items selected, any key shows the wait cursor, but only Enter ('\r') starts
        /// playback. finally always restores the default cursor.
        /// </summary>
        private void lvwSearchResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "lvwSearchResult_KeyPress()");
                if (this.lvwSearchResult.SelectedItems.Count > 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (e.KeyChar == '\r')
                    {
                        this.SetOneStrokePlayImageInfo();
                        this.imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Starts one-stroke playback at the recorded time of each selected row. It sets the wait
        /// cursor but leaves resetting it to the callers.
        /// </summary>
        private void SetOneStrokePlayImageInfo()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "SetOneStrokePlayImageInfo()");
            this.Cursor = Cursors.WaitCursor;
            this.StopImageAreaReportEntry();
            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
            // A single ImageInfo is refilled for each selected item, with each field below
            // overwritten on every pass. Each item's Tag must hold a SearchResultItem for the cast
            // to succeed.
            foreach (ListViewItem item in this.lvwSearchResult.SelectedItems)
            {
                SearchResultItem tag = (SearchResultItem)item.Tag;
                imageInfo.equipmentID = tag.EquipmentId;
                imageInfo.equipmentName = this.GetEquipmentName(tag.EquipmentId);
                imageInfo.equipmentType = this.GetEquipmentType(tag.EquipmentId);
                imageInfo.cameraCH = tag.ChannelId;
                imageInfo.cameraID = tag.CameraId;
                imageInfo.cameraName = this.GetCameraName(tag.CameraId);
                // The values are fixed for a recording from a search: type "NW", an empty alarm
                // message, getTarget 0 and isLive false.
                imageInfo.type = "NW";
                imageInfo.iconType = EquipmentManager.Instance.GetInfo(tag.EquipmentId, "IconType", null);
                imageInfo.additionImageInfo.alarmMessage = "";
                imageInfo.getTarget = 0;
                imageInfo.isLive = false;
                // The SD search status is SearchStart only for an event search whose SD backup
                // condition is Exist. Other event searches and all other search types use Live.
                if (this._searchForm.SearchInfo.searchType == SearchForm.KindOfSearch.Event)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.SearchEventExistence sdBackupSearch = this._searchForm.SearchInfo.eventSearchCondition.SdBackupSearch;
                    Lorvolin.Bus.Asx.Logic.Equipments.SearchEventExistence searchEventExistence = Lorvolin.Bus.Asx.Logic.Equipments.SearchEventExistence.Exist;
                    if (sdBackupSearch == searchEventExistence)
                    {
                        this.OneStrokePlayForSearch(imageInfo, tag.RecordDateTime, Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.SearchStart);
                    }
                    else
                    {
                        this.OneStrokePlayForSearch(imageInfo, tag.RecordDateTime, Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.Live);
                    }
                }
                else
                {
                    this.OneStrokePlayForSearch(imageInfo, tag.RecordDateTime, Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.Live);
                }
                // One operation log entry is written for each played item, with its equipment and
                // camera IDs.
                this.OperationLogWriterLap("OPE_LOG_SEARCH_RET_CLICK_PLAY", imageInfo.equipmentID, imageInfo.cameraID);
            }
        }
    }
}
