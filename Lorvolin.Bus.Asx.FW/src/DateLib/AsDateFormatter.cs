/*
 * Turns an AsDateTime into display text: a date part and a time part joined by a space. Both
 * private builders first shift the stored UTC instant by the time-zone minutes, plus one hour when
 * Summertime is set, so the date and the time come from the same local instant. The AsDateFormat
 * given to the constructor sets the date order and month style, and the boolean flag sets the hour
 * style; both stay fixed for the life of the formatter. The public methods check their arguments
 * and choose the separators and whether seconds appear.
 */
namespace Lorvolin.Bus.Asx.FW.DateLib
{
	using System;

	/// <summary>
	/// 時刻を、文字列に変換するフォーマッタです。
	/// </summary>
	/// <remarks>
	/// このクラスの機能は以下の通りです。
	/// ・AsDateTimeの表示形式を変換する。
	/// </remarks>
	public class AsDateFormatter
	{
        /// <summary>
        /// Sets the order of year, month and day and whether the month is a number or a
        /// three-letter name; a value outside the five handled cases gives an empty date part.
        /// </summary>
        private AsDateFormat	_format;
        /// <summary>
        /// When false, MakeTimeSeparator rewrites the hour into 1–12 with an AM or PM suffix; when
        /// true, the 0–23 hour is printed as is.
        /// </summary>
        private bool			_hour12Mode;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="format">フォーマット</param>
        /// <param name="hour12Mode">24時間表記かどうか(trueで0～23時、falseでAM/PM付きの12時間表記)</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public AsDateFormatter(AsDateFormat format, bool hour12Mode)
		{
            this._format     = format;
            this._hour12Mode = hour12Mode;
		}

        /// <summary>
        /// AsDateTimeの表示形式をフォーマットします。
        /// </summary>
        /// <param name="date">フォーマット対象のAsDateTime</param>
        /// <param name="dateSeparator">日付の区切り文字</param>
        /// <param name="timeSeparator">時刻の区切り文字</param>
        /// <returns>フォーマット結果の文字列</returns>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public string FormatDateTime(AsDateTime date, string dateSeparator, string timeSeparator)
		{
			if (date == null)
			{
				throw new ArgumentNullException("date");
			}

			if (dateSeparator == null)
			{
				throw new ArgumentNullException("dateSeparator");
			}

			if (timeSeparator == null)
			{
				throw new ArgumentNullException("timeSeparator");
			}

			// Passing true to MakeTimeSeparator includes seconds, so the time part reads hh:mm:ss
			// with the chosen separator, plus a leading asterisk in summer time.
			return this.MakeDateSeparator(date, dateSeparator) + " " + this.MakeTimeSeparator(date, timeSeparator, true);
		}

        /// <summary>
        /// AsDateTimeの表示形式をフォーマットします。
        /// </summary>
        /// <param name="date">フォーマット対象のAsDateTime</param>
        /// <returns>フォーマット結果の文字列</returns>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public string FormatDateTime(AsDateTime date)
		{
			if (date == null)
			{
				throw new ArgumentNullException("date");
			}

			// Uses a slash between date fields and a colon between time fields.
			return this.FormatDateTime(date, "/", ":");
		}

        /// <summary>
        /// AsDateTimeの時刻部分を[yyyy/mm/dd hh:mm]形式で表示用にフォーマットします。
        /// </summary>
        /// <param name="date">フォーマット対象のAsDateTime</param>
        /// <returns>フォーマット結果の文字列</returns>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
        public string FormatTimeWithoutSecond(AsDateTime date)
		{	
			if (date == null)
			{
				throw new ArgumentNullException("date");
			}

			// Passing false drops the seconds, so the time part is only hours and minutes.
			return this.MakeDateSeparator(date, "/") + " " + this.MakeTimeSeparator(date, ":", false);
		}

