/*
 * Manages the camera areas of a multi-area image display: it clears camera assignments, keeps one
 * camera out of duplicate areas, finds the earliest frame time across the video controls, and
 * rebuilds the layout when the area mode changes. The per-area data lives in the shared _area
 * array, while the video and information-bar controls are found by walking child panels named
 * "Panel". ChangesAreaMode sets _imageCount from the mode, runs the teardown and layout steps, and
 * then raises AreaModeChange.
 */
using System;
using System.Windows.Forms;


using Lorvolin.Bus.Asx.FW;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW.APLogLib;

// ----- Matching -----

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// Returns true if area areaNo already shows the camera identified by imageInfo, matched on
        /// equipmentID, cameraID and cameraCH together. Every other area showing that same camera
        /// has its info blanked, its video control deleted and its info bar reset, so the camera
        /// ends up in at most one area. For example, with areaNo 2 and the camera also in areas 0
        /// and 2, area 0 is cleared and the method returns true.
        /// </summary>
        private bool InitSameCameraInfoForSequenceSpeedup(ImageAreaUC.ImageInfo imageInfo, int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "InitSameCameraInfoForSequenceSpeedup() area=" + areaNo.ToString("d"));
            bool shownInAreaNo = false;
            for (int index = 0; index < this._area.Length; ++index)
            {
                // All three keys must match; the same camera on a different channel counts as a
                // different source and is left untouched.
                if (this._area[index].imageInfo.equipmentID == imageInfo.equipmentID && this._area[index].imageInfo.cameraID == imageInfo.cameraID && this._area[index].imageInfo.cameraCH == imageInfo.cameraCH)
                {
                    if (index == areaNo)
                    {
                        shownInAreaNo = true;
                    }
                    else
                    {
                        // These fields are reset to the same blank values that ClearAllImageInfo
                        // uses, so a cleared area looks the same whichever method cleared it.
                        this._area[index].imageInfo.cameraID = 0;
                        this._area[index].imageInfo.cameraCH = 0;
                        this._area[index].imageInfo.cameraName = "";
                        this._area[index].imageInfo.equipmentID = 0;
                        this._area[index].imageInfo.equipmentName = "";
                        this._area[index].imageInfo.equipmentType = 0;
                        this._area[index].imageInfo.type = "";
                        this._area[index].imageInfo.additionImageInfo.alarmMessage = "";
                        this._area[index].imageInfo.iconType = "";
                        this._area[index].imageInfo.getTarget = 0;
                        // The video control is deleted and the info bar is re-initialised only for
                        // areas that lose the camera; the target area keeps its running video.
                        this.DeleteVideoCtr(index, NetworkErrorStatus.CONTROLLER_POOL_FOR_MAX);
                        this.InitInfoBar(index);
                    }
                }
            }
            return shownInAreaNo;
        }
        /// <summary>
        /// Blanks the stored camera and equipment info for every area. Unlike
        /// InitSameCameraInfoForSequenceSpeedup, it does not delete video controls or touch info
        /// bars; it only resets the data.
        /// </summary>
        private void ClearAllImageInfo()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ClearAllImageInfo()");
            for (int index = 0; index < this._area.Length; ++index)
            {
                this._area[index].imageInfo.cameraCH = 0;
                this._area[index].imageInfo.cameraID = 0;
                this._area[index].imageInfo.cameraName = "";
                this._area[index].imageInfo.equipmentID = 0;
                this._area[index].imageInfo.equipmentName = "";
                this._area[index].imageInfo.equipmentType = 0;
                this._area[index].imageInfo.type = "";
                this._area[index].imageInfo.additionImageInfo.alarmMessage = "";
                this._area[index].imageInfo.iconType = "";
                this._area[index].imageInfo.getTarget = 0;
            }
        }
        /// <summary>
        /// Returns the earliest FrameDate among all video controls inside "Panel" panels, compared
        /// by LocalTime. It returns null while playback is stopped, when there are no video
        /// controls, or when every control reports a null FrameDate.
        /// </summary>
        private AsDateTime GetAlarmRestartTime()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetAlarmRestartTime()");
            if (this._playState == ImageAreaUC.PlayStateType.Stop)
            {
                return null;
            }
            AsDateTime alarmRestartTime = null;
            foreach (Control control in this.Controls)
            {
                if (control.Name.Equals("Panel"))
                {
                    foreach (object childControl in control.Controls)
                    {
                        IVideoActiveX videoActiveX = childControl as IVideoActiveX;
                        if (videoActiveX != null)
                        {
                            AsDateTime frameDate = videoActiveX.FrameDate;
                            // While no time has been picked yet, the next frame date is taken as
                            // is, so a leading null is later replaced by a real value. Once a
                            // value is held, null dates are skipped. For example, frames at
                            // 10:00:05, null and 10:00:02 give 10:00:02.
                            if (alarmRestartTime == null)
                                alarmRestartTime = frameDate;
                            else if (frameDate != null && frameDate.LocalTime < alarmRestartTime.LocalTime)
                                alarmRestartTime = frameDate;
                        }
                    }
                }
            }
            return alarmRestartTime;
        }
        /// <summary>
        /// Rebuilds the whole area layout for the current _areaMode, which the caller must set
        /// before calling this method.
        /// </summary>
        private void ChangesAreaMode()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ChangesAreaMode()");
            // Each mode maps to how many images it shows; letter variants with the same count
            // differ only in arrangement elsewhere.
            switch (this._areaMode)
            {
                case ImageAreaUC.AreaModeType.OneMode:
                    this._imageCount = 1;
                    break;
                case ImageAreaUC.AreaModeType.TwoAMode:
                case ImageAreaUC.AreaModeType.TwoBMode:
                    this._imageCount = 2;
                    break;
                case ImageAreaUC.AreaModeType.ThreeAMode:
                case ImageAreaUC.AreaModeType.ThreeBMode:
                case ImageAreaUC.AreaModeType.ThreeCMode:
                    this._imageCount = 3;
                    break;
                case ImageAreaUC.AreaModeType.FourAMode:
                case ImageAreaUC.AreaModeType.FourBMode:
                case ImageAreaUC.AreaModeType.FourCMode:
                case ImageAreaUC.AreaModeType.FourDMode:
                case ImageAreaUC.AreaModeType.FourMode:
                case ImageAreaUC.AreaModeType.FourEMode:
                    this._imageCount = 4;
                    break;
                case ImageAreaUC.AreaModeType.FiveAMode:
                case ImageAreaUC.AreaModeType.FiveMode:
                    this._imageCount = 5;
                    break;
                case ImageAreaUC.AreaModeType.SixAMode:
                case ImageAreaUC.AreaModeType.SixBMode:
                case ImageAreaUC.AreaModeType.SixCMode:
                case ImageAreaUC.AreaModeType.SixMode:
                    this._imageCount = 6;
                    break;
                case ImageAreaUC.AreaModeType.SevenMode:
                case ImageAreaUC.AreaModeType.SevenAMode:
                    this._imageCount = 7;
                    break;
                case ImageAreaUC.AreaModeType.EightAMode:
                case ImageAreaUC.AreaModeType.EightBMode:
                case ImageAreaUC.AreaModeType.EightCMode:
                    this._imageCount = 8;
                    break;
                case ImageAreaUC.AreaModeType.NineMode:
                case ImageAreaUC.AreaModeType.NineEtcMode:
                    this._imageCount = 9;
                    break;
                case ImageAreaUC.AreaModeType.TenMode:
                    this._imageCount = 10;
                    break;
                case ImageAreaUC.AreaModeType.TwelveAMode:
                case ImageAreaUC.AreaModeType.TwelveBMode:
                    this._imageCount = 12;
                    break;
                case ImageAreaUC.AreaModeType.ThirteenAMode:
                case ImageAreaUC.AreaModeType.ThirteenBMode:
                case ImageAreaUC.AreaModeType.ThirteenMode:
                    this._imageCount = 13;
                    break;
                case ImageAreaUC.AreaModeType.SixteenMode:
                    this._imageCount = 16;
                    break;
                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    this._imageCount = 25;
                    break;
                case ImageAreaUC.AreaModeType.ThirtySixMode:
                    this._imageCount = 36;
                    break;
                case ImageAreaUC.AreaModeType.FortyNineMode:
                    this._imageCount = 49;
                    break;
                case ImageAreaUC.AreaModeType.SixtyFourMode:
                    this._imageCount = 64;
                    break;
                // HimaMode is not numbered by name; it is given 20 images.
                case ImageAreaUC.AreaModeType.HimaMode:
                    this._imageCount = 20;
                    break;
                // An unknown mode is logged and falls back to a single image, so the layout steps
                // below still get a valid count.
                default:
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ChangesAreaMode() ERROR");
                    this._imageCount = 1;
                    break;
            }
            // _imageCount is set before this sequence, so the old areas are removed and their info
            // bars blanked before sizes are recalculated and areas rearranged for the new count.
            // Audio setup follows the arrangement, and listeners are notified only after the
            // layout is complete.
            this.AdjustsSelectFramePosition();
            this.DeleteAllImageArea();
            this.ClearInfoBar();
            this.CalculateAreaSizeAndPosition();
            this.ArrangesArea();
            this.SetAudioArea();
            // The event is raised only when a handler is attached, which avoids a null delegate
            // call.
            if (this.AreaModeChange == null)
                return;
            this.AreaModeChange(this._areaMode);
        }
        /// <summary>
        /// Resets the text and icon of every ImageInformationBar found in a "Panel" panel, without
        /// removing the bars themselves.
        /// </summary>
        private void ClearInfoBar()
        {
            foreach (Control areaPanel in this.Controls)
            {
                if (areaPanel.Name.Equals("Panel"))
                {
                    foreach (Control panelChild in areaPanel.Controls)
                    {
                        if (panelChild.Name.Equals("ImageInformationBar"))
                        {
                            // The match is by control name, so any control named
                            // "ImageInformationBar" that is not an ImageInformationBar would make
                            // this cast throw InvalidCastException.
                            ImageInformationBar imageInformationBar = (ImageInformationBar)panelChild;
                            imageInformationBar.TextAreaA = "";
                            imageInformationBar.TextAreaB = "";
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                        }
                    }
                }
            }
        }
    }
}
