/*
 * Passes the reply text through when the HTTP status is 200 OK and returns "NG" for any other
 * status, tracing the status first. LogAcquisitionBase treats a result of "NG" as a failed send.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    #region public class : RecorderLogListCgiRetAnalyzer

    /// <summary>
    /// RecorderLogListCgi返却値解析クラス。
    /// </summary>
    public class RecorderLogCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// 返却値をチェック。
        /// 何等か問題があった場合は"NG"を返却。
        /// </summary>
        /// <param name="cgi">返却のあったCgiString</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="authenticationErr">認証エラーフラグ</param>
        /// <returns>処理結果</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            string cgiRet;
            cgiRet = "NG";
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogCgiRetAnalyzer.Analyze()");
            //ログ出力
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "CGI送信status:" + statusCode.ToString());
            // 取得成功の場合はCGI返却値を返す
            if (HttpStatusCode.OK == statusCode)
            {
                // On 200, the text is returned as is, even when it is empty or null.
                return cgi;
            }
            else
            {
                return cgiRet;
            }
        }
        #endregion
    }
}
