using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 設定ページのボタン
    /// </summary>
    public class ButtonExt : Button
    {
    }
}
