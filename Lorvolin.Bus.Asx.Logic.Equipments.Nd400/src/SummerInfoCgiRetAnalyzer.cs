/*
 * Turns a summer-time settings reply into a SummerInfoData that holds a result code and, only on
 * success, a SummerInfoItem. Values are looked up by key with AnalyzeHelper.Find, using CRLF as
 * the terminator. The lookups run in order: first S_TIME and TMZ, then ten numbered start and end
 * date/time entries of five fields each, then 128 numbered timezone entries. Each stage runs only
 * if the one before it succeeded, and the first missing key is logged at debug level and stops
 * further parsing. The authenticationErr argument is not read.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// サマータイム情報CGI結果ハンドラの実装です。
    /// </summary>
    public class SummerInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region "ICgiRetAnalyzer メンバの実装"
        /// <summary>
        /// サマータイム情報CGIの結果を解析する。
        /// </summary>
        /// <param name="cgi">CGI</param>
        /// <param name="statusCode">HTTPステータスコード</param>
        /// <param name="authenticationErr">認証エラー発生の有無</param>
        /// <returns>戻り値</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // Stays NG for any non-200 status. A 200 reply becomes WrongFormat until every
            // required key is found.
            CatalogInfoCallCgiResult cgiResult = CatalogInfoCallCgiResult.NG;

            // サマータイム設定情報
            SummerInfoItem summerInfoItem = null;
            // Any other status skips parsing entirely, so the reply text is never searched and the
            // returned item is null.
            if (statusCode == HttpStatusCode.OK)
            {
                cgiResult = CatalogInfoCallCgiResult.WrongFormat;

                // サマータイム使用可否
                string sUse = AnalyzeHelper.Find(cgi, "S_TIME", "\r\n");
                // All later lookups are nested under this one, so a reply without S_TIME is not
                // searched for any other key.
                if (sUse != null)
                {
                    // タイムゾーン(のサマータイム設定への依存分のみ)
                    string sTimeZone = AnalyzeHelper.Find(cgi, "TMZ", "\r\n");
                    // The TMZ value found here is passed to SummerInfoItem separately from the
                    // numbered list TMZ1 to TMZ128 read later.
                    if (sTimeZone != null)
                    {
                        // サマータイム開始日時設定時刻刻み
                        string[] OnPreList = new string[] { "ON_YY", "ON_MM", "ON_DD", "ON_H", "ON_M" };
                        // サマータイム終了日時設定時刻刻み
                        string[] OffPreList = new string[] { "OFF_YY", "OFF_MM", "OFF_DD", "OFF_H", "OFF_M" };
                        // サマータイム開始日時設定時刻刻み一覧
                        string[][] sSummerOnTime = new string[10][];
                        // サマータイム終了日時設定時刻刻み一覧
                        string[][] sSummerOffTime = new string[10][];

                        // Stays true only while every key is found. The outer loop stops after the
                        // first entry with a missing key.
                        bool bError = true;
                        // サマータイム開始日時設定時刻刻み一覧,サマータイム終了日時設定時刻刻み一覧取得
                        for (int i = 0; i < sSummerOnTime.Length && bError == true; i++)
                        {
                            // サマータイム開始日時設定時刻刻み一覧
                            sSummerOnTime[i] = new string[OffPreList.Length];

                            // The loop bound comes from OnPreList, while the row was sized from
                            // OffPreList; both hold five prefixes, so every index fits.
                            for (int ipre = 0; ipre < OnPreList.Length; ipre++)
                            {
                                // Keys are a prefix plus the 1-based entry number: index 0 with
                                // prefix ON_DD gives ON_DD1, and index 9 with ON_M gives ON_M10.
                                string sKey = OnPreList[ipre] + (i + 1).ToString();
                                string sOnValue = AnalyzeHelper.Find(cgi, sKey, "\r\n");
                                // Values already stored for this entry stay in the arrays, but
                                // they go unused because no item is built once bError is false.
                                if (sOnValue == null)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                                        "SummerInfoCgiRetAnalyzer " + sKey + "不正(null)");
                                    bError = false;
                                    // Leaving on a missing start field still allocates the end
                                    // array and tries its keys for this same entry before the
                                    // outer loop stops.
                                    break;
                                }
                                else
                                {
                                    // 格納
                                    sSummerOnTime[i][ipre] = sOnValue;
                                }
                            }

                            // サマータイム終了日時設定時刻刻み一覧
                            sSummerOffTime[i] = new string[OffPreList.Length];

                            // This loop runs even after a start key failed, so one bad entry can
                            // log two missing-key messages.
                            for (int opre = 0; opre < OffPreList.Length; opre++)
                            {
                                // End keys follow the same pattern as start keys; for example,
                                // index 2 with prefix OFF_YY gives OFF_YY3.
                                string sKey = OffPreList[opre] + (i + 1).ToString();
                                string sOffValue = AnalyzeHelper.Find(cgi, sKey, "\r\n");
                                if (sOffValue == null)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                                        "SummerInfoCgiRetAnalyzer " + sKey + "不正(null)");
                                    // Clearing the flag ends the outer loop after this entry, so
                                    // later entries are never read.
                                    bError = false;
                                    break;
                                }
                                else
                                {
                                    // 格納
                                    sSummerOffTime[i][opre] = sOffValue;
                                }
                            }
                        }

                        // This point is reached only when all ten entries returned both lists: 10
                        // × (5 + 5) = 100 keys found.
                        if (bError == true)
                        {
                            // タイムゾーン一覧
                            string[] sTimeZoneList = new string[128];

                            // タイムゾーン一覧取得
                            for (int i = 0; i < sTimeZoneList.Length; i++)
                            {
                                // Index i holds the value of TMZ(i+1), so the array covers TMZ1
                                // through TMZ128 in order.
                                string sKey = "TMZ" + (i + 1).ToString();
                                string sOffValue = AnalyzeHelper.Find(cgi, sKey, "\r\n");
                                if (sOffValue == null)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                                        "SummerInfoCgiRetAnalyzer " + sKey + "不正(null)");
                                    // A missing timezone entry skips construction below, and
                                    // because the status was 200 the result stays WrongFormat.
                                    bError = false;
                                    break;
                                }
                                else
                                {
                                    // 格納
                                    sTimeZoneList[i] = sOffValue;
                                }
                            }
                            // Checks that SummerInfoItem makes on its arguments come back as
                            // ArgumentException. The result is then left as WrongFormat with a
                            // null item.
                            try
                            {
                                // The flag is checked again because the timezone loop above can
                                // clear it after the date loops have passed.
                                if (bError == true)
                                {
                                    // サマータイム設定情報インスタンス
                                    summerInfoItem = new SummerInfoItem(sTimeZone, sUse, sSummerOnTime, sSummerOffTime, sTimeZoneList);
                                    // OK is set only after the constructor returns, so a thrown
                                    // ArgumentException leaves the result as WrongFormat.
                                    cgiResult = CatalogInfoCallCgiResult.OK;
                                }
                            }
                            catch (ArgumentException ex)
                            {
                                APLog.Print("Nd400",
                                    APLog.LogLevel.Debug,
                                    "SummerInfoCgiRetAnalyzer ex=" + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        // A reply that has S_TIME but no TMZ ends here as WrongFormat with a null
                        // item.
                        APLog.Print("Nd400", APLog.LogLevel.Debug,
                            "SummerInfoCgiRetAnalyzer TMZ不正(null)");
                    }
                }
                else
                {
                    // The numbered date and timezone keys are never searched in this case, and the
                    // result stays WrongFormat.
                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                        "SummerInfoCgiRetAnalyzer S_TIME不正(null)");
                }
            }

            // 取得成功時以外はサマータイム設定情報は設定されない

            // サマータイム設定情報返却
            return new SummerInfoData(cgiResult, summerInfoItem);
        }

        #endregion
    }
}
