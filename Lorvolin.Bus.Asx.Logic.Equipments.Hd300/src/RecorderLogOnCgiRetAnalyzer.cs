/*
 * Turns the HD300 log-on CGI reply into a RecorderLogOnInfoData. For a 200 OK reply, the body is
 * searched in order for a quoted key, a UID that ends at an ampersand, and an error code that ends
 * at a semicolon; the first one found decides the result. StrFind cuts out each value, and
 * SetLoginResultErr maps an error code to a LogOnResult. A non-OK status yields Timeout, and an OK
 * body with none of these markers keeps the OtherErr set by the data class constructor.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// ログオン/ログオフ用のCGIレスポンス解析を行うアナライザクラスです。
    /// </summary>
    public class RecorderLogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// 接続数オーバー判定用
        /// </summary>
        private const string EXCESS_ERR = "\"01\"";

        /// <summary>
        /// user数オーバー判定用
        /// </summary>
        private const string USER_ERR = "\"02\"";

        /// <summary>
        /// ネットワーク接続不可判定用
        /// </summary>
        private const string NWIMPOSSIBLE_ERR = "\"03\"";

        /// <summary>
        /// ホストエラー判定用
        /// </summary>
        private const string HOST_ERR = "\"04\"";

        /// <summary>
        /// システムエラー判定用
        /// </summary>
        private const string SYSTEM_ERR = "\"99\"";

        /// <summary>
        /// 取得値無効判定用
        /// </summary>
        private const string OTHER_ERR = "-1";

        /// <summary>
        /// レスポンスを解析します。
        /// </summary>
        /// <param name="cgi">CGI返却文字列</param>
        /// <param name="statusCode">HTTP通信結果コード</param>
        /// <returns>解析結果</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "RecorderLogOnCgiRetAnalyzer.Analyze()");

            RecorderLogOnInfoData recorderLogOnInfo = new RecorderLogOnInfoData();
            string infoStr = string.Empty;        //情報格納用

            if (HttpStatusCode.OK == statusCode)
            {
                if (!string.IsNullOrEmpty(cgi))
                {
                    // logパスワード取得
                    if (StrFind("strKey = \"", "\"", cgi, out infoStr))
                    {
                        // A key reply sets AttestationFlg and KeyCode but leaves LoginResult at
                        // OtherErr. A key also takes priority over any UID or error code in the
                        // same body.
                        recorderLogOnInfo.AttestationFlg = true;
                        recorderLogOnInfo.KeyCode = infoStr;
                    }
                    // uid取得
                    else if (StrFind("UID=", "&", cgi, out infoStr))
                    {
                        //ログイン成功
                        recorderLogOnInfo.RecUID = infoStr;
                        // For example, a body containing UID=abc&x=1 yields RecUID abc and
                        // Success.
                        recorderLogOnInfo.LoginResult = LogOnResult.Success;
                    }
                    // エラーコード取得
                    else if (StrFind("AS60_ERR=", ";", cgi, out infoStr))
                    {
                        // The error value keeps its double quotes, because StrFind returns the raw
                        // text before the semicolon. A quoted 02 therefore matches USER_ERR and
                        // maps to Full.
                        recorderLogOnInfo.LoginResult = SetLoginResultErr(infoStr);
                    }
                }
            }
            else
            {
                // Any status other than 200 OK is reported as Timeout, whatever the body holds.
                recorderLogOnInfo.LoginResult = LogOnResult.Timeout;
            }

            return recorderLogOnInfo;
        }

        /// <summary>
        /// 検索文字と終端文字の間の文字列を取得します。
        /// </summary>
        /// <param name="KeyWord">検索文字</param>
        /// <param name="KeyWordEnd">検索語終端文字</param>
        /// <param name="cgiRetStr">検索対象文字</param>
        /// <param name="info">取得した文字列</param>
        /// <returns>取得できた場合true</returns>
        private static bool StrFind(string KeyWord, string KeyWordEnd, string cgiRetStr, out string info)
        {
            string searchstr = cgiRetStr;
            info = string.Empty;
            int searchlen = KeyWord.Length;
            // Only the first occurrence of KeyWord is used, and the value runs up to the first
            // KeyWordEnd after it.
            int keyindex = searchstr.IndexOf(KeyWord);

            // An empty KeyWord would match at index 0, so a positive keyword length is also
            // required.
            if ((-1 < keyindex) && 0 < (searchlen))
            {
                searchstr = searchstr.Substring(keyindex + searchlen);
                int keyend = searchstr.IndexOf(KeyWordEnd);
                // keyend 0 means an empty value, and it is rejected just like a missing
                // terminator. For example, UID=& gives false.
                if (0 < keyend && -1 != keyend)
                {
                    info = searchstr.Substring(0, keyend);
                    // A value of -1 counts as not found, so Analyze moves on to the next marker.
                    // In that case info still holds -1.
                    if (!OTHER_ERR.Equals(info))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// ログオンエラー時格納関数
        /// </summary>
        /// <param name="ErrCode">エラー判定文字</param>
        /// <returns>ログオンエラー時格納結果</returns>
        private static LogOnResult SetLoginResultErr(string ErrCode)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "RecorderLogOnCgiRetAnalyzer.SetLoginResultErr()");
            // Codes are matched as exact strings, including their quotes. An unquoted 01 or any
            // unknown code falls through to OtherErr.
            switch (ErrCode)
            {
                case EXCESS_ERR:
                    return LogOnResult.Excess;
                case USER_ERR:
                    return LogOnResult.Full;
                case NWIMPOSSIBLE_ERR:
                    return LogOnResult.NwImpossible;
                case HOST_ERR:
                    return LogOnResult.Host;
                case SYSTEM_ERR:
                    return LogOnResult.SystemErr;
                default:
                    return LogOnResult.OtherErr;
            }
        }
    }
}
