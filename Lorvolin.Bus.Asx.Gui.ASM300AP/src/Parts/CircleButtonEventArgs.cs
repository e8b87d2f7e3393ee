using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// CircleButtonクリックイベントハンドラの定義です。
    /// </summary>
    public delegate void CircleButtonEventHandler(object sender, CircleButtonEventArgs e);
}
