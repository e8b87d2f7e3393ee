namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 日付通知
    /// </summary>
    public class DateIO
    {
        /// <summary>
        /// 月
        /// </summary>
        protected int m_timeMonth;

        /// <summary>
        /// 日
        /// </summary>
        protected int m_timeDay;

        /// <summary>
        /// 月を設定／取得します。
        /// </summary>
        public int TimeMonth
        {
            // Stored as an int with no range check. Month 0 and day 0 are accepted.
            get { return m_timeMonth; }
            set { m_timeMonth = value; }
        }

        /// <summary>
        /// 日を設定／取得します。
        /// </summary>
        public int TimeDay
        {
            get { return m_timeDay; }
            set { m_timeDay = value; }
        }

    }
}
