/*
 * Parses a text CGI response into a SummerInfoItem. The response holds an S_TIME entry, a TMZ
 * entry, ten groups of five ON_ and five OFF_ entries, and 128 numbered TMZ entries. Analyze
 * always returns a SummerInfoData that pairs a result code with the item, and the item is non-null
 * only on AnalyzeSuccess.
 */
using System;
using System.Net;

using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    public class SummerInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// A non-200 status gives AnalyzeFailure_NG without reading the body. A 200 body that lacks
        /// any required key, or whose values the SummerInfoItem constructor rejects with
        /// ArgumentException, gives AnalyzeFailure.
        /// </summary>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // 解析失敗
            CatalogInfoCallCgiResult catalogInfoCallCgiResult = CatalogInfoCallCgiResult.AnalyzeFailure_NG;
            SummerInfoItem item = null;
            if (statusCode == HttpStatusCode.OK)
            {
                // 解析失敗
                catalogInfoCallCgiResult = CatalogInfoCallCgiResult.AnalyzeFailure;

                // Each value is looked up by key with CRLF as the terminator through
                // AnalyzeHelper.Find; a null result is treated as a missing key and logged.
                string season_s_time = AnalyzeHelper.Find(cgi, "S_TIME", "\r\n");
                if (season_s_time != null)
                {
                    string season_tmz_i = AnalyzeHelper.Find(cgi, "TMZ", "\r\n");
                    if (season_tmz_i != null)
                    {
                        // 10月冬時間切替1項目用の文字列
                        string[] season_Item1 = new string[] 
                        {
                            "ON_YY",
                            "ON_MM",
                            "ON_DD",
                            "ON_H",
                            "ON_M",
                        };
                        // 10月冬時間切替1項目用の文字列
                        string[] season_Item2 = new string[] 
                        {
                            "OFF_YY",
                            "OFF_MM",
                            "OFF_DD",
                            "OFF_H",
                            "OFF_M",
                        };
                        // Ten groups of five strings each. Group i reads keys with suffix i + 1,
                        // for example ON_YY1 through ON_M1 for the first group and OFF_YY10
                        // through OFF_M10 for the last.
                        string[][] season1 = new string[10][];
                        string[][] season2 = new string[10][];
                        bool analyzeFailure = false;
                        // The outer loop stops after the first group with a missing key. A missing
                        // ON_ key breaks only the first inner loop, so the OFF_ keys of that same
                        // group are still looked up and logged.
                        for (int i = 0; i < 10 && analyzeFailure == false; i++)
                        {
                            season1[i] = new string[season_Item2.Length];
                            // 10月冬時間切替計10項の上のほうの5項目(冬時間切替開始)
                            for (int k = 0; k < season_Item1.Length; k++)
                            {
                                string key = season_Item1[k] + (i + 1).ToString();
                                string season_i = AnalyzeHelper.Find(cgi, key, "\r\n");
                                if (season_i == null)
                                {
                                    APLog.Print("Asr500", APLog.LogLevel.TRCE, key + "不正(null)");
                                    analyzeFailure = true;
                                    break;
                                }
                                season1[i][k] = season_i;
                            }
                            season2[i] = new string[season_Item2.Length];
                            // 10月冬時間切替計10項の後ろのほうの5項目(冬時間切替終了)
                            for (int k = 0; k < season_Item2.Length; k++)
                            {
                                string key = season_Item2[k] + (i + 1).ToString();
                                string season_i = AnalyzeHelper.Find(cgi, key, "\r\n");
                                if (season_i == null)
                                {
                                    APLog.Print("Asr500", APLog.LogLevel.TRCE, key + "不正(null)");
                                    analyzeFailure = true;
                                    break;
                                }
                                season2[i][k] = season_i;
                            }
                        }

                        if (analyzeFailure == false)
                        {
                            // Reads TMZ1 through TMZ128 in order and stops at the first missing
                            // key.
                            string[] season_tmz_s = new string[128];
                            for (int i = 0; i < 128; i++)
                            {
                                string key = "TMZ" + (i + 1).ToString();
                                string season_i = AnalyzeHelper.Find(cgi, key, "\r\n");
                                if (season_i == null)
                                {
                                    APLog.Print("Asr500", APLog.LogLevel.TRCE, key + "不正(null)");
                                    analyzeFailure = true;
                                    break;
                                }
                                season_tmz_s[i] = season_i;
                            }

                            if (analyzeFailure == false)
                            {
                                try
                                {
                                    // Constructor validation is the last check. An
                                    // ArgumentException is logged with its message, and the result
                                    // stays AnalyzeFailure.
                                    item = new SummerInfoItem
                                    (
                                        season_tmz_i,
                                        season_s_time,
                                        season1,
                                        season2,
                                        season_tmz_s
                                    );

                                    catalogInfoCallCgiResult = CatalogInfoCallCgiResult.AnalyzeSuccess;
                                }
                                catch (ArgumentException exc)
                                {
                                    APLog.Print("Asr500", APLog.LogLevel.TRCE, exc.Message);
                                }
                            }
                        }
                    }
                    else
                    {
                        APLog.Print("Asr500", APLog.LogLevel.TRCE, "TMZ不正(null)");
                    }
                }
                else
                {
                    APLog.Print("Asr500", APLog.LogLevel.TRCE, "S_TIME不正(null)");
                }
            }

            return new SummerInfoData(catalogInfoCallCgiResult, item);
        }
    }
}
