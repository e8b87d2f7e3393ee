/*
 * Command alarm page on the generic row layout that only narrows the table check. A typed entry in
 * item 152's column must be 1 to 256, while a blank entry skips the check and stays 0.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// コマンドアラーム（GetPageData_PageEventCmdAlmView の行：アラームモード、ログ、アラーム番号 1～128 ごとの録画カメラ・プリセット・出力）
    /// </summary>
    public class PageEventCmdAlmView : PageItemListView
    {
        /// <summary>プリセット番号は空欄（0）か 1～256（カメラサイトアラームのページと同じ）</summary>
        protected override bool CheckTableValue(int itemID, int value)
        {
            if (itemID == 152)
            {
                return (1 <= value && value <= 256);
            }
            return true;
        }
    }
}
