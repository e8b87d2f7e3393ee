namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 日付と時間
    /// </summary>
    public class DateAndTime
    {
        /// <summary>
        /// 年
        /// </summary>
        protected ushort m_timeYear;

        /// <summary>
        /// 月
        /// </summary>
        protected ushort m_timeMonth;

        /// <summary>
        /// 日
        /// </summary>
        protected ushort m_timeDay;

        /// <summary>
        /// 時
        /// </summary>
        protected ushort m_timeHour;

        /// <summary>
        /// 分
        /// </summary>
        protected ushort m_timeMinute;

        /// <summary>
        /// 年を設定／取得します。
        /// </summary>
        public ushort TimeYear
        {
            get { return m_timeYear; }
            set { m_timeYear = value; }
        }

        /// <summary>
        /// 月を設定／取得します。
        /// </summary>
        public ushort TimeMonth
        {
            get { return m_timeMonth; }
            set { m_timeMonth = value; }
        }

        /// <summary>
        /// 日を設定／取得します。
        /// </summary>
        public ushort TimeDay
        {
            get { return m_timeDay; }
            set { m_timeDay = value; }
        }

        /// <summary>
        /// 時を設定／取得します。
        /// </summary>
        public ushort TimeHour
        {
            get { return m_timeHour; }
            set { m_timeHour = value; }
        }

        /// <summary>
        /// 分を設定／取得します。
        /// </summary>
        public ushort TimeMinute
        {
            get { return m_timeMinute; }
            set { m_timeMinute = value; }
        }

        /// <summary>
        /// Casts truncate to 16 bits without any range check; a negative hour wraps to a large
        /// value (for example -1 becomes 65535). Year, month and day stay 0.
        /// </summary>
        public DateAndTime( int hour, int minute )
        {
            m_timeHour = (ushort)hour;
            m_timeMinute = (ushort)minute;
        }

        /// <summary>
        /// Leaves every field at 0. Month 0 and day 0 are not valid calendar dates, so callers must
        /// set them before using the value as a date.
        /// </summary>
        public DateAndTime()
        {
        }

        /// <summary>
        /// Returns a separate instance holding the same values.
        /// </summary>
        public DateAndTime Copy()
        {
            return (DateAndTime)this.MemberwiseClone();
        }
    }

}
