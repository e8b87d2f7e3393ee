/*
 * Holds one instant as a UTC DateTime, a standard zone offset in minutes and a summer-time flag.
 * Local time is rebuilt from them as UTC plus the offset plus one hour when the flag is set. The
 * factory methods and the one-argument constructor go the other way: they take a local time and
 * split it into those three parts, so LocalTime gives the input back. Fixed-position text helpers
 * write and parse a slash-and-colon layout, serialization stores the three fields under named
 * keys, and GetADYearDiff supplies the year offset used for display.
 */
namespace Lorvolin.Bus.Asx.FW.DateLib
{
	using System;
	using System.Globalization;
    using System.Security.Permissions;
    using System.Runtime.Serialization;

	/// <summary>
	/// GMT、タイムゾーン情報、サマータイム情報のセットを保持するクラスです。
	/// </summary>
	/// <remarks>
	/// このクラスの機能は以下の通りです。
	/// ・AsDateTimeの操作を行う。
	/// </remarks>
    [Serializable]
    public sealed class AsDateTime:ISerializable
    {
        /// <summary>時刻の表示形式（レジストリ TimeFormatSetting：0 は 12 時間、1 は 24 時間）</summary>
        public enum HourMinuteDisplayTime
        {
            Hms12 = 0,
            Hms24 = 1,
        }

        /// <summary>
        /// The UTC instant; LocalTime, the text helpers and the formatter all start from it.
        /// </summary>
        private DateTime    _gmt;
        /// <summary>
        /// Offset from UTC in minutes without summer time; the summer hour is kept apart in
        /// _summerTime and added back when local time is built.
        /// </summary>
        private int         _timeZone;
        private bool        _summerTime;

        /// <summary>
        /// コンストラクタです。
        /// サマータイム（0: サマータイムにしない、1: サマータイムにする）
        /// </summary>
        /// <param name="gmt">GMT</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <param name="summertime">サマータイム</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public AsDateTime(DateTime gmt,int timeZone,bool summertime)
        {
			this._gmt = gmt;
			this._timeZone = timeZone;
			this._summerTime = summertime;
        }

        /// <summary>
        /// コンストラクタです。
        /// 指定されたGMTの時刻のAsDateTimeを作成します。
        /// </summary>
        /// <param name="gmt">GMT</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public AsDateTime(DateTime gmt)
		{
			// The argument is read as a local time. ToUniversalTime gives the UTC instant, and the
			// difference in minutes is the current offset, which in summer time already holds the
			// extra hour. Taking 60 off stores the standard offset, so an offset of 600 minutes in
			// summer time gives TimeZone 540 with Summertime true, and LocalTime adds the hour
			// back.
			DateTime localTime = gmt;
			bool isDST = localTime.IsDaylightSavingTime();
			DateTime dtUniveraltime = localTime.ToUniversalTime();
			TimeSpan dtTimeSpan = localTime - dtUniveraltime;
			int nTimeZone = 0;
			if(isDST)
			{
				nTimeZone = (int)dtTimeSpan.TotalMinutes - 60;
			}
			else
			{
				nTimeZone = (int)dtTimeSpan.TotalMinutes;
			}
			this._gmt = dtUniveraltime;
			this._timeZone = nTimeZone;
			this._summerTime = isDST;
		}

