namespace Lorvolin.Bus.Asx.FW.Exceptions
{
    /// <summary>
    /// 例外処理結果
    /// </summary>
    public enum ExceptionHandleResult
    {
        /// <summary>
        /// 通常
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 致命的
        /// </summary>
        Critical = 1,

        /// <summary>
        /// 不正
        /// </summary>
        Illegal = 2,

        // Names the setup application (011) uses: the restart is already under way (Critical),
        // the database data is not valid (Illegal). BadInstalled is never returned here.
        AndRestart = Critical, DBMalfunction = Illegal, BadInstalled = 3,
        // Names the live monitor (008) uses: restart started (Critical), go on (Normal), not restarted (Illegal).
        Reboot = Critical, NotChange = Normal, Ignore = Illegal,
        // Names the LiveMonitorIP viewer (016) uses: nothing to do (Normal); a restart left to it,
        // which it tells apart from Reboot, is a value of its own.
        NoOp = Normal, AppRestart = 10,
    }
}
