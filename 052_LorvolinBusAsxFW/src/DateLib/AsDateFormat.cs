namespace Lorvolin.Bus.Asx.FW.DateLib
{
    /// <summary>
    /// 年月日の表示順序
    /// </summary>
    public enum AsDateFormat
    {
        Yyyymmdd,
        Mmddyyyy,
        Mmmddyyyy,
        Ddmmyyyy,
        Ddmmmyyyy,
    }
}