        /// <summary>
        /// 分散処理に使用するデータを設定します。
        /// </summary>
        /// <param name="info">SerializationInfoクラスのインスタンスを指定します</param>
        /// <param name="context">StreamingContextクラスのインスタンスを指定します</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        /// <exception cref="SerializationException">
        /// 分散処理対象ではない場合<br/>
        /// シリアライズ中にエラーが発生した場合
        /// </exception>
        [SecurityPermissionAttribute(SecurityAction.Demand,SerializationFormatter=true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // These key names must match the ones the private serialization constructor reads;
            // renaming one breaks reading data stored earlier.
            info.AddValue("gmt", this._gmt);
            info.AddValue("timeZone", this._timeZone);
            info.AddValue("summertime", this._summerTime);
        }

        /// <summary>
        /// 分散処理に使用するコンストラクタです。
        /// </summary>
        /// <param name="info">SerializationInfoクラスのインスタンスを指定します</param>
        /// <param name="context">StreamingContextクラスのインスタンスを指定します</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        private AsDateTime(SerializationInfo info, StreamingContext context)
        {
            // Used by the serializer to rebuild an instance from the three values written by
            // GetObjectData.
            this._gmt        = (DateTime)info.GetValue("gmt", typeof(DateTime));
            this._timeZone   = (int)info.GetValue("timeZone", typeof(int));
            this._summerTime = (bool)info.GetValue("summertime", typeof(bool));
        }

        /// <summary>
        /// GMT時刻を返却します。
        /// </summary>
        /// <value>GMT時刻</value>
        public DateTime Gmt
        {
            get { return this._gmt; }
        }

        /// <summary>
        /// サマータイム情報を返却します。
        /// </summary>
        /// <value>サマータイムならtrue、そうでないならfalse</value>
        public bool Summertime
        {
            get { return this._summerTime; }
        }

        /// <summary>
        /// 時刻情報にどのタイムゾーンの情報を持たせるかを取得します。
        /// </summary>
        /// <value>タイムゾーン時刻</value>
        public int TimeZone
        {
            get { return this._timeZone; }
        }

        /// <summary>
        /// タイムゾーンとサマータイムを反映したローカル時刻を取得します。
        /// </summary>
        /// <value>ローカル時刻</value>
        public DateTime LocalTime
        {
            get
            {
				// Inverse of FromLocalTime: UTC 00:00 with TimeZone 540 and Summertime gives
				// 09:00, plus one hour, so 10:00.
				DateTime dt = this._gmt.AddMinutes(this._timeZone);
				if(this._summerTime)
				{
					dt = dt.AddHours(1);
				}
				return dt;
            }
        }

        /// <summary>
        /// 時刻文字列からDateTimeを作成します。
        /// 時刻文字列は[YYYY/MM/DD hh:mm:ss:sss]または[YYYY/MM/DD hh:mm:ss]形式でなければなりません。
        /// </summary>
        /// <param name="time">フォーマットされた時刻文字列</param>
        /// <param name="ignoreMillisecond">ミリ秒を無視するかどうか</param>
        /// <returns>DateTime</returns>
        /// <exception cref="ArgumentException">引数が不正な場合</exception>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public static DateTime GetDateTimeFromString(string time, bool ignoreMillisecond)
        {
            int year, month, day, hour, minute, second;

            // Fields are read by fixed position: year at 0–3, month 5–6, day 8–9, hour 11–12,
            // minute 14–15 and second 17–18. The characters between them are not checked, so any
            // separator passes. A failed parse or a string shorter than 19 characters ends in the
            // ArgumentException below.
            if ((!string.IsNullOrEmpty(time)) &&
                (19 <= time.Length) &&
                int.TryParse(time.Substring(0, 4), out year) &&
                int.TryParse(time.Substring(5, 2), out month) &&
                int.TryParse(time.Substring(8, 2), out day) &&
                int.TryParse(time.Substring(11, 2), out hour) &&
                int.TryParse(time.Substring(14, 2), out minute) &&
                int.TryParse(time.Substring(17, 2), out second))
            {
                if (ignoreMillisecond)
                {
                    // Values that parse but are out of range, such as month 13, reach the DateTime
                    // constructor, which throws ArgumentOutOfRangeException.
                    return new DateTime(year, month, day, hour, minute, second);
                }
                int millisecond;
                // Milliseconds sit at 20–22 and need at least 23 characters. When they are
                // required but absent or not numeric, control falls through to the throw, so a
                // 19-character string is accepted only with ignoreMillisecond true.
                if ((23 <= time.Length) && int.TryParse(time.Substring(20, 3), out millisecond))
                {
                    return new DateTime(year, month, day, hour, minute, second, millisecond);
                }
            }
            throw new ArgumentException("時刻:" + time + "が不正");
        }

        /// <summary>
        /// 現在時刻情報を取得します。
        /// </summary>
        /// <param name="localTime">ローカルタイム</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <param name="summertime">サマータイム</param>
        /// <returns>AsDateTime</returns>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public static AsDateTime FromLocalTime(DateTime localTime, int timeZone, bool summertime)
        {
			// Undoes LocalTime by subtracting the offset and, in summer time, one more hour, so
			// local 10:00 with TimeZone 540 and summer time gives UTC 00:00.
			DateTime gmt = localTime.AddMinutes( -timeZone );

			if( summertime)
			{
				gmt = gmt.AddHours( -1 );
			}
			return new AsDateTime(gmt, timeZone, summertime);
        }

        /// <summary>
        /// 現在時刻情報を返却します。
        /// </summary>
        /// <value>AsDateTime</value>
        public static AsDateTime FromNow()
        {
			// Same split as the one-argument constructor, applied to the machine's current time.
			DateTime localTime = DateTime.Now;
			bool isDST = localTime.IsDaylightSavingTime();
			DateTime dtUniveraltime = localTime.ToUniversalTime();
			TimeSpan dtTimeSpan = localTime - dtUniveraltime;
			int nTimeZone = (int)dtTimeSpan.TotalMinutes;
			if(isDST)
			{
				nTimeZone -= 60;
			}
            return new AsDateTime(dtUniveraltime, nTimeZone, isDST);
        }

        /// <summary>
        /// GMT時刻情報を文字列に変換します。
        /// 出力フォーマットは[YYYY/MM/DD hh:mm:ss:sss]または[YYYY/MM/DD hh:mm:ss]形式です。
        /// </summary>
        /// <param name="ignoreMillisecond">ミリ秒を無視するかどうか</param>
        /// <returns>GMT時刻</returns>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public string GetGmtString(bool ignoreMillisecond)
        {
            string format;
            if (ignoreMillisecond)
            {
                // D-format padding gives fixed widths, a 4-digit year and 2-digit fields, so the
                // output lines up with the positions GetDateTimeFromString reads. Hour 7 becomes
                // "07" and millisecond 5 becomes "005".
                format = "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}";
            }
            else
            {
                format = "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}";
            }

            // The millisecond argument is always passed; the shorter format has no placeholder for
            // it, and string.Format leaves it unused.
            return string.Format(CultureInfo.CurrentCulture,
                                 format,
                                 this._gmt.Year,
                                 this._gmt.Month,
                                 this._gmt.Day,
                                 this._gmt.Hour,
                                 this._gmt.Minute,
                                 this._gmt.Second,
                                 this._gmt.Millisecond);
        }

        /// <summary>
        /// ローカルタイムゾーン時刻情報を文字列に変換します。
        /// 出力フォーマットは[YYYY/MM/DD hh:mm:ss:sss]または[YYYY/MM/DD hh:mm:ss]形式です。
        /// </summary>
        /// <param name="ignoreMillisecond">ミリ秒を無視するかどうか</param>
        /// <returns>ローカルタイムゾーン時刻</returns>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public string GetLocalTimeString(bool ignoreMillisecond)
        {
            // Same layout as GetGmtString but built from LocalTime, so the offset and the summer
            // hour are already applied.
            DateTime localTime = this.LocalTime;

            string format;
            if (ignoreMillisecond)
            {
                format = "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}";
            }
            else
            {
                format = "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}";
            }

            return string.Format(CultureInfo.CurrentCulture,
                                 format,
                                 localTime.Year,
                                 localTime.Month,
                                 localTime.Day,
                                 localTime.Hour,
                                 localTime.Minute,
                                 localTime.Second,
                                 localTime.Millisecond);
        }

        /// <summary>
        /// AD/BC年の差異を計算します。
        /// </summary>
        /// <returns>AD/BC年の差異:2000年の場合はAD、1000年の場合はBC</returns>
        /// <exception cref="FormatException">フォーマットが不正な場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public static int GetADYearDiff()
        {
            // 現在のカルチャで解析した年と、InvariantCultureで解析した年の差を、表示の際に年に加算する値とする。
			DateTime testTime = DateTime.Parse("2000/01/01");
			
			
			// The current-culture parse reads the year under that culture's calendar, while
			// DateTime.Year is always a Gregorian year, and the invariant parse gives 2000. The
			// result is therefore zero when both parses agree; otherwise it is the difference
			// MakeDateSeparator adds to each year. A culture that can't parse the text raises
			// FormatException.
			return DateTime.Parse("2000/01/01",
												CultureInfo.InvariantCulture ).Year - testTime.Year;
        }
    }
}
