/*
 * Manages the video areas of the image grid: it tears down and resets the area controls, starts,
 * stops and restarts live or playback video through commands looked up per equipment, clears
 * images, and assigns camera information to area numbers. Each video operation follows one
 * pattern: build a QueryCommandParameter holding the control's EquipmentId, ask
 * CommandManager.Instance for a named command, and act only when CommandStatus is OK, casting the
 * command to ILive, IPlay or IForcedStop. Several fields are shared across methods. _playState and
 * _playBackTime decide how a restart proceeds. The shared-memory name, mutex and _ProcNo go to
 * every start and stop. The _area array's imageInfo entries receive the isLive result and the
 * camera data. Camera information is placed by turning the image count or area mode into area
 * numbers, taken either from _screenComponent.GetAreaNo or from hard-coded tables, and each entry
 * is then stored by the single-entry SetCameraInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;

using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// Tears down every video control in the area panel. It stops all video, unhooks each
        /// control's handlers, detaches its context menu and disposes it, then blanks every
        /// information bar. Controls outside the panel named CTRNAME_PANEL are left alone.
        /// </summary>
        private void InitAllImageArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "InitAllImageArea()");

            // Streams are stopped while the controls still exist, because the stop commands
            // receive the controls themselves. NetworkErrorStatus.OFF is the status handed to
            // those stops.
            this.StopAllImage(NetworkErrorStatus.OFF);

            foreach (Control controlConadpter in this.Controls)
            {
                // Only the container whose Name matches CTRNAME_PANEL is searched. Its direct
                // children are the video controls and information bars handled below.
                if (controlConadpter.Name.Equals(ImageAreaUC.CTRNAME_PANEL))
                {
                    foreach (Control controlConadpterChild in controlConadpter.Controls)
                    {
                        // The as-cast yields null for children that do not implement
                        // IVideoActiveX, such as information bars, so those are skipped here.
                        IVideoActiveX iVideoActiveX = (controlConadpterChild as IVideoActiveX);
                        if (iVideoActiveX != null)
                        {
                            // Removing with a new delegate works because C# delegate equality
                            // compares target and method. Each handler this control attached is
                            // detached before Dispose, so no event can reach these handlers from a
                            // control that is being thrown away.
                            iVideoActiveX.Click -= new EventHandler(this.Area_Click);
                            iVideoActiveX.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                            iVideoActiveX.BlackImage -= new EventHandler(this.Area_BlackImage);
                            iVideoActiveX.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                            iVideoActiveX.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                            // MouseUp carries two handlers, Area_MouseUp and Area_DragAndZoom, so
                            // both have to be removed.
                            iVideoActiveX.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);
                            iVideoActiveX.MouseWheel -= new MouseEventHandler(this.Area_MouseWheel);
                            iVideoActiveX.MouseClick -= new MouseEventHandler(this.Area_PanTiltClick);

                            iVideoActiveX.EvError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(this.Area_EvVideo_Error);
                            iVideoActiveX.EvPlayStatus -= new EventHandler<CALRIVEX.Lib.VIApi.PlayStatusArgs>(this.Area_EvVideo_PlayStatus);
                            iVideoActiveX.EvRecordStatus -= new EventHandler<CALRIVEX.Lib.VIApi.RecordStatus>(this.Area_EvVideo_RecordStatus);
                            iVideoActiveX.EvSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(this.Area_EvVideo_SearchStatus);
                            iVideoActiveX.EvDownloadStatus -= new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(this.Area_EvVideo_DownloadStatus);

                            // The context menu is cleared before Dispose so the disposed control
                            // no longer refers to the menu strip.
                            controlConadpterChild.ContextMenuStrip = null;
                            controlConadpterChild.Dispose();
                        }
                        iVideoActiveX = null;
                    }

                    // A second pass over the same panel resets the information bars, which the
                    // first pass skips because they are not IVideoActiveX.
                    foreach (Control controlConadpterBar in controlConadpter.Controls)
                    {
                        ImageInformationBar imageInformationBar = (controlConadpterBar as ImageInformationBar);
                        if (imageInformationBar != null)
                        {
                            // Both text areas are nulled and the icon is set to Nothing, the same
                            // reset InitInfoBar applies to a single area.
                            imageInformationBar.TextAreaA = null;
                            imageInformationBar.TextAreaB = null;
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                        }
                        imageInformationBar = null;
                    }
                }
            }
        }

        /// <summary>
        /// Blanks both text areas and the icon of the information bar belonging to one area. If
        /// GetImageInformationBarOfSpecifiedArea finds no bar for areaNo, nothing changes.
        /// </summary>
        private void InitInfoBar(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "InitInfoBar() area=" + areaNo.ToString());

            ImageInformationBar imageInformationBar = this.GetImageInformationBarOfSpecifiedArea(areaNo);
            if (imageInformationBar != null)
            {
                imageInformationBar.TextAreaA = null;
                imageInformationBar.TextAreaB = null;
                imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;
            }
        }

        /// <summary>
        /// Restarts video in every area for the current _playState. Live restarts live video,
        /// passing notStartSST through. Play and PlaySD resume playback at _playBackTime. Any other
        /// state only writes the start and end log lines.
        /// </summary>
        private void RestartAllArea(bool notStartSST = false)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "RestartAllArea() Start");

            switch (this._playState)
            {
                case PlayStateType.Live:
                    this.StartLiveAllArea(notStartSST);
                    break;
                case PlayStateType.Play:
                    // Playback cannot restart without a position, so a null _playBackTime is
                    // logged and the area is left as it is.
                    if (this._playBackTime != null)
                    {
                        // master Iniファイルからアプリを起動し、Streamタイプ変更したときのバグ対応
                        bool playStream2 = false;
                        // The second play stream is requested only when two conditions hold
                        // together. For example, in OneMode playStream2 stays false even when
                        // PlayStreamMode is 1, and in a multi-area mode with PlayStreamMode 0 it
                        // also stays false.
                        if (this.AreaMode != AreaModeType.OneMode && SettingData.Instance.PlayStreamMode == 1) 
                        {
                            playStream2 = true;
                        }
                        this.GoToPlay(this._playBackTime, SdSearchStatus.None, playStream2);
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "RestartAllArea() ERROR 再生時刻がnull");
                    }
                    break;
                case PlayStateType.PlaySD:
                    if (this._playBackTime != null)
                    {
                        // SD playback always passes SdSearchStatus.SdSearch and never asks for the
                        // second stream, whatever the area mode.
                        this.GoToPlay(this._playBackTime, SdSearchStatus.SdSearch, false);
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "RestartAllArea() ERROR SD再生時刻がnull");
                    }
                    break;
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "RestartAllArea() End");
        }

        /// <summary>
        /// Restarts playback in every area at _playBackTime with a stream type chosen by the
        /// caller. It handles only Play and PlaySD, so in the Live state nothing is restarted and
        /// only the log lines are written.
        /// </summary>
        private void RestartAllAreaForSearch(int streamType)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "RestartAllAreaForSearch() Start");

            switch (this._playState)
            {
                case PlayStateType.Play:
                    if (this._playBackTime != null)
                    {
                        // In normal playback the caller's streamType is passed through unchanged.
                        this.GoToPlayForSearch(this._playBackTime, SdSearchStatus.None, streamType);
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "RestartAllAreaForSearch() ERROR 再生時刻がnull");
                    }
                    break;
                case PlayStateType.PlaySD:
                    if (this._playBackTime != null)
                    {
                        // In SD playback the stream type is always 1 and the streamType argument
                        // is ignored.
                        this.GoToPlayForSearch(this._playBackTime, SdSearchStatus.SdSearch, 1);
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "RestartAllAreaForSearch() ERROR SD再生時刻がnull");
                    }
                    break;
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "RestartAllAreaForSearch() End");
        }

        /// <summary>
        /// Stops one video control, choosing the command from the control's current Status. Live
        /// uses ILive.StopLive and Play uses IPlay.StopPlay. WaitingState1 uses
        /// IForcedStop.ForcedStop. Any other status, or a command whose CommandStatus is not OK,
        /// leaves the control untouched without reporting it.
        /// </summary>
        private void StopVideoActiveX(IVideoActiveX ivideoactivex, NetworkErrorStatus networkErrorStatus, int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "StopVideoActiveX() Start");

            QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
            // Commands are looked up per equipment, so the control's EquipmentId selects which
            // command implementation answers.
            queryCommandParameter.EquipmentId = ivideoactivex.EquipmentId;

            // Every command below receives a one-element array, so only this control is stopped
            // even though the commands accept several.
            if (ivideoactivex.Status.Equals(VideoActiveXStatus.Live) == true)
            {
                CommandInfo commandLive = CommandManager.Instance.QueryCommand(ImageAreaUC.COMMANDNAME_LIVE, queryCommandParameter);
                if (commandLive.CommandStatus == CommandStatus.OK)
                {
                    ((ILive)commandLive.Command).StopLive(new IVideoActiveX[] { ivideoactivex }, networkErrorStatus, this._shareMemName, this._ProcNo, this._shareMemMutex, false);
                }
                commandLive = null;
            }
            else if (ivideoactivex.Status.Equals(VideoActiveXStatus.Play) == true)
            {
                CommandInfo commandPlay = CommandManager.Instance.QueryCommand(ImageAreaUC.COMMANDNAME_PLAY, queryCommandParameter);
                if (commandPlay.CommandStatus == CommandStatus.OK)
                {
                    ((IPlay)commandPlay.Command).StopPlay(new IVideoActiveX[] { ivideoactivex }, networkErrorStatus, this._shareMemName, this._ProcNo, this._shareMemMutex,this._parentimageCount);
                }
                commandPlay = null;
            }
            else if (ivideoactivex.Status.Equals(VideoActiveXStatus.WaitingState1) == true)
            {
                // The forced-stop command is looked up by the literal name "ForcedStop" rather
                // than by a class constant as the live and play commands are.
                CommandInfo commandForcedStop = CommandManager.Instance.QueryCommand("ForcedStop", queryCommandParameter);

                if (commandForcedStop.CommandStatus == CommandStatus.OK)
                {
                    ((IForcedStop)commandForcedStop.Command).ForcedStop
                        (new IVideoActiveX[] { ivideoactivex }, this._shareMemName, this._ProcNo, this._shareMemMutex, networkErrorStatus);
                }
                commandForcedStop = null;
            }
            queryCommandParameter = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "StopVideoActiveX() End");
        }

        /// <summary>
        /// Starts live video in one area. It finds the area's control, applies fish-eye cropping
        /// and the title and zoom adjustments, maps the area number to the number passed to
        /// StartLive, and records the outcome in _area[areaNo].imageInfo.isLive. If there is no
        /// control or the live command is not OK, isLive keeps its previous value.
        /// </summary>
        private void StartLiveSelectArea(int areaNo, bool notStartSST = false)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "StartLiveSelectArea() Start area=" + areaNo.ToString());

            IVideoActiveX ivideoactivex = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ivideoactivex != null)
            {
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                queryCommandParameter.EquipmentId = ivideoactivex.EquipmentId;

                CommandInfo commandLive = CommandManager.Instance.QueryCommand(ImageAreaUC.COMMANDNAME_LIVE, queryCommandParameter);
                if (commandLive.CommandStatus == CommandStatus.OK)
                {
                    // The fish-eye crop is set before StartLive so the stream starts with the crop
                    // already in place.
                    SetFishEyeCropBeforeStartLive(ivideoactivex, PlayStateType.Live);

                    // When _pcMorCheckFlag is set and the control reports PCMORLearnStat -1 with
                    // MorTextEnable on and MORInitialLearnMode other than 2, title 4 is removed
                    // and MorTextEnable is switched off. This happens before the stream starts.
                    if (_pcMorCheckFlag && ivideoactivex.PCMORLearnStat == -1 && ivideoactivex.MorTextEnable == true && ivideoactivex.MORInitialLearnMode != 2)
                    {
                        ivideoactivex.DeleteTitle(4);               // 3rdタイトルのみ削除
                        ivideoactivex.MorTextEnable = false;
                    }

                    // Fixed zoom is enabled only when all three conditions hold: _liveIndex is 10,
                    // the layout is OneMode, and _imageDisplayMethod is not 2.
                    if (this._liveIndex == 10 && this._areaMode == AreaModeType.OneMode && this._imageDisplayMethod != 2)
                    {
                        this.SetFixedZoomEnable(ivideoactivex);
                    }
                    
                    ILive iLive = (ILive)commandLive.Command;
                    // The value passed to StartLive is areaNo shifted by an offset that depends on
                    // _ProcNo: 0 adds nothing, 1 adds 4, 2 adds 32 and 3 adds 36. For example,
                    // _ProcNo 1 with areaNo 2 gives 6, and _ProcNo 3 with areaNo 2 gives 38. Any
                    // other _ProcNo leaves it at 0. StartLiveAllArea instead passes the group's
                    // AreaNo with no offset.
                    int dvcserverNo = 0;
                    switch (this._ProcNo)
                    {
                        case 0:
                            dvcserverNo = areaNo;
                            break;
                        case 1:
                            dvcserverNo = areaNo + 4;
                            break;
                        case 2:
                            dvcserverNo = areaNo + 32;
                            break;
                        case 3:
                            dvcserverNo = areaNo + 36;
                            break;
                    }
                    bool result = iLive.StartLive(new IVideoActiveX[]{ ivideoactivex }, this._parentimageCount, this._shareMemName, dvcserverNo, this._shareMemMutex, notStartSST);
                    // The boolean returned by StartLive becomes the area's isLive flag, so a
                    // failed start records false.
                    this._area[areaNo].imageInfo.isLive = result;
                    iLive = null;
                }
                queryCommandParameter = null;
                commandLive = null;
            }
            ivideoactivex = null;

            // The closing log line reads isLive even when nothing was started, so it then shows
            // the value left by an earlier call.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "StartLiveSelectArea() End area=" + areaNo.ToString() + " ●result="  + this._area[areaNo].imageInfo.isLive.ToString());
        }

        /// <summary>
        /// Starts live video in every area, one equipment group at a time. The groups come from
        /// GetVideoCtrList. Each group gets one live command lookup, per-control preparation, and a
        /// single StartLive call covering all its controls. The result is stored in the isLive flag
        /// of the group's AreaNo.
        /// </summary>
        private void StartLiveAllArea(bool notStartSST = false)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "StartLiveAllArea() Start");

            // Each VideoCtrs entry carries an EquipmentId, its controls in iVideoActiveX and an
            // AreaNo. A group whose live command is not OK is skipped entirely and its isLive flag
            // is left unchanged.
            System.Collections.Generic.List<VideoCtrs> videoCtrList = this.GetVideoCtrList();
            foreach (VideoCtrs videoCtrs in videoCtrList)
            {
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;

                CommandInfo commandLive = CommandManager.Instance.QueryCommand(ImageAreaUC.COMMANDNAME_LIVE, queryCommandParameter);
                if (commandLive.CommandStatus == CommandStatus.OK)
                {
                    // Each control in the group gets the same preparation StartLiveSelectArea
                    // applies: fish-eye crop, removal of the title when the conditions match, and
                    // fixed zoom. This runs before the group is started.
                    foreach (IVideoActiveX iVideoActiveX in videoCtrs.iVideoActiveX)
                    {
                        SetFishEyeCropBeforeStartLive(iVideoActiveX, PlayStateType.Live);

                        if (_pcMorCheckFlag && iVideoActiveX.PCMORLearnStat == -1 && iVideoActiveX.MorTextEnable == true && iVideoActiveX.MORInitialLearnMode != 2)
                         {
                            iVideoActiveX.DeleteTitle(4);               // 3rdタイトルのみ削除
                            iVideoActiveX.MorTextEnable = false;
                        }

                        if (this._liveIndex == 10 && this._areaMode == AreaModeType.OneMode && this._imageDisplayMethod != 2)
                        {
                            this.SetFixedZoomEnable(iVideoActiveX);
                        }
                     }
                    // All controls of the group are started in one call, and one boolean result
                    // covers all of them. That result is written only to the group's AreaNo entry.
                    bool result = ((ILive)commandLive.Command).StartLive(videoCtrs.iVideoActiveX.ToArray(), this._parentimageCount, this._shareMemName, videoCtrs.AreaNo, this._shareMemMutex, notStartSST);
                    this._area[videoCtrs.AreaNo].imageInfo.isLive = result;
                }
                queryCommandParameter = null;
                commandLive = null;
            }
            // The list is cleared once all groups have been processed.
            videoCtrList.Clear();
            videoCtrList = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "StartLiveAllArea() End");
        }

        /// <summary>
        /// Clears the displayed image of every area whose group uses the given equipmentId. Groups
        /// for other equipment are passed over. The clearing goes through the live command's object
        /// from getASR500MultiLiveUC, after each area's window handle has been selected as the
        /// current monitor.
        /// </summary>
        public void ClearImageAllArea(int equipmentId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "ClearImageAllArea() Start");

            System.Collections.Generic.List<VideoCtrs> videoCtrList = this.GetVideoCtrList();
            foreach (VideoCtrs videoCtrs in videoCtrList)
            {
                // Only groups whose EquipmentId equals the argument are processed. If no group
                // matches, the method only logs.
                if (equipmentId == videoCtrs.EquipmentId)
                {
                    QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                    queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;

                    CommandInfo commandLive = CommandManager.Instance.QueryCommand(ImageAreaUC.COMMANDNAME_LIVE, queryCommandParameter);
                    if (commandLive.CommandStatus == CommandStatus.OK)
                    {
                        ILive iLive = (ILive)commandLive.Command;
                        IVideoActiveX[] iVideoActiveX = videoCtrs.iVideoActiveX.ToArray();
                        // The clear is performed on this shared object rather than on each area's
                        // own control. The object is cast below to the VI or Ev API to match the
                        // area's control type.
                        IVideoActiveX iLiveVideoActiveX = iLive.getASR500MultiLiveUC();

                        // Both the area controls and the shared live object must be present;
                        // otherwise nothing in this group is cleared.
                        if (iVideoActiveX != null && iLiveVideoActiveX != null)
                        {
                            for (int i = 0; i < iVideoActiveX.Length; i++)
                            {
                                // Controls without a UserControl are skipped, since their window
                                // handle is needed to select the monitor.
                                if (iVideoActiveX[i].UserControl != null)
                                {
                                    // The check uses the exact runtime type via GetType, so only
                                    // an exact VIVideo takes the VI branch. Every other
                                    // UserControl goes to the Ev branch and is cast to EvVideo.
                                    if (iVideoActiveX[i].UserControl.GetType() == typeof(VIVideo) == true)
                                    {
                                        VIVideo viVideo = (VIVideo)iVideoActiveX[i].UserControl;
                                        if (viVideo != null)
                                        {
                                            // The area's window handle is selected first, and
                                            // ClearImage is called right after it. A return of -1
                                            // is only logged, and ClearImage still runs.
                                            if (iLive.setASR500CurrentMonitor(viVideo.Handle) == -1)
                                            {
                                                APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "Multi UserEvAPI SetCurrentMonitor error(ClearImageAllArea) area=" + iVideoActiveX[i].Tag);
                                            }
                                            ((CALRIVEX.Lib.VIApi.UserVIAPI)(VIVideo)iLiveVideoActiveX).ClearImage();
                                        }
                                    }
                                    else
                                    {
                                        // Same two steps as the VIVideo branch, but using the Ev
                                        // API for the shared object.
                                        EvVideo evVideo = (EvVideo)iVideoActiveX[i].UserControl;
                                        if (evVideo != null)
                                        {
                                            if (iLive.setASR500CurrentMonitor(evVideo.Handle) == -1)
                                            {
                                                APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "Multi UserEvAPI SetCurrentMonitor error(ClearImageAllArea) area=" + iVideoActiveX[i].Tag);
                                            }
                                            ((CALRIVEX.Lib.EvApi.UserEvAPI)(EvVideo)iLiveVideoActiveX).ClearImage();
                                        }
                                    }
                                }
                            }
                        }
                        iLive = null;
                    }
                    queryCommandParameter = null;
                    commandLive = null;
                }
            }
            videoCtrList.Clear();
            videoCtrList = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "ClearImageAllArea() End");
        }

        /// <summary>
        /// Stores camera information for a layout chosen by how many ImageInfo entries are
        /// supplied. The count goes through GetScreenCount, then _screenComponent.GetAreaNo
        /// supplies the area number for each entry. Counts without a case, such as 8, 12 or 25,
        /// only log an error and assign nothing.
        /// </summary>
        private void SetCameraInfo(ImageInfo[] imageInfo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "SetCameraInfo()");

            int imageInfoCount = imageInfo.Length;
            int screenPositionCount = imageInfoCount;
            // The raw count is adjusted by GetScreenCount together with _areaMode before area
            // numbers are requested, so the same image count can map to different area numbers in
            // different modes.
            screenPositionCount = GetScreenCount(screenPositionCount, this._areaMode);

            // positions[i] is the area that receives imageInfo[i]. The loops below read imageInfo
            // once for each entry in positions, so positions must not be longer than imageInfo.
            int[] positions = this._screenComponent.GetAreaNo(screenPositionCount);

            switch (imageInfoCount)
            {
                // A single image always goes to area 0, and the selected position is reset to 0 as
                // well.
                case 1: // 1画面
                    this._selectPositon = 0;
                    this.SetCameraInfo(imageInfo[0], 0);
                    break;
                case 2: // 2画面
                case 4: // 4画面
                case 5: // 5画面
                    // | | | |
                    // | | | |
                    // | | | |
                    // | | | |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For 2, 4 and 5 images, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case 6: // 6画面
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For 6 images, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case 9: // 9画面
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For 9 images, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case 16: // 16画面
                    // |  |  |  |
                    // |  |  |  |
                    // |  |  |  |
                    // |  |  |  |
                    // |  |  |  |
                    // |  |  |  |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For 16 images, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case 64: // 64画面
                        // |  |  |  |  |  |  |  |
                        // |  |  |  |  |  |  |  |
                        // |  |  |  |  |  |  |  |
                        // |  |  |  |  |  |  |  |
                        // |  |  |  |  |  |  |  |
                        // |  |  |  |  |  |  |  |
                        // |  |  |  |  |  |  |  |
                        // |  |  |  |  |  |  |  |
                    for (int index = 0; index < imageInfoCount; index++)
                    {
                        // With 64 images, positions is not used: entry i goes straight to area i,
                        // so areas 0 to 63 are all filled in order.
                        this.SetCameraInfo(imageInfo[index], index);
                    }
                    break;
                case 3: // 3画面
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For 3 images, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case 7: // 7画面
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For 7 images, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case 10: // 10画面
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For 10 images, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case 13: // 13画面
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                        // |    |  |   |  |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For 13 images, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                default:
                    // An unsupported count changes no area, so every _area entry keeps its
                    // previous camera information.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "SetCameraInfo() ERROR");
                    break;
            }
        }

        /// <summary>
        /// Stores camera information for an explicit area mode. The mode first fixes how many
        /// entries it needs. If the array length differs, the call returns without changing
        /// anything. Otherwise each entry is placed either through GetAreaNo positions or through
        /// fixed area-number tables for the 6A, 12, 25, 36 and 49 layouts.
        /// </summary>
        private void SetIPCameraInfo(AreaModeType areaModeIP, ImageInfo[] imageInfo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "SetCameraInfo()");

            // Modes not listed below leave the expected count at 0. Then any non-empty array
            // returns at the length check, and an empty one reaches the default case and is only
            // logged.
            int imageInfoCount = 0;
            switch (areaModeIP)
            {
                case AreaModeType.OneMode:
                    imageInfoCount = 1;
                    break;
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    imageInfoCount = 2;
                    break;
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                    imageInfoCount = 4;
                    break;
                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    imageInfoCount = 5;
                    break;
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                case AreaModeType.SixMode:
                    imageInfoCount = 6;
                    break;
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    imageInfoCount = 9;
                    break;
                case AreaModeType.TwelveAMode:
                case AreaModeType.TwelveBMode:
                    imageInfoCount = 12;
                    break;
                case AreaModeType.SixteenMode:
                    imageInfoCount = 16;
                    break;
                case AreaModeType.TwentyFiveMode:
                    imageInfoCount = 25;
                    break;
                case AreaModeType.ThirtySixMode:
                    imageInfoCount = 36;
                    break;
                case AreaModeType.FortyNineMode:
                    imageInfoCount = 49;
                    break;
                case AreaModeType.SixtyFourMode:
                    imageInfoCount = 64;
                    break;
                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    imageInfoCount = 3;
                    break;
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    imageInfoCount = 7;
                    break;
                case AreaModeType.TenMode:
                    imageInfoCount = 10;
                    break;
                case AreaModeType.ThirteenMode:
                    imageInfoCount = 13;
                    break;

            }
            // A length mismatch returns silently, with no log line, so a caller cannot tell that
            // nothing was stored.
            if (imageInfo.Length != imageInfoCount)
            {
                return;
            }
            int screenPositionCount = imageInfoCount;
            // The count is adjusted together with the requested mode, not with _areaMode, so the
            // positions match areaModeIP even when it differs from the current layout.
            screenPositionCount = GetScreenCount(screenPositionCount, areaModeIP);

            int[] positions = this._screenComponent.GetAreaNo(screenPositionCount);

            // skip is the running area number used by the 25, 36 and 49 layouts. Those loops jump
            // it past unused slots at the end of each row.
            int skip = 0;
            switch (areaModeIP)
            {
                // As in the count-based overload, one image goes to area 0 and the selected
                // position is reset.
                case AreaModeType.OneMode: // 1画面
                    this._selectPositon = 0;
                    this.SetCameraInfo(imageInfo[0], 0);
                    break;
                case AreaModeType.FiveAMode:
                case AreaModeType.TwoAMode: // 2画面
                case AreaModeType.TwoBMode:
                case AreaModeType.FourMode: // 4画面
                case AreaModeType.FourEMode:
                case AreaModeType.FiveMode: // 5画面
                case AreaModeType.SixMode: // 6画面
                case AreaModeType.SevenAMode: // 7画面
                    // | | | |
                    // | | | |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For these modes, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case AreaModeType.FourAMode: // 4画面
                case AreaModeType.FourBMode: // 4画面
                case AreaModeType.FourCMode: // 4画面
                case AreaModeType.FourDMode: // 4画面
                    // | | | |
                    // | | | |
                    // | | | |
                    // | | | |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // The four-area A to D modes also place entry i in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                // Fixed table for SixAMode: the entries go to areas 0, 1, 8, 9, 16 and 17, which
                // is two adjacent areas in each of three groups spaced 8 apart.
                case AreaModeType.SixAMode: // 6画面
                    this.SetCameraInfo(imageInfo[0], 0);
                    this.SetCameraInfo(imageInfo[1], 1);
                    this.SetCameraInfo(imageInfo[2], 8);
                    this.SetCameraInfo(imageInfo[3], 9);
                    this.SetCameraInfo(imageInfo[4], 16);
                    this.SetCameraInfo(imageInfo[5], 17);
                    break;
                case AreaModeType.SixBMode: // 6画面
                case AreaModeType.SixCMode: // 6画面
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For SixBMode and SixCMode, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case AreaModeType.NineMode: // 9画面
                case AreaModeType.NineEtcMode: // 9画面
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    // |  |  |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For the nine-area modes, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                // Fixed table for TwelveAMode: three adjacent areas in each of four groups spaced
                // 8 apart, giving 0-2, 8-10, 16-18 and 24-26.
                case AreaModeType.TwelveAMode: // 12画面
                    this.SetCameraInfo(imageInfo[0], 0);
                    this.SetCameraInfo(imageInfo[1], 1);
                    this.SetCameraInfo(imageInfo[2], 2);
                    this.SetCameraInfo(imageInfo[3], 8);
                    this.SetCameraInfo(imageInfo[4], 9);
                    this.SetCameraInfo(imageInfo[5], 10);
                    this.SetCameraInfo(imageInfo[6], 16);
                    this.SetCameraInfo(imageInfo[7], 17);
                    this.SetCameraInfo(imageInfo[8], 18);
                    this.SetCameraInfo(imageInfo[9], 24);
                    this.SetCameraInfo(imageInfo[10], 25);
                    this.SetCameraInfo(imageInfo[11], 26);
                    break;
                // Fixed table for TwelveBMode: four adjacent areas in each of three groups spaced
                // 8 apart, giving 0-3, 8-11 and 16-19.
                case AreaModeType.TwelveBMode: // 12画面
                    this.SetCameraInfo(imageInfo[0], 0);
                    this.SetCameraInfo(imageInfo[1], 1);
                    this.SetCameraInfo(imageInfo[2], 2);
                    this.SetCameraInfo(imageInfo[3], 3);
                    this.SetCameraInfo(imageInfo[4], 8);
                    this.SetCameraInfo(imageInfo[5], 9);
                    this.SetCameraInfo(imageInfo[6], 10);
                    this.SetCameraInfo(imageInfo[7], 11);
                    this.SetCameraInfo(imageInfo[8], 16);
                    this.SetCameraInfo(imageInfo[9], 17);
                    this.SetCameraInfo(imageInfo[10], 18);
                    this.SetCameraInfo(imageInfo[11], 19);
                    break;
                case AreaModeType.SixteenMode: // 16画面
                    // |  |  |  |
                    // |  |  |  |
                    // |  |  |  |
                    // |  |  |  |
                    // |  |  |  |
                    // |  |  |  |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For SixteenMode, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case AreaModeType.TwentyFiveMode: // 25画面
                    // | | | | |
                    // | | | | |
                    // | | | | |
                    // | | | | |
                    // | | | | |
                    for (int index = 0; index < imageInfoCount; index++)
                    {
                        // When skip reaches 5, 13, 21 or 29 it jumps by 3, so the 25 entries land
                        // in areas 0-4, 8-12, 16-20, 24-28 and 32-36. For example, entry 5 goes to
                        // area 8 and entry 24 goes to area 36.
                        if ((skip == 5) || (skip == 13) || (skip == 21) || (skip == 29))
                        {
                            skip = skip + 3;
                        }
                        this.SetCameraInfo(imageInfo[index], skip);

                        ++skip;
                    }
                    break;
                case AreaModeType.ThirtySixMode: // 36画面
                    // |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |
                    for (int index = 0; index < imageInfoCount; index++)
                    {
                        // When skip reaches 6, 14, 22, 30 or 38 it jumps by 2, giving six runs of
                        // six areas: 0-5, 8-13, 16-21, 24-29, 32-37 and 40-45. For example, entry
                        // 6 goes to area 8 and entry 35 goes to area 45.
                        if ((skip == 6) || (skip == 14) || (skip == 22) || (skip == 30) || (skip == 38))
                        {
                            skip = skip + 2;
                        }
                        this.SetCameraInfo(imageInfo[index], skip);

                        ++skip;
                    }
                    break;
                case AreaModeType.FortyNineMode: // 49画面
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    for (int index = 0; index < imageInfoCount; index++)
                    {
                        // When skip reaches a multiple of 8 minus 1, up to 47, it jumps by 1,
                        // giving seven runs of seven areas starting at 0, 8, 16 and so on up to
                        // 48. For example, entry 7 goes to area 8 and entry 48 goes to area 54.
                        if ((skip == 7) || (skip == 15) || (skip == 23) || (skip == 31) || (skip == 39) || (skip == 47))
                        {
                            skip = skip + 1;
                        }
                        this.SetCameraInfo(imageInfo[index], skip);

                        ++skip;
                    }
                    break;
                case AreaModeType.SixtyFourMode: // 64画面
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    // |  |  |  |  |  |  |  |
                    for (int index = 0; index < imageInfoCount; index++)
                    {
                        // With 64 areas every slot is used, so entry i goes straight to area i
                        // without any skip.
                        this.SetCameraInfo(imageInfo[index], index);
                    }
                    break;
                case AreaModeType.ThreeAMode: //3画面
                    // | | | |
                    // | | | |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For ThreeAMode, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case AreaModeType.ThreeBMode: //3画面
                    // | | | |
                    // | | | |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For ThreeBMode, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case AreaModeType.ThreeCMode: //3画面
                    // | | | |
                    // | | | |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For ThreeCMode, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case AreaModeType.SevenMode: // 7画面
                    // | | | |
                    // | | | |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For SevenMode, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case AreaModeType.TenMode: // 10画面
                    // | | | |
                    // | | | |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For TenMode, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                case AreaModeType.ThirteenMode: // 13画面
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    // |    |  |   |  |
                    for (int index = 0; index < positions.Length; index++)
                    {
                        // For ThirteenMode, entry i is placed in area positions[i].
                        this.SetCameraInfo(imageInfo[index], positions[index]);
                    }
                    break;
                default:
                    // This is reached only by a mode missing from the first switch together with
                    // an empty array, because every listed mode has its own case here.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "SetCameraInfo() ERROR");
                    break;
            }
        }

        /// <summary>
        /// Stores one ImageInfo in _area[areaNo]. First, for a non-zero cameraID, it copies the
        /// camera's GetTarget value from the camera database into the info. The areaNo must be a
        /// valid index into _area.
        /// </summary>
        private void SetCameraInfo(ImageInfo imageInfo, int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "SetCameraInfo() area=" + areaNo.ToString());

            // A cameraID of 0 skips the database lookup, so getTarget keeps whatever value the
            // caller supplied.
            if (imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraModel = null;
                // GetCameraInfo fills cameraModel through the ref argument. A return of 0 is
                // treated as success, and any other result leaves getTarget unchanged.
                if(ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(imageInfo.cameraID, ref cameraModel) == 0)
                {
                    imageInfo.getTarget = cameraModel.GetTarget;
                }
            }
            // The info is stored whether or not the lookup succeeded, replacing whatever the area
            // held before, including its isLive flag.
            this._area[areaNo].imageInfo = imageInfo;
        }
    }
}
