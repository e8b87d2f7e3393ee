/*
 * Lists and maintains the recorder's special-day entries, a fixed-size array of slots under
 * Prop153 whose month, day and mode are kept in Prop149, Prop150 and Prop152 at the same slot
 * index. Load reads the array length, and WriteListView rebuilds the list from the non-empty
 * slots, tagging each row with its slot index. Add and Edit open SchSpDayForm and write back only
 * changed values, Delete erases the selected slots, and each then rebuilds the list. All changes
 * go straight into MainApp.PropRec.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public partial class PageRecSchSpDay : CommonPageSetup
    {
        /// <summary>
        /// Number of special-day slots, read in Load; it bounds the WriteListView loop and the
        /// count label, and is 0 until Load runs.
        /// </summary>
        protected int m_nMaxDayCnt;


        #region Control用のListView設定ID
        /// <summary>
        /// Column indexes, matching the order in which the constructor adds the three columns.
        /// </summary>
        protected enum ListViewColNo
        {
            No = 0,		// 項番
            Date,       // 日付
            Mode,       // 録画モード
        };

        // リストビューのサイズ
        protected enum ListViewSize
        {
            Dummy = 0,
            No = 50,        // 項番
            Data = 130,      // 日時
            Model = 130,     // 録画モード
        };
        #endregion

        #region Control用のWord ID
        protected enum WordIds
        {
            Dummy = 0,
            /// <summary>
            /// IDs looked up through MainApp.WordCtrl.GetWord for the title, button and
            /// column-header texts.
            /// </summary>
            SpDay = 2242001,    // スペシャルデー
            Add = 3000004,      // 追加ボタン
            Edit = 3000005,     // 編集ボタン
            Del = 3000006,      // 削除ボタン
            ListViewNo = 2212010, // 項番
            ListViewNDate = 2242002, // 日付
            ListViewNMode = 2242003, // モード
        };
        #endregion

        #region コンストラクタ・初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecSchSpDay()
        {
            InitializeComponent();

            // Word設定
            this.labelSpDay.Text = MainApp.WordCtrl.GetWord((int)WordIds.SpDay);
            this.btnAdd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Add);
            this.btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            this.btnDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Del);
            // Columns are added here rather than in the designer, so they must exist before the
            // width lines below index them by ListViewColNo.
            this.lstVwSetSpDay.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNo));
            this.lstVwSetSpDay.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNDate));
            this.lstVwSetSpDay.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNMode));

            // リストビューのサイズ設定
            this.lstVwSetSpDay.Columns[(int)ListViewColNo.No].Width = (int)ListViewSize.No;
            this.lstVwSetSpDay.Columns[(int)ListViewColNo.Date].Width = (int)ListViewSize.Data;
            this.lstVwSetSpDay.Columns[(int)ListViewColNo.Mode].Width = (int)ListViewSize.Model;

            // 編集と削除ボタンは利用不可
            this.btnEdit.Enabled = false;
            // Both stay off until lstVwSetSpDay_SelectedIndexChanged sees a selection.
            this.btnDel.Enabled = false;
        }
        #endregion

        /// <summary>
        /// プロパティ保存
        /// </summary>
        public override bool SaveProperties()
        {
            // Add, Edit and Delete write into MainApp.PropRec as they happen, so there is nothing
            // to copy here and the page always reports success.
            return true;
        }

        /// <summary>
        /// 追加ボタン押下時
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new entry's slot index comes from CommonControl.GetSmallestNum over Prop153; the
            // same index keys the three writes below and the final highlight.
            int newIndex = CommonControl.GetSmallestNum(Constants.RecHD600_Define.RecHD600_Prop153);
            using (SchSpDayForm form = new SchSpDayForm())
            {
                form.SpecialIndex = newIndex;

                // On Cancel the method returns before writing anything, so PropRec and the list
                // stay as they were.
                if (DialogResult.Cancel == form.ShowDialog())
                {
                    return;
                }

                // 取得値の比較と更新
                int tempData = 0;
                // tempData is reused for all three reads; a value is written and IsChanged set
                // only when the dialog's value differs from what the slot holds, e.g. stored month
                // 3 and chosen month 3 writes nothing.
                MainApp.PropRec.GetValue(Constants.RecHD600_Define.RecHD600_Prop149, newIndex, ref tempData);
                if (form.SpecialMonth != tempData)
                {
                    MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop149, newIndex, form.SpecialMonth);
                    MainApp.PropRec.IsChanged = true;
                }

                MainApp.PropRec.GetValue(Constants.RecHD600_Define.RecHD600_Prop150, newIndex, ref tempData);
                if (form.SpecialDay != tempData)
                {
                    MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop150, newIndex, form.SpecialDay);
                    MainApp.PropRec.IsChanged = true;
                }

                MainApp.PropRec.GetValue(Constants.RecHD600_Define.RecHD600_Prop152, newIndex, ref tempData);
                if (form.SpecialDate != tempData)
                {
                    MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop152, newIndex, form.SpecialDate);
                    MainApp.PropRec.IsChanged = true;
                }
            }

            // リストビューの更新とハイライト表示
            WriteListView();
            // WriteListView rebuilds every row, so the new slot is found again by its Tag and
            // selected.
            SetLineHighlight(newIndex);
        }

        /// <summary>
        /// 編集ボタン押下時
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // 選択列がない場合は処理終了
            if (this.lstVwSetSpDay.SelectedItems.Count <= 0)
            {
                return;
            }

            // 選択列からどのNoを編集対象か取得
            ListViewItem selectItem = this.lstVwSetSpDay.SelectedItems[0];
            // The Tag holds the slot index set in WriteListView, not the row position, since empty
            // slots get no row; e.g. the second row may be slot 5.
            int selectSpecialIndex = (int)selectItem.Tag;

            // スペシャルデー設定
            using (SchSpDayForm form = new SchSpDayForm())
            {
                form.SpecialIndex = selectSpecialIndex;
                int tempMonth = 0;
                // The current month, day and mode are loaded into the form and kept in locals so
                // the dialog's results can be compared with them afterwards.
                MainApp.PropRec.GetValue(Constants.RecHD600_Define.RecHD600_Prop149, selectSpecialIndex, ref tempMonth);
                form.SpecialMonth = tempMonth;
                int tempDay = 0;
                MainApp.PropRec.GetValue(Constants.RecHD600_Define.RecHD600_Prop150, selectSpecialIndex, ref tempDay);
                form.SpecialDay = tempDay;
                int tempData = 0;
                MainApp.PropRec.GetValue(Constants.RecHD600_Define.RecHD600_Prop152, selectSpecialIndex, ref tempData);
                form.SpecialDate = tempData;

                if (DialogResult.Cancel == form.ShowDialog())
                {
                    return;
                }

                // 取得値の比較
                if (form.SpecialMonth != tempMonth)
                {
                    MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop149, selectSpecialIndex, form.SpecialMonth);
                    MainApp.PropRec.IsChanged = true;
                }
                if (form.SpecialDay != tempDay)
                {
                    MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop150, selectSpecialIndex, form.SpecialDay);
                    MainApp.PropRec.IsChanged = true;
                }
                if (form.SpecialDate != tempData)
                {
                    MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop152, selectSpecialIndex, form.SpecialDate);
                    MainApp.PropRec.IsChanged = true;
                }
            }

            // リストビューの更新とハイライト表示
            WriteListView();
            SetLineHighlight(selectSpecialIndex);
        }

        /// <summary>
        /// Load イベント
        /// </summary>
        private void PageRecSchSpDay_Load(object sender, EventArgs e)
        {
            int ret = 0;
            // A non-zero return is treated as failure and raised as a PropEditorException;
            // otherwise m_nMaxDayCnt now bounds every slot loop on this page.
            ret = MainApp.PropRec.GetArrayLength(Constants.RecHD600_Define.RecHD600_Prop153, ref m_nMaxDayCnt);
            if (ret != 0)
            {
                throw new PropEditorException(CommonEnum.ExceptionType.GetPropertyFailed);
            }

            // リストビューの更新
            WriteListView();
        }
        /// <summary>
        /// 表示状態の変更が発生したときに呼ばれるイベント
        /// </summary>
        private void PageRecSchSpDay_VisibleChanged(object sender, EventArgs e)
        {
                    // リストビューの更新
            WriteListView();
        }

        /// <summary>
        /// SelectedIndexChanged イベント
        /// </summary>
        private void lstVwSetSpDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 1行が選択の場合には、編集を実行可能に設定する
            if (1 == ((ListView)sender).SelectedItems.Count)
            {
                this.btnEdit.Enabled = true;
            }
            else
            {
                this.btnEdit.Enabled = false;
            }

            // 行が選択の場合には、削除を実行可能に設定する
            if (0 < ((ListView)sender).SelectedItems.Count)
            {
                this.btnDel.Enabled = true;
            }
            else
            {
                this.btnDel.Enabled = false;
            }
        }

        /// <summary>
        /// ListViewへの書き込み
        /// </summary>
        private void WriteListView()
        {
            // リストビューをクリア
            this.lstVwSetSpDay.Items.Clear();

            // 設定の書き込み
            for (int i = 0; i < m_nMaxDayCnt; i++)
            {
                // 番号の書き込み
                bool bIsEmpty = true;
                // Slots reported empty get no row, so row positions and slot indexes differ once
                // any earlier slot is empty.
                MainApp.PropRec.IsEmpty(Constants.RecHD600_Define.RecHD600_Prop153, i, ref bIsEmpty);
                if (bIsEmpty)
                {
                    //　空のときは書き込みしない
                    continue;
                }

                ListViewItem lvi = null;
                // The {00} placeholder is argument index 0, so slot 0 is shown as "1" with no
                // padding.
                lvi = new ListViewItem(string.Format("{00}", (i + 1)));
                // The zero-based slot index kept here is what Edit, Delete and SetLineHighlight
                // use to address PropRec.
                lvi.Tag = i;
                this.lstVwSetSpDay.Items.Add(lvi);

                // 日付の書き込み
                int tempValue1 = 0;
                MainApp.PropRec.GetValue(Constants.RecHD600_Define.RecHD600_Prop149, i, ref tempValue1);
                int tempValue2 = 0;
                MainApp.PropRec.GetValue(Constants.RecHD600_Define.RecHD600_Prop150, i, ref tempValue2);
                // The stored month and day values are turned into display text by
                // PropRec.GetString for their own properties and joined as "month / day".
                lvi.SubItems.Add(string.Format("{0:d} / {1:d}",
                                                 MainApp.PropRec.GetString(Constants.RecHD600_Define.RecHD600_Prop149, tempValue1),
                                                 MainApp.PropRec.GetString(Constants.RecHD600_Define.RecHD600_Prop150, tempValue2)));
                // モードの書き込み
                int modeData = 0;
                MainApp.PropRec.GetValue(Constants.RecHD600_Define.RecHD600_Prop152, i, ref modeData);
                lvi.SubItems.Add(MainApp.PropRec.GetString(Constants.RecHD600_Define.RecHD600_Prop152, modeData));
            }

            // Shows filled slots against capacity, e.g. 3 entries with 64 slots gives "3 / 64".
            labelListNum.Text = string.Format("{0:d} / {1:d}",
                    this.lstVwSetSpDay.Items.Count,
                    m_nMaxDayCnt);

            // ボタン制御
            if (m_nMaxDayCnt == this.lstVwSetSpDay.Items.Count)
            {
                // With every slot filled, Add is disabled, so btnAdd_Click is not reached with the
                // array full; while m_nMaxDayCnt is still 0 an empty list also disables it.
                this.btnAdd.Enabled = false;
            }
            else
            {
                this.btnAdd.Enabled = true;
            }
        }

        /// <summary>
        /// 削除ボタンク押下時
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // 選択列がない場合は処理終了
            if (0 >= this.lstVwSetSpDay.SelectedItems.Count)
            {
                return;
            }

            // 削除確認用ダイアログ表示
            if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                return;
            }

            // 選択列を後ろからみて順に削除
            for (int i = this.lstVwSetSpDay.SelectedItems.Count; 0 < i; i--)
            {
                // 選択列からどのNoを編集対象か取得
                ListViewItem selectItem = this.lstVwSetSpDay.SelectedItems[i - 1];
                // Rows are read from the last selected to the first and none are removed during
                // the loop, so each Tag still names the slot to erase through Prop153.
                int selectSpecialIndex = (int)selectItem.Tag;

                // スペシャルデー設定
                MainApp.PropRec.Erase(Constants.RecHD600_Define.RecHD600_Prop153 , selectSpecialIndex);
            }

            // リストビューの更新
            WriteListView();

            // ボタン制御
            this.btnEdit.Enabled = false;
            // The rebuilt list has no selection, so Edit and Delete are turned off to match.
            this.btnDel.Enabled = false;
        }

        /// <summary>
        /// 指定行のハイライト表示を行う。
        /// </summary>
        /// <param name="tblNum">ハイライトする行の添え字</param>
        protected void SetLineHighlight(int tblNum)
        {
            // 変換テーブル番号でForeach
            int idx = -1;
            // Scans every row for the one whose Tag equals tblNum; tags are distinct slot indexes,
            // so at most one row matches.
            for (int i = 0; i < this.lstVwSetSpDay.Items.Count; i++)
            {
                if (tblNum == (int)this.lstVwSetSpDay.Items[i].Tag)
                {
                    idx = i;
                }
            }

            if (-1 != idx)
            {
                // If no row matched, e.g. the slot is empty and has no row, nothing is selected;
                // otherwise the row becomes selected and focused, and the button state follows
                // through SelectedIndexChanged.
                this.lstVwSetSpDay.Items[idx].Selected = true;
                this.lstVwSetSpDay.Items[idx].Focused = true;
            }
        }
    }
}
