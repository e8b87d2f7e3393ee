/*
 * Top of the SchRecording chain: adds live-audio and H.264 SD rate bytes. Its op_Assign copies all
 * fourteen fields: seven base, then three, one and one from the middle levels, then these two.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class SchRecordingExt4 : SchRecordingExt3
    {
        
        /// <summary>
        /// ライブ時の音声記録
        /// </summary>
        protected byte m_schcamLiveAudio;

        /// <summary>
        /// SDメモリカードへの記録レートH264
        /// </summary>
        protected byte m_schcamSDRateH264;

        /// <summary>
        /// ライブ時の音声記録を設定／取得します。
        /// </summary>
        public byte LiveAudio
        {
            get { return m_schcamLiveAudio; }
            set { m_schcamLiveAudio = value; }
        }

        /// <summary>
        /// SDメモリカードへの記録レート(H.264)を設定／取得します。
        /// </summary>
        public byte SDRateH264
        {
            get { return m_schcamSDRateH264; }
            set { m_schcamSDRateH264 = value; }
        }

        public void op_Assign(SchRecordingExt4 schRecExt4)
        {
            if (schRecExt4 == null) throw new ArgumentNullException("schRecExt4");

            // Each level checks for null and calls its base first, so the base fields land before
            // the two here. A field added at any level needs its own line in that level's
            // op_Assign.
            base.op_Assign(schRecExt4);
            m_schcamLiveAudio = schRecExt4.m_schcamLiveAudio;
            m_schcamSDRateH264 = schRecExt4.m_schcamSDRateH264;
        }
    }
}
