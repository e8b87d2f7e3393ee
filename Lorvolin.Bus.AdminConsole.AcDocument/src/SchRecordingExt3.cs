/*
 * Adds an audio byte to SchRecordingExt2. op_Assign copies the eleven inherited fields through the
 * base chain, then this one, twelve in all.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class SchRecordingExt3 : SchRecordingExt2
    {
        
        /// <summary>
        /// 音声記録
        /// </summary>
        protected byte m_schcamAudio;

        /// <summary>
        /// 音声記録を設定／取得します。
        /// </summary>
        public byte Audio
        {
            get { return m_schcamAudio; }
            set { m_schcamAudio = value; }
        }


        public void op_Assign(SchRecordingExt3 schRecExt3)
        {
            // A null source throws here before any field changes.
            if (schRecExt3 == null) throw new ArgumentNullException("schRecExt3");

            base.op_Assign(schRecExt3);
            m_schcamAudio = schRecExt3.m_schcamAudio;
        }
    }

}
