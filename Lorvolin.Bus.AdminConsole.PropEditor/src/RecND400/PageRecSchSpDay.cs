/*
 * Shows the special-day entries of the recorder schedule property table in a list and lets the
 * user add, edit and delete them. The Load handler reads the table's capacity into m_nMaxDayCnt,
 * which WriteListView needs before it can rebuild the list. WriteListView also runs on every
 * visibility change and after each add, edit or delete. Each list row keeps its zero-based table
 * index in Tag, and edit, delete and SetLineHighlight use that index to reach the property
 * entries. Add and edit open SchSpDayForm and write month, day and option straight into
 * MainApp.PropRec, setting IsChanged only for values that differ.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// [24005]スケジュール設定・スペシャルデーダイアログ
    /// </summary>
    public partial class PageRecSchSpDay : CommonPageSetup
    {
        /// <summary>
        /// リストビューの列番号を定義する列挙体です。
        /// </summary>
        protected enum ListViewColNo
        {
            /// <summary>
            /// Column indices used for the width settings in the constructor; they only hold
            /// because the columns are added in the order No, Date, Mode.
            /// </summary>
            No = 0,
            Date = 1,
            Mode = 2,
        };
        /// <summary>
        /// リストビューの列幅を定義する列挙体です。
        /// </summary>
        protected enum ListViewSize
        {
            /// <summary>
            /// Column widths in pixels, cast to int when assigned in the constructor; Data and
            /// Model share the same width.
            /// </summary>
            Dummy = 0,          /** ダミー */
            No = 50,            /** No */
            Data = 130,         /** 日にち */
            Model = 130,        /** モード */
        };
        /// <summary>
        /// テーブル最大数格納変数
        /// </summary>
        protected int m_nMaxDayCnt;

        /// <summary>
        /// ワーディング定義構造体
        /// </summary>
        protected enum WordIds
        {
            /// <summary>
            /// Word IDs passed to MainApp.WordCtrl.GetWord to fetch the localized texts that
            /// replace the designer texts.
            /// </summary>
            Dummy = 0,                     /**< ダミー */
            SpDay = 2242001,
            Add = 3000004,
            Edit = 3000005,
            Del = 3000006,
            ListViewNo = 2212010,
            ListViewNDate = 2242002,
            ListViewNMode = 2242003,
        };

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public PageRecSchSpDay()
        {
            // Must run first so the controls exist before their texts and columns are set below.
            InitializeComponent();

            // Wording
            this.labelSpDay.Text = MainApp.WordCtrl.GetWord((int)WordIds.SpDay);
            this.btnAdd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Add);
            this.btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            this.btnDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Del);
            // The order of these three Add calls fixes the column positions that ListViewColNo
            // indexes, so reordering them would put widths on the wrong columns.
            this.lstVwSetSpDay.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNo));
            this.lstVwSetSpDay.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNDate));
            this.lstVwSetSpDay.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNMode));
            this.lstVwSetSpDay.Columns[(int)ListViewColNo.No].Width = (int)ListViewSize.No;
            this.lstVwSetSpDay.Columns[(int)ListViewColNo.Date].Width = (int)ListViewSize.Data;
            this.lstVwSetSpDay.Columns[(int)ListViewColNo.Mode].Width = (int)ListViewSize.Model;

            // Edit and Delete stay disabled until a row is selected;
            // lstVwSetSpDay_SelectedIndexChanged enables them.
            this.btnEdit.Enabled = false;
            this.btnDel.Enabled = false;
        }
        /// <summary>
        /// このページでは保存処理を行いません。
        /// </summary>
        /// <returns>常にtrue</returns>
        public override bool SaveProperties()
        {
            // Returns true with nothing to save, because add, edit and delete already write into
            // MainApp.PropRec.
            return true;
        }

        /// <summary>
        /// [追加]ボタンを押下時に呼ばれます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // スケジュール設定スペシャルデー情報の空きの若い番号を取得
            int	nIndex = CommonControl.GetSmallestNum(MainApp.GroupIndex.Rec.SchSpDay);

            // スケジュール設定スペシャルデーダイアログを開く
            SchSpDayForm cdlg = new SchSpDayForm();
            // Only the lowest free slot index is passed; unlike edit, no current month, day or
            // option is loaded into the dialog.
            cdlg.SpecialIndex = nIndex;
            // Cancel leaves the table untouched and the dialog is disposed on this path too.
            if (DialogResult.Cancel == cdlg.ShowDialog())
            {
                        cdlg.Dispose();
                return;
            }

            // Each field is read from the slot and rewritten only when the dialog value differs,
            // so IsChanged is set only by a real change.
            int nMonth = 0;
            MainApp.PropRec.GetValue(MainApp.GroupIndex.Rec.SchSpDayMonth, nIndex, ref nMonth);
            if (cdlg.SpecialMonth != nMonth)
            {
                MainApp.PropRec.SetValue(MainApp.GroupIndex.Rec.SchSpDayMonth, nIndex, cdlg.SpecialMonth);
                MainApp.PropRec.IsChanged = true;
            }
            int nDay = 0;
            MainApp.PropRec.GetValue(MainApp.GroupIndex.Rec.SchSpDayDay, nIndex, ref nDay);
            if (cdlg.SpecialDay != nDay)
            {
                MainApp.PropRec.SetValue(MainApp.GroupIndex.Rec.SchSpDayDay, nIndex, cdlg.SpecialDay);
                MainApp.PropRec.IsChanged = true;
            }
            int nOption = 0;
            MainApp.PropRec.GetValue(MainApp.GroupIndex.Rec.SchSpDayOption, nIndex, ref nOption);
            if (cdlg.SpecialDate != nOption)
            {
                MainApp.PropRec.SetValue(MainApp.GroupIndex.Rec.SchSpDayOption, nIndex, cdlg.SpecialDate);
                MainApp.PropRec.IsChanged = true;
            }
            cdlg.Dispose();
            // The rebuild clears the selection, so the new row is reselected by its table index.
            this.WriteListView();
            this.SetLineHighlight(nIndex);
        }

        /// <summary>
        /// [編集]ボタンを押下時に呼ばれます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // 未選択
            if (0 >= lstVwSetSpDay.SelectedItems.Count)
            {
                // Edit uses only the first selected item; the button itself is enabled only when
                // exactly one row is selected.
                return;
            }
            // 選択アイテム
            ListViewItem lvItem = lstVwSetSpDay.SelectedItems[0];
            // テーブル順位
            int nIndex = (int)lvItem.Tag;
            // スケジュール設定スペシャルデーダイアログを開く
            SchSpDayForm cdlg = new SchSpDayForm();
            cdlg.SpecialIndex = nIndex;

            // The current values go into the dialog and stay in nMonth, nDay and nOption for the
            // comparison after it closes.
            int nMonth = 0;
            MainApp.PropRec.GetValue(MainApp.GroupIndex.Rec.SchSpDayMonth, nIndex, ref nMonth);
            cdlg.SpecialMonth = nMonth;

            int nDay = 0;
            MainApp.PropRec.GetValue(MainApp.GroupIndex.Rec.SchSpDayDay, nIndex, ref nDay);
            cdlg.SpecialDay = nDay;

            int nOption = 0;
            MainApp.PropRec.GetValue(MainApp.GroupIndex.Rec.SchSpDayOption, nIndex, ref nOption);
            cdlg.SpecialDate = nOption;

            if (DialogResult.Cancel == cdlg.ShowDialog())
            {
                cdlg.Dispose();
                return;
            }

            // Compared against the values read before the dialog opened, so an unchanged field is
            // not written and IsChanged stays as it was.
            if (cdlg.SpecialMonth != nMonth)
            {
                MainApp.PropRec.SetValue(MainApp.GroupIndex.Rec.SchSpDayMonth, nIndex, cdlg.SpecialMonth);
                MainApp.PropRec.IsChanged = true;
            }
            if (cdlg.SpecialDay != nDay)
            {
                MainApp.PropRec.SetValue(MainApp.GroupIndex.Rec.SchSpDayDay, nIndex, cdlg.SpecialDay);
                MainApp.PropRec.IsChanged = true;
            }
            if (cdlg.SpecialDate != nOption)
            {
                MainApp.PropRec.SetValue(MainApp.GroupIndex.Rec.SchSpDayOption, nIndex, cdlg.SpecialDate);
                MainApp.PropRec.IsChanged = true;
            }

            cdlg.Dispose();
            this.WriteListView();
            this.SetLineHighlight(nIndex);
        }

        /// <summary>
        /// プロパティを標準のフォーム用にフォーマットします。
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            // For Portuguese and English the font is one size smaller (StdFontSize - 1); both
            // branches apply the same combobox setting of 500.
            if (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.PORTUGUESE ||
                AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.ENGLISH)
            {
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);
                SetComboboxProperties(this, 500);
            }
            else
            {
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize);
                SetComboboxProperties(this, 500);

            }

        }

        /// <summary>
        /// 画面ロード完了時に呼ばれます。
        /// </summary>
        private void PageRecSchSpDay_Load(object sender, EventArgs e)
        {
            int nRet = 0;

            // Fills m_nMaxDayCnt with the table capacity; a non-zero return throws
            // PropEditorException(4) before the list is written. While m_nMaxDayCnt is still 0,
            // WriteListView shows "0 / 0" and disables Add.
            nRet = MainApp.PropRec.GetArrayLength(MainApp.GroupIndex.Rec.SchSpDay, ref m_nMaxDayCnt);
            if (0 != nRet)
            {
                //既ロード失敗
                throw new PropEditorException(4);
            }
            this.WriteListView();
        }

        /// <summary>
        /// Visible情報が変わった時に呼ばれます。
        /// </summary>
        private void PageRecSchSpDay_VisibleChanged(object sender, EventArgs e)
        {
            // Re-reads the property table whenever visibility changes, both when the page is shown
            // and when it is hidden.
            this.WriteListView();
        }

        /// <summary>
        /// List項目選択変更時に呼ばれます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwSetSpDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit needs exactly one selected row, Delete one or more; with three rows selected,
            // Edit is disabled and Delete is enabled.
            if (1 == ((ListView)sender).SelectedItems.Count)
            {
                btnEdit.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;

            }
            if (0 < ((ListView)sender).SelectedItems.Count)
            {
                btnDel.Enabled = true;
            }
            else
            {
                btnDel.Enabled = false;
            }
        }

        /// <summary>
        /// [リストビュー]スペシャルデー一覧リストを書き込みます。
        /// </summary>
        private void WriteListView()
        {
            // A full rebuild from the property table, which drops the current selection.
            this.lstVwSetSpDay.Items.Clear();
            for (int i = 0; i < this.m_nMaxDayCnt; i++)
            {
                bool bEmpty = true;
                // Empty slots are skipped, so the No column shows the slot number rather than the
                // row position: if slots 0 and 2 are used, the rows read "1" and "3".
                MainApp.PropRec.IsEmpty(MainApp.GroupIndex.Rec.SchSpDay, i, ref bEmpty);
                if (false == bEmpty)
                {
                    ListViewItem item = null;
                    // The format item "{00}" parses as index 0 with no format, so i + 1 appears
                    // unpadded, e.g. 5 shows as "5".
                    item = new ListViewItem("" + String.Format("{00}",i + 1));
                    // テーブル順位を格納 <= なので、番号を[1]から表示
                    item.Tag = i;
                    lstVwSetSpDay.Items.Add(item);

                    // [日にち]整形
                    int nMonth = 0;
                    MainApp.PropRec.GetValue(MainApp.GroupIndex.Rec.SchSpDayMonth, i, ref nMonth);
                    int nDay = 0;
                    MainApp.PropRec.GetValue(MainApp.GroupIndex.Rec.SchSpDayDay, i, ref nDay);
                    // Month and day values are turned into display text by GetString for their own
                    // groups and joined as "month / day".
                    item.SubItems.Add(String.Format("{0:d} / {1:d}", MainApp.PropRec.GetString(MainApp.GroupIndex.Rec.SchSpDayMonth, nMonth), MainApp.PropRec.GetString(MainApp.GroupIndex.Rec.SchSpDayDay, nDay)));

                    // [モード]
                    int nOption = 0;
                    MainApp.PropRec.GetValue(MainApp.GroupIndex.Rec.SchSpDayOption, i, ref nOption);
                    // The mode column shows the display text for the stored option value.
                    item.SubItems.Add(MainApp.PropRec.GetString(MainApp.GroupIndex.Rec.SchSpDayOption, nOption));                 
                }
            }

            // 登録数
            this.labelListNum.Text = String.Format("{0:d} / {1:d}", lstVwSetSpDay.Items.Count, m_nMaxDayCnt);

            // ボタン enable 制御
            if (m_nMaxDayCnt == lstVwSetSpDay.Items.Count)
            {
                // Add is disabled once every slot is used; with a capacity of 64 and 64 rows, the
                // label reads "64 / 64".
                btnAdd.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes every selected entry after the user confirms, by erasing the table slot each
        /// row's Tag holds, then rebuilds the list.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // 未選択
            if (0 >= lstVwSetSpDay.SelectedItems.Count)
            {
                return;
            }
            // 削除確認
            if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                return;
            }
            // 末尾から見ていかないとインデックスがずれて削除不備が発生する
            for (int i = lstVwSetSpDay.SelectedItems.Count; i > 0; i--)
            {
                // Erase receives the table slot from Tag, not the row position, and rows are not
                // removed from the ListView until the rebuild below.
                ListViewItem lvItem = lstVwSetSpDay.SelectedItems[i - 1];
                int nIndex=(int)lvItem.Tag;
                // 削除
                MainApp.PropRec.Erase(MainApp.GroupIndex.Rec.SchSpDay, nIndex);
            }

            // リスト再描画
            this.WriteListView();
            // The rebuilt list has no selection, so both buttons are disabled directly.
            btnEdit.Enabled = false;
            btnDel.Enabled = false;

        }
        /// <summary>
        /// 指定したテーブル番号の行を選択状態にします。
        /// </summary>
        protected void SetLineHighlight(int tblNum)
        {
            // Stays -1 when no row carries the given table index, for example if the slot is still
            // empty, and then nothing is selected.
            int lvitemIdx = -1;
            for (int i = 0; i < lstVwSetSpDay.Items.Count; i++)
            {
                if (tblNum == (int)(this.lstVwSetSpDay.Items[i].Tag))
                {
                    lvitemIdx = i;
                }
            }
            if (lvitemIdx != -1)
            {
                // Setting both Selected and Focused marks the row; HideSelection is false, so the
                // highlight stays visible when the list lacks focus.
                lstVwSetSpDay.Items[lvitemIdx].Selected = true;
                lstVwSetSpDay.Items[lvitemIdx].Focused = true;
            }
        }
    }

}
