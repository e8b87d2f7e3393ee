/*
 * Adds a byte SD card rate to EmeRecording's ushort rate. Values are stored as given, so the SD
 * rate is limited to 0–255.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class EmeRecordingExt : EmeRecording
    {

        /// <summary>
        /// SDメモリカードへの記録レート
        /// </summary>
        protected byte m_emecamSDMemRec;

        /// <summary>
        /// SDメモリカードへの記録レートを設定／取得します。
        /// </summary>
        public byte SDMemRate
        {
            get { return m_emecamSDMemRec; }
            set { m_emecamSDMemRec = value; }
        }

    }

}
