/*
 * Parses and formats dates and times for user controls. A numeric language code picks a culture,
 * SetDayFormat builds a pattern from a date-style code and a time-style code, and the protected
 * helpers apply that pattern with ParseExact or ToString. A summertime flag of 1 swaps the space
 * before the hour field for a literal '*', so daylight-saving values are written and read as, for
 * example, '05/Mar/2020*14:30:00'. Until SetDayFormat runs, the default pattern 'dd/MMM/yyyy
 * HH:mm:ss' applies.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    public class ucDateTimeContain : UserControl, IDateTimeContain
    {
        /// <summary>
        /// Language code read by the switch in each helper. Both LangType and SetCulture write it.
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
 
        public void SetCulture(int langType)
		{
			m_intLangtype = langType;
		}

        /// <summary>
        /// Style codes stored by SetDayFormat. GetDateFormat understands day types 0–4 and
        /// GetTimeFormat understands time types 0–1; any other value yields an empty fragment.
        /// </summary>
        protected int m_intDayType;
        protected int m_intTimeType;
        /// <summary>
        /// Combined pattern used by GetFormatedDateString and GetFormatedDate. SetDayFormat
        /// replaces it each time it runs.
        /// </summary>
        protected string m_strDayFormat = "dd/MMM/yyyy HH:mm:ss";
        public ucDateTimeContain()
        {
            
        }

        /// <summary>
        /// Parses text with the full date-time pattern under the culture chosen by LangType.
        /// ParseExact throws FormatException when the text does not match exactly. The culture
        /// decides MMM month names and tt AM/PM designators, and the '/' and ':' placeholders take
        /// the culture's separators.
        /// </summary>
        protected System.DateTime GetFormatedDateString(string dttm, int summertime)
        {
            String dayFormat = m_strDayFormat;
            string SpecialCulture=null;
            System.DateTime result =System.DateTime.Now;
            // Codes 0–7 and 100 map to named cultures, and any other code falls back to neutral
            // English 'en'.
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
            // Only the local copy changes, so m_strDayFormat keeps its space. A 12-hour pattern
            // ending in 'tt' has ' hh' replaced, and any other pattern has ' HH' replaced. For
            // example, 'dd/MM/yyyy hh:mm:ss tt' becomes 'dd/MM/yyyy*hh:mm:ss tt'. Because '*' is
            // not a format specifier, it is matched or written literally.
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
                // Turns any '*' already in the pattern back into a space for standard-time values.
                if (dayFormat.Contains("*"))
                {
                    dayFormat = dayFormat.Replace("*", " ");
                }
            }

            result = System.DateTime.ParseExact(dttm, dayFormat, new CultureInfo(SpecialCulture));

            return result;
        }
        /// <summary>
        /// Parses a date-only string using GetDateFormat, so the time style and m_strDayFormat are
        /// ignored. A date-only pattern contains neither ' HH' nor ' hh' and does not end in 'tt',
        /// so the summertime branch leaves it unchanged.
        /// </summary>
        protected System.DateTime GetFormatedDayString(string dttm, int summertime)
        {
            System.String dayFormat = GetDateFormat();
            string SpecialCulture = null;
            System.DateTime result = System.DateTime.Now;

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

            result = System.DateTime.ParseExact(dttm, dayFormat, new CultureInfo(SpecialCulture));

            return result;
        }
        /// <summary>
        /// Formats a value with the same pattern, culture and '*' rules as GetFormatedDateString,
        /// so its output parses back with that method. For example, en-US with day type 1 and time
        /// type 1 turns March 5, 2020 at 14:30 into '05/Mar/2020 02:30:00 PM'.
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

            string resutl = dttm.ToString(dayFormat, new CultureInfo(SpecialCulture));

            return resutl;
        }

        /// <summary>
        /// Builds the pattern as the date fragment, a space, then the time fragment, so day type 3
        /// with time type 1 gives 'MMM/dd/yyyy hh:mm:ss tt'. An unknown day type leaves a leading
        /// space, as in ' HH:mm:ss', and an unknown time type leaves a trailing one.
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
        /// MM is the numeric month and MMM is the culture's abbreviated month name. Each code also
        /// fixes the order of day, month and year.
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
        /// HH is the 24-hour clock. hh with tt is the 12-hour clock with the culture's AM/PM
        /// designator, and that 'tt' ending is what the summertime branches test for.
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
