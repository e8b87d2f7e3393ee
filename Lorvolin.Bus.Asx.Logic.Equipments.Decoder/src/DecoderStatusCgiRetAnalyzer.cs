/*
 * Turns the body of a decoder status reply into a DecoderControlData. Script blocks and tags are
 * removed first, and the text is then split by line and '=' into a key-to-value dictionary. The
 * dScreen value becomes the screen split count. For each area 1 to 6, the title, sequence, model
 * type, four address parts and status are combined into one area item. Result becomes Ok only when
 * the status is 200, the body is non-empty and dScreen has a non-empty value; every other reply
 * stays NG.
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
    /// Decoderステータス取得CGI応答解析クラスです。
    /// </summary>
    public class DecoderStatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// authenticationErr is never read, so an authentication failure is only reflected through
        /// a non-200 status code leaving the Result at NG.
        /// </summary>
        public Object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderStatusCgiRetAnalyzer.Analyze()");

            // 戻り値データ生成
            DecoderControlData retData = new DecoderControlData();
            retData.Result = DecoderControlResult.Ng;

            // Both a 200 status and a non-empty body are required; otherwise Result stays NG.
            if ((HttpStatusCode.OK == statusCode) && (!String.IsNullOrEmpty(cgi)))
            {
                // Only text outside tags reaches the splitter, e.g. a body line of
                // "<b>dScreen=4</b>" becomes "dScreen=4".
                Dictionary<string, string> cgiRetDictionary = SplitString(ClearHtmlTag(cgi));
                if (cgiRetDictionary.Count > 0)
                {
                    // These are declared outside the area loop, but each one is reassigned on the
                    // way to building an item, so no value from an earlier area reaches a later
                    // one.
                    string searchKey = null;
                    string setKey = null;
                    string title = null;
                    string sequence = null;
                    string modeltype = null;
                    string ipAddress = null;
                    string status = null;

                    // Dictionary lookups use the default case-sensitive comparer, so the keys must
                    // match the reply's spelling and case exactly.
                    searchKey = "dScreen";
                    // Without a non-empty dScreen value Result stays NG; a non-numeric value makes
                    // int.Parse throw.
                    if (cgiRetDictionary.ContainsKey(searchKey))
                    {
                        setKey = cgiRetDictionary[searchKey];
                        if (!String.IsNullOrEmpty(setKey))
                        {
                            // 現在の分割数を格納
                            retData.Screen = int.Parse(setKey);

                            // An area is recorded only when all of title, sequence, model type,
                            // the four address parts and status are present; a missing key skips
                            // that area without making the reply NG.
                            for (int i = 1; i <= 6; i++)
                            {
                                // タイトル
                                searchKey = "dTitle" + i.ToString();
                                // The loop always checks areas 1 to 6, whatever dScreen says; e.g.
                                // a Screen of 4 with six fully reported areas still stores six
                                // items.
                                if (cgiRetDictionary.ContainsKey(searchKey))
                                {
                                    title = cgiRetDictionary[searchKey];

                                    // シーケンス
                                    searchKey = "dSequence" + i.ToString();
                                    if (cgiRetDictionary.ContainsKey(searchKey))
                                    {
                                        sequence = cgiRetDictionary[searchKey];

                                        // モデルタイプ
                                        searchKey = "dModeltype" + i.ToString();
                                        if (cgiRetDictionary.ContainsKey(searchKey))
                                        {
                                            modeltype = cgiRetDictionary[searchKey];

                                            // IPアドレス
                                            searchKey = "dIPaddress" + i.ToString() + "1";
                                            // Address part keys are the area number followed by
                                            // the part number, e.g. area 3 part 1 is
                                            // "dIPaddress31".
                                            if (cgiRetDictionary.ContainsKey(searchKey))
                                            {
                                                ipAddress = cgiRetDictionary[searchKey];
                                                searchKey = "dIPaddress" + i.ToString() + "2";
                                                if (cgiRetDictionary.ContainsKey(searchKey))
                                                {
                                                    // Parts are joined untrimmed, and a part that has no
                                                    // value joins as empty text, e.g. "192", "168", no
                                                    // value and "5" give "192.168..5".
                                                    ipAddress = ipAddress + "." + cgiRetDictionary[searchKey];
                                                    searchKey = "dIPaddress" + i.ToString() + "3";
                                                    if (cgiRetDictionary.ContainsKey(searchKey))
                                                    {
                                                        ipAddress = ipAddress + "." + cgiRetDictionary[searchKey];
                                                        searchKey = "dIPaddress" + i.ToString() + "4";
                                                        if (cgiRetDictionary.ContainsKey(searchKey))
                                                        {
                                                            ipAddress = ipAddress + "." + cgiRetDictionary[searchKey];

                                                            // All four parts empty produce "..."; that is stored
                                                            // as no address.
                                                            if (ipAddress == "...")
                                                            {
                                                                // Only the case where all four parts are empty is
                                                                // cleared; partly empty addresses are stored as
                                                                // joined.
                                                                ipAddress = null;
                                                            }

                                                            // ステータス
                                                            searchKey = "dStatus" + i.ToString();
                                                            if (cgiRetDictionary.ContainsKey(searchKey))
                                                            {
                                                                status = cgiRetDictionary[searchKey];

                                                                // 戻り値データの機器制御応答データのScreenエリア情報リストに格納
                                                                DecoderControlAreaItem decoderControlAreaItem =
                                                                    new DecoderControlAreaItem(title, sequence, modeltype, ipAddress, status);
                                                                // Items are stored under the 1-based area number i,
                                                                // not the 0-based area used by the control methods.
                                                                retData.AddAreaInfo(i, decoderControlAreaItem);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // 戻り値データの機器制御応答データのResultを正常に設定
                            retData.Result = DecoderControlResult.Ok;
                        }
                    }
                }
            }

            // On any path that did not reach the Ok assignment, the object is returned with Result
            // NG and no screen or area data set.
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
            // The first pattern removes whole script and noscript blocks, including their content;
            // it is lazy, so it ends at the first closing "script>". Singleline lets a block span
            // lines.
            Regex regexScript = new Regex(@"<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Regex regexTag = new Regex("<.*?>", RegexOptions.Singleline);

            // Script blocks must be removed before the general tag pattern, which would otherwise
            // strip only the tags and leave the script text behind.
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

            // Split tries these separators in order at each position, so "\r\n" is cut at "\r" and
            // then at "\n". The empty piece in between is then dropped by RemoveEmptyEntries.
            string[] splitLineFeed = { "\r", "\n", "\r\n" };
            string[] splitEqual    = { "=" };
            
            string[] lineArray = cgiRetStr.Split(splitLineFeed, StringSplitOptions.RemoveEmptyEntries);

            foreach (string l in lineArray)
            {
                // Empty pieces are dropped, so "a=b=c" gives three pieces and only "a" and "b" are
                // used, while "=x" gives the single piece "x", which is then kept as a key with no
                // value.
                string[] cgiRetElement = l.Split(splitEqual, StringSplitOptions.RemoveEmptyEntries);

                // Unlike the control analyzer, a key with no value is kept with a null value, and
                // values are not trimmed.
                if (cgiRetElement.Length != 0)
                {
                    // The first occurrence of a key wins; later duplicates are only logged.
                    if (!ret.ContainsKey(cgiRetElement[0].Trim()))
                    {
                        if (cgiRetElement.Length >= 2)
                        {
                            ret.Add(cgiRetElement[0].Trim(), cgiRetElement[1]);
                        }
                        else if (cgiRetElement.Length == 1)
                        {
                            // A key with no value is stored with a null value, so ContainsKey
                            // still finds it and the matching area field ends up null.
                            ret.Add(cgiRetElement[0].Trim(), null);
                        }
                    }
                    else
                    {
                        APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderStatusCgiRetAnalyzer.SplitString() 重複パラメータ:" + cgiRetElement[0].Trim());
                    }
                }
            }

            // An empty dictionary, from a body with no usable lines, leaves the caller's Result at
            // NG.
            return ret;
        }
        #endregion
    }
}
