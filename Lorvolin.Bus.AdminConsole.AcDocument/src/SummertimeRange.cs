namespace Lorvolin.Bus.AdminConsole.AcDocument {
    /// <summary>
    /// Start and end of a summertime period as separate integer date and time parts plus an enable
    /// flag; setters store any int as given.
    /// </summary>
    public class SummertimeRange {
        // member variables
        private int m_nYearFrom;
        private int m_nMonthFrom;
        private int m_nDayFrom;
        private int m_nYearTo;
        private int m_nMonthTo;
        private int m_nDayTo;
        //member variables of Summertime
        private int m_nHourFrom;
        private int m_nHourTo;
        private int m_nMinFrom;
        private int m_nMinTo;
        private int m_nSecFrom;
        private int m_nSecTo;
        /// <summary>
        /// Enable has no setter, so enabling means writing this field directly; the default
        /// constructor leaves it false.
        /// </summary>
        public bool m_bSummertime;	// Enable/Disable flag of SummerTime

        public bool Enable {
            get { return m_bSummertime; }
        }

        public int YearFrom {
            get { return m_nYearFrom; }
            set { m_nYearFrom = value; }
        }

        public int YearTo {
            get { return m_nYearTo; }
            set { m_nYearTo = value; }
        }

        public int MonthFrom {
            get { return m_nMonthFrom; }
            set { m_nMonthFrom = value; }
        }

        public int MonthTo {
            get { return m_nMonthTo; }
            set { m_nMonthTo = value; }
        }

        public int DayFrom {
            get { return m_nDayFrom; }
            set { m_nDayFrom = value; }
        }

        public int DayTo {
            get { return m_nDayTo; }
            set { m_nDayTo = value; }
        }

        public int HourFrom {
            get { return m_nHourFrom; }
            set { m_nHourFrom = value; }
        }

        public int HourTo {
            get { return m_nHourTo; }
            set { m_nHourTo = value; }
        }

        public int MinFrom {
            get { return m_nMinFrom; }
            set { m_nMinFrom = value; }
        }

        public int MinTo {
            get { return m_nMinTo; }
            set { m_nMinTo = value; }
        }

        public int SecFrom {
            get { return m_nSecFrom; }
            set { m_nSecFrom = value; }
        }

        public int SecTo {
            get { return m_nSecTo; }
            set { m_nSecTo = value; }
        }

        /// <summary>
        /// Copies all thirteen fields, flag included; a null src throws NullReferenceException on
        /// the first read.
        /// </summary>
        public SummertimeRange(SummertimeRange src) {
            this.m_nYearFrom = src.m_nYearFrom;
            this.m_nMonthFrom = src.m_nMonthFrom;
            this.m_nDayFrom = src.m_nDayFrom;
            this.m_nHourFrom = src.m_nHourFrom;
            this.m_nMinFrom = src.m_nMinFrom;
            this.m_nSecFrom = src.m_nSecFrom;
            this.m_nYearTo = src.m_nYearTo;
            this.m_nMonthTo = src.m_nMonthTo;
            this.m_nDayTo = src.m_nDayTo;
            this.m_nHourTo = src.m_nHourTo;
            this.m_nMinTo = src.m_nMinTo;
            this.m_nSecTo = src.m_nSecTo;
            this.m_bSummertime = src.m_bSummertime;
        }

        /// <summary>
        /// The twelve parts keep their default of 0, so a new range reports IsEmpty as true.
        /// </summary>
        public SummertimeRange() {
            this.m_bSummertime = false;
        }

        /// <summary>
        /// Needs both ends empty; a range with only MonthFrom 3 and DayFrom 1 set is not empty.
        /// </summary>
        public bool IsEmpty() {
            return IsEmptyFrom() && IsEmptyTo();
        }

        /// <summary>
        /// Sums the six start parts: Month 3, Day 1 and the rest 0 give 4, so not empty; with no
        /// negative part, a sum of 0 means every part is 0.
        /// </summary>
        public bool IsEmptyFrom() {
            return (0 == (m_nSecFrom + m_nMinFrom + m_nHourFrom + m_nDayFrom + m_nMonthFrom + m_nYearFrom));
        }

        /// <summary>
        /// Same sum test over the six end parts.
        /// </summary>
        public bool IsEmptyTo() {
            return (0 == (m_nSecTo + m_nMinTo + m_nHourTo + m_nDayTo + m_nMonthTo + m_nYearTo));
        }
    }
}
