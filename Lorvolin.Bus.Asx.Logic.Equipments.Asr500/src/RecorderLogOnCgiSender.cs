/*
 * Sends the recorder's start and logout CGIs over HTTP without SSL, and holds a byte-chaining
 * encoder for code words. AcquireRecorderUId returns the log-on result of the start CGI and always
 * hands back an empty uid. ReleaseRecorderUId sends the logout for a given uid and only traces
 * failures. Both time the call with Environment.TickCount and trace the elapsed milliseconds.
 */
using System;
using System.Net;
using System.Security;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    #region public static class : RecorderLogOnCgiSender
    /// <summary>
    /// RecoderLogOn関連のCgi実行クラス。
    /// </summary>
    public static class RecorderLogOnCgiSender
    {
        /// <summary>
        /// コード暗号化時に利用する定数。
        /// </summary>
        private const int CRYPTSIZ = 32;

        //*********************************************
        // ログイン以下のネットワーク端末の個別確認用関数
        // ログイン処理ということで、ここに記述

        /// <summary>
        /// 装置へログオンする。
        /// </summary>
        /// <param name="hostName">装置ホスト名</param>
        /// <param name="httpPort">装置ポート番号</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="recorderPass">パスワード</param>
        /// <param name="proxySetting">プロキシ設定</param>
        /// <param name="proxyName">プロキシホスト名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="maxCameraCount">機器に設定されている最大カメラ接続台数</param>
        /// <param name="recorderUId">装置UID</param>
        /// <returns>ログオン結果</returns>
        public static LogOnResult AcquireRecorderUId(string hostName, int httpPort, string userName, SecureString recorderPass, bool proxySetting, string proxyName, int proxyPort, int maxCameraCount, ref string recorderUId)
        {

            int sding, edTime;
            sding = Environment.TickCount;

            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogOnCgiSender.AcquireRecorderUId() Start");
            ASR500LogOnInfoData info = new ASR500LogOnInfoData();
            // The start CGI yields no uid, so the ref parameter is cleared before the request and
            // stays empty on every return path.
            recorderUId = string.Empty;          // 機器から取得できないため空

            try
            {
                // The connection is built with the SSL flag false.
                HttpConnection connection = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, false, false);

                // Only a random value is sent. A result that is not an ASR500LogOnInfoData throws
                // InvalidCastException.
                info = (ASR500LogOnInfoData)CgiSender.Instance.CallCgi(connection, "ASR500_Start_Cgi", new string[] { CgiSender.GetRandomValue });
            }
            catch (System.Net.WebException ex)
            {
                edTime = Environment.TickCount - sding;

                APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, LogDef.THIS_NAME + " " + ex.Message);
                APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, LogDef.THIS_NAME + " ★TimeOut AcquireRecorderUId Time=" + edTime.ToString());

                // A WebException, such as a timeout, maps to RecorderConnectError, and other
                // exceptions pass to the caller.
                return LogOnResult.RecorderConnectError;
            }

            edTime = Environment.TickCount - sding;

            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogOnCgiSender.AcquireRecorderUId() End time=" + edTime.ToString());

            // The result is the LoginResult carried by the object the CGI call returned.
            return info.LoginResult;
        }

        /// <summary>
        /// 装置からログオフする。
        /// </summary>
        /// <param name="hostName">装置ホスト名</param>
        /// <param name="httpPort">装置ポート番号</param>
        /// <param name="proxySetting">プロキシ設定</param>
        /// <param name="proxyName">プロキシホスト名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="recorderUId">装置UID</param>
        public static void ReleaseRecorderUId(string hostName, int httpPort, bool proxySetting, string proxyName,
            int proxyPort, string recorderUId)
        {
            int sding, edTime;
            sding = Environment.TickCount;

            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogOnCgiSender.ReleaseRecorderUId() Start");

            try
            {
                HttpConnection connection =
                    new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, false, false);
                // The uid and a random value are sent, and the CGI result is not examined.
                CgiSender.Instance.CallCgi(connection, "ASR500_Logout_Cgi", new string[] { recorderUId, CgiSender.GetRandomValue });
            }
            catch (System.Net.WebException ex)
            {
                // A failed logout is only traced; the method still logs its end time and returns
                // normally, so the caller cannot detect it.
                edTime = Environment.TickCount - sding;

                APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, LogDef.THIS_NAME + " " + ex.Message);
                APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, LogDef.THIS_NAME + " ★TimeOut ReleaseRecorderUId Time=" + edTime.ToString());
            }

            edTime = Environment.TickCount - sding;

            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogOnCgiSender.ReleaseRecorderUId() End time=" + edTime.ToString());

        }

        #region 汎用
        /// <summary>
        /// コードを暗号化。
        /// </summary>
        /// <param name="codeKey">コード</param>
        /// <param name="codeWord">コード</param>
        /// <returns>
        /// 処理結果
        /// </returns>
        private static string crypt(string codeKey, string codeWord)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogOnCgiSender.crypt()");
            // Both buffers are 32 bytes, so the output is always 64 lowercase hex digits whatever
            // the code word length, and a shorter word is padded with zero bytes.
            byte[] en = new byte[CRYPTSIZ];
            byte[] tc = new byte[CRYPTSIZ];
            byte[] ch;

            ch = Encoding.ASCII.GetBytes(codeWord);   // UTF-8と置換
            // A code word longer than 32 ASCII bytes is cut to 32.
            System.Array.Copy(ch, tc, System.Math.Min(ch.Length, CRYPTSIZ));
            ch.Initialize();

            StringBuilder sb = new StringBuilder();
            // Each byte is first XORed with the previous output byte, so changing one input byte
            // alters every later output byte.
            for (int i = 0; i < CRYPTSIZ; i++)
            {
                byte tempcode = tc[i];

                // 前の暗号化に依存
                if (i != 0)
                {
                    tempcode ^= en[i - 1];
                }

                // Each key character in turn is then applied as (value XOR k) minus k, kept to a
                // byte. For input 0x41 and key "B" (0x42), 0x41^0x42 gives 0x03, and 0x03-0x42
                // wraps to 0xC1, written as "c1".
                for (int j = 0; j < codeKey.Length; j++)
                {
                    // Encoding.ASCII turns a non-ASCII key character into '?' (0x3F) before it is
                    // used.
                    ch = Encoding.ASCII.GetBytes(codeKey.Substring(j, 1));   // UTF-8と置換
                    byte key = ch[0];
                    tempcode = (byte)((tempcode ^ key) - key);
                }
                // 一旦の暗号化
                en[i] = tempcode;

                sb.Append(String.Format("{0:x2}",en[i]));

            }
            return sb.ToString();
        }
        #endregion

    }
    #endregion

}
