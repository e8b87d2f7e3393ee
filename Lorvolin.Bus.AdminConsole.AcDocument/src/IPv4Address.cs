namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// IPv4アドレス
    /// </summary>
    public class IPv4Address
    {
        /// <summary>
        /// IP Address
        /// </summary>
        protected int m_v4IpAddress;

        /// <summary>
        /// サブネットマスク
        /// </summary>
        protected int m_v4NetMask;

        /// <summary>
        /// デフォルトゲートウエイ
        /// </summary>
        protected int m_v4GateWay;

        /// <summary>
        /// DHCP
        /// </summary>
        protected byte m_v4DhcpMode;

        /// <summary>
        /// IP Addressを設定／取得します。
        /// </summary>
        public int IpAddress
        {
            // All three addresses are packed into an int. The byte order is set by the code that
            // writes these values, not here.
            get { return m_v4IpAddress; }
            set { m_v4IpAddress = value; }
        }

        /// <summary>
        /// サブネットマスクを設定／取得します。
        /// </summary>
        public int NetMask
        {
            get { return m_v4NetMask; }
            set { m_v4NetMask = value; }
        }

        /// <summary>
        /// デフォルトゲートウエイを設定／取得します。
        /// </summary>
        public int GateWay
        {
            get { return m_v4GateWay; }
            set { m_v4GateWay = value; }
        }

        /// <summary>
        /// DHCPを設定／取得します。
        /// </summary>
        public byte Dhcp
        {
            // A byte mode code here, while IPv4AddrIO uses a bool for the same setting.
            get { return m_v4DhcpMode; }
            set { m_v4DhcpMode = value; }
        }

        /// <summary>
        /// Returns a separate instance holding the same values.
        /// </summary>
        public IPv4Address Copy()
        {
            return (IPv4Address)this.MemberwiseClone();
        }
    }
}
