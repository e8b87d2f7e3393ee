// Stand-in for the camera side of the BOOTP-style detection and IP change protocol (UDP 10668 in,
// answers to the sender's port): a search request is answered by every camera with its model,
// address, mask, gateway, HTTP port and version; an IP change request addressed to a camera's MAC
// moves that camera to the new address, mask, gateway and port if it is a free served address
// (127.0.0.x or one of the data file's network), else it answers NG. Packets: [0..1] operation code,
// [2..7] MAC, [8..9] length of the code blocks, then blocks of code (2 bytes), length (2 bytes), data;
// numbers little-endian, IPv4 addresses in address order.
// Only requests sent from a served address are answered, and answers go only to that sender.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public class BootpFront : IDisposable
    {
        private const int PortIn = 10668;
        private const ushort SearchRequest = 1, SearchReply = 2, ChangeRequest = 3, ChangeReply = 4;
        private const ushort ModelName = 1, IpAddr = 3, Subnet = 4, Gateway = 5, HttpPort = 6, Dhcp = 7,
            Condition = 14, ErrorInformation = 15, CamTitle = 16, CamVersion = 21, Result = 22;
        private readonly List<Device> m_devices;
        private readonly Action<Device> m_moved;
        private readonly Socket m_socket;

        /// <param name="moved">called after a camera took a new address or port</param>
        public BootpFront(List<Device> devices, Action<Device> moved)
        {
            m_devices = devices;
            m_moved = moved;
            m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            m_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            // bound to the limited-broadcast address: it gets the searches a console on 127.0.0.1 broadcasts
            m_socket.Bind(new IPEndPoint(IPAddress.Broadcast, PortIn));
            new Thread(Receive) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            m_socket.Close();
        }

        private void Receive()
        {
            byte[] buf = new byte[1500];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try { n = m_socket.ReceiveFrom(buf, ref from); }
                catch (Exception) { return; }
                IPEndPoint sender = (IPEndPoint)from;
                if (10 > n || !Device.IsServed(sender.Address))
                {
                    continue;
                }
                ushort op = BitConverter.ToUInt16(buf, 0);
                string mac = BitConverter.ToString(buf, 2, 6);
                Dictionary<ushort, byte[]> blocks = Blocks(buf, Math.Min(n, 10 + BitConverter.ToUInt16(buf, 8)));
                foreach (Device d in m_devices.Where(x => x.IsCamera && !x.IsDown))
                {
                    byte[] answer = null;
                    bool moved = false;
                    lock (d)
                    {
                        if (SearchRequest == op)
                        {
                            answer = Packet(SearchReply, d.Mac, new Dictionary<ushort, byte[]>
                            {
                                { ModelName, Encoding.ASCII.GetBytes(d.Model) },
                                { IpAddr, d.Address.GetAddressBytes() },
                                { Subnet, d.Mask.GetAddressBytes() },
                                { Gateway, d.Gateway.GetAddressBytes() },
                                { HttpPort, BitConverter.GetBytes((ushort)d.HttpPort) },
                                { Dhcp, new byte[] { 0 } },
                                { Condition, BitConverter.GetBytes((ushort)0x8D00) },
                                { ErrorInformation, new byte[2] },
                                { CamTitle, Encoding.UTF8.GetBytes(d.Props.FirstOrDefault(p => "CAMTITLE" == p.Key).Value ?? string.Empty) },
                                { CamVersion, Encoding.ASCII.GetBytes(d.Version) },
                            });
                        }
                        else if (ChangeRequest == op && string.Equals(mac, d.Mac, StringComparison.OrdinalIgnoreCase))
                        {
                            byte result = Change(d, blocks);
                            moved = 0 == result;
                            answer = Packet(ChangeReply, d.Mac, new Dictionary<ushort, byte[]> { { Result, new byte[] { result } } });
                        }
                    }
                    if (null != answer)
                    {
                        using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                        {
                            s.Bind(new IPEndPoint(d.Address, 0));
                            s.SendTo(answer, sender);
                        }
                        if (moved)
                        {
                            m_moved(d);
                        }
                    }
                }
            }
        }

        /// <summary>Applies an IP change; 0 when taken, 1 when refused.</summary>
        private byte Change(Device d, Dictionary<ushort, byte[]> blocks)
        {
            byte[] ip, port;
            if (!blocks.TryGetValue(IpAddr, out ip) || 4 != ip.Length)
            {
                return 1;
            }
            IPAddress address = new IPAddress(ip);
            if (!Device.IsServed(address) || m_devices.Any(x => x != d && x.Address.Equals(address)))
            {
                d.AddLog("NW", "IP change to " + address + " refused");
                return 1;
            }
            d.AddLog("NW", "IP address " + d.Address + " -> " + address);
            Device.OnCard(address, true);
            Device.OnCard(d.Address, false);
            d.Address = address;
            byte[] mask, gateway;
            if (blocks.TryGetValue(Subnet, out mask) && 4 == mask.Length && blocks.TryGetValue(Gateway, out gateway) && 4 == gateway.Length)
            {
                d.Mask = new IPAddress(mask);
                d.Gateway = new IPAddress(gateway);
            }
            if (blocks.TryGetValue(HttpPort, out port) && 2 == port.Length && 0 != BitConverter.ToUInt16(port, 0))
            {
                d.HttpPort = BitConverter.ToUInt16(port, 0);
            }
            return 0;
        }

        private static Dictionary<ushort, byte[]> Blocks(byte[] buf, int end)
        {
            Dictionary<ushort, byte[]> blocks = new Dictionary<ushort, byte[]>();
            for (int pos = 10; pos + 4 <= end;)
            {
                int len = BitConverter.ToUInt16(buf, pos + 2);
                if (pos + 4 + len > end)
                {
                    break;
                }
                blocks[BitConverter.ToUInt16(buf, pos)] = buf.Skip(pos + 4).Take(len).ToArray();
                pos += 4 + len;
            }
            return blocks;
        }

        private static byte[] Packet(ushort op, string mac, Dictionary<ushort, byte[]> blocks)
        {
            MemoryStream body = new MemoryStream();
            foreach (KeyValuePair<ushort, byte[]> b in blocks)
            {
                body.Write(BitConverter.GetBytes(b.Key), 0, 2);
                body.Write(BitConverter.GetBytes((ushort)b.Value.Length), 0, 2);
                body.Write(b.Value, 0, b.Value.Length);
            }
            MemoryStream packet = new MemoryStream();
            packet.Write(BitConverter.GetBytes(op), 0, 2);
            packet.Write(mac.Split('-', ':').Select(h => Convert.ToByte(h, 16)).ToArray(), 0, 6);
            packet.Write(BitConverter.GetBytes((ushort)body.Length), 0, 2);
            body.WriteTo(packet);
            return packet.ToArray();
        }
    }
}
