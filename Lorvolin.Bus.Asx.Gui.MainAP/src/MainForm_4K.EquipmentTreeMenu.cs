/*
 * Builds the main form's equipment and camera tree, derives the recorder and group search views
 * from it, and runs the tree's right-click menu. SetEquipmentTree gets equipment and camera lists
 * through PermissionController commands. It filters them by equipment type, licence options and
 * the logged-on user's camera partition, then hands the top-level node list to tvwEquipments.
 * SetSearchRecorderTree and SetSearchGroup copy matching entries from tvwEquipments and lvwGroup,
 * so those must be filled first. The menu handlers use tvwSearchRecorder while it is visible and
 * tvwEquipments otherwise, and read ids from the selected node. The click handlers then open an
 * operating window through EquipmentManager or TalvatoDvrManager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Gui.GuiLib;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : Form
    {
        #region privateメソッド

        /// <summary>
        /// カメラ／機器ツリーにアイテムを設定する
        /// </summary>
        private void SetEquipmentTree()
        {
            // The tree is rebuilt from scratch on every call. nodelist collects the top-level
            // nodes and is applied in one SetEventTreeNodes call, while cameras meant to sit under
            // an equipment are attached with addNode. Recorder nodes are appended afterwards when
            // HSMode is 1.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "SetEquipmentTree()");

            //ツリーのクリア
            tvwEquipments.ClearEventTreeNodes();

            // 機器情報を取得する
            CommandInfo ci;
            // The command comes back through the out parameter; if it is null or not Success, the
            // equipment part is skipped and the tree stays cleared, but the recorder section at
            // the end still runs.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out ci);
            if (ci != null && ci.CommandStatus == CommandStatus.Success)
            {
                // The cast assumes the returned command object implements IEquipmentInfo; any
                // other object throws InvalidCastException here.
                IEquipmentInfo iEqInfo = (IEquipmentInfo)ci.Command;
                Collection<EquipmentModel> eqList = new Collection<EquipmentModel>();
                List<ScalingLibrary.EventTreeControl.EventTreeNode> nodelist = new List<ScalingLibrary.EventTreeControl.EventTreeNode>();
                // Only a return value of 0 counts as success; on any other value nodelist stays
                // empty and SetEventTreeNodes below still runs with it, so no equipment is shown.
                if (iEqInfo.GetEquipmentList(out eqList) == 0)
                {
                    // Each equipment passes the filters in order: types 4 and 5 are dropped, type
                    // 3 needs the Trimming option, and the user's partition must contain the
                    // equipment id under category 0. Anything rejected adds neither a parent node
                    // nor its cameras.
                    foreach (EquipmentModel eqm in eqList)
                    {
                        // マルチソースと画質チェック横は表示しない
                        if (eqm.EquipmentType == 4 || eqm.EquipmentType == 5)
                        {
                            // continue moves on to the next equipment, so nothing about this
                            // entry, including its cameras, reaches the tree.
                            continue;
                        }
                        // 画像切出しオプションが無い場合、画像切出し機能付機器は表示しない
                        if (eqm.EquipmentType == 3
                            && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Trimming))
                        {
                            // Without the Trimming option in ConstantManager.OptionList, type 3
                            // equipment is left out entirely.
                            continue;
                        }

                        // 権限のある機器のみを表示する
                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.
                            EnableCameras.Contains(0, eqm.EquipmentId))
                        {
                            //親ノードにカメラ横を格納
                            EquipmentEventTreeNode parentNode = new EquipmentEventTreeNode();
                            // Every parent node hides its check box and shares the cmnEquipment
                            // context menu with the camera nodes built below.
                            parentNode.CheckVisible = System.Windows.Visibility.Collapsed;
                            parentNode.ContextMenu = this.cmnEquipment;

                            // カメラはすぐ表示させる
                            if (eqm.EquipmentType == 0
                            || eqm.EquipmentType == 2
                            || eqm.EquipmentType == 3)
                            {
                                // 解析オプションが無い場合、VIは表示しない
                                if (eqm.CatalogName == "VI" &&
                                !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Analysys))
                                {
                                    // Because this continue belongs to the equipment loop, an
                                    // equipment with catalog name VI and no Analysys option is
                                    // skipped together with all of its cameras.
                                    continue;
                                }

                                // Types 0, 2 and 3 always get a top-level node named after the
                                // equipment. Type 3 then gets no children, because the camera
                                // block below excludes it.
                                parentNode.Text = eqm.EquipmentName;
                                parentNode.EquipmentName = eqm.EquipmentName;
                                parentNode.EquipmentId = eqm.EquipmentId;
                                parentNode.EquipmentType = eqm.EquipmentType;
                                // One icon type, looked up by equipment id, is used for
                                // ImageIndex, SelectedImageIndex and Icon, so the three always
                                // agree.
                                int iconType = IconManager.SerchEquipmentIconType(eqm.EquipmentId);
                                parentNode.ImageIndex = iconType;
                                parentNode.SelectedImageIndex = iconType;
                                parentNode.Icon = GetIcon(iconType, false);
                                nodelist.Add(parentNode);
                            }
                            // 4ストリームなら、子供も表示させる
                            else if (eqm.EquipmentType == 1
                            && eqm.FourStreamMode == 1)
                            {
                                // A type 1 equipment in four-stream mode 1 gets no Text here; its
                                // label and icon come from its first camera, and only if that
                                // camera qualifies.
                                parentNode.EquipmentName = eqm.EquipmentName;
                                parentNode.EquipmentId = eqm.EquipmentId;
                                parentNode.EquipmentType = eqm.EquipmentType;

                                CommandInfo ci2;
                                // The camera-info command is queried again for every such
                                // equipment; on failure the parent node is never added to the
                                // tree.
                                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out ci2);
                                if (ci2 != null && ci2.CommandStatus == CommandStatus.Success)
                                {
                                    ICameraInfo iCamInfo = (ICameraInfo)ci2.Command;
                                    Collection<CameraModel> camList = new Collection<CameraModel>();
                                    // The loop below looks only at the first camera, since both
                                    // paths end in break. That camera qualifies when it has
                                    // StreamType 2 and cropping support, or when the equipment's
                                    // IconType is the fisheye value. Example: a first camera with
                                    // StreamType 1 on a non-fisheye equipment breaks at once, and
                                    // its cameras are placed as top-level nodes by the switch
                                    // further down.
                                    if (iCamInfo.GetCameraList(eqm.EquipmentId, out camList) == 0)
                                    {
                                        // 必要ないカメラかどうかの判別
                                        foreach (CameraModel camm in camList)
                                        {
                                            // 切出し方式以外かつ画像切出し対応機種でない場合
                                            if (camm.StreamType != 2 || !CapabilityInfoCommon.CheckCroppingModeFunction(camm.DispCatalogName, camm.VersionNo))
                                            {
                                                // FISHYEYEカメラでもない場合は終了
                                                if (!(EquipmentManager.Instance.GetInfo(eqm.EquipmentId, "IconType", null) == "FishEyeCamera"))
                                                {
                                                    // Leaves the loop without adding the parent, so this
                                                    // equipment has no parent node of its own.
                                                    break;
                                                }
                                            }

                                            // The parent is labelled with the first camera's
                                            // FourStreamChName and uses the icon for that camera's
                                            // pan-tilt type, not the equipment icon.
                                            parentNode.Text = camm.FourStreamChName;
                                            int iconType = IconManager.SerchCameraIconType(camm.PanTiltType);
                                            parentNode.ImageIndex = iconType;
                                            parentNode.SelectedImageIndex = iconType;
                                            parentNode.Icon = GetIcon(iconType, false);
                                            // Besides nodelist, the node is also added to
                                            // tvwEquipments right away.
                                            tvwEquipments.AddEventTreeNode(parentNode);
                                            nodelist.Add(parentNode);
                                            break;
                                        }
                                    }
                                }
                            }

                            // 機器配下のカメラを追加する
                            if (eqm.EquipmentType != 3)
                            {
                                // Every equipment type except 3 that reaches this point gets its
                                // cameras listed here. For types 0 and 2 they are nested under the
                                // parent; for type 1 their place depends on FourStreamMode.
                                CommandInfo ci2;
                                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out ci2);
                                if (ci2 != null && ci2.CommandStatus == CommandStatus.Success)
                                {
                                    ICameraInfo iCamInfo = (ICameraInfo)ci2.Command;
                                    Collection<CameraModel> camList = new Collection<CameraModel>();
                                    // The list is fetched per equipment id; a nonzero return
                                    // leaves this equipment without camera nodes.
                                    if (iCamInfo.GetCameraList(eqm.EquipmentId, out camList) == 0)
                                    {
                                        foreach (CameraModel camm in camList)
                                        {
                                            // ネットワークマイク以外で権限のあるカメラのみ
                                            if (!MicInfoManager.Instance.CheckNetworkMic(camm.CatalogName, camm.VersionNo)
                                                && PermissionController.Instance.LogOnUserInfo.CameraPartition.
                                                EnableCameras.Contains(1, camm.CameraId))
                                            {
                                                //カメラノードの作成
                                                EquipmentEventTreeNode childrenNode = new EquipmentEventTreeNode();
                                                // Each camera node carries both camera and equipment
                                                // fields, so the menu and click handlers can read
                                                // equipment id, equipment type and camera id from a
                                                // single node.
                                                childrenNode.CheckVisible = System.Windows.Visibility.Collapsed;
                                                childrenNode.Text = camm.CameraName;
                                                childrenNode.CameraName = camm.CameraName;
                                                childrenNode.CameraId = camm.CameraId;
                                                childrenNode.CameraCh = camm.ChannelId;
                                                childrenNode.EquipmentId = camm.EquipmentId;
                                                childrenNode.EquipmentName = eqm.EquipmentName;
                                                childrenNode.EquipmentId = eqm.EquipmentId;
                                                childrenNode.EquipmentType = eqm.EquipmentType;
                                                childrenNode.ContextMenu = this.cmnEquipment;

                                                // アイコンの設定
                                                int iconType = IconManager.SerchCameraIconType(camm.PanTiltType);
                                                childrenNode.ImageIndex = iconType;
                                                childrenNode.SelectedImageIndex = iconType;
                                                childrenNode.Icon = GetIcon(iconType, false);

                                                // Type 1 placement by FourStreamMode: 0 makes every
                                                // camera top-level. 1 nests cropping or fisheye
                                                // cameras under the parent with the equipment icon,
                                                // and otherwise keeps only EncChannelId 1 at top
                                                // level, named by FourStreamChName. 2 keeps only
                                                // EncChannelId 1 at top level. Example: mode 2 with
                                                // cameras on EncChannelId 1 and 2 shows only the
                                                // first.
                                                if (eqm.EquipmentType == 1)
                                                {
                                                    switch (eqm.FourStreamMode)
                                                    {
                                                        case 0://しない
                                                            nodelist.Add(childrenNode);
                                                            break;
                                                        case 1://mainのみ
                                                            // 切り出し対象機器かチェック
                                                            if ((camm.StreamType == 2 && CapabilityInfoCommon.CheckCroppingModeFunction(camm.DispCatalogName, camm.VersionNo))
                                                            || EquipmentManager.Instance.GetInfo(eqm.EquipmentId, "IconType", null) == "FishEyeCamera")
                                                            {
                                                                childrenNode.Text = camm.CameraName;
                                                                iconType = IconManager.SerchEquipmentIconType(eqm.EquipmentId);
                                                                childrenNode.ImageIndex = iconType;
                                                                childrenNode.SelectedImageIndex = iconType;
                                                                childrenNode.Icon = GetIcon(iconType, false);
                                                                parentNode.addNode(childrenNode);
                                                            }
                                                            else
                                                            {
                                                                // In mode 1 a camera that is neither cropping nor
                                                                // fisheye appears only when EncChannelId is 1;
                                                                // others are not added at all.
                                                                if (camm.EncChannelId == 1)
                                                                {
                                                                    childrenNode.Text = camm.FourStreamChName;
                                                                    childrenNode.CameraName = camm.FourStreamChName;
                                                                    nodelist.Add(childrenNode);
                                                                }
                                                            }
                                                            break;
                                                        case 2://sub
                                                            if (camm.EncChannelId != 1)
                                                            {
                                                                // This continue skips to the next camera in the
                                                                // camera loop, not just out of the switch.
                                                                continue;
                                                            }
                                                            nodelist.Add(childrenNode);
                                                            break;
                                                        default:
                                                            // Any other FourStreamMode throws out of
                                                            // SetEquipmentTree before SetEventTreeNodes runs, so
                                                            // the tree is left as it was cleared.
                                                            throw new Exception("4ストリームモードエラー");
                                                    }
                                                }
                                                else
                                                {
                                                    // 子供はカメラか
                                                    parentNode.addNode(childrenNode);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }

                // ツリーの表示授業
                tvwEquipments.SetEventTreeNodes(nodelist);
            }

            // サニオDVRを追加する
            if (1 == ConstantManager.Instance.GetAsInt("HSMode"))
            {
                // サニオとDVR名の取得
                Dictionary<int, string> dvrNames = TalvatoDvrManager.Instance.GetRecorderNameList();
                // With HSMode 1, each entry from GetRecorderNameList becomes a top-level type 0
                // node. The dictionary key is its EquipmentId and the value its name. These nodes
                // have no children and go straight into tvwEquipments after SetEventTreeNodes has
                // run.
                foreach (KeyValuePair<int, string> dvrName in dvrNames)
                {
                    EquipmentEventTreeNode parentNode = new EquipmentEventTreeNode();
                    parentNode.CheckVisible = System.Windows.Visibility.Collapsed;
                    parentNode.Text = dvrName.Value;
                    parentNode.EquipmentName = dvrName.Value;
                    parentNode.EquipmentId = dvrName.Key;
                    parentNode.EquipmentType = 0;
                    // The icon comes from a fixed string key rather than an equipment id. The menu
                    // and click handlers map ImageIndex back through SearchEquipmentImageIndex to
                    // recognise these recorder nodes.
                    int iconType = Lorvolin.Bus.Asx.Gui.GuiLib.IconManager.SerchEquipmentIconType("SANYODVR");
                    parentNode.ImageIndex = iconType;
                    parentNode.SelectedImageIndex = iconType;
                    parentNode.Icon = GetIcon(iconType, false);
                    tvwEquipments.AddEventTreeNode(parentNode);
                }
            }
        }

        /// <summary>
        /// カメラ／機器ツリーにアイテムを設定する
        /// </summary>
        private void SetSearchRecorderTree(string searchKey)
        {
            // Source nodes come from tvwEquipments, so the result reflects the last
            // SetEquipmentTree call. Each match is rebuilt as a new node with new child nodes, so
            // the source tree is left unchanged.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "SetSearchRecorderTree()");

            //ツリーのクリア
            tvwSearchRecorder.ClearEventTreeNodes();

            // The counter is reset first, so it reads 0 until the rebuilt tree is counted at the
            // end.
            this.lblSearchRecorderResult.Text = "0";

            //データ取得
            foreach (EquipmentEventTreeNode equipment in tvwEquipments.GetAllEventTreeNodes())
            {
                // Only type 0 nodes are searched, case-insensitively by substring; the recorder
                // nodes are type 0 too. An empty key matches every name, because IndexOf with an
                // empty string returns 0. Example: "cam" matches "Front CAM 1".
                if (equipment.EquipmentType == 0 && equipment.EquipmentName.IndexOf(searchKey, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // The copy takes over text, image indexes, ids and names through the
                    // constructor; Icon and IconVisible are copied separately below.
                    EquipmentEventTreeNode parentNode = new EquipmentEventTreeNode(equipment.Text, equipment.ImageIndex, equipment.SelectedImageIndex,
                    equipment.EquipmentId, equipment.EquipmentType, equipment.EquipmentName, equipment.CameraId, equipment.CameraCh,
                    equipment.CameraName);
                    parentNode.CheckVisible = System.Windows.Visibility.Collapsed;
                    parentNode.Icon = equipment.Icon;
                    parentNode.IconVisible = equipment.IconVisible;

                    // Only the direct children are copied, one level deep; deeper nodes under a
                    // camera are not carried over.
                    foreach (EquipmentEventTreeNode camera in equipment.ChildrenNodes)
                    {
                        EquipmentEventTreeNode childrenNode = new EquipmentEventTreeNode(camera.Text, camera.ImageIndex, camera.SelectedImageIndex,
                        camera.EquipmentId, camera.EquipmentType, camera.EquipmentName, camera.CameraId, camera.CameraCh,
                        camera.CameraName);
                        childrenNode.CheckVisible = System.Windows.Visibility.Collapsed;
                        childrenNode.Icon = camera.Icon;
                        childrenNode.IconVisible = camera.IconVisible;
                        parentNode.addNode(childrenNode);
                    }

                    tvwSearchRecorder.AddEventTreeNode(parentNode);
                }
            }

            // The result count is whatever GetAllEventTreeNodes returns for the search tree after
            // all matches are added.
            this.lblSearchRecorderResult.Text = tvwSearchRecorder.GetAllEventTreeNodes().Count.ToString();
        }

        /// <summary>
        /// グループ一覧にアイテムを設定する
        /// </summary>
        private void SetSearchGroup(string searchKey)
        {
            // Groups are matched against lvwGroup's item text with an ordinal, case-sensitive
            // substring test, unlike the case-insensitive recorder search. An empty key matches
            // every group.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "SetSearchGroup()");

            //リストのクリア
            this.lvwSearchGroup.Items.Clear();

            this.lblSearchGroupResult.Text = "0";

            // Every item in lvwGroup is cast to GroupListItem; an item of another type throws
            // InvalidCastException.
            foreach (GroupListItem group in lvwGroup.Items)
            {
                if (group.Text.IndexOf(searchKey, StringComparison.Ordinal) >= 0)
                {
                    // A new item is built from the source's fields so the source list is not
                    // changed; Text is copied separately after construction.
                    GroupListItem searchgroupitem = new GroupListItem(group.EquipmentId, group.EquipmentType, group.EquipmentName, group.CameraId, group.CameraCh,
                     group.CameraName, group.GroupSeq, group.ScreenCount);
                    searchgroupitem.Text = group.Text;

                    //リストのAddする前に、アイコンを決まる
                    switch (searchgroupitem.ScreenCount)
                    {
                        // The screen count picks the image index, and only the counts listed here
                        // are added. Example: a 9-screen group gets image 2, while a group with
                        // any unlisted count is left out of both the list and the result number.
                        case 1:
                            searchgroupitem.ImageIndex = 0;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 4:
                            searchgroupitem.ImageIndex = 1;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 6:
                            searchgroupitem.ImageIndex = 8;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 7:
                            searchgroupitem.ImageIndex = 11;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 9:
                            searchgroupitem.ImageIndex = 2;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 10:
                            searchgroupitem.ImageIndex = 12;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 13:
                            searchgroupitem.ImageIndex = 13;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 16:
                            searchgroupitem.ImageIndex = 3;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 25:
                            searchgroupitem.ImageIndex = 4;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 36:
                            searchgroupitem.ImageIndex = 5;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 49:
                            searchgroupitem.ImageIndex = 6;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 64:
                            searchgroupitem.ImageIndex = 7;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 301:
                            searchgroupitem.ImageIndex = 9;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                        case 302:
                            searchgroupitem.ImageIndex = 10;
                            this.lvwSearchGroup.Items.Add(searchgroupitem);
                            break;
                    }
                }
            }

            // The displayed number counts only the items the switch actually added, not every text
            // match.
            this.lblSearchGroupResult.Text = this.lvwSearchGroup.Items.Count.ToString();
        }

        /// <summary>
        /// Menu setup is delegated only when a node is under the mouse; otherwise the items keep
        /// the state left by the last opening.
        /// </summary>
        private void tvwEquipments_ContextMenuOpening(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "tvwEquipments_ContextMenuOpening()");

            ScalingLibrary.EventTreeControl tvw;

            // The search tree takes priority whenever it is visible; the same test is repeated in
            // every handler below so they all act on the same tree.
            if (this.tvwSearchRecorder.Visibility == System.Windows.Visibility.Visible)
            {
                tvw = this.tvwSearchRecorder;
            }
            else
            {
                tvw = this.tvwEquipments;
            }

            // マウスの位置にノードがある場合のみメニューを設定する
            if (tvw.GetMousePositionNode() != null)
            {
                cmnEquipment_Opening(sender, e);
            }
        }

        /// <summary>
        /// コンテキストメニューオープン設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnEquipment_Opening(object sender, System.Windows.RoutedEventArgs e)
        {
            // Work runs in order: the browser item by operate level, selecting the node under the
            // mouse, browser and mic items for that selection, the icon-reset item, then
            // whole-menu visibility. enableEquipment and enableIcon carry results to the last
            // step.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "cmnEquipment_Opening()");

            bool enableEquipment = false;
            bool enableIcon = false;

            // ユーザの型を取得する
            if (PermissionController.Instance.LogOnUserInfo.OperateLevelInfo.OperateLevel == 1)
            {
                // 権限メニューのみを表示
                cmnEquipmentStartBrowser.IsEnabled = true;
                // Only OperateLevel 1 shows the browser item and counts as having equipment
                // entries; any other level collapses it.
                cmnEquipmentStartBrowser.Visibility = System.Windows.Visibility.Visible;

                enableEquipment = true;
            }
            else
            {
                // 権限オペレータ以下は表示しない
                cmnEquipmentStartBrowser.IsEnabled = true;
                cmnEquipmentStartBrowser.Visibility = System.Windows.Visibility.Collapsed;

                enableEquipment = false;
            }

            ScalingLibrary.EventTreeControl tvw;

            if (this.tvwSearchRecorder.Visibility == System.Windows.Visibility.Visible)
            {
                tvw = this.tvwSearchRecorder;
            }
            else
            {
                tvw = this.tvwEquipments;
            }

            // 右クリックしたらもうノードを選択する
            var node = tvw.GetMousePositionNode();
            // The node under the mouse is marked selected first, so SelectedItem below and the
            // later click handlers act on the right-clicked node; other node types are not
            // selected.
            if (node != null)
            {
                if (node.GetType() == typeof(EquipmentEventTreeNode) || node.GetType() == typeof(HierarchyEventNode))
                {
                    ((ScalingLibrary.EventTreeControl.EventTreeNode)node).IsSelected = true;
                }
            }

            // ブラウザのHEADER変更とメニューを出すか決定
            if (tvw.SelectedItem != null)
            {
                // 選択したもの
                int imegeindex;
                int equipmentId;
                int equipmentType;
                int cameraId;

                // A tree node supplies its ids directly; a HierarchyEventNode must carry a
                // CameraModel in Tag.
                EquipmentEventTreeNode equipment = tvw.SelectedItem as EquipmentEventTreeNode;

                // 各アイテムから値を取得する
                if (equipment != null)
                {
                    imegeindex = equipment.ImageIndex;
                    equipmentId = equipment.EquipmentId;
                    equipmentType = equipment.EquipmentType;
                    cameraId = equipment.CameraId;
                }
                else
                {
                    // The cast assumes the selection is one of the two node types; another type
                    // gives null and the next line throws.
                    HierarchyEventNode serch = tvw.SelectedItem as HierarchyEventNode;
                    imegeindex = serch.ImageIndex;
                    CameraModel cam = serch.Tag as CameraModel;
                    if (cam != null)
                    {
                        equipmentId = cam.EquipmentId;
                        // A HierarchyEventNode holds no equipment type, so it is looked up from
                        // the camera's equipment id.
                        equipmentType = GetEquipmentType(cam.EquipmentId);
                        cameraId = cam.CameraId;
                    }
                    else
                    {
                        // Without a CameraModel the event is marked handled and the method returns
                        // early. The icon-reset and whole-menu steps are skipped, keeping their
                        // previous state.
                        e.Handled = true;
                        return;
                    }
                }

                // サニオブラウザー
                if ("SANYODVR" != IconManager.SearchEquipmentImageIndex(imegeindex))
                {
                    // 機器
                    if (equipmentType == 0 && equipmentId != 0 && cameraId == 0)
                    {
                        // For an equipment node (type 0, nonzero equipment id, camera id 0), the
                        // browser item is disabled when IconType is either of the two values
                        // tested.
                        string type = EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                        if (type == "ASR500" || type == "VI")
                        {
                            // ASR500時ブラウザはない
                            cmnEquipmentStartBrowser.IsEnabled = false;
                        }
                    }
                }

                // カメラ
                Camera cam1 = new Camera();
                CameraModel camModel = null;
                int camkind = 0;
                // Camera details are read only for a nonzero camera id and a 0 return; otherwise
                // camkind stays 0.
                if (cameraId != 0 && cam1.GetCameraInfo(cameraId, out camModel) == 0)
                {
                    camkind = camModel.GetTarget;

                    string type = EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                    // For the first IconType the browser is disabled only when camkind is 1; for
                    // the second it is disabled for every camera.
                    if (type == "ASR500")
                    {
                        if (camkind == 1)
                        {
                            cmnEquipmentStartBrowser.IsEnabled = false;
                        }
                    }
                    else if (type == "VI")
                    {
                        cmnEquipmentStartBrowser.IsEnabled = false;
                    }
                }

                // 上記条件を満ないならばリンカーの有無を確認する
                MicComponent mic = new MicComponent(cameraId, camkind == 1 ? true : false);
                if (mic.CheckNetworkMicLinkageCamera())
                {
                    // Example: equipment type 0 with camkind 1 takes the else branch, keeping the
                    // plain header and collapsing the mic item even when a linkage exists.
                    if (equipmentType != 0 || camkind != 1)
                    {
                        cmnEquipmentStartBrowser.Header = this._mainRM.GetString("CMN_BROWSER_CAM");
                        cmnMicStartBrowser.Header = this._mainRM.GetString("CMN_BROWSER_MIC");

                        // The mic item follows the same operate-level rule as the browser item:
                        // only level 1 sees it.
                        if (PermissionController.Instance.LogOnUserInfo.OperateLevelInfo.OperateLevel == 1)
                        {
                            // 権限メニューのみを表示
                            cmnMicStartBrowser.IsEnabled = true;
                            cmnMicStartBrowser.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            cmnMicStartBrowser.IsEnabled = false;
                            cmnMicStartBrowser.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        cmnEquipmentStartBrowser.Header = this._mainRM.GetString("CMN_BROWSER");
                        cmnMicStartBrowser.Header = this._mainRM.GetString("CMN_BROWSER_MIC");
                        cmnMicStartBrowser.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                else
                {
                    // Without a microphone linkage the plain browser header is used and the mic
                    // item is collapsed.
                    cmnEquipmentStartBrowser.Header = this._mainRM.GetString("CMN_BROWSER");
                    cmnMicStartBrowser.Header = this._mainRM.GetString("CMN_BROWSER_MIC");
                    cmnMicStartBrowser.Visibility = System.Windows.Visibility.Collapsed;
                }

            }

            // アイコンリセットメニュー
            if (tvw.SelectedItem != null)
            {
                // 選択したもの
                int imegeindex;
                // This block re-reads the selection independently of the one above; with nothing
                // selected, enableIcon stays false.
                int cameraId;

                var equipment = tvw.SelectedItem as EquipmentEventTreeNode;

                // 各アイテムから値を取得する
                if (equipment != null)
                {
                    imegeindex = equipment.ImageIndex;
                    cameraId = equipment.CameraId;
                }
                else
                {
                    var serch = tvw.SelectedItem as HierarchyEventNode;
                    imegeindex = serch.ImageIndex;
                    var camera = serch.Tag as CameraModel;
                    if (camera != null)
                    {
                        cameraId = camera.CameraId;
                    }
                    else
                    {
                        // Same early return as above; the whole-menu visibility step at the end is
                        // skipped.
                        e.Handled = true;
                        return;
                    }
                }

                // カメラのみ
                if (cameraId != 0)
                {

                    // For camera nodes the reset item is always visible, but enabled only when
                    // CheckIconStatus reports false for the node's image index.
                    enableIcon = true;
                    // 通常と確認する
                    if (IconManager.CheckIconStatus(imegeindex) == false)
                    {
                        cmnEquipmentResetIcon.IsEnabled = true;
                        cmnEquipmentResetIcon.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        cmnEquipmentResetIcon.IsEnabled = false;
                        cmnEquipmentResetIcon.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else
                {
                    // 選択で機器場合
                    cmnEquipmentResetIcon.IsEnabled = true;
                    // Equipment nodes have camera id 0, so the reset item is collapsed and does
                    // not count toward showing the menu.
                    cmnEquipmentResetIcon.Visibility = System.Windows.Visibility.Collapsed;
                    enableIcon = false;
                }
            }

            //両方共無い場合は、メニューを出させない
            if (!enableEquipment && !enableIcon)
            {
                // Neither flag set means the menu is hidden. Both set show it with the separator;
                // only one set shows it without. Example: a level 2 user on a camera has only
                // enableIcon, so the menu shows without the separator.
                this.cmnEquipment.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                // 機器権限とアイコンリセットの両方がある場合は、セパレータも表示する
                if (enableEquipment == true)
                {
                    if (enableIcon == true)
                    {
                        this.cmnEquipmentSeparator.Visibility = System.Windows.Visibility.Visible;
                        this.cmnEquipment.Visibility = System.Windows.Visibility.Visible;
                        return;
                    }
                }
                this.cmnEquipmentSeparator.Visibility = System.Windows.Visibility.Collapsed;
                this.cmnEquipment.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Acts on the node selected when the menu opened, not on the current mouse position.
        /// </summary>
        private void cmnEquipmentStartBrowser_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "cmnEquipmentStartBrowser_Click()");

            // メニュー実行時に右クリックした場所からツリーのノードを探す
            ScalingLibrary.EventTreeControl tvw;

            if (this.tvwSearchRecorder.Visibility == System.Windows.Visibility.Visible)
            {
                tvw = this.tvwSearchRecorder;
            }
            else
            {
                tvw = this.tvwEquipments;
            }

            if (tvw.SelectedItem != null)
            {
                // 選択したもの
                int imegeindex;
                int equipmentId;
                int cameraId;

                var equipment = tvw.SelectedItem as EquipmentEventTreeNode;

                // 各アイテムから値を取得する
                if (equipment != null)
                {
                    imegeindex = equipment.ImageIndex;
                    equipmentId = equipment.EquipmentId;
                    cameraId = equipment.CameraId;
                }
                else
                {
                    var serch = tvw.SelectedItem as HierarchyEventNode;

                    imegeindex = serch.ImageIndex;

                    CameraModel cam = serch.Tag as CameraModel;
                    if (cam != null)
                    {
                        equipmentId = cam.EquipmentId;
                        cameraId = cam.CameraId;
                    }
                    else
                    {
                        // A HierarchyEventNode without a CameraModel does nothing.
                        return;
                    }
                }

                // サニオブラウザー
                if ("SANYODVR" == IconManager.SearchEquipmentImageIndex(imegeindex))
                {
                    // サニオ機器はDVRフォルダーを見る
                    TalvatoDvrManager.Instance.StartOperatingWindow(equipmentId);
                }
                else
                {
                    // それいがいの機器
                    CommandInfo ci = EquipmentManager.Instance.QueryCommand(equipmentId, COMMAND_TYPE_OPERATINGWINDOW, null);
                    // The window opens only on Success. An equipment node passes camera id 0, and
                    // the operation log is written only after the window starts.
                    if (ci.CommandStatus == CommandStatus.Success)
                    {
                        IOperatingWindow operatingWindow = (IOperatingWindow)ci.Command;
                        operatingWindow.startOperatingWindow(cameraId);
                        OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_START_BROWSER", equipmentId, cameraId);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the selection like the browser handler, but for non-recorder nodes it replaces
        /// the ids with the linked microphone's before opening the window. Recorder nodes still
        /// open the recorder window.
        /// </summary>
        private void cmnMicStartBrowser_Click(object sender, System.EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "cmnMicStartBrowser_Click()");

            // メニュー実行時に右クリックした場所からツリーのノードを探す
            ScalingLibrary.EventTreeControl tvw;

            if (this.tvwSearchRecorder.Visibility == System.Windows.Visibility.Visible)
            {
                tvw = this.tvwSearchRecorder;
            }
            else
            {
                tvw = this.tvwEquipments;
            }

            if (tvw.SelectedItem != null)
            {
                // 選択したもの
                int imegeindex;
                int equipmentId;
                int cameraId;

                var equipment = tvw.SelectedItem as EquipmentEventTreeNode;

                // 各アイテムから値を取得する
                if (equipment != null)
                {
                    imegeindex = equipment.ImageIndex;
                    equipmentId = equipment.EquipmentId;
                    cameraId = equipment.CameraId;
                }
                else
                {
                    var serch = tvw.SelectedItem as HierarchyEventNode;

                    imegeindex = serch.ImageIndex;

                    CameraModel cam = serch.Tag as CameraModel;
                    if (cam != null)
                    {
                        equipmentId = cam.EquipmentId;
                        cameraId = cam.CameraId;
                    }
                    else
                    {
                        return;
                    }
                }

                // サニオブラウザー
                if ("SANYODVR" == IconManager.SearchEquipmentImageIndex(imegeindex))
                {
                    // サニオ機器はDVRフォルダーを見る
                    TalvatoDvrManager.Instance.StartOperatingWindow(equipmentId);
                }
                else
                {
                    // Mic取得と切り替え
                    MicComponent mic = new MicComponent(cameraId, false);
                    // Both ids are overwritten through the out parameters, so the command below
                    // targets the microphone's equipment and camera, not the selected node's.
                    mic.GetMicID(out equipmentId, out cameraId);

                    // それいがいの機器
                    CommandInfo ci = EquipmentManager.Instance.QueryCommand(equipmentId, COMMAND_TYPE_OPERATINGWINDOW, null);
                    // The window opens only on Success, and the log entry uses the same key as the
                    // camera browser, with the microphone's ids.
                    if (ci.CommandStatus == CommandStatus.Success)
                    {
                        IOperatingWindow operatingWindow = (IOperatingWindow)ci.Command;
                        operatingWindow.startOperatingWindow(cameraId);
                        OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_START_BROWSER", equipmentId, cameraId);
                    }
                }
            }
        }

        #endregion
    }
}
