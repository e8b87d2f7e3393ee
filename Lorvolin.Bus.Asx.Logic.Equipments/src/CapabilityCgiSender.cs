/*
 * Fetches a camera's capability list over HTTP and turns its "name=value" reply into a dictionary.
 * Send passes the connection and the CGI id to CgiSender and casts whatever comes back to
 * CapabilityInfoItem. CapabilityCgiRetAnalyzer builds that item from the raw reply text, using
 * ReadLines to split it into pairs.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラの能力情報（aplxml\CgiLib.xml の Capability_Cgi、"名前=値" の行）を取得する。
    /// </summary>
    public static class CapabilityCgiSender
    {
        private const string CGI_ID = "Capability_Cgi";

        public static CapabilityInfoItem Send(HttpConnection httpConnection)
        {
            APLog.Print("Equipments", APLog.LogLevel.DEBUG, "CapabilityCgiSender.Send()");
            try
            {
                // Only WebException is caught here. The returned object is cast directly, so
                // anything other than a CapabilityInfoItem for this CGI id throws
                // InvalidCastException to the caller.
                return (CapabilityInfoItem)CgiSender.Instance.CallCgi(httpConnection, CGI_ID, CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print("Equipments", APLog.LogLevel.DEBUG, "CapabilityCgiSender.Send() ★WebException ex=" + ex.ToString());
                // A network failure is reported as Ng instead of being thrown, so the caller
                // always gets an item back.
                CapabilityInfoItem item = new CapabilityInfoItem();
                item.Result = CapabilityCgiResult.Ng;
                return item;
            }
        }
    }

    /// <summary>能力情報の応答を読む</summary>
    public class CapabilityCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            CapabilityInfoItem item = new CapabilityInfoItem();
            if (authenticationErr || statusCode != HttpStatusCode.OK || string.IsNullOrEmpty(cgi))
            {
                // Data and ConvertedData stay unset on this path, so readers must check Result
                // before using them.
                item.Result = CapabilityCgiResult.Ng;
                return item;
            }
            item.Data = cgi;
            item.ConvertedData = ReadLines(cgi);
            // A 200 reply with text but no usable "name=value" line, such as "OK", becomes
            // FormatError.
            item.Result = (item.ConvertedData.Count == 0) ? CapabilityCgiResult.FormatError : CapabilityCgiResult.Ok;
            return item;
        }

        /// <summary>"名前=値" の行を読む（"=" のない行は読まない）</summary>
        internal static Dictionary<string, string> ReadLines(string text)
        {
            Dictionary<string, string> lines = new Dictionary<string, string>();
            // Splitting on both CR and LF and dropping empty entries handles CRLF, bare LF and
            // blank lines the same way.
            foreach (string line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = line.IndexOf('=');
                // A line starting with "=" is skipped because its name would be empty. Only the
                // first "=" splits the line, so "a=b=c" gives a → "b=c".
                if (0 < eq)
                {
                    // The indexer is used, so a later line with the same name overwrites the
                    // earlier one.
                    lines[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return lines;
        }
    }
}
