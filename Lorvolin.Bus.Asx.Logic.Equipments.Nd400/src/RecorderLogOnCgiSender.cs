/*
 * Logs on to an Nd400 recorder through a chain of HTTP CGI calls and returns the recorder UID.
 * Each AcquireRecorderUId variant sends the start CGI first. If that reply asks for
 * authentication, the user name and password are encoded with the reply's key code by crypt and
 * sent in a login CGI, and an OK result copies RecUID into the ref argument. Only the first
 * variant then sends a screen CGI, and only the "forSec" variant reports whether authentication
 * was asked for. Every call builds its own HttpConnection, puts a random value last in its CGI
 * arguments, and turns a WebException into ContactError or, for logout, into a log line.
 */
using System;
using System.Net;
using System.Security;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// HTTPによるCGIリクエスト送信を実施するクラス
    /// </summary>
    public static class RecorderLogOnCgiSender
    {
        /// <summary>
        /// Fixed length in bytes of the encoded buffer, so crypt always returns 64 hex characters;
        /// a word longer than 32 ASCII bytes is cut and a shorter one is padded with zero bytes.
        /// </summary>
        private const int CRYPTSIZ = 32;

        #region パブリック メソッド

        public static LogOnResult AcquireRecorderUId(string hostName,
            int httpPort,
            string userName,
            SecureString recorderPass,
            bool proxySetting,
            string proxyName,
            int proxyPort,
            bool ssl,
            ref string recorderUId)
        {
            int time = Environment.TickCount;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() Start");
            RecorderLogOnInfoData retData = new RecorderLogOnInfoData();
            // Cleared before any request, so the caller gets an empty UID unless the final reply
            // is OK.
            recorderUId = string.Empty;
            try
            {
                HttpConnection conn = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, ssl, false);

                retData = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(
                    conn,
                    "ND400_Start_Cgi",
                    new string[] { CgiSender.GetRandomValue });

                if (retData != null)
                {
                    //認証あり
                    if (true == retData.AttestationFlg)
                    {
                        // The same key code encodes both values and is also sent back as the third
                        // login argument.
                        string cryptUserStr = crypt(retData.KeyCode, userName);
                        string cryptPassStr = crypt(retData.KeyCode, recorderPass);

                        // The login reply replaces the start reply; when no authentication is
                        // asked for, the start reply's own LoginResult and RecUID decide the
                        // outcome.
                        retData = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(
                            conn,
                            "ND400_Login_Cgi",
                            new string[] { cryptUserStr, cryptPassStr, retData.KeyCode, CgiSender.GetRandomValue });
                    }

                    //レスポンスをチェック
                    if (LogOnResult.OK == retData.LoginResult)
                    {
                        recorderUId = retData.RecUID;
                        // Sent only after a successful logon and with the new UID; its reply is
                        // not read.
                        CgiSender.Instance.CallCgi(
                            conn,
                            "ND400_Screen_Cgi",
                            new string[] { retData.RecUID, CgiSender.GetRandomValue });
                    }
                }
            }
            catch (System.Net.WebException wEx)
            {
                // Elapsed milliseconds from Environment.TickCount, used only for the debug log.
                time = Environment.TickCount - time;
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() ★WebException ex=" + wEx.Message);
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() time=" + time);
                // Only a WebException maps to ContactError; other exceptions pass on to the
                // caller.
                return LogOnResult.ContactError;
            }

            time = Environment.TickCount - time;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() End time=" + time);

            return retData.LoginResult;
        }

        /// <summary>
        /// Same flow as AcquireRecorderUId without the screen CGI, and it also reports through
        /// isUserAuth whether the recorder asked for authentication.
        /// </summary>
        public static LogOnResult AcquireRecorderUIdforSec(string hostName,
            int httpPort,
            string userName,
            SecureString recorderPass,
            bool proxySetting,
            string proxyName,
            int proxyPort,
            bool ssl,
            ref string recorderUId,
            ref bool isUserAuth)
        {
            int time = Environment.TickCount;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() Start");
            RecorderLogOnInfoData retData = new RecorderLogOnInfoData();
            recorderUId = string.Empty;
            // Reset first, so it is true only when the start reply set AttestationFlg, and it
            // stays true even if the login that follows fails.
            isUserAuth = false;

            try
            {
                HttpConnection conn = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, ssl, false);

                retData = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(
                    conn,
                    "ND400_Start_Cgi",
                    new string[] { CgiSender.GetRandomValue });

                if (retData != null)
                {
                    //認証あり
                    if (true == retData.AttestationFlg)
                    {
                        // Set before the login request, so a WebException during login still
                        // leaves it true.
                        isUserAuth = true;
                        string cryptUserStr = crypt(retData.KeyCode, userName);
                        string cryptPassStr = crypt(retData.KeyCode, recorderPass);

                        retData = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(
                            conn,
                            "ND400_Login_Cgi",
                            new string[] { cryptUserStr, cryptPassStr, retData.KeyCode, CgiSender.GetRandomValue });
                    }
                    //レスポンスをチェック
                    if (LogOnResult.OK == retData.LoginResult)
                    {
                        recorderUId = retData.RecUID;
                    }
                }
            }
            catch (System.Net.WebException wEx)
            {
                time = Environment.TickCount - time;
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() ★WebException ex=" + wEx.Message);
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() time=" + time);
                return LogOnResult.ContactError;
            }

            time = Environment.TickCount - time;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() End time=" + time);

            return retData.LoginResult;
        }

        /// <summary>
        /// Same flow as AcquireRecorderUId with neither the screen CGI nor the authentication flag.
        /// </summary>
        public static LogOnResult AcquireRecorderUIdOnly(string hostName,
            int httpPort,
            string userName,
            SecureString recorderPass,
            bool proxySetting,
            string proxyName,
            int proxyPort,
            bool ssl,
            ref string recorderUId)
        {
            int time = Environment.TickCount;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() Start");
            RecorderLogOnInfoData retData = new RecorderLogOnInfoData();
            recorderUId = string.Empty;
            try
            {
                HttpConnection conn = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, ssl, false);

                retData = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(
                    conn,
                    "ND400_Start_Cgi",
                    new string[] { CgiSender.GetRandomValue });

                if (retData != null)
                {
                    //認証あり
                    if (true == retData.AttestationFlg)
                    {
                        string cryptUserStr = crypt(retData.KeyCode, userName);
                        string cryptPassStr = crypt(retData.KeyCode, recorderPass);

                        retData = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(
                            conn,
                            "ND400_Login_Cgi",
                            new string[] { cryptUserStr, cryptPassStr, retData.KeyCode, CgiSender.GetRandomValue });
                    }

                    //レスポンスをチェック
                    if (LogOnResult.OK == retData.LoginResult)
                    {
                        recorderUId = retData.RecUID;
                    }
                }
            }
            catch (System.Net.WebException wEx)
            {
                time = Environment.TickCount - time;
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() ★WebException ex=" + wEx.Message);
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() time=" + time);
                return LogOnResult.ContactError;
            }

            time = Environment.TickCount - time;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() End time=" + time);

            return retData.LoginResult;
        }

        /// <summary>
        /// Sends the logout CGI for the given UID; the reply is not read, and a WebException is
        /// only logged, so the caller never sees a connection error.
        /// </summary>
        public static void ReleaseRecorderUId(
            string hostName, int httpPort, bool proxySetting, string proxyName, int proxyPort, string recorderUId, bool ssl)
        {
            int time = Environment.TickCount;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.ReleaseRecorderUId() Start");
            try
            {
                HttpConnection conn = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, ssl, false);

                CgiSender.Instance.CallCgi(
                conn,
                "ND400_Logout_Cgi",
                new string[] { recorderUId, CgiSender.GetRandomValue });
            }
            catch (System.Net.WebException wEx)
            {
                time = Environment.TickCount - time;
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.ReleaseRecorderUId() ★WebException ex=" + wEx.Message);
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.ReleaseRecorderUId() time=" + time);
            }

            time = Environment.TickCount - time;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.ReleaseRecorderUId() End time=" + time);
        }

        #endregion

        #region プライベート メソッド

        /// <summary>
        /// Encodes codeWord as a chain over 32 bytes. Each byte starts as the word byte, is XORed
        /// with the previous output byte (except at index 0), and then goes through b = (b ^ c) - c
        /// for every key character c in order. Example with key "A" (0x41) and word "a": byte 0 is
        /// (0x61 ^ 0x41) - 0x41 = 0x20 - 0x41, which wraps to 0xDF, giving "df". Byte 1 is (0x00 ^
        /// 0xDF ^ 0x41) - 0x41 = 0x5D, giving "5d".
        /// </summary>
        private static string crypt(string codeKey, string codeWord)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.crypt()");

            byte[] strBin = new byte[CRYPTSIZ];
            byte[] key = new byte[CRYPTSIZ];

            byte[] byteArr = System.Text.Encoding.ASCII.GetBytes(codeWord);
            // Copies at most 32 bytes; the rest of key stays zero, so short words are padded with
            // zeros.
            Array.Copy(byteArr, key, Math.Min(byteArr.Length, CRYPTSIZ));
            byteArr.Initialize();

            StringBuilder enStr = new StringBuilder();

            for (int i = 0; i < CRYPTSIZ; i++)
            {
                byte tempByte = key[i];
                if (i != 0)
                {
                    // Chaining makes every output byte depend on all earlier word bytes.
                    tempByte ^= strBin[i - 1];
                }

                // With an empty key this loop does nothing, and the output is just the chained XOR
                // of the word bytes.
                for (int k = 0; k < codeKey.Length; k++)
                {
                    // Encoding.ASCII turns any non-ASCII key character into '?' (0x3F).
                    byteArr = System.Text.Encoding.ASCII.GetBytes(codeKey.Substring(k, 1));
                    byte tempKey = byteArr[0];
                    // The byte cast wraps the subtraction modulo 256, so a negative difference
                    // becomes a high byte value.
                    tempByte = (byte)((tempByte ^ tempKey) - tempKey);
                }

                strBin[i] = tempByte;
                // Lowercase two-digit hex, which gives two characters per byte and 64 in total.
                enStr.Append(String.Format("{0:x2}", strBin[i]));
            }

            return enStr.ToString();
        }

        /// <summary>
        /// Overload for SecureString passwords: the value is decoded to a plain string and then
        /// encoded exactly like the user name.
        /// </summary>
        private static string crypt(string codeKey, SecureString secureCodeWord)
        {
            string codeWord = SecureStringConverter.Decode(secureCodeWord);
            return crypt(codeKey, codeWord);
        }

        #endregion
    }
}
