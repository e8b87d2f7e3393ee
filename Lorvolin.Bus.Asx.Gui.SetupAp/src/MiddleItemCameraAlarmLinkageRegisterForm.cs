/*
 * Lets the user link one camera to an alarm type and a camera group, then saves that link. On Load
 * the form fills a tree of cameras from the equipment list, the alarm type combo from
 * AlarmLinkageManager, and the group combo from the stored groups, filtered by license and by the
 * maximum live monitor count. It also draws a layout preview of the current group. Clicking a
 * camera node records its ID, and picking a group rebuilds the preview. On Set,
 * GetAlarmLinkageInfo builds a model from the three selections and btnSet_Click adds or updates
 * it, asking the user to confirm when the store reports a duplicate. _EditType decides between add
 * and update and which tree node starts out selected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using NamedColor = System.Drawing.Color;
using System.Collections.ObjectModel;
using System.Collections;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;


namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 設定ＡＰ カメラグループ登録ダイアログ
    /// </summary>
    public partial class MiddleItemCameraAlarmLinkageRegisterForm : Form
    {

        /// <summary>
        /// These are the ScreenCount values of a group. DispGroupInfo switches on them to pick a
        /// layout panel, and cboGroup_DrawItem switches on them to pick an icon slot.
        /// </summary>
        private const int CAMERA_GROUP_UNIT_1 = 1;
        private const int CAMERA_GROUP_UNIT_4 = 4;
        private const int CAMERA_GROUP_UNIT_9 = 9;
        private const int CAMERA_GROUP_UNIT_16 = 16;
        private const int CAMERA_GROUP_UNIT_25 = 25;
        private const int CAMERA_GROUP_UNIT_36 = 36;
        private const int CAMERA_GROUP_UNIT_49 = 49;
        private const int CAMERA_GROUP_UNIT_6 = 6;
        private const int CAMERA_GROUP_UNIT_64 = 64;
        /// <summary>
        /// The 3A and 3B layouts use 301 and 302 so they do not clash with the other counts.
        /// SetConboBoxGroupItems treats both as 3 screens when it filters the group list.
        /// </summary>
        private const int CAMERA_GROUP_UNIT_3A = 301;
        private const int CAMERA_GROUP_UNIT_3B = 302;
        private const int CAMERA_GROUP_UNIT_7 = 7;
        private const int CAMERA_GROUP_UNIT_10 = 10;
        private const int CAMERA_GROUP_UNIT_13 = 13;

        /// <summary>リソースマネージャ</summary>
        private System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                                            typeof(MiddleItemCameraGroupRegisterForm).Assembly);

        /// <summary>
        /// This instance is used for saving. SetConboBoxGroupItems declares a local with the same
        /// name, which hides this field.
        /// </summary>
        private AlarmLinkageSetting _groupSetting = new AlarmLinkageSetting();
        /// <summary>
        /// This is the linkage being edited. In add mode it stays an empty new model. Load reads
        /// its GroupSeq and AlarmType, DispCameraList reads its CameraID, and GetAlarmLinkageInfo
        /// copies its AlarmLinkageID, all only in edit mode.
        /// </summary>
        private AlarmLinkageModel _groupLinkageInfo = new AlarmLinkageModel();
        /// <summary>
        /// This is the group whose layout DispGroupInfo previews. It starts as a one-screen group
        /// with an empty name and is replaced whenever the group combo selection changes.
        /// </summary>
        private GroupSettingModel _groupInfo = new GroupSettingModel();
        /// <summary>
        /// GetGroupSetting fills this through its out parameter in SetConboBoxGroupItems. It holds
        /// every stored group, including groups that were filtered out of the combo.
        /// </summary>
        private Collection<GroupSettingModel> _groupInfoList = new Collection<GroupSettingModel>();
        /// <summary>
        /// This maps a cboGroup item index to the group shown at that index, and is filled in step
        /// with cboGroup.Items.
        /// </summary>
        private SortedList<int, GroupSettingModel> _groupInfoSList = new SortedList<int, GroupSettingModel>();
        /// <summary>
        /// Set by the constructor: AddType for the parameterless one and UpdateType for the one
        /// that takes an existing linkage.
        /// </summary>
        private SetupEditType _EditType;
        /// <summary>
        /// Used only by GetEquipmentList, which replaces _equipments with the list it returns.
        /// </summary>
        private EquipmentSetting _eqSetting = new EquipmentSetting();
        private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();

        // カメラ画面選択スレッドリスト
        private AutoLiveScreenCountItem[] _screenCountItems = new AutoLiveScreenCountItem[8];

        /// <summary>
        /// This holds the camera picked in the tree. It stays 0 until a camera node is selected,
        /// and GetAlarmLinkageInfo treats 0 as no selection.
        /// </summary>
        private int _selectCameraID;

        /// <summary>
        /// The designer container. Dispose disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ(新規登録時)
        /// </summary>
        public MiddleItemCameraAlarmLinkageRegisterForm()
        {
            // コンポーネントの初期化
            InitializeComponent();

            // In add mode GetAlarmLinkageInfo leaves AlarmLinkageID unset, and btnSet_Click saves
            // through AddAlarmLinkageSetting.
            _EditType = SetupEditType.AddType;

            // グループ情報の初期化
            InitializeGroupInfo();
        }

        /// <summary>
        /// コンストラクタ(変更時)
        /// </summary>
        /// <param name="group">アラーム連動情報</param>
        public MiddleItemCameraAlarmLinkageRegisterForm(AlarmLinkageModel group)
        {
            // コンポーネントの初期化
            InitializeComponent();

            // In edit mode btnSet_Click saves through UpdateAlarmLinkageSetting, and
            // DispCameraList preselects the edited camera's node.
            _EditType = SetupEditType.UpdateType;

            // グループ情報の初期化
            InitializeGroupInfo();

            // Assigned after InitializeComponent. The designer code does not read it, and Load
            // handles the edit-mode setup.
            _groupLinkageInfo = group;
        }

        #endregion


        #region イベントハンドラ

        /// <summary>
        /// 初期化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemCameraGroupLinkageRegisterForm_Load(object sender, EventArgs e)
        {

            // The caller's cursor is kept so it can be restored at the end of Load.
            Cursor _cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // The tree gets its image list before DispCameraList runs. The ImageIndex values that
            // SetTreeIcon puts on each node are indexes into this list.
            tvwCameraList.ImageList = IconManager.Instance.EquipmentImageList;
            // カメラ一覧取得
            DispCameraList();

            // The alarm types are added before the edit-mode block below, which selects an alarm
            // type by matching its text against these items.
            SetComboBoxAlarmTypeItems();

            // グループ情報取得
            SetConboBoxGroupItems();

            // 見取り図表示
            DispGroupInfo();

            // The handlers are attached only after the combos are filled and the first preview is
            // drawn. This keeps filling the combo and the initial selection from rebuilding the
            // preview or redrawing items too early.
            cboGroup.SelectedIndexChanged += new EventHandler(cboGroup_SelectedIndexChanged);
            cboGroup.DrawItem += new DrawItemEventHandler(cboGroup_DrawItem);

            // Only edit mode restores the previous camera, group and alarm type. In add mode all
            // three start unselected.
            if (_EditType == SetupEditType.UpdateType)
            {
                // In edit mode this assumes DispCameraList left a node selected. When the edited
                // camera was never found in the tree, selection falls back to the node at index 0.
                if (tvwCameraList.SelectedNode.Tag.GetType() == typeof(GroupSettingInfoModel))
                {
                    // If the preselected node is an equipment node with an int tag, the label and
                    // _selectCameraID are left unset. Saving then fails the zero-ID check in
                    // GetAlarmLinkageInfo until the user clicks a camera.
                    lblSelectCamera.Text = ((GroupSettingInfoModel)tvwCameraList.SelectedNode.Tag).CameraName;
                    _selectCameraID = ((GroupSettingInfoModel)tvwCameraList.SelectedNode.Tag).CameraId;
                }

                // グループコンボの表示指定
                if (cboGroup.Items.Count != 0)
                {
                    // The groups are read again from the store rather than from _groupInfoList. A
                    // group that was filtered out of the combo is matched only if another listed
                    // group has the same name.
                    GroupSetting groupSetting = new GroupSetting();
                    Collection<GroupSettingModel> model;
                    if (groupSetting.GetGroupSetting(out model) == 0)
                    {
                        foreach (GroupSettingModel m in model)
                        {
                            // Every matching group is checked and the last match wins. The combo
                            // holds names, so two groups with the same name both resolve to the
                            // first such item.
                            if ((_groupLinkageInfo.GroupSeq == m.CameraGroupSeq)
                                && (cboGroup.Items.Contains(m.GroupName)))
                            {
                                // The SelectedIndexChanged handler is already attached at this
                                // point, so this assignment rebuilds the preview for the edited
                                // group.
                                cboGroup.SelectedItem = m.GroupName;
                            }
                        }
                    }
                }

                // アラームタイプ指定の表示指定
                string AlarmType = "";
                // AlarmType is saved as the combo index (see GetAlarmLinkageInfo), but it is
                // looked up here as a dictionary key. The two agree only while the dictionary's
                // enumeration order and keys line up with the indexes 0, 1, 2 and so on.
                if (AlarmLinkageManager.Instance.GroupLinkageAlarmList.TryGetValue(_groupLinkageInfo.AlarmType, out AlarmType))
                {
                    // If the stored alarm type's text is not among the combo items, the alarm type
                    // combo stays unselected.
                    if (cboAlarmType.Items.Contains(AlarmType))
                    {
                        cboAlarmType.SelectedItem = AlarmType;
                    }
                }
            }

            // Restores the cursor saved at the start of Load.
            Cursor.Current = _cursor;
        }

        /// <summary>
        /// 設定ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The caller's cursor is kept so each exit path that restores it returns to the cursor
            // in use before the click.
            Cursor _cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 権限なしの場合、メッセージ表示
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // General users only see a message, and nothing is saved.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1,
                                0);
                Cursor.Current = _cursor;
                return;
            }
            else
            {

                // 入力情報を取得
                AlarmLinkageModel model = new AlarmLinkageModel();
                // Returns false when the camera, alarm type or group is missing, or when the group
                // lookup throws. The model is then left partly filled and is not saved.
                bool bRet = GetAlarmLinkageInfo(ref model);
                if (!bRet)
                {
                    // 未入力箇所があります。
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_GROUP_LINKAGE_REG_DATA_ERR"),
                                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1,
                                    0);
                    Cursor.Current = _cursor;
                    return;
                }


                // ID is filled by the add or update call through ref. On a duplicate, that value
                // is written into the model as its AlarmLinkageID before the confirmed update.
                int result = 0;
                int ID = 0;
                //セーブ
                if (_EditType == SetupEditType.AddType)
                {

                    // Only a result of 2 is handled here. Any other result falls through and
                    // closes the dialog.
                    result = _groupSetting.AddAlarmLinkageSetting(model, ref ID);

                    // 重複登録の場合
                    if (result == 2)
                    {
                        // Cancel returns without calling Close, so the dialog stays open and the
                        // user can change the selection.
                        if (ShowDuplication() == DialogResult.Cancel)
                        {
                            // 新規登録画面では更新を促し、キャンセルされたら終了
                            return;
                        }
                        else
                        {
                            // 既存の連動情報を更新
                            model.AlarmLinkageID = ID;
                            // The result of this second call is not read.
                            _groupSetting.UpdateAlarmLinkageSetting(model, ref ID);
                        }
                    }
                }
                else
                {
                    // Edit mode always goes through update. The model carries the edited linkage's
                    // ID from GetAlarmLinkageInfo.
                    result = _groupSetting.UpdateAlarmLinkageSetting(model, ref ID);

                    // 重複登録の場合
                    if (result == 2)
                    {
                        // The same confirmation as in add mode. OK overwrites the linkage the
                        // store reported, and Cancel keeps the dialog open.
                        if (ShowDuplication() == DialogResult.Cancel)
                        {
                            // 更新の時は確認のダイアログが出ているので、キャンセルされたら終了
                            return;
                        }
                        else
                        {
                            // 既存の連動情報を更新
                            model.AlarmLinkageID = ID;
                            _groupSetting.UpdateAlarmLinkageSetting(model, ref ID);
                        }
                    }

                }

                // Restored just before closing, on both the add and the update paths.
                Cursor.Current = _cursor;

                // The dialog closes whatever the final update returns. The result of the confirmed
                // update is not checked.
                Close();

            }
        }

        /// <summary>
        /// カメラリスト項目マウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwCameraList_MouseDown(object sender, MouseEventArgs e)
        {
            // The handler is wired only to tvwCameraList, so the cast always succeeds.
            TreeView treeView = (TreeView)sender;
            // クリックした位置からTreeNodeを選択する
            treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);
            // Selection follows the mouse-down position rather than the tree's own selection
            // change.
            if (treeView.SelectedNode != null)
            { // 何もない空白をクリックすると「null」が返されるので、チェック
                // Only camera nodes carry a GroupSettingInfoModel tag. Equipment nodes carry the
                // int EquipmentId, so clicking one leaves the previous camera selection in place.
                if (treeView.SelectedNode.Tag.GetType() == typeof(GroupSettingInfoModel))
                {
                    // The label shows the camera name stored in the node's tag, which can be the
                    // four-stream channel name set by DispCameraList.
                    lblSelectCamera.Text = ((GroupSettingInfoModel)treeView.SelectedNode.Tag).CameraName;

                    // 選択カメラIDを保持する
                    _selectCameraID = ((GroupSettingInfoModel)treeView.SelectedNode.Tag).CameraId;
                }
            }
        }


        #endregion


        #region プライベートメソッド

        /// <summary>
        /// 見取り図にカメラ情報を表示する
        /// </summary>
        private void DispGroupInfo()
        {

            // Builds the preview for _groupInfo. A layout panel is chosen by ScreenCount, and each
            // entry of the group's SettingInfoCollection is drawn in the camera control at AreaNo
            // - 1. For example, AreaNo 1 fills CameraControlList[0], so AreaNo values must start
            // at 1 and stay within the layout's control count.
            MiddleItemCameraGroupTable _centerPanel;
            // カメラ数別にカメラコントロール配置
            switch (_groupInfo.ScreenCount)
            {
                case CAMERA_GROUP_UNIT_1:
                    _centerPanel = new MiddleItemCameraGroupUnit1(false);
                    break;
                case CAMERA_GROUP_UNIT_4:
                    _centerPanel = new MiddleItemCameraGroupUnit4(false);
                    break;
                case CAMERA_GROUP_UNIT_6:
                    _centerPanel = new MiddleItemCameraGroupUnit6(false);
                    break;
                case CAMERA_GROUP_UNIT_9:
                    _centerPanel = new MiddleItemCameraGroupUnit9(false);
                    break;
                case CAMERA_GROUP_UNIT_16:
                    _centerPanel = new MiddleItemCameraGroupUnit16(false);
                    break;
                case CAMERA_GROUP_UNIT_25:
                    _centerPanel = new MiddleItemCameraGroupUnit25(false);
                    break;
                case CAMERA_GROUP_UNIT_36:
                    _centerPanel = new MiddleItemCameraGroupUnit36(false);
                    break;
                case CAMERA_GROUP_UNIT_49:
                    _centerPanel = new MiddleItemCameraGroupUnit49(false);
                    break;
                case CAMERA_GROUP_UNIT_64:
                    _centerPanel = new MiddleItemCameraGroupUnit64(false);
                    break;
                case CAMERA_GROUP_UNIT_3A:
                    _centerPanel = new MiddleItemCameraGroupUnit3A(false);
                    break;
                case CAMERA_GROUP_UNIT_3B:
                    _centerPanel = new MiddleItemCameraGroupUnit3B(false);
                    break;
                case CAMERA_GROUP_UNIT_7:
                    _centerPanel = new MiddleItemCameraGroupUnit7(false);
                    break;
                case CAMERA_GROUP_UNIT_10:
                    _centerPanel = new MiddleItemCameraGroupUnit10(false);
                    break;
                case CAMERA_GROUP_UNIT_13:
                    _centerPanel = new MiddleItemCameraGroupUnit13(false);
                    break;
                default:
                    // The trace line is written before the fallback panel is built.
                    APLog.Print("TRACE", APLog.LogLevel.TRACE, "MiddleItemCameraGroupRegistForm.DispGroupInfo()");
                    // Any screen count without a matching layout is previewed as a 4-screen panel
                    // after logging a trace line.
                    _centerPanel = new MiddleItemCameraGroupUnit4(false);
                    break;
            }

            // カメラ情報
            foreach (GroupSettingInfoModel settingInfo in _groupInfo.SettingInfoCollection)
            {
                // 装置・カメラ名称取得：ApのDBにデータが存在するので、そこから取得
                _centerPanel.CameraControlList[settingInfo.AreaNo - 1].ChangeInfo(settingInfo, NamedColor.Black, NamedColor.White);
            }

            // 配置を指定する
            _centerPanel.Location = new Point(0, 0);
            _centerPanel.TabStop = false;
            // The panel is added at the top-left of pnlCameraUnit. cboGroup_SelectedIndexChanged
            // disposes the previous panel before calling this again, so only one preview is shown
            // at a time.
            pnlCameraUnit.Controls.Add(_centerPanel);

        }

        /// <summary>
        /// グループコンボの要素格納
        /// </summary>
        private void SetConboBoxGroupItems()
        {
            // _groupInfoSList is not cleared here. This method is called only from Load, so the
            // list is still empty when filling starts.
            cboGroup.Items.Clear();

            // i is the combo index the next accepted group will get.
            int i = 0;
            MaxMonitorSetting _maxMonitorSetting = new MaxMonitorSetting();
            MaxMonitorSettingModel maxMonitorSettingModel = new MaxMonitorSettingModel();

            GroupSetting _groupSetting = new GroupSetting();
            // LiveMonitorMax from this setting caps the screen count of the groups that are
            // listed.
            _maxMonitorSetting.GetMaxMonitorSetting(out maxMonitorSettingModel);

            // Groups are listed only when GetGroupSetting returns 0. Otherwise the combo stays
            // empty and saving fails the group check.
            if (_groupSetting.GetGroupSetting(out _groupInfoList) == 0)
            {
                foreach (GroupSettingModel model in _groupInfoList)
                {
                    bool bAddItem = false;

                    // unitNum is the screen count used for filtering. It equals ScreenCount except
                    // for the 3A and 3B layouts.
                    int unitNum = model.ScreenCount;
                    // The 3A and 3B layouts are stored as 301 and 302. They count as 3 screens
                    // here, so the license and monitor limits below compare against 3 rather than
                    // 301.
                    if (model.ScreenCount == CAMERA_GROUP_UNIT_3A || model.ScreenCount == CAMERA_GROUP_UNIT_3B)
                    {
                        // 3画面レイアウトは画面数3として扱う
                        unitNum = 3;
                    }

                    // 16を超える画面数はソフトライセンスが必須
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SoftWareController))
                    {
                        // With the SoftWareController option, every screen count passes the
                        // license test. Only the monitor limit below still applies.
                        bAddItem = true;
                    }
                    else
                    {
                        // ソフトライセンスが無い場合、16を超える画面数は表示しない
                        if (unitNum <= CAMERA_GROUP_UNIT_16)
                        {
                            // Without the option, only counts up to 16 pass. For example, a
                            // 25-screen group is left out.
                            bAddItem = true;

                        }
                    }

                    // 最大ライブモニタ数以下の画面数のみ表示
                    if (bAddItem && unitNum <= maxMonitorSettingModel.LiveMonitorMax)
                    {
                        // Both filters must pass. With LiveMonitorMax 9, for example, a 16-screen
                        // group is hidden and a 3A group, counted as 3, is shown.
                        cboGroup.Items.Add(model.GroupName);
                        // The SortedList key is the combo index at which the name was added. Only
                        // groups that pass the filters get a key, so the keys stay dense and match
                        // cboGroup.SelectedIndex. For example, if the second of three groups is
                        // filtered out, the third group gets key 1.
                        _groupInfoSList.Add(i, model);
                        i++;
                    }
                }

            }
        }

        /// <summary>
        /// Attached in Load only after the combo is filled. It fires on user picks and also when
        /// Load sets SelectedItem in edit mode.
        /// </summary>
        private void cboGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE,
                            "MiddleItemEquipmentCameraSettingForm.cboGetTarget_SelectedIndexChanged()");

            // If the index has no entry, such as -1 when nothing is selected, the preview is left
            // unchanged.
            GroupSettingModel model;
            // The combo index is used as the key into _groupInfoSList. This only works while the
            // combo items are added solely in SetConboBoxGroupItems and in the same order as the
            // list.
            if (_groupInfoSList.TryGetValue(cboGroup.SelectedIndex, out model))
            {

                // The count is read once before the loop. Disposing a child removes it from
                // pnlCameraUnit.Controls, which shrinks the collection while the loop is running.
                int count = this.pnlCameraUnit.Controls.Count;
                for (int i = 0; i < count; ++i)
                {
                    this.pnlCameraUnit.Controls[i].Dispose();
                }

                // The selected group replaces _groupInfo, so that DispGroupInfo lays out its
                // screen count and camera areas.
                _groupInfo = model;

                // Draws the newly selected group into the now empty pnlCameraUnit.
                DispGroupInfo();

            }

        }

        /// <summary>
        /// cboGroup uses OwnerDrawVariable, so this handler draws every item, icon first and then
        /// the name. It is attached in Load after the items are added.
        /// </summary>
        private void cboGroup_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is -1 when there is no item to draw, for example the edit portion with
            // nothing selected.
            if (e.Index == -1)
            {
                return;
            }

            APLog.Print("SetupAp", APLog.LogLevel.TRACE,
                            "MiddleItemCameraGroupLinkageRegisterForm.cboPanTiltType_DrawItem()");

            Image image;
            // Slot 0 is the default, so unknown counts use the first image in GroupImageList.
            int listNum = 0;
            // Each ScreenCount maps to a fixed slot in GroupImageList; the slots do not follow the
            // numeric order of the counts (6 maps to slot 8, 3A and 3B to slots 9 and 10). An
            // unknown count falls through to slot 0, so it is drawn with the single-screen icon.
            switch (_groupInfoSList[e.Index].ScreenCount)
            {
                case CAMERA_GROUP_UNIT_1:
                    listNum = 0;
                    break;
                case CAMERA_GROUP_UNIT_4:
                    listNum = 1;
                    break;
                case CAMERA_GROUP_UNIT_6:
                    listNum = 8;
                    break;
                case CAMERA_GROUP_UNIT_9:
                    listNum = 2;
                    break;
                case CAMERA_GROUP_UNIT_16:
                    listNum = 3;
                    break;
                case CAMERA_GROUP_UNIT_25:
                    listNum = 4;
                    break;
                case CAMERA_GROUP_UNIT_36:
                    listNum = 5;
                    break;
                case CAMERA_GROUP_UNIT_49:
                    listNum = 6;
                    break;
                case CAMERA_GROUP_UNIT_64:
                    listNum = 7;
                    break;
                case CAMERA_GROUP_UNIT_3A:
                    listNum = 9;
                    break;
                case CAMERA_GROUP_UNIT_3B:
                    listNum = 10;
                    break;
                case CAMERA_GROUP_UNIT_7:
                    listNum = 11;
                    break;
                case CAMERA_GROUP_UNIT_10:
                    listNum = 12;
                    break;
                case CAMERA_GROUP_UNIT_13:
                    listNum = 13;
                    break;
                default:
                    break;
            }

            // The icon comes from the slot chosen above. The item's index into _groupInfoSList
            // must match its combo index for the icon to fit the name.
            image = IconManager.Instance.GroupImageList.Images[listNum];

            //描画するコンボボックスを取得する
            ComboBox objCombo = (ComboBox)sender;
            //描画するアイコンの縦横比率
            int imageW = (objCombo.ItemHeight - 2) * image.Width / image.Height;
            int imageH = objCombo.ItemHeight - 2;
            // The icon is inset 1 pixel from the item's left and top edges.
            Rectangle imageRect = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, imageW, imageH);

            // The text is centred vertically in the item. For example, with ItemHeight 18 and a
            // 12-pixel font, it starts 3 pixels down.
            int offset = (objCombo.ItemHeight - e.Font.Height) / 2;

            //アイコンを表示した分、文を右にオフセットして表現
            Rectangle iconWithStrRect = new Rectangle(e.Bounds.Left + imageW + 3, e.Bounds.Top + offset, e.Bounds.Width, e.Bounds.Height);

            //描画域の初期化
            e.DrawBackground();


            e.Graphics.DrawImage(image, imageRect);
            // The text comes from the combo item, which is the group name added in
            // SetConboBoxGroupItems.
            e.Graphics.DrawString(objCombo.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor),
                                            iconWithStrRect);

        }


        /// <summary>
        /// Items are added in the dictionary's enumeration order. The position of each item becomes
        /// the AlarmType value that GetAlarmLinkageInfo saves.
        /// </summary>
        private void SetComboBoxAlarmTypeItems()
        {

            foreach (var data in AlarmLinkageManager.Instance.GroupLinkageAlarmList)
            {
                cboAlarmType.Items.Add(data.Value);
            }

        }

        /// <summary>
        /// グループ情報初期化
        /// </summary>
        private void InitializeGroupInfo()
        {
            Debug.Assert(null != _groupInfo, "_groupInfoがNullです。");
            // Resets the preview group to an empty name and a single screen. Both constructors
            // call this before Load draws the first preview.
            _groupInfo.GroupName = "";
            // A new form starts with a single-screen preview until a group is chosen.
            _groupInfo.ScreenCount = CAMERA_GROUP_UNIT_1;
        }

        /// <summary>
        /// 機器一覧取得
        /// </summary>
        /// <returns>取得できた場合 true</returns>
        private bool GetEquipmentList()
        {
            // Returns true only when GetEquipmentInfoList reports RetValue.OK. Either way,
            // _equipments is reassigned from the out parameter.
            bool bRet = false;
            if (_eqSetting.GetEquipmentInfoList(out _equipments) == RetValue.OK)
            {
                bRet = true;
            }
            return bRet;
        }


        /// <summary>
        /// カメラ情報をセッティングする
        /// </summary>
        /// <returns>カメラ情報(グルーピング用)</returns>
        private static GroupSettingInfoModel SetCameraInfoModel(int recorderId, string recorderName, int cameraId, string cameraName)
        {
            // Tree cameras carry AreaNo 0. DispGroupInfo indexes by AreaNo only for the group's
            // own SettingInfoCollection, not for these tags.
            return new GroupSettingInfoModel()
            {
                AreaNo = 0
                ,
                EquipmentId = recorderId
                ,
                EquipmentName = recorderName
                ,
                CameraId = cameraId
                ,
                CameraName = cameraName
            };
        }

        /// <summary>
        /// カメラリスト表示
        /// </summary>
        /// <returns></returns>
        private void DispCameraList()
        {

            // If the equipment list cannot be read, the tree keeps its designer contents and no
            // node is selected.
            if (true == GetEquipmentList())
            {

                // The tree is rebuilt from scratch only after the equipment list has been read.
                tvwCameraList.Nodes.Clear();

                //編集時カメラノード位置情報格納用

                int findedIndex = 0;
                int findedCameraIndex = 0;
                // i is the index the next root node will have. Skipped equipment never reaches the
                // increment, so i always matches the root's position in tvwCameraList.Nodes.
                int i = 0;
                // findedIndex and findedCameraIndex record where the edited camera sits: a root
                // index and, when the camera is a child, its position under that root. The flag
                // tells which of the two cases applies.
                bool findedisExists = false;
                bool bCamIndexRegist = false;

                // Each equipment entry adds at most one root node, and the cameras listed under it
                // depend on the equipment type and its four-stream mode.
                foreach (EquipmentModel equipment in _equipments)
                {
                    // カメラサーバ識別単位を設定
                    TreeNode recorderNode;
                    // Camera and encoder entries get a root labelled with the equipment name and
                    // tagged with the equipment ID. Because that text is not empty, their cameras
                    // are added as children in Nothing mode.
                    if (equipment.EquipmentType.Equals((int)SetupEquipmentType.Camera)
                            || (equipment.EquipmentType.Equals((int)SetupEquipmentType.Encorder)))
                    {
                        // VideoInsight servers are listed only when the linkage option is
                        // licensed. Without it, neither the server nor its cameras appear.
                        if (equipment.DispCatalogName == "VideoInsight IP Server")
                        {
                            // ライセンスが必須
                            if (!(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VideoInsightLinkage)))
                            {
                                // カメラ表示しない
                                continue;
                            }

                        }
                        recorderNode = new TreeNode(equipment.EquipmentName.ToString());
                        recorderNode.Tag = equipment.EquipmentId;
                        SetTreeIcon(ConstantManager.iTYPE_EQUIPMENT, equipment.EquipmentId, ref recorderNode);//TreeNodeにアイコンを設定
                    }
                    else if (equipment.EquipmentType.Equals((int)SetupEquipmentType.NVR))
                    {
                        // NVRs, external inputs and mic hubs are left out of the tree entirely.
                        continue;
                    }
                    else if (equipment.EquipmentType.Equals((int)SetupEquipmentType.ExternalInput))
                    { // 外部入力対応
                        continue;
                    }
                    else if (equipment.EquipmentType.Equals((int)SetupEquipmentType.MicIpHub))
                    { // MIC対応
                        continue;
                    }
                    else
                    {
                        // For every other equipment type, FourStreamMode decides what the root is.
                        switch (equipment.FourStreamMode)
                        {
                            case (int)FourStreamMode.FourStreamMode_Nothing:
                                // The empty text marks a placeholder. In Nothing mode the first
                                // camera replaces this node as the root.
                                recorderNode = new TreeNode("");
                                recorderNode.Tag = equipment.EquipmentId;
                                break;
                            case (int)FourStreamMode.FourStreamMode_Recorded:
                                // In recorded four-stream mode the root is labelled with the
                                // channel name of stream 1. Key 1 must exist in CameraList, or the
                                // indexer throws.
                                recorderNode = new TreeNode(equipment.CameraList[1].FourStreamChName);
                                recorderNode.Tag = equipment.EquipmentId;
                                SetTreeIcon(ConstantManager.iTYPE_CAMERA, equipment.CameraList[1].PanTiltType, ref recorderNode);//TreeNodeにアイコンを設定
                                break;
                            case (int)FourStreamMode.FourStreamMode_Original:
                                // In Original mode the stream 1 camera replaces this placeholder
                                // as the root.
                                recorderNode = new TreeNode("");
                                recorderNode.Tag = equipment.EquipmentId;
                                break;
                            default:
                                //想定外の設定が半角されていた場合
                                throw new Exception("4ストリームモードエラー");
                        }
                    }
                    //下位のカメラリストノード
                    int cameraIndex = 0;
                    // CameraList is enumerated as key/value pairs. The key is the stream number
                    // that is compared with StreamNo.High below.
                    foreach (var camPair in equipment.CameraList)
                    {
                        // Network mics are skipped and do not advance cameraIndex.
                        if (false == MicInfoManager.Instance.CheckNetworkMic(camPair.Value.CatalogName, camPair.Value.VersionNo))
                        {
                            // For cropping-capable, non-fisheye cameras in recorded mode, the node
                            // shows the four-stream channel name instead of the camera name.
                            if (CapabilityInfoCommon.CheckCroppingModeFunction(camPair.Value.DispCatalogName, camPair.Value.VersionNo) && camPair.Value.StreamType != (int)FourStreamType.FishEye && equipment.FourStreamMode == (int)FourStreamMode.FourStreamMode_Recorded)
                            {
                                // This writes into the camera model held in _equipments, so the
                                // changed name also goes into the node text and the tag built
                                // below.
                                camPair.Value.CameraName = camPair.Value.FourStreamChName;
                            }
                            //カメラ情報
                            TreeNode cameraNode = new TreeNode(camPair.Value.CameraName);
                            GroupSettingInfoModel setMcd = SetCameraInfoModel(equipment.EquipmentId, equipment.EquipmentName.ToString(), camPair.Value.CameraId, camPair.Value.CameraName);
                            // The GroupSettingInfoModel tag is what marks a node as a selectable
                            // camera in the click and Load handlers.
                            cameraNode.Tag = setMcd;
                            SetTreeIcon(ConstantManager.iTYPE_CAMERA, camPair.Value.PanTiltType, ref cameraNode);//TreeNodeにアイコンを設定
                            //フラグを格納する用の変数初期化
                            bCamIndexRegist = false;
                            switch (equipment.FourStreamMode)
                            {
                                //4ストリームモード無し
                                case (int)FourStreamMode.FourStreamMode_Nothing:
                                    // 表示用フォーマット：機器名＞カメラ名
                                    if (recorderNode.Text.Equals(""))
                                    {
                                        //初回のみ追加
                                        recorderNode = cameraNode;
                                    }
                                    else
                                    {
                                        // Once the root has text, later cameras become its
                                        // children. For example, cameras A, B and C under a
                                        // placeholder root give root A with children B and C.
                                        recorderNode.Nodes.Add(cameraNode);
                                        //カメラが機器配下にいる印
                                        bCamIndexRegist = true;
                                    }
                                    break;

                                //再配信サーバストリーム
                                case (int)FourStreamMode.FourStreamMode_Recorded:
                                    // The && binds tighter than the ||. Either a cropping-capable
                                    // fisheye stream, or equipment whose icon type is
                                    // FishEyeCamera, takes this branch.
                                    if (CapabilityInfoCommon.CheckCroppingModeFunction(camPair.Value.DispCatalogName, camPair.Value.VersionNo)
                                         && camPair.Value.StreamType == (int)FourStreamType.FishEye
                                         || EquipmentManager.Instance.GetInfo(equipment.EquipmentId, "IconType", null) == "FishEyeCamera")
                                    {
                                        //対象カメラが魚眼カメラであればアイコンと機器名を変更する
                                        SetTreeIcon(ConstantManager.iTYPE_EQUIPMENT, equipment.EquipmentId, ref cameraNode);//TreeNodeにアイコンを設定
                                        // Fisheye entries keep the camera name as node text but
                                        // store the channel name as the equipment name in the tag.
                                        cameraNode.Text = camPair.Value.CameraName;
                                        setMcd.EquipmentName = camPair.Value.FourStreamChName;
                                        recorderNode.Nodes.Add(cameraNode);
                                        //カメラが機器配下にいる印
                                        bCamIndexRegist = true;
                                    }
                                    else
                                    {
                                        if (camPair.Key == (int)StreamNo.High /*1*/)
                                        {
                                            cameraNode.Text = camPair.Value.FourStreamChName;//多層化の場合はアイコンとT_CAMERA_INFOのカメラ情報を書き換える
                                            TreeNode fsRecordNode = new TreeNode(camPair.Value.FourStreamChName);
                                            // The new TreeNode is discarded at once; the stream 1
                                            // camera node itself becomes the root. Cameras for
                                            // other non-fisheye streams are not added to the tree.
                                            fsRecordNode = cameraNode;//ノード情報を再配信時のカメラ情報に切り替える。
                                            recorderNode = fsRecordNode;
                                        }
                                    }
                                    break;

                                //オリジナルストリーム
                                case (int)FourStreamMode.FourStreamMode_Original:
                                    // In Original mode only the stream 1 camera appears, as the
                                    // root. Cameras on other streams are not added to the tree.
                                    if (camPair.Key == (int)StreamNo.High /*1*/)
                                    {
                                        recorderNode = cameraNode;
                                    }
                                    break;
                                default:
                                    //想定外の設定が半角されていた場合
                                    throw new Exception("4ストリームモードエラー");
                            }
                            // cameraIndex counts every non-mic camera, including ones never added
                            // as children. findedCameraIndex instead takes the position of the
                            // child node just added under the root.
                            if (_EditType == SetupEditType.UpdateType && _groupLinkageInfo.CameraID == camPair.Value.CameraId)
                            {
                                // findedIndex is the index of the root that is about to be added
                                // for this equipment.
                                findedIndex = i;
                                // When the camera was added as a child, its index is the last
                                // child, for example 1 when the root has two children. When it was
                                // not, findedisExists is false and findedCameraIndex is not read
                                // later.
                                findedCameraIndex = bCamIndexRegist ? recorderNode.Nodes.Count - 1 : cameraIndex;
                                findedisExists = bCamIndexRegist;
                            }
                            //カメラインデックスのインクリメント
                            cameraIndex++;
                        }
                    }
                    // In modes where no camera set recorderNode, an empty-text node tagged with the
                    // equipment id is added as the root.
                    tvwCameraList.Nodes.Add(recorderNode);
                    //サーバインデックスのインクリメント
                    i++;
                }
                // If every equipment entry was skipped, nothing is selected, and Load's edit-mode
                // block then reads SelectedNode with no node selected.
                if (tvwCameraList.Nodes.Count > 0)
                {
                    if (_EditType == SetupEditType.AddType)
                    {
                        // In add mode the first root is selected whatever its type.
                        tvwCameraList.SelectedNode = tvwCameraList.Nodes[0];
                        // Expanding and then collapsing fixes the selection. Leaving the node
                        // expanded from the start leaves the selection undetermined.
                        tvwCameraList.Nodes[0].Expand();//当初からExpandしていると選択が定まらないため一度収納しておく。
                        tvwCameraList.Nodes[0].Collapse();
                    }
                    else
                    {

                        // This branch also runs when the edited camera was never found, because
                        // findedIndex then keeps its initial value of 0.
                        if (!findedisExists)
                        {
                            // カメラがルートにいる場合
                            tvwCameraList.SelectedNode = tvwCameraList.Nodes[findedIndex];
                            tvwCameraList.Nodes[findedIndex].Expand();//当初からExpandしていると選択が定まらないため一度収納しておく。
                            tvwCameraList.Nodes[findedIndex].Collapse();
                        }
                        else
                        {
                            // カメラが機器配下にいる場合
                            tvwCameraList.Nodes[findedIndex].TreeView.SelectedNode = tvwCameraList.Nodes[findedIndex].Nodes[findedCameraIndex];
                            // The root is expanded so that the selected child is visible.
                            tvwCameraList.Nodes[findedIndex].Expand();

                        }
                    }
                }

            }
        }

        /// <summary>
        /// 編集ツリー対象アイコンセッター
        /// </summary>
        /// <param name="iconType">アイコン分類 1:カメラ 0:機器</param>
        /// <param name="iconNum">カメラモデル番号 or 機器カタログ名称</param>
        /// <param name="node">設置対象ツリー</param>
        private void SetTreeIcon(int iconType, int iconNum, ref TreeNode node)
        {
            int listNum;
            // Any iconType other than iTYPE_EQUIPMENT is looked up as a camera icon.
            if (iconType == ConstantManager.iTYPE_EQUIPMENT)
            {
                // The callers pass the equipment ID for equipment icons and the PanTiltType for
                // camera icons.
                listNum = IconManager.SerchEquipmentIconType(iconNum, null);
            }
            else
            {
                listNum = IconManager.SerchCameraIconType(iconNum);
            }
            node.ImageIndex = listNum;
            // The same index is used for the selected state, so a node's icon does not change when
            // it is selected.
            node.SelectedImageIndex = listNum;
        }

        /// <summary>
        /// 入力情報取得
        /// </summary>
        /// <returns></returns>
        private bool GetAlarmLinkageInfo(ref AlarmLinkageModel glm)
        {

            APLog.Print("SetupAp", APLog.LogLevel.TRACE,
                            "MiddleItemCameraGroupLinkageRegisterForm.SetCameraGroupInfo()");

            // Stays false unless every step below succeeds.
            bool retValue = false;
            //データ検証
            try
            {
                // A camera ID of 0 means nothing has been picked yet. This assumes real camera IDs
                // are never 0.
                if (_selectCameraID == 0
                    || cboAlarmType.SelectedIndex == -1
                    || cboGroup.SelectedIndex == -1)
                {
                    return false;
                }

                // The camera comes from the last camera node clicked, or from the node Load found
                // in edit mode.
                int CameraID = _selectCameraID;
                // The alarm type is stored as the combo index, not as a key of
                // GroupLinkageAlarmList.
                int AlarmType = cboAlarmType.SelectedIndex;

                GroupSettingModel setMcd;
                // The result of TryGetValue is ignored. A missing key leaves setMcd null, and the
                // next line throws into the catch below, which returns false.
                _groupInfoSList.TryGetValue(cboGroup.SelectedIndex, out setMcd);
                // With the GroupSettingModel found by combo index, only its CameraGroupSeq is
                // saved, not its name.
                int GroupSeq = setMcd.CameraGroupSeq;

                glm.CameraID = CameraID;
                glm.AlarmType = AlarmType;
                glm.GroupSeq = GroupSeq;
                // In add mode AlarmLinkageID is left at the model's default.
                if (_EditType == SetupEditType.UpdateType)
                {
                    // Only edit mode carries the existing linkage ID. New links get their ID from
                    // AddAlarmLinkageSetting.
                    glm.AlarmLinkageID = _groupLinkageInfo.AlarmLinkageID;
                }

                retValue = true;

            }
            catch (Exception ex)
            {
                // The exception is logged at TRACE level and false is returned, so btnSet_Click
                // shows the input-error message.
                APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemCameraGroupLinkageRegisterForm.SetCameraGroupInfo() Error Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }

            return retValue;
        }

        /// <summary>
        /// Asks whether to overwrite an existing linkage. Button2 is the default, so pressing Enter
        /// selects Cancel.
        /// </summary>
        DialogResult ShowDuplication()
        {

            // 保存してよいかの確認ダイアログ
            return MessageBox.Show(_resourceManager.GetString("COM_MSG_GROUP_LINKAGE_UPD_DIALOG"),
                                   _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                   MessageBoxButtons.OKCancel,
                                   MessageBoxIcon.Asterisk,
                                   MessageBoxDefaultButton.Button2,
                                   0);
        }


        #endregion


        #region リソース破棄

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only when it is
            // not null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Only the AlarmLinkageSetting field is disposed here. The other setting objects
            // created in the form are not.
            if (disposing)
            {
                // SettingのDispose化
                _groupSetting.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCameraAlarmLinkageRegisterForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboGroup = new System.Windows.Forms.ComboBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblGroupPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlArrangementPlan = new System.Windows.Forms.Panel();
            this.pnlCameraUnit = new System.Windows.Forms.Panel();
            this.tblSelectScreen = new System.Windows.Forms.TableLayoutPanel();
            this.lblScreenUnit = new System.Windows.Forms.Label();
            this.pnlScreenNumber = new System.Windows.Forms.Panel();
            this.cboAlarmType = new System.Windows.Forms.ComboBox();
            this.tblSelectCamera = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSelectingCamera = new System.Windows.Forms.Panel();
            this.lblSelectCamera = new System.Windows.Forms.Label();
            this.lblCameraSelectTitle = new System.Windows.Forms.Label();
            this.tvwCameraList = new System.Windows.Forms.TreeView();
            this.lblComent1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).BeginInit();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tblGroupPanel.SuspendLayout();
            this.pnlArrangementPlan.SuspendLayout();
            this.tblSelectScreen.SuspendLayout();
            this.pnlScreenNumber.SuspendLayout();
            this.tblSelectCamera.SuspendLayout();
            this.pnlSelectingCamera.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            this.splTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_background;
            this.splTop.Panel2.Controls.Add(this.pnlMain);
            this.splTop.Panel2.Controls.Add(this.lblComent1);
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.pnlMain.Controls.Add(this.tableLayoutPanel1);
            this.pnlMain.Controls.Add(this.btnSet);
            this.pnlMain.Controls.Add(this.tblGroupPanel);
            this.pnlMain.Controls.Add(this.tblSelectScreen);
            this.pnlMain.Controls.Add(this.tblSelectCamera);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1.Controls.Add(this.cboGroup);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cboGroup
            // 
            this.cboGroup.DisplayMember = "ItemName";
            this.cboGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGroup, "cboGroup");
            this.cboGroup.FormattingEnabled = true;
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.ValueMember = "ItemValue";
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblGroupPanel
            // 
            resources.ApplyResources(this.tblGroupPanel, "tblGroupPanel");
            this.tblGroupPanel.Controls.Add(this.pnlArrangementPlan, 0, 0);
            this.tblGroupPanel.Name = "tblGroupPanel";
            // 
            // pnlArrangementPlan
            // 
            this.pnlArrangementPlan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlArrangementPlan.Controls.Add(this.pnlCameraUnit);
            resources.ApplyResources(this.pnlArrangementPlan, "pnlArrangementPlan");
            this.pnlArrangementPlan.Name = "pnlArrangementPlan";
            // 
            // pnlCameraUnit
            // 
            resources.ApplyResources(this.pnlCameraUnit, "pnlCameraUnit");
            this.pnlCameraUnit.Name = "pnlCameraUnit";
            // 
            // tblSelectScreen
            // 
            resources.ApplyResources(this.tblSelectScreen, "tblSelectScreen");
            this.tblSelectScreen.Controls.Add(this.lblScreenUnit, 0, 0);
            this.tblSelectScreen.Controls.Add(this.pnlScreenNumber, 1, 0);
            this.tblSelectScreen.Name = "tblSelectScreen";
            // 
            // lblScreenUnit
            // 
            this.lblScreenUnit.AutoEllipsis = true;
            this.lblScreenUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblScreenUnit, "lblScreenUnit");
            this.lblScreenUnit.ForeColor = System.Drawing.Color.White;
            this.lblScreenUnit.Name = "lblScreenUnit";
            // 
            // pnlScreenNumber
            // 
            this.pnlScreenNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlScreenNumber.Controls.Add(this.cboAlarmType);
            resources.ApplyResources(this.pnlScreenNumber, "pnlScreenNumber");
            this.pnlScreenNumber.Name = "pnlScreenNumber";
            // 
            // cboAlarmType
            // 
            this.cboAlarmType.DisplayMember = "ItemName";
            this.cboAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAlarmType, "cboAlarmType");
            this.cboAlarmType.FormattingEnabled = true;
            this.cboAlarmType.Name = "cboAlarmType";
            this.cboAlarmType.ValueMember = "ItemValue";
            // 
            // tblSelectCamera
            // 
            resources.ApplyResources(this.tblSelectCamera, "tblSelectCamera");
            this.tblSelectCamera.Controls.Add(this.pnlSelectingCamera, 0, 0);
            this.tblSelectCamera.Name = "tblSelectCamera";
            // 
            // pnlSelectingCamera
            // 
            this.pnlSelectingCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlSelectingCamera.Controls.Add(this.lblSelectCamera);
            this.pnlSelectingCamera.Controls.Add(this.lblCameraSelectTitle);
            this.pnlSelectingCamera.Controls.Add(this.tvwCameraList);
            resources.ApplyResources(this.pnlSelectingCamera, "pnlSelectingCamera");
            this.pnlSelectingCamera.Name = "pnlSelectingCamera";
            // 
            // lblSelectCamera
            // 
            this.lblSelectCamera.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblSelectCamera, "lblSelectCamera");
            this.lblSelectCamera.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSelectCamera.Name = "lblSelectCamera";
            // 
            // lblCameraSelectTitle
            // 
            this.lblCameraSelectTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCameraSelectTitle, "lblCameraSelectTitle");
            this.lblCameraSelectTitle.ForeColor = System.Drawing.Color.White;
            this.lblCameraSelectTitle.Name = "lblCameraSelectTitle";
            // 
            // tvwCameraList
            // 
            this.tvwCameraList.AllowDrop = true;
            this.tvwCameraList.FullRowSelect = true;
            resources.ApplyResources(this.tvwCameraList, "tvwCameraList");
            this.tvwCameraList.Name = "tvwCameraList";
            this.tvwCameraList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwCameraList_MouseDown);
            // 
            // lblComent1
            // 
            this.lblComent1.AutoEllipsis = true;
            this.lblComent1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblComent1, "lblComent1");
            this.lblComent1.ForeColor = System.Drawing.Color.White;
            this.lblComent1.Name = "lblComent1";
            // 
            // MiddleItemCameraAlarmLinkageRegisterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemCameraAlarmLinkageRegisterForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemCameraGroupLinkageRegisterForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).EndInit();
            this.splTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tblGroupPanel.ResumeLayout(false);
            this.pnlArrangementPlan.ResumeLayout(false);
            this.tblSelectScreen.ResumeLayout(false);
            this.pnlScreenNumber.ResumeLayout(false);
            this.tblSelectCamera.ResumeLayout(false);
            this.pnlSelectingCamera.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The controls below are created in InitializeComponent. Their layout and text come from
        /// the form's resources through ApplyResources.
        /// </summary>
        private SplitContainer splTop;
        private Label lblTitle;
        private Label lblComent1;
        private Panel pnlMain;
        /// <summary>
        /// Its Click handler is btnSet_Click, wired in InitializeComponent.
        /// </summary>
        private Button btnSet;
        private TableLayoutPanel tblGroupPanel;
        private Panel pnlArrangementPlan;
        private TableLayoutPanel tblSelectScreen;
        private Panel pnlScreenNumber;
        private Label lblScreenUnit;
        private TableLayoutPanel tblSelectCamera;
        private Panel pnlSelectingCamera;
        /// <summary>
        /// Its MouseDown handler is wired in InitializeComponent. Its nodes and selection are built
        /// by DispCameraList.
        /// </summary>
        private TreeView tvwCameraList;
        /// <summary>
        /// Holds the single group preview panel that DispGroupInfo adds.
        /// </summary>
        private Panel pnlCameraUnit;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Panel panel1;
        /// <summary>
        /// Owner-drawn and drop-down-list only. Its items are group names whose positions match the
        /// keys of _groupInfoSList.
        /// </summary>
        private ComboBox cboGroup;
        /// <summary>
        /// Drop-down-list only. The selected position is what gets saved as the alarm type.
        /// </summary>
        private ComboBox cboAlarmType;
        private Label lblCameraSelectTitle;
        private Label lblSelectCamera;             //選択カメラ表示用
    }
}
