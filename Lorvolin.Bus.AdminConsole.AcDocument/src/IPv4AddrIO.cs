namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// IPv4アドレス
    /// </summary>
    public class IPv4AddrIO
    {

        /// <summary>
        /// IP Address
        /// </summary>
        protected byte[] m_v4IpAddress;

        /// <summary>
        /// サブネットマスク
        /// </summary>
        protected byte[] m_v4NetMask;

        /// <summary>
        /// デフォルトゲートウエイ
        /// </summary>
        protected byte[] m_v4GateWay;

        /// <summary>
        /// DHCP
        /// </summary>
        protected bool m_v4DhcpMode;

        /// <summary>
        /// IP Addressを設定／取得します。
        /// </summary>
        public byte[] IpAddress
        {
            // The array length is not checked; callers must supply 4 bytes. The array reference is
            // stored and returned without copying, so changes made through it are shared.
            get { return m_v4IpAddress; }
            set { m_v4IpAddress = value; }
        }

        /// <summary>
        /// サブネットマスクを設定／取得します。
        /// </summary>
        public byte[] NetMask
        {
            get { return m_v4NetMask; }
            set { m_v4NetMask = value; }
        }

        /// <summary>
        /// デフォルトゲートウエイを設定／取得します。
        /// </summary>
        public byte[] GateWay
        {
            get { return m_v4GateWay; }
            set { m_v4GateWay = value; }
        }

        /// <summary>
        /// DHCPを設定／取得します。
        /// </summary>
        public bool Dhcp
        {
            // A bool, while IPv4Address.Dhcp is a byte.
            get { return m_v4DhcpMode; }
            set { m_v4DhcpMode = value; }
        }
    }
}
