/*
 * Wraps WebRequest-based HTTP and FTP exchanges with a device in an abstract base class. Each
 * constructor turns a scheme and a host (a string, a packed IPv4 integer or an IPAddress) into a
 * base Uri, and stores the port, timeouts and credentials. A request is built with
 * CreateBaseWebRequest from that host, a port and a timeout, then passed to SendRequest.
 * SendRequest gets the response and converts its body to bytes, text or an Image, chosen by
 * ResponseTypes, inside a WebResult. Most errors are caught and returned as integer status codes,
 * with the message kept in m_strLastOsErr and any error body in m_strErrResponce. ChangeIpInfo
 * separately holds a BOOTP address change and its state.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
     /// <summary>
    /// プロトコル通信基底クラス定義
    /// </summary>
    public abstract class StdProtocolCommon : ProtocolCommon
    {
        // ////////////////////////////////////////////////////////////////////////////
        // 定数定義
        // ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// タイムアウト既定値列挙型
        /// </summary>
        public enum eTimeout
        {
            /// <summary>
            /// 初期化未設定 
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// 15秒(15000ms)
            /// </summary>
            Default = 15000
        }

        /// <summary>
        /// レスポンスタイプ列挙型
        /// </summary>
        public enum ResponseTypes
        {
            /// <summary>
            /// バイト列
            /// </summary>
            ByteArray = 0,
            /// <summary>
            /// 文字列
            /// </summary>
            String = 1,
            /// <summary>
            /// イメージ
            /// </summary>
            Image = 2,
            /// <summary>
            /// 応答ヘッダ行＋本文の文字列（ProtocolHttp）
            /// </summary>
            HeaderBodyAll = 3
        }

        /// <summary>
        /// 最大レスポンスサイズ列挙型
        /// </summary>
        public enum MaxSize
        {
            /// <summary>
            /// 初期化未設定
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// ストリームから受信するバッファサイズ（バイト
            /// </summary>
            ReadBytes = 3072
        }


        // ////////////////////////////////////////////////////////////////////////////
        // メンバ変数定義
        // ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ベースURI
        /// </summary>
        protected Uri m_BaseUri;
        /// <summary>
        /// プロキシ情報
        /// </summary>
        protected WebProxy m_Proxy;
        /// <summary>
        /// デバイスユーザ名
        /// </summary>
        protected string m_strUserName;
        /// <summary>
        /// デバイスパスワード
        /// </summary>
        protected string m_strPassword;
        /// <summary>
        /// 最後に発生したOSエラーメッセージを保持する
        /// </summary>
        protected string m_strLastOsErr;
        /// <summary>
        /// 送信要求タイムアウト
        /// </summary>
        protected int m_nSendTimeout;
        /// <summary>
        /// 受信応答タイムアウト
        /// </summary>
        protected int m_nRecvTimeout;
        /// <summary>
        /// 通信ポート番号
        /// </summary>
        protected int m_nPortNo;
        /// <summary>
        /// 要求に対する実際のエラー応答
        /// </summary>
        protected string m_strErrResponce;

        // ////////////////////////////////////////////////////////////////////////////
        // メソッド定義
        // ////////////////////////////////////////////////////////////////////////////
        #region プロパティ・メソッド
        /// <summary>
        /// IPアドレス文字列を取得または設定する
        /// </summary>
        public string HostAddress
        {
            get   //GETアクセサ
            {
                return this.m_BaseUri.AbsoluteUri;
            }
            // The value may carry a ":port" or a path, and both go into the Uri. An unparsable
            // host makes the Uri constructor throw UriFormatException before the assignment, so
            // the previous m_BaseUri stays in place.
            set   //SETアクセサ
            {
                // The setter keeps the scheme already in use (http when none is set yet),
                // and does not touch m_nPortNo.
                this.m_BaseUri = new Uri(((null != this.m_BaseUri) ? this.m_BaseUri.Scheme : Uri.UriSchemeHttp) + Uri.SchemeDelimiter + value);
            }
        }
        /// <summary>
        /// 送信タイムアウトを取得または設定する
        /// </summary>
        public int TimeoutSend
        {
            get   //GETアクセサ
            {
                return m_nSendTimeout;
            }
            set   //SETアクセサ
            {
                // Only stored here. The value reaches a request when a caller passes it as
                // nSendTimeout to CreateBaseWebRequest, which assigns it to WebRequest.Timeout in
                // milliseconds.
                m_nSendTimeout = value;
            }
        }
        /// <summary>
        /// 受信タイムアウトを取得または設定する
        /// </summary>
        public int TimeoutRecv
        {
            get   //GETアクセサ
            {
                return m_nRecvTimeout;
            }
            set   //SETアクセサ
            {
                // Read by ConvertWebResponseToByteArray as the response stream's ReadTimeout. The
                // string and image conversions do not set a read timeout.
                m_nRecvTimeout = value;
            }
        }
        /// <summary>
        /// ポート番号を取得または設定する
        /// </summary>
        public int PortNo
        {
            get   //GETアクセサ
            {
                return m_nPortNo;
            }
            set   //SETアクセサ
            {
                // Overrides the port taken at construction. CreateBaseWebRequest receives a port
                // as a parameter and writes it into the request URI, while m_BaseUri keeps
                // whatever port it was built with.
                m_nPortNo = value;
            }
        }
        /// <summary>
        /// ユーザー名を取得または設定する
        /// </summary>
        public string UserName
        {
            get   //GETアクセサ
            {
                return m_strUserName;
            }
            set   //SETアクセサ
            {
                // None of the methods in this class attach the user name or password to a
                // WebRequest; both are only stored and returned.
                m_strUserName = value;
            }
        }
        /// <summary>
        /// パスワードを取得または設定する
        /// </summary>
        public string Password
        {
            get   //GETアクセサ
            {
                return m_strPassword;
            }
            set   //SETアクセサ
            {
                m_strPassword = value;
            }
        }
        /// <summary>
        /// 最後に発生したOSエラー文字列を取得する
        /// </summary>
        public string LastOsError
        {
            get
            {                
                // Holds the Message of the last exception recorded by CreateBaseWebRequest,
                // SendRequest or WriteLog. Constructors reset it to empty, and a later successful
                // call does not clear it.
                return m_strLastOsErr;
            }
        }

        /// <summary>
        /// プロキシ情報を取得する
        /// </summary>
        public WebProxy Proxy
        {
            get
            {
                // Null from every constructor until SetProxy is called. No method in this class
                // assigns it to a request.
                return m_Proxy;
            }
        }
        /// <summary>
        /// 要求に対する実際のエラー応答を取得する
        /// </summary>
        public string ErrResponce
        {
            get
            {
                // Filled by ConvertWebErrResponseToString from the body attached to a WebException
                // in SendRequest. That method empties it first, so after such an exception it
                // holds either the error body or an empty string.
                return m_strErrResponce;
            }
            set
            {
                m_strErrResponce = value;
            }
        }
        /// <summary>
        /// プロキシホスト情報を設定する
        /// </summary>
        /// <param name="strHost">プロキシホスト</param>
        /// <param name="nProxyPort">プロキシポート</param>
        public void SetProxy(string strHost, int nProxyPort)
        {
            // Replaces any earlier proxy. WebProxy builds its address from host and port, and a
            // host that cannot form a URI makes its constructor throw.
            m_Proxy = new WebProxy(strHost, nProxyPort);
        }

        /// <summary>
        /// ランダムな文字列を作成する
        /// </summary>
        /// <param name="nRandLen"></param>
        /// <returns>文字列</returns>
        public static string CreateRandString(int nRandLen)
        {
            int i;
            string szHexChars;
            System.Text.StringBuilder szRandStr; // ランダム文字列
            byte[] aRandVal;         // ランダムな値
            int nSizeCount;          // サイズ数
               
            // Zero gives an empty string. A negative nRandLen throws an overflow exception here at
            // the array allocation.
            aRandVal = new byte[nRandLen];

            // The cryptographic generator fills every byte of the array, and it is disposed as
            // soon as the bytes are taken.
            using (System.Security.Cryptography.RandomNumberGenerator rndfuncptr = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rndfuncptr.GetBytes(aRandVal);
            }

            szRandStr = new System.Text.StringBuilder(); 

            // Sixteen symbols, and 256 is a multiple of 16, so each symbol covers exactly 16 of
            // the byte values 0 to 255 and all are equally likely.
            szHexChars = "1234567890abcdef";
            
            nSizeCount = szHexChars.Length;


            for (i = 0; i < nRandLen; ++i)
            {
                // Each byte picks one character, so the result has exactly nRandLen characters.
                // For example, byte 43 gives 43 % 16 = 11, which selects 'b'.
                szRandStr.Append( szHexChars[aRandVal[i] % nSizeCount] );
            }

            return szRandStr.ToString();
        }

        #endregion
        #region 内部メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strUriScheme">プロトコルスキーム</param>
        /// <param name="strHost">IPアドレス情報の文字列</param>
        /// <param name="nPortNo">ポート番号</param>
        /// <param name="nTimeout">送信・受信タイムアウト</param>
        /// <param name="strUser">ユーザ名</param>
        /// <param name="strPass">パスワード</param>
        protected StdProtocolCommon(string strUriScheme, string strHost, int nPortNo, int nTimeout, string strUser, string strPass)
        {
            // True until the last field is set. Any exception before that makes the finally block
            // call Dispose(true).
            bool bErrCheck = true;
            
            try
            {
                // IPアドレス文字列チェック
                if (true == string.IsNullOrEmpty(strHost))
                {
                    // A null or empty host falls back to the loopback address instead of failing.
                    strHost = "127.0.0.1";
                }
                // Uriオブジェクトを生成
                // HTTPClinent用WebRequest.CreateメソッドへのURI生成パターン
                // 必須 	Scheme, Host, Port, AbosolutePath(Query)
                // 利用外	UserInfo, Fragment
                // 正規化	Query→Escape文字の置き換え、HTTP/FTP Scheme→先頭'/'
                m_BaseUri = new Uri(strUriScheme + Uri.SchemeDelimiter + strHost);

                // デフォルトパラメータを初期設定
                m_Proxy = null;
                // The explicit port is kept apart from m_BaseUri, which has only the scheme's
                // default port unless strHost includes one. CreateBaseWebRequest later combines a
                // host with whatever port it is given.
                m_nPortNo = nPortNo;
                // One timeout value serves both directions; TimeoutSend and TimeoutRecv can split
                // them afterwards.
                m_nSendTimeout = nTimeout;
                m_nRecvTimeout = nTimeout;
                m_strUserName = strUser;
                m_strPassword = strPass;
                m_strLastOsErr = string.Empty;
                bErrCheck = false;
            }
            finally
            {
                // The exception itself is not caught, so it still propagates to the caller after
                // Dispose(true) runs.
                if (true == bErrCheck)
                {
                    // コンストラクタ内で例外時に呼び出し側からエラー解放できないので強制解放とする
                    this.Dispose(true);
                }
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strUriScheme">プロトコルスキーム</param>
        /// <param name="strHost">IPアドレス情報の文字列（ポート番号オプション）</param>
        /// <param name="nTimeout">送信・受信タイムアウト</param>
        /// <param name="strUser">ユーザ名</param>
        /// <param name="strPass">パスワード</param>
        protected StdProtocolCommon(string strUriScheme, string strHost, int nTimeout, string strUser, string strPass)
        {
            // Same failure flag as the explicit-port constructor: true until every field has been
            // assigned.
            bool bErrCheck = true;

            try
            {
                // IPアドレス文字列チェック
                if (true == string.IsNullOrEmpty(strHost))
                {
                    strHost = "127.0.0.1";
                }
                // Uriオブジェクトを生成
                // HTTPClinent用WebRequest.CreateメソッドへのURI生成パターン
                // 必須 	Scheme, Host, Port, AbosolutePath(Query)
                // 利用外	UserInfo, Fragment
                // 正規化	Query→Escape文字の置き換え、HTTP/FTP Scheme→先頭'/'
                Uri szBaseUri = new Uri(strUriScheme + Uri.SchemeDelimiter + strHost);
                m_BaseUri = szBaseUri;

                // デフォルトパラメータを初期設定
                m_Proxy = null;
                // ポート番号取得
                int nPortNo = szBaseUri.Port;
                // The port comes from the parsed Uri. For http with "devhost:8080" it is 8080; for
                // "devhost" alone it is the http default, 80. A scheme with no known default and
                // no port in strHost yields -1.
                m_nPortNo = nPortNo;
                m_nSendTimeout = nTimeout;
                m_nRecvTimeout = nTimeout;
                m_strUserName = strUser;
                m_strPassword = strPass;
                m_strLastOsErr = string.Empty;
                bErrCheck = false;
            }
            finally
            {
                if (true == bErrCheck)
                {
                    // コンストラクタ内で例外時に呼び出し側からエラー解放できないので強制解放とする
                    this.Dispose(true);
                }
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strUriScheme">プロトコルスキーム</param>
        /// <param name="nIPv4Addr">IPv4アドレス情報</param>
        /// <param name="nPortNo">ポート番号</param>
        /// <param name="nTimeout">送信・受信タイムアウト</param>
        /// <param name="strUser">ユーザ名</param>
        /// <param name="strPass">パスワード</param>
        protected StdProtocolCommon(string strUriScheme, int nIPv4Addr, int nPortNo, int nTimeout, string strUser, string strPass)
        {
            // Here the flag is inverted: false means construction has not finished, and it becomes
            // true only after every field is set. The finally block therefore disposes on the same
            // failures as the string-host constructors.
            bool bErrCheck = false;

            try
            {
                // The packed integer is turned into bytes by Network.IntIPv4AddrToByteArry, and
                // the resulting IPAddress's text form becomes the URI host. No loopback fallback
                // applies to this input.
                IPAddress iPAddr = new IPAddress(Network.IntIPv4AddrToByteArry(nIPv4Addr));
                // Uriオブジェクトを生成
                // HTTPClinent用WebRequest.CreateメソッドへのURI生成パターン
                // 必須 	Scheme, Host, Port, AbosolutePath(Query)
                // 利用外	UserInfo, Fragment
                // 正規化	Query→Escape文字の置き換え、HTTP/FTP Scheme→先頭'/'
                m_BaseUri = new Uri(strUriScheme + Uri.SchemeDelimiter + iPAddr);

                // デフォルトパラメータを初期設定
                m_Proxy = null;
                // The port is stored separately from the Uri, as in the string-host constructor
                // with an explicit port.
                m_nPortNo = nPortNo;
                m_nSendTimeout = nTimeout;
                m_nRecvTimeout = nTimeout;
                m_strUserName = strUser;
                m_strPassword = strPass;
                m_strLastOsErr = string.Empty;
                bErrCheck = true;
            }
            finally
            {
                if (false == bErrCheck)
                {
                    // コンストラクタ内で例外時に呼び出し側からエラー解放できないので強制解放とする
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strUriScheme">プロトコルスキーム</param>
        /// <param name="nIPv4Addr">IPv4アドレス情報の文字列（ポート番号オプション）</param>
        /// <param name="nTimeout">送信・受信タイムアウト</param>
        /// <param name="strUser">ユーザ名</param>
        /// <param name="strPass">パスワード</param>
        protected StdProtocolCommon(string strUriScheme, int nIPv4Addr, int nTimeout, string strUser, string strPass)
        {
            // Inverted flag as in the other packed-integer constructor: it becomes true only when
            // every field is set.
            bool bErrCheck = false;

            try
            {
                // Same integer-to-address conversion as above; its text form carries no port.
                IPAddress iPAddr = new IPAddress(Network.IntIPv4AddrToByteArry(nIPv4Addr));
                // Uriオブジェクトを生成
                // HTTPClinent用WebRequest.CreateメソッドへのURI生成パターン
                // 必須 	Scheme, Host, Port, AbosolutePath(Query)
                // 利用外	UserInfo, Fragment
                // 正規化	Query→Escape文字の置き換え、HTTP/FTP Scheme→先頭'/'
                Uri szBaseUri = new Uri(strUriScheme + Uri.SchemeDelimiter + iPAddr);
                m_BaseUri = szBaseUri;

                // デフォルトパラメータを初期設定
                m_Proxy = null;
                // ポート番号取得
                int nPortNo = szBaseUri.Port;
                // The Uri is built from a bare address, so this is the scheme's default port (80
                // for http, 21 for ftp), or -1 for a scheme without one.
                m_nPortNo = nPortNo;
                m_nSendTimeout = nTimeout;
                m_nRecvTimeout = nTimeout;
                m_strUserName = strUser;
                m_strPassword = strPass;
                m_strLastOsErr = string.Empty;
                bErrCheck = true;
            }
            finally
            {
                if (false == bErrCheck)
                {
                    // コンストラクタ内で例外時に呼び出し側からエラー解放できないので強制解放とする
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strUriScheme">プロトコルスキーム</param>
        /// <param name="iPAddr">IPアドレス情報</param>
        /// <param name="nPortNo">ポート番号</param>
        /// <param name="nTimeout">送信・受信タイムアウト</param>
        /// <param name="strUser">ユーザ名</param>
        /// <param name="strPass">パスワード</param>
        protected StdProtocolCommon(string strUriScheme, IPAddress iPAddr, int nPortNo, int nTimeout, string strUser, string strPass)
        {
            // Inverted flag: Dispose(true) runs in the finally block unless the last assignment is
            // reached.
            bool bErrCheck = false;

            try
            {
                // Uriオブジェクトを生成
                // HTTPClinent用WebRequest.CreateメソッドへのURI生成パターン
                // 必須 	Scheme, Host, Port, AbosolutePath(Query)
                // 利用外	UserInfo, Fragment
                // 正規化	Query→Escape文字の置き換え、HTTP/FTP Scheme→先頭'/'
                m_BaseUri = new Uri(strUriScheme + Uri.SchemeDelimiter + iPAddr);

                // デフォルトパラメータを初期設定
                m_Proxy = null;
                // There is no null check on iPAddr. A null address concatenates as an empty host,
                // so the Uri constructor throws and the finally block calls Dispose(true).
                m_nPortNo = nPortNo;
                m_nSendTimeout = nTimeout;
                m_nRecvTimeout = nTimeout;
                m_strUserName = strUser;
                m_strPassword = strPass;
                m_strLastOsErr = string.Empty;
                bErrCheck = true;
            }
            finally
            {
                if (false == bErrCheck)
                {
                    // コンストラクタ内で例外時に呼び出し側からエラー解放できないので強制解放とする
                    this.Dispose(true);
                }
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strUriScheme">プロトコルスキーム</param>
        /// <param name="iPAddr">IPアドレス情報（ポート番号オプション）</param>
        /// <param name="nTimeout">送信・受信タイムアウト</param>
        /// <param name="strUser">ユーザ名</param>
        /// <param name="strPass">パスワード</param>
        protected StdProtocolCommon(string strUriScheme, IPAddress iPAddr, int nTimeout, string strUser, string strPass)
        {
            bool bErrCheck = false;

            try
            {
                // Uriオブジェクトを生成
                // HTTPClinent用WebRequest.CreateメソッドへのURI生成パターン
                // 必須 	Scheme, Host, Port, AbosolutePath(Query)
                // 利用外	UserInfo, Fragment
                // 正規化	Query→Escape文字の置き換え、HTTP/FTP Scheme→先頭'/'
                Uri szBaseUri = new Uri(strUriScheme + Uri.SchemeDelimiter + iPAddr);
                m_BaseUri = szBaseUri;

                // デフォルトパラメータを初期設定
                m_Proxy = null;
                // ポート番号取得
                int nPortNo = szBaseUri.Port;
                // As with the packed-integer variant, this is the scheme default, because an
                // IPAddress's text form never includes a port.
                m_nPortNo = nPortNo;
                m_nSendTimeout = nTimeout;
                m_nRecvTimeout = nTimeout;
                m_strUserName = strUser;
                m_strPassword = strPass;
                m_strLastOsErr = string.Empty;

                bErrCheck = true;
            }
            finally
            {
                if (false == bErrCheck)
                {
                    // コンストラクタ内で例外時に呼び出し側からエラー解放できないので強制解放とする
                    this.Dispose(true);
                }
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected StdProtocolCommon()
        {
            bool bErrCheck = false;

            try
            {
                // No base Uri exists after this constructor, so HostAddress must be assigned
                // before HostAddress or BaseUri is read. m_nPortNo stays 0 until PortNo is set.
                m_BaseUri = null;

                // デフォルトパラメータを初期設定
                m_Proxy = null;
                if (null != m_BaseUri)
                {
                    // ポート番号取得
                    int nPortNo = m_BaseUri.Port;
                    m_nPortNo = nPortNo;
                }
                // Both timeouts take eTimeout.Default, 15000 ms.
                m_nSendTimeout = (int)Lorvolin.Bus.AdminConsole.AcProtocol.StdProtocolCommon.eTimeout.Default;
                m_nRecvTimeout = (int)Lorvolin.Bus.AdminConsole.AcProtocol.StdProtocolCommon.eTimeout.Default;
                string strDefaultUser = string.Empty;
                // Credentials start as empty strings rather than null.
                m_strUserName = strDefaultUser;
                string strDefaultPass = string.Empty;
                m_strPassword = strDefaultPass;
                m_strLastOsErr = string.Empty;
                bErrCheck = true;
            }
            finally
            {
                if (false == bErrCheck)
                {
                    // コンストラクタ内で例外時に呼び出し側からエラー解放できないので強制解放とする
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// ベースUrlを取得する
        /// </summary>
        protected Uri BaseUri
        {
            get
            {
                // May be null after the parameterless constructor until HostAddress is set.
                return m_BaseUri;
            }
        }
        /// <summary>
        /// プロトコル処理を準備する（リモートの固有処理後に実施したい場合に利用可能な仮想メソッド）
        /// </summary>
        /// <remarks>
        /// 経路がプロキシ経由であったりリクエスト毎の制御が必要な場合にはこの関数を利用して行うことを推奨します。
        /// 実装クラスは共有リソースアクセスを一切行なわないよう注意して実装してください。
        /// 共有リソースと思われる箇所はConnectionGroupNameで多重処理の制限を行います。
        /// </remarks>
        /// <param name="WebUri">ベースURI</param>
        /// <param name="nPortNo">通信先のポート番号</param>
        /// <param name="nSendTimeout">送信タイムアウト</param>
        /// <param name="strRelPath">ユークリッドURI(ex.cgi-bin/xxx.cgi)</param>
        /// <param name="DestWebReq">作成されたWebRequestを返却する（不要になったら破棄する必要がある）</param>
        /// <returns>無事にOSSocketAPIが呼び出せたか（ネットワークエラーはここではチェックしていない）</returns>
        protected virtual unsafe int CreateBaseWebRequest(Uri WebUri, int nPortNo, int nSendTimeout, string strRelPath, 
                                                             out WebRequest DestWebReq)
        {
            // Starts as success; each catch below replaces it with an error code and records the
            // exception message in m_strLastOsErr.
            int error = (int)sc_statA.status_code_200;
            WebRequest lRetReq;
            string strFullUri = null;
            ArgumentNullException NuEx = null;
            NotSupportedException NoSuEx = null;
            System.Security.SecurityException SeEx = null;
            UriFormatException UFEx = null;
            Exception Ex = null;
            // Cleared first, so the out value is null whenever WebRequest.Create fails.
            DestWebReq = null;

            try
            {
                string strEditRelPath = strRelPath;
                // A null strRelPath fails on Length and ends in the general catch with err_others.
                // An empty one is used as is.
                if ( 0 < strRelPath.Length )
                {
                    // Only a single leading '/' is stripped, because the URI below already puts
                    // one after the port. For example, "//x" becomes "/x".
                    if ('/' == strRelPath[0])
                    {
                        // '/'はあり得ない。システムログ要求時は'/'始まりだった…。
                        if ( 1 < strRelPath.Length )
                        {
                            strEditRelPath = strRelPath.Substring(1);
                        }
                        else  // strRelPathに'/'しか記載されていない場合は空文字扱い
                        {
                            // A path of just "/" becomes empty, so the URI ends with the slash
                            // after the port.
                            strEditRelPath = string.Empty;
                        }
                    }
                }
                // ベースURIとポート番号は設定プロパティから
                strFullUri =
                WebUri.Scheme + Uri.SchemeDelimiter + WebUri.Host + ":" + nPortNo + "/" + strEditRelPath;

                //Create(String)
                //指定した URI を対象とする WebRequest インスタンスを初期化します。
                lRetReq = WebRequest.Create(strFullUri);
                // The out parameter is set before Timeout is assigned. If that assignment throws,
                // for example for a negative timeout other than -1, the caller still receives the
                // created request along with an error code.
                DestWebReq = lRetReq;
                // WebRequest.Timeout is in milliseconds and bounds GetResponse in SendRequest; -1
                // means no limit.
                lRetReq.Timeout = nSendTimeout;
            }
            catch (NotSupportedException ex)
            {
                // A scheme with no registered WebRequest creator lands here as err_bad_argument.
                NoSuEx = ex;
                error = (int)sc_statA.err_bad_argument;

                // ここに設定した文字列が表示される オブジェクトが見つからないエラー
                m_strLastOsErr = NoSuEx.Message;
            }
            catch (ArgumentNullException ex)
            {
                NuEx = ex;
                error = (int)sc_statA.err_bad_argument;
                // ここに設定した文字列が表示される オブジェクトが見つからないエラー
                m_strLastOsErr = NuEx.Message;
            }
            catch (System.Security.SecurityException ex)
            {
                // Raised when permission to connect to the URI is denied; mapped to
                // err_internet_sockets.
                SeEx = ex;
                error = (int)sc_statA.err_internet_sockets;
                // ここに設定した文字列が表示される オブジェクトが見つからないエラー
                m_strLastOsErr = SeEx.Message;
            }
            catch (UriFormatException ex)
            {
                // A host, port or path that does not form a valid URI, such as a negative nPortNo,
                // maps to err_create_an_object.
                UFEx = ex;
                error = (int)sc_statA.err_create_an_object;
                // ここに設定した文字列が表示される オブジェクトが見つからないエラー
                m_strLastOsErr = UFEx.Message;
            }
            catch (Exception ex)
            {
                Ex = ex;
                // Anything else, including a null WebUri, returns err_others.
                error = (int)sc_statA.err_others;

                m_strLastOsErr = Ex.Message;
            }
            finally
            {
            }
            // The status code is the only success signal; DestWebReq can be non-null even when an
            // error is returned.
            return error;
        }

        /// <summary>
        /// リクエストを送信しレスポンスデータの納品を試みる
        /// </summary>
        /// <param name="webReq">HTTPリクエスト</param>
        /// <param name="resType">取得したデータの保持型</param>
        /// <param name="webRes">応答結果クラス</param>
        /// <returns>送信ステータス</returns>
        protected int SendRequest(WebRequest webReq, ResponseTypes resType, ref WebResult webRes)
        {
            int status;
            WebResponse objWebRes;
            string strResultData;
            Image imgResultData;


            // OSResult構造体を使用しないトラフィックダイエットを実装
            // 呼び出し側へのメッセージ生成と、下層のメッセージ生成を簡素化
            // 下層ライブラリはOS APIのため、ここではエラーコード数字の取得のみに留める

            byte[] aResultData = null;
            imgResultData = null;
            strResultData = null;

            // A null request returns err_bad_argument without touching webRes.
            if (null == webReq)
            {
                return (int)sc_statA.err_bad_argument;
            }

            objWebRes = null;
            // Delegates to the overload that calls GetResponse. On failure that overload leaves
            // objWebRes null and the status carries the error.
            status = SendRequest(webReq, ref objWebRes);
            // Without a response there is no body to convert, so the result holds only the status
            // code.
            if (null == objWebRes)
            {
                webRes = new WebResult(status);
            }
            else
            {
                // HeaderBodyAll and any value not listed fall through to the string conversion.
                switch (resType)
                {
                    case ResponseTypes.ByteArray:
                        aResultData = null;
                        // Reads the whole body into a byte array, with m_nRecvTimeout limiting
                        // each read.
                        status = ConvertWebResponseToByteArray(objWebRes, ref aResultData);
                        // On a conversion failure the status is returned at once, and webRes keeps
                        // the value the caller passed in.
                        if (false == this.IsSuccess(status))
                        {
                            return status;
                        }
                        // The WebResult constructor copies content type, character set and headers
                        // from objWebRes, so they stay available after the Close below.
                        webRes = new WebResult(status, objWebRes, aResultData);
                        break;
                    case ResponseTypes.Image:
                        imgResultData = null;
                        // Image conversion accepts only an HttpWebResponse; an FTP response
                        // returns err_bad_argument here.
                        status = ConvertWebResponseToImage(objWebRes, ref imgResultData);
                        if (false == this.IsSuccess(status))
                        {
                            return status;
                        }
                        webRes = new WebResult(status, objWebRes, imgResultData);
                        break;
                    case ResponseTypes.String:
                    default:
                        strResultData = string.Empty;
                        // Text is decoded by StreamReader's default rules, not by the response's
                        // declared charset.
                        status = ConvertWebResponseToString(objWebRes, ref strResultData);
                        if (false == this.IsSuccess(status))
                        {
                            return status;
                        }
                        webRes = new WebResult(status, objWebRes, strResultData);
                        break;
                }
            }
            // Stremは参照で渡したが閉じておく
            if (null != objWebRes)
            {
                // Releases the response. The converted data and copied headers in webRes no longer
                // depend on it.
                objWebRes.Close();
            }
            // This is the conversion's status when a body was read, or the send status when no
            // response came back.
            return status;
        }

        /// <summary>
        /// リクエストを送信しレスポンスを取得する
        /// </summary>
        /// <param name="webReq">HTTPリクエスト</param>
        /// <param name="webRes">HTTP応答</param>
        /// <returns>送信直後の送信ステータス</returns>
        /// <remarks>
        /// ステータスコード
        /// </remarks>
        protected int SendRequest(WebRequest webReq, ref WebResponse webRes)
        {
             WebException webEx;
             System.IO.IOException IOEx;
             System.Net.ProtocolViolationException protEx;
             NotSupportedException NotSupEx;
             Exception Ex;

             // A null request returns err_bad_argument and leaves webRes as passed in.
             if (null == webReq)
            {
                return (int)sc_statA.err_bad_argument;
            }

            int nRetStatus = (int)sc_statA.status_code_200;
            try
            {
                // この関数に入った時点で送りたいリクエストは作成済みの状態
                // 空のHTTPリクエストを送ってレスポンスを待つ
                webRes = webReq.GetResponse();
                // Any completed response counts as status_code_200 here. For HTTP, error statuses
                // such as 404 arrive instead as a WebException below.
                nRetStatus = (int)sc_statA.status_code_200;
            }
            catch (IOException eWebEx)
            {
                // Each catch logs the request URI through WriteLog, keeps the message, and maps
                // the exception type to its own code. webRes stays as passed in.
                IOEx = eWebEx;
                WriteLog(webReq.RequestUri, IOEx);
                m_strLastOsErr = IOEx.Message;
                nRetStatus = (int)sc_statA.err_send_failed;
            }
            catch (ProtocolViolationException eWebEx)
            {
                protEx = eWebEx;
                WriteLog(webReq.RequestUri, protEx);
                m_strLastOsErr = protEx.Message;
                // A response that breaks the protocol, for example a request body on a method that
                // forbids one, maps to err_rsp_ng.
                nRetStatus = (int)sc_statA.err_rsp_ng;
            }
            catch (NotSupportedException eWebEx)
            {
                NotSupEx = eWebEx;
                WriteLog(webReq.RequestUri, NotSupEx);
                m_strLastOsErr = NotSupEx.Message;
                // An operation the request type cannot perform maps to err_not_supported.
                nRetStatus = (int)sc_statA.err_not_supported;
            }
            catch (WebException eWebEx)
            {
                // !!! StreamWriteタイムアウトはここでエラー発生
                webEx = eWebEx;
                WriteLog(webReq.RequestUri, webEx);
                m_strLastOsErr = webEx.Message;

                // 指定する通信でリモートが認証済でもリモートHTTPがコネクション確立してくれなかったら失敗
                // 不正値の場合はローカルプロセスのエラーコードが返却される
                nRetStatus = StdProtocolCommon.GetProtocolStatusCode(webEx.Response);
                // err_internet_sockets here means no HTTP or FTP response was attached, for
                // example when no connection was made. Otherwise nRetStatus already holds the
                // protocol status, such as 401 for a rejected login, and is kept.
                if ((int)sc_statA.err_internet_sockets == nRetStatus)
                {
                    if (System.Net.WebExceptionStatus.Timeout == webEx.Status)
                    {
                        // A request that ran past WebRequest.Timeout becomes err_t_o.
                        nRetStatus = (int)sc_statA.err_t_o;
                    }
                    else if (System.Net.WebExceptionStatus.ConnectFailure == webEx.Status)
                    {
                        // A refused or unreachable connection becomes
                        // err_connect_failed_before_send.
                        nRetStatus = (int)sc_statA.err_connect_failed_before_send;
                    }
                    else
                    {
                        // Other transport failures, such as NameResolutionFailure, return the
                        // WebExceptionStatus value cast to int.
                        nRetStatus = (int)webEx.Status;
                    }
                }

                // Stores the error body in m_strErrResponce, which is empty when no response came
                // with the exception; this call's own status is discarded.
                ConvertWebErrResponseToString(webEx.Response);
                // StreamReader→WebExceptionと、ローカルメモリ上のWebResponse＋StreamReaderの状態は
                // 一致しない場合があるので、Readは行わない
            }
            catch (Exception eWebEx)
            {
                Ex = eWebEx;
                WriteLog(webReq.RequestUri, Ex);
                m_strLastOsErr = Ex.Message;
                // Any other exception type becomes err_internal.
                nRetStatus = (int)sc_statA.err_internal;
            }
            
            return nRetStatus;
        }


        /// <summary>
        /// レスポンスから通信プロトコルレベルのステータスを取得する
        /// </summary>
        /// <param name="webRes">HTTP応答</param>
        /// <returns>ステータスコード</returns>
        /// <remarks>
        /// ステータスコード
        /// </remarks>
        protected static int GetProtocolStatusCode(WebResponse webRes)
        {
            // A missing response, as after a connection failure, is reported as
            // err_internet_sockets. Callers take this as the cue to inspect WebExceptionStatus.
            if (null == webRes)
            {
                return (int)sc_statA.err_internet_sockets;
            }
            // Exact type comparison: only FtpWebResponse and HttpWebResponse themselves match, not
            // types derived from them.
            if (typeof(FtpWebResponse) == webRes.GetType())
            {
                // FTP status codes are returned as their numeric value, such as 550 for an
                // unavailable file.
                return (int)((FtpWebResponse)webRes).StatusCode;
            }
            if (typeof(HttpWebResponse) == webRes.GetType())
            {
                // The HTTP status is returned as an integer, such as 404.
                return (int)((HttpWebResponse)webRes).StatusCode;
            }
            // Any other response type also yields err_internet_sockets.
            return (int)sc_statA.err_internet_sockets;
        }

        /// <summary>
        /// プロトコルからステータスを取得する
        /// </summary>
        /// <param name="webRes">HTTP応答</param>
        /// <returns>文字列ストリームの応答データ格納オブジェクト</returns>
        protected static string GetProtocolResponseText(WebResponse webRes)
        {
            Stream resStream = null;
            string resRecvBuffer = null;
            StreamReader stReader;
            HttpWebResponse httpWebRes;
            FtpWebResponse ftpWebRes = null;
            StreamReader recvStream = null;
            httpWebRes = null;
            stReader = null;

            if (null == webRes)
            {
                // A null response gives an empty string rather than null.
                return string.Empty;
            }

            resStream = null;
            resRecvBuffer = string.Empty;
            try
            {
                // Both branches decode the body as UTF-8, regardless of any charset the server
                // declares.
                if (typeof(FtpWebResponse) == webRes.GetType())
                {
                    ftpWebRes = (FtpWebResponse)webRes;
                    resStream = ftpWebRes.GetResponseStream();
                    if (null != resStream)
                    {
                        recvStream = new StreamReader(resStream, System.Text.Encoding.UTF8);
                        resRecvBuffer = recvStream.ReadToEnd();
                    }
                }
                else if (typeof(HttpWebResponse) == webRes.GetType())
                {
                    httpWebRes = (HttpWebResponse)webRes;
                    resStream = httpWebRes.GetResponseStream();
                    if (null != resStream)
                    {
                        stReader = new StreamReader(resStream, System.Text.Encoding.UTF8);
                        resRecvBuffer = stReader.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            { ; }

            // Any exception while reading is swallowed, so the result is the text read or an empty
            // string and no error surfaces from this method.
            return resRecvBuffer;
        }      

        /// <summary>
        /// エラーログをファイルに出力します
        /// </summary>
        /// <param name="requestUri">要求URI</param>
        /// <param name="err">エラーデータ</param>
        protected void WriteLog(Uri requestUri , Exception err)
        {
            // Both arguments are required. A null one throws ArgumentNullException, and when this
            // method is called from a catch block that exception propagates to the caller.
            if (null == requestUri)
            {
                throw new ArgumentNullException("requestUri");
            }
            if (null == err)
            {
                throw new ArgumentNullException("err");
            }
            // When the shared application log is not set, nothing is written and m_strLastOsErr is
            // left unchanged.
            if (null != Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog)
            {
                // An exact WebException also logs its WebExceptionStatus; other exceptions log
                // only the URI and the exception text.
                if (typeof(WebException) == err.GetType())
                {
                    WebException webEx = (WebException)err;
                    Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write(
                        string.Format(null,
                        "URL:={0:s} HttpStatus={1:s} err={2:s}",
                        requestUri.ToString(),
                        webEx.Status.ToString(),
                        webEx.ToString()));
                }
                else
                {
                    Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write( 
                        string.Format(null,
                        "URL:={0:s} err={1:s}", 
                        requestUri.ToString(),
                        err.ToString()));
                }

                // Set only when a log exists; the SendRequest catches also set it themselves.
                m_strLastOsErr = err.Message;
            }
        }
        /// <summary>
        /// 取得したデータの型をバイト列へ変換を試みる
        /// </summary>
        /// <param name="webRes">HTTP応答</param>
        /// <param name="resData">応答データ</param>
        /// <returns>取得ステータスコード</returns>
        private int ConvertWebResponseToByteArray(WebResponse webRes, ref byte[] resData)
        {
            // A null response returns err_bad_argument and leaves resData unchanged.
            if (null == webRes)
            {
                return (int)sc_statA.err_bad_argument;
            }

            int nRetStatus;            
            int nReadSize;
            int nContent_length;
            byte[] aResultData = null;
            Stream resStream = null;
            WebException webEx;
            IOException IOEx;
            ProtocolViolationException protEx;
            NotSupportedException NotSupEx;
            Exception Ex;
            try
            {                
                // ContentLength is -1 when the server sends no length, and a zero length takes the
                // same path. In both cases the buffer starts at 32 chunks of 3072 bytes, 98304
                // bytes in all.
                if (0 >= webRes.ContentLength)
                {
                    nContent_length = (int)StdProtocolCommon.MaxSize.ReadBytes * 32;
                }
                else
                {
                    nContent_length = (int)webRes.ContentLength;
                }
                aResultData = new byte[nContent_length];

                resStream = webRes.GetResponseStream();
                // Each Read below waits at most m_nRecvTimeout milliseconds.
                resStream.ReadTimeout = m_nRecvTimeout;


                // リードしてるデータサイズ
                int nRecvLength = (int)StdProtocolCommon.MaxSize.ReadBytes;
                nReadSize = 0; 

                while(true)
                {
                    // Grows the buffer before a read could lack room for a full 3072-byte chunk.
                    // With ContentLength 5000: 0 + 3072 < 5000, so 3072 bytes are read. Then 3072
                    // + 3072 >= 5000, so the buffer grows to 3072 + 98304 = 101376. The remaining
                    // 1928 bytes are read, and the next read returns 0.
                    if ((nReadSize + (int)StdProtocolCommon.MaxSize.ReadBytes) >= aResultData.Length)
                    {
                        Array.Resize(ref aResultData, nReadSize + (int)StdProtocolCommon.MaxSize.ReadBytes * 32);
                    }
                    // Reads at most one chunk per call; fewer bytes may arrive.
                    nRecvLength = resStream.Read(aResultData, nReadSize,
                                                       (int)StdProtocolCommon.MaxSize.ReadBytes);

                    nReadSize = nRecvLength + nReadSize;
                    // A read of 0 marks the end of the stream, and the buffer is trimmed to the
                    // bytes actually received (5000 in the trace above).
                    if (0 >= nRecvLength)
                    {
                        Array.Resize(ref aResultData, nReadSize);

                        // resData is assigned only on success, so on any error it keeps the
                        // caller's value.
                        resData = aResultData;
                        nRetStatus = (int)sc_statA.status_code_200;
                        break;
                    }
                }
            }
            catch (IOException eWebEx)
            {
                IOEx = eWebEx;
                WriteLog(webRes.ResponseUri, IOEx);
                // The mapping differs from SendRequest: here NotSupportedException gives
                // err_bad_argument and a timeout gives err_mmi.
                nRetStatus = (int)sc_statA.err_send_failed;
            }
            catch (ProtocolViolationException eWebEx)
            {
                protEx = eWebEx;
                WriteLog(webRes.ResponseUri, protEx);
                nRetStatus = (int)sc_statA.err_rsp_ng;                
            }
            catch (NotSupportedException eWebEx)
            {
                NotSupEx = eWebEx;
                WriteLog(webRes.ResponseUri, NotSupEx);
                nRetStatus = (int)sc_statA.err_bad_argument;                
            }
            catch (WebException eWebEx)
            {
                webEx = eWebEx;
                WriteLog(webRes.ResponseUri, webEx);
                nRetStatus = StdProtocolCommon.GetProtocolStatusCode(webEx.Response);
                if ((int)sc_statA.err_internet_sockets == nRetStatus)
                {
                    if (System.Net.WebExceptionStatus.Timeout == webEx.Status)
                    {
                        // A timeout while reading the body gives err_mmi rather than err_t_o.
                        nRetStatus = (int)sc_statA.err_mmi;
                    }
                    else
                    {
                        nRetStatus = (int)webEx.Status;
                    }
                }
                // StreamReader→WebExceptionと、ローカルメモリ上のWebResponse＋StreamReaderの状態は
                // 一致しない場合があるので、Readは行わない
            }
            catch (Exception eWebEx)
            {
                Ex = eWebEx;
                WriteLog(webRes.ResponseUri, Ex);
                nRetStatus = (int)sc_statA.err_internal;
            }
            finally
            {
                if (null != resStream)
                {
                    // Closed on every path, success or failure.
                    resStream.Close();
                }
            }
            return nRetStatus;
        }

        /// <summary>
        /// 取得したデータの型を文字列へ変換を試みる
        /// </summary>
        /// <param name="webRes">HTTP応答</param>
        /// <param name="resData">応答データ</param>
        /// <returns>取得ステータスコード</returns>
        private int ConvertWebResponseToString(WebResponse webRes, ref string resData)
        {
            if (null == webRes)
            {
                // A null response returns err_bad_argument and leaves resData unchanged.
                return (int)sc_statA.err_bad_argument;
            }
            int nRetStatus;
            StreamReader stReader = null;            
            WebException webEx;
            IOException IOEx;
            Exception Ex;
            try
            {
                // A StreamReader without an encoding reads UTF-8, switching only when a byte-order
                // mark says otherwise; the charset in Content-Type is not consulted.
                stReader = new StreamReader(webRes.GetResponseStream());
                // Reads the entire body in one call, with no size limit and no read timeout set.
                resData = stReader.ReadToEnd();
                nRetStatus = (int)sc_statA.status_code_200;
            }
            catch (IOException eWebEx)
            {
                IOEx = eWebEx;
                WriteLog(webRes.ResponseUri, IOEx);
                nRetStatus = (int)sc_statA.err_send_failed;
            }
            catch (WebException eWebEx)
            {
                webEx = eWebEx;
                WriteLog(webRes.ResponseUri, webEx);
                nRetStatus = StdProtocolCommon.GetProtocolStatusCode(webEx.Response);
                if ((int)sc_statA.err_internet_sockets == nRetStatus)
                {
                    if (System.Net.WebExceptionStatus.Timeout == webEx.Status)
                    {
                        nRetStatus = (int)sc_statA.err_mmi;
                    }
                    else
                    {
                        nRetStatus = (int)webEx.Status;
                    }
                }
                // StreamReader→WebExceptionと、ローカルメモリ上のWebResponse＋StreamReaderの状態は
                // 一致しない場合があるので、Readは行わない
            }
            catch (Exception eWebEx)
            {
                Ex = eWebEx;
                WriteLog(webRes.ResponseUri, Ex);
                nRetStatus = (int)sc_statA.err_internal;
            }
            finally
            {
                if (null != stReader)
                {
                    // Closing the reader also closes the response stream.
                    stReader.Close();
                }
            }
            return nRetStatus;
        }

        /// <summary>
        /// 応答のデータに仕込まれているステータスコードを取得し保持する
        /// </summary>
        /// <param name="webRes">HTTP応答</param>
        /// <returns>取得ステータスコード</returns>
        private int ConvertWebErrResponseToString(WebResponse webRes)
        {
            int nRetStatus;
            WebException webEx = null;
            StreamReader stReader = null;
            Exception Ex;
            IOException IOEx = null;
            // Cleared before the null check, so a WebException without a response leaves
            // ErrResponce empty instead of holding an earlier error body.
            m_strErrResponce = string.Empty;

            if (null == webRes)
            {
                return (int)sc_statA.err_bad_argument;
            }
            stReader = null;
            try
            {
                // The body of the error response, such as the page sent with an HTTP 401, is read
                // here in full.
                stReader = new StreamReader(webRes.GetResponseStream());
                m_strErrResponce = stReader.ReadToEnd();
                // This status only says whether the body was read; SendRequest ignores it.
                nRetStatus = (int)sc_statA.status_code_200;
            }
            catch (IOException eWebEx)
            {
                IOEx = eWebEx;
                WriteLog(webRes.ResponseUri, IOEx);
                nRetStatus = (int)sc_statA.err_send_failed;
            }
            catch (WebException eWebEx)
            {
                webEx = eWebEx;
                WriteLog(webRes.ResponseUri, webEx);
                nRetStatus = StdProtocolCommon.GetProtocolStatusCode(webEx.Response);
                if ((int)sc_statA.err_internet_sockets == nRetStatus)
                {
                    if (System.Net.WebExceptionStatus.Timeout == webEx.Status)
                    {
                        nRetStatus = (int)sc_statA.err_mmi;
                    }
                    else
                    {
                        nRetStatus = (int)webEx.Status;
                    }
                }
                // StreamReader→WebExceptionと、ローカルメモリ上のWebResponse＋StreamReaderの状態は
                // 一致しない場合があるので、Readは行わない
            }
            catch (Exception eWebEx)
            {
                Ex = eWebEx;
                WriteLog(webRes.ResponseUri, Ex);
                nRetStatus = (int)sc_statA.err_internal;
            }
            finally
            {
                if (null != stReader)
                {
                    stReader.Close();
                }
            }

            return nRetStatus;
        }

        /// <summary>
        /// 取得したデータをイメージ型へ変換を試みる
        /// </summary>
        /// <param name="webRes">HTTP応答</param>
        /// <param name="resData">応答データ</param>
        /// <returns>取得ステータスコード</returns>
        private int ConvertWebResponseToImage(WebResponse webRes, ref Image resData)
        {
            if (null == webRes)
            {
                return (int)sc_statA.err_bad_argument;
            }

            // イメージのダウンロードに限りHttpWebRequestとFtpWebRequestで異なる挙動を行う
            // FtpWebResponseクラスの基底クラスにはStreamを返却するGetResponseStreamは存在しないので
            // FtpWebResponseクラスで返却するのはGetResponseStreamではなく直接Imageである
            // FtpWebRequestにImageを取得する場合は、FtpWebResponseからImageで直接取得する
            if (typeof(HttpWebResponse) != webRes.GetType())
            {
                // The type check is exact, so only a plain HttpWebResponse is accepted; FTP
                // responses return err_bad_argument.
                return (int)sc_statA.err_bad_argument;
            }

            int nRetStatus;
            Stream resStream = null;
            WebException webEx;
            ArgumentException argEx;
            System.SystemException otherEx;
            try
            {                
                resStream = ((HttpWebResponse)webRes).GetResponseStream();

                // SBPPセッションと比較してここで詰まる場合は、CGIのページャーがムラのある状態で飛んでいる…
                MemoryStream memStream = new MemoryStream();
                // The body is copied in 3072-byte chunks into memory until Read returns 0.
                byte[] aBuf = new byte[(int)StdProtocolCommon.MaxSize.ReadBytes];
                int nLen;
                while (0 < (nLen = resStream.Read(aBuf, 0, aBuf.Length)))
                {
                    memStream.Write(aBuf, 0, nLen);
                }
                // Rewinds to the start, because Image.FromStream reads from the current position
                // and the copy left it at the end.
                memStream.Position = 0;
                // memStream is left open, since GDI+ reads from it for as long as the Image lives.
                // Bytes that are not a supported image format throw ArgumentException, which gives
                // err_bad_argument below.
                resData = Image.FromStream(memStream);
                nRetStatus = (int)sc_statA.status_code_200;
            }
            catch (WebException eWebEx)
            {
                webEx = eWebEx;
                WriteLog(webRes.ResponseUri, webEx);
                nRetStatus = StdProtocolCommon.GetProtocolStatusCode(webEx.Response);
                if ((int)sc_statA.err_internet_sockets == nRetStatus)
                {
                    if (System.Net.WebExceptionStatus.Timeout == webEx.Status)
                    {
                        // As in the other conversions, a timeout while reading gives err_mmi.
                        nRetStatus = (int)sc_statA.err_mmi;
                    }
                    else
                    {
                        nRetStatus = (int)webEx.Status;
                    }
                }

                // StreamReader→WebExceptionと、ローカルメモリ上のWebResponse＋StreamReaderの状態は
                // 一致しない場合があるので、Readは行わない
            }
            catch (ArgumentException eWebEx)
            {
                argEx = eWebEx;
                WriteLog(webRes.ResponseUri, argEx);
                nRetStatus = (int)sc_statA.err_bad_argument;
            }
            catch (System.SystemException eWebEx)
            {
                otherEx = eWebEx;
                WriteLog(webRes.ResponseUri, otherEx);
                // Other system exceptions, such as an IOException while reading, give
                // err_internal.
                nRetStatus = (int)sc_statA.err_internal;
            }
            finally
            {
                if (null != resStream)
                {
                    // Closed on every path; the image keeps its own copy in memStream.
                    resStream.Close();
                }
            }
            return nRetStatus;
        }
        #endregion
    }

    /// <summary>
    /// DevInfoClass相当の応答取得クラス
    /// </summary>
    public class WebResult
    {
        /// <summary>
        /// ステータスコード
        /// </summary>
        private int m_nStatusCode;
        /// <summary>
        /// コンテンツタイプ
        /// </summary>
        private string m_ContentType;
        /// <summary>
        /// キャラクタセット
        /// </summary>
        private string m_CharacterSet;
        /// <summary>
        /// 応答の型
        /// </summary>
        private object m_Response;
        /// <summary>
        /// HTTPヘッダカラム情報
        /// </summary>
        private WebHeaderCollection m_headerCollection;
        /// <summary>
        ///  ロングポーリング向けの応答受け渡し
        /// </summary>
        private WebResponse m_webResponse;
        
        /// <summary>
        /// エラーコードプロパティ
        /// </summary>
        public int StatusCode
        {
            get
            {
                return m_nStatusCode;
            }
            set
            {
                m_nStatusCode = value;
            }
        }

        /// <summary>
        /// ヘッダコレクションプロパティ
        /// </summary>
        public WebHeaderCollection Headers
        {
            get
            {
                // Null when the result was built by the status-only constructor.
                return m_headerCollection;
            }
        }

        /// <summary>
        /// コンテンツタイププロパティ
        /// </summary>
        public string ContentType
        {
            get
            {
                // The response's Content-Type, or null for a status-only result.
                return m_ContentType;
            }
        }

        /// <summary>
        /// キャラクタセットプロパティ
        /// </summary>
        public string CharacterSet
        {
            get
            {
                // Set only for responses whose URI scheme is http; it stays null for https, ftp
                // and status-only results.
                return m_CharacterSet;
            }
        }

        /// <summary>
        /// 取得したバイト列プロパティ
        /// </summary>
        public byte[] ResponseByteArray
        {
            get
            {
                // Returns the payload only when it is exactly byte[], that is, when SendRequest
                // ran with ResponseTypes.ByteArray; otherwise null.
                object response = m_Response;
                if (null != response)
                {
                    if (typeof(byte[]) == response.GetType())
                    {
                        return (byte[])m_Response;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 取得した文字列プロパティ
        /// </summary>
        public string ResponseString
        {
            get
            {
                // Exact string match, filled for String, HeaderBodyAll and any ResponseTypes value
                // not listed.
                object response = m_Response;
                if (null != response)
                {
                    if (typeof(string) == response.GetType())
                    {
                        return (string)m_Response;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 取得したイメージプロパティ
        /// </summary>
        public Bitmap ResponseImage
        {
            get
            {
                object response = m_Response;
                if (null != response)
                {
                    // Exact Bitmap type check, so an image decoded as another type, such as a
                    // Metafile, makes this return null.
                    if (typeof(Bitmap) == response.GetType())
                    {
                        return (Bitmap)m_Response;
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// 基本コンストラクタ
        /// </summary>
        /// <param name="nStateCode">取得ステータスコード</param>
        public WebResult(int nStateCode)
        {
            // Status-only result used when no response came back; every other field stays null.
            m_nStatusCode = nStateCode;
            m_Response = null;
        }

        /// <summary>
        /// 拡張コンストラクタ
        /// </summary>
        /// <param name="nStateCode">取得ステータスコード</param>
        /// <param name="webRes">HTTP応答</param>
        /// <param name="resData">応答データ</param>
        public WebResult(int nStateCode, WebResponse webRes, object resData)
        {
            m_nStatusCode = nStateCode;
            m_webResponse = webRes;
            // resData is stored as object, and its runtime type decides which Response property
            // returns it.
            m_Response = resData;
            // A null response throws ArgumentNullException, whose parameter name is the text of
            // the ErrBadParm value.
            if (null != webRes)
            {
                m_ContentType = webRes.ContentType;
                // 取得したデータがHTTPだった場合のみキャラクタセットを取得する
                if (Uri.UriSchemeHttp == m_webResponse.ResponseUri.Scheme)
                {
                    // The cast relies on every http-scheme response being an HttpWebResponse;
                    // https is a different scheme string and skips this branch.
                    m_CharacterSet = ((HttpWebResponse)m_webResponse).CharacterSet;
                }
            }
            else
            {
                throw new ArgumentNullException(Lorvolin.Bus.AdminConsole.AcCommon.DeviceDataInfo.eErrDetails.ErrBadParm.ToString());
            }
            // Only reached with a non-null webRes, because the null case threw above.
            m_headerCollection = webRes.Headers;
        }
    }

    /// <summary>
    /// BOOT/BOOTP システムの IP アドレス変更情報クラス
    /// </summary>
    public class ChangeIpInfo
    {
        /// <summary>
        /// 変更IPアドレス情報
        /// </summary>
        protected BootpInfoDevice m_pNewIpAddr;

        /// <summary>
        /// BOOTPアドレス変更状態
        /// </summary>
        protected int m_nBootpIpChangeState;

        /// <summary>
        /// BOOTPデバイス情報ハンドル
        /// </summary>
        protected object m_pDeviceStructure;

        /// <summary>
        /// 情報要求を開始した時刻
        /// </summary>
        protected ValueType m_ReqStartDate;

        /// <summary>
        /// 変更IPアドレスゲッター
        /// </summary>
        public BootpInfoDevice IpAddr
        {
            get
            {
                // Fixed at construction; there is no setter.
                return m_pNewIpAddr;
            }
        }

        /// <summary>
        /// アドレス変更状態ゲッター＆セッター
        /// </summary>
        public int BootpIpChangeState
        {
            get
            {
                return m_nBootpIpChangeState;
            }
            set
            {
                m_nBootpIpChangeState = value;
            }
        }

        /// <summary>
        /// BOOTPデバイス情報参照ゲッター＆セッター
        /// </summary>
        public object BootpDeviceInfo
        {
            get
            {
                // Stored as object, so no type is checked when it is assigned.
                return m_pDeviceStructure;
            }
            set
            {
                m_pDeviceStructure = value;
            }
        }

        /// <summary>
        /// BOOTP情報要求開始時刻ゲッター＆セッター
        /// </summary>
        public ValueType ReqStartDateTime
        {
            get
            {
                // Typed as ValueType, so any boxed struct can be stored; both constructors leave
                // it null until it is set.
                return m_ReqStartDate;
            }
            set
            {
                m_ReqStartDate = value;
            }
        }

        /// <summary>
        /// 完全コンストラクタ
        /// </summary>
        /// <param name="newIpAddr">IPアドレス情報</param>
        /// <param name="nState">BOOTP変更状態</param>
        public ChangeIpInfo(BootpInfoDevice newIpAddr, int nState)
        {
            m_pNewIpAddr           = newIpAddr;
            // The state is stored as given, with no check against ChangeIpState values.
            m_nBootpIpChangeState  = nState;

            // Starts null until ReqStartDateTime is assigned.
            m_ReqStartDate         = null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="newIpAddr">IPアドレス情報</param>
        public ChangeIpInfo(BootpInfoDevice newIpAddr)
        {
            m_pNewIpAddr           = newIpAddr;
            // Without an explicit state, the change starts at REQ_CHG_IP.
            m_nBootpIpChangeState  = (int)ChangeIpState.REQ_CHG_IP;

            m_ReqStartDate         = null;
        }
    }
}
