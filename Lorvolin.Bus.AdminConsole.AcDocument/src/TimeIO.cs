namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 時刻通知
    /// </summary>
    public class TimeIO
    {
        /// <summary>
        /// 時
        /// </summary>
        protected int m_timeHour;

        /// <summary>
        /// 分
        /// </summary>
        protected int m_timeMinute;

        /// <summary>
        /// 時を設定／取得します。
        /// </summary>
        public int TimeHour
        {
            // Stored as an int with no range check, while DateAndTime uses ushort. Converting
            // between the two needs the values kept within 0 to 65535.
            get { return m_timeHour; }
            set { m_timeHour = value; }
        }

        /// <summary>
        /// 分を設定／取得します。
        /// </summary>
        public int TimeMinute
        {
            get { return m_timeMinute; }
            set { m_timeMinute = value; }
        }

    }
}
