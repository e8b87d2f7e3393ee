/*
 * Runs the 4K search screen's event search and VMD search. It fills the recorder, group, map and
 * hierarchy pickers and restores the previous search's choices from _researchInfo. It turns the
 * screen fields into a SearchCondition and a per-recorder target collection, then runs the search
 * through a work dialog. On the worker side, RunSearch polls searchManager once a second into the
 * shared _tempSearchResultItems list under a lock, and the ProgressChanged and RunWorkerCompleted
 * handlers move that list into the result ListView and finally show a per-recorder summary.
 * Hierarchy cameras are matched to saved choices through the position maps
 * _hierarchyCameraUniqueIndex_Search and _hierarchyCameraUniqueIndex_VMD, so those maps must be
 * built for the current trees before targets are collected or restored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 4K の検索画面の、デザイナと画面の部品が結び付けているハンドラと、それらがよぶ処理（2K の検索画面
    /// SearchForm と同じ流れ。ツリーと一覧は WPF の EventTreeControl / CheckListViewControl で、ノードの
    /// チェックは親子へ自動で伝わる）。
    /// </summary>
    public partial class SearchForm_4K
    {
        /// <summary>テキスト有無の選択肢（cboText の並び：指定なし、テキストあり、テキストなし）</summary>
        private static readonly SearchEventExistence[] TEXT_SEARCH_ITEMS = { SearchEventExistence.Nop, SearchEventExistence.On, SearchEventExistence.Off };

        /// <summary>機器の 4 ストリームモード（FourStreamMode）：0 親ノードだけ、1 サイマル（表示）、2 チャンネルごと</summary>
        private enum DispMode4S
        {
            PARENT = 0,
            DISP = 1,
            EACH = 2,
        }

        /// <summary>DB のコマンドの戻り値（0 が成功）</summary>
        private enum CCommandResult
        {
            /// <summary>
            /// Compared, after an int cast, with the integer codes returned by GetEquipmentList and
            /// GetCameraList; any other code counts as failure and that list is skipped.
            /// </summary>
            OK = 0,
        }

        /// <summary>機器種別のうち、検索の一覧に出さないもの（主画面のツリーが除く番号 4、5）</summary>
        private static class AsDBOperationalEquipment
        {
            public enum EquipmentType
            {
                STATUS_COUNTER = 4,
                MIC = 5,
            }
        }

        /// <summary>担当カメラの種別（機器・カメラ）と、録画機の機器種別</summary>
        private static class AsDBCommonDefine
        {
            public enum EquipmentOrCamera
            {
                /// <summary>
                /// Mirrors ResourceType, so the int cast gives the kind value that
                /// CameraPartition.EnableCameras.Contains takes along with an id.
                /// </summary>
                Equipment = ResourceType.Equipment,
                Camera = ResourceType.Camera,
            }

            public enum EquipType
            {
                /// <summary>
                /// Cast to int and compared with EquipmentModel.EquipmentType, so only recorders
                /// get into the VMD tree.
                /// </summary>
                E_EQUIP_TYPE_SERVER = DBEquipmentType.Recorder,
            }
        }

        #region 一覧の作成

        /// <summary>
        /// カメラ階層のツリー（階層表示のとき）：指定の機器種別のカメラを、フォルダの下に並べる
        /// </summary>
        private void DispHierarchyList(EventTreeControl tree, List<DBEquipmentType> dispType, System.Windows.Visibility checkVisible, bool isEventSearch)
        {
            // GetHierarchyNode fills this collection by ref and also takes uniqueID by ref, so any
            // numbering it does starts again from zero on every rebuild.
            Collection<EventTreeNode> nodes = new Collection<EventTreeNode>();
            int uniqueID = 0;
            GetHierarchyNode(new HierarchyCameraInfo(), 0, dispType, checkVisible, isEventSearch, ref uniqueID, ref nodes);
            // The tree takes a List, so the collection is copied into a new one here.
            tree.SetEventTreeNodes(new List<EventTreeNode>(nodes));
        }

        /// <summary>階層のノードに、ツリーの上から順の番号を付ける（前回の検索のチェックを戻すのに使う）</summary>
        private void SetHierarchyNodeUniqueID(IEnumerable nodes, ref int id, ref Dictionary<int, int> idList)
        {
            // Every item is cast to HierarchyEventNode, so the enumerable must hold only hierarchy
            // nodes; any other node type throws InvalidCastException.
            foreach (HierarchyEventNode child in nodes)
            {
                // Numbering is pre-order: a parent gets its number before its children. For a
                // folder A holding cameras B and C, A maps to 0, B to 1 and C to 2, and a sibling
                // folder D after A maps to 3. A repeated ID keeps the last position written.
                idList[child.ID] = id;
                id++;
                SetHierarchyNodeUniqueID(child.ChildrenNodes, ref id, ref idList);
            }
        }

        /// <summary>
        /// 録画機のツリー（VMD 検索）：VMD 検索のコマンドを持つ録画機とそのカメラ。一度にチェックできるのは一台
        /// </summary>
        private void SetVmdEquipmentTree()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SearchForm.SetVmdEquipmentTree()");
            List<EventTreeNode> nodes = new List<EventTreeNode>();
            CommandInfo equipmentCommand;
            // Both the equipment and camera info commands must succeed before anything is listed;
            // if either fails, the tree is still set, but with no nodes.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equipmentCommand);
            CommandInfo cameraCommand;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraCommand);
            Collection<EquipmentModel> equipments;
            // GetEquipmentList is only called once both commands have succeeded, because && stops
            // at the first false term.
            if (equipmentCommand != null && equipmentCommand.CommandStatus == CommandStatus.Success
                && cameraCommand != null && cameraCommand.CommandStatus == CommandStatus.Success
                && ((IEquipmentInfo)equipmentCommand.Command).GetEquipmentList(out equipments) == (int)CCommandResult.OK)
            {
                foreach (EquipmentModel equipment in equipments)
                {
                    // A device is skipped if it is not a recorder, if the logged-on user's camera
                    // partition does not enable it, or if its catalog name is VI while the
                    // face-matching option is absent from the option list.
                    if (equipment.EquipmentType != (int)AsDBCommonDefine.EquipType.E_EQUIP_TYPE_SERVER
                        || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)AsDBCommonDefine.EquipmentOrCamera.Equipment, equipment.EquipmentId)
                        || (equipment.CatalogName == "VI" && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACEMATCHING)))
                    {
                        continue;
                    }
                    QueryCommandParameter parameter = new QueryCommandParameter();
                    parameter.EquipmentId = equipment.EquipmentId;
                    // A recorder whose own VmdSearch command cannot be obtained is left out
                    // entirely, so every recorder in this tree can run a VMD search.
                    if (CommandManager.Instance.QueryCommand("VmdSearch", parameter).CommandStatus != CommandStatus.Success)
                    {
                        continue;
                    }
                    // One icon index serves as the normal image, the selected image and the WPF
                    // icon.
                    int icon = IconManager.SerchEquipmentIconType(equipment.EquipmentId);
                    // The recorder node carries camera id 0 and channel 0; only its camera
                    // children carry real camera ids.
                    EquipmentEventTreeNode equipmentNode = new EquipmentEventTreeNode(equipment.EquipmentName, icon, icon,
                        equipment.EquipmentId, equipment.EquipmentType, equipment.EquipmentName, 0, 0, null);
                    equipmentNode.Icon = MainForm_4K.GetIcon(icon, false);
                    Collection<CameraModel> cameras;
                    // If the camera list cannot be read, the recorder is still added, with no
                    // camera children.
                    if (((ICameraInfo)cameraCommand.Command).GetCameraList(equipment.EquipmentId, out cameras) == (int)CCommandResult.OK)
                    {
                        foreach (CameraModel camera in cameras)
                        {
                            // Network microphones and cameras outside the user's enabled partition
                            // are not listed.
                            if (Logic.Equipments.NetworkMic.MicInfoManager.Instance.CheckNetworkMic(camera.CatalogName, camera.VersionNo)
                                || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)AsDBCommonDefine.EquipmentOrCamera.Camera, camera.CameraId))
                            {
                                continue;
                            }
                            int cameraIcon = IconManager.SerchCameraIconType(camera.PanTiltType);
                            // Camera nodes keep the parent recorder's type and name next to their
                            // own ids, so a checked camera node alone identifies both the recorder
                            // and the camera.
                            EquipmentEventTreeNode cameraNode = new EquipmentEventTreeNode(camera.CameraName, cameraIcon, cameraIcon,
                                camera.EquipmentId, equipment.EquipmentType, equipment.EquipmentName, camera.CameraId, camera.ChannelId, camera.CameraName);
                            cameraNode.Icon = MainForm_4K.GetIcon(cameraIcon, false);
                            equipmentNode.addNode(cameraNode);
                        }
                    }
                    nodes.Add(equipmentNode);
                }
            }
            // 画像を出すカメラは一台なので、チェックは一つだけ（チェックが変わると画像を消してボタンを見直す）
            tvwVmdSearchEquipment.isOnlyCheck = true;
            tvwVmdSearchEquipment.AfterCheck += new EventHandler(tvwVmdSearchEquipment_AfterCheck);
            tvwVmdSearchEquipment.SetEventTreeNodes(nodes);
        }

        /// <summary>マップの一覧：見てよい録画機のカメラを一つでも置いたマップ</summary>
        private void SetMapUnitList()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SearchForm.SetMapUnitList()");
            // The old items are cleared before the new list is built and set.
            lvwEventSearchMapUnit.ClearCheckListViewItems();
            List<CheckListViewControl.CheckListViewItem> items = new List<CheckListViewControl.CheckListViewItem>();
            // The static SearchForm.ForEachRecorderMap calls the delegate for each map with
            // parallel arrays: recorder id, type and name, and camera id, channel and name.
            SearchForm.ForEachRecorderMap(GetEquipmentName,
                delegate(MapMonitorInfoModel map, int[] equipmentId, int[] equipmentType, string[] equipmentName, int[] cameraId, int[] cameraCh, string[] cameraName)
                {
                    MapCheckListViewItem item = new MapCheckListViewItem(cameraId, cameraCh, equipmentId, cameraName, equipmentName, equipmentType, map.MapSequence);
                    item.Name = map.MapName;
                    // Map items share the group list's check handler, so checking either kind
                    // refreshes the iVMD group and the start button in the same way.
                    item.CheckChanged += new System.Windows.RoutedEventHandler(lvwEventSearchGroupUnit_ItemChecked);
                    items.Add(item);
                });
            lvwEventSearchMapUnit.SetCheckListViewItems(items);
        }

        /// <summary>グループの画面数のアイコン（グループ一覧の画像の番号から、Resources の画像）</summary>
        private static BitmapImage GetGroupIcon(int imageIndex)
        {
            // Returns null when the 4K group image list is missing or the index falls outside it,
            // including -1.
            ImageList imageList = IconManager.Instance.GroupImageList4K;
            if (imageList == null || imageIndex < 0 || imageList.Images.Count <= imageIndex)
            {
                return null;
            }
            // The image list key names a bitmap. Replacing the BMP text with PNG gives the name of
            // the matching resource image, which is joined to RESOURCE_ICON_PASS to form the URI.
            string imageName = imageList.Images.Keys[imageIndex].Replace(BMP, PNG);
            return new BitmapImage(new Uri(RESOURCE_ICON_PASS + imageName, UriKind.RelativeOrAbsolute));
        }

        #endregion

        #region 前回の検索条件の表示

        /// <summary>前回のイベント検索の対象（録画機・グループ・マップ）をチェックする</summary>
        private void SetDisplayEventSearchUnit()
        {
            // The saved unit decides which radio button is set; any value other than Group or Map
            // falls back to the recorder tree.
            switch (_researchInfo.eventSearchUnit)
            {
                case EventSearchUnit.Group:
                    rboEventSearchGroupUnit.Checked = true;
                    foreach (GroupCheckListViewItem item in lvwEventSearchGroupUnit.GetAllListViewItems())
                    {
                        // Every item is set, not only the matches, so a null saved list leaves all
                        // groups unchecked.
                        item.IsChecked = _researchInfo.groupSeqNo != null && _researchInfo.groupSeqNo.Contains(item.GroupSeq);
                    }
                    break;
                case EventSearchUnit.Map:
                    rboEventSearchMapUnit.Checked = true;
                    foreach (MapCheckListViewItem item in lvwEventSearchMapUnit.GetAllListViewItems())
                    {
                        // As for groups: every map item is set, and a null saved list leaves them
                        // all unchecked.
                        item.IsChecked = _researchInfo.mapSeqNo != null && _researchInfo.mapSeqNo.Contains(item.MapSeqNo);
                    }
                    break;
                default:
                    rboEventSearchRecorderUnit.Checked = true;
                    // With no saved targets, the recorder radio button is set and nothing in the
                    // tree is checked.
                    if (_researchInfo.eventSearchTargetCollection == null)
                    {
                        break;
                    }
                    // Each saved target is matched against every node of the tree, so the work
                    // grows with the number of targets times the number of nodes.
                    foreach (SearchTargetEquipmentInfo target in _researchInfo.eventSearchTargetCollection)
                    {
                        foreach (EventTreeNode node in tvwEventSearchEquipmentUnit.GetAllEventTreeNodes())
                        {
                            EquipmentEventTreeNode equipmentNode = node as EquipmentEventTreeNode;
                            if (equipmentNode == null)
                            {
                                // Hierarchy nodes are restored only when a saved hierarchy list
                                // exists, because SetHierarchyNodeCheckFromIdList reads
                                // selectedHierarchy without a null check. The walk runs once per
                                // saved target, each time with that target's camera ids.
                                if (_researchInfo.selectedHierarchy != null)
                                {
                                    SetHierarchyNodeCheckFromIdList((HierarchyEventNode)node, target.TargetCameraIdList);
                                }
                            }
                            else if (equipmentNode.EquipmentId == target.EquipmentId)
                            {
                                // カメラのチェックが録画機のノードに伝わる
                                foreach (EquipmentEventTreeNode cameraNode in equipmentNode.ChildrenNodes)
                                {
                                    // Every camera of the matching recorder is set, so cameras not
                                    // in the saved list end up unchecked.
                                    cameraNode.IsChecked = target.TargetCameraIdList.Contains(cameraNode.CameraId);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>前回のイベント検索の記録種別をチェックする</summary>
        private void SetDisplayEventSearchEvent()
        {
            SearchCondition condition = _researchInfo.eventSearchCondition;
            // Only On checks a box; Off and Nop both leave it clear.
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
            // Array.IndexOf returns -1 for a value that is not in the table, and that falls back
            // to index 0, the Nop entry.
            int index = Array.IndexOf(TEXT_SEARCH_ITEMS, _researchInfo.eventSearchCondition.TextSearch);
            cboText.SelectedIndex = index < 0 ? 0 : index;
        }

        /// <summary>前回の VMD 検索のカメラをチェックする（見つかれば true）</summary>
        private bool SetDisplayVmdSearchEquipmentTree()
        {
            // There is nothing to restore when the saved VMD targets are missing or the first one
            // has no camera. The order of the tests ensures the [0] lookups are only reached when
            // those entries exist.
            if (_researchInfo.vmdSearchTargetCollection == null || _researchInfo.vmdSearchTargetCollection.Count == 0
                || _researchInfo.vmdSearchTargetCollection[0].TargetCameraIdList.Count == 0)
            {
                return false;
            }
            SearchTargetEquipmentInfo target = _researchInfo.vmdSearchTargetCollection[0];
            // Only the first target's first camera is restored, in line with the single-check rule
            // of this tree.
            int cameraId = target.TargetCameraIdList[0];
            foreach (EventTreeNode node in tvwVmdSearchEquipment.GetAllEventTreeNodes())
            {
                EquipmentEventTreeNode equipmentNode = node as EquipmentEventTreeNode;
                if (equipmentNode == null)
                {
                    // A hierarchy top node is searched only when a saved hierarchy list exists. If
                    // it holds the camera, the search stops; otherwise the next top node is tried.
                    if (_researchInfo.selectedHierarchy != null && SetCheckHierarchyCameraNodeFromCameraId((HierarchyEventNode)node, cameraId))
                    {
                        return true;
                    }
                    continue;
                }
                if (equipmentNode.EquipmentId != target.EquipmentId)
                {
                    continue;
                }
                foreach (EquipmentEventTreeNode cameraNode in equipmentNode.ChildrenNodes)
                {
                    if (cameraNode.CameraId == cameraId)
                    {
                        // 一つだけのチェック：録画機のノードも一緒にチェックされる
                        cameraNode.IsChecked = true;
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region イベント検索のハンドラ

        /// <summary>
        /// 記録種別のチェック：SD メモリーの記録は他の種別と一緒には検索しない（ASR500 の検索が断る）
        /// </summary>
        private void chkEvent_CheckedChanged(object sender, CheckBoxControlEventArgs e)
        {
            // The exclusive rule only acts when a box becomes checked; unchecking a box just
            // refreshes the start button.
            CheckBoxControl box = (CheckBoxControl)sender;
            if (box.Checked)
            {
                // SD memory is recognised by its tag string, compared with EVENT_SDMEMORY_TAGNO in
                // invariant culture. Checking it clears the nine other record-type boxes, and
                // checking any other type clears SD memory. For example, with Manual and Schedule
                // checked, ticking SD memory leaves only SD memory checked. The iVMD boxes are not
                // in EventCheckBoxes and are not touched.
                if (e.Tag == EVENT_SDMEMORY_TAGNO.ToString(CultureInfo.InvariantCulture))
                {
                    foreach (CheckBoxControl other in EventCheckBoxes())
                    {
                        if (other != chkSdMemory)
                        {
                            // If clearing a box raises that box's own CheckedChanged, the box is
                            // unchecked by then, so that call only refreshes the button and does
                            // not clear anything further.
                            other.Checked = false;
                        }
                    }
                }
                else
                {
                    chkSdMemory.Checked = false;
                }
            }
            // Runs after every change, so the button always reflects the current dates, targets
            // and types.
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        /// <summary>iVMD の種別のチェック：検索ボタンの可否を見直す</summary>
        private void chkiVMDEvent_CheckedChanged(object sender, EventArgs e)
        {
            // The iVMD boxes count toward the condition only while grpiVMD is enabled.
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        /// <summary>検索対象（録画機・グループ・マップ）の切替：選んだ一覧だけを出す</summary>
        private void chkSearchObject_CheckedChanged(object sender, EventArgs e)
        {
            // Each host is visible only for its own radio button, so one picker at a time is
            // shown.
            tvwEventSearchEquipmentUnitHost.Visible = rboEventSearchRecorderUnit.Checked;
            lvwEventSearchGroupUnitHost.Visible = rboEventSearchGroupUnit.Checked;
            lvwEventSearchMapUnitHost.Visible = rboEventSearchMapUnit.Checked;
            // The iVMD group is enabled through CheckFindRecorderEventSearch with a one-entry type
            // list. Its enabled state also decides whether the iVMD boxes count in
            // CheckEventSearchCondition and SetEventSearchCondition.
            grpiVMD.Enabled = CheckFindRecorderEventSearch(new string[] { "HD600" });
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        /// <summary>録画機ツリーのチェック（親子へはノードが伝える）</summary>
        private void tvwEventSearchEquipmentUnit_OnChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Re-evaluated on every check, because a change in the checked cameras can add or
            // remove a recorder of the listed type.
            grpiVMD.Enabled = CheckFindRecorderEventSearch(new string[] { "HD600" });
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        /// <summary>グループ・マップのチェック</summary>
        private void lvwEventSearchGroupUnit_ItemChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same refresh as for the recorder tree, for group and map items.
            grpiVMD.Enabled = CheckFindRecorderEventSearch(new string[] { "HD600" });
            btnEventSearchStart.Enabled = CheckEventSearchCondition();
        }

        /// <summary>
        /// 【イベント検索開始】：条件と対象を作り、進捗画面を出して検索する（終わると結果の画面を出す）
        /// </summary>
        private void btnEventSearchStart_Click(object sender, EventArgs e)
        {
            // The previous results and count are cleared first, so a search with no targets still
            // leaves an empty list showing 0.
            lvwEventSearchResult.Items.Clear();
            lblEventSearchResultCount.Text = lvwEventSearchResult.Items.Count.ToString();
            try
            {
                Cursor = Cursors.WaitCursor;
                // The condition and the targets are both stored in fields before RunWork, because
                // the DoWork handler reads them from there.
                SetEventSearchCondition();
                // When no target is collected, nothing is logged or searched, and control goes
                // straight to the finally block.
                if (SetEventSearchTargetCollection())
                {
                    // Both [0] lookups hold: the collection is non-empty here, and each entry
                    // exists only because AddTargets added at least one camera for it.
                    OperationLogWriter.Write("OPE_LOG_EVENT_SEARCH_START", _eventSearchTargetInfoCollection[0].EquipmentId, _eventSearchTargetInfoCollection[0].TargetCameraIdList[0], "OPE_LOG_FORMNAME_MAIN");
                    StopPlay();
                    ReleasesSdPlayMode(SdSearchStatus.SdExportSearch);
                    using (ProgressForm_4K progress = new ProgressForm_4K())
                    {
                        // The progress form is disposed when the using block ends.
                        workProgressEventDialog.RunWork(progress);
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                // The finally block runs even if building the search throws. It restores the
                // cursor and focuses the first result row when there is one.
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
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>【イベント検索結果】で Enter：選んだ結果を再生する</summary>
        private void lvwEventSearchResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter only plays when a row is selected.
            if (((ListView)sender).SelectedItems.Count > 0 && e.KeyChar == ENTER_KEY)
            {
                PlaySelectedEventResult();
            }
        }

        /// <summary>【イベント検索結果】を左クリック：選んだ結果を再生する</summary>
        private void lvwEventSearchResult_MouseClick(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are ignored.
            if (e.Button == MouseButtons.Left)
            {
                PlaySelectedEventResult();
            }
        }

        /// <summary>
        /// Saves the event search state into _researchInfo first, then starts playback; the cursor
        /// is reset in finally even if either step throws.
        /// </summary>
        private void PlaySelectedEventResult()
        {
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

        /// <summary>進捗画面の取消：残りの録画機は検索しない</summary>
        private void SearchCancel(object sender, EventArgs e)
        {
            // Records SearchStop in _outerStatus, then asks searchManager to cancel the recorders
            // not yet searched.
            _outerStatus = SearchProcessStatus.SearchStop;
            searchManager.CancelSearch();
        }

        #endregion

        #region 検索の進捗

        private void workProgressEventDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs the shared loop with the event search's condition, targets and result list.
            RunSearch(workProgressEventDialog, e, _eventSearchTargetInfoCollection, _eventSearchCondition, lvwEventSearchResult);
        }

        private void workProgressVmdDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs the shared loop with the VMD search's condition, targets and result list.
            RunSearch(workProgressVmdDialog, e, _vmdSearchTargetInfoCollection, _vmdSearchCondition, lvwVmdSearchResult);
        }

        /// <summary>
        /// 検索を始め、終わるまで 1 秒ごとに結果を集めて進捗を知らせる（2K の画面と同じ）
        /// </summary>
        private void RunSearch(WorkProgressDialog dialog, DoWorkEventArgs e, SearchTargetEquipmentInfoCollection targets, SearchCondition condition, ListView resultList)
        {
            // BeginSearch starts the search and IsBusy is then polled. The loop ends only when
            // searchManager reports it is idle, so a cancel request is passed on and marked in
            // e.Cancel, but polling continues until the search has stopped.
            int progress = 0;
            searchManager.BeginSearch(targets, condition);
            while (searchManager.IsBusy)
            {
                // Checked on every pass, so CancelSearch can be called more than once while the
                // search winds down.
                if (dialog.CancellationPending)
                {
                    searchManager.CancelSearch();
                    e.Cancel = true;
                }
                // The progress value is a counter of one-second passes, not a percentage. It runs
                // from 1 to 100, then resets, so the report after 100 is 1 again.
                progress++;
                System.Threading.Thread.Sleep(1000);
                // Each pass moves newly arrived hits into _tempSearchResultItems. The count sent
                // with the report is the number of rows already shown, without the batch just
                // fetched.
                GetSearchResult();
                dialog.ReportProgress(progress, resultList.Items.Count);
                if (progress == 100)
                {
                    progress = 0;
                }
            }
        }

        private void workProgressEventDialog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            AddSearchResultRows(lvwEventSearchResult, lblEventSearchResultCount);
        }

        private void workProgressVmdDialog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            AddSearchResultRows(lvwVmdSearchResult, lblVmdSearchResultCount);
        }

        /// <summary>集めた結果を一覧の行にする（並べ替えは外し、届いた順）</summary>
        private void AddSearchResultRows(ListView resultList, Label countLabel)
        {
            // Both sorters are removed, not only the target list's, so new rows are appended in
            // arrival order instead of being re-sorted as they are added.
            lvwEventSearchResult.ListViewItemSorter = null;
            lvwVmdSearchResult.ListViewItemSorter = null;
            // lineNo counts rows within this batch only, and starts at 0 on each call.
            int lineNo = 0;
            // The same lock guards GetSearchResult on the polling side, so a batch is never
            // drained while it is being filled.
            lock (_tempSearchResultItems)
            {
                foreach (SearchResultItem item in _tempSearchResultItems)
                {
                    // Seven columns: display date, recorder name, camera name, trigger, text
                    // present or not, a local-time sort key in SORT_DATE_FORMAT, and the line
                    // number within the batch.
                    string[] column = { _asDateformatter.FormatDateTime(item.RecordDateTime),
                                        GetEquipmentName(item.EquipmentId),
                                        GetCameraName(item.CameraId),
                                        item.RecordTrigger,
                                        GetSearchTextExistence(item.TextExistence),
                                        item.RecordDateTime.LocalTime.ToString(SORT_DATE_FORMAT),
                                        lineNo.ToString() };
                    ListViewItem row = new ListViewItem(column);
                    // The row keeps the full result item in Tag.
                    row.Tag = item;
                    resultList.Items.Add(row);
                    lineNo++;
                }
                // Clearing inside the lock means each hit becomes a row exactly once.
                _tempSearchResultItems.Clear();
            }
            countLabel.Text = resultList.Items.Count.ToString();
        }

        private void workProgressEventDialog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Fetches and shows the hits that arrived after the worker's last one-second poll.
            GetSearchResult();
            AddSearchResultRows(lvwEventSearchResult, lblEventSearchResultCount);
            // The summary covers the same target collection that was searched.
            ShowSearchResultForm(_eventSearchTargetInfoCollection);
        }

        private void workProgressVmdDialog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Fetches and shows the hits that arrived after the worker's last one-second poll.
            GetSearchResult();
            AddSearchResultRows(lvwVmdSearchResult, lblVmdSearchResultCount);
            ShowSearchResultForm(_vmdSearchTargetInfoCollection);
        }

        /// <summary>
        /// 検索が終わったとき：録画機ごとに結果（完了・取消・打ち切り・失敗）と「取得数/該当数」を出す
        /// （該当数が分からないときは **、何も取れずに完了したときは 0）
        /// </summary>
        private void ShowSearchResultForm(SearchTargetEquipmentInfoCollection targets)
        {
            // One summary row per searched recorder, in the order of the target collection.
            Collection<ListViewItem> rows = new Collection<ListViewItem>();
            foreach (SearchTargetEquipmentInfo target in targets)
            {
                SearchResultStatus status = searchManager.GetSearchStatus(target.EquipmentId);
                string result;
                switch (status.Status)
                {
                    case SearchProcessStatus.COMPLETE:
                        result = _mainRM.GetString("SF_SEARCHRESULT_STATUS_COMPLETE");
                        break;
                    case SearchProcessStatus.CANCEL:
                        result = _mainRM.GetString("SF_SEARCHRESULT_STATUS_CANCEL");
                        break;
                    case SearchProcessStatus.TRUNCATION:
                        result = _mainRM.GetString("SF_SEARCHRESULT_STATUS_TRUNCATION");
                        break;
                    // Confirm errors and plain failures show the same failure text; any other
                    // status shows an empty string.
                    case SearchProcessStatus.CONFIRM_ERROR:
                    case SearchProcessStatus.FAILURE:
                        result = _mainRM.GetString("SF_SEARCHRESULT_STATUS_FAILURE");
                        break;
                    default:
                        result = "";
                        break;
                }
                string match;
                if (status.SearchMatchCount == -1 && status.Status == SearchProcessStatus.COMPLETE && status.SearchResultGetCount == 0)
                {
                    match = "0";
                }
                else if (status.SearchMatchCount == -1)
                {
                    match = "**";
                }
                else
                {
                    match = status.SearchMatchCount.ToString(CultureInfo.CurrentCulture);
                }
                rows.Add(new ListViewItem(new[] { GetEquipmentName(target.EquipmentId), result,
                    status.SearchResultGetCount.ToString(CultureInfo.CurrentCulture) + "/" + match }));
            }
            // The form is kept in _resultForm while it is shown modally, so ForcedClose can close
            // it. It is disposed and the field cleared as soon as ShowDialog returns.
            _resultForm = new SearchResultForm_4K(rows);
            _resultForm.StartPosition = FormStartPosition.CenterParent;
            _resultForm.ShowDialog();
            _resultForm.Dispose();
            _resultForm = null;
        }

        /// <summary>届いた結果を一時の一覧に足す</summary>
        private void GetSearchResult()
        {
            // The fetch happens outside the lock; only adding to the shared list is guarded, so
            // the drain in AddSearchResultRows waits only for the copy.
            SearchResultItem[] results = searchManager.GetSearchResult(0);
            lock (_tempSearchResultItems)
            {
                foreach (SearchResultItem result in results)
                {
                    _tempSearchResultItems.Add(result);
                }
            }
        }

        /// <summary>テキストの有無（1 あり、0 なし、それ以外は空）</summary>
        private string GetSearchTextExistence(int textExistence)
        {
            // Any value other than 1 or 0 gives an empty cell.
            switch (textExistence)
            {
                case 1:
                    return _mainRM.GetString("MF_SEARCH_TEXT_HAVE");
                case 0:
                    return _mainRM.GetString("MF_SEARCH_TEXT_NONE");
                default:
                    return "";
            }
        }

        /// <summary>ログオフ・切断のとき：検索を止め、進捗と結果の画面を閉じて、この画面も閉じる</summary>
        public void ForcedClose()
        {
            // The search is cancelled first, so no more hits arrive.
            searchManager.CancelSearch();
            if (workProgressEventDialog.ProgressDialog != null)
            {
                // Unhooking RunWorkerCompleted before closing the progress dialog stops the
                // completed handler from adding rows and opening the summary form on a screen that
                // is closing.
                workProgressEventDialog.RunWorkerCompleted -= workProgressEventDialog_RunWorkerCompleted;
                workProgressEventDialog.ProgressDialog.Close();
            }
            if (workProgressVmdDialog.ProgressDialog != null)
            {
                workProgressVmdDialog.RunWorkerCompleted -= workProgressVmdDialog_RunWorkerCompleted;
                workProgressVmdDialog.ProgressDialog.Close();
            }
            if (_resultForm != null)
            {
                // A summary form that is still open is closed as well; ShowSearchResultForm then
                // disposes it when its ShowDialog returns.
                _resultForm.Close();
            }
            Close();
        }

        #endregion

        #region 検索条件

        private CheckBoxControl[] EventCheckBoxes()
        {
            // The ten record-type boxes. The iVMD boxes are kept in a separate list, so the SD
            // memory rule does not touch them and the grpiVMD gate applies only to them.
            return new CheckBoxControl[] { chkManual, chkSchedule, chkEmergency, chkSiteAlarm, chkTerminalAlarm, chkCommandAlarm, chkVmd, chkLoss, chkSdMemory, chkEVL };
        }

        private CheckBoxControl[] IvmdCheckBoxes()
        {
            return new CheckBoxControl[] { chkiVMDTerminalAlarm, chkLeftDetect, chkDirectionDetect, chkInterferenceDetect, chkMotionDetect, chkRetentionDetect };
        }

        /// <summary>日付・時（並びの番号が時）・分の欄から日時を作る</summary>
        private static DateTime GetSearchDateTime(ScalingLibrary.DatePickerControl.DatePickerControl date, ComboBox hour, ComboBox minute)
        {
            // A minute text that does not parse leaves m at 0, and an hour combo with no selection
            // (-1) is taken as hour 0. For example, index 13 with text 05 gives 13:05:00 on the
            // picked date. The hour is the combo's position, so its list must run from 0 to 23 in
            // order. A minute outside 0 to 59 makes the DateTime constructor throw.
            int m;
            int.TryParse(minute.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out m);
            return new DateTime(date.Value.Year, date.Value.Month, date.Value.Day, Math.Max(0, hour.SelectedIndex), m, 0);
        }

        /// <summary>イベント検索できるか：開始が終了より後でなく、対象が選ばれ、記録種別が一つ以上選ばれている</summary>
        private bool CheckEventSearchCondition()
        {
            // Equal start and end times are allowed; only a start later than the end fails.
            if (GetSearchDateTime(dtpEventSearchFromDate, cboEventSearchFromHour, cboEventSearchFromMinute)
                > GetSearchDateTime(dtpEventSearchToDate, cboEventSearchToHour, cboEventSearchToMinute))
            {
                return false;
            }
            // Only the picker of the checked radio button is consulted; checks left in hidden
            // pickers do not count.
            bool anyTarget;
            if (rboEventSearchGroupUnit.Checked)
            {
                anyTarget = lvwEventSearchGroupUnit.GetCheckedListViewItems().Count > 0;
            }
            else if (rboEventSearchMapUnit.Checked)
            {
                anyTarget = lvwEventSearchMapUnit.GetCheckedListViewItems().Count > 0;
            }
            else
            {
                anyTarget = tvwEventSearchEquipmentUnit.GetCheckedEventTreeNodes().Count > 0;
            }
            if (!anyTarget)
            {
                return false;
            }
            // Any one of the ten record types is enough.
            foreach (CheckBoxControl box in EventCheckBoxes())
            {
                if (box.Checked)
                {
                    return true;
                }
            }
            // The iVMD boxes count only while their group is enabled, matching how
            // SetEventSearchCondition turns them Off otherwise.
            if (grpiVMD.Enabled)
            {
                foreach (CheckBoxControl box in IvmdCheckBoxes())
                {
                    if (box.Checked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static SearchEventExistence Existence(CheckBoxControl box, bool enabled = true)
        {
            // On only when the box is checked and the gate is true. Everything else, including a
            // checked box in a disabled group, is Off; Nop is never produced here.
            return box.Checked && enabled ? SearchEventExistence.On : SearchEventExistence.Off;
        }

        /// <summary>画面の欄からイベント検索の条件を作る</summary>
        private void SetEventSearchCondition()
        {
            SearchCondition condition = new SearchCondition();
            condition.SearchType = SearchCondition.KindOfSearch.Event;
            condition.StartTime = new AsDateTime(GetSearchDateTime(dtpEventSearchFromDate, cboEventSearchFromHour, cboEventSearchFromMinute));
            // The end time gets 59 seconds added so the whole end minute is included: choosing
            // 10:30 searches up to 10:30:59.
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
            // The combo index is clamped to the table, so -1 (no selection) gives Nop and an index
            // past the end gives the last entry.
            condition.TextSearch = TEXT_SEARCH_ITEMS[Math.Max(0, Math.Min(cboText.SelectedIndex, TEXT_SEARCH_ITEMS.Length - 1))];
            // The iVMD types can be On only if grpiVMD is enabled at the moment the condition is
            // built.
            bool ivmd = grpiVMD.Enabled;
            condition.iVMDtrmSearch = Existence(chkiVMDTerminalAlarm, ivmd);
            condition.LeftDetectSearch = Existence(chkLeftDetect, ivmd);
            condition.DirectionDetectSearch = Existence(chkDirectionDetect, ivmd);
            condition.InterferenceDetectSearch = Existence(chkInterferenceDetect, ivmd);
            condition.MotionDetectSearch = Existence(chkMotionDetect, ivmd);
            condition.RetentionDetectSearch = Existence(chkRetentionDetect, ivmd);
            _eventSearchCondition = condition;
        }

        /// <summary>選んだ対象から検索する録画機とカメラを集める（録画機ごとに一つ）。無ければ false</summary>
        private bool SetEventSearchTargetCollection()
        {
            // Keyed by recorder id, so each recorder appears once with its own de-duplicated
            // camera list, whichever picker is used.
            Dictionary<int, Collection<int>> targets = new Dictionary<int, Collection<int>>();
            Collection<int> hierarchyIds = new Collection<int>();
            if (rboEventSearchGroupUnit.Checked)
            {
                // Group and map items carry parallel recorder and camera id arrays, which are
                // passed straight to AddTargets.
                foreach (GroupCheckListViewItem item in lvwEventSearchGroupUnit.GetCheckedListViewItems())
                {
                    AddTargets(targets, item.EquipmentId, item.CameraId);
                }
            }
            else if (rboEventSearchMapUnit.Checked)
            {
                foreach (MapCheckListViewItem item in lvwEventSearchMapUnit.GetCheckedListViewItems())
                {
                    AddTargets(targets, item.EquipmentId, item.CameraId);
                }
            }
            else
            {
                // Recorder mode walks every top node. Hierarchy nodes are collected recursively
                // and also record their position numbers; recorder nodes add only their checked
                // cameras.
                foreach (EventTreeNode node in tvwEventSearchEquipmentUnit.GetAllEventTreeNodes())
                {
                    EquipmentEventTreeNode equipmentNode = node as EquipmentEventTreeNode;
                    if (equipmentNode == null)
                    {
                        GetSearchTargetForHierarchy((HierarchyEventNode)node, targets, hierarchyIds);
                        continue;
                    }
                    foreach (EquipmentEventTreeNode cameraNode in equipmentNode.ChildrenNodes)
                    {
                        if (cameraNode.IsChecked)
                        {
                            // A single camera is wrapped in one-element arrays so it can go
                            // through AddTargets.
                            AddTargets(targets, new[] { cameraNode.EquipmentId }, new[] { cameraNode.CameraId });
                        }
                    }
                }
            }
            // Each dictionary entry becomes one SearchTargetEquipmentInfo holding all of that
            // recorder's cameras.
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
            // selectedHierarchy is always replaced, so outside recorder mode it becomes an empty
            // list.
            _researchInfo.selectedHierarchy = hierarchyIds;
            // False when nothing usable was checked, for example when every checked slot had
            // recorder id 0.
            return collection.Count > 0;
        }

        /// <summary>枠ごとの録画機とカメラを対象に足す（録画機 0 の枠は空き）</summary>
        private static void AddTargets(Dictionary<int, Collection<int>> targets, int[] equipmentId, int[] cameraId)
        {
            // The arrays are read in step and the loop stops at the shorter one. Recorder id 0
            // marks an empty slot and is skipped, and a camera already listed is not added again.
            // For example, recorders {3, 0, 3} with cameras {10, 11, 10} give recorder 3 with
            // cameras [10]; with cameras {10, 11, 12} they give recorder 3 with [10, 12].
            for (int i = 0; i < equipmentId.Length && i < cameraId.Length; i++)
            {
                if (equipmentId[i] == 0)
                {
                    continue;
                }
                Collection<int> cameras;
                if (!targets.TryGetValue(equipmentId[i], out cameras))
                {
                    cameras = new Collection<int>();
                    targets.Add(equipmentId[i], cameras);
                }
                if (!cameras.Contains(cameraId[i]))
                {
                    cameras.Add(cameraId[i]);
                }
            }
        }

        /// <summary>選んだイベント検索の結果を再生するために、検索条件と結果の一覧を画面の外に残す</summary>
        private void SetMaintainsEventSearchInfo()
        {
            // Saved into _researchInfo for playback and so the next restore can check the same
            // choices again.
            _researchInfo.searchType = KindOfSearch.Event;
            _researchInfo.eventSearchCondition = _eventSearchCondition;
            _researchInfo.eventSearchTargetCollection = _eventSearchTargetInfoCollection;
            if (rboEventSearchGroupUnit.Checked)
            {
                // Group sequence numbers come from the items checked now, which is what
                // SetDisplayEventSearchUnit matches against later.
                _researchInfo.eventSearchUnit = EventSearchUnit.Group;
                _researchInfo.groupSeqNo = new Collection<int>();
                foreach (GroupCheckListViewItem item in lvwEventSearchGroupUnit.GetCheckedListViewItems())
                {
                    _researchInfo.groupSeqNo.Add(item.GroupSeq);
                }
            }
            else if (rboEventSearchMapUnit.Checked)
            {
                _researchInfo.eventSearchUnit = EventSearchUnit.Map;
                _researchInfo.mapSeqNo = new Collection<int>();
                foreach (MapCheckListViewItem item in lvwEventSearchMapUnit.GetCheckedListViewItems())
                {
                    _researchInfo.mapSeqNo.Add(item.MapSeqNo);
                }
            }
            else
            {
                // In recorder mode the checked cameras are already in eventSearchTargetCollection
                // and the hierarchy positions in selectedHierarchy, so nothing more is stored.
                _researchInfo.eventSearchUnit = EventSearchUnit.Recorder;
            }
            // _lvwLastSearchResult records which result list playback reads from.
            _lvwLastSearchResult = lvwEventSearchResult;
        }

        /// <summary>選んだ VMD 検索の結果を再生するために、検索条件と結果の一覧を画面の外に残す</summary>
        private void SetMaintainsVmdSearchInfo()
        {
            _researchInfo.searchType = KindOfSearch.Vmd;
            _researchInfo.vmdSearchCondition = _vmdSearchCondition;
            _researchInfo.vmdSearchTargetCollection = _vmdSearchTargetInfoCollection;
            _lvwLastSearchResult = lvwVmdSearchResult;
        }

        /// <summary>VMD 検索できるか：開始が終了より後でなく、カメラが選ばれ、その画像に範囲が一つ以上ある</summary>
        private bool CheckVmdSearchCondition()
        {
            if (GetSearchDateTime(dtpVmdSearchFromDate, cboVmdSearchFromHour, cboVmdSearchFromMinute)
                > GetSearchDateTime(dtpVmdSearchToDate, cboVmdSearchToHour, cboVmdSearchToMinute))
            {
                return false;
            }
            // Also requires a loaded image in _activeX and at least one enabled area delete
            // button, which stands for a drawn area of any colour.
            return tvwVmdSearchEquipment.GetCheckedEventTreeNodes().Count > 0 && _activeX != null
                && (btnDeleteWhite.Enabled || btnDeleteBlue.Enabled || btnDeleteGreen.Enabled || btnDeleteRed.Enabled);
        }

        /// <summary>画面の欄と描いた範囲から VMD 検索の条件を作る（範囲は 4K の画像の倍率 2 で読む）</summary>
        private void SetVmdSearchCondition()
        {
            SearchCondition condition = new SearchCondition();
            condition.SearchType = SearchCondition.KindOfSearch.Vmd;
            condition.StartTime = new AsDateTime(GetSearchDateTime(dtpVmdSearchFromDate, cboVmdSearchFromHour, cboVmdSearchFromMinute));
            condition.EndTime = new AsDateTime(GetSearchDateTime(dtpVmdSearchToDate, cboVmdSearchToHour, cboVmdSearchToMinute).AddSeconds(59));
            // The sensitivities and the mask interval are stored as combo indexes, not as
            // converted values.
            condition.Sensitive1 = cboSensitive1.SelectedIndex;
            condition.Sensitive2 = cboSensitive2.SelectedIndex;
            condition.Sensitive3 = cboSensitive3.SelectedIndex;
            condition.Sensitive4 = cboSensitive4.SelectedIndex;
            condition.MaskInterval = cboMaskInterval.SelectedIndex;
            Collection<int[]> coordinates = new Collection<int[]>();
            // Area coordinates are read only when an image is loaded and the recorder's VmdSearch
            // command succeeds; otherwise the condition carries an empty coordinate list.
            if (_activeX != null)
            {
                QueryCommandParameter parameter = new QueryCommandParameter();
                parameter.EquipmentId = _activeX.EquipmentId;
                CommandInfo command = CommandManager.Instance.QueryCommand("VmdSearch", parameter);
                if (command.CommandStatus == CommandStatus.Success)
                {
                    IVmdSearch vmdSearch = (IVmdSearch)command.Command;
                    // The mask interval is converted to seconds before the areas are read. This
                    // throws if cboMaskInterval has no valid selection.
                    int maskInterval = GetVMDMaskIntervalValue();
                    // One coordinate array per area number, VMD_AREA_COUNT in all.
                    for (int areaNo = 0; areaNo < VMD_AREA_COUNT; areaNo++)
                    {
                        coordinates.Add(vmdSearch.GetVmdArea(_activeX, areaNo, maskInterval, 2));
                    }
                }
            }
            condition.VmdCoordinates = coordinates;
            _vmdSearchCondition = condition;
        }

        /// <summary>VMD 検索の対象：チェックしたカメラ一つ。無ければ false</summary>
        private bool SetVmdSearchTargetCollection()
        {
            SearchTargetEquipmentInfoCollection collection = new SearchTargetEquipmentInfoCollection();
            Collection<int> hierarchyIds = new Collection<int>();
            // The walk stops at the first node that yields a camera, so at most one recorder and
            // one camera are targeted.
            foreach (EventTreeNode node in tvwVmdSearchEquipment.GetAllEventTreeNodes())
            {
                // Unchecked top nodes are skipped. A checked recorder node supplies its first
                // checked camera child.
                if (!node.IsChecked)
                {
                    continue;
                }
                int equipmentId = 0;
                int cameraId = 0;
                EquipmentEventTreeNode equipmentNode = node as EquipmentEventTreeNode;
                if (equipmentNode != null)
                {
                    foreach (EquipmentEventTreeNode cameraNode in equipmentNode.ChildrenNodes)
                    {
                        if (cameraNode.IsChecked)
                        {
                            equipmentId = cameraNode.EquipmentId;
                            cameraId = cameraNode.CameraId;
                            break;
                        }
                    }
                }
                else
                {
                    CameraModel camera = GetCheckedHierarchyCameraNode((HierarchyEventNode)node, ref hierarchyIds);
                    if (camera != null)
                    {
                        equipmentId = camera.EquipmentId;
                        cameraId = camera.CameraId;
                    }
                }
                // A camera id of 0 means no checked camera was found under this node, and the walk
                // moves on to the next one.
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
            // Unlike the event search, selectedHierarchy is left unchanged when no hierarchy
            // camera was picked.
            if (hierarchyIds.Count > 0)
            {
                _researchInfo.selectedHierarchy = hierarchyIds;
            }
            return collection.Count > 0;
        }

        /// <summary>
        /// マスク間隔の欄の番号を秒にする（NV200 なら 1、5、10、30 秒、1、5、10 分。ほかは 1 秒、1 分、1 時間、1 日）
        /// </summary>
        private int GetVMDMaskIntervalValue()
        {
            // The seconds table depends on the recorder type test done by
            // CheckFindRecorderVMDSearch. For example, index 3 gives 30 with the first table, and
            // index 2 gives 3600 with the second.
            int[] seconds = CheckFindRecorderVMDSearch(new string[] { "NV200" })
                ? new int[] { 1, 5, 10, 30, 60, 300, 600 }
                : new int[] { 1, 60, 3600, 86400 };
            // An index outside the chosen table throws, for example index 5 while the four-entry
            // table is in use.
            if (cboMaskInterval.SelectedIndex < 0 || seconds.Length <= cboMaskInterval.SelectedIndex)
            {
                throw new InvalidOperationException("cboMaskInterval.SelectedIndex");
            }
            return seconds[cboMaskInterval.SelectedIndex];
        }

        #endregion

        #region 階層のノード

        /// <summary>チェックした階層のカメラを検索の対象に足し、そのノードの番号を残す</summary>
        private void GetSearchTargetForHierarchy(HierarchyEventNode node, Dictionary<int, Collection<int>> targets, Collection<int> hierarchyIds)
        {
            // An unchecked node stops the walk, so cameras below it are never collected.
            if (!node.IsChecked)
            {
                return;
            }
            if (node.NodeType == HierarchyNodeType.Camera)
            {
                CameraModel camera = node.Tag as CameraModel;
                if (camera != null)
                {
                    AddTargets(targets, new[] { camera.EquipmentId }, new[] { camera.CameraId });
                    // The camera's tree position is stored, not its node ID.
                    // _hierarchyCameraUniqueIndex_Search must contain node.ID, or the lookup
                    // throws KeyNotFoundException.
                    hierarchyIds.Add(_hierarchyCameraUniqueIndex_Search[node.ID]);
                }
                // A camera node whose Tag is not a CameraModel adds nothing.
                return;
            }
            foreach (HierarchyEventNode child in node.ChildrenNodes)
            {
                GetSearchTargetForHierarchy(child, targets, hierarchyIds);
            }
        }

        /// <summary>チェックした最初の階層のカメラ（VMD 検索）。そのノードの番号を残す</summary>
        private CameraModel GetCheckedHierarchyCameraNode(HierarchyEventNode node, ref Collection<int> uniqueIDList)
        {
            // Depth-first, with children in order. The first checked camera found is returned, and
            // its position number is recorded from _hierarchyCameraUniqueIndex_VMD.
            if (node.NodeType == HierarchyNodeType.Camera)
            {
                if (!node.IsChecked)
                {
                    return null;
                }
                uniqueIDList.Add(_hierarchyCameraUniqueIndex_VMD[node.ID]);
                return node.Tag as CameraModel;
            }
            foreach (HierarchyEventNode child in node.ChildrenNodes)
            {
                CameraModel camera = GetCheckedHierarchyCameraNode(child, ref uniqueIDList);
                if (camera != null)
                {
                    return camera;
                }
            }
            return null;
        }

        /// <summary>前回の検索で選んだ階層のカメラ（番号が残っているもの）をチェックする</summary>
        private void SetHierarchyNodeCheckFromIdList(HierarchyEventNode node, Collection<int> cameraIDList)
        {
            // A camera is checked only when its camera id is in the saved list and its tree
            // position is in selectedHierarchy. When the same camera appears in several folders,
            // only the saved placement is checked.
            if (node.NodeType == HierarchyNodeType.Camera)
            {
                CameraModel camera = node.Tag as CameraModel;
                if (camera != null && cameraIDList.Contains(camera.CameraId)
                    && _researchInfo.selectedHierarchy.Contains(_hierarchyCameraUniqueIndex_Search[node.ID]))
                {
                    // Nodes are only ever checked here, never unchecked; all other nodes keep
                    // their state.
                    node.IsChecked = true;
                }
                return;
            }
            foreach (HierarchyEventNode child in node.ChildrenNodes)
            {
                SetHierarchyNodeCheckFromIdList(child, cameraIDList);
            }
        }

        /// <summary>前回の VMD 検索の階層のカメラをチェックする（見つかれば true）</summary>
        private bool SetCheckHierarchyCameraNodeFromCameraId(HierarchyEventNode node, int cameraID)
        {
            if (node.NodeType == HierarchyNodeType.Camera)
            {
                CameraModel camera = node.Tag as CameraModel;
                // Uses the VMD position map and returns true at the first match, so only one node
                // is checked.
                if (camera != null && camera.CameraId == cameraID
                    && _researchInfo.selectedHierarchy.Contains(_hierarchyCameraUniqueIndex_VMD[node.ID]))
                {
                    node.IsChecked = true;
                    return true;
                }
                return false;
            }
            foreach (HierarchyEventNode child in node.ChildrenNodes)
            {
                if (SetCheckHierarchyCameraNodeFromCameraId(child, cameraID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>録画機が異常の階層のカメラを、異常のアイコンにする</summary>
        private void ChangeCameraIconForEquipmentID(HierarchyEventNode node, int equipmentID)
        {
            // Marks every camera belonging to the given recorder.
            ChangeHierarchyCameraIcon(node, delegate(CameraModel camera) { return camera.EquipmentId == equipmentID; });
        }

        /// <summary>切断したカメラの階層のノードを、異常のアイコンにする</summary>
        private void ChangeCameraIconForCameraID(HierarchyEventNode node, Collection<int> cameraIDList)
        {
            // Marks every camera whose id is in the list.
            ChangeHierarchyCameraIcon(node, delegate(CameraModel camera) { return cameraIDList.Contains(camera.CameraId); });
        }

        private void ChangeHierarchyCameraIcon(HierarchyEventNode node, Predicate<CameraModel> isNg)
        {
            if (node.NodeType == HierarchyNodeType.Camera)
            {
                CameraModel camera = node.Tag as CameraModel;
                if (camera != null && isNg(camera))
                {
                    // The NG icon is derived from the node's current image index. It is applied to
                    // the normal image, the selected image and the WPF icon together so the three
                    // stay in step.
                    int icon = IconManager.ChangeIconNG(node.ImageIndex);
                    node.ImageIndex = icon;
                    node.SelectedImageIndex = icon;
                    node.Icon = MainForm_4K.GetIcon(icon, false);
                }
                return;
            }
            // Folders are walked recursively; only camera nodes change.
            foreach (HierarchyEventNode child in node.ChildrenNodes)
            {
                ChangeHierarchyCameraIcon(child, isNg);
            }
        }

        /// <summary>階層の下のカメラに、指定の種類の録画機のものがあるか</summary>
        private bool CheckRecorderTypeForHierarchyNode(HierarchyEventNode node, string recType)
        {
            if (node == null)
            {
                return false;
            }
            if (node.NodeType == HierarchyNodeType.Camera)
            {
                CameraModel camera = node.Tag as CameraModel;
                // The camera's recorder type string, read through EquipmentManager with ICON_TYPE,
                // must equal recType; a null type string compares as unequal.
                return camera != null && recType.Equals(EquipmentManager.Instance.GetInfo(camera.EquipmentId, ICON_TYPE, null));
            }
            // Returns true at the first matching camera anywhere below this node.
            foreach (HierarchyEventNode child in node.ChildrenNodes)
            {
                if (CheckRecorderTypeForHierarchyNode(child, recType))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
