namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    ///     ログ種別を表します。
    /// </summary>
    public enum LogStatus
    {
        /// <summary>
        ///     アラームログ
        /// </summary>
        AlarmLog = 0,

        /// <summary>
        ///     ハード障害ログ
        /// </summary>
        HardwareErrorLog = 1,

        /// <summary>
        ///     ネットワーク障害ログ
        /// </summary>
        NetworkErrorLog = 2,

        /// <summary>
        ///     システム障害ログ
        /// </summary>
        SystemErrorLog = 3,

        /// <summary>
        ///     操作ログ
        /// </summary>
        OperationLog = 4
    }
}
