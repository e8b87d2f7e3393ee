/*
 * Holds one time table row in two forms. TimeTblItemInfo gathers the controls that make up a row
 * on screen: a base panel, a period label, four start and end time combos, and a panel with its
 * combo for each of program, event mode, FTP alarm, alarm message, Melbetec alarm and alarm mail.
 * TimeTableSetInfo carries the values for one row: start and end hour and minute, a program id and
 * five on/off flags. Neither class reads or fills the other; both only store what their
 * constructors or property setters are given.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;


namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    #region アイテム定義（テーブル情報）

    /// <summary>
    /// Bundles the controls of one row so that code can reach them through a single object. The
    /// class only keeps references to the controls; it never creates, lays out or disposes them.
    /// </summary>
    public class TimeTblItemInfo
    {
        protected Panel m_panelBase;                        // ベースパネル
        protected LabelExt m_labelPeriod;                   // 番組時間ラベル
        protected Panel m_panelTime;                        // 時間設定パネル
        protected ComboBoxExt m_comboTimeStartHour;         // 開始時間コンボ
        protected ComboBoxExt m_comboTimeStartMinute;       // 開始時間コンボ
        protected ComboBoxExt m_comboTimeEndHour;           // 終了時間コンボ
        protected ComboBoxExt m_comboTimeEndMinute;         // 終了時間コンボ
        protected Panel m_panelPgm;                         // 番組名パネル
        protected ComboBoxExt m_comboPgm;                   // 番組名コンボ
        protected Panel m_panelEvent;                       // イベントモードパネル
        protected ComboBoxExt m_comboEvent;                 // イベントモードコンボ
        protected Panel m_panelAlmMsg;                      // アラーム通知情報パネル
        protected ComboBoxExt m_comboAlmMsg;                // アラーム通知情報コンボ
        protected Panel m_panelFtpAlm;                      // FTPアラームパネル
        protected ComboBoxExt m_comboFtpAlm;                // FTPアラームコンボ
        protected Panel m_panelMelbetecAlm;                     // NSアラームパネル
        protected ComboBoxExt m_comboMelbetecAlm;               // NSアラームコンボ
        protected Panel m_panelAlmMail;                     // アラームメールパネル
        protected ComboBoxExt m_comboAlmMail;               // アラームメールコンボ

        /// <summary>
        /// Each property reads and writes its field directly, with no null check or validation. The
        /// only exception is ComboPanaAlm, which shares a field with ComboMelbetecAlm.
        /// </summary>
        public System.Windows.Forms.Panel PanelBase { get { return m_panelBase; } set { m_panelBase = value; } }                        // ベースパネル
        public AcForms.LabelExt LabelPeriod { get { return m_labelPeriod; } set { m_labelPeriod = value; } }                            // 番組時間ラベル
        public System.Windows.Forms.Panel PanelTime { get { return m_panelTime; } set { m_panelTime = value; } }                        // 時間設定パネル
        public AcForms.ComboBoxExt ComboTimeStartHour { get { return m_comboTimeStartHour; } set { m_comboTimeStartHour = value; } }    // 開始時間コンボ
        public AcForms.ComboBoxExt ComboTimeStartMinute { get { return m_comboTimeStartMinute; } set { m_comboTimeStartMinute = value; } }// 開始時間コンボ
        public AcForms.ComboBoxExt ComboTimeEndHour { get { return m_comboTimeEndHour; } set { m_comboTimeEndHour = value; } }           // 終了時間コンボ
        public AcForms.ComboBoxExt ComboTimeEndMinute { get { return m_comboTimeEndMinute; } set { m_comboTimeEndMinute = value; } }    // 終了時間コンボ
        public System.Windows.Forms.Panel PanelPgm { get { return m_panelPgm; } set { m_panelPgm = value; } }                           // 番組名パネル
        public AcForms.ComboBoxExt ComboPgm { get { return m_comboPgm; } set { m_comboPgm = value; } }                                  // 番組名コンボ
        public System.Windows.Forms.Panel PanelEvent { get { return m_panelEvent; } set { m_panelEvent = value; } }                     // イベントモードパネル
        public AcForms.ComboBoxExt ComboEvent { get { return m_comboEvent; } set { m_comboEvent = value; } }                            // イベントモードコンボ
        public System.Windows.Forms.Panel PanelFtpAlm { get { return m_panelFtpAlm; } set { m_panelFtpAlm = value; } }                  // FTPアラームパネル
        public AcForms.ComboBoxExt ComboFtpAlm { get { return m_comboFtpAlm; } set { m_comboFtpAlm = value; } }                         // FTPアラームコンボ
        public System.Windows.Forms.Panel PanelAlmMsg { get { return m_panelAlmMsg; } set { m_panelAlmMsg = value; } }                  // アラーム通知情報パネル
        public AcForms.ComboBoxExt ComboAlmMsg { get { return m_comboAlmMsg; } set { m_comboAlmMsg = value; } }                         // アラーム通知情報コンボ
        public System.Windows.Forms.Panel PanelMelbetecAlm { get { return m_panelMelbetecAlm; } set { m_panelMelbetecAlm = value; } }                  // NSアラームパネル
        public AcForms.ComboBoxExt ComboMelbetecAlm { get { return m_comboMelbetecAlm; } set { m_comboMelbetecAlm = value; } }                         // NSアラームコンボ
        /// <summary>
        /// This reads and writes m_comboMelbetecAlm, the same field as ComboMelbetecAlm. Assigning
        /// a combo under either name therefore replaces the combo seen under both. There is no
        /// matching panel property under this name; the panel is reached only through
        /// PanelMelbetecAlm.
        /// </summary>
        public AcForms.ComboBoxExt ComboPanaAlm { get { return m_comboMelbetecAlm; } set { m_comboMelbetecAlm = value; } }     // NSアラームコンボ (the time table dialog's name)
        public System.Windows.Forms.Panel PanelAlmMail { get { return m_panelAlmMail; } set { m_panelAlmMail = value; } }                  // アラームメールパネル
        public AcForms.ComboBoxExt ComboAlmMail { get { return m_comboAlmMail; } set { m_comboAlmMail = value; } }                         // アラームメールコンボ

        /// <summary>
        /// Leaves every reference null, so each control must be assigned through its property
        /// before use.
        /// </summary>
        public TimeTblItemInfo()
        { }

        /// <summary>
        /// The parameters are not in field order. The FTP alarm pair comes before the alarm message
        /// pair, so a caller who passes controls in field order would swap those two. Each panel
        /// comes just before its combo. Arguments are stored as given, nulls included.
        /// </summary>
        public TimeTblItemInfo(System.Windows.Forms.Panel pnBase, AcForms.LabelExt lbPeriod, System.Windows.Forms.Panel pnTime,
                                AcForms.ComboBoxExt cbStartHour, AcForms.ComboBoxExt cbStartMinute, AcForms.ComboBoxExt cbEndHour, AcForms.ComboBoxExt cbEndMinute,
                                System.Windows.Forms.Panel pnPgm, AcForms.ComboBoxExt cbPgm, 
                                System.Windows.Forms.Panel pnEveMode, AcForms.ComboBoxExt cbEveMode, System.Windows.Forms.Panel pnFtpAlm, AcForms.ComboBoxExt cbFtpAlm, 
                                System.Windows.Forms.Panel pnAlmMsg, AcForms.ComboBoxExt cbAlmMsg,
                                System.Windows.Forms.Panel pnMelbetecAlm, AcForms.ComboBoxExt cbMelbetecAlm, System.Windows.Forms.Panel pnAlmMail, AcForms.ComboBoxExt cbAlmMail)
        {
            m_panelBase = pnBase;
            // This goes through the property setter, which only stores into m_labelPeriod. The
            // effect is the same as the direct field assignments around it.
            LabelPeriod = lbPeriod;
            m_panelTime = pnTime;
            m_comboTimeStartHour = cbStartHour;
            m_comboTimeStartMinute = cbStartMinute;
            m_comboTimeEndHour = cbEndHour;
            m_comboTimeEndMinute = cbEndMinute;
            m_panelPgm = pnPgm;
            m_comboPgm = cbPgm;
            m_panelEvent = pnEveMode;
            m_comboEvent = cbEveMode;
            m_panelFtpAlm = pnFtpAlm;
            m_comboFtpAlm = cbFtpAlm;
            m_panelAlmMsg = pnAlmMsg;
            m_comboAlmMsg = cbAlmMsg;
            m_panelMelbetecAlm = pnMelbetecAlm; 
            m_comboMelbetecAlm = cbMelbetecAlm;
            m_panelAlmMail = pnAlmMail;
            m_comboAlmMail = cbAlmMail;
        }
    }

    #endregion アイテム定義（テーブル情報）


    #region アイテム定義（登録情報）

    /// <summary>
    /// Holds plain values only. Nothing here compares start with end, so a row whose end is earlier
    /// than its start is stored as is.
    /// </summary>
    public class TimeTableSetInfo
    {
        /// <summary>
        /// The time fields and the program id start at -1, a value outside any clock hour or
        /// minute, rather than 0. An unset start therefore differs from a real midnight start at
        /// hour 0, minute 0.
        /// </summary>
        protected int m_startHour = -1;             // 開始（時）
        protected int m_startMinute = -1;           // 開始（分）
        protected int m_endHour = -1;               // 終了（時）
        protected int m_endMinute = -1;             // 終了（分）
        protected int m_program = -1;               // 番組名
        /// <summary>
        /// Every flag starts false, so a default-constructed row has all five options off.
        /// </summary>
        protected Boolean m_event = false;          // イベントモード
        protected Boolean m_ftpAlarm = false;       // FTPアラーム
        protected Boolean m_alarmMsg = false;       // アラーム通知情報
        protected Boolean m_melbetecAlarm = false;      // NSアラーム
        protected Boolean m_alarmMail = false;      // アラームメール

        public int StartHour { get { return m_startHour; } set { m_startHour = value; } }           // 開始（時）
        public int StartMinute { get { return m_startMinute; } set { m_startMinute = value; } }     // 開始（分）
        public int EndHour { get { return m_endHour; } set { m_endHour = value; } }                 // 終了（時）
        public int EndMinute { get { return m_endMinute; } set { m_endMinute = value; } }           // 終了（分）
        public int Program { get { return m_program; } set { m_program = value; } }                 // 番組名
        public Boolean Event { get { return m_event; } set { m_event = value; } }                   // イベントモード
        public Boolean FtpAlarm { get { return m_ftpAlarm; } set { m_ftpAlarm = value; } }          // FTPアラーム
        public Boolean AlarmMsg { get { return m_alarmMsg; } set { m_alarmMsg = value; } }          // アラーム通知情報
        public Boolean MelbetecAlarm { get { return m_melbetecAlarm; } set { m_melbetecAlarm = value; } }       // NSアラーム
        /// <summary>
        /// This reads and writes m_melbetecAlarm, the same field as MelbetecAlarm. Setting
        /// PanaAlarm to true therefore makes MelbetecAlarm true as well. Code written against
        /// either name sees one shared value.
        /// </summary>
        public Boolean PanaAlarm { get { return m_melbetecAlarm; } set { m_melbetecAlarm = value; } }           // NSアラーム (the time table pages' name)
        public Boolean AlarmMail { get { return m_alarmMail; } set { m_alarmMail = value; } }       // アラームメール

        /// <summary>
        /// Keeps the -1 and false defaults, so any field not set afterwards stays in its unset
        /// state.
        /// </summary>
        public TimeTableSetInfo()
        { }

        /// <summary>
        /// The arguments come in field order and are stored without range checks. For example, an
        /// hour of 25 or a minute of -1 is kept exactly as passed.
        /// </summary>
        public TimeTableSetInfo(int startHour, int startMinute, int endHour, int endMinute, int programId, Boolean eventMode, Boolean ftpAlarm, Boolean alarmMsg, Boolean melbetecAlarm, Boolean alarmMail)
        {
            m_startHour = startHour;
            m_startMinute = startMinute;
            m_endHour = endHour;
            m_endMinute = endMinute;
            m_program = programId;
            m_event = eventMode;
            m_ftpAlarm = ftpAlarm;
            m_alarmMsg = alarmMsg;
            m_melbetecAlarm = melbetecAlarm;
            m_alarmMail = alarmMail;
        }
    }

    #endregion アイテム定義（登録情報）
}
