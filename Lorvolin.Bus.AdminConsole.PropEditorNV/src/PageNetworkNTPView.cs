namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// NTP・SNMP 設定（GetPageData_PageNetworkNTPView の行：時刻の自動合わせ、NTP サーバー、SNMP）
    /// </summary>
    public class PageNetworkNTPView : PageItemListView
    {
    }
}
