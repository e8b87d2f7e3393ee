namespace Lorvolin.Bus.Asx.FW.DateLib
{
    /// <summary>
    /// 年月日の表示順序
    /// </summary>
    public enum AsDateFormat
    {
        Yyyymmdd,
        Mmddyyyy,
        Mmmddyyyy,
        Ddmmyyyy,
        Ddmmmyyyy,

        // Names the setup application (011) uses.
        YMD = Yyyymmdd, MDY = Mmddyyyy, DMY = Ddmmyyyy, MDYText = Mmmddyyyy, DMYText = Ddmmmyyyy,
        // Names the console (017) uses.
        MMDDYYYY = Mmddyyyy, DDMMYYYY = Ddmmyyyy, DDMMMYYYY = Ddmmmyyyy, MMMDDYYYY = Mmmddyyyy,
        // Names the LiveMonitorIP viewer (016) starts its image area with: values of their own.
        None = 100, DateTime,
        // Names the console (017) gives the stored formats when it sets a camera's date display.
        YYYYMMDD = Yyyymmdd, MMDDYY = Mmddyyyy, DDMMYY = Ddmmyyyy,
        // Camera date displays (year-month-day in kanji, Y/M/D) no stored setting carries: values of their own.
        YYYYahMMgatDDnichi = 110, YYYYMgatDnichi, YYYYMD,
        // Names the download queue (019) sets its date pattern by.
        YYYY_MM_DD = Yyyymmdd, MM_DD_YYYY = Mmddyyyy, DD_MM_YYYY = Ddmmyyyy, DD_MMM_YYYY = Ddmmmyyyy, MMM_DD_YYYY = Mmmddyyyy,
        // The console's (017) face panel: day-month name-year is the stored one; year-day-month no stored setting carries.
        DDMMMYY = Ddmmmyyyy, YYYYDDMM = 120,
        // The console's (017) report entry form names the date orders after the regions that use them.
        Japan = Yyyymmdd, WesternHoliday = Mmddyyyy, Kr = Ddmmyyyy, EuropeanHoliday = Ddmmmyyyy, WesternHolidayAbb = Mmmddyyyy,
        // The decoder form (009, 017) names the stored formats so.
        YYYY_MM_DD_Type1 = Yyyymmdd, MM_DD_YYYY_Type1 = Mmddyyyy, DD_MM_YYYY_Type1 = Ddmmyyyy, DD_MMM_YYYY_Type1 = Ddmmmyyyy, MMM_DD_YYYY_Type1 = Mmmddyyyy,
        // 009's decoder form (dd/MMM/yyyy, MMM/dd/yyyy) and its 4K main form name the stored formats so.
        DM = Ddmmmyyyy, MD = Mmmddyyyy,
        YearMonthDayType = Yyyymmdd, AmericanType = Mmddyyyy, AmericanType2 = Ddmmyyyy, AmericanType3 = Ddmmmyyyy, AmericanType4 = Mmmddyyyy,
    }
}
