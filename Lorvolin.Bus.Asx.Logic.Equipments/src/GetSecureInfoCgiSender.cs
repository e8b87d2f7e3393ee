/*
 * Asks a recorder, under a given uid, for its HTTPS encryption settings and license counts, and
 * parses the reply into a GetSecureInfoData. The sender turns a WebException into CannotConnect.
 * The analyzer checks authentication first, then the status and body. It then reads four required
 * integers and two lists of per-channel integers. Every value must parse as a non-negative int.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 録画装置の Get_Secure_Info.cgi（aplxml\CgiLib.xml の GetSecureInfo_Cgi）をログオンしたUIDで送り、
    /// HTTPS暗号化通信の設定とライセンス数を得る。
    /// </summary>
    public static class GetSecureInfoCgiSender
    {
        /// <summary>
        /// This key is passed to CgiSender.CallCgi. The cast to GetSecureInfoData requires that
        /// this CGI yields one.
        /// </summary>
        private const string CGI_ID = "GetSecureInfo_Cgi";

        public static GetSecureInfoData GetSecureInfo(HttpConnection httpConnection, string uid)
        {
            APLog.Print("Equipments", APLog.LogLevel.DEBUG, "GetSecureInfoCgiSender.GetSecureInfo()");
            try
            {
                // The uid goes between the CGI key and GetRandomValue. Only WebException is
                // caught.
                return (GetSecureInfoData)CgiSender.Instance.CallCgi(httpConnection, CGI_ID, uid, CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print("Equipments", APLog.LogLevel.DEBUG, "GetSecureInfoCgiSender.GetSecureInfo() ★WebException ex=" + ex.ToString());
                return new GetSecureInfoData(CatalogInfoCallCgiResult.CannotConnect, null);
            }
        }
    }

    /// <summary>
    /// Get_Secure_Info.cgi の応答（"名前=値" の行: SEC_CONNECTION, SEC_HTTPS_PORT, SEC_TOTAL_LICENSES,
    /// SEC_SETPED_LICENSES, チャンネルごとの SEC_HTTPS_STATUS_n, SEC_ENC_STATUS_n）を読む
    /// </summary>
    public class GetSecureInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            if (authenticationErr)
            {
                return new GetSecureInfoData(CatalogInfoCallCgiResult.Unauthorized_Auth, null);
            }
            if (statusCode != HttpStatusCode.OK || string.IsNullOrEmpty(cgi))
            {
                return new GetSecureInfoData(CatalogInfoCallCgiResult.FailedToCallCgi, null);
            }
            Dictionary<string, string> lines = CapabilityCgiRetAnalyzer.ReadLines(cgi);
            int connection, httpsPort, total, setted;
            // All four values are required. The || chain stops at the first one that is missing,
            // is not numeric or is negative, and that gives FailedToAnalyze.
            if (!ReadInt(lines, "SEC_CONNECTION", out connection) || !ReadInt(lines, "SEC_HTTPS_PORT", out httpsPort)
                || !ReadInt(lines, "SEC_TOTAL_LICENSES", out total) || !ReadInt(lines, "SEC_SETPED_LICENSES", out setted))
            {
                return new GetSecureInfoData(CatalogInfoCallCgiResult.FailedToAnalyze, null);
            }
            // Either list may be empty. Its length is not checked against the license counts or
            // against the other list.
            return new GetSecureInfoData(CatalogInfoCallCgiResult.Ok, new GetSecureInfoItem(connection, httpsPort, total, setted,
                ReadList(lines, "SEC_HTTPS_STATUS_"), ReadList(lines, "SEC_ENC_STATUS_")));
        }

        private static bool ReadInt(Dictionary<string, string> lines, string name, out int value)
        {
            string text;
            // Setting the value first assigns the out parameter even when the key is missing. When
            // the method returns false, the value has no meaning.
            value = -1;
            // A text such as "-3" parses but is rejected by the 0 <= value test.
            return lines.TryGetValue(name, out text) && int.TryParse(text, out value) && 0 <= value;
        }

        /// <summary>prefix1, prefix2 ... の値を、番号の続く限り読む</summary>
        private static List<int> ReadList(Dictionary<string, string> lines, string prefix)
        {
            List<int> list = new List<int>();
            int value;
            // Numbering starts at 1 and follows list.Count, so reading stops at the first gap or
            // invalid value. For example, _1=0, _2=1, _4=1 gives [0, 1], and _4 is never read.
            while (ReadInt(lines, prefix + (list.Count + 1), out value))
            {
                list.Add(value);
            }
            return list;
        }
    }
}
