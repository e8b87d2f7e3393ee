/*
 * Handles the search-result list's context menu: when it opens, the code decides which entries are
 * enabled and fills the group-play submenu with the groups that contain the selected rows'
 * cameras. Choosing one of those groups rebuilds the display areas for the group's layout. It then
 * sends a single tagged multi-playback string through allIP_SendMessageString, timed from a
 * selected record. The chosen GroupListItem passes from the opening handler to the click handler
 * through each submenu item's Tag. The file also builds the download tree of equipment and cameras
 * the logged-on user may see, and looks up an equipment's model and time zone through
 * PermissionController command queries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;


using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;

using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

using Lorvolin.Bus.Asx.FW.DateLib;
using System.Runtime.Remoting.Lifetime;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : System.Windows.Forms.Form
    {
        #region 検索結果
        /// <summary>
        /// Runs each time the result list's context menu is about to open, so the enabled state and
        /// the group submenu are recomputed from the current selection on every opening.
        /// </summary>
        private void cmnSearchResult_Opening(object sender, CancelEventArgs e)
        {
            // The menu is never cancelled here; the null check only guards the assignment.
            if (e != null)
            {
                e.Cancel = false;
            }

            //未選択時はグループ再生、ダウンロードメニューは非活性にする
            if (lvwSearchResult.SelectedItems.Count == 0)
            {
                cmnSearchResultGroupPlay.Enabled = false;
                cmnSearchResultDownload.Enabled = false;
                // Returning early skips the submenu rebuild, but the disabled parent entry keeps
                // any old items out of reach.
                return;
            }

            // Group play is offered only for Vmd searches and for SD backup or SD memory event
            // searches; every other search takes the else branch, where group play is disabled and
            // only download availability is set.
            if (_searchForm.SearchInfo.searchType == SearchForm_4K.KindOfSearch.Vmd ||
                _searchForm.SearchInfo.eventSearchCondition.SdBackupSearch == Logic.Equipments.SearchEventExistence.SdBackupSearch ||
                _searchForm.SearchInfo.eventSearchCondition.SdBackupSearch == Logic.Equipments.SearchEventExistence.SdMemorySearch)
            {
                //映像異常検知, SDバックアップ検索
                cmnSearchResultGroupPlay.Enabled = true;

                // Download is disabled whenever _flgDownloadForm is set; the else branch below
                // applies the same rule.
                if (_flgDownloadForm)
                {
                    cmnSearchResultDownload.Enabled = false;
                }
                else
                {
                    cmnSearchResultDownload.Enabled = true;
                }
                // Clearing first is what lets itemCount serve as the index of the item that Add
                // has just appended.
                cmnSearchResultGroupPlay.DropDownItems.Clear();

                //次にグループにあるかを調べる
                bool flgFound = false;
                int itemCount = 0; //ソートされているので雑に後に足していけばいい
                // For every selected row, each camera id in every group that equals the row's
                // CameraId appends one submenu entry for that group.
                foreach (ListViewItem lvwSearchResultItem in lvwSearchResult.SelectedItems)
                {
                    // Rows without a Tag carry no SearchResultItem and are skipped.
                    if (lvwSearchResultItem.Tag == null) continue;

                    var rowItem = (Logic.Equipments.SearchResultItem)lvwSearchResultItem.Tag;
                    var equipmentID = rowItem.CameraId;

                    foreach (GroupListItem lvwGroupItem in lvwGroup.Items)
                    {
                        foreach (int id in lvwGroupItem.CameraId)
                        {
                            if (id == equipmentID)
                            {
                                //グループに含まれている
                                this.cmnSearchResultGroupPlay.DropDownItems.Add(lvwGroupItem.Text.Replace("&", "&&"));
                                // The text added just above has its ampersands doubled so the menu
                                // shows them literally instead of as mnemonic markers; the Tag
                                // keeps the GroupListItem that the click handler casts back.
                                this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Tag = lvwGroupItem;
                                this.cmnSearchResultGroupPlay.DropDownItems[itemCount].ImageScaling = ToolStripItemImageScaling.None;
                                int screenCount = lvwGroupItem.ScreenCount;//スクリーンコードで画像を表示
                                // Maps the screen count to a GroupImageList4K index that does not
                                // follow the count's order: 6 uses image 8, while 7, 10 and 13 use
                                // 11, 12 and 13. A count with no case leaves the item without an
                                // image.
                                switch (screenCount)
                                {
                                    case 1:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[0];
                                        break;
                                    case 4:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[1];
                                        break;
                                    case 6:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[8];
                                        break;
                                    case 9:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[2];
                                        break;
                                    case 16:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[3];
                                        break;
                                    case 25:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[4];
                                        break;
                                    case 36:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[5];
                                        break;
                                    case 49:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[6];
                                        break;
                                    case 64:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[7];
                                        break;
                                    case THREE_A_SCREEN:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[9];
                                        break;
                                    case THREE_B_SCREEN:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[10];
                                        break;
                                    case 7:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[11];
                                        break;
                                    case 10:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[12];
                                        break;
                                    case 13:
                                        this.cmnSearchResultGroupPlay.DropDownItems[itemCount].Image = IconManager.Instance.GroupImageList4K.Images[13];
                                        break;
                                }

                                // itemCount advances only after an item is added, keeping it
                                // aligned with DropDownItems.
                                flgFound = true;
                                itemCount++;
                            }
                        }
                    }
                }

                // When no selected camera belongs to any group, one disabled placeholder, whose
                // text comes from the resource manager, is placed at index 0 so the submenu does
                // not open empty.
                if (!flgFound)
                {
                    this.cmnSearchResultGroupPlay.DropDownItems.Add(_mainRM.GetString("MF_SEARCHRESULT_GROUP_NOTHING"));
                    this.cmnSearchResultGroupPlay.DropDownItems[0].Enabled = false;
                }
            }
            else
            {
                //上記以外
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

        /// <summary>
        /// Reconfigures the display areas to the clicked group's layout and starts multi-area
        /// playback. The whole command is built in tmpString as tagged segments: SelectArea,
        /// ScreenCount, one segment per display area, then PlayTime.
        /// </summary>
        private void cmnSearchResultGroupPlay_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string tmpString = "";
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.Information, "cmnSearchResultGroupPlay_DropDownItemClicked()");
                // The wait cursor and DisposeDataMode are set before any work and both are
                // restored in the finally block, including when an exception propagates.
                this.Cursor = Cursors.WaitCursor;
                _cu950ControllerEventManager.DisposeDataMode = true;
                StopControlTimer();

                //ポップアップ報知解除
                StopImageAreaReportEntry();

                //メニュー選択
                GroupListItem groupItem = (GroupListItem)e.ClickedItem.Tag;

                //スクリーンコードリスト取得 3画面スクリーンの場合に表示個別決定に使用
                int[] areaList = null;
                //グループスクリーンコード/画面数取得
                int screenCode = groupItem.ScreenCount;
                // screenCode and screenCount start from the same value but diverge: screenCount is
                // clamped for the ScreenCount segment, while screenCode is switched for
                // three-screen A/B layouts and used to fetch area numbers.
                int screenCount = groupItem.ScreenCount;

                //必要な画面数の表示器を探す
                _areaMode = ScreenCntToAreaMode(groupItem.ScreenCount);

                //25画面以上は16画面に強制的に変更 前回2情報で不整合を起こす可能性が有るため予防的処理
                if ((_areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode) ||
                    (_areaMode == ImageAreaUC.AreaModeType.ThirtySixMode) ||
                    (_areaMode == ImageAreaUC.AreaModeType.FortyNineMode) ||
                    (_areaMode == ImageAreaUC.AreaModeType.SixtyFourMode))
                {
                    // For example, a 36-screen group is shown in SixteenMode and sent as
                    // "ScreenCount:16:ScreenCount", while screenCode stays 36, so areaList is
                    // still taken for the group's own code.
                    _areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                    screenCount = 16;
                }

                // Both group-id messages go out before the display is switched off, and
                // _lastGroupID records the group now shown.
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, groupItem.GroupSeq.ToString());
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, groupItem.GroupSeq.ToString());
                _lastGroupID = groupItem.GroupSeq;

                //音声メニュー表示時は非表示に戻す
                if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
                {
                    // Calls the mouse handler directly with null arguments to close the audio
                    // panel when page 2 or 3 is showing.
                    this.picMicReturn_MouseClick(null, null);
                }

                //表示停止イベント送信
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                // Display output was switched off just above and is switched back on only after
                // the new layout and the play command have been sent.
                liveMainFormIP_resize();

                //選択表示器決定
                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                {
                    //1画面
                    tmpString += "SelectArea:";
                    // A one-screen layout always selects area 0 and announces the area change.
                    tmpString += "0";
                    tmpString += ":SelectArea";
                    _selectArea = 0;
                    allIP_SendMessage(WM_MAIN_P_AREA_CHANGE, 0, IntPtr.Zero);
                }
                else
                {
                    if (_singleAreaMode == true)
                    {
                        // 1画面表示 -> マルチ画面表示
                        _singleAreaMode = false;
                    }
                    // The current _selectArea is kept if selectAreaNoCheck accepts it for the new
                    // mode; otherwise it falls back to 0 with the same area-change message as the
                    // one-screen path.
                    if (selectAreaNoCheck(_areaMode, ref _selectArea) == false)
                    {
                        _selectArea = 0;
                        allIP_SendMessage(WM_MAIN_P_AREA_CHANGE, 0, IntPtr.Zero);
                    }
                    tmpString += "SelectArea:";
                    tmpString += _selectArea.ToString();
                    tmpString += ":SelectArea";
                }

                //表示器数変更通知
                ChangeRaiseNumberOfArea(_areaMode);

                //画面数送信
                tmpString += "ScreenCount:";
                // This is the clamped count, not necessarily the group's ScreenCount.
                tmpString += screenCount.ToString();
                tmpString += ":ScreenCount";

                //再生時間
                AsDateTime date = null;

                //個別情報
                // 3画面スクリーンの場合 A/B判別
                if (groupItem.ScreenCount == 3)
                {
                    if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                    {
                        // For a ScreenCount of 3, the area mode returned by ScreenCntToAreaMode
                        // decides between the A and B screen codes, which select different
                        // area-number lists.
                        screenCode = THREE_A_SCREEN;
                    }
                    else
                    {
                        screenCode = THREE_B_SCREEN;
                    }
                }
                //3画面スクリーン判別
                //スクリーンコードリスト取得
                areaList = _screenComponent.GetAreaNo(screenCode);

                //必要領域検出/情報格納
                int serchAreaNo = 0;
                // Visits all 64 display areas. Each area is either filled from the group or reset
                // so that nothing from the previous layout remains, and each iteration appends
                // exactly one imageInfoToString segment.
                for (int dispArea = 0; dispArea < 64; dispArea++)
                {
                    bool existThreeArea = false;
                    // Returns an index into the group's per-camera arrays, or -1 when this display
                    // area is unused; existThreeArea marks a three-screen mapping whose real
                    // display area is areaList[serchAreaNo].
                    serchAreaNo = fullAreaNoToGroupLayoutNo(groupItem.ScreenCount, dispArea, areaList, out existThreeArea);
                    if (serchAreaNo != -1)
                    {
                        //使用領域
                        Camera camera = new Camera();
                        Logic.DataModel.OperationDataModel.CameraModel cm = null;
                        // Both branches set the same fields; they differ only in the _areaInfo
                        // index being written.
                        if (existThreeArea)
                        {
                            //3画面スクリーンの場合対応する表示領域に格納
                            _areaInfo[areaList[serchAreaNo]].imageInfo.equipmentID = groupItem.EquipmentId[serchAreaNo];
                            _areaInfo[areaList[serchAreaNo]].imageInfo.equipmentName = groupItem.EquipmentName[serchAreaNo];
                            _areaInfo[areaList[serchAreaNo]].imageInfo.equipmentType = groupItem.EquipmentType[serchAreaNo];
                            _areaInfo[areaList[serchAreaNo]].imageInfo.cameraID = groupItem.CameraId[serchAreaNo];
                            _areaInfo[areaList[serchAreaNo]].imageInfo.cameraCH = groupItem.CameraCh[serchAreaNo];
                            _areaInfo[areaList[serchAreaNo]].imageInfo.cameraName = groupItem.CameraName[serchAreaNo];
                            _areaInfo[areaList[serchAreaNo]].imageInfo.type = COMMAND_TYPE_LIVE;
                            _areaInfo[areaList[serchAreaNo]].imageInfo.additionImageInfo.alarmMessage = "";
                            //カメラオプション情報
                            _areaInfo[areaList[serchAreaNo]].imageInfo.getTarget = 0;

                            // An EquipmentId of 0 skips both lookups, leaving an empty icon type
                            // and getTarget 0.
                            if (groupItem.EquipmentId[serchAreaNo] == 0)
                            {
                                _areaInfo[areaList[serchAreaNo]].imageInfo.iconType = "";
                            }
                            else
                            {
                                _areaInfo[areaList[serchAreaNo]].imageInfo.iconType =
                                    EquipmentManager.Instance.GetInfo(groupItem.EquipmentId[serchAreaNo], "IconType", null);

                                // getTarget is copied only when GetCameraInfo returns 0; any other
                                // result leaves it at 0.
                                if (camera.GetCameraInfo(_areaInfo[areaList[serchAreaNo]].imageInfo.cameraID, out cm) == 0)
                                {
                                    _areaInfo[areaList[serchAreaNo]].imageInfo.getTarget = cm.GetTarget;
                                }
                            }
                        }
                        else
                        {
                            //表示画面を格納
                            _areaInfo[dispArea].imageInfo.equipmentID = groupItem.EquipmentId[serchAreaNo];
                            _areaInfo[dispArea].imageInfo.equipmentName = groupItem.EquipmentName[serchAreaNo];
                            _areaInfo[dispArea].imageInfo.equipmentType = groupItem.EquipmentType[serchAreaNo];
                            _areaInfo[dispArea].imageInfo.cameraID = groupItem.CameraId[serchAreaNo];
                            _areaInfo[dispArea].imageInfo.cameraCH = groupItem.CameraCh[serchAreaNo];
                            _areaInfo[dispArea].imageInfo.cameraName = groupItem.CameraName[serchAreaNo];
                            _areaInfo[dispArea].imageInfo.type = COMMAND_TYPE_LIVE;
                            _areaInfo[dispArea].imageInfo.additionImageInfo.alarmMessage = "";
                            //カメラオプション情報
                            _areaInfo[dispArea].imageInfo.getTarget = 0;

                            if (groupItem.EquipmentId[serchAreaNo] == 0)
                            {
                                _areaInfo[dispArea].imageInfo.iconType = "";
                            }
                            else
                            {
                                _areaInfo[dispArea].imageInfo.iconType =
                                    EquipmentManager.Instance.GetInfo(groupItem.EquipmentId[serchAreaNo], "IconType", null);

                                if (camera.GetCameraInfo(_areaInfo[dispArea].imageInfo.cameraID, out cm) == 0)
                                {
                                    _areaInfo[dispArea].imageInfo.getTarget = cm.GetTarget;
                                }
                            }
                        }
                        // A Camera object is created for each used area and disposed once its
                        // single lookup is done.
                        camera.Dispose();
                        camera = null;
                    }
                    else
                    {
                        //初期化
                        _areaInfo[dispArea].width = 0;
                        // Size and location are reset only for unused areas; used areas keep their
                        // current geometry.
                        _areaInfo[dispArea].height = 0;
                        _areaInfo[dispArea].locationX = 0;
                        _areaInfo[dispArea].locationY = 0;
                        _areaInfo[dispArea].imageInfo.equipmentID = 0;
                        _areaInfo[dispArea].imageInfo.equipmentName = "";
                        _areaInfo[dispArea].imageInfo.equipmentType = 0;
                        _areaInfo[dispArea].imageInfo.cameraID = 0;
                        _areaInfo[dispArea].imageInfo.cameraCH = 0;
                        _areaInfo[dispArea].imageInfo.cameraName = "";
                        _areaInfo[dispArea].imageInfo.type = "";
                        _areaInfo[dispArea].imageInfo.additionImageInfo.alarmMessage = "";
                        _areaInfo[dispArea].imageInfo.iconType = "";
                        _areaInfo[dispArea].imageInfo.getTarget = 0;
                    }
                    // The segment index follows the area just written: dispArea normally, the
                    // mapped area for three-screen layouts.
                    if (existThreeArea == false)
                    {
                        //通常画面格納
                        tmpString += imageInfoToString(dispArea, _areaInfo);
                    }
                    else
                    {
                        //3画面格納
                        tmpString += imageInfoToString(areaList[serchAreaNo], _areaInfo);
                    }
                }

                // 再生情報を応答
                foreach (ListViewItem tmp in lvwSearchResult.SelectedItems)
                {
                    // date is overwritten on every pass, so the play time comes from the last
                    // selected row that has a Tag.
                    if (tmp.Tag == null) continue;
                    Logic.Equipments.SearchResultItem rowItem = (Logic.Equipments.SearchResultItem)tmp.Tag;
                    date = rowItem.RecordDateTime;
                }
                tmpString += "PlayTime:";
                // Fields are GMT year, month, day, hour, minute, second and millisecond, then
                // TimeZone and 1 or 0 for summer time, comma separated and unpadded; for example,
                // 9:05:03.250 contributes "9,5,3,250,".
                tmpString = tmpString + date.Gmt.Year.ToString() + ",";
                tmpString = tmpString + date.Gmt.Month.ToString() + ",";
                tmpString = tmpString + date.Gmt.Day.ToString() + ",";
                tmpString = tmpString + date.Gmt.Hour.ToString() + ",";
                tmpString = tmpString + date.Gmt.Minute.ToString() + ",";
                tmpString = tmpString + date.Gmt.Second.ToString() + ",";
                tmpString = tmpString + date.Gmt.Millisecond.ToString() + ",";
                tmpString = tmpString + date.TimeZone.ToString() + ",";
                if (date.Summertime == true)
                {
                    tmpString += "1";
                }
                else
                {
                    tmpString += "0";
                }
                tmpString += ":PlayTime";

                //表示IPにマルチ再生コマンド送信 Status取得
                allIP_SendMessageString(WMP_MAIN_P_PLAY_MULTI, tmpString);

                // The play state is recorded only after the multi-play command has been sent.
                _playState = ImageAreaUC.PlayStateType.Play;

                //ログ追加　検索結果のグループ再生
                OperationLogWriterLap("OPE_LOG_SEARCH_RET_CLICK_GROUP_PLAY", false, false, false);

                //タイトル情報設定
                lblRecorderAndCamName.Text = GetEquipmentName(_areaInfo[_selectArea].imageInfo.equipmentID) + " " + GetCameraName(_areaInfo[_selectArea].imageInfo.cameraID);

                imageArea_AreaModeChange(_areaMode);

                //ボタン表示状態 通常画面に設定
                SetDisplaySdPlayMode(Logic.Equipments.SdSearchStatus.Initial);

                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);

                //TimelineControlデータ再取得
                StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1), this.TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                // The timeline refetch spans from one day before DisplayDate to one second short
                // of two days after it; _forceSyncMove is then raised for later processing.
                this._forceSyncMove = true;
            }
            catch
            {
                // Rethrowing keeps the original stack trace, and the finally block still restores
                // the cursor and DisposeDataMode.
                throw;
            }
            finally
            {
                this._cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = Cursors.Default;
            }
        }
        #endregion 検索結果

        #region ダウンロードウインドウ
        /// <summary>
        /// Rebuilds the download tree: one node per eligible equipment, each holding its eligible
        /// cameras, with every node's Checked routed to tvwDownload_AfterCheck.
        /// </summary>
        private void SetDownloadTree()
        {
            APLog.Print("MainForm", APLog.LogLevel.Information, "SetDownloadTree()");

            // The tree is cleared first, so if the equipment query is not Normal the tree is left
            // empty.
            tvwDownload.ClearEventTreeNodes();

            CommandInfo tmpCommandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out tmpCommandInfo);

            if (tmpCommandInfo != null && tmpCommandInfo.CommandStatus == CommandStatus.Normal)
            {
                var equipmentInfo = (IEquipmentInfo)tmpCommandInfo.Command;
                Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();

                List<EventTreeNode> equipmentNodes = new List<EventTreeNode>();

                // If the list cannot be read, an empty node list is still set at the end.
                if (equipmentInfo.GetEquipmentList(out equipmentList) == 0)
                {
                    foreach (var equipment in equipmentList)
                    {
                        // The == 0 test already excludes types 4 and 5, so only type 0 equipment
                        // that is enabled in the user's partition is listed; the partition check
                        // uses 0 for equipment ids and 1 for camera ids.
                        if (equipment.EquipmentType != 4 &&
                            equipment.EquipmentType != 5 &&
                            PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipment.EquipmentId) &&
                            equipment.EquipmentType == 0)
                        {
                            var equipmentNode = new EquipmentEventTreeNode();
                            equipmentNode.Text = equipment.EquipmentName;
                            equipmentNode.EquipmentId = equipment.EquipmentId;
                            equipmentNode.EquipmentType = equipment.EquipmentType;

                            int IconId_Equipment = IconManager.SerchEquipmentIconType(equipment.EquipmentId);
                            equipmentNode.ImageIndex = IconId_Equipment;
                            equipmentNode.SelectedImageIndex = IconId_Equipment;
                            equipmentNode.Icon = GetIcon(IconId_Equipment, false);
                            equipmentNode.Checked += new RoutedEventHandler(tvwDownload_AfterCheck);

                            // The equipment node is added before its cameras, so equipment with no
                            // eligible cameras still appears.
                            equipmentNodes.Add(equipmentNode);

                            CommandInfo tmpCommandInfo1;
                            // The camera-info command is queried again for each equipment, and a
                            // non-Normal result leaves that equipment without children.
                            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out tmpCommandInfo1);

                            if (tmpCommandInfo1 != null && tmpCommandInfo1.CommandStatus == CommandStatus.Normal)
                            {
                                var cameraInfo = (ICameraInfo)tmpCommandInfo1.Command;
                                Collection<CameraModel> cameraList = new Collection<CameraModel>();

                                if (cameraInfo.GetCameraList(equipment.EquipmentId, out cameraList) == 0)
                                {
                                    foreach (var camera in cameraList)
                                    {
                                        // Network microphones identified by catalog name and
                                        // version are excluded, as are cameras not enabled for the
                                        // user.
                                        if(!MicInfoManager.Instance.CheckNetworkMic(camera.CatalogName, camera.VersionNo)
                                            && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camera.CameraId))
                                        {
                                            // Cameras of "VI" catalog equipment are listed only
                                            // when the VIP option is in
                                            // ConstantManager.OptionList.
                                            if (equipment.CatalogName != "VI" || ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VIP))
                                            {
                                                var cameraNode = new EquipmentEventTreeNode();
                                                cameraNode.Text = camera.CameraName;
                                                cameraNode.CameraId = camera.CameraId;
                                                cameraNode.CameraCh = camera.ChannelId;
                                                cameraNode.EquipmentId = camera.EquipmentId;
                                                cameraNode.Checked += new RoutedEventHandler(tvwDownload_AfterCheck);

                                                int IconId_Camera = IconManager.SerchCameraIconType(camera.PanTiltType);
                                                cameraNode.ImageIndex = IconId_Camera;
                                                cameraNode.SelectedImageIndex = IconId_Camera;
                                                cameraNode.Icon = GetIcon(IconId_Camera, false);

                                                equipmentNode.addNode(cameraNode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //ダウンロード
                tvwDownload.SetEventTreeNodes(equipmentNodes);
            }
        }
        #endregion ダウンロードウインドウ

        #region Private Method
        /// <summary>
        /// Falls back to the local zone when the equipment model cannot be read or no table entry
        /// matches.
        /// </summary>
        private TimeZoneInfo getEquipmentTimeZoneInfo(int equipmentID)
        {
            TimeZoneInfo equipmentTimeZone = TimeZoneInfo.Local; //not find tiemzone == > local
            EquipmentModel equipmentModelInfo = getEquipmentModelInfo(equipmentID);

            if (equipmentModelInfo != null)
            {
                // The first timeZoneInfos entry whose RegistIdx equals the model's TimeZone wins.
                for (int i = 0; i < timeZoneInfos.Length; i++)
                {
                    if (timeZoneInfos[i].RegistIdx == equipmentModelInfo.TimeZone)
                    {
                        string id = timeZoneInfos[i].TimeZoneID;
                        // FindSystemTimeZoneById throws when the id is not registered on this
                        // machine, and that exception is not caught here.
                        equipmentTimeZone = TimeZoneInfo.FindSystemTimeZoneById(id);
                        break;
                    }
                }
            }
            return equipmentTimeZone;
        }

        /// <summary>
        /// Returns the model only when the equipment-info command status is Normal and
        /// GetEquipmentInfo returns 0; every other outcome yields null.
        /// </summary>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            CommandInfo tmpCommandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out tmpCommandInfo);

            if (tmpCommandInfo != null && tmpCommandInfo.CommandStatus == CommandStatus.Normal)
            {
                var equipmentInfo = (IEquipmentInfo)tmpCommandInfo.Command;
                EquipmentModel equipmentModel;

                if (equipmentInfo.GetEquipmentInfo(equipmentID, out equipmentModel) == 0)
                {
                    return equipmentModel;
                }
            }
            return null;
        }
        #endregion Private Method
    }
}
