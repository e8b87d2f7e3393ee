/*
 * Lays out the user registration table of 16 rows, each with user ID and password boxes and level
 * and alarm combos, and writes the entries back into the page data rows. AddRow skips the rows the
 * table covers and builds the whole table when item 266 arrives. It reads the other rows with
 * FindRow, so all of them must already be in the page data at that point. On read-back the 266 row
 * fills 266–269 at once, and the 267–269 rows are then left alone. GetPageData drops the 274 row
 * first, so this page never returns it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ユーザー登録（GetPageData_PageUserEntryView の行）：16 人分のユーザー ID・パスワード・認証レベル・アラームの表。
    /// 表示するのは有効な枠（259）のユーザー。ID を入れた行を上から詰めて一覧（266、267）に戻す
    /// （モデルは一覧の件数の枠を有効にする）。認証レベル・アラーム（268、269）はその後に ID のない行の値も
    /// 続けて戻す（一覧の件数を超えた枠はモデルが初期値にする）。管理者の行（274）は管理者のページが戻す
    /// （戻すとモデルが管理者の枠を登録済みにする）。認証レベル・アラームの選択肢は 263・264 の行。
    /// </summary>
    public class PageUserEntryView : PageItemListView
    {
        /// <summary>
        /// Fixed row count. The lists from rows 259 and 266–269 are indexed 0 to 15, so each must
        /// hold at least 16 entries.
        /// </summary>
        private const int UserCount = 16;

        private readonly TextBoxExt[] _txtUser = new TextBoxExt[UserCount];
        private readonly TextBoxExt[] _txtPassword = new TextBoxExt[UserCount];
        private readonly ComboBoxExt[] _cmbLevel = new ComboBoxExt[UserCount];
        private readonly ComboBoxExt[] _cmbAlarm = new ComboBoxExt[UserCount];
        /// <summary>表示した時の認証レベル・アラーム（選択のない行はこの値のまま戻す）</summary>
        private List<int> _levels;
        private List<int> _alarms;

        protected override void AddRow(PageDataDS.PageDataDTRow row)
        {
            switch (row.ItemID)
            {
                // These rows get no line of their own; the table reads them when 266 arrives.
                case 263:   // 認証レベルの選択肢
                case 264:   // アラームの選択肢
                case 267:   // 266 の表に置く
                case 268:
                case 269:
                    break;
                case 266:
                    AddUserTable();
                    break;
                default:
                    base.AddRow(row);
                    break;
            }
        }

        /// <summary>ユーザーの表を置く</summary>
        private void AddUserTable()
        {
            List<bool> enabled = (List<bool>)FindRow(259).Value;
            List<string> users = (List<string>)FindRow(266).Value;
            List<string> passwords = (List<string>)FindRow(267).Value;
            List<int> levels = (List<int>)FindRow(268).Value;
            List<int> alarms = (List<int>)FindRow(269).Value;
            _levels = levels;
            _alarms = alarms;
            PageDataDS.PageDataDTRow levelRange = FindRow(263);
            PageDataDS.PageDataDTRow alarmRange = FindRow(264);

            int top = NextTop;
            AddLabel(string.Empty, 10, top, 40);
            AddLabel(FindRow(266).Title, 52, top, 158);
            AddLabel(FindRow(267).Title, 212, top, 158);
            AddLabel(FindRow(268).Title, 372, top, 158);
            AddLabel(FindRow(269).Title, 532, top, 158);
            for (int i = 0; i < UserCount; i++)
            {
                top += RowHeight;
                AddLabel((i + 1).ToString(), 10, top, 40);
                // A disabled slot shows empty ID and password boxes, so its old values are not
                // written back. Its level and alarm are still shown from the lists.
                bool used = enabled[i];

                _txtUser[i] = NewText();
                PageDataDS.PageDataDTRow userRow = FindRow(266);
                SetTextProcData(ref _txtUser[i], userRow);
                SetTextData(ref _txtUser[i], userRow, used ? users[i] : string.Empty);

                _txtPassword[i] = NewText();
                PageDataDS.PageDataDTRow passwordRow = FindRow(267);
                SetTextProcData(ref _txtPassword[i], passwordRow);
                SetTextData(ref _txtPassword[i], passwordRow, used ? passwords[i] : string.Empty);

                _cmbLevel[i] = NewCombo();
                SetComboData(ref _cmbLevel[i], levelRange, levels[i]);
                _cmbAlarm[i] = NewCombo();
                SetComboData(ref _cmbAlarm[i], alarmRange, alarms[i]);

                PlaceInLine(top, _txtUser[i], _txtPassword[i], _cmbLevel[i], _cmbAlarm[i]);
            }
            // Leaves a 2-pixel gap below the last row before the next line.
            NextTop = top + RowHeight + 2;
        }

        private void PlaceInLine(int top, params System.Windows.Forms.Control[] ctrls)
        {
            for (int i = 0; i < ctrls.Length; i++)
            {
                ctrls[i].Width = 150;
                // Columns start at 52, 212, 372 and 532, matching the header labels, with 10
                // pixels between the 150-wide controls. Each control is shifted 4 pixels down from
                // the row's top.
                ctrls[i].Location = new Point(52 + i * 160, top + 4);
                this.Controls.Add(ctrls[i]);
            }
        }

        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            PageDataDS.PageDataDTRow admin = FindRow(274);
            if (admin != null)
            {
                // Removing the row before the base call keeps this page from returning the
                // administrator entry.
                this.PageDataDS.PageDataDT.Rows.Remove(admin);
            }
            return base.GetPageData(ref pageDataDS);
        }

        protected override bool GetRowValue(PageDataDS.PageDataDTRow row)
        {
            switch (row.ItemID)
            {
                case 266:
                    List<string> users = new List<string>();
                    List<string> passwords = new List<string>();
                    List<int> levels = new List<int>();
                    List<int> alarms = new List<int>();
                    // OrderBy is stable and false sorts before true, so filled rows come first in
                    // their original order, followed by the empty ones. Example: if only row 2 has
                    // an ID, the order is 2, 0, 1, 3 … 15. That gives one user, and 16 levels and
                    // alarms whose first entry is row 2's.
                    foreach (int i in Enumerable.Range(0, UserCount).OrderBy(n => _txtUser[n].Text.Length <= 0))
                    {
                        if (_txtUser[i].Text.Length > 0)
                        {
                            users.Add(_txtUser[i].Text);
                            passwords.Add(_txtPassword[i].Text);
                        }
                        // Levels and alarms are added for every row, empty ones included, in the
                        // same reordered sequence as the IDs.
                        levels.Add(SelectedValue(_cmbLevel[i], _levels[i]));
                        alarms.Add(SelectedValue(_cmbAlarm[i], _alarms[i]));
                    }
                    row.Value = users;
                    FindRow(267).Value = passwords;
                    FindRow(268).Value = levels;
                    FindRow(269).Value = alarms;
                    return true;
                case 267:
                case 268:
                case 269:
                    // These rows were already filled while handling 266, so nothing is read here.
                    return true;
            }
            return base.GetRowValue(row);
        }
    }
}
