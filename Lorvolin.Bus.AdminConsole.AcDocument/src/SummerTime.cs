namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// Holds the switch-in and switch-out points for summer time. Both are never null after
    /// construction unless a caller assigns null through the setters.
    /// </summary>
    public class SummerTime
    {
        /// <summary>
        /// サマータイム切り替え(開始)
        /// </summary>
        protected DateAndTime m_summerIn;
        /// <summary>
        /// サマータイム切り替え(解除)
        /// </summary>
        protected DateAndTime m_summerOut;

        /// <summary>
        /// サマータイム切り替え(開始)を設定／取得します。
        /// </summary>
        public DateAndTime SummerIn
        {
            get { return m_summerIn; }
            set { m_summerIn = value; }
        }

        /// <summary>
        /// サマータイム切り替え(解除)を設定／取得します。
        /// </summary>
        public DateAndTime SummerOut
        {
            get { return m_summerOut; }
            set { m_summerOut = value; }
        }

        public SummerTime()
        {
            // Created eagerly so callers can set TimeMonth and the other fields on SummerIn or
            // SummerOut without a null check first.
            this.m_summerIn = new DateAndTime();
            this.m_summerOut = new DateAndTime();
        }

        /// <summary>
        /// Returns a separate instance whose switch-in and switch-out points are copies too.
        /// </summary>
        public SummerTime Copy()
        {
            SummerTime copy = new SummerTime();
            copy.m_summerIn = m_summerIn.Copy();
            copy.m_summerOut = m_summerOut.Copy();
            return copy;
        }
    }
}
