/*
 * Shows the registered face-matching categories in a three-column list of number, name and colored
 * mark, and lets the user add, edit or delete them. Every change reloads the list from
 * CategorySetting through DispCategorySettings and then recomputes button states in
 * InitializeButtonEnabled, which also runs on load and on every selection change. Add and update
 * open MiddleItemFaceMatchingCategoryRegistForm modally, and that form writes to storage itself,
 * so this control only re-reads afterwards. Row Tags carry the key/name pair and the RGB array, so
 * the edit and delete handlers read them back without another query.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Common;
using Setting = Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemFaceMatchingCategory : MiddleItemBase
    {
        #region フィールド

        /// <summary>
        /// Strings for the tab title and the message boxes are looked up by key in the Strings
        /// resource of the assembly that holds MiddleItemEventError.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager(
                                                        "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",typeof(MiddleItemEventError).Assembly);
        /// <summary>
        /// 分類設定ロジッククラス
        /// </summary>
        private Setting.CategorySetting _categorySetting = new Setting.CategorySetting();

        /// <summary>
        /// 最大登録数
        /// </summary>
        private int _maxRegCount = int.Parse(ConstantManager.Instance.GetAsString("MaxCategory"));

        /// <summary>
        /// アラーム選択用リスト
        /// </summary>
        private readonly List<string> _alarmList = new List<string>();


        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemFaceMatchingCategory()
        {
            // The designer controls must exist before the title, the maximum label and the sorter
            // below are set on them.
            InitializeComponent();

            this.TabName = _resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_FACEMATCHING_CATEGORY");
            // Shows the limit beside the live count in lblCount; _maxRegCount comes from int.Parse
            // of the MaxCategory constant, so a non-numeric value makes construction throw
            // FormatException.
            this.lblMaximumCount.Text = this._maxRegCount.ToString();

            // The parameterless comparer sorts by column 0 ascending, so rows follow their numeric
            // key rather than text order; for keys 9 and 10, text order would put "10" first,
            // while the comparer puts 9 first.
            this.lvwCategoryList.ListViewItemSorter = new ListViewItemComparer();

        }

        #endregion

        #region イベント

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MiddleItemFaceMatchingCategory_Load(object sender, EventArgs e)
        {
            // The list is filled before the buttons are set, because the Add button depends on the
            // row count.
            this.DispCategorySettings();
            this.InitializeButtonEnabled();
        }

        /// <summary>
        /// 追加ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The dialog saves the new category itself; its result is not checked, so the list is
            // reloaded whether the user saved or just closed it.
            MiddleItemFaceMatchingCategoryRegistForm form = new MiddleItemFaceMatchingCategoryRegistForm();
            form.ShowDialog();

            // Reloading clears the list and with it the selection, which leaves Update and Delete
            // disabled after InitializeButtonEnabled.
            this.DispCategorySettings();
            this.InitializeButtonEnabled();
            SortOrder sortOrder = SortOrder.Ascending;

            // Assigning a new comparer re-sorts the reloaded rows by key, ascending.
            this.lvwCategoryList.ListViewItemSorter = new ListViewItemComparer(0, sortOrder);

        }

        /// <summary>
        /// 更新ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Indexing [0] relies on InitializeButtonEnabled, which enables Update only when
            // exactly one row is selected.
            KeyValuePair<int, string> tag = this.GetSelectedSettings()[0];

            // With one row selected, this is that row's RGB array, taken from its color sub-item
            // Tag.
            int[] colorSetting = this.GetSelectedColorSetting();

            // Passing the key switches the dialog into update mode for that category.
            MiddleItemFaceMatchingCategoryRegistForm form = new MiddleItemFaceMatchingCategoryRegistForm(tag.Key, tag.Value, colorSetting);
            form.ShowDialog();

            this.DispCategorySettings();
            this.InitializeButtonEnabled();
            SortOrder sortOrder = SortOrder.Ascending;

            this.lvwCategoryList.ListViewItemSorter = new ListViewItemComparer(0, sortOrder);

        }

        /// <summary>
        /// 削除ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The previous cursor is put back on every exit path below, including the three early
            // returns.
            Cursor old = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 権限判定
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // General users may not delete; they get a notice and nothing changes.
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                Cursor.Current = old;
                return;
            }

            Collection<KeyValuePair<int, string>> selected = GetSelectedSettings();
            // Delete is disabled with no selection, but an empty selection would still return here
            // without effect.
            if (selected.Count < 1)
            {
                Cursor.Current = old;
                return;
            }

            // Only the numeric keys are passed on, so several rows can be deleted in one call.
            Collection<int> deleteIndex = new Collection<int>();
            foreach (KeyValuePair<int, string> tag in selected)
            {
                deleteIndex.Add(tag.Key);
            }

            // The confirmation defaults to its second button, Cancel, so pressing Enter does not
            // delete; choosing Cancel leaves everything as it was.
            if (MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_DELETE"), 
                                this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                MessageBoxButtons.OKCancel, 
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2,
                                (MessageBoxOptions)0) == DialogResult.Cancel)
            {
                Cursor.Current = old;
                return;

            }

            // Category records are removed first, then ExDeviceSetting removes the links that
            // refer to the same category IDs.
            this._categorySetting.DeleteCategorySetting(deleteIndex);

            ExDeviceSetting devSetting = new ExDeviceSetting();
            devSetting.DeleteExDeviceLinkageFromCategoryID(deleteIndex);
            
            // The reload shows the remaining rows and refreshes the count.
            this.DispCategorySettings();
            this.InitializeButtonEnabled();

            Cursor.Current = old;
        }

        /// <summary>
        /// 選択状態の変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwCategoryList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitializeButtonEnabled();
        }
        #endregion

        #region privateメソッド

        /// <summary>
        /// 分類名情報設定
        /// </summary>
        private void DispCategorySettings()
        {
            // Clearing first keeps rows from piling up, since this runs after each add, update and
            // delete.
            this.lvwCategoryList.Items.Clear();

            // These instances are replaced by the out arguments; both lists are keyed by category
            // ID.
            SortedList<int, string> categorySetting = new SortedList<int, string>();
            SortedList<int, int[]> colorSetting = new SortedList<int, int[]>();
            this._categorySetting.GetCategorySetting(out categorySetting, out colorSetting);

            // SortedList enumerates in ascending key order, so rows are added already ordered by
            // ID.
            foreach (KeyValuePair<int, string> item in categorySetting)
            {
                // Column 0 holds the ID as text, which the comparer parses back to a number;
                // column 2 holds a mark drawn in the category color.
                string[] data = 
                    {
                        item.Key.ToString(), 
                        item.Value,
                        "●"
                    };

                ListViewItem lvw = new ListViewItem(data);
                // Without this, the sub-item's own ForeColor is ignored and the mark takes the row
                // style.
                lvw.UseItemStyleForSubItems = false;
                // Each color array holds R, G and B at indexes 0 to 2, so {255, 0, 0} gives a red
                // mark. A key missing from colorSetting throws KeyNotFoundException, and a
                // component outside 0 to 255 makes Color.FromArgb throw ArgumentException.
                lvw.SubItems[2].ForeColor = Color.FromArgb(colorSetting[item.Key][0], colorSetting[item.Key][1], colorSetting[item.Key][2]);
                // Kept for GetSelectedColorSetting, which hands it to the edit dialog.
                lvw.SubItems[2].Tag = colorSetting[item.Key];
                // The key/name pair is read back by GetSelectedSettings.
                lvw.Tag = item;
                this.lvwCategoryList.Items.Add(lvw);
            }
            // The count is shown beside the maximum label.
            this.lblCount.Text = this.lvwCategoryList.Items.Count.ToString();
        }

        /// <summary>
        /// 選択中の分類情報取得
        /// </summary>
        /// <returns></returns>
        private Collection<KeyValuePair<int, string>> GetSelectedSettings()
        {
            // Returns one entry per selected row, or an empty collection when nothing is selected.
            Collection<KeyValuePair<int, string>> ret = new Collection<KeyValuePair<int, string>>();

            foreach (ListViewItem item in this.lvwCategoryList.SelectedItems)
            {
                ret.Add((KeyValuePair<int, string>)item.Tag);
            }

            return ret;
        }

        /// <summary>
        /// 選択中色情報取得
        /// </summary>
        /// <returns></returns>
        private int[] GetSelectedColorSetting()
        {
            // With nothing selected, this fresh three-element array is returned; with several rows
            // selected, the loop leaves the last row's array.
            int[] ret = new int[3];

            foreach (ListViewItem item in this.lvwCategoryList.SelectedItems)
            {
                // The array stored by DispCategorySettings is returned itself, not a copy.
                ret = (int[])item.SubItems[2].Tag;
            }

            return ret;
        }

        /// <summary>
        /// ボタンの有効状態の初期化
        /// </summary>
        private void InitializeButtonEnabled()
        {
            // 最大登録数存在する場合、追加ボタン使用不可
            if (this.lvwCategoryList.Items.Count >= _maxRegCount)
            {
                // Example: with a maximum of 20 and 20 rows, Add stays disabled until a row is
                // deleted.
                this.btnAdd.Enabled = false;
            }
            else
            {
                this.btnAdd.Enabled = true;
            }

            // 未選択の場合は、更新と削除使用不可
            if (this.lvwCategoryList.SelectedIndices.Count < 1)
            {
                this.btnUpdate.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            // 複数選択の場合は、更新使用不可。削除可
            else if (this.lvwCategoryList.SelectedIndices.Count > 1)
            {
                this.btnUpdate.Enabled = false;
                this.btnDelete.Enabled = true;
            }
            // 単一選択の場合は、更新と削除の操作が可能
            else
            {
                this.btnUpdate.Enabled = true;
                this.btnDelete.Enabled = true;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container and the CategorySetting instance are released only when
            // disposing is true, and before the base control cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing && this._categorySetting != null)
            {
                this._categorySetting.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// ListView Sort helper class
        /// </summary>
        private class ListViewItemComparer : System.Collections.IComparer
        {
            /// <summary>
            /// The column index to compare; it defaults to 0, the ID column.
            /// </summary>
            private int _col;
            private SortOrder _order = SortOrder.Ascending;

            /// <summary>
            /// default constructor
            /// </summary>
            public ListViewItemComparer()
            {
                this._order = SortOrder.Ascending;
            }

            /// <summary>
            /// sort order include constructor
            /// </summary>
            /// <param name="column"></param>
            /// <param name="sortOrder"></param>
            public ListViewItemComparer(int column, SortOrder sortOrder)
            {
                this._col = column;
                this._order = sortOrder;
            }

            /// <summary>
            /// column No.
            /// </summary>
            public int Col
            {
                get { return _col; }
            }

            /// <summary>
            /// sort order
            /// </summary>
            public SortOrder Order
            {
                get { return _order; }
            }

            /// <summary>
            /// compare two list items
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(object x, object y)
            {
                // Ascending gives 1, while Descending and None both give -1, which inverts the
                // comparison.
                int reverse = (_order == SortOrder.Ascending) ? 1 : -1;

                // Both cells are parsed as integers, so a non-numeric cell throws FormatException.
                // For "3" against "12", 3 is compared to 12, which returns -1 when ascending and 1
                // otherwise.
                return reverse * Convert.ToInt32(((ListViewItem)x).SubItems[_col].Text)
                    .CompareTo(Convert.ToInt32(((ListViewItem)y).SubItems[_col].Text));
            }
        }
    }
}
