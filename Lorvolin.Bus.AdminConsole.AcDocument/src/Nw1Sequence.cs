namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 1画面時のｼｰｹﾝｽ
    /// </summary>
    public class Nw1Sequence
    {
        /// <summary>
        /// ｶﾒﾗﾁｬﾝﾈﾙ番号
        /// </summary>
        protected byte m_1seqCamChannel;

        /// <summary>
        /// 中止時間
        /// </summary>
        protected byte m_1seqDuration;

        /// <summary>
        /// ﾌﾟﾘｾｯﾄ
        /// </summary>
        protected ushort m_1seqPreset;

        /// <summary>
        /// ｶﾒﾗﾁｬﾝﾈﾙ番号を設定／取得します。
        /// </summary>
        public byte CamChannel
        {
            // Channel and duration are raw bytes; the duration ranges from 0 to 255 in whatever
            // unit the device uses.
            get { return m_1seqCamChannel; }
            set { m_1seqCamChannel = value; }
        }

        /// <summary>
        /// 中止時間を設定／取得します。
        /// </summary>
        public byte Duration
        {
            get { return m_1seqDuration; }
            set { m_1seqDuration = value; }
        }

        /// <summary>
        /// ﾌﾟﾘｾｯﾄを設定／取得します。
        /// </summary>
        public ushort Address
        {
            // The property is named Address but reads and writes the preset field m_1seqPreset.
            get { return m_1seqPreset; }
            set { m_1seqPreset = value; }
        }

        /// <summary>
        /// Returns a separate instance holding the same values.
        /// </summary>
        public Nw1Sequence Copy()
        {
            return (Nw1Sequence)this.MemberwiseClone();
        }
    }
}
