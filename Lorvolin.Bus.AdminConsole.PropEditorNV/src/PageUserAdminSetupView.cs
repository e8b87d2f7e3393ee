/*
 * Admin registration page on the generic row layout with one custom control: row 276 becomes a
 * confirmation box. Saving succeeds only if the base write-back succeeds, row 274's value is
 * non-empty, and the box matches row 275. The page is always rebuilt when its tab is selected
 * again.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 管理者の登録（GetPageData_PageUserAdminSetupView の行：ユーザー名、パスワード、確認用パスワード、
    /// 認証レベル、アラーム）。ユーザー名が空、または確認用パスワードが違う時は受け付けない
    /// （コントローラが管理者未登録のメッセージを出す）。
    /// </summary>
    public class PageUserAdminSetupView : PageItemListView
    {
        /// <summary>パスワード（確認用）</summary>
        private TextBoxExt _txtConfirm;

        protected override void AddRow(PageDataDS.PageDataDTRow row)
        {
            if (row.ItemID != 276)
            {
                base.AddRow(row);
                return;
            }
            // 確認欄はパスワードの行と同じ入力規則で、読んだパスワードを入れておく
            PageDataDS.PageDataDTRow passwordRow = FindRow(275);
            // Row 275 must already be in the table, because FindRow returns null otherwise and
            // both calls below read from that row.
            _txtConfirm = NewText();
            SetTextProcData(ref _txtConfirm, passwordRow);
            SetTextData(ref _txtConfirm, passwordRow, passwordRow.Value as string);
            AddLine(row, _txtConfirm);
        }

        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            if (!base.GetPageData(ref pageDataDS))
            {
                return false;
            }
            string user = FindRow(274).Value as string;
            string password = FindRow(275).Value as string;
            // The comparison uses row 275 after the base write-back, so it sees the current
            // password input, not the value that was loaded.
            if (string.IsNullOrEmpty(user) || password != _txtConfirm.Text)
            {
                _txtConfirm.Focus();
                return false;
            }
            return true;
        }

        protected override bool GetRowValue(PageDataDS.PageDataDTRow row)
        {
            if (row.ItemID == 276)
            {
                // Row 276 keeps its loaded value; its box only serves the check in GetPageData.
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
