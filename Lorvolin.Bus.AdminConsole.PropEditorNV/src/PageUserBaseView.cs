/*
 * Builds the basic user settings page from its page data rows. Every row except item 239 goes
 * through the base list view. Item 239 becomes a drop-down of the user names found in the item 236
 * row of the same page data, with the stored name preselected. Reading back writes the selected
 * name into the row, and RemakePageData does nothing and reports success.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ユーザー基本設定（GetPageData_PageUserBaseView の行）。リモート用のユーザー ID（239）は
    /// 登録ユーザーの一覧（236）から選ぶ。ユーザー登録のページの入力に連動するため、選ぶたびに作り直す。
    /// </summary>
    public class PageUserBaseView : PageItemListView
    {
        /// <summary>リモート用のユーザー ID</summary>
        private ComboBox _cmbRemoteUser;

        protected override void AddRow(PageDataDS.PageDataDTRow row)
        {
            if (row.ItemID != 239)
            {
                base.AddRow(row);
                return;
            }
            _cmbRemoteUser = new ComboBox();
            _cmbRemoteUser.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbRemoteUser.Width = 250;
            // The leading empty entry lets the remote user be left unset.
            _cmbRemoteUser.Items.Add(string.Empty);
            foreach (PageDataDS.PageDataDTRow listRow in this.PageDataDS.PageDataDT.Rows)
            {
                List<string> users = listRow.Value as List<string>;
                if (listRow.ItemID == 236 && users != null)
                {
                    foreach (string user in users)
                    {
                        _cmbRemoteUser.Items.Add(user);
                    }
                }
            }
            _cmbRemoteUser.SelectedItem = row.Value as string;
            AddLine(row, _cmbRemoteUser);
        }

        protected override bool GetRowValue(PageDataDS.PageDataDTRow row)
        {
            if (row.ItemID == 239)
            {
                // No selection, or the empty entry, comes back as an empty string and never as
                // null.
                row.Value = (_cmbRemoteUser.SelectedItem as string) ?? string.Empty;
                return true;
            }
            return base.GetRowValue(row);
        }

        public override bool RemakePageData()
        {
            return true;
        }
    }
}
