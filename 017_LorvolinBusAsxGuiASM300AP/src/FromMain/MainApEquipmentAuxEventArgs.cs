using Lorvolin.Bus.Asx.Logic.MainApAPI.Equipment;
using Lorvolin.Bus.Asx.Logic.MainApAPI.EquipmentAux;
using Lorvolin.Bus.Asx.Logic.MainApAPI.EquipmentStatus;
using Lorvolin.Bus.Asx.Logic.MainApAPI.Alarm;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// 機器付属情報通知イベントハンドラの定義です。
    /// </summary>
    public delegate void MainApEquipmentAuxEventHandler(object sender, MainApEquipmentAuxEventArgs e);
}
