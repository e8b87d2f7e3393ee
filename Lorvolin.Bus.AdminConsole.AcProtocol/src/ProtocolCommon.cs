/*
 * Serves as the common base for protocol classes. It holds the UDP socket used by derived classes,
 * a volatile cancel flag read by their worker loops, a manual-reset event that gates packet
 * receiving, the chosen NIC number, the task state and the last error text. Result-code checks are
 * passed through to Network. Dispose closes the socket and the event once.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// プロトコル通信の最上位基底クラス（HTTP/FTP/Telnet/BOOTP 共通）
    /// </summary>
    public abstract class ProtocolCommon : IDisposable
    {
        /// <summary>
        /// 通信ソケット（BOOTP など UDP 系で使用）
        /// </summary>
        protected Socket m_pSocket;
        /// <summary>
        /// 処理中断要求
        /// </summary>
        protected volatile bool m_bCancel;
        /// <summary>
        /// 受信待ちイベント（PacketRecvLock で制御）
        /// </summary>
        private readonly ManualResetEvent m_pPacketRecvEvent = new ManualResetEvent(true);
        /// <summary>
        /// Guards Dispose so the socket and event are closed only once.
        /// </summary>
        private bool m_bDisposed;

        /// <summary>
        /// 使用する NIC 番号（Network.GetNetworkCardInfo の並び。-1 は未指定）
        /// </summary>
        public int NicNo { get; set; }

        /// <summary>
        /// タスク状態（2 は処理中）
        /// </summary>
        public int TaskState { get; set; }

        /// <summary>
        /// 最後に発生した OS エラー文字列
        /// </summary>
        public string LastOsErrorText { get; set; }

        protected ProtocolCommon()
        {
            // -1 means no card is chosen, so ProtocolBootP binds to IPAddress.Any.
            NicNo = -1;
            LastOsErrorText = string.Empty;
        }

        /// <summary>
        /// 処理結果が成功か（2xx を成功とする）
        /// </summary>
        public virtual bool IsSuccess(int nRetCode)
        {
            return Network.IsSuccess(nRetCode);
        }

        /// <summary>
        /// エラークラス（下位16ビット）を取得する
        /// </summary>
        public static int GetDllErrClass(int nRetCode)
        {
            return Network.GetDllErrClass(nRetCode);
        }

        /// <summary>
        /// エラー詳細（上位16ビット）を取得する
        /// </summary>
        public static int GetDllErrDetail(int nRetCode)
        {
            return Network.GetDllErrDetail(nRetCode);
        }

        /// <summary>
        /// 受信待ちをロック(true)・解除(false)する
        /// </summary>
        public void PacketRecvLock(bool bLock)
        {
            if (bLock)
            {
                // The event starts signalled, so WaitPacketRecv does not wait until
                // PacketRecvLock(true) resets it. After that it blocks until PacketRecvLock(false)
                // or the timeout.
                m_pPacketRecvEvent.Reset();
            }
            else
            {
                m_pPacketRecvEvent.Set();
            }
        }

        /// <summary>
        /// 受信待ちの解除を待つ
        /// </summary>
        protected bool WaitPacketRecv(int nTimeout)
        {
            // Returns false if the timeout passes while the gate is still locked.
            return m_pPacketRecvEvent.WaitOne(nTimeout);
        }

        /// <summary>
        /// 処理を中断する
        /// </summary>
        public void Cancel()
        {
            // Only sets the flag. ProtocolBootP's loops see it after at most one receive timeout.
            m_bCancel = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose call does nothing.
            if (m_bDisposed)
            {
                return;
            }
            m_bDisposed = true;
            if (disposing)
            {
                // Uses the same take-then-close order as ProtocolBootP.CloseSocket. The event is
                // closed only on an explicit Dispose, not from a finalizer path.
                Socket socket = m_pSocket;
                m_pSocket = null;
                if (null != socket)
                {
                    socket.Close();
                }
                m_pPacketRecvEvent.Close();
            }
        }
    }
}
