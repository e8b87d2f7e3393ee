/*
 * Drives the search-result list's context menu on the main form and the Download tab tree. When
 * the menu opens, the group-play and download items are enabled or disabled from the selection,
 * the search kind and `_flgDownloadForm`, and the group-play submenu is filled with the groups
 * containing the selected results' cameras. Each submenu item's Tag holds its `GroupListItem`,
 * which the click handler reads back. The click handler rebuilds `_areaInfo` for every area from
 * that group's layout and encodes it, with the selected result's recording time, into one tagged
 * string. It sends that string with `WMP_MAIN_P_PLAY_MULTI`, then restores image display and
 * restarts timeline fetching. Separately, the Download tree is built from equipment and camera
 * lists filtered by the logged-on user's partition, and a helper resolves an equipment's time zone
 * from its model.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 再生マルチ用処理
        /// <summary>
        /// 検索結果 contextMenu Opening
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void cmnSearchResult_Opening(object sender, CancelEventArgs e)
        {
            // `e` may be null when the handler is called directly; the menu itself is never
            // cancelled, and each branch below only enables or disables items.
            if (e != null)
            {
                e.Cancel = false;
            }

            // With nothing selected, both group play and download are disabled in the final else
            // branch.
            if (lvwSearchResult.SelectedItems.Count != 0)
            {
                // Group play is offered only for VMD searches or when the SD backup search
                // condition is 1 or 2. Any other search kind still gets download, but group play
                // is disabled.
                if (_searchForm.SearchInfo.searchType == SearchForm.KindOfSearch.Vmd ||
                 _searchForm.SearchInfo.eventSearchCondition.SdBackupSearch == (SearchEventExistence)1 ||
                 _searchForm.SearchInfo.eventSearchCondition.SdBackupSearch == (SearchEventExistence)2)
                {
                    //選択あり
                    if (true)
                    {
                        // Group play is enabled even if no group matches; the placeholder added
                        // below then makes the submenu show a disabled entry instead.
                        cmnSearchResultGroupPlay.Enabled = true;

                        // Download stays disabled while `_flgDownloadForm` is set, in both the
                        // group-play branch and the else branch.
                        if (_flgDownloadForm)
                        {
                            cmnSearchResultDownload.Enabled = false;
                        }
                        else
                        {
                            cmnSearchResultDownload.Enabled = true;
                        }

                        // The submenu is rebuilt each time the menu opens, so groups matched for
                        // an earlier selection do not linger.
                        cmnSearchResultGroupPlay.DropDownItems.Clear();

                        // `outFlg` records whether any group matched. `cnt` is the index of the
                        // item just added by `Add(string)`, used to set that item's Tag and Image.
                        bool outFlg = false;
                        int cnt = 0;
                        //選択されている項目からグループへ
                        foreach (ListViewItem lvi in lvwSearchResult.SelectedItems)
                        {
                            // Rows with no Tag carry no `SearchResultItem` and contribute no
                            // groups.
                            if (lvi.Tag != null)
                            {
                                SearchResultItem item = (SearchResultItem)lvi.Tag;

                                // Every group is checked against every selected result, and a
                                // group is added once per matching camera slot. For example, two
                                // selected results from cameras that are both in one group list
                                // that group twice.
                                foreach (ListViewItem lvig in lvwGroup.Items)
                                {
                                    // The cast requires every item in `lvwGroup` to be a
                                    // `GroupListItem`.
                                    GroupListItem groupItem = (GroupListItem)lvig;
                                    foreach (int controlSev in groupItem.CameraId)
                                    {
                                        if (controlSev == item.CameraId)
                                        {
                                            // A single "&" in a ToolStrip item's text is taken as
                                            // a mnemonic prefix, so it is doubled to show a
                                            // literal ampersand.
                                            cmnSearchResultGroupPlay.DropDownItems.Add(groupItem.Text.Replace("&", "&&"));
                                            // The click handler reads this Tag to know which group
                                            // to play.
                                            cmnSearchResultGroupPlay.DropDownItems[cnt].Tag = groupItem;

                                            // The icon index does not follow the case order. For
                                            // example, 1 to 64 areas use images 0 to 7, 6 uses 8,
                                            // 7 uses 11, 301 uses 9 and 302 uses 10. A count not
                                            // listed, such as 3, leaves the item without an image.
                                            switch (groupItem.ScreenCount)
                                            {
                                                case 1:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[0];
                                                    break;
                                                case 4:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[1];
                                                    break;
                                                case 9:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[2];
                                                    break;
                                                case 16:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[3];
                                                    break;
                                                case 25:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[4];
                                                    break;
                                                case 36:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[5];
                                                    break;
                                                case 49:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[6];
                                                    break;
                                                case 64:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[7];
                                                    break;
                                                case 6:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[8];
                                                    break;
                                                case 7:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[11];
                                                    break;
                                                case 10:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[12];
                                                    break;
                                                case 13:
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[13];
                                                    break;
                                                case 301://3Aモード
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[9];
                                                    break;
                                                case 302://3Bモード
                                                    cmnSearchResultGroupPlay.DropDownItems[cnt].Image =
                                                        IconManager.Instance.GroupImageList.Images[10];
                                                    break;
                                                default:
                                                    break;
                                            }
                                            outFlg = true;
                                            cnt++;
                                        }

                                    }
                                }
                            }
                        }
                        // When no group contains any selected camera, one disabled entry with the
                        // localized "nothing" text is shown at index 0.
                        if (!outFlg)
                        {
                            cmnSearchResultGroupPlay.DropDownItems.Add(this._mainRM.GetString("MF_SEARCHRESULT_GROUP_NOTHING"));
                            cmnSearchResultGroupPlay.DropDownItems[0].Enabled = false;
                        }
                    }
                }
                else
                {
                    // Other search kinds cannot play a group, but download follows the same
                    // `_flgDownloadForm` rule as above.
                    cmnSearchResultGroupPlay.Enabled = false;
                    if (_flgDownloadForm)
                    {
                        cmnSearchResultDownload.Enabled = false;
                    }
                    else
                    {
                        cmnSearchResultDownload.Enabled = true;
                    }
                }
            }
            else
            {
                cmnSearchResultGroupPlay.Enabled = false;
                cmnSearchResultDownload.Enabled = false;
            }

        }

        /// <summary>
        ///　指定したグループ一覧ドロップダウンリストメニュークリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void cmnSearchResultGroupPlay_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The message is built from tagged segments, each written as "Name:value:Name"
            // (SelectArea, ScreenCount, per-area image info, PlayTime), in the order appended
            // below.
            string message = "";
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.Operation, "cmnSearchResultGroupPlay_DropDownItemClicked()");
                this.Cursor = Cursors.WaitCursor;
                // `DisposeDataMode` stays true for the whole switch and is reset in finally, even
                // when an exception escapes.
                _cu950ControllerEventManager.DisposeDataMode = true;

                //コントロールのタイマー止める
                this.StopControlTimer();

                //エリア情報更新タイマ停止グループ変更
                StopImageAreaReportEntry();
                // The Tag was set when the submenu was built in `cmnSearchResult_Opening`.
                GroupListItem item = (GroupListItem)e.ClickedItem.Tag;

                // `screenCount` is the value sent in the message and may be lowered to 16 below.
                // `item.ScreenCount` itself is left unchanged for the area loop.
                int screenCount = item.ScreenCount;
                _areaMode = ScreenCntToAreaMode(item.ScreenCount);

                // A mode of 25, 36, 49 or 64 areas is played in the 16-area layout. For example, a
                // group whose mode maps to `ThirtySixMode` is sent as ScreenCount:16, while its
                // 36-entry layout still drives the area loop.
                if (_areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode ||
                    _areaMode == ImageAreaUC.AreaModeType.ThirtySixMode ||
                    _areaMode == ImageAreaUC.AreaModeType.FortyNineMode ||
                    _areaMode == ImageAreaUC.AreaModeType.SixtyFourMode)
                {
                    _areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                    screenCount = 16;
                }

                // The group sequence goes to both the audio-extraction and cropping messages and
                // is remembered in `_lastGroupID`.
                this.allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, item.GroupSeq.ToString());
                this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, item.GroupSeq.ToString());
                _lastGroupID = item.GroupSeq;

                // On camera-control panel pages 2 and 3, the mic-return click handler is run with
                // null arguments before the layout changes.
                if ((cameraControlPanelPage == 2) || (cameraControlPanelPage == 3))
                {
                    picMicReturn_MouseClick(null, null);
                }

                //エリア画像停止
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                // Area images are turned off before the resize, and the area-image-on message is
                // only sent after the play message.
                liveMainFormIP_resize();

                // The single-area mode always selects area 0 and tells the areas so.
                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                {
                    message += "SelectArea:" + 0 + ":SelectArea";
                    _selectArea = 0;
                    //選択エリア切り替え(エリア1)
                    allIP_SendMessage(WM_MAIN_P_AREA_CHANGE, 0, IntPtr.Zero);
                }
                else
                {
                    // Any multi-area layout clears `_singleAreaMode`.
                    if (_singleAreaMode)
                    {
                        _singleAreaMode = false;
                    }
                    // `selectAreaNoCheck` may adjust `_selectArea` through ref. If it returns
                    // false, the selection falls back to area 0 and the change is broadcast.
                    if (!selectAreaNoCheck(_areaMode, ref _selectArea))
                    {
                        _selectArea = 0;
                        //選択エリア切り替え(エリア1)
                        allIP_SendMessage(WM_MAIN_P_AREA_CHANGE, 0, IntPtr.Zero);
                    }

                    message += "SelectArea:";
                    message += _selectArea.ToString();
                    message += ":SelectArea";
                }

                // Called with the possibly lowered mode, so the area count matches the layout
                // actually played.
                ChangeRaiseNumberOfArea(_areaMode);

                //送信情報
                message += "ScreenCount:";
                message += screenCount.ToString();
                message += ":ScreenCount";

                AsDateTime playTime = null;

                // `screenCount2` only selects the area-number table. A group count of 3 is turned
                // into `THREE_A_SCREEN` or `THREE_B_SCREEN`, depending on whether the current area
                // mode is `ThreeAMode`.
                int screenCount2 = item.ScreenCount;

                if (item.ScreenCount == 3)
                {
                    if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                    {
                        screenCount2 = THREE_A_SCREEN;
                    }
                    else
                    {
                        screenCount2 = THREE_B_SCREEN;
                    }
                }

                // `areaNo` maps a position in the group layout to a screen area index in
                // `_areaInfo`.
                int[] areaNo = _screenComponent.GetAreaNo(screenCount2);

                int equipOrder = 0;
                // All `MAX_AREA` areas are visited, so each area is either filled from the group
                // or cleared. Each area's info is appended to the message exactly once.
                for (int i = 0; i < MAX_AREA; i++)
                {
                    bool flg = false;
                    // Returns the group layout position for area `i`, or -1 if the area is outside
                    // the group. `flg` chooses whether the data goes to `areaNo[equipOrder]`
                    // (true) or to `i` itself (false).
                    equipOrder = fullAreaNoToGroupLayoutNo(item.ScreenCount, i, areaNo, out flg);

                    if (equipOrder != -1)
                    {
                        // A new `Camera` object is created for each filled area and disposed after
                        // its lookup.
                        Camera camera = new Camera();
                        CameraModel cameCatalogName = null;

                        if (flg == true)
                        {
                            _areaInfo[areaNo[equipOrder]].imageInfo.equipmentID = item.EquipmentId[equipOrder];
                            _areaInfo[areaNo[equipOrder]].imageInfo.equipmentName = item.EquipmentName[equipOrder];
                            _areaInfo[areaNo[equipOrder]].imageInfo.equipmentType = item.EquipmentType[equipOrder];
                            _areaInfo[areaNo[equipOrder]].imageInfo.cameraID = item.CameraId[equipOrder];
                            _areaInfo[areaNo[equipOrder]].imageInfo.cameraCH = item.CameraCh[equipOrder];
                            _areaInfo[areaNo[equipOrder]].imageInfo.cameraName = item.CameraName[equipOrder];
                            // Every filled area is marked with the live command type, its alarm
                            // message is cleared and its `getTarget` is reset.
                            _areaInfo[areaNo[equipOrder]].imageInfo.type = COMMAND_TYPE_LIVE;
                            _areaInfo[areaNo[equipOrder]].imageInfo.additionImageInfo.alarmMessage = "";
                            _areaInfo[areaNo[equipOrder]].imageInfo.getTarget = 0;

                            //追加：カメラのアイコンタイプ取得
                            if (item.EquipmentId[equipOrder] == 0)
                            {
                                // Equipment ID 0 gets an empty icon type and skips the camera
                                // lookup, so `getTarget` stays 0.
                                _areaInfo[areaNo[equipOrder]].imageInfo.iconType = "";
                            }
                            else
                            {
                                // The icon type comes from the equipment's "IconType" entry.
                                _areaInfo[areaNo[equipOrder]].imageInfo.iconType =
                                    FW.Equipments.EquipmentManager.Instance.GetInfo(
                                    item.EquipmentId[equipOrder], "IconType", null);

                                // `getTarget` is taken from the camera catalog only when
                                // `GetCameraInfo` returns 0; any other result leaves it at 0.
                                if (camera.GetCameraInfo(_areaInfo[areaNo[equipOrder]].imageInfo.cameraID,
                                                                                    out cameCatalogName) == 0)
                                {
                                    _areaInfo[areaNo[equipOrder]].imageInfo.getTarget = cameCatalogName.GetTarget;
                                }
                            }
                        }
                        else
                        {
                            // Same fields as the branch above, but written to area `i` instead of
                            // the mapped area.
                            _areaInfo[i].imageInfo.equipmentID = item.EquipmentId[equipOrder];
                            _areaInfo[i].imageInfo.equipmentName = item.EquipmentName[equipOrder];
                            _areaInfo[i].imageInfo.equipmentType = item.EquipmentType[equipOrder];
                            _areaInfo[i].imageInfo.cameraID = item.CameraId[equipOrder];
                            _areaInfo[i].imageInfo.cameraCH = item.CameraCh[equipOrder];
                            _areaInfo[i].imageInfo.cameraName = item.CameraName[equipOrder];
                            _areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;
                            _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                            _areaInfo[i].imageInfo.getTarget = 0;

                            //追加：カメラのアイコンタイプ取得
                            if (item.EquipmentId[equipOrder] == 0)
                            {
                                _areaInfo[i].imageInfo.iconType = "";
                            }
                            else
                            {
                                _areaInfo[i].imageInfo.iconType =
                                    FW.Equipments.EquipmentManager.Instance.GetInfo(item.EquipmentId[equipOrder], "IconType", null);

                                if (camera.GetCameraInfo(_areaInfo[i].imageInfo.cameraID, out cameCatalogName) == 0)
                                {
                                    _areaInfo[i].imageInfo.getTarget = cameCatalogName.GetTarget;
                                }
                            }
                        }

                        camera.Dispose();
                        camera = null;
                    }
                    else
                    {
                        // Areas outside the group have size, position and image info zeroed, so a
                        // camera from the previous layout is not re-sent.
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

                    // The serialized area is the same slot that was written above: `i` when `flg`
                    // is false, otherwise `areaNo[equipOrder]`.
                    if (flg == false)
                    {
                        message += imageInfoToString(i, _areaInfo); //送信文字列をセット
                    }
                    else
                    {
                        message += imageInfoToString(areaNo[equipOrder], _areaInfo); //送信文字列をセット
                    }
                }

                // When several results are selected the last one's time wins; rows without a Tag
                // are skipped, as the group menu skips them.
                foreach (ListViewItem lvi in lvwSearchResult.SelectedItems)
                {
                    if (lvi.Tag == null) continue;
                    SearchResultItem resultItem = (SearchResultItem)lvi.Tag;
                    playTime = resultItem.RecordDateTime;
                }

                // The play time is written as seven comma-separated GMT fields, from year to
                // millisecond. The time zone and a summer-time flag of "1" or "0" follow.
                message += "PlayTime:";
                message += playTime.Gmt.Year.ToString() + ",";
                message += playTime.Gmt.Month.ToString() + ",";
                message += playTime.Gmt.Day.ToString() + ",";
                message += playTime.Gmt.Hour.ToString() + ",";
                message += playTime.Gmt.Minute.ToString() + ",";
                message += playTime.Gmt.Second.ToString() + ",";
                message += playTime.Gmt.Millisecond.ToString() + ",";
                message += playTime.TimeZone.ToString() + ",";
                if (playTime.Summertime)
                {
                    message += "1";
                }
                else
                {
                    message += "0";
                }

                message += ":PlayTime";

                // One message carries the selection, screen count, every area's info and the play
                // time for the multi-area playback.
                allIP_SendMessageString(WMP_MAIN_P_PLAY_MULTI, message);

                //プレイモード変更
                _playState = ImageAreaUC.PlayStateType.Play;

                // The group-play click is recorded in the operation log.
                OperationLogWriterLap("OPE_LOG_SEARCH_RET_CLICK_GROUP_PLAY", false, false, false);

                // The label shows the equipment and camera names of the currently selected area
                // after the rebuild.
                lblRecorderAndCamName.Text = GetEquipmentName(_areaInfo[_selectArea].imageInfo.equipmentID) + " "
                                            + GetCameraName(_areaInfo[_selectArea].imageInfo.cameraID);


                // Applied after the message is sent, using the possibly lowered 16-area mode.
                imageArea_AreaModeChange(_areaMode);

                //SD状態変更通知
                SetDisplaySdPlayMode(SdSearchStatus.None);

                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);

                // Timeline data is requested from one day before `TLControl.DisplayDate` to one
                // second before two days after it. If DisplayDate is midnight of day D, the range
                // is D-1 00:00:00 through D+1 23:59:59.
                StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2.0).AddSeconds(-1.0));

                //同時録画機器同期移動の対象のグループを集める関数で使用する。
                _forceSyncMove = true;
            }
            catch
            {
                // Exceptions propagate to the caller unchanged; the finally block still resets
                // `DisposeDataMode` and the cursor.
                throw;
            }
            finally
            {
                _cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Downloadタブ設定
        /// </summary>
        /// <createDate>2011/09/12</createDate>
        private void SetDownloadTree()
        {
            // Rebuilds the Download tab tree: one node per listed camera-type equipment, with
            // child nodes for its cameras.
            APLog.Print("MainForm", APLog.LogLevel.Operation, "SetDownloadTree()");

            // The tree is cleared first, so repeated calls replace rather than append nodes.
            tvwDownload.Nodes.Clear();

            //機種情報取得
            CommandInfo equipCommand;

            // If the equipment command is missing or did not succeed, the tree is left empty.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equipCommand);

            if (equipCommand != null && equipCommand.CommandStatus == CommandStatus.Succeed)
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)equipCommand.Command;

                Collection<EquipmentModel> equipModels = new Collection<EquipmentModel>();

                // A return value of 0 is treated as success; any other value leaves the tree
                // empty.
                if (equipmentInfo.GetEquipmentList(out equipModels) == 0)
                {
                    foreach (EquipmentModel equipModel in equipModels)
                    {
                        // Only equipment of type `ET_CAMERA` that the logged-on user's equipment
                        // partition enables is listed.
                        if (((equipModel.EquipmentType != (int)EquipmentInfo.EquipmentTypeDefine.ET_ALERT_DISPLAY) &&
                             (equipModel.EquipmentType != (int)EquipmentInfo.EquipmentTypeDefine.ET_ALERT_DISPLAY_EX)) &&
                             PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)
                                 PermissionController.CameraPartition.PartitionType.Equipment, equipModel.EquipmentId) &&
                             equipModel.EquipmentType == (int)EquipmentInfo.EquipmentTypeDefine.ET_CAMERA)
                        {
                            // Equipment whose catalog name is "VI" is shown only when the
                            // VideoInput license option is present.
                            if ((equipModel.CatalogName != "VI") || ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VideoInput))
                            {
                                EquipmentTreeNode equipmentTreeNode = new EquipmentTreeNode();

                                equipmentTreeNode.Text = equipModel.EquipmentName;
                                equipmentTreeNode.EquipmentId = equipModel.EquipmentId;
                                equipmentTreeNode.EquipmentType = equipModel.EquipmentType;
                                // The same icon index is used for the normal and selected states.
                                int equipImageIndex = IconManager.SerchEquipmentIconType(equipModel.EquipmentId);
                                equipmentTreeNode.ImageIndex = equipImageIndex;
                                equipmentTreeNode.SelectedImageIndex = equipImageIndex;

                                // The equipment node is added before its cameras are queried, so
                                // it stays in the tree with no children if the camera query fails.
                                this.tvwDownload.Nodes.Add(equipmentTreeNode);

                                //カメラ情報の取得
                                CommandInfo cameraCommand;

                                // The camera command is queried again for each listed equipment.
                                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraCommand);

                                if (cameraCommand != null && cameraCommand.CommandStatus == CommandStatus.Succeed)
                                {
                                    ICameraInfo cameraInfo = (ICameraInfo)cameraCommand.Command;

                                    Collection<CameraModel> cameraModels = new Collection<CameraModel>();

                                    // Only cameras of this equipment are returned; a nonzero
                                    // result leaves the node without children.
                                    if (cameraInfo.GetCameraList(equipModel.EquipmentId, out cameraModels) == 0)
                                    {
                                        foreach (CameraModel cameraModel in cameraModels)
                                        {
                                            //TV1000チェック追加
                                            if ((false == Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic.MicInfoManager.Instance.CheckNetworkMic(cameraModel.CatalogName, cameraModel.VersionNo))
                                                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)
                                                    PermissionController.CameraPartition.PartitionType.Camera, cameraModel.CameraId))
                                            {
                                                // Reached only for cameras that `CheckNetworkMic`
                                                // does not report as a network mic and that the
                                                // user's camera partition enables.
                                                var dataTreeNode = new EquipmentTreeNode();

                                                dataTreeNode.Text = cameraModel.CameraName;
                                                dataTreeNode.CameraId = cameraModel.CameraId;
                                                dataTreeNode.CameraCh = cameraModel.ChannelId;
                                                dataTreeNode.EquipmentId = cameraModel.EquipmentId;
                                                int cameraImageIndex =
                                                    IconManager.SerchCameraIconType(cameraModel.PanTiltType);
                                                dataTreeNode.ImageIndex = cameraImageIndex;
                                                dataTreeNode.SelectedImageIndex = cameraImageIndex;

                                                // Camera nodes carry camera ID, channel and
                                                // equipment ID, and are nested under their equipment
                                                // node.
                                                equipmentTreeNode.Nodes.Add(dataTreeNode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //2011/10/03 WMV_1過去ログ日時表示不正対応
        /// <summary>
        /// 指定した機器のタイムゾーン情報を取得します。
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <returns>機器のタイムゾーン情報</returns>
        private TimeZoneInfo getEquipmentTimeZoneInfo(int equipmentID)
        {
            // Falls back to the local time zone when the model cannot be read or no table entry
            // matches its time zone.
            TimeZoneInfo timeZone = TimeZoneInfo.Local;

            EquipmentModel model = getEquipmentModelInfo(equipmentID);

            if (model != null)
            {
                // `timeZoneInfos` is searched linearly for a `RegistIdx` equal to the model's
                // `TimeZone` value; the first match wins.
                for (int i = 0; i < timeZoneInfos.Length; i++)
                {
                    if (this.timeZoneInfos[i].RegistIdx == model.TimeZone)
                    {
                        string timeZoneId = this.timeZoneInfos[i].TimeZoneID;

                        // `FindSystemTimeZoneById` throws if the ID is not known on this system,
                        // so a bad table entry surfaces as an exception rather than a fallback.
                        timeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);

                        break;
                    }
                }
            }

            return timeZone;
        }

        /// <summary>
        /// 指定した機器の情報モデルを取得します。
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <returns>機器情報モデル</returns>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            // Used by `getEquipmentTimeZoneInfo` to read an equipment's stored settings.
            CommandInfo equipCommand;

            // A missing or failed equipment command yields null.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equipCommand);

            if (equipCommand != null && equipCommand.CommandStatus == CommandStatus.Succeed)
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)equipCommand.Command;

                EquipmentModel equipModel;

                // Only a return value of 0 counts as found; any other result falls through to
                // null.
                if (equipmentInfo.GetEquipmentInfo(equipmentID, out equipModel) == 0)
                {
                    return equipModel;
                }
            }

            return null;
        }

    }
}
