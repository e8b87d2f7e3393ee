/*
 * Defines recording settings (SchRecordingNv3, then SchRecEmrgencyNv3) and time tables (TimeTable,
 * then TimeTableNv3, then ScheTimeTableNv3). Each class has an op_Assign that copies another
 * instance's fields into this one field by field. It restates the inherited assignments rather
 * than calling the base op_Assign. These methods are overloads, not overrides, so the compiler
 * picks the one matching the argument's static type. A derived object passed as its base type
 * therefore gets only the base copy, and its extra fields are left untouched.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class SchRecordingNv3
    {
        protected ushort  m_wRate;
        protected ushort  m_wCamRate;
        protected byte    m_bAudio;
        protected byte    m_bResolve;
        protected byte    m_bQuality;
        protected byte    m_bPrePostTime;

        public ushort Rate
        {
            get
            {
                return m_wRate;
            }
            set
            {
                m_wRate = value;
            }
        }

        public ushort CamRate
        {
            get
            {
                return m_wCamRate;
            }
            set
            {
                m_wCamRate = value;
            }
        }

        public byte Audio
        {
            get
            {
                return m_bAudio;
            }
            set
            {
                m_bAudio = value;
            }
        }

        public byte Resolve
        {
            get
            {
                return m_bResolve;
            }
            set
            {
                m_bResolve = value;
            }
        }

        public byte Quality
        {
            get
            {
                return m_bQuality;
            }
            set
            {
                m_bQuality = value;
            }
        }

        public byte PrePostTime
        {
            get
            {
                return m_bPrePostTime;
            }
            set
            {
                m_bPrePostTime = value;
            }
        }

        public SchRecordingNv3()
        {
        }

        /// <summary>
        /// Throws before touching any field when schRec is null, so a failed call leaves this
        /// object unchanged. Passing the object itself just rewrites the same values.
        /// </summary>
        public void op_Assign(SchRecordingNv3 schRec)
        {
            if (null == schRec)
            {
                throw new ArgumentNullException("schRecNv3");
            }

            m_wRate = schRec.m_wRate;
            m_wCamRate = schRec.m_wCamRate;
            m_bAudio = schRec.m_bAudio;
            m_bResolve = schRec.m_bResolve;
            m_bQuality = schRec.m_bQuality;
            m_bPrePostTime = schRec.m_bPrePostTime;
        }
    }

    public class SchRecEmrgencyNv3 : SchRecordingNv3
    {
        protected ushort m_wSDMemRate;

        public ushort SDMemRate
        {
            get
            {
                return m_wSDMemRate;
            }
            set
            {
                m_wSDMemRate = value;
            }
        }

        /// <summary>
        /// Both op_Assign overloads remain callable on this class. A SchRecEmrgencyNv3 argument
        /// picks this one as the closer match, which also copies SDMemRate.
        /// </summary>
        public void op_Assign(SchRecEmrgencyNv3 schRec)
        {
            if (null == schRec)
            {
                throw new ArgumentNullException("schRecEmergencyNv3");
            }

            m_wRate = schRec.m_wRate;
            m_wCamRate = schRec.m_wCamRate;
            m_bAudio = schRec.m_bAudio;
            m_bResolve = schRec.m_bResolve;
            m_bQuality = schRec.m_bQuality;
            m_bPrePostTime = schRec.m_bPrePostTime;

            // SDMemRate is copied only here, so the base op_Assign leaves it as it was.
            m_wSDMemRate = schRec.m_wSDMemRate;
        }
    }

    public class TimeTableNv3 : TimeTable
    {
        protected byte      m_bDiskSave;

        public byte DiskSave
        {
            get
            {
                return m_bDiskSave;
            }
            set
            {
                m_bDiskSave = value;
            }
        }

        /// <summary>
        /// The null check runs first, so a null timeTbl throws ArgumentNullException and leaves
        /// every field unchanged.
        /// </summary>
        public void op_Assign(TimeTableNv3 timeTbl)
        {
            if (null == timeTbl)
            {
                throw new ArgumentNullException("timeTblNv3");
            }

            // These protected fields come from TimeTable and are copied by direct access. Any
            // change to TimeTable's fields needs a matching change here and in ScheTimeTableNv3.
            m_ttblStartHour = timeTbl.m_ttblStartHour;
            m_ttblStartMinute = timeTbl.m_ttblStartMinute;
            m_ttblStopHour = timeTbl.m_ttblStopHour;
            m_ttblStopMinute = timeTbl.m_ttblStopMinute;
            m_ttblScheduleRecMode = timeTbl.m_ttblScheduleRecMode;
            m_ttblFtpIntSend = timeTbl.m_ttblFtpIntSend;
            m_ttblFtpAlmSend = timeTbl.m_ttblFtpAlmSend;
            m_ttblAlmPopup = timeTbl.m_ttblAlmPopup;
            m_ttblPANPSend = timeTbl.m_ttblPANPSend;
            m_ttblAlmMailSend = timeTbl.m_ttblAlmMailSend;
            // DiskSave is the only field that TimeTableNv3 adds, and it is copied last.
            m_bDiskSave = timeTbl.m_bDiskSave;
        }
    }

    public class ScheTimeTableNv3 : TimeTableNv3
    {
        protected byte      m_bEventMode;
        protected byte      m_bAlmMsg;

        public byte EventMode
        {
            get
            {
                return m_bEventMode;
            }
            set
            {
                m_bEventMode = value;
            }
        }

        public byte AlmMsg
        {
            get
            {
                return m_bAlmMsg;
            }
            set
            {
                m_bAlmMsg = value;
            }
        }

        /// <summary>
        /// Repeats the whole TimeTableNv3 copy instead of calling it. A ScheTimeTableNv3 argument
        /// picks this overload, so EventMode and AlmMsg are copied too.
        /// </summary>
        public void op_Assign(ScheTimeTableNv3 timeTbl)
        {
            if (null == timeTbl)
            {
                throw new ArgumentNullException("ScheTimeTableNv3");
            }

            m_ttblStartHour = timeTbl.m_ttblStartHour;
            m_ttblStartMinute = timeTbl.m_ttblStartMinute;
            m_ttblStopHour = timeTbl.m_ttblStopHour;
            m_ttblStopMinute = timeTbl.m_ttblStopMinute;
            m_ttblScheduleRecMode = timeTbl.m_ttblScheduleRecMode;
            m_ttblFtpIntSend = timeTbl.m_ttblFtpIntSend;
            m_ttblFtpAlmSend = timeTbl.m_ttblFtpAlmSend;
            m_ttblAlmPopup = timeTbl.m_ttblAlmPopup;
            m_ttblPANPSend = timeTbl.m_ttblPANPSend;
            m_ttblAlmMailSend = timeTbl.m_ttblAlmMailSend;

            m_bDiskSave = timeTbl.m_bDiskSave;

            // The base op_Assign never copies these two fields. Calling it with a ScheTimeTableNv3
            // typed as TimeTableNv3 leaves them at their old values.
            m_bEventMode = timeTbl.m_bEventMode;
            m_bAlmMsg = timeTbl.m_bAlmMsg;
        }
    }
}
