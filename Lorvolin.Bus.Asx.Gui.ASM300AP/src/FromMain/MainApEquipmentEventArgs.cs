using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// 機器状態通知イベントハンドラの定義です。
    /// </summary>
    public delegate void MainApEquipmentEventHandler(object sender, MainApEquipmentEventArgs e);
}
