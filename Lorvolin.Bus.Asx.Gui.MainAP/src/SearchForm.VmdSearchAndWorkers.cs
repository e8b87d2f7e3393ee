/*
 * Drives the VMD search tab of SearchForm and the background search loops for both the Event and
 * the VMD tabs. Checking a node in tvwVmdSearchEquipment leaves one equipment or camera checked.
 * btnImageDisplay_Click then loads that camera's image through GetVideoImageData, so regions can
 * be edited on _activeX. After each region change, the handlers ask the "VmdSearch" command for
 * the area state and refresh the four delete buttons, the sensitivity combos, cboMaskInterval and
 * btnVmdSearchOk. The OK button builds the condition and targets, then runs a worker that polls
 * searchManager once a second, while the ProgressChanged handlers move _tempSearchResultItems into
 * the result list views.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.Commands;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 検索パネルをクラス
    /// </summary>
    public partial class SearchForm : Form
    {
        #region イベントハンドラ


        /// <summary>
        /// 【設定画像エリア】領域上でのマウスボタン解放時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageArea_MouseUp(object sender, MouseEventArgs e)
        {
            // Everything below works on the image control _activeX, so with no image loaded the
            // mouse-up changes nothing, not even the OK button.
            if (_activeX != null)
            {
                QueryCommandParameter commandParameter = new QueryCommandParameter()
                {
                    EquipmentId = _activeX.EquipmentId
                };
                // The command is looked up by name for the equipment shown in _activeX; only a
                // GetOk status lets its Command be cast to IVmdSearch.
                CommandInfo command = CommandManager.Instance.QueryCommand("VmdSearch", commandParameter);
                if (command.CommandStatus == CommandStatus.GetOk)
                {
                    IVmdSearch vmdSearch = (IVmdSearch)command.Command;
                    // Areas 0 to 3 map in order to the White, Blue, Green and Red delete buttons
                    // and to cboSensitive1 to cboSensitive4. The same refresh sequence is repeated
                    // in btnImageDisplay_Click, btnAllArea_Click and btnDelete_Click, so the four
                    // copies must be changed together to keep the controls consistent.
                    if (JudgedDeleteButtonEnabled(vmdSearch, 0))
                    {
                        btnDeleteWhite.Enabled = true;
                        // The combo is preset only on the change from disabled to enabled. For
                        // example, if area 0 gains a region while cboSensitive1 is disabled and
                        // CheckFindHD600 is true, it shows item 2. A later refresh with the area
                        // still set leaves the user's choice alone. The combo needs at least three
                        // items, or SelectedIndex = 2 throws.
                        if (!cboSensitive1.Enabled && CheckFindHD600())
                        {
                            cboSensitive1.Enabled = true;
                            cboSensitive1.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        // When the area is not judged deletable, its sensitivity combo is disabled
                        // and put back to item 0, so a stale value is not kept for an empty area.
                        btnDeleteWhite.Enabled = false;
                        cboSensitive1.Enabled = false;
                        cboSensitive1.SelectedIndex = 0;
                    }

                    // Area 1 follows the same rule with the Blue button and cboSensitive2.
                    if (JudgedDeleteButtonEnabled(vmdSearch, 1))
                    {
                        btnDeleteBlue.Enabled = true;
                        if (!cboSensitive2.Enabled && CheckFindHD600())
                        {
                            cboSensitive2.Enabled = true;
                            cboSensitive2.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteBlue.Enabled = false;
                        cboSensitive2.Enabled = false;
                        cboSensitive2.SelectedIndex = 0;
                    }
                    // Area 2 follows the same rule with the Green button and cboSensitive3.
                    if (JudgedDeleteButtonEnabled(vmdSearch, 2))
                    {
                        btnDeleteGreen.Enabled = true;
                        if (!cboSensitive3.Enabled && CheckFindHD600())
                        {
                            cboSensitive3.Enabled = true;
                            cboSensitive3.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteGreen.Enabled = false;
                        cboSensitive3.Enabled = false;
                        cboSensitive3.SelectedIndex = 0;
                    }
                    // Area 3 follows the same rule with the Red button and cboSensitive4.
                    if (JudgedDeleteButtonEnabled(vmdSearch, 3))
                    {
                        btnDeleteRed.Enabled = true;
                        if (!cboSensitive4.Enabled && CheckFindHD600())
                        {
                            cboSensitive4.Enabled = true;
                            cboSensitive4.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteRed.Enabled = false;
                        cboSensitive4.Enabled = false;
                        cboSensitive4.SelectedIndex = 0;
                    }
                    // The mask interval combo is enabled only when at least one area is deletable
                    // and CheckFindRecorderVMDSearch accepts the two strings passed. Otherwise it
                    // is disabled.
                    if (btnDeleteWhite.Enabled || btnDeleteBlue.Enabled || btnDeleteGreen.Enabled || btnDeleteRed.Enabled)
                    {
                        if (CheckFindRecorderVMDSearch("HD600", "NV200"))
                        {
                            cboMaskInterval.Enabled = true;
                        }
                        else
                        {
                            cboMaskInterval.Enabled = false;
                        }
                    }
                    else
                    {
                        cboMaskInterval.Enabled = false;
                    }
                }
                // This runs even when the command query fails, so the OK button always reflects
                // CheckVmdSearchCondition after a mouse-up on a loaded image.
                if (CheckVmdSearchCondition())
                {
                    btnVmdSearchOk.Enabled = true;
                }
                else
                {
                    btnVmdSearchOk.Enabled = false;
                }
            }
        }

        /// <summary>
        /// ツリービュー【検索機器】において、ノードのチェック状態が変わった後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwVmdSearchEquipment_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // WinForms raises AfterCheck with TreeViewAction.Unknown when Checked is set from
            // code. Skipping those events keeps the many Checked assignments below from
            // re-entering this handler.
            if (e.Action != TreeViewAction.Unknown)
            {
                // チェック変更時にバックグラウンド切替処理中でもあれば、バックグラウンドスレッドは止める
                ClearVideoImageData();

                // SelectedNode is set by tvwVmdSearchEquipment_MouseDown to the node under the
                // pointer. A check with no selected node is undone at once.
                if (this.tvwVmdSearchEquipment.SelectedNode == null)
                {
                    e.Node.Checked = false;
                    return;
                }
                // Equipment trees have two levels, roots and their direct children, and only those
                // two levels are cleared here.
                if (e.Node is EquipmentTreeNode)
                {
                    // This tests the selected node's children, not e.Node's. The else branch below
                    // handles a selected node with no children, such as a child node.
                    if (tvwVmdSearchEquipment.SelectedNode.Nodes.Count > 0)
                    {
                        if (e.Node.Nodes.Count > 0)
                        {
                            // A checked root carries its first child with it and enables the image
                            // button. Unchecking the root also unchecks that child and disables
                            // the button.
                            if (e.Node.Checked == true)
                            {
                                e.Node.Nodes[0].Checked = true;
                                btnImageDisplay.Enabled = true;
                            }
                            else
                            {
                                e.Node.Nodes[0].Checked = false;
                                btnImageDisplay.Enabled = false;
                            }
                            //選択した機器以外のチェックOFFにする
                            foreach (TreeNode node in this.tvwVmdSearchEquipment.Nodes)
                            {
                                // Every other root and its children are cleared, and within the
                                // clicked root every child except the first is cleared. At most
                                // one root and one of its children stay checked.
                                if (node != e.Node)
                                {
                                    node.Checked = false;
                                    if (node.Nodes.Count != 0)
                                    {
                                        foreach (TreeNode child in node.Nodes)
                                        {
                                            child.Checked = false;
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (TreeNode child in e.Node.Nodes)
                                    {
                                        if (child != e.Node.Nodes[0])
                                        {
                                            child.Checked = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a child node, its parent root follows its check state.
                        if (e.Node.Parent != null)
                        {
                            if (e.Node.Checked == true)
                            {
                                // Checking a child checks its root and enables the image button.
                                // The loop that follows keeps only this child and its root checked
                                // in the whole tree.
                                e.Node.Parent.Checked = true;
                                btnImageDisplay.Enabled = true;

                                //選択した機器以外のチェックOFFにする
                                foreach (TreeNode node in this.tvwVmdSearchEquipment.Nodes)
                                {
                                    if (node != e.Node.Parent)
                                    {
                                        node.Checked = false;
                                        if (node.Nodes.Count != 0)
                                        {
                                            foreach (TreeNode child in node.Nodes)
                                            {
                                                child.Checked = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Inside the clicked child's own root, the other children
                                        // are cleared so that exactly one camera remains checked.
                                        foreach (TreeNode child in node.Nodes)
                                        {
                                            if (child != e.Node)
                                            {
                                                child.Checked = false;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Unchecking a child also unchecks its root and disables the image
                                // button. Other nodes are already unchecked by the rule above.
                                e.Node.Parent.Checked = false;
                                btnImageDisplay.Enabled = false;
                            }
                        }
                        else
                        {
                            // debug
                            Console.WriteLine("検索機器ツリー：子ノード無がクリックされました");
                            // A root with no parent reached here has no child to check, so the
                            // image button stays disabled while every other root and child is
                            // cleared.
                            btnImageDisplay.Enabled = false;
                            //選択した機器以外のチェックOFFにする
                            foreach (TreeNode node in this.tvwVmdSearchEquipment.Nodes)
                            {
                                if (node != e.Node)
                                {
                                    node.Checked = false;
                                    if (node.Nodes.Count != 0)
                                    {
                                        foreach (TreeNode child in node.Nodes)
                                        {
                                            child.Checked = false;
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (TreeNode child in e.Node.Nodes)
                                    {
                                        if (child != e.Node.Nodes[0])
                                        {
                                            child.Checked = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The new state is saved first, because the clearing loop that follows also
                    // resets e.Node when it is a root.
                    bool isChecked = e.Node.Checked;
                    btnImageDisplay.Enabled = false;
                    // This cast assumes every root is a HierarchyNode whenever e.Node is not an
                    // EquipmentTreeNode. A root of another type would throw InvalidCastException.
                    foreach (HierarchyNode eqNode in this.tvwVmdSearchEquipment.Nodes)
                    {
                        eqNode.Checked = false;
                        MainForm.SetChildNodeCheck(eqNode, false);
                    }
                    if (isChecked == true)
                    {
                        HierarchyNode node = e.Node as HierarchyNode;
                        // A camera node is re-checked and its ancestors are checked through
                        // SetParentNodeCheck, and then the image button is enabled.
                        if (node.NodeType == HierarchyNodeType.Camera)
                        {                           
                            e.Node.Checked = true;
                            MainForm.SetParentNodeCheck(node, isChecked);
                            btnImageDisplay.Enabled = true;
                        }
                        else
                        {
                            e.Node.Checked = true;
                            // For a non-camera node, SetFirstHierarchyCameraCheck decides the
                            // result. The image button is enabled only when it returns true.
                            bool isClickedCameraNode = this.SetFirstHierarchyCameraCheck(node);
                            if (isClickedCameraNode)
                            {
                                btnImageDisplay.Enabled = true;
                            }
                        }
                    }
                }
                // The OK button is re-evaluated after every user check change, including the case
                // that clears everything.
                if (CheckVmdSearchCondition())
                {
                    btnVmdSearchOk.Enabled = true;
                }
                else
                {
                    btnVmdSearchOk.Enabled = false;
                }
            }
        }


        /// <summary>
        /// This handler only moves the tree selection, so that AfterCheck can tell which node the
        /// user pressed on.
        /// </summary>
        private void tvwVmdSearchEquipment_MouseDown(object sender, MouseEventArgs e)
        {
            // The node is taken from the current cursor position converted to tree coordinates. A
            // press on empty space sets SelectedNode to null, which AfterCheck then treats as an
            // invalid check.
            Point clickPoint = tvwVmdSearchEquipment.PointToClient(System.Windows.Forms.Cursor.Position);
            tvwVmdSearchEquipment.SelectedNode = tvwVmdSearchEquipment.GetNodeAt(clickPoint);
        }
        #endregion
        #region ボタンのイベント

        /// <summary>
        /// 【設定画像表示】ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImageDisplay_Click(object sender, EventArgs e)
        {
            // The wait cursor is set inside the try, so the finally block restores the default
            // cursor even when an exception passes through.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                //機器ツリーは１機器のみの選択のため、ループ処理の前提で実装しているが、機器ツリーの１機器が選ばれた時にループを抜ける
                foreach (TreeNode node in this.tvwVmdSearchEquipment.Nodes)
                {
                    // Only checked roots are handled. An unchecked root is skipped along with all
                    // of its children.
                    if (node.Checked)
                    {
                        EquipmentTreeNode equipmentNode = node as EquipmentTreeNode;
                        if (equipmentNode != null)
                        {
                            // The children of an equipment root are cast to EquipmentTreeNode, so
                            // any other child type would throw here.
                            foreach (EquipmentTreeNode childNode in equipmentNode.Nodes)
                            {
                                if (childNode.Checked)
                                {
                                    bool pcmorEnable = false;
                                    // The PC-MOR state is asked for only when the option list
                                    // contains the option cast from TEN_SCREEN_IMAGE_INDEX.
                                    // Without that option, pcmorEnable stays false and the image
                                    // is always requested.
                                    if (ConstantManager.OptionList.Contains((OptionFunction)TEN_SCREEN_IMAGE_INDEX))
                                    {
                                        pcmorEnable = PCMORComponent.Instance.GetPCMOREnable(childNode.CameraId);
                                    }
                                    // When PC-MOR is on for the camera, no image is fetched: a
                                    // warning is shown and btnAllArea is disabled.
                                    if (pcmorEnable == false)
                                    {
                                        bool result = GetVideoImageData(childNode.EquipmentId, childNode.CameraId);
                                        if (result == true)
                                        {
                                            btnAllArea.Enabled = true;
                                            // The break leaves only the child loop, after the
                                            // first checked child is processed, whether the fetch
                                            // succeeded or failed.
                                            break;//終了処理
                                        }
                                        else
                                        {
                                            MessageBox.Show(this._mainRM.GetString("SF_MSG_GETIMAGE_FAILURE"), this._mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            btnAllArea.Enabled = false;
                                            break;//終了処理
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show(this._mainRM.GetString("SF_MSG_VMD_PC_MOR_ERROR"), this._mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        btnAllArea.Enabled = false;
                                        break;

                                    }
                                }
                            }
                            // An equipment root never falls through to the hierarchy handling
                            // below. The outer loop moves on to the next root instead.
                            continue;
                        }
                        // A root that is not an EquipmentTreeNode must be a HierarchyNode.
                        // GetCheckedHierarchyCameraNode returns the checked camera under it, or
                        // null.
                        System.Collections.ObjectModel.Collection<int> checkedCameraIdList = new System.Collections.ObjectModel.Collection<int>();
                        Logic.DataModel.OperationDataModel.CameraModel camera = GetCheckedHierarchyCameraNode((HierarchyNode)node, ref checkedCameraIdList);
                        // With no checked camera, nothing is fetched and btnAllArea keeps its
                        // previous state.
                        if (camera != null)
                        {
                            bool pcmorEnable = false;
                            if (ConstantManager.OptionList.Contains((OptionFunction)TEN_SCREEN_IMAGE_INDEX))
                            {
                                pcmorEnable = PCMORComponent.Instance.GetPCMOREnable(camera.CameraId);
                            }
                            if (pcmorEnable == false)
                            {
                                bool result = GetVideoImageData(camera.EquipmentId, camera.CameraId);
                                if (result == true)
                                {
                                    btnAllArea.Enabled = true;
                                }
                                else
                                {
                                    MessageBox.Show(this._mainRM.GetString("SF_MSG_GETIMAGE_FAILURE"), this._mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    btnAllArea.Enabled = false;
                                }
                            }
                            else
                            {
                                MessageBox.Show(this._mainRM.GetString("SF_MSG_VMD_PC_MOR_ERROR"), this._mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                btnAllArea.Enabled = false;
                            }
                        }
                    }
                }
                // The area controls are refreshed against the newly loaded image, using the same
                // per-area rules as ImageArea_MouseUp.
                if (_activeX != null)
                {
                    QueryCommandParameter commandParameter = new QueryCommandParameter()
                    {
                        EquipmentId = _activeX.EquipmentId
                    };
                    CommandInfo command = CommandManager.Instance.QueryCommand("VmdSearch", commandParameter);
                    if (command.CommandStatus == CommandStatus.GetOk)
                    {
                        IVmdSearch vmdSearch = (IVmdSearch)command.Command;
                        if (JudgedDeleteButtonEnabled(vmdSearch, 0))
                        {
                            btnDeleteWhite.Enabled = true;
                            if (!cboSensitive1.Enabled && CheckFindHD600())
                            {
                                cboSensitive1.Enabled = true;
                                cboSensitive1.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteWhite.Enabled = false;
                            cboSensitive1.Enabled = false;
                            cboSensitive1.SelectedIndex = 0;
                        }
                        if (JudgedDeleteButtonEnabled(vmdSearch, 1))
                        {
                            btnDeleteBlue.Enabled = true;
                            if (!cboSensitive2.Enabled && CheckFindHD600())
                            {
                                cboSensitive2.Enabled = true;
                                cboSensitive2.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteBlue.Enabled = false;
                            cboSensitive2.Enabled = false;
                            cboSensitive2.SelectedIndex = 0;
                        }
                        if (JudgedDeleteButtonEnabled(vmdSearch, 2))
                        {
                            btnDeleteGreen.Enabled = true;
                            if (!cboSensitive3.Enabled && CheckFindHD600())
                            {
                                cboSensitive3.Enabled = true;
                                cboSensitive3.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteGreen.Enabled = false;
                            cboSensitive3.Enabled = false;
                            cboSensitive3.SelectedIndex = 0;
                        }
                        if (JudgedDeleteButtonEnabled(vmdSearch, 3))
                        {
                            btnDeleteRed.Enabled = true;
                            if (!cboSensitive4.Enabled && CheckFindHD600())
                            {
                                cboSensitive4.Enabled = true;
                                cboSensitive4.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteRed.Enabled = false;
                            cboSensitive4.Enabled = false;
                            cboSensitive4.SelectedIndex = 0;
                        }
                        if (btnDeleteWhite.Enabled || btnDeleteBlue.Enabled || btnDeleteGreen.Enabled || btnDeleteRed.Enabled)
                        {
                            if (CheckFindRecorderVMDSearch("HD600", "NV200"))
                            {
                                cboMaskInterval.Enabled = true;
                            }
                            else
                            {
                                cboMaskInterval.Enabled = false;
                            }
                        }
                        else
                        {
                            cboMaskInterval.Enabled = false;
                        }
                    }
                }
            }
            catch
            {
                // The exception is rethrown unchanged. The catch exists only so that the finally
                // block runs before it propagates.
                throw;
            }
            finally
            {
                // The OK button is re-evaluated and the cursor restored on both success and
                // failure.
                if (CheckVmdSearchCondition())
                {
                    btnVmdSearchOk.Enabled = true;
                }
                else
                {
                    btnVmdSearchOk.Enabled = false;
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 【全領域】ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllArea_Click(object sender, EventArgs e)
        {
            // With no image loaded, the button does nothing and the OK button keeps its state.
            if (_activeX != null)
            {
                QueryCommandParameter commandParameter = new QueryCommandParameter()
                {
                    EquipmentId = _activeX.EquipmentId
                };
                CommandInfo command = CommandManager.Instance.QueryCommand("VmdSearch", commandParameter);
                if (command.CommandStatus == CommandStatus.GetOk)
                {
                    IVmdSearch vmdSearch = (IVmdSearch)command.Command;
                    // The whole image is set as an area on _activeX through the command, and then
                    // every area control is refreshed, since the area state has changed.
                    vmdSearch.SetVmdAllArea(_activeX, 1);
                    // Same per-area refresh as in ImageArea_MouseUp, run after the whole-area
                    // change.
                    if (JudgedDeleteButtonEnabled(vmdSearch, 0))
                    {
                        btnDeleteWhite.Enabled = true;
                        if (!cboSensitive1.Enabled && CheckFindHD600())
                        {
                            cboSensitive1.Enabled = true;
                            cboSensitive1.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteWhite.Enabled = false;
                        cboSensitive1.Enabled = false;
                        cboSensitive1.SelectedIndex = 0;
                    }
                    if (JudgedDeleteButtonEnabled(vmdSearch, 1))
                    {
                        btnDeleteBlue.Enabled = true;
                        if (!cboSensitive2.Enabled && CheckFindHD600())
                        {
                            cboSensitive2.Enabled = true;
                            cboSensitive2.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteBlue.Enabled = false;
                        cboSensitive2.Enabled = false;
                        cboSensitive2.SelectedIndex = 0;
                    }
                    if (JudgedDeleteButtonEnabled(vmdSearch, 2))
                    {
                        btnDeleteGreen.Enabled = true;
                        if (!cboSensitive3.Enabled && CheckFindHD600())
                        {
                            cboSensitive3.Enabled = true;
                            cboSensitive3.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteGreen.Enabled = false;
                        cboSensitive3.Enabled = false;
                        cboSensitive3.SelectedIndex = 0;
                    }
                    if (JudgedDeleteButtonEnabled(vmdSearch, 3))
                    {
                        btnDeleteRed.Enabled = true;
                        if (!cboSensitive4.Enabled && CheckFindHD600())
                        {
                            cboSensitive4.Enabled = true;
                            cboSensitive4.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteRed.Enabled = false;
                        cboSensitive4.Enabled = false;
                        cboSensitive4.SelectedIndex = 0;
                    }

                    if (btnDeleteWhite.Enabled || btnDeleteBlue.Enabled || btnDeleteGreen.Enabled || btnDeleteRed.Enabled)
                    {
                        if (CheckFindRecorderVMDSearch("HD600", "NV200"))
                        {
                            cboMaskInterval.Enabled = true;
                        }
                        else
                        {
                            cboMaskInterval.Enabled = false;
                        }
                    }
                    else
                    {
                        cboMaskInterval.Enabled = false;
                    }
                }
                // The OK button is re-evaluated only when an image is present, because the whole
                // method is guarded by _activeX.
                if (CheckVmdSearchCondition())
                {
                    btnVmdSearchOk.Enabled = true;
                }
                else
                {
                    btnVmdSearchOk.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 削除ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // One handler serves all four delete buttons, so the area to delete comes from the
            // clicked control.
            if (_activeX != null)
            {
                QueryCommandParameter commandParameter = new QueryCommandParameter()
                {
                    EquipmentId = _activeX.EquipmentId
                };
                CommandInfo command = CommandManager.Instance.QueryCommand("VmdSearch", commandParameter);
                if (command.CommandStatus == CommandStatus.GetOk)
                {
                    IVmdSearch vmdSearch = (IVmdSearch)command.Command;
                    // Each delete button's Tag holds its area index. Convert.ToInt32 returns 0 for
                    // a null Tag, which would target area 0, and throws for text that is not a
                    // number.
                    int index = Convert.ToInt32(((Control)sender).Tag);
                    // The area is removed first, so the refresh below sees the state after the
                    // deletion. For example, deleting the only area with index 2 disables
                    // btnDeleteGreen and resets cboSensitive3 to item 0.
                    vmdSearch.DereteVmdArea(this._activeX, index);
                    // Same per-area refresh as in ImageArea_MouseUp, now run after the deletion.
                    if (JudgedDeleteButtonEnabled(vmdSearch, 0))
                    {
                        btnDeleteWhite.Enabled = true;
                        if (!cboSensitive1.Enabled && CheckFindHD600())
                        {
                            cboSensitive1.Enabled = true;
                            cboSensitive1.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteWhite.Enabled = false;
                        cboSensitive1.Enabled = false;
                        cboSensitive1.SelectedIndex = 0;
                    }
                    if (JudgedDeleteButtonEnabled(vmdSearch, 1))
                    {
                        btnDeleteBlue.Enabled = true;
                        if (!cboSensitive2.Enabled && CheckFindHD600())
                        {
                            cboSensitive2.Enabled = true;
                            cboSensitive2.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteBlue.Enabled = false;
                        cboSensitive2.Enabled = false;
                        cboSensitive2.SelectedIndex = 0;
                    }
                    if (JudgedDeleteButtonEnabled(vmdSearch, 2))
                    {
                        btnDeleteGreen.Enabled = true;
                        if (!cboSensitive3.Enabled && CheckFindHD600())
                        {
                            cboSensitive3.Enabled = true;
                            cboSensitive3.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteGreen.Enabled = false;
                        cboSensitive3.Enabled = false;
                        cboSensitive3.SelectedIndex = 0;
                    }
                    if (JudgedDeleteButtonEnabled(vmdSearch, 3))
                    {
                        btnDeleteRed.Enabled = true;
                        if (!cboSensitive4.Enabled && CheckFindHD600())
                        {
                            cboSensitive4.Enabled = true;
                            cboSensitive4.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteRed.Enabled = false;
                        cboSensitive4.Enabled = false;
                        cboSensitive4.SelectedIndex = 0;
                    }
                    if (btnDeleteWhite.Enabled || btnDeleteBlue.Enabled || btnDeleteGreen.Enabled || btnDeleteRed.Enabled)
                    {
                        if (CheckFindRecorderVMDSearch("HD600", "NV200"))
                        {
                            cboMaskInterval.Enabled = true;
                        }
                        else
                        {
                            cboMaskInterval.Enabled = false;
                        }
                    }
                    else
                    {
                        cboMaskInterval.Enabled = false;
                    }
                }
                if (CheckVmdSearchCondition())
                {
                    btnVmdSearchOk.Enabled = true;
                }
                else
                {
                    btnVmdSearchOk.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 【VMD検索ＯＫ】ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVmdSearchOk_Click(object sender, EventArgs e)
        {
            // The previous results and their count are cleared before anything else, so a search
            // that fails to start leaves an empty list showing 0.
            lvwVmdSearchResult.Items.Clear();
            lblVmdSearchResultCount.Text = lvwVmdSearchResult.Items.Count.ToString();

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The condition is set before the targets are collected, and the worker later
                // passes both _vmdSearchTargetInfoCollection and _vmdSearchCondition to
                // searchManager.BeginSearch.
                SetVmdSearchCondition();

                // When this returns true, the log call expects at least one target with at least
                // one camera ID, because index 0 of both is read directly.
                if (SetVmdSearchTargetCollection())
                {
                    // 操作ログ(OPE_LOG_VMD_SEARCH_STARTログ出力)
                    OperationLogWriter.Write("OPE_LOG_VMD_SEARCH_START", _vmdSearchTargetInfoCollection[0].EquipmentId, _vmdSearchTargetInfoCollection[0].TargetCameraIdList[0], "OPE_LOG_FORMNAME_MAIN");

                    //----------ワンストローク再生動画停止----------
                    StopPlay();
                    //再生モードの解放
                    ReleasesSdPlayMode(SdSearchStatus.NoPlayMode);

                    // Any playback is stopped and the play mode released before the search starts.
                    // The progress form is disposed as soon as RunWork returns.
                    using (ProgressForm_4K progress = new ProgressForm_4K())
                    {
                        this.workProgressVmdDialog.RunWork(progress);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Whether the search ran or not, the first result, if any, is selected and the
                // list gets focus.
                if (this.lvwVmdSearchResult.Items.Count != 0)
                {
                    //検索結果の最初のアイテムを選択状態にする
                    this.lvwVmdSearchResult.Items[0].Selected = true;
                    this.lvwVmdSearchResult.Select();
                }
            }

        }

        /// <summary>
        /// 【VMD検索キャンセル】ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVmdSearchCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 【ＶＭＤ検索結果リスト】項目でEnterキー押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwVmdSearchResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                ListView listView = (ListView)sender;

                // Only the Enter key with an item selected acts. Other keys pass through
                // untouched.
                if (listView.SelectedItems.Count > 0 && e.KeyChar == '\r')
                {
                    this.Cursor = Cursors.WaitCursor;
                    // SetMaintainsVmdSearchInfo runs before SetOneStrokePlayImageInfo, in the same
                    // order as in the mouse-click handler.
                    SetMaintainsVmdSearchInfo();

                    SetOneStrokePlayImageInfo();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 【ＶＭＤ検索結果リスト】項目クリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwVmdSearchResult_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button acts. Right or middle clicks do not change the cursor or call
            // either method.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    SetMaintainsVmdSearchInfo();

                    SetOneStrokePlayImageInfo();
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion

        #region DoWorkハンドラ
        /// <summary>
        /// Eventモードの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressEventDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            // The progress value is a cycling counter, not a percentage of the search done.
            int progress = 0;
            // The search is started without waiting. The loop below then polls
            // searchManager.IsBusy to find when it ends.
            this.searchManager.BeginSearch(this._eventSearchTargetInfoCollection, this._eventSearchCondition);

            // The loop runs until the search manager stops being busy, even after a cancel
            // request, so results that arrive late are still collected.
            while (this.searchManager.IsBusy)
            {
                // While a cancel is pending, CancelSearch is called on every pass and e.Cancel is
                // set, so the worker reports cancellation when the loop ends.
                if (this.workProgressEventDialog.CancellationPending == true)
                {
                    this.searchManager.CancelSearch();
                    e.Cancel = true;
                }
                // The counter climbs by one each second and is reset after reaching 100. Reported
                // values go 1, 2, …, 100, then start again at 1.
                progress++;
                System.Threading.Thread.Sleep(1000);//1秒間スリープ
                // GetSearchResult runs before each report, so anything it collects can be drawn by
                // the ProgressChanged handler for that same report.
                this.GetSearchResult();
                // The user state passed is the Event result list's item count at the time of the
                // report.
                this.workProgressEventDialog.ReportProgress(progress, this.lvwEventSearchResult.Items.Count);
                if (progress == 100)
                {
                    progress = 0;
                }
            }
        }

        /// <summary>
        /// VMDモードの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressVmdDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            int progress = 0;
            // Same polling loop as the Event worker, but it uses the VMD targets and condition and
            // reports the VMD result list's count.
            this.searchManager.BeginSearch(this._vmdSearchTargetInfoCollection, this._vmdSearchCondition);

            while (this.searchManager.IsBusy)
            {
                if (this.workProgressVmdDialog.CancellationPending == true)
                {
                    this.searchManager.CancelSearch();
                    e.Cancel = true;
                }
                progress++;
                System.Threading.Thread.Sleep(1000);//1秒間スリープ
                this.GetSearchResult();
                this.workProgressVmdDialog.ReportProgress(progress, this.lvwVmdSearchResult.Items.Count);
                if (progress == 100)
                {
                    progress = 0;
                }
            }
        }
        #endregion

        #region ProgressChangedハンドラ
        /// <summary>
        /// Eventモードの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressEventDialog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Both sorters are cleared before items are added, so the new rows are appended in
            // arrival order rather than sorted as they come in.
            this.lvwEventSearchResult.ListViewItemSorter = null;
            this.lvwVmdSearchResult.ListViewItemSorter = null;
            // lineNo restarts at 0 on each report, so the last column numbers rows only within the
            // current batch. For example, batches of 3 and then 2 items give 0, 1, 2 and then 0,
            // 1.
            int lineNo = 0; 
            // The columns are the formatted record time, the equipment name, the camera name, the
            // record trigger, the text-existence label, the local time in SORT_DATE_FORMAT and the
            // batch line number.
            foreach (SearchResultItem item in this._tempSearchResultItems)
            {
                //取得した録画トリガから設定
                string[] column = { this._asDateformatter.FormatDateTime(item.RecordDateTime), 
                                    this.GetEquipmentName(item.EquipmentId), 
                                    this.GetCameraName(item.CameraId),
                                    item.RecordTrigger,
                                    this.GetSearchTextExistence(item.TextExistence),
                                    item.RecordDateTime.LocalTime.ToString(SORT_DATE_FORMAT),
                                    lineNo.ToString()
                };
                // Each row keeps its SearchResultItem in Tag, so later handling of the selected
                // row can get back to the source data.
                ListViewItem lvi = new ListViewItem(column);
                lvi.Tag = item;

                this.lvwEventSearchResult.Items.Add(lvi);
                lineNo = lineNo + 1; 
            }
            // The buffer is emptied after each drain, so the same item is never added twice on a
            // later report.
            this._tempSearchResultItems.Clear();
            this.lblEventSearchResultCount.Text = this.lvwEventSearchResult.Items.Count.ToString();
        }

        /// <summary>
        /// VMDモードの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressVmdDialog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Mirrors the Event handler but fills lvwVmdSearchResult. Both sorters are cleared
            // here as well.
            this.lvwEventSearchResult.ListViewItemSorter = null;
            this.lvwVmdSearchResult.ListViewItemSorter = null;
            // As in the Event handler, the line number restarts at 0 for every batch.
            int lineNo = 0;
            foreach (SearchResultItem item in this._tempSearchResultItems)
            {
                //取得した録画トリガから設定
                string[] column = { this._asDateformatter.FormatDateTime(item.RecordDateTime), 
                                    this.GetEquipmentName(item.EquipmentId), 
                                    this.GetCameraName(item.CameraId),
                                    item.RecordTrigger,
                                    this.GetSearchTextExistence(item.TextExistence),
                                    item.RecordDateTime.LocalTime.ToString(SORT_DATE_FORMAT),
                                    lineNo.ToString()
                };
                ListViewItem lvi = new ListViewItem(column);
                lvi.Tag = item;

                // VMD results go only to the VMD list. Both handlers read from the one shared
                // _tempSearchResultItems buffer.
                this.lvwVmdSearchResult.Items.Add(lvi);
                lineNo = lineNo + 1;
            }
            // Clearing after the drain keeps later reports from adding the same results again, and
            // the count label shows the running total across batches.
            this._tempSearchResultItems.Clear();
            this.lblVmdSearchResultCount.Text = this.lvwVmdSearchResult.Items.Count.ToString();
        }
        #endregion
    }
}
