/*
 * Drives the video areas of a multi-area monitor control. It starts, stops and restarts live or
 * play video on its video controls through command objects fetched from CommandManager by
 * equipment id. It assigns camera ImageInfo entries to area slots in _area and, before each
 * assignment, clears any other slot that already shows the same equipment, camera and channel. It
 * rebuilds the layout when the area mode changes and fills each area's information bar with the
 * camera name, the frame time or alarm text, and a recording icon. The methods share _area
 * (indexed by each panel's Tag), _imageCount, _areaMode, _selectPositon and the shared-memory
 * fields. ChangesAreaMode must set _imageCount before anything starts live video with that count.
 */
using System;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Windows.Forms;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC2 : UserControl
    {
        #region 内部メソッド(Private)
        /// <summary>
        /// Picks the stop command from the control's current status. LIVE stops through the live
        /// command, PLAY through the play command, and STOP through the "ForcedStop" command. Any
        /// other status does nothing beyond the log lines. If the command query does not report
        /// SUCCESS, the control is left as it is and no error is raised.
        /// </summary>
        private void StopVideoActiveX(IVideoActiveX ivideoactivex, Logic.Equipments.NetworkErrorStatus networkErrorStatus, int areaNo)
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "StopVideoActiveX() Start");
            // The command is looked up only by the control's equipment id, so each branch gets the
            // command object for that control's equipment.
            FW.Common.QueryCommandParameter queryCommandParameter = new FW.Common.QueryCommandParameter();
            queryCommandParameter.EquipmentId = ivideoactivex.EquipmentId;

            if(ivideoactivex.Status.Equals(VideoActiveXStatus.LIVE))
            {
                FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCommandParameter);
                if (commandInfo.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                {
                    ((ILive)commandInfo.Command).StopLive(new IVideoActiveX[] { ivideoactivex }, networkErrorStatus);
                }
                commandInfo = null;
            }
            else if(ivideoactivex.Status.Equals(VideoActiveXStatus.PLAY))
            {
                FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);
                if (commandInfo.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                {
                    IPlay iplay = (IPlay)commandInfo.Command;

                    // With no shared-memory mutex set, the plain StopPlay overload is used.
                    // Otherwise the overload that also takes the shared-memory name, this area
                    // number and the mutex is used. Both overloads also receive the current
                    // _imageCount.
                    if (this._shareMemMutex == null)
                    {
                        iplay.StopPlay(new IVideoActiveX[] { ivideoactivex }, networkErrorStatus, this._imageCount);
                    }
                    else
                    {
                        iplay.StopPlay(new IVideoActiveX[] { ivideoactivex }, networkErrorStatus, this._shareMemName, areaNo, this._shareMemMutex, this._imageCount);
                    }
                    iplay = null;
                }
                commandInfo = null;
            }
            else if (ivideoactivex.Status.Equals(VideoActiveXStatus.STOP))
            {
                // A control that is already in STOP status still goes through the forced-stop
                // command, with the same choice between the plain and the shared-memory overloads
                // as the PLAY branch.
                FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand("ForcedStop", queryCommandParameter);
                if (commandInfo.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                {
                    IForcedStop iforcedstop = (IForcedStop)commandInfo.Command;

                    if (this._shareMemMutex == null)
                    {
                        iforcedstop.ForcedStop(new IVideoActiveX[] { ivideoactivex }, networkErrorStatus);
                    }
                    else
                    {
                        iforcedstop.ForcedStop(new IVideoActiveX[] { ivideoactivex }, this._shareMemName, areaNo, this._shareMemMutex, networkErrorStatus);
                    }
                    iforcedstop = null;
                }
                commandInfo = null;
            }
            queryCommandParameter = null;
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "StopVideoActiveX() End");
        }

        /// <summary>
        /// Starts live video in one area. GetIVideoActiveXOfSpecifiedArea resolves the area's
        /// control, and when it returns null only the log lines run. StartLive receives
        /// _imageCount, so this should run after ChangesAreaMode has set the count for the current
        /// mode.
        /// </summary>
        private void StartLiveSelectArea(int areaNo)
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "StartLiveSelectArea() Start area=" + areaNo);
            IVideoActiveX ivideoactivex = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ivideoactivex != null)
            {
                FW.Common.QueryCommandParameter queryCommandParameter = new FW.Common.QueryCommandParameter();
                queryCommandParameter.EquipmentId = ivideoactivex.EquipmentId;
                FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCommandParameter);
                if (commandInfo.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                {
                    ((ILive)commandInfo.Command).StartLive(new IVideoActiveX[] { ivideoactivex }, this._imageCount);
                }
                queryCommandParameter = null;
                commandInfo = null;
            }
            ivideoactivex = null;
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "StartLiveSelectArea() End area=" + areaNo);
        }

        /// <summary>
        /// Restarts live video in one area using a single ILive instance: StopLive with the DEFAULT
        /// network error status first, then StartLive with _imageCount. If the command query fails,
        /// neither call happens and the area keeps its current state.
        /// </summary>
        private void StopAndStartLiveSelectArea(int areaNo)
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "StopAndStartLiveSelectArea() Start area=" + areaNo);
            IVideoActiveX ivideoactivex = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ivideoactivex != null)
            {
                FW.Common.QueryCommandParameter queryCommandParameter = new FW.Common.QueryCommandParameter();
                queryCommandParameter.EquipmentId = ivideoactivex.EquipmentId;
                FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCommandParameter);
                if (commandInfo.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                {
                    ILive ilive = (ILive)commandInfo.Command;
                    // The stop has to come before the start. Reversing the two calls would leave
                    // the area stopped.
                    ilive.StopLive(new IVideoActiveX[] { ivideoactivex }, Logic.Equipments.NetworkErrorStatus.DEFAULT);
                    ilive.StartLive(new IVideoActiveX[] { ivideoactivex }, this._imageCount);
                    ilive = null;
                }
                queryCommandParameter = null;
                commandInfo = null;
            }
            ivideoactivex = null;
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "StopAndStartLiveSelectArea() End area=" + areaNo);
        }

        /// <summary>
        /// Starts live video in every area, one equipment at a time. Each VideoCtrs entry from
        /// GetVideoCtrList carries an equipment id and its list of controls, and all of that
        /// entry's controls go to StartLive in one call. If the query fails for one equipment, only
        /// that entry is skipped and the loop continues with the rest.
        /// </summary>
        private void StartLiveAllArea()
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "StartLiveAllArea() Start");
            List<VideoCtrs> videoCtrList = this.GetVideoCtrList();
            foreach (VideoCtrs videoCtrs in videoCtrList)
            {
                FW.Common.QueryCommandParameter queryCommandParameter = new FW.Common.QueryCommandParameter();
                queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;
                FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCommandParameter);
                if (commandInfo.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                {
                    ((ILive)commandInfo.Command).StartLive(videoCtrs.iVideoActiveX.ToArray(), this._imageCount);
                }
                queryCommandParameter = null;
                commandInfo = null;
            }
            // The list is cleared once every entry has been processed.
            videoCtrList.Clear();
            videoCtrList = null;
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "StartLiveAllArea() End");
        }

        /// <summary>
        /// Spreads an array of ImageInfo over area numbers that depend on the array length, calling
        /// the single-entry overload for each one. The area numbers are not consecutive. For
        /// example, with 4 entries, index 2 goes to area 4 and index 3 to area 5. Lengths of 1, 4,
        /// 6, 9 and 16 are the only ones handled.
        /// </summary>
        private void SetCameraInfo(ImageInfo[] imageInfo)
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "SetCameraInfo()");
            int length = imageInfo.Length;

            switch (length)
            {
                // Only the single-image case also resets the selected position to area 0.
                case 1:
                    this._selectPositon = 0;
                    this.SetCameraInfo(imageInfo[0], 0);
                    break;
                // Four entries fill areas 0, 1, 4 and 5.
                case 4:
                    this.SetCameraInfo(imageInfo[0], 0);
                    this.SetCameraInfo(imageInfo[1], 1);
                    this.SetCameraInfo(imageInfo[2], 4);
                    this.SetCameraInfo(imageInfo[3], 5);
                    break;
                // Six entries fill areas 0, 1, 2, 4, 5 and 6.
                case 6:
                    this.SetCameraInfo(imageInfo[0], 0);
                    this.SetCameraInfo(imageInfo[1], 1);
                    this.SetCameraInfo(imageInfo[2], 2);
                    this.SetCameraInfo(imageInfo[3], 4);
                    this.SetCameraInfo(imageInfo[4], 5);
                    this.SetCameraInfo(imageInfo[5], 6);
                    break;
                // Nine entries fill areas 0, 1, 2, 4, 5, 6, 8, 9 and 10, so area numbers 3 and 7
                // are skipped.
                case 9:
                    this.SetCameraInfo(imageInfo[0], 0);
                    this.SetCameraInfo(imageInfo[1], 1);
                    this.SetCameraInfo(imageInfo[2], 2);
                    this.SetCameraInfo(imageInfo[3], 4);
                    this.SetCameraInfo(imageInfo[4], 5);
                    this.SetCameraInfo(imageInfo[5], 6);
                    this.SetCameraInfo(imageInfo[6], 8);
                    this.SetCameraInfo(imageInfo[7], 9);
                    this.SetCameraInfo(imageInfo[8], 10);
                    break;
                // Sixteen entries map one to one: index i goes to area i.
                case 16:
                    for (int i = 0; i < length; i++)
                    {
                        this.SetCameraInfo(imageInfo[i], i);
                    }
                    break;
                // Any other length, such as 8 or 12, writes nothing into _area and only logs.
                default:
                    FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "SetCameraInfo() ERROR");
                    break;
            }
        }

        /// <summary>
        /// Puts one ImageInfo into _area[areaNo]. It first calls InitSameCameraInfo, which clears
        /// every slot already holding the same equipment, camera and channel, including areaNo
        /// itself, and deletes those slots' video controls. The assignment comes last, so the
        /// duplicate search can never erase the entry being written.
        /// </summary>
        private void SetCameraInfo(ImageInfo imageInfo, int areaNo)
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "SetCameraInfo() area=" + areaNo);
            //ディスプレイ上に同じカメラがないか検索し、あれば情報を消す
            this.InitSameCameraInfo(imageInfo);

            // A cameraID of 0 marks an empty entry, so the database lookup is skipped and
            // getTarget keeps the value it arrived with.
            if (imageInfo.cameraID != 0)
            {
                CameraModel cameraModel = null;
                // A return value of 0 from GetCameraInfo is treated as success, and only then is
                // the GetTarget value of the returned model copied. On any other result, getTarget
                // is left unchanged.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(imageInfo.cameraID, ref cameraModel) == 0)
                {
                    imageInfo.getTarget = cameraModel.GetTarget;
                }
            }
            // areaNo must be a valid index into _area. It is not range-checked here.
            this._area[areaNo].imageInfo = imageInfo;
        }

        /// <summary>
        /// Clears every area whose equipment id, camera id and channel all equal those of
        /// imageInfo, deletes that area's video control and refreshes its information bar. Matching
        /// on all three keys means that an entry with equipment 0, camera 0 and channel 0 also
        /// matches each area already reset to those values.
        /// </summary>
        private void InitSameCameraInfo(ImageInfo imageInfo)
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "InitSameCameraInfo()");
            for (int i = 0; i < this._area.Length; i++)
            {
                if (this._area[i].imageInfo.equipmentID == imageInfo.equipmentID &&
                    this._area[i].imageInfo.cameraID == imageInfo.cameraID &&
                    this._area[i].imageInfo.cameraCH == imageInfo.cameraCH)
                {
                    //情報初期化
                    this._area[i].imageInfo.cameraID = 0;
                    // Each matched slot gets the same zero and empty values that ClearAllImageInfo
                    // writes.
                    this._area[i].imageInfo.cameraCH = 0;
                    this._area[i].imageInfo.cameraName = "";
                    this._area[i].imageInfo.equipmentID = 0;
                    this._area[i].imageInfo.equipmentName = "";
                    this._area[i].imageInfo.equipmentType = 0;
                    this._area[i].imageInfo.type = "";
                    this._area[i].imageInfo.additionImageInfo.alarmMessage = "";
                    this._area[i].imageInfo.iconType = "";
                    this._area[i].imageInfo.getTarget = 0;

                    //VideoActiveXも情報を消す
                    if (this.CheckSameEquipmentInEquipmentId(imageInfo.equipmentID))
                    {
                        // The error status passed to DeleteVideoCtr depends on
                        // CheckSameEquipmentInEquipmentId for this equipment id: DEFAULT when it
                        // returns true, NO_ERROR otherwise.
                        this.DeleteVideoCtr(i, Logic.Equipments.NetworkErrorStatus.DEFAULT);
                    }
                    else
                    {
                        this.DeleteVideoCtr(i, Logic.Equipments.NetworkErrorStatus.NO_ERROR);
                    }
                    //情報バー更新
                    this.InitInfoBar(i);
                }
            }
        }

        /// <summary>
        /// シーケンス高速化用：指定されたカメラを指定エリア以外の画面上から削除し、
        /// 指定エリアに表示済みかどうかを返す
        /// </summary>
        private bool InitSameCameraInfoForSequenceSpeedup(ImageInfo imageInfo, int areaNo)
        {
            // Works like InitSameCameraInfo with two differences: a match in areaNo itself is left
            // untouched, and every cleared area has its control deleted with the DEFAULT status,
            // without checking CheckSameEquipmentInEquipmentId.
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "InitSameCameraInfoForSequenceSpeedup() area=" + areaNo);
            bool eraseFlag = false;
            for (int i = 0; i < this._area.Length; i++)
            {
                if (this._area[i].imageInfo.equipmentID == imageInfo.equipmentID &&
                    this._area[i].imageInfo.cameraID == imageInfo.cameraID &&
                    this._area[i].imageInfo.cameraCH == imageInfo.cameraCH)
                {
                    // A match in the target area is only recorded, so that area keeps its info,
                    // its video control and its information bar.
                    if (i == areaNo)
                    {
                        eraseFlag = true;
                    } else {
                        //情報初期化
                        this._area[i].imageInfo.cameraID = 0;
                        this._area[i].imageInfo.cameraCH = 0;
                        this._area[i].imageInfo.cameraName = "";
                        this._area[i].imageInfo.equipmentID = 0;
                        this._area[i].imageInfo.equipmentName = "";
                        this._area[i].imageInfo.equipmentType = 0;
                        this._area[i].imageInfo.type = "";
                        this._area[i].imageInfo.additionImageInfo.alarmMessage = "";
                        this._area[i].imageInfo.iconType = "";
                        this._area[i].imageInfo.getTarget = 0;
                        //VideoActiveXも情報を消す
                        this.DeleteVideoCtr(i, Logic.Equipments.NetworkErrorStatus.DEFAULT);
                        //情報バー更新
                        this.InitInfoBar(i);
                    }
                }
            }
            // Returns true only when areaNo already held the same equipment, camera and channel.
            // Matches in other areas are cleared whatever the result.
            return eraseFlag;
        }

        /// <summary>
        /// Resets the info fields of every area to zeros and empty strings. Unlike
        /// InitSameCameraInfo, it neither deletes video controls nor refreshes information bars, so
        /// callers must do that themselves.
        /// </summary>
        private void ClearAllImageInfo()
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "ClearAllImageInfo()");
            for (int i = 0; i < this._area.Length; i++)
            {
                //情報初期化
                this._area[i].imageInfo.cameraCH = 0;
                this._area[i].imageInfo.cameraID = 0;
                this._area[i].imageInfo.cameraName = "";
                this._area[i].imageInfo.equipmentID = 0;
                this._area[i].imageInfo.equipmentName = "";
                this._area[i].imageInfo.equipmentType = 0;
                this._area[i].imageInfo.type = "";
                this._area[i].imageInfo.additionImageInfo.alarmMessage = "";
                this._area[i].imageInfo.iconType = "";
                this._area[i].imageInfo.getTarget = 0;
            }
        }

        /// <summary>
        /// Returns the earliest frame time among the video controls in all area panels, compared by
        /// LocalTime. It returns null when _playState is NONE, when no video control exists, or
        /// when every control's FrameDate is null.
        /// </summary>
        private FW.DateLib.AsDateTime GetAlarmRestartTime()
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "GetAlarmRestartTime()");
            if (_playState == PlayStateType.NONE)
            {
                return null;
            }

            FW.DateLib.AsDateTime alarmRestartTime = null;
            // Only top-level children named CTRNAME_PANEL are searched, and within them only
            // children that implement IVideoActiveX count.
            foreach (System.Windows.Forms.Control areaPanel in Controls)
            {
                if (areaPanel.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (object childControl in areaPanel.Controls)
                    {
                        IVideoActiveX videoActiveX = (System.Windows.Forms.Control)childControl as IVideoActiveX;
                        if (videoActiveX != null)
                        {
                            FW.DateLib.AsDateTime frameDateTime = videoActiveX.FrameDate;
                            // While no time has been stored yet, the frame time is taken as it is,
                            // even if null. For example, with frame times null, 10:05 and 10:00,
                            // the first control stores null, the second stores 10:05 and the third
                            // replaces it with 10:00. Once a value is stored, null frame times are
                            // ignored.
                            if(alarmRestartTime == null)
                            {
                                alarmRestartTime = frameDateTime;
                            }
                            else
                            {
                                if(frameDateTime != null && frameDateTime.LocalTime < alarmRestartTime.LocalTime)
                                {
                                    alarmRestartTime = frameDateTime;
                                }
                            }
                        }
                    }
                }
            }
            return alarmRestartTime;
        }

        /// <summary>
        /// Converts _areaMode into the number of images and then rebuilds the control's layout. For
        /// example, every FourXMode gives 4 and ThirteenBMode gives 13.
        /// </summary>
        private void ChangesAreaMode()
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "ChangesAreaMode()");
            switch(_areaMode)
            {
                case AreaModeType.OneMode:
                    _imageCount = 1;
                    break;
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                    _imageCount = 4;
                    break;
                case AreaModeType.FiveAMode:
                    _imageCount = 5;
                    break;
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                    _imageCount = 6;
                    break;
                case AreaModeType.EightAMode:
                case AreaModeType.EightBMode:
                case AreaModeType.EightCMode:
                    _imageCount = 8;
                    break;
                case AreaModeType.NineMode:
                    _imageCount = 9;
                    break;
                case AreaModeType.TwelveAMode:
                    _imageCount = 12;
                    break;
                case AreaModeType.ThirteenAMode:
                case AreaModeType.ThirteenBMode:
                    _imageCount = 13;
                    break;
                case AreaModeType.SixteenMode:
                    _imageCount = 16;
                    break;
                case AreaModeType.ThirtySixMode:
                    _imageCount = 36;
                    break;
                // HimaMode gives 20 images.
                case AreaModeType.HimaMode:
                    _imageCount = 20;
                    break;
                // A mode not listed here is logged and falls back to a single image.
                default:
                    FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "ChangesAreaMode() ERROR");
                    _imageCount = 1;
                    break;
            }
            //選択枠位置調整
            this.AdjustsSelectFramePosition();

            // The rebuild order matters: the old areas are deleted, sizes and positions are
            // computed for the new _imageCount, the control is repainted, and the areas are
            // arranged before the information bars are filled and the audio area is recomputed.
            // SetAudioArea reads _areaMode and _selectPositon, so it comes after the selection
            // frame adjustment.
            DeleteAllImageArea();
            CalculateAreaSizeAndPosition();
            Refresh();
            ArrangesArea();
            UpdatesInfoBar();
            SetAudioArea();

            // Subscribers to AreaModeChange are told about the new mode only after the layout is
            // rebuilt, and a final repaint follows their handling.
            if (AreaModeChange != null)
            {
                AreaModeChange(_areaMode);
            }
            Refresh();
        }

        /// <summary>
        /// Empties both text areas and removes the icon of every information bar in every area
        /// panel. Unlike UpdatesInfoBar, it does not check _imageInformation and writes no log.
        /// </summary>
        private void ClearInfoBar()
        {
            foreach (System.Windows.Forms.Control areaPanel in Controls)
            {
                if (areaPanel.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (System.Windows.Forms.Control panelChild in areaPanel.Controls)
                    {
                        if (panelChild.Name.Equals(CTRNAME_INFO))
                        {
                            ImageInformationBar imageInformationBar = (ImageInformationBar)panelChild;
                            imageInformationBar.TextAreaA = "";
                            imageInformationBar.TextAreaB = "";
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the information bar of every area panel. When _imageInformation is false,
        /// nothing is updated. Each panel's Tag is cast to int and used as the index into _area, so
        /// every panel's Tag must hold a boxed int within the range of _area.
        /// </summary>
        private void UpdatesInfoBar()
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "UpdatesInfoBar()");
            if (!_imageInformation)
            {
                return;
            }

            foreach (System.Windows.Forms.Control areaPanel in Controls)
            {
                if (areaPanel.Name.Equals(CTRNAME_PANEL))
                {
                    IVideoActiveX videoActiveX = null;
                    ImageInformationBar imageInformationBar = null;
                    // The bar and the video control are found by child name. If several children
                    // share a name, the last one found is used.
                    foreach (System.Windows.Forms.Control panelChild in areaPanel.Controls)
                    {
                        if (panelChild.Name.Equals(CTRNAME_INFO))
                        {
                            imageInformationBar = (ImageInformationBar)panelChild;
                        }
                        if (panelChild.Name.Equals(CTRNAME_VIDEO))
                        {
                            videoActiveX = (IVideoActiveX)panelChild;
                        }
                    }

                    // Panels that lack either a bar or a video control are left untouched.
                    if (imageInformationBar != null && videoActiveX != null)
                    {
                        // In alarm mode the bar shows the camera name and the alarm message with
                        // the alarm icon, and the frame time and recording status are skipped.
                        if (_alarmMode)
                        {
                            imageInformationBar.TextAreaA = _area[(int)areaPanel.Tag].imageInfo.cameraName;
                            imageInformationBar.TextAreaB = _area[(int)areaPanel.Tag].imageInfo.additionImageInfo.alarmMessage;
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.Alarm;
                        }
                        else
                        {
                            // The frame time is shown only when the constant
                            // "ImageInformationBarTimeMode" is nonzero and the control has a
                            // non-null FrameDate. In every other case the second text area is
                            // cleared.
                            FW.DateLib.AsDateTime asDateTime = null;
                            //情報バー時刻設定取得
                            if (FW.Common.ConstantManager.Instance.GetAsInt("ImageInformationBarTimeMode") != 0)
                            {
                                asDateTime = videoActiveX.FrameDate;
                            }

                            if (asDateTime != null)
                            {
                                // A formatter is built from the current _dateFormat and
                                // _timeNotation for each panel, so a change to either setting
                                // applies on the next refresh.
                                FW.DateLib.AsDateFormatter asDateFormatter = new FW.DateLib.AsDateFormatter(_dateFormat, _timeNotation);
                                imageInformationBar.TextAreaB = asDateFormatter.FormatDateTime(asDateTime);
                                asDateFormatter = null;
                            }
                            else
                            {
                                imageInformationBar.TextAreaB = "" ;
                            }
                            imageInformationBar.TextAreaA = _area[(int)areaPanel.Tag].imageInfo.cameraName;
                            // The icon is set to RecOff before the status query, so a failed or
                            // skipped query leaves it at RecOff.
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;

                            FW.Common.QueryCommandParameter queryCommandParameter = new FW.Common.QueryCommandParameter();
                            queryCommandParameter.EquipmentId = _area[(int)areaPanel.Tag].imageInfo.equipmentID;
                            // An area with equipment id 0 holds no camera, so the status command
                            // is not queried.
                            if (queryCommandParameter.EquipmentId != 0)
                            {
                                FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryCommandParameter);
                                if (commandInfo.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                                {
                                    StatusInfoData statusInfoData = new StatusInfoData();
                                    statusInfoData = ((IStatus)commandInfo.Command).AcquisitionRecorderInfo();
                                    if (statusInfoData != null)
                                    {
                                        // RecordChannel is indexed by the camera channel. Values 1
                                        // to 4 show RecOn, while 0 and any other value show
                                        // RecOff. For example, a channel whose entry is 3 shows
                                        // RecOn.
                                        switch (statusInfoData.RecordChannel[_area[(int)areaPanel.Tag].imageInfo.cameraCH])
                                        {
                                            case 0:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                                break;
                                            case 1:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            case 2:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            case 3:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            case 4:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            default:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                    }
                                    statusInfoData = null;
                                }
                                commandInfo = null;
                            }
                            queryCommandParameter = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does the same refresh as UpdatesInfoBar, but only for the panel whose Tag equals areaNo.
        /// When _imageInformation is false, nothing happens.
        /// </summary>
        private void UpdatesInfoBarForSequenceSpeedup(int areaNo)
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "UpdatesInfoBarForSequenceSpeedup() area=" + areaNo);
            if (!_imageInformation)
            {
                return;
            }
            foreach (System.Windows.Forms.Control areaPanel in Controls)
            {
                // Tag.Equals(areaNo) compares against a boxed int, so it matches only a panel
                // whose Tag holds an int of the same value.
                if (areaPanel.Name.Equals(CTRNAME_PANEL) && areaPanel.Tag.Equals(areaNo))
                {
                    IVideoActiveX videoActiveX = null;
                    ImageInformationBar imageInformationBar = null;
                    foreach (System.Windows.Forms.Control panelChild in areaPanel.Controls)
                    {
                        if (panelChild.Name.Equals(CTRNAME_INFO))
                        {
                            imageInformationBar = (ImageInformationBar)panelChild;
                        }
                        if (panelChild.Name.Equals(CTRNAME_VIDEO))
                        {
                            videoActiveX = (IVideoActiveX)panelChild;
                        }
                    }

                    if (imageInformationBar != null && videoActiveX != null)
                    {
                        if (_alarmMode)
                        {
                            imageInformationBar.TextAreaA = _area[(int)areaPanel.Tag].imageInfo.cameraName;
                            imageInformationBar.TextAreaB = _area[(int)areaPanel.Tag].imageInfo.additionImageInfo.alarmMessage;
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.Alarm;
                        }
                        else
                        {
                            FW.DateLib.AsDateTime asDateTime = null;
                            //情報バー時刻設定取得
                            if (FW.Common.ConstantManager.Instance.GetAsInt("ImageInformationBarTimeMode") != 0)
                            {
                                asDateTime = videoActiveX.FrameDate;
                            }

                            if (asDateTime != null)
                            {
                                FW.DateLib.AsDateFormatter asDateFormatter = new FW.DateLib.AsDateFormatter(_dateFormat, _timeNotation);
                                imageInformationBar.TextAreaB = asDateFormatter.FormatDateTime(asDateTime);
                                asDateFormatter = null;
                            }
                            else
                            {
                                imageInformationBar.TextAreaB = "";
                            }
                            imageInformationBar.TextAreaA = _area[(int)areaPanel.Tag].imageInfo.cameraName;
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;

                            FW.Common.QueryCommandParameter queryCommandParameter = new FW.Common.QueryCommandParameter();
                            queryCommandParameter.EquipmentId = _area[(int)areaPanel.Tag].imageInfo.equipmentID;
                            if (queryCommandParameter.EquipmentId != 0)
                            {
                                FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryCommandParameter);
                                if (commandInfo.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                                {
                                    StatusInfoData statusInfoData = new StatusInfoData();
                                    statusInfoData = ((IStatus)commandInfo.Command).AcquisitionRecorderInfo();
                                    if (statusInfoData != null)
                                    {
                                        switch (statusInfoData.RecordChannel[_area[(int)areaPanel.Tag].imageInfo.cameraCH])
                                        {
                                            case 0:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                                break;
                                            case 1:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            case 2:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            case 3:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            case 4:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            default:
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                    }
                                    statusInfoData = null;
                                }
                                commandInfo = null;
                            }
                            queryCommandParameter = null;
                        }
                    }
                    // The loop ends at the first panel with a matching Tag, even if that panel had
                    // no bar or video control to update.
                    break;
                }
            }
        }

        /// <summary>
        /// Stores whether the currently selected position is the audio area under the current mode.
        /// The result follows AudioScreen's rules, including the _audioAreaStop override.
        /// </summary>
        private void SetAudioArea()
        {
            //選択位置が音声エリアかどうかを設定する
            this._audioArea = AudioScreen(this._selectPositon);
        }

        /// <summary>
        /// Reports whether a cell can carry audio. For a LIVE or QUICK monitor this follows
        /// AudioScreen; for any other application type it is always false.
        /// </summary>
        private bool AudioPossibleScreenCheck(int cellNo)
        {
            Boolean flg = false;
            if (this._monitor == Logic.AsDB.AsLogicMain.AppType.LIVE ||
                this._monitor == Logic.AsDB.AsLogicMain.AppType.QUICK)
            {
                flg = AudioScreen(cellNo);
            }
            return flg;
        }

        /// <summary>
        /// Decides whether the given position is the audio area for the current _areaMode. OneMode
        /// accepts any position. FourA, SixA, Nine and Sixteen accept position 0 only. FourB
        /// accepts 2, FourC accepts 8 and FourD accepts 10. For example, position 8 under FourCMode
        /// gives true, and position 0 under the same mode gives false.
        /// </summary>
        private bool AudioScreen(int selectPositon)
        {
            Boolean flg = false;

            switch (_areaMode)
            {
                case AreaModeType.OneMode:
                    flg = true;
                    break;
                case AreaModeType.FourAMode:
                case AreaModeType.SixAMode:
                case AreaModeType.NineMode:
                case AreaModeType.SixteenMode:
                    if (selectPositon == 0)
                    {
                        flg = true;
                    }
                    else
                    {
                        flg = false;
                    }
                    break;
                case AreaModeType.FourBMode:
                    if (selectPositon == 2)
                    {
                        flg = true;
                    }
                    else
                    {
                        flg = false;
                    }
                    break;
                case AreaModeType.FourCMode:
                    if (selectPositon == 8)
                    {
                        flg = true;
                    }
                    else
                    {
                        flg = false;
                    }
                    break;
                case AreaModeType.FourDMode:
                    if (selectPositon == 10)
                    {
                        flg = true;
                    }
                    else
                    {
                        flg = false;
                    }
                    break;
                // These modes, like every mode not named in this switch such as TwelveAMode or
                // ThirtySixMode, leave the result false.
                case AreaModeType.FiveAMode:
                    break;
                case AreaModeType.SixBMode:
                    break;
                case AreaModeType.EightAMode:
                    break;
                case AreaModeType.EightBMode:
                    break;
                case AreaModeType.EightCMode:
                    break;
            }

            //調整処理による音声停止
            if (_audioAreaStop != 0)
            {
                // A nonzero _audioAreaStop turns audio off for every mode and position, including
                // OneMode.
                flg = false;
            }
            return flg;
        }

        /// <summary>
        /// Applies SetAvmdProperty to every video control found by name in each area panel. Panels
        /// without a video control are skipped, and a panel with several such children has each of
        /// them updated.
        /// </summary>
        private void ChangeAvmdSetting()
        {
            FW.APLogLib.APLog.Print("ImageAreaUC2", FW.APLogLib.APLog.LogLevel.DEBUG, "ChangeAvmdSetting()");
            foreach (System.Windows.Forms.Control areaPanel in Controls)
            {
                if (areaPanel.Name.Equals(CTRNAME_PANEL))
                {
                    IVideoActiveX videoActiveX = null;
                    foreach (System.Windows.Forms.Control panelChild in areaPanel.Controls)
                    {
                        if (panelChild.Name.Equals(CTRNAME_VIDEO))
                        {
                            videoActiveX = (IVideoActiveX)panelChild;
                            this.SetAvmdProperty(videoActiveX);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
