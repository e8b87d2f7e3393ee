/*
 * Holds four settings (a step number, screen, preset and dwell time) behind plain get/set
 * properties with no checks. Copy makes a new instance and assigns each field in turn. All four
 * fields are value types, so the copy shares nothing with the original.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    // HD600v
    // Display
    public class DisplayLiveSequenceHD600
    {
        protected byte m_stepNo;
        protected byte m_screen;
        /// <summary>
        /// The preset is a ushort, so it holds 0 to 65535, while the byte fields stop at 255.
        /// </summary>
        protected ushort m_preset;
        protected byte m_dwellTime;

        public byte StepNo
        {
            get { return m_stepNo; }
            set { m_stepNo = value; }
        }

        public byte Screen
        {
            get { return m_screen; }
            set { m_screen = value; }
        }

        public ushort Preset
        {
            get { return m_preset; }
            set { m_preset = value; }
        }

        public byte DwellTime
        {
            get { return m_dwellTime; }
            set { m_dwellTime = value; }
        }

        public DisplayLiveSequenceHD600()
        {
        }

        /// <summary>
        /// 値型のコピーを行う
        /// </summary>
        /// <returns>コピーを行ったクラスのインスタンス</returns>
        public DisplayLiveSequenceHD600 Copy()
        {
            // The empty constructor leaves every field at zero until the four assignments below
            // overwrite it.
            DisplayLiveSequenceHD600 objTemp = new DisplayLiveSequenceHD600();

            objTemp.m_stepNo = this.m_stepNo;
            objTemp.m_screen = this.m_screen;
            objTemp.m_preset = this.m_preset;
            objTemp.m_dwellTime = this.m_dwellTime;

            return objTemp;
        }


    }
}
