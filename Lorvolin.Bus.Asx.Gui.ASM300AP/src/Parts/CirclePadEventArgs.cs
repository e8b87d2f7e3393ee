using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// CirclePadイベントハンドラの定義です。
    /// </summary>
    public delegate void CirclePadEventHandler(object sender, CirclePadEventArgs e);
}
