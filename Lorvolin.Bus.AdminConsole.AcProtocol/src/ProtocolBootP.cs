/*
 * Runs BOOTP device detection and IP address changes over a broadcast UDP socket on background
 * threads. DetectDevices stores its parameters and starts DetectDeviceThread. That thread opens
 * the socket through InitProtocol, sends the probe from Hello, and polls Receive in 200 ms slices
 * until the detect time ends or Cancel is called. It collects the devices built by
 * CreateDetectedDevice, keyed by MAC string, and reports them through the callback.
 * ChangeIpRequestThread sends one change packet per registered request, matches replies by MAC
 * through the virtual packet hooks, and reports each outcome through CallbackChangeIpFunc. Both
 * threads share m_pSocket and close it when they end, and every access to the request table is
 * made under a lock on that table.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// BOOTP 処理スレッドを持つクラス（IP 変更結果を通知する）
    /// </summary>
    public interface IWorkerThread
    {
        /// <summary>
        /// Same signature as ProtocolBootP.CallbackChangeIpFunc, which the change thread calls once
        /// per finished request with the result code and the device MAC.
        /// </summary>
        void CallbackChangeIpFunc(int nRet, byte[] pMacAddr);
    }

    /// <summary>
    /// BOOTP で検出・設定する装置の IP 情報
    /// </summary>
    public class BootpInfoDevice : InfoIpAddr
    {
        /// <summary>機種名</summary>
        public string ModelName { get; set; }

        /// <summary>装置状態</summary>
        public int DeviceState { get; set; }

        public BootpInfoDevice() : base()
        {
            ModelName = string.Empty;
        }

        /// <summary>
        /// Model name and state are copied only when src is itself a BootpInfoDevice. Otherwise
        /// they start as an empty string and 0.
        /// </summary>
        public BootpInfoDevice(InfoIpAddr src) : base(src)
        {
            BootpInfoDevice dev = src as BootpInfoDevice;
            ModelName = (null == dev) ? string.Empty : dev.ModelName;
            DeviceState = (null == dev) ? 0 : dev.DeviceState;
        }
    }

    /// <summary>
    /// レコーダ BOOTP パケット（64 バイトのヘッダ、カメラポート・PC ポート各 40 バイト、カメラ 32 台分 40 バイト）
    /// </summary>
    /// <remarks>
    /// ヘッダ：[0] データ種別（要求 1:情報 2:IP変更、応答 4:情報 5:IP変更）、[1] 結果（0:OK）、
    /// [4..7] トランザクション ID。ポート情報内の配置は DetectedDeviceInfoRecorder の OSET_* に従う。
    /// </remarks>
    [StructLayout(LayoutKind.Sequential, Size = TagIPSetupPCPacket.PACKET_SIZE)]
    public unsafe struct TagIPSetupPCPacket
    {
        /// <summary>
        /// 64 header bytes + 2 × 40 port bytes + 32 × 40 camera bytes = 1424.
        /// </summary>
        public const int PACKET_SIZE = 1424;
        public const int HEADER_SIZE = 64;
        public const int PORT_INFO_SIZE = 40;
        public const byte TYPE_REQ_INFO = 1;
        public const byte TYPE_REQ_CHANGE_IP = 2;
        public const byte TYPE_RES_INFO = 4;
        public const byte TYPE_RES_CHANGE_IP = 5;

        /// <summary>
        /// Only the first two header bytes are named fields. The Size attribute fixes the total at
        /// PACKET_SIZE, and every other field is reached by byte offset.
        /// </summary>
        public byte DataType;
        public byte Result;
    }

    /// <summary>
    /// カメラ BOOTP パケットのコードブロック（コード 2 バイト、データ長 2 バイト、データ）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TagBootpCameraPacketCodeBlock
    {
        /// <summary>
        /// Pack = 1 keeps Code at offset 0 and Length at offset 2, matching the 4-byte block header
        /// that CreateCodeBlock reads.
        /// </summary>
        public ushort Code;
        public ushort Length;
    }

    /// <summary>
    /// BOOTP（UDP ブロードキャスト）による装置検出・IP アドレス変更の基底クラス
    /// </summary>
    public abstract class ProtocolBootP : ProtocolCommon
    {
        /// <summary>
        /// 検出完了通知（結果、MAC 文字列をキーとする検出装置テーブル、呼び出し側パラメータ）
        /// </summary>
        public delegate void DelegateCallbackDetectDevice(int nRet, object deviceTable, object param);
        /// <summary>
        /// 検出進捗通知（前回通知からの増分、1/100 % 単位）
        /// </summary>
        public delegate void DelegateCallbackDetectDeviceProgress(int nProgress);

        /// <summary>装置が見つからなかった</summary>
        public const int RESULT_NOT_DETECTED = 2028;

        /// <summary>
        /// Used as the socket receive timeout, so each Receive returns within this time and the
        /// loops can check for cancel and for the end of the wait.
        /// </summary>
        private const int RECV_POLL_TIME = 200;

        /// <summary>検出・IP 変更の待ち時間(ms)</summary>
        protected int m_nDetectTime;
        /// <summary>検出スレッドのパラメータ</summary>
        protected DetectDeviceThreadParm m_pDetectDeviceThreadParm;
        /// <summary>IP 変更要求（MAC 文字列 → ChangeIpInfo）</summary>
        protected Hashtable m_pChangeIpInfoCollection;

        /// <summary>
        /// Size of the receive buffer each thread allocates. It starts at the recorder packet size
        /// and is replaced by the four-argument InitProtocol.
        /// </summary>
        private int m_nMaxPacketSize;
        /// <summary>
        /// Set only by SendInfoReq, so SendPacket broadcasts to the port of the most recent
        /// SendInfoReq and uses 0 before any call.
        /// </summary>
        private int m_nSendPortNo;

        protected ProtocolBootP(int nNicNo)
        {
            NicNo = nNicNo;
            // The change thread waits this long for replies unless DetectDevices has since stored
            // a different time.
            m_nDetectTime = 5000;
            m_nMaxPacketSize = TagIPSetupPCPacket.PACKET_SIZE;
            m_pChangeIpInfoCollection = new Hashtable();
        }

        #region 公開メソッド
        /// <summary>
        /// 装置探索パケットを送る
        /// </summary>
        public abstract int Hello();

        /// <summary>
        /// IP 変更結果を通知する
        /// </summary>
        public virtual void CallbackChangeIpFunc(int nRet, byte[] pMacAddr)
        {
        }

        /// <summary>
        /// 装置検出を開始する（結果は別スレッドから callback で通知）
        /// </summary>
        public int DetectDevices(int nDetectTime, DelegateCallbackDetectDevice callback, DelegateCallbackDetectDeviceProgress progress, object param)
        {
            // Clears any earlier Cancel so that it does not stop the new run.
            m_bCancel = false;
            m_nDetectTime = nDetectTime;
            m_pDetectDeviceThreadParm = new DetectDeviceThreadParm(NicNo, nDetectTime, callback, progress, param);
            try
            {
                Thread thread = new Thread(new ThreadStart(DetectDeviceThread));
                // A background thread does not keep the process alive when the application exits.
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                LastOsErrorText = ex.Message;
                // Only a failure to create or start the thread is returned here. Every later
                // outcome arrives through the callback.
                return (int)sc_statA.err_others;
            }
            return AcResult.SUCCEEDED;
        }

        /// <summary>
        /// IP 変更要求をすべて破棄する
        /// </summary>
        public void ClearAllChangeIpRequest()
        {
            // The table object itself is the lock shared by every method that touches the
            // requests.
            lock (m_pChangeIpInfoCollection)
            {
                m_pChangeIpInfoCollection.Clear();
            }
        }

        /// <summary>
        /// IP 変更要求が残っていないか（残っていなければ true）
        /// </summary>
        public bool CheckChangeIpRequest()
        {
            return 0 == GetChangeIpRequestCount();
        }

        /// <summary>
        /// IP 変更要求の件数
        /// </summary>
        public int GetChangeIpRequestCount()
        {
            lock (m_pChangeIpInfoCollection)
            {
                return m_pChangeIpInfoCollection.Count;
            }
        }
        #endregion

        #region 派生クラス向け
        /// <summary>
        /// 既定の受信ポートでプロトコルを初期化する
        /// </summary>
        protected virtual int InitProtocol()
        {
            // This base version opens no socket and only reports success.
            return AcResult.SUCCEEDED;
        }

        /// <summary>
        /// ソケットを作成し、選択 NIC のアドレスの受信ポートに結び付ける
        /// </summary>
        /// <param name="nAddressFamily">アドレスファミリ（2:IPv4）</param>
        /// <param name="nProtocolType">プロトコル（17:UDP）</param>
        /// <param name="nRecvPortNo">受信ポート</param>
        /// <param name="nMaxPacketSize">最大受信パケットサイズ</param>
        protected int InitProtocol(int nAddressFamily, int nProtocolType, int nRecvPortNo, int nMaxPacketSize)
        {
            try
            {
                // A socket left from an earlier run is closed first, so the new bind does not
                // compete with it for the same port.
                if (null != m_pSocket)
                {
                    m_pSocket.Close();
                    m_pSocket = null;
                }
                Socket socket = new Socket((AddressFamily)nAddressFamily, SocketType.Dgram, (ProtocolType)nProtocolType);
                // ReuseAddress lets the port be bound again while an old socket is still closing.
                // EnableBroadcast is needed for SendTo to the broadcast address.
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                socket.EnableBroadcast = true;
                socket.ReceiveTimeout = RECV_POLL_TIME;
                // Binding to the chosen card's address keeps traffic on that card. GetNicAddress
                // falls back to IPAddress.Any when no card is chosen.
                socket.Bind(new IPEndPoint(GetNicAddress(), nRecvPortNo));
                m_pSocket = socket;
                // The new size takes effect in the buffer the running thread allocates after this
                // call.
                m_nMaxPacketSize = nMaxPacketSize;
                return AcResult.SUCCEEDED;
            }
            catch (Exception ex)
            {
                LastOsErrorText = ex.Message;
                SharedInstance.AppLog.Write(ex.ToString());
                return (int)sc_statA.err_internet_sockets;
            }
        }

        /// <summary>
        /// 情報要求パケットを送信先ポートへブロードキャストする
        /// </summary>
        protected int SendInfoReq(int nSendPortNo)
        {
            m_nSendPortNo = nSendPortNo;
            // The socket is opened only on first use.
            if (null == m_pSocket)
            {
                int nRet = InitProtocol();
                if (!IsSuccess(nRet))
                {
                    return nRet;
                }
            }
            return SendPacket(CreateInfoReqPacket());
        }

        /// <summary>
        /// パケットを送信先ポートへブロードキャストする
        /// </summary>
        protected int SendPacket(byte[] packet)
        {
            try
            {
                m_pSocket.SendTo(packet, new IPEndPoint(IPAddress.Broadcast, m_nSendPortNo));
                return AcResult.SUCCEEDED;
            }
            catch (Exception ex)
            {
                LastOsErrorText = ex.Message;
                SharedInstance.AppLog.Write(ex.ToString());
                return (int)sc_statA.err_send_failed;
            }
        }

        /// <summary>
        /// 情報要求パケットを作る
        /// </summary>
        protected virtual byte[] CreateInfoReqPacket()
        {
            // The request is a zeroed 64-byte header with type 1 in byte 0, leaving the
            // transaction ID at zero.
            byte[] packet = new byte[TagIPSetupPCPacket.HEADER_SIZE];
            packet[0] = TagIPSetupPCPacket.TYPE_REQ_INFO;
            return packet;
        }

        /// <summary>
        /// IP 変更要求パケットを作る（レコーダ形式：カメラポート・PC ポートの設定値）
        /// </summary>
        protected virtual byte[] CreateChangeIpPacket(ChangeIpInfo info)
        {
            // The packet runs through the camera port block and the PC port block, 40 bytes each
            // after OSET_CAMERA_PORT.
            byte[] packet = new byte[DetectedDeviceInfoRecorder.OSET_CAMERA_PORT + TagIPSetupPCPacket.PORT_INFO_SIZE * 2];
            packet[0] = TagIPSetupPCPacket.TYPE_REQ_CHANGE_IP;
            ChangeIpRecInfo recInfo = info as ChangeIpRecInfo;
            // The camera port takes info.IpAddr. The PC port block is filled only when info is a
            // ChangeIpRecInfo with a PcPortIP, and is left zero otherwise.
            WritePortInfo(packet, DetectedDeviceInfoRecorder.OSET_CAMERA_PORT, info.IpAddr);
            WritePortInfo(packet, DetectedDeviceInfoRecorder.OSET_CAMERA_PORT + TagIPSetupPCPacket.PORT_INFO_SIZE,
                          (null == recInfo) ? null : recInfo.PcPortIP);
            return packet;
        }

        /// <summary>
        /// Offsets are relative to the start of a 40-byte port block. IP, mask and gateway go at
        /// 16, 20 and 24 in BitConverter's native order, and the HTTP port goes at 34–35 high byte
        /// first. For example, port 8080 (0x1F90) is written as 0x1F, 0x90. A null dev leaves the
        /// block zeroed.
        /// </summary>
        private static void WritePortInfo(byte[] packet, int nOffset, BootpInfoDevice dev)
        {
            if (null == dev)
            {
                return;
            }
            Array.Copy(BitConverter.GetBytes(dev.IpAddr), 0, packet, nOffset + 16, 4);
            Array.Copy(BitConverter.GetBytes(dev.SubnetIpAddr), 0, packet, nOffset + 20, 4);
            Array.Copy(BitConverter.GetBytes(dev.GatewayIpAddr), 0, packet, nOffset + 24, 4);
            if (null != dev.MacAddr)
            {
                Array.Copy(dev.MacAddr, 0, packet, nOffset + DetectedDeviceInfoRecorder.OSET_MAC_ADDRESS, Math.Min(6, dev.MacAddr.Length));
            }
            packet[nOffset + 34] = (byte)(dev.HttpPortNo >> 8);
            packet[nOffset + 35] = (byte)dev.HttpPortNo;
            packet[nOffset + 36] = (byte)(dev.EnableDhcp ? 1 : 0);
        }

        /// <summary>
        /// 受信パケットがレコーダの応答として正しいか
        /// </summary>
        protected virtual unsafe bool IsValidReceivePacket(byte* pReceiveBuffer, int nLength)
        {
            // Every reply must reach the end of the first port block. An information reply must
            // also be a full 1424-byte packet, while a change reply is accepted at the shorter
            // length. Any other type is rejected.
            if (nLength < DetectedDeviceInfoRecorder.OSET_CAMERA_PORT + TagIPSetupPCPacket.PORT_INFO_SIZE)
            {
                return false;
            }
            byte byType = pReceiveBuffer[0];
            if (TagIPSetupPCPacket.TYPE_RES_INFO == byType)
            {
                return nLength >= TagIPSetupPCPacket.PACKET_SIZE;
            }
            return TagIPSetupPCPacket.TYPE_RES_CHANGE_IP == byType;
        }

        /// <summary>
        /// 受信パケットから装置の MAC アドレスを取り出す
        /// </summary>
        protected virtual unsafe bool GetMacAddressInReceivePacket(byte* pReceiveBuffer, int nLength, ref byte[] deviceMacAddress)
        {
            // The base never finds a MAC, so OnChangeIpReply drops every reply unless a derived
            // class overrides this.
            return false;
        }

        /// <summary>
        /// IP 変更応答の結果（ChangeIpState.OK/NG、IP 変更応答でなければ -1）
        /// </summary>
        protected virtual unsafe int GetChangeIpResult(byte* pReceiveBuffer, int nLength)
        {
            // -1 tells OnChangeIpReply to ignore the packet. Byte 1 holding 0 maps to OK and any
            // other value to NG.
            if (TagIPSetupPCPacket.TYPE_RES_CHANGE_IP != pReceiveBuffer[0])
            {
                return -1;
            }
            return (int)((0 == pReceiveBuffer[1]) ? ChangeIpState.OK : ChangeIpState.NG);
        }

        /// <summary>
        /// 検出応答から装置情報を作る（null は検出対象外）
        /// </summary>
        protected virtual unsafe object CreateDetectedDevice(byte* pReceiveBuffer, int nLength, ref byte[] deviceMacAddress)
        {
            // The base builds no device, so detection ends with RESULT_NOT_DETECTED unless a
            // derived class overrides this.
            return null;
        }

        /// <summary>
        /// MAC アドレスの IP 変更が終わったか（要求がない・OK/NG/ERR なら true）
        /// </summary>
        protected virtual bool IsTerminatedChangeIP(byte[] deviceMacAddress)
        {
            lock (m_pChangeIpInfoCollection)
            {
                // A MAC with no entry counts as terminated, so a request removed by
                // ClearAllChangeIpRequest stops the wait for it.
                ChangeIpInfo info = m_pChangeIpInfoCollection[ConvertMAC.ToString(deviceMacAddress)] as ChangeIpInfo;
                return null == info || (int)ChangeIpState.REQ_CHG_IP != info.BootpIpChangeState;
            }
        }

        /// <summary>
        /// IP 変更要求を登録する（同じ MAC は置き換える）
        /// </summary>
        protected void AddChangeIPRequest(string strMacAddr, ChangeIpInfo info)
        {
            lock (m_pChangeIpInfoCollection)
            {
                m_pChangeIpInfoCollection[strMacAddr] = info;
            }
        }

        /// <summary>
        /// パケット内の 6 バイトを MAC アドレス配列にする
        /// </summary>
        protected static unsafe byte[] ConvertMacByte2Arry(byte* pMacAddr)
        {
            byte[] mac = new byte[6];
            for (int i = 0; i < mac.Length; i++)
            {
                mac[i] = pMacAddr[i];
            }
            return mac;
        }

        /// <summary>
        /// IP 変更スレッド：要求を送り、m_nDetectTime の間応答を待って結果を通知する
        /// </summary>
        protected void ChangeIpRequestThread()
        {
            // TaskState stays 2 while the thread runs and is reset to 0 in finally.
            TaskState = 2;
            try
            {
                int nRet = InitProtocol();
                if (IsSuccess(nRet))
                {
                    // If InitProtocol or Hello fails, no change packet is sent and every request
                    // is finished as ERR with that code.
                    nRet = Hello();
                }
                ChangeIpInfo[] requests;
                lock (m_pChangeIpInfoCollection)
                {
                    // The values are snapshotted under the lock so that sending and callbacks run
                    // without holding it. Requests added after this point are not handled by this
                    // run.
                    requests = new ChangeIpInfo[m_pChangeIpInfoCollection.Count];
                    m_pChangeIpInfoCollection.Values.CopyTo(requests, 0);
                }
                foreach (ChangeIpInfo info in requests)
                {
                    if (IsSuccess(nRet))
                    {
                        // Once one send fails, nRet stays failed, so every remaining request is
                        // finished as ERR without being sent.
                        info.ReqStartDateTime = DateTime.Now;
                        nRet = SendPacket(CreateChangeIpPacket(info));
                    }
                    if (!IsSuccess(nRet))
                    {
                        Finish(info, ChangeIpState.ERR, nRet);
                    }
                }

                byte[] buffer = new byte[m_nMaxPacketSize];
                DateTime start = DateTime.Now;
                // The wait ends on Cancel, when m_nDetectTime has passed, or when no request in
                // the table is still in REQ_CHG_IP.
                while (!m_bCancel && (DateTime.Now - start).TotalMilliseconds < m_nDetectTime && !AllTerminated(requests))
                {
                    int nLength = Receive(buffer);
                    if (0 >= nLength)
                    {
                        continue;
                    }
                    OnChangeIpReply(buffer, nLength);
                }
                // Requests still waiting after the loop are reported as timed out with err_t_o.
                foreach (ChangeIpInfo info in requests)
                {
                    if ((int)ChangeIpState.REQ_CHG_IP == info.BootpIpChangeState)
                    {
                        Finish(info, ChangeIpState.ERR, (int)sc_statA.err_t_o);
                    }
                }
            }
            catch (Exception ex)
            {
                LastOsErrorText = ex.Message;
                SharedInstance.AppLog.Write(ex.ToString());
            }
            finally
            {
                // The socket is closed even after an exception, so the receive port is freed for
                // the next run.
                CloseSocket();
                TaskState = 0;
            }
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// A reply counts only if it yields a MAC, is a change result, and matches a table entry
        /// still in REQ_CHG_IP. A repeated reply for a request already finished is ignored.
        /// </summary>
        private unsafe void OnChangeIpReply(byte[] buffer, int nLength)
        {
            fixed (byte* p = buffer)
            {
                byte[] mac = null;
                if (!GetMacAddressInReceivePacket(p, nLength, ref mac) || null == mac)
                {
                    return;
                }
                int nResult = GetChangeIpResult(p, nLength);
                if (0 > nResult)
                {
                    return;
                }
                ChangeIpInfo info;
                lock (m_pChangeIpInfoCollection)
                {
                    info = m_pChangeIpInfoCollection[ConvertMAC.ToString(mac)] as ChangeIpInfo;
                }
                if (null != info && (int)ChangeIpState.REQ_CHG_IP == info.BootpIpChangeState)
                {
                    // An OK result is reported as SUCCEEDED and an NG result as err_rsp_ng.
                    Finish(info, (ChangeIpState)nResult,
                           ((int)ChangeIpState.OK == nResult) ? AcResult.SUCCEEDED : (int)sc_statA.err_rsp_ng);
                }
            }
        }

        private void Finish(ChangeIpInfo info, ChangeIpState state, int nRet)
        {
            // The state is stored before the callback runs, so the callback already sees the final
            // state. A request without IpAddr is reported with a null MAC.
            info.BootpIpChangeState = (int)state;
            CallbackChangeIpFunc(nRet, (null == info.IpAddr) ? null : info.IpAddr.MacAddr);
        }

        private bool AllTerminated(ChangeIpInfo[] requests)
        {
            // Requests without IpAddr are skipped, so an empty snapshot counts as terminated at
            // once.
            foreach (ChangeIpInfo info in requests)
            {
                if (null != info.IpAddr && !IsTerminatedChangeIP(info.IpAddr.MacAddr))
                {
                    return false;
                }
            }
            return true;
        }

        private int Receive(byte[] buffer)
        {
            try
            {
                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                return m_pSocket.ReceiveFrom(buffer, ref remote);
            }
            catch (SocketException)
            {
                // 受信待ちのタイムアウト
                return 0;
            }
        }

        private unsafe void DetectDeviceThread()
        {
            // The parameters are read once at thread start.
            DetectDeviceThreadParm parm = m_pDetectDeviceThreadParm;
            Hashtable devices = new Hashtable();
            int nRet = AcResult.SUCCEEDED;
            TaskState = 2;
            try
            {
                nRet = InitProtocol();
                if (IsSuccess(nRet))
                {
                    nRet = Hello();
                }
                if (IsSuccess(nRet))
                {
                    byte[] buffer = new byte[m_nMaxPacketSize];
                    DateTime start = DateTime.Now;
                    int nReported = 0;
                    while (!m_bCancel)
                    {
                        double dElapsed = (DateTime.Now - start).TotalMilliseconds;
                        if (dElapsed >= parm.DetectTime)
                        {
                            break;
                        }
                        // Progress is counted in 1/100 % steps. For example, with DetectTime 5000
                        // and 1250 ms elapsed, nProgress is 2500, and the callback receives only
                        // the increase since the last report.
                        int nProgress = (0 < parm.DetectTime) ? (int)(dElapsed * 10000 / parm.DetectTime) : 10000;
                        if (nProgress > nReported && null != parm.CallbackDetectDeviceProgressFunc)
                        {
                            parm.CallbackDetectDeviceProgressFunc(nProgress - nReported);
                            nReported = nProgress;
                        }
                        int nLength = Receive(buffer);
                        if (0 >= nLength)
                        {
                            continue;
                        }
                        fixed (byte* p = buffer)
                        {
                            byte[] mac = null;
                            object device = CreateDetectedDevice(p, nLength, ref mac);
                            if (null != device && null != mac)
                            {
                                // A repeated MAC replaces the earlier entry, so each device
                                // appears once with its latest reply.
                                devices[ConvertMAC.ToString(mac)] = device;
                            }
                        }
                    }
                    // RESULT_NOT_DETECTED is used only when the socket and Hello succeeded but no
                    // device answered.
                    if (0 == devices.Count)
                    {
                        nRet = RESULT_NOT_DETECTED;
                    }
                }
            }
            catch (Exception ex)
            {
                LastOsErrorText = ex.Message;
                SharedInstance.AppLog.Write(ex.ToString());
                nRet = (int)sc_statA.err_internal;
            }
            finally
            {
                CloseSocket();
                TaskState = 0;
            }
            // The callback runs after finally, so the socket is already closed and TaskState is 0.
            // It is also called on failure, with whatever devices were collected.
            if (null != parm.CallbackDetectDeviceFunc)
            {
                parm.CallbackDetectDeviceFunc(nRet, devices, parm.Param);
            }
        }

        /// <summary>
        /// スレッド終了時にソケットを閉じる（受信ポートに残ると、次の検出・IP 変更のソケットと応答を取り合う）
        /// </summary>
        private void CloseSocket()
        {
            // The field is cleared before closing so that nothing picks up a socket that is about
            // to close.
            Socket socket = m_pSocket;
            m_pSocket = null;
            if (null != socket)
            {
                socket.Close();
            }
        }

        private IPAddress GetNicAddress()
        {
            if (0 <= NicNo)
            {
                NetworkInterfaceInfo[] infos = null;
                // 200 is the success code checked from GetNetworkCardInfo. If the query fails or
                // NicNo is past the end of the list, IPAddress.Any is used instead.
                if (200 == Network.GetNetworkCardInfo(ref infos) && NicNo < infos.Length)
                {
                    return new IPAddress(Network.IntIPv4AddrToByteArry(infos[NicNo].IPv4Address));
                }
            }
            return IPAddress.Any;
        }
        #endregion
    }
}