        /// <summary>
        /// 時刻区切りの文字列を作成します。
        /// </summary>
        /// <param name="date">フォーマット対象のAsDateTime</param>
        /// <param name="timeSeparator">時刻の区切り文字</param>
        /// <param name="withoutSecond">秒をフォーマットするかどうか</param>
        /// <returns>フォーマット結果の文字列</returns>
        private string MakeTimeSeparator(AsDateTime date, string timeSeparator, bool withoutSecond)
		{
			TimeSpan diff;
			// A summer-time instant is shifted one hour more than the zone offset, which is in
			// minutes: TimeZone 540 with Summertime gives 1 hour plus 540 minutes, ten hours in
			// all.
			if (date.Summertime)
			{
				// サマータイムの場合はタイムゾーンにプラス１時間
				diff = new TimeSpan(1, date.TimeZone, 0);
			}
			else
			{
				diff = new TimeSpan(0, date.TimeZone, 0);
			}

			DateTime	gmt = date.Gmt.Add(diff);

			diff = TimeSpan.Zero;

			int	hour	= gmt.Hour;
			string	ampm = "";
			// On the 12-hour path, hours 0–11 get " AM" and 12–23 get " PM". Then 13–23 drop by 12
			// and 0 becomes 12, so hour 0 prints as 12 AM, 12 as 12 PM and 13 as 01 PM.
			if (!this._hour12Mode)
			{
				if ((0 <= hour && hour < 12) || hour == 24)
				{
					ampm = " AM";
				}
				else
				{
					ampm = " PM";
				}
				if (12 < hour && hour < 24)
				{
					hour -= 12;
				}
				else if (hour == 24 || hour == 0)
				{
					hour = 12;
				}
			}
			// 時
			string hournum = hour.ToString();
			// Pads to two digits, so 7 becomes "07".
			if (hournum.Length == 1)
			{
				hournum = "0" + hour.ToString();
			}
			// 分
			string minnum = gmt.Minute.ToString();
			if (minnum.Length == 1)
			{
				minnum = "0" + minnum;
			}
			// 秒
			string secnum = gmt.Second.ToString();
			if (secnum.Length == 1)
			{
				secnum = "0" + secnum;
			}
			// [hh:mm:ss]
			if (withoutSecond)
			{
				// A summer-time value is marked with a leading asterisk on the time part.
				if (date.Summertime)
				{
					return "*" + hournum + timeSeparator + minnum + timeSeparator + secnum + ampm;
				}
				else
				{
					return hournum + timeSeparator + minnum + timeSeparator + secnum + ampm;
				}
			}
			else
			{
				if (date.Summertime)
				{
					// サマータイム
					return "*" + hournum + timeSeparator + minnum + ampm;
				}
				else
				{
					// サマータイム以外
					return hournum + timeSeparator + minnum + ampm;
				}
			}
		}

        /// <summary>
        /// 日付区切りの文字列を作成します。
        /// </summary>
        /// <param name="date">フォーマット対象のAsDateTime</param>
        /// <param name="dateSeparator">日付の区切り文字</param>
        /// <returns>フォーマット結果の文字列</returns>
        private string MakeDateSeparator(AsDateTime date, string dateSeparator)
		{
			TimeSpan diff;
			string[] month = {"Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"};

			if (date.Summertime)
			{
				// サマータイムの場合はタイムゾーンにプラス１時間
				diff = new TimeSpan(1, date.TimeZone, 0);
			}
			else
			{
				diff = new TimeSpan(0, date.TimeZone, 0);
			}

			DateTime	gmt = date.Gmt.Add(diff);

			diff = TimeSpan.Zero;

			// Adds the offset from GetADYearDiff to the Gregorian year; the offset is zero when
			// the current culture and the invariant culture read years the same way.
			String	yearnum = (gmt.Year + AsDateTime.GetADYearDiff()).ToString();
			String monnum = gmt.Month.ToString();
			if (monnum.Length == 1)
			{
				monnum = "0" + monnum;
			}
			String daynum = gmt.Day.ToString();
			if (daynum.Length == 1)
			{
				daynum = "0" + daynum;
			}
			string	ret = "";
			switch(this._format)
			{
				case AsDateFormat.Yyyymmdd:
					ret = yearnum + dateSeparator + monnum + dateSeparator + daynum;
					break;
				case AsDateFormat.Mmddyyyy:
					ret = monnum + dateSeparator + daynum + dateSeparator + yearnum;
					break;
				case AsDateFormat.Ddmmyyyy:
					ret = daynum + dateSeparator + monnum + dateSeparator + yearnum;
					break;
				case AsDateFormat.Mmmddyyyy:
					// monnum is the two-digit month text, and parsing it back gives 1–12. Month 3
					// reads "03", parses to 3 and picks index 2, "Mar".
					ret = month[int.Parse(monnum)-1] + dateSeparator + daynum + dateSeparator + yearnum;
					break;
				case AsDateFormat.Ddmmmyyyy:
					ret = daynum + dateSeparator + month[int.Parse(monnum)-1] + dateSeparator + yearnum;
					break;
			}
			return ret;
        }
	}
}
