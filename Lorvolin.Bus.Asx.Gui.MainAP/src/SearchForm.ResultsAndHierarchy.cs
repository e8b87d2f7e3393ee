/*
 * Finishes the event and VMD search flows and walks the camera hierarchy tree for the search form.
 * When either background worker completes, its handler pulls the last batch of hits into the
 * shared _tempSearchResultItems under a lock, refreshes progress, builds one result row per target
 * equipment and shows them modally through _resultForm. ForcedClose can close that form, and the
 * progress dialogs, from outside. Recursive depth-first helpers gather checked cameras, recheck or
 * re-icon cameras by ID, and number nodes in preorder. The _hierarchyCameraUniqueIndex_Search and
 * _hierarchyCameraUniqueIndex_VMD lookups must hold an entry for every camera node they are asked
 * about.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class SearchForm : Form
    {
        /// <summary>
        /// Runs after the event-search worker ends and blocks in ShowDialog until the user closes
        /// the summary or ForcedClose closes it through _resultForm.
        /// </summary>
        private void workProgressEventDialog_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            // Fetches and shows the hits that arrived after the worker's last one-second poll.
            GetSearchResult();
            // Called directly with null event arguments after the final fetch, so the progress
            // handler must accept a null argument.
            workProgressEventDialog_ProgressChanged(sender, null);

            Collection<ListViewItem> searchResultItems = new Collection<ListViewItem>();

            // One row per target equipment, in collection order, whatever its status.
            foreach (SearchTargetEquipmentInfo searchTargetEquipmentInfo in _eventSearchTargetInfoCollection)
            {
                SearchResultStatus searchStatus =
                    searchManager.GetSearchStatus(searchTargetEquipmentInfo.EquipmentId);

                string searchResultStatus;

                // CONFIRM_ERROR and FAILURE share the failure text; any status not listed, such as
                // one still running, leaves the status column blank.
                switch (searchStatus.Status)
                {
                    case SearchProcessStatus.COMPLETE:
                        searchResultStatus = _mainRM.GetString("SF_SEARCHRESULT_STATUS_COMPLETE");
                        break;
                    case SearchProcessStatus.CANCEL:
                        searchResultStatus = _mainRM.GetString("SF_SEARCHRESULT_STATUS_CANCEL");
                        break;
                    case SearchProcessStatus.TRUNCATION:
                        searchResultStatus = _mainRM.GetString("SF_SEARCHRESULT_STATUS_TRUNCATION");
                        break;
                    case SearchProcessStatus.CONFIRM_ERROR:
                    case SearchProcessStatus.FAILURE:
                        searchResultStatus = _mainRM.GetString("SF_SEARCHRESULT_STATUS_FAILURE");
                        break;
                    default:
                        searchResultStatus = "";
                        break;
                }

                string matchString;
                if (searchStatus.SearchMatchCount == -1 && searchStatus.Status == SearchProcessStatus.COMPLETE &&
                    searchStatus.SearchResultGetCount == 0)
                {
                    matchString = "0";
                }
                else if (searchStatus.SearchMatchCount == -1)
                {
                    matchString = "**";
                }
                else
                {
                    matchString = searchStatus.SearchMatchCount.ToString(CultureInfo.CurrentCulture);
                }

                // Columns are equipment name, status text, and "fetched/matches".
                ListViewItem resultListItem = new ListViewItem(
                    new[]
                        {
                            GetEquipmentName(searchTargetEquipmentInfo.EquipmentId), searchResultStatus,
                            searchStatus.SearchResultGetCount.ToString(CultureInfo.CurrentCulture) + "/" + matchString
                        });

                searchResultItems.Add(resultListItem);
            }

            SearchResultForm resultForm = new SearchResultForm(searchResultItems);
            // Stored in the field so ForcedClose can close the dialog while ShowDialog is still
            // blocking here.
            _resultForm = resultForm;

            resultForm.StartPosition = FormStartPosition.CenterParent;
            resultForm.ShowDialog();

            resultForm.Dispose();
            resultForm = null;

            _resultForm.Dispose();
            _resultForm = null;
        }

        /// <summary>
        /// Same summary as the event handler, but over _vmdSearchTargetInfoCollection and
        /// refreshing the VMD progress display.
        /// </summary>
        private void workProgressVmdDialog_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            // Fetches and shows the hits that arrived after the worker's last one-second poll.
            GetSearchResult();
            // Like the event path, the progress handler receives null event arguments here.
            workProgressVmdDialog_ProgressChanged(sender, null);

            Collection<ListViewItem> searchResultItems = new Collection<ListViewItem>();

            foreach (SearchTargetEquipmentInfo searchTargetEquipmentInfo in _vmdSearchTargetInfoCollection)
            {
                SearchResultStatus searchStatus =
                    searchManager.GetSearchStatus(searchTargetEquipmentInfo.EquipmentId);

                string searchResultStatus;

                switch (searchStatus.Status)
                {
                    case SearchProcessStatus.COMPLETE:
                        searchResultStatus = _mainRM.GetString("SF_SEARCHRESULT_STATUS_COMPLETE");
                        break;
                    case SearchProcessStatus.CANCEL:
                        searchResultStatus = _mainRM.GetString("SF_SEARCHRESULT_STATUS_CANCEL");
                        break;
                    case SearchProcessStatus.TRUNCATION:
                        searchResultStatus = _mainRM.GetString("SF_SEARCHRESULT_STATUS_TRUNCATION");
                        break;
                    case SearchProcessStatus.CONFIRM_ERROR:
                    case SearchProcessStatus.FAILURE:
                        searchResultStatus = _mainRM.GetString("SF_SEARCHRESULT_STATUS_FAILURE");
                        break;
                    default:
                        searchResultStatus = "";
                        break;
                }

                string matchString;
                if (searchStatus.SearchMatchCount == -1 && searchStatus.Status == SearchProcessStatus.COMPLETE &&
                    searchStatus.SearchResultGetCount == 0)
                {
                    matchString = "0";
                }
                else if (searchStatus.SearchMatchCount == -1)
                {
                    matchString = "**";
                }
                else
                {
                    matchString = searchStatus.SearchMatchCount.ToString(CultureInfo.CurrentCulture);
                }

                ListViewItem resultListItem = new ListViewItem(
                    new[]
                        {
                            GetEquipmentName(searchTargetEquipmentInfo.EquipmentId), searchResultStatus,
                            searchStatus.SearchResultGetCount.ToString(CultureInfo.CurrentCulture) + "/" + matchString
                        });

                searchResultItems.Add(resultListItem);
            }

            SearchResultForm resultForm = new SearchResultForm(searchResultItems);
            _resultForm = resultForm;

            resultForm.StartPosition = FormStartPosition.CenterParent;
            resultForm.ShowDialog();

            resultForm.Dispose();
            resultForm = null;

            _resultForm.Dispose();
            _resultForm = null;
        }

        /// <summary>
        /// Appends whatever searchManager returns to the shared buffer without removing duplicates,
        /// so each batch should be fetched once.
        /// </summary>
        private void GetSearchResult()
        {
            SearchResultItem[] searchResults = searchManager.GetSearchResult(0);

            // Locks the buffer so this append does not interleave with other code that locks the
            // same collection.
            lock (_tempSearchResultItems)
            {
                foreach (SearchResultItem result in searchResults)
                {
                    // サーチ結果のクローンコレクションにコピー
                    _tempSearchResultItems.Add(result);
                }
            }
        }

        /// <summary>
        /// Value 1 gives the "has text" resource, 0 gives the "no text" resource, and 2 or any
        /// other value gives an empty string.
        /// </summary>
        private string GetSearchTextExistence(int textExistence)
        {
            // 日本語文字列リソースを読むだけだからカルチャ指定不要
            switch (textExistence)
            {
                case 1:
                    return _mainRM.GetString("MF_SEARCH_TEXT_HAVE");
                case 0:
                    return _mainRM.GetString("MF_SEARCH_TEXT_NONE");
                case 2:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// VMDSearch用のマスク処理分析の時間を取得します。
        /// </summary>
        private int GetVMDMaskIntervalValue()
        {
            // The combo's indexes mean different things depending on whether
            // CheckFindRecorderVMDSearch accepts the listed recorder type. On that path each index
            // is a fixed count of seconds, so index 2 gives 10. Otherwise each index is the length
            // in seconds of one unit, so index 2 gives 3600.
            if (CheckFindRecorderVMDSearch(new string[]
                {
                    "NV200"
                }))
            {
                switch (cboMaskInterval.SelectedIndex)
                {
                    case 0:
                        return 1;
                    case 1:
                        return 5;
                    case 2:
                        return 10;
                    case 3:
                        return 30;
                    case 4:
                        return 60;
                    case 5:
                        return 300;
                    case 6:
                        return 600;
                    default:
                        // An index past the list, or -1 when nothing is selected, throws instead
                        // of falling back to a default.
                        throw new InvalidOperationException("cboMaskInterval.SelectedIndex");
                }
            }
            else
            {
                switch (cboMaskInterval.SelectedIndex)
                {
                    case 0:
                        return 1; // 秒
                    case 1:
                        return 60; // 分
                    case 2:
                        return 3600; // 時
                    case 3:
                        return 86400; // 日
                    default:
                        throw new InvalidOperationException("cboMaskInterval.SelectedIndex");
                }
            }
        }

        // ログオフ、切断時の強制終了処理、検索終了待ちをさせない
        public void ForcedClose()
        {
            // Cancels first so no further results arrive while the dialogs are torn down.
            searchManager.CancelSearch();

            if (workProgressEventDialog.ProgressDialog != null)
            {
                // Unhooks the completion handler before closing, so a later completion does not
                // open the result dialog on a form that is closing.
                workProgressEventDialog.RunWorkerCompleted -= workProgressEventDialog_RunWorkerCompleted;
                workProgressEventDialog.ProgressDialog.Close();
            }

            if (workProgressVmdDialog.ProgressDialog != null)
            {
                workProgressVmdDialog.RunWorkerCompleted -= workProgressVmdDialog_RunWorkerCompleted;
                workProgressVmdDialog.ProgressDialog.Close();
            }

            // Closing the modal result form makes its pending ShowDialog call return in the
            // completion handler.
            if (_resultForm != null)
            {
                _resultForm.Close();
            }

            Close();
        }

        // 選択状態になっているカメラのリストを取得する
        private void GetSearchTargetForHierarchy(HierarchyNode node, ref Dictionary<int, Collection<int>> searchTarget, ref Collection<int> hierarchyNodeIDList)
        {
            // Recursion stops at any unchecked node, so cameras under an unchecked group are
            // skipped even if they are checked. The dictionary maps equipment ID to distinct
            // camera IDs, while the list gets one unique node ID per checked camera node. A camera
            // appearing under two checked groups therefore adds one camera ID but two node IDs.
            // Each such node must have an entry in _hierarchyCameraUniqueIndex_Search.
            if (node.Checked)
            {
                if (node.NodeType == HierarchyNodeType.CAMERA)
                {
                    CameraModel testCameraModel = node.Tag as CameraModel;
                    if (testCameraModel != null)
                    {
                        if (!searchTarget.ContainsKey(testCameraModel.EquipmentId))
                        {
                            Collection<int> list = new Collection<int>();
                            list.Add(testCameraModel.CameraId);
                            searchTarget.Add(testCameraModel.EquipmentId, list);
                        }
                        else
                        {
                            if (!searchTarget[testCameraModel.EquipmentId].Contains(testCameraModel.CameraId))
                            {
                                searchTarget[testCameraModel.EquipmentId].Add(testCameraModel.CameraId);
                            }
                        }

                        // 検索中だけど、単に固有ＩＤだけ入れる。
                        hierarchyNodeIDList.Add(_hierarchyCameraUniqueIndex_Search[node]);
                    }
                }
                else
                {
                    foreach (HierarchyNode childNode in node.Nodes)
                    {
                        GetSearchTargetForHierarchy(childNode, ref searchTarget, ref hierarchyNodeIDList);
                    }
                }
            }
        }

        // チェックがついているノードを固有ＩＤつきで集める
        private CameraModel GetCheckedHierarchyCameraNode(HierarchyNode node, ref Collection<int> uniqueIDList)
        {
            // Unlike GetSearchTargetForHierarchy, this descends through groups whatever their
            // check state and returns the first checked camera found depth-first, or null. A
            // checked camera node whose Tag is not a CameraModel still adds its ID but returns
            // null, so the search goes on and the list can end with more than one ID.
            CameraModel checkedCameraModel = null;
            if (node.NodeType == HierarchyNodeType.CAMERA)
            {
                if (node.Checked)
                {
                    CameraModel testCameraModel = node.Tag as CameraModel;
                    checkedCameraModel = testCameraModel;

                    // 検索中だけど、単に固有ＩＤだけ入れる。
                    uniqueIDList.Add(_hierarchyCameraUniqueIndex_VMD[node]);
                }
            }
            else
            {
                foreach (HierarchyNode childNode in node.Nodes)
                {
                    CameraModel childTestCameraModel = GetCheckedHierarchyCameraNode(childNode, ref uniqueIDList);
                    if (childTestCameraModel != null)
                    {
                        checkedCameraModel = childTestCameraModel;
                        // Stops at the first child subtree that yields a camera, so later checked
                        // cameras are neither returned nor added to the list.
                        break;
                    }
                }
            }

            return checkedCameraModel;
        }

        // チェックがついているノードを直下の子供を含め集める
        private void GetCheckedHierarchyCameraNodes(HierarchyNode node, ref Collection<HierarchyNode> checkedNodes)
        {
            // Only checked groups are descended, and every checked camera node below them is
            // added, at any depth and including duplicates of the same camera.
            if (node.Checked)
            {
                if (node.NodeType == HierarchyNodeType.CAMERA)
                {
                    checkedNodes.Add(node);
                }
                else
                {
                    foreach (HierarchyNode childNode in node.Nodes)
                    {
                        GetCheckedHierarchyCameraNodes(childNode, ref checkedNodes);
                    }
                }
            }
        }

        // Iconを再検索中表記にする
        private void ChangeCameraIconForEquipmentID(HierarchyNode node, int equipentID)
        {
            // Matches by equipment ID on every camera node in the subtree, checked or not. It sets
            // both image indexes so the icon stays the same when the node is selected.
            if (node.NodeType == HierarchyNodeType.CAMERA)
            {
                CameraModel testCameraModel = node.Tag as CameraModel;
                if (testCameraModel != null && testCameraModel.EquipmentId == equipentID)
                {
                    int icon = IconManager.ChangeIconNG(node.ImageIndex);
                    node.ImageIndex = icon;
                    node.SelectedImageIndex = icon;
                }
            }
            else
            {
                foreach (HierarchyNode childNode in node.Nodes)
                {
                    ChangeCameraIconForEquipmentID(childNode, equipentID);
                }
            }
        }

        // Iconを再検索中表記にする
        private void ChangeCameraIconForCameraID(HierarchyNode node, Collection<int> cameraIDList)
        {
            // Matches by camera ID alone, so a camera ID shared across equipments changes all of
            // those nodes.
            if (node.NodeType == HierarchyNodeType.CAMERA)
            {
                CameraModel testCameraModel = node.Tag as CameraModel;
                if (testCameraModel != null && cameraIDList.Contains(testCameraModel.CameraId))
                {
                    int icon = IconManager.ChangeIconNG(node.ImageIndex);
                    node.ImageIndex = icon;
                    node.SelectedImageIndex = icon;
                }
            }
            else
            {
                foreach (HierarchyNode childNode in node.Nodes)
                {
                    ChangeCameraIconForCameraID(childNode, cameraIDList);
                }
            }
        }

        // IDからチェックするよう命令する
        private void SetHierarchyNodeCheckFromIdList(HierarchyNode node, Collection<int> cameraIDList)
        {
            // A camera node is rechecked only if its camera ID is in the list and its own node ID
            // was recorded in _researchInfo.selectedHierarchy. This restores the same tree
            // positions rather than every node showing that camera. SetParentNodeCheck then marks
            // its ancestors.
            if (node.NodeType == HierarchyNodeType.CAMERA)
            {
                CameraModel testCameraModel = node.Tag as CameraModel;
                if (testCameraModel != null && cameraIDList.Contains(testCameraModel.CameraId) &&
                    _researchInfo.selectedHierarchy.Contains(_hierarchyCameraUniqueIndex_Search[node]))
                {
                    node.Checked = true;
                    MainForm.SetParentNodeCheck(node, true);
                }
            }
            else
            {
                foreach (HierarchyNode childNode in node.Nodes)
                {
                    SetHierarchyNodeCheckFromIdList(childNode, cameraIDList);
                }
            }
        }

        // 最初に見つけた配下のCAMERAノードをチェックする
        private bool SetFirstHierarchyCameraCheck(HierarchyNode node)
        {
            // Checks the first camera node in depth-first order without looking at its Tag. It
            // returns false and changes nothing if the subtree holds no camera.
            if (node.NodeType == HierarchyNodeType.CAMERA)
            {
                node.Checked = true;
                MainForm.SetParentNodeCheck(node, true);
                return true;
            }
            else
            {
                foreach (HierarchyNode childNode in node.Nodes)
                {
                    if (SetFirstHierarchyCameraCheck(childNode))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        // ノード固有ＩＤを設定する
        private void SetHierarchyNodeUniqueID(TreeNodeCollection nodes, ref int id, ref Dictionary<HierarchyNode, int> idList)
        {
            // Numbers every node, not only cameras, in preorder, continuing from the caller's id.
            // For example, with A holding B, B holding C, and D after A, starting at 0 gives A=0,
            // B=1, C=2, D=3. Dictionary.Add throws if a node is already present, so the dictionary
            // must start empty for these nodes.
            foreach (HierarchyNode child in nodes)
            {
                idList.Add(child, id);
                id++;
                SetHierarchyNodeUniqueID(child.Nodes, ref id, ref idList);
            }
        }

        /// <summary>
        /// Checks at most one node: the first camera depth-first whose camera ID matches and whose
        /// node ID, taken from the VMD index, is in _researchInfo.selectedHierarchy.
        /// </summary>
        private bool SetCheckHierarchyCameraNodeFromCameraId(HierarchyNode node, int cameraID)
        {
            if (node.NodeType == HierarchyNodeType.CAMERA)
            {
                CameraModel testCameraModel = node.Tag as CameraModel;

                if (testCameraModel != null && testCameraModel.CameraId == cameraID &&
                    _researchInfo.selectedHierarchy.Contains(_hierarchyCameraUniqueIndex_VMD[node]))
                {
                    node.Checked = true;
                    MainForm.SetParentNodeCheck(node, true);
                    return true;
                }
            }
            else
            {
                foreach (HierarchyNode childNode in node.Nodes)
                {
                    if (SetCheckHierarchyCameraNodeFromCameraId(childNode, cameraID))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Nodeに当てはまるレコーダを取得します。
        /// </summary>
        private bool CheckRecorderTypeForHierarchyNode(HierarchyNode node, string recType)
        {
            // Returns true if any camera under the node belongs to equipment whose ICON_TYPE info
            // equals recType. The search stops at the first match and does not return the recorder
            // itself.
            if (node.NodeType == HierarchyNodeType.CAMERA)
            {
                CameraModel testCameraModel = node.Tag as CameraModel;
                if (testCameraModel != null
                    && recType.Equals(EquipmentManager.Instance.GetInfo(testCameraModel.EquipmentId, ICON_TYPE, null)))
                {
                    return true;
                }
            }
            else
            {
                foreach (HierarchyNode childNode in node.Nodes)
                {
                    if (CheckRecorderTypeForHierarchyNode(childNode, recType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Disposes the designer's components only when called from Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
