/*
 * Implements an FTP client over raw TCP sockets: one control socket carries commands and replies,
 * and a passive-mode data socket is opened for each transfer or listing. Every command goes
 * through SendCommand, which writes the line and then calls ReadReply and ReadLine, leaving the
 * three-digit code in m_iRetValue and the final reply line in m_sReply for the caller to test.
 * Connect must succeed first, because it sets the login flag that GetFileSize, ChangeDirectory,
 * CloseConnection, DownloadFile, UploadFile and ListDirectory check before sending anything.
 * Transfers follow one order: PASV through CreateDataSocket, optional TYPE and REST, the transfer
 * command, the data loop, then CloseDataSocket, which closes the data socket and reads the
 * completion reply. Failures are reported as numeric status codes, often with the server reply or
 * exception text left in LastErrText.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Lorvolin.Bus.AdminConsole.AcCommon;


namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// FTP 通信に関わる拡張クラス
    /// </summary>
    public class ProtocolFtpExt : StdProtocolCommon
    {
        #region Fields
        /// <summary>
        /// Text accumulator shared by ReadLine (reply text, reduced to the chosen reply line) and
        /// ListDirectory (the whole listing); the code that fills it resets it first, ReadReply for
        /// replies and ListDirectory for listings.
        /// </summary>
        protected string   m_sMes     = null;
        /// <summary>
        /// Byte count of the latest Receive or Read; the read loops in ReadLine, DownloadFile and
        /// UploadFile test it to decide whether to go on.
        /// </summary>
        protected int      m_iBytes   = 0;
        /// <summary>
        /// Single 512-byte buffer (MaxSize.BlockSize, allocated in Init) reused for control
        /// replies, data receives and upload reads, so one instance can carry only one operation at
        /// a time.
        /// </summary>
        protected byte[]   m_aBuffer  = null;
        /// <summary>
        /// Encoding for command bytes, reply text and listing text; Init sets Encoding.ASCII, which
        /// turns any non-ASCII character in a file name into '?' on the wire.
        /// </summary>
        protected Encoding ASCII      = null;

        /// <summary>
        /// Control connection: created anew by each Connect, closed and set to null by Cleanup;
        /// ReadLine returns an empty reply while it is null.
        /// </summary>
        protected Socket   m_objClientSocket  = null;

        private int   m_nTimeoutSend;                //!< TCP 送信待ち時間（0の場合は無制限）
        private int   m_nTimeoutRecv;                //!< TCP 受信待ち時間（0の場合は無制限）
        /// <summary>
        /// Control port; the initializer and Init set 21, and the constructors without a port take
        /// the default port of the ftp URI scheme.
        /// </summary>
        private int   m_nFtpPortNo = 21;             //!< FTP で使用する port
        /// <summary>
        /// Server address; null until a constructor, the Host setter or Connect sets it, and
        /// Connect() without arguments returns UNDEFINED_SPECIAL_ERROR while it is null.
        /// </summary>
        private IPAddress m_nIPAddr;                 //!< FTP で使用相手側の IPアドレス
        //------------
        // CFtpConnection::CFtpThread
        //------------
        private Socket m_pPassiveSocket = null;

        // CFtpConnection
        private int     m_iRetValue     = 0;        //!< サーバーからのリプライコード
        /// <summary>
        /// Set true only at the end of Connect's login sequence; Init and Cleanup set it false. The
        /// state of the control socket is not consulted.
        /// </summary>
        private bool    m_bLoggedIn     = false;    //!< ログイン成功
        /// <summary>
        /// Last reply line as kept by ReadReply, code included, for example '213 1024'; failure
        /// paths copy it into LastErrText.
        /// </summary>
        private string  m_sReply        = null;
        /// <summary>
        /// Filled by ReadLine when one receive holds more than one reply and consumed at the start
        /// of the next ReadLine; Cleanup clears it so text left from a closed session is not read
        /// as a reply of the next one.
        /// </summary>
        private string  m_sPending      = string.Empty;   // 前回の受信で読み残した応答

        private string  m_strUserName   = string.Empty;   // Login時のUserName
        /// <summary>
        /// Kept in memory as given; Connect sends it in the PASS command but logs only 'PASS ****'.
        /// </summary>
        private string  m_strPassword   = string.Empty;   // login時のpassword
        private bool    m_bBinary       = true;           // true:バイナリモード
        #endregion

        /// <summary>
        /// getメソッドでは、接続されているかどうかを判断します。<br/>
        /// </summary>
        public Boolean IsConnected
        {
            // Reflects m_bLoggedIn only, so a control connection that has dropped still reads as
            // connected until Cleanup runs.
            get
            {
                return (m_bLoggedIn);
            }
        }

        /// <summary>
        /// FTPサーバのIPアドレスを指定
        /// </summary>
        public IPAddress Host 
        {
            get
            {
                return (m_nIPAddr);
            }
            set 
            {
                if (value == null)
                {
                    throw new ArgumentNullException("newHost");
                }

                m_nIPAddr = value;
                // Keeps m_BaseUri in step with the address; it is the URI passed to WriteLog when
                // GetFileSize catches an exception.
                m_BaseUri = new Uri(Uri.UriSchemeFtp + Uri.SchemeDelimiter + ConvertIp.ToString(value.GetAddressBytes()));
            }
        }

        /// <summary>
        /// FTPサーバのポート番号を指定
        /// </summary>
        public int PortNo
        {
            get
            {
                return( m_nFtpPortNo );
            }
            set
            {
                // Takes effect on the next Connect that uses the stored port; an open control
                // connection keeps the port it was opened with.
                m_nFtpPortNo = value;
            }
        }

        /// <summary>
        /// FTP ログイン時の userName
        /// </summary> 
        public string UserName
        {
            get
            {
                return (m_strUserName);
            }
            set
            {
                m_strUserName = value;
            }
        }

        /// <summary>
        /// FTP ログイン時の password
        /// </summary>
        public string Password
        {
            get
            {
                return (m_strPassword);
            }
            set
            {
                m_strPassword = value;
            }
        }

        /// <summary>
        /// falseの場合ログイン完了での転送モード（文字列転送モード）<br/>
        /// trueの場合バイナリーモード（既定値）<br/>
        /// Note : txtファイルは文字列モードの必要がある。当面trueで使用して運用
        /// </summary>
        public bool UseBinary
        {
            get
            {
                return (m_bBinary);
            }
            set
            {
                m_bBinary = value;
            }
        }

        /// <summary>
        /// TCP/IP通信の送信タイムアウト時間（ミリ秒）<br/>
        /// 既定値は30秒<br/>
        /// </summary>
        public int TimeoutSend
        {
            get
            {
                return (m_nTimeoutSend);
            }
            set
            {
                m_nTimeoutSend = value;
            }
        }

        /// <summary>
        /// Receive timeout in milliseconds, 30000 after Init. Like TimeoutSend it is copied onto
        /// the control socket in Connect and onto each new data socket in CreateDataSocket, so a
        /// change reaches only sockets created afterwards.
        /// </summary>
        public int TimeoutRecv
        {
            get
            {
                return (m_nTimeoutRecv);
            }
            set
            {
                m_nTimeoutRecv = value;
            }
        }
        /// <summary>
        /// 表示すべきOSないしシス内障害エラー発生時に設定されます。
        /// </summary>
        public string LastErrText
        {
            get
            {
                // Most public methods clear this on entry and fill it with the server reply line
                // or an exception message on failure, so it describes only the latest call.
                return (m_strLastOsErr);
            }
        }

        /// <summary>
        /// Every constructor follows one pattern: Init sets the defaults first, the address, URI,
        /// port and credentials follow, and if anything throws before the flag is set, the finally
        /// block calls Dispose(true) before the exception leaves the constructor.
        /// </summary>
        public ProtocolFtpExt(Int64 nIPAddr, Int32 nFtpPortNo, string strUser, string strPass)
        {
            bool bConstructorExited = false;
            try
            {
                Init();
                Host          = new IPAddress(nIPAddr);
                  Uri uriBase = new Uri(Uri.UriSchemeFtp + Uri.SchemeDelimiter + ConvertIp.ToString(Host.GetAddressBytes()));
                m_BaseUri     = uriBase;
                m_nFtpPortNo  = nFtpPortNo;
                m_strUserName = strUser;
                m_strPassword = strPass;
                
                bConstructorExited = true;
            }
            finally
            {
                if (false == bConstructorExited) Dispose(true);
            }
        }

        public ProtocolFtpExt(Int64 nIPAddr, string strUser, string strPass)
        {
            bool bConstructorExited = false;
            try
            {
                Init();
                Host          = new IPAddress(nIPAddr);
                  Uri uriBase = new Uri(Uri.UriSchemeFtp + Uri.SchemeDelimiter + ConvertIp.ToString(Host.GetAddressBytes()));
                m_BaseUri     = uriBase;
                  // The URI was built without a port, so Uri.Port returns the ftp scheme default,
                  // 21.
                  Int32 nPortNo = uriBase.Port;
                m_nFtpPortNo  = nPortNo;
                m_strUserName = strUser;
                m_strPassword = strPass;
                
                bConstructorExited = true;
            }
            finally
            {
                if (false == bConstructorExited) Dispose(true);
            }
        }

        public ProtocolFtpExt(Int32 nIPAddr, Int32 nFtpPortNo, string strUser, string strPass)
        {
            bool bConstructorExited = false;
            try
            {
                Init();
                Host          = new IPAddress(Network.IntIPv4AddrToByteArry(nIPAddr));
                  Uri uriBase = new Uri(Uri.UriSchemeFtp + Uri.SchemeDelimiter + ConvertIp.ToString(Host.GetAddressBytes()));
                m_BaseUri     = uriBase;
                m_nFtpPortNo  = nFtpPortNo;
                m_strUserName = strUser;
                m_strPassword = strPass;
                
                bConstructorExited = true;
            }
            finally
            {
                if (false == bConstructorExited) Dispose(true);
            }
        }
        public ProtocolFtpExt(Int32 nIPAddr, string strUser, string strPass)
        {
            bool bConstructorExited = false;
            try
            {
                Init();
                Host = new IPAddress(Network.IntIPv4AddrToByteArry(nIPAddr));
                  Uri uriBase = new Uri(Uri.UriSchemeFtp + Uri.SchemeDelimiter + ConvertIp.ToString(Host.GetAddressBytes()));
                m_BaseUri     = uriBase;
                  Int32 nPortNo = uriBase.Port;
                m_nFtpPortNo  = nPortNo;
                m_strUserName = strUser;
                m_strPassword = strPass;
                
                bConstructorExited = true;
            }
            finally
            {
                if (false == bConstructorExited) Dispose(true);
            }
        }

        /// <summary>
        /// A null ipAddr makes the Host setter throw ArgumentNullException; the finally block then
        /// disposes the half-built object and the exception reaches the caller.
        /// </summary>
        public ProtocolFtpExt(IPAddress ipAddr, Int32 nFtpPortNo, string strUser, string strPass)
        {
            bool bConstructorExited = false;
            try
            {
                Init();
                Host      = ipAddr;
                m_BaseUri = new Uri(Uri.UriSchemeFtp + Uri.SchemeDelimiter + ipAddr);
                m_nFtpPortNo  = nFtpPortNo;
                m_strUserName = strUser;
                m_strPassword = strPass;
                
                bConstructorExited = true;
            }
            finally
            {
                if (false == bConstructorExited) Dispose(true);
            }
        }

        public ProtocolFtpExt(IPAddress ipAddr, string strUser, string strPass)
        {
            bool bConstructorExited = false;
            try
            {
                Init();
                Host      = ipAddr;
                Uri uri   = new Uri(Uri.UriSchemeFtp + Uri.SchemeDelimiter + ipAddr);
                m_BaseUri = uri;
                Int32 nPortNo = uri.Port;
                m_nFtpPortNo  = nPortNo;
                m_strUserName = strUser;
                m_strPassword = strPass;
                
                bConstructorExited = true;
            }
            finally
            {
                if (false == bConstructorExited) Dispose(true);
            }
        }

        /// <summary>
        /// コンストラクタ<br/>
        /// </summary>
        public ProtocolFtpExt()
        {
            // Leaves Host null, so Host must be set, or an address passed to Connect, before a
            // connection can be made.
            bool bConstructorExited = false;
            try
            {
                Init();
                
                bConstructorExited = true;
            }
            finally
            {
                if (false == bConstructorExited) Dispose(true);
            }
        }
        #region Override Methods

        /// <summary>
        /// 成功なのか判断し bool で返す<br/>
        /// </summary>
        /// <param name="nRetCode">エラーコードまたはFTPのコメントコード</param>
        /// <returns>成功の場合はtrue、失敗の場合はfalse</returns>
        public override Boolean IsSuccess(Int32 nRetCode)
        {
            // Only a code equal to HttpStateCode.OK counts as success; every other value,
            // including the FTP-specific failure codes, returns false.
            return ((Int32)HttpStateCode.OK == nRetCode);
        }

        #endregion

        /// <summary>
        /// FTPサーバのファイルサイズを取得
        /// </summary>
        /// <param name="sFileName">リモートファイル名</param>
        /// <param name="lFileSize">ファイルサイズ</param>
        /// <returns>
        /// 200 <br/>
        /// 2200 サーバに接続されていません。<br/>
        /// その他 エラー情報 <see cref="FtpStateCode"/>
        /// </returns>
        public Int32 GetFileSize( string sFileName, ref Int32 lFileSize )
        {
            Exception     except = null;
            m_strLastOsErr        = string.Empty;
            // Checked before any socket use: without a login no command is sent and lFileSize
            // keeps its previous value.
            if( false == m_bLoggedIn ) return ((Int32)FtpStateCode.NOT_CONNECTED);

            try
            {
                // The server answers SIZE with a 213 reply whose text after the code is the size
                // in bytes.
                string command = string.Format( "SIZE {0:s}", sFileName );

                if (false == SendCommand( command ))
                {
                    AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                    return(2209);
                }

                if( m_iRetValue == 213 )
                {
                    // Skips the code and its space: for '213 1048576' Substring(4) is '1048576',
                    // parsed as long and narrowed to Int32. Text that is not a number throws and
                    // the catch below reports it as SYSTEM_ERROR.
                    lFileSize = (Int32)long.Parse(m_sReply.Substring(4));
                }
                else
                {
                    AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                    m_strLastOsErr = m_sReply;

                    // Any reply other than 213 is passed back as the raw server code, with the
                    // reply line in LastErrText and lFileSize unchanged.
                    return(m_iRetValue);
                }
            }
            catch(Exception ex)
            {
                except = ex;
                WriteLog(m_BaseUri, except);
                return ((Int32)HttpStateCode.SYSTEM_ERROR);
            }

            // この関数中では、ここが唯一の正常時のリターン処理
            return (Int32)HttpStateCode.OK;
        }

        /// <summary>
        /// サーバーに接続します
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="nFtpPortNo"></param>
        /// <param name="strUser"></param>
        /// <param name="strPass"></param>
        /// <returns></returns>
        public Int32 Connect( IPAddress ipAddr, Int32 nFtpPortNo, string strUser, string strPass )
        {
            string      command;
            int         reply;
            Exception exceptFinal = null;
            // A null address is answered with a status code before any field changes, unlike the
            // Host setter, which throws.
            if( null == ipAddr ) return((Int32)HttpStateCode.UNDEFINED_SPECIAL_ERROR);

            m_strLastOsErr        = string.Empty;

            // The parameters are stored before connecting, so Connect() and the overloads without
            // a port reuse them later, even when this attempt fails.
            Host          = ipAddr;
            m_nFtpPortNo  = nFtpPortNo;
            m_strUserName = strUser;
            m_strPassword = strPass;
            m_BaseUri     = new Uri(Uri.UriSchemeFtp + Uri.SchemeDelimiter + ConvertIp.ToString(ipAddr.GetAddressBytes()));
            // A new control socket is created on every call; the InterNetwork family means only
            // IPv4 endpoints can be reached.
            m_objClientSocket  = new Socket( AddressFamily.InterNetwork , SocketType.Stream, ProtocolType.Tcp );
            IPEndPoint ipEndPoint = new IPEndPoint( ipAddr , nFtpPortNo );
            
            // Timeouts are applied before Connect, so they bound the greeting and every later
            // command reply on this socket.
            m_objClientSocket.SendTimeout    = m_nTimeoutSend;
            m_objClientSocket.ReceiveTimeout = m_nTimeoutRecv;
            try
            {
                m_objClientSocket.Connect( ipEndPoint );
            }
            catch(Exception fatalEx)
            {
                exceptFinal = fatalEx;
                m_strLastOsErr = "Cannot connect to remote server" + exceptFinal.Message;
                
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, "Ftp connect.", m_iRetValue, m_strLastOsErr) );

                return (Int32)FtpStateCode.CONNECTION_CONNECT_FAIL;
            }

            // サーバからのレスポンス受信
            ReadReply();
                    
            // The server speaks first, and its greeting must be SERVICE_READY before USER is sent.
            // Any other code ends the session through Cleanup; a greeting that cannot be read
            // leaves the previous m_iRetValue in place, and that value is returned.
            if( (Int32)FtpStateCode.SERVICE_READY != m_iRetValue )
            {
                Cleanup();

                m_strLastOsErr = m_sReply;

                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, "Ftp connect.", m_iRetValue, m_strLastOsErr) );
                
                return(m_iRetValue);
            }

            // 下記だと DataReveice でエラーを生じたので、サーバからのダヤログに従ってその内容で動作させる
            command = string.Format( "USER {0:s}", strUser );
                          
            // SendCommand fails only when the send writes nothing or no reply of at least three
            // characters can be read; a negative server reply still counts as sent and is judged
            // by the code checks that follow.
            if( false == SendCommand( command ) )
            {
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                return((Int32)FtpStateCode.USERNAME_FAIL);
            }
                    
            reply = m_iRetValue;
            // USER may be answered with NEED_PASSWORD, or directly with LOGGED_IN by a server that
            // needs no password; any other code closes the control socket and is returned.
            if( (Int32)FtpStateCode.NEED_PASSWORD != reply && (Int32)FtpStateCode.LOGGED_IN != reply )
            {
                Cleanup();

                m_strLastOsErr = m_sReply;

                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                return (m_iRetValue);
            }

            // PASS is sent only when USER asked for a password.
            if( (Int32)FtpStateCode.LOGGED_IN != reply )
            {
                command = string.Format( "PASS {0:s}", strPass );

                if( false == SendCommand( command ) )
                {
                    AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, "PASS ****", m_iRetValue, m_sReply) );

                    return((Int32)FtpStateCode.PASSWORD_FAIL);
                }

                reply = m_iRetValue;
                // Besides LOGGED_IN, a reply equal to HttpStateCode.ACCEPTED is also taken as a
                // completed login.
                if((Int32)FtpStateCode.LOGGED_IN != reply && (Int32)HttpStateCode.ACCEPTED != reply)
                {
                    Cleanup();

                    m_strLastOsErr = m_sReply;

                    AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, "PASS ****", m_iRetValue, m_sReply) );

                    return(m_iRetValue);
                }
            }

            ChangeDirectory("");
            // Set only after the whole login sequence; early returns through Cleanup clear it, and
            // the other early returns leave it as it was before this call.
            m_bLoggedIn = true;

            return((Int32)FtpStateCode.SUCCESS);
        }//--- public Int32 Connect( IPAddress ipAddr, Int32 nFtpPortNo, string strUser, string strPass ) ---//

        /// <summary>
        /// サーバーに接続します
        /// </summary>
        /// <param name="nIpAddr"></param>
        /// <param name="strUser"></param>
        /// <param name="strPass"></param>
        /// <returns></returns>
        public Int32 Connect( Int64 nIpAddr, string strUser, string strPass )
        {
            // Uses the stored port (21 unless a constructor or PortNo changed it), not a port
            // derived from the address.
            IPAddress ipAddr = new IPAddress( nIpAddr );

            Int32 nFtpPortNo = m_nFtpPortNo;
            
            return (Connect( ipAddr, nFtpPortNo, strUser, strPass ));
        }//--- public int Connect( Int64 nIpAddr, string strUser, string strPass ) ---//

        /// <summary>
        /// サーバーに接続します
        /// </summary>
        /// <param name="nIpAddr"></param>
        /// <param name="strUser"></param>
        /// <param name="strPass"></param>
        /// <returns></returns>
        public Int32 Connect( Int32 nIpAddr, string strUser, string strPass )
        {
            IPAddress ipAddr = new IPAddress( Network.IntIPv4AddrToByteArry( nIpAddr ) );

            Int32 nFtpPortNo = m_nFtpPortNo;

            return (Connect( ipAddr, nFtpPortNo, strUser, strPass ));
        }//--- public int Connect( Int32 nIpAddr, string strUser, string strPass ) ---//

        /// <summary>
        /// Hostメンバで定義されているIPにメンバのポートでログイン処理<br/>
        /// </summary>
        /// <returns>結果 詳細は<see cref="FtpStateCode"/>参照</returns> 
        public Int32 Connect()
        {
            // Connects with whatever Host, PortNo, UserName and Password hold now; with Host never
            // set this returns UNDEFINED_SPECIAL_ERROR.
            return (Connect( m_nIPAddr, m_nFtpPortNo, m_strUserName, m_strPassword ));
        }

        /// <summary>
        /// サーバーとの切断<br/>
        /// <seealso cref="CloseConnection"/>
        /// </summary>
        /// <returns>
        /// 詳細は<see cref="HttpStateCode"/>参照<br/>
        /// 200 OK<br/>
        /// </returns>
        public Int32 Disconnect()
        {
            m_strLastOsErr = string.Empty;
            // All the work is done by CloseConnection; when no login is active its NOT_CONNECTED
            // code comes back here.
            Int32 retValue = CloseConnection();
            
            return (((Int32)HttpStateCode.OK == retValue) ? ((Int32)HttpStateCode.OK) : retValue);
        }

        /// <summary>
        /// 転送モードをASCIIまたはバイナリにセットする。
        /// </summary>
        /// <param name="bBinaryMode">TRUEであればバイナリ、FALSEで有ればASCII</param>
        /// <returns>詳細は<see cref="HttpStateCode"/>参照</returns>
        public Int32 SetBinaryMode( bool bBinaryMode)
        {
            // The login flag is not checked here: without a control socket the send throws, and
            // the catch turns that into TRANSFERMODE_FAIL.
            String command = null;

            #region Method Text 01
            command = string.Empty;
            m_strLastOsErr = string.Empty;
            Exception exceptFinal   = null;

            // The TYPE command is accepted only with a reply code equal to HttpStateCode.OK; a
            // refusal returns the server's own code with its reply line in LastErrText.
            try
            {
                // ASCIIで転送するなら"TYPE A"となり、バイナリなら"TYPE I"となる
                if (bBinaryMode)
                {
                    command = "TYPE I";
                    // サーバに転送モードを設定するコマンド"TYPE"を送る
                    if (false == SendCommand(command))
                    {
                        AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                        return (Int32)FtpStateCode.TRANSFERMODE_FAIL;
                    }
                }
                else
                {
                    command = "TYPE A";
                    // サーバに転送モードを設定するコマンド"TYPE"を送る
                    if( false == SendCommand(command) )
                    {
                        AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );
                        
                        return (Int32)FtpStateCode.TRANSFERMODE_FAIL;
                    }
                }

                // 結果が"レスポンスコード 200"(成功)なっていなければ失敗
                if (m_iRetValue != (Int32)HttpStateCode.OK)
                {
                    AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                    m_strLastOsErr = m_sReply;

                    return (m_iRetValue);
                }
            }
            catch (Exception ex)
            {
                exceptFinal   = ex;
                m_strLastOsErr = exceptFinal.Message;

                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_strLastOsErr) );

                return (Int32)FtpStateCode.TRANSFERMODE_FAIL;
            }
            #endregion

            return((Int32)FtpStateCode.SUCCESS);
        }

        /// <summary>
        /// 指定されたカレントリモートディレクトリを変更します。<br/>
        /// </summary>
        /// <param name="strDirName">カレントリモートディレクトリを変更する文字列</param>
        /// <returns>詳細は<see cref="FtpStateCode"/>参照</returns>
        public Int32 ChangeDirectory(string strDirName)
        {
            m_strLastOsErr = string.Empty;
            // Empty names and '.' are refused before the login check and without contacting the
            // server, so the result is UNDEFINED_SPECIAL_ERROR even when logged out.
            if (true == string.IsNullOrEmpty(strDirName)) return ((Int32)HttpStateCode.UNDEFINED_SPECIAL_ERROR);
            if (true == strDirName.Equals("."))           return ((Int32)HttpStateCode.UNDEFINED_SPECIAL_ERROR);

            if (false == m_bLoggedIn) return ((Int32)FtpStateCode.NOT_CONNECTED);

            String command = "CWD " + strDirName;

            if (false == SendCommand(command))
            {
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                return ((Int32)FtpStateCode.CD_FAILED);
            }

            // Success needs FILE_ACTION_OK; any other reply code is returned as it is, with the
            // reply line in LastErrText.
            if ((Int32)FtpStateCode.FILE_ACTION_OK != m_iRetValue)
            {
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                m_strLastOsErr = m_sReply;
                return (m_iRetValue);
            }

            return ((Int32)FtpStateCode.SUCCESS);
        }

        /// <summary>
        /// FTPセッションを終了
        /// </summary>
        /// <returns>詳細は<see cref="FtpStateCode"/>参照</returns>
        public Int32 CloseConnection()
        {
            m_strLastOsErr = string.Empty;
            // Without a login nothing is sent and nothing is closed.
            if (m_bLoggedIn == false) return((Int32)FtpStateCode.NOT_CONNECTED);

            // Open data socket if used and close it
            Socket socketDataClose = m_pPassiveSocket;
            // A data socket left over from an interrupted transfer is closed here if it is still
            // connected, and the field is cleared in both cases, so nothing is left for
            // CloseDataSocket to finish.
            if (null != socketDataClose)
            {
                if (true == socketDataClose.Connected) m_pPassiveSocket.Close();
                m_pPassiveSocket = null;
            }

            // Send the quit command
            string command = "QUIT";

            // The QUIT reply code is not checked. Only a failed send or unreadable reply returns
            // CLOSECONNECTION_FAIL, and in that case Cleanup is skipped and the login flag stays
            // set.
            if (false == SendCommand(command))
            {
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                return((Int32)FtpStateCode.CLOSECONNECTION_FAIL);
            }

            // Cleanup the ftp class member
            Cleanup();

            return((Int32)FtpStateCode.SUCCESS);
        }

        /// <summary>
        /// リモートであるサーバからローカルにファイルをダウンロードする<br/>
        /// サーバ上に置いてあるファイルをクライアントの指定したディレクトリにダウンロードする。<br/>
        /// </summary>
        /// <param name="strFileName">　リモートにあるであろうファイルへのパス</param>
        /// <param name="strLocalFileName">　ローカルにダウンロードしたファイルを保存する時のファイルへのパス</param>
        /// <param name="bResume">ファイルのダウンロードを再開するかどうか</param>
        /// <returns>詳細は<see cref="FtpStateCode"/>参照</returns>
        public Int32 DownloadFile(string strFileName, string strLocalFileName, bool bResume)
        {
            string command = null;

            #region Method Text 01
            command = string.Empty;
            m_strLastOsErr = string.Empty;
            Int32 acceptedFtpService = (Int32)FtpStateCode.SUCCESS;

            FileStream outputStream = null;
            
            Exception exceptFinal = null;
            
            // サーバにログインしているかどうかのチェック
            // ログインしていない場合はトランザクション失敗
            try
            {
                if (false == m_bLoggedIn)
                {
                    return ((Int32)FtpStateCode.NOT_CONNECTED);
                }

                //バイナリモードが有効になっているなら、FTPサイトにデータを送る前に、
                //バイナリモードを有効にする。
                if (m_bBinary)
                {
                    acceptedFtpService = SetBinaryMode(true);
                    if ((Int32)FtpStateCode.SUCCESS != acceptedFtpService) return (acceptedFtpService);
                }

                // An empty local name means the remote path is reused unchanged as the local path.
                // In the FileStream opened next, bResume uses OpenOrCreate so an existing file
                // keeps its content and its length becomes the resume offset; otherwise
                // FileMode.Create empties any existing file.
                if (true == string.IsNullOrEmpty(strLocalFileName)) strLocalFileName = strFileName;

                // ローカルファイル指定用のFileStreamを取得。
                outputStream = new FileStream(strLocalFileName, bResume ? FileMode.OpenOrCreate : FileMode.Create);
                // Number of bytes already on disk that the server is asked to skip; it stays 0
                // unless the server accepts REST.
                Int32 lOffset = 0;

                // サーバから待ち受けているポート番号を取得し、ソケットを作成する
                acceptedFtpService = CreateDataSocket(ref m_pPassiveSocket);
                // When bResume is false the local file has already been emptied by
                // FileMode.Create, so a failed PASV here leaves an empty file behind.
                if ((Int32)FtpStateCode.SUCCESS != acceptedFtpService) return (acceptedFtpService);

                if (bResume)
                {
                    // 転送済みのファイルサイズを取得し、REST コマンドを発行してサーバーに対して再開地点を通知する
                    // ただし、FTP サーバーが再開をサポートしていない場合は 0 にリセットしてそのまま転送を開始する

                    // If file exists find out length so we can resume.
                    lOffset = (Int32)outputStream.Length;
                    // Only a non-empty local file triggers REST. Example: 4096 bytes on disk sends
                    // 'REST 4096', and a 350 reply lets writing go on from byte 4096.
                    if (lOffset > 0)
                    {
                        command = "REST " + lOffset;

                        if (false == SendCommand(command))
                        {
                            AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                            outputStream.Close();
                            // The local file is deleted on this path, so a failed resume attempt
                            // also discards the part that had already been downloaded.
                            RemoveFile(strLocalFileName);

                            return ((Int32)FtpStateCode.DOWNLOAD_FAILED);
                        }

                        // Any reply other than 350 means the server will send from the start:
                        // lOffset goes back to 0 and the stream, just opened at position 0, is
                        // written from its beginning.
                        if (350 != m_iRetValue)
                        {
                            // Resume not supported by server
                            lOffset = 0;
                        }
                        else
                        {
                            // Resume supported by server
                            // Read the file starting from where we want to resume
                            if ((Int32)outputStream.Seek(lOffset,SeekOrigin.Begin) != lOffset)
                            {
                                // Seek returns the new position; a mismatch returns TRANSFER_ERROR
                                // and keeps the partial local file.
                                return ((Int32)FtpStateCode.TRANSFER_ERROR);
                            }
                        }
                    }   // if (lOffset > 0)
                }


                // Now retrieve the file
                command = "RETR " + strFileName;
                
                if (false == SendCommand(command))
                {
                    AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                    outputStream.Close();
                    RemoveFile(strLocalFileName);

                    return ((Int32)FtpStateCode.DOWNLOAD_FAILED);
                }

                int nReply = m_iRetValue;
                // RETR must be answered with ABOUT_TO_OPEN or DATACONNECTION_ALREADY_OPEN before
                // any data is read; a refusal deletes the local file and returns the server's
                // code.
                if ((Int32)FtpStateCode.ABOUT_TO_OPEN != nReply && (Int32)FtpStateCode.DATACONNECTION_ALREADY_OPEN != nReply)
                {
                    AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                    outputStream.Close();
                    RemoveFile(strLocalFileName);

                    m_strLastOsErr = m_sReply;

                    return (m_iRetValue);
                }

                // streamに接続データを取り込む
                for (;;)
                {
                    // Read the data
                    Array.Clear(m_aBuffer, 0, (Int32)MaxSize.BlockSize);
                    byte[] bufBuffer = m_aBuffer;
                    // Each Receive takes at most 512 bytes; a 1300-byte file may arrive as 512,
                    // 512 and 276 bytes, followed by 0 when the server closes the data connection.
                    Int32  nBytes    = m_pPassiveSocket.Receive(bufBuffer, bufBuffer.Length, 0);
                    m_iBytes = nBytes;
                    // Writing zero bytes changes nothing, so the 0 that marks the end of the data
                    // can be written before the test below.
                    outputStream.Write(m_aBuffer, 0, nBytes);

                    // 終了状態であればループを抜ける
                    if (m_iBytes <= 0)
                    {
                        outputStream.Close();

                        // Close the file transfer data socket
                        Int32 intClose = CloseDataSocket(m_pPassiveSocket);
                        // CloseDataSocket also reads the transfer's completion reply, so the
                        // download counts as finished only when the server confirms it with
                        // CLOSING_DATA or FILE_ACTION_OK.
                        if ((Int32)FtpStateCode.SUCCESS != intClose)
                        {
                            return (intClose);
                        }

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                exceptFinal = ex;
                // Exceptions, for example a receive timeout on the data socket, end here as
                // SYSTEM_ERROR, and the partial local file is kept.
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, exceptFinal.ToString()) );

                return ((Int32)HttpStateCode.SYSTEM_ERROR);
            }
            finally
            {
                // Closes the file on every exit path, early returns included; closing an already
                // closed FileStream again has no effect.
                if (null != outputStream) outputStream.Close();
            }
            #endregion

            return((Int32)FtpStateCode.SUCCESS);
        }

        /// <summary>
        /// バイナリモードでサーバーからファイルをダウンロードする<br/>
        /// </summary>
        /// <param name="strFileName">　リモートにあるであろうファイルへのパス</param>
        /// <param name="strLocalFileName">　ローカルにダウンロードしたファイルを保存する時のファイルへのパス</param>
        /// <returns>詳細は<see cref="FtpStateCode"/>参照</returns>
        public Int32 DownloadFile(string strFileName, string strLocalFileName)
        {
            // Non-resuming download: an existing local file of that name is emptied first.
            return (DownloadFile(strFileName, strLocalFileName, false));
        }

        /// <summary>
        /// バイナリモードでサーバーからファイルをダウンロードする<br/>
        /// ローカルファイル名はリモートファイル名と同じ
        /// </summary>
        /// <param name="strFileName">　リモートにあるであろうファイルへのパス</param>
        /// <param name="bResume">ファイルのダウンロードを再開するかどうか</param>
        /// <returns>詳細は<see cref="FtpStateCode"/>参照</returns>
        public Int32 DownloadFile(string strFileName, bool bResume)
        {
            // The remote path is also used as the local path.
            return (DownloadFile(strFileName, strFileName, bResume));
        }

        /// <summary>
        /// バイナリモードでサーバーからファイルをダウンロードする<br/>
        /// ローカルファイル名はリモートファイル名と同じ
        /// </summary>
        /// <param name="strFileName">　リモートにあるであろうファイルへのパス</param>
        /// <returns>詳細は<see cref="FtpStateCode"/>参照</returns>
        public Int32 DownloadFile(string strFileName)
        {
            return (DownloadFile(strFileName, strFileName, false));
        }

        /// <summary>
        /// ローカルからリモートのサーバにファイルをアップロードする<br/>
        /// サーバ上の指定したディレクトリにローカルファイルをアップロードする　<br/>
        /// FTPコマンドは相手の機能に依存する。転送モードが動的に相手機能に依存して変更されるからバイナリモードを明示する必要がある<br/>
        /// 戻り値が int 型の関数は成否が返る文字列をログ出力してみて失敗を分析すること<br/>
        /// </summary>
        /// <param name="strPcFileName">　アップロードするPCファイルのパス名称</param>
        /// <param name="bResume">　再開フラグ</param>
        /// <returns>詳細は<see cref="FtpStateCode"/>参照</returns>
        public Int32 UploadFile(string strPcFileName, bool bResume)
        {
            // Only the local file's name is used as the remote name, so the file is stored in the
            // server's current directory.
            return (UploadFile(strPcFileName, Path.GetFileName(strPcFileName), bResume));
        }

        /// <summary>
        /// ローカルからリモートのサーバにファイルをアップロードする<br/>
        /// サーバ上の指定したディレクトリにローカルファイルをアップロードする　<br/>
        /// FTPコマンドは相手の機能に依存する。転送モードが動的に相手機能に依存して変更されるからバイナリモードを明示する必要がある<br/>
        /// 戻り値が int 型の関数は成否が返る文字列をログ出力してみて失敗を分析すること<br/>
        /// </summary>
        /// <param name="strPcFileName">　アップロードするPCファイルのパス名称</param>
        /// <param name="strFtpFileName">　FTPサーバ上へのパス名称</param>
        /// <param name="bResume">　再開フラグ</param>
        /// <returns>詳細は<see cref="FtpStateCode"/>参照</returns>
        public Int32 UploadFile(string strPcFileName, string strFtpFileName, bool bResume)
        {

            #region Method Text 01
            m_strLastOsErr = string.Empty;
            Exception exceptFinal   = null;

            // Both checks come before PASV, so a logged-out call or a missing local file opens no
            // data connection.
            if( false == m_bLoggedIn )     return ((Int32)FtpStateCode.NOT_CONNECTED);
            if( false == File.Exists(strPcFileName) ) return ((Int32)PCStateCode.FILE_NOT_FOUND);

            // データ通信用のソケットを作成し、サーバから待ち受けている IP アドレスを取得する
            Int32 sockCreate = CreateDataSocket(ref m_pPassiveSocket);
            if ((Int32)FtpStateCode.SUCCESS != sockCreate)
            {
                return sockCreate;
            }

            if (m_bBinary)
            {
                sockCreate = SetBinaryMode(true);
                if ((Int32)FtpStateCode.SUCCESS != sockCreate)
                {
                    // CloseDataSocket also waits for a completion reply; on these failure paths
                    // its result is ignored and the earlier code is returned.
                    CloseDataSocket(m_pPassiveSocket);
                    return sockCreate;
                }
            }

            // サーバに存在するファイルに転送するファイルを追加する場合
            // または、レジューム機能を使用する場合
            Int32 lOffset = 0;
            if (bResume)
            {
                try
                {
                    // Resume asks the server for the size of its copy, and that size becomes the
                    // offset into the local file; any result from GetFileSize other than
                    // FtpStateCode.SUCCESS aborts the upload with that code.
                    sockCreate = GetFileSize(Path.GetFileName(strFtpFileName), ref lOffset);
                    if( (Int32)FtpStateCode.SUCCESS != sockCreate )
                    {
                        CloseDataSocket(m_pPassiveSocket);
                        return sockCreate;
                    }
                }
                catch(Exception ex)
                {
                    exceptFinal   = ex;
                    m_strLastOsErr = exceptFinal.Message;
                    
                    AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, "", m_iRetValue, m_strLastOsErr) );

                    CloseDataSocket(m_pPassiveSocket);
                    return ((Int32)FtpStateCode.GETFILESIZE_ERROR);
                }

                // Example: a remote copy of 2048 bytes sends 'REST 2048'; with a 350 reply the
                // local file is read from byte 2048, otherwise from byte 0 and the whole file is
                // sent.
                if (lOffset > 0)
                {
                    String command = string.Format( "REST {0:d}", lOffset );
                    
                    if (false == SendCommand(command))
                    {
                        AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                        CloseDataSocket(m_pPassiveSocket);
                        return ((Int32)FtpStateCode.DOWNLOAD_FAILED);
                    }

                    // サーバーがRESUMEの機能を持たない場合は ファイルの先頭から転送する
                    lOffset = (350 == m_iRetValue) ? lOffset : 0;
                }
            }

            // サーバーへ STOR コマンドを送信し、ファイルのアップロードを要求する
            // Only the file name is sent, into the current remote folder: callers change folder first
            // and may pass a local path as the remote name. SIZE above asks for the same name.
            string command2 = string.Format ("STOR {0:s}", Path.GetFileName(strFtpFileName) );

            if (false == SendCommand(command2))
            {
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command2, m_iRetValue, m_sReply) );

                CloseDataSocket(m_pPassiveSocket);
                return ((Int32)FtpStateCode.UPLOAD_FAILED);
            }

            //---------------------------------------------
            //------データ転送開始
            //---------------------------------------------
            int nReply = m_iRetValue;

            // STOR must be accepted with ABOUT_TO_OPEN or DATACONNECTION_ALREADY_OPEN before any
            // data is sent; otherwise the data socket is closed and the server's code returned.
            if ((Int32)FtpStateCode.ABOUT_TO_OPEN != nReply && (Int32)FtpStateCode.DATACONNECTION_ALREADY_OPEN != nReply)
            {
                m_strLastOsErr = m_sReply;

                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command2, m_iRetValue, m_sReply) );

                CloseDataSocket(m_pPassiveSocket);
                return (m_iRetValue);
            }

            // Opened only after STOR is accepted. This FileStream constructor asks for read and
            // write access, so a read-only local file fails to open; no catch surrounds this part,
            // so file and socket exceptions from here on leave the method.
            FileStream inputStream = new FileStream(strPcFileName, FileMode.Open);

            if( lOffset != 0 ) inputStream.Seek(lOffset, SeekOrigin.Begin);

            // ファイル転送用 socket に streamの内容を書き込む
            byte[] buf = m_aBuffer;
            // The first read primes the loop; an empty file, or an offset at its end, sends
            // nothing and the data connection is closed with no bytes written.
            int nRead  = inputStream.Read(buf, 0, buf.Length);
            m_iBytes   = nRead;

            // 1バイトでも転送できたなら、残りのファイルの転送を行う
            if( 0 < nRead )
            {
                do
                {
                    // Sends m_iBytes, the count from the latest Read, so the final short block
                    // carries no stale bytes; a 1300-byte file goes out as 512, 512 and 276 bytes.
                    m_pPassiveSocket.Send( m_aBuffer, m_iBytes, SocketFlags.None );
                    
                    buf      = m_aBuffer;
                    nRead    = inputStream.Read(buf, 0, buf.Length);
                    m_iBytes = nRead;
                } while (0 < nRead);
            }

            // The local file is closed first; closing the data socket afterwards ends the upload's
            // data stream, and CloseDataSocket then reads the server's completion reply.
            inputStream.Close();

            // アップロードしたファイルポートクローズ
            sockCreate = CloseDataSocket(m_pPassiveSocket);

            return((Int32)FtpStateCode.SUCCESS == sockCreate ? ((Int32)FtpStateCode.SUCCESS) : sockCreate);
            #endregion
        }

        /// <summary>
        /// ローカルからリモートのサーバにファイルをアップロードする<br/>
        /// サーバ上の指定したディレクトリにローカルファイルをアップロードする　<br/>
        /// FTPコマンドは相手の機能に依存する。転送モードが動的に相手機能に依存して変更されるからバイナリモードを明示する必要がある<br/>
        /// 戻り値が int 型の関数は成否が返る文字列をログ出力してみて失敗を分析すること<br/>
        /// </summary>
        /// <param name="strPcFileName">　アップロードするPCファイルのパス名称,FTPサーバ上のファイルのパス名称は<see cref="Path.GetFileName"/>で得たファイル名より取る</param>
        /// <returns>詳細は<see cref="FtpStateCode"/>参照</returns>
        public Int32 UploadFile(string strPcFileName)
        {
            string strFileName = Path.GetFileName(strPcFileName);
            return (UploadFile(strPcFileName, strFileName, false));
        }


        /// <summary>
        /// ローカルからリモートのサーバにファイルをアップロードする<br/>
        /// サーバ上の指定したディレクトリにローカルファイルをアップロードする　<br/>
        /// FTPコマンドは相手の機能に依存する。転送モードが動的に相手機能に依存して変更されるからバイナリモードを明示する必要がある<br/>
        /// 戻り値が int 型の関数は成否が返る文字列をログ出力してみて失敗を分析すること<br/>
        /// </summary>
        /// <param name="strPcFileName">　アップロードするPCファイルのパス名称</param>
        /// <param name="strFtpFileName">　FTPサーバ上へのパス名称</param>
        /// <returns>詳細は<see cref="FtpStateCode"/>参照</returns>
        public Int32 UploadFile(string strPcFileName, string strFtpFileName)
        {
            return (UploadFile(strPcFileName, strFtpFileName, false));
        }

        /// <summary>
        /// 指定されたリモートディレクトリから情報取得する<br/>
        /// </summary>
        /// <param name="strPath">　 クライアント要求サーバディレクトリから情報取得セット文字列</param>
        /// <param name="destList"> 結果格納</param>
        /// <returns>
        ///  詳細は<see cref="FtpStateCode"/>を参照<br/>
        /// </returns>
        public Int32 ListDirectory(string strPath, ref List<FtpResultListDirectory> destList)
        {
            if(m_bLoggedIn == false) return ((Int32)FtpStateCode.NOT_CONNECTED);
            
            // LIST output is text, so ASCII mode is set first; the server stays in ASCII
            // afterwards, which also governs later transfers when UseBinary is false.
            Int32 retValue = SetBinaryMode(false);
            if((Int32)HttpStateCode.OK != retValue) return retValue;
            
            retValue = CreateDataSocket(ref m_pPassiveSocket);
            if( (Int32)HttpStateCode.OK != retValue ) return retValue;

            // A null path lists the current directory; '.' is also the value the self-entry filter
            // below treats as no path given.
            if( null == strPath) strPath = ".";
            string command = string.Format( "LIST {0:s}", strPath );

            if( false == SendCommand( command ) )
            {
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, command, m_iRetValue, m_sReply) );

                return(2212);
            }
                        
            Int32 nReply = m_iRetValue;
            if ((Int32)FtpStateCode.ABOUT_TO_OPEN != nReply && (Int32)FtpStateCode.DATACONNECTION_ALREADY_OPEN != nReply) 
            {
                m_strLastOsErr = m_sReply;
                return (m_iRetValue);
            }

            //streamに接続データを取り込む
            m_sMes = "";

            bool bIsFolder = false;

            Int32 nBytes      = 0;
            string[] sTempSet = null;
            // Reads until the server closes the data connection and Receive returns 0; the whole
            // listing is held in memory as one string before parsing.
            do
            {
                Array.Clear(m_aBuffer, 0, (Int32)MaxSize.BlockSize);

                byte[] bufBuffer = m_aBuffer;
                nBytes = m_pPassiveSocket.Receive(bufBuffer, bufBuffer.Length, SocketFlags.None);
                m_sMes = string.Concat(m_sMes + ASCII.GetString(m_aBuffer, 0, nBytes));
            } while (0 < nBytes);

            // Splitting on CR and then removing LF turns each CRLF-terminated line into one
            // element; the empty tail element yields an empty name and is not added.
            sTempSet = m_sMes.Split(new char[] { '\r' });

            destList = new List<FtpResultListDirectory>();

            Int32 nSetMax = sTempSet.Length;
            Int32 nIndex  = 0;
            if( 0 < nSetMax)
            {
                do
                {
                    sTempSet[nIndex] = sTempSet[nIndex].Replace("\r", "");
                    sTempSet[nIndex] = sTempSet[nIndex].Replace("\n", "");

                    // Skips only lines that start with 'total', the block-count header of
                    // Unix-style listings; 'total' found later in a line does not skip it.
                    if( 0 != sTempSet[nIndex].IndexOf( "total" ) )
                    {
                        string nameElem = GetFolderOrFileName( sTempSet[nIndex], ref bIsFolder );
                        
                        // When a specific path was listed, an entry whose name equals that path is
                        // left out; for '.' nothing is filtered.
                        if( strPath != "." && nameElem == strPath ) 
                        {   
                            // 取得した名前が要求したリモートディレクトリと一致
                        }
                        else
                        {
                            nameElem = nameElem.Replace( " ", "" );
                            // Empty names, from blank lines, lines of two characters or fewer, or
                            // lines without a space, are not added.
                            if (0 < nameElem.Length)
                            {
                                destList.Add( new FtpResultListDirectory( bIsFolder, nameElem ) );
                            }
                        }
                    }

                    nIndex += 1;
                } while (nIndex < nSetMax);
            }//------ if( 0 < nSetMax) ------//

            // The completion reply is read only after parsing, so a failure code here comes back
            // even though destList is already filled.
            Int32 intDataClose = CloseDataSocket(m_pPassiveSocket);
            return((Int32)FtpStateCode.SUCCESS == intDataClose ? ((Int32)FtpStateCode.SUCCESS) : intDataClose);
        }

        /// <summary>
        /// カレントディレクトリから情報を取得する
        /// </summary>
        /// <param name="destList"></param>
        /// <returns></returns>
        public Int32 ListDirectory( ref  List<FtpResultListDirectory> destList )
        {
            // Lists with '.', so no entry is filtered out as the listed directory itself.
            return (ListDirectory(".", ref destList));
        }

        /// <summary>
        /// サーバからの転送文字列を受信<br/>
        /// </summary>
        /// <returns>受信結果の文字列</returns>
        protected virtual String ReadLine(bool bClearMes)
        {
            Exception exceptFinal   = null;
            // Each reply read clears LastErrText, so callers copy m_sReply into it after the
            // command returns.
            m_strLastOsErr = string.Empty;
            // ソケットが無効であれば失敗を返す
            if (null == m_objClientSocket) return (string.Empty);

            string[] arrResultLines = null;
            string strLines = string.Empty;
            try
            {
                // ReadReply clears m_sMes before calling with false, and the continuation call
                // passes true. Either way each reply starts from the text left over from the
                // previous receive, if any.
                if (bClearMes) m_sMes = "";
                m_sMes     = string.Concat(m_sMes + m_sPending);
                m_sPending = string.Empty;
                // If the pending text already ends with a newline, a complete reply is on hand and
                // no receive is made; for example, pending '226 Done\r\n' left from an earlier
                // receive is parsed directly.
                bool bLineReady = m_sMes.EndsWith("\n");

                string strMessage = string.Empty;
                Int32  nIndex     = 0;
                Int32  arrLength;

                for (;;)
                {
                    if (bLineReady) break;
                    // 受信した転送文字列の読み出し開始
                    Array.Clear(m_aBuffer, 0, (Int32)MaxSize.BlockSize );

                    byte[] bufReceive = m_aBuffer;
                    Int32  nReceive   = m_objClientSocket.Receive(bufReceive, bufReceive.Length, SocketFlags.None);

                    m_iBytes           = nReceive;
                    strMessage         = ASCII.GetString(m_aBuffer, 0, nReceive );
                    m_sMes             = string.Concat(m_sMes + strMessage);

                    // A receive shorter than the 512-byte buffer is taken as the end of what the
                    // server sent, while exactly 512 bytes triggers another receive; a 0-byte
                    // receive, when the peer has closed, also ends the loop.
                    if (m_iBytes < m_aBuffer.Length ) break;
                }
                // 受信した転送文字列の読み出し終了

                //----------------------------
                // サーバからの応答情報リプロデュース開始
                //----------------------------
                arrResultLines = m_sMes.Split(new char[] { '\r' });
                arrLength      = arrResultLines.Length;
                nIndex         = 0;
                
                // Splitting 'a\r\nb\r\n' on CR gives 'a', '\nb', '\n', and removing LF leaves 'a',
                // 'b', '' — the last element is empty whenever the text ends with CRLF.
                if ( arrLength > 0)
                {
                    do
                    {
                        arrResultLines[nIndex] = arrResultLines[nIndex].Replace("\n", "");
                        nIndex += 1;
                    } while (nIndex < arrLength);
                }

                // The default choice is the last non-empty line, arrLength - 2, which relies on
                // the text ending with CRLF; for one line plus the empty tail that is index 0.
                if( arrLength > 2 )
                {
                    nIndex = arrLength - 2;
                }
                else
                {
                    nIndex = 0;
                }
                // 複数の応答を同時に受信した場合は最初の応答の終了行を採用し、残りは次回の読み出しに回す
                string strEnd = (3 <= arrResultLines[0].Length) ? arrResultLines[0].Substring(0, 3) + " " : null;
                for (Int32 nLine = 0; null != strEnd && nLine < nIndex; nLine++)
                {
                    if (arrResultLines[nLine].StartsWith(strEnd)) { nIndex = nLine; break; }
                }
                // Everything after the chosen line is rejoined with CRLF for the next call; in the
                // two-reply example that is '226 Done' plus the empty tail, giving '226 Done\r\n'.
                m_sPending = string.Join("\r\n", arrResultLines, nIndex + 1, arrLength - nIndex - 1);
                m_sMes = arrResultLines[nIndex];

                // A fourth character other than a space marks a continuation line such as
                // '220-Hi'; the recursive call clears m_sMes, reads on, and leaves its own result
                // in m_sMes, which this call then returns.
                if ((4 <= m_sMes.Length) && !m_sMes.Substring(3, 1).Equals(" "))
                {
                    ReadLine(true);
                }
                //----------------------------
                // サーバからの応答情報リプロデュース終了
                //----------------------------

                return(m_sMes);
            }   // try
            catch(System.Net.Sockets.SocketException sockEx)
            {
                // Socket errors, receive timeouts included, give an empty reply; ReadReply then
                // returns false because the text is shorter than three characters.
                exceptFinal = sockEx;
                m_strLastOsErr = exceptFinal.Message;
                strLines   = string.Empty;
            }
            catch (Exception ex)
            {
                exceptFinal = ex;
                m_strLastOsErr = exceptFinal.Message;
                strLines   = string.Empty;
                return(strLines);
            }

            return(strLines);
        }

        /// <summary>
        /// 初期化します。
        /// </summary>
        private void Init()
        {
            // Sets the defaults the constructors rely on: a 512-byte buffer, ASCII encoding, port
            // 21, 30-second timeouts, binary mode, and no login.
            m_aBuffer          = new byte[(Int32)MaxSize.BlockSize];
            m_nIPAddr          = null;
            ASCII              = Encoding.ASCII;
            m_nFtpPortNo       = 21;
            m_bLoggedIn        = false;
            m_nTimeoutSend     = 1000 * 30;
            m_nTimeoutRecv     = 1000 * 30;
            m_bBinary          = true;

            m_strLastOsErr     = string.Empty;
            m_strUserName      = string.Empty;
            m_strPassword      = string.Empty;
        }

        [return:MarshalAs(UnmanagedType.U1)]
        private Boolean ReadReply()
        {
            m_sMes = "";
            string strReply  = ReadLine(false);
            m_sReply            = strReply;

            if (null != strReply)
            {
                if ( 3 <= m_sReply.Length)
                {
                    // Only the first three characters are parsed as the code; '227 Entering
                    // Passive Mode (...)' yields 227. Non-digit text there makes Int32.Parse
                    // throw, and the exception goes on to the caller.
                    m_iRetValue = Int32.Parse(m_sReply.Substring(0, 3));
                    return (true);
                }
            }  // if

            // Returns false for an empty or too-short reply, which covers every ReadLine failure;
            // m_iRetValue then keeps its previous value, 0 after SendCommand.
            return (false);
        }

        private void Cleanup()
        {
            try
            {
                // Closes the control socket and resets the session state; exceptions from Close
                // are swallowed, and the data socket is not touched here.
                Socket oldClientSocket = m_objClientSocket;
                if (null != oldClientSocket)
                {
                    oldClientSocket.Close();
                }

                m_objClientSocket = null;
                m_sPending = string.Empty;
                m_bLoggedIn = false;
            }
            catch (Exception)
            {
                // Ignore any errors
            }

            return;
        }

        [return:MarshalAs(UnmanagedType.U1)]
        private bool SendCommand(string strCommand)
        {
            // Reset so that a failed read leaves 0 rather than the code of an older reply.
            m_iRetValue = 0;

            // FTP commands end with CRLF; the whole line is encoded as ASCII.
            strCommand  = strCommand + "\r\n";

            Byte[] cmdStrBytes = ASCII.GetBytes(strCommand);

            // A Send result of 0 or less means nothing was written; socket exceptions are not
            // caught here and go to the caller.
            if (0 >= m_objClientSocket.Send(cmdStrBytes, cmdStrBytes.Length, 0))
            {
                return (false);
            }

            return (ReadReply() ? true : false);
        }

        private Int32 CreateDataSocket( ref Socket socket )
        {
            // Sends PASV, takes the port from the reply and connects a new TCP socket to it; the
            // socket is handed back through the ref parameter only on success.
            Int32 nPort = 0;
            Int32[] aAddr = new Int32[6];
            
            string strPasv = "PASV";
            if( false == SendCommand(strPasv) )
            {
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, strPasv, m_iRetValue, m_sReply) );

                return ((Int32)FtpStateCode.DATA_TRANSFER_FAIL);
            }

            if ((Int32)FtpStateCode.ENTERING_PASSIVE != m_iRetValue)
            {
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, strPasv, m_iRetValue, m_sReply) );

                m_strLastOsErr = m_sReply;
                return (m_iRetValue);
            }
            
            /*
             * 227サーバ エントリ選択への応答のフォーマット（RFC959）<br/>
             * 227 Entering Passive Mode (h1,h2,h3,h4,p1,p2).<br/>
             * h1-h4 はIPアドレス、p1、p2 がポート番号の上位、下位<br/>
             */
            Int32 nStart = m_sReply.IndexOf("(");
            Int32 nEnd   = m_sReply.IndexOf(")");
            string strTemp   = m_sReply.Substring(nStart + 1, nEnd - nStart - 1);
            
            Int32 nLengthTemp = strTemp.Length;
            Int32 nCountPeri = 0;
            StringBuilder a_sb = new StringBuilder();

            // Scans one character at a time: digits build the current number, and a comma or the
            // last character stores it in aAddr and moves to the next slot. Any other character, a
            // space for instance, aborts with CONNECTION_ADRESS_ERROR.
            Int32 nTempStart = 0;
            do
            {
                // A one-character field stops the scan at once and leaves nPort at 0.
                if ((nLengthTemp - 1) == 0) break;
                if (nCountPeri > 6)         break;
                if (nTempStart >= nLengthTemp) break;

                char chTemp = Char.Parse(strTemp.Substring(nTempStart,1));
                if (!Char.IsDigit(chTemp))
                {
                    if (',' != chTemp)
                    {
                        m_strLastOsErr = "Malformed PASV reply: " + m_sReply;

                        AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, strPasv, m_iRetValue, m_strLastOsErr) );

                        return ((Int32)FtpStateCode.CONNECTION_ADRESS_ERROR);
                    }
                }
                else
                {
                    a_sb.Append(chTemp);
                }
                
                if ( chTemp == ',' || nTempStart + 1 == nLengthTemp ) 
                {
                    try
                    {
                        // aAddr has six slots: a seventh number throws an out-of-range exception,
                        // and an empty field such as ',,' throws in Int32.Parse; the catch turns
                        // both into CONNECTION_ADRESS_ERROR.
                        aAddr[nCountPeri] = Int32.Parse(a_sb.ToString());
                        nCountPeri ++;
                        a_sb = new StringBuilder();
                    }
                    catch (Exception ex)
                    {
                        m_strLastOsErr = "Malformed PASV reply: " + m_sReply + 
                                         "errTxt:" +ex.Message;
                                         
                        AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, strPasv, m_iRetValue, m_strLastOsErr) );

                        return ((Int32)FtpStateCode.CONNECTION_ADRESS_ERROR);
                    }
                }

                // Recomputed after every character, so once the scan ends it holds p1*256+p2 from
                // the fifth and sixth numbers; p1=19, p2=137 gives 19*256+137 = 5001. With fewer
                // than six numbers the missing slots are 0.
                nPort = aAddr[4] * 256 + aAddr[5];
                nTempStart ++;
            } while ( true );
            
            Socket socketData = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // データ接続先は制御接続と同じサーバとし、応答中の h1-h4 はポート番号の取得にのみ用いる
            IPAddress dataAddr = ((IPEndPoint)m_objClientSocket.RemoteEndPoint).Address;
            IPEndPoint ieAddr = new IPEndPoint( dataAddr, nPort );

            // Data sockets take the current timeouts, so a stalled transfer ends with a
            // SocketException after TimeoutRecv milliseconds.
            socketData.SendTimeout    = m_nTimeoutSend;
            socketData.ReceiveTimeout = m_nTimeoutRecv;
            
            try
            {
                socketData.Connect( ieAddr );
            }
            catch (Exception ex)
            {
                // On connect failure the ref argument keeps its previous value and
                // CONNECTION_CONNECT_FAIL is returned.
                String strErrMess = "Cannot connect to remote server. .NET Err Text:" + ex.Message;
                m_strLastOsErr       = strErrMess;

                AcCommon.SharedInstance.AppLog.Write( @"Cmd:" + "Ftp connect." + " FtpStateCode:" + m_iRetValue + " ErrText:" + strErrMess);

                return((Int32)FtpStateCode.CONNECTION_CONNECT_FAIL);
            }

            socket = socketData;

            return ((Int32)FtpStateCode.SUCCESS);
        }

        private Int32 CloseDataSocket(Socket socket)
        {
            // Works on the m_pPassiveSocket field, which every caller passes in. With no data
            // socket there is nothing to finish and no reply is read.
            Socket m_pTempPassiveSocket = m_pPassiveSocket;
            if (null == m_pTempPassiveSocket )
            {
                return((Int32)FtpStateCode.SUCCESS);
            }

            // Parses as (true == Connected) == false, so this branch runs for a socket that is no
            // longer connected; it is forgotten without reading a completion reply.
            if (true == m_pTempPassiveSocket.Connected == false)
            {
                m_pPassiveSocket = null;
                return ((Int32)FtpStateCode.SUCCESS);
            }

            try
            {
                // 受信／送信ポートクローズ
                m_pPassiveSocket.Close();
            }
            catch(Exception ex)
            {
                // A failing Close forgets the socket and returns TRANSFER_PORTCLOSE_FAILED without
                // reading the server's reply.
                m_strLastOsErr = ex.ToString();
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, "Close pasv socket.", -1, m_strLastOsErr) );

                m_pPassiveSocket = null;
                return ((Int32)FtpStateCode.TRANSFER_PORTCLOSE_FAILED);
            }
        
            // After the close the completion reply is read from the control connection; a
            // successful close leaves the closed socket in m_pPassiveSocket until the next PASV
            // replaces it or CloseConnection clears it.
            ReadReply();


            /* サーバからの応答情報基本系
             * 200 Command okay. FtpStateCode.SUCCESS
             * 213 FILE     
             * 220 Service ready for new user. FtpStateCode.SERVICE_READY
             * 226 Closing data connection. FtpStateCode.CLOSING_DATA
             * 227 Entering Passive Mode (h1,h2,h3,h4,p1,p2). FtpStateCode.ENTERING_PASSIVE
             * 230 User  logged in. FtpStateCode.LOGGED_IN
             * 250 File action okay. FtpStateCode.FILE_ACTION_OK
             * この関数では226か250を期待
             */
            Int32 nReply = m_iRetValue;
            // Only CLOSING_DATA or FILE_ACTION_OK count as a finished transfer; any other code is
            // returned with the reply line in LastErrText.
            if ((Int32)FtpStateCode.CLOSING_DATA != nReply && (Int32)FtpStateCode.FILE_ACTION_OK != nReply)
            {
                AcCommon.SharedInstance.AppLog.Write( string.Format("IP: {0:s} Cmd:{1:s} FtpStateCode:{2:d} ErrText:{3:s}", HostAddress, "Close pasv socket.", m_iRetValue, m_sReply) );

                m_strLastOsErr = m_sReply;
                return (m_iRetValue);
            }
            else
            {
                return((Int32)FtpStateCode.SUCCESS);
            }
        }

        /// <summary>
        /// ファイルを削除する
        /// </summary>
        /// <param name="strPathFileName"></param>
        private static void RemoveFile(string strPathFileName)
        {
            // Best-effort delete: a missing file and any delete error are both ignored, so callers
            // cannot tell whether the file is gone.
            try
            {
                if (File.Exists(strPathFileName))
                {
                    File.Delete(strPathFileName);
                }
            }
            catch(Exception)
            {
            }

            return;
        }

        /// <summary>
        /// ファイル一覧取得時に転送される文字列からフォルダ名かファイル名を抜き出す
        /// </summary>
        /// <param name="strName">パース対象文字列</param>
        /// <param name="bPath">フォルダの場合は <c> true </c>,それ以外は<c> false</c></param>
        /// <returns>パス名（フォルダ名・ディレクトリ名）またはファイル名</returns>
        private static String GetFolderOrFileName( string strName, ref bool bPath)
        {
            // An empty char array makes TrimEnd remove trailing white space.
            char[] chTemp = new char[]{};
            strName = strName.TrimEnd( chTemp );
            // Lines of two characters or fewer yield an empty name and leave bPath as the caller
            // had it.
            if( 2 >= strName.Length) return string.Empty;

            // Defaults to file, so lines in a format matched by none of the tests below are
            // reported as files.
            bPath  = false;

            // リモートディレクトリかファイルであるかの判別文字列
            // 実装クライアント機種（IIS?、OS等）とかサーバに存在するファイルのデータ型（mac、fat、lat、ntfs...）に依存している
            // 何かはっきりした仕様が欲しい。あればこんな処理は入れなくていい。
            if( ('d' == strName[0]) || ( 0 < strName.IndexOf("<DIR>")) || ('l' == strName[0]))
            {
                // Unix-style listings mark folders with 'd' and links with 'l' in the first
                // column, DOS-style listings show '<DIR>'; links are reported as folders whatever
                // they point to.
                bPath = true;
            }
            else if ('-' == strName[0])
            {
                bPath = false;
            }

            string strValue = string.Empty;

            // シンボリックリンク情報時パス区切りが「->」の場合
            if ( 'l' != strName[0] && 0 >= strName.LastIndexOf("->") )
            {
                // シンボリックリンク以外
                Int32 intTemp = strName.LastIndexOf(" ");
                // The name is the text after the last space: '-rw-r--r-- 1 ftp ftp 1024
                // readme.txt' gives 'readme.txt'. A name that contains spaces yields only its last
                // word.
                if( 0 >= intTemp ) return string.Empty;

                strValue = strName.Substring(intTemp + 1);
            }
            else
            {
                // シンボリックオブジェクト
                Int32 intTemp = strName.LastIndexOf("->");
                // Link lines keep only the part before the last '->': 'lrwxrwxrwx 1 ftp ftp 7 cur
                // -> rel_1' is cut to end in 'cur', which becomes the name. A line not starting
                // with 'l' but containing '->' after its first character is treated the same way.
                if( 0 >= intTemp ) return string.Empty;

                strName = strName.Substring(0, intTemp);

                chTemp = new char[]{};
                strName = strName.TrimEnd( chTemp );

                intTemp = strName.LastIndexOf(" ");
                if( 0 > intTemp )
                {
                    return string.Empty;
                }
                // The substring starts at the space itself; the Trim on return removes it.
                strValue = strName.Substring(intTemp);
            }
            return (strValue.Trim());
        }

        /// <summary>
        /// BlockSize, 512 bytes, sizes the shared buffer and so caps each single Receive and each
        /// upload Read.
        /// </summary>
        protected enum MaxSize
        {
            None = 0x0000,
            BlockSize = 0x200
        }
    }
}
