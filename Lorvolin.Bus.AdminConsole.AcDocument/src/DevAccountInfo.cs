/*
 * Holds backup destination, failover destination and time-window settings as plain data objects.
 * Each class keeps protected fields behind get/set properties that store and return values
 * unchanged, with no validation or conversion, so any range or format rules must be enforced by
 * the code that fills them.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class BackUpDstInfo
    {
        protected byte m_bUse;
        protected byte[] m_nIpAdr;
        protected string m_bDirectory;

        public byte BackUpUse
        {
            get
            {
                return m_bUse;
            }
            set
            {
                m_bUse = value;
            }
        }

        /// <summary>
        /// The setter keeps the caller's array reference rather than copying it, so later changes
        /// to that array show through this property, and no length is checked.
        /// </summary>
        public byte[] BackUpIpAdr
        {
            get
            {
                return m_nIpAdr;
            }
            set
            {
                m_nIpAdr = value;
            }
        }

        public string BackUpDir
        {
            get
            {
                return m_bDirectory;
            }
            set
            {
                m_bDirectory = value;
            }
        }
    }

    /// <summary>
    /// Fields are protected, so derived classes can read or change them without going through these
    /// properties.
    /// </summary>
    public class FailOverDstInfo
    {
        protected byte[] m_nIpAdr;
        protected string m_strUserName;
        protected string m_strPassword;


        /// <summary>
        /// Like BackUpIpAdr, the array is stored by reference, not copied.
        /// </summary>
        public byte[] IpAdr
        {
            get
            {
                return m_nIpAdr;
            }
            set
            {
                m_nIpAdr = value;
            }
        }

        public string UserName
        {
            get
            {
                return m_strUserName;
            }
            set
            {
                m_strUserName = value;
            }
        }

        public string Password
        {
            get
            {
                return m_strPassword;
            }
            set
            {
                m_strPassword = value;
            }
        }
    }

    /// <summary>
    /// Start and end are separate hour and minute bytes, and nothing checks hours against 0–23,
    /// minutes against 0–59, or that the end comes after the start, so a window like 22:00–06:00 is
    /// stored exactly as given.
    /// </summary>
    public class Schedule
    {
        protected byte m_bStartHour;
        protected byte m_bStartMin;
        protected byte m_bEndHour;
        protected byte m_bEndMin;

        public byte StartHour
        {
            get
            {
                return m_bStartHour;
            }
            set
            {
                m_bStartHour = value;
            }
        }

        public byte StartMin
        {
            get
            {
                return m_bStartMin;
            }
            set
            {
                m_bStartMin = value;
            }
        }

        public byte EndHour
        {
            get
            {
                return m_bEndHour;
            }
            set
            {
                m_bEndHour = value;
            }

        }
        public byte EndMin
        {
            get
            {
                return m_bEndMin;
            }
            set
            {
                m_bEndMin = value;
            }

        }
    }
}
