namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ネットワーク基本設定（GetPageData_PageNetworkBaseView の行。アドレスは表示のみ）
    /// </summary>
    public class PageNetworkBaseView : PageItemListView
    {
    }
}
