/*
 * Part of the image-area control that works across all of its video tiles. It finds the earliest
 * or the latest frame time among the tiles shown in the current area mode, rebuilding ASR500 and
 * VI device times with each device's own zone. It groups tile controls by equipment id into
 * VideoCtrs lists, which the fast-play code hands to the PLAY command. Fisheye helpers set decode
 * and crop modes, map a click to a quadrant and shift it into that quadrant's frame, and restore
 * saved PTZ crop positions before live starts. AxChangeASR500 and AreaRemake rebuild ASR500 and VI
 * tiles with another control type when the play state moves between live and replay, and report a
 * failed rebuild to the Main remote object. All of these read shared state: the _area array
 * indexed by a control's Tag, plus _areaMode, _selectPositon, _ProcNo and _playState.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Drawing;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain {
  /// <summary>
  /// 画像エリア操作用のUserControl
  /// </summary>
  public partial class ImageAreaUC : UserControl {
    /// <summary>
    /// ControlのName Video
    /// </summary>
    private const string CTRNAME_VIDEO      = "video";
    /// <summary>
    /// ControlのName EvVideo
    /// </summary>
    private const string CTRNAME_EVVIDEO    = "EvVideo";
    /// <summary>
    /// ControlのName VIVideo
    /// </summary>
    private const string CTRNAME_VIVIDEO    = "VIVideo";
    /// <summary>
    /// 連続再生の最小タイマーインターバル
    /// </summary>
    private const int MIN_TIMER_INTERVAL    = 10;
    /// <summary>
    /// モード
    /// </summary>
    private PlayStateType _playState = PlayStateType.Live;
    /// <summary>
    /// 基本モードのStandard（魚）EPTZ切り出し位置
    /// </summary>
    private int _fishEyeDecodeModeReg = 0;
    /// <summary>
    /// プロセスNoを保持するプロパティ
    /// </summary>
    private int _ProcNo;

    /// <summary>
    /// 共有メモリ名称
    /// </summary>
    private SharedMemoryName _shareMemName;
    /// <summary>
    /// 「EvMA_ProcCheck_MorShowWindow」使用フラグ(true:使用)
    /// </summary>
    private bool _pcMorCheckFlag = false;

            /// <summary>
        /// 最も遅い時刻を取得する
        /// </summary>
        /// <returns>最も遅い時刻</returns>
        private AsDateTime AcquiresSlowestAreaTime() {
        
            // Maps the current _areaMode to the list of area indexes on screen, then returns the
            // earliest adjusted frame time (smallest LocalTime) among the open tiles in that list.
            // AcquiresMostRecentAreaTime uses the same mapping but keeps the latest time instead.
            APLog.Print(this.GetType().Name, APLog.LogLevel.All, "AcquiresSlowestAreaTime()");
            
            // Reassigned on each pass of the loop below, once for each area index.
            IVideoActiveX axVideo;
            // Every branch of the switch assigns this, because C# requires definite assignment
            // before the foreach reads it.
            int[]       objAreaNumArray;
            
            //最も遅い時刻を表示する。
            switch (_areaMode)
            {
                // In the one-tile mode only the selected position is checked, so the result comes
                // from that single tile.
                case AreaModeType.OneMode:
                    objAreaNumArray = new int[] { _selectPositon };
                    break;

                case AreaModeType.TwoAMode:
                    // Most modes ask _screenComponent for their area list by a numeric layout
                    // code. The codes are passed as they stand, and their meaning lies with
                    // GetAreaNo.
                    objAreaNumArray = _screenComponent.GetAreaNo(201);
                    break;

                case AreaModeType.TwoBMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(202);
                    break;

                case AreaModeType.FourMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(4);
                    break;

                case AreaModeType.FourAMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(401);
                    break;

                case AreaModeType.FourBMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(402);
                    break;

                case AreaModeType.FourCMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(403);
                    break;

                case AreaModeType.FourDMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(404);
                    break;

                case AreaModeType.FourEMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(405);
                    break;

                // FiveAMode and FiveMode fall through to one branch, so both modes read the same
                // area list.
                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(5);
                    break;

                case AreaModeType.SixAMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(601);
                    break;

                case AreaModeType.SixBMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(602);
                    break;

                case AreaModeType.SixMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(6);
                    break;

                case AreaModeType.SixCMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(603);
                    break;

                case AreaModeType.EightAMode:
                    // The eight-, twelve- and thirteen-tile variants and HimaMode use literal
                    // index lists instead of GetAreaNo. A layout change for these modes must be
                    // made here and again in AcquiresMostRecentAreaTime, because the two switches
                    // are separate copies.
                    objAreaNumArray = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                    break;

                case AreaModeType.EightBMode:
                    // The indexes do not have to be contiguous. Each one is looked up on its own,
                    // and an index that yields no control is skipped.
                    objAreaNumArray = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                    break;

                case AreaModeType.EightCMode:
                    objAreaNumArray = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                    break;

                case AreaModeType.NineMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(9);
                    break;

                case AreaModeType.NineEtcMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(999);
                    break;

                case AreaModeType.TwelveAMode:
                    objAreaNumArray = new int[] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
                    break;

                case AreaModeType.TwelveBMode:
                    objAreaNumArray = new int[] { 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19 };
                    break;

                case AreaModeType.ThirteenAMode:
                    objAreaNumArray = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;

                case AreaModeType.ThirteenBMode:
                    objAreaNumArray = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                    break;

                case AreaModeType.SixteenMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(16);
                    break;

                case AreaModeType.TwentyFiveMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(25);
                    break;

                case AreaModeType.ThirtySixMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(36);
                    break;

                case AreaModeType.FortyNineMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(49);
                    break;
                case AreaModeType.SixtyFourMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(64);
                    break;

                case AreaModeType.HimaMode:
                    // HimaMode checks the twenty areas 0 through 19.
                    objAreaNumArray = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                    break;

                case AreaModeType.ThreeAMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(301);
                    break;

                case AreaModeType.ThreeBMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(302);
                    break;

                case AreaModeType.ThreeCMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(303);
                    break;

                case AreaModeType.SevenMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(7);
                    break;

                case AreaModeType.SevenAMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(701);
                    break;

                case AreaModeType.TenMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(10);
                    break;

                case AreaModeType.ThirteenMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(13);
                    break;

                default:
                    // Area modes not listed above are logged as an error.
                    APLog.Print(this.GetType().Name, APLog.LogLevel.All, "AcquiresSlowestAreaTime() ERROR");
                    objAreaNumArray = null;
                    break;
            }

            // Starts as null so that the first qualifying tile sets the value. After that a tile
            // replaces it only when its time is strictly earlier, so on a tie the tile that comes
            // first in array order is kept.
            AsDateTime slowestTime = null;
            AsDateTime tmpTime;

            // 最も遅い時間を抜き出す
            foreach (int index in objAreaNumArray) {
            
                // Looks up the video control shown in this area. When there is none, the index is
                // skipped and does not affect the result.
                axVideo = GetIVideoActiveXOfSpecifiedArea(index);
                if (axVideo == null) continue;
                tmpTime = axVideo.FrameDate;
                // A tile counts only when it has a frame time and its status is Open; closed,
                // connecting or empty tiles are skipped so they cannot pull the result toward a
                // stale time.
                if (tmpTime == null || axVideo.Status != VideoActiveXStatus.Open) continue;
                // Only FrameDate is checked for null here; the value kept is the one
                // getAsr500FrameDate returns, which for "VI" devices is built from NowFrameDate
                // instead of FrameDate.
                tmpTime = getAsr500FrameDate(axVideo);
                // The first tile that passes both checks seeds the result without any comparison.
                if (slowestTime == null) {
                    slowestTime = tmpTime;
                }
                else {
                    // Comparison is on LocalTime, so tiles from devices in different time zones
                    // are ranked by their own local clock reading, not by the shared GMT instant.
                    if (slowestTime.LocalTime > tmpTime.LocalTime) {
                        // For example, open tiles at 10:00:05, 10:00:02 and 10:00:09 leave
                        // 10:00:02 as the result.
                        slowestTime = tmpTime;
                    }
                }
            }

            // Returns null when no shown tile is open with a frame time, so callers must handle a
            // missing time.
            return slowestTime;
        }

        /// <summary>
        /// Rebuilds a tile's frame time with the offset and daylight-saving flag of the device's
        /// own zone; devices whose IconType is neither "ASR500" nor "VI" keep the FrameDate
        /// reported by the control.
        /// </summary>
        private AsDateTime getAsr500FrameDate( IVideoActiveX iVideoActiveX)
        {
            // Starts from the control's FrameDate. Every path that finds no zone data, or an
            // IconType with no matching case, returns this value unchanged.
            AsDateTime tmpTime = iVideoActiveX.FrameDate;
            // パネル会社取得
            String LiveMonitorIP = "";
            // IconType is read from EquipmentManager using the tile's EquipmentId. A null or any
            // other string matches no case below and falls straight through to the return.
            LiveMonitorIP = EquipmentManager.Instance.GetInfo(iVideoActiveX.EquipmentId, "IconType", null);
            switch(LiveMonitorIP)
            {
                case "ASR500":
                    // The device's equipment model supplies the zone index. When
                    // getEquipmentModelInfo returns null, the FrameDate is kept.
                    OperationDataModel.EquipmentModel equipmentInfo = this.getEquipmentModelInfo(iVideoActiveX.EquipmentId);
                    if (equipmentInfo != null)
                    {

                        // The device's TimeZone value is matched against RegistIdx in the
                        // timeZoneInfos table; if nothing matches, the unadjusted FrameDate is
                        // returned.
                        for (int iCounter = 0; iCounter < timeZoneInfos.Length; iCounter++)
                        {

                            if (timeZoneInfos[iCounter].RegistIdx == equipmentInfo.TimeZone)
                            {
                                // FindSystemTimeZoneById throws TimeZoneNotFoundException when the
                                // Windows registry has no zone with this id, and that exception is
                                // not caught here.
                                TimeZoneInfo timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(timeZoneInfos[iCounter].TimeZoneID);
                                // Only the hours and minutes of the base offset are kept, so a
                                // zone at +5:30 gives 5 h 30 min and seconds are dropped.
                                TimeSpan timeZoneSpan = new TimeSpan(timeZoneInfo.BaseUtcOffset.Hours, timeZoneInfo.BaseUtcOffset.Minutes, 0);
                                // standardTime is the GMT instant plus only the zone's fixed base
                                // offset, with no daylight saving applied.
                                DateTime standardTime = iVideoActiveX.FrameDate.Gmt + timeZoneSpan;
                                // convertedTime is the same instant converted with the zone's full
                                // rules, so it includes any daylight-saving shift in force at that
                                // moment.
                                DateTime convertedTime = TimeZoneInfo.ConvertTimeFromUtc(iVideoActiveX.FrameDate.Gmt, timeZoneInfo);
                                bool dstCheck = false;
                                // Daylight saving is detected by comparing a fixed base-offset
                                // shift with the full conversion. For example, GMT 12:00 in a
                                // +1:00 zone gives 13:00, while in summer ConvertTimeFromUtc gives
                                // 14:00; the two differ, so dstCheck becomes true.
                                if (standardTime.CompareTo(convertedTime) != 0)
                                {
                                    dstCheck = true;
                                }
                                // The offset passed to AsDateTime is in minutes: +9:00 becomes 540
                                // and -3:30 becomes -180 + -30 = -210.
                                int utcOffset = timeZoneInfo.BaseUtcOffset.Hours * 60 + timeZoneInfo.BaseUtcOffset.Minutes;
                                // The result keeps the GMT instant of FrameDate and passes the
                                // base offset and the daylight-saving flag as separate values, not
                                // a single combined offset.
                                tmpTime = new AsDateTime(iVideoActiveX.FrameDate.Gmt, utcOffset, dstCheck);
                                
                                // Stops at the first row whose RegistIdx matches, so any later
                                // rows with the same RegistIdx are never used.
                                break;
                            }
                        }
                    }
                    break;
                // VI devices take NowFrameDate rather than FrameDate as the source instant, both
                // for the daylight-saving check and for the returned value.
                case "VI":
                    // equipmentInfo取得
                    OperationDataModel.EquipmentModel tmpEquipmentInfo = this.getEquipmentModelInfo(iVideoActiveX.EquipmentId);
                    if (tmpEquipmentInfo != null)
                    {
                        bool dst;
                        // For "VI" devices, TimeZone is read as an offset in minutes, unlike the
                        // ASR500 branch where it is an index into timeZoneInfos.
                        TimeSpan timezoneSpan = new TimeSpan(0, tmpEquipmentInfo.TimeZone, 0);
                        // baseTime is the device's standard local time, and IsDaylightSavingTime
                        // is asked about that value. Near a daylight-saving changeover this can
                        // differ from a check made on the UTC instant.
                        DateTime baseTime = iVideoActiveX.NowFrameDate.Gmt + timezoneSpan;
                        // When TimeZoneArea is empty or null, the device is treated as having no
                        // daylight saving.
                        if (tmpEquipmentInfo.TimeZoneArea != null && tmpEquipmentInfo.TimeZoneArea != "")
                        {
                            // TimeZoneArea is used as a Windows time zone id. When the registry
                            // has no zone with that id, FindSystemTimeZoneById throws here as
                            // well, and nothing in this method catches it.
                            TimeZoneInfo timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(tmpEquipmentInfo.TimeZoneArea);
                            dst = timeZoneInfo.IsDaylightSavingTime(baseTime);
                        }
                        else
                        {
                            // Without a zone area the flag stays false, whatever the date.
                            dst = false;
                        }
                        // For example, with TimeZone 540 and no TimeZoneArea, baseTime is GMT plus
                        // 9 h and the result carries offset 540 with dst false.
                        tmpTime = new AsDateTime(iVideoActiveX.NowFrameDate.Gmt, tmpEquipmentInfo.TimeZone, dst);
                    }
                    break;
            }
            // Callers check FrameDate for null before calling this method, so the value returned
            // here comes from a tile that had a frame time.
            return tmpTime;
        }
        

        
        /// <returns>機器ID、コントローラLIST</returns>
        private List<VideoCtrs> GetVideoCtrList(int equipmentId)
        {

            // Collects every video or EvVideo control that shows the given equipment into a single
            // VideoCtrs entry. The returned list therefore holds either zero or one element.
            APLog.Print(this.GetType().Name, APLog.LogLevel.All, "GetVideoCtrList() equipmentId=" + equipmentId.ToString("d"));

            // Returns empty when no tile shows this device.
            List<VideoCtrs> videoCtrList = new List<VideoCtrs>();
            foreach (System.Windows.Forms.Control Cpnl in this.Controls)
            {
                // Only direct children named CTRNAME_PANEL are searched, and panels or tiles that
                // are being disposed are skipped.
                if (Cpnl.Disposing != true && Cpnl.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (System.Windows.Forms.Control Cvdo in Cpnl.Controls)
                    {
                        if (Cvdo.Disposing != true)
                        {
                            if (Cvdo.Name.Equals(CTRNAME_VIDEO) || Cvdo.Name.Equals(CTRNAME_EVVIDEO))
                            {
                                // The cast assumes that every control named video or EvVideo
                                // implements IVideoActiveX. Any other type throws
                                // InvalidCastException.
                                IVideoActiveX axVideo = (IVideoActiveX)Cvdo;
                                //機器のＩＤが一致すれば・・・
                                if (axVideo.EquipmentId == equipmentId)
                                {
                                    // The first matching control creates the entry and fixes its
                                    // AreaNo. Later matches are only appended to the entry's
                                    // iVideoActiveX list, so AreaNo reflects the first match in
                                    // control order.
                                    if (videoCtrList.Count == 0)
                                    {
                                        int areaNo = 0;
                                        // Area numbers from Tag are shifted by the process number:
                                        // 0 adds 0, 1 adds 4, 2 adds 32 and 3 adds 36. Any other
                                        // _ProcNo leaves areaNo at 0.
                                        switch (_ProcNo)
                                        {
                                            case 0:
                                                // Tag must hold a boxed int; any other content makes
                                                // this cast throw.
                                                areaNo = (int)Cvdo.Tag;
                                                break;
                                            case 1:
                                                // For example, Tag 2 with _ProcNo 1 gives area 6,
                                                // and the same Tag with _ProcNo 3 gives 38.
                                                areaNo = (int)Cvdo.Tag + 4;
                                                break;
                                            case 2:
                                                areaNo = (int)Cvdo.Tag + 32;
                                                break;
                                            case 3:
                                                areaNo = (int)Cvdo.Tag + 36;
                                                break;
                                        }
                                        VideoCtrs vCtr = new VideoCtrs(axVideo.EquipmentId, areaNo, axVideo);
                                        videoCtrList.Add(vCtr);
                                    }
                                    else
                                    {
                                        videoCtrList[0].EquipmentId = axVideo.EquipmentId;
                                        // Controls are appended in panel and child order, which
                                        // sets their order inside the group.
                                        videoCtrList[0].iVideoActiveX.Add(axVideo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return videoCtrList;
        }
        

                /// <summary>
        /// アスペクト比ビデオから連続再生に必要なビデオのInterfaceのリストを取得する
        /// </summary>
        /// <returns>機器ID、コントローラLIST</returns>
        public List<VideoCtrs> GetVideoCtrList()
        {

            // Groups all video and EvVideo tiles by EquipmentId, with one VideoCtrs per device in
            // the order each device is first met. Each group's AreaNo comes from its first tile.
            APLog.Print(this.GetType().Name, APLog.LogLevel.All, "GetVideoCtrList()");

            List<VideoCtrs> videoCtrList = new List<VideoCtrs>();
            foreach (System.Windows.Forms.Control Cpnl in this.Controls)
            {
                // Unlike the overload that takes an equipment id, this loop does not skip panels
                // that are being disposed; only the video controls themselves are checked for
                // Disposing.
                if (Cpnl.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (System.Windows.Forms.Control Cvdo in Cpnl.Controls)
                    {
                        if (Cvdo.Disposing != true)
                        {
                            if (Cvdo.Name.Equals(CTRNAME_VIDEO) || Cvdo.Name.Equals(CTRNAME_EVVIDEO))
                            {
                                IVideoActiveX axVideo = (IVideoActiveX)Cvdo;
                                int areaNo = 0;
                                // Uses the same _ProcNo shift as the overload that takes an
                                // equipment id. For example, Tag 1 with _ProcNo 2 gives 33.
                                switch (_ProcNo)
                                {
                                    case 0:
                                        areaNo = (int)Cvdo.Tag;
                                        break;
                                    case 1:
                                        areaNo = (int)Cvdo.Tag + 4;
                                        break;
                                    case 2:
                                        areaNo = (int)Cvdo.Tag + 32;
                                        break;
                                    case 3:
                                        areaNo = (int)Cvdo.Tag + 36;
                                        break;
                                }
                                // isExist starts as true and is set to false once the device is
                                // found in the list; while it stays true, a new group is created
                                // after the search.
                                bool isExist = true;
                                // The first control always opens a new group. For every later
                                // control, the existing groups are searched by EquipmentId.
                                if (videoCtrList.Count == 0)
                                {
                                    VideoCtrs vCtr = new VideoCtrs(axVideo.EquipmentId, areaNo, axVideo);
                                    videoCtrList.Add(vCtr);
                                }
                                else
                                {
                                    // This is a linear search, so with n tiles and d devices
                                    // grouping takes about n times d comparisons.
                                    for (int i = 0; i < videoCtrList.Count; i++)
                                    {
                                        //リストに機器IDがあった場合
                                        if (videoCtrList[i].EquipmentId == axVideo.EquipmentId)
                                        {
                                            //IVideoActiveXを登録して抜ける
                                            videoCtrList[i].iVideoActiveX.Add(axVideo);
                                            isExist = false;
                                            break;
                                        }
                                    }
                                    //なかった場合
                                    if (isExist)
                                    {
                                        // For example, tiles for devices 5, 7 and 5 give two
                                        // groups: device 5 holding two controls and the area of
                                        // its first tile, then device 7.
                                        VideoCtrs vCtr = new VideoCtrs(axVideo.EquipmentId, areaNo, axVideo);
                                        videoCtrList.Add(vCtr);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return videoCtrList;
        }
        

        /// <summary>
        /// 全面のImageInfo取得
        /// </summary>
        /// <returns>ImageInfo</returns>
        private ImageInfo[] GetImageInfo()
        {
            
            // Returns the imageInfo stored in _area for each video or EvVideo tile, in panel and
            // child order.
            APLog.Print(this.GetType().Name, APLog.LogLevel.All, "GetImageInfo()");
            
            List<ImageInfo> imageInfoList = new List<ImageInfo>();
            // Unlike both GetVideoCtrList overloads, this method checks neither panels nor tiles
            // for Disposing.
            foreach (System.Windows.Forms.Control Cpnl in this.Controls)
            {
                if (Cpnl.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (System.Windows.Forms.Control Cvdo in Cpnl.Controls)
                    {
                        if (Cvdo.Name.Equals(CTRNAME_VIDEO)
                            || Cvdo.Name.Equals(CTRNAME_EVVIDEO))
                        {
                            // Tag is used directly as the _area index, without the _ProcNo shift.
                            // It must hold a boxed int within the bounds of _area, or the cast or
                            // the indexing throws.
                            imageInfoList.Add(_area[(int)Cvdo.Tag].imageInfo);
                        }
                    }
                }
            }
            // Returns an empty array when no panel holds a video tile.
            return imageInfoList.ToArray();
        }
        

                /// <summary>
        /// FishEyeDecodeModeのセット
        /// </summary>
        /// <param name="areaNo">エリア</param>
        /// <param name="fishEyeDecodeModeType">FishEyeDecodeModeType</param>
        private void SetFishEyeDecodeMode(int areaNo, FishEyeReceiveModeType fishEyeReceiveModeType, FishEyeDecodeModeType fishEyeDecodeModeType)
        {
            // Does nothing at all when the area has no video control.
            IVideoActiveX axVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (axVideo != null)
            {
                  // Each decode type writes a pair of values: FishEye sets mode 0 and crop 0,
                  // FishEyeCrop1 sets 1 and 1, and FishEyeCrop4 sets 7 and 2. Any other type
                  // changes neither property.
                  switch (fishEyeDecodeModeType){
                     case FishEyeDecodeModeType.FishEye:
                    axVideo.FishEyeDecodeMode   = 0;
                    axVideo.FishCropType = 0;
                    APLog.Print(this.GetType().Name, APLog.LogLevel.All, "SetFishEyeDecodeMode() areaNo=" + areaNo + ", 魚眼");
                    break;
                case FishEyeDecodeModeType.FishEyeCrop1:
                    axVideo.FishEyeDecodeMode   = 1;
                    axVideo.FishCropType = 1;
                    APLog.Print(this.GetType().Name, APLog.LogLevel.All, "SetFishEyeDecodeMode() areaNo=" + areaNo + ", 1画PTZ(歪補正)");
                    break;
                case FishEyeDecodeModeType.FishEyeCrop4:
                    axVideo.FishEyeDecodeMode   = 7;
                    axVideo.FishCropType = 2;
                    APLog.Print(this.GetType().Name, APLog.LogLevel.All, "SetFishEyeDecodeMode() areaNo=" + areaNo + ", 4画PTZ(歪補正)");
                    break;
                 }
                // Runs after the mode change for any decode type, even one that matched no case.
                // The receive mode is passed on only to SetVMDEnable.
                this.SetVMDEnable(areaNo, fishEyeReceiveModeType, fishEyeDecodeModeType);
            }
        }

        /// <summary>
        /// 魚眼検出エリアの切り出した数値を取得する
        /// </summary>
        private int GetFishEyeClickArea(int x, int y)
        {
            // Splits the point into four quadrants, with 50 as the border on both axes: top-left
            // 1, top-right 2, bottom-left 3, bottom-right 4. A coordinate of exactly 50 counts
            // toward the right or lower side, so (20, 70) gives 3.
            if (x < 50 && y < 50)
            {
            return 1;
            }
            else if (x >= 50 && y < 50)
            {
            return 2;
            }
            else if (x < 50 && y >= 50)
            {
            return 3;
            }
            // Reached only when x >= 50 and y >= 50. Negative coordinates take the first test and
            // give 1.
            return 4;
        }

        /// <summary>
        /// 魚眼位置の変更
        /// </summary>
        /// <param name="cropNum">切り出し番号</param>
        /// <param name="xPos">クリックした位置X</param>
        /// <param name="yPos">クリックした位置Y</param>
        /// <param name="viewWidth">映像ビューの横サイズ</param>
        /// <param name="viewHeight">映像ビューの縦サイズ</param>
        /// <returns>位置</returns>
        private Point ChangeCropPos(int cropNum, int xPos, int yPos, int viewWidth, int viewHeight)
        {
            // そのまま位置を使う（１画・左上分割画）
            Point position = new Point(xPos, yPos);
            // Moves the click point into its quadrant's own frame by subtracting half the view
            // size on the axes where the quadrant lies right or lower. For example, in a 640x480
            // view, a click at (400, 300) in crop 4 gives (80, 60). Integer division drops the odd
            // pixel of an odd width.
            switch (cropNum)
            {
                 case 2:
                        position.X -= viewWidth/2;
                    break;
                 case 3:
                    position.Y -= viewHeight/2;
                    break;
                 case 4:
                        position.X -= viewWidth/2;
                        position.Y -= viewHeight/2;
                    break;
                 case 1:
                    // Crop 1, and any number outside 1 to 4, returns the point unchanged.
                    break;
            }
            return position;
        }

        /// <summary>
        /// 魚眼EPTZ切出し位置記録値のセット
        /// </summary>
        /// <param name="activex">IVideoActiveX</param>
        /// <param name="playState">PlayStateType</param>
        private void SetFishEyeCropBeforeStartLive(IVideoActiveX activex, PlayStateType playState)
        {
            // Clears the four-PTZ frame for every control. Only a control with distortion
            // correction enabled then has its old PTZ info removed and its crop settings reloaded.
            APLog.Print(this.GetType().Name, APLog.LogLevel.All, "SetFishEyeCropBeforeStartLive()");
            // 枠消す
            activex.Delete4PtzFrame();
            if (activex.DistortionCorrectionEnable)
            {
                // 前の魚眼設定を削除する
                activex.DeleteFishEyePtzInfo();
                // Unless _pcMorCheckFlag is set, positions saved in FishEyeCropPosManager for this
                // play state and camera are restored.
                if (!_pcMorCheckFlag)
                {
                    // EPTZ値を全画面分設定する
                    Lorvolin.Bus.Asx.FW.Common.FishEyeCropPosData posData = Lorvolin.Bus.Asx.FW.Common.FishEyeCropPosManager.Instance.GetCropPos((int)playState, activex.CameraId);
                    // When saved data exists, its crop type and four X/Y/Z sets are applied. Each
                    // of X, Y and Z must hold at least four entries, or the indexing throws.
                    if ( posData != null )
                    {
                        activex.FishCropType = posData.Type;
                        // PTZ slots are numbered 1 to 4, while the position arrays are indexed 0
                        // to 3.
                        activex.SetFishEyePtzInfo(1, posData.X[0], posData.Y[0], posData.Z[0]);
                        activex.SetFishEyePtzInfo(2, posData.X[1], posData.Y[1], posData.Z[1]);
                        activex.SetFishEyePtzInfo(3, posData.X[2], posData.Y[2], posData.Z[2]);
                        activex.SetFishEyePtzInfo(4, posData.X[3], posData.Y[3], posData.Z[3]);
                    }
                    else
                    {
                        // 魚専用カメラか。レジストリ記憶値より
                        activex.FishCropType = _fishEyeDecodeModeReg;
                    }
                }
                else
                {
                    // While the _pcMorCheckFlag mode is active, stored positions are ignored and
                    // the plain crop type 0 is forced.
                    activex.FishCropType = 0;
                }
            }
        }

                /// <summary>
        /// 最も新しい時刻を取得する
        /// </summary>
        /// <returns>最も新しい時刻</returns>
        private AsDateTime AcquiresMostRecentAreaTime()
        {
            
            // Uses the same area selection and tile filter as AcquiresSlowestAreaTime, but keeps
            // the tile with the latest LocalTime.
            APLog.Print(this.GetType().Name, APLog.LogLevel.All, "AcquiresMostRecentAreaTime()");

            IVideoActiveX axVideo;
            int[]       objAreaNumArray;
            
            //最も新しい時刻を表示する。
            switch (_areaMode)
            {
                case AreaModeType.OneMode:
                    objAreaNumArray = new int[] { _selectPositon };
                    break;

                case AreaModeType.TwoAMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(201);
                    break;

                case AreaModeType.TwoBMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(202);
                    break;

                case AreaModeType.FourMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(4);
                    break;

                case AreaModeType.FourAMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(401);
                    break;

                case AreaModeType.FourBMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(402);
                    break;

                case AreaModeType.FourCMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(403);
                    break;

                case AreaModeType.FourDMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(404);
                    break;

                case AreaModeType.FourEMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(405);
                    break;

                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(5);
                    break;

                case AreaModeType.SixAMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(601);
                    break;

                case AreaModeType.SixBMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(602);
                    break;

                case AreaModeType.SixMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(6);
                    break;

                case AreaModeType.SixCMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(603);
                    break;

                // These literal index lists must stay equal to those in AcquiresSlowestAreaTime,
                // so that both methods look at the same tiles.
                case AreaModeType.EightAMode:
                    objAreaNumArray = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                    break;

                case AreaModeType.EightBMode:
                    objAreaNumArray = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                    break;

                case AreaModeType.EightCMode:
                    objAreaNumArray = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                    break;

                case AreaModeType.NineMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(9);
                    break;

                case AreaModeType.NineEtcMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(999);
                    break;

                case AreaModeType.TwelveAMode:
                    objAreaNumArray = new int[] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
                    break;

                case AreaModeType.TwelveBMode:
                    objAreaNumArray = new int[] { 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19 };
                    break;

                case AreaModeType.ThirteenAMode:
                    objAreaNumArray = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;

                case AreaModeType.ThirteenBMode:
                    objAreaNumArray = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                    break;

                case AreaModeType.SixteenMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(16);
                    break;

                case AreaModeType.TwentyFiveMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(25);
                    break;

                case AreaModeType.ThirtySixMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(36);
                    break;

                case AreaModeType.FortyNineMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(49);
                    break;
                case AreaModeType.SixtyFourMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(64);
                    break;

                case AreaModeType.HimaMode:
                    objAreaNumArray = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                    break;

                case AreaModeType.ThreeAMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(301);
                    break;

                case AreaModeType.ThreeBMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(302);
                    break;

                case AreaModeType.ThreeCMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(303);
                    break;

                case AreaModeType.SevenMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(7);
                    break;

                case AreaModeType.SevenAMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(701);
                    break;

                case AreaModeType.TenMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(10);
                    break;

                case AreaModeType.ThirteenMode:
                    objAreaNumArray = _screenComponent.GetAreaNo(13);
                    break;

                default:
                    APLog.Print(this.GetType().Name, APLog.LogLevel.All, "AcquiresSlowestAreaTime() ERROR");
                    objAreaNumArray = null;
                    break;
            }

            // On equal times the first tile found is kept, because replacement needs a strictly
            // later time.
            AsDateTime mostRecentTime = null;
            AsDateTime tmpTime;

            // 最も新しい時間を抜き出す
            foreach (int index in objAreaNumArray) {
                axVideo = GetIVideoActiveXOfSpecifiedArea(index);
                if (axVideo == null) continue;
                tmpTime = axVideo.FrameDate;
                // Tiles that are not Open or have no frame time are skipped, just as in
                // AcquiresSlowestAreaTime.
                if (tmpTime == null || axVideo.Status != VideoActiveXStatus.Open) continue;
                // The comparison uses the zone-adjusted value from getAsr500FrameDate, not the raw
                // FrameDate.
                tmpTime = getAsr500FrameDate(axVideo);
                if (mostRecentTime == null) {
                    mostRecentTime = tmpTime;
                }
                else {
                    // For example, open tiles at 10:00:05, 10:00:02 and 10:00:09 leave 10:00:09 as
                    // the result.
                    if (mostRecentTime.LocalTime < tmpTime.LocalTime) {
                        mostRecentTime = tmpTime;
                    }
                }
            }

            // Returns null when no tile qualified.
            return mostRecentTime;
        }

                
                
        // 2013-8-7追加 高速再生関数
        /// <summary>
        /// 早送り再生
        /// </summary>
        /// <param name="playFlags"></param>
        /// <param name="directStep"></param>
        private void DirectFastPlaySetting(bool playFlags, int directStep)
        {

            // Sends one fast-play request per device. For each VideoCtrs group the PLAY command is
            // queried by EquipmentId, and all of the group's controls are passed together with its
            // AreaNo.
            List<VideoCtrs> vidCtrList = GetVideoCtrList();
            foreach (VideoCtrs vidCtr in vidCtrList)
            {

                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                queryCommandParameter.EquipmentId = vidCtr.EquipmentId;
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);
                // commandInfo is used without a null check, so QueryCommand must always return an
                // object.
                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    // The cast assumes the queried command object implements IPlay. A device whose
                    // query status is not Success gets no request, and nothing is logged for it.
                    IPlay play = (IPlay)commandInfo.Command;
                    // When playFlags is true, DirectFastPlay plays forward; when false,
                    // DirectBackFastPlay plays backward. Both receive directStep, ImageCount, the
                    // shared memory name and _shareMemMutex in the same order.
                    if (playFlags)
                    {
                        play.DirectFastPlay(vidCtr.iVideoActiveX.ToArray(), directStep, ImageCount, this._shareMemName,vidCtr.AreaNo,_shareMemMutex,0/*speedのスピードをとりあえず仮で入る。*/,0 /*speedのスキップをとりあえず仮で入る。*/);
                    }
                    else
                    {
                        play.DirectBackFastPlay(vidCtr.iVideoActiveX.ToArray(), directStep, ImageCount, this._shareMemName, vidCtr.AreaNo,_shareMemMutex);
                    }
                }
            }
        }


        /// <summary>
        /// Live・メモリー・リプレイ起動時のAEC対象機器のGetTarget切り替え
        /// AEC対象機器のGetTargetを切り替える
        /// LIVE時はネットワーク、メモリー再生時は差し替え画像へ切り替える
        /// </summary>
        private void AxChangeASR500()
        {
            // ASR-500のGetTarget切り替え（LIVE時：NW、再生時：Replay）
            APLog.Print(this.GetType().Name, APLog.LogLevel.All, "AxChengeASR500() START");
            // The control list is built before the tiles are rebuilt, and AreaRemake deletes and
            // recreates areas while this loop runs; the loop walks the lists built at the start,
            // not the new controls.
            List<VideoCtrs> vidCtrList = GetVideoCtrList();

            // Each control's Tag is converted to an _area index. Only tiles whose stored iconType
            // is ASR500 or VI and whose getTarget equals 2 go on to the rebuild checks.
            foreach (VideoCtrs videoCtr in vidCtrList)
            {
                foreach (IVideoActiveX ivideoActiveX in videoCtr.iVideoActiveX)
                {
                    if (_area[Convert.ToInt32(ivideoActiveX.Tag)].imageInfo.iconType == "ASR500" || _area[Convert.ToInt32(ivideoActiveX.Tag)].imageInfo.iconType == "VI")
                    {
                        if (_area[Convert.ToInt32(ivideoActiveX.Tag)].imageInfo.getTarget == 2)
                        {
                            // The runtime class decides the path. EvVideo and VIVideo class
                            // controls are rebuilt only in live mode; all other controls are
                            // rebuilt only outside live mode.
                            Type areaType = ivideoActiveX.GetType();
                            // The check is on the runtime type name of the control, not on its
                            // Control.Name, so the class names must match these constants.
                            if (areaType.Name.Equals(CTRNAME_EVVIDEO) || areaType.Name.Equals(CTRNAME_VIVIDEO))
                            {
                                //AEC対象の場合
                                if (_playState == PlayStateType.Live)
                                {
                                    // In live mode an EvVideo or VIVideo tile is rebuilt with type
                                    // "NW". Outside live mode such tiles are left as they are.
                                    AreaRemake(Convert.ToInt32(ivideoActiveX.Tag), "NW");
                                }
                            }
                            else
                            {
                                //通常VAX/VIの場合
                                if (_playState != PlayStateType.Live)
                                {
                                    // Outside live mode, a plain control is rebuilt with type
                                    // "ASR" when its icon type is ASR500 and "VI" otherwise. In
                                    // live mode it is left as it is.
                                    string chimgTp = "";
                                    if (_area[Convert.ToInt32(ivideoActiveX.Tag)].imageInfo.iconType == "ASR500")
                                    {
                                        chimgTp = "ASR";
                                    }
                                    else
                                    {
                                        chimgTp = "VI";
                                    }
                                    AreaRemake(Convert.ToInt32(ivideoActiveX.Tag), chimgTp) ;
                                }
                            }
                        }
                    }
                }
            }
            APLog.Print(this.GetType().Name, APLog.LogLevel.All, "AxChengeASR500() END");
        }

        /// <summary>
        /// ＡＳＲ-５００を周期設定で再生してきた際に送信されるメッセージ
        /// 再度リメイクを行い、ネットワークからカメラの映像を取得させる
        /// </summary>
        /// <param name="index">リメイク対象機器のエリアナンバー</param>
        private void AreaRemake(int index ,string controlType)
        {
            // ImageInfo取得
            APLog.Print(this.GetType().Name, APLog.LogLevel.All, "AreaRemake() index = " + index.ToString() + "controlType = " + controlType);
            // SetImageInfoType copies the tile's fields from _area[index] before DeleteImageArea
            // runs, so the copy reflects the tile as it was. SetCameraInfo then registers that
            // info, and CreateArea builds the tile. A nonzero result from CreateArea counts as
            // failure: a ReturnInfo with code 11 and this index is sent to Main, but only when its
            // remote object is connected.
            ImageInfo imageInfo = SetImageInfoType(index, controlType);
            // リメイク前に一度エリアの削除を行う
            DeleteImageArea(index, NetworkErrorStatus.End);
            // 取得したImageInfoを基にカメラ情報を登録する
            SetCameraInfo(imageInfo, index);
            // リメイクが成功したかを確認する
            if (CreateArea(index, 0) != 0)
            {
                // リメイクに失敗した場合
                // 今おかしくなっているエリアは削除されているため、白画面がでたままになる
                // そのため、Main側へ通知を行い、白画面に失敗通知が出る様にする
                ReturnInfo info = new ReturnInfo(11,
                    0, 0, null, new int[] { index});
                // If the Main remote object is not connected, the failure is logged nowhere and
                // the tile stays blank.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(info);
                }
            }
        }

        /// <summary>
        /// リメイクの際に必要な情報を設定する
        /// </summary>
        /// <param name="index">対象機器のエリアナンバー</param>
        /// <param name="controlType">使用するActiveX型(VAX、ASR)</param>
        /// <returns>設定したImageInfo</returns>
        private ImageInfo SetImageInfoType(int index, string controlType)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.All, "SetImageInfoType() index = " + index.ToString() + "controlType = " + controlType);
            // Builds a fresh ImageInfo from default and copies identity, camera, getTarget and
            // streamType from the area. Any field not set below starts at its default value.
            ImageInfo imageInfo = default(ImageInfo);
            imageInfo.equipmentID = _area[index].imageInfo.equipmentID;
            imageInfo.equipmentName = _area[index].imageInfo.equipmentName;
            imageInfo.equipmentType = _area[index].imageInfo.equipmentType;
            imageInfo.cameraID = _area[index].imageInfo.cameraID;
            imageInfo.cameraCH = _area[index].imageInfo.cameraCH;
            imageInfo.cameraName = _area[index].imageInfo.cameraName;
            // The alarm message is cleared rather than copied from the area.
            imageInfo.additionImageInfo.alarmMessage = "";
            imageInfo.getTarget = _area[index].imageInfo.getTarget;
            // iconType is read again from EquipmentManager instead of being copied from the area.
            imageInfo.iconType = EquipmentManager.Instance.GetInfo(
                    _area[index].imageInfo.equipmentID, "IconType", null);
            // type takes the requested control type, which AxChangeASR500 passes as "NW", "ASR" or
            // "VI".
            imageInfo.type = controlType;
            imageInfo.streamType = _area[index].imageInfo.streamType;
            // isLive is always false for a rebuilt tile, even one rebuilt with "NW" in live mode.
            imageInfo.isLive = false;
            return imageInfo;
        }
        #region ====== Public関数 ======

                /// <summary>
        /// パンチルトスタンバイをキャンセルさせ、元に戻す
        /// </summary>
        public void Asr500PanTiltStandbyOff()
        {
            // A negative _selectPositon means no area is selected, so there is nothing to cancel.
            if (this._selectPositon >= 0)
            {
                // Acts only on the selected area; tiles in other areas are not touched.
                this.Asr500PanTiltStandby(this._selectPositon, 0);
            }
        }
        #endregion
    }
}
