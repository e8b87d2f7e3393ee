namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.DateTimeControl
{
    /// <summary>
    /// 相対期間の選択肢 (RelativeBox の ComboBoxItem の並び順)
    /// </summary>
    public enum DataTimeSelected
    {
        All = 0,
        Today = 1,
        Yesterday = 2,
        LastHour = 3,
        Last12Hour = 4,
        Last7Days = 5,
    }
}
