namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// IPv6アドレス
    /// </summary>
    public class IPv6Address
    {

        /// <summary>
        /// 自動設定
        /// </summary>
        protected byte m_v6AutoMode;

        /// <summary>
        /// プリフィックス長
        /// </summary>
        protected byte m_v6PrefixLen;

        /// <summary>
        /// IP Address
        /// </summary>
        protected byte[] m_v6IpAddress;

        /// <summary>
        /// デフォルトゲートウエイ
        /// </summary>
        protected byte[] m_v6GateWay;

        /// <summary>
        /// 自動設定を設定／取得します。
        /// </summary>
        public byte AutoMode
        {
            get { return m_v6AutoMode; }
            set { m_v6AutoMode = value; }
        }

        /// <summary>
        /// プリフィックス長を設定／取得します。
        /// </summary>
        public byte PrefixLen
        {
            // The length is not checked; for IPv6 the meaningful range is 0 to 128.
            get { return m_v6PrefixLen; }
            set { m_v6PrefixLen = value; }
        }

        /// <summary>
        /// IP Addressを設定／取得します。
        /// </summary>
        public byte[] IpAddress
        {
            // The array length is not checked and the reference is stored without copying; callers
            // must supply 16 bytes.
            get { return m_v6IpAddress; }
            set { m_v6IpAddress = value; }
        }

        /// <summary>
        /// デフォルトゲートウエイを設定／取得します。
        /// </summary>
        public byte[] GateWay
        {
            get { return m_v6GateWay; }
            set { m_v6GateWay = value; }
        }
    }

}
