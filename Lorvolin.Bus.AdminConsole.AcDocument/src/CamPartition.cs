namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 映像表示・操作指定情報
    /// </summary>
    public class CamPartition
    {

        /// <summary>
        /// 表示指定
        /// </summary>
        protected byte m_parDisp;

        /// <summary>
        /// 操作指定
        /// </summary>
        protected byte m_parCtrl;

        /// <summary>
        /// 表示指定を設定／取得します
        /// </summary>
        public byte Display
        {
            // Raw byte codes; no allowed values are enforced here.
            get { return m_parDisp; }
            set { m_parDisp = value; }
        }
        /// <summary>
        /// 操作指定を設定／取得します。
        /// </summary>
        public byte Ctrl
        {
            get { return m_parCtrl; }
            set { m_parCtrl = value; }
        }

        /// <summary>
        /// Returns a separate instance holding the same values.
        /// </summary>
        public CamPartition Copy()
        {
            return (CamPartition)this.MemberwiseClone();
        }
    }
}
