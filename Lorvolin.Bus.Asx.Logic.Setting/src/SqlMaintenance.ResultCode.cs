/*
 * Defines the numeric result codes of SqlMaintenance, shared as named constants by the maintenance
 * logic and its callers.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public partial class SqlMaintenance
    {
        /// <summary>
        /// 処理結果コード。DatabaseMaintenance が Result としてそのまま返す値で、設定画面の
        /// 結果表示（0:成功, 1:失敗, 5:レジストリ, 6:バージョン, 9:ラインナップ）と同じ番号。
        /// </summary>
        public static class CommonResultCode
        {
            public const int SUCCESS = 0;
            public const int OTHER = 1;
            /// <summary>
            /// OTHER and PROCESS_FAILED have the same value, so a caller cannot tell them apart.
            /// </summary>
            public const int PROCESS_FAILED = 1;
            public const int TBL_TRANS_NOT_FOUND = 5;
            public const int DB_VERSION_DIFFERENT = 6;
            public const int EXE_DISTINCTION_DIFFERENT = 9;
        }
    }
}
