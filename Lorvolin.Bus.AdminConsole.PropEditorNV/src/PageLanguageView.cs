namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 言語（GetPageData_PageLanguageView の行：表示言語）
    /// </summary>
    public class PageLanguageView : PageItemListView
    {
    }
}
