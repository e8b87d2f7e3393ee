/*
 * Handles three button clicks on the display panel: a quick playback from a chosen date and time,
 * a still-picture save and a print. Each handler reads its inputs from the UI or the registry at
 * click time, then puts the server notifications in a delegate that is passed to
 * LiveIP_Assist.WcfCtl.SetAction instead of running them in the handler itself. The playback
 * handler changes the shared state in _G (area mode, selected area, go-to date, play state) before
 * it sends the search request.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
    using Lorvolin.Bus.Asx.Logic.Equipments;
    using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
    using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

    public partial class DisplayControl : WcfCall
    {
        private void EasyPlayButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime selectedDate;
            // Read here rather than inside the delegate, so the value is captured when the button
            // is clicked.
            bool sdPlayCheckBox = _owner.SdPlayCheckBox.IsChecked.Value;
            if (_owner.QuickPlaybackCalendar.SelectedDate.HasValue)
            {
                selectedDate = _owner.QuickPlaybackCalendar.SelectedDate.Value;
            }
            else
            {
                // With no day picked, the date the calendar is showing is used instead.
                selectedDate = _owner.QuickPlaybackCalendar.DisplayDate;
            }
            // The hour and minute combo values are added to the calendar date, so for a date at
            // midnight, hour 14 and minute 30 give 14:30 on that day.
            selectedDate = selectedDate.AddHours((double)int.Parse(_owner.HourComboBox.SelectedValue.ToString()));
            selectedDate = selectedDate.AddMinutes((double)int.Parse(_owner.MinuteComboBox.SelectedValue.ToString()));
            Action action = delegate {
                APLog.Print("DisplayControl", APLog.LogLevel.INFO, "EasyPlayButton_Click()");
                try
                {
                    // DisposeDataMode stays true for the whole action; the finally block sets it
                    // back even on the early return for SD errors or on an exception.
                    if (_owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                    }
                    StopControlTimer();
                    StopImageAreaReportEntry();
                    // Audio extraction and cropping are turned off before playback; cropping is
                    // cleared with CroppingAreaType.NONE.
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty((SvExtractionAudioNtyData.AudioType)STROKES_SWITCH_64_TAGNO, "0");
                    LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.NONE, "0");
                    _G._lastGroupID = 0;
                    // On camera panel pages 2 and 3, this calls the same handler as a click on
                    // picMicReturn, with null arguments.
                    if ((_G.cameraControlPanelPage == 2) || (_G.cameraControlPanelPage == 3))
                    {
                        _owner.commonControl.picMicReturn_MouseClick(null, null);
                    }
                    // When the area mode is one of these four, the layout is switched to the
                    // STROKES_SWITCH_2B_TAGNO mode and the new layout is sent to the server before
                    // the search.
                    if ((((_G._areaMode == (AreaModeType)STROKES_SWITCH_3C_TAGNO) || (_G._areaMode == (AreaModeType)STROKES_SWITCH_4_TAGNO)) || (_G._areaMode == (AreaModeType)STROKES_SWITCH_4E_TAGNO)) || (_G._areaMode == (AreaModeType)STROKES_SWITCH_5_TAGNO))
                    {
                        LiveIP_Assist.WcfCtl.AreaImageNty(false);
                        _G._areaMode = (AreaModeType)STROKES_SWITCH_2B_TAGNO;
                        liveMainFormIP_resize();
                        // The selected area is checked against the new mode before the area count
                        // is updated with it.
                        selectAreaNoCheck(_G._areaMode, ref _G._selectArea);
                        ChangeRaiseNumberOfArea(_G._areaMode, _G._selectArea);
                        List<ImageAreaInfoData> areas = new List<ImageAreaInfoData>();
                        // Exactly 0x40 (64) entries are copied, so _G._areaInfo must hold at least
                        // 64 items.
                        for (int i = 0; i < 0x40; i++)
                        {
                            ImageAreaInfoData item = new ImageAreaInfoData();
                            item.width = _G._areaInfo[i].width;
                            item.height = _G._areaInfo[i].height;
                            item.locationX = _G._areaInfo[i].locationX;
                            item.locationY = _G._areaInfo[i].locationY;
                            item.equipmentID = _G._areaInfo[i].imageInfo.equipmentID;
                            item.cameraID = _G._areaInfo[i].imageInfo.cameraID;
                            item.cameraCH = _G._areaInfo[i].imageInfo.cameraCH;
                            item.getTarget = _G._areaInfo[i].imageInfo.getTarget;
                            item.type = _G._areaInfo[i].imageInfo.type;
                            item.alarmMessage = _G._areaInfo[i].imageInfo.additionImageInfo.alarmMessage;
                            areas.Add(item);
                        }
                        // A timeout of -1 waits without limit; the mutex is held so that stopping
                        // all areas and sending the new image info go out together.
                        AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);
                        SvImageInfoNtyData svData = new SvImageInfoNtyData();
                        svData.areaMode = (int)_G._areaMode;
                        svData.selectArea = _G._selectArea;
                        svData.area = areas;
                        LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                        LiveIP_Assist.WcfCtl.ImageInfoNty(svData);
                        AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);
                        imageArea_AreaClick();
                    }
                    // SD playback is refused for these device icon types when the selected area
                    // has a device; the layout change above has already been made by then.
                    if (sdPlayCheckBox && (_G._areaInfo[_G._selectArea].imageInfo.equipmentID != 0))
                    {
                        if ((((_G._areaInfo[_G._selectArea].imageInfo.iconType == "HD300") || (_G._areaInfo[_G._selectArea].imageInfo.iconType == "HD600")) || (_G._areaInfo[_G._selectArea].imageInfo.iconType == "NV200")) || ((_G._areaInfo[_G._selectArea].imageInfo.iconType == "ASR500") || (_G._areaInfo[_G._selectArea].imageInfo.iconType == "VI")))
                        {
                            MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.MF_MSG_SIMPLE_PLAY_SD_ERR, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                    // searchTime takes the local time from AsDateTime.
                    AsDateTime t = new AsDateTime(selectedDate);
                    // The target time and flag are stored in _G for other code that reads them.
                    _G._goToDateTime = selectedDate;
                    _G._displayGoToDateFlg = true;
                    SvSearchPlayNtyData searchPlayData = new SvSearchPlayNtyData();
                    searchPlayData.searchTime = t.LocalTime;
                    // SD playback sends sdSearchStatus 1 and sets PlayState to Limited; normal
                    // playback sends 0 and Playback.
                    if (sdPlayCheckBox)
                    {
                        _owner.commonControl.SetDisplaySdPlayMode(SdSearchStatus.AVAILABLE);
                        searchPlayData.sdSearchStatus = 1;
                        _G.PlayState = PlayStateType.Limited;
                    }
                    else
                    {
                        _owner.commonControl.SetDisplaySdPlayMode(SdSearchStatus.NOT_AVAILABLE);
                        searchPlayData.sdSearchStatus = 0;
                        _G.PlayState = PlayStateType.Playback;
                    }
                    LiveIP_Assist.WcfCtl.SearchPlayNty(SvSearchPlayNtyData.SearchPlayType.FULL, searchPlayData);
                    // Area images are turned back on only after the search request has been sent.
                    LiveIP_Assist.WcfCtl.AreaImageNty(true);
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_SEARCH_TIME", true, true, true, _G);
                    _G._forceSyncMove = true;
                }
                catch
                {
                    // The exception is rethrown unchanged; only the finally block adds work.
                    throw;
                }
                finally
                {
                    if (_owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
                    }
                }
            };
            LiveIP_Assist.WcfCtl.SetAction(action);
        }

        private void PicturePreservationButton_Click(object sender, RoutedEventArgs e)
        {
            int saveType = 0;
            // A registry value of 0 gives save type 0; any other value gives 1.
            if (RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageSave") == 0)
            {
                saveType = 0;
            }
            else
            {
                saveType = 1;
            }
            Action action = delegate {
                _owner.LiveIPAssist.WcfCtl.StillPictureNty(SvStillPictureNtyData.PicutureType.JPEG, saveType);
                _owner.LiveIPAssist.WcfCtl.ExtractionAudioNty((SvExtractionAudioNtyData.AudioType)STROKES_SWITCH_64_TAGNO, "0");
            };
            LiveIP_Assist.WcfCtl.SetAction(action);
        }

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            Action action = delegate {
                // Printing always asks for a BMP with save type 0, whatever the registry says.
                _owner.LiveIPAssist.WcfCtl.StillPictureNty(SvStillPictureNtyData.PicutureType.BMP, 0);
                _owner.LiveIPAssist.WcfCtl.ExtractionAudioNty((SvExtractionAudioNtyData.AudioType)STROKES_SWITCH_64_TAGNO, "0");
            };
            LiveIP_Assist.WcfCtl.SetAction(action);
        }
    }
}
