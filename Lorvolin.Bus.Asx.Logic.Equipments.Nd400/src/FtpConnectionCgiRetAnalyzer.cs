/*
 * Turns the HTTP status of an Nd400 CGI call into the string "OK" for 200 OK and "NG" for anything
 * else, ignoring the CGI name and the authentication-error flag.
 */
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// ND400機器 有線NWワーニング用 CGI結果受信オブジェクトクラス
    /// </summary>
    /// <remarks>
    /// HTTPレスポンスボディを解析し戻り値を生成する
    /// </remarks>
    public class FtpConnectionCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzerメンバ
        /// <summary>
        /// HTTPレスポンス解析オブジェクト
        /// </summary>
        /// <remarks>
        /// HTTPレスポンスボディを解析し戻り値を生成する
        /// </remarks>
        /// <param name="cgi">CGIコマンド名</param>
        /// <param name="statusCode">HTTPステータスコード</param>
        /// <returns>解析結果を表すＯＫ，ＮＧ</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // Defaults to NG, so every status other than 200, including other 2xx codes, yields
            // NG.
            string retResult = "NG";
            APLog.Print("Nd400", APLog.LogLevel.Debug, "FtpConnectionCgiRetAnalyzer.Analyze()");
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CGI送信status:" + statusCode.ToString());
            // 正常応答
            if (HttpStatusCode.OK == statusCode)
            {
                retResult = "OK";
            }

            return retResult;
        }
        #endregion
    }
}
