namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログ（T_TLOG_INFO.LOG_STATUS）の状態：発生と復帰
    /// </summary>
    public enum EventLogStatus
    {
        /// <summary>発生（アラームログ、LogStatus.AlarmLog）</summary>
        Occurrence = LogStatus.AlarmLog,
        /// <summary>復帰</summary>
        Recover = 1,
    }

    /// <summary>
    /// トランザクションの扱い（SQLiteDBConnection.ExecTransCommand の再試行回数として渡す）
    /// </summary>
    public enum TransactionMode
    {
        /// <summary>コミット済み読み取り（再試行なし）</summary>
        ReadCommit = 0,
    }

    /// <summary>
    /// SQL 実行の待ち時間（SQLiteDBConnection.ExecTransCommand の再試行間隔 ms として渡す）
    /// </summary>
    public enum SQLTimeout
    {
        /// <summary>通常</summary>
        NORMAL = 1000,
    }

    /// <summary>
    /// 論理コントローラー等が比較する処理結果（ASDB の取得系メソッドの戻り値）
    /// </summary>
    public static class ResultCode
    {
        /// <summary>正常終了</summary>
        public const int NormalEnd = 0;
    }

    /// <summary>
    /// 参照可能カメラ（EnableCameras.Contains）の HW_TYPE の値
    /// </summary>
    public static class CameraIdFilter
    {
        /// <summary>機器単位（HW_TYPE 0：機器配下の全カメラ）</summary>
        public const int All = 0;
        /// <summary>カメラ単位（HW_TYPE 1）</summary>
        public const int Camera = 1;
    }
}
