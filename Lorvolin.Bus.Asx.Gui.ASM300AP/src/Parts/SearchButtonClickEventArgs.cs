using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// SearchButtonクリックイベントハンドラの定義です。
    /// </summary>
    public delegate void SearchButtonClickEventHandler(object sender, SearchButtonClickEventArgs e);
}
