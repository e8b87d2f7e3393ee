/*
 * Holds one camera slot's recording settings for a schedule program. SchProgramListForm reads,
 * shows, copies and writes back these values. Integer settings start at -1 and flags start at
 * false until they are assigned, so a slot that GetRecordingRate finds empty keeps these defaults
 * and stays hidden. The properties are plain accessors over protected fields, with no range
 * checks.
 */
using System;
using Lorvolin.Bus.AdminConsole.PropEditor;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
	public class ProgramSetInfo
	{
		#region englishMethod

        /// <summary>
        /// True only for slots that GetRecordingRate finds non-empty. WriteRecordingRate lists, and
        /// SaveRecordingRate writes, only entries with this flag set.
        /// </summary>
        protected bool m_display;
        public bool IsDisplay
        {
            get { return m_display; }
            set { m_display = value; }
        }

        protected int m_camModel = -1;
        public int CamModel
        {
            get { return m_camModel; }
            set { m_camModel = value; }
        }

        protected int m_camCompress = -1;
        public int CamCompress
        {
            get { return m_camCompress; }
            set { m_camCompress = value; }
        }

        /// <summary>
        /// Stays -1 except in one case: GetRecordingRate sets it to 6 for an unknown-model slot
        /// whose SchCamSdH264 value reads 1. WriteRecordingRate then formats SdRate with the
        /// SchCamSdH264 strings.
        /// </summary>
        protected int m_camCompressUnknownModel = -1;
        public int CamCompressUnknownModel
        {
            get { return m_camCompressUnknownModel; }
            set { m_camCompressUnknownModel = value; }
        }

        protected int m_rateLive = -1;
        public int LiveRate
        {
            get { return m_rateLive; }
            set { m_rateLive = value; }
        }

        protected Boolean m_audioLive = false;
        public Boolean LiveAudio
        {
            get { return m_audioLive; }
            set { m_audioLive = value; }
        }

        protected int m_rateManual = -1;
        public int ManualRate
        {
            get { return m_rateManual; }
            set { m_rateManual = value; }
        }

        protected int m_rateSchedule = -1;
        public int ScheduleRate
        {
            get { return m_rateSchedule; }
            set { m_rateSchedule = value; }
        }

        protected int m_rateEvtPre = -1;
        public int EvtPreRate
        {
            get { return m_rateEvtPre; }
            set { m_rateEvtPre = value; }
        }

        protected int m_timeEvtPre = -1;
        public int EvtPreTime
        {
            get { return m_timeEvtPre; }
            set { m_timeEvtPre = value; }
        }

        protected int m_rateEvtPost = -1;
        public int EvtPostRate
        {
            get { return m_rateEvtPost; }
            set { m_rateEvtPost = value; }
        }

        protected int m_timeEvtPost = -1;
        public int EvtPostTime
        {
            get { return m_timeEvtPost; }
            set { m_timeEvtPost = value; }
        }

        protected Boolean m_audioRec = false;
        public Boolean AudioRec
        {
            get { return m_audioRec; }
            set { m_audioRec = value; }
        }

        /// <summary>
        /// Holds either a SchCamSdH264 value or a Prop_RecOrSubSchRate value, depending on the
        /// branch GetRecordingRate took. The number alone does not say which property it belongs
        /// to.
        /// </summary>
        protected int m_rateSd = -1;
        public int SdRate
        {
            get { return m_rateSd; }
            set { m_rateSd = value; }
        }
		#endregion

		#region constructor
		public ProgramSetInfo()
		{
		}

	    /// <summary>
	    /// Sets every setting except IsDisplay and CamCompressUnknownModel, which keep false and
	    /// -1. WriteRecordingRate therefore skips an instance built here until IsDisplay is set.
	    /// </summary>
	    public ProgramSetInfo(int camModel, int camCompress, int rateLive, bool audioLive, int rateManual,
	        int rateSchedule,
	        int rateEvtPre, int timeEvtPre, int rateEvtPost, int timeEvtPost, bool audioRec, int rateSd)
	    {
	        m_camModel = camModel;
	        m_camCompress = camCompress;
	        m_rateLive = rateLive;
	        m_audioLive = audioLive;
	        m_rateManual = rateManual;
	        m_rateSchedule = rateSchedule;
	        m_rateEvtPre= rateEvtPre;
	        m_timeEvtPre= timeEvtPre;
	        m_rateEvtPost= rateEvtPost;
	        m_timeEvtPost= timeEvtPost;
	        m_audioRec= audioRec;
	        m_rateSd= rateSd;
	    }
        #endregion
	}
}
