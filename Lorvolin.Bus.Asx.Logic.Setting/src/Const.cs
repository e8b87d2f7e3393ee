/*
 * Fixed values for the setting logic, grouped in nested static classes so callers name them by
 * path, such as Const.DB.Timeout.DefaultCmdTimeout or Const.CgiName.ConcurrentAccessLicense_Cgi.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設定処理の定数
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// Though named as timeouts, the Timeout values work as a retry count and interval: 30
        /// tries spaced 600 ms apart come to about 18 seconds of waiting.
        /// </summary>
        public static class DB
        {
            /// <summary>
            /// DB処理の待ち。SQLiteDBConnection.ExecTransCommand に再試行回数・再試行間隔(ms)として渡す。
            /// </summary>
            public static class Timeout
            {
                /// <summary>再試行回数</summary>
                public const int DefaultCmdTimeout = 30;
                /// <summary>再試行間隔 (ms)</summary>
                public const int MaxDefaultCmdTimeout = 600;
            }
        }

        /// <summary>
        /// CGI名（CgiSender.CallCgi に渡す aplxml\CgiLib.xml の id）
        /// </summary>
        public static class CgiName
        {
            /// <summary>同時アクセスライセンスCGI</summary>
            public const string ConcurrentAccessLicense_Cgi = "ConcurrentAccessLicense_Cgi";
            /// <summary>同時アクセスライセンスチェックCGI</summary>
            public const string ConcurrentAccessLicenseCheck_Cgi = "ConcurrentAccessLicenseCheck_Cgi";
        }
    }
}
