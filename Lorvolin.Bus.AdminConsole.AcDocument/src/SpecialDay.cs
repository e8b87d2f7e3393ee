namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 特殊な曜日設定
    /// </summary>
    public class SpecialDay
    {
        /// <summary>
        /// 月
        /// </summary>
        protected byte m_spMonth;

        /// <summary>
        /// 週
        /// </summary>
        protected byte m_spDay;

        /// <summary>
        /// 曜日
        /// </summary>
        protected byte m_spDate;

        /// <summary>
        /// 月を設定／取得します
        /// </summary>
        public byte Month
        {
            // Raw byte codes with no range check. The comments call Day the week and Date the
            // weekday, which does not match the property names.
            get { return m_spMonth; }
            set { m_spMonth = value; }
        }
        /// <summary>
        /// 週を設定／取得します
        /// </summary>
        public byte Day
        {
            get { return m_spDay; }
            set { m_spDay = value; }
        }
        /// <summary>
        /// 曜日を設定／取得します
        /// </summary>
        public byte Date
        {
            get { return m_spDate; }
            set { m_spDate = value; }
        }

        /// <summary>
        /// Returns a separate instance holding the same values.
        /// </summary>
        public SpecialDay Copy()
        {
            return (SpecialDay)this.MemberwiseClone();
        }
    }
}
