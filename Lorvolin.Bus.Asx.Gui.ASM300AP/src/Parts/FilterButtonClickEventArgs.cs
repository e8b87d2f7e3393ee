using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// FilterButtonクリックイベントハンドラの定義です。
    /// </summary>
    public delegate void FilterButtonClickEventHandler(object sender, FilterButtonClickEventArgs e);
}
