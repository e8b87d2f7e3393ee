/*
 * Judges a mask-release CGI reply only by its HTTP status: the result is true for 200 OK and false
 * for any other code. The body text and the authentication flag do not affect the result.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// MASK解除CGIのレスポンスを解析するクラスです。
    /// </summary>
    public class MaskCgiAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// レスポンスを解析します。
        /// HTTP通信結果がOKの場合はtrue、それ以外はfalseを返します。
        /// </summary>
        /// <param name="cgi">CGI返却文字列</param>
        /// <param name="statusCode">HTTP通信結果コード</param>
        /// <returns>解析結果</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            if (statusCode == HttpStatusCode.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
