/*
 * Decides whether an HTTPS server certificate is accepted, using four on/off settings read once
 * when the single instance is created. Creating that instance on first use sets the process-wide
 * TLS versions and installs ValidateServerCertificate as the global callback, so every later
 * HttpWebRequest in the process passes through it. ConnectCameraAndCheck sends a GET to a camera
 * over HTTPS. When the callback rejects the certificate, it records the reason in
 * customSslPolicyError before the request fails, and the check then logs that value and returns
 * false.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace PersonRegist
{
    /// <summary>
    /// サーバー証明書検証
    /// </summary>
    class CertValidation
    {
        /// <summary>
        /// SSLポリシーエラー
        /// </summary>
        public enum SslPolicyErrorsJsonCustom
        {
            /// <summary>
            /// 全て有効です。
            /// </summary>
            None = 0,
            /// <summary>
            /// 証明書エラー
            /// </summary>
            CertificateErrors = 1,
            /// <summary>
            /// 有効期限エラー
            /// </summary>
            ExpiredDate = 1 << 1,
            /// <summary>
            /// 名前不一致エラー
            /// </summary>
            NameMismatch = 1 << 2,
            /// <summary>
            /// IPアドレスタイプ除外エラー
            /// </summary>
            ExclusionIpAddressType = 1 << 3,
            /// <summary>
            /// HTTPS接続拒否エラー ※本IFの対象外
            /// </summary>
            HttpsConnectionRefused = 1 << 4,
        }

        /// <summary>
        /// Created when the type initializes, so the constructor and its global registration run
        /// exactly once.
        /// </summary>
        private static CertValidation instance = new CertValidation();

        /// <summary>
        /// Bit set built by getSslPolicy: 1 enables checking at all, 2 adds the expiry check, 4
        /// adds the host-name check, and 8 skips the host-name check for IPv4 hosts.
        /// </summary>
        private int SslPlocyMode;

        /// <summary>
        /// シングルトンインスタンス取得
        /// </summary>
        public static CertValidation Instanse
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Holds the category of the latest rejection as a SslPolicyErrorsJsonCustom value. Only
        /// the constructor sets it to None, and an accepted certificate leaves the previous value
        /// in place, so read it right after a failed connection.
        /// </summary>
        public int customSslPolicyError
        {
            get;
            set;
        }


        private CertValidation()
        {
            customSslPolicyError = (int)SslPolicyErrorsJsonCustom.None;
            SslPlocyMode = getSslPolicy();
            // Applies to the whole process, not just to camera requests; only TLS 1.2 and 1.1 are
            // offered.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;
            // Replaces any callback already installed in the process; from here on this instance
            // decides every certificate check made through ServicePointManager.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(this.ValidateServerCertificate);
        }

        /// <summary>
        /// サーバー証明書検証
        /// </summary>
        /// <param name="sender"> ソース </param>
        /// <param name="certificate"> 証明書 </param>
        /// <param name="chain"> 証明書チェーン </param>
        /// <param name="sslPolicyErrors"> ポリシーエラー </param>
        /// <returns> 検証エラーがある場合はfalse </returns>
        public bool ValidateServerCertificate(
              object sender,
              X509Certificate certificate,
              X509Chain chain,
              SslPolicyErrors sslPolicyErrors)
        {

            // Starts as accepted. Each later check runs only while ret is still true, so the first
            // failure found sets the reported category and the remaining checks are skipped.
            bool ret = true;


            // With bit 1 clear, every certificate is accepted whatever sslPolicyErrors holds.
            if ((SslPlocyMode & 0x0001) == 0x0001)
            {
                if (ret &&
                    (sslPolicyErrors &
                    SslPolicyErrors.RemoteCertificateChainErrors) ==
                    SslPolicyErrors.RemoteCertificateChainErrors)
                {

                    //確認。

                    if (chain.ChainElements.Count > 0)
                    {
                        bool isExpiredDate = false;
                        bool isCertificateChain = false;
                        // Each status is sorted into expiry (NotTimeValid) or anything else. A
                        // chain-error flag with no status entries sets neither variable, so the
                        // certificate passes this step.
                        foreach (var item in chain.ChainStatus)
                        {
                            CommonUtil.Log("FaceMatching", CommonUtil.Level.Debug, "Status : " + item.Status);
                            CommonUtil.Log("FaceMatching", CommonUtil.Level.Debug, "StatusInformation : " + item.StatusInformation);
                            if (item.Status == X509ChainStatusFlags.NotTimeValid)
                            {
                                isExpiredDate = true;
                            }
                            else
                            {
                                isCertificateChain = true;
                            }
                        }
                        // A chain problem other than expiry always rejects; an expiry-only problem
                        // rejects only when bit 2 is set. Example: with mode 1, a chain that
                        // reports only NotTimeValid is accepted, while mode 3 rejects it as
                        // ExpiredDate.
                        if (isCertificateChain)
                        {//証明書エラーのうちの有効期限エラー以外
                            CommonUtil.Log("FaceMatching", CommonUtil.Level.Error, "CertValidation 証明書チェーン検証エラー。");
                            customSslPolicyError = (int)SslPolicyErrorsJsonCustom.CertificateErrors;
                            ret = false;
                        }
                        else if (((SslPlocyMode & 0x0002) == 0x0002)
                            && isExpiredDate)
                        {//有効期限エラー
                            CommonUtil.Log("FaceMatching", CommonUtil.Level.Error, "CertValidation 有効期限外です。");
                            customSslPolicyError = (int)SslPolicyErrorsJsonCustom.ExpiredDate;
                            ret = false;
                        }
                        else
                        {}
                    }
                    else
                    {   //chainElements取得できない場合もエラー
                        CommonUtil.Log("FaceMatching", CommonUtil.Level.Error, "CertValidation 証明書チェーン検証エラー。");
                        customSslPolicyError = (int)SslPolicyErrorsJsonCustom.CertificateErrors;
                        ret = false;

                    }

                }

                if (ret &&
                    (sslPolicyErrors &
                    SslPolicyErrors.RemoteCertificateNotAvailable) ==
                    SslPolicyErrors.RemoteCertificateNotAvailable)
                {
                    CommonUtil.Log("FaceMatching", CommonUtil.Level.Error, "CertValidation 証明書が無効です。");
                    customSslPolicyError = (int)SslPolicyErrorsJsonCustom.CertificateErrors;
                    ret = false;
                }


                if (ret && ((SslPlocyMode & 0x0004) == 0x0004))
                {
                    System.Boolean isCheckTarget = false;
                    // With bit 8 set, the host-name check is skipped when the request's host is an
                    // IPv4 literal; a DNS name or an IPv6 host is still checked. This assumes
                    // sender is an HttpWebRequest.
                    if ((SslPlocyMode & 0x0008) == 0x0008)
                    {
                        //IPoとホスト名確認行うか？
                        isCheckTarget = (Uri.CheckHostName((sender as HttpWebRequest).Address.Host) != UriHostNameType.IPv4);

                    }
                    else
                    {//IPoとホスト名確認行う
                        isCheckTarget = true;
                    }
                    //検証
                    if (isCheckTarget &&
                        (sslPolicyErrors &
                        SslPolicyErrors.RemoteCertificateNameMismatch) ==
                        SslPolicyErrors.RemoteCertificateNameMismatch)
                    {
                        CommonUtil.Log("FaceMatching", CommonUtil.Level.Error, "証明書名が不一致です。");
                        customSslPolicyError = (int)SslPolicyErrorsJsonCustom.NameMismatch;
                        ret = false;
                    }
                }
            }

            // When this returns false, HttpWebRequest fails the request with a WebException.
            return ret;
        }

        /// <summary>
        /// Adds a setting's bit only when its value is exactly 1. Example:
        /// CertificateConfirmation=1, FqdnConfirmation=1 and the rest 0 give 1 + 4 = 5, which
        /// checks the chain and the host name but accepts an expired certificate.
        /// </summary>
        private int getSslPolicy()
        {
            int retVal = 0;
            if (CommonUtil.GetAsInt("CertificateConfirmation") == 1)
            {
                retVal += 1;
            }
            if (CommonUtil.GetAsInt("ExpirationDateConfirmation") == 1)
            {
                retVal += 2;
            }
            if (CommonUtil.GetAsInt("FqdnConfirmation") == 1)
            {
                retVal += 4;
            }
            if (CommonUtil.GetAsInt("IpExclusionConfirmation") == 1)
            {
                retVal += 8;
            }
            return retVal;
        }

        private const int timeout = 3000;
        /// <summary>
        /// Returns true only when a response came back, and that response is closed at once. Any
        /// WebException yields false and is logged with customSslPolicyError; this includes a
        /// certificate the callback rejected or an error status from the camera. Any other
        /// exception also yields false.
        /// </summary>
        public bool ConnectCameraAndCheck(string ipAddr, int port, string user,string pass)
        {
            HttpWebResponse res = null;
            try
            {
                res = ConnectCamera(ipAddr,port,user,pass);
            }
            catch(WebException wex)
            {
                CommonUtil.Log("FaceMatching", CommonUtil.Level.Error, "ConnectCameraAndCheck WebException :" + wex.Message);
                CommonUtil.Log("FaceMatching", CommonUtil.Level.Error, "Policyerror = " + customSslPolicyError);
                return false;
            }
            catch (Exception ex)
            {
                CommonUtil.Log("FaceMatching", CommonUtil.Level.Error, "ConnectCameraAndCheck other exception :" + ex.Message);

                return false;
            }
            finally
            {
                if (res != null)
                {
                    res.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a GET to the https URL made from ipAddr and port, with no path, and returns the
        /// raw response. Errors while building the request are logged and rethrown as a
        /// WebException; errors from GetResponse pass through unchanged.
        /// </summary>
        private HttpWebResponse ConnectCamera(string ipAddr, int port, string user, string pass)
        {
            HttpWebRequest req = null;
            try
            {
                string url = "https://" + ipAddr + ":" + port;
                // HTTPリクエスト作成

                req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "GET";

                // REQ_TIMEOUT is read in milliseconds and used for both the connect timeout and
                // the read/write timeout. An empty or null value means 30000 ms; a non-numeric
                // value throws and is rethrown as a WebException.
                string strTimeout = XmlConfig.GetXmlConfigInfo(XmlConfig.REQ_TIMEOUT);
                int time = 30000;

                if (!string.IsNullOrEmpty(strTimeout))
                {
                    time = int.Parse(strTimeout);
                }

                req.Timeout = time;
                req.ReadWriteTimeout = time;

                // Credentials are attached only when both user and password are non-empty;
                // otherwise the request is sent without them. A null user or password throws here.
                if (user.Length != 0 && pass.Length != 0)
                {
                    req.Credentials = new NetworkCredential(user, pass);
                    req.AllowAutoRedirect = false;
                }
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                CommonUtil.Log("FaceMatching", CommonUtil.Level.Error, "例外捕捉 : " + ex.Message + "\n" + ex.Source + "\n" + ex.StackTrace);
                throw new WebException("", ex);
            }
            return (HttpWebResponse)req.GetResponse();
        }

    }
}
