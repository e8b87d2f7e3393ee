/*
 * Sends HTTP or HTTPS CGI requests to cameras, turns their comma-separated replies into key/value
 * dictionaries, and decides whether a time falls in the camera's daylight saving period. SendCgi
 * returns the raw reply body. Analyze strips HTML tags, splits the text into keys and values,
 * swaps the camera's TIMEZONE index for a value from the static table and adds a Windows time zone
 * ID. CalSummerTime then reads that dictionary. For HTTPS, certificate checks run in a callback
 * governed by the static SslPlocyMode bit mask, and the callback writes the kind of failure into
 * the static CustomSslPolicyError, so both are shared by every request in the process.
 */
namespace Heatmap.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// CGI送受信クラス
    /// </summary>
    public class CgiSender
    {
        /// <summary>SSL証明書チェック設定 0:無効　それ以外：有効(追加条件用)</summary>
        public static int SslPlocyMode { get; set; }

        /// <summary>証明書 不正時の詳細</summary>
        public static int CustomSslPolicyError { get; set; }

        /// <summary>SSL証明書検証の例外項目</summary>
        public enum SslPolicyErrorsCustom
        {
            /// <summary>
            /// Each value is a single bit, so SslPlocyMode can hold several at once and the
            /// callback tests each one with a mask; for example 0x07 enables the certificate,
            /// expiry and name checks, and 0x0F adds the IPv4 exclusion.
            /// </summary>
            None                  = 0x00,   // 検証しない
            CertificateErrors     = 0x01,   // 証明書の異常検知
            ExpiredDate           = 0x02,   // 有効期限切れ検知
            NameMismatch          = 0x04,   // 証明書の名称 一致検知
            ExclusionIpAddressType= 0x08,   // 名称一致検査 IPアドレスを除外
            HttpsConnectionRefused= 0x10,   // HTTPS通信 不可のカメラチェック
        }

        /// <summary>
        /// One row of the camera time zone table. Analyze finds rows by CameraTimeZoneIndex and
        /// copies out TimeZone and PcTimeZoneId. The Windows ID is the key that CalSummerTime later
        /// passes to TimeZoneInfo.FindSystemTimeZoneById.
        /// </summary>
        private class CameraTimeZoneInfo
        {

            private int _cameraTimeZoneIndex;
            private int _pcTimeZoneIndex;
            private int _timeZone;
            private string _cameraZone = null;
            private string _pcTimeZoneId = null;

            public CameraTimeZoneInfo(int cameraTimeZoneIndex, int pcTimeZoneIndex,int timeZone, string zone, string pcTimeZoneId)
            {
                _cameraTimeZoneIndex = cameraTimeZoneIndex;
                _pcTimeZoneIndex = pcTimeZoneIndex;
                _timeZone = timeZone;
                _cameraZone = zone;
                _pcTimeZoneId = pcTimeZoneId;
            }

            public int CameraTimeZoneIndex
            {
                get { return _cameraTimeZoneIndex; }
                set { _cameraTimeZoneIndex = value; }
            }

            public int PcTimeZoneIndex
            {
                get { return _pcTimeZoneIndex; }
                set { _pcTimeZoneIndex = value; }
            }

            public string PcTimeZoneId
            {
                get { return _pcTimeZoneId; }
                set { _pcTimeZoneId = value; }
            }
            public int TimeZone
            {
                get { return _timeZone; }
                set { _timeZone = value; }
            }
            public string Zone
            {
                get { return _cameraZone; }
                set { _cameraZone = value; }
            }
        }
        /// <summary>
        /// Static table shared by all calls. Camera indexes run from 1 to 74 in order. Analyze
        /// scans it linearly and stops at the first match, so each camera index should appear once.
        /// An ID that the system does not know makes FindSystemTimeZoneById throw when
        /// CalSummerTime looks it up.
        /// </summary>
        private static CameraTimeZoneInfo[] _camTimeZone = 
        { 
            new CameraTimeZoneInfo(1,0,-720,"エニウェトク、クエジェリン","Dateline Standard Time"),
            new CameraTimeZoneInfo(2,1,-660,"ミッドウェー島、サモア","Samoa Standard Time"),
            new CameraTimeZoneInfo(3,2,-600,"ハワイ","Hawaiian Standard Time"),
            new CameraTimeZoneInfo(4,3,-540,"アラスカ","Alaskan Standard Time"),
            new CameraTimeZoneInfo(5,4,-480,"太平洋標準時(米国およびカナダ)；ティファナ","Pacific Standard Time"),
            new CameraTimeZoneInfo(6,15,-420,"アリゾナ","US Mountain Standard Time"),
            new CameraTimeZoneInfo(7,10,-420,"山地標準時(米国およびカナダ)","Mountain Standard Time"),
            new CameraTimeZoneInfo(8,25,-360,"サスカチュワン","Canada Central Standard Time"),
            new CameraTimeZoneInfo(9,30,-360,"メキシコシティ","Central Standard Time (Mexico)"),
            new CameraTimeZoneInfo(10,33,-360,"中央アメリカ","Central America Standard Time"),
            new CameraTimeZoneInfo(11,20,-360,"中部標準時(米国およびカナダ)","Central Standard Time"),
            new CameraTimeZoneInfo(12,40,-300,"インディアナ東部","US Eastern Standard Time"),
            new CameraTimeZoneInfo(13,45,-300,"ボゴタ、リマ、キト","SA Pacific Standard Time"),
            new CameraTimeZoneInfo(14,35,-300,"東部標準時(米国およびカナダ)","Eastern Standard Time"),
            new CameraTimeZoneInfo(15,55,-240,"カラカス、ラパス","SA Western Standard Time"),
            new CameraTimeZoneInfo(16,56,-240,"サンティアゴ","Pacific SA Standard Time"),
            new CameraTimeZoneInfo(17,50,-240,"大西洋標準時(カナダ)","Atlantic Standard Time"),
            new CameraTimeZoneInfo(18,60,-210,"ニューファンドランド","Newfoundland Standard Time"),
            new CameraTimeZoneInfo(19,73,-180,"グリーンランド","Greenland Standard Time"),
            new CameraTimeZoneInfo(20,70,-180,"ブエノスアイレス、ジョージタウン","SA Eastern Standard Time"),
            new CameraTimeZoneInfo(21,65,-180,"ブラジリア","E. South America Standard Time"),
            new CameraTimeZoneInfo(22,75,-120,"中央大西洋","Mid-Atlantic Standard Time"),
            new CameraTimeZoneInfo(23,80,-60,"アゾレス諸島","Azores Standard Time"),
            new CameraTimeZoneInfo(24,83,-60,"カーボベルデ諸島","Cape Verde Standard Time"),
            new CameraTimeZoneInfo(25,90,0,"カサブランカ、モンロビア","Greenwich Standard Time"),
            new CameraTimeZoneInfo(26,85,0,"グリニッジ標準時:ダブリン、エジンバラ、リスボン、ロンドン","GMT Standard Time"),
            new CameraTimeZoneInfo(27,110,60,"アムステルダム、ベルリン、ベルン、ローマ、ストックホルム、 ウィーン","W. Europe Standard Time"),
            new CameraTimeZoneInfo(28,100,60,"サラエボ、スコピエ、ソフィア、ビリニュス、ワルシャワ、ザグ レブ","Central European Standard Time"),
            new CameraTimeZoneInfo(29,105,60,"ブリュッセル、コペンハーゲン、マドリード、パリ","Romance Standard Time"),
            new CameraTimeZoneInfo(30,95,60,"ベオグラード、ブラチスラバ、ブダペスト、リュブリャナ、プラハ","Central Europe Standard Time"),
            new CameraTimeZoneInfo(31,113,60,"西中央アフリカ","W. Central Africa Standard Time"),
            new CameraTimeZoneInfo(32,130,120,"アテネ、イスタンブール、ミンスク","GTB Standard Time"),
            new CameraTimeZoneInfo(33,135,120,"エルサレム","Israel Standard Time"),
            new CameraTimeZoneInfo(34,120,120,"カイロ","Egypt Standard Time"),
            new CameraTimeZoneInfo(35,140,120,"ハラーレ、プレトリア","South Africa Standard Time"),
            new CameraTimeZoneInfo(36,115,120,"ブカレスト","E. Europe Standard Time"),
            new CameraTimeZoneInfo(37,125,120,"ヘルシンキ、リガ、タリン","FLE Standard Time"),
            new CameraTimeZoneInfo(38,150,180,"クウェート、リヤド","Arab Standard Time"),
            new CameraTimeZoneInfo(39,155,180,"ナイロビ","E. Africa Standard Time"),
            new CameraTimeZoneInfo(40,158,180,"バグダッド","Arabic Standard Time"),
            new CameraTimeZoneInfo(41,145,180,"モスクワ、サンクトペテルスブルグ、ボルゴグラード","Russian Standard Time"),
            new CameraTimeZoneInfo(42,160,210,"テヘラン","Iran Standard Time"),
            new CameraTimeZoneInfo(43,165,240,"アブダビ、マスカット","Arabian Standard Time"),
            new CameraTimeZoneInfo(44,170,240,"バク、トビリシ、エレバン","Caucasus Standard Time"),
            new CameraTimeZoneInfo(45,175,270,"カブール","Afghanistan Standard Time"),
            new CameraTimeZoneInfo(46,185,300,"イスラマバード、カラチ、タシケント","West Asia Standard Time"),
            new CameraTimeZoneInfo(47,180,300,"エカテリンバーグ","Ekaterinburg Standard Time"),
            new CameraTimeZoneInfo(48,190,330,"カルカッタ、チェンナイ、ムンバイ、ニューデリー","India Standard Time"),
            new CameraTimeZoneInfo(49,193,345,"カトマンズ","Nepal Standard Time"),
            new CameraTimeZoneInfo(50,195,360,"アスタナ、ダッカ","Central Asia Standard Time"),
            new CameraTimeZoneInfo(51,201,360,"アルマティ、ノボシビルスク","N. Central Asia Standard Time"),
            new CameraTimeZoneInfo(52,200,330,"スリ・ジャヤワルダナプラ","Sri Lanka Standard Time"),
            new CameraTimeZoneInfo(53,203,390,"ラングーン","Myanmar Standard Time"),
            new CameraTimeZoneInfo(54,207,420,"クラスノヤルスク","North Asia Standard Time"),
            new CameraTimeZoneInfo(55,205,420,"バンコク、ハノイ、ジャカルタ","SE Asia Standard Time"),
            new CameraTimeZoneInfo(56,227,480,"イルクーツク、ウランバートル","North Asia East Standard Time"),
            new CameraTimeZoneInfo(57,215,480,"クアラルンプール、シンガポール","Singapore Standard Time"),
            new CameraTimeZoneInfo(58,225,480,"パース","W. Australia Standard Time"),
            new CameraTimeZoneInfo(59,220,480,"台北","Taipei Standard Time"),
            new CameraTimeZoneInfo(60,210,480,"北京、重慶、香港、ウルムチ","China Standard Time"),
            new CameraTimeZoneInfo(61,230,540,"ソウル","Korea Standard Time"),
            new CameraTimeZoneInfo(62,240,540,"ヤクーツク","Yakutsk Standard Time"),
            new CameraTimeZoneInfo(63,235,540,"大阪、札幌、東京","Tokyo Standard Time"),
            new CameraTimeZoneInfo(64,250,570,"アデレード","Cen. Australia Standard Time"),
            new CameraTimeZoneInfo(65,245,570,"ダーウィン","AUS Central Standard Time"),
            new CameraTimeZoneInfo(66,270,600,"ウラジオストク","Vladivostok Standard Time"),
            new CameraTimeZoneInfo(67,255,600,"キャンベラ、メルボルン、シドニー","AUS Eastern Standard Time"),
            new CameraTimeZoneInfo(68,275,600,"グアム、ポートモレスビー","West Pacific Standard Time"),
            new CameraTimeZoneInfo(69,260,600,"ブリスベン","E. Australia Standard Time"),
            new CameraTimeZoneInfo(70,265,600,"ホバート","Tasmania Standard Time"),
            new CameraTimeZoneInfo(71,280,660,"マガダン、ソロモン諸島、ニューカレドニア","Central Pacific Standard Time"),
            new CameraTimeZoneInfo(72,290,720,"オークランド、ウェリントン","New Zealand Standard Time"),
            new CameraTimeZoneInfo(73,285,720,"フィジー、カムチャツカ、マーシャル諸島","Fiji Standard Time"),
            new CameraTimeZoneInfo(74,300,780,"ヌクアロファ","Tonga Standard Time")
        };

        /// <summary>
        /// CGI送信を行います。
        /// </summary>
        /// <param name="ip">ipアドレス</param>
        /// <param name="port">ポート</param>
        /// <param name="cgi">CGIパス（例：" / scnt - cgi / scnt.cgi"）</param>
        /// <param name="user">ユーザ名</param>
        /// <param name="pass">パスワード</param>
        /// <param name="ssl">SSL接続するか</param>
        /// <param name="statusCode">成否区分</param>
        /// <returns>HTTPResponse </returns>
        public static string SendCgi(string ip, int port, string cgi, string user, string pass, bool ssl, out HttpStatusCode statusCode)
        {
            string httpResponse = null;
            HttpWebResponse response = null;
            // statusCode starts as NoContent and stays that way when no HTTP response arrives at
            // all, for example on a refused connection or a timeout, so callers can tell that case
            // apart from a server error.
            statusCode = HttpStatusCode.NoContent;
            try
            {
                string protocol = ssl ? "https" : "http";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(
                    string.Format("{0}://{1}:{2}/{3}", protocol, ip, port.ToString(), cgi));
                request.Credentials = new NetworkCredential(user, pass);
                // The callback is attached to this request only and runs only for HTTPS; whether
                // the certificate is accepted depends on SslPlocyMode at the time of the
                // handshake.
                request.ServerCertificateValidationCallback = OnRemoteCertificateValidationCallback;
                // ServicePointManager settings are process-wide, so each call resets the allowed
                // protocols for every later connection, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // GetResponse throws WebException for error status codes and transport failures,
                // so reaching the next line means a success status.
                response = (HttpWebResponse)request.GetResponse();
                statusCode = response.StatusCode;
                using (Stream stream = response.GetResponseStream())
                {
                    if (stream != null)
                    {
                        // The body is always decoded as UTF-8, whatever charset the response
                        // declares.
                        httpResponse = new StreamReader(stream, Encoding.GetEncoding("UTF-8")).ReadToEnd();
                        stream.Close();
                    }
                }
            }
            catch (WebException webExp)
            {
                // An HTTP error such as 401 still carries a response, so its status is reported
                // through statusCode while the body is dropped and null is returned.
                if (webExp.Response != null)
                {
                    response = (HttpWebResponse)webExp.Response;
                    statusCode = response.StatusCode;
                }
                httpResponse = null;
            }
            catch (Exception)
            {
                // Any other failure, such as a malformed URI, also returns null and leaves
                // statusCode as NoContent.
                httpResponse = null;
            }
            finally
            {
                // Both the success path and the WebException path can assign response, so it is
                // closed here for either case.
                if (response != null)
                {
                    response.Close();
                }
            }

            return httpResponse;
        }

        /// <summary>
        /// カメラ応答解析
        /// </summary>
        /// <param name="str">応答</param>
        /// <returns></returns>
        public static Dictionary<string, string> Analyze(string str)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Null or empty input yields an empty dictionary, never null.
            if (!string.IsNullOrEmpty(str))
            {
                // Tags are stripped before splitting, so a line such as <b>KEY,VALUE</b> becomes a
                // plain KEY,VALUE pair.
                dic = SplitString(ClearHtmlTag(str));
                int cameraTimeIndex;
                // Only a numeric TIMEZONE is translated; a non-numeric value is left as the camera
                // sent it.
                if (dic.ContainsKey("TIMEZONE")
                    && int.TryParse(dic["TIMEZONE"], out cameraTimeIndex))
                {
                    bool isExist = false;
                    foreach (CameraTimeZoneInfo info in _camTimeZone)
                    {
                        if (info.CameraTimeZoneIndex == cameraTimeIndex)
                        {
                            isExist = true;
                            // Example: a camera TIMEZONE of 63 becomes "540", and PCTIMEZONEID
                            // becomes "Tokyo Standard Time" unless the reply already has one.
                            dic["TIMEZONE"] = info.TimeZone.ToString();
                            // A PCTIMEZONEID sent by the camera takes precedence over the table
                            // value.
                            if (!dic.ContainsKey("PCTIMEZONEID"))
                            {
                                dic.Add("PCTIMEZONEID", info.PcTimeZoneId.ToString());
                            }
                            break;
                        }
                    }
                    if (isExist == false)
                    {
                        // An index with no table row is replaced by "0" and no PCTIMEZONEID is
                        // added. With STIME 1, CalSummerTime then reports no DST unless the reply
                        // carried its own ID.
                        dic["TIMEZONE"] = "0";
                    }
                    
                }
            }
            return dic;
        }

        /// <summary>
        /// サマータイム判定
        /// </summary>
        /// <param name="dic">Key-Value コレクション</param>
        /// <param name="dt">判定する日付データ（通常はカメラ映像）</param>
        /// <returns>boolean</returns>
        public static bool CalSummerTime(Dictionary<string, string> dic, DateTime dt)
        {
            // Returns false for a null dictionary, a missing TIMEZONE or any missing switch key.
            // The presence test covers every key read below, but each value must be an integer or
            // int.Parse throws FormatException.
            bool isDst = false;
            if (dic != null)
            {
                // カメラから取得したKey-Valueのタイムゾーンが正常に取得されているか
                if (dic.ContainsKey("TIMEZONE"))
                {
                    // 次情報が存在するか
                    if (dic.ContainsKey("STIME") &&
                        dic.ContainsKey("STIMES_MON") && dic.ContainsKey("STIMES_WEEK") &&
                        dic.ContainsKey("STIMES_DOTW") && dic.ContainsKey("STIMES_AMPM") &&
                        dic.ContainsKey("STIMES_HOUR") && dic.ContainsKey("STIMEE_MON") &&
                        dic.ContainsKey("STIMEE_WEEK") && dic.ContainsKey("STIMEE_DOTW") &&
                        dic.ContainsKey("STIMEE_AMPM") && dic.ContainsKey("STIMEE_HOUR"))
                    {
                        // サマータイム利用
                        int stime = int.Parse(dic["STIME"]);

                        // なし
                        if (stime == 0)
                            return false;
                        // カメラマシン時間に依存
                        else if (stime == 1)
                        {
                            // STIME 1 uses the Windows DST rules of the mapped zone. An unknown ID
                            // makes FindSystemTimeZoneById throw instead of returning false.
                            if (dic.ContainsKey("PCTIMEZONEID"))
                            {
                                // SYSTEMに依存する。
                                TimeZoneInfo timezonInfo = TimeZoneInfo.FindSystemTimeZoneById(dic["PCTIMEZONEID"]);
                                return timezonInfo.IsDaylightSavingTime(dt);
                            }
                            else
                                return false; // SYSTEMのタイムゾーン情報がない場合は「なし」と判断する。
                        }
                        // 任意
                        else if (stime == 2)
                        {
                            // 切り替え時間開始日
                            int sMon = int.Parse(dic["STIMES_MON"]);
                            // Note the order: STIMES_WEEK goes to getSpecificDate's day parameter
                            // (the nth occurrence), and STIMES_DOTW goes to its week parameter
                            // (the weekday 0 to 6).
                            int sWeek = int.Parse(dic["STIMES_WEEK"]);
                            int sDotw = int.Parse(dic["STIMES_DOTW"]);
                            int sHour = int.Parse(dic["STIMES_HOUR"]);

                            // The hour is on a 12-hour clock where AMPM 1 means PM. So 1 PM
                            // becomes 13, 12 PM stays 12, 12 AM becomes 0, and other AM hours are
                            // unchanged.
                            int sAmpm = int.Parse(dic["STIMES_AMPM"]);
                            if (sAmpm == 1)
                            {
                                if (sHour != 12)
                                    sHour += 12;
                            }
                            else
                            {
                                if (sHour == 12)
                                    sHour = 0;
                            }
                            
                            // 切り替え時間終了日
                            int eMon = int.Parse(dic["STIMEE_MON"]);
                            int eWeek = int.Parse(dic["STIMEE_WEEK"]);
                            int eDotw = int.Parse(dic["STIMEE_DOTW"]);
                            int eHour = int.Parse(dic["STIMEE_HOUR"]);

                            // Same conversion for the end hour: 3 with AMPM 0 stays 3, and 3 with
                            // AMPM 1 becomes 15.
                            int eAmpm = int.Parse(dic["STIMEE_AMPM"]);
                            if (eAmpm == 1)
                            {
                                if (eHour != 12)
                                    eHour += 12;
                            }
                            else
                            {
                                if (eHour == 12)
                                    eHour = 0;
                            }

                            // The start is always taken in dt's own year. dt is compared as it
                            // stands, with no time zone conversion on either side.
                            DateTime startDate = getSpecificDate(dt.Year, sMon, sDotw, sWeek, sHour);
                            // 1月-12月
                            int year = dt.Year;
                            // A start month later than the end month means the period spans the
                            // new year, so the end is taken in the following year. With start
                            // month 10 and end month 4, a dt in November is checked against
                            // October of its year through April of the next.
                            if (sMon > eMon)
                                year++; // 年また半分
                            // The end is then moved one hour earlier than the computed switch
                            // time, so a dt in that final hour counts as outside the period. The
                            // second window below gets the same shift.
                            DateTime endDate = getSpecificDate(year, eMon, eDotw, eWeek, eHour);
                            // 2010/11/7追加　修正ここから
                            endDate = endDate.AddHours(-1);
                            // 修正ここまで
                            if (startDate <= dt && dt < endDate)
                                isDst = true;
                            else
                            {
                                // 年また半分の場合
                                if (sMon > eMon)
                                {
                                    // A dt early in the year can still be inside the period that
                                    // began the year before. With start month 10 and end month 4,
                                    // a February dt misses the first window, which starts in
                                    // October of dt's year, but falls inside this one, which runs
                                    // from last October to this April.
                                    startDate = getSpecificDate(dt.Year - 1, sMon, sDotw, sWeek, sHour);
                                    year = dt.Year;
                                    endDate = getSpecificDate(year, eMon, eDotw, eWeek, eHour);
                                    // 2010/11/7追加　修正ここから
                                    endDate = endDate.AddHours(-1);
                                    // 修正ここまで
                                    if (startDate <= dt && dt < endDate)
                                        isDst = true;
                                }
                            }
                        }
                    }
                }
            }
            // Any STIME other than 0, 1 or 2 falls through to here and gives false.
            return isDst;
        }

        /// <summary>
        /// サマータイムを考慮するため、
        /// 切り替え(開始、終了)パターンを取得する。
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="week">Week 0(日)-6(土)</param>
        /// <param name="day">n番目の指定曜日</param>
        /// <param name="hour">時間</param>
        /// <returns>日付</returns>
        private static DateTime getSpecificDate(int year, int month, int week, int day, int hour)
        {
            // The array maps 0 to 6 onto Sunday to Saturday; a week value outside that range
            // throws IndexOutOfRangeException.
            DayOfWeek[] weekdays = { DayOfWeek.Sunday,DayOfWeek.Monday,DayOfWeek.Tuesday,DayOfWeek.Wednesday,
                                     DayOfWeek.Thursday,DayOfWeek.Friday,DayOfWeek.Saturday};
            List<DateTime> dates = new List<DateTime>();
            DayOfWeek week2 = weekdays[week];

            // 初期設定
            for (DateTime date = new DateTime(year, month, 1); date.Month == month; date = date.AddDays(1))
            {
                // Collects every date in the month that falls on the chosen weekday. Since a month
                // has 28 to 31 days, that is four or five entries.
                if (date.DayOfWeek == week2)
                    dates.Add(date);
            }
            DateTime dt;
            // A day beyond the count picks the last occurrence, so 5 means the last such weekday
            // in any month. Example: in a month whose Sundays are the 3rd, 10th, 17th, 24th and
            // 31st, day 2 gives the 10th and day 6 gives the 31st. A day of 0 or less makes the
            // index negative and throws.
            if (dates.Count < day)
                dt = dates[dates.Count - 1];
            else
                dt = dates[day - 1];
            // The hour is added to midnight of the chosen date, so 2 gives 02:00 that day. A month
            // or year out of range has already thrown in the DateTime constructor of the loop.
            dt = dt.AddHours(hour);

            return dt;
        }

        /// <summary>
        /// htmlタグ無視
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private static string ClearHtmlTag(string html)
        {
            // Script and noscript blocks are removed first, contents included. The general tag
            // pattern would only drop their tags and leave the script body in the text. The lazy
            // match ends at the first text ending in script>.
            Regex regexScript = new Regex(@"<(no)?script.*?script>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            //<noscript></noscript>にも<script></script>にも一致する
            Regex regexTag = new Regex(@"<.*?>", RegexOptions.Singleline);

            string html2, html3;
            html2 = regexScript.Replace(html, ""); //<script></script> タグの削除
            // Every remaining <...> span is removed non-greedily, even across lines, while text
            // between tags is kept. Example: "<b>TIMEZONE,63</b><br>" becomes "TIMEZONE,63".
            html3 = regexTag.Replace(html2, ""); //HTMLタグの削除
            return html3;
        }

        /// <summary>
        /// 分割
        /// </summary>
        /// <param name="cgiRetStr"></param>
        /// <returns></returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Listing both separators handles LF and CRLF line endings, and blank lines are
            // skipped.
            string[] sepRetLine = new string[] { "\n", "\r\n" };
            string[] sepDic = new string[] { "," };

            foreach (string line in cgiRetStr.Split(sepRetLine, StringSplitOptions.RemoveEmptyEntries))
            {
                // Empty fields are dropped before indexing, so "A,,B" maps A to B. Fields after
                // the second are ignored, and a line with no comma is skipped.
                string[] kv = line.Split(sepDic, StringSplitOptions.RemoveEmptyEntries);
                if (kv.Length >= 2)
                {
                    // When a key appears twice, the first line wins.
                    if (!dic.ContainsKey(kv[0].Trim()))
                    {
                        // Keys are trimmed. Values are trimmed and lose every double quote, so
                        // KEY,"1" yields the value 1.
                        dic.Add(kv[0].Trim(), kv[1].Trim().Replace("\"", ""));
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// サーバー証明書を検証
        /// </summary>
        /// <param name="sender">要求</param>
        /// <param name="certificate">証明書データ</param>
        /// <param name="chain">証明書チェインデータ</param>
        /// <param name="sslPolicyErrors">エラーデータ</param>
        /// <returns>True：証明書検証OK，False：証明書検証NG</returns>
        private static bool OnRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Starts from acceptance and turns false only when a check enabled in SslPlocyMode
            // fails. With the CertificateErrors bit clear, as with mode 0, neither block below
            // runs and every certificate is accepted, even one with chain or name errors. Each
            // failure records its kind in CustomSslPolicyError, which nothing here clears, so it
            // holds the last recorded failure.
            bool validation = true;

            // カメラ通信処理 SSL設定チェック
            if ((SslPlocyMode & (int)SslPolicyErrorsCustom.CertificateErrors)
                == (int)SslPolicyErrorsCustom.CertificateErrors)
            {

                // Chain errors are sorted by status. A chain whose only problem is NotTimeValid
                // counts as expired; any other status counts as a general certificate error, which
                // takes precedence.
                if (validation &&
                    (sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors)
                    == SslPolicyErrors.RemoteCertificateChainErrors)
                {
                    // 証明書の異常検知
                    bool isExpired = false;
                    bool isOther = false;
                    // With no chain elements the statuses are not read and neither flag is set, so
                    // a chain error passes this step.
                    if (chain.ChainElements.Count > 0)
                    {
                        foreach (X509ChainStatus st in chain.ChainStatus)
                        {
                            if (st.Status == X509ChainStatusFlags.NotTimeValid)
                            {
                                isExpired = true;
                            }
                            else
                            {
                                isOther = true;
                            }
                        }
                    }
                    if (isOther)
                    {
                        CustomSslPolicyError = (int)SslPolicyErrorsCustom.CertificateErrors;
                        validation = false;
                    }
                    else if (isExpired)
                    {
                        // Expiry fails validation only when ExpiredDate is also set. With just
                        // CertificateErrors, an expired but otherwise valid chain is accepted
                        // here.
                        if ((SslPlocyMode & (int)SslPolicyErrorsCustom.ExpiredDate)
                            == (int)SslPolicyErrorsCustom.ExpiredDate)
                        {
                            CustomSslPolicyError = (int)SslPolicyErrorsCustom.ExpiredDate;
                            validation = false;
                        }
                    }
                }

                // 証明書の異常検知
                if (validation &&
                    (sslPolicyErrors & SslPolicyErrors.RemoteCertificateNotAvailable)
                    == SslPolicyErrors.RemoteCertificateNotAvailable)
                {
                    // A server that sends no certificate fails whenever certificate checks are on
                    // and nothing has failed yet.
                    CustomSslPolicyError = (int)SslPolicyErrorsCustom.CertificateErrors;
                    validation = false;
                }
                // 有効期限の検知
                if (validation && validationServerCertificate(certificate, chain) == false)
                {
                    // validationServerCertificate rechecks the validity dates against the chain's
                    // verification time. As with the chain check, a failure here counts only when
                    // ExpiredDate is set.
                    if ((SslPlocyMode & (int)SslPolicyErrorsCustom.ExpiredDate)
                        == (int)SslPolicyErrorsCustom.ExpiredDate)
                    {
                        CustomSslPolicyError = (int)SslPolicyErrorsCustom.ExpiredDate;
                        validation = false;
                    }
                }
            }

            // 証明書の名称 検証設定
            if ((SslPlocyMode & (int)SslPolicyErrorsCustom.CertificateErrors)
                == (int)SslPolicyErrorsCustom.CertificateErrors &&
                (SslPlocyMode & (int)SslPolicyErrorsCustom.NameMismatch)
                == (int)SslPolicyErrorsCustom.NameMismatch)
            {
                // カメラ通信処理 SSL設定チェック
                if (validation)
                {
                    // IPアドレスの場合は、RemoteCertificateNameMismatchを無視
                    bool isNameMismatch = false;
                    // ExclusionIpAddressType（IPアドレスを除外）が有効なら
                    if ((SslPlocyMode & (int)SslPolicyErrorsCustom.ExclusionIpAddressType)
                        == (int)SslPolicyErrorsCustom.ExclusionIpAddressType)
                    {
                        // IPアドレスを除いた、URLを接続先としている場合
                        isNameMismatch = (Uri.CheckHostName((sender as HttpWebRequest).Address.Host)
                            != UriHostNameType.IPv4);
                    }
                    else
                    // ExclusionIpAddressType（IPアドレスを除外）が無効なら
                    {
                        // Without ExclusionIpAddressType, the name is checked for every host. With
                        // it, only a host given as an IPv4 address is exempt, while names and IPv6
                        // addresses are still checked. Example: for a camera reached by IPv4
                        // address, mode 0x0F ignores a name mismatch, but mode 0x07 fails with
                        // NameMismatch.
                        isNameMismatch = true;
                    }
                    // 証明書の名称 検証 IPアドレスであれば，除外
                    if (isNameMismatch &&
                        (sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch)
                        == SslPolicyErrors.RemoteCertificateNameMismatch)
                    {
                        CustomSslPolicyError = (int)SslPolicyErrorsCustom.NameMismatch;
                        validation = false;
                    }
                }
            }
            // True lets the handshake continue. False makes GetResponse in SendCgi throw a
            // WebException with no response, so SendCgi returns null and statusCode stays
            // NoContent.
            return validation;
        }

        /// <summary>
        /// 取得した証明書発効日と有効期限の範囲内かどうかを判断する
        /// </summary>
        /// <param name="certificate">証明書データ</param>
        /// <param name="chain">証明書チェインデータ</param>
        /// <returns>有効期限内: 「true」 有効期限外: 「false」</returns>
        private static bool validationServerCertificate(X509Certificate certificate, X509Chain chain)
        {
            bool rc = true;
            DateTime effectiveDate;
            DateTime expirationDate;
            // 判定に利用する時間（UTCで取得される）
            DateTime dt = chain.ChainPolicy.VerificationTime;

            // The certificate dates come back as local-time strings in the current culture and are
            // parsed back with DateTime.TryParse; a string that fails to parse makes the result
            // false.
            if (DateTime.TryParse(certificate.GetEffectiveDateString(), out effectiveDate) == false)
            {
                rc = false;
            }
            if (DateTime.TryParse(certificate.GetExpirationDateString(), out expirationDate) == false)
            {
                rc = false;
            }
            // dt must fall within both dates, inclusive; a dt before the effective date or after
            // the expiration date gives false. This comparison still runs after a failed parse,
            // but by then the result is already false.
            if (dt < effectiveDate || dt > expirationDate)
            {
                rc = false;
            }
            // Each of the three checks can only clear rc, so any single failure gives false.
            return rc;
        }
    }
}
