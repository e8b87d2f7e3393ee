/*
 * Sends GET, form POST and multipart POST requests to a device over HTTP or HTTPS on top of
 * StdProtocolCommon, and returns either an int status or a WebResult. Every public method ends in
 * Send, which picks the base URI and calls SendOnce again while the outcome is a communication
 * failure rather than an HTTP reply. The base URI is the plain one, or an HTTPS one built from
 * HostAddressHttps or from the plain host. SendOnce builds the request through
 * CreateBaseWebRequest, applies method, receive timeout, proxy and credentials, writes any body,
 * then reads the reply with SendRequest or GetHeaderBodyAll. UriText, EncryptState and
 * m_strErrResponce carry state between calls; SendOnce empties m_strErrResponce before each
 * request, and the ref-returning wrappers hand it back when a call fails.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// HTTP(CGI) 通信クラス
    /// </summary>
    /// <remarks>
    /// 戻り値は StdProtocolCommon と同じ：200 は正常、HTTP エラーはその応答コード、
    /// 通信異常は sc_statA の値。ref の状態コードには HTTP 応答コードを返す。
    /// </remarks>
    public class ProtocolHttp : StdProtocolCommon
    {
        /// <summary>
        /// CGI を POST で実行する（CGI 実行リストの HTTP メソッド値、GET は 0）
        /// </summary>
        public const int HTTP_METHOD_CGIPOST = 1;

        /// <summary>
        /// マルチパート送信の内容種別
        /// </summary>
        public enum ContentType
        {
            /// <summary>テキスト項目（ContentData の文字列表現を送る）</summary>
            Text = 0,
            /// <summary>ファイル項目（ContentData はファイル名、本体は指定ファイル）</summary>
            File = 1
        }

        /// <summary>
        /// 暗号化種別
        /// </summary>
        public enum EncryptType
        {
            /// <summary>平文（HTTP）</summary>
            None = 0,
            /// <summary>暗号化（HTTPS）</summary>
            Encrypt = 1
        }

        /// <summary>
        /// ユーザー認証設定状態（カメラの UserAuthState に保持する値）
        /// </summary>
        public enum UserAuthStates
        {
            Normal = 0,
            Error = 1,
            /// <summary>認証 CGI のない旧ファームウェア</summary>
            BackFirm = 2
        }

        /// <summary>
        /// フェイルオーバー状態（録画機）
        /// </summary>
        public enum FailOverStates
        {
            Master = 0,
            Slave = 1
        }

        /// <summary>
        /// Attempts per request in Send. The loop breaks after the first attempt whenever this is 1
        /// or less, so 0 or a negative value still sends once.
        /// </summary>
        private int m_nRetryCnt;
        /// <summary>
        /// Pause in milliseconds between attempts. Send sleeps only when this is positive, and
        /// never after the last attempt.
        /// </summary>
        private int m_nRetryInterval;
        /// <summary>
        /// Set by SendOnce as soon as a request object exists, so it shows the URI of the latest
        /// attempt even when that attempt failed.
        /// </summary>
        private string m_strUriText;
        /// <summary>
        /// Host part for HTTPS requests. When null or empty, Send reuses the plain base URI's host,
        /// and HttpPostUploadS2 uses its emptiness to choose plain HTTP.
        /// </summary>
        private string m_strHostHttps;
        /// <summary>
        /// Written only after a successful Send, so it keeps the scheme of the last request that
        /// succeeded. It stays 0 (EncryptType.None) until one does.
        /// </summary>
        private int m_nEncryptState;

        /// <summary>
        /// 完全コンストラクタ
        /// </summary>
        public ProtocolHttp(IPAddress iPAddr, int nPortNo, string strUser, string strPass)
            : base(Uri.UriSchemeHttp, iPAddr, nPortNo, (int)eTimeout.Default, strUser, strPass)
        {
            Init();
        }

        /// <summary>
        /// 認証なしコンストラクタ
        /// </summary>
        public ProtocolHttp(IPAddress iPAddr, int nPortNo)
            : this(iPAddr, nPortNo, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// IPv4 整数指定コンストラクタ（ポート 80・認証なし）
        /// </summary>
        public ProtocolHttp(int nIPv4Addr)
            : base(Uri.UriSchemeHttp, nIPv4Addr, 80, (int)eTimeout.Default, string.Empty, string.Empty)
        {
            // Unlike the IPAddress constructors, this passes the integer address straight to the
            // base and fixes the port at 80.
            Init();
        }

        /// <summary>
        /// 既定コンストラクタ（HostAddress で接続先を設定する）
        /// </summary>
        public ProtocolHttp()
            : base()
        {
            // While m_BaseUri is still null, Send returns err_bad_argument for every request.
            Init();
        }

        /// <summary>
        /// Shared by all constructors: one attempt, no pause and no URI recorded. m_strHostHttps is
        /// not set here, and Send treats a null value like an empty one.
        /// </summary>
        private void Init()
        {
            m_nRetryCnt = 1;
            m_nRetryInterval = 0;
            m_strUriText = string.Empty;
        }

        #region プロパティ
        /// <summary>
        /// 通信失敗時の試行回数（1 で再試行なし）
        /// </summary>
        public int RetryCnt
        {
            get { return m_nRetryCnt; }
            set { m_nRetryCnt = value; }
        }

        /// <summary>
        /// 再試行の間隔(ms)
        /// </summary>
        public int RetryInterval
        {
            get { return m_nRetryInterval; }
            set { m_nRetryInterval = value; }
        }

        /// <summary>
        /// 最後に要求した URI
        /// </summary>
        public string UriText
        {
            get { return m_strUriText; }
        }

        /// <summary>
        /// HTTPS 接続先ホスト（"ip" または "ip:port"）
        /// </summary>
        public string HostAddressHttps
        {
            get { return m_strHostHttps; }
            set { m_strHostHttps = value; }
        }

        /// <summary>
        /// 接続先ホスト名
        /// </summary>
        public string Host
        {
            // Returns an empty string instead of throwing when no base URI has been set.
            get { return (null == m_BaseUri) ? string.Empty : m_BaseUri.Host; }
        }

        /// <summary>
        /// 最後に成功した要求の暗号化種別（EncryptType の値）
        /// </summary>
        public int EncryptState
        {
            get { return m_nEncryptState; }
        }
        #endregion

        #region GET
        /// <summary>
        /// GET 要求を送り、応答を指定の型で返す
        /// </summary>
        public WebResult HttpGet(string strRelPath, ResponseTypes resType, bool bHttps)
        {
            return Get(strRelPath, resType, bHttps, null);
        }

        /// <summary>
        /// GET 要求を送り、応答を指定の型で返す（HTTP）
        /// </summary>
        public WebResult HttpGet(string strRelPath, ResponseTypes resType)
        {
            return Get(strRelPath, resType, false, null);
        }

        /// <summary>
        /// Digest 認証で GET 要求を送る
        /// </summary>
        public WebResult HttpGetDigest(string strRelPath, ResponseTypes resType)
        {
            // A named scheme makes SendOnce put the credential in a CredentialCache under this URI
            // and that scheme, so it is offered only to a challenge of that scheme.
            return Get(strRelPath, resType, false, "Digest");
        }

        /// <summary>
        /// Basic 認証で GET 要求を送る
        /// </summary>
        public WebResult HttpGetBasic(string strRelPath, ResponseTypes resType)
        {
            return Get(strRelPath, resType, false, "Basic");
        }

        /// <summary>
        /// GET 要求を送り、応答を文字列で返す
        /// </summary>
        public int HttpGet(string strRelPath, ref int nHttpStatus, ref string strResponse, bool bHttps = false)
        {
            // On failure strResponse receives m_strErrResponce. SendOnce empties it before
            // sending, so it is empty unless an error body was stored during this call.
            WebResult webRes = Get(strRelPath, ResponseTypes.String, bHttps, null);
            nHttpStatus = webRes.StatusCode;
            if (IsSuccess(webRes.StatusCode))
            {
                strResponse = webRes.ResponseString;
            }
            else
            {
                strResponse = m_strErrResponce;
            }
            return webRes.StatusCode;
        }

        /// <summary>
        /// GET 要求を送り、応答をバイト列で返す
        /// </summary>
        public int HttpGet(string strRelPath, ref int nHttpStatus, ref byte[] aResponse, bool bHttps = false)
        {
            // On failure aResponse is left as the caller passed it, so check the returned status
            // rather than the array.
            WebResult webRes = Get(strRelPath, ResponseTypes.ByteArray, bHttps, null);
            nHttpStatus = webRes.StatusCode;
            if (IsSuccess(webRes.StatusCode))
            {
                aResponse = webRes.ResponseByteArray;
            }
            return webRes.StatusCode;
        }

        /// <summary>
        /// GET 要求を送り、応答をイメージで返す
        /// </summary>
        public int HttpGet(string strRelPath, ref int nHttpStatus, ref Image imgResponse, bool bHttps = false)
        {
            // As with the byte overload, imgResponse is left untouched unless the status is a
            // success.
            WebResult webRes = Get(strRelPath, ResponseTypes.Image, bHttps, null);
            nHttpStatus = webRes.StatusCode;
            if (IsSuccess(webRes.StatusCode))
            {
                imgResponse = webRes.ResponseImage;
            }
            return webRes.StatusCode;
        }
        #endregion

        #region POST
        /// <summary>
        /// POST 要求を送る
        /// </summary>
        /// <param name="strRelPath">CGI パス</param>
        /// <param name="strContentType">Content-Type（空なら application/x-www-form-urlencoded）</param>
        /// <param name="strBody">送信データ</param>
        /// <param name="nHttpStatus">HTTP 応答コード</param>
        /// <param name="strResponse">応答文字列（エラー時はエラー応答）</param>
        /// <param name="bHttps">HTTPS で送るか</param>
        public int HttpPost(string strRelPath, string strContentType, string strBody, ref int nHttpStatus, ref string strResponse, bool bHttps = false)
        {
            // A null or empty type falls back to form encoding. The body is always sent as UTF-8
            // bytes.
            if (string.IsNullOrEmpty(strContentType))
            {
                strContentType = "application/x-www-form-urlencoded";
            }
            // A null body becomes a zero-length array, so SendOnce still sets Content-Length 0 and
            // opens the request stream instead of sending without a body.
            byte[] aBody = Encoding.UTF8.GetBytes(null == strBody ? string.Empty : strBody);
            WebResult webRes = Send(strRelPath, WebRequestMethods.Http.Post, strContentType, aBody, ResponseTypes.String, bHttps, null);
            nHttpStatus = webRes.StatusCode;
            strResponse = IsSuccess(webRes.StatusCode) ? webRes.ResponseString : m_strErrResponce;
            return webRes.StatusCode;
        }

        /// <summary>
        /// POST 要求を送る（application/x-www-form-urlencoded）
        /// </summary>
        public int HttpPost(string strRelPath, string strBody, ref int nHttpStatus, ref string strResponse, bool bHttps = false)
        {
            return HttpPost(strRelPath, string.Empty, strBody, ref nHttpStatus, ref strResponse, bHttps);
        }

        /// <summary>
        /// multipart/form-data でファイルと項目を送る（HostAddressHttps が設定されていれば HTTPS）
        /// </summary>
        /// <param name="strRelPath">CGI パス</param>
        /// <param name="contents">送信項目（File 項目の本体は strFilePath のファイル）</param>
        /// <param name="strFilePath">送信するファイル</param>
        /// <param name="nHttpStatus">HTTP 応答コード</param>
        /// <param name="strResponse">応答文字列</param>
        /// <param name="bAuth">認証情報を送るか（装置の認証設定が有効な場合 true）</param>
        public int HttpPostUploadS2(string strRelPath, ReadOnlyCollection<HttpContent> contents, string strFilePath, ref int nHttpStatus, ref string strResponse, bool bAuth)
        {
            // HTTPS is chosen by whether HostAddressHttps is set, not by the caller. bAuth false
            // makes the inner overload send no credentials.
            WebResult webRes = HttpPost(strRelPath, contents, strFilePath, ResponseTypes.String, !string.IsNullOrEmpty(m_strHostHttps), bAuth);
            nHttpStatus = webRes.StatusCode;
            strResponse = IsSuccess(webRes.StatusCode) ? webRes.ResponseString : m_strErrResponce;
            return webRes.StatusCode;
        }

        /// <summary>
        /// multipart/form-data でファイルと項目を送り、応答を指定の型で返す
        /// </summary>
        public WebResult HttpPost(string strRelPath, ReadOnlyCollection<HttpContent> contents, string strFilePath, ResponseTypes resType, bool bHttps = false)
        {
            // The public multipart overload always sends credentials (bAuth true).
            return HttpPost(strRelPath, contents, strFilePath, resType, bHttps, true);
        }

        private WebResult HttpPost(string strRelPath, ReadOnlyCollection<HttpContent> contents, string strFilePath, ResponseTypes resType, bool bHttps, bool bAuth)
        {
            // A null collection is rejected before any file is read. An empty one produces a body
            // holding only the closing delimiter.
            if (null == contents)
            {
                return new WebResult((int)sc_statA.err_bad_argument);
            }
            // The boundary is ten hyphens plus 16 characters from CreateRandString. Each part
            // below is opened by two more hyphens, so every part line starts with twelve hyphens.
            string strBoundary = "----------" + CreateRandString(16);
            byte[] aBody;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    foreach (HttpContent content in contents)
                    {
                        StringBuilder head = new StringBuilder();
                        head.Append("--").Append(strBoundary).Append("\r\n");
                        // Every File item gets the bytes of strFilePath, so two File items would
                        // upload the same content under different names. ContentData is only the
                        // filename shown to the server.
                        if (ContentType.File == content.ContentType)
                        {
                            head.AppendFormat("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n", content.ContentName, content.ContentData);
                            head.Append("Content-Type: application/octet-stream\r\n\r\n");
                            WriteText(ms, head.ToString());
                            // A missing or unreadable file throws here. The catch below turns that
                            // into err_bad_argument and keeps the message in m_strLastOsErr.
                            byte[] aFile = File.ReadAllBytes(strFilePath);
                            ms.Write(aFile, 0, aFile.Length);
                        }
                        else
                        {
                            head.AppendFormat("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n", content.ContentName);
                            // Convert.ToString turns a null ContentData into an empty string, so
                            // the part is still sent with an empty value.
                            head.Append(Convert.ToString(content.ContentData));
                            WriteText(ms, head.ToString());
                        }
                        // CRLF ends each part's data, and the next boundary line follows directly.
                        WriteText(ms, "\r\n");
                    }
                    // The closing delimiter carries the extra trailing "--" that ends the
                    // multipart body.
                    WriteText(ms, "--" + strBoundary + "--\r\n");
                    aBody = ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                m_strLastOsErr = ex.Message;
                return new WebResult((int)sc_statA.err_bad_argument);
            }

            // bAuth maps onto SendOnce's auth argument: null means the credential may be used for
            // any scheme, and an empty string means no credentials are sent.
            return Send(strRelPath, WebRequestMethods.Http.Post, "multipart/form-data; boundary=" + strBoundary, aBody, resType, bHttps, bAuth ? null : string.Empty);
        }

        private static void WriteText(Stream stream, string text)
        {
            // Encoding.UTF8.GetBytes writes no byte-order mark, so headers and text values go out
            // as plain UTF-8.
            byte[] aText = Encoding.UTF8.GetBytes(text);
            stream.Write(aText, 0, aText.Length);
        }
        #endregion

        #region 内部処理
        private WebResult Get(string strRelPath, ResponseTypes resType, bool bHttps, string strAuthType)
        {
            // A null body makes SendOnce skip Content-Type and the request stream entirely.
            return Send(strRelPath, WebRequestMethods.Http.Get, null, null, resType, bHttps, strAuthType);
        }

        /// <summary>
        /// 要求を作成して送信し、通信異常の間は RetryCnt 回まで繰り返す
        /// </summary>
        private WebResult Send(string strRelPath, string strMethod, string strContentType, byte[] aBody,
                               ResponseTypes resType, bool bHttps, string strAuthType)
        {
            // Checked once before the retry loop, because neither value changes between attempts.
            if (null == strRelPath || null == m_BaseUri)
            {
                return new WebResult((int)sc_statA.err_bad_argument);
            }

            Uri baseUri = m_BaseUri;
            int nPortNo = m_nPortNo;
            if (bHttps)
            {
                // HostAddressHttps may carry "host:port". Without a port the Uri uses the HTTPS
                // default 443, and that port is what SendOnce receives. Within Send, m_nPortNo is
                // used only for plain HTTP.
                string strHost = string.IsNullOrEmpty(m_strHostHttps) ? m_BaseUri.Host : m_strHostHttps;
                baseUri = new Uri(Uri.UriSchemeHttps + Uri.SchemeDelimiter + strHost);
                nPortNo = baseUri.Port;
            }

            WebResult webRes = null;
            int nTry = 0;
            while (true)
            {
                nTry++;
                webRes = SendOnce(baseUri, nPortNo, strRelPath, strMethod, strContentType, aBody, resType, strAuthType);
                // HTTP の応答があった場合（100～599）は再試行しない
                int nStatus = webRes.StatusCode;
                // Any status from 100 to 599, including 401 or 500, counts as an HTTP reply and
                // ends the loop; other values are retried. With RetryCnt 3 and three failures in a
                // row, the loop sends three times and sleeps twice.
                if ((100 <= nStatus && nStatus < 600) || nTry >= m_nRetryCnt || m_nRetryCnt <= 1)
                {
                    break;
                }
                if (0 < m_nRetryInterval)
                {
                    Thread.Sleep(m_nRetryInterval);
                }
            }
            // EncryptState changes only on success, so a failed HTTPS attempt leaves the previous
            // value.
            if (IsSuccess(webRes.StatusCode))
            {
                m_nEncryptState = (int)(bHttps ? EncryptType.Encrypt : EncryptType.None);
            }
            return webRes;
        }

        private WebResult SendOnce(Uri baseUri, int nPortNo, string strRelPath, string strMethod, string strContentType,
                                   byte[] aBody, ResponseTypes resType, string strAuthType)
        {
            WebRequest webReq;
            // The send timeout goes to CreateBaseWebRequest; the receive timeout is set on the
            // request below.
            int nStatus = CreateBaseWebRequest(baseUri, nPortNo, m_nSendTimeout, strRelPath, out webReq);
            if (null != webReq)
            {
                m_strUriText = webReq.RequestUri.ToString();
            }
            if (false == IsSuccess(nStatus))
            {
                return new WebResult(nStatus);
            }

            // Cleared before each attempt so that a retry or a later call never returns an error
            // body left over from an earlier request.
            m_strErrResponce = string.Empty;
            HttpWebRequest httpReq = (HttpWebRequest)webReq;
            httpReq.Method = strMethod;
            httpReq.ReadWriteTimeout = m_nRecvTimeout;
            if (null != m_Proxy)
            {
                httpReq.Proxy = m_Proxy;
            }
            // An empty authentication type sends the request without credentials.
            if (!string.IsNullOrEmpty(m_strUserName) && "" != strAuthType)
            {
                // A null auth type assigns the credential directly, so any challenge scheme can
                // use it. A named type registers it in a CredentialCache for this URI under that
                // scheme only. With no user name, no credentials are attached at all.
                NetworkCredential credential = new NetworkCredential(m_strUserName, m_strPassword);
                if (null == strAuthType)
                {
                    httpReq.Credentials = credential;
                }
                else
                {
                    CredentialCache cache = new CredentialCache();
                    cache.Add(httpReq.RequestUri, strAuthType, credential);
                    httpReq.Credentials = cache;
                }
            }

            if (null != aBody)
            {
                // ContentLength must be set before GetRequestStream. Writing the whole array
                // afterwards matches it exactly.
                httpReq.ContentType = strContentType;
                httpReq.ContentLength = aBody.Length;
                try
                {
                    using (Stream reqStream = httpReq.GetRequestStream())
                    {
                        reqStream.Write(aBody, 0, aBody.Length);
                    }
                }
                catch (WebException ex)
                {
                    WriteLog(httpReq.RequestUri, ex);
                    m_strLastOsErr = ex.Message;
                    // Timeouts and connection failures map to sc_statA codes. Any other
                    // WebExceptionStatus is returned as its small enum number, which lies below
                    // 100, so Send retries it.
                    if (WebExceptionStatus.Timeout == ex.Status)
                    {
                        return new WebResult((int)sc_statA.err_t_o);
                    }
                    if (WebExceptionStatus.ConnectFailure == ex.Status)
                    {
                        return new WebResult((int)sc_statA.err_connect_failed_before_send);
                    }
                    return new WebResult((int)ex.Status);
                }
                catch (Exception ex)
                {
                    WriteLog(httpReq.RequestUri, ex);
                    m_strLastOsErr = ex.Message;
                    // Any other exception during the body write becomes err_send_failed, and its
                    // message is kept in m_strLastOsErr.
                    return new WebResult((int)sc_statA.err_send_failed);
                }
            }

            // HeaderBodyAll bypasses the typed reader; GetHeaderBodyAll builds the text itself.
            if (ResponseTypes.HeaderBodyAll == resType)
            {
                return GetHeaderBodyAll(httpReq);
            }
            WebResult webRes = null;
            nStatus = SendRequest(httpReq, resType, ref webRes);
            if (null == webRes)
            {
                // If SendRequest produced no result object, one is made from its status. Either
                // way, SendRequest's status overwrites StatusCode.
                webRes = new WebResult(nStatus);
            }
            webRes.StatusCode = nStatus;
            return webRes;
        }

        /// <summary>
        /// 応答ヘッダ行と本文をつないだ文字列を返す
        /// </summary>
        private WebResult GetHeaderBodyAll(HttpWebRequest httpReq)
        {
            WebResponse webResponse = null;
            // Without a response object, only the status is returned.
            int nStatus = SendRequest(httpReq, ref webResponse);
            if (null == webResponse)
            {
                return new WebResult(nStatus);
            }
            try
            {
                // The result has one "Name: value" line per header, then a blank line, then the
                // body. For example: Content-Type: text/plain, CRLF, CRLF, then OK.
                StringBuilder all = new StringBuilder();
                foreach (string key in webResponse.Headers.AllKeys)
                {
                    all.Append(key).Append(": ").Append(webResponse.Headers[key]).Append("\r\n");
                }
                all.Append("\r\n");
                // A StreamReader with no encoding argument decodes the body as UTF-8, switching
                // only if it detects a byte-order mark.
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                {
                    all.Append(reader.ReadToEnd());
                }
                return new WebResult(nStatus, webResponse, all.ToString());
            }
            catch (Exception ex)
            {
                WriteLog(httpReq.RequestUri, ex);
                return new WebResult((int)sc_statA.err_send_failed);
            }
            finally
            {
                // Closed in finally so the response is released even when reading the headers or
                // body throws.
                webResponse.Close();
            }
        }
        #endregion
    }
}
