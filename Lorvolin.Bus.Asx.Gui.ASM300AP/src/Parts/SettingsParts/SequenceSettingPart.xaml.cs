/*
 * Lets an administrator arrange sequences in a folder tree, fill each sequence with ordered steps
 * taken from device groups, and store the result in the DB through ASDBRemoteObjectManager. In the
 * left tree, a node whose SequenceInfo is null is a folder. RegistFlg tells applied nodes (1) from
 * ones added but not yet applied (0), and only applied nodes reach the saved hierarchy. Selecting
 * a sequence loads its groups into the step list. Groups dragged from the group tree become steps,
 * and tree nodes and step rows can be moved by drag and drop. Clicking a group or a step builds a
 * preview grid through SetLayout and CreateImage and fills its panes with camera snapshots fetched
 * off the UI thread. Apply and Delete re-read admin rights, write the sequence record and then the
 * whole folder hierarchy, reload the tree while keeping its expand state, and end with
 * InitDisplay, which resets the editors and re-applies the limits on sequences, folders, depth and
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// シーケンス設定パートクラス
    /// </summary>
    /// <remarks>
    /// シーケンス設定の画面処理を行うUserControlクラス
    /// </remarks>
    public partial class SequenceSettingPart : UserControl
    {
        #region 定数

        /// <summary>
        /// 階層の最大値
        /// </summary>
        private const int MAX_HIERARCHY = 10;

        /// <summary>
        /// シーケンス数の最大値
        /// </summary>
        private const int MAX_SEQ_NUM = 20;

        /// <summary>
        /// フォルダ数の最大値
        /// </summary>
        private const int MAX_FOLDER_NUM = 1000;
        
        /// <summary>
        /// フォルダ名の最大長
        /// </summary>
        private const int MAX_FOLDER_NAME_LENGTH = 16;
        
        /// <summary>
        /// デバイス種別のツリー
        /// </summary>
        private const string FILTERING_TREE_DEVICE = "treeDevice";
        
        /// <summary>
        /// フォルダ種別のツリー
        /// </summary>
        private const string FILTERING_TREE_FOLDER = "treeFolder";
        
        /// <summary>
        /// 機器グループ種別のツリー
        /// </summary>
        private const string FILTERING_TREE_GROUP = "treeGroup";
        
        /// <summary>
        /// 新規のフォルダの既定名
        /// </summary>
        private readonly string DEFAULT_FOLDER_NAME = SettingMessageResource.SETTING_COMMON_0001;
        
        /// <summary>
        /// 新規のシーケンスの既定名
        /// </summary>
        private readonly string DEFAULT_SEQUENCE_NAME = SettingMessageResource.SEQUENCE_SETTING_0001;
        
        /// <summary>
        /// ステップの最大値
        /// </summary>
        private readonly int MAX_STEP_COUNT = 64;

        /// <summary>
        /// 小テキストのフォントサイズ
        /// </summary>
        private readonly double FONT_SIZE_S = 12;

        /// <summary>
        /// 中テキストのフォントサイズ
        /// </summary>
        private readonly double FONT_SIZE_M = 14.666;

        #endregion

        #region メンバ変数

        /// <summary>
        /// 編集するシーケンスの情報
        /// </summary>
        private SequenceListModel _seqInfo = new SequenceListModel();

        /// <summary>
        /// デバイス情報一覧
        /// </summary>
        /// <remarks>デバイス情報をツリー構造で参照できるよう</remarks>
        private List<TreeViewItemViewModel> _bindingSouceDeviceList;

        /// <summary>
        /// フォルダ一覧
        /// </summary>
        private List<TreeViewItemViewModel> _bindingSouceFolderList;

        /// <summary>
        /// 機器グループ一覧
        /// </summary>
        private List<TreeViewItemViewModel> _bindingSouceGroupList;

        /// <summary>
        /// シーケンスフォルダ情報一覧
        /// </summary>
        private List<TreeViewItemViewModel> _bindingSouceSequenceList;

        /// <summary>
        /// 機器グループ/フォルダグループの縮小イメージ関連処理が行われているかを保持するフラグ(false:処理中)
        /// </summary>
        private bool _procGroupTreeClickFlg = true;

        /// <summary>
        /// グループ表示ツリーの選択状態
        /// </summary>
        private string _filteringTree = null;

        /// <summary>
        /// 編集種別
        /// </summary>
        private int _EditType = -1;

        /// <summary>
        /// 通常の背景色
        /// </summary>
        private Brush _baseBrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;

        /// <summary>
        /// NG時の背景色
        /// </summary>
        private Brush _redBrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;

        /// <summary>
        /// ステップリスト編集中かを保持するフラグ(true:MouseLeftButtonDownイベント発生中)
        /// </summary>
        private bool _procStepListClickFlg = true;

        /// <summary>
        /// 追加フォルダかを保持するフラグ
        /// </summary>
        private bool _newItemEditFlg = false;

        /// <summary>
        /// ステップリストのスナップショット取得用スレッド
        /// </summary>
        private Thread _thread;
        
        /// <summary>
        /// グループ情報一覧
        /// </summary>
        private Collection<CameraGroupModel> _groups;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// シーケンス設定パートクラスのデフォルトコンストラクタ
        /// </summary>
        public SequenceSettingPart() {
            // Builds the XAML controls. It must run before InitializeSetting, which clears and
            // fills SequenceTreeView, ItemTreeView and StepListView and wires their drag events,
            // so reversing the two calls would touch controls that do not exist yet.
            InitializeComponent();
            // Loads the sequence tree and the group tree and reads the group list used for step
            // details. It ends with InitDisplay, so the form opens with nothing selected, the name
            // and detail boxes disabled and the counters showing the loaded totals.
            this.InitializeSetting();
            // Apply starts enabled only for admins. InitDisplay, called earlier, had disabled it.
            this.ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }

        #endregion

        /// <summary>
        /// 根ノードフィルタリングボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">押下イベント情報</param>
        /// <remarks>
        /// 根ノードのフィルタリング処理を呼ぶ
        /// </remarks>
        private async void SeqFilterTxt_FilterButtonClick(object sender, FilterButtonClickEventArgs e) {
            // Filtering needs both a search string and a loaded sequence list. A null string, or a
            // click before the tree has been built, does nothing. The search over the bound view
            // models runs inside Task.Run, so the UI thread is not held while the tree is walked.
            if (e.InputString != null && this._bindingSouceSequenceList != null) {
                await Task.Run(() => {
                    TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._bindingSouceSequenceList);
                });
            }
        }

        /// <summary>
        /// フィルタリング処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">押下イベント情報</param>
        private async void CamFolGrpFilterTxt_FilterButtonClick(object sender, FilterButtonClickEventArgs e) {

            // A null search string leaves all three lists untouched.
            if (e.InputString != null) {
                await Task.Run(() => {
                    // _filteringTree picks which bound list is searched. When it names a list that
                    // is still null, or matches none of the three constants (it starts as null),
                    // nothing is searched and no message is shown.
                    if (_filteringTree == SequenceSettingPart.FILTERING_TREE_DEVICE &&
                        this._bindingSouceDeviceList != null) {
                        TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._bindingSouceDeviceList);
                    } else if (_filteringTree == FILTERING_TREE_FOLDER && this._bindingSouceFolderList != null) {
                        TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._bindingSouceFolderList);
                    } else if (_filteringTree == FILTERING_TREE_GROUP && this._bindingSouceGroupList != null) {
                        TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._bindingSouceGroupList);
                    }
                });
            }
        }

        /// <summary>
        /// 新規シーケンスボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">押下イベント情報</param>
        private void NewSequenceBtn_Click(object sender, RoutedEventArgs e) {
            // Starts editing a new sequence. The tree, the filter and every add or delete button
            // are locked, so the only way out is Apply or Cancel, and both end in InitDisplay,
            // which unlocks them again.
            this.SequenceTreeView.IsEnabled = false;
            // The tree filter is detached while a new item is being edited. Apply and Cancel
            // attach it again.
            this.SeqFilterTxt.Filter -= this.SeqFilterTxt_FilterButtonClick;
            this.SeqFilterTxt.IsEnabled = false;
            this.SeqFilterTxt.Text = null;
            this.ItemNameTxt.IsEnabled = true;
            this.ItemDetailTxt.IsEnabled = true;
            this.NewSequenceBtn.IsEnabled = false;
            this.NewFolderBtn.IsEnabled = false;
            this.ContextAddButton.IsEnabled = false;
            this.DeleteBtn.IsEnabled = false;
            this.CancelBtn.IsEnabled = true;
            // The step list and the preview are emptied so the new sequence starts with no steps.
            // The counter therefore reads 0/64 right after the click.
            this.StepListView.Items.Clear();
            this.StepCountTxt.Text = StepListView.Items.Count.ToString() + "/" + MAX_STEP_COUNT.ToString();
            this.PreviewGrid.Children.Clear();
            this.PreItemNameTitle.Text = null;
            this.PreItemDetailTitle.Text = null;
            this.PreItemNameTxt.Text = null;
            this.PreItemDetail.Text = null;
            // The group tree is shown and made the filter target because a sequence, unlike a
            // folder, takes groups dragged from that tree as its steps.
            TreeViewItemAssistant.SetTreeViewItemVisible(true, this._bindingSouceGroupList);
            _filteringTree = FILTERING_TREE_GROUP;
            this.CamFolGrpFilterTxt.IsEnabled = true;
            this.CamFolGrpFilterTxt.Text = null;

            // シーケンスノード情報を作成する
            SequenceTreeViewItem selectedNode = this.SequenceTreeView.SelectedItem as SequenceTreeViewItem;
            ItemCollection destination = null;
            int position = 0;
            // The new node gets a fresh SequenceListModel that holds only the default name. That
            // non-null SequenceInfo is what marks the node as a sequence rather than a folder in
            // every check in this class.
            SequenceTreeViewItem sequenceNode = new SequenceTreeViewItem();
            sequenceNode.Title = this.DEFAULT_SEQUENCE_NAME;
            // RegistFlg 0 marks a node that has never been applied. GetHierarchyInfo leaves such
            // nodes out of the saved hierarchy.
            sequenceNode.RegistFlg = 0;

            SequenceListModel seqInfo = new SequenceListModel();
            seqInfo.SequenceName = this.DEFAULT_SEQUENCE_NAME;
            sequenceNode.SequenceInfo = seqInfo;
            // The name box starts with the default name. While the node is unregistered and keeps
            // that name, ItemNameTxt_TextChanged keeps Apply disabled.
            this.ItemNameTxt.Text = sequenceNode.SequenceInfo.SequenceName;
            this.ItemDetailTxt.Text = "";

            // Placement follows the selection. With nothing selected the node goes to the end of
            // the root. A selected folder receives it as its last child. A selected sequence gets
            // it as a sibling at the end of the same level.
            if (selectedNode == null) {
                // 何も選択されていなかったらルート直下に追加する
                this.SequenceTreeView.Items.Add(sequenceNode);
            } else if (selectedNode.SequenceInfo == null) {
                // フォルダが選択されていたら選択フォルダ直下に追加する
                destination = selectedNode.Items;
                // The folder is expanded so the child just inserted is visible and can be seen
                // selected.
                selectedNode.IsExpanded = true;
                position = destination.Count;
                destination.Insert(position, sequenceNode);
            } else {
                // シーケンスが選択されていたら選択シーケンスと同一階層の末尾に追加する
                ItemsControl destinationControl = (this.SequenceTreeView.SelectedItem as ItemsControl).Parent as ItemsControl;
                // Uses the parent as a control when there is one, and falls back to the TreeView's
                // items otherwise.
                destination = (destinationControl != null ? destinationControl : this.SequenceTreeView).Items;
                position = destination.Count;
                destinationControl.Items.Insert(position, sequenceNode);
            }

            // Selecting the new node makes it the item that Apply reads from
            // SequenceTreeView.SelectedItem and saves.
            sequenceNode.IsSelected = true;

            // The count includes the node just added, so reaching MAX_SEQ_NUM (20) disables
            // further additions.
            int sequenceNodeCount = this.GetSequenceNodeCount(this.SequenceTreeView.Items);

            // シーケンス登録数が上限に達していた場合は新規シーケンスボタンを無効にする
            if (sequenceNodeCount >= MAX_SEQ_NUM) {
                this.NewSequenceBtn.IsEnabled = false;
            }

            // Example: with 19 sequences before the click the count here is 20, the label reads
            // 20/20 and New Sequence is disabled. With 5 before, it reads 6/20 and the button
            // state set above stays.
            this.SequenceNumTxt.Text = sequenceNodeCount.ToString() + "/" + MAX_SEQ_NUM.ToString();
            // Apply stays off until the user types a name other than the default, when
            // ItemNameTxt_TextChanged checks it again.
            this.ApplyBtn.IsEnabled = false;
        }

        /// <summary>
        /// 新規フォルダボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">押下イベント情報</param>
        private void NewFolderBtn_Click(object sender, RoutedEventArgs e) {
            // InitDisplay resets the editors, the step list and the button states first, and the
            // lines after it lock the tree for the new folder. InitDisplay does not change the
            // tree selection, so the node selected before the click still decides where the folder
            // is placed.
            this.InitDisplay();
            this.SequenceTreeView.IsEnabled = false;
            this.SeqFilterTxt.Filter -= this.SeqFilterTxt_FilterButtonClick;
            this.SeqFilterTxt.IsEnabled = false;
            this.SeqFilterTxt.Text = null;
            this.ItemNameTxt.IsEnabled = true;
            this.ItemDetailTxt.IsEnabled = true;
            this.NewSequenceBtn.IsEnabled = false;
            this.NewFolderBtn.IsEnabled = false;
            this.ContextAddButton.IsEnabled = false;
            this.DeleteBtn.IsEnabled = false;
            this.CancelBtn.IsEnabled = true;
            this.StepListView.Items.Clear();
            this.StepCountTxt.Text = StepListView.Items.Count.ToString() + "/" + MAX_STEP_COUNT.ToString();
            this.PreviewGrid.Children.Clear();
            this.PreItemNameTitle.Text = null;
            this.PreItemDetailTitle.Text = null;
            this.PreItemNameTxt.Text = null;
            this.PreItemDetail.Text = null;

            // フォルダノード情報を作成する
            SequenceTreeViewItem selectedNode = this.SequenceTreeView.SelectedItem as SequenceTreeViewItem;
            ItemCollection destination = null;
            int position = 0;
            // A folder is a node whose SequenceInfo is left null. Its four icons come from
            // ResourceAssistant.GetFolderIcon with indexes 0 to 3, assigned to the plain,
            // selected, expanded and selected-expanded icon properties in that order.
            SequenceTreeViewItem folderNode = new SequenceTreeViewItem();
            folderNode.Title = this.DEFAULT_FOLDER_NAME;
            folderNode.Icon = ResourceAssistant.GetFolderIcon(0);
            folderNode.IconSelected = ResourceAssistant.GetFolderIcon(1);
            folderNode.IconExpanded = ResourceAssistant.GetFolderIcon(2);
            folderNode.IconSelectionExpanded = ResourceAssistant.GetFolderIcon(3);
            // RegistFlg 0 keeps the folder out of the saved hierarchy until Apply sets it to 1.
            // Cancel drops it because the tree is reloaded from the DB.
            folderNode.RegistFlg = 0;
            // The name box shows the default folder name. As with sequences, an unregistered
            // folder that keeps this name leaves Apply disabled.
            this.ItemNameTxt.Text = folderNode.Title;
            this.ItemDetailTxt.Text = "";

            // With nothing selected the folder goes into the root list, placed after the root
            // folders and ahead of the root sequences.
            if (selectedNode == null) {
                // ルートフォルダの末尾に追加する
                destination = this.SequenceTreeView.Items;
                // The new folder goes right after the last folder, so folders stay ahead of
                // sequences among siblings. With no folders it goes to index 0.
                position = this.GetLastFolderNodeIndex(destination) + 1;
                destination.Insert(position, folderNode);
            } else if (selectedNode.SequenceInfo == null) {
                // フォルダが選択されていたら選択フォルダの末尾に追加する
                destination = selectedNode.Items;
                // Expanding the selected folder shows the new child. The insert position again
                // follows the last folder inside it, so any sequences in that folder stay below
                // the folders.
                selectedNode.IsExpanded = true;
                position = this.GetLastFolderNodeIndex(destination) + 1;
                destination.Insert(position, folderNode);
            } else {
                // シーケンスが選択されていたら選択シーケンスと同一階層のフォルダの末尾に追加する
                ItemsControl destinationControl = (this.SequenceTreeView.SelectedItem as ItemsControl).Parent as ItemsControl;
                // The target list is the selected sequence's parent collection, so the folder
                // lands among the sequence's siblings, after the last folder there.
                destination = (destinationControl != null ? destinationControl : this.SequenceTreeView).Items;
                position = this.GetLastFolderNodeIndex(destination) + 1;
                destinationControl.Items.Insert(position, folderNode);
            }

            // The new folder becomes the selection, so Apply and the name box act on it.
            folderNode.IsSelected = true;

            // Counts folders across the whole tree, including the one just added, against
            // MAX_FOLDER_NUM (1000).
            int hierarchyNodeCount = this.GetHierarchyNodeCount(this.SequenceTreeView.Items);
            if (hierarchyNodeCount >= MAX_FOLDER_NUM) {
                this.NewFolderBtn.IsEnabled = false;
                this.ContextAddButton.IsEnabled = false;
            }
            // Example: with 999 folders before the click the count is 1000, the label reads
            // 1000/1000 and both folder-add buttons are disabled.
            this.FolderNumTxt.Text = hierarchyNodeCount.ToString() + "/" + (MAX_FOLDER_NUM).ToString();
            // Apply is re-enabled through ItemNameTxt_TextChanged once the folder is given a name
            // other than the default.
            this.ApplyBtn.IsEnabled = false;
        }

        /// <summary>
        /// 削除ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">押下イベント情報</param>
        /// <remarks>
        /// 選択ノードを削除する
        /// </remarks>
        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            // 管理権限のチェック
            UserDataModel userInfo = null;
            // Admin rights are read again from the DB on every delete, not cached.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            // AdminFlag 0 ends the delete with a notice before anything is selected, confirmed or
            // removed, so a non-admin changes neither the DB nor the tree.
            if (userInfo.AdminFlag == 0)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // 削除対象の情報を取得する
            SequenceTreeViewItem selectedNode = this.SequenceTreeView.SelectedItem as SequenceTreeViewItem;
            // With nothing selected the button does nothing and shows no message.
            if (selectedNode == null)
            {
                return;
            }

            // A node whose SequenceInfo is null is a folder. This is the rule used throughout the
            // class.
            if (selectedNode.SequenceInfo != null)
            {
                // シーケンスを削除する
                // 選択シーケンス1件を削除対象した情報を作成する
                Collection<SequenceSettingModel> selectedSequence = this.GetSelectedSequence();
                // GetSelectedSequence builds a one-entry list from the selected node. Reading
                // SequenceInfo there is sound because this branch runs only for sequence nodes.
                if (selectedSequence.Count < 1)
                {
                    // DeleteSeqInfo runs the usage checks, asks for confirmation and deletes the
                    // records. A false result means the user cancelled, and the method returns
                    // with the tree unchanged.
                    return;
                }
                else
                {
                    // 使用されているかのチェック
                    if (!this.DeleteSeqInfo(selectedSequence, selectedNode)) 
                    {
                        return;
                    }
                }
            }
            else
            {
                // フォルダを削除する
                // 選択フォルダ以下のフォルダ/シーケンス情報を再帰的に取得する
                Collection<SequenceSettingModel> seqInfoList = new Collection<SequenceSettingModel>();
                // Only the folder's children are walked. The folder itself has no SequenceInfo, so
                // passing it would add nothing to the list.
                foreach (SequenceTreeViewItem item in selectedNode.Items)
                {
                    // Collects every sequence below the folder at any depth, so that deleting the
                    // folder checks each of them for use.
                    GetALlDeleteGroupInfo(item, ref seqInfoList);
                }
                // 削除対象が、配下に、シーケンスを含んでいる
                if (seqInfoList.Count > 0)
                {
                    // 使用されているかのチェック
                    if (!this.DeleteSeqInfo(seqInfoList, selectedNode))
                    {
                        // Cancelling at any prompt inside DeleteSeqInfo leaves the folder and
                        // everything under it in place.
                        return;
                    }
                }
                else
                {
                    // A folder with no sequences below it needs only a delete confirmation.
                    // Nothing is removed from the DB for it apart from the resaved hierarchy.
                    if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0003, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                    {
                        // Cancel here leaves the empty folder in place, and nothing is written.
                        return;
                    }
                }
            }

            // GUIのノードを削除する
            (selectedNode.Parent as ItemsControl).Items.Remove(selectedNode);

            // 削除後の階層情報をDBに登録する
            List<HierarchySettingModel> hierList;
            // The whole remaining tree, not only the changed part, is turned into folder and
            // sequence lists and handed to SetSequenceHierarchyInfo, so the stored layout matches
            // what the user now sees.
            List<HierarchySequenceModel> hieSeqList;
            this.GetHierarchyInfo(out hierList, out hieSeqList);
            ASDBRemoteObjectManager.Instance.ASDB.SetSequenceHierarchyInfo(hierList, hieSeqList);

            // The limit picked here is passed to the tree loader as the longest name it shows. The
            // same rule is repeated in each reload path of this class.
            int maxName;
            // The display length limit for names is 64 with the option and MAX_FOLDER_NAME_LENGTH
            // (16) without it.
            if (!ConstantManager.OptionList.Contains(OptionFunction.ASx_PLUS_E500_SEQUENCE)) {
                maxName = SequenceSettingPart.MAX_FOLDER_NAME_LENGTH;
            } else {
                maxName = 64;
            }

            // 管理対象ツリーを再設定する
            List<TreeViewItemViewModel> tmpList = this._bindingSouceSequenceList;
            // The tree is rebuilt from the DB instead of being patched in place. The old
            // view-model list, kept in tmpList, supplies each folder's expand state, so the tree
            // does not collapse after a delete.
            this._bindingSouceSequenceList = new List<TreeViewItemViewModel>();
            this.SequenceTreeView.Items.Clear();
            TreeViewItemAssistant.SetSettingSequenceTreeViewItems(this.SequenceTreeView.Items, out this._bindingSouceSequenceList, maxName, this.FONT_SIZE_S, null, true, TreeViewItemAssistant.BehaviorModes.Setting);
            SetPrevIsExpandedSequenceList(tmpList, this._bindingSouceSequenceList);
            // ルートノードの書式を設定する
            foreach (TreeViewItem viewItem in this.SequenceTreeView.Items)
            {
                // Reloaded root nodes come back with the small child font, so each reload path
                // sets the middle bold root style again here.
                viewItem.FontSize = FONT_SIZE_M;
                viewItem.FontWeight = FontWeights.Bold;
            }

            // シーケンスツリー表示を初期化（ボタンなど）
            this.InitDisplay();
        }

        /// <summary>
        /// ContextMenuのDeleteMenu選択時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">押下イベント情報</param>
        /// <remarks>
        /// 選択されているグループをステップリストから削除する
        /// </remarks>
        private void ContextDeleteButton_Click(object sender, RoutedEventArgs e) {
            // Removes only the selected step. With none selected the list stays as it is, but the
            // counter is still refreshed.
            ListViewItem selectedNodes = this.StepListView.SelectedItem as ListViewItem;
            if (selectedNodes != null) {
                this.StepListView.Items.Remove(selectedNodes);
            }
            // Example: deleting one of 12 steps shows 11/64.
            this.StepCountTxt.Text = StepListView.Items.Count.ToString() + "/" + MAX_STEP_COUNT.ToString();
        }

        /// <summary>
        /// 適用ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">押下イベント情報</param>
        /// <remarks>
        /// 入力内容をDBに登録する
        /// </remarks>
        private void ApplyBtn_Click(object sender, RoutedEventArgs e) {

            // 管理権限のチェック
            UserDataModel userInfo = null;
            // Admin rights are read from the DB on every apply. A non-admin gets a notice, and the
            // method returns before any check, save or reload.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (userInfo.AdminFlag == 0) {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // 入力内容のチェック
            if (!this.CheckSequenceInfo()) {
                // CheckSequenceInfo has already turned each failing box red. The name must pass
                // CheckStringName for 1 to 16 characters, and a non-empty detail for 1 to 64.
                MessageBox.Show(Properties.Resources.TAB_SET_0002_0005_001, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Removing the handler before adding it keeps a single subscription, whether or not an
            // edit had detached it.
            this.SeqFilterTxt.Filter -= this.SeqFilterTxt_FilterButtonClick;
            this.SeqFilterTxt.Filter += this.SeqFilterTxt_FilterButtonClick;

            // 選択されているノードを取得する
            SequenceTreeViewItem selectedNode = this.SequenceTreeView.SelectedItem as SequenceTreeViewItem;
            // Without a selection there is nothing to save. The filter handler has already been
            // re-attached by then.
            if (selectedNode == null) {
                return;
            }

            // Sequences and folders are saved differently. A sequence has its own DB record, while
            // a folder exists only as an entry in the hierarchy.
            if (selectedNode.SequenceInfo != null) {
                // シーケンスの場合

                // シーケンス名の重複を確認する
                if (this.GetSequenceNameList(this.SequenceTreeView.Items, selectedNode) > 0) {
                    // GetSequenceNameList found another sequence with the typed name. The name box
                    // turns red and nothing is saved.
                    this.ItemNameTxt.Background = _redBrush;
                    MessageBox.Show(Properties.Resources.TAB_SET_0005_0001, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                } else {
                    // A name that passes clears any red left over from an earlier failed attempt.
                    if (this.ItemNameTxt.Background.Equals(_redBrush)) {
                        this.ItemNameTxt.Background = _baseBrush;
                    }
                }

                // 入力されたシーケンス情報を設定する
                SequenceSettingModel seqInfo = this.SetSequneceInfo();

                // RegistFlg chooses between adding and updating. 0 means the node has never been
                // applied, so AddSequenceInfo is used. Any other value means UpdateSequenceInfo.
                if (selectedNode.RegistFlg == 0) {
                    // 新規追加
                    this._EditType = 0;
                } else {
                    // 修正
                    this._EditType = 1;
                }

                bool resultFlg = true;

                // A result of 2 from UpdateSequenceInfo or AddSequenceInfo counts as failure here.
                // It turns the name red and shows the same message as the duplicate check above.
                // Any other result is treated as success.
                if (this._EditType == 1) {
                    // 更新する
                    if (ASDBRemoteObjectManager.Instance.ASDB.UpdateSequenceInfo(seqInfo) == 2) {
                        resultFlg = false;
                        this.ItemNameTxt.Background = _redBrush;
                    } else {
                        if (this.ItemNameTxt.Background.Equals(_redBrush)) {
                            this.ItemNameTxt.Background = _baseBrush;
                        }
                        // 更新したシーケンスの情報を設定する
                        selectedNode.Title = this.ItemNameTxt.Text;
                        selectedNode.TitleDetail = this.ItemDetailTxt.Text;
                        // RegistFlg 1 lets GetHierarchyInfo include the node when the hierarchy is
                        // saved below.
                        selectedNode.RegistFlg = 1;
                    }
                } else {
                    // 追加する
                    if (ASDBRemoteObjectManager.Instance.ASDB.AddSequenceInfo(seqInfo) == 2) {
                        resultFlg = false;
                        this.ItemNameTxt.Background = _redBrush;
                    } else {
                        if (this.ItemNameTxt.Background.Equals(_redBrush)) {
                            this.ItemNameTxt.Background = _baseBrush;
                        }
                        // 追加したシーケンスの情報を設定する
                        selectedNode.Title = this.ItemNameTxt.Text;
                        selectedNode.TitleDetail = this.ItemDetailTxt.Text;
                        // A newly added sequence is now registered too, so a later Apply on it
                        // takes the update path.
                        selectedNode.RegistFlg = 1;
                    }
                }

                // On failure the method returns before the hierarchy is saved and before the tree
                // is reloaded, so the user's edit stays on screen to be corrected.
                if (!resultFlg) {
                    MessageBox.Show(Properties.Resources.TAB_SET_0005_0001, Properties.Resources.COMMON_0010, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            } else {
                // フォルダの場合
                ItemsControl parentNode = selectedNode.Parent as ItemsControl;

                // フォルダ名の重複を確認する
                if (this.GetFolderNameList(parentNode.Items, selectedNode) > 0) {
                    // A sibling folder already has the typed name. Folder names are compared only
                    // with the direct children of the same parent, not with the whole tree.
                    this.ItemNameTxt.Background = _redBrush;
                    MessageBox.Show(Properties.Resources.TAB_SET_0005_0001, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                } else {
                    if (this.ItemNameTxt.Background.Equals(_redBrush)) {
                        this.ItemNameTxt.Background = _baseBrush;
                    }
                }
                // A folder has no record of its own. Its name and detail are stored only when the
                // hierarchy is written below.
                selectedNode.Title = this.ItemNameTxt.Text;
                selectedNode.TitleDetail = this.ItemDetailTxt.Text;
                selectedNode.RegistFlg = 1;
            }

            // フォルダシーケンスの階層情報をDBに登録する
            List<HierarchySettingModel> hierarList;
            List<HierarchySequenceModel> hieSeqList;
            // The hierarchy is saved after the sequence record because GetHierarchyInfo reads the
            // sequence list from the DB and finds each sequence's ID by name. Saving it first
            // would miss a sequence that is being added or renamed.
            this.GetHierarchyInfo(out hierarList, out hieSeqList);
            ASDBRemoteObjectManager.Instance.ASDB.SetSequenceHierarchyInfo(hierarList, hieSeqList);

            // Same name-length rule as in the delete and cancel paths.
            int maxName;
            if (!ConstantManager.OptionList.Contains(OptionFunction.ASx_PLUS_E500_SEQUENCE)) {
                maxName = SequenceSettingPart.MAX_FOLDER_NAME_LENGTH;
            } else {
                maxName = 64;
            }

            // 管理対象ツリーを再設定する
            List<TreeViewItemViewModel> tmpList = this._bindingSouceSequenceList;
            // As after a delete, the tree is rebuilt from the DB and the expand state is copied
            // from the previous list by ID.
            this._bindingSouceSequenceList = new List<TreeViewItemViewModel>();
            this.SequenceTreeView.Items.Clear();
            TreeViewItemAssistant.SetSettingSequenceTreeViewItems(this.SequenceTreeView.Items, out this._bindingSouceSequenceList, maxName, this.FONT_SIZE_S, null, true, TreeViewItemAssistant.BehaviorModes.Setting);
            SetPrevIsExpandedSequenceList(tmpList, this._bindingSouceSequenceList);
            // ルートノードの書式を設定する
            foreach (TreeViewItem viewItem in this.SequenceTreeView.Items) {
                // Root nodes get the middle bold style again after the reload.
                viewItem.FontSize = FONT_SIZE_M;
                viewItem.FontWeight = FontWeights.Bold;
            }

            // シーケンスツリー表示を初期化（ボタンなど）
            this.InitDisplay();

            // 設定更新を報知
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Sequence);

            // 再起動する
            this.Cursor = Cursors.Wait;
            // A reboot notice follows the sequence-change notice, so other parts can reload. The
            // wait cursor shows while the handlers run.
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.RebootChild);
            // The arrow cursor returns once the notice handlers have finished, because both
            // notices are raised on the UI thread in sequence.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// キャンセルボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">押下イベント情報</param>
        /// <remarks>
        /// 入力した情報を無視して表示をリロードする
        /// </remarks>
        private void CancelBtn_Click(object sender, RoutedEventArgs e) {
            // Cancel applies the same name-length limit as every other tree load.
            int maxName;
            if (!ConstantManager.OptionList.Contains(OptionFunction.ASx_PLUS_E500_SEQUENCE)) {
                maxName = SequenceSettingPart.MAX_FOLDER_NAME_LENGTH;
            } else {
                maxName = 64;
            }

            // Cancel reloads the tree from the DB and drops unsaved nodes. The expand state is not
            // restored here.
            this.SeqFilterTxt.Filter -= this.SeqFilterTxt_FilterButtonClick;
            this.SeqFilterTxt.Filter += this.SeqFilterTxt_FilterButtonClick;
            this.SequenceTreeView.Items.Clear();
            TreeViewItemAssistant.SetSettingSequenceTreeViewItems(this.SequenceTreeView.Items, out this._bindingSouceSequenceList, maxName, this.FONT_SIZE_S, null, true, TreeViewItemAssistant.BehaviorModes.Setting);
            // ルートノードの書式を設定する
            foreach (TreeViewItem viewItem in this.SequenceTreeView.Items) {
                viewItem.FontSize = FONT_SIZE_M;
                viewItem.FontWeight = FontWeights.Bold;
            }
            // InitDisplay unlocks the tree, the filter and the add buttons that an edit had
            // locked. It also recounts sequences and folders from the reloaded tree, so nodes that
            // were never applied drop out of the counts.
            this.InitDisplay();
        }

        /// <summary>
        /// シーケンスツリービュー右クリック時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">マウスボタン押下イベント情報</param>
        /// <remarks>
        /// マウス位置のノードを選択する
        /// </remarks>
        private void SequenceTreeView_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e) {
            //マウスの位置を見て選択状態を決める
            SequenceTreeViewItem hit = this.GetTreeViewItemFromPoint(this.SequenceTreeView, e.GetPosition(this.SequenceTreeView));
            // The node under the pointer is selected on right-click, so actions started from the
            // context menu, such as adding a folder, work on the node that was clicked.
            if (hit != null) {
                hit.IsSelected = true;
            } else {
                // A click on empty space clears the selection, so that New Folder or New Sequence
                // adds at root level.
                DeviceTreeViewItem selected = this.SequenceTreeView.SelectedItem as DeviceTreeViewItem;
                if (selected != null) {
                    // 選択を解除する
                    selected.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// シーケンスツリービュー左ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">マウスボタン押下イベント情報</param>
        /// <remarks>
        /// マウス位置のノードを選択してドラッグを準備する
        /// </remarks>
        private void SequenceTreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // The hit test uses the position relative to the tree and climbs the templated
            // parents, so a click on a node's text or icon still finds the node.
            SequenceTreeViewItem hit = this.GetTreeViewItemFromPoint(this.SequenceTreeView, e.GetPosition(this.SequenceTreeView));
            if (hit != null) {
                hit.IsSelected = true;
                // MouseMove is subscribed only while the button is down. A move then starts a drag
                // in SequenceTreeViewItem_MouseMove, and both button-up and the end of a drag
                // unsubscribe it.
                this.SequenceTreeView.MouseMove += this.SequenceTreeViewItem_MouseMove;

                // For a folder, IsAddFolder decides whether another folder may go inside it, from
                // the total folder count and the folder's depth.
                if (hit.SequenceInfo == null) {
                    // フォルダ階層上限数を超えているかチェックする
                    if (!IsAddFolder(hit)) {
                        this.NewFolderBtn.IsEnabled = false;
                        this.ContextAddButton.IsEnabled = false;
                    } else {
                        this.NewFolderBtn.IsEnabled = true;
                        this.ContextAddButton.IsEnabled = true;
                    }
                }

                // D&Dを判定するためマウスキャプチャする
                this.Dispatcher.BeginInvoke(new Action(() => {
                    // Capture is requested through BeginInvoke, after the current mouse event has
                    // finished. The tree then keeps receiving moves and the button-up even if the
                    // pointer leaves it.
                    this.SequenceTreeView.CaptureMouse();
                }));

            } else {
                // 選択状態をクリアする
                SequenceTreeViewItem c = this.SequenceTreeView.SelectedItem as SequenceTreeViewItem;
                // A click on empty space clears the selection, and the buttons are checked again
                // for an add at root level. New Sequence is disabled when the tree already holds
                // 20 sequences.
                if (c != null) {
                    c.IsSelected = false;
                    // シーケンス数上限を超えているかチェックする
                    if (this.GetSequenceNodeCount(this.SequenceTreeView.Items) >= MAX_SEQ_NUM) {
                        this.NewSequenceBtn.IsEnabled = false;
                    }

                    // フォルダ階層上限数を超えているかチェックする
                    if (!IsAddFolder(c)) {
                        this.NewFolderBtn.IsEnabled = false;
                        this.ContextAddButton.IsEnabled = false;
                    } else {
                        this.NewFolderBtn.IsEnabled = true;
                        this.ContextAddButton.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// シーケンスツリービュー左ボタンアップ時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">マウスボタン押下イベント情報</param>
        /// <remarks>
        /// シーケンスツリーの情報を表示する
        /// </remarks>
        private void SequenceTreeView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {

            // Uses the selection made on button-down instead of hit-testing again.
            // SequenceTreeViewItem_MouseMove also calls this handler with null arguments after a
            // drag, so the arguments are never read.
            SequenceTreeViewItem item = this.SequenceTreeView.SelectedItem as SequenceTreeViewItem;
            if (item != null) {
                // The drag handler and capture are released on every button-up so that a later
                // mouse move cannot start a drag.
                this.SequenceTreeView.MouseMove -= this.SequenceTreeViewItem_MouseMove;
                // Capture taken on button-down is released so other controls get the mouse again.
                this.SequenceTreeView.ReleaseMouseCapture();
                // The display update is posted through BeginInvoke, so it runs after the selection
                // change has been processed.
                if (item.IsSelected == true) {
                    // 選択ノードの情報を表示する
                    this.Dispatcher.BeginInvoke(new Action(() => {
                        // フォルダ階層数をチェックする
                        int nodeLevel = this.GetNodeLevel(item);
                        // フォルダ階層上限数を超えているかチェックする
                        if (!IsAddFolder(item)) {
                            // The folder-add buttons follow IsAddFolder for the selected node,
                            // whether it is a folder or a sequence.
                            this.NewFolderBtn.IsEnabled = false;
                            this.ContextAddButton.IsEnabled = false;
                        } else {
                            this.NewFolderBtn.IsEnabled = true;
                            this.ContextAddButton.IsEnabled = true;
                        }

                        // Any selected node can be renamed, deleted or cancelled. The controls
                        // that follow depend on whether the node is a sequence or a folder.
                        this.ItemNameTxt.IsEnabled = true;
                        this.ItemDetailTxt.IsEnabled = true;
                        this.DeleteBtn.IsEnabled = true;
                        this.CancelBtn.IsEnabled = true;

                        // シーケンスを選択した状態の動作
                        SequenceListModel seqInfo = item.SequenceInfo;
                        // Sequence branch: the name, detail and steps of the stored sequence are
                        // loaded into the editors.
                        if (seqInfo != null) {
                            this.ItemNameTxt.Text = item.Title;
                            this.ItemDetailTxt.Text = item.TitleDetail;
                            // 機器グループツリーの機器選択関連情報を表示する
                            TreeViewItemAssistant.SetTreeViewItemVisible(true, this._bindingSouceGroupList);
                            _filteringTree = FILTERING_TREE_GROUP; ;
                            this.CamFolGrpFilterTxt.IsEnabled = true;
                            this.CamFolGrpFilterTxt.Text = null;

                            // The sequence's ID is kept in _seqInfo. SetSequneceInfo reads it back
                            // on Apply to tell the DB which sequence is meant.
                            this._seqInfo.SequenceSeq = seqInfo.SequenceSeq;

                            // The step list is rebuilt from the stored groups, in the order of
                            // SeqCameraGroupData.
                            StepListView.Items.Clear();

                            if (seqInfo.SeqCameraGroupData != null) {
                                foreach (CameraGroupModel seqGrpInfo in seqInfo.SeqCameraGroupData) {
                                    // Entries with GroupSeq 0 are not shown as steps, which
                                    // matches the zero-group case skipped on save.
                                    if (seqGrpInfo.GroupSeq != 0) {
                                        // Each step row holds its CameraGroupModel in Tag.
                                        // SetSequneceInfo reads the group ID from it, and the step
                                        // preview reads the layout and panes from it.
                                        ListViewItem groupItem = new ListViewItem();
                                        groupItem.Tag = seqGrpInfo;
                                        groupItem.Content = seqGrpInfo.GroupName;
                                        // White text matches the rows added by drag and drop in
                                        // OnDrop and setGroupList.
                                        groupItem.Foreground = Brushes.White;

                                        StepListView.Items.Add(groupItem);
                                    }
                                }
                            }
                            // A new sequence still carrying the default name keeps Apply disabled
                            // until it is renamed.
                            if (item.Title != this.DEFAULT_SEQUENCE_NAME) {
                                this.ApplyBtn.IsEnabled = this.UpdateButtonCheck();
                            }

                            // The preview is cleared so panes from an earlier group click do not
                            // stay next to the newly loaded sequence.
                            this.PreviewGrid.Children.Clear();
                            this.PreItemNameTitle.Text = null;
                            this.PreItemDetailTitle.Text = null;
                            this.PreItemNameTxt.Text = null;
                            this.PreItemDetail.Text = null;
                        } else {
                            // Folder branch: only the name and detail can be edited, so the group
                            // tree is hidden and the step list emptied.
                            this.ItemNameTxt.Text = item.Title;
                            this.ItemDetailTxt.Text = item.TitleDetail;

                            // フォルダを選択した場合は機器グループツリーの機器選択関連情報は非表示にする
                            this.CamFolGrpFilterTxt.IsEnabled = false;
                            this.CamFolGrpFilterTxt.Text = null;
                            // Hiding the group tree's contents also prevents groups from being
                            // dragged in as steps while a folder is selected.
                            TreeViewItemAssistant.SetTreeViewItemVisible(false, this._bindingSouceGroupList);

                            StepListView.Items.Clear();
                        }

                        // Example: a sequence stored with five groups that have a non-zero
                        // GroupSeq shows 5/64. A folder shows 0/64.
                        this.StepCountTxt.Text = StepListView.Items.Count.ToString() + "/" + MAX_STEP_COUNT.ToString();
                    })); // BeginInvoke
                }// if
            }// if
        }

        /// <summary>
        /// マウスが動いた場合の処理。D&D始動
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">マウスイベントデータ</param>
        private void SequenceTreeViewItem_MouseMove(object sender, MouseEventArgs e) {
            // Only the selected node is dragged. The node under the pointer was selected on
            // button-down.
            SequenceTreeViewItem draggedItem = this.SequenceTreeView.SelectedItem as SequenceTreeViewItem;
            if (draggedItem != null) {
                if (draggedItem.IsSelected) {
                    // ドラッグイベント
                    DragDrop.DoDragDrop(draggedItem, draggedItem, DragDropEffects.Move);
                    // DoDragDrop returns only once the drop or cancel has happened, so the handler
                    // is removed and capture released after the whole drag.
                    this.SequenceTreeView.MouseMove -= this.SequenceTreeViewItem_MouseMove;
                    this.SequenceTreeView.ReleaseMouseCapture();
                    // シーケンスツリービュー左ボタンアップ時の処理
                    this.SequenceTreeView_PreviewMouseLeftButtonUp(null, null);
                }
            }
        }

        /// <summary>
        /// ドラッグエンターないしドラッグオーバー時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">ドラッグ&ドロップイベントの情報</param>
        private void SequenceTreeViewItem_DragEnterAndOver(object sender, DragEventArgs e) {
            // ドラッグの許可判定
            DragDropEffects effect = DragDropEffects.None;
            // Only nodes of this tree's own type are accepted. Group nodes and step rows dragged
            // over the sequence tree get no effect.
            if (e.Data.GetDataPresent(typeof(SequenceTreeViewItem))) {
                // ドラッグデータを取得する
                SequenceTreeViewItem dragedItem = e.Data.GetData(typeof(SequenceTreeViewItem)) as SequenceTreeViewItem;
                if (dragedItem != null) {

                    // マウス位置の情報を取得する
                    SequenceTreeViewItem hit = this.GetTreeViewItemFromPoint(this.SequenceTreeView, e.GetPosition(this.SequenceTreeView));
                    // Over a node, that node is selected while the drag passes over it. Drop moves
                    // the item only when the node under the pointer is selected, so this selection
                    // is what permits the move.
                    if (hit != null) {
                        // ノード上
                        hit.IsSelected = true;
                        // CheckDropAllowsNode refuses the node itself and any node inside its own
                        // subtree. It also refuses a sequence as the target for a folder, and any
                        // move that would go past MAX_HIERARCHY levels.
                        if (this.CheckDropAllowsNode(hit, dragedItem)) {
                            effect = e.AllowedEffects;
                        }
                    } else {
                        // ツリー上
                        TreeView tree = sender as TreeView;
                        if (tree != null) {
                            SequenceTreeViewItem selectedItem = tree.SelectedItem as SequenceTreeViewItem;
                            if (selectedItem != null) {
                                // Clearing the selection over empty space is what lets Drop treat
                                // the drop as a move to root level.
                                selectedItem.IsSelected = false;
                            }
                            // Empty tree space accepts both folders and sequences. Drop then moves
                            // them to the root list.
                            effect = e.AllowedEffects;
                        }
                    }
                }
            }

            // Setting Handled keeps the tree's own handling from overriding the effect chosen
            // here.
            e.Effects = effect;
            e.Handled = true;
        }

        /// <summary>
        /// ドロップ処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">ドラッグ＆ドロップイベントデータ</param>
        private void SequenceTreeViewItem_Drop(object sender, DragEventArgs e) {
            // ドラッグデータを取得する
            SequenceTreeViewItem dragedItem = e.Data.GetData(typeof(SequenceTreeViewItem)) as SequenceTreeViewItem;
            // Data of any other type yields null here and the drop is ignored.
            if (dragedItem != null) {

                // ドラッグした場所のノードを取得する
                SequenceTreeViewItem droppedItem = this.GetTreeViewItemFromPoint(this.SequenceTreeView, e.GetPosition(this.SequenceTreeView));
                // A node under the pointer means a move next to or into that node. No node means a
                // move to root level.
                if (droppedItem != null) {
                    ItemCollection destination = null;

                    // 移動先のコレクションを決定する
                    if (droppedItem.SequenceInfo == null && dragedItem.SequenceInfo == null) {
                        destination = droppedItem.Items;
                    } else if (droppedItem.SequenceInfo == null) {
                        destination = droppedItem.Items;
                    } else {
                        destination = (droppedItem.Parent as ItemsControl).Items;
                    }

                    // フォルダを移動する場合、移動先のコレクション内でユニークな名称に変更する
                    if (dragedItem.SequenceInfo == null) {
                        // A folder is renamed to be unique among the folders of the target list,
                        // the same rule Apply checks for folder names.
                        dragedItem.Title = this.GetNewFolderName(dragedItem, destination);
                    }

                    // Drop位置にあるノードが選択された状態であればドラッグしたアイテムを移動する
                    if (droppedItem.IsSelected == true) {
                        // The move happens only while the target node is selected, which
                        // DragEnterAndOver did when it accepted that node.
                        if (droppedItem.SequenceInfo == null && dragedItem.SequenceInfo == null) {
                            // 移動前の親列から削除
                            ItemsControl dragedParent = dragedItem.Parent as ItemsControl;
                            if (dragedParent != null) {
                                // The node must leave its old parent before it is added elsewhere,
                                // because a WPF element can be the item of only one ItemsControl
                                // at a time.
                                dragedParent.Items.Remove(dragedItem);
                            }

                            // 移動後の列へ追加
                            dragedItem.FontSize = droppedItem.FontSize;
                            dragedItem.FontWeight = droppedItem.FontWeight;
                            destination.Add(dragedItem);
                            dragedItem.IsSelected = true;
                        } else if (droppedItem.SequenceInfo == null) {
                            // 移動前の親列から削除
                            ItemsControl dragedParent = dragedItem.Parent as ItemsControl;
                            if (dragedParent != null) {
                                dragedParent.Items.Remove(dragedItem);
                            }

                            // 移動後の列へ追加
                            dragedItem.FontSize = this.FONT_SIZE_S;
                            dragedItem.FontWeight = FontWeights.Normal;
                            destination.Add(dragedItem);
                            // 移動後の列を拡張する
                            droppedItem.IsExpanded = true;
                            dragedItem.IsSelected = true;
                        } else {
                            // The index is read before the dragged node is removed. When both
                            // nodes share a parent and the dragged node came first, the insert
                            // lands one slot further along.
                            int position = (droppedItem.Parent as ItemsControl).Items.IndexOf(droppedItem);

                            // 移動前の親列から削除
                            ItemsControl dragedParent = dragedItem.Parent as ItemsControl;
                            if (dragedParent != null) {
                                dragedParent.Items.Remove(dragedItem);
                            }

                            // 移動後の列へ追加
                            destination.Insert(position, dragedItem);
                            // The moved node stays selected. The button-up handler, called after
                            // the drag, then shows its details.
                            dragedItem.IsSelected = true;
                        }
                    }
                } else {
                    // Handles a drop on empty tree space.
                    TreeView tree = sender as TreeView;
                    // Only runs when DragOver cleared the selection, meaning the drop was on empty
                    // tree space.
                    if (tree != null && tree.SelectedItem == null) {
                        ItemsControl dragedParent;
                        // At root level a folder goes right after the last root folder and a
                        // sequence goes to the end, so folders stay ahead of sequences at the
                        // root.
                        if (dragedItem.SequenceInfo == null) {

                            // 移動前の親から削除
                            dragedItem.Title = this.GetNewFolderName(dragedItem, this.SequenceTreeView.Items);
                            // The unique name was computed against the root list before the node
                            // left its old parent, so the node's own title takes no part in the
                            // check.
                            dragedParent = dragedItem.Parent as ItemsControl;
                            if (dragedParent != null) {
                                dragedParent.Items.Remove(dragedItem);
                            }

                            // １番下のフォルダ列の最後尾へ追加
                            this.SequenceTreeView.Items.Insert(this.GetLastFolderNodeIndex(this.SequenceTreeView.Items) + 1, dragedItem);

                            // Root nodes use the middle bold style, the same as every tree reload
                            // sets.
                            dragedItem.FontSize = this.FONT_SIZE_M;
                            dragedItem.FontWeight = FontWeights.Bold;
                            dragedItem.IsSelected = true;
                        } else {
                            // 移動前の親から削除
                            dragedParent = dragedItem.Parent as ItemsControl;
                            if (dragedParent != null) {
                                dragedParent.Items.Remove(dragedItem);
                            }

                            // 移動後の列へ追加
                            this.SequenceTreeView.Items.Add(dragedItem);
                            dragedItem.FontSize = this.FONT_SIZE_M;
                            dragedItem.FontWeight = FontWeights.Bold;
                            dragedItem.IsSelected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 機械ツリー左クリック時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">マウスボタン押下イベント情報</param>
        private void DeviceTreeViewItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Attached to each group tree node through SetGroupTreeView, so sender is the clicked
            // node.
            GroupTreeViewItem treeNode = sender as GroupTreeViewItem;

            // ドラッグイベント
            DragDrop.DoDragDrop(treeNode, treeNode, DragDropEffects.Move);

            // DoDragDrop returns only after the drag ends, so the selection and preview below are
            // updated afterwards.
            treeNode.IsSelected = true;

            if (treeNode.GroupInfo != null) {
                // While a group preview is being built, further clicks are ignored. The flag is
                // set back to true once the loop ends.
                if (!_procGroupTreeClickFlg) {
                    return;
                }

                // Clears the flag before the preview is built so that another click arriving
                // meanwhile returns early.
                this._procGroupTreeClickFlg = false;

                // 機器グループの場合

                //レイアウト設定
                int screenCoutn = treeNode.GroupInfo.ScreenCount;
                // SetLayout clears PreviewGrid and adds one Border per pane in a fixed order. Each
                // pane's position in that order is what AreaNo is matched against below.
                SetLayout(screenCoutn);

                CameraGroupModel groupInfo = treeNode.GroupInfo;
                UIElementCollection borderList = PreviewGrid.Children;
                Collection<CameraGroupDataModel> camlist = groupInfo.CameraGroupData;

                //機器グループ情報が取得出来ている時
                if (groupInfo.CameraGroupData != null) {

                    //カメラ画像保管用
                    Dictionary<int, Grid> camGridList = new Dictionary<int, Grid>();

                    //機器グループ詳細情報
                    foreach (Border border in borderList) {
                        // A pane's index in PreviewGrid.Children is compared with AreaNo - 1, so
                        // AreaNo counts from 1. AreaNo 3 fills the third pane that CreateImage
                        // added.
                        int borderIndex = PreviewGrid.Children.IndexOf(border);
                        //表示可能な機器グループ数分
                        foreach (CameraGroupDataModel camInfo in camlist) {
                            //機器表示位置を確認して一致したものを表示する
                            if (borderIndex == camInfo.AreaNo - 1) {
                                //ツリーで選択された時にDragNDDrop処理用に保持しておくTreeViewItem
                                DeviceTreeViewItem deviceItem = new DeviceTreeViewItem();
                                // The device node built here carries icons chosen by the pan-tilt
                                // type, along with the camera's name and IDs. It ends up in the
                                // pane Image's Tag.
                                deviceItem.Icon = ResourceAssistant.GetCameraIcon(camInfo.PanTiltType);
                                deviceItem.IconSelected = ResourceAssistant.GetCameraSelectedIcon(camInfo.PanTiltType);
                                deviceItem.IconExpanded = ResourceAssistant.GetCameraIcon(camInfo.PanTiltType);
                                deviceItem.IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(camInfo.PanTiltType);
                                deviceItem.Title = camInfo.CameraName;
                                deviceItem.EquipmentID = camInfo.EquipmentId;
                                deviceItem.CameraID = camInfo.CameraId;

                                // Each pane's Border holds the Grid made by GetImageControl, with
                                // a Viewbox first and the Image second.
                                Grid childGrid = border.Child as Grid;
                                Image camGridImage = new Image();

                                // The loop skips the Viewbox and stops at the first Image. The new
                                // Image created above is kept only if no Image is found.
                                foreach (var child in childGrid.Children) {
                                    if (child is Image) {
                                        camGridImage = child as Image;
                                        break;
                                    }
                                }
                                // The device node stays on the Image's Tag so other code can find
                                // which camera the pane shows.
                                camGridImage.Tag = deviceItem;

                                if (camInfo.CameraId != 0) {
                                    this.PreItemNameTitle.Text = SettingMessageResource.SEQUENCE_SETTING_PART_0020;
                                    this.PreItemDetailTitle.Text = SettingMessageResource.SEQUENCE_SETTING_PART_0021;
                                    this.PreItemNameTxt.Text = treeNode.Title;
                                    this.PreItemDetail.Text = treeNode.TitleDetail;
                                    // Camera ID 0 marks an empty pane. Such panes get no snapshot
                                    // and do not change the preview titles.
                                    camGridList.Add(camInfo.CameraId, childGrid);
                                }
                                // Only the first camera entry with a matching AreaNo fills a pane.
                                // Later entries with the same AreaNo are ignored.
                                break;
                            }
                        }
                    }

                    // Loads start only after every pane has been matched. ImageSet is async void
                    // and returns at its first await, so the snapshots for all panes load side by
                    // side.
                    foreach (var camPair in camGridList) {
                        ImageSet(camPair);
                    }
                }
                // The flag is reset once the loads have been started, not when they finish, so the
                // next click can begin while snapshots are still arriving.
                _procGroupTreeClickFlg = true;
            } else {
                // A folder in the group tree shows one empty pane and clears the preview titles.
                SetLayout(1);
                this.PreItemNameTitle.Text = null;
                this.PreItemDetailTitle.Text = null;
                this.PreItemNameTxt.Text = null;
                this.PreItemDetail.Text = null;
            }
        }

        /// <summary>
        /// 機械ツリー左ボタンアップ時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">マウスボタン押下イベント情報</param>
        private void DeviceTreeViewItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
        }

        /// <summary>
        /// ドラッグエンター時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">ドラッグ&ドロップイベントの情報</param>
        private void OnDragEner(object sender, DragEventArgs e) {
            // シーケンスツリーのノードはドロップさせない
            if (e.Data.GetData(typeof(SequenceTreeViewItem)) is SequenceTreeViewItem) {
                // Nodes dragged from the sequence tree are refused by the step list. Group nodes
                // and step rows are accepted.
                e.Effects = DragDropEffects.None;
            } else {
                e.Effects = e.AllowedEffects;
            }
            // Marked handled so that the list's own handling does not override the effect chosen
            // here.
            e.Handled = true;
        }

        /// <summary>
        /// StepListViewにDragAndDrop時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">ドラッグ＆ドロップイベントデータ</param>
        private void OnDrop(object sender, DragEventArgs e) {
            // Null when the drag carries a step row from this list rather than a group node from
            // the group tree.
            GroupTreeViewItem treeDrop = e.Data.GetData(typeof(GroupTreeViewItem)) as GroupTreeViewItem;

            ListViewItem stepListItem = new ListViewItem();

            // ドロップ先
            ListViewItem lvDroped = e.Source as ListViewItem;
            // ドラッグ実行されたリストビューアイテム
            ListViewItem lvDraged = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;

            // No ListViewItem in the drag data means the drag came from the group tree, not from a
            // reorder inside the step list.
            if (lvDraged == null) {
                //フォルダーの中のグループを含めてステップの上限を超えていないか確認する
                if (StepListView.Items.Count + (treeDrop.GroupInfo == null ? this.GetGroupCount(treeDrop) : 1) > MAX_STEP_COUNT) {
                    // 上限超過を通知する
                    MessageBox.Show(Properties.Resources.TAB_SET_0006_0001, Properties.Resources.TAB_SET_COMMON_0003, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // Example: 60 steps plus a dropped folder holding five groups makes 65, which
                    // is over 64, so nothing is added. A single group makes 61 and is accepted.
                    return;
                }

                //ドラッグしてきたアイテムがフォルダの場合
                if (treeDrop.GroupInfo == null) {
                    // A folder adds every group beneath it, at any depth, in tree order through
                    // setGroupList.
                    this.setGroupList(treeDrop);
                } else {
                    //ドラッグしてきたアイテムを最後に挿入する
                    CameraGroupModel groupInfo = treeDrop.GroupInfo;
                    // A single group is added as one row at the end of the list, with its model
                    // kept in Tag.
                    stepListItem.Tag = groupInfo;
                    stepListItem.Content = treeDrop.GroupInfo.GroupName;
                    stepListItem.Foreground = Brushes.White;
                    StepListView.Items.Add(stepListItem);
                }

                // After groups are added, Apply depends only on admin rights. The default-name
                // rule is checked only when the name box changes.
                this.ApplyBtn.IsEnabled = this.UpdateButtonCheck();
                this.StepCountTxt.Text = StepListView.Items.Count.ToString() + "/" + MAX_STEP_COUNT.ToString();
                return;
            }

            //データ取得
            //列を全部リストに落とす
            List<ListViewItem> dropItemList = new List<ListViewItem>();
            //ドロップ位置の列
            int insertedIndex = StepListView.Items.IndexOf(lvDroped);
            // A drop outside any row targets the end of the list.
            if (lvDroped == null) {
                // The drop index can be Count here, one past the last row. The loop below never
                // matches it, and the append after the loop covers it.
                insertedIndex = StepListView.Items.Count;
            }

            // Example: rows A, B, C, D with A dropped on C (index 2). A is skipped at 0, B is
            // added, A goes in before C at 2, then D, giving B, A, C, D. Dropping D on B gives A,
            // D, B, C.
            int cnt = 0;

            foreach (ListViewItem listItem in StepListView.Items) {

                //挿入位置に突っ込む
                if (cnt == insertedIndex) {
                    // The dragged row is placed at the drop index, in front of the row that
                    // currently sits there.
                    dropItemList.Add(lvDraged);
                }

                // Skips the dragged item at its old position unless that position is the drop
                // index itself.
                if (listItem == lvDraged && cnt != insertedIndex) {
                    cnt++;
                    continue;
                } else {
                    dropItemList.Add(listItem);
                    cnt++;
                }
            }

            // The loop never reaches index Count, so a drop at the end appends the dragged item
            // here.
            if (insertedIndex == StepListView.Items.Count && cnt == StepListView.Items.Count) {
                // Example: dropping A below the last of rows A, B, C leaves a target index of 3,
                // so B and C are copied and A is appended, giving B, C, A.
                dropItemList.Add(lvDraged);
            }

            // Dropping an item onto itself adds it twice, which makes the new list longer than the
            // old one. That case is detected here and nothing changes.
            if (StepListView.Items.Count < dropItemList.Count) {
                return;
            }

            // The list is rebuilt in the new order instead of moving one row.
            StepListView.Items.Clear();

            foreach (ListViewItem addItem in dropItemList) {
                StepListView.Items.Add(addItem);
                if (lvDraged == addItem) {
                    // The moved row stays selected, so the button-up call made after the drag
                    // shows its preview.
                    addItem.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// 右クリックしてコンテキストが表示された時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">マウスボタン押下イベント情報</param>
        private void StepListView_PreviewMouseRightButtonDown(object sender, RoutedEventArgs e) {
            // The context menu's delete item is enabled only when there is at least one step. An
            // empty list disables it.
            if (StepListView.Items.Count > 0) {
                this.ContextDelButton.IsEnabled = true;
            } else {
                this.ContextDelButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// ステップリスト選択後の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">マウスボタン押下イベント情報</param>
        /// <remarks>
        /// ステップリストのドラッグを準備する
        /// </remarks>
        private void StepListView_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e) {
            // e.Source is a row only when the press came from a ListViewItem. A press on empty
            // list space selects nothing and arms no drag.
            ListViewItem item = e.Source as ListViewItem;
            if (item != null) {
                item.IsSelected = true;
                // The drag handler is attached to the row itself and detached on button-up or
                // after the drag.
                item.MouseMove += this.StepListView_MouseMove;
            }
        }

        /// <summary>
        /// ステップリスト選択解除後の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">マウスボタン押下イベント情報</param>
        /// <remarks>
        /// ステップリストの情報を表示する
        /// </remarks>
        private void StepListView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Also called with null arguments after a step drag ends, so it reads the selected row
            // instead of the event.
            ListViewItem item = this.StepListView.SelectedItem as ListViewItem;
            if (item != null) {
                // The drag handler is removed from the row once the button is released.
                item.MouseMove -= this.StepListView_MouseMove;

                // 選択機器グループ詳細情報を取得
                CameraGroupModel groupInfo = item.Tag as CameraGroupModel;
                // The row's Tag holds the group it was created with, and that group's ScreenCount
                // picks the preview layout.
                int screenCoutn = groupInfo.ScreenCount;
                SetLayout(screenCoutn);

                UIElementCollection borderList = PreviewGrid.Children;
                Collection<CameraGroupDataModel> camlist = groupInfo.CameraGroupData;
                //機器グループ情報が取得出来ている時
                if (groupInfo.CameraGroupData != null) {

                    //カメラ画像保管用
                    Dictionary<int, Grid> camGridList = new Dictionary<int, Grid>();

                    //機器グループ詳細情報
                    foreach (Border border in borderList) {
                        // Writes a trace line to the console once for each pane.
                        Console.WriteLine("foreachStart_StepListView_PreviewMouseLeftButtonDown");
                        // The same AreaNo matching as for group-tree clicks: the pane at index n
                        // takes the camera whose AreaNo is n + 1.
                        int borderIndex = PreviewGrid.Children.IndexOf(border);
                        //表示可能な機器グループ数分
                        foreach (CameraGroupDataModel camInfo in camlist) {
                            //機器表示位置を確認して一致したものを表示する
                            if (borderIndex == camInfo.AreaNo - 1) {
                                //ツリーで選択された時にDragNDDrop処理用に保持しておくTreeViewItem
                                DeviceTreeViewItem deviceItem = new DeviceTreeViewItem();
                                deviceItem.Icon = ResourceAssistant.GetCameraIcon(camInfo.PanTiltType);
                                deviceItem.IconSelected = ResourceAssistant.GetCameraSelectedIcon(camInfo.PanTiltType);
                                deviceItem.IconExpanded = ResourceAssistant.GetCameraIcon(camInfo.PanTiltType);
                                deviceItem.IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(camInfo.PanTiltType);
                                deviceItem.Title = camInfo.CameraName;
                                deviceItem.EquipmentID = camInfo.EquipmentId;
                                deviceItem.CameraID = camInfo.CameraId;

                                Grid childGrid = border.Child as Grid;
                                // First() takes the pane's single Image, created by
                                // GetImageControl.
                                Image camGridImage = childGrid.Children.OfType<Image>().First();

                                camGridImage.Tag = deviceItem;

                                if (camInfo.CameraId != 0) {
                                    this.PreItemNameTitle.Text = SettingMessageResource.SEQUENCE_SETTING_PART_0020;
                                    this.PreItemDetailTitle.Text = SettingMessageResource.SEQUENCE_SETTING_PART_0021;
                                    // The detail text is taken from the group list loaded at
                                    // start-up, matched by GroupSeq.
                                    this.PreItemNameTxt.Text = item.Content.ToString();
                                    foreach (CameraGroupModel group in this._groups) {
                                        if (group.GroupSeq == groupInfo.GroupSeq) {
                                            this.PreItemDetail.Text = group.GroupDetail;
                                        }
                                    }

                                    // Cameras with ID 0 are left out of the snapshot load.
                                    camGridList.Add(camInfo.CameraId, childGrid);
                                }
                                // Only the first camera with a matching AreaNo fills a pane.
                                break;
                            }
                        }
                    }
                    // A snapshot thread still running from an earlier click is aborted before a
                    // new one starts, so that it cannot write into the preview that is about to be
                    // replaced.
                    if (this._thread != null) {
                        this._thread.Abort();
                        this._thread = null;
                    }
                    // Start the child thread.
                    ThreadStart childref = new ThreadStart(() => {
                        foreach (var camPair in camGridList) {
                            StepListImageSet(camPair);
                        }
                    });
                    // The step preview loads its snapshots one after another on a single
                    // background thread. StepListImageSet posts every change to the panes back
                    // through the Dispatcher. _thread keeps the reference so the next click can
                    // end it.
                    this._thread = new Thread(childref);
                    // The thread starts only when the group has camera data, and the ones with a
                    // non-zero ID are loaded.
                    this._thread.Start();
                }
            }
        }

        /// <summary>
        /// ステップリストのドラッグ＆ドロップ処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">マウスイベント情報</param>
        private void StepListView_MouseMove(object sender, MouseEventArgs e) {
            // Only a row that is already selected starts a drag. Rows are selected on button-down.
            ListViewItem draggedItem = e.Source as ListViewItem;
            if (draggedItem != null) {
                if (draggedItem.IsSelected == true) {
                    // ドラッグイベント
                    DragDrop.DoDragDrop(draggedItem, draggedItem, DragDropEffects.Move);
                    // DoDragDrop returns after the drop, so the handler is removed here and the
                    // step preview is refreshed for the row that stays selected.
                    draggedItem.MouseMove -= this.StepListView_MouseMove;
                    // ステップリスト選択解除後の処理
                    this.StepListView_PreviewMouseLeftButtonUp(null, null);
                }
            }
        }

        #region 入力ボックスハンドラ

        /// <summary>
        /// 入力項目名入力時の処理
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント情報</param>
        private void ItemNameTxt_TextChanged(object sender, RoutedEventArgs e) {
            // The name box drives Apply's state for the selected node. With nothing selected,
            // Apply is left as it is.
            SequenceTreeViewItem selectedNode = this.SequenceTreeView.SelectedItem as SequenceTreeViewItem;
            if (selectedNode != null) {
                // Only unregistered nodes are held to the default names. Example: a new sequence
                // still named DEFAULT_SEQUENCE_NAME disables Apply, and typing any other name
                // enables it for an admin.
                if (selectedNode.RegistFlg == 0) {
                    //  未登録のノードが既定名のままなら適用できない
                    if (selectedNode.SequenceInfo == null && this.ItemNameTxt.Text == DEFAULT_FOLDER_NAME) {
                        this.ApplyBtn.IsEnabled = false;
                    } else if (selectedNode.SequenceInfo != null && this.ItemNameTxt.Text == DEFAULT_SEQUENCE_NAME) {
                        this.ApplyBtn.IsEnabled = false;
                    } else {
                        this.ApplyBtn.IsEnabled = this.UpdateButtonCheck();
                    }
                } else {
                    // A registered node can be applied under any name. The duplicate and format
                    // checks run only in ApplyBtn_Click.
                    this.ApplyBtn.IsEnabled = this.UpdateButtonCheck();
                }
            }
        }

        #endregion

        #region 設定メソッド

        /// <summary>
        /// シーケンス設定パートの初期設定を行う
        /// </summary>
        private void InitializeSetting() {
            // The longest name the tree shows is 16 characters, or 64 when the option is present.
            int maxName;
            if (!ConstantManager.OptionList.Contains(OptionFunction.ASx_PLUS_E500_SEQUENCE)) {
                maxName = SequenceSettingPart.MAX_FOLDER_NAME_LENGTH;
            } else {
                maxName = 64;
            }

            //シーケンスフォルダからなるツリーを基本表示分セットアップする
            this.SequenceTreeView.Items.Clear();
            // Root nodes are styled after loading: middle size and bold. Child nodes keep
            // FONT_SIZE_S.
            TreeViewItemAssistant.SetSettingSequenceTreeViewItems(this.SequenceTreeView.Items, out this._bindingSouceSequenceList, maxName, this.FONT_SIZE_S, null, true, TreeViewItemAssistant.BehaviorModes.Setting);
            // ルートノードの書式を設定する
            foreach (TreeViewItem viewItem in this.SequenceTreeView.Items) {
                viewItem.FontSize = FONT_SIZE_M;
                viewItem.FontWeight = FontWeights.Bold;
            }

            // ツリーのドラッグ＆ドロップ設定
            this.SequenceTreeView.AllowDrop = true;
            // Preview events are used so the handlers run before the TreeViewItems handle the
            // drag.
            this.SequenceTreeView.PreviewDragEnter += this.SequenceTreeViewItem_DragEnterAndOver;
            // Enter and over share one handler, so nodes are selected and the effect is recomputed
            // on every move during a drag.
            this.SequenceTreeView.PreviewDragOver += this.SequenceTreeViewItem_DragEnterAndOver;
            // Drop is the bubbling event, while enter and over use the preview ones. WPF does not
            // raise Drop when the effect chosen during the drag is None, so refused targets never
            // reach the drop handler.
            this.SequenceTreeView.Drop += this.SequenceTreeViewItem_Drop;

            //機器グループからなるツリーを基本表示分セットアップする
            this.SetGroupTreeView(this.ItemTreeView, out this._bindingSouceGroupList, true, this.DeviceTreeViewItem_MouseLeftButtonDown, this.DeviceTreeViewItem_MouseLeftButtonUp);

            //機器グループ情報を取得(グループ詳細情報確認で使用)
            ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref this._groups);

            // シーケンスツリー表示を初期化（ボタンなど）
            this.InitDisplay();

            // Stepドラッグ&ドロップ処理
            this.StepListView.AllowDrop = true;
            // The step list uses one handler for enter and over, so sequence-tree nodes are
            // refused for the whole drag.
            this.StepListView.DragEnter += this.OnDragEner;
            this.StepListView.DragOver += this.OnDragEner;
            // OnDrop handles both group nodes dragged from the group tree and rows reordered
            // within the list.
            this.StepListView.Drop += this.OnDrop;
        }

        /// <summary>
        /// 適用ボタンの制御
        /// </summary>
        /// <returns>制御結果</returns>
        private bool UpdateButtonCheck() {

            // 管理権限チェック
            UserDataModel userInfo = null;
            // The DB is queried on every call. Each selection, name change or step drop that
            // re-evaluates Apply therefore reads the user record again.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            // Only AdminFlag 1 enables Apply. Any other value disables it.
            if (userInfo.AdminFlag != 1) {
                return false;
            } else {
                return true;
            }
        }

        /// <summary>
        /// シーケンス設定関係の表示を初期化する
        /// </summary>
        private void InitDisplay() {

            // シーケンスツリー上部を活性化する
            this.SequenceTreeView.IsEnabled = true;
            // The filter box is emptied, while the filter handler subscription is left as it is.
            this.SeqFilterTxt.IsEnabled = true;
            this.SeqFilterTxt.Text = null;
            this.NewSequenceBtn.IsEnabled = true;
            this.NewFolderBtn.IsEnabled = true;
            this.ContextAddButton.IsEnabled = true;
            // Delete stays disabled until a node is selected, which re-enables it on button-up.
            this.DeleteBtn.IsEnabled = false;

            // シーケンス情報部
            this.ItemNameTxt.IsEnabled = false;
            // The name and detail boxes are emptied, disabled and reset to the normal background,
            // which clears any red from a failed apply.
            this.ItemNameTxt.Text = null;
            this.ItemNameTxt.Background = _baseBrush;
            this.ItemDetailTxt.IsEnabled = false;
            this.ItemDetailTxt.Text = null;
            this.ItemDetailTxt.Background = _baseBrush;

            // 機器カメラ画像部
            this.CamFolGrpFilterTxt.IsEnabled = false;
            this.CamFolGrpFilterTxt.Text = null;
            // The group tree's contents are hidden until a sequence is selected or a new one is
            // started.
            TreeViewItemAssistant.SetTreeViewItemVisible(false, this._bindingSouceGroupList);

            // ステップ数
            this.StepListView.Items.Clear();
            // The step counter reads 0/64 after the list is cleared.
            this.StepCountTxt.Text = StepListView.Items.Count.ToString() + "/" + MAX_STEP_COUNT.ToString();

            // ボタン部
            this.ApplyBtn.IsEnabled = false;
            // Cancel stays disabled until a node is selected or an add starts.
            this.CancelBtn.IsEnabled = false;

            // プレビュー部
            this.PreviewGrid.Children.Clear();
            // The preview titles and texts are emptied along with the panes.
            this.PreItemNameTitle.Text = null;
            this.PreItemDetailTitle.Text = null;
            this.PreItemNameTxt.Text = null;
            this.PreItemDetail.Text = null;

            // シーケンス数上限を超えているかチェックする
            int maxSeqNodeCount = this.GetSequenceNodeCount(this.SequenceTreeView.Items);
            // The limit checks run after the buttons are enabled above, so a reached limit
            // overrides them.
            if (maxSeqNodeCount >= MAX_SEQ_NUM) {
                this.NewSequenceBtn.IsEnabled = false;
            }

            // フォルダ数をチェックする
            int hierarchyNodeCount = this.GetHierarchyNodeCount(this.SequenceTreeView.Items);
            if (hierarchyNodeCount >= MAX_FOLDER_NUM) {
                this.NewFolderBtn.IsEnabled = false;
                this.ContextAddButton.IsEnabled = false;
            }

            // 登録している数を表示
            this.SequenceNumTxt.Text = maxSeqNodeCount.ToString() + "/" + MAX_SEQ_NUM.ToString();
            // Example: 7 folders show as 7/1000 and 3 sequences as 3/20.
            this.FolderNumTxt.Text = hierarchyNodeCount.ToString() + "/" + (MAX_FOLDER_NUM).ToString();
        }

        /// <summary>
        /// 機器ツリーをセットアップする
        /// </summary>
        /// <remarks>
        /// カメラ設定表示時に行う
        /// </remarks>
        private void SetDeviceTree() {

            // Fills ItemTreeView with a flat device list (isHierarchy false) and makes it the
            // filter target.
            this.SetTreeView(this.ItemTreeView, out this._bindingSouceDeviceList, false, this.DeviceTreeViewItem_MouseLeftButtonDown, this.DeviceTreeViewItem_MouseLeftButtonUp);
            // Later filter clicks then search the device list.
            _filteringTree = FILTERING_TREE_DEVICE;
            this.CamFolGrpFilterTxt.IsEnabled = true;
            this.CamFolGrpFilterTxt.Text = null;
        }

        /// <summary>
        /// フォルダツリーをセットアップする
        /// </summary>
        /// <remarks>
        /// フォルダ選択時に行う
        /// </remarks>
        private void SetFolderTree() {

            // Same as SetDeviceTree, but with the folder hierarchy shown and the folder list as
            // the filter target.
            this.SetTreeView(this.ItemTreeView, out this._bindingSouceFolderList, true, this.DeviceTreeViewItem_MouseLeftButtonDown, this.DeviceTreeViewItem_MouseLeftButtonUp);
            _filteringTree = FILTERING_TREE_FOLDER;
            this.CamFolGrpFilterTxt.IsEnabled = true;
            this.CamFolGrpFilterTxt.Text = null;
        }

        /// <summary>
        /// ツリーをセットアップする
        /// </summary>
        /// <param name="treeView">ツリー情報</param>
        /// <param name="bindingList">バインド用ノード一覧</param>
        /// <param name="isHierarchy">階層情報を表示するかのフラグ</param>
        /// <param name="mouseDown">マウス左ボタン押下時の処理</param>
        /// <param name="mouseUp">マウス左ボタンアップ時の処理</param>
        private void SetTreeView(TreeView treeView, out List<TreeViewItemViewModel> bindingList, bool isHierarchy, MouseButtonEventHandler mouseDown, MouseButtonEventHandler mouseUp) {
            // The tree is cleared before loading, so calling this again replaces the list instead
            // of adding to it.
            treeView.Items.Clear();
            List<DBEquipmentType> dbTypeList = new List<DBEquipmentType>();
            dbTypeList.Add(DBEquipmentType.Camera);
            dbTypeList.Add(DBEquipmentType.Multi);

            // Camera and Multi are always listed. IPCamera is added only when that option is
            // present.
            if (ConstantManager.OptionList.Contains(OptionFunction.ASM_E100_M)) {
                dbTypeList.Add(DBEquipmentType.IPCamera);
            }

            // Children take the small font from the resources. Root nodes are switched to the
            // middle bold font after loading.
            double fontSizeS = ResourceAssistant.GetSmallFontSize();
            double fontSizeM = ResourceAssistant.GetMiddleFontSize();

            // セキュリティクライアントツリーを作成
            TreeViewItemAssistant.SetDeviceTreeViewItems(treeView.Items, out bindingList, dbTypeList, isHierarchy, fontSizeS, mouseDown, mouseUp, null, null);
            // ルートノードの書式を設定する
            foreach (TreeViewItem viewItem in treeView.Items) {
                // Root styling is the same as in the sequence tree's reload paths.
                viewItem.FontSize = fontSizeM;
                viewItem.FontWeight = FontWeights.Bold;
            }
        }

        /// <summary>
        /// グループツリーをセットアップする
        /// </summary>
        /// <param name="treeView">グループツリー情報</param>
        /// <param name="bindingList">バインド用グループノード一覧</param>
        /// <param name="isHierarchy">階層情報を表示するかのフラグ</param>
        /// <param name="mouseDown">マウス左ボタン押下時の処理</param>
        /// <param name="mouseUp">マウス左ボタンアップ時の処理</param>
        private void SetGroupTreeView(TreeView treeView, out List<TreeViewItemViewModel> bindingList, bool isHierarchy, MouseButtonEventHandler mouseDown, MouseButtonEventHandler mouseUp) {

            // The name length shown in the group tree follows a stricter rule than the sequence
            // tree: the option alone is not enough.
            int maxName;

            // Any earlier group tree is discarded before reloading.
            treeView.Items.Clear();

            // Only the middle size is used, for the root nodes. Children are loaded with
            // FONT_SIZE_S.
            double fontSizeS = ResourceAssistant.GetSmallFontSize();
            double fontSizeM = ResourceAssistant.GetMiddleFontSize();

            // Names of up to 64 characters are allowed only with the option, the
            // "IsOverSixteenSequnece" setting equal to 1, and a lineup other than LINEUP_PS.
            // Otherwise the limit is 16.
            if (!ConstantManager.OptionList.Contains(OptionFunction.ASx_PLUS_E500_SEQUENCE) || ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece") != 1 || ConstantManager.Lineup == ConstantValue.Lineup.LINEUP_PS) {
                maxName = SequenceSettingPart.MAX_FOLDER_NAME_LENGTH;
            } else {
                maxName = 64;
            }

            // グループツリーを作成
            TreeViewItemAssistant.SetGroupTreeViewItems(treeView.Items, out bindingList, maxName, this.FONT_SIZE_S, mouseDown, true);

            // ルートノードの書式を設定する
            foreach (TreeViewItem viewItem in treeView.Items) {
                // Root nodes get the resource middle font and bold weight.
                viewItem.FontSize = fontSizeM;
                viewItem.FontWeight = FontWeights.Bold;
            }
        }

        /// <summary>
        /// 最後のフォルダノードのインデックスを取得する
        /// </summary>
        /// <param name="items">ツリーノードのItemCollection</param>
        /// <returns>最後のフォルダノードのインデックス(フォルダノードがない場合は-1)</returns>
        private int GetLastFolderNodeIndex(ItemCollection items) {
            int maxIndex = -1;
            // Returns the index of the last folder among these items, or -1, so that "index + 1"
            // is the insert position right after the folders.
            foreach (SequenceTreeViewItem item in items) {
                // Example: children [folder, folder, sequence, sequence] give 1, so the next
                // folder goes in at index 2. A list with only sequences gives -1, and the folder
                // goes in at index 0.
                if (item.SequenceInfo == null) {
                    maxIndex = items.IndexOf(item);
                }
            }
            // -1 for an empty list as well.
            return maxIndex;
        }

        /// <summary>
        /// シーケンスリストのIsExpanded状態（シーケンスツリー上部の展開状態）を引き継ぐ
        /// </summary>
        /// <param name="prevSequenceList">ツリー更新前のシーケンスリスト</param>
        /// <param name="sequenceList">ツリー更新後のシーケンスリスト</param>
        private void SetPrevIsExpandedSequenceList(List<TreeViewItemViewModel> prevSequenceList, List<TreeViewItemViewModel> sequenceList) {
            // Every old node is compared with every new node at the same level. Example: old
            // folders with IDs 3 and 5 pass their state to the new nodes with those IDs, wherever
            // those nodes now sit.
            foreach (TreeViewItemViewModel prev in prevSequenceList) {
                foreach (TreeViewItemViewModel current in sequenceList) {
                    // Expand state is carried over by ID, one level at a time. Nodes with no match
                    // keep the default state.
                    if (prev.ID == current.ID) {
                        // Children are matched only when both the old and the new node have some.
                        // A folder that lost all its children keeps only its own state.
                        if (prev.Children.Count != 0 && current.Children.Count != 0) {
                            SetPrevIsExpandedSequenceList(prev.Children, current.Children);
                        }
                        // The node's own state is copied after its children have been handled.
                        current.IsExpanded = prev.IsExpanded;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ピンのある座標からTreeViewItemを探し出す
        /// </summary>
        /// <param name="targetTree">探すTreeView</param>
        /// <param name="pos">ピンのある座標</param>
        /// <returns>TreeViewItemが見つかった場合：見つかったTreeViewItem　見つからなかった場合：null</returns>
        private SequenceTreeViewItem GetTreeViewItemFromPoint(TreeView targetTree, Point pos) {
            // Stays null when nothing under the point belongs to a sequence node.
            SequenceTreeViewItem targetItem = null;

            //TreeView上の座標からオブジェクトを得る
            HitTestResult hit = VisualTreeHelper.HitTest(targetTree, pos);
            // No hit means the point is outside anything in the tree's visuals.
            if (hit == null) {
                return targetItem;
            }

            //得たオブジェクトがTreeViewItemのときはそのまま取得
            if (hit.VisualHit.GetType() == typeof(SequenceTreeViewItem)) {
                // The type check is exact, so a subclass of SequenceTreeViewItem does not match
                // here and goes through the templated-parent walk instead.
                targetItem = hit.VisualHit as SequenceTreeViewItem;
            } else {
                //違うとき（TextBlock等）はコントロールテンプレートの親から取得
                targetItem = this.GetTemplateParentTreeViewItem(hit.VisualHit as FrameworkElement);
            }

            return targetItem;
        }

        /// <summary>
        /// 親の親の親の...TreeViewItemを取得する
        /// </summary>
        /// <param name="fe">親なのか見たいFrameworkElement</param>
        /// <returns>親がTreeViewItemの場合：TreeViewItem　違う場合：null</returns>
        private SequenceTreeViewItem GetTemplateParentTreeViewItem(FrameworkElement fe) {

            // A null element, as when the hit visual is not a FrameworkElement, returns null.
            if (fe != null) {
                // Climbs the TemplatedParent chain until it reaches a SequenceTreeViewItem. It
                // returns null when the chain ends first.
                if (fe.TemplatedParent != null) {
                    // Parts of a node's template, such as its header text, have the node as their
                    // TemplatedParent, so a click on them finds the node in one step.
                    if (fe.TemplatedParent.GetType() == typeof(SequenceTreeViewItem)) {
                        return fe.TemplatedParent as SequenceTreeViewItem;
                    } else {
                        // Nested templates are climbed one level at a time until a node is found
                        // or the chain ends.
                        return this.GetTemplateParentTreeViewItem(fe.TemplatedParent as FrameworkElement);
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// シーケンス情報の入力内容をチェックする
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckSequenceInfo() {
            // Both boxes are checked even when the first fails, so every invalid box turns red in
            // one pass.
            bool ret = true;

            // 入力項目名をチェックする

            if (!((CheckInputString)new CheckStringName(this.ItemNameTxt.Text, 1, MAX_FOLDER_NAME_LENGTH)).CheckInputData()) {
                // The name goes through CheckStringName with a range of 1 to 16, so an empty name
                // fails here too.
                ret = false;
                this.ItemNameTxt.Background = _redBrush;
            } else if (this.ItemNameTxt.Background.Equals(_redBrush)) {
                this.ItemNameTxt.Background = _baseBrush;
            }

            // An empty detail is allowed and clears any earlier red.
            if (string.IsNullOrEmpty(this.ItemDetailTxt.Text)) {
                // 入力なし
                if (this.ItemDetailTxt.Background.Equals(_redBrush)) {
                    this.ItemDetailTxt.Background = _baseBrush;
                }
            } else if (!((CheckInputString)new CheckStringName(this.ItemDetailTxt.Text, 1, 64)).CheckInputData()) {
                // A non-empty detail goes through the same check with a range of 1 to 64.
                ret = false;
                this.ItemDetailTxt.Background = _redBrush;
            } else if (this.ItemDetailTxt.Background.Equals(_redBrush)) {
                this.ItemDetailTxt.Background = _baseBrush;
            }

            // False when either box failed.
            return ret;
        }

        /// <summary>
        /// セットしたシーケンス情報を取得する
        /// </summary>
        /// <returns>取得したシーケンス情報</returns>
        private SequenceSettingModel SetSequneceInfo() {

            //シーケンス情報をセット
            SequenceSettingModel seqInfo = new SequenceSettingModel();
            // The saved record takes the name and detail as currently typed, not the node's stored
            // title.
            seqInfo.SequenceName = this.ItemNameTxt.Text;
            // The ID comes from the last sequence selected in the tree, kept in _seqInfo.
            seqInfo.SequenceSeq = this._seqInfo.SequenceSeq;
            seqInfo.SequenceDetail = this.ItemDetailTxt.Text;
            //グループ情報を上から順にセット
            SequenceSettingInfoModel groupInfoList;
            // Step order numbers are 1-based and follow the current top-to-bottom order of the
            // list.
            int ListOfOrder = 1;
            // Index holds the step count and is used only for the single-step check below.
            int Index = this.StepListView.Items.Count;

            foreach (Object obj in this.StepListView.Items) {

                // Each row's Tag must hold a CameraGroupModel, as set when steps are loaded or
                // dropped.
                CameraGroupModel item = ((ListViewItem)obj).Tag as CameraGroupModel;

                // A list made of one step with GroupSeq 0 is saved as a sequence with no steps.
                if (Index == 1 && item.GroupSeq == 0) {
                    break;
                }

                groupInfoList = new SequenceSettingInfoModel();
                //機器グループ情報セット
                groupInfoList.OrderSeq = ListOfOrder;
                // Example: steps with GroupSeq 5, 2 and 9 are saved with OrderSeq 1, 2, 3 and
                // CameraGroupSeq 5, 2, 9.
                groupInfoList.CameraGroupSeq = item.GroupSeq;
                //情報を格納
                seqInfo.ColSequenceSetting.Add(groupInfoList);
                //シーケンス情報を1件読ませたので+1
                ListOfOrder++;
            }

            // An empty step list gives a record whose ColSequenceSetting has nothing added.
            return seqInfo;
        }

        /// <summary>
        /// 管理対象のフォルダ/シーケンスツリーの情報を取得する
        /// </summary>
        /// <param name="hierarList">階層ツリーの親子関係情報</param>
        /// <param name="hieSeqList">階層ツリーのフォルダ/シーケンス情報</param>
        private void GetHierarchyInfo(out List<HierarchySettingModel> hierarList, out List<HierarchySequenceModel> hieSeqList) {
            // id is passed by ref through the whole walk, so folder IDs run 1, 2, 3 in depth-first
            // order across the whole tree, not per branch.
            int id = 0;
            // The two lists are built fresh on each call and hold only registered nodes.
            hierarList = new List<HierarchySettingModel>();
            hieSeqList = new List<HierarchySequenceModel>();

            // シーケンス設定情報を取得（シーケンス名とIDの引き当てのため）
            Collection<SequenceSettingModel> seqInfos = null;
            // The current sequence list is read so that each tree sequence can be matched to its
            // DB ID by name.
            ASDBRemoteObjectManager.Instance.ASDB.GetSequenceListSetting(ref seqInfos);

            // Order counts only registered nodes, so skipped unregistered nodes leave no gaps in
            // ListOfOrder.
            int order = 0;
            foreach (SequenceTreeViewItem rootNode in this.SequenceTreeView.Items) {
                if (rootNode.RegistFlg == 0) {
                    // 登録されていない場合は無視する
                    continue;
                }

                // ノードを走査するメソッドを適用する
                CreateHierarchyInfo(rootNode, 0, order, ref id, ref hierarList, ref hieSeqList, seqInfos);
                // Example: root nodes [registered folder, unregistered sequence, registered
                // sequence] get orders 0 and 1.
                order++;
            }
        }

        /// <summary>
        /// 管理対象のフォルダ/シーケンスツリーの情報を再帰的に作成する
        /// </summary>
        /// <param name="sourceNode">今回走査するノード</param>
        /// <param name="parentID">起点ノードのID</param>
        /// <param name="order">何番目のノードか</param>
        /// <param name="id">採番済みのフォルダID</param>
        /// <param name="hierarList">取得したツリー情報</param>
        /// <param name="hieSeqList">取得したシーケンス情報</param>
        /// <param name="seqInfos">シーケンス情報</param>
        private void CreateHierarchyInfo(
            SequenceTreeViewItem sourceNode, int parentID, int order, ref int id, ref List<HierarchySettingModel> hierarList, ref List<HierarchySequenceModel> hieSeqList, Collection<SequenceSettingModel> seqInfos) {

            // Children of a sequence keep the same parent ID, because only folders open a new
            // level of IDs.
            int nextParentID = parentID;
            if (sourceNode.SequenceInfo == null) {
                // フォルダノードの場合

                // 階層情報を作成する
                HierarchySettingModel hierarInfo = new HierarchySettingModel();

                // parentID 0 marks a folder directly under the root.
                hierarInfo.ParentID = parentID;
                // IDs are pre-incremented from 0, so the first folder gets ID 1, and parentID 0
                // always means "directly under the root".
                hierarInfo.HierarchyID = ++id;
                // order is the node's position among its registered siblings.
                hierarInfo.ListOfOrder = order;
                hierarInfo.NodeName = sourceNode.Title;
                hierarInfo.NodeDetail = sourceNode.TitleDetail;

                // リストに追加する
                hierarList.Add(hierarInfo);

                // Children of this folder are written with the new folder's ID as their parent.
                nextParentID = hierarInfo.HierarchyID;

            } else {
                // シーケンスノードの場合

                // フォルダ/シーケンス情報を作成する
                HierarchySequenceModel hieSeqInfo = new HierarchySequenceModel();

                // Sequences and folders share one order counter within a parent, so their
                // ListOfOrder values together give the sibling order.
                hieSeqInfo.ListOfOrder = order;
                // A sequence stores the ID of the folder that contains it (0 at root level) as its
                // HierarchyID, not an ID of its own.
                hieSeqInfo.HierarchyID = parentID;
                // The name and detail come from the node as shown, which Apply has just set from
                // the text boxes.
                hieSeqInfo.SequenceName = sourceNode.Title;
                hieSeqInfo.SequenceDetail = sourceNode.TitleDetail;

                // シーケンス名からシーケンスIDを抽出する

                foreach (SequenceSettingModel item in seqInfos)
                {
                    // The first stored sequence with the same name gives the ID. With no match,
                    // SequenceID is not assigned here.
                    if (item.SequenceName == hieSeqInfo.SequenceName)
                    {
                        hieSeqInfo.SequenceID = item.SequenceSeq;
                        break;
                    }
                }

                // リストに追加する
                hieSeqList.Add(hieSeqInfo);
            }

            // 再帰的に走査
            int childOrder = 0;
            foreach (SequenceTreeViewItem childNode in sourceNode.Items)
            {
                // Unregistered children are skipped together with their whole subtree, and they do
                // not use up an order number.
                if (childNode.RegistFlg == 0) {
                    // 登録されていないフォルダ/シーケンスは無視する
                    continue;
                }

                // Example: root folder A (ID 1) holding folder B and then sequence S. B gets ID 2
                // with ParentID 1 and order 0. S gets HierarchyID 1 and order 1.
                CreateHierarchyInfo(childNode, nextParentID, childOrder, ref id, ref hierarList, ref hieSeqList, seqInfos);
                childOrder++;
            }
        }

        /// <summary>
        /// 選択されたシーケンス情報を作成する
        /// </summary>
        /// <returns>選択されたシーケンス情報</returns>
        private Collection<SequenceSettingModel> GetSelectedSequence() {
            // Called only after DeleteBtn_Click has confirmed that the selection is a sequence.
            SequenceTreeViewItem selectedNode = this.SequenceTreeView.SelectedItem as SequenceTreeViewItem;
            Collection<SequenceSettingModel> selectedSequence = new Collection<SequenceSettingModel>();
            SequenceSettingModel seqInfo = new SequenceSettingModel();
            // Assumes the selected node is a sequence. The caller checks SequenceInfo first.
            seqInfo.SequenceSeq = selectedNode.SequenceInfo.SequenceSeq;
            // Uses the name held in SequenceInfo, while the folder path in GetALlDeleteGroupInfo
            // takes the node title.
            seqInfo.SequenceName = selectedNode.SequenceInfo.SequenceName;
            selectedSequence.Add(seqInfo);
            // The list always holds exactly one entry.
            return selectedSequence;
        }

        /// <summary>
        /// 削除対象のシーケンス情報を再帰的に取得する
        /// </summary>
        /// <param name="sourceNode">今回走査するノード</param>
        /// <param name="seqInfoList">シーケンス情報一覧</param>
        private void GetALlDeleteGroupInfo(SequenceTreeViewItem sourceNode, ref Collection<SequenceSettingModel> seqInfoList) {

            // Only sequence nodes add entries. Folders add nothing, but are still walked.
            if (sourceNode.SequenceInfo != null)
            {

                SequenceSettingModel seqInfo = new SequenceSettingModel();
                // The ID is the one loaded with the tree, so the delete targets the stored record.
                seqInfo.SequenceSeq = sourceNode.SequenceInfo.SequenceSeq;
                // The name is taken from the node title, which is the name shown in the tree.
                seqInfo.SequenceName = sourceNode.Title;
                seqInfoList.Add(seqInfo);

            }

            // Children of sequences are walked as well, so every sequence under the folder is
            // collected, at any depth.
            foreach (SequenceTreeViewItem childNode in sourceNode.Items)
            {
                GetALlDeleteGroupInfo(childNode, ref seqInfoList);
            }
        }

        /// <summary>
        /// シーケンスの削除を行う
        /// </summary>
        /// <param name="selectedSequence">選択されたシーケンス情報</param>
        /// <param name="selectedNode">選択されたシーケンスノード</param>
        /// <returns>削除結果</returns>
        private bool DeleteSeqInfo(Collection<SequenceSettingModel> selectedSequence, SequenceTreeViewItem selectedNode)
        {

            // 選択シーケンスごとにシーケンス設定メインが使用しているかをチェックする
            int checkResult = ASDBRemoteObjectManager.Instance.ASDB.ConfirmSystemSettingSequenceInfoUsage(selectedSequence);

            // Any nonzero result means the sequence is in use, and the user must confirm before
            // continuing.
            if (checkResult != 0)
            {
                // Any in-use result brings a warning that must be confirmed. OK still leads to the
                // final delete prompt below.
                if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0002, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                {
                    // Cancel here ends the delete with no change.
                    return false;
                }
            }
            else if (ConstantManager.OptionList.Contains(OptionFunction.ASM_RAPID))
            {

                // 選択シーケンスごとにASE201-1が使用しているかをチェックする
                checkResult = ASDBRemoteObjectManager.Instance.ASDB.ConfirmSystemSettingSequenceASE201InfoUsage(selectedSequence);

                // The second usage check runs only when the first found nothing and that option is
                // present.
                if (checkResult != 0)
                {
                    if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0002, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                    {
                        return false;
                    }
                }
                else if (ConstantManager.OptionList.Contains(OptionFunction.ASx_PLUS_E500_SEQUENCE))
                {
                    // 選択シーケンスごとにASE202-2が使用しているかをチェックする
                    checkResult = ASDBRemoteObjectManager.Instance.ASDB.ConfirmSystemSettingSequenceASE202InfoUsage(selectedSequence);

                    // ASE201-1、もしくはASE202-2が使用している場合
                    if (checkResult != 0 || ASDBRemoteObjectManager.Instance.ASDB.ConfirmSystemSettingSequenceASE201InfoUsage(selectedSequence) != 0)
                    {
                        // With the further option present, both of the further usage checks decide
                        // whether the warning appears.
                        if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0002, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
            }

            // 削除する
            if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0003, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
            {
                // Cancel at the final prompt leaves both the DB and the tree unchanged.
                return false;
            }
            else
            {
                // シーケンス情報をDBから削除する
                ASDBRemoteObjectManager.Instance.ASDB.DeleteSequenceInfo(selectedSequence);
            }

            // True tells DeleteBtn_Click to remove the node and save the hierarchy again.
            return true;
        }

        /// <summary>
        /// 選択フォルダ以下の機器グループを再帰的にステップリストへ追加する
        /// </summary>
        /// <param name="sourceNode">今回走査するノード</param>
        private void setGroupList(GroupTreeViewItem sourceNode) {
            // Only group nodes become steps. Folders are walked recursively, so groups at any
            // depth are added in tree order.
            if (sourceNode.GroupInfo != null) {
                // Each group becomes a new row at the end of the step list.
                ListViewItem stepListItem = new ListViewItem();

                CameraGroupModel groupInfo = sourceNode.GroupInfo;
                stepListItem.Tag = groupInfo;
                stepListItem.Content = sourceNode.GroupInfo.GroupName;
                stepListItem.Foreground = Brushes.White;
                // White text matches the other step rows.
                StepListView.Items.Add(stepListItem);
            }

            // 再帰的に走査
            foreach (GroupTreeViewItem childNode in sourceNode.Items) {
                // Example: folder F holding group G1 and then folder H with group G2 adds G1 and
                // then G2.
                setGroupList(childNode);
            }
        }

        /// <summary>
        /// ノード以下の機器グループ数を再帰的に取得する
        /// </summary>
        /// <param name="sourceNode">今回走査するノード</param>
        /// <returns>機器グループ数</returns>
        private int GetGroupCount(GroupTreeViewItem sourceNode) {
            // Counts the node itself when it is a group, plus every group below it.
            int count = sourceNode.GroupInfo != null ? 1 : 0;
            foreach (GroupTreeViewItem childNode in sourceNode.Items) {
                // For the folder in the setGroupList example: 0 + 1 + (0 + 1) = 2.
                count += this.GetGroupCount(childNode);
            }
            // OnDrop compares this total against the step limit before adding anything.
            return count;
        }

        /// <summary>
        /// ツリーノードに含まれるシーケンスノードの数を取得する
        /// </summary>
        /// <param name="items">ツリーノードのItemCollection</param>
        /// <returns>ツリーノードに含まれるシーケンスノードの数</returns>
        private int GetSequenceNodeCount(ItemCollection items) {
            // Counts every sequence in the given collection and below it.
            int count = 0;

            foreach (SequenceTreeViewItem item in items) {
                if (item.SequenceInfo != null) {
                    // Sequence children are counted as well, so the count covers every sequence in
                    // the subtree.
                    count += this.GetSequenceNodeCount(item.Items);
                    // The sequence itself is added on top of any sequences under it.
                    count++;
                } else {
                    // Folders add nothing themselves, but their contents are counted.
                    count += this.GetSequenceNodeCount(item.Items);
                }
            }

            // Example: [folder{S1, folder{S2}}, S3] gives 3.
            return count;
        }

        /// <summary>
        /// ツリーノードに含まれるフォルダノードの数を取得する
        /// </summary>
        /// <param name="items">ツリーノードのItemCollection</param>
        /// <returns>ツリーノードに含まれるフォルダノード数</returns>
        private int GetHierarchyNodeCount(ItemCollection items) {
            // Counts folders at every depth, including empty ones.
            int count = 0;

            foreach (SequenceTreeViewItem item in items) {
                // Sequences and anything below them are not counted. Folders are counted at every
                // depth.
                if (item.SequenceInfo == null) {
                    count += this.GetHierarchyNodeCount(item.Items);
                    // The folder itself is added after the folders under it have been counted.
                    count++;
                }
            }

            // Example: [folder{S1, folder{}}, S3] gives 2.
            return count;
        }

        /// <summary>
        /// ノードのフォルダ階層数を再帰的に取得
        /// </summary>
        /// <param name="node">取得するノード</param>
        /// <returns>ノードのフォルダ階層数</returns>
        private int GetNodeLevel(SequenceTreeViewItem node) {
            // Root nodes are level 1, and each SequenceTreeViewItem parent adds 1. A parent of any
            // other type, such as the TreeView itself, ends the count.
            int nodeLevel = 1;
            // Detached nodes, whose Parent is null, are level 1.
            if (node.Parent != null) {
                // The type check is exact, so the TreeView at the top ends the climb.
                if (node.Parent.GetType() == typeof(SequenceTreeViewItem)) {
                    nodeLevel += this.GetNodeLevel(node.Parent as SequenceTreeViewItem);
                }
            }
            // Example: a folder inside a root folder is level 2. Its child sequence is level 3.
            return nodeLevel;
        }



        /// <summary>
        /// シーケンス名リストの重複数を返す
        /// </summary>
        /// <param name="items">対象ItemCollection</param>
        /// <param name="selectedNode">選択ノード</param>
        /// <returns>シーケンス名取得結果</returns>
        private int GetSequenceNameList(ItemCollection items, SequenceTreeViewItem selectedNode) {
            // The comparison uses the text in ItemNameTxt, so it checks the name about to be saved
            // rather than the node's current title.
            int count = 0;
            // The selected node is skipped, so its own name does not count as a duplicate.
            foreach (SequenceTreeViewItem item in items) {
                // The selected node, together with everything under it, is passed over.
                if (selectedNode != item) {
                    // Only sequence nodes are compared, and only their children are searched.
                    // Folder nodes and everything inside them are passed over.
                    if (item.SequenceInfo != null) {
                        // シーケンスノードの場合
                        count += this.GetSequenceNameList(item.Items, selectedNode);
                        // The match is exact and case-sensitive. "Seq" and "seq" do not count as
                        // duplicates.
                        if (item.Title == this.ItemNameTxt.Text) {
                            // 名前が同じ場合
                            count++;
                        }
                    }
                }
            }
            // Any value above zero stops the apply.
            return count;
        }

        /// <summary>
        /// フォルダ名リストの重複数を返す
        /// </summary>
        /// <param name="items">対象ItemCollection</param>
        /// <param name="selectedNode">選択ノード</param>
        /// <returns>フォルダ名取得結果</returns>
        private int GetFolderNameList(ItemCollection items, SequenceTreeViewItem selectedNode) {
            // Only the direct children of the given collection are compared. There is no
            // recursion.
            int count = 0;
            foreach (SequenceTreeViewItem item in items) {
                if (selectedNode != item) {
                    // Sequences with the same name as the folder are not counted.
                    if (item.SequenceInfo == null) {
                        // フォルダノードの場合
                        if (item.Title == this.ItemNameTxt.Text) {
                            // 名前が同じ場合
                            count++;
                        }
                    }
                }
            }
            // Any value above zero stops the apply.
            return count;
        }

        /// <summary>
        /// フォルダ追加、移動時の、移動先コレクションでユニークなフォルダ名を取得
        /// </summary>
        /// <param name="droppedFolder">ドラッグしたフォルダ</param>
        /// <param name="destination">移動先のコレクション</param>
        /// <returns>移動先のコレクション内でユニークなフォルダ名</returns>
        private string GetNewFolderName(SequenceTreeViewItem droppedFolder, ItemCollection destination) {
            // The incoming name is logged here, and the chosen name at the end.
            APLog.Print("ASM300Ap", APLog.LogLevel.LOGLV_INFO,
                "GetNewFolderName() CurrentName = " + droppedFolder.Title);

            // With no clash the title is returned unchanged.
            string newName = droppedFolder.Title;

            //移動先のコレクション内のフォルダ名リストを作成
            List<string> destinationNameList = new List<string>();
            // The dragged folder is left out of the comparison, so a folder that is only reordered
            // within its own list does not clash with itself.
            foreach (SequenceTreeViewItem item in destination) {
                if (droppedFolder != item) {
                    if (item.SequenceInfo == null) {
                        // 対象は、フォルダのみ
                        destinationNameList.Add(item.Title);
                    }
                }
            }

            //名前が競合した場合、後ろに数字後置する
            if (destinationNameList.Contains(newName)) {
                // The suffix is a space and the number in brackets, such as " (2)".
                string addNumFormat = " ({0})";

                // （注意！）GUIには"Title (2)"表示、リストにこれを記憶した状態で適用処理
                // 例）ドロップフォルダ名”fol0011234567890 (2)” ⇒ NewName = fol0011234567890
                if (droppedFolder.Title.Length > MAX_FOLDER_NAME_LENGTH) {
                    // A title longer than MAX_FOLDER_NAME_LENGTH (16) is taken to already carry a
                    // " (n)" suffix, so everything from the last space on is cut. For example
                    // "fol0011234567890 (2)" has 20 characters and becomes the 16-character
                    // "fol0011234567890".
                    newName = droppedFolder.Title.Remove(droppedFolder.Title.LastIndexOf(' '));
                }

                //付けたい名前が無くなるまで繰り返す
                //移動先のコレクション内のフォルダ名リスト（数字後置を除いたもの）
                List<string> destinationCollectionList = new List<string>();
                // "Title"は、"Title"or"Title (2)"なので調整する
                foreach (string item in destinationNameList) {
                    string arrangeTitle = item;
                    // Sibling names are trimmed by the same rule, so "Name" and "Name (2)" both
                    // count as the base name "Name" in the comparison below.
                    if (arrangeTitle.Length > MAX_FOLDER_NAME_LENGTH) {
                        arrangeTitle = arrangeTitle.Remove(arrangeTitle.LastIndexOf(' '));
                    }
                    // Example: siblings "A" and "A (2)" both give "A" in this trimmed list.
                    destinationCollectionList.Add(arrangeTitle);
                }

                // Numbering starts at 2. For example, if the destination holds "A" and "A (2)",
                // the first pass tries "A (2)", finds it taken and loops, and the second pass
                // settles on "A (3)".
                int no = 2;
                while (true) {
                    // Example: dragging "fol0011234567890 (2)" into a list that holds only that
                    // name gives the base "fol0011234567890". "(2)" is taken, so the next pass
                    // tries "(3)" and settles on it.
                    string newTmpName = newName;
                    //数字後置を除いた名前が競合する場合は数字を付ける
                    if (destinationCollectionList.Contains(newName)) {
                        newTmpName = newName + string.Format(addNumFormat, no);
                    }
                    // The counter advances before the full-name check, so each pass of the loop
                    // tests the next number.
                    ++no;
                    if (destinationNameList.Contains(newTmpName)) {
                        newTmpName = newName + string.Format(addNumFormat, no);
                    } else {
                        // The first candidate that no sibling folder holds in full is taken.
                        newName = newTmpName;
                        break;
                    }
                }
            }

            APLog.Print("ASM300Ap", APLog.LogLevel.LOGLV_INFO,
                "GetNewFolderName() NewName = " + newName);
            // The caller assigns this to the dragged folder's title.
            return newName;
        }

        /// <summary>
        /// ドラッグしたノードを対象ノードに移動できるかを判定する
        /// </summary>
        /// <param name="destination">対象ノード</param>
        /// <param name="droppedItem">ドラッグしたノード</param>
        /// <returns>判定結果</returns>
        private bool CheckDropAllowsNode(SequenceTreeViewItem destination, SequenceTreeViewItem droppedItem) {
            // A null target, as on empty space, is allowed.
            if (destination != null) {
                // 自身が移動先の場合
                if (destination == droppedItem) {
                    // A node cannot be dropped onto itself.
                    return false;
                }

                // 移動先の親も確認する
                if (destination.Parent != null &&
                    destination.Parent.GetType() == typeof(SequenceTreeViewItem) &&
                    !CheckDropAllowsNode(destination.Parent as SequenceTreeViewItem, droppedItem)) {
                    // Climbing the target's ancestors refuses a drop into the dragged node's own
                    // subtree. For example, a folder cannot be dropped onto its own grandchild.
                    return false;
                }

                // A sequence can go onto any other node once the ancestor check has passed. Only
                // folders face the type and depth rules.
                if (droppedItem.SequenceInfo == null) {
                    // フォルダの場合
                    if (destination.SequenceInfo != null) {
                        // 移動先がシーケンスの場合
                        return false;
                    }

                    // ノードの階層数を確認する
                    int nodeLevel = this.GetNodeLevel(destination);
                    // childLevel is the depth of the dragged folder's subtree, counting the folder
                    // itself as 1.
                    int childLevel = this.GetChildNodeLevel(droppedItem);

                    // The target's depth plus the depth of the moved subtree may not exceed
                    // MAX_HIERARCHY (10). For example, a target at level 8 accepts a subtree of
                    // depth 2 but not one of depth 3.
                    if (nodeLevel + childLevel > MAX_HIERARCHY) {
                        // フォルダ階層数の上限値を超える場合
                        return false;
                    }
                }
            }

            // Nodes that pass every rule may be dropped.
            return true;
        }

        /// <summary>
        /// 移動したノードの階層判定時に使用するための情報を再帰的に取得する
        /// </summary>
        /// <param name="node">今回走査するノード</param>
        /// <returns>取得したノード情報</returns>
        private int GetChildNodeLevel(SequenceTreeViewItem node) {
            // Counts the levels from this node down. A node whose child has no items gets 0 from
            // that child, so a folder holding one sequence returns 1, and a folder holding a
            // folder that holds a sequence returns 2.
            int nodeLevel = 1;
            int childLevel = 0;
            foreach (SequenceTreeViewItem childNode in node.Items) {
                int childNodeLevel = 0;
                // A child with no items adds nothing, so empty folders and sequences count as
                // depth 0 below their parent.
                if (childNode.Items.Count > 0) {
                    childNodeLevel = this.GetChildNodeLevel(childNode);
                }

                // Only the deepest child branch counts. Shallower siblings do not change the
                // result.
                if (childNodeLevel > childLevel) {
                    childLevel = childNodeLevel;
                }
            }

            // The node's own level is added to the deepest branch found below it.
            nodeLevel += childLevel;

            // The result is at least 1, for a node with no children.
            return nodeLevel;
        }

        /// <summary>
        /// レイアウト生成
        /// </summary>
        /// <param name="screenCount">値選定</param>
        private void SetLayout(int screenCount) {
            // Maps a screen-count code to rows, columns and a pane pattern. For example, 201 gives
            // 2 rows and 1 column, and 303 gives 1 row and 3 columns. Unknown codes show a single
            // pane.
            switch (screenCount) {
                case 1:
                    this.CreateLayout(1, 1);
                    // One pane fills the whole preview.
                    this.CreateImage(1);
                    break;
                case 201:
                    this.CreateLayout(2, 1);
                    this.CreateImage(201);
                    break;
                case 202:
                    this.CreateLayout(1, 2);
                    this.CreateImage(202);
                    break;
                case 301:
                    // 301 and 302 share a 2x2 grid, but CreateImage spans a different column over
                    // both rows.
                    this.CreateLayout(2, 2);
                    this.CreateImage(301);
                    break;
                case 302:
                    this.CreateLayout(2, 2);
                    this.CreateImage(302);
                    break;
                case 303:
                    this.CreateLayout(1, 3);
                    this.CreateImage(303);
                    break;
                // Codes 4 and 401 to 404 all use the plain 2x2 grid.
                case 4:
                    this.CreateLayout(2, 2);
                    this.CreateImage(4);
                    break;
                case 401:
                    this.CreateLayout(2, 2);
                    this.CreateImage(4);
                    break;
                case 402:
                    this.CreateLayout(2, 2);
                    this.CreateImage(4);
                    break;
                case 403:
                    this.CreateLayout(2, 2);
                    this.CreateImage(4);
                    break;
                case 404:
                    this.CreateLayout(2, 2);
                    this.CreateImage(4);
                    break;
                case 405:
                    // 405 is one row of four equal panes.
                    this.CreateLayout(1, 4);
                    this.CreateImage(405);
                    break;
                case 5:
                    // 5 uses a 3x3 grid for its five panes, laid out by CreateImage.
                    this.CreateLayout(3, 3);
                    this.CreateImage(5);
                    break;
                case 6:
                    this.CreateLayout(2, 3);
                    this.CreateImage(6);
                    break;
                case 603:
                    // 603 needs four columns so that three tall panes and one column of single
                    // panes fit.
                    this.CreateLayout(3, 4);
                    this.CreateImage(603);
                    break;
                case 7:
                    // 7, 10, 13 and 16 all use a 4x4 grid, and CreateImage fills it differently
                    // for each.
                    this.CreateLayout(4, 4);
                    this.CreateImage(7);
                    break;
                case 701:
                    // 701 uses a 3x3 grid for seven panes.
                    this.CreateLayout(3, 3);
                    this.CreateImage(701);
                    break;
                case 9:
                    this.CreateLayout(3, 3);
                    this.CreateImage(9);
                    break;
                case 10:
                    this.CreateLayout(4, 4);
                    this.CreateImage(10);
                    break;
                case 13:
                    this.CreateLayout(4, 4);
                    this.CreateImage(13);
                    break;
                case 16:
                    this.CreateLayout(4, 4);
                    this.CreateImage(16);
                    break;
                case 25:
                    // Without the option, or on LINEUP_PS, a 25-pane layout falls back to a 4x4
                    // grid with 16 panes.
                    if (!ConstantManager.OptionList.Contains(OptionFunction.ASx_PLUS_E500_SEQUENCE) || ConstantManager.Lineup == ConstantValue.Lineup.LINEUP_PS) {
                        this.CreateLayout(4, 4);
                        this.CreateImage(16);
                    } else {
                        this.CreateLayout(5, 5);
                        this.CreateImage(25);
                    }
                    break;
                case 36:
                    // Same fallback as for 25, so the preview never shows more than 16 panes in
                    // that case.
                    if (!ConstantManager.OptionList.Contains(OptionFunction.ASx_PLUS_E500_SEQUENCE) || ConstantManager.Lineup == ConstantValue.Lineup.LINEUP_PS) {
                        this.CreateLayout(4, 4);
                        this.CreateImage(16);
                    } else {
                        this.CreateLayout(6, 6);
                        this.CreateImage(36);
                    }
                    break;
                case 49:
                    // Same fallback as for 25.
                    if (!ConstantManager.OptionList.Contains(OptionFunction.ASx_PLUS_E500_SEQUENCE) || ConstantManager.Lineup == ConstantValue.Lineup.LINEUP_PS) {
                        this.CreateLayout(4, 4);
                        this.CreateImage(16);
                    } else {
                        this.CreateLayout(7, 7);
                        this.CreateImage(49);
                    }
                    break;
                case 64:
                    // Same fallback as for 25.
                    if (!ConstantManager.OptionList.Contains(OptionFunction.ASx_PLUS_E500_SEQUENCE) || ConstantManager.Lineup == ConstantValue.Lineup.LINEUP_PS) {
                        this.CreateLayout(4, 4);
                        this.CreateImage(16);
                    } else {
                        this.CreateLayout(8, 8);
                        this.CreateImage(64);
                    }
                    break;
                default:
                    this.CreateLayout(1, 1);
                    this.CreateImage(1);
                    break;
            }

        }

        /// <summary>
        /// レイアウト作成
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="column">列数</param>
        private void CreateLayout(int row, int column) {
            //行の通り分Layoutを取得
            PreviewGrid.RowDefinitions.Clear();
            // Every row and column uses 1 star, so the panes share the preview area equally.
            for (int Set = 0; Set < row; Set++) {
                RowDefinition LayoutRow = new RowDefinition { };
                LayoutRow.Height = new GridLength(1, GridUnitType.Star);
                this.PreviewGrid.RowDefinitions.Add(LayoutRow);
            }
            //列の通り分Layoutを取得
            PreviewGrid.ColumnDefinitions.Clear();
            // Example: (2, 3) gives two rows and three columns, six equal cells.
            for (int Set = 0; Set < column; Set++) {
                ColumnDefinition LayoutRow = new ColumnDefinition { };
                LayoutRow.Width = new GridLength(1, GridUnitType.Star);
                this.PreviewGrid.ColumnDefinitions.Add(LayoutRow);
            }
        }

        /// <summary>
        /// イメージ作成
        /// </summary>
        /// <param name="layout">見る選定</param>
        private void CreateImage(int layout) {
            
            // Clearing first removes the old panes and their images. Callers then find the panes
            // by their index in Children, so the adding order below decides which AreaNo lands
            // where.
            this.PreviewGrid.Children.Clear();

            switch (layout) {
                case 1:
                    // The regular layouts are filled row by row, left to right, so the pane index
                    // is row × columns + column. In a 2x3 grid, row 1, column 2 has index 5 and
                    // takes AreaNo 6.
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 201:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 202:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 301:
                    // GetImageControl takes (column, row, columnSpan, rowSpan). Here the first
                    // pane fills column 0 across both rows.
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 0, 1, 2));
                    this.PreviewGrid.Children.Add(this.GetImageControl(1, 0, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(1, 1, 1, 1));
                    break;
                case 302:
                    // 302 mirrors 301: the tall pane sits in column 1. The pane order is top-left,
                    // tall right, bottom-left.
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 0, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(1, 0, 1, 2));
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 1, 1, 1));
                    break;
                case 303:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 4:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 401:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 402:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 403:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 404:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 405:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 5:
                    // Five panes on a 3x3 grid: two tall panes spanning three rows on the left,
                    // and three single panes in column 2.
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 0, 1, 3));
                    // Pane order: the two tall panes first, then column 2 from top to bottom.
                    this.PreviewGrid.Children.Add(this.GetImageControl(1, 0, 1, 3));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 0, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 1, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 2, 1, 1));
                    break;
                case 6:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 603:
                    // 3 rows by 4 columns: three full-height panes, then three single panes in
                    // column 3.
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 0, 1, 3));
                    // Pane order: the three tall panes left to right, then column 3 from top to
                    // bottom.
                    this.PreviewGrid.Children.Add(this.GetImageControl(1, 0, 1, 3));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 0, 1, 3));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 0, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 1, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 2, 1, 1));
                    break;
                case 7:
                    // Three 2x2 panes and four single panes together fill the 4x4 grid (3x4 + 4 =
                    // 16 cells).
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 0, 2, 2));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 0, 2, 2));
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 2, 2, 2));
                    // After the three large panes come the four single panes of the bottom-right
                    // quarter, row by row.
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 3, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 3, 1, 1));
                    break;
                case 701:
                    // Column 0 and column 2 each hold three single panes, and column 1 holds one
                    // pane spanning all three rows.
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 0, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 1, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(1, 0, 1, 3));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 0, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 1, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 2, 1, 1));
                    break;
                case 9:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 10:
                    // Two 2x2 panes on top, then eight single panes in rows 2 and 3 (8 + 8 = 16
                    // cells).
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 0, 2, 2));
                    // The two large panes come first, then rows 2 and 3 from left to right.
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 0, 2, 2));
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(1, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 3, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(1, 3, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 3, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 3, 1, 1));
                    break;
                case 13:
                    // One 2x2 pane in the top left and twelve single panes (4 + 12 = 16 cells).
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 0, 2, 2));
                    // The large pane is index 0. The singles follow row by row, skipping the cells
                    // it covers.
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 0, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 0, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 1, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 1, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(1, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 2, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(0, 3, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(1, 3, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(2, 3, 1, 1));
                    this.PreviewGrid.Children.Add(this.GetImageControl(3, 3, 1, 1));
                    break;
                case 16:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 25:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 36:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 49:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
                case 64:
                    for (int row = 0; row < this.PreviewGrid.RowDefinitions.Count; row++) {
                        for (int column = 0; column < this.PreviewGrid.ColumnDefinitions.Count; column++) {
                            this.PreviewGrid.Children.Add(this.GetImageControl(column, row, 1, 1));
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// レイアウトにイメージを適用
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="row">行</param>
        /// <param name="columnSpan">列の結合数</param>
        /// <param name="rowSpan">行の結合数</param>
        /// <returns></returns>
        private Border GetImageControl(int column, int row, int columnSpan, int rowSpan) {

            // Each pane is a bordered cell placed at the given grid position and span.
            Border border = new Border();
            border.BorderThickness = new Thickness(1);
            border.BorderBrush = Brushes.Gray;
            border.Background = Brushes.Transparent;
            // The attached Grid properties tell PreviewGrid where the Border goes. Spans over 1
            // merge cells, as in the large panes of layouts 7 and 10.
            Grid.SetColumn(border, column);
            Grid.SetColumnSpan(border, columnSpan);
            Grid.SetRow(border, row);
            Grid.SetRowSpan(border, rowSpan);

            // The inner Grid lets the error text and the image share one cell.
            Grid childGrid = new Grid();
            Image camScrImage = new Image();
            // High quality scaling keeps snapshots readable when shrunk into small panes.
            RenderOptions.SetBitmapScalingMode(camScrImage, BitmapScalingMode.HighQuality);

            //スナップショットが取得できない場合に表示するメッセージ
            Viewbox errViewbox = new Viewbox();
            // The error text gets 5-unit side margins so it does not touch the border.
            Thickness textThickness = new Thickness();
            textThickness.Left = 5;
            textThickness.Right = 5;
            TextBlock errTextBlock = new TextBlock();
            errTextBlock.VerticalAlignment = VerticalAlignment.Center;
            errTextBlock.HorizontalAlignment = HorizontalAlignment.Center;
            // The text is fixed when the pane is made and is only shown or hidden later.
            errTextBlock.Text = SettingMessageResource.GROUP_SETTING_PART_0019;
            errTextBlock.Margin = textThickness;
            //Grid細小窓で真ん中に配置させる
            errViewbox.VerticalAlignment = VerticalAlignment.Center;
            errViewbox.HorizontalAlignment = HorizontalAlignment.Center;
            errViewbox.Child = errTextBlock;
            // Collapsed until a snapshot load fails.
            errViewbox.Visibility = Visibility.Collapsed;
            // The Viewbox scales the text to the pane but never past 640 by 480.
            errViewbox.MaxWidth = 640;
            errViewbox.MaxHeight = 480;
            // The error Viewbox is added before the Image and starts collapsed. The Image
            // therefore sits on top, and code elsewhere finds both with OfType().First().
            childGrid.Children.Add(errViewbox);

            // The Image is added second, so it is drawn over the Viewbox.
            childGrid.Children.Add(camScrImage);

            border.Child = childGrid;
            // The Border goes into PreviewGrid.Children, where its index identifies the pane.
            return border;
        }

        /// <summary>
        /// スナップショットを取得してイメージに表示する
        /// </summary>
        /// <param name="camPair">カメラIDと表示先Gridの組</param>
        private async void ImageSet(KeyValuePair<int, Grid> camPair) {
            // The pane's Image and Viewbox are found before the await, on the UI thread.
            Grid gridItem = camPair.Value;
            var camGridImage = gridItem.Children.OfType<Image>().First();
            var camGridTBox = gridItem.Children.OfType<Viewbox>().First();

            bool isVisible = false;

            // The pane is reset before the load, so neither an old image nor the error text shows
            // while the new snapshot loads.
            camGridImage.Source = null;
            camGridTBox.Visibility = Visibility.Collapsed;

            await Task.Run(() => {

                CameraModel cameraModel = null;
                // The camera record, the equipment record and the snapshot are all fetched on a
                // worker thread inside Task.Run.
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(camPair.Key, ref cameraModel);

                EquipmentModel equipModel = null;
                if (cameraModel != null)
                {
                    // Without a camera record there is no equipment ID, so the equipment lookup is
                    // skipped.
                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(cameraModel.EquipmentId, ref equipModel);
                }

                System.Drawing.Bitmap snapshot = null;
                if (equipModel != null && cameraModel != null)
                {
                    // A snapshot is requested only when both records were found.
                    snapshot = ImageAssistant.GetSnapshot(equipModel, cameraModel);
                }

                if (snapshot != null)
                {
                    // The converted image is set on the UI thread because the Image belongs to it.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            // 画像をイメージに反映する
                            camGridImage.Source = ImageAssistant.ConvertBitmapToBitmapImage(snapshot, ImageAssistant.ConvertImageFormat.JPG);
                        }
                        finally
                        {
                            if (snapshot != null)
                            {
                                // The bitmap is released on the UI thread after conversion, even
                                // if the conversion throws.
                                snapshot.Dispose();
                                snapshot = null;
                            }
                        }
                    }));
                    // Returning here skips the error flag below.
                    return;
                }

                // Not reached when a snapshot exists, because the lambda returns early. The error
                // text stays hidden in that case.
                isVisible = true;
            });

            // Runs on the UI thread after the await. It is reached with true only when no snapshot
            // could be obtained, and then shows the error text.
            if (isVisible) {
                // Shows the error text when no snapshot could be obtained.
                camGridTBox.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// スナップショットを取得してステップリストのプレビューに表示する
        /// </summary>
        /// <param name="camPair">カメラIDと表示先Gridの組</param>
        private void StepListImageSet(KeyValuePair<int, Grid> camPair) {
            // Runs on the snapshot thread started by the step-list click, so every change to the
            // panes is posted to the UI thread.
            bool isVisible = false;

            CameraModel cameraModel = null;
            // The lookups run directly on the calling thread, one camera after another.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(camPair.Key, ref cameraModel);

            EquipmentModel equipModel = null;
            if (cameraModel != null) {
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(cameraModel.EquipmentId, ref equipModel);
            }

            System.Drawing.Bitmap snapshot = null;
            if (equipModel != null && cameraModel != null) {
                snapshot = ImageAssistant.GetSnapshot(equipModel, cameraModel);
            }

            if (snapshot != null) {
                // The pane is reset and filled inside one posted action, and the bitmap is
                // disposed there after conversion.
                this.Dispatcher.BeginInvoke(new Action(() => {
                    Grid gridItem = camPair.Value;
                    var camGridImage = gridItem.Children.OfType<Image>().First();
                    var camGridTBox = gridItem.Children.OfType<Viewbox>().First();

                    camGridImage.Source = null;
                    camGridTBox.Visibility = Visibility.Collapsed;

                    try {
                        // 画像をイメージに反映する
                        camGridImage.Source = ImageAssistant.ConvertBitmapToBitmapImage(snapshot, ImageAssistant.ConvertImageFormat.JPG);
                    } finally {
                        if (snapshot != null) {
                            snapshot.Dispose();
                            snapshot = null;
                        }
                    }
                }));
            } else {
                // Without a snapshot the pane is cleared, and the error text is shown by the
                // action posted below.
                this.Dispatcher.BeginInvoke(new Action(() => {
                    Grid gridItem = camPair.Value;
                    var camGridImage = gridItem.Children.OfType<Image>().First();
                    var camGridTBox = gridItem.Children.OfType<Viewbox>().First();

                    camGridImage.Source = null;
                    camGridTBox.Visibility = Visibility.Collapsed;
                }));

                // This is read later by the final posted action.
                isVisible = true;
            }

            // Queued after the other BeginInvoke calls, so on the same Dispatcher priority it runs
            // after the pane has been cleared.
            this.Dispatcher.BeginInvoke(new Action(() => {
                // Shows the error text only when no snapshot was obtained.
                if (isVisible) {
                    Grid gridItem = camPair.Value;
                    var camGridImage = gridItem.Children.OfType<Image>().First();
                    var camGridTBox = gridItem.Children.OfType<Viewbox>().First();

                    camGridTBox.Visibility = Visibility.Visible;
                }
            }));
        }

        /// <summary>
        /// フォルダ追加判定
        /// </summary>
        /// <param name="item">追加するフォルダ</param>
        /// <returns>判定結果</returns>
        private bool IsAddFolder(SequenceTreeViewItem item) {
            // フォルダ数をチェックする
            if (this.GetHierarchyNodeCount(this.SequenceTreeView.Items) >= MAX_FOLDER_NUM) {
                // The total folder count is checked first. At 1000 folders no further folder may
                // be added anywhere.
                return false;
            }

            // ノードの階層数を確認する
            if (this.GetNodeLevel(item) >= MAX_HIERARCHY) {
                // フォルダ階層数の上限値を超える場合
                return false;
            }

            // Example: a folder at level 9 still allows a child folder. At level 10 New Folder is
            // disabled.
            return true;
        }

        #endregion // 設定メソッド
    }
}
