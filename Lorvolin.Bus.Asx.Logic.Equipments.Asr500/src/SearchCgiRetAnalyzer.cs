//The purpose of the file is to analyze and arrange the message returned by the search command.
//
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// This Class provides API that Cgi message analyze.
    /// </summary>
    public class SearchCgiRetAnalyzer : ICgiRetAnalyzer
    {
        //Define fixed data for analyzing.
        //Searchcgi message on ASR500 has same format.
        private const string PARSE_TPL_STATUS_REGEX = "\\b(?:STATUS)\\s?(?:=)\\s?(?<status>\\b[01]{1})";
        private const string PARSE_TPL_STATUS_KEY = "status";

        private const string PARSE_TPL_MAX_ITEM_NO_REGEX = "\\b(?:MAX_ITEM_NO)\\s?(?:=)\\s?(?<maxItemNo>\\S+)";
        private const string PARSE_TPL_MAX_ITEM_NO_KEY = "maxItemNo";

        /// <summary>
        /// Fields are separated by a single optional space or comma, and the field after frameNo is
        /// matched but not kept. recordDateTime is captured but unused; the time comes from
        /// listedPlayDateTime.
        /// </summary>
        private const string PARSE_TPL_ITEM_DATA_REGEX = @"\b(?:ITEM_DATA[0-9]{1,2})(?:\s?)(?:=)(?:\s?)(?<recordDateTime>\d*)(?:\s?,?\s?)(?<frameNo>\d{1,2})(?:\s?,?\s?)(?:[^\s,]*)(?:\s?,?\s?)(?<cameraNo>\d{1,2})(?:\s?,?\s?)(?<recordTrigger>[^\s,]+)(?:\s?,?\s?)(?<textExistence>[012])(?:\s?,?\s?)(?<recordNo>[^\s,]+)(?:\s?,?\s?)(?<isSummerTime>[01])(?:\s?,?\s?)(?<fileName>[^\s,]*)(?:\s?,?\s?)(?<timeZone>[^\s,]+)(?:\s?,?\s?)(?<listedPlayDateTime>\d{12,14})";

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

        /// <summary>
        /// Analyze cgi message.
        /// </summary>
        /// <param name="cgi">cgi message</param>
        /// <param name="statusCode">Status code of http response</param>
        /// <param name="authenticationErr">true: Authentication error occurs</param>
        /// <returns>Analyze result</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, Boolean authenticationErr)
        {
            APLog.Print("Asr500"
                        , APLog.LogLevel.LOG_LV_TRACE
                        , "SearchCgiRetAnalyzerAsr500.Analyze()");
            //Define resuult of analyze.
            SearchCgiRet search = new SearchCgiRet();

            //result http status
            search.ResultStatus = statusCode;

            // Search RequestCompleted.
            Regex regexStatus = new Regex(PARSE_TPL_STATUS_REGEX);
            // STATUS must be present, otherwise the result is returned with AnalyzeSucceed left
            // false and no items.
            Match matchStatus = regexStatus.Match(cgi);
            if (matchStatus.Success)
            {
                //conversion to request completed (num).
                search.RequestCompleted = Int32.Parse(matchStatus.Groups[PARSE_TPL_STATUS_KEY].Value);
            }
            else
            {
                //If not succeeded to analyze,Search that ConpletedStatus is abort.
                return search;
            }

            // Search MAX_ITEM_NO.
            Regex regexMaxItemNo = new Regex(PARSE_TPL_MAX_ITEM_NO_REGEX);
            Match matchMaxItemNo = regexMaxItemNo.Match(cgi);
            if (matchMaxItemNo.Success)
            {
                int v;
                if (Int32.TryParse(matchMaxItemNo.Groups[PARSE_TPL_MAX_ITEM_NO_KEY].Value
                                ,out v))
                {
                    search.MaxItemNo = v;
    
                }
                else
                {
                    // A MAX_ITEM_NO that is present but not numeric still counts as a successful
                    // analysis, marked with -1.
                    search.MaxItemNo = -1;
                }
            }
            else
            {
                // Without MAX_ITEM_NO, no items are read and AnalyzeSucceed stays false.
                return search;
            }

            //Describe analyze succeed.
            search.AnalyzeSucceed = true;

            // Search ITEM_DATA_XX.
            Regex regex = new Regex(PARSE_TPL_ITEM_DATA_REGEX);

            // analyze on separated line.
            string[] lines = cgi.Replace("\r", "").Split('\n');
            // Each line is matched on its own, so an entry split across lines is dropped. Lines
            // that do not match are skipped silently, and duplicate entries are all added.
            foreach (string line in lines)
            {
                // Remove the end of space and analyze line.
                Match match = regex.Match(line.Trim());
                if (match.Success)
                {
                    SearchResultItem item = new SearchResultItem();
                    // These Int32.Parse calls cannot fail on format because the regex limits the
                    // groups to digits, one or two for frame and camera.
                    item.FrameNo = Int32.Parse(match.Groups[RESULT_ITEM_KEY_FRAME_NO].Value);
                    item.ChannelId = Int32.Parse(match.Groups[RESULT_ITEM_KEY_CAMERA_NO].Value);
                    item.RecordTrigger = match.Groups[RESULT_ITEM_KEY_RECORD_TRIGGER].Value;
                    item.TextExistence = Int32.Parse(match.Groups[RESULT_ITEM_KEY_TEXT_EXISTENCE].Value);
                    item.RecordNo = match.Groups[RESULT_ITEM_KEY_RECORD_NO].Value;
                    item.FileName = match.Groups[RESULT_ITEM_KEY_FILE_NAME].Value;
                    // Convert with the time zone and the daylight saving time flag.
                    int timeZone = TimeZone2MinuteDifference(match.Groups[RESULT_ITEM_KEY_TIME_ZONE].Value);
                    // Only "1" adds the daylight-saving hour, and the regex allows only 0 or 1.
                    bool isAddOneHour = (Int32.Parse(match.Groups[RESULT_ITEM_KEY_IS_SUMMER_TIME].Value) == 1);

                    // Convert the character string that does not have a separator into the DataTime format.
                    DateTime playDateTime = NonDelimiterDateTimeString2DateTime(match.Groups[RESULT_ITEM_KEY_LISTED_PLAY_DATE_TIME].Value);

                    // The device reports local time, so the offset and daylight-saving flag are
                    // needed to place the entry correctly in time.
                    item.RecordDateTime = AsDateTime.FromLocalTime(playDateTime, timeZone, isAddOneHour);
                    search.ResultItems.Add(item);
                }
            }
            //return analyze result.
            return search;
        }
        /// <summary>
        /// Convert time zone to time differences .
        /// ex)"09:00" to 540
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns>Time [minute]</returns>
        public static Int32 TimeZone2MinuteDifference(String timeZone)
        {
            // Get the number present before ":" or "/" or "."or other characters.
            Regex regex = new Regex(@"(?<sign>[+-]?)(?<hour>[0-2]?[0-9])(?:[^0-9]?)(?<minute>[0-9]?[0-9])");
            Match match = regex.Match(timeZone);
            if (match.Success)
            {
                // "+09:00" gives 540 and "-05:30" gives -330. The separator is optional, so "0900"
                // also gives 540. A missing sign means positive.
                return (Int32.Parse(match.Groups["hour"].Value) * 60 + Int32.Parse(match.Groups["minute"].Value))
                      * (match.Groups["sign"].Value == "-" ? -1 : 1);
            }
            // A time zone with no digits falls back to a zero offset rather than failing.
            return 0;
        }
        /// <summary>
        /// Convert character string that does not have Separator into the DataTime format.
        /// ex)20081022183000 to "2008/10/22 18:30:00"
        /// </summary>
        /// <param name="dateTimeString"></param>
        /// <returns>play time</returns>
        public static DateTime NonDelimiterDateTimeString2DateTime(String dateTimeString)
        {
            StringBuilder sb = new StringBuilder(dateTimeString);
            int originalLength = sb.Length;

            // Separators go in from the right so each offset counts from the end of the growing
            // string. "20081022183000" becomes "2008/10/22 18:30:00", and a 12-digit
            // "081022183000" becomes "08/10/22 18:30:00" before the century is added.
            sb.Insert(sb.Length - 2 ,":"); //sec
            sb.Insert(sb.Length - 5 ,":"); //min
            sb.Insert(sb.Length - 8 ," "); //hour
            sb.Insert(sb.Length - 11 ,"/");//day
            sb.Insert(sb.Length - 14 ,"/");//month
            // A 12-digit input has a two-digit year, so "20" is prefixed. The regex only passes 12
            // to 14 digits, so a 13-digit value keeps three year digits.
            if (originalLength <= 12)
            {
                sb.Insert(0 ,"20");            //Year
            }
            // DateTime.Parse uses the current culture, so it depends on that culture accepting
            // year/month/day order. It throws on invalid dates such as month 13.
            return DateTime.Parse(sb.ToString());
        }
    }
}
