/*
 * Adds audio and H.264 SD rate bytes on top of EmeRecordingExt, so an instance holds the base
 * ushort rate and three byte values. The audio setting is a byte here, while EmeRecIO carries it
 * as a bool, so moving a value between them needs a conversion.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class EmeRecordingExt2 : EmeRecordingExt
    {
        /// <summary>
        /// 音声記録
        /// </summary>
        protected byte m_emecamAudio;

        /// <summary>
        /// SDメモリカードへの記録レート H264
        /// </summary>
        protected byte m_emecamSDMemRecH264;

        /// <summary>
        /// 音声記録を設定／取得します。
        /// </summary>
        public byte Audio
        {
            get { return m_emecamAudio; }
            set { m_emecamAudio = value; }
        }

        /// <summary>
        /// SDメモリカードへの記録レート H264を設定／取得します。
        /// </summary>
        public byte SDMemRecH264
        {
            get { return m_emecamSDMemRecH264; }
            set { m_emecamSDMemRecH264 = value; }
        }

    }

}
