/*
 * Builds the search dialog's event-search and VMD-search tabs and keeps them consistent while the
 * user edits them. On load it fills the recorder trees (flat or camera hierarchy) and the group
 * and map lists, keeping only recorder cameras the logged-on user may see, then restores any
 * previous search held in _researchInfo. The handlers recompute the Enabled state of both search
 * buttons from the dates, the checked targets and the checked record types. Starting a search
 * builds a SearchCondition and a target collection with one entry per recorder, then runs the
 * search through workProgressEventDialog. Choosing a result copies the condition, the targets and
 * the result list back into _researchInfo before playback, so the form can be reopened in the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 検索画面の、デザイナが結び付けているハンドラと、画面の部品がよぶ処理（4K 画面にあるものはその処理に倣う）。
    /// イベント検索：対象（録画機／グループ／マップ）と記録種別・時刻の条件で、対象の録画機を SearchManager で検索し、
    /// 結果の行を選ぶと再生する。VMD 検索は同じ流れで、選んだカメラの画像に描いた範囲で検索する。
    /// </summary>
    public partial class SearchForm
    {
        /// <summary>テキスト有無の選択肢（cboText の並び：指定なし、テキストあり、テキストなし）</summary>
        private static readonly SearchEventExistence[] TEXT_SEARCH_ITEMS = { SearchEventExistence.Nop, SearchEventExistence.On, SearchEventExistence.Off };

        #region 画面の開始

        /// <summary>
        /// 再検索：前回の検索条件を持って開く（SearchForm_4K と同じ）
        /// </summary>
        public SearchForm(SetDisplaySdPlayMode releasesSdPlayMode, OneStrokePlay oneStrokePlay, StopPlayAllArea stopPlayAllArea, ClearImageArea clearOperationMonitorImageArea
                           , Collection<int> healthCheckNgEquipmentIdCollection, Collection<int> disconnectedCameraIdCollection, ResearchInfomation searchInfo, StopReportEntry stopReportEntry)
            : this(releasesSdPlayMode, oneStrokePlay, stopPlayAllArea, clearOperationMonitorImageArea, healthCheckNgEquipmentIdCollection, disconnectedCameraIdCollection, stopReportEntry)
        {
            // The chained constructor runs first, so _researchInfo is assigned after the common
            // setup; SearchForm_Load reads its searchType on every open to decide whether to
            // restore a previous search.
            _researchInfo = searchInfo;
        }

        /// <summary>
        /// 画面を開くとき：一覧を作り、前回の検索条件があればそれを表示する
        /// </summary>
        private void SearchForm_Load(object sender, EventArgs e)
        {
            // マスク間隔の候補は録画機の種類で変わるので、デザイナの並びから種類ごとに取っておく
            for (int i = 0; i < MASK_INTERVAL_INDEX_NV200.Length; i++)
            {
                // The strings are copied from the designer's item order at the listed indices.
                // This snapshot must be taken now, because ClearVideoImageData later replaces
                // cboMaskInterval.Items with only one recorder type's list.
                _maskIntervalListForNV200.Add(cboMaskInterval.Items[MASK_INTERVAL_INDEX_NV200[i]].ToString());
            }
            for (int i = 0; i < MASK_INTERVAL_INDEX_HD600.Length; i++)
            {
                _maskIntervalListForHD600.Add(cboMaskInterval.Items[MASK_INTERVAL_INDEX_HD600[i]].ToString());
            }
            // The area-dependent controls start disabled and at index 0; SetVmdAreaButtons enables
            // them only once an area exists on a loaded image.
            cboMaskInterval.Enabled = false;
            cboMaskInterval.SelectedIndex = 0;
            lblImageInfomation.Text = "";
            grpiVMD.Enabled = false;
            cboSensitive1.SelectedIndex = 0;
            cboSensitive2.SelectedIndex = 0;
            cboSensitive3.SelectedIndex = 0;
            cboSensitive4.SelectedIndex = 0;
            cboSensitive1.Enabled = false;
            cboSensitive2.Enabled = false;
            cboSensitive3.Enabled = false;
            cboSensitive4.Enabled = false;

            SetMarkAtDateTime();

            tvwEventSearchEquipmentUnit.ImageList = IconManager.Instance.EquipmentImageList;
            tvwVmdSearchEquipment.ImageList = IconManager.Instance.EquipmentImageList;
            lvwEventSearchGroupUnit.SmallImageList = IconManager.Instance.GroupImageList;
            // The hierarchy tree is used only when the setting asks for it and the "HSMode"
            // constant is not 1; otherwise both trees list recorders with their cameras.
            bool hierarchy = SettingData.Instance.IsHierarchyTree && 1 != ConstantManager.Instance.GetAsInt("HSMode");
            if (hierarchy)
            {
                DispHierarchyList(tvwEventSearchEquipmentUnit);
                int index = 0;
                // The counter is reset to 0 before each tree, so each tree is numbered from zero,
                // and the results are kept in separate fields for the event tree and the VMD tree.
                SetHierarchyNodeUniqueID(tvwEventSearchEquipmentUnit.Nodes, ref index, ref _hierarchyCameraUniqueIndex_Search);
                DispHierarchyList(tvwVmdSearchEquipment);
                index = 0;
                SetHierarchyNodeUniqueID(tvwVmdSearchEquipment.Nodes, ref index, ref _hierarchyCameraUniqueIndex_VMD);
            }
            else
            {
                SetEquipmentUnitList();
                // Builds the same recorder tree as the event tab and then drops every recorder
                // that has no VmdSearch command.
                SetVmdEquipmentTree();
            }
            SetGroupUnitList();
            SetMapUnitList();

            // Either collection may be null when the caller has nothing to report; the icons are
            // updated only for the collections that were given.
            if (_healthCheckNgEquipmentIdCollection != null)
            {
                SetHealthCheckNgIcon();
            }
            if (_disconnectedCameraIdCollection != null)
            {
                SetCameraDisconnectIcon();
            }

            // 前回のイベント検索・VMD 検索の条件を戻す。それ以外は現在時刻から
            if (_researchInfo.searchType == KindOfSearch.Event || _researchInfo.searchType == KindOfSearch.Vmd)
            {
                // The saved times are put back before anything else, because SetDisplayImageArea
                // further down reads the VMD start date and time to fetch its image.
                SetDisplaySearchTime();
                tabSearch.SelectedTab = _researchInfo.searchType == KindOfSearch.Event ? tabEventSearch : tabVmdSearch;
                if (_researchInfo.eventSearchCondition != null)
                {
                    SetDisplayEventSearchUnit();
                    SetDisplayEventSearchEvent();
                    SetDisplayEventSearchText();
                    // The iVMD group follows the restored targets. It must be set before
                    // CheckEventSearchCondition runs, because that method counts the iVMD boxes
                    // only while grpiVMD is enabled.
                    grpiVMD.Enabled = CheckFindRecorderEventSearch(new string[] { "HD600" });
                }
                else
                {
                    // With no saved event condition, the text filter falls back to item 0, the Nop
                    // (no filter) entry of TEXT_SEARCH_ITEMS.
                    cboText.SelectedIndex = 0;
                }
                if (_researchInfo.vmdSearchCondition != null)
                {
                    // The image button is enabled only when the saved VMD camera is still in the
                    // tree and could be checked.
                    if (SetDisplayVmdSearchEquipmentTree())
                    {
                        btnImageDisplay.Enabled = true;
                    }
                    if (_researchInfo.searchType == KindOfSearch.Vmd)
                    {
                        // The image is fetched only when the last search was a VMD search. After
                        // an event search the VMD camera is checked, but no image is loaded. The
                        // outcome is left in _imageData for SearchForm_Shown.
                        SetDisplayImageArea();
                    }
                }
            }
            else
            {
                SetDisplayDateTimeNow(true, true);
                // On a fresh open the text filter starts at Nop.
                cboText.SelectedIndex = 0;
            }
            // Runs after SetDisplayEventSearchUnit may have switched the radio buttons, so the
            // visible list matches the restored search target.
            ShowEventSearchTarget();

            lblEventSearchResultCount.Text = lvwEventSearchResult.Items.Count.ToString();
            lblVmdSearchResultCount.Text = lvwVmdSearchResult.Items.Count.ToString();
            // Computed after the restore, so a restored condition enables the search buttons at
            // once.
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
            btnVmdSearchOk.Enabled = CheckVmdSearchCondition();

            // マップ検索はマップのオプションがあるときだけ
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MAP))
            {
                // Both Visible and Enabled are cleared, so the map target cannot be chosen by
                // mouse or by keyboard.
                rboEventSearchMapUnit.Visible = false;
                rboEventSearchMapUnit.Enabled = false;
            }
            // VMD 検索できる録画機が無ければ VMD 検索のタブを出さない
            if (tvwVmdSearchEquipment.Nodes.Count <= 0)
            {
                // Counted after SetVmdEquipmentTree has pruned recorders. In hierarchy mode the
                // VMD tree is not filtered by the VmdSearch command, so the tab stays whenever any
                // hierarchy node exists.
                tabSearch.TabPages.Remove(tabVmdSearch);
            }
            // 日本語で ASR500 が無ければ EVL は出さない
            if (SettingData.Instance.DefaultCulture.Equals("ja") && !hasASR500)
            {
                // hasASR500 is set only inside FillRecorderTree, which the hierarchy branch does
                // not call during load. Unchecking here also overrides a value restored by
                // SetDisplayEventSearchEvent.
                chkEVL.Visible = false;
                chkEVL.Checked = false;
            }
        }

        /// <summary>
        /// 前回の VMD 検索の画像を取れなかったときは、画面が出てから知らせる
        /// </summary>
        private void SearchForm_Shown(object sender, EventArgs e)
        {
            // The warning waits for Shown because _imageData is set during Load; a message box
            // raised during Load would appear before the form is visible.
            if (_researchInfo.searchType == KindOfSearch.Vmd && !_imageData)
            {
                MessageBox.Show(_mainRM.GetString("SF_MSG_GETIMAGE_FAILURE"), _mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 録画機のツリー（イベント検索）：ユーザが見てよい録画機とそのカメラ
        /// </summary>
        private void SetEquipmentUnitList()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SearchForm.SetEquipmentUnitList()");
            // Unlike the VMD tree, this tree keeps every permitted recorder, whatever commands it
            // supports.
            FillRecorderTree(tvwEventSearchEquipmentUnit);
        }

        /// <summary>
        /// 録画機のツリー（VMD 検索）：VMD 検索のコマンドを持つ録画機とそのカメラ
        /// </summary>
        private void SetVmdEquipmentTree()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SearchForm.SetVmdEquipmentTree()");
            FillRecorderTree(tvwVmdSearchEquipment);
            // Runs backwards so that RemoveAt(i) only shifts nodes already visited; a forward loop
            // would skip the node that follows each removed one.
            for (int i = tvwVmdSearchEquipment.Nodes.Count - 1; 0 <= i; i--)
            {
                EquipmentTreeNode node = (EquipmentTreeNode)tvwVmdSearchEquipment.Nodes[i];
                QueryCommandParameter parameter = new QueryCommandParameter();
                parameter.EquipmentId = node.EquipmentId;
                // Each recorder is queried with its own EquipmentId. A non-Success status removes
                // the recorder node together with all its camera children.
                if (CommandManager.Instance.QueryCommand("VmdSearch", parameter).CommandStatus != CommandStatus.Success)
                {
                    tvwVmdSearchEquipment.Nodes.RemoveAt(i);
                }
            }
        }

        private void FillRecorderTree(TreeView tree)
        {
            // Cleared first, so every call replaces the tree; an early return below therefore
            // leaves an empty tree, not a stale one.
            tree.Nodes.Clear();
            CommandInfo equipmentCommand;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equipmentCommand);
            CommandInfo cameraCommand;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraCommand);
            // If either info command is unavailable, no recorders are listed at all; for the VMD
            // tree this also leads to the VMD tab being removed on load.
            if (equipmentCommand == null || equipmentCommand.CommandStatus != CommandStatus.Success
                || cameraCommand == null || cameraCommand.CommandStatus != CommandStatus.Success)
            {
                return;
            }
            Collection<EquipmentModel> equipments;
            // Any non-zero return from GetEquipmentList counts as failure and leaves the tree
            // empty.
            if (((IEquipmentInfo)equipmentCommand.Command).GetEquipmentList(out equipments) != 0)
            {
                return;
            }
            ICameraInfo cameraInfo = (ICameraInfo)cameraCommand.Command;
            foreach (EquipmentModel equipment in equipments)
            {
                // The ASR500 flag is set before the permission filter, so a recorder the user may
                // not see still sets it.
                if (equipment.CatalogName == "ASR500")
                {
                    hasASR500 = true;
                }
                // 検索できるのは録画機だけ。見てよい録画機で、VI はオプションがあるときだけ
                if (equipment.EquipmentType != (int)DBEquipmentType.Recorder
                    || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)ResourceType.Equipment, equipment.EquipmentId)
                    || (equipment.CatalogName == "VI" && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VIAPI)))
                {
                    // Skips non-recorders, recorders outside the user's camera partition, and "VI"
                    // recorders when the VIAPI option is not licensed.
                    continue;
                }
                int icon = IconManager.SerchEquipmentIconType(equipment.EquipmentId);
                // Recorder nodes carry camera id 0, channel 0 and a null camera name.
                // SetVmdSearchTargetCollection relies on a camera id of 0 meaning that no camera
                // was found.
                EquipmentTreeNode equipmentNode = new EquipmentTreeNode(equipment.EquipmentName, icon, icon,
                    equipment.EquipmentId, equipment.EquipmentType, equipment.EquipmentName, 0, 0, null);
                Collection<CameraModel> cameras;
                // If the camera list cannot be read, the recorder is still added without children.
                // Checking it then yields no target, because only checked camera nodes are
                // collected.
                if (cameraInfo.GetCameraList(equipment.EquipmentId, out cameras) == 0)
                {
                    foreach (CameraModel camera in cameras)
                    {
                        // Cameras that MicInfoManager reports as network microphones, and cameras
                        // outside the user's partition, are left out.
                        if (MicInfoManager.Instance.CheckNetworkMic(camera.CatalogName, camera.VersionNo)
                            || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)ResourceType.Camera, camera.CameraId))
                        {
                            continue;
                        }
                        int cameraIcon = IconManager.SerchCameraIconType(camera.PanTiltType);
                        // Camera nodes copy the recorder's type and name, so a single camera node
                        // holds everything needed to build a search target.
                        equipmentNode.Nodes.Add(new EquipmentTreeNode(camera.CameraName, cameraIcon, cameraIcon,
                            camera.EquipmentId, equipment.EquipmentType, equipment.EquipmentName, camera.CameraId, camera.ChannelId, camera.CameraName));
                    }
                }
                tree.Nodes.Add(equipmentNode);
            }
        }

        /// <summary>
        /// カメラ階層のツリー（階層表示のとき）：フォルダとカメラ。カメラのノードは Tag にカメラ情報を持つ
        /// </summary>
        private void DispHierarchyList(TreeView tree)
        {
            tree.Nodes.Clear();
            // Hierarchy id 0 is the root; AddHierarchyNodes recurses from there.
            AddHierarchyNodes(0, tree.Nodes);
        }

        private void AddHierarchyNodes(int hierarchyId, TreeNodeCollection nodes)
        {
            List<HierarchySettingModel> folders = new List<HierarchySettingModel>();
            List<HierarchyCameraModel> cameras = new List<HierarchyCameraModel>();
            // The return value is not checked, so on failure the ref lists stay empty and this
            // level shows no nodes.
            ASDBRemoteObjectManager.Instance.ASDB.GetHierarchyInfo(hierarchyId, ref folders, ref cameras);
            foreach (HierarchySettingModel folder in folders)
            {
                HierarchyNode folderNode = new HierarchyNode(folder.NodeName, HierarchyNodeType.Folder);
                folderNode.ImageIndex = IconManager.HIERARCHY_CLOSED_ICON_INDEX;
                folderNode.SelectedImageIndex = IconManager.HIERARCHY_CLOSED_ICON_INDEX;
                // Subfolders are filled depth-first before the folder itself is inserted.
                AddHierarchyNodes(folder.HierarchyID, folderNode.Nodes);
                // The insert position is ListOfOrder clamped to the current count. For example,
                // with 2 nodes already present, ListOfOrder 5 appends at index 2. The saved order
                // is therefore reproduced only when entries arrive in ascending order.
                nodes.Insert(Math.Min(nodes.Count, folder.ListOfOrder), folderNode);
            }
            foreach (HierarchyCameraModel hierarchyCamera in cameras)
            {
                CameraModel camera = null;
                EquipmentModel equipment = null;
                // The lookups short-circuit: the recorder is looked up only when the camera was
                // found. Any failure or null result skips that camera silently.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(hierarchyCamera.CameraID, ref camera) != 0 || camera == null
                    || ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(camera.EquipmentId, ref equipment) != 0 || equipment == null)
                {
                    continue;
                }
                // A camera is listed only if it belongs to a recorder and the user may see both
                // that recorder and that camera.
                if (equipment.EquipmentType != (int)DBEquipmentType.Recorder
                    || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)ResourceType.Equipment, camera.EquipmentId)
                    || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)ResourceType.Camera, camera.CameraId))
                {
                    continue;
                }
                int icon = IconManager.SerchCameraIconType(camera.PanTiltType);
                HierarchyNode cameraNode = new HierarchyNode(camera.CameraName, HierarchyNodeType.Camera);
                cameraNode.ImageIndex = icon;
                cameraNode.SelectedImageIndex = icon;
                // The CameraModel in Tag carries this node's equipment and camera ids, because the
                // HierarchyNode itself is built only from a name and a type.
                cameraNode.Tag = camera;
                // Cameras are inserted after all folders of the same level, using the same clamped
                // ListOfOrder position space as the folders.
                nodes.Insert(Math.Min(nodes.Count, hierarchyCamera.ListOfOrder), cameraNode);
            }
        }

        /// <summary>
        /// グループの一覧：見てよい録画機のカメラを一つでも持つグループ
        /// </summary>
        private void SetGroupUnitList()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SearchForm.SetGroupUnitList()");
            lvwEventSearchGroupUnit.Items.Clear();
            CommandInfo groupCommand;
            // Without a usable CameraGroup command the group list stays empty.
            PermissionController.Instance.QueryCommand("CameraGroup", null, out groupCommand);
            if (groupCommand == null || groupCommand.CommandStatus != CommandStatus.Success)
            {
                return;
            }
            Collection<CameraGroupModel> groups;
            if (((ICameraGroup)groupCommand.Command).GetGroupList(out groups) != 0)
            {
                return;
            }
            foreach (CameraGroupModel group in groups)
            {
                // The six arrays are parallel: index i in each array describes frame i of the
                // group, sized by ScreenCount.
                int count = group.ScreenCount;
                int[] equipmentId = new int[count];
                int[] equipmentType = new int[count];
                string[] equipmentName = new string[count];
                int[] cameraId = new int[count];
                int[] cameraCh = new int[count];
                string[] cameraName = new string[count];
                // A group with no frame showing a visible recorder camera is left out of the list.
                if (!FillRecorderSlots(group.CameraGroupData, GetEquipmentName, equipmentId, equipmentType, equipmentName, cameraId, cameraCh, cameraName))
                {
                    continue;
                }
                // A group whose screen count has no icon is left out entirely, not shown without
                // an icon. This includes the larger layouts when their option is not licensed.
                int imageIndex = GetGroupImageIndex(count);
                if (imageIndex < 0)
                {
                    continue;
                }
                // Frames that FillRecorderSlots did not fill keep EquipmentId 0;
                // SetEventSearchTargetCollection skips those frames.
                GroupListItem item = new GroupListItem(equipmentId, equipmentType, equipmentName, cameraId, cameraCh, cameraName, group.GroupSeq, count);
                item.Text = group.GroupName;
                item.ImageIndex = imageIndex;
                lvwEventSearchGroupUnit.Items.Add(item);
            }
        }

        /// <summary>
        /// マップの一覧：見てよい録画機のカメラを一つでも置いたマップ
        /// </summary>
        private void SetMapUnitList()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SearchForm.SetMapUnitList()");
            lvwEventSearchMapUnit.Items.Clear();
            // The static map walker is shared with the 4K screen. Here its callback turns each
            // accepted map into a MapListItem.
            ForEachRecorderMap(GetEquipmentName,
                delegate(MapMonitorInfoModel map, int[] equipmentId, int[] equipmentType, string[] equipmentName, int[] cameraId, int[] cameraCh, string[] cameraName)
                {
                    MapListItem item = new MapListItem(cameraId, cameraCh, equipmentId, cameraName, equipmentName, equipmentType, map.MapSequence);
                    item.Text = map.MapName;
                    lvwEventSearchMapUnit.Items.Add(item);
                });
        }

        /// <summary>
        /// 見てよい録画機のカメラを一つでも置いたマップごとに、枠の録画機・カメラを渡す（4K の画面と共通）
        /// </summary>
        internal static void ForEachRecorderMap(Func<int, string> getEquipmentName,
            Action<MapMonitorInfoModel, int[], int[], string[], int[], int[], string[]> add)
        {
            CommandInfo mapCommand;
            // Only the PermissionController command is used, so this static method needs no form
            // state.
            PermissionController.Instance.QueryCommand("MapMonitor", null, out mapCommand);
            if (mapCommand == null || mapCommand.CommandStatus != CommandStatus.Success)
            {
                return;
            }
            Collection<MapMonitorInfoModel> maps;
            if (((IMapMonitor)mapCommand.Command).GetMapList(out maps) != 0)
            {
                return;
            }
            foreach (MapMonitorInfoModel map in maps)
            {
                // Unlike groups, the arrays are sized from the actual number of map cameras.
                int count = map.MapCameraData.Count;
                int[] equipmentId = new int[count];
                int[] equipmentType = new int[count];
                string[] equipmentName = new string[count];
                int[] cameraId = new int[count];
                int[] cameraCh = new int[count];
                string[] cameraName = new string[count];
                // The map cameras are copied into a Collection<CameraGroupDataModel> so that one
                // FillRecorderSlots serves both groups and maps; the Add compiles because each map
                // camera is a CameraGroupDataModel.
                Collection<CameraGroupDataModel> slots = new Collection<CameraGroupDataModel>();
                foreach (MapMonitorInfoCameraModel camera in map.MapCameraData)
                {
                    slots.Add(camera);
                }
                if (FillRecorderSlots(slots, getEquipmentName, equipmentId, equipmentType, equipmentName, cameraId, cameraCh, cameraName))
                {
                    // The callback runs only for maps where at least one slot was filled.
                    add(map, equipmentId, equipmentType, equipmentName, cameraId, cameraCh, cameraName);
                }
            }
        }

        /// <summary>
        /// グループ・マップの枠ごとに、見てよい録画機のカメラを入れる（それ以外の枠は 0 のまま）。一つも無ければ false
        /// </summary>
        private static bool FillRecorderSlots(Collection<CameraGroupDataModel> slots, Func<int, string> getEquipmentName, int[] equipmentId, int[] equipmentType, string[] equipmentName,
                                       int[] cameraId, int[] cameraCh, string[] cameraName)
        {
            bool found = false;
            int index = 0;
            foreach (CameraGroupDataModel slot in slots)
            {
                // Slots beyond the array length are ignored. For example, a group with ScreenCount
                // 4 and 6 data entries fills only frames 0 to 3.
                if (index >= equipmentId.Length)
                {
                    break;
                }
                // A slot is taken only when the user may see both the recorder and the camera, and
                // GetEquipmentType reports a recorder.
                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)ResourceType.Equipment, slot.EquipmentId)
                    && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)ResourceType.Camera, slot.CameraId)
                    && GetEquipmentType(slot.EquipmentId) == (int)DBEquipmentType.Recorder)
                {
                    equipmentId[index] = slot.EquipmentId;
                    equipmentType[index] = (int)DBEquipmentType.Recorder;
                    equipmentName[index] = getEquipmentName(slot.EquipmentId);
                    cameraId[index] = slot.CameraId;
                    cameraCh[index] = slot.ChannelId;
                    cameraName[index] = slot.CameraName;
                    found = true;
                }
                // The index advances for skipped slots too, so the arrays keep frame positions.
                // With slots [hidden, visible], index 0 stays 0/null and index 1 is filled.
                index++;
            }
            return found;
        }

        /// <summary>グループの画面数のアイコン（一覧にない画面数は -1。25 画面以上は分割のオプションがあるときだけ）</summary>
        private static int GetGroupImageIndex(int screenCount)
        {
            switch (screenCount)
            {
                // These layouts always have an icon, whatever options are licensed.
                case ONE_SCREEN: return ONE_SCREEN_IMAGE_INDEX;
                case FOUR_SCREEN: return FOUR_SCREEN_IMAGE_INDEX;
                case SIX_SCREEN: return SIX_SCREEN_IMAGE_INDEX;
                case NINE_SCREEN: return NINE_SCREEN_IMAGE_INDEX;
                case SIXTEEN_SCREEN: return SIXTEEN_SCREEN_IMAGE_INDEX;
                case SEVEN_SCREEN: return SEVEN_SCREEN_IMAGE_INDEX;
                case TEN_SCREEN: return TEN_SCREEN_IMAGE_INDEX;
                case THIRTEEN_SCREEN: return THIRTEEN_SCREEN_IMAGE_INDEX;
                case THREE_A_SCREEN: return THREE_A_IMAGE_INDEX;
                case THREE_B_SCREEN: return THREE_B_IMAGE_INDEX;
            }
            // Larger layouts need the SCREEN_25_49 option; without it every remaining count gets
            // -1.
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SCREEN_25_49))
            {
                return -1;
            }
            switch (screenCount)
            {
                case TWENTYFIVE_SCREEN: return TWENTYFIVE_SCREEN_IMAGE_INDEX;
                case THRTYSIX_SCREEN: return THRTYSIX_SCREEN_IMAGE_INDEX;
                case FORTYNINE_SCREEN: return FORTYNINE_SCREEN_IMAGE_INDEX;
                case SIXTYFOUR_SCREEN: return SIXTYFOUR_SCREEN_IMAGE_INDEX;
            }
            // -1 is also returned for any count not listed; SetGroupUnitList drops such groups.
            return -1;
        }

        #endregion

        #region 前回の検索条件の表示

        /// <summary>前回のイベント検索の対象（録画機・グループ・マップ）をチェックする</summary>
        private void SetDisplayEventSearchUnit()
        {
            // The default branch covers Recorder and any other value, so an unknown unit falls
            // back to the recorder tree.
            switch (_researchInfo.eventSearchUnit)
            {
                case EventSearchUnit.Group:
                    rboEventSearchGroupUnit.Checked = true;
                    foreach (GroupListItem item in lvwEventSearchGroupUnit.Items)
                    {
                        // A null groupSeqNo leaves every group unchecked.
                        item.Checked = _researchInfo.groupSeqNo != null && _researchInfo.groupSeqNo.Contains(item.GroupSeq);
                    }
                    break;
                case EventSearchUnit.Map:
                    rboEventSearchMapUnit.Checked = true;
                    foreach (MapListItem item in lvwEventSearchMapUnit.Items)
                    {
                        item.Checked = _researchInfo.mapSeqNo != null && _researchInfo.mapSeqNo.Contains(item.MapSeqNo);
                    }
                    break;
                default:
                    rboEventSearchRecorderUnit.Checked = true;
                    if (_researchInfo.eventSearchTargetCollection == null)
                    {
                        break;
                    }
                    foreach (SearchTargetEquipmentInfo target in _researchInfo.eventSearchTargetCollection)
                    {
                        foreach (TreeNode node in tvwEventSearchEquipmentUnit.Nodes)
                        {
                            EquipmentTreeNode equipmentNode = node as EquipmentTreeNode;
                            if (equipmentNode == null)
                            {
                                // Hierarchy roots are re-checked from each target's camera ids,
                                // but only when the previous search recorded hierarchy selections.
                                if (_researchInfo.selectedHierarchy != null)
                                {
                                    SetHierarchyNodeCheckFromIdList((HierarchyNode)node, target.TargetCameraIdList);
                                }
                                continue;
                            }
                            if (equipmentNode.EquipmentId != target.EquipmentId)
                            {
                                continue;
                            }
                            foreach (EquipmentTreeNode cameraNode in equipmentNode.Nodes)
                            {
                                // Setting Checked from code raises AfterCheck with Action Unknown,
                                // which tvwEventSearchEquipmentUnit_AfterCheck ignores, so
                                // parent/child syncing does not overwrite the restored states.
                                cameraNode.Checked = target.TargetCameraIdList.Contains(cameraNode.CameraId);
                            }
                            // The recorder is checked whenever its id is in the saved targets.
                            // CheckEventSearchCondition looks only at root nodes, so this is what
                            // makes the restored selection count as a target.
                            equipmentNode.Checked = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>前回のイベント検索の記録種別をチェックする</summary>
        private void SetDisplayEventSearchEvent()
        {
            // Each box is checked only for On; Nop and Off both leave it unchecked. The caller
            // guarantees that eventSearchCondition is not null.
            SearchCondition condition = _researchInfo.eventSearchCondition;
            chkManual.Checked = condition.ManualSearch == SearchEventExistence.On;
            chkSchedule.Checked = condition.ScheduleSearch == SearchEventExistence.On;
            chkEmergency.Checked = condition.EmergencySearch == SearchEventExistence.On;
            chkSiteAlarm.Checked = condition.CamAlmSearch == SearchEventExistence.On;
            chkTerminalAlarm.Checked = condition.TrmSearch == SearchEventExistence.On;
            chkCommandAlarm.Checked = condition.ComSearch == SearchEventExistence.On;
            chkVmd.Checked = condition.VmdSearch == SearchEventExistence.On;
            chkLoss.Checked = condition.LossSearch == SearchEventExistence.On;
            chkSdMemory.Checked = condition.SdBackupSearch == SearchEventExistence.On;
            chkEVL.Checked = condition.EVLSearch == SearchEventExistence.On;
            chkiVMDTerminalAlarm.Checked = condition.iVMDtrmSearch == SearchEventExistence.On;
            chkLeftDetect.Checked = condition.LeftDetectSearch == SearchEventExistence.On;
            chkDirectionDetect.Checked = condition.DirectionDetectSearch == SearchEventExistence.On;
            chkInterferenceDetect.Checked = condition.InterferenceDetectSearch == SearchEventExistence.On;
            chkMotionDetect.Checked = condition.MotionDetectSearch == SearchEventExistence.On;
            chkRetentionDetect.Checked = condition.RetentionDetectSearch == SearchEventExistence.On;
        }

        /// <summary>前回のイベント検索のテキスト有無を選ぶ</summary>
        private void SetDisplayEventSearchText()
        {
            // IndexOf maps the saved enum back to its combo position; a value not in
            // TEXT_SEARCH_ITEMS gives -1, which selects 0.
            int index = Array.IndexOf(TEXT_SEARCH_ITEMS, _researchInfo.eventSearchCondition.TextSearch);
            cboText.SelectedIndex = index < 0 ? 0 : index;
        }

        /// <summary>前回の VMD 検索のカメラをチェックする（見つかれば true）</summary>
        private bool SetDisplayVmdSearchEquipmentTree()
        {
            // Only the first target and its first camera are used, which matches
            // SetVmdSearchTargetCollection storing exactly one camera.
            if (_researchInfo.vmdSearchTargetCollection == null || _researchInfo.vmdSearchTargetCollection.Count == 0
                || _researchInfo.vmdSearchTargetCollection[0].TargetCameraIdList.Count == 0)
            {
                return false;
            }
            SearchTargetEquipmentInfo target = _researchInfo.vmdSearchTargetCollection[0];
            int cameraId = target.TargetCameraIdList[0];
            foreach (TreeNode node in tvwVmdSearchEquipment.Nodes)
            {
                EquipmentTreeNode equipmentNode = node as EquipmentTreeNode;
                if (equipmentNode == null)
                {
                    // On a hierarchy root, the search into its subtree decides the result; the
                    // first hierarchy match ends the whole scan.
                    if (_researchInfo.selectedHierarchy != null && SetCheckHierarchyCameraNodeFromCameraId((HierarchyNode)node, cameraId))
                    {
                        return true;
                    }
                    continue;
                }
                if (equipmentNode.EquipmentId != target.EquipmentId)
                {
                    continue;
                }
                foreach (EquipmentTreeNode cameraNode in equipmentNode.Nodes)
                {
                    if (cameraNode.CameraId == cameraId)
                    {
                        // The first match checks both camera and recorder and stops, so at most
                        // one camera is restored.
                        cameraNode.Checked = true;
                        equipmentNode.Checked = true;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 前回の VMD 検索の画像と範囲・感度・マスク間隔を戻す（4K 画面の処理に倣う。範囲は画像の大きさのまま）
        /// </summary>
        private void SetDisplayImageArea()
        {
            // Reads the first saved target and its first camera, as stored by
            // SetMaintainsVmdSearchInfo. The image is fetched at the VMD start time already put
            // back on screen.
            _imageData = GetVideoImageData(_researchInfo.vmdSearchTargetCollection[0].EquipmentId,
                                           _researchInfo.vmdSearchTargetCollection[0].TargetCameraIdList[0]);
            if (!_imageData)
            {
                return;
            }
            IVmdSearch vmdSearch = QueryVmdSearch();
            if (vmdSearch != null)
            {
                int areaNo = 0;
                // Area numbers are assigned in saved order from 0. SetVmdSearchCondition stores
                // VMD_AREA_COUNT entries, so each entry returns to its own area.
                foreach (int[] coordinates in _researchInfo.vmdSearchCondition.VmdCoordinates)
                {
                    vmdSearch.SetVmdArea(_activeX, areaNo, coordinates);
                    areaNo++;
                }
                // Sensitivities are listed in area order, matching the white, blue, green and red
                // delete buttons in SetVmdAreaButtons.
                int[] sensitives = {
                    _researchInfo.vmdSearchCondition.Sensitive1, _researchInfo.vmdSearchCondition.Sensitive2,
                    _researchInfo.vmdSearchCondition.Sensitive3, _researchInfo.vmdSearchCondition.Sensitive4 };
                SetVmdAreaButtons(vmdSearch, sensitives);
                // The saved mask interval is restored only when SetVmdAreaButtons enabled the
                // combo and the index fits the list rebuilt for the current recorder type.
                if (cboMaskInterval.Enabled && _researchInfo.vmdSearchCondition.MaskInterval < cboMaskInterval.Items.Count)
                {
                    cboMaskInterval.SelectedIndex = _researchInfo.vmdSearchCondition.MaskInterval;
                }
            }
            // These buttons are enabled once the image loads, even when no IVmdSearch command was
            // available to restore areas.
            btnAllArea.Enabled = true;
            btnImageDisplay.Enabled = true;
        }

        #endregion

        #region イベント検索のハンドラ

        /// <summary>日時を変えたとき：検索ボタンの可否を見直す</summary>
        private void ChangedSearchDateTime(object sender, EventArgs e)
        {
            // Both buttons are recomputed, so the same handler serves the date fields of either
            // tab.
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
            btnVmdSearchOk.Enabled = CheckVmdSearchCondition();
        }

        /// <summary>タブを変えたとき：Esc は表示中のタブの取消ボタン</summary>
        private void tabSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabSearch.SelectedTab == tabEventSearch)
            {
                // CancelButton makes Esc click the Cancel button of the visible tab.
                CancelButton = btnEventSearchCancel;
            }
            else if (tabSearch.SelectedTab == tabVmdSearch)
            {
                CancelButton = btnVmdSearchCancel;
            }
        }

        /// <summary>
        /// 検索結果の列をクリックしたとき：その列で並べ替える（日時の列は並べ替え用の隠し列も使う）
        /// </summary>
        private void lvwSearchResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView listView = (ListView)sender;
            // The first Sort runs with SortColumn one past the visible columns. For column 0 a
            // second Sort runs with SortColumn equal to the column count; with 5 columns, clicking
            // column 0 sorts with 6 and then 5. SortColumn is finally left at the clicked column.
            _listViewItemSorter.ColumnCount = listView.Columns.Count;
            _listViewItemSorter.SortColumn = listView.Columns.Count + 1;
            listView.ListViewItemSorter = _listViewItemSorter;
            _listViewItemSorter.Column = e.Column;
            listView.Sort();
            if (e.Column == 0)
            {
                _listViewItemSorter.SortColumn = listView.Columns.Count;
                listView.Sort();
            }
            _listViewItemSorter.SortColumn = e.Column;
        }

        /// <summary>
        /// 記録種別のチェック：SD メモリーの記録は他の種別と一緒には検索しない（ASR500 の検索が断る）
        /// </summary>
        private void chkEvent_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all event-type boxes, so the sender identifies which one changed.
            CheckBox box = (CheckBox)sender;
            if (box.Checked)
            {
                // SD memory is exclusive. If Manual and Schedule are checked and the user checks
                // SD memory, both are cleared, and checking any other box clears SD memory. Each
                // uncheck done in code re-enters this handler with Checked false, which only
                // recomputes the button.
                if (box == chkSdMemory)
                {
                    foreach (CheckBox other in EventCheckBoxes())
                    {
                        if (other != chkSdMemory)
                        {
                            other.Checked = false;
                        }
                    }
                }
                else
                {
                    chkSdMemory.Checked = false;
                }
            }
            // Also runs on unchecking, so clearing the last type disables the search button.
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        /// <summary>iVMD の種別のチェック：検索ボタンの可否を見直す</summary>
        private void chkiVMDEvent_CheckedChanged(object sender, EventArgs e)
        {
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        /// <summary>検索対象（録画機・グループ・マップ）の切替</summary>
        private void chkSearchObject_CheckedChanged(object sender, EventArgs e)
        {
            ShowEventSearchTarget();
            // The iVMD group is enabled from CheckFindRecorderEventSearch with "HD600", then the
            // button is recomputed, because CheckEventSearchCondition depends on grpiVMD.Enabled.
            grpiVMD.Enabled = CheckFindRecorderEventSearch(new string[] { "HD600" });
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        private void ShowEventSearchTarget()
        {
            tvwEventSearchEquipmentUnit.Visible = rboEventSearchRecorderUnit.Checked;
            lvwEventSearchGroupUnit.Visible = rboEventSearchGroupUnit.Checked;
            lvwEventSearchMapUnit.Visible = rboEventSearchMapUnit.Checked;
        }

        /// <summary>
        /// 録画機ツリーのチェック：録画機はそのカメラ全部を、カメラはその録画機を合わせる（階層はフォルダの下全部）
        /// </summary>
        private void tvwEventSearchEquipmentUnit_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // コードで Checked を変えたときの再入は、ここでは扱わない
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            if (e.Node is EquipmentTreeNode)
            {
                // A root recorder pushes its state to every camera. Those child changes raise
                // AfterCheck again with Action Unknown and return at the guard above.
                if (e.Node.Parent == null)
                {
                    foreach (TreeNode child in e.Node.Nodes)
                    {
                        child.Checked = e.Node.Checked;
                    }
                }
                else
                {
                    // A camera change sets its recorder to checked if any sibling, this camera
                    // included, is checked. Unchecking the only checked camera of three therefore
                    // unchecks the recorder.
                    bool anyChecked = false;
                    foreach (TreeNode sibling in e.Node.Parent.Nodes)
                    {
                        anyChecked |= sibling.Checked;
                    }
                    e.Node.Parent.Checked = anyChecked;
                }
            }
            else
            {
                HierarchyNode node = (HierarchyNode)e.Node;
                // Hierarchy nodes use MainForm's helpers to push the state down to the subtree and
                // up to the ancestors.
                MainForm.SetChildNodeCheck(node, node.Checked);
                MainForm.SetParentNodeCheck(node, node.Checked);
            }
            // Recomputed after every user check, because the checked recorders decide both the
            // iVMD group and the search button.
            grpiVMD.Enabled = CheckFindRecorderEventSearch(new string[] { "HD600" });
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        /// <summary>チェックボックスのクリックではノードが選ばれないので、カーソルの下のノードを選ぶ</summary>
        private void tvwEventSearchEquipmentUnit_MouseDown(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null for a click on empty space, which clears the selection.
            tvwEventSearchEquipmentUnit.SelectedNode = tvwEventSearchEquipmentUnit.GetNodeAt(e.Location);
        }

        /// <summary>グループのチェック</summary>
        private void lvwEventSearchGroupUnit_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            grpiVMD.Enabled = CheckFindRecorderEventSearch(new string[] { "HD600" });
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        /// <summary>マップのチェック</summary>
        private void lvwEventSearchMapUnit_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            grpiVMD.Enabled = CheckFindRecorderEventSearch(new string[] { "HD600" });
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        /// <summary>
        /// 【イベント検索開始】：条件と対象を作り、進捗画面を出して検索する（終わると結果の画面を出す）
        /// </summary>
        private void btnEventSearchStart_Click(object sender, EventArgs e)
        {
            // Cleared first, so the count label shows 0 while the new search runs.
            lvwEventSearchResult.Items.Clear();
            lblEventSearchResultCount.Text = lvwEventSearchResult.Items.Count.ToString();
            try
            {
                Cursor = Cursors.WaitCursor;
                SetEventSearchCondition();
                // False when no camera ends up selected, for example a recorder checked without
                // cameras; nothing is searched and only the finally block runs.
                if (SetEventSearchTargetCollection())
                {
                    // The log uses the first target's first camera, which always exists because
                    // AddTarget never creates a recorder entry without a camera.
                    OperationLogWriter.Write("OPE_LOG_EVENT_SEARCH_START", _eventSearchTargetInfoCollection[0].EquipmentId, _eventSearchTargetInfoCollection[0].TargetCameraIdList[0], "OPE_LOG_FORMNAME_MAIN");
                    // Live playback is stopped and SD play mode is released before the search
                    // starts.
                    StopPlay();
                    ReleasesSdPlayMode(SdSearchStatus.NoPlayMode);
                    using (ProgressForm_4K progress = new ProgressForm_4K())
                    {
                        // The progress form is disposed as soon as RunWork returns.
                        workProgressEventDialog.RunWork(progress);
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                // In finally, so even after an exception the first result is selected and focused,
                // ready for Enter to play it.
                if (lvwEventSearchResult.Items.Count != 0)
                {
                    lvwEventSearchResult.Items[0].Selected = true;
                    lvwEventSearchResult.Select();
                }
            }
        }

        /// <summary>【イベント検索キャンセル】：画面を閉じる</summary>
        private void btnEventSearchCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>【イベント検索結果】で Enter：選んだ結果を再生する</summary>
        private void lvwEventSearchResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            ListView listView = (ListView)sender;
            // Plays only when a row is selected and the key is ENTER_KEY.
            if (listView.SelectedItems.Count > 0 && e.KeyChar == ENTER_KEY)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // The search state is saved first; this also sets _lvwLastSearchResult to the
                    // event list before SetOneStrokePlayImageInfo runs.
                    SetMaintainsEventSearchInfo();
                    SetOneStrokePlayImageInfo();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>【イベント検索結果】を左クリック：選んだ結果を再生する</summary>
        private void lvwEventSearchResult_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks play; other buttons are ignored.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                SetMaintainsEventSearchInfo();
                SetOneStrokePlayImageInfo();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 進捗画面の取消：検索中の ASR500 の結果は取消として返し、残りの録画機は検索しない
        /// </summary>
        private void SearchCancel(object sender, EventArgs e)
        {
            // _outerStatus is set to SearchStop before searchManager.CancelSearch is called.
            _outerStatus = SearchProcessStatus.SearchStop;
            searchManager.CancelSearch();
        }

        #endregion

        #region 検索条件

        private CheckBox[] EventCheckBoxes()
        {
            // This array drives the "any type checked" test, the SD-memory exclusion and the
            // restore, so a new event box must be added here.
            return new CheckBox[] { chkManual, chkSchedule, chkEmergency, chkSiteAlarm, chkTerminalAlarm, chkCommandAlarm, chkVmd, chkLoss, chkSdMemory, chkEVL };
        }

        private CheckBox[] IvmdCheckBoxes()
        {
            // These boxes count toward the search condition only while grpiVMD is enabled.
            return new CheckBox[] { chkiVMDTerminalAlarm, chkLeftDetect, chkDirectionDetect, chkInterferenceDetect, chkMotionDetect, chkRetentionDetect };
        }

        /// <summary>日付・時（並びの番号が時）・分の欄から日時を作る</summary>
        private static DateTime GetSearchDateTime(DateTimePicker date, ComboBox hour, ComboBox minute)
        {
            // The hour is taken from SelectedIndex, so the hour items must run 0 to 23 in order;
            // no selection (-1) becomes 0.
            int h = Math.Max(0, hour.SelectedIndex);
            int m;
            // If TryParse fails, m is 0, so an empty minute field means minute 0.
            int.TryParse(minute.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out m);
            // Seconds are always 0; the end time has 59 seconds added by the callers.
            return new DateTime(date.Value.Year, date.Value.Month, date.Value.Day, h, m, 0);
        }

        /// <summary>
        /// イベント検索できるか：開始が終了より後でなく、対象が選ばれ、記録種別が一つ以上選ばれている
        /// </summary>
        private bool CheckEventSearchCondition()
        {
            // An equal start and end are allowed; only a start later than the end blocks the
            // search.
            if (GetSearchDateTime(dtpEventSearchFromDate, cboEventSearchFromHour, cboEventSearchFromMinute)
                > GetSearchDateTime(dtpEventSearchToDate, cboEventSearchToHour, cboEventSearchToMinute))
            {
                return false;
            }
            bool anyTarget = false;
            if (rboEventSearchRecorderUnit.Checked)
            {
                // Only root nodes are checked; in the flat tree a recorder's check follows its
                // cameras, so it stands for "some camera chosen".
                foreach (TreeNode node in tvwEventSearchEquipmentUnit.Nodes)
                {
                    anyTarget |= node.Checked;
                }
            }
            else if (rboEventSearchGroupUnit.Checked)
            {
                anyTarget = lvwEventSearchGroupUnit.CheckedItems.Count > 0;
            }
            else if (rboEventSearchMapUnit.Checked)
            {
                anyTarget = lvwEventSearchMapUnit.CheckedItems.Count > 0;
            }
            if (!anyTarget)
            {
                return false;
            }
            foreach (CheckBox box in EventCheckBoxes())
            {
                if (box.Checked)
                {
                    return true;
                }
            }
            // The iVMD boxes count only while their group is enabled, so a checked box in a
            // disabled group cannot enable the search.
            if (grpiVMD.Enabled)
            {
                foreach (CheckBox box in IvmdCheckBoxes())
                {
                    if (box.Checked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static SearchEventExistence Existence(CheckBox box)
        {
            // A checked but disabled box counts as Off.
            return box.Checked && box.Enabled ? SearchEventExistence.On : SearchEventExistence.Off;
        }

        /// <summary>画面の欄からイベント検索の条件を作る</summary>
        private void SetEventSearchCondition()
        {
            SearchCondition condition = new SearchCondition();
            condition.SearchType = SearchCondition.KindOfSearch.Event;
            condition.StartTime = new AsDateTime(GetSearchDateTime(dtpEventSearchFromDate, cboEventSearchFromHour, cboEventSearchFromMinute));
            // The end minute is inclusive: 10:30 becomes 10:30:59.
            condition.EndTime = new AsDateTime(GetSearchDateTime(dtpEventSearchToDate, cboEventSearchToHour, cboEventSearchToMinute).AddSeconds(59));
            condition.ManualSearch = Existence(chkManual);
            condition.ScheduleSearch = Existence(chkSchedule);
            condition.EmergencySearch = Existence(chkEmergency);
            condition.CamAlmSearch = Existence(chkSiteAlarm);
            condition.TrmSearch = Existence(chkTerminalAlarm);
            condition.ComSearch = Existence(chkCommandAlarm);
            condition.VmdSearch = Existence(chkVmd);
            condition.LossSearch = Existence(chkLoss);
            condition.SdBackupSearch = Existence(chkSdMemory);
            condition.EVLSearch = Existence(chkEVL);
            // The index is clamped to the array, so no selection (-1) becomes Nop.
            condition.TextSearch = TEXT_SEARCH_ITEMS[Math.Max(0, Math.Min(cboText.SelectedIndex, TEXT_SEARCH_ITEMS.Length - 1))];
            bool ivmd = grpiVMD.Enabled;
            condition.iVMDtrmSearch = ivmd ? Existence(chkiVMDTerminalAlarm) : SearchEventExistence.Off;
            condition.LeftDetectSearch = ivmd ? Existence(chkLeftDetect) : SearchEventExistence.Off;
            condition.DirectionDetectSearch = ivmd ? Existence(chkDirectionDetect) : SearchEventExistence.Off;
            condition.InterferenceDetectSearch = ivmd ? Existence(chkInterferenceDetect) : SearchEventExistence.Off;
            condition.MotionDetectSearch = ivmd ? Existence(chkMotionDetect) : SearchEventExistence.Off;
            condition.RetentionDetectSearch = ivmd ? Existence(chkRetentionDetect) : SearchEventExistence.Off;
            // Kept in a field for the search run and for SetMaintainsEventSearchInfo.
            _eventSearchCondition = condition;
        }

        /// <summary>
        /// 選んだ対象から検索する録画機とカメラを集める（録画機ごとに一つ）。無ければ false
        /// </summary>
        private bool SetEventSearchTargetCollection()
        {
            // Keyed by equipment id, so cameras from several groups or maps on the same recorder
            // merge into one target.
            Dictionary<int, Collection<int>> targets = new Dictionary<int, Collection<int>>();
            Collection<int> hierarchyIds = new Collection<int>();
            if (rboEventSearchRecorderUnit.Checked)
            {
                foreach (TreeNode node in tvwEventSearchEquipmentUnit.Nodes)
                {
                    EquipmentTreeNode equipmentNode = node as EquipmentTreeNode;
                    if (equipmentNode == null)
                    {
                        // Hierarchy roots add their checked cameras and also collect their
                        // hierarchy ids for a later restore.
                        GetSearchTargetForHierarchy((HierarchyNode)node, ref targets, ref hierarchyIds);
                        continue;
                    }
                    foreach (EquipmentTreeNode cameraNode in equipmentNode.Nodes)
                    {
                        if (cameraNode.Checked)
                        {
                            AddTarget(targets, cameraNode.EquipmentId, cameraNode.CameraId);
                        }
                    }
                }
            }
            else if (rboEventSearchGroupUnit.Checked)
            {
                foreach (GroupListItem item in lvwEventSearchGroupUnit.CheckedItems)
                {
                    // Loops over ScreenCount frames; EquipmentId 0 marks frames that
                    // FillRecorderSlots left empty.
                    for (int i = 0; i < item.ScreenCount; i++)
                    {
                        if (item.EquipmentId[i] != 0)
                        {
                            AddTarget(targets, item.EquipmentId[i], item.CameraId[i]);
                        }
                    }
                }
            }
            else if (rboEventSearchMapUnit.Checked)
            {
                foreach (MapListItem item in lvwEventSearchMapUnit.CheckedItems)
                {
                    for (int i = 0; i < item.EquipmentId.Length; i++)
                    {
                        if (item.EquipmentId[i] != 0)
                        {
                            AddTarget(targets, item.EquipmentId[i], item.CameraId[i]);
                        }
                    }
                }
            }
            // One SearchTargetEquipmentInfo is built per recorder, with its distinct camera ids.
            SearchTargetEquipmentInfoCollection collection = new SearchTargetEquipmentInfoCollection();
            foreach (KeyValuePair<int, Collection<int>> target in targets)
            {
                SearchTargetEquipmentInfo info = new SearchTargetEquipmentInfo();
                info.EquipmentId = target.Key;
                foreach (int cameraId in target.Value)
                {
                    info.TargetCameraIdList.Add(cameraId);
                }
                collection.Add(info);
            }
            _eventSearchTargetInfoCollection = collection;
            // Replaced on every event search, with an empty collection when no hierarchy nodes
            // were involved.
            _researchInfo.selectedHierarchy = hierarchyIds;
            return collection.Count > 0;
        }

        private static void AddTarget(Dictionary<int, Collection<int>> targets, int equipmentId, int cameraId)
        {
            Collection<int> cameras;
            // For example, adding (5,1), (5,2), (5,1) and (7,3) gives {5: [1, 2], 7: [3]}; the
            // repeated camera is dropped.
            if (!targets.TryGetValue(equipmentId, out cameras))
            {
                cameras = new Collection<int>();
                targets.Add(equipmentId, cameras);
            }
            if (!cameras.Contains(cameraId))
            {
                cameras.Add(cameraId);
            }
        }

        /// <summary>選んだイベント検索の結果を再生するために、検索条件と結果の一覧を画面の外に残す</summary>
        private void SetMaintainsEventSearchInfo()
        {
            _researchInfo.searchType = KindOfSearch.Event;
            _researchInfo.eventSearchCondition = _eventSearchCondition;
            _researchInfo.eventSearchTargetCollection = _eventSearchTargetInfoCollection;
            if (rboEventSearchGroupUnit.Checked)
            {
                _researchInfo.eventSearchUnit = EventSearchUnit.Group;
                // A new collection replaces the old group list. mapSeqNo is not touched here, and
                // the group list is likewise kept in the map branch.
                _researchInfo.groupSeqNo = new Collection<int>();
                foreach (GroupListItem item in lvwEventSearchGroupUnit.CheckedItems)
                {
                    _researchInfo.groupSeqNo.Add(item.GroupSeq);
                }
            }
            else if (rboEventSearchMapUnit.Checked)
            {
                _researchInfo.eventSearchUnit = EventSearchUnit.Map;
                _researchInfo.mapSeqNo = new Collection<int>();
                foreach (MapListItem item in lvwEventSearchMapUnit.CheckedItems)
                {
                    _researchInfo.mapSeqNo.Add(item.MapSeqNo);
                }
            }
            else
            {
                // For recorder targets, eventSearchTargetCollection alone is what
                // SetDisplayEventSearchUnit uses to restore the checks.
                _researchInfo.eventSearchUnit = EventSearchUnit.Recorder;
            }
            // Records which list the played result came from.
            _lvwLastSearchResult = lvwEventSearchResult;
        }

        /// <summary>選んだ VMD 検索の結果を再生するために、検索条件と結果の一覧を画面の外に残す</summary>
        private void SetMaintainsVmdSearchInfo()
        {
            _researchInfo.searchType = KindOfSearch.Vmd;
            _researchInfo.vmdSearchCondition = _vmdSearchCondition;
            _researchInfo.vmdSearchTargetCollection = _vmdSearchTargetInfoCollection;
            // Only the condition, the targets and the list are kept; VMD areas travel inside
            // vmdSearchCondition.VmdCoordinates.
            _lvwLastSearchResult = lvwVmdSearchResult;
        }

        /// <summary>
        /// VMD 検索できるか：開始が終了より後でなく、カメラが選ばれ、その画像に範囲が一つ以上ある
        /// </summary>
        private bool CheckVmdSearchCondition()
        {
            if (GetSearchDateTime(dtpVmdSearchFromDate, cboVmdSearchFromHour, cboVmdSearchFromMinute)
                > GetSearchDateTime(dtpVmdSearchToDate, cboVmdSearchToHour, cboVmdSearchToMinute))
            {
                return false;
            }
            bool anyCamera = false;
            foreach (TreeNode node in tvwVmdSearchEquipment.Nodes)
            {
                anyCamera |= node.Checked;
            }
            // A VMD search also needs a loaded image (_activeX not null) and at least one area,
            // judged from the delete buttons that SetVmdAreaButtons enables.
            return anyCamera && _activeX != null
                && (btnDeleteWhite.Enabled || btnDeleteBlue.Enabled || btnDeleteGreen.Enabled || btnDeleteRed.Enabled);
        }

        /// <summary>画面の欄と描いた範囲から VMD 検索の条件を作る</summary>
        private void SetVmdSearchCondition()
        {
            SearchCondition condition = new SearchCondition();
            condition.SearchType = SearchCondition.KindOfSearch.Vmd;
            condition.StartTime = new AsDateTime(GetSearchDateTime(dtpVmdSearchFromDate, cboVmdSearchFromHour, cboVmdSearchFromMinute));
            condition.EndTime = new AsDateTime(GetSearchDateTime(dtpVmdSearchToDate, cboVmdSearchToHour, cboVmdSearchToMinute).AddSeconds(59));
            // Sensitivities are stored as combo indices; combos of empty areas were reset to 0 by
            // SetVmdAreaButtons.
            condition.Sensitive1 = cboSensitive1.SelectedIndex;
            condition.Sensitive2 = cboSensitive2.SelectedIndex;
            condition.Sensitive3 = cboSensitive3.SelectedIndex;
            condition.Sensitive4 = cboSensitive4.SelectedIndex;
            condition.MaskInterval = cboMaskInterval.SelectedIndex;
            Collection<int[]> coordinates = new Collection<int[]>();
            IVmdSearch vmdSearch = QueryVmdSearch();
            if (vmdSearch != null)
            {
                // The current mask interval value is passed to each GetVmdArea call.
                int maskInterval = GetVMDMaskIntervalValue();
                // Always stores VMD_AREA_COUNT entries, empty areas included, so
                // SetDisplayImageArea can map each entry back by position.
                for (int areaNo = 0; areaNo < VMD_AREA_COUNT; areaNo++)
                {
                    coordinates.Add(vmdSearch.GetVmdArea(_activeX, areaNo, maskInterval));
                }
            }
            // Without an IVmdSearch command the coordinate list stays empty.
            condition.VmdCoordinates = coordinates;
            _vmdSearchCondition = condition;
        }

        /// <summary>VMD 検索の対象：チェックしたカメラ一つ。無ければ false</summary>
        private bool SetVmdSearchTargetCollection()
        {
            SearchTargetEquipmentInfoCollection collection = new SearchTargetEquipmentInfoCollection();
            Collection<int> hierarchyIds = new Collection<int>();
            foreach (TreeNode node in tvwVmdSearchEquipment.Nodes)
            {
                // Only checked roots are examined. The first root that yields a checked camera
                // wins, and the break below stops the scan.
                if (!node.Checked)
                {
                    continue;
                }
                int equipmentId = 0;
                int cameraId = 0;
                EquipmentTreeNode equipmentNode = node as EquipmentTreeNode;
                if (equipmentNode != null)
                {
                    foreach (EquipmentTreeNode cameraNode in equipmentNode.Nodes)
                    {
                        if (cameraNode.Checked)
                        {
                            equipmentId = cameraNode.EquipmentId;
                            cameraId = cameraNode.CameraId;
                            break;
                        }
                    }
                }
                else
                {
                    // For a hierarchy root the helper returns a checked camera, or null, and adds
                    // the hierarchy ids it walked.
                    CameraModel camera = GetCheckedHierarchyCameraNode((HierarchyNode)node, ref hierarchyIds);
                    if (camera != null)
                    {
                        equipmentId = camera.EquipmentId;
                        cameraId = camera.CameraId;
                    }
                }
                // A camera id of 0 means no checked camera was found under this root, so the scan
                // moves on.
                if (cameraId != 0)
                {
                    SearchTargetEquipmentInfo info = new SearchTargetEquipmentInfo();
                    info.EquipmentId = equipmentId;
                    info.TargetCameraIdList.Add(cameraId);
                    collection.Add(info);
                    break;
                }
            }
            _vmdSearchTargetInfoCollection = collection;
            // Unlike the event search, selectedHierarchy is replaced only when a hierarchy camera
            // was collected.
            if (hierarchyIds.Count > 0)
            {
                _researchInfo.selectedHierarchy = hierarchyIds;
            }
            return collection.Count > 0;
        }

        /// <summary>VMD 検索ツリーでチェックした録画機に、指定の種類のものがあるか</summary>
        private bool CheckFindRecorderVMDSearch(params string[] recorderTypes)
        {
            // Returns true as soon as any checked root matches any of the given types.
            foreach (TreeNode node in tvwVmdSearchEquipment.Nodes)
            {
                if (!node.Checked)
                {
                    continue;
                }
                foreach (string recorderType in recorderTypes)
                {
                    EquipmentTreeNode equipmentNode = node as EquipmentTreeNode;
                    if (equipmentNode != null)
                    {
                        // The recorder's type name comes from EquipmentManager.GetInfo with
                        // ICON_TYPE and is compared with each given name.
                        if (recorderType == EquipmentManager.Instance.GetInfo(equipmentNode.EquipmentId, ICON_TYPE, null))
                        {
                            return true;
                        }
                    }
                    else if (CheckRecorderTypeForHierarchyNode((HierarchyNode)node, recorderType))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region VMD 検索の画像

        private IVmdSearch QueryVmdSearch()
        {
            // With no image loaded there is no recorder to ask, so callers get null.
            if (_activeX == null)
            {
                return null;
            }
            QueryCommandParameter parameter = new QueryCommandParameter();
            parameter.EquipmentId = _activeX.EquipmentId;
            CommandInfo command = CommandManager.Instance.QueryCommand("VmdSearch", parameter);
            // The as-cast yields null when the command is not an IVmdSearch.
            return command.CommandStatus == CommandStatus.Success ? command.Command as IVmdSearch : null;
        }

        /// <summary>範囲があるか（描いた範囲の左右のどちらかの座標が正）</summary>
        private bool JudgedDeleteButtonEnabled(IVmdSearch vmdSearch, int areaNo)
        {
            int[] area = vmdSearch.GetVmdArea(_activeX, areaNo, GetVMDMaskIntervalValue());
            // An area counts as present only if at least three values are returned and value 0 or
            // value 2 is positive; {0, 10, 0, 20} therefore counts as empty.
            return area != null && area.Length >= 3 && (area[0] > 0 || area[2] > 0);
        }

        /// <summary>範囲ごとの削除ボタン・感度とマスク間隔の可否を、範囲の有無から合わせる</summary>
        private void SetVmdAreaButtons(IVmdSearch vmdSearch, int[] sensitives)
        {
            Button[] deleteButtons = { btnDeleteWhite, btnDeleteBlue, btnDeleteGreen, btnDeleteRed };
            ComboBox[] sensitiveBoxes = { cboSensitive1, cboSensitive2, cboSensitive3, cboSensitive4 };
            for (int areaNo = 0; areaNo < VMD_AREA_COUNT; areaNo++)
            {
                if (JudgedDeleteButtonEnabled(vmdSearch, areaNo))
                {
                    deleteButtons[areaNo].Enabled = true;
                    // A sensitivity combo is enabled only while it is still disabled and
                    // CheckFindHD600 holds. An already enabled combo therefore keeps the user's
                    // choice instead of taking sensitives[areaNo].
                    if (!sensitiveBoxes[areaNo].Enabled && CheckFindHD600())
                    {
                        sensitiveBoxes[areaNo].Enabled = true;
                        sensitiveBoxes[areaNo].SelectedIndex = sensitives[areaNo];
                    }
                }
                else
                {
                    // Removing an area also disables its sensitivity and resets it to 0.
                    deleteButtons[areaNo].Enabled = false;
                    sensitiveBoxes[areaNo].Enabled = false;
                    sensitiveBoxes[areaNo].SelectedIndex = 0;
                }
            }
            // The mask interval is available only when some area exists and a checked VMD recorder
            // is an HD600 or NV200.
            cboMaskInterval.Enabled = (btnDeleteWhite.Enabled || btnDeleteBlue.Enabled || btnDeleteGreen.Enabled || btnDeleteRed.Enabled)
                                      && CheckFindRecorderVMDSearch("HD600", "NV200");
        }

        /// <summary>
        /// 選んだカメラの検索開始時刻の画像を右の欄に出す（取れなければ false）
        /// </summary>
        private bool GetVideoImageData(int equipmentId, int cameraId)
        {
            // The operation monitor image and, when the delegate is set, the other image area are
            // stopped before the new control is created.
            ClearOperationMonitorImageArea();
            if (StopElseImageArea != null)
            {
                StopElseImageArea();
            }
            // Disposes any previous control and rebuilds the mask-interval list for the checked
            // recorder type.
            ClearVideoImageData();

            // A new video control is created for the camera with COMMAND_TYPE_LIVE and docked into
            // pnlImage.
            _activeX = EquipmentManager.Instance.NewVideoActiveX(equipmentId, cameraId, COMMAND_TYPE_LIVE);
            // The still image is taken at the VMD search start time, converted for that recorder
            // by ToAsDateTime.
            DateTime from = GetSearchDateTime(dtpVmdSearchFromDate, cboVmdSearchFromHour, cboVmdSearchFromMinute);
            _activeX.AxHost.Dock = DockStyle.Fill;
            _activeX.AxHost.TabStop = false;
            // ImageArea_MouseUp receives the mouse releases on the image; ClearVideoImageData
            // removes this subscription.
            _activeX.MouseUp += new MouseEventHandler(ImageArea_MouseUp);
            _activeX.ImageFitToControl = 1;
            pnlImage.Controls.Add(_activeX.AxHost);

            QueryCommandParameter parameter = new QueryCommandParameter();
            parameter.EquipmentId = equipmentId;
            CommandInfo command = CommandManager.Instance.QueryCommand("VmdSearch", parameter);
            if (command.CommandStatus == CommandStatus.Success)
            {
                IVmdSearch vmdSearch = (IVmdSearch)command.Command;
                bool noRetry;
                // Success requires both a true result and a FrameDate; noRetry is not used.
                if (vmdSearch.GetImageData(_activeX, EquipmentManager.ToAsDateTime(equipmentId, from), out noRetry) && _activeX.FrameDate != null)
                {
                    // The label shows the time of the frame actually returned, which can differ
                    // from the requested start time.
                    lblImageInfomation.Text = _asDateformatter.FormatDateTime(_activeX.FrameDate, "/", ":");
                    return true;
                }
            }
            // On failure the control is disposed and _activeX is null, so CheckVmdSearchCondition
            // stays false.
            ClearVideoImageData();
            return false;
        }

        /// <summary>右の欄の画像を消し、範囲のボタンと感度・マスク間隔を初めに戻す</summary>
        private void ClearVideoImageData()
        {
            if (_activeX != null)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added in GetVideoImageData.
                _activeX.MouseUp -= new MouseEventHandler(ImageArea_MouseUp);
                _activeX.AxHost.Dispose();
                // A null _activeX is the "no image" state that QueryVmdSearch and
                // CheckVmdSearchCondition test.
                _activeX = null;
            }
            lblImageInfomation.Text = null;
            btnAllArea.Enabled = false;
            foreach (Button button in new Button[] { btnDeleteWhite, btnDeleteBlue, btnDeleteGreen, btnDeleteRed })
            {
                button.Enabled = false;
            }
            foreach (ComboBox box in new ComboBox[] { cboSensitive1, cboSensitive2, cboSensitive3, cboSensitive4 })
            {
                box.Enabled = false;
                box.SelectedIndex = 0;
            }
            cboMaskInterval.Enabled = false;
            cboMaskInterval.Items.Clear();
            // The NV200 list is used if any checked VMD recorder is an NV200; otherwise, including
            // when nothing is checked, the HD600 list is used.
            foreach (string maskInterval in CheckFindRecorderVMDSearch("NV200") ? _maskIntervalListForNV200 : _maskIntervalListForHD600)
            {
                cboMaskInterval.Items.Add(maskInterval);
            }
            // The list always starts at item 0; SetDisplayImageArea selects the saved index only
            // after this rebuild.
            cboMaskInterval.SelectedIndex = 0;
        }

        #endregion
    }
}
