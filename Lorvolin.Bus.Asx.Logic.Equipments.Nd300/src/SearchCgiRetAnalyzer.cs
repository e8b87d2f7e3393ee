/*
 * Parses the immediate reply of a recorder search CGI into a SearchCgiRet. The reply holds a
 * completion flag, the highest item number and one item per data line. Analyze first needs a
 * STATUS digit and a MAX_ITEM_NO field. If either is missing it returns at once, with
 * AnalyzeSucceed still false. Once both are found it marks the analysis as succeeded and scans
 * every line for ITEM_DATA rows. Rows that do not fit the template are skipped quietly. For each
 * row, the two public static helpers turn the time-zone text into minutes and the undelimited play
 * timestamp into a DateTime.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// SearchCgiの戻り値データ
    /// </summary>
    /// <remarks>
    /// CGIアナライザから見たデータ。
    /// 録画機とのコミュニケーション上のデータは録画機Searchクラス側で保持する。
    /// </remarks>
    public class SearchCgiRet
    {
        #region 定数
        /// <summary>
        /// Stored in MaxItemNo when the MAX_ITEM_NO field is present but its value is not an
        /// integer.
        /// </summary>
        public const int UnknownMaxItemNo = -1;
        public const int RequestComplete = 0;
        #endregion

        #region メンバ変数
        /// <summary>
        /// HTTP処理結果
        /// </summary>
        private HttpStatusCode _resultStatus;

        /// <summary>
        /// 解析が成功したか
        /// </summary>
        private bool _analyzeSucceed;

        /// <summary>
        /// 処理完了フラグ
        /// </summary>
        private int _requestCompleted;

        /// <summary>
        /// 検索結果の最大件数番号
        /// </summary>
        private int _maxItemNo;

        /// <summary>
        /// 検索結果アイテムの一覧
        /// </summary>
        private SearchResultCollection _resultItems;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Internal so that only this assembly creates results. ResultStatus starts as Accepted
        /// until Analyze copies in the real code, and _analyzeSucceed stays false, so an object
        /// returned early reads as a failed analysis.
        /// </summary>
        internal SearchCgiRet()
        {
            _resultStatus = HttpStatusCode.Accepted;
            _requestCompleted = 0;
            _maxItemNo = 0;
            _resultItems = new SearchResultCollection();
        }
        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// 結果ステータスコードを取得・設定する
        /// </summary>
        public HttpStatusCode ResultStatus { get { return _resultStatus; } set { _resultStatus = value; } }

        /// <summary>
        /// 解析が成功したかを取得・設定する。
        /// </summary>
        public bool AnalyzeSucceed { get { return _analyzeSucceed; } set { _analyzeSucceed = value; } }

        /// <summary>
        /// 処理完了フラグを取得・設定する。
        /// </summary>
        public int RequestCompleted { get { return _requestCompleted; } set { _requestCompleted = value; } }

        /// <summary>
        /// 検索結果の最大件数番号を取得・設定する
        /// </summary>
        public int MaxItemNo { get { return _maxItemNo; } set { _maxItemNo = value; } }

        /// <summary>
        /// 検索結果アイテムの一覧を取得する
        /// </summary>
        public SearchResultCollection ResultItems { get { return _resultItems; } }

        #endregion
    }



    /// <summary>
    /// Search処理の即時戻りCGIを解析するクラス
    /// </summary>
    /// <remarks>
    /// <para>
    /// 解析用テンプレートは
    /// STATUS=儘,MODE_ERROR=0
    /// MAX_ITEM_NO=14
    /// ITEM_DATA0=20140801 203924 ,1, ,4,A,30,0,10215197,0,20140801203924,+9,					
    /// ITEM_DATA1=20140801 203930 ,1, ,4,A,31,0,10215197,0,20140801203930,+9,					
    /// ITEM_DATA2=20140801 203936 ,1, ,4,A,32,0,10215197,0,20140801203936,+9,					
    /// ITEM_DATA3=20140801 203942 ,1, ,4,A,33,0,10215197,0,20140801203942,+9,					
    /// ITEM_DATA4=20140801 203948 ,1, ,4,A,34,0,10215197,0,20140801203948,+9,					
    /// ITEM_DATA5=20140801 203954 ,1, ,4,A,1,0,10215197,0,20140801203954,+9,					
    /// ITEM_DATA6=20140801 204000 ,1, ,4,A,2,0,10215197,0,20140801204000,+9,					
    /// ITEM_DATA7=20140801 204006 ,1, ,4,A,3,0,10215197,0,20140801204006,+9,					
    /// ITEM_DATA8=20140801 204012 ,1, ,4,A,4,0,10215197,0,20140801204012,+9,					
    /// ITEM_DATA9=20140801 204018 ,1, ,4,A,5,0,10215197,0,20140801204018,+9,					
    /// ITEM_DATA10=20140801 204023 ,1, ,4,M,13,0,76116,1,20140801204023,+9,					
    /// ITEM_DATA11=20140801 204024 ,1, ,4,A,6,0,10215197,0,20140801204024,+9,					
    /// ITEM_DATA12=20140801 204028 ,1, ,4,M,14,0,76116,1,20140801204028,+9,					
    /// ITEM_DATA13=20140801 204030 ,1, ,4,A,7,0,10215197,0,20140801204030,+9,					
    /// </para>
    /// </remarks>
    public class SearchCgiRetAnalyzer : ICgiRetAnalyzer
    {
        private const string LogSection = "Nd300";

        #region テンプレート定義
        /// <summary>
        /// Captures one digit, 0 or 1, after STATUS and an '=' with at most one space on each side.
        /// Any other value fails the match and makes the whole reply count as unparsed.
        /// </summary>
        private const string PARSE_TPL_STATUS_REGEX = @"\b(?:STATUS)\s?(?:=)\s?(?<status>\b[01]{1})";
        private const string PARSE_TPL_STATUS_KEY = "status";
        /// <summary>
        /// Captures the whole run of non-space characters after the '=', so a non-numeric value
        /// still matches and is later turned into UnknownMaxItemNo.
        /// </summary>
        private const string PARSE_TPL_MAX_ITEM_NO_REGEX = @"\b(?:MAX_ITEM_NO)\s?(?:=)\s?(?<maxItemNo>\S+)";
        private const string PARSE_TPL_MAX_ITEM_NO_KEY = "maxItemNo";

        // 0日時  
        // 1フレーム番号
        // 2xx地域??
        // 3カメラ番号
        // 4記録種類
        // 5テキスト有無
        // 6記録番号(再生用)
        // 7サマータイム
        // 8ファイル名
        // 9タイムゾーン
        //10再生表示日時
        private const string PARSE_TPL_ITEM_DATA_REGEX = @"\b(?:ITEM_DATA[0-9]{1,2})(?:\s?)(?:=)(?:\s?)(?<recordDateTime>\d*)(?:\s?,?\s?)(?<frameNo>\d{1,2})(?:\s?,?\s?)(?:[^\s,]*)(?:\s?,?\s?)(?<cameraNo>\d{1,2})(?:\s?,?\s?)(?<recordTrigger>[^\s,]+)(?:\s?,?\s?)(?<textExistence>[012])(?:\s?,?\s?)(?<recordNo>[^\s,]+)(?:\s?,?\s?)(?<isSummerTime>[01])(?:\s?,?\s?)(?<fileName>[^\s,]*)(?:\s?,?\s?)(?<timeZone>[^\s,]+)(?:\s?,?\s?)(?<listedPlayDateTime>\d{12,14})";
        /// <summary>
        /// Each group name below must be spelled exactly as in the ITEM_DATA pattern. Groups[name]
        /// with an unknown name yields a failed group with an empty value, and int.Parse then
        /// throws. Every separator in the pattern is optional, so the field boundaries come from
        /// each group's own character class.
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
        #endregion

        /// <summary>
        /// Searchの即時戻りCGIを解析する
        /// </summary>
        /// <param name="cgi">返信CGI全文</param>
        /// <param name="statusCode">HTTPレスポンスステータス</param>
        /// <returns>SearchResultデータ</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print(LogSection, APLog.LogLevel.Trace, "SearchCgiRetAnalyzer.Analyze()");
            // CGI解析結果オブジェクト(SearchCgiから見た結果)           
            var retObj = new SearchCgiRet();
            // The status code is stored as given, and parsing runs whatever it is.
            retObj.ResultStatus = statusCode;

            // Statusフィールド
            Regex statusRegex = new Regex(PARSE_TPL_STATUS_REGEX);
            // A null cgi makes Regex.Match throw ArgumentNullException. It is not caught here.
            Match statusParsed = statusRegex.Match(cgi);
            if (statusParsed.Success)
            {
                // The group only matches 0 or 1, so this Parse cannot fail.
                retObj.RequestCompleted = int.Parse(statusParsed.Groups[PARSE_TPL_STATUS_KEY].Value);
            }
            else
            {
                // Returns with MaxItemNo 0 and an empty item list.
                return retObj; // 必須項目解析失敗においては解析失敗とみなす
            }

            // 検索完了件数
            Regex maxItemNoRegex = new Regex(PARSE_TPL_MAX_ITEM_NO_REGEX);
            Match maxItemNoParsed = maxItemNoRegex.Match(cgi);
            if (maxItemNoParsed.Success)
            {
                int maxItemToTryParse;
                // For example, "14" gives 14, while "14x" fails TryParse and gives -1.
                if (int.TryParse(maxItemNoParsed.Groups[PARSE_TPL_MAX_ITEM_NO_KEY].Value, out maxItemToTryParse))
                {
                    retObj.MaxItemNo = maxItemToTryParse;
                }
                else
                {
                    retObj.MaxItemNo = SearchCgiRet.UnknownMaxItemNo;
                }
            }
            else
            {
                // RequestCompleted has already been set at this point, but AnalyzeSucceed is still
                // false.
                return retObj; // 必須項目解析失敗においては解析失敗とみなす
            }

            // 処理を最優先事項とし、データの解析失敗は無視する
            retObj.AnalyzeSucceed = true;

            // データ項目
            Regex itemDataRegex = new Regex(PARSE_TPL_ITEM_DATA_REGEX);
            // Removing CR before splitting on LF lets both CRLF and LF replies split into the same
            // lines.
            string[] rowArray = cgi.Replace("\r", "").Split('\n');
            foreach (string row in rowArray)
            {
                // Each line is matched once, so one line yields at most one item even if it holds
                // more text.
                Match itemDataParsed = itemDataRegex.Match(row.Trim());
                if (itemDataParsed.Success)
                {
                    var item = new SearchResultItem();

                    // The frame and camera groups have at most two digits and text existence is
                    // one of 0 to 2, so these Parse calls cannot overflow or fail.
                    item.FrameNo = int.Parse(itemDataParsed.Groups[RESULT_ITEM_KEY_FRAME_NO].Value);
                    item.ChannelId = int.Parse(itemDataParsed.Groups[RESULT_ITEM_KEY_CAMERA_NO].Value);
                    item.RecordTrigger = itemDataParsed.Groups[RESULT_ITEM_KEY_RECORD_TRIGGER].Value;
                    item.TextExistence = int.Parse(itemDataParsed.Groups[RESULT_ITEM_KEY_TEXT_EXISTENCE].Value);
                    item.RecordNo = itemDataParsed.Groups[RESULT_ITEM_KEY_RECORD_NO].Value;
                    item.FileName = itemDataParsed.Groups[RESULT_ITEM_KEY_FILE_NAME].Value;

                    // For example, "+9" becomes 540 minutes.
                    int minuteDiff = TimeZone2MinuteDifference(itemDataParsed.Groups[RESULT_ITEM_KEY_TIME_ZONE].Value);
                    // The listed play time, not the recordDateTime group, is what becomes the
                    // item's date and time.
                    DateTime localTime = NonDelimiterDateTimeString2DateTime(itemDataParsed.Groups[RESULT_ITEM_KEY_LISTED_PLAY_DATE_TIME].Value);
                    // The group only matches 0 or 1, and 1 means summer time.
                    bool isSummerTime = int.Parse(itemDataParsed.Groups[RESULT_ITEM_KEY_IS_SUMMER_TIME].Value) == 1;
                    item.RecordDateTime = new AsDateTime(localTime, minuteDiff, isSummerTime);

                    // Items keep the order of the lines. Their number is not checked against
                    // MaxItemNo.
                    retObj.ResultItems.Add(item);
                }
            }

            // If no line matched, the list is empty while AnalyzeSucceed is still true.
            return retObj;
        }

        /// <summary>
        /// 録画機内部表現の時差をC#DateTime構造体表現の時差に変換する
        /// </summary>
        /// <param name="timeZone">録画機表現時差</param>
        /// <returns>時差を計算した分数</returns>
        public static int TimeZone2MinuteDifference(string timeZone)
        {
            // +9:00など何でも解析するように、わざと解析規則をゆるく設定している。
            Regex timeZoneRegex = new Regex(@"(?<sign>[+-]?)(?<hour>[0-2]?[0-9])(?:(?:[^0-9]?)(?<minute>[0-9]?[0-9]))?");
            // The match is not anchored, so it uses the first digit run anywhere in the text. For
            // example, "+9" gives 540, "-3:30" gives (180+30)*-1=-210, and "+09:00" gives 540.
            Match m = timeZoneRegex.Match(timeZone);
            if (m.Success)
            {
                return (
                    int.Parse(m.Groups["hour"].Value) * 60
                    + (m.Groups["minute"].Success ? int.Parse(m.Groups["minute"].Value) : 0))
                    * (m.Groups["sign"].Value == "-" ? -1 : 1);
            }

            // Text with no digit, such as an empty string, gives a zero offset.
            return 0;
        }

        /// <summary>
        /// デリミタなし文字列をDateTime構造体に変換する。
        /// </summary>
        /// <param name="dateTimeString">yyyyMMddHHmmssまたはyyMMddHHmmss</param>
        /// <returns>DateTime構造体</returns>
        public static DateTime NonDelimiterDateTimeString2DateTime(string dateTimeString)
        {
            // The inserts work from the end of the string toward the start, and each offset counts
            // the characters added by the earlier inserts, so the year length does not matter. For
            // example, yyyyMMddHHmmss becomes yyyy/MM/dd HH:mm:ss. A string shorter than ten
            // characters makes an Insert index negative and throws ArgumentOutOfRangeException.
            var sb = new StringBuilder(dateTimeString);
            sb.Insert(sb.Length - 2, ":"); // ss
            sb.Insert(sb.Length - 5, ":"); // mm
            sb.Insert(sb.Length - 8, " "); // HH
            sb.Insert(sb.Length - 11, "/"); // dd
            sb.Insert(sb.Length - 14, "/"); // MM

            // A 12-character input comes out as yy/MM/dd HH:mm:ss, so "20" is put in front to give
            // a four-digit year.
            if (dateTimeString.Length == 12)
            {
                sb.Insert(0, "20"); // 5?.??/old and e-Logコマンドは、yyMMddHHmmssの形式(文字長12)で返却してくる。
            }

            // The invariant culture reads the slash-and-colon form the same way on every machine.
            // The DateTime is returned without a time-zone kind, and the offset is passed
            // separately to AsDateTime.
            return DateTime.Parse(sb.ToString(), System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}
