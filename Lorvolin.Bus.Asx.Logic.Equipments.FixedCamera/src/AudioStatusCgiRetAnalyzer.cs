/*
 * Turns the body of the camera's audio-status CGI response into a CameraAudioInfo. Analyze first
 * checks the HTTP status and the body. It then strips HTML markup with ClearHtmlTag and splits the
 * remaining text into key/value pairs with SplitString. Finally it maps the aEnable, aOutUID and
 * aOutStatus values onto the result. The result starts as CguError and becomes Success only when
 * an aEnable key is found.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// Analyze returns its CameraAudioInfo typed as object to fit ICgiRetAnalyzer, so callers cast
    /// it back.
    /// </summary>
    public class AudioStatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// ステータスを返すメソッドです。
        /// </summary>
        /// <param name="cgi">CGIの戻り値</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="authenticationErr">認証エラー情報</param>
        /// <returns>カメラ音声情報</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusCgiRetAnalyzer.Analyze()");

            CameraAudioInfo audioInfo = new CameraAudioInfo();
            // The result stays CguError for a non-200 status, a null or empty body, or a body with
            // no aEnable key.
            audioInfo.Result = CameraAudioResult.CguError;
            if (HttpStatusCode.OK == statusCode && !String.IsNullOrEmpty(cgi))
            {
                // Tags are removed before splitting, so "<p>aEnable=in</p>" parses as the pair
                // aEnable / in.
                Dictionary<string, string> cgiItem = SplitString(ClearHtmlTag(cgi));
                if (cgiItem.ContainsKey("aEnable"))
                {
                    // "1" and "in" both map to Record, and "inout" maps to Intercom. Any other
                    // value leaves AudioMode at the constructor's default, but the result is still
                    // marked Success below.
                    switch (cgiItem["aEnable"])
                    {
                        case "0":
                            audioInfo.AudioMode = AudioMode.None;
                            break;
                        case "1":
                        case "in":
                            audioInfo.AudioMode = AudioMode.Record;
                            break;
                        case "out":
                            audioInfo.AudioMode = AudioMode.Play;
                            break;
                        case "inout":
                            audioInfo.AudioMode = AudioMode.Intercom;
                            break;
                        case "inout_full":
                            audioInfo.AudioMode = AudioMode.Conference;
                            break;
                        default:
                            break;
                    }
                    audioInfo.Result = CameraAudioResult.Success;
                    // aOutStatus is read only when aOutUID is present. Without a UID, OutStatus
                    // keeps its default even if the status key exists.
                    if (cgiItem.ContainsKey("aOutUID"))
                    {
                        audioInfo.OutUid = cgiItem["aOutUID"];
                        if (cgiItem.ContainsKey("aOutStatus"))
                        {
                            switch (cgiItem["aOutStatus"])
                            {
                                case "on":
                                    audioInfo.OutStatus = OutStatus.On;
                                    break;
                                case "off":
                                    audioInfo.OutStatus = OutStatus.Off;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            return audioInfo;
        }

        /// <summary>
        /// HTML タグを除去する
        /// </summary>
        private static string ClearHtmlTag(string html)
        {
            // The first pattern removes script and noscript blocks together with their content,
            // matching lazily up to the nearest "script>". The second then removes every remaining
            // tag. Reversing the order would strip only the script tags and leave the script text
            // in the output.
            Regex scriptRegex = new Regex("<(no)?script.*?script>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Regex stylesRegex = new Regex("<.*?>", RegexOptions.Singleline);

            string str = scriptRegex.Replace(html, "");
            str = stylesRegex.Replace(str, "");
            return str;
        }

        /// <summary>
        /// CGIの戻り値を分割する
        /// </summary>
        private static Dictionary<string, string> SplitString(String cgiRetStr)
        {
            Dictionary<string, string> retCgi = new Dictionary<string, string>();
            String[] split1 = new String[] { "\n", "\r\n" };
            String[] split2 = new String[] { "=" };

            // Line breaks of either style separate entries, and blank lines are dropped.
            foreach (String split1Str in cgiRetStr.Split(split1, StringSplitOptions.RemoveEmptyEntries))
            {
                // Because empty pieces are removed, "aOutUID=" yields one piece and is skipped,
                // and "k==v" yields k and v. For "k=v=w", only v is kept as the value.
                String[] split2Str = split1Str.Split(split2, StringSplitOptions.RemoveEmptyEntries);
                if (2 <= split2Str.Length)
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so a body that
                    // repeats a key makes Analyze throw.
                    retCgi.Add(split2Str[0].Trim(), split2Str[1].Trim());
                }
            }
            return retCgi;
        }
    }
}
