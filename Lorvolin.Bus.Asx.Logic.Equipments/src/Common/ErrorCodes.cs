namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// IRecorderLogList の Get*LogList の戻り値。The recorder plug-ins (040, 058, 070) return 0 when
    /// the log parsed and 1 when the answer held no log in the range; -1, -2 and -1001 are their
    /// logon, parse and send failures. The console (017) reads the first two by name.
    /// </summary>
    public enum ErrorCodes : int
    {
        /// <summary>正常</summary>
        Success = 0,

        /// <summary>指定範囲にログなし</summary>
        NoDataInDateRange = 1,
    }
}
