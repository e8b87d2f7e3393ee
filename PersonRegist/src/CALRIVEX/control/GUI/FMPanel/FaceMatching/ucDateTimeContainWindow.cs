/*
 * Parses and formats dates and times for Window-based views. LangType picks the culture,
 * SetDayFormat combines a date style and a time style into a pattern, and the two protected
 * helpers parse or format with that pattern. With summertime 1, a literal '*' replaces the space
 * before the hour, as in 'dd/MMM/yyyy*HH:mm:ss'. The pattern field is private, so subclasses can
 * change it only through SetDayFormat.
 */
using System;
using System.Windows;
using System.Globalization;
using System.Windows.Controls;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    public class ucDateTimeContainWindow : Window, IDateTimeContain
    {
        /// <summary>
        /// Language code set through either LangType or SetCulture and read by both helpers.
        /// </summary>
        protected int m_intLangtype;

        public int LangType
        {
            get
            {
                return m_intLangtype;
            }
            set
            {
                this.m_intLangtype = value;
            }
        }

        protected int m_intDayType;
        protected int m_intTimeType;
        /// <summary>
        /// Private, so only SetDayFormat replaces this default pattern.
        /// </summary>
        private string m_strDayFormat = "dd/MMM/yyyy HH:mm:ss";
        public ucDateTimeContainWindow()
        {

        }

        public void SetCulture(int langType)
        {
            m_intLangtype = langType;
        }

        /// <summary>
        /// Parses text exactly against the current pattern. A mismatch in field order, separators
        /// or the '*' marker throws FormatException. For example, with summertime 1 and the default
        /// pattern, en-US parses '05/Mar/2020*14:30:00'.
        /// </summary>
        protected System.DateTime GetFormatedDateString(string dttm, int summertime)
        {
            String dayFormat = m_strDayFormat;
            string SpecialCulture = null;
            System.DateTime result = System.DateTime.Now;
            // Unlisted language codes fall back to neutral 'en', and code 100 selects 'en-GB'.
            switch (LangType)
            {
                case 0:					//en-US
                    SpecialCulture = "en-US";
                    break;
                case 1:					//chinese
                    SpecialCulture = "zh-cn";
                    break;
                case 2:					//japanese 
                    SpecialCulture = "ja-JP";
                    break;
                case 3:					//german
                    SpecialCulture = "de";
                    break;
                case 4:					//spanish
                    SpecialCulture = "es";
                    break;
                case 5:					//france
                    SpecialCulture = "fr";
                    break;
                case 6:					//italy
                    SpecialCulture = "it";
                    break;
                case 7:					//russian
                    SpecialCulture = "ru";
                    break;
                case 100://特殊（20181120增加）
                    SpecialCulture = "en-GB";
                    break;
                default:
                    SpecialCulture = "en";
                    break;
            }
            // Works on a local copy only. Patterns ending in 'tt' hold ' hh' before the hour and
            // all others hold ' HH', so the replacement targets whichever one is present.
            if (summertime == 1)
            {
                if (!dayFormat.Contains("*"))
                {
                    if (dayFormat.EndsWith("tt"))
                    {
                        dayFormat = dayFormat.Replace(" hh", "*hh");
                    }
                    else
                        dayFormat = dayFormat.Replace(" HH", "*HH");
                }
            }
            else
            {
                // Restores a space if the pattern already contains '*'.
                if (dayFormat.Contains("*"))
                {
                    dayFormat = dayFormat.Replace("*", " ");
                }
            }

            result = System.DateTime.ParseExact(dttm, dayFormat, new CultureInfo(SpecialCulture));

            return result;
        }
        /// <summary>
        /// Formats with the same culture and marker rules that GetFormatedDateString parses with.
        /// After SetDayFormat(1, 1), en-US with summertime 1 turns March 5, 2020 at 14:30 into
        /// '05/Mar/2020*02:30:00 PM'.
        /// </summary>
        protected string GetFormatedDate(System.DateTime dttm, int summertime)
        {
            System.String dayFormat = m_strDayFormat;
            string SpecialCulture = null;
            switch (LangType)
            {
                case 0:					//en-US
                    SpecialCulture = "en-US";
                    break;
                case 1:					//chinese
                    SpecialCulture = "zh-cn";
                    break;
                case 2:					//japanese 
                    SpecialCulture = "ja-JP";
                    break;
                case 3:					//german
                    SpecialCulture = "de";
                    break;
                case 4:					//spanish
                    SpecialCulture = "es";
                    break;
                case 5:					//france
                    SpecialCulture = "fr";
                    break;
                case 6:					//italy
                    SpecialCulture = "it";
                    break;
                case 7:					//russian
                    SpecialCulture = "ru";
                    break;
                case 100://特殊（20181120增加）
                    SpecialCulture = "en-GB";
                    break;
                default:
                    SpecialCulture = "en";
                    break;
            }
            if (summertime == 1)
            {
                if (!dayFormat.Contains("*"))
                {
                    if (dayFormat.EndsWith("tt"))
                    {
                        dayFormat = dayFormat.Replace(" hh", "*hh");
                    }
                    else
                        dayFormat = dayFormat.Replace(" HH", "*HH");
                }
            }
            else
            {
                if (dayFormat.Contains("*"))
                {
                    dayFormat = dayFormat.Replace("*", " ");
                }
            }

            string result = dttm.ToString(dayFormat, new CultureInfo(SpecialCulture));

            return result;
        }

        /// <summary>
        /// Day type 0 with time type 0 yields 'dd/MM/yyyy HH:mm:ss'. An unknown code contributes an
        /// empty fragment on its side of the single space.
        /// </summary>
        public void SetDayFormat(int dayType, int timeType)
        {
            m_intDayType = dayType;
            m_intTimeType = timeType;
            System.String DateFormat = GetDateFormat();
            System.String TimeFormat = GetTimeFormat();
            m_strDayFormat = (DateFormat + " " + TimeFormat);
        }
        /// <summary>
        /// Codes 0–4 choose the field order and either the numeric MM or the abbreviated MMM month.
        /// Any other code returns an empty string.
        /// </summary>
        protected string GetDateFormat()
        {
            System.String dayFormatStr = "";
            switch (m_intDayType)
            {
                case 0:
                    dayFormatStr = "dd/MM/yyyy";
                    break;
                case 1:
                    dayFormatStr = "dd/MMM/yyyy";
                    break;
                case 2:
                    dayFormatStr = "MM/dd/yyyy";
                    break;
                case 3:
                    dayFormatStr = "MMM/dd/yyyy";
                    break;
                case 4:
                    dayFormatStr = "yyyy/MM/dd";
                    break;
            }
            return dayFormatStr;
        }
        /// <summary>
        /// Code 0 gives the 24-hour clock and code 1 the 12-hour clock with a tt designator. Any
        /// other code returns an empty string.
        /// </summary>
        protected string GetTimeFormat()
        {
            System.String timeFormatStr = "";
            switch (m_intTimeType)
            {
                case 0:
                    timeFormatStr = "HH:mm:ss";
                    break;
                case 1:
                    timeFormatStr = "hh:mm:ss tt";
                    break;
            }
            return timeFormatStr;
        }
    }
}
