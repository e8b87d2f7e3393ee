/*
 * Lets an administrator choose which cameras a user may see, edited directly on the
 * UserSettingDataModel passed to the constructor. On Load, the user's partition list is made
 * non-null, a two-level checkbox tree is built from the equipment list, and check marks are
 * restored from AllEnabledFlag or the stored partition entries. While the form is open, AfterCheck
 * keeps parent and child check marks in step, but only for clicks and key presses made by the
 * user. On OK, callers other than General admins get the tree written back to the model, either as
 * AllEnabledFlag with an empty partition list or as one entry per checked root plus one per
 * decoder, and the dialog then closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Resources;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.SetupAp {
    /// <summary>
    /// ユーザーカメラ登録画面
    /// </summary>
    public partial class MiddleItemUserCameraRegisterForm : Form {

        /// <summary>
        /// The constructor replaces this with the caller's model; Load reads it and OK writes
        /// AllEnabledFlag and CameraPartInfo back into it.
        /// </summary>
        private UserSettingDataModel _userInfo = new UserSettingDataModel();
        private EquipmentSetting _eqSetting = new EquipmentSetting();
        /// <summary>
        /// Filled by GetEquipmentList and walked by DispCameraList; that method may overwrite
        /// CameraName on the CameraModel entries it holds.
        /// </summary>
        private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();
        /// <summary>
        /// Decoder equipment, fetched with the main list and used only when SetCameraPartInfo
        /// writes partition entries.
        /// </summary>
        private Collection<EquipmentModel> _equipmentDecoders = new Collection<EquipmentModel>();
        private SetupEditType _EditType;
        /// <summary>
        /// Looks up the message text and caption shown when a General admin presses OK.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserCameraRegisterForm).Assembly);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="user">ユーザー設定データモデル</param>
        /// <param name="type">編集種別</param>
        public MiddleItemUserCameraRegisterForm(UserSettingDataModel user, SetupEditType type) {
            InitializeComponent();
            _userInfo = user;
            _EditType = type;
        }

        #region コントロールイベント関連
        /// <summary>
        /// Load時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemUserCameraRegisterForm_Load(object sender, EventArgs e) {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // ツリーにイメージリストを設定
            tvwCameraList.ImageList = Gui.GuiLib.IconManager.Instance.EquipmentImageList;

            // The order matters: the partition collection must exist before DispCameraPartInfo
            // loops over it, and the tree must be built before check marks can be restored onto
            // its nodes. Check marks set by code raise AfterCheck with Action Unknown, which the
            // handler ignores, so restoring them does not cascade.
            this.CreateCameraPartInfo();
            this.DispCameraList();
            this.DispCameraPartInfo();

            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// OKボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e) {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // A General admin only sees a message. SetCameraPartInfo is not called and
            // DialogResult is not set, so the model is left unchanged.
            if (SetupData.Instance.AdminFlag == AdminType.General) {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                Cursor.Current = currentCursor;
                return;
            }

            // Runs before DialogResult is set, so the caller finds the updated model once the
            // dialog returns OK.
            this.SetCameraPartInfo();

            Cursor.Current = currentCursor;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 全てをチェックボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheckingAll_Click(object sender, EventArgs e) {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Setting Checked from code does not trigger the AfterCheck cascade, so each child is
            // set here as well. Only roots and their direct children exist in this tree.
            foreach (TreeNode node in tvwCameraList.Nodes) {
                node.Checked = true;
                
                // 子ノードをチェック
                foreach (TreeNode childNode in node.Nodes) {
                    childNode.Checked = true;
                }
            }

            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// TreeViewチェックボックスチェック状態変更後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwCameraList_AfterCheck(object sender, TreeViewEventArgs e) {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 初期表示は処理しない
            if (e.Action != TreeViewAction.Unknown) {
                bool currentCheck = e.Node.Checked;
                bool nodeCheck;

                // Roots and any node with children push their new state down to all children; a
                // root with no children changes nothing else.
                if (e.Node.Nodes.Count > 0 || e.Node.Level == 0) {
                    // 子ノードのチェック状態を変更
                    foreach (TreeNode childNode in e.Node.Nodes) {
                        childNode.Checked = currentCheck;
                    }
                } else {
                    // 親ノードのチェック状態を変更
                    nodeCheck = false;
                    // The parent ends up checked if at least one sibling is checked. For example,
                    // with three children, unchecking two leaves the parent checked, and
                    // unchecking the last one clears it.
                    foreach (TreeNode childNode in e.Node.Parent.Nodes) {
                        if (childNode.Checked == true) {
                            nodeCheck = childNode.Checked;
                        }
                    }
                    e.Node.Parent.Checked = nodeCheck;
                }
            }

            Cursor.Current = currentCursor;
        }
        /// <summary>
        /// TreeView MouseDown時にクリックしたノードを選択状態にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwCameraList_MouseDown(object sender, MouseEventArgs e) {
            TreeView tvw = (TreeView)sender;
            // Right and left clicks both select the node under the pointer; clicking empty space
            // gives null, which clears the selection.
            tvw.SelectedNode = tvw.GetNodeAt(e.X, e.Y);
        }

        #endregion

        #region メソッド
        /// <summary>
        /// カメラ一覧表示
        /// </summary>
        private void DispCameraList() {
            // If the full equipment query does not return OK, the existing tree is left as it is.
            if (this.GetEquipmentList()) {
                tvwCameraList.Nodes.Clear();

                TreeNode rootNode;
                TreeNode newNode;

                foreach (EquipmentModel equipment in _equipments) {
                    // VIP ServerOption重畳チェック(表示しない)
                    if ((equipment.EquipmentType == (int)SetupEquipmentType.VIDEO_SOURCE) || (equipment.EquipmentType == (int)SetupEquipmentType.VS_DECODER)) {
                        // A VideoInsight IP Server entry is shown only when VipAlarmOption is
                        // among the licensed options.
                        if (equipment.DispCatalogName == "VideoInsight IP Server") {
                            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VipAlarmOption)) {
                                //VIPのオプション重畳していないと、まず表示しない
                                continue;
                            }
                        }
                        rootNode = new TreeNode(equipment.EquipmentName.ToString());
                        // A root's Tag is either an int equipment id, as here, or a CameraModel
                        // when a channel node takes over the root. Both DispCameraPartInfo and
                        // SetCameraPartInfo tell the two apart with "as CameraModel".
                        rootNode.Tag = equipment.EquipmentId;
                        this.SetTreeIcon(0, equipment.EquipmentId, ref rootNode);
                    } else if ((equipment.EquipmentType == (int)SetupEquipmentType.DIO_DIGITIZER) 
                            || (equipment.EquipmentType == (int)SetupEquipmentType.SENSOR_BOX)
                            || (equipment.EquipmentType == (int)SetupEquipmentType.AUDIO_SOURCE)) {
                        continue;
                    } else {
                        // For other equipment the root depends on FourStreamMode. NODIVIDE and
                        // DISP_CH1_ONLY start with an empty-text placeholder tagged with the
                        // equipment id, which a channel node later replaces. DIVIDE starts with a
                        // root named after channel 1. Any other mode throws.
                        switch (equipment.FourStreamMode) {
                            case (int)FourStreamMode.NODIVIDE:  // 分割モードを使わない
                                rootNode = new TreeNode();
                                rootNode.Tag = equipment.EquipmentId;
                                break;

                            case (int)FourStreamMode.DIVIDE:  // 分割モードを使う
                                // Assumes CameraList has an entry with key 1, which is channel 1.
                                rootNode = new TreeNode(equipment.CameraList[1].FourStreamChName);
                                rootNode.Tag = equipment.EquipmentId;
                                this.SetTreeIcon(ConstantManager.iTYPE_CAMERA, equipment.CameraList[1].PanTiltType, ref rootNode);
                                break;

                            case (int)FourStreamMode.DISP_CH1_ONLY:  // 表示切替
                                rootNode = new TreeNode();
                                rootNode.Tag = equipment.EquipmentId;
                                break;
                            default:
                                throw new Exception("4ストリームモードエラー");
                        }
                    }

                    foreach (KeyValuePair<int, CameraModel> entry in equipment.CameraList) {
                        // NetworkMicはツリーに表示しない
                        if (!MicInfoManager.Instance.CheckNetworkMic(entry.Value.CatalogName, entry.Value.VersionNo)) {
                            // This changes CameraName on the shared CameraModel itself, so the
                            // changed name is also what later code in this method reads.
                            if ( CapabilityInfoCommon.CheckCroppingModeFunction(entry.Value.DispCatalogName, entry.Value.VersionNo) //切り出しモード有りの機種
                                && entry.Value.StreamType != (int)StreamType.STREAM_JPEG
                                && equipment.FourStreamMode == (int)FourStreamMode.DIVIDE) {  //かつ全画面のストリームがnot JPEG
                                //ツリーのチャンネル名と、登録リストのみのリストの名称切替
                                entry.Value.CameraName = entry.Value.FourStreamChName;
                            }
                            // Every node created here is tagged with its CameraModel, so every
                            // child node's Tag can be cast to CameraModel.
                            newNode = new TreeNode(entry.Value.CameraName);
                            newNode.Tag = entry.Value;
                            this.SetTreeIcon(ConstantManager.iTYPE_CAMERA, entry.Value.PanTiltType, ref newNode);

                            switch (equipment.FourStreamMode) {
                                // The first displayed camera takes the empty placeholder's place
                                // as root, and later cameras become its children. With channels 1,
                                // 2 and 3, channel 1 is the root and channels 2 and 3 sit under
                                // it.
                                case (int)FourStreamMode.NODIVIDE:  // 分割モードを使わない
                                    // 親がない場合は、カメラを親ノードにする
                                    if (rootNode.Text.Equals("")) {
                                        rootNode = newNode;
                                    } else {
                                        rootNode.Nodes.Add(newNode);
                                    }
                                    break;

                                case (int)FourStreamMode.DIVIDE:  // 分割モードを使う
                                    // && binds tighter than ||, so this branch is taken for a JPEG
                                    // channel on a cropping-capable model, or for any channel of
                                    // equipment whose IconType is FishEyeCamera. Such a channel is
                                    // added as a child with an equipment icon.
                                    if (CapabilityInfoCommon.CheckCroppingModeFunction(entry.Value.DispCatalogName, entry.Value.VersionNo) 
                                        && entry.Value.StreamType == (int)StreamType.STREAM_JPEG
                                        || EquipmentManager.Instance.GetInfo(equipment.EquipmentId, "IconType", null) == "FishEyeCamera") {
                                        /*
                                         * JPEG(切り出しモード時の、カメラモードチャンネル)と、魚眼は
                                         * チャンネルの識別子で、2個目のチャンネルを作らないので
                                         * 一個の名称、アドレスからツリーに表示
                                         */
                                        this.SetTreeIcon(ConstantManager.iTYPE_EQUIPMENT, equipment.EquipmentId, ref newNode);
                                        newNode.Text = entry.Value.CameraName;
                                        rootNode.Nodes.Add(newNode);                                        
                                        break;
                                    }

                                    // Only channel 1 becomes the root, replacing the root named
                                    // earlier. Other channels that did not match the branch above
                                    // are not added to the tree.
                                    if (entry.Key == 1) {
                                        newNode.Text = entry.Value.FourStreamChName;
                                        entry.Value.CameraName = entry.Value.FourStreamChName;  //ch1の名称を設定する
                                        newNode.Tag = entry.Value;                              //名称、アドレスだけでなく、entry.Valueをセットする
                                        rootNode = newNode; // ルートノードをCh1に入れ替える
                                    }                                   
                                    break;

                                // Only channel 1 is shown, as the root. If there is no key 1, the
                                // placeholder tagged with the equipment id stays as the root.
                                case (int)FourStreamMode.DISP_CH1_ONLY:  // カメラが4台でchが1ch分
                                    if (entry.Key == 1) {
                                        // カメラを入れ替える場所
                                        rootNode = newNode;
                                    }
                                    break;
                                default:
                                    throw new Exception("4ストリームモードエラー");
                            }
                        }
                    }
                    // The root is added even when it is still the empty-text placeholder, for
                    // example when every channel was skipped as a network microphone.
                    tvwCameraList.Nodes.Add(rootNode);
                }

                if (tvwCameraList.Nodes.Count > 0) {
                    tvwCameraList.SelectedNode = tvwCameraList.Nodes[0];

                    tvwCameraList.Nodes[0].Expand();
                    tvwCameraList.Nodes[0].Collapse();
                }
            }
        }

        /// <summary>
        /// ツリーに表示するアイコン設定
        /// </summary>
        /// <param name="iconType"></param>
        /// <param name="iconNum"></param>
        /// <param name="node"></param>
        private void SetTreeIcon(int iconType, int iconNum, ref TreeNode node) {
            int imgIdx;
            if (iconType == ConstantManager.iTYPE_EQUIPMENT) {
                // 機器
                imgIdx = Gui.GuiLib.IconManager.SerchEquipmentIconType(iconNum, null);
            } else {
                // カメラ
                imgIdx = Gui.GuiLib.IconManager.SerchCameraIconType(iconNum);
            }
            // Setting both indexes keeps the same icon whether or not the node is selected.
            node.ImageIndex = imgIdx;
            node.SelectedImageIndex = imgIdx;
        }

        /// <summary>
        /// 機器一覧情報取得
        /// </summary>
        /// <returns>機器一覧情報</returns>
        private bool GetEquipmentList() {
            bool resultFlg = false;
            // The decoder query's result is not checked, and only the full equipment query decides
            // the return value.
            _eqSetting.GetEquipmentInfoList(EquipmentSetting.EquipmentTypeDecoder, out _equipmentDecoders);

            if (_eqSetting.GetEquipmentInfoList(out _equipments) == RetValue.OK) {
                resultFlg = true;
            }

            return resultFlg;
        }

        /// <summary>
        /// カメラパーティション情報表示
        /// </summary>
        private void DispCameraPartInfo() {
            // 全てチェック状態取得
            if (_userInfo.AllEnabledFlag == true) {
                // When all are enabled, both levels are checked and the stored partition entries
                // are not read.
                foreach (TreeNode eqpNode in tvwCameraList.Nodes) {
                    eqpNode.Checked = true;
                    foreach (TreeNode camNode in eqpNode.Nodes) {
                        camNode.Checked = true;
                    }
                }
                return;
            }

            // 登録済みパーティション情報取得
            foreach (TreeNode eqpNode in tvwCameraList.Nodes) {
                // Each root is compared with every partition entry. The root is checked when an
                // entry's equipment id matches. A child is checked when its CameraId appears in
                // any entry's id list, not only the list of the matching equipment.
                foreach (UserDataCameraPartition partInfo in _userInfo.CameraPartInfo) {
                    int eqpID;
                    // A root that took over from a channel carries a CameraModel, so its equipment
                    // id comes from that model. Other roots carry the id itself.
                    CameraModel info = (eqpNode.Tag as CameraModel);
                    if (info != null) {
                        eqpID = info.EquipmentId;
                    } else {
                        eqpID = (int)eqpNode.Tag;
                    }
                    
                    // 機器のチェック状態取得
                    if (partInfo.CameraPartEquip == eqpID) {
                        eqpNode.Checked = true;
                    }

                    // カメラのチェック状態取得
                    foreach (TreeNode camNode in eqpNode.Nodes) {
                        CameraModel camInfo = (CameraModel)camNode.Tag;
                        if (partInfo.CameraPartCameraID.Contains(camInfo.CameraId)) {
                            camNode.Checked = true;
                            // カメラがチェックされていたら機器もチェックされている事になる。
                            camNode.Parent.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラパーティション情報設定
        /// </summary>
        private void SetCameraPartInfo() {
            // Any unchecked node makes this false. An empty tree leaves it true, which sets
            // AllEnabledFlag.
            bool allChecked = true;
            // 全ての機器、カメラがチェックされているか判定
            foreach (TreeNode eqpNode in tvwCameraList.Nodes) {
                if (eqpNode.Checked == false) {
                    allChecked = false;
                    break;
                }
                foreach (TreeNode camNode in eqpNode.Nodes) {
                    if (camNode.Checked == false) {
                        allChecked = false;
                        break;
                    }
                }
            }
            // 全てがチェックされているならフラグを立てて残りの処理を飛ばす。
            _userInfo.AllEnabledFlag = allChecked;
            // Cleared in both cases, so an all-checked result is stored as the flag alone, with no
            // entries.
            _userInfo.CameraPartInfo.Clear();

            

            // 全てがチェックされているならフラグを立てて残りの処理を飛ばす。
            if (!allChecked) {
                // パーティション情報取得
                foreach (TreeNode eqpNode in tvwCameraList.Nodes) {
                    // One entry per checked root; unchecked roots are left out together with their
                    // children.
                    UserDataCameraPartition partInfo = new UserDataCameraPartition();
                    partInfo.CameraPartCameraID = new Collection<int>();

                    if (eqpNode.Checked) {
                        CameraModel eqpInfo = (eqpNode.Tag as CameraModel);
                        // For a promoted camera root, that camera id and each checked child
                        // camera are stored.
                        if (eqpInfo != null) {
                            // For a root that took over from a channel, the entry gets that
                            // channel's equipment id and camera id, plus the id of each checked
                            // child.
                            partInfo.CameraPartEquip = eqpInfo.EquipmentId;

                            if (eqpNode.Checked) {
                                partInfo.CameraPartCameraID.Add(eqpInfo.CameraId);
                            }
                            foreach (TreeNode camNode in eqpNode.Nodes) {
                                if (camNode.Checked) {
                                    CameraModel camInfo = (CameraModel)camNode.Tag;
                                    partInfo.CameraPartCameraID.Add(camInfo.CameraId);
                                }
                            }
                        } else {
                            // For an equipment-id root only checked children add ids, so a root
                            // checked with no checked children gives an entry with an empty id
                            // list.
                            partInfo.CameraPartEquip = (int)eqpNode.Tag;
                            // カメラのチェック状態取得
                            foreach (TreeNode camNode in eqpNode.Nodes) {
                                if (camNode.Checked) {
                                    CameraModel camInfo = (CameraModel)camNode.Tag;
                                    partInfo.CameraPartCameraID.Add(camInfo.CameraId);
                                }
                            }
                        }
                        _userInfo.CameraPartInfo.Add(partInfo);
                    }

                }


                // 登録されているデコーダをチェックされていない状態で格納する
                foreach (EquipmentModel eq in _equipmentDecoders) {
                    // Every decoder is added with all of its camera ids, whatever the state of the
                    // tree.
                    UserDataCameraPartition partInfo = new UserDataCameraPartition();

                    partInfo.CameraPartCameraID = new Collection<int>();
                    partInfo.CameraPartEquip = eq.EquipmentId;

                    foreach (KeyValuePair<int, CameraModel> entry in eq.CameraList) {
                        partInfo.CameraPartCameraID.Add(entry.Value.CameraId);
                    }
                    _userInfo.CameraPartInfo.Add(partInfo);
                }
            }
        }

        /// <summary>
        /// カメラパーティション情報作成
        /// </summary>
        private void CreateCameraPartInfo() {
            //カメラパーティション情報存在しない場合
            if (_userInfo.CameraPartInfo == null) {
                // Gives DispCameraPartInfo an empty collection to loop over, and SetCameraPartInfo
                // one to clear and fill, when the user has no partition entries yet.
                _userInfo.CameraPartInfo = new Collection<UserDataCameraPartition>();
            }
        }
        #endregion
    }
}
