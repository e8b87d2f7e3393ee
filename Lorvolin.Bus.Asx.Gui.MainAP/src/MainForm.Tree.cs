/*
 * Drives the equipment tree and its recorder-search copy. A left click or Enter on a node starts
 * live view for a camera, opens the decoder form for a decoder, or opens a DVR operating window.
 * Dragging a node past a small threshold builds an equipment model holding cameras, writes it to a
 * shared memory map and starts a copy drag. The context menu decides, for the selected node, which
 * browser and icon-reset items appear. Every path reads IDs through GetTreeNodeIds. Drag tracking
 * keeps the press point in _treeDragStartPoint and attaches the MouseMove handler only between a
 * left press and either the release or the drag start.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

using OPE = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 機器ツリー（tvwEquipments、録画機検索の tvwSearchRecorder）: クリック・Enter でカメラのライブ、
    /// 機器の操作画面、ドラッグで画像エリアへ、右クリックでブラウザ・アイコンリセット
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>ドラッグを始めたマウスの位置（ドラッグ中でなければ null）</summary>
        private Point? _treeDragStartPoint = null;

        /// <summary>ドラッグとみなす移動量（ピクセル）</summary>
        private const int TREE_DRAG_DISTANCE = 5;

        /// <summary>
        /// 表示中の機器ツリー（録画機検索中はその結果）
        /// </summary>
        private TreeView VisibleEquipmentTree
        {
            // The menu handlers read the selection through this property, so they act on the
            // search results while tvwSearchRecorder is shown and on the full tree otherwise.
            get { return tvwSearchRecorder.Visible ? tvwSearchRecorder : tvwEquipments; }
        }

        /// <summary>
        /// ノードの機器・カメラ（機器ノード、または階層ノードのカメラ）
        /// </summary>
        /// <returns>カメラを持たない階層ノードなら false</returns>
        private bool GetTreeNodeIds(TreeNode node, out int iconIndex, out int equipmentId, out int equipmentType, out int cameraId)
        {
            // All outputs are zeroed first, so a false return always leaves 0 in every out value.
            iconIndex = 0;
            equipmentId = 0;
            equipmentType = 0;
            cameraId = 0;
            if (node == null)
            {
                return false;
            }
            // An EquipmentTreeNode carries its IDs directly. Any other node counts only if its Tag
            // holds a CameraModel, and then the equipment type is looked up from the camera's
            // equipment ID instead of being read from the node.
            EquipmentTreeNode equipmentNode = node as EquipmentTreeNode;
            if (equipmentNode != null)
            {
                iconIndex = equipmentNode.ImageIndex;
                equipmentId = equipmentNode.EquipmentId;
                equipmentType = equipmentNode.EquipmentType;
                cameraId = equipmentNode.CameraId;
                return true;
            }
            OPE.CameraModel camera = node.Tag as OPE.CameraModel;
            if (camera == null)
            {
                return false;
            }
            iconIndex = node.ImageIndex;
            equipmentId = camera.EquipmentId;
            equipmentType = GetEquipmentType(camera.EquipmentId);
            cameraId = camera.CameraId;
            return true;
        }

        #region クリック・キー

        /// <summary>
        /// ノードのクリック: 左クリックでノードの操作、右クリックはノードを選ぶだけ（メニュー用）
        /// </summary>
        private void tvwEquipmentsTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Trace, "tvwEquipmentsTree_NodeMouseClick()");
            ((TreeView)sender).SelectedNode = e.Node;
            if (e.Button == MouseButtons.Left)
            {
                EquipmentTreeNodeAction(e.Node);
            }
        }

        /// <summary>
        /// Enter で選んだノードの操作
        /// </summary>
        private void tvwEquipmentsTree_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is marked handled so the TreeView does not process Enter any further after
            // the node action has run.
            if (e.KeyChar == ENTER_KEY)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "tvwEquipmentsTree_KeyPress()");
                EquipmentTreeNodeAction(((TreeView)sender).SelectedNode);
                e.Handled = true;
            }
        }

        /// <summary>
        /// ノードの操作: カメラは選択エリアでライブ、デコーダはデコーダ制御画面、SANYO DVR はその操作画面
        /// </summary>
        private void EquipmentTreeNodeAction(TreeNode node)
        {
            int iconIndex, equipmentId, equipmentType, cameraId;
            if (!GetTreeNodeIds(node, out iconIndex, out equipmentId, out equipmentType, out cameraId))
            {
                return;
            }
            // A nonzero camera ID takes priority. Any node carrying a camera ID is treated as a
            // camera before its equipment type is looked at.
            if (cameraId != 0)
            {
                // SD操作中でなければ機器ツリーのカメラをリアルタイムにする
                SetDisplaySdPlayMode(SdSearchStatus.NotExitSdMode);
                // Channel, equipment name and camera name are looked up by ID here rather than
                // taken from the tree node.
                EquipmentsLive(cameraId, GetCameraCh(cameraId), equipmentId, GetEquipmentName(equipmentId), equipmentType, GetCameraName(cameraId));
                OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", equipmentId, cameraId);
                // The area click runs first and the current _areaMode is reapplied afterwards.
                this.imageArea_AreaClick();
                // フレームのクリップ調整
                this.imageArea_AreaModeChange(_areaMode);
                return;
            }
            if (equipmentType == (int)DBEquipmentType.Decoder)
            {
                // デコーダはデコーダ設定呼び出し
                DispDecoderForm(equipmentId);
                return;
            }
            // This is reached only for nodes with no camera that are not decoders. The icon index
            // is mapped back to its image key, and any key other than the DVR one does nothing.
            if ("SANYODVR" == IconManager.SearchEquipmentImageIndex(iconIndex))
            {
                // DVR詳細設定呼び出し
                TalvatoDvrManager.Instance.StartOperatingWindow(equipmentId);
            }
        }

        #endregion

        #region ドラッグ（カメラ・機器・グループを画像エリアへ）

        /// <summary>
        /// 押したノードを選び、左ボタンならドラッグの始まりを覚える
        /// </summary>
        private void tvwEquipmentsTree_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            // GetNodeAt returns null over blank space. In that case the selection is left as it
            // was and no drag tracking starts.
            TreeNode node = tree.GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                tree.SelectedNode = node;
            }
            if (e.Button == MouseButtons.Left && node != null)
            {
                _treeDragStartPoint = e.Location;
                // The handler is removed before it is added, so repeated presses never subscribe
                // it twice. A double subscription would run the drag logic twice per move.
                tree.MouseMove -= tvwEquipmentsTree_MouseMove;
                tree.MouseMove += tvwEquipmentsTree_MouseMove;
            }
        }

        /// <summary>
        /// ボタンを離した: ドラッグの追跡を終える
        /// </summary>
        private void tvwEquipmentsTree_MouseUp(object sender, MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Trace, "tvwEquipmentsTree_MouseUp()");
            // Clearing the start point means that a later stray move cannot begin a drag.
            _treeDragStartPoint = null;
            ((TreeView)sender).MouseMove -= tvwEquipmentsTree_MouseMove;
        }

        /// <summary>
        /// ドラッグ: 選んだカメラ（機器ならその許可されたカメラ、階層ならその中のカメラ、画面数まで）を
        /// 共有メモリに書いてドラッグする; 画像エリア（ライブIP）のドロップが読む
        /// </summary>
        private void tvwEquipmentsTree_MouseMove(object sender, MouseEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            // If the left button is no longer down, for example because it was released where
            // MouseUp was not seen, tracking simply stops.
            if (_treeDragStartPoint == null || e.Button != MouseButtons.Left)
            {
                _treeDragStartPoint = null;
                tree.MouseMove -= tvwEquipmentsTree_MouseMove;
                return;
            }
            Point start = _treeDragStartPoint.Value;
            // A drag starts only once either axis reaches 5 pixels. From (10,10), a move to
            // (14,13) is ignored, while a move to (15,10) starts the drag because dx = 5 is not
            // below 5.
            if (Math.Abs(e.X - start.X) < TREE_DRAG_DISTANCE && Math.Abs(e.Y - start.Y) < TREE_DRAG_DISTANCE)
            {
                return;
            }
            // Tracking is cleared before DoDragDrop, which blocks until the drop ends, so the
            // moves made during the drag cannot start a second one.
            _treeDragStartPoint = null;
            tree.MouseMove -= tvwEquipmentsTree_MouseMove;

            OPE.EquipmentModel dragged = GetDragEquipmentModel(tree.SelectedNode);
            // Nothing is dragged when no cameras were collected, for example an equipment with no
            // permitted cameras or a group whose children carry no camera tags.
            if (dragged == null || dragged.CameraList.Count == 0)
            {
                return;
            }
            APLog.Print("MainForm", APLog.LogLevel.Trace, "tvwEquipmentsTree_MouseMove() Drag Start.");
            // The model is written to the memory map before the drag begins, so the drop target
            // can read it during the drop.
            DragDropMemoryMap.WriteMemoryMap(dragged, DragDropEffects.Copy);
            DragDropEffects effect = this.DoDragDrop(dragged, DragDropEffects.Copy);

            // After DoDragDrop returns, the cursor is converted to form coordinates and tested
            // against uiaImageAreaDummy. The map is kept only if the drop was accepted and the
            // cursor ended inside that area.
            Point controlPoint = this.PointToClient(Cursor.Position);
            bool isPosInArea = uiaImageAreaDummy.Bounds.Contains(controlPoint);
            APLog.Print("MainForm", APLog.LogLevel.Trace, "tvwEquipmentsTree_MouseMove() Drag End. Effect:" + effect + ", isPosInArea:" + isPosInArea);
            if (effect == DragDropEffects.None || !isPosInArea)
            {
                // ドロップできなかった場合は書き込んだ情報をクリアする
                DragDropMemoryMap.ClearMemoryMap();
            }
        }

        /// <summary>
        /// ドラッグするカメラ: カメラノードはそのカメラ、機器ノードはその許可されたカメラ、階層ノードは
        /// その中のカメラ（重複なし）。現在の画面数まで。
        /// </summary>
        private OPE.EquipmentModel GetDragEquipmentModel(TreeNode node)
        {
            int iconIndex, equipmentId, equipmentType, cameraId;
            // The camera count is capped by the screens of the current area mode, with a floor of
            // 1. A layout reporting 0 screens still allows one camera, and a 4-screen layout
            // allows four.
            int maxAreaCount = Math.Max(AreaModeToScreenCnt(_areaMode), 1);
            if (GetTreeNodeIds(node, out iconIndex, out equipmentId, out equipmentType, out cameraId))
            {
                OPE.EquipmentModel model = getEquipmentModelInfo(equipmentId);
                if (model == null)
                {
                    return null;
                }
                // For a camera node, only that camera is added, keyed by its ChannelId. If
                // GetCameraInfo finds nothing, the model is returned without adding it.
                if (cameraId != 0)
                {
                    OPE.CameraModel camera = GetCameraInfo(cameraId);
                    if (camera != null)
                    {
                        model.CameraList.Add(camera.ChannelId, camera);
                    }
                    return model;
                }
                CommandInfo commandInfo;
                // For an equipment node without a camera, the camera list comes from the
                // permission controller's camera-info command. GetCameraList is treated as
                // successful only when it returns 0 and yields a non-null list.
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
                if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
                {
                    Collection<OPE.CameraModel> cameras;
                    if (((ICameraInfo)commandInfo.Command).GetCameraList(equipmentId, out cameras) == 0 && cameras != null)
                    {
                        foreach (OPE.CameraModel camera in cameras)
                        {
                            // A camera is taken only when both its equipment ID and its camera ID
                            // are enabled in the logged-on user's camera partition and its channel
                            // is not already in the model, since CameraList is keyed by ChannelId.
                            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(DBConstant.EQUIPMENT_LIST_KEY, camera.EquipmentId)
                                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(DBConstant.CAMERA_LIST_KEY, camera.CameraId)
                                && !model.CameraList.ContainsKey(camera.ChannelId))
                            {
                                model.CameraList.Add(camera.ChannelId, camera);
                                // Collection stops at the cap. With a cap of 4 and six permitted
                                // cameras, the first four in list order are dragged.
                                if (model.CameraList.Count >= maxAreaCount)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                return model;
            }
            // A HierarchyNode whose Tag is a CameraModel was already handled above, so this branch
            // only sees group nodes without a camera of their own.
            HierarchyNode group = node as HierarchyNode;
            if (group == null)
            {
                return null;
            }
            // 階層（グループ）: 種別 -1 の機器として、中のカメラを 0 から順に
            OPE.EquipmentModel groupModel = new OPE.EquipmentModel();
            groupModel.EquipmentType = -1;
            List<int> added = new List<int>();
            // Only direct children are scanned, not nested hierarchy levels. Duplicates are
            // detected by CameraId.
            foreach (TreeNode child in group.Nodes)
            {
                OPE.CameraModel camera = child.Tag as OPE.CameraModel;
                if (camera == null || added.Contains(camera.CameraId))
                {
                    continue;
                }
                // Keys are positions, not channels. Children with cameras 7, 7 and 9 give key 0
                // for camera 7 and key 1 for camera 9.
                groupModel.CameraList.Add(added.Count, camera);
                added.Add(camera.CameraId);
                if (added.Count >= maxAreaCount)
                {
                    break;
                }
            }
            return groupModel;
        }

        #endregion

        #region 右クリックメニュー

        /// <summary>
        /// 右クリックメニューを開く: ブラウザ（管理者レベル 1 のみ、ASR500/VI の録画機自身と VI・ASR500 の
        /// 直結カメラはなし、ネットワークマイクが連動していればマイクも）とアイコンリセット（カメラのみ、
        /// 異常表示のときだけ有効）; どちらもなければ開かない
        /// </summary>
        private void cmnEquipment_Opening(object sender, CancelEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "cmnEquipment_Opening()");
            // Browser items are shown only to users at operate level 1.
            bool enableEquipment = PermissionController.Instance.LogOnUserInfo.OperateLevelInfo.OperateLevel == 1;
            bool enableIcon = false;
            // The items are reset on every opening, because the same menu items are reused for
            // whichever node is selected.
            cmnEquipmentStartBrowser.Enabled = true;
            cmnEquipmentStartBrowser.Visible = enableEquipment;
            cmnMicStartBrowser.Visible = false;

            int iconIndex, equipmentId, equipmentType, cameraId;
            // Plain hierarchy nodes and an empty selection yield no IDs, so the menu does not open
            // for them.
            if (!GetTreeNodeIds(VisibleEquipmentTree.SelectedNode, out iconIndex, out equipmentId, out equipmentType, out cameraId))
            {
                e.Cancel = true;
                return;
            }

            // ASR500・VI の録画機自身にはブラウザがない
            if ("SANYODVR" != IconManager.SearchEquipmentImageIndex(iconIndex) && equipmentType == 0 && equipmentId != 0 && cameraId == 0)
            {
                string type = EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                if (type == "ASR500" || type == "VI")
                {
                    cmnEquipmentStartBrowser.Enabled = false;
                }
            }

            // カメラ: ASR500 の直結カメラ（取得先 1）と VI のカメラにはブラウザがない
            int camkind = 0;
            OPE.CameraModel camModel = null;
            // GetCameraInfo returning 0 means success. The camera's GetTarget value becomes
            // camkind, and target 1 under the first icon type, or any camera under the second,
            // disables the browser item.
            if (cameraId != 0 && new Lorvolin.Bus.Asx.Logic.AsDB.Camera().GetCameraInfo(cameraId, out camModel) == 0 && camModel != null)
            {
                camkind = camModel.GetTarget;
                string type = EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                if ((type == "ASR500" && camkind == 1) || type == "VI")
                {
                    cmnEquipmentStartBrowser.Enabled = false;
                }
            }

            // ネットワークマイクが連動していればマイクのブラウザも
            MicComponent mic = new MicComponent(cameraId, camkind == 1);
            if (mic.CheckNetworkMicLinkageCamera() && (equipmentType != 0 || camkind != 1))
            {
                // When a mic is linked, both items get their specific labels from resources.
                // Otherwise the single browser item gets the plain label.
                cmnEquipmentStartBrowser.Text = _mainRM.GetString("CMN_BROWSER_CAM");
                cmnMicStartBrowser.Text = _mainRM.GetString("CMN_BROWSER_MIC");
                cmnMicStartBrowser.Visible = enableEquipment;
                cmnMicStartBrowser.Enabled = enableEquipment;
            }
            else
            {
                cmnEquipmentStartBrowser.Text = _mainRM.GetString("CMN_BROWSER");
            }

            // アイコンリセット: カメラのみ、異常表示のときだけ有効
            if (cameraId != 0)
            {
                enableIcon = true;
                cmnEquipmentResetIcon.Visible = true;
                cmnEquipmentResetIcon.Enabled = !IconManager.CheckIconStatus(iconIndex);
            }
            else
            {
                cmnEquipmentResetIcon.Visible = false;
            }

            // The menu is cancelled when neither the browser group nor the reset item applies. The
            // separator is shown only when both are present.
            if (!enableEquipment && !enableIcon)
            {
                e.Cancel = true;
                return;
            }
            cmnEquipmentSeparator.Visible = enableEquipment && enableIcon;
        }

        /// <summary>
        /// 機器（カメラ）のブラウザ（操作画面）を開く
        /// </summary>
        private void cmnEquipmentStartBrowser_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "cmnEquipmentStartBrowser_Click()");
            int iconIndex, equipmentId, equipmentType, cameraId;
            if (!GetTreeNodeIds(VisibleEquipmentTree.SelectedNode, out iconIndex, out equipmentId, out equipmentType, out cameraId))
            {
                return;
            }
            // A node mapped to the DVR icon always opens the DVR operating window for its
            // equipment, whatever camera the node carries.
            if ("SANYODVR" == IconManager.SearchEquipmentImageIndex(iconIndex))
            {
                // SANYO 機器は DVR の操作画面
                TalvatoDvrManager.Instance.StartOperatingWindow(equipmentId);
                return;
            }
            StartOperatingWindow(equipmentId, cameraId);
        }

        /// <summary>
        /// カメラに連動するネットワークマイクのブラウザを開く
        /// </summary>
        private void cmnMicStartBrowser_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "cmnMicStartBrowser_Click()");
            int iconIndex, equipmentId, equipmentType, cameraId;
            if (!GetTreeNodeIds(VisibleEquipmentTree.SelectedNode, out iconIndex, out equipmentId, out equipmentType, out cameraId))
            {
                return;
            }
            if ("SANYODVR" == IconManager.SearchEquipmentImageIndex(iconIndex))
            {
                TalvatoDvrManager.Instance.StartOperatingWindow(equipmentId);
                return;
            }
            // 連動するマイクの機器・カメラに替える
            MicComponent mic = new MicComponent(cameraId, false);
            // GetMicID overwrites both IDs, so the operating window opens for the linked mic
            // rather than the selected camera.
            mic.GetMicID(out equipmentId, out cameraId);
            StartOperatingWindow(equipmentId, cameraId);
        }

        /// <summary>
        /// 機器の操作画面（OperatingWindow コマンド）を開く: カメラ ID 0 なら機器自身の画面
        /// </summary>
        private void StartOperatingWindow(int equipmentId, int cameraId)
        {
            // The command is queried per equipment. If it does not report Success, no window opens
            // and nothing is written to the operation log.
            CommandInfo ci = EquipmentManager.Instance.QueryCommand(equipmentId, COMMAND_TYPE_OPERATINGWINDOW, null);
            if (ci != null && ci.CommandStatus == CommandStatus.Success)
            {
                ((IOperatingWindow)ci.Command).startOperatingWindow(cameraId);
                OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_START_BROWSER", equipmentId, cameraId);
            }
        }

        /// <summary>
        /// カメラアイコンのリセット（機器ツリー・ダウンロード欄・地図）
        /// </summary>
        private void cmnEquipmentResetIcon_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Trace, "cmnEquipmentResetIcon_Click()");
            int iconIndex, equipmentId, equipmentType, cameraId;
            // The reset applies only to camera nodes. A selection without a camera ID does
            // nothing.
            if (!GetTreeNodeIds(VisibleEquipmentTree.SelectedNode, out iconIndex, out equipmentId, out equipmentType, out cameraId) || cameraId == 0)
            {
                return;
            }
            // The icon is reset in the equipment tree, then in the download tree, then on the map
            // through the ResetMapCameraIcon event if anything is subscribed to it, and finally
            // the action is logged.
            ResetEquipmentTreeCameraIcon(cameraId);
            ResetDownloadTreeCameraIcon(cameraId);
            if (this.ResetMapCameraIcon != null)
            {
                this.ResetMapCameraIcon(cameraId, MapForm.CamreIconResetType.ErrorReset);
            }
            OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_RESET_ICON", equipmentId, cameraId);
        }

        #endregion

        #region アイコン・検索

        /// <summary>
        /// 階層ノードの中のカメラのアイコンを正常／異常にする（中の階層も）
        /// </summary>
        /// <param name="node">階層ノード</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID（0: その機器のカメラすべて）</param>
        /// <param name="ok">true: 正常、false: 異常</param>
        public static void ChangeHierarchyNodeIcon(HierarchyNode node, int equipmentId, int cameraId, bool ok)
        {
            // Children that are not HierarchyNode become null through the cast and return here, so
            // only HierarchyNode subtrees are walked.
            if (node == null)
            {
                return;
            }
            OPE.CameraModel camera = node.Tag as OPE.CameraModel;
            // With cameraId 0, every camera node of the equipment changes. Otherwise only the
            // matching camera of that equipment changes.
            if (camera != null && camera.EquipmentId == equipmentId && (cameraId == 0 || camera.CameraId == cameraId))
            {
                int imageIndex = ok ? IconManager.ChangeIconOK(node.ImageIndex) : IconManager.ChangeIconNG(node.ImageIndex);
                node.ImageIndex = imageIndex;
                // SelectedImageIndex is set as well, so the icon keeps its new state while the
                // node is selected.
                node.SelectedImageIndex = imageIndex;
            }
            foreach (TreeNode child in node.Nodes)
            {
                ChangeHierarchyNodeIcon(child as HierarchyNode, equipmentId, cameraId, ok);
            }
        }

        /// <summary>
        /// 録画機検索: 名前に検索文字を含む録画機（大文字小文字を区別しない）をカメラと一緒に写す
        /// </summary>
        private void SetSearchRecorderTree(string searchKey)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "SetSearchRecorderTree()");
            // BeginUpdate and EndUpdate batch the redraws. The result label is set to "0" before
            // the scan and to the final node count after it.
            tvwSearchRecorder.BeginUpdate();
            tvwSearchRecorder.Nodes.Clear();
            lblSearchRecorderResult.Text = "0";
            foreach (TreeNode node in tvwEquipments.Nodes)
            {
                EquipmentTreeNode equipment = node as EquipmentTreeNode;
                // Only top-level nodes of type 0 are searched, and nodes with a null name are
                // skipped.
                if (equipment != null && equipment.EquipmentType == 0
                    && equipment.EquipmentName != null && equipment.EquipmentName.IndexOf(searchKey, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // ノードは写す（同じノードを二つのツリーに置けない）
                    tvwSearchRecorder.Nodes.Add(CopyEquipmentTreeNode(equipment));
                }
            }
            tvwSearchRecorder.EndUpdate();
            lblSearchRecorderResult.Text = tvwSearchRecorder.Nodes.Count.ToString();
        }

        /// <summary>
        /// 機器ノードの写し（カメラの子ノードも）
        /// </summary>
        private static EquipmentTreeNode CopyEquipmentTreeNode(EquipmentTreeNode node)
        {
            // The copy shares the original's Tag object. Only EquipmentTreeNode children are
            // copied, recursively, and any other children are dropped.
            EquipmentTreeNode copy = new EquipmentTreeNode(node.Text, node.ImageIndex, node.SelectedImageIndex,
                node.EquipmentId, node.EquipmentType, node.EquipmentName, node.CameraId, node.CameraCh, node.CameraName);
            copy.Tag = node.Tag;
            foreach (TreeNode child in node.Nodes)
            {
                EquipmentTreeNode camera = child as EquipmentTreeNode;
                if (camera != null)
                {
                    copy.Nodes.Add(CopyEquipmentTreeNode(camera));
                }
            }
            return copy;
        }

        /// <summary>
        /// グループ検索: 名前に検索文字を含むグループ（大文字小文字を区別する）を写す
        /// </summary>
        private void SetSearchGroup(string searchKey)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "SetSearchGroup()");
            lvwSearchGroup.BeginUpdate();
            lvwSearchGroup.Items.Clear();
            lblSearchGroupResult.Text = "0";
            foreach (ListViewItem item in lvwGroup.Items)
            {
                GroupListItem group = item as GroupListItem;
                // The match here is ordinal and case-sensitive, unlike the recorder search. Text
                // and ImageIndex are set on the copy after it is constructed.
                if (group != null && group.Text.IndexOf(searchKey, StringComparison.Ordinal) >= 0)
                {
                    GroupListItem copy = new GroupListItem(group.EquipmentId, group.EquipmentType, group.EquipmentName, group.CameraId, group.CameraCh,
                                                           group.CameraName, group.GroupSeq, group.ScreenCount);
                    copy.Text = group.Text;
                    copy.ImageIndex = group.ImageIndex;
                    lvwSearchGroup.Items.Add(copy);
                }
            }
            lvwSearchGroup.EndUpdate();
            lblSearchGroupResult.Text = lvwSearchGroup.Items.Count.ToString();
        }

        /// <summary>
        /// 子ノードのチェックをすべて付ける・外す（中の階層も）: the search forms' camera trees (SearchForm)
        /// </summary>
        public static void SetChildNodeCheck(TreeNode node, bool isChecked)
        {
            // Every descendant at any depth ends up with the same checked state.
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;
                SetChildNodeCheck(child, isChecked);
            }
        }

        /// <summary>
        /// 親ノードのチェック: 付けるときは親をすべて付け、外すときは子がどれも付いていない親を外す
        /// （検索画面のカメラツリー）
        /// </summary>
        public static void SetParentNodeCheck(TreeNode node, bool isChecked)
        {
            // When checking, all ancestors are checked. When unchecking, the walk stops at the
            // first ancestor that still has a checked child. For A > B > {c1, c2} with c2 checked,
            // unchecking c1 leaves both B and A checked.
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                if (isChecked)
                {
                    parent.Checked = true;
                    continue;
                }
                bool anyChecked = false;
                foreach (TreeNode child in parent.Nodes)
                {
                    anyChecked |= child.Checked;
                }
                if (anyChecked)
                {
                    break;
                }
                parent.Checked = false;
            }
        }

        #endregion
    }
}
