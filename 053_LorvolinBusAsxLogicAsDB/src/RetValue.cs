namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// AsDBの戻り値
    /// </summary>
    public enum RetValue
    {
        /// <summary>
        /// 成功
        /// </summary>
        DBRetOk = 0,

        /// <summary>
        /// DB接続エラー
        /// </summary>
        DBAccessErr = -1,

        /// <summary>
        /// DB問い合わせエラー
        /// </summary>
        DBSqlErr = -2,

        /// <summary>
        /// NOVACGI関連エラー
        /// </summary>
        CgiFailed = -1001,

        /// <summary>
        /// 例外発生
        /// </summary>
        ExceptionErr = -9999,

        /// <summary>
        /// DB該当レコードなし
        /// </summary>
        DBWithNoData = 1,

        /// <summary>
        /// 該当レコードなし
        /// </summary>
        WithNoData = 2,

        /// <summary>
        /// 自動ログオンしない
        /// </summary>
        NonAutoLogOn = 2,

        /// <summary>
        /// 自動ログオンする
        /// </summary>
        AutoLogOn = 1,

        /// <summary>
        /// 条件付けで同じレコードが複数ある
        /// </summary>
        RepetitionErr = 2,

        /// <summary>
        /// 入力データ内容エラー
        /// </summary>
        InvalidData = 3,

        /// <summary>
        /// 同一時間調整なし
        /// </summary>
        NoAdjustmentErr = 4,
    }
}
