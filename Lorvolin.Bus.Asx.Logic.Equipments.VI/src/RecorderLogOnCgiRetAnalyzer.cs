/*
 * Turns the HTTP result of the logon CGI into a VILogOnInfoData, with the status code alone
 * deciding the outcome.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    using System.Net;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// VIログオン処理のCGI結果アナライザ クラス
    /// </summary>
    public class RecorderLogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// CGI結果アナライザ
        /// </summary>
        /// <param name="cgi">Cgi</param>
        /// <param name="statusCode">HTTPリクエストのステータス</param>
        /// <param name="authenticationErr">認証エラー</param>
        /// <returns>処理結果</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogOnCgiRetAnalyzer.Analyze()");

            // The data object starts as IllegalUser.
            VILogOnInfoData analyzeData = new VILogOnInfoData();

            // ログオン成功時
            if (HttpStatusCode.OK == statusCode)
            {
                // On status 200, the whole response text is kept as the session ID, which
                // AcquireRecorderUId then returns as the recorder UID.
                analyzeData.LoginResult = LogOnResult.OK;
                analyzeData.SessionID = cgi;
            }
            else
            {
                // Any other status, including 401 or 500, gives IllegalUser and leaves the session
                // ID null.
                analyzeData.LoginResult = LogOnResult.IllegalUser;
            }

            return analyzeData;
        }
    }
}
