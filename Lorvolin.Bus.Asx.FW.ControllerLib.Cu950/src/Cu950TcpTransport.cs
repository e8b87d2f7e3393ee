/*
 * Owns the TCP side of the device link: one listener on all local addresses that keeps at most one
 * client at a time, accepting only when none is connected. StartListener is called first.
 * CheckConnection then accepts a pending client without blocking, Read pulls one STX…ETX framed
 * ASCII message from bytes already received, and Write sends a string. The client, the
 * partial-frame buffer and the STX flag are shared across calls; CloseTcpClient resets all three,
 * and StopListener and Dispose also end the listener.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU950通信構成要素クラス
    /// </summary>
    internal class Cu950TcpTransport : IDisposable
    {

        /// <summary>
        /// 制御文字
        /// スタートオブテキスト
        /// </summary>
        public const char STX = (char)2;

        /// <summary>
        /// 制御文字
        /// エンドオブテキスト
        /// </summary>
        public const char ETX = (char)3;

        /// <summary>
        /// TCP接続待ち受けオブジェクト
        /// </summary>
        private TcpListener _listener = null;

        /// <summary>
        /// TCP接続オブジェクト
        /// </summary>
        private TcpClient _tcp = null;

        /// <summary>
        /// TCP待ち受け接続を開始する
        /// </summary>
        /// <param name="port">待ち受けポート番号</param>
        /// <returns>true：成功、false：失敗</returns>
        public TcpListenerStatus StartListener(int port)
        {
            /* 既にLisntenしているとき */
            if (_listener != null)
            {
                /* リスンスタート済み通知 */
                return TcpListenerStatus.Listen;
            }


            // Start(1) allows a backlog of one pending connection. A failed start leaves _listener
            // null, so a later call can try again.
            try
            {
                /* 動作スタート */
                _listener = new TcpListener(IPAddress.Any, port);
                _listener.Start(1);

                /* リスンスタート通知 */
                return TcpListenerStatus.ListenStart;
            }
            catch (ArgumentOutOfRangeException)
            {
                /* ポート番号不正 */
                /* 入力したポート番号が定義などで不正となっていた */
                _listener = null;

                /* ポート番号不正通知 */
                return TcpListenerStatus.PortNumberError;
            }
            catch (SocketException)
            {
                /* ポート番号使用中 */
                /* ポート番号が既に使用中か、リスナー停止要求が出されていない */
                _listener = null;

                /* ポート番号重複通知 */
                return TcpListenerStatus.PortRepeatError;
            }
        }

        /// <summary>
        /// TCP待ち受け接続を終了する
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool StopListener()
        {
            if (_listener == null)
            {
                return false;
            }

            // The client is closed before the listener stops, and _listener is cleared even if
            // Stop throws, so StartListener can be called again afterwards.
            CloseTcpClient();

            try
            {
                _listener.Stop();
                _listener = null;

                return true;
            }
            catch (SocketException)
            {
                _listener = null;

                return false;
            }
        }

        /// <summary>
        /// TCP接続を終了する
        /// </summary>
        public void CloseTcpClient()
        {
            if (_tcp != null)
            {
                // Clearing the frame flag and buffer keeps a partial frame from one connection
                // from being completed with bytes from the next.
                _tcp.Close();
                _tcp = null;
                getSTX = false;
                readDataList.Clear();
            }
        }

        /// <summary>
        /// TCP接続確認
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public TcpListenerStatus CheckConnection()
        {
            if (_listener == null)
            {
                /* STOP済み */
                return TcpListenerStatus.Closed;
            }

            /* 既存のネットワークストリームが存在しなかったら */
            if (_tcp == null)
            {
                /* 接続要求を確認 */
                if (_listener.Pending())
                {
                    /* 接続要求があったら */
                    CloseTcpClient();

                    // Pending() was true, so AcceptTcpClient returns at once; while a client is
                    // connected, further connection attempts wait in the listener's backlog.
                    _tcp = _listener.AcceptTcpClient();
                    // 128 bytes; Read also uses this value as the largest frame payload it
                    // accepts.
                    _tcp.ReceiveBufferSize = 0x80;

                    /* 正常に接続できた */
                    return TcpListenerStatus.EstablishedStart;
                }
                else
                {
                    /* 接続要求なし */
                    return TcpListenerStatus.Listen;
                }
            }
            else
            {
                return TcpListenerStatus.Established;
            }
        }

        /// <summary>
        /// TCPデータ読み込みメソッド
        /// </summary>
        /// <returns>読み込みデータ その他 : 読み込みデータ有り</returns>
        public string Read()
        {
            if (this._listener == null)
            {
                return string.Empty;
            }

            /* 既存のネットワークストリームが存在しなかったら */
            if (_tcp == null)
            {
                return string.Empty;
            }

            try
            {
                // Poll in read mode returning true with no bytes available means the peer has
                // closed its end, so the client is dropped and a later CheckConnection can accept
                // a new one.
                NetworkStream readStream = _tcp.GetStream();

                int readData;

                // 相手側の切断を検出する
                if (_tcp.Client.Poll(0, SelectMode.SelectRead) && _tcp.Client.Available == 0)
                {
                    CloseTcpClient();

                    return string.Empty;
                }

                // ETXまで読む
                // Only bytes already received are read, so this never blocks. It returns at the
                // first complete frame, and later bytes stay in the stream for the next call.
                while (readStream.DataAvailable)
                {
                    readData = readStream.ReadByte();

                    switch (readData)
                    {
                        // A new STX restarts the frame and discards any partial payload, so STX A
                        // B STX C ETX yields C.
                        case STX:
                            /* 受信開始データの記録 */
                            getSTX = true;
                            readDataList.Clear();
                            break;

                        // An ETX with no preceding STX is ignored.
                        case ETX:

                            /* ETXを検出 */
                            if (getSTX)
                            {
                                // The payload excludes STX and ETX and is decoded as ASCII.
                                byte[] data = new byte[readDataList.Count];

                                for (int i = 0; i < readDataList.Count; i++)
                                {
                                    data[i] = readDataList[i];
                                }

                                Encoding enc = Encoding.ASCII;
                                string str = enc.GetString(data);

                                getSTX = false;
                                return str;
                            }
                            break;

                        default:
                            /* STX～ETX間のデータを読む */
                            if (getSTX)
                            {
                                // Payloads up to 128 bytes are kept; when a 129th arrives the
                                // whole frame is dropped, that byte included, and bytes are
                                // ignored until the next STX.
                                if (readDataList.Count >= _tcp.ReceiveBufferSize)
                                {
                                    /* 受信バッファ長を超えたデータは破棄する */
                                    getSTX = false;
                                    readDataList.Clear();
                                }
                                else
                                {
                                    /* 受信データの記録 */
                                    readDataList.Add((byte)readData);
                                }
                            }
                            break;
                    }

                }

                // No complete frame among the available bytes; any partial frame stays in
                // readDataList for the next call.
                return string.Empty;
            }
            catch (ObjectDisposedException)
            {
                CloseTcpClient();

                return string.Empty;
            }
        }

        /// <summary>
        /// TCP書き込みメソッド
        /// </summary>
        /// <param name="data">書き込みデータ</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool Write(string data)
        {
            if (this._listener == null)
            {
                return false;
            }

            /* 既存のネットワークストリームが存在しなかったら */
            if (_tcp == null)
            {
                return false;
            }

            try
            {
                NetworkStream writeStream = _tcp.GetStream();

                // A new writer is made per call and only flushed, not disposed, because disposing
                // a StreamWriter also closes the network stream beneath it.
                StreamWriter sw = new StreamWriter(writeStream, Encoding.ASCII);
                sw.Write(data);
                sw.Flush();

                return true;
            }
            catch (ObjectDisposedException)
            {
                // A failed write drops the client, so the next CheckConnection can accept a new
                // one; the caller only sees false.
                CloseTcpClient();

                return false;
            }
            catch (IOException)
            {
                CloseTcpClient();

                return false;
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The client is closed before the listener is stopped.
                if (_tcp != null)
                {
                    _tcp.Close();
                    _tcp = null;
                }

                if (_listener != null)
                {
                    _listener.Stop();
                    _listener = null;
                }
            }
        }

        /// <summary>
        /// Debug用
        /// </summary>
        public void Display()
        {
            _ = _listener;
            _ = _tcp;
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Cu950TcpTransport()
        {
        }

        /// <summary>
        /// Payload bytes of the frame being received, kept across Read calls until ETX, an
        /// overflow, a new STX or CloseTcpClient clears them.
        /// </summary>
        private List<byte> readDataList = new List<byte>();

        /// <summary>
        /// Whether the STX of the current frame has been received; kept across calls.
        /// </summary>
        private bool getSTX = false;

    }
}
