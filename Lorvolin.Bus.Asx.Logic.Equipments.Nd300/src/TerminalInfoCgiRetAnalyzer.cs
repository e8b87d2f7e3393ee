/*
 * Turns a terminal information CGI response into a TerminalInfoData. On HTTP 200 it reads the list
 * in parentheses after CAM_TBL and gives each two-digit value a running number from 1. Any other
 * status, a missing marker or parenthesis pair, or a list with no two-digit match gives OtherError
 * with an empty collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// 端子情報CGI戻り値の解析を行うクラスです。
    /// </summary>
    public class TerminalInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// 端子情報CGI戻り値の解析を行います。
        /// </summary>
        /// <param name="cgi">端子情報CGI戻り値</param>
        ///  <param name="statusCode">ステータスコード</param>
        /// <returns>解析した結果を格納している TerminalInfoData クラスのインスタンス。</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // 端子情報CGIのステータスコードが200 OK以外の場合は解析結果を返す。
            CatalogInfoCallCgiResult catalogInfoCallCgiResult = CatalogInfoCallCgiResult.OtherError;
            Collection<TerminalInfoItem> terminalInfoItemCollection = new Collection<TerminalInfoItem>();
            // cgi is read only on 200, and it must not be null then.
            if (statusCode == HttpStatusCode.OK)
            {
                int camtblIdx = cgi.IndexOf("CAM_TBL");
                // IndexOf returns 0 when the body starts with CAM_TBL, and that case is not
                // parsed.
                if (camtblIdx > 0)
                {
                    // このテーブルの先頭に( がきているはず。
                    int startIdx = cgi.IndexOf("(", camtblIdx);
                    // If no "(" follows, startIdx is -1 and the search for ");" is skipped.
                    int endIdx = startIdx < 0 ? -1 : cgi.IndexOf(");", startIdx);

                    // ( の位置の方が前の場合は解析開始
                    if (startIdx < endIdx)
                    {
                        // 数字から成る文字列を取り出す
                        string numberText = cgi.Substring(startIdx + 1, endIdx - startIdx - 1);

                        // 数字の切り出し
                        Regex reg = new Regex("[0-9][0-9]", RegexOptions.IgnoreCase);
                        // Matches are non-overlapping digit pairs: "01,02,10" gives 01, 02 and 10,
                        // while "123" gives only 12.
                        MatchCollection mc = reg.Matches(numberText);
                        if (mc.Count > 0)
                        {
                            catalogInfoCallCgiResult = CatalogInfoCallCgiResult.Success;
                            // At most 32 items are kept and extra matches are ignored. Each item
                            // gets i + 1 and the parsed value, so "01,02,10" becomes (1,1), (2,2),
                            // (3,10).
                            for (int i = 0; i < 32 && i < mc.Count; i++)
                            {
                                ulong value;
                                if (UInt64.TryParse(mc[i].Value, out value))
                                {
                                    // パースできたら値を格納
                                    TerminalInfoItem item = new TerminalInfoItem(i + 1, value);
                                    terminalInfoItemCollection.Add(item);
                                }
                                else
                                {
                                    // パースできなかったら端子情報を採用しない
                                    catalogInfoCallCgiResult = CatalogInfoCallCgiResult.OtherError;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return new TerminalInfoData(catalogInfoCallCgiResult, terminalInfoItemCollection);
        }

        #endregion
    }
}
