/*
 * Parses the text reply of an HD300 search CGI into a SearchCgiRet. Analyze reads STATUS first,
 * then MAX_ITEM_NO, and returns early without setting AnalyzeSucceed if either is missing. Only
 * after both are found does it mark the analysis as successful and scan each line for ITEM_DATA
 * entries, building one SearchResultItem per matching line. The two static helpers turn an entry's
 * time-zone text into a minute offset and its undelimited play time into a DateTime. Analyze
 * combines those with the summer-time flag through AsDateTime.FromLocalTime.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Hd300;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    public class SearchCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region - Hd300:再生レコード検索戻り値解析正規表現および文字列 -
        // ステータスを抜き出すための正規表現
        private const string PARSE_TPL_STATUS_REGEX = @"\b(?:STATUS)\s?(?:=)\s?(?<status>\b[01]{1})";
        // ステータスを抜き出すための正規表現キー
        private const string PARSE_TPL_STATUS_KEY = "status";

        // MAX_ITEM_NOを抜き出すための正規表現
        private const string PARSE_TPL_MAX_ITEM_NO_REGEX = @"\b(?:MAX_ITEM_NO)\s?(?:=)\s?(?<maxItemNo>\S+)";
        // MAX_ITEM_NOを抜き出すための正規表現キー
        private const string PARSE_TPL_MAX_ITEM_NO_KEY = "maxItemNo";

        // ITEM_DATAの要素（複数）を抜き出すための正規表現
        private const string PARSE_TPL_ITEM_DATA_REGEX = @"\b(?:ITEM_DATA[0-9]{1,2})" +
                                                            @"(?:\s?)(?:=)(?:\s?)" +
                                                            @"(?<recordDateTime>\d*)(?:\s?,?\s?)" +
                                                            @"(?<frameNo>\d{1,2})(?:\s?,?\s?)" +
                                                            @"(?:[^\s,]*)(?:\s?,?\s?)" +
                                                            @"(?<cameraNo>\d{1,2})(?:\s?,?\s?)" +
                                                            @"(?<recordTrigger>[^\s,]+)(?:\s?,?\s?)" +
                                                            @"(?<textExistence>[012])(?:\s?,?\s?)" +
                                                            @"(?<recordNo>[^\s,]+)(?:\s?,?\s?)" +
                                                            @"(?<isSummerTime>[01])(?:\s?,?\s?)" +
                                                            @"(?<fileName>[^\s,]*)(?:\s?,?\s?)" +
                                                            @"(?<timeZone>[^\s,]+)(?:\s?,?\s?)" +
                                                            @"(?<listedPlayDateTime>\d{12,14})";

        // 検索結果の要素（複数）を抜き出すための正規表現キー
        private const string RESULT_ITEM_KEY_RECORD_DATETIME = "recordDateTime";
        private const string RESULT_ITEM_KEY_FRAME_NO = "frameNo";
        private const string RESULT_ITEM_KEY_CAMERA_NO = "cameraNo";
        private const string RESULT_ITEM_KEY_RECORD_TRIGGER = "recordTrigger";
        private const string RESULT_ITEM_KEY_TEXT_EXISTENCE = "textExistence";
        private const string RESULT_ITEM_KEY_RECORD_NO = "recordNo";
        private const string RESULT_ITEM_KEY_IS_SUMMER_TIME = "isSummerTime";
        private const string RESULT_ITEM_KEY_FILE_NAME = "fileName";
        private const string RESULT_ITEM_KEY_TIME_ZONE = "timeZone";
        private const string RESULT_ITEM_KEY_LISTED_PLAY_DATE_TIME = "listedPlayDateTime";
        #endregion

        #region ICgiRetAnalyzer メンバ

        // このメソッドの戻り値は、ISearchResultループ展開処理によって個々の検索結果ごとに分割され
        // ISearchAnalyzerデリゲートを経由してSearchRecoergContainerItemクラスのインスタンス生成に使用される
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Hd300", APLog.LogLevel.A_ERR, "SearchCgiRetAnalyzerHd300.Analyze()");
            SearchCgiRet scRet = new SearchCgiRet();
            // The HTTP status is stored before any parsing, so it is returned even when the early
            // exits below leave AnalyzeSucceed unset.
            scRet.ResultStatus = statusCode; // HD300 2.0対応
            // ステータスチェック
            Regex statusRegex = new Regex(PARSE_TPL_STATUS_REGEX);
            Match statusMatch = statusRegex.Match(cgi);
            // Only a 0 or 1 after STATUS matches; any other reply returns here with
            // RequestCompleted and MaxItemNo left as constructed.
            if (statusMatch.Success)
            {
                // 検索完了フラグ(ステータス)の設定
                scRet.RequestCompleted = Int32.Parse(statusMatch.Groups[PARSE_TPL_STATUS_KEY].Value);
            }
            else
            {
                // ステータスの解析に失敗した場合は何もしない
                return scRet;
            }

            // MAX_ITEM_NOチェック
            Regex maxItemNoRegex = new Regex(PARSE_TPL_MAX_ITEM_NO_REGEX);
            Match maxItemNoMatch = maxItemNoRegex.Match(cgi);
            int tmp;
            // A MAX_ITEM_NO value that is present but not an integer still counts as found and
            // becomes UnknownMaxItemNo; only a missing key ends the analysis.
            if (maxItemNoMatch.Success)
            {
                // 検索結果件数(MAX_ITEM_NO)の設定
                if (Int32.TryParse(maxItemNoMatch.Groups[PARSE_TPL_MAX_ITEM_NO_KEY].Value, out tmp))
                {
                    scRet.MaxItemNo = tmp;
                }
                else
                {
                    scRet.MaxItemNo = SearchCgiRet.UnknownMaxItemNo;
                }
            }
            else
            {
                // MAX_ITEM_NOの解析に失敗した場合は何もしない
                return scRet;
            }

            // ここまで解析が完了したら一応解析結果は成功ということで
            scRet.AnalyzeSucceed = true;

            // 検索結果がある場合は検索結果アイテムチェック
            Regex itemDataRegex = new Regex(PARSE_TPL_ITEM_DATA_REGEX);
            // Removing every carriage return first lets replies with either CRLF or LF line
            // endings split into the same lines.
            string crlfTrimedInput = cgi.Replace("\r", "");
            string[] itemDataArray = crlfTrimedInput.Split('\n'); // \r消してるから 0x0Aのみで \r\nはありえない
            Match match;
            foreach (string itemData in itemDataArray)
            {
                // The item pattern is anchored by \b rather than the line start, so ITEM_DATA may
                // follow other text on the line; lines that don't match, including the STATUS and
                // MAX_ITEM_NO lines, are skipped.
                match = itemDataRegex.Match(itemData.Trim());
                if (match.Success)
                {
                    SearchResultItem sri = new SearchResultItem();

                    // 標準でないitemはすべてprivate collectionに格納される
                    sri.FrameNo = Int32.Parse(match.Groups[RESULT_ITEM_KEY_FRAME_NO].Value);
                    // The frame and camera groups allow only one or two digits, and text existence
                    // and summer time only single fixed digits, so these Int32.Parse calls cannot
                    // fail on format.
                    sri.ChannelId = Int32.Parse(match.Groups[RESULT_ITEM_KEY_CAMERA_NO].Value);
                    sri.RecordTrigger = match.Groups[RESULT_ITEM_KEY_RECORD_TRIGGER].Value;
                    sri.TextExistence = Int32.Parse(match.Groups[RESULT_ITEM_KEY_TEXT_EXISTENCE].Value);
                    sri.RecordNo = match.Groups[RESULT_ITEM_KEY_RECORD_NO].Value;
                    sri.FileName = match.Groups[RESULT_ITEM_KEY_FILE_NAME].Value;
                    int minDiff = TimeZone2MinuteDifference(match.Groups[RESULT_ITEM_KEY_TIME_ZONE].Value);
                    bool isSummerTime = (Int32.Parse(match.Groups[RESULT_ITEM_KEY_IS_SUMMER_TIME].Value) == 1);
                    DateTime listedPlayDateTime = NonDelimiterDateTimeString2DateTime(match.Groups[RESULT_ITEM_KEY_LISTED_PLAY_DATE_TIME].Value);
                    // The record time is taken from the 12 to 14 digit listed play time at the end
                    // of the entry, interpreted with the parsed zone offset and summer-time flag.
                    sri.RecordDateTime = AsDateTime.FromLocalTime(listedPlayDateTime, minDiff, isSummerTime);

                    scRet.ResultItems.Add(sri);
                }
            }

            // A reply with valid STATUS and MAX_ITEM_NO but no matching item lines still returns
            // as a success, with no items added.
            return scRet;
        }

        #endregion

        #region - Hd300検索CGI結果解析ユーティリティ -
        // タイムゾーンを分単位の時差に変換する
        public static int TimeZone2MinuteDifference(string timeZone)
        {
            // Hour takes up to two digits and one optional non-digit may separate it from the
            // minutes, so "+09:00" gives 540 and "-0530" gives 5*60+30 negated to -330.
            Regex tzRegex = new Regex(@"(?<sign>[+-]?)(?<hour>[0-2]?[0-9])(?:[^0-9]?)(?<minute>[0-9]?[0-9])");
            Match tzMatch = tzRegex.Match(timeZone);
            if (tzMatch.Success)
            {
                int diff = Int32.Parse(tzMatch.Groups["hour"].Value) * 60;
                diff += Int32.Parse(tzMatch.Groups["minute"].Value);
                // The sign applies to the whole offset, hours and minutes together.
                diff *= (tzMatch.Groups["sign"].Value == "-") ? -1 : 1;

                return diff;
            }

            // Text that does not match the pattern is treated as a zero offset.
            return 0;
        }

        // デリミタなしの年月日時分秒文字列表記をDateTimeに変換する
        public static DateTime NonDelimiterDateTimeString2DateTime(string dateTimeString)
        {
            StringBuilder sb = new StringBuilder(dateTimeString);
            // Delimiters are inserted from the right end, each offset allowing for the characters
            // already added, so "yyyyMMddHHmmss" becomes "yyyy/MM/dd HH:mm:ss" and a 12 digit
            // "yyMMddHHmmss" becomes "yy/MM/dd HH:mm:ss".
            sb.Insert(sb.Length - 2, ":");
            sb.Insert(sb.Length - 5, ":");
            sb.Insert(sb.Length - 8, " ");
            sb.Insert(sb.Length - 11, @"/");
            sb.Insert(sb.Length - 14, @"/");
            if (dateTimeString.Length < 14)
            {
                // A 12 digit value gets "20" prefixed and a 13 digit value gets "2", so the year
                // always has four digits; a 14 digit value gets nothing.
                sb.Insert(0, @"20".Substring(0, 14 - dateTimeString.Length));
            }
            // Invariant culture keeps the slash and colon parsing independent of the machine's
            // regional settings.
            return DateTime.Parse(sb.ToString(), System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
