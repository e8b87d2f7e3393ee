/*
 * Turns the text body of a recorder search CGI reply into a SearchCgiRet. The HTTP status is
 * stored first, and the reply counts as analyzed only when both a STATUS flag and a MAX_ITEM_NO
 * count are found. After that, each line that matches the ITEM_DATA pattern becomes a
 * SearchResultItem. Each item's time is rebuilt by the two static helpers: the zone text becomes
 * signed minutes and the 12 to 14 digit play time becomes a DateTime, and both are then joined
 * with the summer-time flag into an AsDateTime.
 */
using System;
using System.Text;

using System.Net;
using System.Text.RegularExpressions;
using System.Globalization;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// 設備動画検索用CGI復帰値アナライザ
    /// </summary>
    public class SearchCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// STATUS must be 0 or 1, with at most one whitespace character on each side of the equals
        /// sign, so the int.Parse in Analyze cannot fail.
        /// </summary>
        private const string PARSE_TPL_STATUS_REGEX = @"\b(?:STATUS)\s?(?:=)\s?(?<status>\b[01]{1})";
        private const string PARSE_TPL_STATUS_KEY = "status";

        /// <summary>
        /// Any non-whitespace run after MAX_ITEM_NO matches, so a non-numeric count still lets
        /// analysis go on; Analyze turns it into -1.
        /// </summary>
        private const string PARSE_TPL_MAX_ITEM_NO_REGEX = @"\b(?:MAX_ITEM_NO)\s?(?:=)\s?(?<maxItemNo>\S+)";
        private const string PARSE_TPL_MAX_ITEM_NO_KEY = "maxItemNo";

        /// <summary>
        /// Matches one item per line: ITEM_DATA with a one or two digit suffix, then eleven fields
        /// split by an optional space, an optional comma and an optional space. The third field is
        /// matched but not captured. The last field must be 12 to 14 digits, which is the range the
        /// date helper handles.
        /// </summary>
        private const string PARSE_TPL_ITEM_DATA_REGEX = @"\b(?:ITEM_DATA[0-9]{1,2})(?:\s?)(?:=)(?:\s?)(?<recordDateTime>\d*)(?:\s?,?\s?)(?<frameNo>\d{1,2})(?:\s?,?\s?)(?:[^\s,]*)(?:\s?,?\s?)(?<cameraNo>\d{1,2})(?:\s?,?\s?)(?<recordTrigger>[^\s,]+)(?:\s?,?\s?)(?<textExistence>[012])(?:\s?,?\s?)(?<recordNo>[^\s,]+)(?:\s?,?\s?)(?<isSummerTime>[01])(?:\s?,?\s?)(?<fileName>[^\s,]*)(?:\s?,?\s?)(?<timeZone>[^\s,]+)(?:\s?,?\s?)(?<listedPlayDateTime>\d{12,14})";

        /// <summary>
        /// These must equal the (?&lt;name&gt;) groups in PARSE_TPL_ITEM_DATA_REGEX; an unknown
        /// name yields an empty unsuccessful group, and int.Parse of that empty value throws
        /// FormatException.
        /// </summary>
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

        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// 設備動画検索用CGI復帰値
        /// </summary>
        /// <param name="cgi">復帰値CGI文字列。受信失敗の場合はString.Empty</param>
        /// <param name="statusCode">HTTPステータスコード</param>
        /// <param name="authenticationErr">認証失敗の場合はｔｒｕｅ</param>
        /// <returns>検索用CGI復帰値情報</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "SearchCgiRetAnalyzer.Analyze()");

            SearchCgiRet ret = new SearchCgiRet();

            // Stored before any parsing, so callers see the HTTP status even when the body is
            // empty or malformed.
            ret.ResultStatus = statusCode;

            if (string.IsNullOrEmpty(cgi))
            {
                return ret;
            }

            //===========================================
            // ステータス検出
            //===========================================
            Regex ahRegExStatus = new Regex(PARSE_TPL_STATUS_REGEX);
            Match ahMatchStatus = ahRegExStatus.Match(cgi);
            if (ahMatchStatus.Success)
            {
                ret.RequestCompleted = int.Parse(ahMatchStatus.Groups[PARSE_TPL_STATUS_KEY].Value);
            }
            else
            {
                // Without STATUS the reply is not recognised, AnalyzeSucceed is never set to true,
                // and MAX_ITEM_NO is not read.
                return ret;
            }

            //===========================================
            // データ個数検出
            //===========================================
            Regex ahRegExMaxItemNo = new Regex(PARSE_TPL_MAX_ITEM_NO_REGEX);
            Match ahMatchMaxItemNo = ahRegExMaxItemNo.Match(cgi);
            if (ahMatchMaxItemNo.Success)
            {
                int maxItemNo;
                if (int.TryParse(ahMatchMaxItemNo.Groups[PARSE_TPL_MAX_ITEM_NO_KEY].Value, out maxItemNo))
                {
                    ret.MaxItemNo = maxItemNo;
                }
                else
                {
                    // SearchComponent.GetPage treats -1 like its unlimited value, so a reply with
                    // this count is never judged complete by count.
                    ret.MaxItemNo = -1;
                }
            }
            else
            {
                return ret;
            }

            //===========================================
            // データ検出
            //===========================================
            ret.AnalyzeSucceed = true;
            Regex ahRegExItem = new Regex(PARSE_TPL_ITEM_DATA_REGEX);
            // Removing carriage returns lets CRLF and LF bodies split the same way; each line is
            // trimmed, and lines that do not match are skipped.
            string[] lines = cgi.Replace("\r", "").Split('\n');
            foreach (string strItem in lines)
            {
                Match ahMatchItem = ahRegExItem.Match(strItem.Trim());
                if (ahMatchItem.Success)
                {
                    SearchResultItem resultItem = new SearchResultItem();

                    resultItem.FrameNo = int.Parse(ahMatchItem.Groups[RESULT_ITEM_KEY_FRAME_NO].Value);
                    resultItem.ChannelId = int.Parse(ahMatchItem.Groups[RESULT_ITEM_KEY_CAMERA_NO].Value);
                    resultItem.RecordTrigger = ahMatchItem.Groups[RESULT_ITEM_KEY_RECORD_TRIGGER].Value;
                    resultItem.TextExistence = int.Parse(ahMatchItem.Groups[RESULT_ITEM_KEY_TEXT_EXISTENCE].Value);
                    resultItem.RecordNo = ahMatchItem.Groups[RESULT_ITEM_KEY_RECORD_NO].Value;
                    resultItem.FileName = ahMatchItem.Groups[RESULT_ITEM_KEY_FILE_NAME].Value;

                    // A zone text that TimeZone2MinuteDifference cannot match counts as a zero
                    // offset.
                    int timeZone = TimeZone2MinuteDifference(ahMatchItem.Groups[RESULT_ITEM_KEY_TIME_ZONE].Value);
                    DateTime dateTime = NonDelimiterDateTimeString2DateTime(ahMatchItem.Groups[RESULT_ITEM_KEY_LISTED_PLAY_DATE_TIME].Value);
                    bool summerTime = int.Parse(ahMatchItem.Groups[RESULT_ITEM_KEY_IS_SUMMER_TIME].Value) == 1 ? true : false;

                    resultItem.RecordDateTime = new Lorvolin.Bus.Asx.FW.DateLib.AsDateTime(dateTime, timeZone, summerTime);

                    ret.ResultItems.Add(resultItem);
                }
            }

            return ret;
        }
        public static int TimeZone2MinuteDifference(string timeZone)
        {
            // The sign applies to the whole sum, and the separator between hour and minute is
            // optional. For example, "+0900" gives (9 * 60 + 0) * 1 = 540, and "-05:30" gives (5 *
            // 60 + 30) * -1 = -330.
            Regex ahRegExItem = new Regex(@"(?<sign>[+-]?)(?<hour>[0-2]?[0-9])(?:[^0-9]?)(?<minute>[0-9]?[0-9])");

            Match ahMatchItem = ahRegExItem.Match(timeZone);
            if (ahMatchItem.Success)
            {
                return (int.Parse(ahMatchItem.Groups["hour"].Value) * 60 + int.Parse(ahMatchItem.Groups["minute"].Value)) * (ahMatchItem.Groups["sign"].Value == "-" ? -1 : 1);
            }
            // Text with fewer than two digits has no match and yields 0.
            return 0;
        }

        /// <summary>
        /// 区切り文字なしの日付文字列をDateTime構造体に変換する
        ///  文字列は2桁年+月+日+時+分+秒の計12桁
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static DateTime NonDelimiterDateTimeString2DateTime(string dateTime)
        {
            // Inserts are counted from the end, so only the last 12 digits form yy MM dd HH mm ss.
            // "240315123045" becomes "24/03/15 12:30:45", and the "20" prefix turns it into
            // "2024/03/15 12:30:45" for the invariant-culture parse. A longer year keeps its own
            // leading digits and only the missing part of the prefix is added.
            StringBuilder sb = new StringBuilder(dateTime);
            sb.Insert(sb.Length - 2, ":");
            sb.Insert(sb.Length - 5, ":");
            sb.Insert(sb.Length - 8, " ");
            sb.Insert(sb.Length - 11, "/");
            sb.Insert(sb.Length - 14, "/");
            if (dateTime.Length < 14)
            {
                sb.Insert(0, "20".Substring(0, 14 - dateTime.Length));
            }
            // Out-of-range parts such as month 13 make DateTime.Parse throw FormatException, which
            // propagates out of Analyze.
            return DateTime.Parse(sb.ToString(), CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
