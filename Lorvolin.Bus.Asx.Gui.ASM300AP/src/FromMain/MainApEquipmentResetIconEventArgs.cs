

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// 機器アイコンリセット通知イベントハンドラの定義です。
    /// </summary>
    public delegate void MainApEquipmentResetIconHandler(object sender, MainApEquipmentEventArgs e);
}
