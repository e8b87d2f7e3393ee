/*
 * Adds a ushort record quality to EmeRecording. It derives straight from EmeRecording, so it has
 * no SD card rate or audio value.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class EmeRecordingHD600 : EmeRecording
    {

        /// <summary>
        /// 記録画質
        /// </summary>
        protected ushort m_emecamRecQuality;

        /// <summary>
        /// 記録画質を設定／取得します。
        /// </summary>
        public ushort RecQuality
        {
            get { return m_emecamRecQuality; }
            set { m_emecamRecQuality = value; }
        }
    }

}
