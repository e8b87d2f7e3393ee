/*
 * Holds one time-table entry as plain data: a start and end time stored as separate hour and
 * minute ints, a program number, and six on/off flags. Values are kept exactly as given, through
 * either the full constructor or the read/write properties. Nothing here checks ranges, compares
 * start with end, or converts anything.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public class TimeTableSetInfo
    {
        /// <summary>
        /// 開始時(0～23)
        /// </summary>
        protected int m_startHour = -1;
        /// <summary>
        /// The getter returns -1 until a value is assigned, which is outside the 0～23 range noted
        /// above; the setter accepts any int, including out-of-range values.
        /// </summary>
        public int StartHour { get { return m_startHour; } set { m_startHour = value; } }

        /// <summary>
        /// 開始分(0～59)
        /// </summary>
        protected int m_startMinute = -1;
        public int StartMinute { get { return m_startMinute; } set { m_startMinute = value; } }

        /// <summary>
        /// 終了時(0～23)
        /// </summary>
        protected int m_endHour = -1;
        public int EndHour { get { return m_endHour; } set { m_endHour = value; } }

        /// <summary>
        /// 終了分(0～59)
        /// </summary>
        protected int m_endMinute = -1;
        /// <summary>
        /// Nothing ties the end time to the start time, so an entry such as 22:00 to 06:00, where
        /// the end is before the start, is stored unchanged.
        /// </summary>
        public int EndMinute { get { return m_endMinute; } set { m_endMinute = value; } }

        /// <summary>
        /// プログラム番号
        /// </summary>
        protected int m_program = -1;
        /// <summary>
        /// Like the four time parts, the program number reads -1 until something assigns it.
        /// </summary>
        public int Program { get { return m_program; } set { m_program = value; } }

        /// <summary>
        /// イベント(event)
        /// </summary>
        protected bool m_event = false;
        /// <summary>
        /// This flag and the five below it all default to false, so an entry built with the empty
        /// constructor has every flag off.
        /// </summary>
        public bool Event { get { return m_event; } set { m_event = value; } }

        /// <summary>
        /// アラーム画像送信(ftp_send)
        /// </summary>
        protected bool m_ftpSend = false;
        public bool FtpSend { get { return m_ftpSend; } set { m_ftpSend = value; } }

        /// <summary>
        /// 警報画像登録(ftp_alm)
        /// </summary>
        protected bool m_ftpAlarm = false;
        public bool FtpAlarm { get { return m_ftpAlarm; } set { m_ftpAlarm = value; } }

        /// <summary>
        /// 警報メッセージ(alarm_msg)
        /// </summary>
        protected bool m_alarmMsg = false;
        public bool AlarmMsg { get { return m_alarmMsg; } set { m_alarmMsg = value; } }

        /// <summary>
        /// LorvolinServer連携(pana_alm)
        /// </summary>
        protected bool m_panaAlarm = false;
        public bool PanaAlarm { get { return m_panaAlarm; } set { m_panaAlarm = value; } }

        /// <summary>
        /// 警報メール送信(alarm_mail)
        /// </summary>
        protected bool m_alarmMail = false;
        public bool AlarmMail { get { return m_alarmMail; } set { m_alarmMail = value; } }

        /// <summary>
        /// Leaves every field at its initializer value: -1 for the four time parts and the program,
        /// and false for each flag.
        /// </summary>
        public TimeTableSetInfo()
        {
        }

        /// <summary>
        /// Copies each argument straight into its field; since the parameters are five ints
        /// followed by six bools, all positional, swapping two of the same type still compiles and
        /// silently stores the wrong setting.
        /// </summary>
        public TimeTableSetInfo(
                                int startHour, 
                                int startMinute, 
                                int endHour, 
                                int endMinute, 
                                int programId, 
                                bool eventMode, 
                                bool ftpSend,
                                bool ftpAlarm,
                                bool alarmMsg,
                                bool panaAlarm,
                                bool alarmMail
                                )
        {
            m_startHour = startHour;
            m_startMinute = startMinute;
            m_endHour = endHour;
            m_endMinute = endMinute;
            m_program = programId;
            m_event = eventMode;
            m_ftpSend = ftpSend;
            m_ftpAlarm = ftpAlarm;
            m_alarmMsg = alarmMsg;
            m_panaAlarm = panaAlarm;
            m_alarmMail = alarmMail;
        }
    }
}
