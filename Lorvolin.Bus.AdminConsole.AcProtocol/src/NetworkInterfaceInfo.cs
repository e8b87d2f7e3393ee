/*
 * Holds one network card's number, name, MAC and IPv4 settings as read-only values fixed at
 * construction. The three-argument constructor chains to the full one with address, mask and
 * gateway set to zero, for a card whose identity alone is known.
 */
namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// ネットワークカード情報（Network.GetNetworkCardInfo の結果）
    /// </summary>
    /// <remarks>IPv4 の値は第1オクテットを最下位バイトに置いた整数。</remarks>
    public class NetworkInterfaceInfo
    {
        public int NicNo { get; }
        public string NicName { get; }
        public byte[] MacAddr { get; }
        public int IPv4Address { get; }
        public int SubnetMask { get; }
        public int GatewayAddress { get; }

        public NetworkInterfaceInfo(int nicNo, string nicName, byte[] macAddr)
            : this(nicNo, nicName, macAddr, 0, 0, 0)
        {
        }

        public NetworkInterfaceInfo(int nicNo, string nicName, byte[] macAddr, int ipv4Address, int subnetMask, int gatewayAddress)
        {
            NicNo = nicNo;
            NicName = nicName;
            MacAddr = macAddr;
            IPv4Address = ipv4Address;
            SubnetMask = subnetMask;
            GatewayAddress = gatewayAddress;
        }
    }
}
