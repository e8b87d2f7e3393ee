/*
 * Plays chosen search results, restores saved search times into the form's controls, checks
 * whether the checked search targets include a given recorder model, and builds the
 * recorder/camera tree and the camera-group list for event search. _researchInfo drives two
 * things: which playback mode StartPlay gets and which times are shown. The tree and the group
 * list built by SetEquipmentUnitList and SetGroupUnitList are what the CheckFind methods later
 * scan, so they find nothing until those lists are filled. Recorder models are matched by the
 * ICON_TYPE value from EquipmentManager. Commands and cameras are obtained through
 * PermissionController and filtered by the logged-on user's camera partition.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class SearchForm_4K : System.Windows.Forms.Form
    {
		/// <summary>
		/// Starts playback for every selected result row, not only the first. One ImageInfo object
		/// is refilled per row and handed to StartPlay.
		/// </summary>
		private void SetOneStrokePlayImageInfo()
		{
			this.Cursor = Cursors.WaitCursor;
			ImageAreaUC.ImageInfo selectImageInfo = new ImageAreaUC.ImageInfo();
			SearchResultItem _item;
			foreach (ListViewItem _targetItem in this._lvwLastSearchResult.SelectedItems)
			{
				// Each selected row's Tag must hold a SearchResultItem. Any other object makes
				// this cast throw InvalidCastException, and a null Tag fails on the next line when
				// EquipmentId is read.
				_item = (SearchResultItem)_targetItem.Tag;
				selectImageInfo.equipmentID = _item.EquipmentId;
				// Names and the equipment type are looked up by id through form helpers, not taken
				// from the result row, so they reflect the current equipment registration.
				selectImageInfo.equipmentName = this.GetEquipmentName(_item.EquipmentId);
				selectImageInfo.equipmentType = GetEquipmentType(_item.EquipmentId);
				selectImageInfo.cameraCH = _item.ChannelId;
				selectImageInfo.cameraID = _item.CameraId;
				selectImageInfo.cameraName = this.GetCameraName(_item.CameraId);
				// The command type is live, but isLive is false, so playback starts from the
				// record time of the row.
				selectImageInfo.type = COMMAND_TYPE_LIVE;
				// The ICON_TYPE info string is the same key that the CheckFind methods compare
				// with recorder model names such as "HD600".
				selectImageInfo.iconType = EquipmentManager.Instance.GetInfo(_item.EquipmentId, ICON_TYPE, null); 
				// Every field set in this loop is reassigned on each pass, so none of these fields
				// keep the previous row's value when the shared object is reused.
				selectImageInfo.additionImageInfo.alarmMessage = "";
				selectImageInfo.getTarget = 0;
				selectImageInfo.isLive = false;
				// One operation log entry is written per row, before its playback starts, keyed by
				// that row's equipment and camera ids.
				OperationLogWriter.Write("OPE_LOG_EVENT_SERCH_PLAY", selectImageInfo.equipmentID, selectImageInfo.cameraID, "OPE_LOG_FORMNAME_MAIN");
				// Only an event search with SD backup included plays from SD. Motion searches and
				// other event searches always use normal search.
				if (this._researchInfo.searchType == KindOfSearch.Event)
				{
					// Any SdBackupSearch value other than INCLUDE takes the normal search path.
					// For example, an event search that excludes SD backup plays with
					// NORMAL_SEARCH, the same as a VMD search.
					if (this._researchInfo.eventSearchCondition.SdBackupSearch == SearchEventExistence.INCLUDE)
					{
						// RecordDateTime of the row is the start point in all three StartPlay
						// calls; only the SdSearchStatus argument differs.
						StartPlay(selectImageInfo, _item.RecordDateTime, SdSearchStatus.SD_SEARCH);
					}
					else
					{
						StartPlay(selectImageInfo, _item.RecordDateTime, SdSearchStatus.NORMAL_SEARCH);
					}
				}
				else
				{
					StartPlay(selectImageInfo, _item.RecordDateTime, SdSearchStatus.NORMAL_SEARCH);
				}
			}
			// The dialog closes with OK even when nothing was selected.
			this.DialogResult = DialogResult.OK;
			return;
		}
        /// <summary>
        /// 登録されている検索条件を表示します。
        /// </summary>
        private void SetDisplaySearchTime()
        {
            // _researchInfo itself must not be null here; only its two conditions are tested.
            // Example: a saved event start of 09:05 local sends 09:05 to SetDisplaySearchHour for
            // the hour combo and shows "05" in the minute combo.
            if (this._researchInfo.eventSearchCondition != null)
            {
                // Hours are set by SetDisplaySearchHour from the local-time value, so stored times
                // are always shown converted to local time.
                SetDisplaySearchHour(this.cboEventSearchFromHour, this._researchInfo.eventSearchCondition.StartTime.LocalTime);
                SetDisplaySearchHour(this.cboEventSearchToHour, this._researchInfo.eventSearchCondition.EndTime.LocalTime);
                // Minutes below 10 get a leading zero to match the combo box items, so 5 shows as
                // "05" and 45 as "45".
                if (this._researchInfo.eventSearchCondition.StartTime.LocalTime.Minute < 10)
                {
                    this.cboEventSearchFromMinute.Text = "0" + this._researchInfo.eventSearchCondition.StartTime.LocalTime.Minute.ToString();
                }
                else
                {
                    this.cboEventSearchFromMinute.Text = this._researchInfo.eventSearchCondition.StartTime.LocalTime.Minute.ToString();
                }
                if (this._researchInfo.eventSearchCondition.EndTime.LocalTime.Minute < 10)
                {
                    this.cboEventSearchToMinute.Text = "0" + this._researchInfo.eventSearchCondition.EndTime.LocalTime.Minute.ToString();
                }
                else
                {
                    this.cboEventSearchToMinute.Text = this._researchInfo.eventSearchCondition.EndTime.LocalTime.Minute.ToString();
                }
                // The date pickers get the full local DateTime. A DateTimePicker throws
                // ArgumentOutOfRangeException when Value falls outside its MinDate and MaxDate.
                this.dtpEventSearchFromDate.Value = this._researchInfo.eventSearchCondition.StartTime.LocalTime;
                this.dtpEventSearchToDate.Value = this._researchInfo.eventSearchCondition.EndTime.LocalTime;
            }
            else
            {
                // With no saved event condition, only the event fields are set to the current
                // time; the VMD fields are left as they are.
                this.SetDisplayDateTimeNow(true, false);
            }

            // The VMD condition is restored independently of the event condition, so one tab can
            // show saved times while the other falls back to the current time.
            if (this._researchInfo.vmdSearchCondition != null)
            {
                SetDisplaySearchHour(this.cboVmdSearchFromHour, this._researchInfo.vmdSearchCondition.StartTime.LocalTime);
                SetDisplaySearchHour(this.cboVmdSearchToHour, this._researchInfo.vmdSearchCondition.EndTime.LocalTime);
                if (this._researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute < 10)
                {
                    this.cboVmdSearchFromMinute.Text = "0" + this._researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute.ToString();
                }
                else
                {
                    this.cboVmdSearchFromMinute.Text = this._researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute.ToString();
                }
                if (this._researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute < 10)
                {
                    this.cboVmdSearchToMinute.Text = "0" + this._researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute.ToString();
                }
                else
                {
                    this.cboVmdSearchToMinute.Text = this._researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute.ToString();
                }
                this.dtpVmdSearchFromDate.Value = this._researchInfo.vmdSearchCondition.StartTime.LocalTime;
                this.dtpVmdSearchToDate.Value = this._researchInfo.vmdSearchCondition.EndTime.LocalTime;
            }
            else
            {
                // With no saved VMD condition, only the VMD fields are set to the current time.
                this.SetDisplayDateTimeNow(false, true);
            }
        }





        #region フォームイベント

        /// <summary>
        /// 端末が見つかるかをチェックします。
        /// </summary>
        /// <returns></returns>
        private bool CheckFindHD600()
        {
            // Tab 0 is event search and tab 1 is motion (VMD) search; any other tab returns false.
            // Only the HD600 model is looked for.
            if (this.tabSearch.SelectedIndex == 0)
            {
                // A one-element array is passed because the checkers accept several model names;
                // here only "HD600" is matched.
                string[] recorderTypes = new string[] { "HD600" };
                return CheckFindRecorderEventSearch(recorderTypes);
            }
            else if (this.tabSearch.SelectedIndex == 1)
            {
                string[] recorderTypes = new string[] { "HD600" };
                return CheckFindRecorderVMDSearch(recorderTypes);
            }
            // The result is true only when the checker for the visible tab finds a checked target
            // of the listed model.
            return false;
        }

        /// <summary>
        /// NVRが見つかるかをチェックします。
        /// </summary>
        /// <param name="recorderTypes">NVRTypeの配列</param>
        /// <returns>結果</returns>
        private bool CheckFindRecorderEventSearch(string[] recorderTypes)
        {
            // The event search target is set by the radio buttons: recorder/camera tree, camera
            // groups, or otherwise maps.
            if (this.rboEventSearchRecorderUnit.Checked == true)
            {
                // Each node returned by GetAllEventTreeNodes is visited, and only checked nodes
                // are tested against the model list.
                foreach (EventTreeControl.EventTreeNode node in this.tvwEventSearchEquipmentUnit.GetAllEventTreeNodes())
                {

                    if (node.IsChecked == true)
                    {
                        EquipmentEventTreeNode equipnode = node as EquipmentEventTreeNode;
                        // The types are tried one by one for each checked node, so the first
                        // matching type on the first matching node ends the whole scan.
                        foreach (string nvrType in recorderTypes)
                        {
                            if (equipnode != null)
                            {
								// The recorder model is matched by the equipment's ICON_TYPE
								// value. Finding any checked recorder of a listed type ends the
								// search with true.
								if (!nvrType.Equals(EquipmentManager.Instance.GetInfo(equipnode.EquipmentId, ICON_TYPE, null)))
                                {
                                    // An equipment node whose model does not match moves on to the
                                    // next type here and never reaches the hierarchy check below.
                                    continue;
                                }
                                else
                                {
                                    return true;
                                }
                            }

                            // A node that is not an EquipmentEventTreeNode is checked as a
                            // hierarchy node for the same type.
                            HierarchyEventNode hierarchynode = node as HierarchyEventNode;
                            // hierarchynode is null when the node is neither an equipment node nor
                            // a hierarchy node, and it is passed on as it is.
                            bool retHierarchy = CheckRecorderTypeForHierarchyNode(hierarchynode, nvrType);
                            if (retHierarchy == true)
                            {
                                return true;
                            }
                        }
                    }

                }

            }
            else if (this.rboEventSearchGroupUnit.Checked == true)
            {
                // In group mode, every checked group is scanned panel by panel. Each checked item
                // must be a GroupCheckListViewItem, or the cast throws.
                foreach (CheckListViewControl.CheckListViewItem checkedItem in this.lvwEventSearchGroupUnit.GetCheckedListViewItems())
                {
                    GroupCheckListViewItem gropuitem = (GroupCheckListViewItem)checkedItem;
                    // The bound is ScreenCount, and SetGroupUnitList sizes EquipmentId to
                    // ScreenCount, so the index stays inside the array for items it created.
                    for (int i = 0; i < gropuitem.ScreenCount; i++)
                    {
                        // An EquipmentId of 0 marks an empty panel in the group, and those panels
                        // are skipped.
                        if (gropuitem.EquipmentId[i] != 0)
                        {
                            foreach (string nvrType in recorderTypes)
                            {
								// Example: a 4-panel group with EquipmentId {0, 12, 0, 0} looks up
								// only equipment 12, and returns true if its ICON_TYPE equals a
								// listed model.
								if (nvrType.Equals(EquipmentManager.Instance.GetInfo(gropuitem.EquipmentId[i], ICON_TYPE, null)))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // マップ
                foreach (CheckListViewControl.CheckListViewItem checkedItem in this.lvwEventSearchMapUnit.GetCheckedListViewItems())
                {
                    // Map mode is the fallback for any state in which neither the recorder nor the
                    // group radio button is checked.
                    MapCheckListViewItem mapItem = (MapCheckListViewItem)checkedItem;
                    // A map with no cameras is skipped. Otherwise EquipmentId is read at every
                    // camera index, so it must be at least as long as CameraId.
                    if (mapItem.CameraId.Length != 0)
                    {
                        for (int i = 0; i < mapItem.CameraId.Length; i++)
                        {
                            // As in group mode, an EquipmentId of 0 is skipped without a lookup.
                            if (mapItem.EquipmentId[i] != 0)
                            {
                                foreach (string nvrType in recorderTypes)
                                {
									if (nvrType.Equals(EquipmentManager.Instance.GetInfo(mapItem.EquipmentId[i], ICON_TYPE, null)))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // False results when nothing is checked, when every checked target is an empty panel,
            // or when no target's ICON_TYPE matches.
            return false;
        }

        /// <summary>
        /// NVRが見つかるかをチェックします。
        /// </summary>
        /// <param name="recorderTypes">NVRTypeの配列</param>
        /// <returns>結果</returns>
        private bool CheckFindRecorderVMDSearch(string[] recorderTypes)
        {
            // The VMD tab has only the recorder/camera tree, so there are no group or map branches
            // here.
            foreach (EventTreeControl.EventTreeNode node in this.tvwVmdSearchEquipment.GetAllEventTreeNodes())
            {
                if (node.IsChecked == true)
                {
                    EquipmentEventTreeNode equipnode = node as EquipmentEventTreeNode;
                    foreach (string nvrType in recorderTypes)
                    {
                        if (equipnode != null)
                        {
						    // This comparison uses string != rather than Equals, so a null
						    // ICON_TYPE value counts as a mismatch instead of throwing.
						    if (nvrType != EquipmentManager.Instance.GetInfo(equipnode.EquipmentId, ICON_TYPE, null))
                            {
                                // As in the event version, a mismatching equipment node goes on to
                                // the next type without the hierarchy check.
                                continue;
                            }
                            else
                            {
                                return true;
                            }
                        }

                        HierarchyEventNode hierarchynode = node as HierarchyEventNode;
                        // This path is reached only when the node is not an
                        // EquipmentEventTreeNode; hierarchynode is null if it is not a
                        // HierarchyEventNode either.
                        bool retHierarchy = CheckRecorderTypeForHierarchyNode(hierarchynode, nvrType);
                        if (retHierarchy == true)
                        {
                            return true;
                        }
                    }
                }
            }
            // False when no checked node matches any type, including when the tree is empty.
            return false;
        }

        /// <summary>
        /// 検索結果のカラムのクリックイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオプジェクト</param>
        private void lvwSearchResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter is handed the column count and a sort column one past the last column
            // before the first Sort, so that pass sorts by the clicked column alone.
            ListView eventLvw = (ListView)sender;
            // Example: with 5 columns, ColumnCount is 5 and the first pass runs with SortColumn 6.
            this._listViewItemSorter.ColumnCount = eventLvw.Columns.Count;
            this._listViewItemSorter.SortColumn = eventLvw.Columns.Count + 1;
            // Assigning a sorter object different from the current one makes the ListView sort at
            // once, before Column is updated below. Later clicks assign the same object, so no
            // sort happens here.
            eventLvw.ListViewItemSorter = this._listViewItemSorter;
            this._listViewItemSorter.Column = e.Column;
            // This explicit Sort is the one that runs with Column set to the clicked index.
            eventLvw.Sort();
            // Column 0 gets a second Sort with SortColumn set to the column count, after the first
            // pass by the clicked column.
            if (e.Column == 0)
            {
                // Continuing the 5-column example, the second pass for column 0 runs with
                // SortColumn 5.
                this._listViewItemSorter.SortColumn = eventLvw.Columns.Count;
                eventLvw.Sort();
            }
            // SortColumn is left at the clicked column, so the sorter keeps the last clicked
            // column once sorting is done.
            this._listViewItemSorter.SortColumn = e.Column;
        }

        /// <summary>
        /// 日時の変更時の検索ボタンの操作可否チェック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオプジェクト</param>
        private void ChangedSearchDateTime(object sender, EventArgs e)
        {
            // The start and OK buttons are enabled only while their tab's condition is valid. Both
            // tabs are rechecked on any date or time change.
            if (this.CheckEventSearchCondition() == true)
            {
                // The button state mirrors the check result on every change; no other condition is
                // read here.
                this.btnEventSearchStart.Enabled = true;
            }
            else
            {
                this.btnEventSearchStart.Enabled = false;
            }

            // The VMD check runs even when only the event tab's controls changed, so both buttons
            // stay in step with their conditions.
            if (this.CheckVmdSearchCondition() == true)
            {
                this.btnVmdSearchOk.Enabled = true;
            }
            else
            {
                this.btnVmdSearchOk.Enabled = false;
            }
        }

        /// <summary>
        /// タブが変更された際の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオプジェクト</param>
        private void tabSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Escape maps to the cancel button of the visible tab.
            if (this.tabSearch.SelectedIndex == 0)
            {
                // Any index other than 0 or 1 leaves CancelButton as it was.
                this.CancelButton = this.btnEventSearchCancel;
            }
            else if (this.tabSearch.SelectedIndex == 1)
            {
                this.CancelButton = this.btnVmdSearchCancel;
            }
        }

        #endregion

        #region 端末のリストを作成します。
        /// <summary>
        /// 端末のリストを作成します。
        /// </summary>
        private void SetEquipmentUnitList()
        {
            // A trace entry is logged each time the tree is rebuilt.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.INFO,
                "SearchForm.SetEquipmentUnitList()");
            // The tree is cleared first so that a rebuild does not duplicate nodes; the new nodes
            // are set in one call after the loop.
            this.tvwEventSearchEquipmentUnit.ClearEventTreeNodes();
            List<EventTreeControl.EventTreeNode> eventNodes = new List<EventTreeControl.EventTreeNode>();

            CommandInfo queryCommandInfo;
            // If the query fails or has no result, the tree is still set, but it is empty.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out queryCommandInfo);
            // The null test comes first, so a query that returns no CommandInfo skips the status
            // read and leaves the tree empty.
            if (queryCommandInfo != null &&
                queryCommandInfo.CommandStatus == CommandStatus.OK)
            {
                // The collection created next is replaced through the out parameter of
                // GetEquipmentList; its initial instance is only a placeholder.
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)queryCommandInfo.Command;
                Collection<EquipmentModel> equipmentCollection = new Collection<EquipmentModel>();
                if (equipmentInfo.GetEquipmentList(out equipmentCollection) == (int)CCommandResult.OK)
                {
                    foreach (EquipmentModel equipInfo in equipmentCollection)
                    {
                        // hasASR500 is only ever set to true here. It is not reset when the list
                        // is rebuilt.
                        if (equipInfo.CatalogName == "ASR500")
                        {
                            this.hasASR500 = true;
                        }
                        // 端末のSTでない場合
                        if (equipInfo.EquipmentType != (int)AsDBOperationalEquipment.EquipmentType.STATUS_COUNTER)
                        {
                            // 端末のMICでない場合
                            if (equipInfo.EquipmentType != (int)AsDBOperationalEquipment.EquipmentType.MIC)
                            {
                                // 担当カメラに端末が含まれる場合
                                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)AsDBCommonDefine.EquipmentOrCamera.Equipment, equipInfo.EquipmentId) == true)
                                {
                                    // 端末
                                    if (equipInfo.EquipmentType == (int)AsDBCommonDefine.EquipType.E_EQUIP_TYPE_SERVER)
                                    {
                                        // オプションから抜けているのでない場合
                                        if (equipInfo.CatalogName != "VI" ||
                                            (equipInfo.CatalogName == "VI" && ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACEMATCHING) == true))
                                        {
                                            // A recorder node is made only when all of these hold:
                                            // it is not a status counter, not a MIC, is in the
                                            // user's partition, is a server type, and is not a
                                            // "VI" catalog unless FACEMATCHING is in the option
                                            // list. A "VI" server without that option is left out
                                            // together with all its cameras.
                                            EquipmentEventTreeNode treeNode = new EquipmentEventTreeNode();
                                            treeNode.Text = equipInfo.EquipmentName;
                                            treeNode.EquipmentId = equipInfo.EquipmentId;
                                            treeNode.EquipmentType = equipInfo.EquipmentType;
                                            // The recorder icon index is looked up from the
                                            // equipment id. ImageIndex, SelectedImageIndex and
                                            // Icon all share it, so the node looks the same
                                            // whether or not it is selected.
                                            int icontype = IconManager.SerchEquipmentIconType(equipInfo.EquipmentId);
                                            treeNode.ImageIndex = icontype;
                                            treeNode.SelectedImageIndex = icontype;
                                            treeNode.Icon = MainForm_4K.GetIcon(icontype, false);
                                            // Recorder and camera nodes share the same Checked
                                            // handler.
                                            treeNode.Checked += new RoutedEventHandler(tvwEventSearchEquipmentUnit_OnChecked);
                                            // The recorder node is added before its cameras are
                                            // queried, so a recorder whose camera query fails
                                            // still appears, with no children.
                                            eventNodes.Add(treeNode);

                                            // カメラの取得
                                            CommandInfo cameraQueryCommandInfo;
                                            // The camera command is queried again for each
                                            // recorder added.
                                            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraQueryCommandInfo);
                                            if (cameraQueryCommandInfo != null &&
                                                cameraQueryCommandInfo.CommandStatus == CommandStatus.OK)
                                            {
                                                ICameraInfo cameraInfo = (ICameraInfo)cameraQueryCommandInfo.Command;
                                                Collection<CameraModel> cameraCollection = new Collection<CameraModel>();
                                                // Cameras are requested for this recorder's
                                                // EquipmentId only, so each camera lands under the
                                                // recorder it belongs to.
                                                if (cameraInfo.GetCameraList(equipInfo.EquipmentId, out cameraCollection)
                                                        == (int)CCommandResult.OK)
                                                {
                                                    foreach (CameraModel cameraModel in cameraCollection)
                                                    {
                                                        // Network microphones registered as cameras are left
                                                        // out.
                                                        if (Logic.Equipments.NetworkMic.MicInfoManager.Instance.CheckNetworkMic(cameraModel.CatalogName, cameraModel.VersionNo))
                                                        {
                                                            continue;
                                                        }

                                                        // Cameras are filtered on their own, so a recorder
                                                        // the user may access can still show with no child
                                                        // cameras.
                                                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)AsDBCommonDefine.EquipmentOrCamera.Camera, cameraModel.CameraId) == true)
                                                        {
                                                            EquipmentEventTreeNode cameraTreeNode = new EquipmentEventTreeNode();
                                                            cameraTreeNode.Text = cameraModel.CameraName;
                                                            cameraTreeNode.CameraId = cameraModel.CameraId;
                                                            cameraTreeNode.CameraCh = cameraModel.ChannelId;
                                                            // A camera node carries its recorder's EquipmentId.
                                                            // When CheckFindRecorderEventSearch visits a checked
                                                            // camera node, the node resolves to its recorder's
                                                            // ICON_TYPE. EquipmentType is not set on camera
                                                            // nodes.
                                                            cameraTreeNode.EquipmentId = cameraModel.EquipmentId;
                                                            // Camera icons come from PanTiltType, unlike
                                                            // recorder icons, which come from the equipment id.
                                                            int camera_icontype = IconManager.SerchCameraIconType(cameraModel.PanTiltType);
                                                            cameraTreeNode.ImageIndex = camera_icontype;
                                                            cameraTreeNode.SelectedImageIndex = camera_icontype;
                                                            cameraTreeNode.Icon = MainForm_4K.GetIcon(camera_icontype, false);
                                                            cameraTreeNode.Checked += new RoutedEventHandler(tvwEventSearchEquipmentUnit_OnChecked);
                                                            treeNode.addNode(cameraTreeNode);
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
                }
            }
            // The finished list is handed to the control once, even when it is empty because a
            // query failed.
            this.tvwEventSearchEquipmentUnit.SetEventTreeNodes(eventNodes);
            
            // The nodes are read back from the control, and only the first top-level entry in that
            // list is touched below.
            List<EventTreeControl.EventTreeNode> nodes = this.tvwEventSearchEquipmentUnit.GetAllEventTreeNodes();
            if (nodes != null && nodes.Count != 0)
            {
                // The first node is expanded and then collapsed right away. The tree ends up
                // collapsed, but the node has been expanded once after SetEventTreeNodes.
                nodes[0].IsExpanded = true;
                nodes[0].IsExpanded = false;
            }
        }

        /// <summary>
        /// グループ化された端末のユニットのリストを作成します。
        /// </summary>
        private void SetGroupUnitList()
        {
            // A trace entry is logged each time the group list is rebuilt.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.INFO,
                "SearchForm.SetGroupUnitList()");
            // The list is cleared before the query, so a failed query leaves it empty rather than
            // stale.
            this.lvwEventSearchGroupUnit.ClearCheckListViewItems();
            List<CheckListViewControl.CheckListViewItem> eventItems = new List<CheckListViewControl.CheckListViewItem>();
            CommandInfo queryCommandInfo;
            // The group command is requested by the literal name "CameraGroup", not by a form
            // constant like the other commands.
            PermissionController.Instance.QueryCommand("CameraGroup", null, out queryCommandInfo);
            if (queryCommandInfo != null &&
                queryCommandInfo.CommandStatus == CommandStatus.OK)
            {
                ICameraGroup cameraGroup = (ICameraGroup)queryCommandInfo.Command;
                Collection<CameraGroupModel> cameraGroupCollection = new Collection<CameraGroupModel>();
                if (cameraGroup.GetGroupList(out cameraGroupCollection) == (int)CCommandResult.OK)
                {
                    foreach (CameraGroupModel model in cameraGroupCollection)
                    {
                        // Six parallel arrays hold one slot per panel, all of length ScreenCount.
                        // Example: a 4-panel group whose second camera is not permitted ends with
                        // eq {a, 0, c, d}, and that 0 marks the panel that the CheckFind methods
                        // skip.
                        int[] eq = new int[model.ScreenCount];
                        int[] eqType = new int[model.ScreenCount];
                        string[] eqName = new string[model.ScreenCount];
                        int[] cameraId = new int[model.ScreenCount];
                        int[] ch = new int[model.ScreenCount];
                        string[] cameraName = new string[model.ScreenCount];
                        // checkFlg turns true once any panel is filled, and it decides whether the
                        // group is shown at all.
                        bool checkFlg = false;
                        // count is the panel index into the arrays, and it moves with each
                        // CameraGroupData entry in order.
                        int count = 0;
                        //View用データセットに情報を入れる
                        foreach (CameraGroupDataModel schData in model.CameraGroupData)
                        {
                            // Every slot is reset to zero or null before the permission check. A
                            // camera the user may not access, or one on a non-server recorder,
                            // leaves an empty panel at its position.
                            eq[count] = 0;
                            eqType[count] = 0;
                            eqName[count] = null;
                            cameraId[count] = 0;
                            ch[count] = 0;
                            cameraName[count] = null;
                            // Both the recorder and the camera must be in the user's partition;
                            // one of them alone leaves the slot empty.
                            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)AsDBCommonDefine.EquipmentOrCamera.Equipment, schData.EquipmentId) == true
                                    && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)AsDBCommonDefine.EquipmentOrCamera.Camera, schData.CameraId) == true)
                            {
                                // 端末のパラメータを確保
                                CommandInfo queryInfo;
                                // The equipment command is queried again for every permitted
                                // entry, so a group of 16 permitted cameras makes 16 queries.
                                PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out queryInfo);
                                if (queryInfo != null &&
                                    queryInfo.CommandStatus == CommandStatus.OK)
                                {
                                    // The command is cast to the EquipmentInfo class here, so it
                                    // must be that type, not only implement IEquipmentInfo.
                                    EquipmentInfo equipmentInfo = (EquipmentInfo)queryInfo.Command;
                                    EquipmentModel equipmentModel = new EquipmentModel();
                                    if (equipmentInfo.GetEquipmentInfo(schData.EquipmentId, out equipmentModel) == (int)CCommandResult.OK)
                                    {
                                        // A recorder that is not a server type leaves its slot
                                        // empty, though the entry still counts as a panel.
                                        if (equipmentModel.EquipmentType == (int)AsDBCommonDefine.EquipType.E_EQUIP_TYPE_SERVER)
                                        {
                                            if (equipmentModel.CatalogName == "VI" &&
                                                !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACEMATCHING))
                                            {
                                                // A VI server without the face matching option keeps
                                                // its slot empty, but count still moves on so later
                                                // cameras stay at their own panel positions.
                                                count++;
                                                continue;
                                            }

                                            // Camera, channel and recorder values come from the
                                            // group entry. The recorder's name and type come from
                                            // the fresh equipment lookup.
                                            cameraId[count] = schData.CameraId;
                                            ch[count] = schData.ChannelId;
                                            eq[count] = schData.EquipmentId;
                                            cameraName[count] = schData.CameraName;
                                            eqName[count] = equipmentModel.EquipmentName;
                                            eqType[count] = equipmentModel.EquipmentType;
                                            checkFlg = true;
                                        }
                                    }
                                }
                            }
                            // count moves forward once per group entry whatever the outcome, so
                            // the arrays match the group's panel layout. If CameraGroupData holds
                            // more entries than ScreenCount, the arrays overflow.
                            count++;
                        }

                        //すべてのパネルがデッドパネルかもしくはカメラでない場合はグループを表示しない。
                        if (checkFlg == true)
                        {
                            // The item receives the arrays themselves along with GroupSeq and
                            // ScreenCount; the arrays are not used again in this method once the
                            // item holds them.
                            GroupCheckListViewItem item = new GroupCheckListViewItem(
                                eq,
                                eqType,
                                eqName,
                                cameraId,
                                ch,
                                cameraName,
                                model.GroupSeq,
                                model.ScreenCount);

                            // The group's name is the text shown for the item.
                            item.Name = model.GroupName;

                            // Every group item gets the same CheckChanged handler.
                            item.CheckChanged += new RoutedEventHandler(lvwEventSearchGroupUnit_ItemChecked);
                            // Only the panel counts listed here get an icon and are added; a group
                            // of any other size is dropped silently. Sizes 25, 36, 49 and 64 also
                            // need the SCREEN_25_49 option, even though 64 lies outside that
                            // name's range.
                            switch (item.ScreenCount)
                            {
                                // Example: a 9-panel group with at least one permitted camera gets
                                // the screen9 icon and is added; with none permitted, it never
                                // reaches this switch.
                                case 1:
                                    item.ImageIndex = (int)CheckListViewControl.IconIndex.screen1;
                                    item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen1);
                                    eventItems.Add(item);
                                    break;

                                case 4:
                                    item.ImageIndex = (int)CheckListViewControl.IconIndex.screen4;
                                    item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen4);
                                    eventItems.Add(item);
                                    break;

                                case 6:
                                    item.ImageIndex = (int)CheckListViewControl.IconIndex.screen6;
                                    item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen6);
                                    eventItems.Add(item);
                                    break;

                                case 9:
                                    item.ImageIndex = (int)CheckListViewControl.IconIndex.screen9;
                                    item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen9);
                                    eventItems.Add(item);
                                    break;

                                case 16:
                                    item.ImageIndex = (int)CheckListViewControl.IconIndex.screen16;
                                    item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen16);
                                    eventItems.Add(item);
                                    break;

                                case 25:
                                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SCREEN_25_49))
                                    {
                                        item.ImageIndex = (int)CheckListViewControl.IconIndex.screen25;
                                        item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen25);
                                        eventItems.Add(item);
                                    }
                                    break;

                                case 36:
                                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SCREEN_25_49))
                                    {
                                        item.ImageIndex = (int)CheckListViewControl.IconIndex.screen36;
                                        item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen36);
                                        eventItems.Add(item);
                                    }
                                    break;

                                case 49:
                                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SCREEN_25_49))
                                    {
                                        item.ImageIndex = (int)CheckListViewControl.IconIndex.screen49;
                                        item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen49);
                                        eventItems.Add(item);
                                    }
                                    break;

                                case 64:
                                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SCREEN_25_49))
                                    {
                                        item.ImageIndex = (int)CheckListViewControl.IconIndex.screen64;
                                        item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen64);
                                        eventItems.Add(item);
                                    }
                                    break;

                                // The 7-panel and 10-panel layouts use the form's own image index
                                // constants instead of IconIndex members.
                                case 7:
                                    item.ImageIndex = SEVEN_SCREEN_IMAGE_INDEX;
                                    item.Icon = GetGroupIcon(SEVEN_SCREEN_IMAGE_INDEX);
                                    eventItems.Add(item);
                                    break;

                                case 10:
                                    item.ImageIndex = TEN_SCREEN_IMAGE_INDEX;
                                    item.Icon = GetGroupIcon(TEN_SCREEN_IMAGE_INDEX);
                                    eventItems.Add(item);
                                    break;

                                case 13:
                                    item.ImageIndex = (int)CheckListViewControl.IconIndex.screen13;
                                    item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen13);
                                    eventItems.Add(item);
                                    break;

                                // The ScreenCount values 301 and 302 are matched as they stand,
                                // and the arrays above are sized to that many slots.
                                case 301:
                                    item.ImageIndex = (int)CheckListViewControl.IconIndex.screen301;
                                    item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen301);
                                    eventItems.Add(item);
                                    break;

                                case 302:
                                    item.ImageIndex = (int)CheckListViewControl.IconIndex.screen302;
                                    item.Icon = GetGroupIcon((int)CheckListViewControl.IconIndex.screen302);
                                    eventItems.Add(item);
                                    break;
                            }
                        }
                    }
                    // The list is replaced only when the group query succeeds; otherwise it stays
                    // as cleared above, and it is empty.
                    this.lvwEventSearchGroupUnit.SetCheckListViewItems(eventItems);
                }
            }
        }

     
        #endregion
    }
}
