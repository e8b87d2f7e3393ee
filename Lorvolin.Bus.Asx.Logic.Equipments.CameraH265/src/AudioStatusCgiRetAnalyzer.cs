/*
 * Turns the body of the camera's audio status CGI response into a CameraAudioInfo. Analyze strips
 * script blocks and HTML tags with ClearHtmlTag, splits the remaining text into key/value pairs
 * with SplitString, and then reads aEnable, aOutUID and aOutStatus from that dictionary. Result
 * stays NG unless the status code is OK, the body is non-empty and an aEnable key is present.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>CGI戻り値解析</summary>
    public class AudioStatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// カメラの音声制御CGIを解析する
        /// </summary>
        /// <param name="cgi">CGI戻り値</param>
        /// <param name="statusCode">HTTPレスポンスコード</param>
        /// <param name="authenticationErr">認証エラー:true、認証OK:false</param>
        /// <returns>音声送受信状態</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusCgiRetAnalyzer.Analyze()");
            CameraAudioInfo info = new CameraAudioInfo();

            // NG is the default, so a non-OK status code, an empty body or a missing aEnable key
            // all return NG with no other field set.
            info.Result = CameraAudioResult.NG;

            if (HttpStatusCode.OK == statusCode && !string.IsNullOrEmpty(cgi))
            {
                // Example: "<html><body>aEnable=inout<br>\naOutUID=5\naOutStatus=on</body></html>"
                // becomes three lines and three entries, giving Both, OutUid "5" and On.
                Dictionary<string, string> ret = SplitString(ClearHtmlTag(cgi));

                if (ret.ContainsKey("aEnable") == true)
                {
                    // Both "1" and "in" map to Receive; any other value leaves AudioMode as
                    // constructed, but Result is still set to OK below.
                    switch (ret["aEnable"])
                    {
                        case "0":
                            info.AudioMode = AudioMode.None;
                            break;
                        case "1":
                        case "in":
                            info.AudioMode = AudioMode.Receive;
                            break;
                        case "out":
                            info.AudioMode = AudioMode.Send;
                            break;
                        case "inout":
                            info.AudioMode = AudioMode.Both;
                            break;
                        case "inout_full":
                            info.AudioMode = AudioMode.RecvDuplex;
                            break;
                    }

                    info.Result = CameraAudioResult.OK;

                    // aOutStatus is read only when aOutUID is present; values other than "on" and
                    // "off" leave OutStatus as constructed.
                    if (ret.ContainsKey("aOutUID") == true)
                    {
                        info.OutUid = ret["aOutUID"];

                        if (ret.ContainsKey("aOutStatus") == true)
                        {
                            switch (ret["aOutStatus"])
                            {
                                case "on":
                                    info.OutStatus = OutStatus.On;
                                    break;
                                case "off":
                                    info.OutStatus = OutStatus.Off;
                                    break;
                            }
                        }
                    }
                }

            }

            return info;
        }


        private static string ClearHtmlTag(string html)
        {
            // Script and noscript blocks are removed with their content first, so script text
            // cannot survive as lines that look like key=value pairs; the tag pass after it
            // removes only the tags and keeps the text between them.
            Regex regexScript = new Regex("<(no)?script.*?script>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Regex regexTag = new Regex("<.*?>", RegexOptions.Singleline);
            string strRet;

            strRet = regexScript.Replace(html, "");
            strRet = regexTag.Replace(strRet, "");

            return strRet;
        }

        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {

            Dictionary<string, string> ret = new Dictionary<string, string>();

            string[] newLine = new string[] { "\n" , "\r\n"};
            string[] separator = new string[] { "=" };

            string[] split = cgiRetStr.Split(newLine, StringSplitOptions.RemoveEmptyEntries);

            foreach (string s in split)
            {
                // Only the first two pieces are used, so "a=b=c" yields a→b and "a=" is skipped;
                // because empty pieces are dropped, "a==b" still yields a→b.
                string[] str = s.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                if (str.Length >= 2)
                {
                    // A key that appears twice makes Dictionary.Add throw ArgumentException, which
                    // Analyze does not catch.
                    ret.Add(str[0].Trim(), str[1].Trim());
                }
            }

            return ret;
        }
    }
}
