namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設備アクセスレベル設定データセット。
    /// </summary>
    internal class EquipmentAccessLevelSettingDataSet
    {
    }
}
