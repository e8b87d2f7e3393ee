/*
 * Builds a setting page by turning each PageDataDS row, in table order, into absolutely positioned
 * controls stacked downward from a running top. SetPageData clears the page and sends every row
 * through AddRow. AddRow picks controls by the value's type and records them under the ItemID in
 * _itemControls (single controls) or _itemArrays (arrays). GetPageData walks the rows again, and
 * GetRowValue uses those maps to convert each input back. Consecutive int[] rows share one
 * numbered table, tracked by _tableTop, _tableColumns and _tableLines and closed by EndTable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 項目表の行を上から順に並べる設定ページ（言語、イベント、ネットワーク、ユーザーの各ページの共通部分）。
    /// 見出しだけの行はラベル、選択肢のある行はコンボ、文字列・数値はテキスト、bool はチェックボックス、
    /// bool[] は横並びのチェックボックス、bool[,] はチェックボックスの表、続く int[] の行は番号ごとの表の列、
    /// byte[]（アドレス）は表示だけ。題名のない行（ページの判定用の値や一覧）は表示せず、値をそのまま返す。
    /// 入力値は読んだ時と同じ型で行に戻す（コンボは内部値の int）。
    /// </summary>
    public class PageItemListView : PageBaseView
    {
        /// <summary>行の高さ</summary>
        protected const int RowHeight = 31;
        /// <summary>見出しの幅</summary>
        protected const int TitleWidth = 300;
        /// <summary>入力欄の左端</summary>
        protected const int ValueLeft = 322;

        /// <summary>行（ItemID）ごとの入力部品</summary>
        private readonly Dictionary<int, Control> _itemControls = new Dictionary<int, Control>();
        /// <summary>配列の行（ItemID）ごとの入力部品</summary>
        private readonly Dictionary<int, Control[]> _itemArrays = new Dictionary<int, Control[]>();

        /// <summary>次の行の上端</summary>
        private int _nextTop;

        /// <summary>次の行の上端（ページ固有の部品を置く派生クラス用）</summary>
        protected int NextTop
        {
            // Derived pages read and move this value when they place their own controls, so the
            // generic rows that follow continue below them.
            get { return _nextTop; }
            set { _nextTop = value; }
        }
        /// <summary>番号ごとの表（int[] の行）の上端と列数、行数</summary>
        private int _tableTop;
        /// <summary>
        /// _tableColumns is 0 whenever no table is open. AddTableColumn uses this to start a new
        /// table, and EndTable resets it.
        /// </summary>
        private int _tableColumns;
        private int _tableLines;

        public PageItemListView()
        {
            // Rows are placed at fixed positions that can run past the 560-pixel height, so
            // AutoScroll lets tall pages scroll.
            this.AutoScroll = true;
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Settings.Default.ConfigArea_FontColor;
            this.Font = new Font("Arial", 9F);
            this.Size = new Size(720, 560);
            this.Dock = DockStyle.Fill;
        }

        /// <summary>行を上から順に部品にする</summary>
        protected override void SetPageData()
        {
            // Rebuilding starts from nothing. Both maps are cleared with the controls, so stale
            // controls never linger in the lookups that GetRowValue and SetFocus use.
            this.SuspendLayout();
            this.Controls.Clear();
            _itemControls.Clear();
            _itemArrays.Clear();
            _nextTop = 10;
            _tableColumns = 0;

            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                // Any non-int[] row closes the open table first. Only a run of adjacent int[] rows
                // forms one table, and an int[] row that follows another kind of row starts a new
                // table below it.
                if (!(row.Value is int[]))
                {
                    EndTable();
                }
                AddRow(row);
            }
            // A table that ends the rows is closed here so that _nextTop ends below it.
            EndTable();
            this.ResumeLayout();
        }

        /// <summary>1 行分の部品を置く。ページ固有の部品は派生クラスがここで置く</summary>
        protected virtual void AddRow(PageDataDS.PageDataDTRow row)
        {
            object value = row.Value;
            List<ComboItemInfo> range = row.SelectedRange as List<ComboItemInfo>;

            // The order of the tests matters. int[] comes before the choice test, so an int[] row
            // with choices becomes a column of combos. A row with choices becomes a combo even
            // when its title is empty.
            if (value is int[])
            {
                AddTableColumn(row, (int[])value, range);
            }
            else if (range != null)
            {
                ComboBoxExt cmb = NewCombo();
                SetComboData(ref cmb, row);
                AddLine(row, cmb);
            }
            else if (string.IsNullOrEmpty(row.Title))
            {
                // 題名のない行：ページの判定用の値や一覧。表示しない
            }
            else if (value == null || value == DBNull.Value)
            {
                // A titled row with no value becomes a heading with no input control, so
                // GetRowValue leaves it untouched.
                AddTitle(row.Title);
            }
            else if (value is string || (value is int && !IsCheckBoxItem(row.ItemID)))
            {
                // Ints take this branch unless the page lists the ItemID in IsCheckBoxItem; a bool
                // never reaches it.
                TextBoxExt txt = NewText();
                SetTextProcData(ref txt, row);
                SetTextData(ref txt, row, value.ToString());
                AddLine(row, txt);
            }
            else if (value is bool || value is int)
            {
                CheckBox chk = new CheckBox();
                chk.AutoSize = true;
                // Example: an int 2 on a checkbox item shows as checked and is saved back as 1.
                SetCheckBoxData(ref chk, row, (value is bool) ? (bool)value : (0 != (int)value));
                AddLine(row, chk);
            }
            else if (value is bool[])
            {
                bool[] flags = (bool[])value;
                Control[] boxes = new Control[flags.Length];
                // The boxes run across the value area 90 pixels apart, so box 2 starts at 322 +
                // 180 = 502.
                AddLabel(row.Title, 10, _nextTop, TitleWidth);
                for (int i = 0; i < flags.Length; i++)
                {
                    CheckBox chk = new CheckBox();
                    chk.Checked = flags[i];
                    chk.Size = new Size(20, 20);
                    chk.Location = new Point(ValueLeft + i * 90, _nextTop + 5);
                    this.Controls.Add(chk);
                    boxes[i] = chk;
                }
                // Array rows go into _itemArrays rather than _itemControls, so SetFocus cannot
                // reach them.
                _itemArrays[row.ItemID] = boxes;
                _nextTop += RowHeight;
            }
            else if (value is bool[,])
            {
                bool[,] flags = (bool[,])value;
                // Boxes are stored row-major: box (i, j) goes to index i * width + j, which
                // GetRowValue splits back with / and %.
                Control[] boxes = new Control[flags.Length];
                AddTitle(row.Title);
                for (int i = 0; i < flags.GetLength(0); i++)
                {
                    // Each grid line gets a 1-based number label 30 pixels wide. The boxes start
                    // at 42 and step 20 pixels per column.
                    AddLabel((i + 1).ToString(), 10, _nextTop, 30);
                    for (int j = 0; j < flags.GetLength(1); j++)
                    {
                        CheckBox chk = new CheckBox();
                        chk.Checked = flags[i, j];
                        chk.Size = new Size(18, 18);
                        chk.Location = new Point(42 + j * 20, _nextTop + 6);
                        this.Controls.Add(chk);
                        boxes[i * flags.GetLength(1) + j] = chk;
                    }
                    _nextTop += RowHeight;
                }
                _itemArrays[row.ItemID] = boxes;
            }
            else if (value is byte[])
            {
                TextBox txt = new TextBox();
                txt.ReadOnly = true;
                txt.Width = 250;
                // A byte array is shown dotted, for example {10, 0, 0, 1} as 10.0.0.1. The box is
                // a plain TextBox, which GetRowValue does not read, so the bytes are returned
                // unchanged.
                txt.Text = string.Join(".", Array.ConvertAll((byte[])value, b => b.ToString()));
                AddLine(row, txt);
            }
        }

        /// <summary>int の値をチェックボックス（0/1）で表示する行か</summary>
        protected virtual bool IsCheckBoxItem(int itemID)
        {
            // By default every int is shown as text. Override this to show chosen ItemIDs as a 0/1
            // checkbox.
            return false;
        }

        /// <summary>番号ごとの表の値（int[] の文字入力欄）を受け付けるか</summary>
        protected virtual bool CheckTableValue(int itemID, int value)
        {
            // Called only for non-blank, parsable entries in int[] text columns. Returning false
            // refuses the save and focuses the entry.
            return true;
        }

        /// <summary>入力値を読んだ時と同じ型で行に戻す。数値でない入力は false</summary>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            pageDataDS = this.PageDataDS;
            // The first failing row stops the loop. Rows before it have already been overwritten,
            // so a refused save leaves the table partly updated.
            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                if (!GetRowValue(row))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>1 行分の入力値を行に戻す。ページ固有の部品は派生クラスがここで読む</summary>
        protected virtual bool GetRowValue(PageDataDS.PageDataDTRow row)
        {
            Control ctrl;
            Control[] ctrls;
            // A row found in neither map (a heading, an untitled row, or a row never built) keeps
            // its value.
            if (_itemControls.TryGetValue(row.ItemID, out ctrl))
            {
                if (ctrl is ComboBoxExt)
                {
                    // A combo always writes back an int, even when the row held a bool.
                    row.Value = SelectedValue((ComboBoxExt)ctrl, row.Value);
                }
                else if (ctrl is CheckBox)
                {
                    bool check = ((CheckBox)ctrl).Checked;
                    // The row keeps its original type: a bool stays a bool, and anything else
                    // becomes 1 or 0 as an int.
                    row.Value = (row.Value is bool) ? (object)check : (check ? 1 : 0);
                }
                else if (ctrl is TextBoxExt && row.Value is string)
                {
                    row.Value = ctrl.Text;
                }
                else if (ctrl is TextBoxExt)
                {
                    int number;
                    // A non-numeric or out-of-range entry focuses the box and refuses the whole
                    // save.
                    if (!int.TryParse(ctrl.Text, out number))
                    {
                        ctrl.Focus();
                        return false;
                    }
                    row.Value = number;
                }
            }
            else if (_itemArrays.TryGetValue(row.ItemID, out ctrls))
            {
                if (row.Value is bool[])
                {
                    row.Value = Array.ConvertAll(ctrls, c => ((CheckBox)c).Checked);
                }
                else if (row.Value is bool[,])
                {
                    // The old array is cloned so it is never modified. With a width of 8, index 11
                    // goes to [1, 3].
                    bool[,] flags = (bool[,])((bool[,])row.Value).Clone();
                    int width = flags.GetLength(1);
                    for (int i = 0; i < ctrls.Length; i++)
                    {
                        flags[i / width, i % width] = ((CheckBox)ctrls[i]).Checked;
                    }
                    row.Value = flags;
                }
                else if (row.Value is int[])
                {
                    // The new array starts zeroed, so blank entries stay 0, matching how
                    // AddTableColumn shows 0 as blank.
                    int[] values = new int[ctrls.Length];
                    for (int i = 0; i < ctrls.Length; i++)
                    {
                        if (ctrls[i] is ComboBoxExt)
                        {
                            values[i] = SelectedValue((ComboBoxExt)ctrls[i], ((int[])row.Value)[i]);
                        }
                        else if (ctrls[i].Text.Length > 0
                            && (!int.TryParse(ctrls[i].Text, out values[i]) || !CheckTableValue(row.ItemID, values[i])))
                        {
                            ctrls[i].Focus();
                            return false;
                        }
                    }
                    row.Value = values;
                }
            }
            return true;
        }

        /// <summary>
        /// コンボの内部値。選択のない時（読んだ値が選択肢にない時）は読んだ値（bool は 1/0）のまま
        /// </summary>
        internal static int SelectedValue(ComboBoxExt cmb, object oldValue)
        {
            // Example: a negative internal value with an old value of true returns 1. An old value
            // of another type, such as null, leaves the negative value as it came back.
            int value = cmb.GetInternalVal();
            if (value < 0 && oldValue is bool)
            {
                value = (bool)oldValue ? 1 : 0;
            }
            else if (value < 0 && oldValue is int)
            {
                value = (int)oldValue;
            }
            return value;
        }

        /// <summary>ItemID の入力部品にフォーカスを移す</summary>
        public override void SetFocus(int itemID)
        {
            Control ctrl;
            // Only single-control rows can take focus; an ItemID that is in _itemArrays or not
            // present at all is ignored.
            if (_itemControls.TryGetValue(itemID, out ctrl))
            {
                ctrl.Focus();
            }
        }

        /// <summary>ItemID の行（ない時は null）</summary>
        protected PageDataDS.PageDataDTRow FindRow(int itemID)
        {
            // The scan returns the first match, so duplicate ItemIDs resolve to the earliest row.
            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                if (row.ItemID == itemID)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>見出しの行を置く</summary>
        protected void AddTitle(string title)
        {
            // Headings span 675 pixels and add 2 pixels of spacing, so each heading advances
            // _nextTop by 33.
            Label lbl = AddLabel(title, 10, _nextTop, 675);
            lbl.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
            _nextTop += RowHeight + 2;
        }

        /// <summary>題名と入力部品の行を置く</summary>
        protected void AddLine(PageDataDS.PageDataDTRow row, Control ctrl)
        {
            AddLabel(row.Title, 10, _nextTop, TitleWidth);
            // The control sits 4 pixels below the label top. Registering under the ItemID replaces
            // any earlier control with the same ID.
            ctrl.Location = new Point(ValueLeft, _nextTop + 4);
            this.Controls.Add(ctrl);
            _itemControls[row.ItemID] = ctrl;
            _nextTop += RowHeight;
        }

        protected Label AddLabel(string text, int left, int top, int width)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.Location = new Point(left, top);
            lbl.Size = new Size(width, RowHeight - 2);
            lbl.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            lbl.ForeColor = Settings.Default.ConfigArea_Config_FontColor;
            this.Controls.Add(lbl);
            return lbl;
        }

        protected ComboBoxExt NewCombo()
        {
            ComboBoxExt cmb = new ComboBoxExt();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Width = 250;
            return cmb;
        }

        protected TextBoxExt NewText()
        {
            TextBoxExt txt = new TextBoxExt();
            txt.Width = 250;
            return txt;
        }

        /// <summary>番号ごとの表に 1 列（int[] の行）を加える：選択肢があればコンボ、なければ文字入力（0 は空欄）</summary>
        private void AddTableColumn(PageDataDS.PageDataDTRow row, int[] values, List<ComboItemInfo> range)
        {
            const int columnWidth = 180;
            // The first column fixes the table top and draws number labels 1 to n from its own
            // length; later columns reuse those labels.
            if (_tableColumns == 0)
            {
                _tableTop = _nextTop;
                _tableLines = values.Length;
                AddLabel(string.Empty, 10, _tableTop, 60);
                for (int i = 0; i < values.Length; i++)
                {
                    AddLabel((i + 1).ToString(), 10, _tableTop + RowHeight * (i + 1), 60);
                }
            }
            // Columns start at 72 and step 180 pixels, so the third column (index 2) starts at
            // 432.
            int left = 72 + _tableColumns * columnWidth;
            AddLabel(row.Title, left, _tableTop, columnWidth - 2);
            Control[] ctrls = new Control[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                if (range != null)
                {
                    ComboBoxExt cmb = NewCombo();
                    cmb.Width = columnWidth - 10;
                    SetComboData(ref cmb, row, values[i]);
                    ctrls[i] = cmb;
                }
                else
                {
                    TextBoxExt txt = NewText();
                    txt.Width = columnWidth - 10;
                    SetTextProcData(ref txt, row);
                    // A 0 entry is shown blank, and a blank entry reads back as 0.
                    SetTextData(ref txt, row, (values[i] != 0) ? values[i].ToString() : string.Empty);
                    ctrls[i] = txt;
                }
                ctrls[i].Location = new Point(left, _tableTop + RowHeight * (i + 1) + 4);
                this.Controls.Add(ctrls[i]);
            }
            _itemArrays[row.ItemID] = ctrls;
            _tableColumns++;
            _tableLines = Math.Max(_tableLines, values.Length);
        }

        /// <summary>番号ごとの表を閉じ、次の行をその下に置く</summary>
        private void EndTable()
        {
            if (_tableColumns > 0)
            {
                // The next row goes below the header line plus _tableLines lines. Example: a table
                // opened at 10 with 8 lines ends at 10 + 31 * 9 + 2 = 291.
                _nextTop = _tableTop + RowHeight * (_tableLines + 1) + 2;
                _tableColumns = 0;
            }
        }
    }
}
