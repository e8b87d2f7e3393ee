/*
 * Switches the live IP monitor to show one chosen piece of equipment and camera. It rebuilds the
 * shared 64-entry area table in _G._areaInfo and sends the matching notifications through
 * LiveIP_Assist.WcfCtl. GetCameraSelectDisplay picks one of three layouts: a fresh single-area
 * layout, a single area re-sent as a full image-info list, or placing the camera into the selected
 * tile of a multi-area layout. Every path ends by refreshing the caption and areas where relevant
 * and starting a timeline fetch around the displayed date. The cu950 event manager's
 * DisposeDataMode flag is raised for the whole call and lowered in finally, so events are ignored
 * only while the switch runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Dast = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;
using ImageInfo = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImageInfo;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class DisplayControl:WcfCall
    {
        #region ※ 値取得、設定用関数

        /// <summary>
        /// Entry point for showing a camera live; the ids and names describe what should appear in
        /// the selected area. Any exception is logged and rethrown, and the ignore flag is still
        /// cleared afterwards.
        /// </summary>
        public void EquipmentsLive
        (
            int cameraId,
            int cameraCh,
            int equipmentId,
            string equipmentName,
            int equipmentType,
            string cameraName
        )
        {
            APLog.Print("MainForm", APLog.LogLevel.Info, "EquipmentsLive()");

            //20180524_イベントログ_STEP2データ作成中の無視フラグを立てる。
            if (_owner.cu950Control.cu950ControllerEventManager != null)
            {
                // Raised before any area state changes so the event manager ignores incoming
                // events while the area table is being rebuilt; it is checked for null because the
                // manager may not exist.
                _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
            }
            // The control timer is stopped outside the try block, so it is stopped even when the
            // rest of the switch throws.
            StopControlTimer();

            ImageInfo Info = new ImageInfo();

            try
            {
                // Report entries for the current image areas are stopped before the areas are
                // reassigned, so no report stays tied to a camera that is about to be replaced.
                StopImageAreaReportEntry();

               
                // Audio extraction and cropping are reset first; the cropping notification asks
                // for the full area, so no crop from the previous camera carries over to the new
                // one.
                LiveIP_Assist.WcfCtl.ExtractionAudioNty((SvExtractionAudioNtyData.AudioType)STROKES_SWITCH_64_TAGNO, "0");
                LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.TYPE_FULL, "0");

                // Clears the last group selection, since showing a single equipment camera
                // replaces any group layout.
                _G._lastGroupID = 0;

               
                // On camera control panel pages 2 and 3 the mic-return click handler is run with
                // null arguments, as if the user had clicked it, to leave that panel state before
                // the view changes.
                if (_G.cameraControlPanelPage == 2 || _G.cameraControlPanelPage == 3)
                {
                    _owner.commonControl.picMicReturn_MouseClick(null, null);
                }

                if (_G.PlayState != PlayStateType.Stop)
                {
                    bool tmpbool;
                    tmpbool = RegistryAssistant.Instance.PlayContiniue;
                }

                Info.equipmentID = equipmentId;
                Info.equipmentName = equipmentName;
                Info.equipmentType = equipmentType;
                Info.cameraID = cameraId;
                Info.cameraCH = cameraCh;
                Info.cameraName = cameraName;
                Info.type = "NW";
                Info.iconType = EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                Info.additionImageInfo.alarmMessage = "";
                Info.getTarget = 0;

                int SelectArea = 0;
                int displayMode = 0;
                int displayEquipmentID = 0;
                int displayCameraID = 0;

                // Single-camera display setting: the screen is rebuilt as one area (index 0) in
                // single-area mode, and all 64 entries are rewritten.
                if (GetCameraSelectDisplay() == true)
                {
                    displayMode = 1;
                    displayEquipmentID = equipmentId;
                    displayCameraID = cameraId;
                    SelectArea = 0;
                    _G._selectArea = 0;

                    // Area image updates are turned off and all areas stopped before the mode
                    // change and resize; they are turned back on only after the area table has
                    // been rebuilt.
                    LiveIP_Assist.WcfCtl.AreaImageNty(false);
                    LiveIP_Assist.WcfCtl.StopAllAreaNty(0);

                    // 0230-B02-004 add start
                    _G._areaMode = AreaModeType.SINGLE_AREA_MODE;
                    // 0230-B02-004 add end
                    liveMainFormIP_resize();
                    // displayMode is 1 and SelectArea 0 here, so the live start targets area 0 in
                    // image-mode placement.
                    LiveIP_Assist.WcfCtl.LiveStartNty(SvLiveStartNtyData.LiveType.SET_IMAGE_MODE, displayMode, SelectArea, equipmentId, cameraId, "");

                    // Area 0 receives the requested equipment and camera; every other area is
                    // reset to empty with type "NW", so no stale camera stays in a hidden tile.
                    for (int i = 0; i < 64; i++)
                    {
                        if (i == SelectArea)
                        {
                            Dast.CameraModel cameraModel = null;
                            _G._areaInfo[i].imageInfo.equipmentID = displayEquipmentID;
                            _G._areaInfo[i].imageInfo.equipmentName = GetEquipmentName(displayEquipmentID);
                            _G._areaInfo[i].imageInfo.equipmentType = GetEquipmentType(displayEquipmentID);
                            _G._areaInfo[i].imageInfo.cameraID = displayCameraID;
                            _G._areaInfo[i].imageInfo.cameraCH = GetCameraCh(displayCameraID);
                            _G._areaInfo[i].imageInfo.cameraName = GetCameraName(displayCameraID);
                            _G._areaInfo[i].imageInfo.type = "NW";
                            _G._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                            _G._areaInfo[i].imageInfo.getTarget = 0;
                            // Equipment id 0 means no equipment, so there is no icon and no
                            // database lookup; getTarget then stays 0.
                            if (displayEquipmentID == 0)
                            {
                                _G._areaInfo[i].imageInfo.iconType = "";
                            }
                            else
                            {
                                _G._areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(displayEquipmentID, "IconType", null);
                                // getTarget is copied from the camera record only when
                                // GetCameraInfo returns 0; on any other return it keeps the 0 set
                                // above.
                                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[i].imageInfo.cameraID, ref cameraModel) == 0)
                                {
                                    _G._areaInfo[i].imageInfo.getTarget = cameraModel.GetTarget;
                                }
                            }
                        }
                        else
                        {
                            _G._areaInfo[i].imageInfo.equipmentID = 0;
                            _G._areaInfo[i].imageInfo.equipmentName = "";
                            _G._areaInfo[i].imageInfo.equipmentType = 0;
                            _G._areaInfo[i].imageInfo.cameraID = 0;
                            _G._areaInfo[i].imageInfo.cameraCH = 0;
                            _G._areaInfo[i].imageInfo.cameraName = "";
                            _G._areaInfo[i].imageInfo.type = "NW";
                            _G._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                            _G._areaInfo[i].imageInfo.iconType = "";
                            _G._areaInfo[i].imageInfo.getTarget = 0;
                        }
                    }

                    // Raises the area-count change with the new single-area mode and selection 0,
                    // after the table has been filled.
                    ChangeRaiseNumberOfArea(_G._areaMode, _G._selectArea);

                    // Playback goes on for the new equipment only if something was playing and the
                    // registry setting allows continuing; otherwise the state is forced to Stop,
                    // so playback never carries over silently.
                    if (_G.PlayState != PlayStateType.Stop && RegistryAssistant.Instance.PlayContiniue == true)
                    {
                        PlayContinue(equipmentId);
                    }
                    else
                    {
                        _G.PlayState = PlayStateType.Stop;
                    }

                    // Area image updates are turned back on only after the table and playback
                    // state are settled.
                    LiveIP_Assist.WcfCtl.AreaImageNty(true);

                    // 0230-B02-004 add start
                    _singleAreaMode = false;
                    // 0230-B02-004 add end

                    //EventLogDataget
                    DateTime st = _owner.TimeLine.DisplayDate.AddDays(-1);
                    // The timeline window runs from one day before DisplayDate to one second
                    // before two days after it; for DisplayDate D at midnight that is D-1 00:00:00
                    // through D+1 23:59:59.
                    DateTime et = _owner.TimeLine.DisplayDate.AddDays(1 + 1).AddSeconds(-1);
                    StartTimeLineDataGetThread(st, et);
                }
                else
                {
                    // Areas are rebuilt only when playback is stopped, when the selected area
                    // shows a different camera, or when continuing playback is off. If the same
                    // camera is already playing with continue enabled, the areas are left as they
                    // are and only the caption, refresh and timeline steps below run.
                    if (
                        (_G.PlayState == PlayStateType.Stop)
                        || _G._areaInfo[_G._selectArea].imageInfo.cameraID != cameraId
                        || RegistryAssistant.Instance.PlayContiniue == false
                     )
                    {


                        // Holds the 64 area descriptions sent in one image-info notification in
                        // the single-area branch.
                        List<ImageAreaInfoData> Areas = new List<ImageAreaInfoData>();

                        int displayEquipmentID2 = equipmentId;
                        int displayCameraID2 = cameraId;

                        // 0230-B02-004 change start

                        if (_singleAreaMode)
                        {
                            // First every area already showing this camera is blanked, then the
                            // selected area is filled. Because both checks run in the same pass, a
                            // selected area that already had the camera is cleared and then
                            // refilled. For example, with camera 7 in areas 3 and 5 and area 5
                            // selected, area 3 ends empty and area 5 holds camera 7.
                            for (int i = 0; i < 64; i++)
                            {
                                if (_G._areaInfo[i].imageInfo.cameraID == displayCameraID2)
                                {
                                    _G._areaInfo[i].imageInfo.equipmentID = 0;
                                    _G._areaInfo[i].imageInfo.equipmentName = "";
                                    _G._areaInfo[i].imageInfo.equipmentType = 0;
                                    _G._areaInfo[i].imageInfo.cameraID = 0;
                                    _G._areaInfo[i].imageInfo.cameraCH = 0;
                                    _G._areaInfo[i].imageInfo.cameraName = "";
                                    _G._areaInfo[i].imageInfo.type = "NW";
                                    _G._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                    _G._areaInfo[i].imageInfo.iconType = "";
                                    _G._areaInfo[i].imageInfo.getTarget = 0;
                                }
                                // Filled the same way as area 0 in the single-display branch,
                                // including the getTarget lookup that runs only for nonzero
                                // equipment.
                                if (i == _G._selectArea)
                                {
                                    Dast.CameraModel cameraModel = null;
                                    _G._areaInfo[i].imageInfo.equipmentID = displayEquipmentID2;
                                    _G._areaInfo[i].imageInfo.equipmentName = GetEquipmentName(displayEquipmentID2);
                                    _G._areaInfo[i].imageInfo.equipmentType = GetEquipmentType(displayEquipmentID2);
                                    _G._areaInfo[i].imageInfo.cameraID = displayCameraID2;
                                    _G._areaInfo[i].imageInfo.cameraCH = GetCameraCh(displayCameraID2);
                                    _G._areaInfo[i].imageInfo.cameraName = GetCameraName(displayCameraID2);
                                    _G._areaInfo[i].imageInfo.type = "NW";
                                    _G._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                    _G._areaInfo[i].imageInfo.getTarget = 0;
                                    if (displayEquipmentID2 == 0)
                                    {
                                        _G._areaInfo[i].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        _G._areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(displayEquipmentID2, "IconType", null);
                                        if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[i].imageInfo.cameraID, ref cameraModel) == 0)
                                        {
                                            _G._areaInfo[i].imageInfo.getTarget = cameraModel.GetTarget;
                                        }
                                    }
                                }
                            }
                            // Builds the list sent to the live view: entry 0 carries the geometry
                            // and image data of the selected area, and entries 1 to 63 are zeroed
                            // with empty strings.
                            for (int i = 0; i < 64; i++)
                            {
                                ImageAreaInfoData _area = new ImageAreaInfoData();

                                // The selected area's geometry and image data are moved into slot
                                // 0 and _G._selectArea is set to 0 afterwards. The copy must come
                                // first, because it reads the old index.
                                if (i == 0)
                                {
                                    _area.width = _G._areaInfo[_G._selectArea].width;
                                    _area.height = _G._areaInfo[_G._selectArea].height;
                                    _area.locationX = _G._areaInfo[_G._selectArea].locationX;
                                    _area.locationY = _G._areaInfo[_G._selectArea].locationY;
                                    _area.equipmentID = _G._areaInfo[_G._selectArea].imageInfo.equipmentID;
                                    _area.cameraID = _G._areaInfo[_G._selectArea].imageInfo.cameraID;
                                    _area.cameraCH = _G._areaInfo[_G._selectArea].imageInfo.cameraCH;
                                    _area.getTarget = _G._areaInfo[_G._selectArea].imageInfo.getTarget;
                                    _area.type = _G._areaInfo[_G._selectArea].imageInfo.type;
                                    _area.alarmMessage = _G._areaInfo[_G._selectArea].imageInfo.additionImageInfo.alarmMessage;
                                    Areas.Add(_area);
                                    // From here on the selected area is 0, which is the selectArea
                                    // sent in nowImage below.
                                    _G._selectArea = 0;
                                }
                                else
                                {
                                    //初期化
                                    _area.width = 0;
                                    _area.height = 0;
                                    _area.locationX = 0;
                                    _area.locationY = 0;
                                    _area.equipmentID = 0;
                                    _area.cameraID = 0;
                                    _area.cameraCH = 0;
                                    _area.getTarget = 0;
                                    _area.type = string.Empty;
                                    _area.alarmMessage = string.Empty;
                                    Areas.Add(_area);
                                }
                            }

                            // The mutex keeps this stop and image-info pair from colliding with
                            // other messages; it is released right after both calls.
                            AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1); //メッセージ衝突防止

                            SvImageInfoNtyData nowImage = new SvImageInfoNtyData();
                            // Sends the current area mode, selection 0 and the 64-entry list, so
                            // the receiver redraws with only slot 0 occupied.
                            nowImage.areaMode = (int)_G._areaMode;
                            nowImage.selectArea = _G._selectArea;
                            nowImage.area = Areas;
                            LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                            LiveIP_Assist.WcfCtl.ImageInfoNty(nowImage);

                            AsmMutex.ReleaseMutex(AsmMutex.MutexMessage); //メッセージ衝突防止

                            if (_G.PlayState != PlayStateType.Stop && RegistryAssistant.Instance.PlayContiniue == true)
                            {
                                PlayContinue(equipmentId);
                            }
                            else
                            {
                                _G.PlayState = PlayStateType.Stop;
                            }
                        }
                        else
                        {
                            // Multi-area branch: every tile already showing this camera is cleared
                            // and a clear-search notification is sent for it, so the camera ends
                            // up only in the selected tile.
                            for (int i = 0; i < 64; i++)
                            {
                                if (_G._areaInfo[i].imageInfo.cameraID == displayCameraID2)
                                {
                                    // The clear-search notification is sent per tile, with the
                                    // current area mode and that tile's index.
                                    LiveIP_Assist.WcfCtl.AreaClearSearchNty((int)_G._areaMode, i);
                                    _G._areaInfo[i].imageInfo.equipmentID = 0;
                                    _G._areaInfo[i].imageInfo.equipmentName = "";
                                    _G._areaInfo[i].imageInfo.equipmentType = 0;
                                    _G._areaInfo[i].imageInfo.cameraID = 0;
                                    _G._areaInfo[i].imageInfo.cameraCH = 0;
                                    _G._areaInfo[i].imageInfo.cameraName = "";
                                    _G._areaInfo[i].imageInfo.type = "NW";
                                    _G._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                    _G._areaInfo[i].imageInfo.iconType = "";
                                    _G._areaInfo[i].imageInfo.getTarget = 0;
                                }
                            }
                            // Maps the monitor index and chosen position to a full area number; a
                            // result of -1 or less leaves _G._selectArea unchanged.
                            int childAreaNo = childAreaNoToFullAreaNo(_G._areaMode, _G.liveMonitorIPIdx, _G.selectPositon);
                            if (childAreaNo > -1)
                            {
                                _G._selectArea = childAreaNo;
                            }
                            SelectArea = _G._selectArea;

                            // displayMode is still 0 here, so the live start places the camera at
                            // SelectArea using location placement instead of switching image mode.
                            LiveIP_Assist.WcfCtl.LiveStartNty(SvLiveStartNtyData.LiveType.SET_IMAGE_LOCATION, displayMode, SelectArea, equipmentId, cameraId, "");

                            for (int i = 0; i < 64; i++)
                            {
                                if (i == SelectArea)
                                {
                                    Dast.CameraModel cameraModel = null;
                                    _G._areaInfo[i].imageInfo.equipmentID = displayEquipmentID2;
                                    _G._areaInfo[i].imageInfo.equipmentName = GetEquipmentName(displayEquipmentID2);
                                    _G._areaInfo[i].imageInfo.equipmentType = GetEquipmentType(displayEquipmentID2);
                                    _G._areaInfo[i].imageInfo.cameraID = displayCameraID2;
                                    _G._areaInfo[i].imageInfo.cameraCH = GetCameraCh(displayCameraID2);
                                    _G._areaInfo[i].imageInfo.cameraName = GetCameraName(displayCameraID2);
                                    _G._areaInfo[i].imageInfo.type = "NW";
                                    _G._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                    _G._areaInfo[i].imageInfo.getTarget = 0;
                                    if (displayEquipmentID2 == 0)
                                    {
                                        _G._areaInfo[i].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        _G._areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(displayEquipmentID2, "IconType", null);
                                        if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[i].imageInfo.cameraID, ref cameraModel) == 0)
                                        {
                                            _G._areaInfo[i].imageInfo.getTarget = cameraModel.GetTarget;
                                        }
                                    }
                                }
                            }
                            // Same rule as the other branches: continue playback only if playing
                            // and allowed, otherwise force Stop.
                            if (_G.PlayState != PlayStateType.Stop && RegistryAssistant.Instance.PlayContiniue == true)
                            {
                                PlayContinue(equipmentId);
                            }
                            else
                            {
                                _G.PlayState = PlayStateType.Stop;
                            }

                            // Sending the popup message to the back and then to the front
                            // re-stacks it above the newly drawn tiles.
                            popupMsgSendToBack();
                            popupMsgBringToFront();

                        }

                        // 0230-B02-004 change end

                    }

                    // The caption update is queued to the UI thread and reads _G._selectArea when
                    // it runs, not when it is queued, so it shows whatever area is selected by
                    // then. It changes the caption only while the live IP tab is active.
                    _owner.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        if (_owner.TabId == (int)AsmTabItem.TopHeaTab.LIVEIP)
                        {
                            _owner.RecorderAndCamNameTextBlock.Text =
                                        GetEquipmentName(_G._areaInfo[_G._selectArea].imageInfo.equipmentID)
                                        + " "
                                        + GetCameraName(_G._areaInfo[_G._selectArea].imageInfo.cameraID);
                        }
                    }));

                    // Refresh runs for every non-single-display call, including the case where the
                    // areas were left as they were.
                    LiveIP_Assist.WcfCtl.AreaRefleshNty(true);

                    //EventLogDataget
                    DateTime st = _owner.TimeLine.DisplayDate.AddDays(-1);
                    // Same window as the single-display branch: from one day before DisplayDate to
                    // one second before two days after it.
                    DateTime et = _owner.TimeLine.DisplayDate.AddDays(1 + 1).AddSeconds(-1);
                    StartTimeLineDataGetThread(st, et);
                }
                
                return;
            }
            catch (Exception ex)
            {
                // The exception is logged with its full text and rethrown unchanged; the flag
                // reset in finally still runs.
                APLog.PrintEx("ASM300", APLog.LogLevel.Info, "Error = " + ex);
                throw;
            }
            finally
            {
                

                //20180524_イベントログ_STEP2データ作成中の無視フラグを消す。
                if (_owner.cu950Control.cu950ControllerEventManager != null)
                {
                    // Cleared on every exit, normal or exceptional, so the event manager does not
                    // stay in ignore mode after a failed switch.
                    _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
                }
            }
        }

        #endregion
    }
}
