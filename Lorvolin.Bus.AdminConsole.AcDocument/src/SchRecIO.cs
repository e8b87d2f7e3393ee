namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// ライブ画像記録設定情報
    /// </summary>
    public class SchRecIO
    {
        /// <summary>
        /// ライブ画像記録レート
        /// </summary>
        protected int m_schcamLiveRate;

        /// <summary>
        /// 手動時記録レート
        /// </summary>
        protected int m_schcamManualRate;

        /// <summary>
        /// スケジュール時記録レート
        /// </summary>
        protected int m_schcamScheduleRate;

        /// <summary>
        /// イベント前記録レート
        /// </summary>
        protected int m_schcamEventPreRate;

        /// <summary>
        /// イベント後記録レート
        /// </summary>
        protected int m_schcamEventPostRate;

        /// <summary>
        /// SDメモリーカードの記録レート
        /// </summary>
        protected int m_schcamSDRate;

        /// <summary>
        /// ON/OFF（音声記録）
        /// </summary>
        protected bool m_schcamAudio;

        /// <summary>
        /// ライブ時の音声記録
        /// </summary>
        protected bool m_schcamLiveAudio;

        /// <summary>
        /// SDメモリーカードの記録レートH264
        /// </summary>
        protected int m_schcamSDRecH264;

        /// <summary>
        /// ライブ画像記録レート
        /// </summary>
        public int LiveRate
        {
            // The int fields here mirror SchRecordingExt4, but widened. Converting back to the
            // ushort and byte fields needs range checks or the casts will wrap, for example 300
            // cast to byte becomes 44.
            get { return m_schcamLiveRate; }
            set { m_schcamLiveRate = value; }
        }

        /// <summary>
        /// 手動時記録レート
        /// </summary>
        public int ManualRate
        {
            get { return m_schcamManualRate; }
            set { m_schcamManualRate = value; }
        }

        /// <summary>
        /// スケジュール時記録レート
        /// </summary>
        public int ScheduleRate
        {
            get { return m_schcamScheduleRate; }
            set { m_schcamScheduleRate = value; }
        }

        /// <summary>
        /// イベント前記録レート
        /// </summary>
        public int EventPreRate
        {
            get { return m_schcamEventPreRate; }
            set { m_schcamEventPreRate = value; }
        }

        /// <summary>
        /// イベント後記録レート
        /// </summary>
        public int EventPostRate
        {
            get { return m_schcamEventPostRate; }
            set { m_schcamEventPostRate = value; }
        }

        /// <summary>
        /// SDメモリーカードの記録レート
        /// </summary>
        public int SDMemRate
        {
            get { return m_schcamSDRate; }
            set { m_schcamSDRate = value; }
        }

        /// <summary>
        /// ON/OFF（音声記録）
        /// </summary>
        public bool Audio
        {
            // A bool here, while SchRecordingExt3.Audio is a byte.
            get { return m_schcamAudio; }
            set { m_schcamAudio = value; }
        }

        /// <summary>
        /// ライブ時の音声記録
        /// </summary>
        public bool LiveAudio
        {
            get { return m_schcamLiveAudio; }
            set { m_schcamLiveAudio = value; }
        }

        /// <summary>
        /// SDメモリーカードの記録レートH264
        /// </summary>
        public int SDMemRateH264
        {
            get { return m_schcamSDRecH264; }
            set { m_schcamSDRecH264 = value; }
        }

    }
}
