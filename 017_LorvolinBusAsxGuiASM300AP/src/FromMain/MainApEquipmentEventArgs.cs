using Lorvolin.Bus.Asx.Logic.MainApAPI.Equipment;
using Lorvolin.Bus.Asx.Logic.MainApAPI.EquipmentAux;
using Lorvolin.Bus.Asx.Logic.MainApAPI.EquipmentStatus;
using Lorvolin.Bus.Asx.Logic.MainApAPI.Alarm;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Server;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// 機器状態通知イベントハンドラの定義です。
    /// </summary>
    public delegate void MainApEquipmentEventHandler(object sender, MainApEquipmentEventArgs e);
}
