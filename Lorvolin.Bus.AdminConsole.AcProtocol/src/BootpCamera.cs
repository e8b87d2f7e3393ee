/*
 * Finds cameras by broadcast and asks them to change their IP settings, supplying the packet
 * layout for the ProtocolBootP members it overrides. CreatePacket builds every outgoing packet as
 * an operation code, a six-byte MAC, a total block length and then the code blocks. Incoming
 * packets are checked against the header size and that length before their MAC, result or device
 * data is read. An IP change is first queued with StockChangeIPAddressRequest and then run by
 * StartChangeIPAddress on a background thread. m_bCancel, m_nDetectTime and the callback are
 * shared between the caller and that thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// カメラの BOOTP 検出・IP アドレス変更
    /// </summary>
    /// <remarks>
    /// カメラ用のポート番号・操作コード・パケット配置は元のコードにないため、すべて仮のもの（実機とは通じない）。
    /// コードブロックの形（コード 2、長さ 2、データ）だけは元の CodeBlock に合わせた。
    /// パケット：[0..1] 操作コード、[2..7] MAC アドレス、[8..9] コードブロック総長、以降コードブロック
    /// （DetectedDeviceInfoCamera.BlockCode）。ポートはレコーダー（BootpRecorder_ の 10669/10670）の隣の
    /// 10667 で受信し、10668 へブロードキャストする。
    /// </remarks>
    public class BootpCamera : ProtocolBootP, IWorkerThread
    {
        /// <summary>
        /// Operation codes fill the first two bytes of each packet through BitConverter, in the
        /// machine's byte order. Replies are told apart by these values.
        /// </summary>
        public const ushort OP_SEARCH_REQUEST = 1;
        public const ushort OP_SEARCH_REPLY = 2;
        public const ushort OP_CHANGE_IP_REQUEST = 3;
        public const ushort OP_CHANGE_IP_REPLY = 4;

        /// <summary>
        /// PORT_RECV and MAX_PACKET_SIZE are passed to InitProtocol; PORT_SEND is where Hello sends
        /// its request.
        /// </summary>
        private const int PORT_RECV = 10667;
        private const int PORT_SEND = 10668;
        private const int MAX_PACKET_SIZE = 1500;

        public delegate void DelegateCallbackChangeIpFunc(int nRet, byte[] pMacAddr);

        private DelegateCallbackChangeIpFunc m_pCallbackChangeIpFunc;

        public BootpCamera(int nNicNo) : base(nNicNo)
        {
        }

        /// <summary>
        /// Created once, when the type is initialized, and bound to NIC 0, so every call made
        /// through Instance acts on the same object and its cancel flag.
        /// </summary>
        private static readonly BootpCamera s_instance = new BootpCamera(0);

        /// <summary>
        /// 共用インスタンス（NIC 0。装置制御クラスが検出・中断に使う）
        /// </summary>
        public static BootpCamera Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// 中断を指定（true）・解除（false）する
        /// </summary>
        public void IsCancel(bool bCancel)
        {
            m_bCancel = bCancel;
        }

        public override int Hello()
        {
            return SendInfoReq(PORT_SEND);
        }

        /// <summary>
        /// IP アドレス変更要求を登録する
        /// </summary>
        public int StockChangeIPAddressRequest(BootpInfoDevice newIpInfo)
        {
            // A null request or a null MAC is rejected before anything is queued.
            if (null == newIpInfo || null == newIpInfo.MacAddr)
            {
                return (int)sc_statA.err_bad_argument;
            }
            // Requests are keyed by the MAC's string form and start in the REQ_CHG_IP state.
            AddChangeIPRequest(ConvertMAC.ToString(newIpInfo.MacAddr), new ChangeIpInfo(newIpInfo, (int)ChangeIpState.REQ_CHG_IP));
            return AcResult.SUCCEEDED;
        }

        /// <summary>
        /// 登録した IP アドレス変更を開始する（結果は MAC ごとに callback で通知）
        /// </summary>
        public int StartChangeIPAddress(int nDetectTime, DelegateCallbackChangeIpFunc callback)
        {
            // These fields are set before the thread starts, so the thread sees them. Resetting
            // m_bCancel keeps an earlier cancel from stopping this run.
            m_bCancel = false;
            m_pCallbackChangeIpFunc = callback;
            m_nDetectTime = nDetectTime;
            try
            {
                // SUCCEEDED only means that the thread started. If creating or starting it throws,
                // the message goes to LastOsErrorText and err_others is returned.
                Thread thread = new Thread(new ThreadStart(ChangeIpRequestThread));
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                LastOsErrorText = ex.Message;
                return (int)sc_statA.err_others;
            }
            return AcResult.SUCCEEDED;
        }

        public override void CallbackChangeIpFunc(int nRet, byte[] pMacAddr)
        {
            if (null != m_pCallbackChangeIpFunc)
            {
                m_pCallbackChangeIpFunc(nRet, pMacAddr);
            }
        }

        protected override int InitProtocol()
        {
            return InitProtocol(2, 17, PORT_RECV, MAX_PACKET_SIZE);
        }

        protected override byte[] CreateInfoReqPacket()
        {
            // A search request carries six zero bytes in place of a MAC and a block length of 0.
            return CreatePacket(OP_SEARCH_REQUEST, new byte[6], new List<byte>());
        }

        protected override byte[] CreateChangeIpPacket(ChangeIpInfo info)
        {
            BootpInfoDevice dev = info.IpAddr;
            List<byte> blocks = new List<byte>();
            // Each setting becomes one block, and its data width follows the field's type.
            // HttpPortNo is narrowed to two bytes, and each flag is one byte of 1 or 0. On a
            // little-endian machine, EnableDhcp set to true gives the code, then 01 00, then 01.
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.IpAddr, BitConverter.GetBytes(dev.IpAddr));
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.SubnetIpAddr, BitConverter.GetBytes(dev.SubnetIpAddr));
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.GatewayIpAddr, BitConverter.GetBytes(dev.GatewayIpAddr));
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.HttpPortNo, BitConverter.GetBytes((ushort)dev.HttpPortNo));
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.EnableDhcp, new byte[] { (byte)(dev.EnableDhcp ? 1 : 0) });
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.EnableAutoIp, new byte[] { (byte)(dev.EnableAutoIp ? 1 : 0) });
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.EnablePublic, new byte[] { (byte)(dev.EnablePublic ? 1 : 0) });
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.EnableNetWorkModev4, new byte[] { (byte)(dev.EnableNetWorkModev4 ? 1 : 0) });
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.DnsMode, BitConverter.GetBytes(dev.DnsMode));
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.IpAddr_Rec_Pc, BitConverter.GetBytes(dev.IpAddr_Rec_Pc));
            AddBlock(blocks, DetectedDeviceInfoCamera.BlockCode.SubnetIpAddr_Rec_Pc, BitConverter.GetBytes(dev.SubnetIpAddr_Rec_Pc));
            return CreatePacket(OP_CHANGE_IP_REQUEST, dev.MacAddr, blocks);
        }

        protected override unsafe bool GetMacAddressInReceivePacket(byte* pReceiveBuffer, int nLength, ref byte[] deviceMacAddress)
        {
            if (!IsValidReceivePacket(pReceiveBuffer, nLength))
            {
                return false;
            }
            deviceMacAddress = ConvertMacByte2Arry(pReceiveBuffer + 2);
            return true;
        }

        protected override unsafe bool IsValidReceivePacket(byte* pReceiveBuffer, int nLength)
        {
            // The && ensures the length field at bytes 8..9 is read only when a full header is
            // present. The packet must then hold the header plus that many block bytes; for
            // example, 24 block bytes need at least the header size plus 24.
            return DetectedDeviceInfoCamera.PACKET_HEADER_SIZE <= nLength
                && DetectedDeviceInfoCamera.PACKET_HEADER_SIZE + *(ushort*)(pReceiveBuffer + 8) <= nLength;
        }

        protected override unsafe int GetChangeIpResult(byte* pReceiveBuffer, int nLength)
        {
            // -1 marks a packet that is not a change-IP reply, which keeps it apart from the OK
            // and NG results.
            if (OP_CHANGE_IP_REPLY != *(ushort*)pReceiveBuffer)
            {
                return -1;
            }
            ushort wOperationCode = 0;
            ArrayList blocks = null;
            // Stays NG when there is no Result block or its data is empty. If several Result
            // blocks arrive, the last one decides.
            int nResult = (int)ChangeIpState.NG;
            DetectedDeviceInfoCamera.CreateCodeBlock(pReceiveBuffer, ref wOperationCode, ref blocks);
            if (null != blocks)
            {
                foreach (CodeBlock block in blocks)
                {
                    if (DetectedDeviceInfoCamera.BlockCode.Result == (DetectedDeviceInfoCamera.BlockCode)block.Code && 1 <= block.DataLen)
                    {
                        // A first data byte of 0 means OK; any other value means NG.
                        nResult = (int)((0 == block.Data[0]) ? ChangeIpState.OK : ChangeIpState.NG);
                    }
                    // Every block is disposed after it is checked, not only the Result blocks.
                    block.Dispose();
                }
            }
            return nResult;
        }

        protected override unsafe object CreateDetectedDevice(byte* pReceiveBuffer, int nLength, ref byte[] deviceMacAddress)
        {
            // Only valid search replies produce a device. Otherwise null is returned and
            // deviceMacAddress is left unchanged.
            if (!IsValidReceivePacket(pReceiveBuffer, nLength) || OP_SEARCH_REPLY != *(ushort*)pReceiveBuffer)
            {
                return null;
            }
            deviceMacAddress = ConvertMacByte2Arry(pReceiveBuffer + 2);
            return new DetectedDeviceInfoCamera(pReceiveBuffer + 2, pReceiveBuffer);
        }

        private static void AddBlock(List<byte> blocks, DetectedDeviceInfoCamera.BlockCode code, byte[] data)
        {
            // A block is a two-byte code, a two-byte data length and then the data. The length
            // cast wraps for data longer than 65535 bytes.
            blocks.AddRange(BitConverter.GetBytes((ushort)code));
            blocks.AddRange(BitConverter.GetBytes((ushort)data.Length));
            blocks.AddRange(data);
        }

        private static byte[] CreatePacket(ushort wOperationCode, byte[] macAddr, List<byte> blocks)
        {
            List<byte> packet = new List<byte>(DetectedDeviceInfoCamera.PACKET_HEADER_SIZE + blocks.Count);
            packet.AddRange(BitConverter.GetBytes(wOperationCode));
            byte[] mac = new byte[6];
            if (null != macAddr)
            {
                // A null MAC leaves six zero bytes. A shorter MAC is zero-padded, and a longer one
                // is cut to six bytes.
                Array.Copy(macAddr, mac, Math.Min(6, macAddr.Length));
            }
            packet.AddRange(mac);
            // The length field counts the bytes of all the blocks, not the number of blocks.
            packet.AddRange(BitConverter.GetBytes((ushort)blocks.Count));
            packet.AddRange(blocks);
            return packet.ToArray();
        }
    }
}
