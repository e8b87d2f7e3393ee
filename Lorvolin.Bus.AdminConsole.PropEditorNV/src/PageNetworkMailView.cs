/*
 * Mail settings page on the generic row layout. It only marks items 204, 205, 207, 208, 210, 211,
 * 213 and 214 to show as 0/1 checkboxes, and those are saved back as int 1 or 0, not as bool.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// メール設定（GetPageData_PageNetworkMailView の行）。送信先ごとのシステムエラー・アラーム検知は 0/1 のチェックボックス
    /// </summary>
    public class PageNetworkMailView : PageItemListView
    {
        /// <summary>送信先 1～4 のシステムエラー・アラーム検知（int の 0/1）</summary>
        protected override bool IsCheckBoxItem(int itemID)
        {
            switch (itemID)
            {
                case 204:
                case 205:
                case 207:
                case 208:
                case 210:
                case 211:
                case 213:
                case 214:
                    return true;
            }
            return false;
        }
    }
}
