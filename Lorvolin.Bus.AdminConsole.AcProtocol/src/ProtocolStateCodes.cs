/*
 * Defines the numeric result codes shared by the protocol classes. 200 means success, HTTP and FTP
 * server replies keep their own numbers, and local failures sit in bands from 2000 upward so they
 * cannot collide with server replies or with WebExceptionStatus values. HttpStateCode,
 * FtpStateCode.SUCCESS, CommonDef and AcResult take their values from sc_statA, so changing a base
 * value in sc_statA also moves every one of those aliases. ChangeIpState and BusAdminWait hold a
 * request state and a wait time in milliseconds, not result codes.
 */
namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// 通信処理ステータスコード（StdProtocolCommon の戻り値）
    /// </summary>
    /// <remarks>
    /// 200 は正常、HTTP/FTP の応答コードはそのまま返り、WebExceptionStatus の値(0～20)も
    /// そのまま返るため、ローカルの異常は 2000 番台とする（ProtocolTelnet・Network と同じ番号帯）。
    /// </remarks>
    public enum sc_statA
    {
        /// <summary>正常</summary>
        status_code_200 = 200,
        /// <summary>その他の例外</summary>
        err_others = 2001,
        /// <summary>引数不正</summary>
        err_bad_argument = 2002,
        /// <summary>ソケット（応答なし・セキュリティ）異常</summary>
        err_internet_sockets = 2003,
        /// <summary>オブジェクト(URI)生成失敗</summary>
        err_create_an_object = 2004,
        /// <summary>未サポート</summary>
        err_not_supported = 2005,
        /// <summary>送信前の接続失敗</summary>
        err_connect_failed_before_send = 2006,
        /// <summary>タイムアウト</summary>
        err_t_o = 2023,
        /// <summary>内部エラー</summary>
        err_internal = 2027,
        /// <summary>送受信失敗</summary>
        err_send_failed = 2032,
        /// <summary>応答異常</summary>
        err_rsp_ng = 2033,
        /// <summary>応答読込みタイムアウト</summary>
        err_mmi = 2045,
    }

    /// <summary>
    /// HTTP ステータスコード
    /// </summary>
    public enum HttpStateCode
    {
        /// <summary>正常</summary>
        OK = 200,
        /// <summary>受理（FTP: PASS 不要）</summary>
        ACCEPTED = 202,
        /// <summary>例外発生</summary>
        SYSTEM_ERROR = sc_statA.err_others,
        /// <summary>引数不正</summary>
        UNDEFINED_SPECIAL_ERROR = sc_statA.err_bad_argument,
    }

    /// <summary>
    /// FTP 応答コード（RFC959）と ProtocolFtpExt の処理結果コード
    /// </summary>
    public enum FtpStateCode
    {
        /// <summary>
        /// 125 and 150 are FTP preliminary replies: a transfer is starting, not finished. They
        /// share this enum with the final results, so a caller that tests only for SUCCESS treats
        /// them as not successful.
        /// </summary>
        DATACONNECTION_ALREADY_OPEN = 125,
        ABOUT_TO_OPEN = 150,
        /// <summary>処理成功（IsSuccess が受け付ける値）</summary>
        SUCCESS = HttpStateCode.OK,
        /// <summary>
        /// The values from 220 to 331 match FTP reply numbers, so a reply number read from the
        /// server lines up by value with a member of this enum.
        /// </summary>
        SERVICE_READY = 220,
        CLOSING_DATA = 226,
        ENTERING_PASSIVE = 227,
        LOGGED_IN = 230,
        FILE_ACTION_OK = 250,
        NEED_PASSWORD = 331,

        /// <summary>
        /// From 2101 upward the codes are local FTP failures. They use a band of their own,
        /// separate from the 2000s used by sc_statA and the 2200s used by PCStateCode.
        /// </summary>
        NOT_CONNECTED = 2101,
        CONNECTION_CONNECT_FAIL = 2102,
        CONNECTION_ADRESS_ERROR = 2103,
        USERNAME_FAIL = 2104,
        PASSWORD_FAIL = 2105,
        TRANSFERMODE_FAIL = 2106,
        CD_FAILED = 2107,
        CLOSECONNECTION_FAIL = 2108,
        DOWNLOAD_FAILED = 2110,
        UPLOAD_FAILED = 2111,
        TRANSFER_ERROR = 2112,
        TRANSFER_PORTCLOSE_FAILED = 2113,
        GETFILESIZE_ERROR = 2114,
        DATA_TRANSFER_FAIL = 2115,
    }

    /// <summary>
    /// PC 側の処理結果コード
    /// </summary>
    public enum PCStateCode
    {
        /// <summary>ローカルファイルなし</summary>
        FILE_NOT_FOUND = 2201,
    }

    /// <summary>
    /// プロトコル共通定義
    /// </summary>
    public static class CommonDef
    {
        /// <summary>
        /// Each constant here is cast from sc_statA, so FTPSuccessCode is 200, the same value as
        /// AcResult.SUCCEEDED, HttpStateCode.OK and FtpStateCode.SUCCESS.
        /// </summary>
        public const int FTPSuccessCode = (int)sc_statA.status_code_200;
        public const int ErrCode_Protocol_ArgumentErr = (int)sc_statA.err_bad_argument;
        public const int ErrCode_Protocol_UriGenerateErr = (int)sc_statA.err_create_an_object;
        public const int ErrCode_Protocol_SocketSecurityErr = (int)sc_statA.err_internet_sockets;
    }

    /// <summary>
    /// 処理結果
    /// </summary>
    public static class AcResult
    {
        /// <summary>成功（IsSuccess が受け付ける値）</summary>
        public const int SUCCEEDED = (int)sc_statA.status_code_200;
    }

    /// <summary>
    /// BOOTP による IP アドレス変更要求の状態
    /// </summary>
    public enum ChangeIpState
    {
        /// <summary>変更要求中</summary>
        REQ_CHG_IP = 0,
        /// <summary>変更完了</summary>
        OK,
        /// <summary>装置が変更を拒否</summary>
        NG,
        /// <summary>送信失敗・応答なし</summary>
        ERR,
    }

    /// <summary>
    /// 待ち時間(ms)
    /// </summary>
    public enum BusAdminWait
    {
        /// <summary>Telnet オプションネゴシエーションの応答待ち</summary>
        TELNET_OPTIONNEGO = 3000,
    }
}
