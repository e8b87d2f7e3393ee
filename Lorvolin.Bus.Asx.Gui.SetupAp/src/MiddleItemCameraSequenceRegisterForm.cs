/*
 * Edits one camera sequence: an ordered list of steps, each a camera group picked from groups
 * filtered by screen layout. Clicking a layout picture loads that layout's groups through
 * SequenceSetting into the left list. Add copies the picked groups into the right step list, where
 * Delete, Up and Down change it. Register builds a new SequenceSettingModel from the right list
 * and passes it to AddSequenceInfo or UpdateSequenceInfo, depending on which constructor opened
 * the form. Both lists keep a SequenceSettingInfoModel in each row's Tag, and the saved order
 * comes from row position. Button states are recomputed by several handlers from focus, selection
 * and the step limit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.SetupAp.Properties;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    ///     カメラ順序登録画面の機能を提供します。
    /// </summary>
    public partial class MiddleItemCameraSequenceRegisterForm : Form
    {
        #region 非公開フィールド

        /// <summary>
        /// Message texts and captions for the boxes below are looked up by key in the Strings
        /// resource set of the assembly that contains MiddleItemCameraGroupRegisterForm.
        /// </summary>
        private readonly ResourceManager _resourceManager =
            new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                typeof(MiddleItemCameraGroupRegisterForm).Assembly);

        /// <summary>
        /// Reads camera groups and saves the sequence. One instance serves the whole life of the
        /// form and is released in Dispose.
        /// </summary>
        private readonly SequenceSetting _sequenceSetting = new SequenceSetting();
        /// <summary>
        /// The sequence being edited. In add mode it is a fresh model whose name is cleared at
        /// start. In edit mode it is replaced by the caller's model. On save only its SequenceSeq
        /// is read back from it.
        /// </summary>
        private SequenceSettingModel _sequenceInfo = new SequenceSettingModel();
        /// <summary>
        /// Receives the group list through the out parameter of GetSequenceSettingGroupList. It is
        /// replaced on each layout change and is read only while the left list is being filled.
        /// </summary>
        private Collection<GroupSettingModel> _settingGroupList = new Collection<GroupSettingModel>();
        /// <summary>
        /// Set by whichever constructor runs: AddType for the parameterless one, UpdateType for the
        /// one that takes a model. btnSet_Click uses it to choose between adding and updating.
        /// </summary>
        private SetupEditType _EditType;
        /// <summary>
        /// Written by pbxScreen_MouseDown and read by the layout Click handlers. It starts false
        /// and then keeps the value from the most recent press on any layout picture.
        /// </summary>
        private bool _isScreenPictureBoxLeftClick;
        /// <summary>
        /// The step limit is read once, when the form is constructed. int.Parse throws if the
        /// MaxSequenceStep constant is missing or not numeric, so the dialog then cannot be
        /// created.
        /// </summary>
        private readonly int _maxStepCount = int.Parse(ConstantManager.Instance.GetAsString("MaxSequenceStep"));

        #endregion

        #region 公開メソッド

        /// <summary>
        ///     カメラ順序登録画面のインスタンスを初期化し、実行準備をします。
        /// </summary>
        public MiddleItemCameraSequenceRegisterForm()
        {
            // InitializeComponent has to run first, because InitializeSequenceInfo clears and
            // fills controls that it creates.
            InitializeComponent();
            _EditType = SetupEditType.AddType;
            // Add mode clears the name box and both lists, then loads the single-screen groups
            // into the left list. The step list starts empty.
            InitializeSequenceInfo();

            // The wide layouts (25, 36, 49 and 64) stay visible only when Option64 is licensed,
            // the IsOverSixteenSequnece constant is 1, and the lineup is not V300. In every other
            // case they are hidden, and the layout is compacted below.
            if (!(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Option64)
                  && ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece") == 1
                  && ConstantManager.Lineup != ConstantManager.LineupValue.V300))
            {
                // 25画面以上は表示しない
                pbxScreenNumber25.Visible = false;
                pbxScreenNumber36.Visible = false;
                pbxScreenNumber49.Visible = false;
                pbxScreenNumber64.Visible = false;

                // The 38-pixel shift reclaims the row of hidden layout pictures. The camera group
                // panel moves up by 38 and grows by 38, so its bottom edge stays put. The list
                // inside it also grows by 38. The count labels and the Add button move down by 38,
                // which keeps them at the same place on screen.
                tblMain3.Height -= 38;

                pnlCameraGroupList.Top -= 38;
                pnlCameraGroupList.Height += 38;
                lvwCameraGroupList.Height += 38;
                lblCountTitle.Top += 38;
                lblCount.Top += 38;
                lblSlash.Top += 38;
                lblMaximumCount.Top += 38;

                btnAdd.Top += 38;
            }
        }

        /// <summary>
        ///     カメラ順序登録画面のインスタンスを初期化し、実行準備をします。
        /// </summary>
        public MiddleItemCameraSequenceRegisterForm(SequenceSettingModel sequence)
        {
            InitializeComponent();
            // In edit mode, Register calls UpdateSequenceInfo with the SequenceSeq of the model
            // passed in here.
            _EditType = SetupEditType.UpdateType;
            // Shows the saved name, loads the single-screen groups, and lists the saved steps,
            // numbering them as they are shown.
            InitializeSequenceInfo(sequence);

            // This block must stay identical to the one in the add constructor, so that both modes
            // lay out the same way.
            if (!(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Option64)
                  && ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece") == 1
                  && ConstantManager.Lineup != ConstantManager.LineupValue.V300))
            {
                // 25画面以上は表示しない
                pbxScreenNumber25.Visible = false;
                pbxScreenNumber36.Visible = false;
                pbxScreenNumber49.Visible = false;
                pbxScreenNumber64.Visible = false;

                tblMain3.Height -= 38;

                pnlCameraGroupList.Top -= 38;
                pnlCameraGroupList.Height += 38;
                lvwCameraGroupList.Height += 38;
                lblCountTitle.Top += 38;
                lblCount.Top += 38;
                lblSlash.Top += 38;
                lblMaximumCount.Top += 38;

                btnAdd.Top += 38;
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        ///     ｢登録｣ボタンを押下した時の動作
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            //カーソルを待機にする
            Cursor myCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Read-only users are stopped before validation, so they never see input errors or the
            // red name box.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                //管理者権限無しなら
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Every exit path restores the cursor that was saved on entry.
                Cursor.Current = myCursor;
                return;
            }

            // 入力データチェック
            if (!CheckSequenceInfo())
            {
                // Reached when the sequence name fails CheckSequenceInfo. The name box has already
                // turned red there, and nothing is saved.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cursor.Current = myCursor;
                return;
            }

            // 入力データをSettingDataModelにセット
            SequenceSettingModel sequenceInfo = SetSequneceInfo();
            // Stays true unless the save call returns 2, which this form reports to the user as a
            // duplicate name.
            bool result = true;

            // The edit type fixed by the constructor decides whether the model replaces an
            // existing sequence or is stored as a new one.
            if (_EditType == SetupEditType.UpdateType)
            {
                // 編集画面時

                if (_sequenceSetting.UpdateSequenceInfo(sequenceInfo) == 2)
                {
                    result = false;
                    // The red box marks the duplicate. CheckSequenceInfo clears it on the next
                    // Register once the name passes its check.
                    txtSequenceName.BackColor = Color.Red;
                }
                else
                {
                    // 背景色が赤になっていたら初期状態に戻す
                    Color backColor = txtSequenceName.BackColor;
                    if (backColor.Equals(Color.Red))
                    {
                        txtSequenceName.BackColor = SystemColors.Window;
                    }
                }
            }
            else
            {
                // 新規作成

                if (_sequenceSetting.AddSequenceInfo(sequenceInfo) == 2)
                {
                    result = false;
                    txtSequenceName.BackColor = Color.Red;
                }
                else
                {
                    // 背景色が赤になっていたら初期状態に戻す
                    if (txtSequenceName.BackColor.Equals(Color.Red))
                    {
                        txtSequenceName.BackColor = SystemColors.Window;
                    }
                }
            }

            // Any return value other than 2 counts as success here, so the form goes on to close.
            if (!result)
            {
                // The form stays open so the user can change the name and register again. The step
                // list is kept as it is.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                    _resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cursor.Current = myCursor;
                return;
            }

            Cursor.Current = myCursor;
            // The saved cursor is put back before Close, so it is restored before the form goes
            // away.
            Close();
        }

        /// <summary>
        ///     ｢登録する順序｣一覧のItem数を画面枠に表示する
        /// </summary>
        private void MiddleItemCameraSequenceRegisterForm_Load(object sender, EventArgs e)
        {
            Cursor myCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Add mode starts with an empty list. Edit mode shows the count of saved steps that
            // passed the 16-screen filter.
            lblCount.Text = lvwSequenceList.Items.Count.ToString();
            // Sets Delete, Up and Down from the step list's selection. Both initializers leave no
            // row selected, so at load all three are disabled.
            ChangeSequenceButton();

            lblCount.Text = lvwSequenceList.Items.Count.ToString();

            // The maximum is displayed from the same value that limits adding.
            lblMaximumCount.Text = _maxStepCount.ToString();

            Cursor.Current = myCursor;
        }

        /// <summary>
        ///     カメラ登録グループ一覧SelectedIndexChangedイベント
        ///     一覧アイテムの選択変更時にボタン状態を変更するイベント処理
        /// </summary>
        private void lvwCameraGroupList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 順序の数が最大値になったらボタンを使用不可にする
            if (lvwSequenceList.Items.Count >= _maxStepCount)
            {
                // At the limit, all four buttons are disabled, including Delete, Up and Down.
                btnAdd.Enabled = false;
                btnDelete.Enabled = false;
                btnItemUp.Enabled = false;
                btnItemDown.Enabled = false;
                return;
            }

            // カメラID一覧で何もアイテムが選択されていない場合は[Add]を使用不可
            if (lvwCameraGroupList.SelectedIndices.Count < 1)
            {
                // Below the limit, the group list's selection alone decides Add. At least one
                // group must be picked.
                btnAdd.Enabled = false;
            }
            else
            {
                // カメラ登録グループ一覧でアイテムが選択されている場合はAddを可能にする
                btnAdd.Enabled = true;
            }

            // Delete is enabled only while the sequence list has focus, even if rows are selected
            // in it.
            if (lvwSequenceList.Focused)
            {
                // 順序一覧にフォーカスがある場合は[Del]を可能にする
                btnDelete.Enabled = true;
            }
            else
            {
                // ボタン状態をDisableにする
                btnDelete.Enabled = false;
                // A selection change in the group list while the step list lacks focus also turns
                // off Up and Down.
                btnItemUp.Enabled = false;
                btnItemDown.Enabled = false;
            }
        }

        /// <summary>
        ///     カメラ登録グループのアイテムを順序一覧に表示する
        ///     ｢カメラ登録グループ｣一覧で選択されているアイテムを｢カメラ順序｣一覧に追加する。
        ///     ●右矢印ボタン押下時処理
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // カメラ登録グループ一覧で選択されているカメラ順序の数を取得
            int selectCount = lvwCameraGroupList.SelectedItems.Count;

            // カメラ順序一覧でそれまで選択されていたアイテムの選択状態を解除
            foreach (ListViewItem item in lvwSequenceList.Items)
            {
                // Only the rows added by this click end up selected.
                item.Selected = false;
            }

            // カメラ登録グループ一覧で選択された数だけ追加
            for (int i = 0; i < selectCount; i++)
            {
                // カメラ順序一覧に最大数を超えるブロックを登録してはいけない。
                if (lvwSequenceList.Items.Count >= _maxStepCount)
                {
                    // Worked case: the limit is 3, two steps are listed and three groups are
                    // picked. The first group is added as step 3. On the next pass the count check
                    // finds 3 >= 3, so Add is disabled, the limit message is shown, and the loop
                    // stops. The third group is not added.
                    btnAdd.Enabled = false;
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_REGIST_OVER"),
                        _resourceManager.GetString("COM_MSG_CAPTION_REGIST_OVER"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The rows already added by this click stay in the list and stay selected. The
                    // remaining picked groups are skipped.
                    break;
                }

                // カメラ順序を表示する
                lvwSequenceList.Items.Add((lvwSequenceList.Items.Count + 1).ToString());

                // SubItems[1] holds the group name. The Up and Down handlers swap exactly this
                // subitem and the Tag.
                lvwSequenceList.Items[lvwSequenceList.Items.Count - 1].SubItems.Add(
                    lvwCameraGroupList.SelectedItems[i].Text.ToString());

                // カメラ順序一覧に情報を保存
                lvwSequenceList.Items[lvwSequenceList.Items.Count - 1].Tag =
                    lvwCameraGroupList.SelectedItems[i].Tag;

                // The counter label is refreshed inside the loop, so it is already correct when
                // the limit message box is on screen.
                lblCount.Text = lvwSequenceList.Items.Count.ToString();

                // 追加したアイテムを選択状態にする
                lvwSequenceList.Items[lvwSequenceList.Items.Count - 1].Selected = true;
            }

            // カメラ順序一覧の最終項目をフォーカス状態にする
            lvwSequenceList.Items[lvwSequenceList.Items.Count - 1].Focused = true;

            // カメラ順序一覧の追加された部分が見えるように仮想スクロールする
            lvwSequenceList.EnsureVisible(lvwSequenceList.Items.Count - 1);

            // ボタン状態をDisableにする
            btnAdd.Enabled = false;

            // カメラ登録グループ一覧で選択されているアイテムのチェックを外す
            lvwCameraGroupList.SelectedItems.Clear();
        }

        /// <summary>
        ///     カメラ順序一覧で選択されているアイテムを削除
        ///     左矢印ボタン押下時処理
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes every selected row. Unlike Up and Down, a selection of several rows is
            // accepted here.
            foreach (ListViewItem item in lvwSequenceList.SelectedItems)
            {
                lvwSequenceList.Items.Remove(item);
            }

            // カメラ順序の順番を振りなおす
            for (int i = 0; i < lvwSequenceList.Items.Count; i++)
            {
                // Removal leaves gaps in the displayed order numbers, so the rows are renumbered
                // 1..n. SetSequneceInfo uses list position, not this text.
                lvwSequenceList.Items[i].Text = (i + 1).ToString();
            }

            // The counter is refreshed after the removal, so it matches the renumbered list.
            lblCount.Text = lvwSequenceList.Items.Count.ToString();
        }

        /// <summary>
        ///     カメラ順序一覧で選択されているアイテムの順序を変更（上へ置き換える）
        /// </summary>
        private void btnItemUp_Click(object sender, EventArgs e)
        {
            // A move is allowed only for a single selected row that is not already first.
            if (lvwSequenceList.SelectedItems.Count == 1 && lvwSequenceList.SelectedItems[0].Index > 0)
            {
                // カメラ順序一覧にフォーカスを移動
                lvwSequenceList.Focus();

                // 選択中のItem
                int iNow = lvwSequenceList.SelectedItems[0].Index;

                // 一つ上のItem
                int iParent = lvwSequenceList.SelectedItems[0].Index - 1;

                // 基本情報退避用 差分バックアップ
                string tempText = lvwSequenceList.Items[iParent].SubItems[1].Text;
                // The new ListViewItem serves only as a holder for the Tag during the swap.
                ListViewItem tempItem = new ListViewItem();
                tempItem.Tag = lvwSequenceList.Items[iParent].Tag;

                // 置き換え可能であれば、順序Noを付け替える
                lvwSequenceList.Items[iParent].SubItems[1].Text = lvwSequenceList.Items[iNow].SubItems[1].Text;
                // Example: rows 1 Alpha and 2 Beta, with row 2 selected. Beta's name and Tag are
                // copied up, and Alpha's saved values are copied down. The rows then read 1 Beta
                // and 2 Alpha, and the number texts stay unchanged.
                lvwSequenceList.Items[iParent].Tag = lvwSequenceList.Items[iNow].Tag;

                // The saved upper values go into the selected row, which completes the swap. They
                // must come from the saved copies, because the upper row was overwritten just
                // above.
                lvwSequenceList.Items[iNow].SubItems[1].Text = tempText;
                lvwSequenceList.Items[iNow].Tag = tempItem.Tag;

                // アイテムのSelectedを切替え
                lvwSequenceList.Items[iParent].Selected = true;
                // The selection follows the moved data to its new row. This raises
                // SelectedIndexChanged, which recomputes the buttons.
                lvwSequenceList.Items[iNow].Selected = false;

                // カメラ順序一覧にフォーカスを移す
                lvwSequenceList.FocusedItem = lvwSequenceList.Items[iParent];

                // カメラ順序一覧の選択されているアイテムが見えるように仮想スクロールする
                lvwSequenceList.EnsureVisible(iParent);
            }
        }

        /// <summary>
        ///     カメラ順序一覧で選択されているアイテムの順序を変更（下へ置き換える）
        /// </summary>
        private void btnItemDown_Click(object sender, EventArgs e)
        {
            // Mirror of the Up condition: exactly one selected row, and it is not the last. With a
            // single row in the list, Index 0 is not less than 0, so nothing moves.
            if (lvwSequenceList.SelectedItems.Count == 1 &&
                lvwSequenceList.SelectedItems[0].Index < lvwSequenceList.Items.Count - 1)
            {
                // カメラ順序一覧にフォーカスを移動
                lvwSequenceList.Focus();

                // 選択中のItem
                int iNow = lvwSequenceList.SelectedItems[0].Index;

                // 一つ下のItem
                int iChild = lvwSequenceList.SelectedItems[0].Index + 1;

                // 基本情報退避用 差分バックアップ
                string tempText = lvwSequenceList.Items[iChild].SubItems[1].Text;
                ListViewItem tempItem = new ListViewItem();
                // The lower row's Tag is saved before that row is overwritten, because the
                // selected row needs it afterwards.
                tempItem.Tag = lvwSequenceList.Items[iChild].Tag;

                // 置き換え可能であれば、順序Noを付け替える
                lvwSequenceList.Items[iChild].SubItems[1].Text = lvwSequenceList.Items[iNow].SubItems[1].Text;
                // This mirrors the Up swap: the name and Tag move, and the row numbers stay where
                // they are.
                lvwSequenceList.Items[iChild].Tag = lvwSequenceList.Items[iNow].Tag;

                lvwSequenceList.Items[iNow].SubItems[1].Text = tempText;
                lvwSequenceList.Items[iNow].Tag = tempItem.Tag;

                // アイテムのSelectedを切替え
                lvwSequenceList.Items[iChild].Selected = true;
                // Selecting the new row and then deselecting the old one leaves exactly one row
                // selected, the moved one. The step list has focus, so ChangeButtonEnable keeps Up
                // and Down enabled for repeated moves.
                lvwSequenceList.Items[iNow].Selected = false;

                // カメラ順序一覧にフォーカスを移す
                lvwSequenceList.FocusedItem = lvwSequenceList.Items[iChild];

                // カメラ順序一覧の選択されているアイテムが見えるように仮想スクロールする
                lvwSequenceList.EnsureVisible(iChild);
            }
        }

        /// <summary>
        ///     ｢1｣画素ピクチャーボックスクリックイベント
        ///     マウスクリック時処理
        /// </summary>
        private void pbxScreenNumber01_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。スクロールクリック時
            if (!_isScreenPictureBoxLeftClick)
            {
                // Ignoring non-left clicks keeps the group list, and any selection in it,
                // unchanged.
                return;
            }

            // Switching the layout clears the group list and its selection, so Add is disabled
            // until a new pick is made.
            DispSettingGroupList(SettingScreenCount.Screen1);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢4｣画素ピクチャーボックスクリックイベント
        ///     マウスクリック時処理
        /// </summary>
        private void pbxScreenNumber04_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。スクロールクリック時
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            // Loads the four-screen groups into the left list, replacing what was shown there.
            DispSettingGroupList(SettingScreenCount.Screen4);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢6｣画素ピクチャーボックスクリックイベント
        ///     マウスクリック時処理
        /// </summary>
        private void pbxScreenNumber06_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。スクロールクリック時
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            DispSettingGroupList(SettingScreenCount.Screen6);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢9｣画素ピクチャーボックスクリックイベント
        ///     マウスクリック時処理
        /// </summary>
        private void pbxScreenNumber09_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。スクロールクリック時
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }
            DispSettingGroupList(SettingScreenCount.Screen9);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢16｣画素ピクチャーボックスクリックイベント
        ///     マウスクリック時処理
        /// </summary>
        private void pbxScreenNumber16_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。スクロールクリック時
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            DispSettingGroupList(SettingScreenCount.Screen16);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢64｣画素ピクチャーボックスクリックイベント
        ///     マウスクリック時処理
        /// </summary>
        private void pbxScreenNumber64_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。スクロールクリック時
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            // This picture can be clicked only while it is visible. The constructors hide it
            // unless the wide layouts are enabled.
            DispSettingGroupList(SettingScreenCount.Screen64);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     カメラ順序一覧SelectedIndexChangedイベント
        ///     一覧アイテムの選択変更時にボタン状態を変更するイベント処理
        /// </summary>
        private void lvwSequenceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ボタン状態をChangeする
            ChangeButtonEnable(false);
        }

        /// <summary>
        ///     カメラ順序一覧にフォーカスがある時にボタンの状態を変更する
        /// </summary>
        private void ChangeSequenceButton()
        {
            // 順序一覧で選択されているアイテムの数が1つの場合は[Down][Up]が可能
            if (lvwSequenceList.SelectedIndices.Count == 1)
            {
                // With a single selected step, Delete, Up and Down are all enabled. Whether the
                // row is first or last is not checked here; the Up and Down click handlers check
                // that.
                btnDelete.Enabled = true;
                btnItemUp.Enabled = true;
                btnItemDown.Enabled = true;
            }
            else if (lvwSequenceList.SelectedIndices.Count > 1)
            {
                // カメラ順序一覧で選択されているアイテムの数が2つ以上の場合は[ItemDown][ItemUp]を使用不可
                btnDelete.Enabled = true;
                // Several selected rows can be deleted together but cannot be moved.
                btnItemUp.Enabled = false;
                btnItemDown.Enabled = false;
            }
            else if (lvwSequenceList.SelectedIndices.Count < 1)
            {
                // カメラ順序一覧でItemが選択されていない場合は[Down][Up][Del]使用不可
                btnDelete.Enabled = false;
                btnItemUp.Enabled = false;
                btnItemDown.Enabled = false;
            }
        }

        #region

        /// <summary>
        ///     カメラ登録グループ一覧を表示（順序登録・編集画面として表示された時のみ保存済みアイテム一覧取得・表示）
        /// </summary>
        private void DispSettingStepList()
        {
            //カーソルを待機にする
            Cursor myCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 一覧項目 初期化
            lvwSequenceList.Items.Clear();

            // カメラ登録データのチェック
            if (_sequenceInfo.ColSequenceSetting.Count > 0)
            {
                // nOrderNo counts only the rows actually shown, starting at 1.
                int nOrderNo = 1; // 順序Noの初期化。表示前に表示完了済の数を格納していく

                // Steps are visited in the order stored in the model, and that order becomes the
                // display order.
                foreach (SequenceSettingInfoModel settingGroup in _sequenceInfo.ColSequenceSetting)
                {
                    // Decides whether the step appears in the list. A skipped step gets no row, so
                    // it is absent from the model that is built on save.
                    bool isCreateItem = false;
                    int screenCount = settingGroup.ScreenCount;
                    // ThreeA and ThreeB are enum values, not screen counts, so both are mapped to
                    // 3 before the 16-screen check.
                    if (settingGroup.ScreenCount == (int)SettingScreenCount.Screen3A
                        || settingGroup.ScreenCount == (int)SettingScreenCount.Screen3B)
                    {
                        screenCount = 3;
                    }

                    // Without Option64, saved steps wider than 16 screens are not listed. They are
                    // therefore dropped when the sequence is saved again. Skipped steps take no
                    // order number, so the numbers stay gap-free. For example, saved steps of 4,
                    // 25 and 9 screens show as 1 (4) and 2 (9).
                    if (!(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Option64)))
                    {
                        // 64画面オプションが無い場合、16画面以下のみ追加される。

                        if (screenCount <= 16)
                        {
                            // This check reads only the Option64 licence. It does not read the
                            // IsOverSixteenSequnece constant or the lineup that the constructors
                            // use, so saved wide steps are still listed when Option64 is licensed,
                            // even if their layout pictures are hidden.
                            isCreateItem = true;
                        }
                    }
                    else
                    {
                        // With Option64, steps of any stored screen count are listed.
                        isCreateItem = true;
                    }

                    if (isCreateItem)
                    {
                        // The saved entry object itself becomes the row's Tag. Up and Down later
                        // move these objects between rows.
                        ListViewItem item = new ListViewItem();

                        item.Text = nOrderNo.ToString();
                        // The renumbered position is also written back into the saved model's
                        // entry.
                        settingGroup.OrderSeq = nOrderNo;

                        item.SubItems.Add(settingGroup.GroupName);
                        // The Tag must hold a SequenceSettingInfoModel, because SetSequneceInfo
                        // casts every row's Tag to that type.
                        item.Tag = settingGroup;

                        // アイテムを追加
                        lvwSequenceList.Items.Add(item);

                        nOrderNo++;
                    }
                }
            }

            Cursor.Current = myCursor;
        }

        #endregion

        /// <summary>
        ///     カメラ順序データの取得及び、表示を行う
        ///     引数：画素数
        /// </summary>        
        private void DispSettingGroupList(SettingScreenCount screenCount)
        {
            //カーソルを待機にする
            Cursor myCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 順序一覧 初期化
            lvwCameraGroupList.Items.Clear();

            // The group list is filled only on CommunicationOk. On any other result it stays
            // cleared, and nothing is reported to the user.
            if (_sequenceSetting.GetSequenceSettingGroupList(screenCount, out _settingGroupList) ==
                (int)RetValue.OK)
            {
                // Each returned group becomes one row whose text is the group name.
                foreach (GroupSettingModel settingGroup in _settingGroupList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = settingGroup.GroupName;

                    SequenceSettingInfoModel settingInfo = new SequenceSettingInfoModel();
                    // CameraGroupSeq is the value SetSequneceInfo later saves for the step.
                    // ScreenCount and GroupName travel with the row but are not saved.
                    settingInfo.CameraGroupSeq = settingGroup.CameraGroupSeq;
                    settingInfo.ScreenCount = settingGroup.ScreenCount;
                    settingInfo.GroupName = settingGroup.GroupName;

                    // Each group row carries a fresh SequenceSettingInfoModel. Add copies this Tag
                    // into the sequence list, so both lists hold the same Tag type.
                    item.Tag = settingInfo;
                    lvwCameraGroupList.Items.Add(item);
                }
            }

            Cursor.Current = myCursor;
        }

        /// <summary>
        ///     順序情報を初期化する
        /// </summary>
        private void InitializeSequenceInfo()
        {
            // The name is cleared on the form's own model. Its other fields, including
            // SequenceSeq, keep the values a new SequenceSettingModel has.
            _sequenceInfo.SequenceName = "";
            txtSequenceName.Clear();

            // Both lists are emptied before the first load, so add mode starts with no groups
            // picked and no steps.
            lvwCameraGroupList.Items.Clear();
            lvwSequenceList.Items.Clear();

            // 初期値は1画面グループから表示
            DispSettingGroupList(SettingScreenCount.Screen1);
        }

        /// <summary>
        ///     順序情報を初期化する
        /// </summary>
        private void InitializeSequenceInfo(SequenceSettingModel sequence)
        {
            // The caller's model is kept by reference, not copied. DispSettingStepList later
            // writes OrderSeq into its entries, so the caller sees the renumbering even if the
            // user cancels.
            _sequenceInfo = sequence;

            // The name box is filled from the caller's model. The user can edit it, and the text
            // is read back from the box on save.
            txtSequenceName.Text = _sequenceInfo.SequenceName;

            lvwCameraGroupList.Items.Clear();
            lvwSequenceList.Items.Clear();

            // The Dual group list is loaded first, so the left list is never empty when an
            // existing sequence opens.
            DispSettingGroupList(SettingScreenCount.Screen1);
            // The step list reads only _sequenceInfo, so it does not depend on the group list that
            // was loaded just before.
            DispSettingStepList();
        }

        /// <summary>
        ///     カメラ順序データチェックメソッド
        /// </summary>
        private bool CheckSequenceInfo()
        {
            // Only the sequence name is checked. An empty step list passes.
            bool result = true;

            // 順序名チェック
            CheckStringName checkStringName = new CheckStringName(txtSequenceName.Text,
                1, 16);

            if (!checkStringName.CheckInputData())
            {
                result = false;
                // A failed check turns the box red, and btnSet_Click then shows the input error.
                txtSequenceName.BackColor = Color.Red;
            }
            else
            {
                // 背景色が赤になっていたら初期状態に戻す
                if (txtSequenceName.BackColor.Equals(Color.Red))
                {
                    // A name that passes clears any red left by an earlier failure or duplicate
                    // report.
                    txtSequenceName.BackColor = SystemColors.Window;
                }
            }
            return result;
        }

        /// <summary>
        ///     入力値SettingDataModelにセットする
        /// </summary>
        private SequenceSettingModel SetSequneceInfo()
        {
            //格納したい情報
            SequenceSettingModel sequenceInfo = new SequenceSettingModel();

            // 名称
            sequenceInfo.SequenceName = txtSequenceName.Text.ToString();

            // 順序Seq
            sequenceInfo.SequenceSeq = _sequenceInfo.SequenceSeq;

            //順番、カメラグループSeq                             
            int orderNo = 1;
            SequenceSettingInfoModel settingInfo, setSettingInfo;
            // Rows are read from top to bottom, so the order shown after Add, Delete, Up and Down
            // is the order that is saved.
            foreach (ListViewItem item in lvwSequenceList.Items)
            {
                settingInfo = new SequenceSettingInfoModel();

                // The cast requires every row's Tag to be a SequenceSettingInfoModel, which is
                // what both Add and DispSettingStepList store.
                settingInfo = (SequenceSettingInfoModel)item.Tag;

                setSettingInfo = new SequenceSettingInfoModel();

                // Order numbers are taken from the current row position, starting at 1, not from
                // the OrderSeq stored in the Tag.
                setSettingInfo.OrderSeq = orderNo;
                // Example: two rows whose Tags hold groups 7 and 3 are saved as OrderSeq 1 with
                // CameraGroupSeq 7 and OrderSeq 2 with CameraGroupSeq 3.
                setSettingInfo.CameraGroupSeq = settingInfo.CameraGroupSeq;

                // Only OrderSeq and CameraGroupSeq are saved for each step. The name and screen
                // count in the Tag are not sent.
                sequenceInfo.ColSequenceSetting.Add(setSettingInfo);

                orderNo++;
            }

            // Building the result does not assign to _sequenceInfo or to any row Tag.
            return sequenceInfo;
        }

        #region コンパネ画面移行に伴う追加

        /// <summary>
        ///     ChangeButtonEnableメソッド
        ///     ボタンの活性状態を変更する。
        ///     isCameraGroupFocuced true will set that f focus has put the camera group list, and false is sequence list.
        /// </summary>
        private void ChangeButtonEnable(bool isCameraGroupFocuced)
        {
            // Up and Down start disabled. They are enabled only when the sequence list is active
            // and exactly one row is selected.
            bool enabledAdd = true;
            // Add and Delete start enabled, and the checks below turn them off.
            bool enabledDelete = true;
            bool enabledItemUp = false;
            bool enabledItemDown = false;

            // 順序の数が最大値になったらAddを使用不可
            if (lvwSequenceList.Items.Count >= _maxStepCount)
            {
                // Once the step count reaches the limit, Add stays disabled whatever is selected.
                enabledAdd = false;
            }

            // カメラ登録グループ一覧で何もアイテムが選択されていない場合は[Add]を使用不可
            if (lvwCameraGroupList.SelectedIndices.Count < 1)
            {
                enabledAdd = false;
            }

            // 順序一覧で何もアイテムが選択されていない場合は[Del]を使用不可
            if (lvwSequenceList.SelectedIndices.Count < 1)
            {
                enabledDelete = false;
            }

            // Only the list that has focus keeps its own action: Add for the group list, Delete,
            // Up and Down for the sequence list.
            if (isCameraGroupFocuced)
            {
                // カメラ登録グループ一覧にフォーカスがある場合
                enabledDelete = false;
            }
            else
            {
                // Addを使用不可
                enabledAdd = false;

                // 順序一覧で選択されているアイテムの数が1つの場合は[Down][Up]が可能
                if (lvwSequenceList.SelectedIndices.Count == 1)
                {
                    // As in ChangeSequenceButton, first and last positions are not checked here.
                    // btnItemUp_Click and btnItemDown_Click do nothing for a move past either end.
                    enabledItemUp = true;
                    enabledItemDown = true;
                }
            }

            // Example: the group list has focus, one group is picked, and four steps are listed
            // under a limit of 10. Add is enabled, and Delete, Up and Down are disabled.
            btnAdd.Enabled = enabledAdd;
            btnDelete.Enabled = enabledDelete;
            btnItemUp.Enabled = enabledItemUp;
            btnItemDown.Enabled = enabledItemDown;
        }

        /// <summary>
        ///     カメラ登録グループ一覧にFocusが遷移してきた場合に呼び出す。
        /// </summary>
        private void lvwCameraGroupList_Enter(object sender, EventArgs e)
        {
            // Focus entering the group list gives Add to that list and takes Delete, Up and Down
            // away.
            ChangeButtonEnable(true);
        }

        /// <summary>
        ///     順序登録一覧にFocusが遷移してきた場合に呼び出す。
        /// </summary>
        private void lvwSequenceList_Enter(object sender, EventArgs e)
        {
            // Focus entering the step list disables Add. Delete, Up and Down are then set from the
            // step list's selection.
            ChangeButtonEnable(false);
        }

        /// <summary>
        ///     Screen PictureBoxでMouseが押下された時に、次に処理されるのが左クリック時かそれ以外かを判定する。
        /// </summary>
        private void pbxScreen_MouseDown(object sender, MouseEventArgs e)
        {
            // Click also fires for buttons other than the left one. The handlers use this flag to
            // act only on a left press.
            _isScreenPictureBoxLeftClick = e.Button == MouseButtons.Left;
        }

        /// <summary>
        ///     ｢49｣画素ピクチャーボックスクリックイベント
        /// </summary>
        private void pbxScreenNumber49_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            // Loads the 49-screen groups. Like 25, 36 and 64, this picture is hidden in the
            // compact layout.
            DispSettingGroupList(SettingScreenCount.Screen49);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢36｣画素ピクチャーボックスクリックイベント
        /// </summary>
        private void pbxScreenNumber36_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            DispSettingGroupList(SettingScreenCount.Screen36);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢25｣画素ピクチャーボックスクリックイベント
        /// </summary>
        private void pbxScreenNumber25_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            DispSettingGroupList(SettingScreenCount.Screen25);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢3A｣画素ピクチャーボックスクリックイベント
        /// </summary>
        private void pbxScreenNumber03A_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            // 3A and 3B are separate layouts with their own group lists. DispSettingStepList
            // treats both as three screens when it filters saved steps.
            DispSettingGroupList(SettingScreenCount.Screen3A);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢3B｣画素ピクチャーボックスクリックイベント
        /// </summary>
        private void pbxScreenNumber03B_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            DispSettingGroupList(SettingScreenCount.Screen3B);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢7｣画素ピクチャーボックスクリックイベント
        /// </summary>
        private void pbxScreenNumber07_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            DispSettingGroupList(SettingScreenCount.Screen7);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢10｣画素ピクチャーボックスクリックイベント
        /// </summary>
        private void pbxScreenNumber10_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            DispSettingGroupList(SettingScreenCount.Screen10);

            btnAdd.Enabled = false;
        }

        /// <summary>
        ///     ｢13｣画素ピクチャーボックスクリックイベント
        ///     マウスクリック時処理
        /// </summary>
        private void pbxScreenNumber13_Click(object sender, EventArgs e)
        {
            // 左クリック時のみ、表示切替を行う。スクロールクリック時
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            // Loads the 13-screen groups. The pictures for 7, 10 and 13 stay visible in the
            // compact layout, because the constructors hide only 25, 36, 49 and 64.
            DispSettingGroupList(SettingScreenCount.Screen13);

            btnAdd.Enabled = false;
        }

        #endregion

        #endregion

        #region コンポーネント デザイナより生成されたコード

        /// <summary>
        ///     必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///     使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                // _sequenceSetting is disposed whenever managed resources are released, whether
                // or not the designer components exist.
                _sequenceSetting.Dispose();
            }

            // The base Form then releases the window and its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        ///     デザイナ サポートに必要なメソッドです。このメソッドの内容を
        ///     コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MiddleItemCameraSequenceRegisterForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pbxScreenNumber10 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber07 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber03B = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber03A = new System.Windows.Forms.PictureBox();
            this.lblGroupList = new System.Windows.Forms.Label();
            this.pnlCameraGroupList = new System.Windows.Forms.Panel();
            this.lvwCameraGroupList = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lblMaximumCount = new System.Windows.Forms.Label();
            this.lblSlash = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblCountTitle = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tblMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbxScreenNumber25 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber36 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber49 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber64 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber06 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber16 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber09 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber04 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber01 = new System.Windows.Forms.PictureBox();
            this.lblScreenUnit = new System.Windows.Forms.Label();
            this.lblRegisterSequence = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSequenceList = new System.Windows.Forms.Label();
            this.pnlSequenceList = new System.Windows.Forms.Panel();
            this.btnItemDown = new System.Windows.Forms.Button();
            this.btnItemUp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lvwSequenceList = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tblMain1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSequenceName = new System.Windows.Forms.Label();
            this.pnlSequenceName = new System.Windows.Forms.Panel();
            this.txtSequenceName = new System.Windows.Forms.TextBox();
            this.lblComent1 = new System.Windows.Forms.Label();
            this.pbxScreenNumber13 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).BeginInit();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber03B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber03A)).BeginInit();
            this.pnlCameraGroupList.SuspendLayout();
            this.tblMain3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber01)).BeginInit();
            this.tblMain2.SuspendLayout();
            this.pnlSequenceList.SuspendLayout();
            this.tblMain1.SuspendLayout();
            this.pnlSequenceName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber13)).BeginInit();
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
            this.pnlMain.Controls.Add(this.lblGroupList);
            this.pnlMain.Controls.Add(this.pnlCameraGroupList);
            this.pnlMain.Controls.Add(this.tblMain3);
            this.pnlMain.Controls.Add(this.lblRegisterSequence);
            this.pnlMain.Controls.Add(this.btnSet);
            this.pnlMain.Controls.Add(this.tblMain2);
            this.pnlMain.Controls.Add(this.tblMain1);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // pbxScreenNumber10
            // 
            resources.ApplyResources(this.pbxScreenNumber10, "pbxScreenNumber10");
            this.pbxScreenNumber10.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._10;
            this.pbxScreenNumber10.Name = "pbxScreenNumber10";
            this.pbxScreenNumber10.TabStop = false;
            this.pbxScreenNumber10.Click += new System.EventHandler(this.pbxScreenNumber10_Click);
            this.pbxScreenNumber10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber07
            // 
            resources.ApplyResources(this.pbxScreenNumber07, "pbxScreenNumber07");
            this.pbxScreenNumber07.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._7;
            this.pbxScreenNumber07.Name = "pbxScreenNumber07";
            this.pbxScreenNumber07.TabStop = false;
            this.pbxScreenNumber07.Click += new System.EventHandler(this.pbxScreenNumber07_Click);
            this.pbxScreenNumber07.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber03B
            // 
            resources.ApplyResources(this.pbxScreenNumber03B, "pbxScreenNumber03B");
            this.pbxScreenNumber03B.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._3B;
            this.pbxScreenNumber03B.Name = "pbxScreenNumber03B";
            this.pbxScreenNumber03B.TabStop = false;
            this.pbxScreenNumber03B.Click += new System.EventHandler(this.pbxScreenNumber03B_Click);
            this.pbxScreenNumber03B.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber03A
            // 
            resources.ApplyResources(this.pbxScreenNumber03A, "pbxScreenNumber03A");
            this.pbxScreenNumber03A.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._3A;
            this.pbxScreenNumber03A.Name = "pbxScreenNumber03A";
            this.pbxScreenNumber03A.TabStop = false;
            this.pbxScreenNumber03A.Click += new System.EventHandler(this.pbxScreenNumber03A_Click);
            this.pbxScreenNumber03A.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // lblGroupList
            // 
            this.lblGroupList.AutoEllipsis = true;
            this.lblGroupList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblGroupList, "lblGroupList");
            this.lblGroupList.ForeColor = System.Drawing.Color.White;
            this.lblGroupList.Name = "lblGroupList";
            // 
            // pnlCameraGroupList
            // 
            this.pnlCameraGroupList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCameraGroupList.Controls.Add(this.lvwCameraGroupList);
            this.pnlCameraGroupList.Controls.Add(this.lblMaximumCount);
            this.pnlCameraGroupList.Controls.Add(this.lblSlash);
            this.pnlCameraGroupList.Controls.Add(this.lblCount);
            this.pnlCameraGroupList.Controls.Add(this.lblCountTitle);
            this.pnlCameraGroupList.Controls.Add(this.btnAdd);
            resources.ApplyResources(this.pnlCameraGroupList, "pnlCameraGroupList");
            this.pnlCameraGroupList.Name = "pnlCameraGroupList";
            // 
            // lvwCameraGroupList
            // 
            this.lvwCameraGroupList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.lvwCameraGroupList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwCameraGroupList.HideSelection = false;
            resources.ApplyResources(this.lvwCameraGroupList, "lvwCameraGroupList");
            this.lvwCameraGroupList.Name = "lvwCameraGroupList";
            this.lvwCameraGroupList.ShowItemToolTips = true;
            this.lvwCameraGroupList.UseCompatibleStateImageBehavior = false;
            this.lvwCameraGroupList.View = System.Windows.Forms.View.Details;
            this.lvwCameraGroupList.SelectedIndexChanged += new System.EventHandler(this.lvwCameraGroupList_SelectedIndexChanged);
            this.lvwCameraGroupList.Enter += new System.EventHandler(this.lvwCameraGroupList_Enter);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // lblMaximumCount
            // 
            this.lblMaximumCount.AutoEllipsis = true;
            resources.ApplyResources(this.lblMaximumCount, "lblMaximumCount");
            this.lblMaximumCount.ForeColor = System.Drawing.Color.Black;
            this.lblMaximumCount.Name = "lblMaximumCount";
            // 
            // lblSlash
            // 
            this.lblSlash.AutoEllipsis = true;
            resources.ApplyResources(this.lblSlash, "lblSlash");
            this.lblSlash.ForeColor = System.Drawing.Color.Black;
            this.lblSlash.Name = "lblSlash";
            // 
            // lblCount
            // 
            this.lblCount.AutoEllipsis = true;
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Name = "lblCount";
            // 
            // lblCountTitle
            // 
            this.lblCountTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lblCountTitle, "lblCountTitle");
            this.lblCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblCountTitle.Name = "lblCountTitle";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tblMain3
            // 
            resources.ApplyResources(this.tblMain3, "tblMain3");
            this.tblMain3.Controls.Add(this.panel1, 1, 0);
            this.tblMain3.Controls.Add(this.lblScreenUnit, 0, 0);
            this.tblMain3.Name = "tblMain3";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1.Controls.Add(this.pbxScreenNumber13);
            this.panel1.Controls.Add(this.pbxScreenNumber25);
            this.panel1.Controls.Add(this.pbxScreenNumber10);
            this.panel1.Controls.Add(this.pbxScreenNumber36);
            this.panel1.Controls.Add(this.pbxScreenNumber07);
            this.panel1.Controls.Add(this.pbxScreenNumber49);
            this.panel1.Controls.Add(this.pbxScreenNumber03B);
            this.panel1.Controls.Add(this.pbxScreenNumber64);
            this.panel1.Controls.Add(this.pbxScreenNumber03A);
            this.panel1.Controls.Add(this.pbxScreenNumber06);
            this.panel1.Controls.Add(this.pbxScreenNumber16);
            this.panel1.Controls.Add(this.pbxScreenNumber09);
            this.panel1.Controls.Add(this.pbxScreenNumber04);
            this.panel1.Controls.Add(this.pbxScreenNumber01);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pbxScreenNumber25
            // 
            resources.ApplyResources(this.pbxScreenNumber25, "pbxScreenNumber25");
            this.pbxScreenNumber25.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._25;
            this.pbxScreenNumber25.Name = "pbxScreenNumber25";
            this.pbxScreenNumber25.TabStop = false;
            this.pbxScreenNumber25.Click += new System.EventHandler(this.pbxScreenNumber25_Click);
            this.pbxScreenNumber25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber36
            // 
            resources.ApplyResources(this.pbxScreenNumber36, "pbxScreenNumber36");
            this.pbxScreenNumber36.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._36;
            this.pbxScreenNumber36.Name = "pbxScreenNumber36";
            this.pbxScreenNumber36.TabStop = false;
            this.pbxScreenNumber36.Click += new System.EventHandler(this.pbxScreenNumber36_Click);
            this.pbxScreenNumber36.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber49
            // 
            resources.ApplyResources(this.pbxScreenNumber49, "pbxScreenNumber49");
            this.pbxScreenNumber49.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._49;
            this.pbxScreenNumber49.Name = "pbxScreenNumber49";
            this.pbxScreenNumber49.TabStop = false;
            this.pbxScreenNumber49.Click += new System.EventHandler(this.pbxScreenNumber49_Click);
            this.pbxScreenNumber49.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber64
            // 
            resources.ApplyResources(this.pbxScreenNumber64, "pbxScreenNumber64");
            this.pbxScreenNumber64.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._64;
            this.pbxScreenNumber64.Name = "pbxScreenNumber64";
            this.pbxScreenNumber64.TabStop = false;
            this.pbxScreenNumber64.Click += new System.EventHandler(this.pbxScreenNumber64_Click);
            this.pbxScreenNumber64.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber06
            // 
            resources.ApplyResources(this.pbxScreenNumber06, "pbxScreenNumber06");
            this.pbxScreenNumber06.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._6;
            this.pbxScreenNumber06.Name = "pbxScreenNumber06";
            this.pbxScreenNumber06.TabStop = false;
            this.pbxScreenNumber06.Click += new System.EventHandler(this.pbxScreenNumber06_Click);
            this.pbxScreenNumber06.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber16
            // 
            resources.ApplyResources(this.pbxScreenNumber16, "pbxScreenNumber16");
            this.pbxScreenNumber16.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._16;
            this.pbxScreenNumber16.Name = "pbxScreenNumber16";
            this.pbxScreenNumber16.TabStop = false;
            this.pbxScreenNumber16.Click += new System.EventHandler(this.pbxScreenNumber16_Click);
            this.pbxScreenNumber16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber09
            // 
            resources.ApplyResources(this.pbxScreenNumber09, "pbxScreenNumber09");
            this.pbxScreenNumber09.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._9;
            this.pbxScreenNumber09.Name = "pbxScreenNumber09";
            this.pbxScreenNumber09.TabStop = false;
            this.pbxScreenNumber09.Click += new System.EventHandler(this.pbxScreenNumber09_Click);
            this.pbxScreenNumber09.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber04
            // 
            resources.ApplyResources(this.pbxScreenNumber04, "pbxScreenNumber04");
            this.pbxScreenNumber04.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._4;
            this.pbxScreenNumber04.Name = "pbxScreenNumber04";
            this.pbxScreenNumber04.TabStop = false;
            this.pbxScreenNumber04.Click += new System.EventHandler(this.pbxScreenNumber04_Click);
            this.pbxScreenNumber04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber01
            // 
            resources.ApplyResources(this.pbxScreenNumber01, "pbxScreenNumber01");
            this.pbxScreenNumber01.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._1;
            this.pbxScreenNumber01.Name = "pbxScreenNumber01";
            this.pbxScreenNumber01.TabStop = false;
            this.pbxScreenNumber01.Click += new System.EventHandler(this.pbxScreenNumber01_Click);
            this.pbxScreenNumber01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // lblScreenUnit
            // 
            this.lblScreenUnit.AutoEllipsis = true;
            this.lblScreenUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblScreenUnit, "lblScreenUnit");
            this.lblScreenUnit.ForeColor = System.Drawing.Color.White;
            this.lblScreenUnit.Name = "lblScreenUnit";
            // 
            // lblRegisterSequence
            // 
            this.lblRegisterSequence.AutoEllipsis = true;
            this.lblRegisterSequence.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblRegisterSequence, "lblRegisterSequence");
            this.lblRegisterSequence.ForeColor = System.Drawing.Color.White;
            this.lblRegisterSequence.Name = "lblRegisterSequence";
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
            // tblMain2
            // 
            resources.ApplyResources(this.tblMain2, "tblMain2");
            this.tblMain2.Controls.Add(this.lblSequenceList, 0, 0);
            this.tblMain2.Controls.Add(this.pnlSequenceList, 0, 1);
            this.tblMain2.Name = "tblMain2";
            // 
            // lblSequenceList
            // 
            resources.ApplyResources(this.lblSequenceList, "lblSequenceList");
            this.lblSequenceList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblSequenceList.ForeColor = System.Drawing.Color.White;
            this.lblSequenceList.Name = "lblSequenceList";
            // 
            // pnlSequenceList
            // 
            this.pnlSequenceList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlSequenceList.Controls.Add(this.btnItemDown);
            this.pnlSequenceList.Controls.Add(this.btnItemUp);
            this.pnlSequenceList.Controls.Add(this.btnDelete);
            this.pnlSequenceList.Controls.Add(this.lvwSequenceList);
            resources.ApplyResources(this.pnlSequenceList, "pnlSequenceList");
            this.pnlSequenceList.Name = "pnlSequenceList";
            // 
            // btnItemDown
            // 
            this.btnItemDown.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnItemDown, "btnItemDown");
            this.btnItemDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnItemDown.Name = "btnItemDown";
            this.btnItemDown.UseVisualStyleBackColor = false;
            this.btnItemDown.Click += new System.EventHandler(this.btnItemDown_Click);
            // 
            // btnItemUp
            // 
            this.btnItemUp.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnItemUp, "btnItemUp");
            this.btnItemUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnItemUp.Name = "btnItemUp";
            this.btnItemUp.UseVisualStyleBackColor = false;
            this.btnItemUp.Click += new System.EventHandler(this.btnItemUp_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lvwSequenceList
            // 
            this.lvwSequenceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.ColumnHeader2});
            this.lvwSequenceList.FullRowSelect = true;
            this.lvwSequenceList.HideSelection = false;
            resources.ApplyResources(this.lvwSequenceList, "lvwSequenceList");
            this.lvwSequenceList.Name = "lvwSequenceList";
            this.lvwSequenceList.UseCompatibleStateImageBehavior = false;
            this.lvwSequenceList.View = System.Windows.Forms.View.Details;
            this.lvwSequenceList.SelectedIndexChanged += new System.EventHandler(this.lvwSequenceList_SelectedIndexChanged);
            this.lvwSequenceList.Enter += new System.EventHandler(this.lvwSequenceList_Enter);
            // 
            // ColumnHeader1
            // 
            resources.ApplyResources(this.ColumnHeader1, "ColumnHeader1");
            // 
            // ColumnHeader2
            // 
            resources.ApplyResources(this.ColumnHeader2, "ColumnHeader2");
            // 
            // tblMain1
            // 
            resources.ApplyResources(this.tblMain1, "tblMain1");
            this.tblMain1.Controls.Add(this.lblSequenceName, 0, 0);
            this.tblMain1.Controls.Add(this.pnlSequenceName, 1, 0);
            this.tblMain1.Name = "tblMain1";
            // 
            // lblSequenceName
            // 
            this.lblSequenceName.AutoEllipsis = true;
            this.lblSequenceName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblSequenceName, "lblSequenceName");
            this.lblSequenceName.ForeColor = System.Drawing.Color.White;
            this.lblSequenceName.Name = "lblSequenceName";
            // 
            // pnlSequenceName
            // 
            this.pnlSequenceName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlSequenceName.Controls.Add(this.txtSequenceName);
            resources.ApplyResources(this.pnlSequenceName, "pnlSequenceName");
            this.pnlSequenceName.Name = "pnlSequenceName";
            // 
            // txtSequenceName
            // 
            resources.ApplyResources(this.txtSequenceName, "txtSequenceName");
            this.txtSequenceName.Name = "txtSequenceName";
            // 
            // lblComent1
            // 
            resources.ApplyResources(this.lblComent1, "lblComent1");
            this.lblComent1.BackColor = System.Drawing.Color.Transparent;
            this.lblComent1.ForeColor = System.Drawing.Color.White;
            this.lblComent1.Name = "lblComent1";
            // 
            // pbxScreenNumber13
            // 
            resources.ApplyResources(this.pbxScreenNumber13, "pbxScreenNumber13");
            this.pbxScreenNumber13.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._13;
            this.pbxScreenNumber13.Name = "pbxScreenNumber13";
            this.pbxScreenNumber13.TabStop = false;
            this.pbxScreenNumber13.Click += new System.EventHandler(this.pbxScreenNumber13_Click);
            this.pbxScreenNumber13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // MiddleItemCameraSequenceRegisterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemCameraSequenceRegisterForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemCameraSequenceRegisterForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            this.splTop.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).EndInit();
            this.splTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber03B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber03A)).EndInit();
            this.pnlCameraGroupList.ResumeLayout(false);
            this.tblMain3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber01)).EndInit();
            this.tblMain2.ResumeLayout(false);
            this.tblMain2.PerformLayout();
            this.pnlSequenceList.ResumeLayout(false);
            this.tblMain1.ResumeLayout(false);
            this.pnlSequenceName.ResumeLayout(false);
            this.pnlSequenceName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber13)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These controls are created and wired to the handlers above in InitializeComponent.
        /// </summary>
        private SplitContainer splTop;
        private Label lblTitle;
        private Panel pnlMain;
        private Button btnSet;
        private TableLayoutPanel tblMain2;
        private Panel pnlCameraGroupList;
        private Button btnAdd;
        private Panel pnlSequenceList;
        private Button btnItemDown;
        private Button btnItemUp;
        private Button btnDelete;
        /// <summary>
        /// Step list. A row's Text is the displayed order number, SubItems[1] is the group name,
        /// and the Tag is a SequenceSettingInfoModel.
        /// </summary>
        private ListView lvwSequenceList;
        private ColumnHeader ColumnHeader1;
        private ColumnHeader ColumnHeader2;
        private Label lblSequenceList;
        private Label lblRegisterSequence;
        private TableLayoutPanel tblMain1;
        private Panel pnlSequenceName;
        /// <summary>
        /// Sequence name. The box turns red on a failed check or a duplicate report.
        /// </summary>
        private TextBox txtSequenceName;
        private Label lblSequenceName;
        private Label lblComent1;
        private TableLayoutPanel tblMain3;
        private Panel panel1;
        private Label lblScreenUnit;
        private Label lblGroupList;
        private PictureBox pbxScreenNumber01;
        private PictureBox pbxScreenNumber04;
        /// <summary>
        /// Shows the step limit read from MaxSequenceStep. lblCount beside it shows the current
        /// number of steps.
        /// </summary>
        private Label lblMaximumCount;
        private Label lblSlash;
        private Label lblCount;
        private Label lblCountTitle;
        /// <summary>
        /// Group list for the chosen layout. A row's Text is the group name, and its Tag is a
        /// SequenceSettingInfoModel built from that group.
        /// </summary>
        private ListView lvwCameraGroupList;
        private ColumnHeader columnHeader3;
        private PictureBox pbxScreenNumber16;
        private PictureBox pbxScreenNumber09;
        private PictureBox pbxScreenNumber06;
        private PictureBox pbxScreenNumber64;
        /// <summary>
        /// The 25, 36, 49 and 64 pictures are the ones hidden in the compact layout.
        /// </summary>
        private PictureBox pbxScreenNumber25;
        private PictureBox pbxScreenNumber36;
        private PictureBox pbxScreenNumber49;
        private PictureBox pbxScreenNumber10;
        private PictureBox pbxScreenNumber07;
        private PictureBox pbxScreenNumber03B;
        private PictureBox pbxScreenNumber03A;
        private PictureBox pbxScreenNumber13;


        #endregion
    }
}
