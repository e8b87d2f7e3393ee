/*
 * Code-behind for the operation panel of the live-monitor screen. It decides which control tabs
 * (camera, HDD, SD) and playback buttons appear for the selected image area, based on that area's
 * camera data, user permissions and licensed options. It also sends monitor and playback settings
 * to the live service through `_liveIP_Assist.WcfCtl`. Members share `_commonData`, chiefly
 * `_areaInfo[_selectArea]`, so they act on whichever area is currently selected.
 * `DisplayPartialHddPanel` picks the visible panels and hands them to
 * `ChangeOperationPanelVisible`, and `ResetLiveIpForOpe` replays the whole display state and then
 * calls `DisplayPartialHddPanel` again.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Timer;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents {
    /// <summary>
    /// OperationContent.xaml の相互作用ロジック
    /// </summary>
    public partial class OperationContent : Border {

        /// <summary>
        /// Rebuilds the panel state for the selected area on the UI thread through `BeginInvoke`,
        /// so it can be called from any thread and returns before the work runs. Every check reads
        /// `_commonData._areaInfo[_commonData._selectArea].imageInfo`, so `_selectArea` must index
        /// a valid entry.
        /// </summary>
        public void DisplayPartialHddPanel() {
            this.Dispatcher.BeginInvoke((Action)(() => {
                SetHddPanelVisibility(_commonData._areaInfo[_commonData._selectArea].imageInfo.cameraID);
                // Playback buttons are only touched when the user holds the "play" permission;
                // without it they keep whatever enabled state they already had.
                if (PermissionController.Instance.QueryCommandCategory("play")) {
                    if ((_commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentType == 0) || (_commonData._areaInfo[_commonData._selectArea].imageInfo.cameraID == 0)) {
                        EasyPlayButton.IsEnabled = true;
                        // `IsChecked` is a nullable bool, so an indeterminate (null) checkbox
                        // leaves the latest-video button untouched, just as a checked one does.
                        if (SdPlayCheckBox.IsChecked == false) {
                            LatestVideoButton.IsEnabled = true;
                        }
                        // For icon types "HD300", "ASR500" and "VI", the manual alarm grid and the
                        // timeline's B setup and recording grids are hidden. For any other type,
                        // the grid appears only when the RCD licence option is present.
                        if (_commonData._areaInfo[_commonData._selectArea].imageInfo.iconType == "HD300" ||
                            _commonData._areaInfo[_commonData._selectArea].imageInfo.iconType == "ASR500" ||
                            _commonData._areaInfo[_commonData._selectArea].imageInfo.iconType == "VI") {
                            ManualAlarmGrid.Visibility = Visibility.Hidden;
                            TimeLine.SetBtnSetupGridBVisible(false);
                            TimeLine.SetRecordingGridVisible(false);
                        } else {
                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.RCD)) {
                                ManualAlarmGrid.Visibility = Visibility.Visible;
                            } else {
                                ManualAlarmGrid.Visibility = Visibility.Hidden;
                            }
                            TimeLine.SetBtnSetupGridBVisible(true);
                            TimeLine.SetRecordingGridVisible(true);
                        }
                        // This only ever collapses `HddRecBorder` for "NV200", "ASR500" and "VI";
                        // nothing in this method makes it visible again for other types.
                        if (PermissionController.Instance.QueryCommandCategory("manualRecording")==true) {
                            if (_commonData._areaInfo[_commonData._selectArea].imageInfo.iconType == "NV200" ||
                                _commonData._areaInfo[_commonData._selectArea].imageInfo.iconType == "ASR500" ||
                                _commonData._areaInfo[_commonData._selectArea].imageInfo.iconType == "VI") {
                                HddRecBorder.Visibility = Visibility.Collapsed;
                            }
                        }
                    } else {
                        EasyPlayButton.IsEnabled = false;
                        LatestVideoButton.IsEnabled = false;
                    }
                }
                // The three flags passed to `ChangeOperationPanelVisible` are (camera, HDD, SD).
                // In this branch, "control" grants the camera tab and "play" grants the HDD tab.
                // For example, control without play gives (true, false, false).
                if ((_commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentType == 0) || (_commonData._areaInfo[_commonData._selectArea].imageInfo.cameraID == 0)) {
                    if (PermissionController.Instance.QueryCommandCategory("control") && PermissionController.Instance.QueryCommandCategory("play")) {
                        if (ControlCameraTabItem.IsEnabled == true || CameraSettingGrid.IsEnabled == true || _commonData.cameraControlPanelPage == 2) {
                            ChangeOperationPanelVisible(true, true, false);
                        } else {
                            ChangeOperationPanelVisible(true, true, false);
                        }
                    } else {
                        if (PermissionController.Instance.QueryCommandCategory("control") && !PermissionController.Instance.QueryCommandCategory("play")) {
                            ChangeOperationPanelVisible(true, false, false);
                        } else {
                            if (!PermissionController.Instance.QueryCommandCategory("control") && PermissionController.Instance.QueryCommandCategory("play")) {
                                ChangeOperationPanelVisible(false, true, false);
                            } else {
                                ChangeOperationPanelVisible(false, false, false);
                            }
                        }
                    }
                } else {
                    // When `CheckSdOperation` is true, the SD tab takes the place of the HDD tab
                    // and depends on the "sdMemoryCardOperation" permission instead of "play".
                    // Otherwise only the camera tab can appear, gated by "control".
                    if (CheckSdOperation()) {
                        if (PermissionController.Instance.QueryCommandCategory("control") && PermissionController.Instance.QueryCommandCategory("sdMemoryCardOperation")) {
                            if (ControlCameraTabItem.IsEnabled == true || CameraSettingGrid.IsEnabled == true) {
                                ChangeOperationPanelVisible(true, false, true);
                            } else {
                                ChangeOperationPanelVisible(true, false, true);
                            }
                        } else {
                            if (PermissionController.Instance.QueryCommandCategory("control") && !PermissionController.Instance.QueryCommandCategory("sdMemoryCardOperation")) {
                                ChangeOperationPanelVisible(true, false, false);
                            } else {
                                if (!PermissionController.Instance.QueryCommandCategory("control") && PermissionController.Instance.QueryCommandCategory("sdMemoryCardOperation")) {
                                    ChangeOperationPanelVisible(false, false, true);
                                } else {
                                    ChangeOperationPanelVisible(false, false, false);
                                }
                            }
                        }
                    } else {
                        if (PermissionController.Instance.QueryCommandCategory("control")) {
                            ChangeOperationPanelVisible(true, false, false);
                        } else {
                            ChangeOperationPanelVisible(false, false, false);
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Fetches the system setting from ASDB on every call, because the HDD panel's timeline
        /// visibility comes from its `TimelinePannelDisp` value. When all three flags are false,
        /// the whole control area is hidden and nothing else is changed.
        /// </summary>
        public void ChangeOperationPanelVisible(bool cam, bool hdd, bool sd) {
            SystemSettingModel systemSettingModel = new SystemSettingModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel);

            if (cam == false && hdd == false && sd == false) {
                ControlPanelArea.Visibility = Visibility.Hidden;
                return;
            }
            ControlPanelArea.Visibility = Visibility.Visible;

            // Pages 1, 2 and 3 always collapse and disable the camera tab, whatever `cam` says.
            // Only other page values let `cam` decide.
            switch (_commonData.cameraControlPanelPage) {
                case 1:
                    ControlCameraTabItem.Visibility = Visibility.Collapsed;
                    ControlCameraTabItem.IsEnabled = false;
                    break;
                case 2:
                    ControlCameraTabItem.Visibility = Visibility.Collapsed;
                    ControlCameraTabItem.IsEnabled = false;
                    break;
                case 3:
                    ControlCameraTabItem.Visibility = Visibility.Collapsed;
                    ControlCameraTabItem.IsEnabled = false;
                    break;
                default:
                    if (cam == true) {
                        ControlCameraTabItem.Visibility = Visibility.Visible;
                    } else {
                        ControlCameraTabItem.Visibility = Visibility.Collapsed;
                    }
                    ControlCameraTabItem.IsEnabled = cam;
                    break;
            }

            // `SetHddPanel` is called once here and once more in the SD block below, and the SD
            // block's call comes second. For example, hdd=true with sd=false passes
            // (TimelinePannelDisp, false, true) both times, while hdd=false with sd=true passes
            // (false, true, false) both times.
            if (hdd == true) {
                ControlHddTabItem.Visibility = Visibility.Visible;
                SetHddPanel(systemSettingModel.TimelinePannelDisp, sd, hdd);
                ControlHddTabItem.IsEnabled = true;
            } else {
                ControlHddTabItem.Visibility = Visibility.Collapsed;
                ControlHddTabItem.IsEnabled = false;
                SetHddPanel(false, sd, hdd);
            }
            ControlHddTabItem.IsEnabled = hdd;

            if (sd == true) {
                ControlSdTabItem.Visibility = Visibility.Visible;
                ControlSdTabItem.IsEnabled = true;
                SetHddPanel(false, sd, hdd);
            } else {
                ControlSdTabItem.Visibility = Visibility.Collapsed;
                ControlSdTabItem.IsEnabled = false;
                SetHddPanel(systemSettingModel.TimelinePannelDisp, sd, hdd);
            }
            ControlSdTabItem.IsEnabled = sd;

            // This casts `Application.Current.MainWindow` to `MasterWindow`, so it relies on that
            // being the main window type. The menu and operation resources are refreshed only when
            // a sequence timer exists, is not running, and the window is not fullscreen.
            if ((cam || hdd || sd) && (displayControl.SequenceTimer != null) &&
                !displayControl.SequenceTimer.IsEnabled && !((MasterWindow)Application.Current.MainWindow).IsFullscreenMode) {
                ControlPanelArea.Visibility = Visibility.Visible;
                userLevelResourceControl.ControlPanelDisplayMenu();
                userLevelResourceControl.ControlPanelDisplayOperation();
            }

            if (cam == false && hdd == false && sd == false) {
                ControlPanelArea.Visibility = Visibility.Collapsed;
                RegistryAssistant.Instance.OpeData.MainFormOperationPanelVisible = false;
                userLevelResourceControl.ControlPanelDisplayMenu();
                userLevelResourceControl.ControlPanelDisplayOperation();
            }
        }

        /// <summary>
        /// Dispatched to the UI thread. The call is ignored while `_morStateExec` is set, and the
        /// "extractionAudio" permission can only force `enable` to false, never to true.
        /// </summary>
        public void MicSetupControlEnable(bool enable) {
            this.Dispatcher.BeginInvoke((Action)(() => {
                if (this._commonData._morStateExec) {
                    APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MicSetupControlEnable() MOR state change.");
                    return;
                }
                if (false == PermissionController.Instance.QueryCommandCategory("extractionAudio")) {
                    enable = false;
                }

                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MicSetupControlEnable() enable = " + enable.ToString());
                if (enable) {
                    MicSetGrid.Visibility = Visibility.Visible;
                    MicSetupButton.Visibility = Visibility.Visible;
                    MicSetupTextBlock.Visibility = Visibility.Visible;
                } else {
                    // `Hidden` rather than `Collapsed` keeps the mic controls' layout space
                    // reserved, so surrounding elements do not shift when they disappear.
                    MicSetGrid.Visibility = Visibility.Hidden;
                    MicSetupButton.Visibility = Visibility.Hidden;
                    MicSetupTextBlock.Visibility = Visibility.Hidden;
                }
                // The timeline's A setup grid follows the same final `enable` value, including the
                // permission override above.
                TimeLine.SetBtnSetupGridAVisible(enable);
            }));
        }

        // イベント機能設定コンテキストメニューのAVMD実行枠表示操作
        private void mnuAvmdFrame_CheckedChanged() {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainForm.mnuAvmdFrame_CheckedChanged");
            // Sends 1 on the `AvmdIcon` channel to show the execution frame, and 0 to turn it off.
            if (_mnuAvmdFrame_Checked) {
                _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.AvmdIcon, 1);
            } else {
                _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.AvmdIcon, 0);
            }
        }

        // イベント機能設定コンテキストメニューのAVMD判定枠表示操作
        private void mnuAvmdFrame2_CheckedChanged() {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainForm.mnuAvmdFrame2_CheckedChanged");
            // Uses the same `AvmdIcon` channel as the execution-frame menu, but with 2 for the
            // judgement frame. Unchecking either menu sends 0 on that channel.
            if (_mnuAvmdFrame2_Checked) {
                _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.AvmdIcon, 2);
            } else {
                _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.AvmdIcon, 0);
            }
        }

        // イベント機能設定コンテキストメニューのAVMDトレースライン表示操作
        private void mnuAvmdTraceLine_CheckedChanged() {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainForm.mnuAvmdTraceLine_CheckedChanged");
            SvMoniCheckNtyData data = new SvMoniCheckNtyData();
            // The trace line has its own `AvmdTraceLine` notification type: 1 shows it and 0 hides
            // it.
            if (_mnuAvmdTraceLine_Checked) {
                _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.AvmdTraceLine, 1);
            } else {
                _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.AvmdTraceLine, 0);
            }
        }

        public void StopImageArea() {
            _displayControl.ClearImageArea();
        }

        /// <summary>
        /// Re-evaluates the download button from the current date, time and tree selections. The
        /// `value` argument is not read.
        /// </summary>
        public void SetDownloadEnabled(bool value) {
            if (IsDownloadingForm()) {
                // 分割ファイルダウンロードウインドウがすでに開いているとき
                return;
            }
            // `CheckDownloadCondition` unboxes nullable dates and parses combo-box values. Any
            // exception from it (for example, no date selected) is swallowed, leaving the button
            // state as it was.
            try {
                CheckDownloadCondition();
            } catch {

            }
        }

        /// <summary>
        /// Each bound is the picked date plus the hour, minute and second combo values. For
        /// example, a date at midnight plus 13, 5 and 30 gives 13:05:30 on that day.
        /// </summary>
        private void CheckDownloadCondition() {
            DateTime start = (DateTime)DLStartDatePicker.SelectedDate;
            start = start.AddHours(int.Parse(DLStartHourComboBox.SelectedValue.ToString()));
            start = start.AddMinutes(int.Parse(DLStartMinComboBox.SelectedValue.ToString()));
            start = start.AddSeconds(int.Parse(DLStartSecComboBox.SelectedValue.ToString()));

            DateTime end = (DateTime)DLEndDatePicker.SelectedDate;
            end = end.AddHours(int.Parse(DLEndHourComboBox.SelectedValue.ToString()));
            end = end.AddMinutes(int.Parse(DLEndMinComboBox.SelectedValue.ToString()));
            end = end.AddSeconds(int.Parse(DLEndSecComboBox.SelectedValue.ToString()));

            // まず、どれかにチェックがはいっているかを確認する。
            bool check = false;
            foreach (CheckTreeViewItem item in DownloadTreeView.Items) {
                if (item.IsChecked) {
                    check = true;
                    break;
                }
            }
            bool downloadFormIsOpen = false;
            // An already-open download form on `_reportEntryForm` keeps the button enabled
            // regardless of the tree and the time range.
            if (_reportEntryForm != null && _reportEntryForm.IsDownloadForm()) {
                downloadFormIsOpen = true;
            } else {
                downloadFormIsOpen = false;
            }
            if (downloadFormIsOpen) {
                DownloadBtn.IsEnabled = true;
            } else {
                if (check) {
                    // The comparison is strict, so a start equal to the end disables the button
                    // just as a reversed range does.
                    if (start < end) {
                        DownloadBtn.IsEnabled = true;
                    } else {
                        DownloadBtn.IsEnabled = false;
                    }
                } else {
                    DownloadBtn.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Unlike `SetDownloadEnabled`, this handler does not catch exceptions, so an empty date
        /// picker or combo box propagates out of the event.
        /// </summary>
        private void DLComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (DLButtonIsValidCheck()) {
                DownloadBtn.IsEnabled = true;
            } else {
                DownloadBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// Returns true only when at least one top-level tree item is checked and the start time is
        /// strictly earlier than the end time. The tree check runs first, so the date controls are
        /// not read when nothing is checked.
        /// </summary>
        private bool DLButtonIsValidCheck() {
            //ダウンロードボタンの有効・無効を設定する

            // まず、どれかにチェックがはいっているかを確認する。
            bool check = false;
            foreach (CheckTreeViewItem item in DownloadTreeView.Items) {
                if (item.IsChecked) {
                    check = true;
                    break;
                }
            }
            if (check == false) {
                return false;
            }
            DateTime start = (DateTime)DLStartDatePicker.SelectedDate;
            start = start.AddHours(int.Parse(DLStartHourComboBox.SelectedValue.ToString()));
            start = start.AddMinutes(int.Parse(DLStartMinComboBox.SelectedValue.ToString()));
            start = start.AddSeconds(int.Parse(DLStartSecComboBox.SelectedValue.ToString()));

            DateTime end = (DateTime)DLEndDatePicker.SelectedDate;
            end = end.AddHours(int.Parse(DLEndHourComboBox.SelectedValue.ToString()));
            end = end.AddMinutes(int.Parse(DLEndMinComboBox.SelectedValue.ToString()));
            end = end.AddSeconds(int.Parse(DLEndSecComboBox.SelectedValue.ToString()));

            if (start >= end) {
                return false;
            }
            return true;
        }        

        public bool CheckPosNotesState() {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "CheckPosNotesState()");

            return true;
        }

        /// <summary>
        /// In this code it always returns false, so the early return in `SetDownloadEnabled` is
        /// never taken.
        /// </summary>
        public bool IsDownloadingForm() {
            return false;
        }

        public bool IsDownloadingFormForPos() {
            return false;
        }

        /// <summary>
        /// Stops the life-check timer before rebooting it. Any exception is logged at ERROR and not
        /// rethrown, so callers cannot tell whether the reboot succeeded.
        /// </summary>
        public void RebootChildControl() {
            try {
                APLog.Print("DEBUG", APLog.LogLevel.DEBUG, "RebootChildControl start");
                _liveIpLifeCheckTimer.Stop();
                _liveIpLifeCheckTimer.Reboot();
            }
            catch(Exception ex) {
                APLog.Print("ERROR", APLog.LogLevel.ERROR, "RebootChildControl " + ex);
            }
        }

        /// <summary>
        /// WCFを終了させる
        /// </summary>
        private void TerminateChildControl() {
            try {
                APLog.Print("DEBUG", APLog.LogLevel.DEBUG, "TerminateChildControl start");

                // Same stop-then-act order as `RebootChildControl`, but ending with `Terminate`;
                // failures are only logged.
                _liveIpLifeCheckTimer.Stop();
                _liveIpLifeCheckTimer.Terminate();
            } catch (Exception ex) {
                APLog.Print("ERROR", APLog.LogLevel.ERROR, "TerminateChildControl " + ex);
            }
        }
        /// <summary>
        /// Does not run the reset itself. It wraps the whole sequence in a delegate and passes it
        /// to `WcfCtl.SetAction`, so when it runs is decided by `WcfCtl`. `maxScreen` is the screen
        /// count above which the current area mode is reinitialised.
        /// </summary>
        public void ResetLiveIpForOpe(int maxScreen) {
            Action action = delegate () {
                try {
                    DragDropMemoryMap.ClearMemoryMap();
                    _liveIP_Assist.WcfCtl.AreaImageNty(false);
                    _liveIP_Assist.WcfCtl.VolumeNty(SvVolumeNtyData.VolumeType.Set, _commonData._volume);
                    _liveIP_Assist.WcfCtl.ResetSelNty(SvResetSelNtyData.ResetType.Ichiban, 0);

                    _liveIP_Assist.WcfCtl.AvmdCheckNty(SvAvmdCheckNtyData.AvmdType.Frame, _commonData._avmdFrameValid);
                    _liveIP_Assist.WcfCtl.AvmdCheckNty(SvAvmdCheckNtyData.AvmdType.TraceLine, _commonData._traceLineValid);

                    // The camera date flag is mirrored into `_imageInformation` and sent to the
                    // service, so both sides agree after the reset.
                    if (_commonData._cameraTimeDateIsChecked == true) {
                        _commonData._imageInformation = true;
                        _liveIP_Assist.WcfCtl.CamDateChangeNty(true);
                    } else {
                        _commonData._imageInformation = false;
                        _liveIP_Assist.WcfCtl.CamDateChangeNty(false);
                    }

                    _liveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.ExtractionAudioMode, "0");
                    _liveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.CroppingArea, "0");
                    SvMorPcNtyData data = new SvMorPcNtyData();
                    if (_commonData._pcMorCheckFlag) {
                        data.pcMorFlag = true;
                        _liveIP_Assist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.MorPcState, data);
                    } else {
                        data.pcMorFlag = false;
                        _liveIP_Assist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.MorPcState, data);
                    }
                    _liveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.SelectEquipmentID, "");
                    ResetFaceFrame();
                    ResetEvMode();
                    _commonControl.SetExtractionAudioIconMode();
                    mnuExtractionAudioMode();
                    // If the current layout needs more screens than `maxScreen` allows,
                    // `InitializeFromResetLiveIP` runs before the area list is built, so the list
                    // reflects the area state left after that call.
                    if (displayControl.AreaModeToScreenCnt(_commonData._areaMode) > maxScreen) {
                        InitializeFromResetLiveIP();
                    }

                    List<ImageAreaInfoData> areaInfo = new List<ImageAreaInfoData>();
                    ImageAreaInfoData tmpAreaInfo;
                    // Always builds exactly 64 entries, reading `_areaInfo[0..63]`, so `_areaInfo`
                    // must hold at least 64 items.
                    switch (_commonData._areaMode) {
                        case AreaModeType._1x1:
                            for (int iii = 0; iii < 64; iii++) {
                                tmpAreaInfo = new ImageAreaInfoData();
                                // In 1x1 mode, slot 0 takes area 0's geometry but the selected
                                // area's camera data; for example, selected area 5 is shown at
                                // area 0's position. The other 63 slots are zeroed, and
                                // `_selectArea` becomes 0 to match.
                                if (iii == 0) {
                                    tmpAreaInfo.width = _commonData._areaInfo[0].width;
                                    tmpAreaInfo.height = _commonData._areaInfo[0].height;
                                    tmpAreaInfo.locationX = _commonData._areaInfo[0].locationX;
                                    tmpAreaInfo.locationY = _commonData._areaInfo[0].locationY;
                                    tmpAreaInfo.equipmentID = _commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentID;
                                    tmpAreaInfo.cameraID = _commonData._areaInfo[_commonData._selectArea].imageInfo.cameraID;
                                    tmpAreaInfo.getTarget = _commonData._areaInfo[_commonData._selectArea].imageInfo.getTarget;
                                    tmpAreaInfo.type = _commonData._areaInfo[_commonData._selectArea].imageInfo.type;
                                    tmpAreaInfo.alarmMessage = _commonData._areaInfo[_commonData._selectArea].imageInfo.additionImageInfo.alarmMessage;
                                    areaInfo.Add(tmpAreaInfo);
                                } else {
                                    tmpAreaInfo.width = 0;
                                    tmpAreaInfo.height = 0;
                                    tmpAreaInfo.locationX = 0;
                                    tmpAreaInfo.locationY = 0;
                                    tmpAreaInfo.equipmentID = 0;
                                    tmpAreaInfo.cameraID = 0;
                                    tmpAreaInfo.getTarget = 0;
                                    tmpAreaInfo.type = string.Empty;
                                    tmpAreaInfo.alarmMessage = string.Empty;
                                    areaInfo.Add(tmpAreaInfo);
                                }
                            }
                            _commonData._selectArea = 0;
                            break;
                        default:
                            for (int iii = 0; iii < 64; iii++) {
                                tmpAreaInfo = new ImageAreaInfoData();
                                tmpAreaInfo.width = _commonData._areaInfo[iii].width;
                                tmpAreaInfo.height = _commonData._areaInfo[iii].height;
                                tmpAreaInfo.locationX = _commonData._areaInfo[iii].locationX;
                                tmpAreaInfo.locationY = _commonData._areaInfo[iii].locationY;
                                tmpAreaInfo.equipmentID = _commonData._areaInfo[iii].imageInfo.equipmentID;
                                tmpAreaInfo.cameraID = _commonData._areaInfo[iii].imageInfo.cameraID;
                                tmpAreaInfo.getTarget = _commonData._areaInfo[iii].imageInfo.getTarget;
                                tmpAreaInfo.type = _commonData._areaInfo[iii].imageInfo.type;
                                tmpAreaInfo.alarmMessage = _commonData._areaInfo[iii].imageInfo.additionImageInfo.alarmMessage;
                                areaInfo.Add(tmpAreaInfo);
                            }
                            break;
                    }
                    _displayControl.liveMainFormIP_resize();
                    // The global message mutex is held while all areas are stopped and the new
                    // layout is sent, so no other holder of the mutex can post messages between
                    // the two calls.
                    AsmMutex.MutexMessage.WaitOne();
                    SvImageInfoNtyData imageInfoData = new SvImageInfoNtyData();
                    imageInfoData.areaMode = (int)_commonData._areaMode;
                    imageInfoData.selectArea = _commonData._selectArea;
                    imageInfoData.area = areaInfo;
                    _liveIP_Assist.WcfCtl.StopAllAreaNty(0);
                    _liveIP_Assist.WcfCtl.ImageInfoNty(imageInfoData);
                    AsmMutex.MutexMessage.ReleaseMutex();
                    // When playback was active, areas are stopped again, the stored play time is
                    // resent with summertime as 1 or 0, and the areas are restarted with the
                    // current `PlayState` cast to int.
                    if (_commonData.PlayState != PlayStateType.Stop) {
                        SvPlayTimeNtyData tmpPlayTimeInfo = new SvPlayTimeNtyData();
                        _liveIP_Assist.WcfCtl.StopAllAreaNty(0);
                        int summertime = -1;
                        if (_commonData._playTime.Summertime == true) {
                            summertime = 1;
                        } else {
                            summertime = 0;
                        }
                        _liveIP_Assist.WcfCtl.PlayTimeNty(_commonData._playTime.Gmt, _commonData._playTime.TimeZone, summertime);
                        _liveIP_Assist.WcfCtl.RestartAllAreaNty((int)_commonData.PlayState);
                    }
                    //20160330:VideoAnalysis AreaRefleshNtyが広角エリアのIcon設定にかけるように変更。
                    _liveIP_Assist.WcfCtl.AreaRefleshNty(true);
                    imageArea_AreaClick();

                    // The event manager may be null, in which case this flag is left untouched.
                    if (_cu950Control.cu950ControllerEventManager != null) {
                        _cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
                    }

                    // `DisplayPartialHddPanel` queues its own work on the dispatcher, so this
                    // wrapper adds a second hop. The panel refresh therefore runs after everything
                    // queued before it.
                    this.Dispatcher.BeginInvoke((Action)(() => {
                        DisplayPartialHddPanel();
                    }));
                } catch (Exception ex) {
                    APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + ex);
                }
            };
            _liveIP_Assist.WcfCtl.SetAction(action);
        }
    }
}
