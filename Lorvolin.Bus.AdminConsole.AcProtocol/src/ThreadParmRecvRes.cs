/*
 * Holds a socket, port and timeout for a receive loop, plus a public end-request flag. DoStop
 * raises that flag and then hands control to the owner's PacketRecvLock.
 */
using System.Net.Sockets;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    class ThreadParmRecvRes
    {
        #region メンバ変数定義
        public Socket _Socket;
        public int _nPortNo;
        public int _nTimeout;
        public bool _bEndRequestFlag = false;
        #endregion

        #region メソッド定義
        /// <summary>
        /// 終了処理
        /// </summary>
        public void DoStop(ProtocolCommon ownerPtr)
        {
            // The flag is set before the owner call, so it is already true when
            // PacketRecvLock(false) runs; nothing in this class clears it again.
            _bEndRequestFlag = true;
            ownerPtr.PacketRecvLock(false);
        }
        #endregion

        #region コンストラクタ
        public ThreadParmRecvRes(Socket socket, int portNo, int maxpacketsize, int timeout)
        {
            _Socket = socket;
            _nPortNo = portNo;
            _nTimeout = timeout;
        }
        #endregion

        #region プロパティ
        public Socket RecvSocket
        {
            get { return _Socket; }
            set { _Socket = value; }
        }
        #endregion
    }
}
