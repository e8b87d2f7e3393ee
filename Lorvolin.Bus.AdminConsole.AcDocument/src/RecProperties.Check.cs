/*
 * Checks that a DateAndTime names a real calendar day and a clock time up to 23:59, returning
 * NormalData or ChkTimeRange.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        /// <summary>
        /// 日時のエラーチェック（実在する日付・時刻であること）
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateDateTime(DateAndTime value)
        {
            if (null == value)
            {
                return RecPropertyCheckError.ChkTimeRange;
            }
            // Month and year are tested first so DaysInMonth, which throws outside months 1 to 12
            // and years 1 to 9999, only sees valid input; day 29 passes for February 2024 but not
            // 2023.
            if ((value.TimeMonth < 1) || (value.TimeMonth > 12) || (value.TimeYear < 1)
                || (value.TimeDay < 1) || (value.TimeDay > DateTime.DaysInMonth(Math.Min((int)value.TimeYear, 9999), value.TimeMonth))
                || (value.TimeHour > 23) || (value.TimeMinute > 59))
            {
                return RecPropertyCheckError.ChkTimeRange;
            }
            return RecPropertyCheckError.NormalData;
        }
    }
}
