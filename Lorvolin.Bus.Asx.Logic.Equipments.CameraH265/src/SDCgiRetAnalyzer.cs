using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// SD メモリカードの CGI（SD_*_Cgi）の応答: the HTTP status and the answer's lines as name/value
    /// pairs in order ("name=value"; setdata's "NAME,\"value\""), or the bytes of a downloaded file.
    /// </summary>
    public class SDCgiAnswer
    {
        public HttpStatusCode StatusCode = HttpStatusCode.InternalServerError;
        public readonly List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();
        public byte[] Data;

        /// <summary>The first value of the name; null when the answer has none.</summary>
        public string Get(string name)
        {
            foreach (KeyValuePair<string, string> v in Values)
            {
                if (v.Key == name)
                {
                    return v.Value;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// SD メモリカードの CGI の解析（SDMemoryCardCgiComponent: UID, search, file ids, settings, download）
    /// </summary>
    public class SDCgiRetAnalyzer : ICgiRetAnalyzer, ICgiDlRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            SDCgiAnswer answer = new SDCgiAnswer();
            answer.StatusCode = authenticationErr ? HttpStatusCode.Unauthorized : statusCode;
            if (HttpStatusCode.OK == statusCode && !string.IsNullOrEmpty(cgi))
            {
                foreach (string line in cgi.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = line.IndexOf('=');
                    int comma = line.IndexOf(',');
                    int at = (0 < eq && (comma < 0 || eq < comma)) ? eq : comma;
                    if (0 < at)
                    {
                        answer.Values.Add(new KeyValuePair<string, string>(line.Substring(0, at).Trim(), line.Substring(at + 1).Trim().Trim('"')));
                    }
                }
            }
            return answer;
        }

        public object Analyze(string cgi, byte[] aryHttpBody, HttpStatusCode statusCode, bool authenticationErr)
        {
            SDCgiAnswer answer = new SDCgiAnswer();
            answer.StatusCode = authenticationErr ? HttpStatusCode.Unauthorized : statusCode;
            if (HttpStatusCode.OK == statusCode && null != aryHttpBody)
            {
                answer.Data = aryHttpBody;
            }
            return answer;
        }
    }
}
