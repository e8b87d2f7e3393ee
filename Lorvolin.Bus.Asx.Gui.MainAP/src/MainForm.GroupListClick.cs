/*
 * Handles a left click on the group list by switching the image areas to the cameras of the
 * selected group. The handler first pauses timers and stops or snapshots any playback. For each
 * selected group it copies each layout slot's equipment and camera data into the shared _areaInfo
 * array and builds one text message from those slots. That message is sent together with the area
 * mode and the selected area while m_MutexMessage is held. Afterwards the handler resumes playback
 * or falls back to live, refreshes the areas, and starts a timeline fetch; the finally block
 * restores the status timer, DisposeDataMode and the cursor.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    #region using

    using System;
    using System.Threading;

    using ScalingLibrary;
    using Lorvolin.Bus.Asx.FW;
    using Lorvolin.Bus.Asx.FW.APLogLib;                            //Aplog
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
    using Lorvolin.Bus.Asx.Logic.Equipments;                       //Equipment
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;     //AsmOptionInfo
    using Lorvolin.Bus.Asx.Logic.AsDB;                             //DB lib.
    using System.Windows.Forms;
    using System.Windows.Threading;
    using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

    #endregion using

    public partial class MainForm : Form
    {
        #region InitializeComponents

        #region MonAP

        #region コントロール定義処理

        /// <summary>
        /// Only the left button does anything. With no selected item the per-group loop is skipped,
        /// but the area refresh and the timeline fetch still run.
        /// </summary>
        void lvwGroup_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "lvwGroup_MouseClick()");

                try
                {
                    Cursor = Cursors.WaitCursor;
                    // The flag is set for the whole handler and cleared again in the finally
                    // block, even when an exception escapes.
                    _cu950ControllerEventManager.DisposeDataMode = true;
                    StopControlTimer();
                    StopImageAreaReportEntry();
                    int temperaryImageInfo = 0;
                    // Playback with continue-play on takes a snapshot so that playback can resume
                    // later. Otherwise the images are hidden and any playback is stopped so the
                    // view returns to live.
                    if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue) // 再生中、再生系
                    {
                        // The finally block re-enables this timer, because it checks Enabled
                        // rather than remembering the earlier state.
                        tmrStatus.Enabled = false;
                        // 選択されたエリアの画像情報を一時記憶する。
                        temperaryImageInfo = _areaInfo[_selectArea].imageInfo.equipmentID;

                        // 再生位置取得指示の送信（PLAY(含むLive)のみ）
                        this.allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);

                        // 再生状態取得指示の送信（PLAY(含むLive)のみ）
                        this.allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);

                        // 再生画像非表示の送信
                        this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);  // 画像非表示指示
                        // The selected area's equipmentID is captured before the loop below
                        // overwrites _areaInfo; PlayContinue later receives it.
                        SetDisplaySdPlayMode(SdSearchStatus.None); // 比較モード終了
                    }
                    else // 生中
                    {
                        this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                        SetDisplaySdPlayMode(SdSearchStatus.None); // 比較モード終了
                        // 再生中の場合は一度Liveに戻す
                        if (_playState != ImageAreaUC.PlayStateType.Live)
                        {
                            // This path runs only when playback is active and continue-play is
                            // off, so playback is stopped and the status re-read before the areas
                            // are rebuilt.
                            StopPlay();
                            GetStatus();
                        }
                    }

                    ListView.SelectedListViewItemCollection slItem = this.lvwGroup.SelectedItems;
                    // When the constant GroupSearch is 1, the selection of the search list
                    // replaces that of the normal group list.
                    if (ConstantManager.Instance.GetAsInt("GroupSearch") == 1)
                    {
                        slItem = this.lvwSearchGroup.SelectedItems;
                    }

                    foreach (ListViewItem lvItem in slItem)
                    {
                        // The cast requires every item in either list to be a GroupListItem; any
                        // other ListViewItem would throw.
                        GroupListItem item = (GroupListItem)lvItem;
                        int screenCount = item.ScreenCount;

                        // 音声抽出固定グループの再設定
                        this.allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, item.GroupSeq.ToString());
                        // 音声抽出固定グループの再設定
                        this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, item.GroupSeq.ToString());

                        _lastGroupID = item.GroupSeq;
                        if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
                        {
                            // Pages 2 and 3 of the camera control panel are left through the same
                            // handler as a click on the mic-return picture, called with null
                            // arguments.
                            picMicReturn_MouseClick(null, null);
                        }
                        // The area mode comes from the group's screen count and is applied and
                        // laid out before the slots are filled.
                        _areaMode = ScreenCntToAreaMode(item.ScreenCount);
                        ChangeRaiseNumberOfArea(_areaMode);
                        this.liveMainFormIP_resize();

                        int tmpGroupNo = 0;
                        string tmpMessage = "";
                        Boolean tmpFlag = false;

                        #region　10/15以降のグループメッセージ作成処理　

                        //一つのグループを表示する最大値(64areaを5種類)
                        int screenType = item.ScreenCount;
                        // A screen count of 3 has two layouts, so the already chosen area mode
                        // selects THREE_A_SCREEN or THREE_B_SCREEN as the key for the area number
                        // table.
                        if (screenType == 3)
                        {
                            if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                                screenType = THREE_A_SCREEN;
                            else
                                screenType = THREE_B_SCREEN;
                        }
                        Int32[] tmpGroupIcon = _screenComponent.GetAreaNo(screenType);
                        // Each of the MAX_AREA slots is visited, so a slot the group does not use
                        // is cleared instead of keeping data from the previous group.
                        for (Int32 fullAreaNo = 0; fullAreaNo < MAX_AREA; fullAreaNo++)
                        {
                            Boolean fullArea = false;
                            // The call returns the index into the group's arrays for this slot, or
                            // -1 when the group leaves the slot unused. It also reports through
                            // fullArea whether the data goes to the area numbered
                            // tmpGroupIcon[index] instead of to fullAreaNo itself.
                            tmpGroupNo = fullAreaNoToGroupLayoutNo(item.ScreenCount, fullAreaNo, tmpGroupIcon, out fullArea);
                            //画面構成画像情報読み込み
                            if (tmpGroupNo != -1)
                            {
                                Camera camera = new Camera();
                                CameraModel cameraModel = null;

                                // Both branches write the same fields and differ only in the
                                // target index. A change to one must be copied into the other.
                                if (fullArea)
                                {
                                    _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.equipmentID = item.EquipmentId[tmpGroupNo];
                                    _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.equipmentName = item.EquipmentName[tmpGroupNo];
                                    _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.equipmentType = item.EquipmentType[tmpGroupNo];
                                    _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.cameraID = item.CameraId[tmpGroupNo];
                                    _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.cameraCH = item.CameraCh[tmpGroupNo];
                                    _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.cameraName = item.CameraName[tmpGroupNo];
                                    _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.type = COMMAND_TYPE_LIVE;
                                    _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.additionImageInfo.alarmMessage = "";
                                    _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.getTarget = 0;
                                    // An equipmentID of 0 marks an empty slot, so neither the icon
                                    // lookup nor the camera database is queried.
                                    if (item.EquipmentId[tmpGroupNo] == 0)
                                    {
                                        _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(item.EquipmentId[tmpGroupNo], "IconType", null);

                                        // getTarget stays 0 unless GetCameraInfo returns 0 for the
                                        // camera.
                                        if (camera.GetCameraInfo(_areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.cameraID, out cameraModel) == 0)
                                        {
                                            _areaInfo[tmpGroupIcon[tmpGroupNo]].imageInfo.getTarget = cameraModel.GetTarget;
                                        }
                                    }
                                }
                                else
                                {
                                    _areaInfo[fullAreaNo].imageInfo.equipmentID = item.EquipmentId[tmpGroupNo];
                                    _areaInfo[fullAreaNo].imageInfo.equipmentName = item.EquipmentName[tmpGroupNo];
                                    _areaInfo[fullAreaNo].imageInfo.equipmentType = item.EquipmentType[tmpGroupNo];
                                    _areaInfo[fullAreaNo].imageInfo.cameraID = item.CameraId[tmpGroupNo];
                                    _areaInfo[fullAreaNo].imageInfo.cameraCH = item.CameraCh[tmpGroupNo];
                                    _areaInfo[fullAreaNo].imageInfo.cameraName = item.CameraName[tmpGroupNo];
                                    _areaInfo[fullAreaNo].imageInfo.type = COMMAND_TYPE_LIVE;
                                    _areaInfo[fullAreaNo].imageInfo.additionImageInfo.alarmMessage = "";
                                    _areaInfo[fullAreaNo].imageInfo.getTarget = 0;
                                    if (item.EquipmentId[tmpGroupNo] == 0)
                                    {
                                        _areaInfo[fullAreaNo].imageInfo.iconType = "";
                                    }
                                    else
                                    {
                                        _areaInfo[fullAreaNo].imageInfo.iconType = EquipmentManager.Instance.GetInfo(item.EquipmentId[tmpGroupNo], "IconType", null);

                                        if (camera.GetCameraInfo(_areaInfo[fullAreaNo].imageInfo.cameraID, out cameraModel) == 0)
                                        {
                                            _areaInfo[fullAreaNo].imageInfo.getTarget = cameraModel.GetTarget;
                                        }
                                    }
                                }
                                // Each slot creates its own Camera and disposes of it here.
                                camera.Dispose();
                                camera = null;
                                // tmpFlag becomes true as soon as any slot holds a nonzero
                                // equipment whose EquipmentType is 0. It later decides whether the
                                // large layouts are reduced and whether playback resumes.
                                if (item.EquipmentId[tmpGroupNo] != 0 && item.EquipmentType[tmpGroupNo] == 0)
                                {
                                    tmpFlag = true;
                                }
                            }
                            else
                            {
                                // An unused slot also loses its size and position, not only its
                                // image data.
                                _areaInfo[fullAreaNo].width = 0;
                                _areaInfo[fullAreaNo].height = 0;
                                _areaInfo[fullAreaNo].locationX = 0;
                                _areaInfo[fullAreaNo].locationY = 0;
                                _areaInfo[fullAreaNo].imageInfo.equipmentID = 0;
                                _areaInfo[fullAreaNo].imageInfo.equipmentName = "";
                                _areaInfo[fullAreaNo].imageInfo.equipmentType = 0;
                                _areaInfo[fullAreaNo].imageInfo.cameraID = 0;
                                _areaInfo[fullAreaNo].imageInfo.cameraCH = 0;
                                _areaInfo[fullAreaNo].imageInfo.cameraName = "";
                                _areaInfo[fullAreaNo].imageInfo.type = "";
                                _areaInfo[fullAreaNo].imageInfo.additionImageInfo.alarmMessage = "";
                                _areaInfo[fullAreaNo].imageInfo.iconType = "";
                                _areaInfo[fullAreaNo].imageInfo.getTarget = 0;
                            }

                            // The text for each slot is read from the same index that was just
                            // written, so tmpMessage holds the slots in fullAreaNo order.
                            if (fullArea == false)
                                tmpMessage = tmpMessage + imageInfoToString(fullAreaNo, _areaInfo);

                            else
                                tmpMessage = tmpMessage + imageInfoToString(tmpGroupIcon[tmpGroupNo], _areaInfo);

                        }
                        #endregion ここまで　10/15以降のグループメッセージ作成処理

                        // During playback with continue-play on and a tmpFlag equipment present,
                        // the 25, 36, 49 and 64 area modes are replaced by SixteenMode. The slot
                        // data above was still built for the original screen count.
                        switch (_areaMode)
                        {
                            case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            case ImageAreaUC.AreaModeType.ThirtySixMode:
                            case ImageAreaUC.AreaModeType.FortyNineMode:
                            case ImageAreaUC.AreaModeType.SixtyFourMode:
                                if (_playState != ImageAreaUC.PlayStateType.Live)
                                {
                                    if (tmpFlag == true && SettingData.Instance.PlayContiniue)
                                    {
                                        _areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                                        liveMainFormIP_resize();
                                    }
                                }
                                break;
                        }
                        // エリアモード追加
                        tmpMessage += "AreaMode:";
                        // The area mode goes into the message as its enum value wrapped in
                        // AreaMode markers. The value sent is the one after any reduction to
                        // SixteenMode.
                        tmpMessage += ((int)(this._areaMode)).ToString();
                        tmpMessage += ":AreaMode";
                        // 選択エリア追加
                        if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            // In OneMode the only valid area is 0, so the message reads
                            // SelectArea:0:SelectArea and _selectArea is reset to match.
                            tmpMessage += "SelectArea:0:SelectArea";
                            this._selectArea = 0;
                        }
                        else
                        {
                            // エリア単画面操作（前後頭出し等）利用のためのフラグを落します。
                            _singleAreaMode = false;

                            //選択エリアが使用可能かを調べる
                            selectAreaNoCheck(_areaMode, ref this._selectArea);
                            // The value appended here is the one selectAreaNoCheck may have
                            // adjusted for the new mode.
                            tmpMessage += "SelectArea:";
                            tmpMessage += _selectArea.ToString();
                            tmpMessage += ":SelectArea";
                        }
                        // MW_020:画面分割切り替え抑止対応 Add Start
                        this.WaitMutex(m_MutexMessage, Timeout.Infinite);
                        // The stop-all message and the image info message are sent while
                        // m_MutexMessage is held, so nothing else that takes this mutex can
                        // interleave between them. The wait has no timeout.
                        this.allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                        this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, tmpMessage);
                        this.ReleaseMutex(m_MutexMessage);
                        // MW_020:画面分割切り替え抑止対応 Add End

                        this.OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);

                        // 影響範囲：表示長が長い
                        this.lblRecorderAndCamName.Text = GetEquipmentName(_areaInfo[_selectArea].imageInfo.equipmentID) + " " +
                            GetCameraName(_areaInfo[_selectArea].imageInfo.cameraID);

                        // If the mode was reduced above, this is where the image area receives the
                        // reduced mode.
                        imageArea_AreaModeChange(_areaMode);
                        // These are the same conditions as the snapshot branch, checked again
                        // after tmpFlag is known. Resuming also needs an equipment that set
                        // tmpFlag; otherwise the state is forced to Live.
                        if (_playState != ImageAreaUC.PlayStateType.Live && tmpFlag != false && SettingData.Instance.PlayContiniue)
                        {
                            PlayContinue(temperaryImageInfo);
                        }
                        else
                            _playState = ImageAreaUC.PlayStateType.Live;
                    }
                    // The popup messages are sent to the back while the area refresh is requested
                    // with this process's number, then brought to the front again. A timeline
                    // fetch follows. For a DisplayDate at midnight of day D, it runs from D-1
                    // 00:00:00 to D+1 23:59:59.
                    popupMsgSendToBack();
                    this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this._procNumber, IntPtr.Zero);  // エリア初期化指示
                    popupMsgBringToFront();
                    //エリア単画面操作（前後頭出し等）利用のためのフラグを落します。
                    _singleAreaMode = false;

                    // 検索開始時間は選択しているグループ表示の1日前からにしておきます。
                    StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                }
                finally
                {
                    // Restoring only when the timer is disabled covers the timer stopped in the
                    // playback branch and also any path that left it stopped.
                    if (tmrStatus.Enabled == false)
                    {
                        tmrStatus.Enabled = true;
                    }
                    // DisposeDataMode is reset here so the controller event manager does not stay
                    // in dispose mode after an exception.
                    _cu950ControllerEventManager.DisposeDataMode = false;
                    Cursor = Cursors.Default;
                }
            }
        }
        #endregion コントロール定義処理

        #endregion MonAP

        #endregion InitializeComponents
    }
}
