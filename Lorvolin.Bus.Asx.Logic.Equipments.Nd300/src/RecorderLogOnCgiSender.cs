/*
 * Logs on to and off from a recorder over HTTP CGI calls, for a caller that keeps the returned
 * recorder UID between the two calls. AcquireRecorderUId sends the start CGI, and its reply is
 * cast to RecorderLogOnInfoData. When that reply asks for authentication, it scrambles the user
 * name and password with the returned KeyCode and sends the login CGI. On Success it stores the
 * UID and sends the screen CGI. ReleaseRecorderUId later sends the logout CGI with that UID. Both
 * methods log elapsed milliseconds taken from Environment.TickCount and catch only WebException,
 * so any other exception reaches the caller.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// Cgi送受信クラス.
    /// </summary>
    public static class RecorderLogOnCgiSender
    {
        /// <summary>
        /// ログ区分.
        /// </summary>
        private const string LogSection = "Nd300";

        /// <summary>
        /// 暗号化する文字配列の長さを取得する.
        /// </summary>
        private const int CRYPTSIZ = 32;

        /// <summary>
        /// 録画機UIDを取得する.
        /// </summary>
        /// <param name="hostName">名称</param>
        /// <param name="httpPort">HTTPポート</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="recorderPass">パスワード</param>
        /// <param name="proxySetting">プロキシ設定の有無</param>
        /// <param name="proxyName">プロキシ名称</param>
        /// <param name="proxyPort">プロキシポート</param>
        /// <param name="recorderUId">録画機UID</param>
        /// <returns>ログオン結果</returns>
        public static LogOnResult AcquireRecorderUId(
            string hostName, int httpPort, string userName, SecureString recorderPass, bool proxySetting, string proxyName, int proxyPort, ref string recorderUId)
        {
            // Start tick, subtracted from a later TickCount so the log shows the elapsed
            // milliseconds of the whole exchange.
            int tc = Environment.TickCount;
            APLog.Print(LogSection, APLog.LogLevel.Trace, "RecorderLogOnCgiSender AcquireRecorderUId Start");
            // 録画機ログオン情報クラス
            RecorderLogOnInfoData recorderLogOnInfoData = new RecorderLogOnInfoData();

            // 録画機UID初期化
            recorderUId = string.Empty;

            // Only WebException is handled here, so other exceptions from the connection or the
            // casts propagate.
            try
            {
                // The one connection object is reused for the start, login and screen CGI calls.
                HttpConnection conn = new HttpConnection(
                    hostName, httpPort, proxyName, proxyPort, proxySetting, false);

                /* 録画機アクセスCGI送信 */
                recorderLogOnInfoData = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(
                    conn, "ND300_Start_Cgi", new string[] { CgiSender.GetRandomValue, });

                // A null reply from the start CGI skips every later call and ends as CGIError at
                // the null check below.
                if (recorderLogOnInfoData != null)
                {
                    // 認証要求あり場合
                    if (recorderLogOnInfoData.AttestationFlg)
                    {
                        /* 暗号化 */
                        string encodeUserName = crypt(recorderLogOnInfoData.KeyCode, userName);
                        // The SecureString overload decodes the password to a plain string and
                        // then applies the same scrambling as the user name.
                        string encodeRecPass = crypt(recorderLogOnInfoData.KeyCode, recorderPass);

                        /* 録画機UID取得CGI送信 */
                        recorderLogOnInfoData = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(
                            conn, "ND300_Login_Cgi",
                            new string[] { encodeUserName, encodeRecPass, recorderLogOnInfoData.KeyCode, CgiSender.GetRandomValue, });
                    }

                    // ログイン時の結果判定
                    if (recorderLogOnInfoData != null && recorderLogOnInfoData.LoginResult == LogOnResult.Success)
                    {
                        // recorderUId is only filled on Success. In every other case it stays the
                        // empty string set before the try block.
                        recorderUId = recorderLogOnInfoData.RecUID;

                        /* Screen.cgi送信 */
                        CgiSender.Instance.CallCgi(conn, "ND300_Screen_Cgi", new string[] { recorderLogOnInfoData.RecUID, CgiSender.GetRandomValue, });
                    }

                }
            }
            catch (WebException webEx)
            {
                // Elapsed time up to the exception. The method returns from this catch, so the
                // end-time subtraction below is not reached.
                tc = Environment.TickCount - tc;
                APLog.Print(LogSection, APLog.LogLevel.Trace, "RecorderLogOnCgiSender ex=" + webEx.Message);
                APLog.Print(LogSection, APLog.LogLevel.Trace, "RecorderLogOnCgiSender ★TimeOut AcquireRecorderUId Time=" + tc);

                // If the exception comes from the screen CGI, recorderUId has already been set
                // even though CommunicationError is returned.
                return LogOnResult.CommunicationError;
            }
            tc = Environment.TickCount - tc;
            APLog.Print(LogSection, APLog.LogLevel.Trace, "RecorderLogOnCgiSender AcquireRecorderUId End Time=" + tc);
            // Null here means the start or the login CGI returned null.
            if (recorderLogOnInfoData == null)
            {
                return LogOnResult.CGIError;
            }
            // Any result the analyzer produced is passed through, including failure codes such as
            // UnregisteredUser.
            return recorderLogOnInfoData.LoginResult;
        }

        /// <summary>
        /// 録画機UIDを解放する.
        /// </summary>
        /// <param name="hostName">名称</param>
        /// <param name="httpPort">HTTPポート</param>
        /// <param name="proxySetting">プロキシ設定の有無</param>
        /// <param name="proxyName">プロキシ名称</param>
        /// <param name="proxyPort">プロキシポート</param>
        /// <param name="recorderUId">録画機UID</param>
        public static void ReleaseRecorderUId(
            string hostName, int httpPort, bool proxySetting, string proxyName, int proxyPort, string recorderUId)
        {
            // Start tick for the elapsed-time log lines.
            int tc = Environment.TickCount;
            APLog.Print(LogSection, APLog.LogLevel.Trace, "RecorderLogOnCgiSender ReleaseRecorderUId Start");
            // A WebException during logout is only logged. The method has no return value, so the
            // caller cannot tell whether the UID was released.
            try
            {
                HttpConnection conn = new HttpConnection(
                    hostName, httpPort, proxyName, proxyPort, proxySetting, false);
                /* 録画機UID解放CGI送信 */
                CgiSender.Instance.CallCgi(conn, "ND300_Logout_Cgi", new string[] { recorderUId, CgiSender.GetRandomValue, });
            }
            catch (WebException webEx)
            {
                tc = Environment.TickCount - tc;
                APLog.Print(LogSection, APLog.LogLevel.Trace, "RecorderLogOnCgiSender ex=" + webEx.Message);
                APLog.Print(LogSection, APLog.LogLevel.Trace, "RecorderLogOnCgiSender ★TimeOut ReleaseRecorderUId Time=" + tc);
            }
            tc = Environment.TickCount - tc;
            APLog.Print(LogSection, APLog.LogLevel.Trace, "RecorderLogOnCgiSender ReleaseRecorderUId End Time=" + tc);
        }

        #region Private メソッド
        /// <summary>
        /// データを暗号化する.
        /// </summary>
        /// <param name="codeKey">暗号化コードキー</param>
        /// <param name="codeWord">暗号化コードワード</param>
        /// <returns>暗号化後の文字列</returns>
        private static string crypt(string codeKey, string codeWord)
        {
            // Turns codeWord into a 64-character lowercase hex string. The text is taken as ASCII
            // bytes, and the standard ASCII encoder writes '?' for any character outside ASCII. It
            // is zero-padded or cut to 32 bytes, and each byte is then mixed with the previous
            // output byte and with every key character.
            APLog.Print(LogSection, APLog.LogLevel.Trace, "RecorderLogOnCgiSender crypt");
            /* 暗号格納配列 */
            byte[] cryptDat = new byte[CRYPTSIZ];
            /* パス格納配列 */
            byte[] codeData = new byte[CRYPTSIZ];
            /* 暗号化コードの生成 */
            // 文字列をByte型配列を変換
            byte[] codeArray = Encoding.ASCII.GetBytes(codeWord);
            // Byte型配列をリサイズする
            Array.Copy(codeArray, codeData, Math.Min(codeArray.Length, CRYPTSIZ));
            // Byte型配列を初期化
            codeArray.Initialize();
            // 文字列へ変換するStreamBilder
            StringBuilder retCrypt = new StringBuilder();
            // All 32 positions are processed even for a short codeWord, so the padding zeros are
            // scrambled too and the output length never changes.
            for (int codeCount = 0; codeCount < CRYPTSIZ; codeCount++)
            {
                byte moji = codeData[codeCount];
                // Chaining: every byte after the first is XORed with the previous output byte, so
                // a change early in the input alters every later output byte.
                if (codeCount != 0)
                {
                    moji ^= cryptDat[codeCount - 1];
                }
                // Each key character is applied in turn. An empty codeKey skips this loop, leaving
                // only the chaining.
                for (int codeKeyCount = 0; codeKeyCount < codeKey.Length; codeKeyCount++)
                {
                    // 文字列をByte型配列を変換(1バイト)
                    codeArray = Encoding.ASCII.GetBytes(codeKey.Substring(codeKeyCount, 1));
                    // Byte型配列の1つめの要素を取得
                    byte key = codeArray[0];
                    // Example: moji 0x41 with key 0x31 gives 0x41^0x31=0x70, then 0x70-0x31=0x3F.
                    // A negative difference wraps in the default unchecked context, e.g. 0x10 with
                    // 0x31 gives 0x21-0x31=-16, stored as 0xF0.
                    moji = (byte)((moji ^ key) - key);
                }

                // The stored byte feeds the chaining XOR of the next position.
                cryptDat[codeCount] = moji;
                // Two hex digits per byte, with a leading zero where needed, so 32 bytes always
                // give 64 characters.
                retCrypt.Append(string.Format("{0:x2}", cryptDat[codeCount]));
            }

            return retCrypt.ToString();
        }

        /// <summary>
        /// データを暗号化する (オーバーローダ).
        /// </summary>
        /// <param name="codeKey">暗号化コードキー</param>
        /// <param name="secureCodeWord">暗号化コードワード</param>
        /// <returns>暗号化後の文字列</returns>
        private static string crypt(string codeKey, SecureString secureCodeWord)
        {
            // The password exists as a plain managed string from here until the scrambling is
            // done.
            string codeWord = SecureStringConverter.Decode(secureCodeWord);
            return crypt(codeKey, codeWord);
        }
        #endregion
    }
}
