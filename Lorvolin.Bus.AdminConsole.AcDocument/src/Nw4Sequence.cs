namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 4画面時のｼｰｹﾝｽ
    /// </summary>
    public class Nw4Sequence
    {
        /// <summary>
        /// ｶﾒﾗ番号
        /// </summary>
        protected byte m_4seqCamChannel;

        /// <summary>
        /// 中止時間
        /// </summary>
        protected byte m_4seqDuration;

        /// <summary>
        /// ｶﾒﾗ番号を設定／取得します。
        /// </summary>
        public byte CamChannel
        {
            // Like Nw1Sequence but with no preset field; both values are raw byte codes.
            get { return m_4seqCamChannel; }
            set { m_4seqCamChannel = value; }
        }

        /// <summary>
        /// 中止時間を設定／取得します。
        /// </summary>
        public byte Duration
        {
            get { return m_4seqDuration; }
            set { m_4seqDuration = value; }
        }

        /// <summary>
        /// Returns a separate instance holding the same values.
        /// </summary>
        public Nw4Sequence Copy()
        {
            return (Nw4Sequence)this.MemberwiseClone();
        }
    }
}
