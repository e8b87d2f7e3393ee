namespace Lorvolin.Bus.Asx.FW.CgiLib
{
    /// <summary>
    /// SSLポリシーエラー
    /// ※配置場所、共通処理がないので以下で実装
    /// </summary>
    public enum SslPolicyErrorsCustom
    {
        /// <summary>
        /// 正常
        /// </summary>
        None = 0,

        /// <summary>
        /// 証明書に関するエラー
        /// </summary>
        CertificateErrors = 1,

        /// <summary>
        /// 有効期限切れ
        /// </summary>
        ExpiredDate = 2,

        /// <summary>
        /// ホスト不一致
        /// </summary>
        NameMismatch = 4,

        /// <summary>
        /// IPアドレス不一致
        /// </summary>
        ExclusionIpAddressType = 8,

        /// <summary>
        /// SSL接続拒否
        /// </summary>
        HttpsConnectionRefused = 16
    }

    /// <summary>
    /// Http戻り情報受取クラスの共通インターフェース
    /// </summary>
    public interface ICgiRetAnalyzer
    {
        /// <summary>
        /// CGIの戻り値をアサインしたオブジェクトを返す
        /// </summary>
        /// <param name="cgi">コマンド名</param>
        /// <param name="statusCode">CGIの戻りステータス</param>
        /// <param name="authenticationErr">認証エラー情報 true：エラー</param>
        /// <returns>アサインされたオブジェクト</returns>
        /// <exception cref="CgiResultCodeException">HTTP本体に含まれていたエラー情報</exception>
        object Analyze(string cgi, System.Net.HttpStatusCode statusCode, bool authenticationErr);
    }

    /// <summary>
    /// Http戻り情報受取クラスの共通インターフェース
    /// </summary>
    public interface ICgiDlRetAnalyzer
    {
        /// <summary>
        /// CGIの戻り値をアサインしたオブジェクトを返す
        /// </summary>
        /// <param name="cgi">実行したCGIコマンド名</param>
        /// <param name="aryHttpBody">HTTPのバイナリ応答データ</param>
        /// <param name="statusCode">CGIの戻りステータス</param>
        /// <param name="authenticationErr">認証エラー情報 true：エラー</param>
        /// <returns>アサインされたオブジェクト</returns>
        /// <exception cref="CgiResultCodeException">HTTP本体に含まれていたエラー情報</exception>
        object Analyze(string cgi, byte[] aryHttpBody, System.Net.HttpStatusCode statusCode, bool authenticationErr);
    }
}
