namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 機器種別の分類（T_MEQUIPMENT.EQUIPMENT_TYPE, DBEquipmentType の番号）: the main window's
    /// equipment tree (009 MainForm.SetEquipmentTree) lists recorders and video inputs (encoders) with
    /// their cameras under them and the cameras of their own (SD monitor cameras) at top level. The
    /// kinds it leaves out or adds by licence no row of this database has (never matched).
    /// </summary>
    public static class CategoryCommon
    {
        public enum EquipmentType : short
        {
            AVCHDRecorderType = DBEquipmentType.Recorder,
            SDMonitorType = DBEquipmentType.Camera,
            VIType = DBEquipmentType.Encoder,
            NotDefine = -1,
            AtoVInputBox = -2,
            PresenterType = -3,
        }
    }
}
