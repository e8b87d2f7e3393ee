/*
 * Interprets the text a Decoder control CGI returns. Analyze treats a non-OK HTTP status as
 * failure. For an OK status it strips script blocks and HTML tags from the body, splits the rest
 * into key=value pairs, and reports success only when no pair remains. Any pair is taken as an
 * error report: the digit after a known parameter name gives an area number, and the distinct
 * numbers go into ErrorNumberList.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Decoder
{
    /// <summary>
    /// Decoder制御CGI応答解析クラスです。
    /// </summary>
    public class DecoderControlCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public Object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderControlCgiRetAnalyzer.Analyze()");

            // 戻り値データ生成
            DecoderControlData retData = new DecoderControlData();
            // Starting from Ng means any path that does not set Ok, including every non-OK status,
            // reports failure, and ErrorNumberList is then left unset.
            retData.Result = DecoderControlResult.Ng;

            if (HttpStatusCode.OK == statusCode)
            {
                if (!String.IsNullOrEmpty(cgi))
                {
                    Dictionary<string, string> paramList = SplitString(ClearHtmlTag(cgi));

                    if (paramList.Count == 0)
                    {
                        retData.Result = DecoderControlResult.Ok;
                    }
                    else
                    {
                        List<int> errorNumberList = new List<int>();

                        // リストアップされたパラメータから使用されているエリア番号を抽出し、重複しないようにリストに保存する。
                        foreach (string param in paramList.Keys)
                        {
                            // A key with no known name or digit gives 0, so 0 can sit in the list
                            // beside real area numbers; for POS3 and PORT3 the list holds 3 once.
                            int areaNumber = GetAreaNumber(param);
                            if (!errorNumberList.Contains(areaNumber))
                            {
                                errorNumberList.Add(areaNumber);
                            }
                        }

                        retData.ErrorNumberList = errorNumberList;
                    }
                }
                else
                {
                    retData.Result = DecoderControlResult.Ok;
                }
            }

            return retData;
        }

        #region    プライベートメソッド
        /// <summary>
        /// HTMLタグ削除
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private static string ClearHtmlTag(string html)
        {
            Regex regexScript = new Regex(@"<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Regex regexTag = new Regex("<.*?>", RegexOptions.Singleline);

            // Script and noscript blocks are removed first so their contents go with them;
            // stripping plain tags first would leave the script text behind to be parsed.
            string s = regexScript.Replace(html, "");
            s = regexTag.Replace(s, "");

            return s;
        }

        /// <summary>
        /// 引数を解析する。
        /// </summary>
        /// <param name="cgiRetStr">GCIからの戻り値の本文</param>
        /// <returns>GCIからの戻り値のディクショナリ</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();

            string[] splitLineFeed = { "\r", "\n", "\r\n" };
            string[] splitEqual    = { "=" };

            string[] lineArray = cgiRetStr.Split(splitLineFeed, StringSplitOptions.RemoveEmptyEntries);

            foreach (string l in lineArray)
            {
                // For A=B=C only A and B are kept; a line such as A= or =B yields one element and
                // is skipped by the length check.
                string[] cgiRetElement = l.Split(splitEqual, StringSplitOptions.RemoveEmptyEntries);

                if (cgiRetElement.Length >= 2)
                {
                    // On a repeated key the first value stays and the later one is only logged.
                    if (!ret.ContainsKey(cgiRetElement[0].Trim()))
                    {
                        ret.Add(cgiRetElement[0].Trim(), cgiRetElement[1].Trim());
                    }
                    else
                    {
                        APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderControlCgiRetAnalyzer.SplitString() 重複パラメータ：" + cgiRetElement[0].Trim());
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the first digit after a known parameter name, e.g. "POS3" splits into {"", "3"}
        /// and gives 3; a key without a known name returns 0.
        /// </summary>
        private static int GetAreaNumber(string cgiRetStr)
        {
            string[] splitArray = new string[] { "PORT", "POS", "VCODEC", "RESOLUTION", "FRATE", "CATEGORY", "USR", "PASSWD", "TITLE" };
            // For USR12 the split gives {"", "12"} and only the first character is read, so the
            // result is 1, not 12.
            string[] tempArray = cgiRetStr.Split(splitArray, StringSplitOptions.None);

            if (tempArray.Length >= 2)
            {
                string areaPrm = tempArray[1].Trim();
                if (areaPrm.Length >= 1)
                {
                    areaPrm = areaPrm.Substring(0, 1);

                    int areaNumber = 0;
                    if (int.TryParse(areaPrm, out areaNumber))
                    {
                        return areaNumber;
                    }
                }
            }

            // Reached when no known name occurs, nothing follows it, or the next character is not
            // a digit, as in TITLEX.
            return 0;
        }
        #endregion
    }
}
