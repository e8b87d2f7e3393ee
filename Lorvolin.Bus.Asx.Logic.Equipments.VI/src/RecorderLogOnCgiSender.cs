/*
 * Sends the recorder's viewing logon and logout CGIs. AcquireRecorderUId sends ASR500_Start_Cgi
 * without SSL and casts the reply to VILogOnInfoData. On OK, it returns that reply's session ID as
 * the UID. ReleaseRecorderUId sends ASR500_Logout_Cgi with that UID. Both time their call with
 * Environment.TickCount and log the elapsed milliseconds.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    using System;
    using System.Net;
    using System.Security;
    using System.Text;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// VIマネージャのCGI送信部品
    /// </summary>
    public static class RecorderLogOnCgiSender
    {
        /// <summary>暗号化サイズ</summary>
        private const int CRYPTSIZ = 0x20;

        /// <summary>
        /// Asr500 視聴用ログオンCGIを送り、録画機材のユーザIDを取得
        /// </summary>
        /// <param name="hostName">随時したASR500HostName (視聴)</param>
        /// <param name="httpPort">随時したHttpPort (視聴)</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="recorderPass">録画機材ログオン パスワード</param>
        /// <param name="proxySetting">Proxyサーバ使用フラグ</param>
        /// <param name="proxyName">Proxyサーバのホスト名</param>
        /// <param name="proxyPort">Proxyサーバのポート番号</param>
        /// <param name="maxCameraCount">カメラ同時接続台数</param>
        /// <param name="recorderUId">取得したユーザID</param>
        /// <returns>ログオン処理結果</returns>
        public static LogOnResult AcquireRecorderUId(string hostName, int httpPort, string userName, SecureString recorderPass, bool proxySetting, string proxyName, int proxyPort, int maxCameraCount, ref string recorderUId)
        {
            // TickCount gives milliseconds, and the later subtraction yields the elapsed time
            // written to the trace.
            int time = Environment.TickCount;
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogOnCgiSender.AcquireRecorderUId() Start");
            // Starts as IllegalUser, the VILogOnInfoData default, and is replaced only by a
            // successful CallCgi.
            VILogOnInfoData recData = new VILogOnInfoData();
            // Cleared first so that every failure path leaves the caller's UID empty.
            recorderUId = string.Empty;

            try
            {
                // SSL is fixed off for this request, whereas logout takes an ssl flag.
                HttpConnection conn = new HttpConnection(
                        hostName,
                        httpPort,
                        proxyName,
                        proxyPort,
                        proxySetting,
                        false);

                // No session parameter is sent; the result is cast to VILogOnInfoData, the type
                // that RecorderLogOnCgiRetAnalyzer returns.
                recData = (VILogOnInfoData)CgiSender.Instance.CallCgi(
                    conn,
                    "ASR500_Start_Cgi",
                    CgiSender.GetRandomValue);
            }
            catch (WebException e)
            {
                // Any WebException from the connection or the call is reported as ConnectTimeOut,
                // whatever its cause.
                time = Environment.TickCount - time;
                APLog.Print("VI", APLog.LogLevel.Trace, "Asr500 " + e.Message);
                APLog.Print("VI", APLog.LogLevel.Trace, "Asr500 ★TimeOut AcquireRecorderUId Time=" + time);
                return LogOnResult.ConnectTimeOut;
            }

            time = Environment.TickCount - time;
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogOnCgiSender.AcquireRecorderUId() End time=" + time);

            // On a successful logon the session ID of the reply is handed out as the recorder UID;
            // otherwise recorderUId stays empty.
            if (recData.LoginResult == LogOnResult.OK)
            {
                recorderUId = recData.SessionID;
            }

            // Callers get OK with a UID, IllegalUser with an empty UID, or ConnectTimeOut.
            return recData.LoginResult;
        }

        /// <summary>
        /// Asr500 視聴用ログアウトCGIを送り、視聴用ログアウトする
        /// </summary>
        /// <param name="hostName">随時したASR500HostName (視聴/設定)</param>
        /// <param name="httpPort">随時したHttpPort (視聴/設定)</param>
        /// <param name="proxySetting">Proxyサーバ使用フラグ</param>
        /// <param name="proxyName">Proxyサーバのホスト名</param>
        /// <param name="proxyPort">Proxyサーバのポート番号</param>
        /// <param name="recorderUId">取得したユーザID</param>
        /// <param name="ssl">SSLフラグ</param>
        public static void ReleaseRecorderUId(string hostName, int httpPort, bool proxySetting, string proxyName, int proxyPort, string recorderUId, bool ssl)
        {
            int time = Environment.TickCount;
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogOnCgiSender.ReleaseRecorderUId() Start");

            try
            {
                // Unlike logon, this request uses the given ssl flag together with the proxy
                // settings.
                HttpConnection conn = new HttpConnection(
                    hostName,
                    httpPort,
                    proxyName,
                    proxyPort,
                    proxySetting,
                    ssl);

                // The UID is sent as the CGI parameter, and the reply is not examined.
                CgiSender.Instance.CallCgi(
                    conn,
                    "ASR500_Logout_Cgi",
                    recorderUId,
                    CgiSender.GetRandomValue);
            }
            catch (WebException e)
            {
                // A WebException is logged and swallowed; the method has no return value through
                // which to report it.
                time = Environment.TickCount - time;
                APLog.Print("VI", APLog.LogLevel.Trace, "Asr500 " + e.Message);
                APLog.Print("VI", APLog.LogLevel.Trace, "Asr500 ★TimeOut ReleaseRecorderUId Time=" + time);
            }

            time = Environment.TickCount - time;
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogOnCgiSender.ReleaseRecorderUId() End time=" + time);
        }

        /// <summary>
        /// 暗号インターフェース
        /// </summary>
        /// <param name="codeKey">Key</param>
        /// <param name="codeWord">暗号文</param>
        /// <returns>処理結果</returns>
        private static string crypt(string codeKey, string codeWord)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogOnCgiSender.crypt()");
            // Input longer than 32 ASCII bytes is cut to 32; shorter input is zero-padded to
            // 32 bytes.
            byte[] dst = new byte[CRYPTSIZ];
            byte[] src = new byte[CRYPTSIZ];
            byte[] bData = Encoding.ASCII.GetBytes(codeWord);
            Array.Copy(bData, src, Math.Min(bData.Length, CRYPTSIZ));
            bData.Initialize();

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < CRYPTSIZ; i++)
            {
                byte code = src[i];

                if (i != 0)
                {
                    code ^= dst[i - 1];
                }

                for (int j = 0; j < codeKey.Length; j++)
                {
                    bData = Encoding.ASCII.GetBytes(codeKey.Substring(j, 1));
                    byte kc = bData[0];

                    code = (byte)((code ^ kc) - kc);
                }

                dst[i] = code;
                sb.Append(string.Format(null, "{0:x2}", dst[i]));
            }

            return sb.ToString();
        }
    }
}
