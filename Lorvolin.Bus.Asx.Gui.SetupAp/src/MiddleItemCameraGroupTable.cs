/*
 * Base user control for a grid of camera group panels that accept tree nodes by drag and drop. A
 * derived control calls CreateCameraPanelList once to gather its named panels into
 * CameraControlList, whose order fixes each panel's 1-based AreaNo. SetCamera acts as the drop
 * handler. It places a single camera node on the panel it was dropped on, first resetting any
 * other panel that holds the same equipment and camera. A parent node instead clears all panels
 * and spreads its children across them in list order.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public class MiddleItemCameraGroupTable : UserControl
    {
        #region フィールド

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Position in this list defines AreaNo as index plus one, so panels must be added in
        /// display order.
        /// </summary>
        private Collection<MiddleItemCameraGroupPanel> _cameraControlList = new Collection<MiddleItemCameraGroupPanel>();

        #endregion

        #region プロパティ

        public Collection<MiddleItemCameraGroupPanel> CameraControlList
        {
            get { return _cameraControlList; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Protected, so only derived controls that contain the named panels create this control.
        /// </summary>
        protected MiddleItemCameraGroupTable()
        {
            InitializeComponent();
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// Only TreeNode payloads are handled and anything else is ignored; sender must be a
        /// MiddleItemCameraGroupPanel or the cast throws InvalidCastException.
        /// </summary>
        protected void SetCamera(object sender, DragEventArgs e)
        {
            if (e != null)
            {
                if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
                {
                    // ドラッグアンドドロップ機能処理
                    TreeNode sourceTreeNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
                    MiddleItemCameraGroupPanel panel = (MiddleItemCameraGroupPanel)sender;

                    // A root node without children is a single camera unit, and a root with
                    // children places all of its children. A level-1 node is a single camera, and
                    // deeper levels are ignored.
                    switch (sourceTreeNode.Level)
                    {
                        case 0:
                            if (sourceTreeNode.Nodes.Count.Equals(0))
                            {
                                // カメラユニットの処理
                                SetCameraUnit(sourceTreeNode, panel);
                            }
                            else
                            {
                                // NVRの処理
                                SetCameraUnitAll(sourceTreeNode);
                            }
                            break;

                        case 1:
                            //カメラユニットの処理
                            SetCameraUnit(sourceTreeNode, panel);
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Panel names are panelName plus a two-digit number from 01; for example, panelName "pnl"
        /// with panelCountMax 3 looks up pnl01, pnl02 and pnl03, each of which must exist.
        /// </summary>
        protected void CreateCameraPanelList(int panelCountMax, string panelName, bool contextMenuEvent)
        {
            for (int count = 0; count < panelCountMax; count++)
            {
                // コントロール名の作成を行う
                string controlName = (count + 1).ToString("00;00");

                // Panelコントロールを取得する
                MiddleItemCameraGroupPanel controlObj = (MiddleItemCameraGroupPanel)FindControl(this, panelName + controlName);

                if (!contextMenuEvent)
                {
                    // When contextMenuEvent is false, each panel's first context menu item is
                    // removed.
                    controlObj.mnuCameraGroupPanel.Items.RemoveAt(0);
                }
                _cameraControlList.Add(controlObj);
            }
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// ドラッグ先のコントロールにカメラユニットを設定する
        /// </summary>
        /// <param name="TreeNodeSource">ドラッグ先のカメラユニット情報が格納されているﾌﾟﾛﾊﾟﾃｨ</param>
        /// <param name="panel">ドロップ先となるコントロール</param>
        private void SetCameraUnit(TreeNode TreeNodeSource, MiddleItemCameraGroupPanel panel)
        {
            // TreeNodeからカメラの情報格納する
            GroupSettingInfoModel groupSettingInfo = (GroupSettingInfoModel)TreeNodeSource.Tag;

            // ドロップ先にある他のコントロールに同じカメラユニットがないか確認する
            foreach (MiddleItemCameraGroupPanel item in _cameraControlList)
            {
                // A panel with a null Tag holds no camera and is skipped in the duplicate check.
                if (item.Tag != null)
                {
                    GroupSettingInfoModel sourceInfo = (GroupSettingInfoModel)item.Tag;

                    // 同じカメラが存在している場合
                    if (sourceInfo.EquipmentId == groupSettingInfo.EquipmentId &&
                        sourceInfo.CameraId == groupSettingInfo.CameraId)
                    {
                        // 配置されているユニットをﾘｾｯﾄする
                        item.InitializeInfo();
                    }
                }
            }

            // カメラ情報クラス作成
            GroupSettingInfoModel camPanelInfo;

            camPanelInfo = (GroupSettingInfoModel)TreeNodeSource.Tag;
            // The panel's 1-based list position becomes the area number; for example, the third
            // panel gets AreaNo 3, and a panel not in the list gets 0.
            camPanelInfo.AreaNo = _cameraControlList.IndexOf(panel) + 1;
            panel.ChangeInfo(camPanelInfo, Color.Black, System.Drawing.Color.White);
        }

        /// <summary>
        /// ドラッグ先のコントロールにNVRを設定する
        /// </summary>
        /// <param name="TreeNodeSource">ドラッグ先のNVR情報が格納されているﾌﾟﾛﾊﾟﾃｨ</param>
        private void SetCameraUnitAll(TreeNode TreeNodeSource)
        {
            // 初期化処理
            foreach (MiddleItemCameraGroupPanel item in _cameraControlList)
            {
                // All panels are reset first, so panels beyond the child count end up empty.
                item.InitializeInfo();
            }

            // カメラ情報クラス作成
            GroupSettingInfoModel camPanelInfo;

            // カメラを再配置する
            int count = 0;
            foreach (MiddleItemCameraGroupPanel item in _cameraControlList)
            {
                // Children fill panels in order; for example, 5 children on 8 panels fill panels 1
                // to 5 with AreaNo 1 to 5 and leave 3 empty, while children beyond the panel count
                // are not placed.
                if (TreeNodeSource.Nodes.Count > count)
                {
                    camPanelInfo = (GroupSettingInfoModel)TreeNodeSource.Nodes[count].Tag;
                    camPanelInfo.AreaNo = count + 1;
                    item.ChangeInfo(camPanelInfo, Color.Black, System.Drawing.Color.White);
                    count = count + 1;
                }
            }
        }

        /// <summary>
        /// 子コントロールから指定名のコントロールを検索する
        /// </summary>
        /// <param name="parent">検索元のコントロール</param>
        /// <param name="name">コントロール名</param>
        /// <returns>見つかったコントロール。見つからない場合はnull</returns>
        private static Control FindControl(Control parent, string name)
        {
            // Searches all descendants recursively and returns the first match, or null when none
            // is found.
            Control[] foundControls = parent.Controls.Find(name, true);
            if (foundControls.Length > 0)
            {
                return foundControls[0];
            }
            return null;
        }

        #endregion

        #region デザイナ

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
