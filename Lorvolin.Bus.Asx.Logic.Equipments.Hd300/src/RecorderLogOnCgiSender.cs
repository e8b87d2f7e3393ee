/*
 * Logs on to the recorder over HTTP CGI calls and later releases the session. AcquireRecorderUId
 * calls the start CGI on one connection; if the reply carries a key, it encrypts the user name and
 * password with that key and sends the login CGI. On success it keeps the returned UID and sends a
 * screen CGI with the camera count and the current time. ReleaseRecorderUId sends the logout CGI
 * with that UID. A WebException is turned into RecorderConnectionError during logon, but is only
 * logged during release.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Security;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    public static class RecorderLogOnCgiSender
    {
        /// <summary>
        /// HD300暗号化標準サイズ(文字列数)
        /// </summary>
        private const int CRYPTSIZ = 32;

        /// <summary>
        /// HD300端末認証ユーザIDをレコーダから取得します。
        /// </summary>
        /// <param name="userName">ユーザ名</param>
        /// <param name="recorderPass">パスワード</param>
        /// <param name="recorderUId">取得したHD300端末認証ユーザID</param>
        /// <returns>サインイン結果</returns>
        public static LogOnResult AcquireRecorderUId(string hostName, int httpPort,
            string userName, SecureString recorderPass,
            bool proxySetting, string proxyName, int proxyPort,
            int maxCameraCount, ref string recorderUId)
        {
            int start = System.Environment.TickCount;
            APLog.Print("Hd300", APLog.LogLevel.A_ERR, "RecorderLogOnCgiSender.AcquireRecorderUId() Start");
            RecorderLogOnInfoData lo = new RecorderLogOnInfoData();
            // Cleared first so that a logon that fails or raises a WebException hands back an
            // empty UID.
            recorderUId = string.Empty;
            try
            {
                // HTTPコネクション作成
                HttpConnection conn = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, false);

                // The reply is cast to RecorderLogOnInfoData, so the start CGI must produce that
                // type; a result that is neither null nor that type would throw
                // InvalidCastException.
                lo = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(conn, "HD300_Start_Cgi", CgiSender.GetRandomValue);

                if (lo != null)
                {
                    // Set only when the start reply held a key. In that case lo is replaced by the
                    // login reply, and only that reply's result and UID are used from here on.
                    // Without a key, the start reply's own result stands.
                    if (lo.AttestationFlg)
                    {
                        String argString  = crypt(lo.KeyCode, userName);
                        String argString2 = crypt(lo.KeyCode, recorderPass);
                        // The key itself is sent along with the two encrypted values.
                        lo = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(conn, "HD300_Login_Cgi", argString, argString2, lo.KeyCode, CgiSender.GetRandomValue);
                    }
                    if (lo.LoginResult == LogOnResult.Success)
                    {
                        recorderUId = lo.RecUID;
                        //800(ログオン成功時)をHD300に通知
                        string camera_max = string.Empty;
                        // Only 9 and 16 are accepted. Any other count throws ArgumentException
                        // after recorderUId has already been set. Because only WebException is
                        // caught, that exception leaves the method.
                        switch (maxCameraCount)
                        {
                            case 9:
                                camera_max = "90";  //HD300の値と異なるので変換
                                break;
                            case 16:
                                camera_max = "160"; //HD300の値と異なるので変換
                                break;
                            default:
                                APLog.Print("Hd300", APLog.LogLevel.A_ERR, "RecorderLogOnCgiSender.AcquireRecorderUId() 例外処理Start");
                                System.ArgumentException ae = new System.ArgumentException("HD300最大カメラ登録数が9CHと16CHではない値が渡されました。");
                                throw ae;
                        }
                        DateTime dt = DateTime.Now;
                        // ToString("00") leaves a four-digit year as four digits, and Remove(0, 2)
                        // keeps its last two. The value sent is yyMMddHHmmss plus "00", which is
                        // 14 digits.
                        String year = dt.Year.ToString("00").Remove(0, 2);
                        String month = dt.Month.ToString("00");
                        String day = dt.Day.ToString("00");
                        String hour = dt.Hour.ToString("00");
                        String minute = dt.Minute.ToString("00");
                        String sec = dt.Second.ToString("00");
                        CgiSender.Instance.CallCgi(conn, "HD300_Screen_Cgi", camera_max, lo.RecUID, year + month + day + hour + minute + sec + "00", CgiSender.GetRandomValue);
                    }
                }
            }
            catch (WebException wex)
            {
                int end = System.Environment.TickCount;
                int lTime = end - start;
                APLog.Print("Hd300", APLog.LogLevel.A_ERR, "HD300 " + wex.Message);
                APLog.Print("Hd300", APLog.LogLevel.A_ERR, "HD300 ★TimeOut AcquireRecorderUId Time=" + lTime);
                // Returns before the closing timing log, so only the elapsed time above is
                // recorded for this path.
                return LogOnResult.RecorderConnectionError;
            }
            int finish = System.Environment.TickCount;
            int Time = finish - start;
            APLog.Print("Hd300", APLog.LogLevel.A_ERR, "RecorderLogOnCgiSender.AcquireRecorderUId() End time=" + Time);
            return lo.LoginResult;
        }

        /// <summary>
        /// HD300recUID開放を要求します。
        /// </summary>
        /// <param name="recorderUId">格納していたHD300recorderUId</param>
        public static void ReleaseRecorderUId(string hostName, int httpPort,
            bool proxySetting, string proxyName, int proxyPort, string recorderUId)
        {
            int start = System.Environment.TickCount;
            APLog.Print("Hd300", APLog.LogLevel.A_ERR, "RecorderLogOnCgiSender.ReleaseRecorderUId() Start");
            try
            {
                // HTTPコネクション作成
                HttpConnection conn = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, false);
                // No result is read or returned. A WebException is logged below and the caller is
                // not told.
                CgiSender.Instance.CallCgi(conn, "HD300_Logout_Cgi", recorderUId, CgiSender.GetRandomValue);
            }
            catch (WebException wex)
            {
                int end = System.Environment.TickCount;
                int lTime = end - start;
                APLog.Print("Hd300", APLog.LogLevel.A_ERR, "HD300 " + wex.Message);
                APLog.Print("Hd300", APLog.LogLevel.A_ERR, "HD300 ★TimeOut ReleaseRecorderUId Time=" + lTime);
            }
            int finish = System.Environment.TickCount;
            int Time = finish - start;
            APLog.Print("Hd300", APLog.LogLevel.A_ERR, "RecorderLogOnCgiSender.ReleaseRecorderUId() End time=" + Time);
        }

        //--- ここからHD300暗号化ロジック ---//
        private static string crypt(string codeKey, string codeWord)
        {
            APLog.Print("Hd300", APLog.LogLevel.A_ERR, "RecorderLogOnCgiSender.crypt()");

            byte[] target_bytes = new byte[CRYPTSIZ];
            byte[] plain_bytes = new byte[CRYPTSIZ];
            // The word is ASCII-encoded, then cut or zero-padded to exactly CRYPTSIZ bytes. A word
            // longer than 32 characters loses its tail.
            byte[] bytes = Encoding.ASCII.GetBytes(codeWord);
            Array.Copy(bytes, plain_bytes, Math.Min(bytes.Length, CRYPTSIZ));
            bytes.Initialize();

            StringBuilder sb = new StringBuilder();

            // Each output byte is the plain byte XORed with the previous output byte, which chains
            // the bytes, then passed once through every key character. Example: plain byte 0x41 at
            // i = 0 with a single key character of code 0x01 gives (0x41 ^ 0x01) - 1 = 0x3F.
            for (int i = 0; i < CRYPTSIZ; i++)
            {
                int wk = plain_bytes[i];
                if (i != 0)
                {
                    wk = wk ^ (int)target_bytes[i - 1];
                }
                for (int j = 0; j < codeKey.Length; j++)
                {
                    // Each key character is taken as its ASCII byte, so a non-ASCII character is
                    // encoded as '?'.
                    bytes = Encoding.ASCII.GetBytes(codeKey.Substring(j, 1));
                    char ch = (char)bytes[0];
                    wk = (wk ^ ch) - ch;
                }
                // The cast keeps only the low 8 bits, so a negative result from the subtraction
                // wraps within a byte.
                target_bytes[i] = (byte)(wk);
                // Two lowercase hex digits per byte, so the result is always 64 characters.
                sb.Append(String.Format("{0:x2}", target_bytes[i]));
            }
            return sb.ToString();
        }

        private static string crypt(string codeKey, SecureString secureCodeWord)
        {
            // The password is held as a plain string only for this call, then encrypted by the
            // string overload.
            string plain_codeWord = SecureStringConverter.Decode(secureCodeWord);
            return crypt(codeKey, plain_codeWord);
        }
    }
}
