/*
 * Passes the log CGI body through unchanged when the HTTP status is 200 OK, and otherwise returns
 * the string NG. LogAcquisitionBase.ExecuteControl turns NG into -1001.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// ログ機能用のCGIレスポンス解析を行うアナライザクラスです。
    /// </summary>
    public class RecorderLogCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// レスポンスを解析します。
        ///
        /// </summary>
        /// <param name="cgi">CGI返却文字列</param>
        /// <param name="statusCode">HTTP通信結果コード</param>
        /// <returns>解析結果</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            string result = "NG";

            APLog.Print(
                "Hd300", APLog.LogLevel.DEBUG, "RecorderLogCgiRetAnalyzer.Analyze()");
            APLog.Print(
                "Hd300", APLog.LogLevel.DEBUG, "CGI送信status:" + statusCode);

            if (HttpStatusCode.OK == statusCode)
            {
                // An OK body is returned as it is, so an empty body later gets 1 from
                // LogTextConvert and a null body gets -1001 from ExecuteControl.
                return cgi;
            }

            return result;
        }
    }
}
