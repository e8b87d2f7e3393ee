/*
 * Holds a start and an end of type DateAndTime plus three bytes for week, recording rate and
 * recording quality, all behind plain get/set properties. The setters apply no range checks and do
 * not check that start comes before end. Copy builds a new instance and assigns each of the five
 * fields in turn.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument

{
    /// <summary>
    /// シンプルタイムテーブルクラス
    /// </summary>
    public class SimpleTimeTable
    {
        protected DateAndTime m_dtStart;        // 開始時刻
        protected DateAndTime m_dtEnd;          // 終了時刻
        /// <summary>
        /// This is a single byte, so the setter accepts any value from 0 to 255.
        /// </summary>
        protected byte m_byWeek;                // 曜日
        protected byte m_byRecRate;             // 記録レート
        protected byte m_byRecQuality;          //　記録画質

        /// <summary>
        /// 開始時刻(getter, setter)
        /// </summary>
        public DateAndTime DateTimeStart
        {
            get { return m_dtStart; }
            set { m_dtStart = value; }
        }

        /// <summary>
        /// 終了時刻(getter, setter)
        /// </summary>
        public DateAndTime DateTimeEnd
        {
            get { return m_dtEnd; }
            set { m_dtEnd = value; }
        }

        /// <summary>
        /// 曜日(getter, setter)
        /// </summary>
        public byte Week
        {
            get { return m_byWeek; }
            set { m_byWeek = value; }
        }

        /// <summary>
        /// 記録レート(getter, setter)
        /// </summary>
        public byte RecRate
        {
            get { return m_byRecRate; }
            set { m_byRecRate = value; }
        }

        /// <summary>
        /// 記録画質(getter, setter)
        /// </summary>
        public byte RecQuality
        {
            get { return m_byRecQuality; }
            set { m_byRecQuality = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SimpleTimeTable()
        {
            
        }

        /// <summary>
        /// 値型のコピーを行う
        /// </summary>
        /// <returns>コピーを行ったクラスのインスタンス</returns>
        public SimpleTimeTable Copy()
        {
            // The empty constructor leaves every field at its default until the assignments below
            // overwrite it.
            SimpleTimeTable objTemp = new SimpleTimeTable();

            // Start and end are assigned as they are, with no Clone call, unlike the arrays in the
            // other Copy methods.
            objTemp.m_dtStart = this.m_dtStart;
            objTemp.m_dtEnd = this.m_dtEnd;
            // The three bytes are copied by value, so changing the copy's week, rate or quality
            // leaves the original unchanged.
            objTemp.m_byWeek = this.m_byWeek;
            objTemp.m_byRecRate = this.m_byRecRate;
            objTemp.m_byRecQuality = this.m_byRecQuality;

            return objTemp;
        }
    }//class
}//namespace
