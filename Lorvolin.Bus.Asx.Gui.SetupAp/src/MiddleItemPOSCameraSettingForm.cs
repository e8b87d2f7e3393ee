/*
 * Shows a dialog in which the user picks one recorder camera from a tree, and the caller reads the
 * chosen ID through CameraID after the dialog closes. On load, GetEquipmentList fills _equipments,
 * DispCameraList builds the tree from it and selects the node for the ID given to the constructor,
 * and DispLinkageCamAndRecName shows that camera's name and its recorder's name.
 * DispLinkageCamAndRecName reads _equipments, so it finds nothing until DispCameraList has run.
 * Selecting a camera node replaces the ID, the clear button sets it back to 0, and OK closes the
 * dialog only for users whose admin flag is not General.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Equipments;
using Logic = Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using System.Resources;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// POSカメラ設定画面
    /// </summary>
    public partial class MiddleItemPOSCameraSettingForm : Form
    {
        /// <summary>
        /// Returns the constructor's ID until the user selects a camera node or presses clear;
        /// after a clear it is 0.
        /// </summary>
        public int CameraID
        {
            get { return _cameraID; }
        }
        private int _cameraID;

        /// <summary>
        /// Supplies the message text and caption shown when a General user presses OK.
        /// </summary>
        ResourceManager _resourceManager = new ResourceManager
            ("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemPOSCameraSettingForm).Assembly);

        /// <summary>
        /// 装置設定クラス
        /// </summary>
        private EquipmentSetting _eqSetting = new EquipmentSetting();

        /// <summary>
        /// 装置配列
        /// </summary>
        private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();

        /// <summary>
        /// POSカメラ設定画面
        /// </summary>
        /// <param name="camID"></param>
        public MiddleItemPOSCameraSettingForm(int camID)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemPOSCameraSettingForm.MiddleItemPOSCameraSettingForm()");

            InitializeComponent();

            // Stored after InitializeComponent; the Load handler reads it later to preselect the
            // tree node and fill the labels.
            this._cameraID = camID;
        }

        /// <summary>
        /// 画面ロード時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemPOSCameraSettingForm_Load(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemPOSCameraSettingForm.MiddleItemPOSCameraSettingForm_Load()");

            Cursor oldcursor = Cursor.Current;
            // The wait cursor covers building the tree and is put back at the end of the handler.
            Cursor.Current = Cursors.WaitCursor;

            // The tree needs this image list, because SetTreeIcon sets only indexes into it.
            this.tvwCameraList.ImageList = IconManager.Instance.EquipmentImageList;

            //カメラリスト表示 
            this.DispCameraList();

            //連動カメラと連動レコーダ名を表示させる
            this.DispLinkageCamAndRecName(this._cameraID);

            //連動カメラと連動レコーダ名が共にブランクならレコーダクリアボタンを押下不可にする
            if (String.IsNullOrEmpty(lblCameraName.Text) && String.IsNullOrEmpty(lblRecorderName.Text))
            {
                // Both labels stay blank when no recorder camera has the stored ID, for example
                // with ID 0, so there is nothing to clear.
                this.btn_Clear.Enabled = false;
            }

            Cursor.Current = oldcursor;

        }

        #region ボタンイベント

        /// <summary>
        /// 「決定ボタンが押された時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemPOSCameraSettingForm.btnOK_Click()");

            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //管理者以下の権限があれば下記内容を実行
            if (SetupData.Instance.AdminFlag != AdminType.General)
            {
                // Any admin flag other than General closes the dialog, and the caller then reads
                // CameraID.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            //管理者の権限がなければ、エラーを出して終了
            else
            {
                // General users get a message and the dialog stays open, so CameraID keeps its
                // value.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, 0);
                Cursor.Current = oldCursor;
                return;
            }

            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// レコーダクリアボタンを押した時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemPOSCameraSettingForm.btn_Clear_Click()");

            // Uses 0 as "no camera"; the labels end up blank unless some recorder lists a camera
            // whose ID is 0.
            this._cameraID = 0;

            //連動カメラと連動レコーダ名を表示させる
            this.DispLinkageCamAndRecName(this._cameraID);

            //レコーダクリアボタンを押下不可にする
            this.btn_Clear.Enabled = false;

            //ツリーの選択解除
            this.tvwCameraList.SelectedNode = null;

        }

        #endregion

        #region 下部パネルテキストボックスイベント

        /// <summary>
        /// 【共通】選択ツリー変更時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwIcon_AfterSelect(object sender, TreeViewEventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemPOSCameraSettingForm.tvwIcon_AfterSelect()");

            //選択ノードがカメラの場合のみ処理する
            if (e.Node != null && e.Node.Tag != null
                && e.Node.Tag.GetType() == typeof(CameraModel))
            {
                // The exact type check skips recorder nodes, whose Tag is an EquipmentModel, while
                // camera nodes that were made into roots still count.
                this.DispLinkageCamAndRecName(((CameraModel)(e.Node.Tag)).CameraId);

                //連動カメラ名表示用に選択したカメラIDをここで渡しておく
                this._cameraID = ((CameraModel)(e.Node.Tag)).CameraId;
                // Keeps the selected camera model on the label; nothing in this form reads it
                // back.
                this.lblCameraName.Tag = (CameraModel)(e.Node.Tag);

                //レコーダクリアボタンを押下可能にする
                this.btn_Clear.Enabled = true;
            }
        }

        #endregion

        #region 独自処理
        /// <summary>
        /// 連動カメラと連動レコーダ名表示処理
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        private void DispLinkageCamAndRecName(int cameraID)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemPOSCameraSettingForm.DispLinkageCamAndRecName()");

            // Clears the labels first, so an ID with no match leaves both blank.
            this.lblCameraName.Text = null;
            this.lblRecorderName.Text = null;

            //装置一覧取得
            foreach (EquipmentModel equipment in this._equipments)
            {
                //レコーダならば処理実行
                if (equipment.EquipmentType == 0)
                {
                    //カメラ台数LOOP
                    foreach (KeyValuePair<int, CameraModel> camera in equipment.CameraList)
                    {
                        //カメラ一覧で保持しているカメラIDが引数のカメラIDを一致した場合にカメラ名をセット
                        if (cameraID == camera.Value.CameraId)
                        {
                            this.lblCameraName.Text = camera.Value.CameraName;
                            this.lblRecorderName.Text = equipment.EquipmentName;
                            // Stops at the first match, so if two recorders list the same camera
                            // ID, the one earlier in _equipments is shown.
                            return; //検索完了したので関数終了
                        }
                    }
                }
                else
                {
                    // Entries that are not recorders never match; the labels are already blank
                    // here, because a match returns at once.
                    this.lblCameraName.Text = null;
                    this.lblRecorderName.Text = null;
                }
            }
        }

        /// <summary>
        /// 装置一覧取得
        /// </summary>
        private bool GetEquipmentList()
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemPOSCameraSettingForm.GetEquipmentList()");
            // Returns true only when the setting call reports RetValue.OK; on false,
            // DispCameraList leaves the tree untouched.
            bool ret = false;

            if (this._eqSetting.GetEquipmentInfoList(out this._equipments) == RetValue.OK)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// ツリーアイコン指定
        /// </summary>
        /// <param name="iconType">アイコンタイプ。0：装置、1：カメラ</param>
        /// <param name="iconNum">装置ID、PT形状</param>
        /// <param name="node"></param>
        private void SetTreeIcon(int iconType, int iconNum, ref TreeNode node)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemPOSCameraSettingForm.SetTreeIcon()");

            int index;

            // Type 0 looks up an equipment icon from the equipment ID; any other value looks up a
            // camera icon from the pan-tilt type.
            if (iconType == 0)
            {
                index = IconManager.SerchEquipmentIconType(iconNum, null);
            }
            else
            {
                index = IconManager.SerchCameraIconType(iconNum);
            }

            // The same index is used for the selected state, so a node's icon does not change when
            // it is selected.
            node.ImageIndex = index;
            node.SelectedImageIndex = index;
        }

        /// <summary>
        /// カメラリスト表示
        /// </summary>
        private void DispCameraList()
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemPOSCameraSettingForm.DispCameraList()");

            //装置一覧取得
            if (this.GetEquipmentList())
            {
                // Clears old nodes so that a second call does not add duplicate roots.
                this.tvwCameraList.Nodes.Clear();
                TreeNode selectNode = null;

                foreach (EquipmentModel equipment in this._equipments)
                {
                    string iconType = EquipmentManager.Instance.GetInfo(equipment.EquipmentId, "IconType", null);

                    //レコーダ、HD300、ASR-500、VI上書以外は対象から除外する
                    if ((equipment.EquipmentType == 0)
                        && (iconType != "HD300")
                        && (iconType != "ASR500")
                        && (iconType != "VI"))
                    {
                        // Only type-0 equipment whose icon type is not one of the three excluded
                        // ones gets a root node in the tree.
                        TreeNode rootnode = new TreeNode(equipment.EquipmentName.ToString());
                        rootnode.Tag = equipment;

                        SetTreeIcon(0, equipment.EquipmentId, ref rootnode);

                        //Node作成
                        foreach (KeyValuePair<int, CameraModel> pair in equipment.CameraList)
                        {
                            //ネットワークマイクはツリーに表示しない
                            if (Logic.Equipments.NetworkMic.MicInfoManager.Instance.CheckNetworkMic(pair.Value.CatalogName, pair.Value.VersionNo))
                            {
                                // Network mics are skipped before any node is made, so they can
                                // never be selected or preselected.
                                continue;
                            }

                            TreeNode childnode = new TreeNode(pair.Value.CameraName);
                            childnode.Tag = pair.Value;

                            SetTreeIcon(1, pair.Value.PanTiltType, ref childnode);

                            //4ストリームモードによって表示方法を変える
                            switch (equipment.FourStreamMode)
                            {
                                case 0:
                                    // The root text is empty only when the equipment name is
                                    // empty. For cameras A and B under such a recorder, A replaces
                                    // the root and B becomes a child of A.
                                    if (rootnode.Text.Equals(""))
                                    {
                                        rootnode = childnode;
                                    }
                                    else
                                    {
                                        rootnode.Nodes.Add(childnode);
                                    }
                                    break;
                                case 1:
                                    // In mode 1, child nodes show the equipment icon instead of
                                    // the camera icon set just above.
                                    SetTreeIcon(0, equipment.EquipmentId, ref childnode);
                                    childnode.Text = pair.Value.CameraName;
                                    rootnode.Nodes.Add(childnode);
                                    break;
                                case 2:
                                    // In mode 2, only the camera with key 1 is kept, and it
                                    // replaces the recorder node as the root. With keys 1 to 4,
                                    // the tree shows one top-level camera node with no children.
                                    if (pair.Key == 1)
                                    {
                                        rootnode = childnode;
                                    }
                                    break;
                                default:
                                    // Any other mode throws, which stops the tree build and the
                                    // rest of the Load handler.
                                    throw new Exception("4ストリームモードエラー");
                            }
                        }

                        //Tree表示設定
                        this.tvwCameraList.Nodes.Add(rootnode);

                        //子ノードを選択にできる設定をここで入れないとネットワークマイクを虫するためここで宣言○用途ループを回す
                        foreach (TreeNode childRootnode in rootnode.Nodes)
                        {
                            // Checks only direct children of each root, so a camera that was made
                            // into a root, as in modes 0 and 2, is never preselected. A later
                            // match replaces an earlier one.
                            if (this._cameraID == ((CameraModel)childRootnode.Tag).CameraId)
                            {
                                selectNode = childRootnode;
                            }
                        }
                    }
                }

                if (selectNode != null)
                {
                    // The Load handler calls DispLinkageCamAndRecName afterwards for the same ID,
                    // so the labels show it whether or not this selection raises AfterSelect.
                    this.tvwCameraList.SelectedNode = selectNode;
                }
            }
        }

        #endregion

    }
}
