/*
 * Turns a CGI reply into a boxed bool from the HTTP status alone: true for 200 OK and false for
 * any other code. Neither the reply text nor the authentication flag is read.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    #region public class : MaskCgiAnalyzer

    /// <summary>
    /// MaskCgi返却値解析クラス。
    /// </summary>
    public class MaskCgiAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// 返却値をチェック。
        /// 何等か問題があった場合はfalseを返却。
        /// </summary>
        /// <param name="cgi">返却のあったCgiString</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="authenticationErr">認証エラーフラグ</param>
        /// <returns>処理結果</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // 取得成功の場合はtrue
            if (statusCode == HttpStatusCode.OK)
            {
                return true;
            }

            // Every status other than OK gives false, including other 2xx codes.
            return false;
        }
    }

    #endregion
}
