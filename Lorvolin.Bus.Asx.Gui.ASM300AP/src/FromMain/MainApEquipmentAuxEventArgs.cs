
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// 機器付属情報通知イベントハンドラの定義です。
    /// </summary>
    public delegate void MainApEquipmentAuxEventHandler(object sender, MainApEquipmentAuxEventArgs e);
}
