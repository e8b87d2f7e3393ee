namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// イベント設定（GetPageData_PageEventSetupView の行：アラーム出力・ブザー・自動解除・メッセージ・スポット出力、メール添付）
    /// </summary>
    public class PageEventSetupView : PageItemListView
    {
    }
}
