/*
 * Loads the camera groups the logged-on user may see into the group list view, and applies the
 * chosen group to the image areas when Enter is pressed on it. SetGroupList asks the permission
 * controller for the camera-group command and builds one GroupListItem per group, with per-slot
 * equipment and camera arrays. lvwGroup_KeyPress reads those arrays back and fills the shared
 * _areaInfo table area by area. It then turns that table into a single tagged string and sends it
 * to every image process while holding m_MutexMessage. selectAreaNoCheck keeps _selectArea
 * pointing at an area that exists in the new split mode before that string is sent.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Mainの情報を制御するクラス
    /// </summary>
    public partial class MainForm : Form
    {
        #region //公開メソッド

        #region // GUIカメラ導入
        #region private bool selectAreaNoCheck(ImageAreaUC.AreaModeType areaMode, ref int areaNo)
        /// <summary>
        /// 画面分割モードに応じて選択中エリアが有効な値かをチェックする
        /// </summary>
        /// <param name="areaMode">画面分割モード</param>
        /// <param name="areaNo">調整前の選択中エリア番号</param>
        /// <returns>変更有無</returns>
        bool selectAreaNoCheck(ImageAreaUC.AreaModeType areaMode, ref int areaNo)
        {
            // Starts false and becomes true only when areaNo already lies in the mode's allowed
            // set, so true means "left as is" and false means "areaNo was replaced or the mode has
            // no case below". Example: FourCMode with areaNo 17 returns true and keeps 17, while
            // areaNo 5 is reset to 16 and the method returns false.
            bool returnChangeFlg = false;

            // Layoutの種類の数を取得
            int layoutCount = AreaModeToScreenCnt(areaMode);
            // 3A、3B画面のとき、TalkEnableIDの内容(301 or 302)を、
            // 3Aなら301、3Bなら302を判別する要値に変換しておく
            if (layoutCount == GUIMainConstants.SCREEN_COUNT_THREE)
            {
                // The 3A/3B choice reads the field _areaMode, not the areaMode argument; the
                // callers in this file pass _areaMode, so both agree there. The converted value is
                // what GetAreaNo expects as its layout key for the two three-area layouts.
                if (this._areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                {
                    layoutCount = THREE_A_SCREEN;
                }
                else
                {
                    layoutCount = THREE_B_SCREEN;
                }
            }

            // カメラが撮影できるAreaNoを調べる処理
            int[] screenAreaNo = this._screenComponent.GetAreaNo(layoutCount);

            // Each case either keeps areaNo or forces it to the first valid area of the mode.
            // Cases that index screenAreaNo need GetAreaNo to return at least as many entries as
            // the mode has areas (4, 6, 9, 16, 3, 7, 10 or 13). A mode with no case leaves areaNo
            // untouched and returns false.
            switch (areaMode)
            {
                // Single-area mode has only area 0, so any other number is reset to 0.
                case ImageAreaUC.AreaModeType.OneMode:
                    if (areaNo == 0)
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = 0;
                    }
                    break;
                // Four-area mode A takes its valid numbers from the layout table rather than fixed
                // ranges; an invalid number falls back to the table's first entry.
                case ImageAreaUC.AreaModeType.FourAMode:
                    if (areaNo == screenAreaNo[0]
                    || areaNo == screenAreaNo[1]
                    || areaNo == screenAreaNo[2]
                    || areaNo == screenAreaNo[3])
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = screenAreaNo[0];
                    }
                    break;
                // Modes B, C and D use fixed pairs of numbers eight apart (2–3 with 10–11, 16–17
                // with 24–25, 18–19 with 26–27); the fallback is the lowest of each set. Example:
                // FourDMode with areaNo 20 matches neither pair and becomes 18.
                case ImageAreaUC.AreaModeType.FourBMode:
                    if ((2 <= areaNo && areaNo <= 3)
                    || (10 <= areaNo && areaNo <= 11)
                    )
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = 2;
                    }
                    break;
                case ImageAreaUC.AreaModeType.FourCMode:
                    if ((16 <= areaNo && areaNo <= 17)
                    || (24 <= areaNo && areaNo <= 25)
                    )
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = 16;
                    }
                    break;
                case ImageAreaUC.AreaModeType.FourDMode:
                    if ((18 <= areaNo && areaNo <= 19)
                    || (26 <= areaNo && areaNo <= 27)
                    )
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = 18;
                    }
                    break;
                // Six-, nine- and sixteen-area modes check every entry of the layout table in
                // turn; a number outside the table becomes screenAreaNo[0].
                case ImageAreaUC.AreaModeType.SixBMode:
                    if (areaNo == screenAreaNo[0]
                    || areaNo == screenAreaNo[1]
                    || areaNo == screenAreaNo[2]
                    || areaNo == screenAreaNo[3]
                    || areaNo == screenAreaNo[4]
                    || areaNo == screenAreaNo[5])
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = screenAreaNo[0];
                    }
                    break;
                case ImageAreaUC.AreaModeType.NineMode:
                    if (areaNo == screenAreaNo[0]
                    || areaNo == screenAreaNo[1]
                    || areaNo == screenAreaNo[2]
                    || areaNo == screenAreaNo[3]
                    || areaNo == screenAreaNo[4]
                    || areaNo == screenAreaNo[5]
                    || areaNo == screenAreaNo[6]
                    || areaNo == screenAreaNo[7]
                    || areaNo == screenAreaNo[8])
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = screenAreaNo[0];
                    }
                    break;
                case ImageAreaUC.AreaModeType.SixteenMode:
                    if (areaNo == screenAreaNo[0]
                    || areaNo == screenAreaNo[1]
                    || areaNo == screenAreaNo[2]
                    || areaNo == screenAreaNo[3]
                    || areaNo == screenAreaNo[4]
                    || areaNo == screenAreaNo[5]
                    || areaNo == screenAreaNo[6]
                    || areaNo == screenAreaNo[7]
                    || areaNo == screenAreaNo[8]
                    || areaNo == screenAreaNo[9]
                    || areaNo == screenAreaNo[10]
                    || areaNo == screenAreaNo[11]
                    || areaNo == screenAreaNo[12]
                    || areaNo == screenAreaNo[13]
                    || areaNo == screenAreaNo[14]
                    || areaNo == screenAreaNo[15])
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = screenAreaNo[0];
                    }
                    break;
                // The 25-, 36- and 49-area modes accept runs of consecutive numbers starting at
                // multiples of 8 (0, 8, 16, …), each run as long as the side of the grid. Example:
                // in TwentyFiveMode, 13 lies between the runs 8–12 and 16–20, so it is reset to 0.
                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    if ((0 <= areaNo && areaNo <= 4)
                    || (8 <= areaNo && areaNo <= 12)
                    || (16 <= areaNo && areaNo <= 20)
                    || (24 <= areaNo && areaNo <= 28)
                    || (32 <= areaNo && areaNo <= 36)
                    )
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = 0;
                    }
                    break;
                case ImageAreaUC.AreaModeType.ThirtySixMode:
                    if ((0 <= areaNo && areaNo <= 5)
                    || (8 <= areaNo && areaNo <= 13)
                    || (16 <= areaNo && areaNo <= 21)
                    || (24 <= areaNo && areaNo <= 29)
                    || (32 <= areaNo && areaNo <= 37)
                    || (40 <= areaNo && areaNo <= 45)
                    )
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = 0;
                    }
                    break;
                case ImageAreaUC.AreaModeType.FortyNineMode:
                    if ((0 <= areaNo && areaNo <= 6)
                    || (8 <= areaNo && areaNo <= 14)
                    || (16 <= areaNo && areaNo <= 22)
                    || (24 <= areaNo && areaNo <= 30)
                    || (32 <= areaNo && areaNo <= 38)
                    || (40 <= areaNo && areaNo <= 46)
                    || (48 <= areaNo && areaNo <= 54)
                    )
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = 0;
                    }
                    break;
                // The 64-area mode accepts every number from 0 to 63, so only out-of-range values
                // are reset to 0.
                case ImageAreaUC.AreaModeType.SixtyFourMode:
                    if ((0 <= areaNo && areaNo <= 63))
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = 0;
                    }
                    break;
                // Both three-area layouts share one check because screenAreaNo already holds the
                // table of whichever layout was chosen above.
                case ImageAreaUC.AreaModeType.ThreeAMode:
                case ImageAreaUC.AreaModeType.ThreeBMode:
                    if (areaNo == screenAreaNo[0]
                    || areaNo == screenAreaNo[1]
                    || areaNo == screenAreaNo[2])
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = screenAreaNo[0];
                    }
                    break;

                case ImageAreaUC.AreaModeType.SevenMode:
                    if (areaNo == screenAreaNo[0]
                    || areaNo == screenAreaNo[1]
                    || areaNo == screenAreaNo[2]
                    || areaNo == screenAreaNo[3]
                    || areaNo == screenAreaNo[4]
                    || areaNo == screenAreaNo[5]
                    || areaNo == screenAreaNo[6])
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = screenAreaNo[0];
                    }
                    break;

                case ImageAreaUC.AreaModeType.TenMode:
                    if (areaNo == screenAreaNo[0]
                    || areaNo == screenAreaNo[1]
                    || areaNo == screenAreaNo[2]
                    || areaNo == screenAreaNo[3]
                    || areaNo == screenAreaNo[4]
                    || areaNo == screenAreaNo[5]
                    || areaNo == screenAreaNo[6]
                    || areaNo == screenAreaNo[7]
                    || areaNo == screenAreaNo[8]
                    || areaNo == screenAreaNo[9])
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = screenAreaNo[0];
                    }
                    break;

                case ImageAreaUC.AreaModeType.ThirteenMode:
                    if (areaNo == screenAreaNo[0]
                    || areaNo == screenAreaNo[1]
                    || areaNo == screenAreaNo[2]
                    || areaNo == screenAreaNo[3]
                    || areaNo == screenAreaNo[4]
                    || areaNo == screenAreaNo[5]
                    || areaNo == screenAreaNo[6]
                    || areaNo == screenAreaNo[7]
                    || areaNo == screenAreaNo[8]
                    || areaNo == screenAreaNo[9]
                    || areaNo == screenAreaNo[10]
                    || areaNo == screenAreaNo[11]
                    || areaNo == screenAreaNo[12])
                    {
                        returnChangeFlg = true;
                    }
                    else
                    {
                        areaNo = screenAreaNo[0];
                    }
                    break;
            }
            // The one caller in this file ignores this result and relies only on the ref update of
            // _selectArea.
            return returnChangeFlg;
        }
        #endregion
        #region private void lvwGroup_KeyPress(object sender, KeyPressEventArgs e)
        /// <summary>
        /// 「Enter」キーイベントを通知、ダブルクリックイベントを通知する。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void lvwGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 「Enter」キー受信
            if (e.KeyChar == '\r')

            {
                // Runs only for the Enter key ('\r'); other key presses fall through without any
                // effect.
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(
                    "MainForm"
                , Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug
                , "lvwGroup_KeyPress()");

                try
                {
                    // DisposeDataMode stays true for the whole switch and is cleared in the
                    // finally block, so any exit path resets it.
                    _cu950ControllerEventManager.DisposeDataMode = true;

                    // Timer and report-entry work are stopped before the areas are rebuilt, so
                    // they do not run against a half-changed _areaInfo table.
                    StopControlTimer();

                    // カーソルを砂時計にする
                    this.Cursor = Cursors.WaitCursor;

                    StopImageAreaReportEntry();

                    #region // 再生中コンティニューモードは「再生続行」で一時停止処理を行なう
                    // With playback running and the continue setting on, play time and play status
                    // are first requested from all areas and the status timer is switched off;
                    // PlayContinue later resumes from that point. The finally block turns the
                    // timer back on.
                    if (_playState != ImageAreaUC.PlayStateType.Live
                        && SettingData.Instance.PlayContiniue)
                    {
                        //タイマー処理を非動作にする
                        tmrStatus.Enabled = false;

                        // 全領域に画像取得時間取得要求送信
                        allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);

                        // 再生状態送信要求
                        allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);

                        // 全領域に画像イメージ発送要求
                        allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                        // 表示再生モードを書き換える
                        SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.Live);
                    }
                    #endregion

                    // 全領域に画像イメージ発送要求
                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                    // 表示再生モードを書き換える
                    SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.Live);

                    // The GroupSearch constant picks which list supplies the selection: the value
                    // 1 means the search result list, any other value means the normal group list.
                    ListView.SelectedListViewItemCollection items = this.lvwGroup.SelectedItems;

                    // グループ検索・・・
                    if (1 == FW.Common.ConstantManager.Instance.GetAsInt("GroupSearch"))
                    {
                        items = this.lvwSearchGroup.SelectedItems;
                    }

                    // 選択項目ごとに
                    foreach (ListViewItem lvi in items)
                    {
                        // Items are cast straight to GroupListItem, so both list views must hold
                        // only GroupListItem objects, as SetGroupList adds.
                        GroupListItem lItem = (GroupListItem)lvi;
                        // それぞれの AreaNo に合わせて画像の設定を行なう
                        // 音声抽出部に グループ のIDを通知し音声を取り込む
                        allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, lItem.GroupSeq.ToString());
                        // 切り出し部に グループ のIDを通知し切り出しを行なう
                        allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, lItem.GroupSeq.ToString());

                        // On camera-control pages 2 and 3 the microphone is released through its
                        // click handler with null sender and args, so that handler must not use
                        // them.
                        if ((2 == cameraControlPanelPage) || (3 == cameraControlPanelPage))
                        {
                            // マイク解除
                            picMicReturn_MouseClick(null, null);
                        }

                        // 複数画面表示モード設定
                        _areaMode = ScreenCntToAreaMode(lItem.ScreenCount);

                        // 表示領域部品に、モード変更のイベントを発生
                        ChangeRaiseNumberOfArea(_areaMode);
                        // The area mode and layout are changed before the area loop, so the layout
                        // table read below matches the group's split count.
                        liveMainFormIP_resize();

                        // グループの中身でループする
                        int index = 0;
                        string sendString = "";
                        int tempEquId = 0;
                        int screenNum = lItem.ScreenCount;
                        // A group stored as three areas is sent to GetAreaNo as THREE_A_SCREEN or
                        // THREE_B_SCREEN, chosen from the mode set just above, because the plain
                        // count 3 does not tell the two layouts apart.
                        if (lItem.ScreenCount == GUIMainConstants.SCREEN_COUNT_THREE)
                        {
                            // 3画面の場合は、画面分割モードから3A・3Bを判別する
                            if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                            {
                                screenNum = THREE_A_SCREEN;
                            }
                            else
                            {
                                screenNum = THREE_B_SCREEN;
                            }
                        }

                        // カメラが撮影できるAreaNoを調べる処理
                        int[] screenAreaNo = this._screenComponent.GetAreaNo(screenNum);
                        // Walks every one of the MAX_AREA slots, not just the group's areas, so
                        // slots the group does not use are cleared and still produce an entry in
                        // sendString.
                        for (int i = 0; i < MAX_AREA; i++)
                        {
                            bool changeflg = false;

                            // 送信するメッセージに分割数＋１個中身を書いていく
                            // グルーブの作成時に 空白部分を詰めているので大丈夫だと思いたい。
                            index = fullAreaNoToGroupLayoutNo(lItem.ScreenCount, i, screenAreaNo, out changeflg);
                            // fullAreaNoToGroupLayoutNo gives the position in the group's arrays
                            // for area i, or -1 when no group slot belongs to it. changeflg
                            // chooses the slot written below: screenAreaNo[index] when set, i
                            // otherwise.
                            if (index != -1)
                            {
                                Lorvolin.Bus.Asx.Logic.AsDB.Camera equipInfo = new Lorvolin.Bus.Asx.Logic.AsDB.Camera();

                                #region 
                                // Captures the equipment ID of the first mapped slot; if that ID
                                // is 0, later slots overwrite it, so it ends as the first non-zero
                                // equipment ID or 0. PlayContinue uses it.
                                if (tempEquId == 0)
                                {
                                    tempEquId = lItem.EquipmentId[index];
                                }
                                #endregion

                                Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraModel = null;
                                // Both branches write the same fields and differ only in the
                                // target slot. Each slot is set to live type with no alarm message
                                // and a getTarget of 0 before any camera lookup.
                                if (changeflg)
                                {
                                    // 切り替え部分
                                    _areaInfo[screenAreaNo[index]].imageInfo.equipmentID = lItem.EquipmentId[index];
                                    _areaInfo[screenAreaNo[index]].imageInfo.equipmentName = lItem.EquipmentName[index];
                                    _areaInfo[screenAreaNo[index]].imageInfo.equipmentType = lItem.EquipmentType[index];
                                    _areaInfo[screenAreaNo[index]].imageInfo.cameraID = lItem.CameraId[index];
                                    _areaInfo[screenAreaNo[index]].imageInfo.cameraCH = lItem.CameraCh[index];
                                    _areaInfo[screenAreaNo[index]].imageInfo.cameraName = lItem.CameraName[index];
                                    _areaInfo[screenAreaNo[index]].imageInfo.type = COMMAND_TYPE_LIVE;			// N:画像、W:WAVE
                                    _areaInfo[screenAreaNo[index]].imageInfo.additionImageInfo.alarmMessage = "";
                                    _areaInfo[screenAreaNo[index]].imageInfo.getTarget = 0;

                                    //UIにつかう　2006/06/02
                                    if (lItem.EquipmentId[index] == 0)
                                    {
                                        _areaInfo[screenAreaNo[index]].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        _areaInfo[screenAreaNo[index]].imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(lItem.EquipmentId[index], "IconType", null);
                                        // getTarget is copied only when GetCameraInfo returns 0;
                                        // on any other result it stays 0. An equipment ID of 0
                                        // skips the icon and camera lookups and leaves an empty
                                        // icon type.
                                        if (equipInfo.GetCameraInfo(_areaInfo[screenAreaNo[index]].imageInfo.cameraID, out cameraModel) == 0)
                                        {
                                            _areaInfo[screenAreaNo[index]].imageInfo.getTarget = cameraModel.GetTarget;
                                        }
                                    }
                                }
                                else
                                {
                                    // 切り替え部分
                                    _areaInfo[i].imageInfo.equipmentID = lItem.EquipmentId[index];
                                    _areaInfo[i].imageInfo.equipmentName = lItem.EquipmentName[index];
                                    _areaInfo[i].imageInfo.equipmentType = lItem.EquipmentType[index];
                                    _areaInfo[i].imageInfo.cameraID = lItem.CameraId[index];
                                    _areaInfo[i].imageInfo.cameraCH = lItem.CameraCh[index];
                                    _areaInfo[i].imageInfo.cameraName = lItem.CameraName[index];
                                    _areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;			// N:画像、W:WAVE
                                    _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                    _areaInfo[i].imageInfo.getTarget = 0;

                                    //UIにつかう　2006/06/02
                                    if (lItem.EquipmentId[index] == 0)
                                    {
                                        _areaInfo[i].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        _areaInfo[i].imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(lItem.EquipmentId[index], "IconType", null);
                                        if (equipInfo.GetCameraInfo(_areaInfo[i].imageInfo.cameraID, out cameraModel) == 0)
                                        {
                                            _areaInfo[i].imageInfo.getTarget = cameraModel.GetTarget;
                                        }
                                    }
                                }

                                // A new Camera object is made for each mapped area and disposed as
                                // soon as its single lookup is done.
                                equipInfo.Dispose();
                                equipInfo = null;
                            }
                            else
                            {
                                // Unused slots get zero size and position and blank image data, so
                                // an area left over from the previous group does not keep showing
                                // its camera.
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
                                _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                _areaInfo[i].imageInfo.iconType = "";
                                _areaInfo[i].imageInfo.getTarget = 0;
                            }
                            // The entry is taken from the same slot that was just written, so the
                            // order of entries in sendString follows i even when the data went to
                            // a remapped slot.
                            if (!changeflg)
                            {
                                sendString += this.imageInfoToString(i, _areaInfo);
                            }
                            else
                            {
                                sendString += this.imageInfoToString(screenAreaNo[index], _areaInfo);
                            }
                        }
                        // 画面データ領域部分
                        sendString += "AreaMode:";
                        // The mode goes out as its integer value between "AreaMode:" tags; with
                        // OneMode the tail becomes "AreaMode:<n>:AreaModeSelectArea:0:SelectArea".
                        sendString += ((int)_areaMode).ToString();
                        sendString += ":AreaMode";

                        // モードにあった画面を出す
                        // 非選択エリアを含むモードの場合
                        if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            // Single-area mode always selects area 0, so the area check is not
                            // needed.
                            sendString += "SelectArea:0:SelectArea";
                            _selectArea = 0;
                        }
                        else
                        {
                            // 単独エリアモードを解除
                            _singleAreaMode = false;
                            // モードにあった画面が出ないときはエリア0の画面表示モード(バグ対策)
                            // 2008/3/6
                            selectAreaNoCheck(_areaMode, ref _selectArea);
                            // _selectArea has already been corrected by selectAreaNoCheck, so the
                            // sent number exists in the new mode. Example: switching to FourBMode
                            // with _selectArea 0 sends "SelectArea:2:SelectArea".
                            sendString += "SelectArea:";
                            sendString += _selectArea.ToString();
                            sendString += ":SelectArea";
                            // 非選択エリアを含むモードでなく、選択エリアがある場合
                        }
                        // 音声抽出部 、切り出し部はAPで処理を行なう。

                        // メッセージ送信
                        WaitMutex(m_MutexMessage, -1);
                        // 一度停止
                        allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                        // 送信
                        allIP_SendMessageString(WMP_IMAGE_INFO_SET, sendString);
                        // Stopping all areas and sending the new info happen inside one
                        // WaitMutex/ReleaseMutex pair, so no other message through m_MutexMessage
                        // can arrive between them.
                        ReleaseMutex(m_MutexMessage);
                        OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);

                        // 5.1 Selected_cameraBox
                        lblRecorderAndCamName.Text = GetEquipmentName(_areaInfo[_selectArea].imageInfo.equipmentID)
                            + " " + GetCameraName(_areaInfo[_selectArea].imageInfo.cameraID);

                        // The label above is built from the selected slot of _areaInfo, so it
                        // shows the camera that the corrected _selectArea points to.
                        imageArea_AreaModeChange(_areaMode);

                        // 再生中コンティニューモードは「再生続行」処理開始
                        if (_playState != ImageAreaUC.PlayStateType.Live
                            && SettingData.Instance.PlayContiniue)
                        {
                            // Resumes playback using the first non-zero equipment ID found in the
                            // area loop; in every other case the state is set to live, which
                            // matches the live display mode set earlier.
                            PlayContinue(tempEquId);

                        }
                        else
                        {
                            // 再生状態の修正
                            _playState = ImageAreaUC.PlayStateType.Live;
                        }
                    }

                    // 下位層へのモード変更通知
                    popupMsgSendToBack();
                    // The popup is moved behind for the duration of the refresh message and then
                    // brought back to the front.
                    allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
                    popupMsgBringToFront();

                    // Single-area mode is cleared again after all selected groups are handled,
                    // including the OneMode path that did not reset it inside the loop.
                    _singleAreaMode = false;

                    // ここで日時取得を行なうを行なう
                    StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                }
                catch
                {
                    // Exceptions are passed on unchanged; the handler only needs the finally block
                    // to restore the timer, the dispose flag and the cursor.
                    throw;
                }
                finally
                {
                    // Runs on every exit, so the status timer ends enabled even when the
                    // play-continue branch switched it off or an exception was thrown.
                    if (!tmrStatus.Enabled)
                    {
                        tmrStatus.Enabled = true;
                    }
                    // Clearing the flag here pairs with setting it at the start of the try block.
                    _cu950ControllerEventManager.DisposeDataMode = false;
                    // カーソルを元に戻す
                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion

        #region 修正41 
        #region private void SetGroupList()GUIカメラ導入
        /// <summary>
        /// グループの取得を行なう。
        /// </summary>
        private void SetGroupList()
        {
            // The list is cleared first, so when the command query or the group fetch fails the
            // list stays empty.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(
                "MainForm"
                , Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug
                , "SetGroupList()");
            // Cameragroup取得処理
            lvwGroup.Items.Clear();
            // The camera-group command is used only when one is returned with Executed status;
            // anything else leaves the list empty.
            Lorvolin.Bus.Asx.FW.Common.CommandInfo resultCommand;
            Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAGROUP, null, out resultCommand);
            // 存在チェック
            if (resultCommand != null && resultCommand.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Executed)
            {
                // GetGroupList signals success with 0; any other result leaves the list empty and
                // skips the column resize.
                Lorvolin.Bus.Asx.Logic.AsDB.ICameraGroup cameraGroup = (Lorvolin.Bus.Asx.Logic.AsDB.ICameraGroup)resultCommand.Command;
                Collection<Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraGroupModel> GroupModelDataList
                    = new Collection<Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraGroupModel>();
                if (cameraGroup.GetGroupList(out GroupModelDataList) == 0)
                {
                    // List取得連続体でループ
                    foreach (Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraGroupModel item
                        in GroupModelDataList)
                    {
                        // 配列作成GUIカメラ導入 カメラ制御4分割対応
                        int[] equId = new int[item.ScreenCount];
                        int[] equType = new int[item.ScreenCount];
                        string[] equName = new string[item.ScreenCount];
                        int[] camId = new int[item.ScreenCount];
                        int[] camCh = new int[item.ScreenCount];
                        string[] camName = new string[item.ScreenCount];
                        // The per-slot arrays are sized from ScreenCount as stored, and their
                        // slots are filled in the order of CameraGroupData, one slot per entry.
                        bool itemAddFlg = false;

                        // equipIDCount is the slot index; it moves on for every camera entry,
                        // whether the camera is allowed or not, so each slot stays at the same
                        // position as in the stored group.
                        int equipIDCount = 0;
                        int screenNo = item.ScreenCount;
                        // The 3A and 3B codes count as three areas only for the limit checks
                        // below; the item keeps the original ScreenCount for its icon and layout.
                        if (screenNo == THREE_A_SCREEN || screenNo == THREE_B_SCREEN)
                        {
                            // 3A、3B画面の場合は、3画面として扱う
                            screenNo = GUIMainConstants.SCREEN_COUNT_THREE;
                        }
                        // A group larger than _operationMaxScreenNumber never fills a slot, so
                        // itemAddFlg stays false and the group is not listed.
                        if (screenNo <= this._operationMaxScreenNumber)
                        {
                            // オプションIDの16以上が定義されていなければ、処理しない
                            if (!(FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.OverSixteenScreen) || screenNo <= GUIMainConstants.SCREEN_COUNT_SIXTEEN))
                            {
                                // Groups above sixteen areas are skipped entirely unless the
                                // OverSixteenScreen option is in the option list.
                                continue;
                            }

                            // GUIカメラ導入
                            foreach (Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraGroupDataModel item2
                                in item.CameraGroupData)
                            {

                                // Both the equipment ID (key 0) and the camera ID (key 1) must be
                                // in the user's enabled-camera partition; otherwise the slot is
                                // cleared to 0 and null.
                                if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, item2.EquipmentId)
                                && Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, item2.CameraId))
                                {
                                    Lorvolin.Bus.Asx.FW.Common.CommandInfo equInfoCommand;
                                    // The equipment-info command is queried again for each allowed
                                    // camera. When that query or GetEquipmentInfo fails, the slot
                                    // keeps its default values but the group still counts as
                                    // having a visible camera.
                                    Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equInfoCommand);
                                    if (equInfoCommand != null && equInfoCommand.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Executed)
                                    {
                                        Lorvolin.Bus.Asx.Logic.AsDB.EquipmentInfo EQUSearch = (Lorvolin.Bus.Asx.Logic.AsDB.EquipmentInfo)equInfoCommand.Command;
                                        Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel equType_equName;
                                        if (EQUSearch.GetEquipmentInfo(item2.EquipmentId, out equType_equName) == 0)
                                        {
                                            // IPCAM未/S
                                            if (equType_equName.CatalogName == "VI"
                                                && !FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.IPCAMSC)) // 「13: IPCAMSC」が定義されていない場合
                                            {
                                                // A "VI" catalog camera without the IPCAMSC option
                                                // leaves its slot empty. The counter is advanced
                                                // here because continue skips the increment at the
                                                // bottom, and the camera does not make the group
                                                // visible.
                                                equipIDCount++;
                                                continue;
                                            }
                                            // IPCAM未/E
                                            // 通常の機器
                                            camId[equipIDCount] = item2.CameraId;
                                            camCh[equipIDCount] = item2.ChannelId;
                                            equId[equipIDCount] = item2.EquipmentId;
                                            camName[equipIDCount] = item2.CameraName;
                                            equName[equipIDCount] = equType_equName.EquipmentName;
                                            equType[equipIDCount] = equType_equName.EquipmentType;
                                        }
                                    }

                                    // Set for each allowed camera that was not skipped above, so
                                    // one such camera is enough to list the group.
                                    itemAddFlg = true;
                                }
                                else
                                {
                                    // Cleared slots carry equipment ID 0, which the Enter handler
                                    // treats as "no equipment" and shows with an empty icon.
                                    equId[equipIDCount] = 0;
                                    equType[equipIDCount] = 0;
                                    equName[equipIDCount] = null;
                                    camId[equipIDCount] = 0;
                                    camCh[equipIDCount] = 0;
                                    camName[equipIDCount] = null;
                                }
                                // One increment per CameraGroupData entry keeps slot positions
                                // aligned with the stored order of the group.
                                equipIDCount++;
                            }
                        }

                        // Groups with no visible camera are left out of the list.
                        if (itemAddFlg)
                        {
                            // GroupListItem holds the six slot arrays plus the group sequence and
                            // original ScreenCount, which lvwGroup_KeyPress reads back by slot
                            // index.
                            GroupListItem lvigroup = new GroupListItem(equId, equType, equName, camId, camCh, camName, item.GroupSeq, item.ScreenCount);

                            lvigroup.Text = item.GroupName;

                            // ボタンの作成GUIカメラ導入 GUIカメラ導入 カメラ制御4分割対応
                            switch (lvigroup.ScreenCount)
                            {
                                // Each supported ScreenCount, including the 3A/3B codes, picks its
                                // own image index for the list's icon; a group whose count matches
                                // no case is built but never added.
                                case GUIMainConstants.SCREEN_COUNT_ONE:
                                    lvigroup.ImageIndex = 0;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                case GUIMainConstants.SCREEN_COUNT_FOUR:
                                    lvigroup.ImageIndex = 1;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                case 6:
                                    lvigroup.ImageIndex = 8;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                case GUIMainConstants.SCREEN_COUNT_NINE:
                                    lvigroup.ImageIndex = 2;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                case GUIMainConstants.SCREEN_COUNT_SIXTEEN:
                                    lvigroup.ImageIndex = 3;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                case GUIMainConstants.SCREEN_COUNT_TWENTYFIVE:
                                    lvigroup.ImageIndex = 4;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                case GUIMainConstants.SCREEN_COUNT_THIRTYSIX:
                                    lvigroup.ImageIndex = 5;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                case GUIMainConstants.SCREEN_COUNT_FORTYNINE:
                                    lvigroup.ImageIndex = 6;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                case GUIMainConstants.SCREEN_COUNT_SIXTYFOUR:
                                    lvigroup.ImageIndex = 7;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                // 3分割仕様の追加/S
                                case THREE_A_SCREEN:
                                    lvigroup.ImageIndex = 9;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                case THREE_B_SCREEN:
                                    lvigroup.ImageIndex = 10;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                // 3分割仕様の追加/E
                                case GUIMainConstants.SCREEN_COUNT_SEVEN:
                                    lvigroup.ImageIndex = 11;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                // 10、13分割仕様の追加/S
                                case 10:
                                    lvigroup.ImageIndex = 12;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                                case GUIMainConstants.SCREEN_COUNT_THIRTEEN:
                                    lvigroup.ImageIndex = 13;
                                    this.lvwGroup.Items.Add(lvigroup);
                                    break;
                            }
                        }
                    }
                    // A width of -2 makes WinForms size each column to fit both its header and its
                    // contents after all items are added.
                    foreach (ColumnHeader ch in lvwGroup.Columns)
                    {
                        ch.Width = -2;
                    }
                }
            }
        }
        #endregion
        #endregion

        #endregion
        #endregion
    }
}
