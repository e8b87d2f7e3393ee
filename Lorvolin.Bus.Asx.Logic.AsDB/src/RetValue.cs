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

        /// <summary>
        /// 処理失敗
        /// </summary>
        NG = -3,

        /// <summary>
        /// 同じデータが既に登録されている
        /// </summary>
        NG_DUPLICATE = 10,

        /// <summary>
        /// POS ID が上限を超えた
        /// </summary>
        POSIDOVEROR = 11,

        /// <summary>
        /// DB の連番が上限を超えた
        /// </summary>
        NG_DBSEQOVER = 12,

        // Other spellings used by the callers across the suite.
        OK = DBRetOk, Ok = DBRetOk, NORMAL = DBRetOk, ASX_OK = DBRetOk, NOERR = DBRetOk, NoError = DBRetOk,
        SUCCESS = DBRetOk, SettingNormal = DBRetOk,
        ERR = NG, SettingError = NG, NG_UNEXPECTED = ExceptionErr,
        SettingErrorDBOp = DBSqlErr, ErrSqlUpdateDBFail = DBSqlErr,
        NODATA = DBWithNoData,
        DUPLICATION = NG_DUPLICATE, DATA_DUPLICATION = NG_DUPLICATE, ERROR_DUPLICATION = NG_DUPLICATE,
    }
}
