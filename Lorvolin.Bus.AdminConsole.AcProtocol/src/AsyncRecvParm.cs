/*
 * Groups a socket, a byte buffer with its maximum size, a port number and a ProtocolCommon owner
 * into one mutable object. Each value has a plain get/set property with no checks or side effects.
 */
using System.Net.Sockets;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// 非同期受信用
    /// </summary>
    class AsyncRecvParm
    {
        #region メンバ変数定義
        /// <summary>
        /// 受信ソケット
        /// </summary>
        private Socket m_pSocket;
        /// <summary>
        /// 受信用のバッファ
        /// </summary>
        private byte[] m_pRecvBuf;
        /// <summary>
        /// 受信用バッファの最大サイズ
        /// </summary>
        private int m_nMaxRecvBufSize;
        /// <summary>
        /// ポート番号
        /// </summary>
        private int m_nPortNo;
        /// <summary>
        /// 呼び出し元(送信するときに自分のインスタンスをロックしておいて自分が送信するためのもの)
        /// </summary>
        private ProtocolCommon m_pThis;
        #endregion

        #region プロパティ
        public Socket RecvSocket
        {
            get { return m_pSocket; }
            set { m_pSocket = value; }
        }
        public byte[] RecvBuf
        {
            get { return m_pRecvBuf; }
            set { m_pRecvBuf = value; }
        }
        /// <summary>
        /// This size is stored apart from RecvBuf, and nothing here keeps it equal to
        /// RecvBuf.Length, so callers must keep the two in step.
        /// </summary>
        public int MaxRecvBufSize
        {
            get { return m_nMaxRecvBufSize; }
            set { m_nMaxRecvBufSize = value; }
        }
        public int PortNo
        {
            get { return m_nPortNo; }
            set { m_nPortNo = value; }
        }
        /// <summary>
        /// Holds only a reference to the owner; assigning it does not lock the owner.
        /// </summary>
        public ProtocolCommon ThisPtr
        {
            get { return m_pThis; }
            set { m_pThis = value; }
        }
        #endregion
    }
}
