/*
 * Maps log module names and the default level onto APLog constants, so callers share one set of
 * identifiers with the logging library.
 */
namespace Lorvolin.Bus.Asx.FW.APLogLib
{
    /// <summary>
    /// ログ出力元ID（モジュール名）
    /// </summary>
    public static class APDef
    {
        public static class Module
        {
            public const string TRACE = APLog.LogType.TRACE;
            public const string SQLTRACE = APLog.SQLTRACE;
        }
    }

    /// <summary>
    /// ログ出力の既定（ID、レベル）
    /// </summary>
    public static class APLogIniDefine
    {
        public const string TRACE_LOG = APLog.LogType.TRACE;
        public const APLog.LogLevel LOG_LEVEL_DEBUG = APLog.LogLevel.Debug;
    }
}
