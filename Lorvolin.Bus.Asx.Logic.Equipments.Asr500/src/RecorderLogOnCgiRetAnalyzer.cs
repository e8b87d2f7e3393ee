/*
 * Builds an ASR500LogOnInfoData from a log-on reply. Status 200 OK gives result Ok and keeps the
 * reply body as the session ID. Any other status gives AccessError and leaves the session ID
 * unset.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    #region public class : RecorderLogOnCgiRetAnalyzer
    /// <summary>
    /// RecorderLogOnCgi結果解析クラス。
    /// </summary>
    public class RecorderLogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// 返却値をチェック。
        /// </summary>
        /// <param name="cgi">返却のあったCgiString</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="authenticationErr">認証エラーフラグ</param>
        /// <returns>処理結果</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogOnCgiRetAnalyzer.Analyze()");

            ASR500LogOnInfoData info = new ASR500LogOnInfoData();

            if (System.Net.HttpStatusCode.OK == statusCode)
            {
                info.LoginResult = LogOnResult.Ok;
                // The whole body is stored unchanged, with no trimming or parsing.
                info.SessionID = cgi;
            }
            else
            {
                // The constructor already set this same value; SessionID stays null on this path.
                info.LoginResult = LogOnResult.AccessError;
            }

            return info;
        }
        #endregion
    }
    #endregion
}
