/*
 * Sends the concurrent-access-license CGIs to a device through CgiSender and retries when a call
 * throws. Send builds its query from the use flag and, when asked, an identifier taken from the
 * local MAC address. That address is looked up once and then cached in a static property that
 * every caller shares. Both methods make up to retryCount + 1 attempts, stop at the first one that
 * returns without throwing, and return null if no attempt succeeds.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System;
using System.Threading;
using System.Net;


namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// Apart from LocalMacAddress the class holds no state, and that cached address is visible to
    /// every caller in the process.
    /// </summary>
    public static class ConcurrentAccessLicenseCgiSender
    {
        // 端末のマックアドレス(nullは送信しない)
        public static string LocalMacAddress { get; set; } = string.Empty;

        /// <summary>
        /// 同時アクセスライセンスCGIを送信する。
        /// </summary>
        /// <param name="conn">IPアドレス、ユーザー名、パスワード、認証方式、SSL、プロキシの情報を保持しているHttpConnectionのインスタンス</param>
        /// <param name="retryCount">CGI送信失敗時のリトライ回数</param>
        /// <param name="userRetrySleep">CGI送信失敗時にリトライ間隔をトレースに出力するかどうかをしてしたのパラメータで設定する。</param>
        /// <param name="isLicenseUse">ライセンス使用時はtrue、未使用時はfalse</param>
        /// <returns>null以外の場合、HTTPステータスコード
        /// </returns>
        public static Nullable<HttpStatusCode> Send(HttpConnection conn, int retryCount, bool userRetrySleep, bool isLicenseUse, bool isIdentifier)
        {
            Nullable<HttpStatusCode> ret = null;
            string query = string.Empty;

            // The query begins with "1" when the license is in use and "2" otherwise. With an
            // identifier it becomes, for example, "1&IDENTIFIER=" followed by the address.
            if (isLicenseUse)
            {
                query += "1";
            }
            else
            {
                query += "2";
            }
            if (isIdentifier)
            {
                if (string.IsNullOrEmpty(LocalMacAddress))
                {
                    // The address is looked up only while the cache is empty, and its hyphens are
                    // removed before it is cached and sent.
                    LocalMacAddress = NetworkAdapterSettingManager.Instance.MacAddr.Replace("-", "");
                    if (string.IsNullOrEmpty(LocalMacAddress))
                    {
                        // With no address available the method returns null before any CGI is
                        // sent, the same value a run of failed attempts gives.
                        return ret;
                    }
                }

                query += "&IDENTIFIER=" + LocalMacAddress;
            }

            // i runs from 0 to retryCount inclusive, so a retryCount of 2 allows at most three
            // calls, and a negative count sends nothing and returns null.
            for (int i = 0; i <= retryCount; i++)
            {
                try
                {
                    // The cast is inside the try, so a result of an unexpected type counts as a
                    // failed attempt and is retried.
                    ret = (HttpStatusCode)CgiSender.Instance.CallCgi(conn, Const.CgiName.ConcurrentAccessLicense_Cgi, query, CgiSender.GetRandomValue);

                    break;
                }
                catch (Exception ex)
                {
                    ret = null;
                    APLog.PrintEx("ASM300", APLog.LogLevel.INFO, "Error:" + ex);
                    if (userRetrySleep == true)
                    {
                        // The three-second pause follows every failed attempt, the last one
                        // included, so a final failure still waits before returning.
                        Thread.Sleep(3000);
                    }
                }
            }
            return ret;

        }
        /// <summary>
        /// 同時アクセスライセンスチェックCGI
        /// </summary>
        /// <param name="conn">IPアドレス、ユーザー名、パスワード、認証方式、SSL、プロキシの情報を保持しているHttpConnectionのインスタンス</param>
        /// <returns>
        ///   true:リース中既学習
        ///   false:リース中のみ未学習
        /// </returns>
        public static Nullable<bool> SendLicenseCheck(HttpConnection conn, int retryCount, bool userRetrySleep)
        {
            Nullable<bool> ret = null;

            // Same retry loop as Send: at most retryCount + 1 calls, a three-second wait after
            // each failure when userRetrySleep is true, and null if none succeeds.
            for (int i = 0; i <= retryCount; i++)
            {
                try
                {
                    // Because the cast to bool is inside the try, a result that is not a bool is
                    // logged and retried like any other exception.
                    ret = (bool)CgiSender.Instance.CallCgi(conn, Const.CgiName.ConcurrentAccessLicenseCheck_Cgi);

                    break;
                }
                catch (Exception ex)
                {
                    ret = null;
                    APLog.PrintEx("ASM300", APLog.LogLevel.INFO, "Error:" + ex);
                    if (userRetrySleep == true)
                    {
                        Thread.Sleep(3000);
                    }
                }
            }
            return ret;
        }
    }
}
