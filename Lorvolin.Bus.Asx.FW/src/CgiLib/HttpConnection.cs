/*
 * Sends one CGI command to a host over HTTP or HTTPS and returns the HTTP status, the response
 * text decoded by HsSecurity and the raw body. Requests can go through a proxy and can carry Basic
 * or Digest credentials. Send checks its arguments and builds the request URIs, then stores every
 * request parameter in instance fields. It runs AsyncSender on a background thread and joins it at
 * once. Results and any final exception come back through shared fields, so an instance must serve
 * one Send at a time. During HTTPS handshakes, OnRemoteCertificateValidationCallback applies the
 * SslPlocyMode bit flags and the IsCAL flag, records the certificate dates and sets the error code
 * later attached to failed requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Security;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.CgiLib
{
    public class HttpConnection
    {
		#region コンストラクタ引数省略用
        //暗号処理用　暗号方式
        private string _crypt_mode = "";
        //暗号処理用　刻印
        private string _as60_err = "\"99\"";
		#endregion

        /// <summary>
        /// Bit flags read only by the certificate callback. 1 turns on chain and
        /// certificate-presence checks. 2 adds validity-date checks and the expiry-window
        /// calculation. 4 adds the host-name check, skipped for CAL connections. 8 narrows that
        /// host-name check to hosts that are not IPv4 literals. Example: 7 checks chain, dates and
        /// host name.
        /// </summary>
        public int SslPlocyMode { get; set; } = 0;

		#region 自由実装リージョン
        /// <summary>
        /// Set from the NotBefore and NotAfter of the last certificate passed to the callback,
        /// whatever the policy mode. They are never cleared, so they keep the last handshake's
        /// values.
        /// </summary>
        public DateTime? CertificateEffectiveTime { get; set; } = null;
        public DateTime? CertificateExpirationTime { get; set; } = null;
        /// <summary>
        /// Caller-set warning window in days; it is used only when it is from 1 to 30 and both
        /// policy bits 1 and 2 are set.
        /// </summary>
        public int? BeforeCertificateExpirationDate { get; set; } = null;
        /// <summary>
        /// Days left before expiry, written only when they fall inside the warning window and
        /// clamped at 0 for an expired certificate; otherwise it keeps its earlier value.
        /// </summary>
        public int? UntilCertificateExpirationDate { get; set; } = null;
		#endregion

		/// <summary>
		/// Direct connection with no proxy and no user ID, so AsyncSender attaches no credentials
		/// whatever authenticationType says.
		/// </summary>
		public HttpConnection(string hostName, int port, bool ssl, HttpConnection.AuthenticationType authenticationType, bool preAuthenticate = false) :
			this(hostName, port, null, 0, false, null, null, ssl, authenticationType, preAuthenticate)
		{
		}
		/// <summary>
		/// User ID without a password, using Digest; AsyncSender substitutes an empty SecureString
		/// for the missing password.
		/// </summary>
		public HttpConnection(string hostName, int port, string proxyHostName, int proxyPort, bool useProxy, string userID, bool ssl, bool preAuthenticate = false) :
			this(hostName, port, proxyHostName, proxyPort, useProxy, userID, null, ssl, HttpConnection.AuthenticationType.Digest, preAuthenticate)
		{
		}
		/// <summary>
		/// Proxy-capable connection with no credentials.
		/// </summary>
		public HttpConnection(string hostName, int port, string proxyHostName, int proxyPort, bool useProxy, bool ssl = false, bool preAuthenticate = false ) :
			this(hostName, port, proxyHostName, proxyPort, useProxy, null, null, ssl, HttpConnection.AuthenticationType.Digest, preAuthenticate)
		{
		}
        /// <summary>
        /// Same as the full constructor with CAL off and no decKey.
        /// </summary>
        public HttpConnection(string hostName, int port, string proxyHostName, int proxyPort, bool useProxy,
            string userID, SecureString password, bool ssl, HttpConnection.AuthenticationType authenticationType, bool preAuthenticate = false) :
            this(hostName, port, proxyHostName, proxyPort, useProxy, userID, password, ssl, false, null, authenticationType, preAuthenticate)
        {
        }
        /// <summary>
        /// Stores the settings, builds the proxy and the URL prefix. decKey is accepted but not
        /// stored.
        /// </summary>
        public HttpConnection(string hostName, int port, string proxyHostName, int proxyPort, bool useProxy,
            string userID, SecureString password, bool ssl, bool cal, SecureString decKey, HttpConnection.AuthenticationType authenticationType, bool preAuthenticate = false)
        {
            this._hostName = hostName;
            this._port = port;
            this._userId = userID;
            this._password = password;
            this._useProxy = useProxy; 
            this._proxyHostName = proxyHostName;
            this._proxyPort = proxyPort;
            this._authenticationType = authenticationType;
            this._cal = cal;
            this._preAuthenticate = preAuthenticate;
            try
            {
				// WebProxy builds a URI from host and port. A malformed host raises
				// UriFormatException, which is only logged, so _proxy stays null and every later
				// Send throws "Bad proxy".
				if (this._useProxy) { this._proxy = new WebProxy(proxyHostName, proxyPort); }
            }
            catch (UriFormatException e)
            {
                APLog.Print(
                    "HttpConnection",
                    APLog.LogLevel.Debug,
                    "HttpConnection() ex=" + e.Message
                    );
            }
            this._ssl = ssl;
            
			if (this._ssl) { this._urlPrefix = "https://" + this._hostName + ":" + this._port.ToString(); }
            else { this._urlPrefix = "http://" + this._hostName + ":" + this._port.ToString(); }
        }
        public IWebProxy Proxy
        {
            get { return this._proxy; }
        }
        public bool UseProxy
        {
            get { return this._useProxy; }
        }
        public string HostName
        {
            get { return this._hostName; }
        }
        public int Port
        {
            get { return this._port; }
        }
        public string UserId
        {
            get { return this._userId; }
        }
        public SecureString Password
        {
            get { return this._password; }
        }
        public string ProxyHostName
        {
            get { return this._proxyHostName; }
        }
        public int ProxyPort
        {
            get { return this._proxyPort; }
        }
        public AuthenticationType Authentication
        {
            get { return this._authenticationType; }
        }
		public string CryptMode { get { return this._crypt_mode; } set { this._crypt_mode = value; } }//暗号化処理用　暗号方式
        public bool SSL { get { return _ssl; } }
        /// <summary>
        /// When true, certificate checks run even if SslPlocyMode bit 1 is clear, and the host-name
        /// check is skipped.
        /// </summary>
        public bool IsCAL
        {
            get { return this._cal; }
        }
        public bool PreAuthenticate
        {
            get { return this._preAuthenticate; }
        }
        /// <summary>
        /// AsyncSender registers "Basic" only for Basic; Digest and None both register the "Digest"
        /// scheme when a user ID is present.
        /// </summary>
        public enum AuthenticationType
        {
            Basic,
            Digest,
            None
        };
        /// <summary>
        /// The "errcode" a failed request carries, as the equipment catalog list check (051) reads it:
        /// an HTTPS connection refused (16, set by AsyncSend) is SSL not supported; the other codes it
        /// names are set by nothing here, so they take values of their own.
        /// </summary>
        public enum CgiErrorCode
        {
            SslNotSupported = 16,
            NeedAuthorization = 101,
            PasswordNotSet = 102,
            TargetCameraNotFound = 103,
        }

        /// <summary>
        /// Returns the raw body as well. readWriteTimeout is handed to AsyncSender through a field
        /// and is applied only when positive. After the call it goes back to -1 so other overloads
        /// do not inherit it.
        /// </summary>
        public void Send(
            string cgiSentence, int timeout,
            int retryFrequency, int retryWaitingTime, 
            int readWriteTimeout,
            out HttpStatusCode statusCode, out string cgiRetSentence, out byte[] httpBody, out bool authenticationErr)
        {
            this.readWriteTimeout = readWriteTimeout;

            this.Send(cgiSentence, timeout, retryFrequency, retryWaitingTime, false, out statusCode, out cgiRetSentence, false, out authenticationErr);
            httpBody = this._httpBody;

            this.readWriteTimeout = -1;
        }

        /// <summary>
        /// Synchronous call that retries on HTTP error statuses and never uses thread mode.
        /// </summary>
        public void Send(
            string cgiSentence, int timeout,
            int retryFrequency, int retryWaitingTime, out HttpStatusCode statusCode, out string cgiRetSentence, out bool authenticationErr)
        {
            this.Send(cgiSentence, timeout, retryFrequency, retryWaitingTime, false, out statusCode, out cgiRetSentence, false, out authenticationErr);
        }

        /// <summary>
        /// スレッド送信用Send
        /// </summary>
        /// <param name="cgiSentence">CGIコマンド</param>
        /// <param name="timeout">タイムアウト</param>
        /// <param name="retryFrequency">試行回数</param>
        /// <param name="statusCode">CGI応答時のステータスコード</param>
        /// <param name="cgiRetSentence">CGI応答文</param>
        public void Send(
            string cgiSentence,
            int timeout,
            int retryFrequency, int retryWaitingTime,
            bool notRetryAtStatusNG,
            out HttpStatusCode statusCode,
            out string cgiRetSentence,
            bool threadActionMode,
            out bool authenticationErr
            )
        {
            // Only zero is rejected for timeout; other values go straight to
            // HttpWebRequest.Timeout, where -1 means no limit. retryFrequency counts extra
            // attempts: 0 means one try, 2 means three.
            if (string.IsNullOrEmpty(cgiSentence)) { throw new ArgumentNullException("cgiSentence"); }
            if (timeout == 0) { throw new ArgumentException("タイムアウト値に無効な値が含まれています。"); }
            if (retryFrequency < 0) { throw new ArgumentException("リトライ回数に無効な値が含まれています。"); }

            // A proxy was requested but could not be built in the constructor.
            if (this._useProxy && (this._proxy == null)) { throw new WebException("Bad proxy", WebExceptionStatus.Timeout); }


            // A fresh HsSecurity is made per call and seeded with the crypt mode and the AS60ERR
            // value carried from the previous response.
            HsSecurity security = new HsSecurity();

            // 暗号化処理用 暗号方式取得
            security.CryptMode = this.CryptMode;

            // 暗号化処理用 刻印取得
            security.AS60ERR = this._as60_err;

            Uri prefix = null;
            Uri orgUri = null;
            try
            {
                // orgUri keeps the plain URL and is later used for its host in DecodResponse and
                // UidCtl. The URI actually requested is the one GetUri returns. Any failure
                // building either one is reported as a WebException with status Timeout.
                orgUri = new Uri(this._urlPrefix + cgiSentence);
                prefix = security.GetUri(this._urlPrefix + cgiSentence);
            }
            catch (System.Exception ex)
            {
                APLog.Print(
                    "HttpConnection",
                    APLog.LogLevel.Debug,
                    "Send() ex=" + ex.ToString()
                    );
                throw new WebException("Bad URI:" + this._urlPrefix + cgiSentence, WebExceptionStatus.Timeout);
            }
            // AsyncSender takes no arguments, so every parameter has to be in these fields before
            // the thread starts.
            this._retryFrequency = retryFrequency;
            this._prefix = prefix;
            this._cgiSentence = cgiSentence;
            this._timeout = timeout;
            this._threadActionMode = threadActionMode;
            this._security = security;
            this._orgUri = orgUri;
            this._notRetryAtStatusNG = notRetryAtStatusNG;
            this._retryWaitingTime = retryWaitingTime;
            // The worker is joined right after it starts, so Send blocks until every attempt has
            // finished. AsyncSender's outer catch takes every exception, so none escapes the
            // thread.
            Thread thr = new Thread(AsyncSender);
            thr.IsBackground = true;

            APLog.Print(
                "HttpConnection",
                APLog.LogLevel.Debug,
                "Send() Async Start"
                );

            //処理が終わるまで待つ
            thr.Start();
            thr.Join();

            APLog.Print(
                "HttpConnection",
                APLog.LogLevel.Debug,
                "Send() Async End"
                );

            /////////////////////////////////

            //送信元に情報を返す
            statusCode = _statusCode;
            authenticationErr = _authenticationErr;
            cgiRetSentence = _cgiRetSentence;

            // _isErr is set only when the final attempt ended in an exception. A non-WebException
            // is wrapped in a WebException with status Timeout and the original as inner
            // exception, so callers only need to catch WebException.
            if (_isErr)
            {
                //WebException以外は詰め直す
                if (_exception.GetType() != typeof(WebException))
                {
                    APLog.Print(
                        "HttpConnection",
                        APLog.LogLevel.Debug,
                        "Send() ★NotWebException ex=" + this._exception.ToString()
                        );
                    throw new WebException(
                        this._exception.Message,
                        this._exception,
                        WebExceptionStatus.Timeout,
                        null
                        );
                }

                APLog.Print(
                    "HttpConnection",
                    APLog.LogLevel.Debug,
                    "Send() ★WebException ex=" + this._exception.ToString()
                    );

                throw this._exception;
            }
        }

        /// <summary>
        /// WebRequestを非同期で送信する
        /// </summary>
        private void AsynchronousSend(WebRequest webReq)
        {
            try
            {
                APLog.Print(
                    "HttpConnection",
                    APLog.LogLevel.Information,
                    "AsynchronousSend() ☆スレッドCGI送信開始 CGI:" + webReq.RequestUri.ToString()
                    );

                AsyncCallback callbackObj = new AsyncCallback(AsynchronousResponse);
                webReq.BeginGetResponse(callbackObj, webReq);
            }
            catch (Exception e)
            {
                APLog.Print(
                    "HttpConnection",
                    APLog.LogLevel.Information,
                    "AsynchronousSend() ★スレッドCGI送信開始失敗 ex=" + e.ToString()
                    );
            }
        }

        /// <summary>
        /// スレッドCGI送信応答処理
        /// </summary>
        private void AsynchronousResponse(IAsyncResult result)
        {
            // Runs on the completion callback and only logs the status and closes the response;
            // the body is never read. An HTTP error status makes EndGetResponse throw, which lands
            // in the catch and is only logged.
            try
            {
                HttpWebRequest webReq = (result.AsyncState as HttpWebRequest);
                HttpWebResponse webRes = (HttpWebResponse)webReq.EndGetResponse(result);

                APLog.Print(
                    "HttpConnection",
                    APLog.LogLevel.Information,
                    "AsynchronousResponse() ☆スレッドCGI送信応答 Http StatusCode:" +
                    webRes.StatusCode.ToString() +
                    " 応答CGI:" +
                    webRes.ResponseUri.ToString()
                    );

                webRes.Close();
            }
            catch (Exception e)
            {
                APLog.Print(
                    "HttpConnection",
                    APLog.LogLevel.Information,
                    "AsynchronousResponse() ★スレッドCGI送信応答失敗 ex=" + e.ToString()
                    );
            }
        }

        private bool OnRemoteCertificateValidationCallback(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // With any argument null there is nothing to inspect, so the handshake is accepted.
            if((sender == null) || (certificate == null) || (chain == null))
            {
                APLog.Print(
                    "HttpConnection",
                    APLog.LogLevel.Debug,
                    "OnRemoteCertificateValidationCallback　nullの為trueを返す"
                    );

                return true;
            }
			#region 自由実装リージョン
			// The dates are recorded before any policy check, so the properties are filled even
			// when the certificate is later rejected.
			DateTime notAfter = (certificate as System.Security.Cryptography.X509Certificates.X509Certificate2).NotAfter;
            //メンバーに値を設定して
            CertificateExpirationTime = notAfter;
            //X509Certificate2を使用しているのはNET Framework 2.0以降で動作させる為（NotAfterプロパティのため）
            DateTime notBefore = (certificate as System.Security.Cryptography.X509Certificates.X509Certificate2).NotBefore;
            //メンバーに値を設定して
            CertificateEffectiveTime = notBefore;
            // The expiry window is computed only when bits 1 and 2 are both set and the window is
            // from 1 to 30 days.
            if ((SslPlocyMode & 1) == 1)
            {
                if ((SslPlocyMode & 2) == 2)
                {//処理順序はそのままで証明書の期限チェックを行う
                    if (BeforeCertificateExpirationDate != null)
                    {
                        //0から30日以内の場合
                        if ((BeforeCertificateExpirationDate > 0) && (BeforeCertificateExpirationDate <= MAX_BEFORE_CERTIFICATE_EXPIRATION_DATE))
                        {
                            // Whole calendar days between the expiry date and the chain's
                            // verification date. Example: expiry on the 20th and verification on
                            // the 5th gives 15. A 30-day window then stores 15, while a 10-day
                            // window leaves the property unchanged. An expired certificate gives a
                            // negative count, stored as 0.
                            TimeSpan ts = (notAfter.Date - chain.ChainPolicy.VerificationTime.Date);
                            if (BeforeCertificateExpirationDate >= ts.Days)
                            {
                                UntilCertificateExpirationDate = ts.Days < 0 ? 0 : ts.Days;
                            }
                        }
                    }
                }
            }
			#endregion
			// Checks run only when bit 1 or CAL is set; otherwise every certificate is accepted.
			// Each later check is guarded by retVal, so the first rejection sets
			// customSslPolicyError and the rest are skipped.
			bool retVal = true;
            if ((SslPlocyMode & 1) == 1 || this._cal)
            {
                //チェーンのエラーがあり　かつ　NotTimeValid以外の認証エラーが発生したとき（チェーンエラーに有効期限切れも含まれている）
                if (retVal && ((sslPolicyErrors & System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors) == System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors))
                {
                    // Any chain status other than NotTimeValid rejects with code 1, whatever bit 2
                    // says. A chain whose only problem is expiry rejects with code 2 only when bit
                    // 2 is set, and is accepted otherwise. With no chain elements neither flag is
                    // raised, so the chain error alone does not reject.
                    bool bNotTimeValidFound = false;
                    bool bNotValidErrorFound = false;
                    if (chain.ChainElements.Count > 0)
                    {
                        foreach (System.Security.Cryptography.X509Certificates.X509ChainStatus status in chain.ChainStatus)
                        {
                            if (status.Status == System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.NotTimeValid)
                            {//有効期限切れ
                                bNotTimeValidFound = true;
                            }
                            else
                            {
                                bNotValidErrorFound = true;
                            }
                        }
                    }
                    if (bNotValidErrorFound)
                    {
                        customSslPolicyError = 1;
                        retVal = false;
                    }
                    else if (bNotTimeValidFound && ((SslPlocyMode & 2) == 2))
                    {
                        customSslPolicyError = 2;
                        retVal = false;
                    }
                }
                //証明書なし フラグが立っていたら
                if (retVal && ((sslPolicyErrors & System.Net.Security.SslPolicyErrors.RemoteCertificateNotAvailable) == System.Net.Security.SslPolicyErrors.RemoteCertificateNotAvailable))
                {
                    customSslPolicyError = 1;
                    retVal = false;
                }
                //日付チェック フラグが立っていたら
                if (retVal && !validationServerCertificate(certificate, chain) && ((SslPlocyMode & 2) == 2))
                {
                    customSslPolicyError = 2;
                    retVal = false;
                }
                //ホスト名チェック 立っていたら
                if (retVal && ((SslPlocyMode & 4) == 4) && !this._cal)
                {
                    bool bloop = false;
                    if ((SslPlocyMode & 8) == 8)
                    {
                        bloop = (System.Uri.CheckHostName((sender as HttpWebRequest).Address.Host) != UriHostNameType.IPv4);
                    }
                    else
                    {
                        bloop = true;
                    }
                    if (bloop && ((sslPolicyErrors & System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch) == System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch))
                    {
                        customSslPolicyError = 4;
                        retVal = false;
                    }
                }
            }
            // customSslPolicyError stays in the field and is attached as "errcode" if the request
            // then fails without a response.
            return retVal;
        }

        /// <summary>
        /// Parses the certificate's effective and expiration date strings with DateTime.TryParse
        /// and tests whether the chain's verification time lies between them. Both ends count as
        /// valid. A parse failure makes the result false, and null input makes it true.
        /// </summary>
        private bool validationServerCertificate(System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain)
        {
            if ((certificate == null) || (chain == null))
            {
                APLog.Print(
                    "HttpConnection",
                    APLog.LogLevel.Debug,
                    "validationServerCertificate　nullの為trueを返す"
                    );

                return true;
            }
            bool retVal = true;
            DateTime notBefore;
            DateTime notAfter;
            DateTime verificationTime = chain.ChainPolicy.VerificationTime;
            //開始日
            if (!DateTime.TryParse(certificate.GetEffectiveDateString(), out notBefore))
            {
                retVal = false;
            }
            //有効期限
            if (!DateTime.TryParse(certificate.GetExpirationDateString(), out notAfter))
            {
                retVal = false;
            }
            if (verificationTime < notBefore || verificationTime > notAfter)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Runs on the worker thread. It resets the result fields, then makes up to _retryFrequency
        /// + 1 attempts, each with a new non-keep-alive request to the URI from HsSecurity. Every
        /// exception is caught here; the final one is recorded for Send to throw.
        /// </summary>
        private void AsyncSender()
        {
            try
            {
                this._statusCode = HttpStatusCode.InternalServerError;
                this._cgiRetSentence = string.Empty;
                this._isErr = false;
                this._authenticationErr = false;

                for (int i = 0; i < (this._retryFrequency + 1); i++)
                {
                    StreamReader streamReadResult = null;
                    try
                    {
                        HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(this._prefix);
                        webReq.KeepAlive = false;

                        APLog.Print(
                            "HttpConnection",
                            APLog.LogLevel.Information,
                            "AsyncSend() cgi:" + this._urlPrefix + this._cgiSentence
                            );

                        // Credentials are attached only when a user ID exists. They are registered
                        // under the plain URL built from the prefix and command, not under
                        // _prefix.
                        if (this._userId != null)
                        {
                            CredentialCache credCache = new CredentialCache();

                            SecureString password = new SecureString();

                            if (this._password != null)
                            {
                                password = this._password;
                            }

                            if (this._authenticationType == AuthenticationType.Basic)
                            {
                                credCache.Add(
                                    new Uri(this._urlPrefix + this._cgiSentence),
                                    "Basic",
                                    new NetworkCredential(this._userId, password)

                                    );
                            }
                            else
                            {
                                credCache.Add(
                                    new Uri(this._urlPrefix + this._cgiSentence),
                                    "Digest",
                                    new NetworkCredential(this._userId, password)

                                    );
                            }

                            webReq.PreAuthenticate = this._preAuthenticate;
                            webReq.Credentials = credCache;
                        }

                        webReq.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);
                        // ServicePointManager.SecurityProtocol is process-wide, so this affects
                        // every request in the process, not just this one.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

                        webReq.Timeout = this._timeout;
                        webReq.Proxy = this._proxy;

                         // A zero or negative value, including the -1 default, leaves the
                         // framework default in place.
                         if(0 < readWriteTimeout)
                        {
                            webReq.ReadWriteTimeout = readWriteTimeout;
                        }

                        HttpWebResponse webRes = null;

                        //スレッド送信の場合
                        if (_threadActionMode)
                        {
                            this.AsynchronousSend(webReq);
                            return;
                        }

                        try
                        {

                            // HttpWebRequest throws WebException for error statuses such as 401,
                            // so only success responses continue down this path.
                            webRes = (HttpWebResponse)webReq.GetResponse();

                            this._statusCode = webRes.StatusCode;

                            APLog.Print(
                                "HttpConnection",
                                APLog.LogLevel.Information,
                                "AsyncSend() Http StatusCode:" +
                                this._statusCode.ToString()
                                );
                            //文字コード UTF-8
                            BinaryReader br = new BinaryReader(webRes.GetResponseStream(), Encoding.UTF8);

                            MemoryStream ms = new MemoryStream();

                            byte[] bufHttpBody = new byte[32768];

                            int sizeRec;
                            while (0 < (sizeRec = br.Read(bufHttpBody, 0, bufHttpBody.Length)))
                            {
                                ms.Write(bufHttpBody, 0, sizeRec);
                            }

                            this._httpBody = ms.ToArray();

                            ms.Close();

                            // The body is decoded against the original host, then UidCtl runs.
                            // AS60ERR is copied back so the next Send on this instance starts from
                            // it.
                            this._cgiRetSentence = this._security.DecodResponse(this._httpBody, this._orgUri.Host, Encoding.UTF8);

                            this._security.UidCtl(this._orgUri, this._cgiRetSentence);

                            this._as60_err = this._security.AS60ERR;

                            // Video and camera-image commands get a fixed log line instead of
                            // their decoded body.
                            if ((this._cgiSentence.Contains("get_mp4_file")) || (this._cgiSentence.Contains("get_mov")))
                            {
                                APLog.Print(
                                    "HttpConnection",
                                    APLog.LogLevel.Information,
                                    "AsyncSend() mp4 File Data."
                                    );
                            }
                            else if (this._cgiSentence.Contains("/cgi-bin/camera"))
                            {
                                APLog.Print(
                                    "HttpConnection",
                                    APLog.LogLevel.Information,
                                    "Send() Camera Image Data."
                                    );
                            }
                            else
                            {
                                APLog.Print(
                                    "HttpConnection",
                                    APLog.LogLevel.Information,
                                    "AsyncSend() " +
                                    this._cgiRetSentence
                                    );
                            }

                        }
                        catch (WebException exWeb)
                        {
                            // No response means the request failed before any HTTP reply, for
                            // example on a timeout, a refused connection or a rejected
                            // certificate. The current customSslPolicyError is attached as
                            // "errcode", and the rethrow reaches the per-attempt catch, which
                            // retries. Example: HTTPS to a closed port gives ConnectionRefused and
                            // errcode 16.
                            if (exWeb.Response == null)
                            {
                                APLog.Print(
                                    "HttpConnection",
                                    APLog.LogLevel.Information,
                                    "AsyncSend() ex.Response=null"
                                    );
                                if (exWeb.InnerException != null && (exWeb.InnerException is System.Net.Sockets.SocketException && _ssl && ((exWeb.InnerException as System.Net.Sockets.SocketException).SocketErrorCode == System.Net.Sockets.SocketError.ConnectionRefused)))
                                {
                                    customSslPolicyError = 16;
                                }
                                exWeb.Data.Add("errcode", customSslPolicyError);
                                throw;
                            }

                            List<string> list = new List<string>();

                            HttpWebResponse response = (HttpWebResponse)exWeb.Response;

                            WebHeaderCollection headers = response.Headers;

                            // The authentication flag is set only when exactly one
                            // WWW-Authenticate value is present and it does not name the
                            // configured scheme. Example: Basic configured and the server
                            // challenges with "Digest realm=…" sets the flag; two challenges leave
                            // it false.
                            if (Array.IndexOf(headers.AllKeys, "WWW-Authenticate") >= 0)
                            {
                                string[] values = headers.GetValues("WWW-Authenticate");

                                foreach (string value in values)
                                {
                                    list.Add(value);
                                }

                                if (list.Count <= 1)
                                {
                                    if (list.Count == 1)
                                    {
                                        if (this._authenticationType == AuthenticationType.Basic)
                                        {
                                            if (!list[0].Contains("Basic"))
                                            {
                                                this._authenticationErr = true;
                                            }
                                        }
                                        else
                                        {
                                            if (!list[0].Contains("Digest"))
                                            {
                                                this._authenticationErr = true;
                                            }
                                        }
                                    }
                                }
                            }

                            this._statusCode = response.StatusCode;
                            response.Close();

                            APLog.Print(
                                "HttpConnection",
                                APLog.LogLevel.Information,
                                "AsyncSend() Http StatusCode:" +
                                this._statusCode.ToString()
                                );

                            // Ends at once without an exception, so the caller gets the error
                            // status with no retry.
                            if (this._notRetryAtStatusNG)
                            {
                                break;
                            }

                            // Before the last attempt the error is rethrown so the attempt is
                            // retried. On the last attempt it falls through to break, so Send
                            // returns the status without throwing. Example: retryFrequency 2 and a
                            // 401 every time: attempts 0 and 1 retry after a wait, attempt 2
                            // returns 401.
                            if (i != this._retryFrequency)
                            {
                                throw;
                            }
                        }
                        finally
                        {
                            try
                            {
                                if (webRes != null) { webRes.Close(); }
                            }
                            catch
                            {
                                throw;
                            }
                        }
                        // A success, or an HTTP error on the last attempt, ends the loop.
                        break;
                    }
                    catch (System.Exception e)
                    {
                        APLog.Print(
                            "HttpConnection",
                            APLog.LogLevel.Debug,
                            "AsyncSend() ex=" + e.ToString()
                            );

                        // Waits only when another attempt follows, never after the last one; with
                        // retryFrequency 0 there is never a wait.
                        if (((this._retryFrequency + 1) != 1) && (i != this._retryFrequency))
                        {
                            Thread.Sleep(this._retryWaitingTime);
                        }

                        // Only the final attempt's exception is kept. The rethrow goes to the
                        // outer catch, which only logs, and Send then throws _exception.
                        if (i == this._retryFrequency)
                        {
                            APLog.Print(
                                "HttpConnection",
                                APLog.LogLevel.Debug,
                                "AsyncSend() リトライ失敗"
                                );

                            this._isErr = true;

                            this._exception = e;

                            if (e.GetType() != typeof(WebException))
                            {
                                APLog.Print(
                                    "HttpConnection",
                                    APLog.LogLevel.Debug,
                                    "AsyncSend() ★NotWebException ex=" +
                                    e.ToString()
                                    );
                            }

                            throw;
                        }
                    }
                    finally
                    {
                        if (streamReadResult != null) { streamReadResult.Close(); }
                    }
                }
            }
            catch (System.Exception e)
            {
                APLog.Print(
                    "HttpConnection",
                    APLog.LogLevel.Debug,
                    "AsyncSend() ★Exception ex=" + e.ToString()
                    );
            }

        }

	#region *** フィールド ***

        /// <summary>
        /// Scheme, host and port with no trailing slash, built once in the constructor.
        /// </summary>
        private string _urlPrefix;
        private IWebProxy _proxy;
        private string _hostName;
        private int _port;
        private string _userId;
        private SecureString _password;
        private bool _useProxy;
        private string _proxyHostName;
        private int _proxyPort;
        private AuthenticationType _authenticationType;
        /// <summary>
        /// Reset by AsyncSender before each request; InternalServerError stays as the result when
        /// no response is ever read.
        /// </summary>
        private HttpStatusCode _statusCode = HttpStatusCode.InternalServerError;
        private string _cgiRetSentence = string.Empty;
        private string _cgiSentence = string.Empty;
        /// <summary>
        /// Overwritten by every Send.
        /// </summary>
        private int _timeout = 3000;
        private int _retryWaitingTime = 1000;  //送信リトライ時のWAIT時間
        private byte[] _httpBody;
        private bool _ssl;
        private bool _cal;
        private bool _preAuthenticate;
        /// <summary>
        /// 0 none, 1 chain error or missing certificate, 2 validity dates, 4 host-name mismatch, 16
        /// HTTPS connection refused. It is written by the certificate callback and AsyncSender and
        /// read into "errcode".
        /// </summary>
        private int customSslPolicyError = 0;
		/// <summary>
		/// Largest BeforeCertificateExpirationDate the expiry-window calculation accepts.
		/// </summary>
		private const int MAX_BEFORE_CERTIFICATE_EXPIRATION_DATE = 30;//自由実装リージョンで使用するdefine

        private bool _authenticationErr = false;
        /// <summary>
        /// Set only when the final attempt ended in an exception; Send then throws _exception.
        /// </summary>
        private bool _isErr = false;          //いずれか一つでもエラーがある場合
        private System.Exception _exception = null;
        private int _retryFrequency;          //リトライ回数
        /// <summary>
        /// Built by HsSecurity.GetUri and used for every attempt's request.
        /// </summary>
        private Uri _prefix;                  //http://hostname:port/cgiSentenceのUri

        /// <summary>スレッドモードで実行か？</summary>
        private bool _threadActionMode = false;

        /// <summary>HsSecurity</summary>
        private HsSecurity _security;

        /// <summary>パラメータ込みのオリジナルのUri</summary>
        private Uri _orgUri;

        /// <summary>AsyncSenderでHTTPステータスがNG時にリトライが必要ならfalse、リトライを行うとエラーになるケースではtrueを指定する。</summary>
        private bool _notRetryAtStatusNG = false;

        /// <summary>
        /// Written only by the body-returning Send overload, and only positive values reach the
        /// request.
        /// </summary>
        int readWriteTimeout = -1;

        #endregion *** フィールド(メンバ)の宣言 ***
    }
}
