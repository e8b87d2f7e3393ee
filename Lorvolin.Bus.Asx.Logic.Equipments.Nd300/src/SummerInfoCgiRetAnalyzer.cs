/*
 * Turns a summer-time CGI reply into a SummerInfoData holding a result code and, on success, a
 * SummerInfoItem. Only a 200 reply is parsed: the S_TIME and TMZ values come first, then start and
 * end keys for ten slots, then TMZ1 to TMZ128, each value read by AnalyzeHelper.Find up to the
 * next CRLF. The first missing key is logged at Debug level and ends the parse. A non-200 status
 * gives HttpError, any missing key or an ArgumentException from SummerInfoItem gives
 * NotAcquisition, and only a fully built item gives Success.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// 夏時間情報CGIの戻り値を解析するクラスです。
    /// </summary>
    public class SummerInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// The authenticationErr flag is dropped here, so an authentication failure is judged only
        /// through statusCode.
        /// </summary>
        object ICgiRetAnalyzer.Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            return Analyze(cgi, statusCode);
        }

        /// <summary>
        /// 夏時間情報CGIの戻り値を解析します。
        /// </summary>
        /// <param name="cgi">夏時間情報CGIの戻り値</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <returns>解析した結果を格納しているSummerInfoDataクラスのインスタンス。</returns>
        public Object Analyze(string cgi, HttpStatusCode statusCode)
        {
            // 夏時間情報CGIのステータスコードが200 OK以外の場合は解析結果を返す。
            CatalogInfoCallCgiResult catalogInfoCallCgiResult = CatalogInfoCallCgiResult.HttpError;
            // Stays null unless every slot and timezone entry is found and SummerInfoItem accepts
            // them.
            SummerInfoItem summerInfoItem = null;
            // Any status other than exactly 200, including other 2xx codes, returns HttpError with
            // a null item.
            if (statusCode == HttpStatusCode.OK)
            {
                // From here on a 200 response that cannot be parsed reports NotAcquisition instead
                // of HttpError.
                catalogInfoCallCgiResult = CatalogInfoCallCgiResult.NotAcquisition;

                // 事前切換日時の解析
                string altTime = AnalyzeHelper.Find(cgi, "S_TIME", "\r\n");
                // A null from Find is treated as a missing key.
                if (altTime != null)
                {
                    // 事前切換タイムゾーンの解析
                    string preTimeZone = AnalyzeHelper.Find(cgi, "TMZ", "\r\n");
                    if (preTimeZone != null)
                    {
                        // スロット10（IDX=0～9）までの繰り返し解析
                        bool retryFlag = true;
                        string[] startDateArraysArray = new string[] { "ON_YY", "ON_MM", "ON_DD", "ON_H", "ON_M" };
                        string[] endDateArraysArray = new string[] { "OFF_YY", "OFF_MM", "OFF_DD", "OFF_H", "OFF_M" };
                        // Both tables hold ten slots; each row gets five entries, sized from the
                        // end-key table, which has the same length as the start-key table.
                        String[][] summerTimeStartDates = new String[10][];
                        String[][] summerTimeEndDates = new String[10][];
                        // Non-short-circuit & is harmless here since both operands are plain
                        // bools; the loop stops after the first slot with a missing key.
                        for (int i = 0; i < 10 & retryFlag; i++)
                        {
                            // 夏時間開始日付の解析
                            summerTimeStartDates[i] = new string[endDateArraysArray.Length];
                            for (int j = 0; j < startDateArraysArray.Length; j++)
                            {
                                // Keys are numbered from 1, so slot 0 reads ON_YY1 through ON_M1.
                                string startDateStr = startDateArraysArray[j] + (i + 1);
                                // Each start key is looked up separately across the whole reply,
                                // so the keys may appear in any order.
                                string startDate = AnalyzeHelper.Find(cgi, startDateStr, "\r\n");
                                if (startDate == null)
                                {
                                    APLog.Print("Nd300", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzer.Analyze() " + startDateStr + "不正(null)");
                                    // Clearing the flag ends the outer loop at its next check.
                                    retryFlag = false;
                                    // This break leaves only the start-key loop, so the end-key
                                    // loop for the same slot still runs and may log its own
                                    // missing key before the outer loop stops.
                                    break;
                                }
                                summerTimeStartDates[i][j] = startDate;
                            }

                            // 夏時間終了日付の解析
                            summerTimeEndDates[i] = new string[endDateArraysArray.Length];
                            for (int j = 0; j < endDateArraysArray.Length; j++)
                            {
                                // For the last slot, i = 9, this reads OFF_YY10 through OFF_M10.
                                string endDateStr = endDateArraysArray[j] + (i + 1);
                                string endDate = AnalyzeHelper.Find(cgi, endDateStr, "\r\n");
                                if (endDate == null)
                                {
                                    APLog.Print("Nd300", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzer.Analyze() " + endDateStr + "不正(null)");
                                    retryFlag = false;
                                    break;
                                }
                                summerTimeEndDates[i][j] = endDate;
                            }
                        }

                        // A missing key in any of the 10 slots abandons the whole result; partial
                        // slot data is never returned.
                        if (retryFlag)
                        {
                            // 配置タイムゾーンの解析
                            string[] bnctimezones = new string[128];
                            // Keys TMZ1 to TMZ128 are read; the unnumbered TMZ key above is the
                            // pre-switch timezone.
                            for (int i = 0; i < 128; i++)
                            {
                                // For example, i = 0 gives TMZ1 and i = 127 gives TMZ128.
                                string bnctimezoneStr = "TMZ" + (i + 1);
                                string bnctimezone = AnalyzeHelper.Find(cgi, bnctimezoneStr, "\r\n");
                                if (bnctimezone == null)
                                {
                                    APLog.Print("Nd300", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzer.Analyze() " + bnctimezoneStr + "不正(null)");
                                    // With the flag false the SummerInfoItem is not built, so the
                                    // result stays NotAcquisition and the item stays null.
                                    retryFlag = false;
                                    break;
                                }
                                bnctimezones[i] = bnctimezone;
                            }

                            // 夏時間情報データオブジェクト取得
                            if (retryFlag)
                            try
                            {
                                // Built only when every TMZn key was found, so no entry of
                                // bnctimezones is null.
                                summerInfoItem = new SummerInfoItem(
                                    preTimeZone,  // 事前切換タイムゾーン値
                                    altTime,      // 事前切換日時
                                    summerTimeStartDates,
                                    summerTimeEndDates,
                                    bnctimezones);
                                // Success is set only after the constructor returns, so a throw
                                // leaves NotAcquisition in place.
                                catalogInfoCallCgiResult = CatalogInfoCallCgiResult.Success;
                            }
                            catch (ArgumentException e)
                            {
                                // Only ArgumentException is caught here; any other exception from
                                // SummerInfoItem propagates to the caller.
                                APLog.Print("Nd300", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzer.Analyze() ex=" + e.Message);
                            }
                        }
                    }
                    else
                    {
                        // The result stays NotAcquisition with a null item.
                        APLog.Print("Nd300", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzer.Analyze() TMZ不正(null)");
                    }
                }
                else
                {
                    // Without S_TIME no other key is read, and the result stays NotAcquisition.
                    APLog.Print("Nd300", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzer.Analyze() S_TIME不正(null)");
                }
            }

            // 夏時間情報データオブジェクト取得
            return new SummerInfoData(catalogInfoCallCgiResult, summerInfoItem);
        }
    }
}
