/*
 * Groups the Windows Forms controls for one time-table entry so they can be passed around and
 * reached as a single object. It holds a base panel, a period label, and a time panel with four
 * combo boxes for start and end hour and minute. It also holds a panel plus combo box for the
 * program and for each of six flags. The pairs line up by name with the values in
 * TimeTableSetInfo, but this class never reads or writes those values. It only keeps references to
 * controls handed to it, either through the constructor or through the properties.
 */
using System.Windows.Forms;

using AcForm = Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public class TimeTblItemInfo
    {
        /// <summary>
        /// Every reference starts null and stays null under the parameterless constructor, so each
        /// one must be assigned through its property before any caller uses it.
        /// </summary>
        protected Panel						m_panelBase	= null;
        protected AcForm.LabelExt			m_labelPeriod = null;
        /// <summary>
        /// The time part uses one panel for its four combo boxes, while each setting below gets its
        /// own panel and combo box pair.
        /// </summary>
        protected Panel						m_panelTime = null;
        protected AcForm.ComboBoxExt	    m_comboTimeStartHour = null;
        protected AcForm.ComboBoxExt		m_comboTimeStartMinute = null;
        protected AcForm.ComboBoxExt		m_comboTimeEndHour = null;
        protected AcForm.ComboBoxExt		m_comboTimeEndMinute = null;
        protected Panel						m_panelPgm = null;
        protected AcForm.ComboBoxExt	    m_comboPgm = null;
        /// <summary>
        /// This pair matches TimeTableSetInfo.Event by name; the four pairs after it match FtpSend,
        /// FtpAlarm, AlarmMsg and PanaAlarm, and the last matches AlarmMail.
        /// </summary>
        protected Panel						m_panelEvent = null;
        protected AcForm.ComboBoxExt	    m_comboEvent = null;
        protected Panel						m_panelFtpSend = null;
        protected AcForm.ComboBoxExt		m_comboFtpSend = null;
        protected Panel						m_panelFtpAlm = null;
        protected AcForm.ComboBoxExt		m_comboFtpAlm = null;
        protected Panel						m_panelAlmMsg = null;
        protected AcForm.ComboBoxExt		m_comboAlmMsg = null;
        protected Panel						m_panelPanaAlm = null;
        protected AcForm.ComboBoxExt		m_comboPanaAlm = null;
        protected Panel						m_panelAlmMail = null;
        protected AcForm.ComboBoxExt		m_comboAlmMail = null;

        /// <summary>
        /// Each property is a plain pass-through to its field, with no null check and no handler
        /// wiring on set. Replacing a control here does not detach anything from the old control or
        /// attach anything to the new one.
        /// </summary>
        public Panel PanelBase { get { return m_panelBase; } set { m_panelBase = value; } }
        public AcForm.LabelExt LabelPeriod { get { return m_labelPeriod; } set { m_labelPeriod = value; } }
        public Panel PanelTime { get { return m_panelTime; } set { m_panelTime = value; } }
        public AcForm.ComboBoxExt    ComboTimeStartHour { get { return m_comboTimeStartHour; } set { m_comboTimeStartHour = value; } }
        public AcForm.ComboBoxExt    ComboTimeStartMinute { get { return m_comboTimeStartMinute; } set { m_comboTimeStartMinute = value; } }
        public AcForm.ComboBoxExt    ComboTimeEndHour { get { return m_comboTimeEndHour; } set { m_comboTimeEndHour = value; } }
        public AcForm.ComboBoxExt    ComboTimeEndMinute { get { return m_comboTimeEndMinute; } set { m_comboTimeEndMinute = value; } }
        public Panel PanelPgm { get { return m_panelPgm; } set { m_panelPgm = value; } }
        public AcForm.ComboBoxExt    ComboPgm { get { return m_comboPgm; } set { m_comboPgm = value; } }
        public Panel PanelEvent { get { return m_panelEvent; } set { m_panelEvent = value; } }
        public AcForm.ComboBoxExt    ComboEvent { get { return m_comboEvent; } set { m_comboEvent = value; } }
        public Panel PanelFtpSend { get { return m_panelFtpSend; } set { m_panelFtpSend = value; } }
        public AcForm.ComboBoxExt    ComboFtpSend { get { return m_comboFtpSend; } set { m_comboFtpSend = value; } }
        public Panel PanelFtpAlm { get { return m_panelFtpAlm; } set { m_panelFtpAlm = value; } }
        public AcForm.ComboBoxExt    ComboFtpAlm { get { return m_comboFtpAlm; } set { m_comboFtpAlm = value; } }
        public Panel PanelAlmMsg { get { return m_panelAlmMsg; } set { m_panelAlmMsg = value; } }
        public AcForm.ComboBoxExt    ComboAlmMsg { get { return m_comboAlmMsg; } set { m_comboAlmMsg = value; } }
        public Panel PanelPanaAlm { get { return m_panelPanaAlm; } set { m_panelPanaAlm = value; } }
        public AcForm.ComboBoxExt    ComboPanaAlm { get { return m_comboPanaAlm; } set { m_comboPanaAlm = value; } }
        public Panel PanelAlmMail { get { return m_panelAlmMail; } set { m_panelAlmMail = value; } }
        public AcForm.ComboBoxExt    ComboAlmMail { get { return m_comboAlmMail; } set { m_comboAlmMail = value; } }

        /// <summary>
        /// Leaves all twenty-one references null for the caller to fill through the properties.
        /// </summary>
        public TimeTblItemInfo()
        {
        }

        /// <summary>
        /// Parameters follow the field declaration order, with each panel before its combo box.
        /// Because most are of the same Panel or ComboBoxExt type, passing two of them in swapped
        /// order compiles without error.
        /// </summary>
        public TimeTblItemInfo(
                                Panel pnBase, 
                                AcForm.LabelExt lbPeriod,
                                Panel pnTime,
                                AcForm.ComboBoxExt cbStartHour,
                                AcForm.ComboBoxExt cbStartMinute,
                                AcForm.ComboBoxExt cbEndHour,
                                AcForm.ComboBoxExt cbEndMinute,
                                Panel pnPgm,
                                AcForm.ComboBoxExt cbPgm,
                                Panel pnEveMode,
                                AcForm.ComboBoxExt cbEveMode,
                                Panel pnFtpSend,
                                AcForm.ComboBoxExt cbFtpSend,
                                Panel pnFtpAlm,
                                AcForm.ComboBoxExt cbFtpAlm,
                                Panel pnAlmMsg,
                                AcForm.ComboBoxExt cbAlmMsg,
                                Panel pnPanaAlm,
                                AcForm.ComboBoxExt cbPanaAlm,
                                Panel pnAlmMail,
                                AcForm.ComboBoxExt cbAlmMail         
            )
        {
            m_panelBase = pnBase;
            // Unlike the other lines, this assignment goes through the property; its setter only
            // stores into m_labelPeriod, so the result is the same as a direct field assignment.
            this.LabelPeriod = lbPeriod;
            m_panelTime =  pnTime;
            m_comboTimeStartHour =  cbStartHour;
            m_comboTimeStartMinute = cbStartMinute;
            m_comboTimeEndHour = cbEndHour;
            m_comboTimeEndMinute = cbEndMinute;
            m_panelPgm = pnPgm;
            m_comboPgm = cbPgm;
            // The parameters named for event mode fill the Event panel and combo pair.
            m_panelEvent = pnEveMode;
            m_comboEvent = cbEveMode;
            m_panelFtpSend =  pnFtpSend;
            m_comboFtpSend = cbFtpSend;
            m_panelFtpAlm = pnFtpAlm;
            m_comboFtpAlm = cbFtpAlm;
            m_panelAlmMsg = pnAlmMsg;
            m_comboAlmMsg = cbAlmMsg;
            m_panelPanaAlm =  pnPanaAlm;
            m_comboPanaAlm = cbPanaAlm;
            m_panelAlmMail = pnAlmMail;
            m_comboAlmMail = cbAlmMail;
        }
    }  // class TimeTblItemInfo
}
