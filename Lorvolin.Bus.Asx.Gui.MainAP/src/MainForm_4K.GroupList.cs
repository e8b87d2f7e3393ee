/*
 * Lists the camera groups the logged-on user may view and applies a chosen group to the main
 * form's display areas. SetGroupList fills lvwGroup with GroupListItem entries, each holding
 * per-slot equipment and camera arrays in layout order. Pressing Enter on a selected group walks
 * all 64 display areas and maps each one to a slot of the group's layout. It writes the slot data
 * into the shared _areaInfo table and serialises every area into one tagged string, which is sent
 * to the display processes while m_MutexMessage is held. selectAreaNoCheck then moves the selected
 * area into the new layout, so the label and the message refer to a visible area. The finally
 * block restores status polling, the dispose-data flag and the cursor even when applying a group
 * throws.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : Form
    {
        #region private methods
        #region txtAreaNo_Leave

        #region グループ一覧選択時の処理
        /// <summary>
        /// 分割数に対してエリア番号が有効か判定し、無効な場合は先頭のエリア番号に補正します。
        /// </summary>
        /// <param name="areaMode"></param>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private bool selectAreaNoCheck(ImageAreaUC.AreaModeType areaMode, ref int areaNo)
        {
            // Stays false for any mode without a case below, and in that case areaNo is also left
            // unchanged.
            bool ret = false;
            // Screen count 3 covers both three-area layouts, so it is replaced by THREE_A_SCREEN
            // or THREE_B_SCREEN before the table lookup.
            int nScreen = AreaModeToScreenCnt(areaMode);
	        // The A/B choice reads the _areaMode field, not the areaMode parameter. The caller
	        // shown here passes that same field, so both agree.
	        if (nScreen == 3)
	        {
		        if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
		        {
			        nScreen = MainForm_4K.THREE_A_SCREEN;
		        }
		        else
		        {
			        nScreen = MainForm_4K.THREE_B_SCREEN;
		        }
	        }

            // The table gives, in layout order, the full-grid area numbers the layout occupies.
            // Table-based cases accept exactly the first N entries for an N-area mode and fall
            // back to entry 0.
            int[] areaTable = _screenComponent.GetAreaNo(nScreen);
            switch (areaMode)
            {
                case ImageAreaUC.AreaModeType.OneMode:
                    // Single-area mode accepts only area 0. Any other value is reset to 0 and
                    // false is returned.
                    if (areaNo == 0)
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = 0;
                    }
                    break;

                case ImageAreaUC.AreaModeType.FourAMode:
                    // FourAMode uses the first four table entries, so a valid number is whatever
                    // GetAreaNo placed at positions 0 to 3.
                    if (areaNo == areaTable[0] || areaNo == areaTable[1] ||
                        areaNo == areaTable[2] || areaNo == areaTable[3])
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = areaTable[0];
                    }

                    break;

                case ImageAreaUC.AreaModeType.FourBMode:
                    // Fixed-range cases give each row's run of numbers 8 higher than the row
                    // before. FourBMode accepts 2, 3, 10 and 11; for example, 4 is rewritten to 2
                    // and the method returns false.
                    if ((2 <= areaNo && areaNo <= 3) || (10 <= areaNo && areaNo <= 11))
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = 2;
                    }
                    break;

                case ImageAreaUC.AreaModeType.FourCMode:
                    // FourCMode accepts 16, 17, 24 and 25. For example, 20 is outside both runs,
                    // so it becomes 16.
                    if ((16 <= areaNo && areaNo <= 17) || (24 <= areaNo && areaNo <= 25))
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = 16;
                    }

                    break;
                case ImageAreaUC.AreaModeType.FourDMode:
                    // FourDMode accepts 18, 19, 26 and 27, a block two columns to the right of
                    // FourCMode's. Anything else becomes 18.
                    if ((18 <= areaNo && areaNo <= 19) || (26 <= areaNo && areaNo <= 27))
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = 18;
                    }
                    break;

                case ImageAreaUC.AreaModeType.SixBMode:
                    // SixBMode checks the first six table entries only.
                    if (areaNo == areaTable[0] || areaNo == areaTable[1] || areaNo == areaTable[2] ||
                        areaNo == areaTable[3] || areaNo == areaTable[4] || areaNo == areaTable[5])
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = areaTable[0];
                    }

                    break;

                case ImageAreaUC.AreaModeType.NineMode:
                    // NineMode checks the first nine table entries only.
                    if (areaNo == areaTable[0] || areaNo == areaTable[1] || areaNo == areaTable[2] ||
                        areaNo == areaTable[3] || areaNo == areaTable[4] || areaNo == areaTable[5] ||
                        areaNo == areaTable[6] || areaNo == areaTable[7] || areaNo == areaTable[8])
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = areaTable[0];
                    }

                    break;

                case ImageAreaUC.AreaModeType.SixteenMode:
                    // SixteenMode compares against table entries 0 to 15, so the table for 16
                    // screens must hold at least 16 values.
                    if (areaNo == areaTable[0] || areaNo == areaTable[1] ||
                        areaNo == areaTable[2] || areaNo == areaTable[3] ||
                        areaNo == areaTable[4] || areaNo == areaTable[5] ||
                        areaNo == areaTable[6] || areaNo == areaTable[7] ||
                        areaNo == areaTable[8] || areaNo == areaTable[9] ||
                        areaNo == areaTable[10] || areaNo == areaTable[11] ||
                        areaNo == areaTable[12] || areaNo == areaTable[13] ||
                        areaNo == areaTable[14] || areaNo == areaTable[15])
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = areaTable[0];
                    }

                    break;

                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    // Five runs of five numbers, each starting 8 after the previous one: 0–4,
                    // 8–12, 16–20, 24–28 and 32–36. For example, 5 is rejected and becomes 0 even
                    // though it is below 25.
                    if (((0 <= areaNo) && (areaNo <= 4)) || ((8 <= areaNo) && (areaNo <= 12)) ||
                        ((16 <= areaNo) && (areaNo <= 20)) || ((24 <= areaNo) && (areaNo <= 28)) || ((32 <= areaNo) && (areaNo <= 36)))
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = 0;
                    }
                    break;

                case ImageAreaUC.AreaModeType.ThirtySixMode:
                    // Six runs of six numbers, from 0–5 up to 40–45, each 8 apart. Values such as
                    // 6, 7 or 46 fall back to 0.
                    if (((0 <= areaNo) && (areaNo <= 5)) || ((8 <= areaNo) && (areaNo <= 13)) ||
                        ((16 <= areaNo) && (areaNo <= 21)) || ((24 <= areaNo) && (areaNo <= 29)) ||
                        ((32 <= areaNo) && (areaNo <= 37)) || ((40 <= areaNo) && (areaNo <= 45)))
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = 0;
                    }
                    break;

                case ImageAreaUC.AreaModeType.FortyNineMode:
                    // Seven runs of seven numbers, from 0–6 up to 48–54. Only the 8th number of
                    // each run of 8, such as 7, 15 or 55, is rejected.
                    if (((0 <= areaNo) && (areaNo <= 6)) || ((8 <= areaNo) && (areaNo <= 14)) ||
                        ((16 <= areaNo) && (areaNo <= 22)) || ((24 <= areaNo) && (areaNo <= 30)) ||
                        ((32 <= areaNo) && (areaNo <= 38)) || ((40 <= areaNo) && (areaNo <= 46)) ||
                        ((48 <= areaNo) && (areaNo <= 54)))
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = 0;
                    }
                    break;

                case ImageAreaUC.AreaModeType.SixtyFourMode:
                    // Every number from 0 to 63 is valid. A negative value or one of 64 or more is
                    // reset to 0.
                    if ((0 <= areaNo) && (areaNo <= 63))
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = 0;
                    }
                    break;

                case ImageAreaUC.AreaModeType.ThreeAMode:
                // Both three-area modes share this check. They still differ because areaTable
                // above was fetched with the A or B screen constant.
                case ImageAreaUC.AreaModeType.ThreeBMode:
                    if (areaNo == areaTable[0] || areaNo == areaTable[1] ||
                        areaNo == areaTable[2])
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = areaTable[0];
                    }
                    break;

                case ImageAreaUC.AreaModeType.SevenMode:
                    // SevenMode accepts the first seven table entries.
                    if (areaNo == areaTable[0] || areaNo == areaTable[1] || areaNo == areaTable[2] ||
                        areaNo == areaTable[3] || areaNo == areaTable[4] || areaNo == areaTable[5] ||
                        areaNo == areaTable[6])
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = areaTable[0];
                    }

                    break;
                case ImageAreaUC.AreaModeType.TenMode:
                    // TenMode accepts the first ten table entries.
                    if (areaNo == areaTable[0] || areaNo == areaTable[1] || areaNo == areaTable[2] ||
                        areaNo == areaTable[3] || areaNo == areaTable[4] || areaNo == areaTable[5] ||
                        areaNo == areaTable[6] || areaNo == areaTable[7] || areaNo == areaTable[8] ||
                        areaNo == areaTable[9])
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = areaTable[0];
                    }

                    break;
                case ImageAreaUC.AreaModeType.ThirteenMode:
                    // ThirteenMode accepts the first thirteen table entries.
                    if (areaNo == areaTable[0] || areaNo == areaTable[1] ||
                        areaNo == areaTable[2] || areaNo == areaTable[3] ||
                        areaNo == areaTable[4] || areaNo == areaTable[5] ||
                        areaNo == areaTable[6] || areaNo == areaTable[7] ||
                        areaNo == areaTable[8] || areaNo == areaTable[9] ||
                        areaNo == areaTable[10] || areaNo == areaTable[11] ||
                        areaNo == areaTable[12])
                    {
                        ret = true;
                    }
                    else
                    {
                        areaNo = areaTable[0];
                    }

                    break;
            }
            // True only when the incoming number was already valid. On false, the caller's
            // variable already holds the fallback area.
            return ret;
        }
        #endregion
        #endregion

        /// <summary>
        /// グループ選択
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e"></param>
        private void lvwGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Enterキーが押されたとき
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Everything below runs only for the Enter key; other keys are ignored.
                APLog.Print("MainForm", APLog.LogLevel.Debug, "lvwGroup_KeyPress()");
                try
                {
                    // 接続済みのカメラのイメージデータを破棄するメソッドのフラグを立てる
                    _cu950ControllerEventManager.DisposeDataMode = true;
                    // The control timer and image-area report entry are stopped before the layout
                    // is rebuilt, together with the wait cursor. Only the cursor and the status
                    // timer are restored in the finally block.
                    StopControlTimer();
                    this.Cursor = Cursors.WaitCursor;
                    StopImageAreaReportEntry();

                    // 再生中の場合停止する
                    if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
                    {
                        // ステータス取得タイマ停止
                        tmrStatus.Enabled = false;
                        // 再生時間要求
                        allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                        // 再生状態設定
                        allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);
                        // ライブ画面解除
                        allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                        // SD機器のステータス表示
                        SetDisplaySdPlayMode(SdSearchStatus.SearchStop);
                    }

                    // ライブ画面解除
                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                    // SD機器のステータス表示
                    SetDisplaySdPlayMode(SdSearchStatus.SearchStop);

                    // 選択されているカメラグループ情報を持つ
                    ListView.SelectedListViewItemCollection sic = lvwGroup.SelectedItems;
                    // A GroupSearch constant of 1 takes the selection from lvwSearchGroup instead
                    // of lvwGroup. The constant is read again on every key press.
                    if (ConstantManager.Instance.GetAsInt("GroupSearch") == 1)
                    {//メニューから検索するがチェックされている時
                        sic = lvwSearchGroup.SelectedItems;
                    }
                    // Each selected item is applied in turn and sends its own full set of
                    // messages. With several selected, the last one decides what stays on screen.
                    foreach (ListViewItem sli in sic)
                    {
                        // The cast requires every item in the chosen list to be a GroupListItem,
                        // which is what SetGroupList adds to lvwGroup.
                        GroupListItem li = (GroupListItem)sli;

                        // The same group sequence number is sent as text for both audio extraction
                        // and cropping.
                        allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, li.GroupSeq.ToString());
                        allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, li.GroupSeq.ToString());

                        // On camera-control pages 2 and 3, the picMicReturn click handler is
                        // invoked directly with null sender and args, so it must not use either.
                        if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
                        {
                            //低クラス移行の保障
                            this.picMicReturn_MouseClick(null, null);
                        }

                        // _areaMode is set before the resize calls, so ChangeRaiseNumberOfArea and
                        // liveMainFormIP_resize work on the new layout.
                        _areaMode = ScreenCntToAreaMode(li.ScreenCount);

                        // メイン画面に送る情報
                        string leafMsg = "";
                        // カメラのid
                        int equipmentid = 0;

                        ChangeRaiseNumberOfArea(_areaMode);
                        liveMainFormIP_resize();

                        int no = 0;
                        // Screen count 3 is swapped for the A/B constant here too, matching the
                        // table lookup in selectAreaNoCheck.
                        int areaNo = li.ScreenCount;
                        if (li.ScreenCount == 3)
                        {
                            if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                            {
                                areaNo = MainForm_4K.THREE_A_SCREEN;
                            }
                            else
                            {
                                areaNo = MainForm_4K.THREE_B_SCREEN;
                            }
                        }
                        int[] areaTbl = _screenComponent.GetAreaNo(areaNo);

                        // All 64 areas are processed whatever the group size. Areas outside the
                        // layout are cleared, and every area adds an entry to leafMsg.
                        for (int i = 0; i < 64; i++)
                        {
                            bool flg = false;
                            // グループの画面数に関わらず全エリアを処理する
                            {
                                // no is the group slot shown in area i, or -1 if none. flg decides
                                // whether the slot data is stored at its layout position
                                // areaTbl[no] or at i itself.
                                no = fullAreaNoToGroupLayoutNo(li.ScreenCount, i, areaTbl, out flg);

                                if (no != -1)
                                {
                                    Camera camera = new Camera();
                                    CameraModel cameraModel = null;

                                    // Keeps the first non-zero equipment ID in area order, since
                                    // empty slots carry 0 and leave it open for later slots.
                                    // PlayContinue later uses it as the reference equipment.
                                    if (equipmentid == 0)
                                    {
                                        equipmentid = li.EquipmentId[no];
                                    }

                                    if (flg)
                                    {
                                        // With flg set, the slot's data goes to the layout
                                        // position taken from the table, not to the loop index.
                                        _areaInfo[areaTbl[no]].imageInfo.equipmentID = li.EquipmentId[no];
                                        _areaInfo[areaTbl[no]].imageInfo.equipmentName = li.EquipmentName[no];
                                        _areaInfo[areaTbl[no]].imageInfo.equipmentType = li.EquipmentType[no];
                                        _areaInfo[areaTbl[no]].imageInfo.cameraID = li.CameraId[no];
                                        _areaInfo[areaTbl[no]].imageInfo.cameraCH = li.CameraCh[no];
                                        _areaInfo[areaTbl[no]].imageInfo.cameraName = li.CameraName[no];
                                        // Marks the area as live and clears the alarm message and
                                        // fetch target, so values from the previous group do not
                                        // carry over.
                                        _areaInfo[areaTbl[no]].imageInfo.type = MainForm_4K.COMMAND_TYPE_LIVE;
                                        // 追加分初期化
                                        _areaInfo[areaTbl[no]].imageInfo.additionImageInfo.alarmMessage = "";
                                        // 画像取得種別初期化
                                        _areaInfo[areaTbl[no]].imageInfo.getTarget = 0;

                                        // Equipment ID 0 marks an empty slot, which gets no icon
                                        // and no camera lookup.
                                        if (li.EquipmentId[no] == 0)
                                        {
                                            _areaInfo[areaTbl[no]].imageInfo.iconType = "";
                                        }
                                        else
                                        {
                                            // The icon type comes from EquipmentManager. The fetch
                                            // target is copied only when GetCameraInfo returns 0;
                                            // otherwise it stays at the 0 set above.
                                            _areaInfo[areaTbl[no]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(li.EquipmentId[no], "IconType", null);

                                            if (camera.GetCameraInfo(_areaInfo[areaTbl[no]].imageInfo.cameraID, out cameraModel) == 0)
                                            {
                                                _areaInfo[areaTbl[no]].imageInfo.getTarget = cameraModel.GetTarget;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same fill as the branch above, but written to the area
                                        // being walked.
                                        _areaInfo[i].imageInfo.equipmentID = li.EquipmentId[no];
                                        _areaInfo[i].imageInfo.equipmentName = li.EquipmentName[no];
                                        _areaInfo[i].imageInfo.equipmentType = li.EquipmentType[no];
                                        _areaInfo[i].imageInfo.cameraID = li.CameraId[no];
                                        _areaInfo[i].imageInfo.cameraCH = li.CameraCh[no];
                                        _areaInfo[i].imageInfo.cameraName = li.CameraName[no];
                                        _areaInfo[i].imageInfo.type = MainForm_4K.COMMAND_TYPE_LIVE;
                                        // 追加分初期化
                                        _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                        // 画像取得種別初期化
                                        _areaInfo[i].imageInfo.getTarget = 0;

                                        if (li.EquipmentId[no] == 0)
                                        {
                                            _areaInfo[i].imageInfo.iconType = "";
                                        }
                                        else
                                        {
                                            _areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(li.EquipmentId[no], "IconType", null);

                                            if (camera.GetCameraInfo(_areaInfo[i].imageInfo.cameraID, out cameraModel) == 0)
                                            {
                                                _areaInfo[i].imageInfo.getTarget = cameraModel.GetTarget;
                                            }
                                        }
                                    }

                                    // A fresh Camera is created and disposed for each mapped area,
                                    // so none outlives one iteration.
                                    camera.Dispose();
                                    camera = null;
                                }
                                else
                                {
                                    // An area with no slot has its size, position and image info
                                    // zeroed. Its type is left empty instead of set to live.
                                    _areaInfo[i].width = 0;
                                    _areaInfo[i].height = 0;
                                    _areaInfo[i].locationX = 0;
                                    _areaInfo[i].locationY = 0;
                                    _areaInfo[i].imageInfo.equipmentID = 0;
                                    _areaInfo[i].imageInfo.equipmentName = "";
                                    _areaInfo[i].imageInfo.equipmentType = 0;
                                    _areaInfo[i].imageInfo.cameraID = 0;
                                    _areaInfo[i].imageInfo.cameraCH = 0;
                                    _areaInfo[i].imageInfo.cameraName = "";
                                    _areaInfo[i].imageInfo.type = "";
                                    // 追加分初期化
                                    _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                    _areaInfo[i].imageInfo.iconType = "";
                                    _areaInfo[i].imageInfo.getTarget = 0;
                                }

                                // The entry is serialised from the same index that was just
                                // written, so leafMsg matches _areaInfo.
                                if (flg == false)
                                {
                                    leafMsg += imageInfoToString(i, _areaInfo);
                                }
                                else
                                {
                                    leafMsg += imageInfoToString(areaTbl[no], _areaInfo);
                                }
                            }
                        }

                        // Each value is wrapped in its own tag name on both sides. For example, a
                        // mode whose enum value is 5 adds "AreaMode:5:AreaMode".
                        leafMsg += "AreaMode:";
                        leafMsg += ((int)_areaMode).ToString();
                        leafMsg += ":AreaMode";

                        // A one-area layout always selects area 0. Other layouts keep the previous
                        // _selectArea if it is valid and otherwise take the fallback; for example,
                        // 30 under FourBMode becomes 2.
                        if ((int)_areaMode == (int)ImageAreaUC.AreaModeType.OneMode)
                        {
                            leafMsg += "SelectArea:0:SelectArea";
                            _selectArea = 0;
                        }
                        else
                        {
                            _singleAreaMode = false;
                            selectAreaNoCheck(_areaMode, ref _selectArea);
                            leafMsg += "SelectArea:";
                            leafMsg += _selectArea.ToString();
                            leafMsg += ":SelectArea";
                        }

                        // Other code that takes m_MutexMessage cannot send messages between the
                        // stop-all and the new image info.
                        WaitMutex(MainForm_4K.m_MutexMessage, -1);

                        // All areas are stopped first, so the displays receive the new layout only
                        // after the old streams have ended.
                        allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                        // エリア情報送信
                        allIP_SendMessageString(WMP_IMAGE_INFO_SET, leafMsg);

                        ReleaseMutex(MainForm_4K.m_MutexMessage);


                        // 操作ログ出力
                        this.OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);
                        // 選択されているカメラの機器名、カメラ名を表示する
                        lblRecorderAndCamName.Text = GetEquipmentName(_areaInfo[_selectArea].imageInfo.equipmentID)
                                        + " " + GetCameraName(_areaInfo[_selectArea].imageInfo.cameraID);
                        // 分割
                        imageArea_AreaModeChange(_areaMode);

                        // Playback resumes only under the same condition that stopped it at the
                        // start: not live, and PlayContiniue set.
                        if (_playState == ImageAreaUC.PlayStateType.Live || !SettingData.Instance.PlayContiniue)
                        {
                            // ライブ時もしくは再生継続しない場合
                            _playState = ImageAreaUC.PlayStateType.Live;
                        }
                        else
                        {
                            // 再生中の場合再生を再開する
                            // 機器ID：目線切替の基準カメラの機器ID
                            PlayContinue(equipmentid);
                        }
                    }
                    // メインフォームを一番前に持ってくる
                    popupMsgSendToBack();
                    // The refresh is sent with this process's number, between moving the popup
                    // message behind the form and back to the front.
                    allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
                    // ポップアップメッセージを一番前に持ってくる
                    popupMsgBringToFront();

                    // Cleared again after the loop, which also covers the one-area path and an
                    // empty selection.
                    _singleAreaMode = false;
                    // Reloads timeline data from one day before DisplayDate to one second before
                    // two days after it. For example, a DisplayDate of midnight on the 10th covers
                    // the 9th 00:00 to the 11th 23:59:59.
                    StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1), this.TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                }
                catch
                {
                    // The exception is rethrown unchanged, and the finally block still restores
                    // state.
                    throw;
                }
                finally
                {
                    // The status timer is switched on here whatever its state was before the key
                    // press, including after the playback branch stopped it.
                    if (!tmrStatus.Enabled)
                    {
                        tmrStatus.Enabled = true;
                    }
                    // 接続済みのカメラのイメージデータを破棄するメソッドのフラグを下げる
                    _cu950ControllerEventManager.DisposeDataMode = false;
                    // Returns the cursor to normal on both success and failure.
                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion

        #region private methods
        #region Common
        /// <summary>
        /// カメラグループ初期化時処理
        /// </summary>
        private void SetGroupList()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "SetGroupList()");
            // The list is emptied first, so each call rebuilds it instead of appending. If either
            // query below fails, the list stays empty.
            lvwGroup.Items.Clear();

            CommandInfo cm;
            // The command returned for the camera-group type is cast to ICameraGroup. It is used
            // only when the query reports Success.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAGROUP, null, out cm);
            if (cm != null && cm.CommandStatus == CommandStatus.Success)
            {
                ICameraGroup cGroup = (ICameraGroup)cm.Command;
                Collection<CameraGroupModel> gGroup = new Collection<CameraGroupModel>();
                // A return of 0 means the group list was read; any other result leaves lvwGroup
                // empty.
                if (cGroup.GetGroupList(out gGroup) == 0)
                {
                    foreach (CameraGroupModel lxGroup in gGroup)
                    {
                        // One array entry per layout slot, indexed by the camera's position in the
                        // group. For three-area groups, ScreenCount is the A/B constant, not 3.
                        int[] equipmentid = new int[lxGroup.ScreenCount];
                        int[] equipmenttype = new int[lxGroup.ScreenCount];
                        string[] equipmentname = new string[lxGroup.ScreenCount];
                        int[] camera = new int[lxGroup.ScreenCount];
                        int[] ch = new int[lxGroup.ScreenCount];
                        string[] channelname = new string[lxGroup.ScreenCount];

                        // Set once any camera in the group passes the permission check. A group
                        // with none is not listed.
                        bool flg = false;

                        // テンキー指定では64画面指定のときもある。
                        // 64画面指定だが、カメラは16台しかグループにないなどの場合があるため、
                        // インデックスはグループ内のカメラ数で進める。
                        int index = 0;
                        // The three-area constants are reduced to 3 for the limit checks below.
                        int areaCount = lxGroup.ScreenCount;
                        if (areaCount == MainForm_4K.THREE_A_SCREEN ||
                            areaCount == MainForm_4K.THREE_B_SCREEN)
                        {
                            areaCount = 3;
                        }
                        // A group larger than _operationMaxScreenNumber, or larger than 16 without
                        // the VIEW_16CH option, gets no camera data. Its flg stays false, so it is
                        // not listed.
                        if (areaCount <= this._operationMaxScreenNumber)
                        {
                            if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.VIEW_16CH) || areaCount <= 16)
                            {
                                foreach (CameraGroupDataModel lxCamera in lxGroup.CameraGroupData)
                                {
                                    // Both the equipment (key 0) and the camera (key 1) must be
                                    // enabled for the user. Otherwise the slot is zeroed, but
                                    // index still advances so later cameras keep their positions.
                                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, lxCamera.EquipmentId)
                                        && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, lxCamera.CameraId))
                                    {
                                        CommandInfo ub;
                                        // The equipment-info command is queried again for every
                                        // permitted camera.
                                        PermissionController.Instance.QueryCommand(MainForm_4K.COMMAND_TYPE_EQUIPMENTINFO, null, out ub);
                                        if (ub != null && ub.CommandStatus == CommandStatus.Success)
                                        {
                                            EquipmentInfo obEQINF = (EquipmentInfo)ub.Command;
                                            EquipmentModel eq = null;
                                            // A return of 0 means the equipment was found. If not,
                                            // the slot keeps its default 0 and null values, yet
                                            // flg is still set below.
                                            if (obEQINF.GetEquipmentInfo(lxCamera.EquipmentId, out eq) == 0)
                                            {
                                                // VI equipment without the VI option is skipped. Its
                                                // slot keeps default values, and continue bypasses
                                                // flg = true, so such a camera alone does not make
                                                // the group listed.
                                                if (eq.CatalogName == "VI" && ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.VI) == false)
                                                {//viのオプションが無い時
                                                    index++;
                                                    continue;
                                                }
                                                // Camera data comes from the group entry, while the
                                                // equipment name and type come from the equipment
                                                // lookup.
                                                camera[index] = lxCamera.CameraId;
                                                ch[index] = lxCamera.ChannelId;
                                                equipmentid[index] = lxCamera.EquipmentId;

                                                channelname[index] = lxCamera.CameraName;
                                                equipmentname[index] = eq.EquipmentName;
                                                equipmenttype[index] = eq.EquipmentType;
                                            }
                                        }
                                        flg = true;
                                    }
                                    else
                                    {
                                        equipmentid[index] = 0;
                                        equipmenttype[index] = 0;
                                        equipmentname[index] = null;
                                        camera[index] = 0;
                                        ch[index] = 0;
                                        channelname[index] = null;
                                    }
                                    index++;
                                }
                            }
                        }

                        if (flg)
                        {
                            // The item keeps the raw ScreenCount, which lvwGroup_KeyPress later
                            // maps to an area mode and layout table.
                            GroupListItem li = new GroupListItem(equipmentid, equipmenttype, equipmentname, camera, ch, channelname, lxGroup.GroupSeq, lxGroup.ScreenCount);
                            li.Text = lxGroup.GroupName;
                            // ScreenCount chooses the icon. Only 1, 4, 6, 7, 9, 10, 13, 16, 25,
                            // 36, 49, 64 and the two three-area constants are added. Counts such
                            // as 2, 3, 5, 8, 11 and 12, or any other value, are dropped even when
                            // flg is true.
                            switch (li.ScreenCount)
                            {
                                case 1:
                                    li.ImageIndex = 0;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 2:
                                    break;
                                case 3:
                                    break;
                                case 4:
                                    li.ImageIndex = 1;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 5:
                                    break;
                                case 6:
                                    li.ImageIndex = 8;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 7:
                                    li.ImageIndex = 11;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 8:
                                    break;
                                case 9:
                                    li.ImageIndex = 2;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 10:
                                    li.ImageIndex = 12;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 11:
                                    break;
                                case 12:
                                    break;
                                case 13:
                                    li.ImageIndex = 13;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 16:
                                    li.ImageIndex = 3;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 25:
                                    li.ImageIndex = 4;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 36:
                                    li.ImageIndex = 5;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 49:
                                    li.ImageIndex = 6;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case 64:
                                    li.ImageIndex = 7;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case MainForm_4K.THREE_A_SCREEN:
                                    li.ImageIndex = 9;
                                    lvwGroup.Items.Add(li);
                                    break;
                                case MainForm_4K.THREE_B_SCREEN:
                                    li.ImageIndex = 10;
                                    lvwGroup.Items.Add(li);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    //パネルが小さいときに切れてしまうのを防止するため（縦の幅はしょうがない）
                    foreach (ColumnHeader c in lvwGroup.Columns)
                    {
                        // A width of -2 asks the ListView to size each column automatically
                        // instead of keeping a fixed width.
                        c.Width = -2;
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
