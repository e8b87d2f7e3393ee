/*
 * Declares integer-backed result codes and mode values for the recording control namespace. A
 * general internal result set separates success from classified failure kinds. Separate public
 * sets report upload, download and property transfer outcomes, each with OK fixed at zero. Two
 * mode enums hold on/off and pair/separate settings.
 */
using Lorvolin.Bus.AdminConsole;

#region "Ctrl Enum宣言"
namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    #region "エラー識別"
    internal enum eRET : int
    {
        /// <summary>
        /// Success is the only zero value here, so any nonzero code means failure.
        /// </summary>
        OK = 0,
        ERR = 1,
        //不明エラー
        ERR_UNKNOWN = 2,
        //パラメータエラー
        ERR_BAD_PARM = 3,
        //URIに解釈できない文字列が指示されました。
        ERR_URI = 4,
        //リクエストの送受信中にHTTPレベルのエラーが発生しました。
        ERR_WEB = 5,
        //ファイルアクセスエラー
        ERR_FILE = 6,
        //Webアクセスに実行許可がない
        ERR_SECURITY = 7,
        //未サポート
        ERR_NOT_SUPPORTED = 8,
        //現在のレスポンス状態がプロトコルに反しています。
        ERR_PROTOCOL_VIORATION = 9,
        //PNGデータの読み込みエラー
        ERR_IMAGE = 10,
        //オブジェクトは既に解放されています。
        ERR_OBJ_DISPOSED = 11,
        //上記検知不能なエラー
        ERR_SYSTEM = 12,
        //権限エラー
        ERR_AUTHORIZATION = 13,
    }
    #endregion
    #region "固有処理のエラー識別"
    public enum eRET_UPLOAD : int
    {
        OK = 0,
        /// <summary>
        /// Numbered failures carry no meaning beyond their values.
        /// </summary>
        ERR_1 = 1,
        ERR_2 = 2,
        ERR_3 = 3,
        ERR_4 = 4
    }
    public enum eRET_DOWNLOAD : int
    {
        OK = 0,
        ERR_1 = 1,
        ERR_2 = 2,
        ERR_3 = 3,
        ERR_4 = 4
    }
    public enum eRET_UPLOADRECPROPERTY : int
    {
        OK = 0,
        ERR = 1
    }
    public enum eRET_DOWNLOADRECPROPERTY : int
    {
        OK = 0,
        ERR = 1
    }
    #endregion
    //...........................................................................
    //  記録/Recoding
    //...........................................................................
    #region "mode"
    //記録 管理 --> 記録動作モード (NTPモードで固定)
    public enum eSaRecNtpMode : int
    {
        /// <summary>
        /// Casting an integer other than 0 or 1 to this enum raises no error, but the result
        /// matches no member.
        /// </summary>
        NTP_OFF = 0x00
      , NTP_ON = 0x01
    }
    //記録 管理 --> アップダウンモード(切替モードで固定)
    public enum eSaRecUpDnMode : int
    {
        /// <summary>
        /// Zero selects pair mode and one selects separate mode.
        /// </summary>
        UPDN_PAIR_MODE = 0x00
      , UPDN_SEPA_MODE = 0x01
    }
    #endregion
}
#endregion
