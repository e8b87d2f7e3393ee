namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 緊急録画通知
    /// </summary>
    public class EmeRecIO
    {
        /// <summary>
        /// 緊急録画の記録レート
        /// </summary>
        protected int m_emecamRecRate;

        /// <summary>
        /// SDメモリーカードの記録レート
        /// </summary>
        protected int m_emecamSDMemRec;

        /// <summary>
        /// ON/OFF（音声記録）
        /// </summary>
        protected bool m_emecamAudio;

        /// <summary>
        /// SDメモリーカードの記録レートH264
        /// </summary>
        protected int m_emecamSDMemRecH264;

        /// <summary>
        /// 緊急録画の記録レート
        /// </summary>
        public int RecRate
        {
            // Stored as an int, while EmeRecording.RecRate is a ushort. Converting back needs a
            // range check for 0 to 65535, or the cast will silently wrap.
            get { return m_emecamRecRate; }
            set { m_emecamRecRate = value; }
        }

        /// <summary>
        /// SDメモリーカードの記録レート
        /// </summary>
        public int SDMemRate
        {
            get { return m_emecamSDMemRec; }
            set { m_emecamSDMemRec = value; }
        }

        /// <summary>
        /// ON/OFF（音声記録）
        /// </summary>
        public bool Audio
        {
            // A bool here, while the matching EmeRecordingExt2.Audio is a byte.
            get { return m_emecamAudio; }
            set { m_emecamAudio = value; }
        }

        /// <summary>
        /// SDメモリーカードの記録レートH264
        /// </summary>
        public int SDMemRateH264
        {
            get { return m_emecamSDMemRecH264; }
            set { m_emecamSDMemRecH264 = value; }
        }

    }

}
