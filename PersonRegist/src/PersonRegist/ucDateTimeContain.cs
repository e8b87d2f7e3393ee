/*
 * Base user control that turns DateTime values into text and back, using a format built from a day
 * code and a time code and a culture chosen by LangType. SetDayFormat picks the codes and rebuilds
 * m_strDayFormat, which GetFormatedDate and GetFormatedDateString share; GetFormatedDayString uses
 * the date part alone. When summertime is 1, each conversion swaps the space before the hour for
 * an asterisk, so summertime text carries that mark and must carry it again to parse.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

namespace PersonRegist
{
    /// <summary>
    /// 日時書式変換を持つユーザーコントロールの基底
    /// </summary>
    public class ucDateTimeContain : UserControl, IDateTimeContain
    {
        /// <summary>
        /// The default in use until SetDayFormat runs; it matches day type 1 with time type 0.
        /// </summary>
        protected string m_strDayFormat = "dd/MMM/yyyy HH:mm:ss";
        /// <summary>
        /// The language code behind LangType; SetCulture and the LangType setter both write it
        /// without a range check.
        /// </summary>
        protected int m_intLangtype = 0;
        protected int m_intDayType = 0;
        protected int m_intTimeType = 0;

        public ucDateTimeContain()
        {
        }
//## 言語コード追加に伴う変更 ADD-START
        public int LangType
        {
            get { return m_intLangtype; }
            set
            {
                m_intLangtype = value;
            }
        }
        public void SetCulture(int langType)
        {
            m_intLangtype = langType;
        }
//## 言語コード追加に伴う変更 ADD-END

        protected System.DateTime GetFormatedDateString(string dttm, int summertime)
        {
            string strFormat = m_strDayFormat;
            string culture = null;
            System.DateTime resultDate = System.DateTime.Now;

//## 言語コード追加に伴う変更 ADD-START
            switch (LangType)
            {
                // Codes 0–8 and 100 select named cultures; any other value falls to neutral en, so
                // 9 formats as en.
                case 0:
                    culture = "en-US";
                    break;
                case 1:
                    culture = "zh-cn";
                    break;
                case 2:
                    culture = "ja-JP";
                    break;
                case 3:
                    culture = "de";
                    break;
                case 4:
                    culture = "es";
                    break;
                case 5:
                    culture = "fr";
                    break;
                case 6:
                    culture = "it";
                    break;
                case 7:
                    culture = "ru";
                    break;
                case 8:
                    culture = "th";
                    break;
                case 100:
                    culture = "en-GB";
                    break;
                default:
                    culture = "en";
                    break;
            }
//## 言語コード追加に伴う変更 ADD-END

            if (summertime == 1)
            {
                // Skipped when an asterisk is already present, so the rewrite is never applied
                // twice.
                if (!strFormat.Contains("*"))
                {
                    // A 12-hour format ends with the tt designator and uses hh, a 24-hour one uses
                    // HH; only the space right before the hour changes, so dd/MM/yyyy HH:mm:ss
                    // becomes dd/MM/yyyy*HH:mm:ss.
                    if (strFormat.EndsWith("tt"))
                    {
                        strFormat = strFormat.Replace(" hh", "*hh");
                    }
                    else
                    {
                        strFormat = strFormat.Replace(" HH", "*HH");
                    }
                }
            }
            else
            {
                if (strFormat.Contains("*"))
                {
                    // For any other summertime value, every asterisk becomes a space again.
                    strFormat = strFormat.Replace("*", " ");
                }
            }
            // System.DateTime.ParseExactを使用することにより、システム日付のTwoDigitYearMaxが以下のように反映されます
            // 開始日 2012-01-01 00:00:00
            // 終了日 2030-12-31 00:00:00 ← 獲得した戻り値はこれ

            // ストリングを DateTime へ変換
            resultDate = System.DateTime.ParseExact(dttm, strFormat, new System.Globalization.CultureInfo(culture));
            // ParseExact throws FormatException unless dttm matches strFormat exactly, asterisk
            // included; the DateTime.Now initial value is always overwritten.
            return resultDate;
        }

        protected System.DateTime GetFormatedDayString(string dttm, int summertime)
        {
            // The date part holds no hour and no asterisk, so neither summertime branch changes
            // it; an empty format from an unknown day type makes ParseExact fail.
            string strFormat = this.GetDateFormat();
            string culture = null;
            System.DateTime resultDate = System.DateTime.Now;

//## 言語コード追加に伴う変更 ADD-START
            switch (LangType)
            {
                case 0:
                    culture = "en-US";
                    break;
                case 1:
                    culture = "zh-cn";
                    break;
                case 2:
                    culture = "ja-JP";
                    break;
                case 3:
                    culture = "de";
                    break;
                case 4:
                    culture = "es";
                    break;
                case 5:
                    culture = "fr";
                    break;
                case 6:
                    culture = "it";
                    break;
                case 7:
                    culture = "ru";
                    break;
                case 8:
                    culture = "th";
                    break;
                case 100:
                    culture = "en-GB";
                    break;
                default:
                    culture = "en";
                    break;
            }
//## 言語コード追加に伴う変更 ADD-END

            if (summertime == 1)
            {
                if (!strFormat.Contains("*"))
                {
                    if (strFormat.EndsWith("tt"))
                    {
                        strFormat = strFormat.Replace(" hh", "*hh");
                    }
                    else
                    {
                        strFormat = strFormat.Replace(" HH", "*HH");
                    }
                }
            }
            else
            {
                if (strFormat.Contains("*"))
                {
                    strFormat = strFormat.Replace("*", " ");
                }
            }
            // System.DateTime.ParseExactを使用することにより、システム日付のTwoDigitYearMaxが以下のように反映されます
            // 開始日 2012-01-01 00:00:00
            // 終了日 2030-12-31 00:00:00 ← 獲得した戻り値はこれ

            // ストリングを DateTime へ変換
            resultDate = System.DateTime.ParseExact(dttm, strFormat, new System.Globalization.CultureInfo(culture));
            return resultDate;
        }

        protected string GetFormatedDate(System.DateTime dttm, int summertime)
        {
            // 取得した日時のフォーマット
            string strFormat = m_strDayFormat;
            string culture = null;

//## 言語コード追加に伴う変更 ADD-START
            switch (LangType)
            {
                case 0:
                    culture = "en-US";
                    break;
                case 1:
                    culture = "zh-cn";
                    break;
                case 2:
                    culture = "ja-JP";
                    break;
                case 3:
                    culture = "de";
                    break;
                case 4:
                    culture = "es";
                    break;
                case 5:
                    culture = "fr";
                    break;
                case 6:
                    culture = "it";
                    break;
                case 7:
                    culture = "ru";
                    break;
                case 8:
                    culture = "th";
                    break;
                case 100:
                    culture = "en-GB";
                    break;
                default:
                    culture = "en";
                    break;
            }
//## 言語コード追加に伴う変更 ADD-END

            if (summertime == 1)
            {
                if (!strFormat.Contains("*"))
                {
                    if (strFormat.EndsWith("tt"))
                    {
                        strFormat = strFormat.Replace(" hh", "*hh");
                    }
                    else
                    {
                        strFormat = strFormat.Replace(" HH", "*HH");
                    }
                }
            }
            else
            {
                if (strFormat.Contains("*"))
                {
                    strFormat = strFormat.Replace("*", " ");
                }
            }

            // 指定したフォーマットに変換して返す
            string retStr = dttm.ToString(strFormat, new System.Globalization.CultureInfo(culture));
            // The culture supplies month names for MMM, AM/PM text for tt and the separator
            // printed for each slash, so the same value reads differently per LangType.
            return retStr;
        }

        public virtual void SetDayFormat(int dayType, int timeType)
        {
            this.m_intDayType = dayType;
            this.m_intTimeType = timeType;
            string dayFormat = this.GetDateFormat();
            string timeFormat = this.GetTimeFormat();

            // Joins the two parts with a space, so types 4 and 1 give yyyy/MM/dd hh:mm:ss tt; that
            // space is the one the summertime rewrite replaces, and an unknown time type leaves a
            // trailing space.
            this.m_strDayFormat = dayFormat + " " + timeFormat;
        }

        protected string GetDateFormat()
        {
            string dayFormat = "";
            switch (m_intDayType)
            {
                // Codes 0–5 each fix an order of day, month and year; any other code leaves the
                // format empty.
                case 0:
                    dayFormat = "dd/MM/yyyy";
                    break;
                case 1:
                    dayFormat = "dd/MMM/yyyy";
                    break;
                case 2:
                    dayFormat = "MM/dd/yyyy";
                    break;
                case 3:
                    dayFormat = "MMM/dd/yyyy";
                    break;
                case 4:
                    dayFormat = "yyyy/MM/dd";
                    break;
                case 5: // FMPanelDateFormatType.YDM
                    dayFormat = "yyyy/dd/MM";
                    break;
            }

            return dayFormat;
        }

        protected string GetTimeFormat()
        {
            string timeFormat = "";
            switch (m_intTimeType)
            {
                // Code 0 is 24-hour; code 1 is 12-hour and ends in the tt that the summertime
                // rewrite tests for; other codes give an empty string.
                case 0:
                    timeFormat = "HH:mm:ss";
                    break;
                case 1:
                    timeFormat = "hh:mm:ss tt";
                    break;
            }
            return timeFormat;
        }
    }
}
