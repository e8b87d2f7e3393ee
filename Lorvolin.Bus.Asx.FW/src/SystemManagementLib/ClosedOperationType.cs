using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.SystemManagementLib
{
    /// <summary>
    /// 操作終了時の処理種別
    /// </summary>
    public enum ClosedOperationType
    {
        /// <summary>
        /// 処理しない
        /// </summary>
        Nothing = 0,

        /// <summary>
        /// アプリケーション停止
        /// </summary>
        ApplicationShutdown = 1,

        /// <summary>
        /// システムシャットダウン
        /// </summary>
        SystemShutdown = 2,

        /// <summary>
        /// システム再起動
        /// </summary>
        SystemRestart = 3,

        // Names the console (017) uses.
        None = Nothing, Reboot = SystemRestart,
        // The console's (017) live viewer life check when its PCReboot setting is on: the PC restarts.
        ShutdownPC = SystemRestart,
        // The 4K main window's PC auto-reboot (009): restart, then back to ending the application only.
        REBOOT = SystemRestart, SHUTDOWN = ApplicationShutdown,
        // The full-screen views (009): a plain close, and the end of the application a view asks
        // its main window for when the demo licence has expired ("1を設定してシャットダウンする").
        Normal = Nothing, NONE = Nothing, NORMAL_CLOSE = ApplicationShutdown, OperateApplicationEndWithoutProcessEnd = ApplicationShutdown,
    }
}
