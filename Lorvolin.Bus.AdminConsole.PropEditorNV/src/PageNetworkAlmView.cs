namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// システム障害警報（GetPageData_PageNetworkAlmView の行：ディスク残量、通知先アドレス 1～8）
    /// </summary>
    public class PageNetworkAlmView : PageItemListView
    {
    }
}
