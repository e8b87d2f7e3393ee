/*
 * Holds two settings containers, AlarmSetNv3 and FaceAlarmSetNv3. Each property reads and writes
 * its backing field directly with no checks, so any byte or ushort value is kept as given.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class AlarmSetNv3
    {
        /// <summary>
        /// Stays 0 until RecOnOff is set, because the constructor assigns nothing and C#
        /// zero-initialises fields.
        /// </summary>
        protected byte           m_bRec;
        protected ushort         m_wPreset;

        public byte RecOnOff
        {
            get
            {
                return m_bRec;
            }
            set
            {
                m_bRec = value;
            }
        }

        public ushort Preset
        {
            get
            {
                return m_wPreset;
            }
            set
            {
                m_wPreset = value;
            }
        }

        /// <summary>
        /// Leaves both fields at their default of 0, so a fresh object reports RecOnOff 0 and
        /// Preset 0.
        /// </summary>
        public AlarmSetNv3()
        {

        }
    }

    public class FaceAlarmSetNv3
    {
        /// <summary>
        /// These three bytes start at 0 and accept any value from 0 to 255, because no setter
        /// limits the range.
        /// </summary>
        protected byte      m_bAlmOut;
        protected byte      m_bAlmIn;
        protected byte      m_bUseForm;

        public byte AlmOut
        {
            get
            {
                return m_bAlmOut;
            }
            set
            {
                m_bAlmOut = value;
            }
        }

        public byte AlmIn
        {
            get
            {
                return m_bAlmIn;
            }
            set
            {
                m_bAlmIn = value;
            }
        }

        public byte UseForm
        {
            get
            {
                return m_bUseForm;
            }
            set
            {
                m_bUseForm = value;
            }
        }

        public FaceAlarmSetNv3()
        {

        }
    }
}
