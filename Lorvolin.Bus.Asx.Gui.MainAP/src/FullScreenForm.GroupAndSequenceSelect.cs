/*
 * Handles a group key pressed on the Cu950 controller while the form is in full-screen mode. It
 * loads the camera group for the pressed number and checks its screen count against the configured
 * maximum and the license options. It then stops or keeps playback, switches the area layout,
 * fills iaAreaImageData for every slot and sends the serialized result with
 * allIP_SendMessageString. selectAreaNoCheck keeps SelectAreaNo valid for the new layout, using
 * the area-number table from _screenComponent, so _screenComponent must exist before the check
 * runs. The shared state is iaAreaMode, PrevAreaMode, iaPlayState, SelectAreaNo, iaAreaImageData
 * and _screenComponent.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 全画面モード時のフォーム
    /// </summary>
    public partial class FullScreenForm : FullScreenFormBase
    {
        /// <summary>
        /// 選択エリアチェック
        /// </summary>
        /// <param name="areaMode"></param>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private int selectAreaNoCheck(ImageAreaUC.AreaModeType areaMode, int areaNo)
        {
            // -1 means "not valid for this layout"; it is returned unchanged for any mode the
            // switch below does not list, and for the range-checked modes when areaNo falls
            // outside their ranges.
            int result = -1;

            // A screen count of 3 does not identify a layout, because two three-area modes share
            // it, so it is replaced by 301 for ThreeAMode and 302 for the other one. GetAreaNo
            // then returns the table for the exact layout.
            int screenNum = AreaModeToScreenCnt(areaMode);
            if (screenNum == 3)
            {
                if (areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                {
                    screenNum = 301;
                }
                else
                {
                    screenNum = 302;
                }
            }
            // The table is fetched for every mode, even for modes that only test fixed ranges.
            // _screenComponent must be non-null here; CuController_GroupSelect creates it before
            // calling.
            int[] areaNoInfo = _screenComponent.GetAreaNo(screenNum);
            switch (areaMode)
            {
                // OneMode accepts only area 0. Any other value gives -1, and the caller turns that
                // into 0 as well.
                case ImageAreaUC.AreaModeType.OneMode:
                    //OneMode
                    if (areaNo == 0)
                    {
                        result = areaNo;
                    }
                    break;
                // Table-driven modes such as this one never answer -1. When areaNo is not one of
                // the layout's entries, they fall back to the first entry, areaNoInfo[0].
                case ImageAreaUC.AreaModeType.FourAMode:
                    //FourAMode
                    if (areaNo == areaNoInfo[0] || areaNo == areaNoInfo[1] || areaNo == areaNoInfo[2] || areaNo == areaNoInfo[3])
                    {
                        result = areaNo;
                    }
                    else
                    {
                        result = areaNoInfo[0];
                    }
                    break;
                // Fixed-range modes take area numbers laid out in runs of 8 per row. This one
                // accepts 2–3 and 10–11. For example, areaNo 10 is returned as 10, while areaNo 0
                // gives -1.
                case ImageAreaUC.AreaModeType.FourBMode:
                    //FourBMode
                    if ((areaNo >= 2 && areaNo <= 3) || (areaNo >= 10 && areaNo <= 11))
                    {
                        result = areaNo;
                    }
                    break;
                // Accepts the block 16–17 and 24–25; any other number gives -1.
                case ImageAreaUC.AreaModeType.FourCMode:
                    //FourCMode
                    if ((areaNo >= 16 && areaNo <= 17) || (areaNo >= 24 && areaNo <= 25))
                    {
                        result = areaNo;
                    }
                    break;
                // Accepts the block 18–19 and 26–27; any other number gives -1.
                case ImageAreaUC.AreaModeType.FourDMode:
                    //FourDMode
                    if ((areaNo >= 18 && areaNo <= 19) || (areaNo >= 26 && areaNo <= 27))
                    {
                        result = areaNo;
                    }
                    break;
                case ImageAreaUC.AreaModeType.SixBMode:
                    //SixBMode
                    if (areaNo == areaNoInfo[0] || areaNo == areaNoInfo[1] || areaNo == areaNoInfo[2] || areaNo == areaNoInfo[3] || areaNo == areaNoInfo[4] || areaNo == areaNoInfo[5])
                    {
                        result = areaNo;
                    }
                    else
                    {
                        result = areaNoInfo[0];
                    }
                    break;
                // This mode and SixteenMode compare against all 9 or all 16 table entries. When
                // none match, they select the first entry, just as FourAMode and SixBMode do.
                case ImageAreaUC.AreaModeType.NineMode:
                    //NineMode
                    if (areaNo == areaNoInfo[0] || areaNo == areaNoInfo[1] || areaNo == areaNoInfo[2] ||
                        areaNo == areaNoInfo[3] || areaNo == areaNoInfo[4] || areaNo == areaNoInfo[5] ||
                        areaNo == areaNoInfo[6] || areaNo == areaNoInfo[7] || areaNo == areaNoInfo[8])
                    {
                        result = areaNo;
                    }
                    else
                    {
                        result = areaNoInfo[0];
                    }
                    break;
                case ImageAreaUC.AreaModeType.SixteenMode:
                    //SixteenMode
                    if (areaNo == areaNoInfo[0] || areaNo == areaNoInfo[1] || areaNo == areaNoInfo[2] ||
                        areaNo == areaNoInfo[3] || areaNo == areaNoInfo[4] || areaNo == areaNoInfo[5] ||
                        areaNo == areaNoInfo[6] || areaNo == areaNoInfo[7] || areaNo == areaNoInfo[8] ||
                        areaNo == areaNoInfo[9] || areaNo == areaNoInfo[10] || areaNo == areaNoInfo[11] ||
                        areaNo == areaNoInfo[12] || areaNo == areaNoInfo[13] || areaNo == areaNoInfo[14] ||
                        areaNo == areaNoInfo[15])
                    {
                        result = areaNo;
                    }
                    else
                    {
                        result = areaNoInfo[0];
                    }
                    break;
                // Accepts the first 5 numbers of each run of 8: 0–4, 8–12, 16–20, 24–28 and 32–36.
                // For example, 5 or 13 gives -1, while 12 is kept.
                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    //TwentyFiveMode
                    if ((areaNo >= 0 && areaNo <= 4) || (areaNo >= 8 && areaNo <= 12) || (areaNo >= 16 && areaNo <= 20) ||
                        (areaNo >= 24 && areaNo <= 28) || (areaNo >= 32 && areaNo <= 36))
                    {
                        result = areaNo;
                    }
                    break;
                // Accepts the first 6 numbers of each of six runs of 8, from 0–5 up to 40–45.
                case ImageAreaUC.AreaModeType.ThirtySixMode:
                    //ThirtySixMode
                    if ((areaNo >= 0 && areaNo <= 5) || (areaNo >= 8 && areaNo <= 13) || (areaNo >= 16 && areaNo <= 21) ||
                        (areaNo >= 24 && areaNo <= 29) || (areaNo >= 32 && areaNo <= 37) || (areaNo >= 40 && areaNo <= 45))
                    {
                        result = areaNo;
                    }
                    break;
                // Accepts the first 7 numbers of each of seven runs of 8, from 0–6 up to 48–54. So
                // 7, 15 and so on are rejected.
                case ImageAreaUC.AreaModeType.FortyNineMode:
                    //FortyNineMode
                    if ((areaNo >= 0 && areaNo <= 6) || (areaNo >= 8 && areaNo <= 14) || (areaNo >= 16 && areaNo <= 22) ||
                        (areaNo >= 24 && areaNo <= 30) || (areaNo >= 32 && areaNo <= 38) || (areaNo >= 40 && areaNo <= 46) ||
                        (areaNo >= 48 && areaNo <= 54))
                    {
                        result = areaNo;
                    }
                    break;
                // The full 8-by-8 range 0–63 is accepted, so only negative values or values above
                // 63 give -1.
                case ImageAreaUC.AreaModeType.SixtyFourMode:
                    //SixtyFourMode
                    if (areaNo >= 0 && areaNo <= 63)
                    {
                        result = areaNo;
                    }
                    break;
                // Both three-area modes share one check. The table was already fetched with the
                // 301 or 302 key chosen above, so the same three indices cover the right layout
                // for each mode.
                case ImageAreaUC.AreaModeType.ThreeAMode:
                case ImageAreaUC.AreaModeType.ThreeBMode:
                    //ThreeMode
                    if (areaNo == areaNoInfo[0] || areaNo == areaNoInfo[1] || areaNo == areaNoInfo[2])
                    {
                        result = areaNo;
                    }
                    else
                    {
                        result = areaNoInfo[0];
                    }
                    break;
                // SevenMode, TenMode and ThirteenMode follow the table pattern: they keep areaNo
                // if it matches any of their 7, 10 or 13 entries, and otherwise use areaNoInfo[0].
                case ImageAreaUC.AreaModeType.SevenMode:
                    //SevenMode
                    if (areaNo == areaNoInfo[0] || areaNo == areaNoInfo[1] || areaNo == areaNoInfo[2] ||
                        areaNo == areaNoInfo[3] || areaNo == areaNoInfo[4] || areaNo == areaNoInfo[5] ||
                        areaNo == areaNoInfo[6])
                    {
                        result = areaNo;
                    }
                    else
                    {
                        result = areaNoInfo[0];
                    }
                    break;
                case ImageAreaUC.AreaModeType.TenMode:
                    //TenMode
                    if (areaNo == areaNoInfo[0] || areaNo == areaNoInfo[1] || areaNo == areaNoInfo[2] ||
                        areaNo == areaNoInfo[3] || areaNo == areaNoInfo[4] || areaNo == areaNoInfo[5] ||
                        areaNo == areaNoInfo[6] || areaNo == areaNoInfo[7] || areaNo == areaNoInfo[8] ||
                        areaNo == areaNoInfo[9])
                    {
                        result = areaNo;
                    }
                    else
                    {
                        result = areaNoInfo[0];
                    }
                    break;
                case ImageAreaUC.AreaModeType.ThirteenMode:
                    //ThirteenMode
                    if (areaNo == areaNoInfo[0] || areaNo == areaNoInfo[1] || areaNo == areaNoInfo[2] ||
                        areaNo == areaNoInfo[3] || areaNo == areaNoInfo[4] || areaNo == areaNoInfo[5] ||
                        areaNo == areaNoInfo[6] || areaNo == areaNoInfo[7] || areaNo == areaNoInfo[8] ||
                        areaNo == areaNoInfo[9] || areaNo == areaNoInfo[10] || areaNo == areaNoInfo[11] ||
                        areaNo == areaNoInfo[12])
                    {
                        result = areaNo;
                    }
                    else
                    {
                        result = areaNoInfo[0];
                    }
                    break;
            }
            return result;
        }

        /// <summary>ISR_GROUP_P_GROUP_SELECT(CU950)</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_GroupSelect(Object sender, Cu950KeyEventArgs e)
        {
            // The result flag is thrown away here. This two-argument form fits the controller
            // event signature, while other callers can use the ref overload to learn whether the
            // group was applied.
            bool result = false;
            CuController_GroupSelect(sender, e, ref result);
        }

        /// <summary>
        /// CUのグループキー押下からの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="result"></param>
        public void CuController_GroupSelect(object sender, Cu950KeyEventArgs e, ref bool result)
        {
            //カーソルを砂時計にする
            this.Cursor = Cursors.WaitCursor;


            // camGrpData is filled only when GetControllerGroupInfo returns 0; every other return
            // leads straight to the cleanup at the end with result false.
            CameraGroupModel camGrpData;
            ControllerNumberInfo controllerinfo = new ControllerNumberInfo();

            // DisposeDataMode stays true for the whole handler and is reset only after cleanup at
            // the end.
            _cu950ControllerEventManager.DisposeDataMode = true;

            StopControlTimer();
            if (controllerinfo.GetControllerGroupInfo(e.Number, out camGrpData) == 0)
            {
                // The group stores 301 or 302 for three-area layouts. They are collapsed to 3 here
                // so that the limit and license checks compare a real screen count. For example,
                // 302 becomes 3 and passes any maximum of 3 or more.
                int intScreenNum1 = camGrpData.ScreenCount;
                if (intScreenNum1 == 301 || intScreenNum1 == 302)
                {
                    intScreenNum1 = 3;
                }
                // The group is applied only if its screen count fits OperationMaxScreenNumber, or
                // if Lineup is 190. Above 16 screens it also needs the OverSixteen option. When a
                // check fails, result is set to false and nothing on screen changes.
                if ((intScreenNum1 <= SettingData.Instance.OperationMaxScreenNumber) || ((int)ConstantManager.Lineup) == 190)
                {
                    if ((intScreenNum1 <= 16) || ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OverSixteen))
                    {
                        if (StopElseImageArea != null)
                        {
                            StopElseImageArea();
                        }
                        // Both messages carry the group's GroupSeq as text. _lastGroupID remembers
                        // the same value for later use in the form.
                        allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, camGrpData.GroupSeq.ToString());
                        allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, camGrpData.GroupSeq.ToString());
                        _lastGroupID = camGrpData.GroupSeq;

                        // If playback is running and PlayContiniue is set, the play time and play
                        // status are requested before the areas are hidden, so playback can be
                        // resumed after the switch. Otherwise the areas are hidden and, when not
                        // live, the fisheye crop list is deleted, the state is forced to Live and
                        // the HDD is told to stop playing.
                        if (this.iaPlayState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
                        {
                            allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, IntPtr.Zero);           //再生時間の取得依頼
                            allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);             //Play再生状態変更通知
                            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);             //エリア非表示通知
                        }
                        else
                        {
                            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);             //エリア非表示通知

                            if (this.iaPlayState != ImageAreaUC.PlayStateType.Live)
                            {
                                allIP_SendMessage(WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST, 0, IntPtr.Zero);             //魚眼再生切り抜き依頼 依頼リストの削除
                                this.iaPlayState = ImageAreaUC.PlayStateType.Live;
                                //停止要求
                                allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_STOP_PLAY, IntPtr.Zero);

                            }
                        }

                        // The raw ScreenCount (301 or 302, not 3) is passed, so
                        // ScreenCntToAreaMode can tell the two three-area modes apart.
                        // PrevAreaMode is kept equal to the new mode before the resize runs.
                        this.iaAreaMode = ScreenCntToAreaMode(camGrpData.ScreenCount);
                        this.PrevAreaMode = this.iaAreaMode;
                        liveMainFormIP_resize();

                        int CameraGroupDataNo = 0;
                        string imageInfoToStringAll = "";

                        // _screenComponent must exist before selectAreaNoCheck, because that
                        // method reads its area table.
                        if (null == _screenComponent)
                        {
                            _screenComponent = new ScreenComponent(SettingData.Instance.OperationMaxScreenNumber);
                        }
                        // The previous selection is checked against the new layout. A -1 result
                        // resets the selection to area 0, and table-driven modes have already
                        // swapped an unknown area for their first entry.
                        int selectAreaNo = this.selectAreaNoCheck(iaAreaMode, this.SelectAreaNo);
                        if (selectAreaNo < 0)
                        {
                            this.SelectAreaNo = 0;
                        }
                        else
                        {
                            this.SelectAreaNo = selectAreaNo;
                        }

                        // isProtocolChange starts false for each key press and can only be set to
                        // true inside the loop below.
                        bool isProtocolChange = false;
                        // The count was collapsed to 3 for the limit checks. Here it is turned
                        // back into the layout key, based on the mode that was just chosen, so
                        // GetAreaNo returns the table for the correct three-area layout.
                        if (intScreenNum1 == 3)
                        {
                            if (this.iaAreaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                            {
                                intScreenNum1 = 301;
                            }
                            else
                            {
                                intScreenNum1 = 302;
                            }
                        }
                        // _screenComponent is already created above if nothing had created it yet,
                        // because selectAreaNoCheck above calls GetAreaNo on it.
                        if (null == _screenComponent)
                        {
                            _screenComponent = new ScreenComponent(SettingData.Instance.OperationMaxScreenNumber);
                        }
                        // areaNoInfo maps a position in the group's layout to the area number it
                        // occupies on screen.
                        int[] areaNoInfo = _screenComponent.GetAreaNo(intScreenNum1);

                        // Every slot up to SIXTY_FOUR_SCREEN is visited, not just the slots the
                        // layout uses, so slots outside the group are cleared and serialized too.
                        for (int i = 0; i < SIXTY_FOUR_SCREEN; i++)
                        {
                            bool isFindSlot = false;
                            // The return value is the index of the group entry for slot i, or -1
                            // if the slot has no entry. isFindSlot decides where the data is
                            // written: to the area areaNoInfo[CameraGroupDataNo] when true,
                            // otherwise to slot i itself.
                            CameraGroupDataNo = fullAreaNoToGroupLayoutNo(camGrpData.ScreenCount, i, areaNoInfo, out isFindSlot);

                            if (CameraGroupDataNo != -1)
                            {
                                //コマンド作成に必要な情報をPropertyに設定する。
                                Lorvolin.Bus.Asx.Logic.AsDB.Camera cpCamera = new Lorvolin.Bus.Asx.Logic.AsDB.Camera();
                                CameraModel cameraModel = null;

                                // Both branches fill the same fields and differ only in the target
                                // index. getTarget stays 0 unless the equipment ID is nonzero and
                                // GetCameraInfo returns 0. Equipment ID 0 gets an empty icon type
                                // and no camera lookup.
                                if (isFindSlot)
                                {
                                    this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.equipmentID = camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId;
                                    this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.equipmentName = GetEquipmentName(camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId);
                                    this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.equipmentType = GetEquipmentType(camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId);
                                    this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.cameraID = camGrpData.CameraGroupData[CameraGroupDataNo].CameraId;
                                    this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.cameraCH = camGrpData.CameraGroupData[CameraGroupDataNo].ChannelId;
                                    this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.cameraName = GetCameraName(camGrpData.CameraGroupData[CameraGroupDataNo].CameraId);
                                    this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.type = COMMAND_TYPE_LIVE;
                                    this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.additionImageInfo.alarmMessage = "";
                                    this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.getTarget = 0;
                                    if (camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId == 0)
                                    {
                                        this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId, "IconType", null);
                                        if (cpCamera.GetCameraInfo(this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.cameraID, out cameraModel) == 0)
                                        {
                                            this.iaAreaImageData[areaNoInfo[CameraGroupDataNo]].imageInfo.getTarget = cameraModel.GetTarget;
                                        }
                                    }
                                }
                                else
                                {
                                    this.iaAreaImageData[i].imageInfo.equipmentID = camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId;
                                    this.iaAreaImageData[i].imageInfo.equipmentName = GetEquipmentName(camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId);
                                    this.iaAreaImageData[i].imageInfo.equipmentType = GetEquipmentType(camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId);
                                    this.iaAreaImageData[i].imageInfo.cameraID = camGrpData.CameraGroupData[CameraGroupDataNo].CameraId;
                                    this.iaAreaImageData[i].imageInfo.cameraCH = camGrpData.CameraGroupData[CameraGroupDataNo].ChannelId;
                                    this.iaAreaImageData[i].imageInfo.cameraName = GetCameraName(camGrpData.CameraGroupData[CameraGroupDataNo].CameraId);
                                    this.iaAreaImageData[i].imageInfo.type = COMMAND_TYPE_LIVE;
                                    this.iaAreaImageData[i].imageInfo.additionImageInfo.alarmMessage = "";
                                    this.iaAreaImageData[i].imageInfo.getTarget = 0;
                                    if (camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId == 0)
                                    {
                                        this.iaAreaImageData[i].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        this.iaAreaImageData[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId, "IconType", null);
                                        if (cpCamera.GetCameraInfo(this.iaAreaImageData[i].imageInfo.cameraID, out cameraModel) == 0)
                                        {
                                            this.iaAreaImageData[i].imageInfo.getTarget = cameraModel.GetTarget;
                                        }
                                    }
                                }
                                // The Camera object is created and disposed anew for each filled
                                // slot.
                                cpCamera.Dispose();
                                cpCamera = null;

                                //カメラグループで魚眼が1つでもあるのかを判定
                                if ((camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId != 0) && (GetEquipmentType(camGrpData.CameraGroupData[CameraGroupDataNo].EquipmentId) == 0))
                                {
                                    isProtocolChange = true;
                                }
                            }
                            else
                            {
                                // A slot with no group entry has its size, position and every
                                // image field zeroed or emptied, so data from the previous group
                                // does not carry over.
                                this.iaAreaImageData[i].width = 0;
                                this.iaAreaImageData[i].height = 0;
                                this.iaAreaImageData[i].locationX = 0;
                                this.iaAreaImageData[i].locationY = 0;
                                this.iaAreaImageData[i].imageInfo.equipmentID = 0;
                                this.iaAreaImageData[i].imageInfo.equipmentName = "";
                                this.iaAreaImageData[i].imageInfo.equipmentType = 0;
                                this.iaAreaImageData[i].imageInfo.cameraID = 0;
                                this.iaAreaImageData[i].imageInfo.cameraCH = 0;
                                this.iaAreaImageData[i].imageInfo.cameraName = "";
                                this.iaAreaImageData[i].imageInfo.type = "";
                                this.iaAreaImageData[i].imageInfo.additionImageInfo.alarmMessage = "";
                                this.iaAreaImageData[i].imageInfo.iconType = "";
                                this.iaAreaImageData[i].imageInfo.getTarget = 0;
                            }
                            // The slot is serialized from the same index that was just written,
                            // either i or the mapped area number, and all slots are joined into
                            // one string.
                            if (!isFindSlot)
                            {
                                imageInfoToStringAll = imageInfoToStringAll + imageInfoToString(i, iaAreaImageData);
                            }
                            else
                            {
                                imageInfoToStringAll = imageInfoToStringAll + imageInfoToString(areaNoInfo[CameraGroupDataNo], iaAreaImageData);
                            }
                        }

                        // After the loop, the 25-, 36-, 49- and 64-area modes drop to SixteenMode
                        // and resize again, but only during playback with PlayContiniue set and
                        // when isProtocolChange is true. The per-slot text above was built before
                        // this step, while the mode marker below records the final mode.
                        switch (this.iaAreaMode)
                        {
                            case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            case ImageAreaUC.AreaModeType.ThirtySixMode:
                            case ImageAreaUC.AreaModeType.FortyNineMode:
                            case ImageAreaUC.AreaModeType.SixtyFourMode:
                                if (this.iaPlayState != ImageAreaUC.PlayStateType.Live)
                                {
                                    if (isProtocolChange && SettingData.Instance.PlayContiniue)
                                    {
                                        this.iaAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                                        this.PrevAreaMode = this.iaAreaMode;
                                        liveMainFormIP_resize();
                                    }
                                }
                                break;
                        }

                        // Each value is wrapped in start and end markers. For example,
                        // SelectAreaNo 5 becomes "SelectArea:5:SelectArea" and follows the
                        // per-slot text.
                        imageInfoToStringAll = imageInfoToStringAll + "AreaMode:";
                        imageInfoToStringAll = imageInfoToStringAll + (int)this.iaAreaMode;
                        imageInfoToStringAll = imageInfoToStringAll + ":AreaMode";

                        imageInfoToStringAll = imageInfoToStringAll + "SelectArea:";
                        imageInfoToStringAll = imageInfoToStringAll + this.SelectAreaNo;
                        imageInfoToStringAll = imageInfoToStringAll + ":SelectArea";

                        // m_MutexMessage is held while the stop-all message and the new image info
                        // are sent, so the two go out as a pair. -1 is passed as the wait time.
                        this.WaitMutex(m_MutexMessage, -1);

                        this.allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                        // ハードコーディング
                        allIP_SendMessageString(WMP_IMAGE_INFO_SET, imageInfoToStringAll);
                        this.ReleaseMutex(m_MutexMessage);

                        //操作ログ保存
                        this.OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);

                        // Playback resumes only during playback with isProtocolChange and
                        // PlayContiniue both true. In every other case the state is set to Live,
                        // including during playback with PlayContiniue set but no matching
                        // equipment, where the earlier branch skipped the HDD stop message.
                        if (this.iaPlayState != ImageAreaUC.PlayStateType.Live && isProtocolChange != false && SettingData.Instance.PlayContiniue)
                        {
                            PlayContinue();
                        }
                        else
                        {
                            this.iaPlayState = ImageAreaUC.PlayStateType.Live;
                        }

                        // The popup is moved behind the areas for the refresh and brought to the
                        // front again afterwards, so it stays above the redrawn areas.
                        popupMsgSendToBack();
                        allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this.iaProcNumber, IntPtr.Zero);
                        popupMsgBringToFront();

                        // _fullScreenMode follows the play state only for Live and Play; any other
                        // state leaves it as it was.
                        if (this.iaPlayState == ImageAreaUC.PlayStateType.Live)
                        {
                            this._fullScreenMode = FullScreenModeType.Live;
                        }
                        else if (this.iaPlayState == ImageAreaUC.PlayStateType.Play)
                        {
                            this._fullScreenMode = FullScreenModeType.Play;
                        }

                        //エンハンスメントメニューの無効／有効
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Imagant2))
                        {
                            if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                            {
                                ChangeEnhancementEnable(true, this.iaAreaMode);
                            }
                            else
                            {
                                ChangeEnhancementEnable(false, this.iaAreaMode);
                            }
                        }
                        // true is reached only when every check passed and the new group has been
                        // applied.
                        result = true;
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
            else
            {
                result = false;
            }
            // This cleanup runs on every path that returns normally, whether or not the group was
            // applied.
            camGrpData = null;
            controllerinfo.Dispose();
            controllerinfo = null;

            // DisposeDataMode is cleared and the wait cursor is replaced only at this point, after
            // all messages and the refresh.
            _cu950ControllerEventManager.DisposeDataMode = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>ISR_GROUP_P_CHOICE_SEQ(CU950)</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_SequenceSelect(object sender, Cu950KeyEventArgs e)
        {
        }
    }
}
