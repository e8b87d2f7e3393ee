namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設定処理の定数
    /// </summary>
    public static class Const
    {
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
    }
}
