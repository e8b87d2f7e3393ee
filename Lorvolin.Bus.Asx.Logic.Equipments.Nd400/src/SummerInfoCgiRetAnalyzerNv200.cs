/*
 * Parses a daylight-saving CGI reply into a SummerInfoData that pairs a CatalogInfoCallCgiResult
 * with a SummerInfoItem or null. Analyze reads the S_TIME and TMZ values first. It then reads ten
 * numbered ON and OFF date-time groups of five fields each, and then 128 numbered TMZ entries, all
 * through AnalyzeHelper.Find with a CRLF terminator. Missing values are logged, and any one of
 * them leaves the item null. The result code moves from CommunicationError to AnalyzeError once
 * the HTTP status is OK, and to Success only when all lookups return a value and the
 * SummerInfoItem constructor does not throw ArgumentException.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// CGI返信解析クラス
    /// サマータイム情報リクエスト用
    /// </summary>
    public class SummerInfoCgiRetAnalyzerNv200 : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// CGI返答解析処理
        /// </summary>
        /// <param name="cgi">返信CGI</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="authenticationErr">認証エラーフラグ。trueで認証エラー。</param>
        /// <returns>応答データ</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // 結果コードの初期値は "通信エラー"
            CatalogInfoCallCgiResult resCode = CatalogInfoCallCgiResult.CommunicationError;
            // Stays null on every failure path, so callers get a SummerInfoData whose item is null
            // unless resCode is Success.
            SummerInfoItem result = null;

            // Any status other than OK skips parsing and returns CommunicationError with a null
            // item.
            if (statusCode == HttpStatusCode.OK)
            {
                // 通信成功            
                resCode = CatalogInfoCallCgiResult.AnalyzeError;
                // [S_TIME]
                string startTime = AnalyzeHelper.Find(cgi, "S_TIME", "\r\n");
                // nullならCGIの返信がNGと判断。
                if (startTime != null)
                {
                    // [TMZ]
                    string timeZone = AnalyzeHelper.Find(cgi, "TMZ", "\r\n");
                    // Both S_TIME and TMZ must be present before the numbered groups are read; if
                    // either is missing, resCode stays AnalyzeError.
                    if (timeZone != null)
                    {
                        // サマータイム項目切り出し用データ（パッシブ型ゴミメッセージ対応071030）
                        // [要素名]
                        string[] essenceItemNamePre = new string[] { "ON_YY", "ON_MM", "ON_DD", "ON_H", "ON_M" };
                        // [要素名]
                        string[] essenceItemNamePost = new string[] { "OFF_YY", "OFF_MM", "OFF_DD", "OFF_H", "OFF_M" };

                        // 有効項目数だけ、サマータイム項目を切り出す。[10 x 項目数]
                        string[][] onEssences = new string[10][];
                        // Each row i holds the five values for group i+1 in the order YY, MM, DD,
                        // H, M, so onEssences[3][1] is the ON_MM4 value.
                        string[][] offEssences = new string[10][];
                        // 解析が正しく行われているかのフラグ
                        bool isCorrectAnalyze = true;
                        // The flag is checked only between groups, so after an ON miss the OFF
                        // lookups for the same group still run and may log their own misses before
                        // the loop ends.
                        for (int i = 0; i < 10 && isCorrectAnalyze; i++)
                        {
                            // On部分の、項目名をBUSに復唱させ、その項目名と、結果データ（ON_YY11の11はある)と付き合わせ
                            // サマータイム設定情報を切り出す。
                            onEssences[i] = new string[essenceItemNamePost.Length];
                            for (int j = 0; j < essenceItemNamePre.Length; j++)
                            {
                                // 見出し項目名 + 要素番目
                                string item_1 = essenceItemNamePre[j] + (i + 1);
                                // The key is the field name with the one-based group number
                                // appended: i = 0, j = 2 gives "ON_DD1", and i = 9, j = 4 gives
                                // "ON_M10".
                                string result_0 = AnalyzeHelper.Find(cgi, item_1, "\r\n");
                                // A null here means the field was not found; the break leaves the
                                // rest of this ON row unset.
                                if (result_0 == null)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.INFO, "SummerInfoCgiRetAnalyzerNv200 " + item_1 + "不正(null)");
                                    isCorrectAnalyze = false;
                                    break;
                                }
                                onEssences[i][j] = result_0;
                            }

                            // OFF部分の、項目名をBUSに復唱させ、その項目名と、結果データ（OFF_H11の11はある)と付き合わせ
                            // サマータイム設定情報を切り出す。
                            offEssences[i] = new string[essenceItemNamePost.Length];
                            for (int j = 0; j < essenceItemNamePost.Length; j++)
                            {
                                // 見出し項目名 + 要素番目
                                string item_1 = essenceItemNamePost[j] + (i + 1);
                                // Uses the same keying as the ON part, e.g. i = 1, j = 3 gives
                                // "OFF_H2".
                                string result_0 = AnalyzeHelper.Find(cgi, item_1, "\r\n");
                                if (result_0 == null)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.INFO, "SummerInfoCgiRetAnalyzerNv200 " + item_1 + "不正(null)");
                                    isCorrectAnalyze = false;
                                    break;
                                }
                                offEssences[i][j] = result_0;
                            }
                        }
                        // The TMZ list is read only when all 100 ON and OFF fields were found.
                        if (isCorrectAnalyze)
                        {
                            // サマータイム設定リスト切り出し用データ（パッシブ型ゴミメッセージ対応071030）
                            // [要素名]
                            string[] uruwashiItemNameArray = new string[128];
                            // All 128 entries TMZ1 to TMZ128 are required. A missing one clears
                            // the flag and ends the loop, and no item is made from the partial list.
                            for (int i = 0; i < uruwashiItemNameArray.Length; i++)
                            {
                                // Keys run from "TMZ1" for i = 0 to "TMZ128" for i = 127, and they
                                // are separate keys from the plain "TMZ" value read earlier.
                                string item_1 = "TMZ" + (i + 1);
                                string result_0 = AnalyzeHelper.Find(cgi, item_1, "\r\n");
                                if (result_0 == null)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.INFO, "SummerInfoCgiRetAnalyzerNv200 " + item_1 + "不正(null)");
                                    isCorrectAnalyze = false;
                                    break;
                                }
                                uruwashiItemNameArray[i] = result_0;
                            }
                            // The try covers only construction, so an ArgumentException from the
                            // SummerInfoItem constructor is logged and leaves resCode at
                            // AnalyzeError and result null.
                            try
                            {
                                // Checked again because a missing TMZ entry can clear the flag
                                // inside the loop above.
                                if (isCorrectAnalyze)
                                {
                                    // 応答インスタンス生成
                                    result = new SummerInfoItem(timeZone, startTime, onEssences, offEssences, uruwashiItemNameArray, TimeZoneType.Summer);
                                    // 結果コードを"成功"にする。
                                    resCode = CatalogInfoCallCgiResult.Success;
                                }
                            }
                            catch (ArgumentException ex)
                            {
                                APLog.Print("Nd400", APLog.LogLevel.INFO, "SummerInfoCgiRetAnalyzerNv200 ex=" + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        APLog.Print("Nd400", APLog.LogLevel.INFO, "SummerInfoCgiRetAnalyzerNv200 TMZ不正(null)");
                    }
                }
                else
                {
                    APLog.Print("Nd400", APLog.LogLevel.INFO, "SummerInfoCgiRetAnalyzerNv200 S_TIME不正(null)");
                }
            }
            // 処理結果を返す
            return new SummerInfoData(resCode, result);
        }

        #endregion
    }
}
