/*
 * Handles a group-select key from a CU950 controller on the 4K full-screen form. The pressed
 * number is looked up as a camera group and checked against the operation's screen limit and the
 * extended-division licence. If it passes, every one of the SIXTY_FOUR_SCREEN slots in
 * iaAreaImageData is either filled from the group or cleared, and the slots are serialized into
 * one string together with the area mode and selected area. That string is sent to the image
 * processes after a stop-all while m_MutexMessage is held. selectAreaNoCheck keeps SelectAreaNo
 * valid for the new layout, using the area numbers that _screenComponent returns per screen count,
 * and _cu950ControllerEventManager.DisposeDataMode stays true for the whole handler.
 */
using System;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;

using EquipmentManager = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class FullScreenForm_4K : FullScreenFormBase
    {
        /// <summary>
        /// AreaNo更新処理
        /// </summary>
        /// <param name="areaMode"></param>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private int selectAreaNoCheck(ImageAreaUC.AreaModeType areaMode, int areaNo)
        {
            // Returns areaNo when it is a valid area of areaMode. Otherwise it returns the first
            // listed area or -1, depending on the mode, and -1 is also the result for any mode the
            // switch does not list. The caller turns -1 into area 0.
            int ret = -1;
            // The two three-screen modes both map to count 3, so they are split into 301 and 302
            // before the lookup. These are the same codes a group's ScreenCount can carry, so
            // ThreeA and ThreeB each get their own area list.
            int screenCount = AreaModeToScreenCnt(areaMode);
            if (screenCount == 3)
            {
                if (areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                {
                    screenCount = 301;
                }
                else
                {
                    screenCount = 302;
                }
            }
            //AS4K 2016.03.1 START---------------------------------
            int[] areaNoList = _screenComponent.GetAreaNo(screenCount);
            //AS4K 2016.03.01 END ---------------------------------

            switch (areaMode)
            {
                //AS4K 2016.03.01 START-------------------------------
                case ImageAreaUC.AreaModeType.OneMode:
                    // The single-screen layout accepts only area 0. Any other number yields -1,
                    // not a fallback.
                    if (areaNo == 0)
                    {
                        ret = areaNo;
                    }
                    break;
                case ImageAreaUC.AreaModeType.FourAMode:
                    // List-checked modes keep areaNo only if it equals one of the first N entries
                    // of areaNoList, N being the mode's area count. Otherwise they fall back to
                    // areaNoList[0], so they never return -1. Example: FourAMode with an areaNo
                    // absent from the first four entries returns areaNoList[0].
                    if ((areaNo == areaNoList[0]) ||
                        (areaNo == areaNoList[1]) ||
                        (areaNo == areaNoList[2]) ||
                        (areaNo == areaNoList[3]))
                    {
                        ret = areaNo;
                    }
                    else
                    {
                        ret = areaNoList[0];
                    }
                    break;
                case ImageAreaUC.AreaModeType.FourBMode:
                    // FourB, FourC and FourD use fixed pairs of ranges instead of areaNoList, and
                    // the second range of each pair starts 8 above the first. FourB accepts only
                    // 2, 3, 10 and 11; any other number yields -1.
                    if ((areaNo >= 2 && areaNo <= 3)
                        || (areaNo >= 10 && areaNo <= 11))
                    {
                        ret = areaNo;
                    }
                    break;
                case ImageAreaUC.AreaModeType.FourCMode:
                    // Same pattern shifted up: 16, 17, 24 and 25 are accepted.
                    if ((areaNo >= 16 && areaNo <= 17)
                        || (areaNo >= 24 && areaNo <= 25))
                    {
                        ret = areaNo;
                    }
                    break;
                case ImageAreaUC.AreaModeType.FourDMode:
                    // Accepts 18, 19, 26 and 27, and nothing else.
                    if ((areaNo >= 18 && areaNo <= 19)
                        || (areaNo >= 26 && areaNo <= 27))
                    {
                        ret = areaNo;
                    }
                    break;
                case ImageAreaUC.AreaModeType.SixBMode:
                    // Compares against the first six entries, with areaNoList[0] as fallback.
                    if ((areaNo == areaNoList[0]) ||
                        (areaNo == areaNoList[1]) ||
                        (areaNo == areaNoList[2]) ||
                        (areaNo == areaNoList[3]) ||
                        (areaNo == areaNoList[4]) ||
                        (areaNo == areaNoList[5]))
                    {
                        ret = areaNo;
                    }
                    else
                    {
                        ret = areaNoList[0];
                    }
                    break;
                case ImageAreaUC.AreaModeType.NineMode:
                    // Compares against the first nine entries of the 9-screen list, with
                    // areaNoList[0] as fallback.
                    if ((areaNo == areaNoList[0]) ||
                        (areaNo == areaNoList[1]) ||
                        (areaNo == areaNoList[2]) ||
                        (areaNo == areaNoList[3]) ||
                        (areaNo == areaNoList[4]) ||
                        (areaNo == areaNoList[5]) ||
                        (areaNo == areaNoList[6]) ||
                        (areaNo == areaNoList[7]) ||
                        (areaNo == areaNoList[8]))
                    {
                        ret = areaNo;
                    }
                    else
                    {
                        ret = areaNoList[0];
                    }
                    break;
                case ImageAreaUC.AreaModeType.SixteenMode:
                    // All sixteen entries of the 16-screen list are compared; a miss falls back to
                    // areaNoList[0].
                    if ((areaNo == areaNoList[0]) ||
                        (areaNo == areaNoList[1]) ||
                        (areaNo == areaNoList[2]) ||
                        (areaNo == areaNoList[3]) ||
                        (areaNo == areaNoList[4]) ||
                        (areaNo == areaNoList[5]) ||
                        (areaNo == areaNoList[6]) ||
                        (areaNo == areaNoList[7]) ||
                        (areaNo == areaNoList[8]) ||
                        (areaNo == areaNoList[9]) ||
                        (areaNo == areaNoList[10]) ||
                        (areaNo == areaNoList[11]) ||
                        (areaNo == areaNoList[12]) ||
                        (areaNo == areaNoList[13]) ||
                        (areaNo == areaNoList[14]) ||
                        (areaNo == areaNoList[15]))
                    {
                        ret = areaNo;
                    }
                    else
                    {
                        ret = areaNoList[0];
                    }
                    break;
                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    // Five runs of five numbers, each run starting 8 above the last: 0–4, 8–12,
                    // 16–20, 24–28 and 32–36. Example: areaNo 9 is kept, while 5 or 13 falls in no
                    // run and yields -1.
                    if ((areaNo >= 0 && areaNo <= 4)
                        || (areaNo >= 8 && areaNo <= 12)
                        || (areaNo >= 16 && areaNo <= 20)
                        || (areaNo >= 24 && areaNo <= 28)
                        || (areaNo >= 32 && areaNo <= 36))
                    {
                        ret = areaNo;
                    }
                    break;
                case ImageAreaUC.AreaModeType.ThirtySixMode:
                    // Six runs of six starting at 0, 8, 16, 24, 32 and 40. Example: 45 is kept and
                    // 46 yields -1.
                    if ((areaNo >= 0 && areaNo <= 5)
                        || (areaNo >= 8 && areaNo <= 13)
                        || (areaNo >= 16 && areaNo <= 21)
                        || (areaNo >= 24 && areaNo <= 29)
                        || (areaNo >= 32 && areaNo <= 37)
                        || (areaNo >= 40 && areaNo <= 45))
                    {
                        ret = areaNo;
                    }
                    break;
                case ImageAreaUC.AreaModeType.FortyNineMode:
                    // Seven runs of seven, the last being 48–54. Example: 7 and 15 fall between
                    // runs and yield -1.
                    if ((areaNo >= 0 && areaNo <= 6)
                        || (areaNo >= 8 && areaNo <= 14)
                        || (areaNo >= 16 && areaNo <= 22)
                        || (areaNo >= 24 && areaNo <= 30)
                        || (areaNo >= 32 && areaNo <= 38)
                        || (areaNo >= 40 && areaNo <= 46)
                        || (areaNo >= 48 && areaNo <= 54))
                    {
                        ret = areaNo;
                    }
                    break;
                case ImageAreaUC.AreaModeType.SixtyFourMode:
                    // One contiguous range, 0–63.
                    if (areaNo >= 0 && areaNo <= 63)
                    {
                        ret = areaNo;
                    }
                    break;
                //AS4K 2016.03.01 END   --------------------------
                case ImageAreaUC.AreaModeType.ThreeAMode:
                // ThreeA and ThreeB share this check, but areaNoList was fetched with 301 or 302
                // above, so each compares against its own three entries.
                case ImageAreaUC.AreaModeType.ThreeBMode:
                    //AS2.0 logic変更によるErrorEntry引数の不具合修正 Start
                    if ((areaNo == areaNoList[0]) ||
                        (areaNo == areaNoList[1]) ||
                        (areaNo == areaNoList[2]))
                    //AS2.0 logic変更によるErrorEntry引数の不具合修正 End
                    {
                        ret = areaNo;
                    }
                    else
                    {
                        //AS2.0 logic変更によるErrorEntry引数の不具合修正 Start
                        ret = areaNoList[0];
                        //AS2.0 logic変更によるErrorEntry引数の不具合修正 End
                    }
                    break;
                //AS2.0 Add Start
                case ImageAreaUC.AreaModeType.SevenMode:
                    // Seven-area layout: first seven entries of the list, else areaNoList[0].
                    if ((areaNo == areaNoList[0]) ||
                        (areaNo == areaNoList[1]) ||
                        (areaNo == areaNoList[2]) ||
                        (areaNo == areaNoList[3]) ||
                        (areaNo == areaNoList[4]) ||
                        (areaNo == areaNoList[5]) ||
                        (areaNo == areaNoList[6]))
                    {
                        ret = areaNo;
                    }
                    else
                    {
                        ret = areaNoList[0];
                    }
                    break;
                case ImageAreaUC.AreaModeType.TenMode:
                    // Ten-area layout: first ten entries of the list, else areaNoList[0].
                    if ((areaNo == areaNoList[0]) ||
                        (areaNo == areaNoList[1]) ||
                        (areaNo == areaNoList[2]) ||
                        (areaNo == areaNoList[3]) ||
                        (areaNo == areaNoList[4]) ||
                        (areaNo == areaNoList[5]) ||
                        (areaNo == areaNoList[6]) ||
                        (areaNo == areaNoList[7]) ||
                        (areaNo == areaNoList[8]) ||
                        (areaNo == areaNoList[9]))
                    {
                        ret = areaNo;
                    }
                    else
                    {
                        ret = areaNoList[0];
                    }
                    break;
                // Thirteen-area layout: first thirteen entries of the list, else areaNoList[0].
                case ImageAreaUC.AreaModeType.ThirteenMode:
                    //AS2.0 logic変更による描画オーダー変更に伴う修正 Start
                    if ((areaNo == areaNoList[0]) ||
                        (areaNo == areaNoList[1]) ||
                        (areaNo == areaNoList[2]) ||
                        (areaNo == areaNoList[3]) ||
                        (areaNo == areaNoList[4]) ||
                        (areaNo == areaNoList[5]) ||
                        (areaNo == areaNoList[6]) ||
                        (areaNo == areaNoList[7]) ||
                        (areaNo == areaNoList[8]) ||
                        (areaNo == areaNoList[9]) ||
                        (areaNo == areaNoList[10]) ||
                        (areaNo == areaNoList[11]) ||
                        (areaNo == areaNoList[12]))
                    {
                        ret = areaNo;
                    }
                    else
                    {
                        ret = areaNoList[0];
                    }
                    break;
                    //AS2.0 logic変更による描画オーダー変更に伴う修正 End
                    //AS2.0 Add End
            }

            // Still -1 here for an unlisted mode, for a OneMode area other than 0, or when a
            // fixed-range mode rejected areaNo.
            return ret;
        }

        #region cu950ControllerイベントListener

        /// <summary>
        /// 表示グループ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_GroupSelect(object sender, Cu950KeyEventArgs e)
        {
            bool result = false;
            // Overload for callers that do not need the outcome: result starts false and is
            // discarded after the call.
            CuController_GroupSelect(sender, e, ref result);
        }

        /// <summary>
        /// 表示グループ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="result">true:成功、false:失敗</param>
        public void CuController_GroupSelect(object sender, Cu950KeyEventArgs e, ref bool result)
        {
            // The wait cursor stays until the end of the method on every path.
            this.Cursor = Cursors.WaitCursor;

            CameraGroupModel cameraGroupInfo = null;

            ControllerNumberInfo controllerInfo = new ControllerNumberInfo();

            // Set for the whole handler and reset to false after the cleanup at the end.
            _cu950ControllerEventManager.DisposeDataMode = true;

            // The control timer is stopped before the lookup, and this method does not restart it
            // on any path.
            StopControlTimer();

            // Only a return of 0 counts as a found group. On any other return everything below is
            // skipped and result keeps the value the caller passed in (false for the two-argument
            // overload), but the cleanup at the end still runs.
            if (controllerInfo.GetControllerGroupInfo(e.Number, out cameraGroupInfo) == 0)
            {
                // screenNo feeds two checks below. The group is accepted when screenNo ≤
                // OperationMaxScreenNumber or the lineup is WorkStationS, and after that only when
                // screenNo ≤ 16 or A500EXDIV is licensed. Failing either check sets result to
                // false. Example: a 25-screen group without that option fails the second check.
                int screenNo = cameraGroupInfo.ScreenCount;
                if (screenNo == 301 || screenNo == 302)
                {
                    // Both three-screen codes count as 3 for the limit and licence checks; they
                    // are re-expanded further down before the area list is fetched.
                    screenNo = 3;
                }
                //AS2.0 Add Start
                if ((screenNo <= SettingData.Instance.OperationMaxScreenNumber)
                    || (Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup == ConstantManager.LineupConstants.WorkStationS))
                //AS2.0 Add End
                {
                    //AS2.0 Add Start
                    //32/64分割は拡張分割のライセンスが必要
                    if ((screenNo <= 16)
                        || Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.A500EXDIV))
                    {

                        // Other image areas are told to stop through this delegate, but only when
                        // it has a subscriber.
                        if (StopElseImageArea != null)
                        {
                            StopElseImageArea();
                        }

                        // The group's sequence number is broadcast as the current group, first for
                        // audio extraction and then for cropping, and is kept in _lastGroupID.
                        allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID,
                                cameraGroupInfo.GroupSeq.ToString());

                        // MoWa2.0 No.916 Mod Start 20151112
                        allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID,
                                cameraGroupInfo.GroupSeq.ToString());
                        // MoWa2.0 No.916 Mod End 20151112

                        _lastGroupID = cameraGroupInfo.GroupSeq;

                        // In playback with PlayContiniue set, the play time and status are
                        // requested before images are turned off, ahead of the possible
                        // PlayContinue call further down. In every other case images go off, and
                        // any playback is ended: its crop list is deleted, the state is forced to
                        // Live and an HDD StopAll is sent.
                        if (iaPlayState != ImageAreaUC.PlayStateType.Live
                            && SettingData.Instance.PlayContiniue)
                        {
                            allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, IntPtr.Zero);
                            allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);

                            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                        }
                        else
                        {
                            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                            if (iaPlayState != ImageAreaUC.PlayStateType.Live)
                            {
                                allIP_SendMessage(WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST, 0, IntPtr.Zero);

                                iaPlayState = ImageAreaUC.PlayStateType.Live;
                                allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)ExtractionCommand.StopAll, IntPtr.Zero);
                            }
                        }

                        // 2014.01.01 AS3.0新仕様対応 Add Start ---
                        iaAreaMode = ScreenCntToAreaMode(cameraGroupInfo.ScreenCount);

                        // iaAreaMode comes from the group's raw ScreenCount rather than screenNo,
                        // so 301 and 302 map directly to a three-screen mode. PrevAreaMode is kept
                        // equal to it.
                        PrevAreaMode = iaAreaMode;
                        // 2014.01.01 AS3.0新仕様対応 Add End ---

                        //AS2.0 VGA対応不具合修正 Start
                        liveMainFormIP_resize();
                        //AS2.0 VGA対応不具合修正 End

                        //AS4K 2016.5.12 <S1> START------------------------
                        //AS4K 2016.03.01 START-----------
                        int index = 0;
                        // Collects one serialized record per slot, followed by the AreaMode and
                        // SelectArea tags, and is sent as a single string.
                        string sendMessageBuf = "";

                        // _screenComponent is created lazily with the operation's maximum screen
                        // count because selectAreaNoCheck reads it.
                        if (_screenComponent == null)
                        {
                            _screenComponent = new ScreenComponent(SettingData.Instance.OperationMaxScreenNumber);
                        }
                        // SelectAreaNo is checked against the new mode. A -1 result becomes area
                        // 0, while list-based modes may move it to the first listed area instead.
                        int tmpAreaNo = this.selectAreaNoCheck(iaAreaMode, this.SelectAreaNo);
                        if (tmpAreaNo < 0)
                        {
                            this.SelectAreaNo = 0;
                        }
                        else
                        {
                            this.SelectAreaNo = tmpAreaNo;
                        }


                        // Becomes true once any filled slot holds a PTZ camera; it later decides
                        // the large-layout downgrade and whether PlayContinue is called.
                        bool cycleAreaFlg = false;
                        // Undoes the earlier collapse, choosing 301 or 302 from the new area mode
                        // so that screenAreaList matches the layout.
                        if (screenNo == 3)
                        {
                            if (iaAreaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                            {
                                screenNo = 301;
                            }
                            else
                            {
                                screenNo = 302;
                            }
                        }
                        if (_screenComponent == null)
                        {
                            _screenComponent = new ScreenComponent(SettingData.Instance.OperationMaxScreenNumber);
                        }
                        int[] screenAreaList = _screenComponent.GetAreaNo(screenNo);

                        // All SIXTY_FOUR_SCREEN slots are visited, not only those of the layout,
                        // so slots the group does not use are cleared instead of keeping earlier
                        // cameras.
                        for (int i = 0; i < SIXTY_FOUR_SCREEN; i++)
                        {
                            bool isAreaExistsFlg = false;
                            // Gives the group's camera index for slot i, or -1 when the group has
                            // nothing there. isAreaExistsFlg selects whether the data goes into
                            // slot screenAreaList[index] or into slot i itself.
                            index = fullAreaNoToGroupLayoutNo(cameraGroupInfo.ScreenCount,
                                                              i,
                                                              screenAreaList,
                                                              out isAreaExistsFlg);
                            if (index != -1)
                            {
                                // A fresh Camera accessor is created for each filled slot and
                                // disposed below, after its optional lookup.
                                Camera bsCamera = new Camera();
                                CameraModel cameraInfo = null;

                                if (isAreaExistsFlg)
                                {
                                    // The group entry's equipment and camera fields are copied
                                    // into the mapped slot, with names and type resolved from the
                                    // IDs.
                                    iaAreaImageData[screenAreaList[index]].imageInfo.equipmentID = cameraGroupInfo.CameraGroupData[index].EquipmentId;
                                    iaAreaImageData[screenAreaList[index]].imageInfo.equipmentName = GetEquipmentName(cameraGroupInfo.CameraGroupData[index].EquipmentId);
                                    iaAreaImageData[screenAreaList[index]].imageInfo.equipmentType = GetEquipmentType(cameraGroupInfo.CameraGroupData[index].EquipmentId);
                                    iaAreaImageData[screenAreaList[index]].imageInfo.cameraID = cameraGroupInfo.CameraGroupData[index].CameraId;
                                    iaAreaImageData[screenAreaList[index]].imageInfo.cameraCH = cameraGroupInfo.CameraGroupData[index].ChannelId;
                                    iaAreaImageData[screenAreaList[index]].imageInfo.cameraName = GetCameraName(cameraGroupInfo.CameraGroupData[index].CameraId);
                                    iaAreaImageData[screenAreaList[index]].imageInfo.type = COMMAND_TYPE_LIVE;
                                    // The alarm message and getTarget are reset first, so a slot
                                    // that skips the lookup below is left with getTarget 0.
                                    iaAreaImageData[screenAreaList[index]].imageInfo.additionImageInfo.alarmMessage = "";
                                    iaAreaImageData[screenAreaList[index]].imageInfo.getTarget = 0;

                                    // With EquipmentId 0 the icon type stays empty and no camera
                                    // lookup is done.
                                    if (cameraGroupInfo.CameraGroupData[index].EquipmentId == 0)
                                    {
                                        iaAreaImageData[screenAreaList[index]].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        iaAreaImageData[screenAreaList[index]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(
                                            cameraGroupInfo.CameraGroupData[index].EquipmentId, "IconType", null);

                                        // getTarget is copied only when the camera lookup returns
                                        // 0; on any other return it stays 0.
                                        if (bsCamera.GetCameraInfo(iaAreaImageData[screenAreaList[index]].imageInfo.cameraID, out cameraInfo) == 0)
                                        {
                                            iaAreaImageData[screenAreaList[index]].imageInfo.getTarget = cameraInfo.GetTarget;
                                        }
                                    }
                                }
                                else
                                {
                                    // Same filling as above, but written into slot i because
                                    // isAreaExistsFlg is false.
                                    iaAreaImageData[i].imageInfo.equipmentID = cameraGroupInfo.CameraGroupData[index].EquipmentId;
                                    iaAreaImageData[i].imageInfo.equipmentName = GetEquipmentName(cameraGroupInfo.CameraGroupData[index].EquipmentId);
                                    iaAreaImageData[i].imageInfo.equipmentType = GetEquipmentType(cameraGroupInfo.CameraGroupData[index].EquipmentId);
                                    iaAreaImageData[i].imageInfo.cameraID = cameraGroupInfo.CameraGroupData[index].CameraId;
                                    iaAreaImageData[i].imageInfo.cameraCH = cameraGroupInfo.CameraGroupData[index].ChannelId;
                                    iaAreaImageData[i].imageInfo.cameraName = GetCameraName(cameraGroupInfo.CameraGroupData[index].CameraId);
                                    iaAreaImageData[i].imageInfo.type = COMMAND_TYPE_LIVE;
                                    iaAreaImageData[i].imageInfo.additionImageInfo.alarmMessage = "";
                                    iaAreaImageData[i].imageInfo.getTarget = 0;

                                    if (cameraGroupInfo.CameraGroupData[index].EquipmentId == 0)
                                    {
                                        iaAreaImageData[i].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        iaAreaImageData[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(
                                            cameraGroupInfo.CameraGroupData[index].EquipmentId, "IconType", null);

                                        if (bsCamera.GetCameraInfo(iaAreaImageData[i].imageInfo.cameraID, out cameraInfo) == 0)
                                        {
                                            iaAreaImageData[i].imageInfo.getTarget = cameraInfo.GetTarget;
                                        }
                                    }
                                }

                                bsCamera.Dispose();
                                bsCamera = null;

                                // A PTZ camera anywhere in the group sets cycleAreaFlg; slots with
                                // EquipmentId 0 are not checked.
                                if (cameraGroupInfo.CameraGroupData[index].EquipmentId != 0
                                    && GetEquipmentType(cameraGroupInfo.CameraGroupData[index].EquipmentId) == (int)CameraType.PTZCamera)
                                {
                                    cycleAreaFlg = true;
                                }
                            }
                            else
                            {
                                // A slot without a group camera also has its size and position
                                // zeroed. Filled slots keep whatever geometry they already had.
                                iaAreaImageData[i].width = 0;
                                iaAreaImageData[i].height = 0;
                                iaAreaImageData[i].locationX = 0;
                                iaAreaImageData[i].locationY = 0;
                                iaAreaImageData[i].imageInfo.equipmentID = 0;
                                iaAreaImageData[i].imageInfo.equipmentName = "";
                                iaAreaImageData[i].imageInfo.equipmentType = 0;
                                iaAreaImageData[i].imageInfo.cameraID = 0;
                                iaAreaImageData[i].imageInfo.cameraCH = 0;
                                iaAreaImageData[i].imageInfo.cameraName = "";
                                iaAreaImageData[i].imageInfo.type = "";
                                iaAreaImageData[i].imageInfo.additionImageInfo.alarmMessage = "";
                                iaAreaImageData[i].imageInfo.iconType = "";
                                iaAreaImageData[i].imageInfo.getTarget = 0;
                            }
                            // Serializes the same slot that was written above, so each record
                            // carries the data just set.
                            if (!isAreaExistsFlg)
                            {
                                sendMessageBuf += this.imageInfoToString(i, iaAreaImageData);
                            }
                            else
                            {
                                sendMessageBuf += this.imageInfoToString(screenAreaList[index], iaAreaImageData);
                            }
                            //AS4K 2016.03.01 END ------------------
                        }

                        //AS2.0 Add Start
                        switch (iaAreaMode)
                        {
                            // In playback, the 25-, 36-, 49- and 64-area layouts drop to
                            // SixteenMode when a PTZ camera is present and PlayContiniue is set,
                            // and the form is resized again. SelectAreaNo was checked against the
                            // mode chosen before this switch.
                            case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            case ImageAreaUC.AreaModeType.ThirtySixMode:
                            case ImageAreaUC.AreaModeType.FortyNineMode:
                            case ImageAreaUC.AreaModeType.SixtyFourMode:
                                if (iaPlayState != ImageAreaUC.PlayStateType.Live)
                                {
                                    if (cycleAreaFlg && SettingData.Instance.PlayContiniue)
                                    {
                                        iaAreaMode = ImageAreaUC.AreaModeType.SixteenMode;

                                        PrevAreaMode = iaAreaMode;
                                        liveMainFormIP_resize();
                                    }
                                }
                                break;
                        }
                        //AS2.0 Add End

                        sendMessageBuf += "AreaMode:" + (int)this.iaAreaMode + ":AreaMode";

                        // The SelectArea tag follows the AreaMode tag at the end of the buffer.
                        sendMessageBuf += "SelectArea:" + this.SelectAreaNo.ToString() + ":SelectArea";

                        //AS2.0 Add start
                        //AS2.0 Logic2.0の変更による排他制御追加 Start
                        WaitMutex(m_MutexMessage, Timeout.Infinite);
                        //AS2.0 Logic2.0の変更による排他制御追加 End

                        allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                        // Stop-all and the new image info are both sent while m_MutexMessage is
                        // held, so other code waiting on the same mutex cannot send between them.
                        // The wait has no timeout.
                        allIP_SendMessageString(WMP_IMAGE_INFO_SET, sendMessageBuf);

                        //AS2.0 Logic2.0の変更による排他制御追加 Start
                        ReleaseMutex(m_MutexMessage);
                        //AS2.0 Logic2.0の変更による排他制御追加 End

                        this.OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);

                        // Playback resumes through PlayContinue only when all three conditions
                        // hold. Every other case ends in Live, including playback with
                        // PlayContiniue set but no PTZ camera.
                        if (iaPlayState != ImageAreaUC.PlayStateType.Live
                          && cycleAreaFlg
                          && SettingData.Instance.PlayContiniue)
                        {
                            PlayContinue();
                        }
                        else
                        {
                            iaPlayState = ImageAreaUC.PlayStateType.Live;
                        }

                        // 「共通の注意事項」に記載の処理
                        popupMsgSendToBack();
                        // The area refresh, carrying iaProcNumber, is sent between
                        // popupMsgSendToBack and popupMsgBringToFront.
                        allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero);
                        popupMsgBringToFront();

                        // _fullScreenMode follows the final play state; a state other than Live or
                        // Play leaves it unchanged.
                        if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                        {
                            _fullScreenMode = FullScreenModeType.Live;
                        }
                        else if (iaPlayState == ImageAreaUC.PlayStateType.Play)
                        {
                            _fullScreenMode = FullScreenModeType.Play;
                        }

                        // With the EMModule option, enhancement is enabled only in OneMode and
                        // disabled in every other mode. Without the option it is not touched.
                        if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains((LicenceKeyManage.OptionFunction.EMModule)))
                        {
                            if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                            {
                                this.ChangeEnhancementEnable(true, this.iaAreaMode);
                            }
                            else
                            {
                                this.ChangeEnhancementEnable(false, this.iaAreaMode);
                            }
                        }

                        // This is the only path that reports success.
                        result = true;
                        //AS2.0 Add end
                        //AS4K 2016.5.12 <S1> END--------------------------
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            // Runs on every path, including a failed lookup; the controller info object is
            // disposed here.
            cameraGroupInfo = null;
            controllerInfo.Dispose();
            controllerInfo = null;

            // Cleared only after all messages above have been sent.
            _cu950ControllerEventManager.DisposeDataMode = false;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// シーケンスグループ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_SequenceSelect(object sender, Cu950KeyEventArgs e)
        {
        }
        #endregion
    }
}
