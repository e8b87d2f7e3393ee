/*
 * Runs a Telnet client session over a TcpClient. A background thread reads whatever bytes the
 * socket has available. Chunks that start with IAC go through an option-negotiation state machine
 * that answers the server; other bytes are added to a list of received chunks kept under a lock.
 * Connect starts that thread, opens the socket, polls the list until a "login" text appears, and
 * then types the user name and password through SendCommand. SendCommand clears the list, sends
 * the keystrokes, either waits for a reply text or sleeps a fixed time, then strips escape
 * sequences from the collected bytes and decodes them with the CharCode option. Each Send starts
 * an asynchronous send and blocks on a ManualResetEvent until the completion callback sets it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	/// プロトコル制御クラス
	/// </summary>
	public class ProtocolTelnet : StdProtocolCommon
	{
        /// <summary>
        /// 操作オプションタイプ
        /// </summary>
        public enum OptionTelnet : byte 
        {
            /// <summary>文字コード</summary>
            CharCode = 32,
            /// <summary>ネゴ値</summary>
            LineMode = 34,
            /// <summary>コンソール画面サイズ</summary>
            ScreenCharacters = 31,
            /// <summary>Telnerオプション種類数</summary>
            Max = 255
        }

        /// <summary>
        /// 文字コードのオプションタイプ
        /// </summary>
        public enum OptionCharset : int
        {
            /// <summary>UTF-8</summary>
            UTF8,
            /// <summary>Shift-JIS</summary>
            Shift_JIS,
            /// <summary>EUC</summary>
            EUC
        }

		/// <summary>
		/// ネゴシエーションパラメータタイプ
		/// </summary>
		protected enum MaxSize : int
		{
			/// <summary>ネゴシエーションワーク</summary>
			NegotiateWorkBuf = 1024,
			/// <summary>受信バッファサイズ</summary>
			RecvBufSize = 512,
            /// <summary>デフォルトタイムアウト</summary>
            DefaultTimeoutConnect = 10000
        }

		/// <summary>
		/// exclusive lockの種類
		/// </summary>
		protected enum LockType : int
		{
			/// <summary>送信パケットロック</summary>
			SendPacket = 0,
			/// <summary>受信パケットロック</summary>
			RecvPacket,
			/// <summary>最大値</summary>
			Max
		}

		/// <summary>
		/// ネゴシエーションの状態タイプ
		/// </summary>
		protected enum StateOptionNegotiate : int
		{
			/// <summary>待機</summary>
			STS_IDLE = 0,
			/// <summary>IAC 受信</summary>
			STS_IAC,
			/// <summary>DONT 受信</summary>
			STS_DONT,
			/// <summary>DO 受信</summary>
			STS_DO,
			/// <summary>WONT 受信</summary>
			STS_WONT,
			/// <summary>WILL 受信</summary>
			STS_WILL,
			/// <summary>SB 受信</summary>
			STS_SB
		}
		
		/// <summary>
		/// 制御情報の状態タイプ
		/// </summary>
		protected enum StateTelnet : int
		{
			/// <summary>初期状態</summary>
			None = 0,
			/// <summary>Telnetネゴシエーション中</summary>
			Negosiating,
			/// <summary>Telnetネゴシエーション済</summary>
			Negosiated,
			/// <summary>Loging ユーザー名入力中</summary> 
			EnterUsername,
			/// <summary>Password入力中</summary>
			EnterPassword,
			/// <summary>接続済</summary>
			Connected,
            /// <summary>リモートコマンドレディ</summary>
            CmdReady,
            /// <summary>リモートコマンド実行中</summary>
            CmdProgress
        }

        #region Constant
        /// <summary>処理成功</summary>
        private const int STATUS_SUCCESS = 200;
        /// <summary>接続失敗</summary>
        private const int STATUS_ERR_FAIL_CONN = 2;
        /// <summary>未接続</summary>
        private const int STATUS_ERR_CONN = 8;
        /// <summary>致命的エラー</summary>
        private const int STATUS_ERR_FATAL = 2001;
        /// <summary>パラメータエラー</summary>
        private const int STATUS_ERR_PARA = 2002;
        /// <summary>タイムアウト</summary>
        private const int STATUS_ERR_TIMEOUT = 2023;
        /// <summary>送信エラー</summary>
        private const int STATUS_ERR_SEND = 2032;
        /// <summary>受信エラー</summary>
        private const int STATUS_ERR_RECV = 2033;
        /// <summary>受信データなし</summary>
        private const int STATUS_ERR_RECV_NODATA = 2034;
        /// <summary>リトライ回数超過</summary>
        private const int STATUS_ERR_RETRY_OVER = 2037;
        /// <summary>応答待ちエラー</summary>
        private const int STATUS_ERR_WAITRESP = 2044;
        /// <summary>受信タイムアウト</summary>
        private const int STATUS_ERR_RECV_TIMEOUT = 2045;

        /// <summary>Telnetポート番号</summary>
        private const int PORT_TELNET = 23;
        /// <summary>ログイン確認間隔</summary>
        private const int WAIT_CHK_LOGIN = 300;
        /// <summary>キー入力間隔</summary>
        private const int WAIT_KEYINPUT = 100;
        /// <summary>受信ループ再試行間隔</summary>
        private const int WAIT_RECVLOOP = 100;
        /// <summary>コマンド実行後のデフォルト待機時間</summary>
        private const int WAIT_CMDDEFAULT = 5000;

        /// <summary>SE</summary>
        private const byte TELNET_SE = 240;
        /// <summary>SB</summary>
        private const byte TELNET_SB = 250;
        /// <summary>WILL</summary>
        private const byte TELNET_WILL = 251;
        /// <summary>WONT</summary>
        private const byte TELNET_WONT = 252;
        /// <summary>DO</summary>
        private const byte TELNET_DO = 253;
        /// <summary>DONT</summary>
        private const byte TELNET_DONT = 254;
        /// <summary>IAC</summary>
        private const byte TELNET_IAC = 255;

        /// <summary>ECHO オプション</summary>
        private const byte OPT_ECHO = 1;
        /// <summary>SUPPRESS-GO-AHEAD オプション</summary>
        private const byte OPT_SGA = 3;
        /// <summary>TERMINAL-TYPE オプション</summary>
        private const byte OPT_TTYPE = 24;
        /// <summary>NAWS オプション</summary>
        private const byte OPT_NAWS = 31;
        /// <summary>TERMINAL-TYPE IS</summary>
        private const byte TTYPE_IS = 0;
        /// <summary>TERMINAL-TYPE SEND</summary>
        private const byte TTYPE_SEND = 1;
        #endregion
		
		#region Variable
		/// <summary>
		/// 受信バッファリストバッファ
		/// </summary>
		private List<byte[]> _recvBufList
		{
			// Each element is one chunk added by StockRecvBuffer. GetRecvBufArray joins the chunks
			// and ClearRecvBuffer empties the list, and all three lock the list itself with
			// Monitor.
			get;
			set;
		}
		/// <summary>
		/// ネゴシエーション用ワークバッファ
		/// </summary>
		private List<byte> _neg_buf
		{
			// Holds the non-IAC bytes that DoNegotiation meets while idle. At the end of each
			// DoNegotiation call they are stored as one chunk in the receive list.
			get;
			set;
		}
		/// <summary>
		/// ネゴシエーション状態
		/// </summary>
		private StateOptionNegotiate _optsts
		{
			// Because this is a field, it keeps its value between DoNegotiation calls, so an IAC
			// command split across two received chunks resumes where it stopped.
			get;
			set;
		}
		/// <summary>
		/// 通信状態
		/// </summary>
		private StateTelnet _telsts
		{
			// ThreadRecvPacket does not read the socket while this is None. Connect sets
			// Negosiating before connecting, do_opt_type sets Negosiated, a successful login sets
			// CmdReady, and Disconnect resets it to None.
			get;
			set;
		}
		/// <summary>
		/// 通信用ソケット
		/// </summary>
		private TcpClient _socket
		{
			// Created by each Connect and set to null by Disconnect. Recv checks it for null
			// before reading.
			get;
			set;
		}
		/// <summary>
		/// ポート番号
		/// </summary>
		private int _portNo
		{
			get;
			set;
		}
		/// <summary>
		/// 受信スレッド
		/// </summary>
		private Thread _threadRecv
		{
			// Holds the receive thread that the latest Connect started. Disconnect joins it, and a
			// second join on a finished thread returns at once.
			get;
			set;
		}
		/// <summary>
		/// 受信スレッドの停止フラグ
		/// </summary>
		private bool _threadRecvStopFlag
		{
			// ThreadRecvPacket checks this once per loop pass. Disconnect sets it and then joins
			// the thread, and Connect clears it before starting a new thread.
			get;
			set;
		}
		/// <summary>
		/// 最終エラー文言
		/// </summary>
		private string _lastErrorMessage
		{
			get;
			set;
		}
		/// <summary>
		/// 受信バッファ変更時の排他オブジェクト変数
		/// </summary>
		private object _lockRecv
		{
			get;
			set;
		}
		/// <summary>
		/// Telnetオプション変数
		/// </summary>
		private TelnetOption _telnetOption
		{
			// Created by Connect after the login banner is found. SendOptionWILL, SendOptionSB and
			// the do_opt_ handlers share it, locking it with Monitor while they read or write
			// _option, _allowOption and _responsed.
			get;
			set;
		}
		/// <summary>
		/// 受信非同期コールバック
		/// </summary>
		private AsyncCallback _CallAsyncRecvFunc;
		/// <summary>
		/// 送受信用カーソル変数配列
		/// </summary>
		private ManualResetEvent[] _lockEventTable;
        /// <summary>
        /// Telnetオプションテーブル
        /// </summary>
        private object[] _optionTelnetArry;
        /// <summary>
        /// ログ出力時にコマンド文字列を伏せるフラグ
        /// </summary>
        private bool _hideCommandLog;
        #endregion
        #region Property
		/// <summary>
		/// 最終エラー文を取得する。
		/// </summary>
		public string LastErrorMessage
		{
			get
			{
				// The field is assigned only in exception handlers of Connect, Disconnect,
				// SendCommand and Recv, so it keeps the last error message even after later calls
				// succeed.
				return (_lastErrorMessage);
			}
		}
		/// <summary>
		/// 接続ポートを取得する。
		/// </summary>
		public int PortNo
		{
			get
			{
				// Starts at 23 and changes only at the end of a Connect that fully succeeds.
				return (_portNo);
			}
		}
        #endregion
        #region public Function
        /// <summary>
        /// 構築子
        /// </summary>
        public ProtocolTelnet()
			: base()
		{
			// Any exception while the fields are built skips Ret = true, so the finally block
			// disposes the partly built object; the do/while(false) gives a single exit path for
			// that flag.
			bool Ret = false;
			try {
				do {
					this._recvBufList = new List<byte[]>();
					this._neg_buf = new List<byte>((int)MaxSize.NegotiateWorkBuf);
					this._optsts = StateOptionNegotiate.STS_IDLE;
					this._telsts = StateTelnet.None;
					this._socket = null;
					this._threadRecv = null;
					this._threadRecvStopFlag = false;
					this._portNo = PORT_TELNET;
					// The option table has 255 slots indexed by the OptionTelnet byte value. This
					// is why GetOption and SetOption accept only values below Max.
					this._optionTelnetArry = new object[(int)OptionTelnet.Max];
					// One event per LockType, created unsignalled. A Send therefore waits until
					// its own completion callback sets the SendPacket event.
					this._lockEventTable = new ManualResetEvent[(int)LockType.Max];

					for (int i = 0; i < (int)LockType.Max; i++) 
					{
						this._lockEventTable[i] = new ManualResetEvent(false);
					}

                    // No socket exists yet, so IsConnected is false and SetOption only stores the
                    // values. LineMode false selects byte-by-byte typing in SendCommand, and
                    // CharCode UTF8 selects the decoding in ConvertCharset.
                    SetOption(OptionTelnet.LineMode, false);
                    SetOption(OptionTelnet.CharCode, OptionCharset.UTF8);
                    Ret = true;
				} while (false);
			} finally {
				if (!Ret) 
				{
					Dispose(true);
				}
			}
		}

        /// <summary>
        /// Telnetコネクト機能を行う
        /// </summary>
        /// <param name="iPv4Addr">IPアドレス</param>
        /// <param name="portNo">ポート番号</param>
        /// <param name="timeout">タイムアウト</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="retryCnt">リトライ回数</param>
        /// <param name="retryIntervalTime">リトライ間隔</param>
        /// <param name="prompt">コマンド入力待ち状態プロンプト</param>
        /// <param name="connectText">ログイン中のテキストとプロンプト</param>
        /// <returns>STATUS:処理結果</returns>
        /// <remarks>
        /// リトライ回数、リトライ間隔をしていにできるメソッド
        /// </remarks>
        public Int32 Connect(IPAddress iPv4Addr, Int32 portNo, Int32 timeout, String userName, String password, Int32 retryCnt, Int32 retryIntervalTime, String prompt, ref String connectText)
		{
			// Both retryCnt and retryIntervalTime must be positive, otherwise STATUS_ERR_PARA is
			// returned without any attempt. retryCnt counts all attempts: with retryCnt 3 there is
			// the first attempt and at most two more, each preceded by a retryIntervalTime sleep.
			if (0 < retryCnt && 0 < retryIntervalTime) {
				Int32 lRet = Connect(iPv4Addr, portNo, timeout, userName, password, prompt, ref connectText);
                if (true != IsSuccess(lRet))
				{
					for (Int32 i = 1; i < retryCnt; i++) {
						System.Threading.Thread.Sleep(retryIntervalTime);
						lRet = Connect(iPv4Addr, portNo, timeout, userName, password, prompt, ref connectText);
                        if (true == IsSuccess(lRet)) 
						{
							break;
						}
					}
					// When every attempt fails, the last failure code is replaced by
					// STATUS_ERR_RETRY_OVER, so the caller does not see which step failed.
					if (true != IsSuccess(lRet))
					{
						return (STATUS_ERR_RETRY_OVER);
					}
				}
				return(lRet);
			}
			return(STATUS_ERR_PARA);

		}
        /// <summary>
        /// Telnetコネクト機能を行う
        /// </summary>
        /// <param name="iPv4Addr">IPアドレス</param>
        /// <param name="portNo">ポート番号</param>
        /// <param name="timeout">タイムアウト</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="prompt">コマンド入力待ち状態プロンプト</param>
        /// <param name="connectText">ログイン中のテキストとプロンプト</param>
        /// <returns>STATUS:処理結果</returns>
        /// <remarks>
        /// ProtocolTelnet の Connectメソッドのオーバーロード
        /// </remarks>
        public Int32 Connect(IPAddress iPv4Addr, Int32 portNo, Int32 timeout, String userName, String password, String prompt, ref String connectText)
		{
			Int32 lRet = STATUS_SUCCESS;
			byte[] recvBuf = null;
            Int32 buf_idx, n;
			Boolean bLogined = false;
			DateTime sTime;
			string sCmd = null;
            string sTemp = null;
            string[] sPromptArray = null;
			connectText = String.Empty;

			// The receive thread starts before the socket exists. Until _telsts reaches
			// Negosiating it only sleeps, and Recv returns STATUS_ERR_CONN while _socket is null.
			this._threadRecvStopFlag = false;
			Thread cTh = new Thread(ThreadRecvPacket);
			this._threadRecv = cTh;
			cTh.Start();

			this._socket = new TcpClient(AddressFamily.InterNetwork);
			try {
				this._socket.NoDelay = true;
				// Negosiating is set before the connect so the receive thread starts reading and
				// answering options as soon as the server sends them.
				this._telsts = StateTelnet.Negosiating;

				this._socket.Connect(iPv4Addr, portNo);
				this._socket.ReceiveTimeout = timeout;

				bLogined = false;

				sTime = DateTime.Now;
				recvBuf = null;
				// The loop condition is tested before a 5000 ms sleep, so a banner is looked for
				// only at roughly 5 s steps. With timeout 10000 there are two passes, near 5.0 s
				// and 10.3 s.
				while ((DateTime.Now - sTime).TotalMilliseconds < timeout) {
					System.Threading.Thread.Sleep(5000);
					recvBuf = GetRecvBufArray();
					if (null == recvBuf) continue;

					// If the joined buffer starts with IAC, DoNegotiation answers the options and
					// adds its non-command bytes to the receive list as a new chunk.
					if (0xff == recvBuf[0]) {// Start with IAC
						byte[] cmd = recvBuf;
						DoNegotiation(cmd, cmd.Length);
					}

					// Only the first non-empty decoded text is kept as connectText.
					// DoEscapeSequence shrinks recvBuf through the ref, so on that pass the login
					// search below scans the cleaned bytes.
					if (String.IsNullOrEmpty(connectText)) {
						DoEscapeSequence(ref recvBuf);
						connectText = ConvertCharset(recvBuf);
					}

                    // Five bytes are needed from buf_idx, so the loop stops while buf_idx + 4 is
                    // still inside the buffer. Only the first letter may be upper case: "Login"
                    // and "login" match, but "LOGIN" does not.
                    for (buf_idx = 0; buf_idx + 4 < recvBuf.Length; buf_idx++) 
					{
						byte val = recvBuf[buf_idx];
						n = buf_idx + 4;
						if ((byte)'l' == val || (byte)'L' == val) 
						{
							if ((byte)'o' == recvBuf[buf_idx + 1] && (byte)'g' == recvBuf[buf_idx + 2] 
                                && (byte)'i' == recvBuf[buf_idx + 3] && (byte)'n' == recvBuf[n])
							{
								bLogined = true;
								break;
							}
						}
					}
					if (bLogined) 
					{
						break;
					}
					System.Threading.Thread.Sleep(WAIT_CHK_LOGIN);
				}
				if (!bLogined) 
				{
					throw (new AdminConsoleException(STATUS_ERR_WAITRESP));
				}
				
				// The banner bytes are dropped and a fresh TelnetOption is created, so the login
				// steps and any later SetOption calls start from an empty list and a new option
				// record.
				ClearRecvBuffer();

			    this._telnetOption = new TelnetOption();
				// The deadline is checked again after the banner. With timeout 3000 the loop
				// always sleeps 5000 ms once, so even a banner that was found ends here with
				// STATUS_ERR_TIMEOUT.
				if ((DateTime.Now - sTime).TotalMilliseconds >= timeout) 
				{
                    throw (new AdminConsoleException(STATUS_ERR_TIMEOUT));
				}

                //### LogIn Process : UserName
                sCmd = "\r";
                sTemp = string.Empty;
                sPromptArray = new String[1];
                sPromptArray[0] = "Password:";
                
                // User name and password share the one timeout: each SendCommand gets timeout
                // minus the time already spent. With timeout 10000 and 5300 ms spent, the wait for
                // "Password:" gets 4700 ms.
                lRet = SendCommand(userName + sCmd, timeout - (Int32)(DateTime.Now - sTime).TotalMilliseconds, sPromptArray, ref sTemp);
                
                if (STATUS_SUCCESS != lRet) 
				{
                    throw (new AdminConsoleException(STATUS_ERR_WAITRESP));
				}
				if ((DateTime.Now - sTime).TotalMilliseconds >= timeout) 
				{
					throw (new AdminConsoleException(STATUS_ERR_TIMEOUT));
				}

                // Beyond the raw match on "Password:", the decoded reply must also contain
                // "password" in any letter case.
                lRet = sTemp.IndexOf("password", StringComparison.CurrentCultureIgnoreCase);
				if (0 > lRet) 
				{
					throw (new AdminConsoleException(STATUS_ERR_WAITRESP));
				}

                //### LogIn Process : Password
                sPromptArray = new String[1];
                // The overloads without a prompt pass string.Empty. The one empty reply text then
                // matches at the first received byte, so any reply ends the wait.
                sPromptArray[0] = prompt;

                // While this flag is set, the reply-text overload of SendCommand logs the command
                // as asterisks. It is cleared right after the password step.
                this._hideCommandLog = true;
                lRet = SendCommand(password + sCmd, timeout - (Int32)(DateTime.Now - sTime).TotalMilliseconds, sPromptArray, ref sTemp);
                this._hideCommandLog = false;
                if (STATUS_SUCCESS != lRet) 
				{
					throw (new AdminConsoleException(STATUS_ERR_WAITRESP));
				}
                // A login prompt or message after the password means failure; the "Last login:" banner of a success does not.
                if (System.Text.RegularExpressions.Regex.IsMatch(sTemp, "(?<!last )login", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    throw (new AdminConsoleException(STATUS_ERR_WAITRESP));
                }
				//--- Successful ---
				
				// Not display echo back.
				lRet = STATUS_SUCCESS;
				// _telsts becomes CmdReady only after this call, so IsConnected is false here and
				// SetOption stores false without sending WILL.
				lRet = SetOption(OptionTelnet.LineMode, false);
                if (STATUS_SUCCESS != lRet)
                {
                    throw (new AdminConsoleException(lRet));
                }
				
				this._portNo = portNo;
				this._telsts = StateTelnet.CmdReady;
				lRet = STATUS_SUCCESS;
			} catch (SocketException excep) 
			{
				this._lastErrorMessage = excep.Message;
				System.Diagnostics.Debug.WriteLine(excep.ToString());
				SharedInstance.AppLog.Write(string.Format("Telnet Connect error. IP:={0}\r\nErr:={1}",ConvertIp.ToString(iPv4Addr.GetAddressBytes()),excep.ToString()));
                lRet = excep.ErrorCode;

			} catch (AdminConsoleException excep)
			{
				this._lastErrorMessage = excep.Message;
				System.Diagnostics.Debug.WriteLine(excep.ToString());
				SharedInstance.AppLog.Write(string.Format("Telnet Connect error. IP:={0}\r\nErr:={1}", ConvertIp.ToString(iPv4Addr.GetAddressBytes()), excep.ToString()));
                lRet = excep.ErrorCode;

			} catch (Exception excep) 
			{
				this._lastErrorMessage = excep.Message;
				System.Diagnostics.Debug.WriteLine(excep.ToString());
				SharedInstance.AppLog.Write(string.Format("Telnet Connect error. IP:={0}\r\nErr:={1}", ConvertIp.ToString(iPv4Addr.GetAddressBytes()), excep.ToString()));

                lRet = STATUS_ERR_FAIL_CONN;

            } finally {
				// Any non-success result stops the receive thread and closes the socket through
				// Disconnect, so a failed attempt leaves no thread polling before the next retry.
				if (STATUS_SUCCESS != lRet) 
				{
					Disconnect();
					this._telsts = StateTelnet.None;
				}
			}
			return (lRet);
		}
        /// <summary>
        /// Telnetコネクト機能を行う
        /// </summary>
        /// <param name="iPv4Addr">IPアドレス</param>
        /// <param name="portNo">ポート番号</param>
        /// <param name="timeout">タイムアウト</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="connectText">ログイン中のテキストとプロンプト</param>
        /// <returns>STATUS:処理結果</returns>
        /// <remarks>
        /// ProtocolTelnet の Connectメソッドのオーバーロード
        /// </remarks>
        public Int32 Connect(IPAddress iPv4Addr, Int32 portNo, Int32 timeout, String userName, String password, ref String connectText)
		{
			return (Connect(iPv4Addr, portNo, timeout, userName, password, string.Empty, ref connectText));
		}
        /// <summary>
        /// Telnetコネクト機能を行う
        /// </summary>
        /// <param name="iPv4Addr">IPアドレス</param>
        /// <param name="portNo">ポート番号</param>
        /// <param name="timeout">タイムアウト</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <returns>STATUS:処理結果</returns>
        /// <remarks>
        /// ProtocolTelnet の Connectメソッドのオーバーロード
        /// </remarks>
        public Int32 Connect(IPAddress iPv4Addr, Int32 portNo, Int32 timeout, String userName, String password)
		{
            string y = null;
			y = string.Empty;
			return (Connect(iPv4Addr, portNo, timeout, userName, password, string.Empty, ref y));
		}
        /// <summary>
        /// Telnetコネクト機能を行う
        /// </summary>
        /// <param name="iPv4Addr">IPv4アドレス</param>
        /// <param name="portNo">ポート番号</param>
        /// <param name="timeout">タイムアウト</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <returns>STATUS:処理結果</returns>
        /// <remarks>
        /// ProtocolTelnet の Connectメソッドのオーバーロード
        /// </remarks>
        public Int32 Connect(Int32 iPv4Addr, Int32 portNo, Int32 timeout, String userName, String password)
		{
            // The Int32 address is turned into bytes by Network.IntIPv4AddrToByteArry, so the byte
            // order is whatever that helper produces.
            IPAddress bTarIp = new IPAddress(Network.IntIPv4AddrToByteArry(iPv4Addr));
            string y = null;
            string bTarPassWord = password;
            y = string.Empty;
            return (Connect(bTarIp, portNo, timeout, userName, bTarPassWord, string.Empty, ref y));
		}

        /// <summary>
        /// Telnetコネクト機能を行う
        /// </summary>
        /// <param name="iPv4Addr">IPv4アドレス</param>
        /// <param name="timeout">タイムアウト</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <returns>STATUS:処理結果</returns>
        /// <remarks>
        /// ProtocolTelnet の Connectメソッドのオーバーロード
        /// </remarks>
        public Int32 Connect(Int32 iPv4Addr, Int32 timeout, String userName, String password)
		{
            IPAddress bTarIp = new IPAddress(Network.IntIPv4AddrToByteArry(iPv4Addr));
			// Forwards to the five-argument Int32 overload with the standard Telnet port 23.
			return (Connect(iPv4Addr, PORT_TELNET, timeout, userName, password));
		}
        /// <summary>
        /// Telnetコネクト機能を行う
        /// </summary>
        /// <param name="iPv4Addr">IPv4アドレス</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <returns>STATUS:処理結果</returns>
        /// <remarks>
        /// ProtocolTelnet の Connectメソッドのオーバーロード
        /// </remarks>
        public Int32 Connect(Int32 iPv4Addr, String userName, String password)
		{
            IPAddress bTarIp = new IPAddress(Network.IntIPv4AddrToByteArry(iPv4Addr));
            string y = null;
            y = string.Empty;
			// Uses port 23 and the 10000 ms timeout from MaxSize.DefaultTimeoutConnect, with no
			// prompt, so any reply after the password ends the login.
			return (Connect(bTarIp, PORT_TELNET, (int)MaxSize.DefaultTimeoutConnect, userName, password, string.Empty, ref y));
		}

        /// <summary>
        /// Telnet接続状態確認
        /// </summary>
        /// <returns>成否</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsConnected()
		{

            TcpClient cSoc = this._socket;
            if (null == cSoc)
            {
                return (false);
            }
            // && binds tighter than ||. CmdReady also needs the socket to report Connected, but
            // CmdProgress alone returns true. During login _telsts is not CmdReady, so this
            // returns false.
            if (cSoc.Connected && StateTelnet.CmdReady == this._telsts || StateTelnet.CmdProgress == this._telsts)
            {
                return (true);
            }

            return (false);
		}

        /// <summary>
        /// Telnet切断
        /// </summary>
		public void Disconnect()
		{
			try 
			{
				Thread cTh = this._threadRecv;
				if (null != cTh) 
				{
					// The stop flag is set and the thread joined before the socket is shut down,
					// so ThreadRecvPacket has left its loop before the socket closes.
					this._threadRecvStopFlag = true;
					cTh.Join();
				}
				if (null != this._socket && this._socket.Connected) 
				{
					this._socket.Client.Shutdown(SocketShutdown.Both);
					this._socket.Client.Close();
				}
			} catch (Exception excep) 
			{
				this._lastErrorMessage = excep.Message;
				System.Diagnostics.Debug.WriteLine(excep.ToString());
				SharedInstance.AppLog.Write(string.Format("Telnet Disconnect error. Err:={0}", excep.ToString()));
			} finally
			{
				// State and socket are reset even when shutdown throws, so IsConnected returns
				// false afterwards.
				this._telsts = StateTelnet.None;
				this._socket = null;
			}
			return;
		}

        /// <summary>
        /// リモートコマンド実行
        /// </summary>
        /// <param name="strCmd">実行するコマンド</param>
        /// <param name="executeCmdAfterWaitTime">コマンド実行後の待機時間</param>
        /// <param name="replyTexts">応答バッファ</param>
        /// <param name="res">レスポンス文字列</param>
        /// <returns>STATUS:処理結果</returns>
        /// <remarks>
        /// ProtocolTelnet の SendCommandメソッドのオーバーロード
        /// </remarks>
        public int SendCommand(string strCmd, int executeCmdAfterWaitTime, string[] replyTexts, ref string res)
        {
            Int32 lRet = STATUS_SUCCESS;
            byte[] recvBuf = null;
            int n, c, z, len, buf_idx, send_len;
            bool bFind = false;
            byte[] byArry = null;
            object oEcho = null;

            // Null or empty replyTexts fall back to the fixed-wait overload, which sleeps for
            // executeCmdAfterWaitTime instead of searching the reply.
            if (null == replyTexts)
            {
                return (SendCommand(strCmd, executeCmdAfterWaitTime, ref res));
            }
            if (0 >= replyTexts.Length)
            {
                return (SendCommand(strCmd, executeCmdAfterWaitTime, ref res));
            }

            // Clearing first means only bytes that arrive after this command are searched for a
            // reply text.
            ClearRecvBuffer();
            try {
                oEcho = null;
                oEcho = this._optionTelnetArry[(int)OptionTelnet.LineMode];
                lRet = STATUS_SUCCESS;
                // The LineMode slot holds a bool. When it is true, the whole string goes out in
                // one Send, which appends CR and NUL. When it is false, each char is cast to one
                // byte, which keeps only its low 8 bits, and sent alone with a 100 ms pause
                // between keys: a 10-character command spends about 900 ms in pauses.
                if ((bool)oEcho)
                {
                    /** Echo back on. */
                    lRet = Send(strCmd);
                    if (STATUS_SUCCESS != lRet)
                    {
                        // Send failures inside the try are thrown as TelnetException so the catch
                        // below returns the Send status code.
                        throw (new TelnetException(lRet));
                    }
                }
                else
                {
                    /** Echo back off. */
                    byArry = new byte[1];
                    send_len = strCmd.Length;
                    char[] cRetChar = strCmd.ToCharArray();
                    for (c = 0; c < send_len; c++)
                    {
                        byArry[0] = (byte)cRetChar[c];
                        n = Send(byArry);
                        if (STATUS_SUCCESS != n)
                        {
                            throw (new TelnetException(n));
                        }

                        z = c + 1;
                        if (z < send_len)
                        {
                            System.Threading.Thread.Sleep(WAIT_KEYINPUT);
                        }
                    }

                }
                bFind = false;
                DateTime sTime = DateTime.Now;
                recvBuf = null;
                while (!bFind)
                {
                    // The deadline is checked before each 300 ms sleep, so the wait can run past
                    // executeCmdAfterWaitTime by about one sleep. A reply text that is never seen
                    // gives STATUS_ERR_TIMEOUT with res left unchanged.
                    if (((DateTime.Now) - sTime).TotalMilliseconds > executeCmdAfterWaitTime)
                    {
                        return (STATUS_ERR_TIMEOUT);
                    }
                    System.Threading.Thread.Sleep(300);
                    recvBuf = GetRecvBufArray();
                    if (null == recvBuf)
                    {
                        continue;
                    }
                    bFind = false;
                    len = recvBuf.Length;
                    buf_idx = 0;
                    // Each pass rescans the whole joined buffer from index 0 and tries every reply
                    // text at every offset. The first offset where any text matches byte for byte
                    // ends the search.
                    while (buf_idx < recvBuf.Length && true != bFind)
                    {
                        try
                        {
                            foreach (string s in replyTexts)
                            {
                                // Reply texts are encoded as ASCII, where characters outside ASCII
                                // become '?'. They are compared with the raw received bytes,
                                // before escape stripping and decoding.
                                byArry = System.Text.Encoding.ASCII.GetBytes(s);
                                for (n = 0; n < byArry.Length; n++)
                                {
                                    z = buf_idx + n;
                                    // The len <= byArry.Length test means a text is found only
                                    // when the buffer is longer than the text. "Password:" is 9
                                    // bytes and needs at least 10 received bytes. An empty text
                                    // skips this loop and matches at once.
                                    if (len <= byArry.Length || z >= len || recvBuf[z] != byArry[n])
                                    {
                                        break;
                                    }
                                }
                                if (n >= byArry.Length)
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                        }
                        catch (Exception excep)
                        {
                            System.Diagnostics.Debug.WriteLine(excep.ToString());
                        }
                        buf_idx = buf_idx + 1;

                    }
                }
                // On a match the whole joined buffer, including text before the reply text,
                // becomes res after escape stripping and decoding. The list is then cleared for
                // the next command.
                DoEscapeSequence(ref recvBuf);
                res = ConvertCharset(recvBuf);
                ClearRecvBuffer();
                lRet = STATUS_SUCCESS;
            }
            catch (TelnetException excep)
            {
                lRet = excep.ErrorCode;
                SharedInstance.AppLog.Write(string.Format("Telnet Command execute error. Command:={0} Err:={1}", this._hideCommandLog ? "********" : strCmd, excep.ToString()));
            }
            catch (Exception excep)
            {
                lRet = STATUS_ERR_FATAL;
                this._lastErrorMessage = excep.Message;
                System.Diagnostics.Debug.WriteLine(excep.ToString());
                SharedInstance.AppLog.Write(string.Format("Telnet Command execute error. Command:={0} Err:={1}", this._hideCommandLog ? "********" : strCmd, excep.ToString()));
            }
            return (lRet);
		}

        /// <summary>
        /// リモートコマンド実行
        /// </summary>
        /// <param name="strCmd">実行するコマンド</param>
        /// <param name="executeCmdAfterWaitTime">コマンド実行後の待機時間</param>
        /// <param name="res">レスポンス文字列</param>
        /// <returns>STATUS:処理結果</returns>
        /// <remarks>
        /// ProtocolTelnet の SendCommandメソッドのオーバーロード
        /// </remarks>
        public int SendCommand(string strCmd, int executeCmdAfterWaitTime, ref string res)
        {
            Int32 lRet = STATUS_SUCCESS;
            byte[] recvBuf = null;
            int n, c, z;
            byte[] byArry = null;
            object oEcho = null;
            ClearRecvBuffer();
            try
            {
                oEcho = null;
                oEcho = this._optionTelnetArry[(int)OptionTelnet.LineMode];
                lRet = STATUS_SUCCESS;
                if ((bool)oEcho)
                {
                    /** Echo back on. */
                    lRet = Send(strCmd);
                    if (STATUS_SUCCESS != lRet)
                    {
                        throw (new TelnetException(lRet));
                    }

                }
                else
                {
                    /** Echo back off. */
                    byArry = new byte[1];
                    int send_len = strCmd.Length;
                    char[] cRetChar = strCmd.ToCharArray();
                    for (c = 0; c < send_len; c++)
                    {
                        byArry[0] = (byte)cRetChar[c];
                        n = Send(byArry);
                        if (STATUS_SUCCESS != n)
                        {
                            throw (new TelnetException(n));
                        }
                        z = c + 1;
                        if (z < send_len)
                        {
                            System.Threading.Thread.Sleep(WAIT_KEYINPUT);
                        }
                    }
                }
                // No reply text is searched for: the method sleeps the full wait and takes
                // whatever has been stored. If nothing was stored it returns
                // STATUS_ERR_RECV_TIMEOUT.
                System.Threading.Thread.Sleep(executeCmdAfterWaitTime);
                recvBuf = GetRecvBufArray();
                if (null == recvBuf)
                {
                    lRet = STATUS_ERR_RECV_TIMEOUT;
                    return (lRet);
                }

                // The list is cleared and the taken bytes go through DoNegotiation, which stores
                // their non-IAC bytes again. The second GetRecvBufArray therefore reads those
                // bytes plus anything the receive thread stored in the meantime.
                ClearRecvBuffer();
                byte[] cmd = recvBuf;
                DoNegotiation(cmd, cmd.Length);
                recvBuf = GetRecvBufArray();
                DoEscapeSequence(ref recvBuf);
                res = ConvertCharset(recvBuf);
                ClearRecvBuffer();
                lRet = STATUS_SUCCESS;
            }
            catch (TelnetException excep)
            {
                lRet = excep.ErrorCode;
                SharedInstance.AppLog.Write(string.Format("Telnet Command execute error. Command:={0} Err:={1}", strCmd, excep.ToString()));
            }
            catch (Exception excep)
            {
                lRet = STATUS_ERR_FATAL;
                this._lastErrorMessage = excep.Message;
                System.Diagnostics.Debug.WriteLine(excep.ToString());
                SharedInstance.AppLog.Write(string.Format("Telnet Command execute error. Command:={0} Err:={1}", strCmd, excep.ToString()));
            }
            return (lRet);
		}

        /// <summary>
        /// リモートコマンド実行
        /// </summary>
        /// <param name="strCmd">実行するコマンド</param>
        /// <param name="res">レスポンス文字列</param>
        /// <returns>STATUS:実行結果</returns>
        /// <remarks>
        /// ProtocolTelnet の SendCommandメソッドのオーバーロード
        /// </remarks>
        public int SendCommand(string strCmd, ref string res)
		{
			// Uses the fixed 5000 ms wait of WAIT_CMDDEFAULT.
			return (SendCommand(strCmd, WAIT_CMDDEFAULT, ref res));
		}
        #endregion

        /// <summary>
        /// オプション状態取得
        /// </summary>
        /// <param name="option">動作オプション</param>
        /// <param name="value">オプションの値</param>
        /// <returns>STATUS:処理結果</returns>
        public int GetOption(OptionTelnet option, ref Object value)
		{
            int lRet = STATUS_ERR_PARA;

            // Any value below Max (255) is accepted, so a slot that was never set returns null.
            if (OptionTelnet.Max > option)
            {
                value = this._optionTelnetArry[(int)option];
                lRet = STATUS_SUCCESS;
            }
			return (lRet);
		}

        /// <summary>
        /// オプション状態設定
        /// </summary>
        /// <param name="option">動作オプション</param>
        /// <param name="value">オプションの値</param>
        /// <returns>STATUS:処理結果</returns>
        public int SetOption(OptionTelnet option, Object value)
		{
            Int32 lRet = STATUS_ERR_PARA;

            if (OptionTelnet.Max > option)
			{
                // The value is stored before any type check or sending, so it stays in the table
                // even when this method returns an error.
                this._optionTelnetArry[(int)option] = value;
                byte[] optionArry;
                Int32 n;
                if (OptionTelnet.LineMode == option) 
				{
                    // While connected, LineMode sends IAC WILL and waits up to 3000 ms for an
                    // answer. The stored value is then replaced by whatever _allowOption holds
                    // when the wait ends: a DO for this option sets it to true and any DONT sets
                    // it to false.
                    if (true == IsConnected()) 
					{
						int to = (int)BusAdminWait.TELNET_OPTIONNEGO;
                        n = SendOptionWILL((byte)OptionTelnet.LineMode, to);
						if (STATUS_SUCCESS != n) 
						{
							return (n);
						}
                        this._optionTelnetArry[(int)OptionTelnet.LineMode] = this._telnetOption._allowOption;
					}
				} 
				else if (OptionTelnet.ScreenCharacters == option) 
				{
					// ScreenCharacters needs a System.Drawing.Size. Any other type returns
					// STATUS_ERR_PARA, but the value has already been stored above.
					if (typeof(Size) != value.GetType()) 
					{
                        return STATUS_ERR_PARA;
					}
					Size size = (Size)value;
					if (true == IsConnected()) 
					{
						// The subnegotiation body is the option byte, then width and height, each
						// as two bytes with a zero high byte. Only 0..255 survive the byte cast:
						// Size(80, 24) sends 31 0 80 0 24, and a width of 300 is sent as 44.
						optionArry = new byte[5];
						optionArry[0] = (byte)OptionTelnet.ScreenCharacters;
						optionArry[1] = 0x00;
						optionArry[2] = (byte)size.Width;
						optionArry[3] = 0x00;
						optionArry[4] = (byte)size.Height;
                        int to = (int)BusAdminWait.TELNET_OPTIONNEGO;
						n = SendOptionSB(optionArry, to);
						if (STATUS_SUCCESS != n) 
						{
							return (n);
						}
                        // After a send while connected, the slot holds the bool _allowOption
                        // instead of the Size.
                        this._optionTelnetArry[(int)OptionTelnet.ScreenCharacters] = this._telnetOption._allowOption;
					}
				}
                lRet = STATUS_SUCCESS;
			}
            return (lRet);
		}
        /// <summary>
        /// Telnet動作用オプションの実投入
        /// </summary>
        /// <param name="optionArry">オプション配列</param>
        /// <param name="timeout">タイムアウト</param>
        /// <returns>STATUS:処理結果</returns>
		protected int SendOptionWILL(byte[] optionArry, Int32 timeout)
		{
			Int32 lRet;
			Int32 n;

            Int32 optionCnt = optionArry.Length;
            
            // Options are sent in array order, stopping at the first non-success result.
            for (n = 0; n < optionCnt; n++) 
			{
				lRet = SendOptionWILL(optionArry[n], timeout);
				if (STATUS_SUCCESS != lRet) 
				{
					return (lRet);
				}
			}

			return (STATUS_SUCCESS);
		}
        /// <summary>
        /// Telnet動作用オプションの実投入
        /// </summary>
        /// <param name="option">Telnet動作用のオプション</param>
        /// <param name="timeout">タイムアウト</param>
        /// <returns>STATUS:処理結果</returns>
		protected int SendOptionWILL(byte option, Int32 timeout)
		{
            byte[] optionArry;
            // The list is cleared and _option is recorded before sending, so do_opt_do can
            // recognise the server's DO for this option.
            this.ClearRecvBuffer();
            this._telnetOption._option = option;
			optionArry = new byte[3];
            optionArry[0] = TELNET_IAC;
            optionArry[1] = TELNET_WILL;
            optionArry[2] = option;

            DateTime sTime;
			TelnetOption cOpt;

			Int32 lRet = Send(optionArry);
            if (STATUS_SUCCESS != lRet) 
			{
				return (lRet);
			}
			
            DateTime hTime = DateTime.Now;
			sTime = DateTime.Now;

			Boolean bResponsed;
			// The wait polls _responsed under the TelnetOption lock without sleeping until it is
			// true or timeout ms pass. Success is returned either way, so the outcome has to be
			// read from _allowOption.
			while (timeout > (sTime - hTime).TotalMilliseconds) 
			{
				Monitor.Enter(this._telnetOption);
				cOpt = this._telnetOption;
				bResponsed = cOpt._responsed;
				Monitor.Exit(cOpt);
				if (bResponsed) 
				{
					break;
				}
				sTime = DateTime.Now;
			}
            
			return (STATUS_SUCCESS);
		}

        /// <summary>
        /// Telnet動作用オプションの実投入
        /// </summary>
        /// <param name="optionArry">オプション配列</param>
        /// <param name="timeout">タイムアウト</param>
        /// <returns>STATUS:処理結果</returns>
        protected int SendOptionSB(byte[] optionArry, Int32 timeout)
		{
            // Frames the body as IAC SB body IAC SE, copying the body bytes unchanged.
            System.Collections.Generic.List<byte> command = new System.Collections.Generic.List<byte>();
			
			command.Add(TELNET_IAC);
			command.Add(TELNET_SB);
			Int32 tmp = optionArry.Length;
			for (Int32 n = 0; n < tmp; n++) 
			{
				command.Add(optionArry[n]);
			}
			command.Add(TELNET_IAC);
			command.Add(TELNET_SE);

			Int32 lRet = Send(command.ToArray());
			if (STATUS_SUCCESS != lRet) 
			{
				return (lRet);
			}

			DateTime sTime;
			DateTime hTime = DateTime.Now;
			sTime = DateTime.Now;

			Boolean bResponsed;
			TelnetOption cOpt;
			// Same polling wait as SendOptionWILL; success is returned whether or not a response
			// arrived.
			while (timeout > (sTime - hTime).TotalMilliseconds) 
			{
				Monitor.Enter(this._telnetOption);
				cOpt = this._telnetOption;
				bResponsed = cOpt._responsed;
				Monitor.Exit(cOpt);
				if (bResponsed) 
				{
					break;
				}
				sTime = DateTime.Now;
			}
			return (STATUS_SUCCESS);
		}

		#region Utility
        /// <summary>
        /// 受信処理用スレッド
        /// </summary>
        private void ThreadRecvPacket()
		{
            Int32 lRet = STATUS_SUCCESS;
			byte[] recvBuf = null;

			while (true != this._threadRecvStopFlag) 
			{
				// Every exception in the loop is swallowed, so the thread keeps running until the
				// stop flag is set.
				try 
				{
					// While _telsts is None, and after a failed or empty read, the loop sleeps 100
					// ms. When data keeps arriving it reads again without sleeping.
					if (this._telsts < StateTelnet.Negosiating) 
					{
						System.Threading.Thread.Sleep(WAIT_RECVLOOP);
						continue;
					}
					lRet = Recv(ref recvBuf);
					if (STATUS_SUCCESS != lRet) 
					{
						System.Threading.Thread.Sleep(WAIT_RECVLOOP);
						continue;
					}
					if (null == recvBuf) 
					{
						System.Threading.Thread.Sleep(WAIT_RECVLOOP);
						continue;
					}
					
					// Routing depends only on the first byte. A chunk that starts with IAC goes
					// through DoNegotiation, which stores its trailing text. Any other chunk is
					// stored whole, even if IAC commands appear later in it.
					if (TELNET_IAC == recvBuf[0]) 
					{
						byte[] recv = recvBuf;
						
						DoNegotiation(recv, recv.Length);
					} 
					else 
					{
						byte[] z = recvBuf;
						StockRecvBuffer(z, z.Length);
					}
				} catch (Exception) 
				{
				}
			}
		}

        /// <summary>
		/// AsyncCallback: 送信完了コールバック
        /// </summary>
        /// <remarks>
        /// System::Net::Socket::AsyncCallback は別名 System::AsyncCallback
        /// </remarks>
        private void CallbackSendAsync(IAsyncResult ar)
		{
			try 
			{
                int n = ((TcpClient)(ar.AsyncState)).Client.EndSend(ar);
			} catch (Exception excep) 
			{
				System.Diagnostics.Debug.WriteLine(excep.ToString());
			} finally
			{
                // Placed in finally so the SendPacket event is set even when EndSend throws, which
                // lets the waiting Send return.
                this.Lock(false, LockType.SendPacket);
			}
		}
		
		/// <summary>
		/// ロック、ロック解除要求
		/// </summary>
		private void Lock([MarshalAs(UnmanagedType.U1)] bool bLock, LockType lockType)
		{
			// Only SendPacket and RecvPacket index the event table; Max and any larger value are
			// ignored.
			if ((uint)lockType > (uint)LockType.RecvPacket) 
			{
				return;
			}

			if (bLock) 
			{
				// Lock(true) blocks until the event is set and then resets it, so the next
				// Lock(true) waits again. Lock(false) sets it. Together they pass a one-time
				// signal from the callback to the sender.
				this._lockEventTable[(int)lockType].WaitOne();
				this._lockEventTable[(int)lockType].Reset();
			} 
			else 
			{
				this._lockEventTable[(int)lockType].Set();
			}

			return;
		}

		/// <summary>
		/// 文字列データ送信
		/// </summary>
		/// <param name="strText">送信文字列</param>
		/// <returns>STATUS:処理結果</returns>
		/// <remarks>
		/// Extent some send byte array.(To send blank return piece of the tape.)
		/// </remarks>
		private int Send(string strText)
		{
            byte[] byArry = null;
            // Appends CR and then a NUL byte: "show" becomes the six bytes s h o w CR NUL.
            // Encoding.ASCII turns characters outside ASCII into '?'.
            strText += "\r";
			byArry = System.Text.Encoding.ASCII.GetBytes(strText);
			Array.Resize(ref byArry, byArry.Length + 1);
            byArry[byArry.Length - 1] = 0;

			return (Send(byArry));
		}
		/// <summary>
		/// バイト配列送信
		/// </summary>
		/// <param name="sendBuf">送信バッファ</param>
		/// <returns>STATUS:処理結果</returns>
		private int Send(byte[] sendBuf)
		{
			if (false == this._socket.Connected) 
			{
				return STATUS_ERR_CONN;
			}
            // The socket is passed as the async state so the callback can call EndSend on it.
            // Lock(true) then waits for that callback, so Send returns only after the send
            // completed or failed, and it reports success either way.
            this._socket.Client.BeginSend(sendBuf, 0, sendBuf.Length, SocketFlags.None, new AsyncCallback(this.CallbackSendAsync), this._socket);
            this.Lock(true, LockType.SendPacket);
            return STATUS_SUCCESS;
		}

		/// <summary>
		/// byte配列データ受信
		/// </summary>
		/// <param name="recvBuf">受信バッファ</param>
		/// <returns>STATUS:処理結果</returns>
		private int Recv(ref byte[] recvBuf)
		{
            byte[] byArry = null;
            int iLen;
			if (null == this._socket) 
			{
                return STATUS_ERR_CONN;
			}
			if (false == this._socket.Connected) 
			{
				return STATUS_ERR_CONN;
			}
			// Only bytes that have already arrived are read, so when nothing is waiting the method
			// returns STATUS_ERR_RECV_NODATA instead of blocking.
			if (0 >= this._socket.Available) 
			{
                return STATUS_ERR_RECV_NODATA;
			}
			byArry = new byte[this._socket.Available];
			try {
                iLen = this._socket.Client.Receive(byArry, 0, this._socket.Available, SocketFlags.None);
				// A zero-length read or an exception gives STATUS_ERR_RECV. Otherwise the array is
				// trimmed to the number of bytes actually read.
				if (0 >= iLen) 
				{
                    return STATUS_ERR_RECV;
				}
				Array.Resize(ref byArry, iLen);
			} catch (Exception excep) 
			{
				this._lastErrorMessage = excep.Message;
				System.Diagnostics.Debug.WriteLine(excep.ToString());
                return STATUS_ERR_RECV;
			}
			
			recvBuf = byArry;
			return STATUS_SUCCESS;
		}
		/// <summary>
		/// Telnetネゴシエーション
		/// </summary>
		/// <param name="buf">受信データ</param>
		/// <param name="validLen">有効データ長</param>
		private void DoNegotiation(byte[] buf, Int32 validLen)
		{
			int n;
            byte val;
            // Each byte advances the shared _optsts state. IAC moves from idle to STS_IAC, the
            // next byte selects DO, DONT, WILL, WONT or SB, and the option byte after that is
            // answered by the matching do_opt_ handler, which returns to idle on success. Example:
            // IAC DO 24 sends back IAC WILL 24.
            for (n = 0; n < validLen; n++) 
			{
				val = buf[n];
				StateOptionNegotiate nStatus = this._optsts;

                if (StateOptionNegotiate.STS_IDLE == nStatus) 
				{
					// do_opt_idle returns false for every byte, so the loop always runs to
					// validLen.
					if (do_opt_idle(val)) break;
				} 
				else if (nStatus == StateOptionNegotiate.STS_IAC) 
				{
					do_opt_iac(val);
				} 
				else if (nStatus == StateOptionNegotiate.STS_DONT) 
				{
					do_opt_dont(val);
				} 
				else if (nStatus == StateOptionNegotiate.STS_DO) 
				{
					do_opt_do(val);
				} 
				else if (nStatus == StateOptionNegotiate.STS_WONT) 
				{
					do_opt_wont(val);
				} 
				else if (nStatus == StateOptionNegotiate.STS_WILL) 
				{
					do_opt_will(val);
				} 
				else if (nStatus == StateOptionNegotiate.STS_SB) 
				{
					// In STS_SB only a TTYPE byte calls a handler. Any other byte leaves the state
					// at STS_SB.
					if (val == OPT_TTYPE)
					{
                        do_opt_type(buf, n, validLen);
					}
				}
			}
			// Text bytes collected while idle are stored as one chunk after the whole buffer has
			// been processed.
			if (0 < this._neg_buf.Count) 
			{
				StockRecvBuffer(this._neg_buf.ToArray(), this._neg_buf.Count);
				this._neg_buf.Clear();
			}
		}

		/// <summary>
        /// Telnetネゴシエーション
		/// </summary>
		/// <param name="buf">受信データ</param>
        private void DoNegotiation(byte[] buf)
		{
            DoNegotiation(buf, buf.Length);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		private bool do_opt_idle(byte c)
		{
			// IAC starts a command after emptying _neg_buf; every other byte is kept as text.
			if (c == TELNET_IAC) 
			{
				this._neg_buf.Clear();
				this._optsts = StateOptionNegotiate.STS_IAC;
			} 
			else 
			{
				this._neg_buf.Add(c);
			}
			return (false);
		}

		private void do_opt_iac(byte c)
		{
            // Bytes other than these five command codes return to idle and are not stored as text.
            if (TELNET_DONT == c) 
			{
				this._optsts = StateOptionNegotiate.STS_DONT;
            } 
			else if (TELNET_DO == c) 
			{
				this._optsts = StateOptionNegotiate.STS_DO;
            } 
			else if (TELNET_WONT == c) 
			{
				this._optsts = StateOptionNegotiate.STS_WONT;
            } 
			else if (TELNET_WILL == c) 
			{
				this._optsts = StateOptionNegotiate.STS_WILL;
            } 
			else if (TELNET_SB == c) 
			{
				this._optsts = StateOptionNegotiate.STS_SB;
            } 
			else 
			{
				this._optsts = StateOptionNegotiate.STS_IDLE;
			}
				
			return;
		}

		private Int32 do_opt_dont(byte c)
		{
			TelnetOption cOpt = this._telnetOption;
			// A DONT marks the pending option as refused and answered, whatever option byte it
			// names, and then replies WONT for that byte.
			if (null != (object)cOpt) 
			{
				Monitor.Enter(cOpt);
				this._telnetOption._allowOption = false;
				this._telnetOption._responsed = true;
				Monitor.Exit(this._telnetOption);
			}
			byte[] bArry1 = new byte[3];
            bArry1[0] = TELNET_IAC;
            bArry1[1] = TELNET_WONT;
			bArry1[2] = c;
			Int32 lRet = Send(bArry1);
            if (STATUS_SUCCESS != lRet) 
			{
				return (lRet);
			}
			this._optsts = StateOptionNegotiate.STS_IDLE;
            return (STATUS_SUCCESS);
		}

		private Int32 do_opt_do(byte c)
		{
			List<byte> command = new List<byte>();
			command.Add(TELNET_IAC);
            TelnetOption cOpt = this._telnetOption;
            if (null != (object)cOpt)
            {
                // The TelnetOption lock is held while the reply is chosen, the same lock
                // SendOptionWILL takes while polling _responsed.
                Monitor.Enter(cOpt);  
            }
            // ECHO is refused with WONT; SGA, TTYPE and NAWS are accepted with WILL. Any other
            // option gets WILL only if it equals the option last requested by SendOptionWILL,
            // which also marks it allowed and answered; otherwise it gets WONT. While
            // _telnetOption is still null, as during the login banner, those other options always
            // get WONT.
            if (OPT_ECHO == c) 
			{
                command.Add(TELNET_WONT); 
            } 
			else if (OPT_SGA == c) 
			{
                command.Add(TELNET_WILL);
            } 
			else if (OPT_TTYPE == c) 
			{
                command.Add(TELNET_WILL);
            } 
			else if (OPT_NAWS == c) 
			{
                command.Add(TELNET_WILL);
            } 
			else 
			{
				cOpt = this._telnetOption;
				if (null != (object)cOpt) 
				{
					if (c == cOpt._option) 
					{
						cOpt._allowOption = true;
                        this._telnetOption._responsed = true;
                        command.Add(TELNET_WILL);
					} 
					else 
					{
                        command.Add(TELNET_WONT);
					}
				} 
				else 
				{
                    command.Add(TELNET_WONT);
				}
			}
			cOpt = this._telnetOption;
			if (null != (object)cOpt) 
			{
				Monitor.Exit(cOpt);
			}

			command.Add(c);

			Int32 lRet = Send(command.ToArray());
            if (STATUS_SUCCESS != lRet) 
			{
				return (lRet);
			}
			this._optsts = StateOptionNegotiate.STS_IDLE;

            return (STATUS_SUCCESS);
		}

		private Int32 do_opt_wont(byte c)
		{
			// Each WONT from the server is acknowledged with DONT for the same option.
			List<byte> command = new List<byte>();
			command.Add(TELNET_IAC);
			command.Add(TELNET_DONT);
			command.Add(c);

            if (STATUS_SUCCESS != Send(command.ToArray())) 
			{
                return STATUS_ERR_SEND;
			}
			this._optsts = StateOptionNegotiate.STS_IDLE;

            return (STATUS_SUCCESS);
		}
		
		private Int32 do_opt_will(byte c)
		{
			List<byte> command = new List<byte>();

			command.Add(TELNET_IAC);
			// All three branches add DO, so every WILL from the server is accepted.
			if (OPT_ECHO == c) 
			{
                command.Add(TELNET_DO);
            } 
			else if (OPT_SGA == c) 
			{
                command.Add(TELNET_DO);
            } 
			else 
			{
                command.Add(TELNET_DO);
			}
			command.Add(c);
			if (STATUS_SUCCESS != Send(command.ToArray())) 
			{
                return STATUS_ERR_SEND;
			}
            this._optsts = StateOptionNegotiate.STS_IDLE;
			return (STATUS_SUCCESS);
		}

		/// <summary>
		/// 端末タイプ(VT100)を応答する
		/// </summary>
		/// <param name="buf">受信データ</param>
		/// <param name="pos">端末タイプオプションの位置</param>
		/// <param name="len">有効データ長</param>
		private Int32 do_opt_type(byte[] buf, Int32 pos, Int32 len)
		{	
			// pos is the TTYPE byte. Only TTYPE SEND IAC SE, all inside the same buffer, is
			// answered, with IAC SB TTYPE IS "VT100" IAC SE. Whatever follows, the state returns
			// to idle and _telsts becomes Negosiated.
			int n = pos + 3;
            if (n < len && TTYPE_SEND == buf[pos + 1]
                && TELNET_IAC == buf[pos + 2] && TELNET_SE == buf[n])
            {
                byte[] byArry = new byte[11];
                byArry[0] = TELNET_IAC;
                byArry[1] = TELNET_SB;
                byArry[2] = OPT_TTYPE;
                byArry[3] = TTYPE_IS;
                byArry[4] = (Byte)'V';
                byArry[5] = (Byte)'T';
                byArry[6] = (Byte)'1';
                byArry[7] = (Byte)'0';
                byArry[8] = (Byte)'0';
                byArry[9] = TELNET_IAC;
                byArry[10] = TELNET_SE;
                if (STATUS_SUCCESS != Send(byArry))
                {
                    return (STATUS_ERR_SEND);
                }
            }
            this._optsts = StateOptionNegotiate.STS_IDLE;
            this._telsts = StateTelnet.Negosiated;
            return (STATUS_SUCCESS);
		}
		
		/// <summary>
		/// 受信データからエスケープシーケンスを取り除く
		/// </summary>
		/// <param name="buf">受信データ</param>
		/// <returns>STATUS:処理結果、非STATUS=エラー</returns>
		private Int32 DoEscapeSequence(ref byte[] buf)
		{
            // Compacts buf in place, reading at n and writing at j, then resizes it to j. An ESC
            // byte is dropped and sets bFoundEscSeq. The next byte decides how many following
            // bytes are skipped as well, and any non-ESC byte clears the flag again. Bytes outside
            // a sequence are copied. Example: ESC ( B drops all three bytes.
            Boolean bFoundEscSeq = false;
			Int32 n, j;
            Int32 val;
			if (null == (object)buf) 
			{
                return STATUS_ERR_PARA;
			}
			byte[] retCmd = buf;
			j = 0;	
			for (n = 0; n < retCmd.Length; n++) 
			{
				val = retCmd[n];
				if (0x1b == val) 
				{
					bFoundEscSeq = true;
				} 
				else 
				{
					switch (val) 
					{
                        case 0x01:
                        case 0x02:
                        case 0x03:
                        case 0x04:
                        case 0x06:
                        case 0x07:
                        case 0x08:
                        case 0x09:
                        case '(':
                        case ')':
                        case '*':
                        case '+':
                        case ',':
                        case '-':
                        case '.':
                        case '/':
						{
                                if (!bFoundEscSeq)
								{
									retCmd[j] = (byte)val;
									j++;
									break;
								}
                                n++;
								break;	
						}
                        case '<':
						case 'A':
						case 'B':
						case 'C':
						case 'D':
						case 'E':
						case 'F':
						case 'G':
						case 'H':
						case 'I':
						case 'J':
						case 'K':
						case 'L':
						case 'M':
						case 'N':
						case 'O':
						case 'P':
						case 'V':
						case 'W':
						case 'Y':
						case 'Z':
						case '\\':
						case ']':
						case 'c':
						case 'l':
						case 'm':
						case 'n':
						case 'o':
						case '|':
						case '}':
						case '~':
						{
                                if (! bFoundEscSeq)
								{
									retCmd[j] = (byte)val;
									j++;
									break;
								}
                                n++;
								break;
						}
                        // Form feed and space are copied only outside a sequence; after ESC only
                        // the byte itself is dropped.
                        case 0x0c:
                        case ' ':
						{
                                if (! bFoundEscSeq)
								{
									retCmd[j] = (byte)val;
									j++;
								}
								break;
						}
                        case '#':
						{
                                if (! bFoundEscSeq)
								{
									retCmd[j] = (byte)val;
									j++;
									break;
								}
								if (!char.IsDigit((Char)val)) 
								{
                                    break;
								}
                                n++;
								break;
						}
                        case '$':
						{
                                if (! bFoundEscSeq)
								{
									retCmd[j] = (byte)val;
									j++;
									break;
								}
                                n++;
								if (char.IsDigit((Char)retCmd[n])) 
								{
                                    break;
								}
                                n++;
								break;
						}
                        case '%':
						{
                                if (! bFoundEscSeq)
								{
									retCmd[j] = (byte)val;
									j++;
									break;
								}
                                n++;
								if ((byte)'!' == retCmd[n]) 
								{
                                    n++;
								}
								if (char.IsDigit((Char)retCmd[n])) 
								{
                                    n++;
								}
								break;
						}
                        // After ESC this skips a CSI sequence: up to two digits, an optional ';',
                        // and up to two more digits. The loop's own n++ then steps over the final
                        // letter. ESC [ 3 2 ; 4 0 m and ESC [ 2 J are removed completely.
                        case '[':
						{
                                if (! bFoundEscSeq)
								{
									retCmd[j] = (byte)val;
									j++;
									break;
								}
                                n++;
								if (char.IsDigit((Char)retCmd[n])) 
								{
                                    n++;
								}
								if (char.IsDigit((Char)buf[n])) 
								{
                                    n++;
								}
								retCmd = buf;
								if ((byte)';' != retCmd[n]) 
								{
                                    break;
								}
                                n++;
								if (char.IsDigit((Char)retCmd[n])) 
								{
                                    n++;
								}
								if (!char.IsDigit((Char)buf[n])) 
								{
                                    break;
								}
                                n++;
								break;
						}
						default:
                        {
                            retCmd[j] = (byte)val;
                            j++;
							break;
						}
					}
					bFoundEscSeq = false;
				}
			}
			// buf is passed by ref, so the caller sees the shorter array with only the kept bytes.
			Array.Resize(ref buf, j);

			return (STATUS_SUCCESS);
		}
		
		/// <summary>
		/// 検索バイト配列のいずれかのバイトが最初に現れる位置を求める
		/// </summary>
		private Int32 FindByteArray(byte[] bufArry, Int32 nStartPos, byte[] findByteArry)
		{
			int i;
            int j;
			int arryLen;
            int findLen = findByteArry.Length;
            // Search bytes are tried in order, and the first one found anywhere in the buffer
            // wins, scanning from index 0: searching "ab" for the bytes {'b','a'} returns 1.
            for (arryLen = 0; arryLen < findLen; arryLen++) 
			{
				byte b = findByteArry[arryLen];
				i = -1;
				for (j = 0; j < bufArry.Length; j++) 
				{
					if (b == bufArry[j]) 
					{
						i = j;
						break;
					}
				}
				if (0 <= i) 
				{
					return i;
				}
			}
			return (-1);
		}
		
		/// <summary>
		/// 指定バイトが最初に現れる位置を求める
		/// </summary>
		private Int32 FindByteArray(byte[] bufArry, Int32 nStartPos, byte findByte)
		{
			Int32 i;
			Int32 len = bufArry.Length;
			for (i = 0; i < len; i++) 
			{
				if (findByte == bufArry[i]) 
				{
					return (i);
				}
			}
			return (-1);
		}

		/// <summary>
		/// 何も受信バッファリストから、byte[] 配列に入れ替える。
		/// </summary>
		private byte[] GetRecvBufArray()
		{
			byte[] byRecvBuf;
			Int32 len, pos;

			
			// The lock is held across both passes, so the receive thread cannot add a chunk
			// between measuring and copying. The list is left intact; callers empty it with
			// ClearRecvBuffer.
			Monitor.Enter(this._recvBufList);
			// ###### バッファリストの要素数を求める
			len = 0;
			
			IEnumerator<byte[]> listEnum = this._recvBufList.GetEnumerator();
			while (listEnum.MoveNext()) 
			{
				byte[] w = listEnum.Current;
				if (null != w) 
				{
					len = w.Length + len;
				}
			}
			// Returns null when the stored chunks hold no bytes. Otherwise a new array holds the
			// chunks in arrival order, so chunks of 3 and 5 bytes give one 8-byte array.
			if (0 >= len)
			{
				//--- error buffer size none.
				Monitor.Exit(_recvBufList);
				
				return (null);
			}
			
			// ###### バッファリスト内の受信データを配列に詰め込む
			pos = 0;
			byRecvBuf = new byte[len];
			IEnumerator<byte[]> list2Enum = this._recvBufList.GetEnumerator();
			while (list2Enum.MoveNext()) 
			{
				byte[] val = list2Enum.Current;
				Array.Copy(val, 0, byRecvBuf, pos, val.Length);
				pos = val.Length + pos;
			}
			Monitor.Exit(this._recvBufList);

			
			return (byRecvBuf);
		}

		/// <summary>
		/// 受信バッファリストをクリアする。
		/// </summary>
		private void ClearRecvBuffer()
		{
			// Uses the same lock as StockRecvBuffer, so a chunk being added is either fully in the
			// list before the clear or added after it.
			Monitor.Enter(this._recvBufList);
			this._recvBufList.Clear();
			Monitor.Exit(this._recvBufList);
		}

		/// <summary>
		/// 文字データ変換(utf8 to unicode)
		/// </summary>
		/// <param name="srcBuf">受信データ</param>
		/// <returns>変換後の文字列、失敗時はString::Empty</returns>
		private string ConvertCharset(byte[] srcBuf)
		{
			/*
			 * _optionTelnetArry[(int)OptionTelnet.CHAR_CODE] 
			 *  == Telnet::OptionCharset::UTF8	utf8->unicode 
			 *  == Telnet::OptionCharset::Shift_JIS	shiftjis->unicode 
			 */

			char[] cBoth;
			char[] cVar2;
			
			cBoth = null;
			cVar2 = null;
            
			// The CharCode slot selects the decoder. A value other than the three OptionCharset
			// members returns string.Empty.
			OptionCharset newCh = (OptionCharset)this._optionTelnetArry[(int)OptionTelnet.CharCode];
			Int32 len = srcBuf.Length;
			string retStr = string.Empty;
            byte val;
			// UTF-8 text is decoded and then every NUL char is removed, so the CR NUL pairs that
			// Send appends leave no NUL in the result.
			if (OptionCharset.UTF8 == newCh) 
			{
				char[] cTemp = System.Text.Encoding.UTF8.GetString(srcBuf).ToCharArray();
				
				Int32 tmp = cTemp.Length;
				cBoth = new char[tmp];
				Int32 k = 0;
				Int32 n = 0;
				char cChar;
				if (0 < tmp) 
				{
					do {
                        cChar = cTemp[k];
						if ('\0' != cChar) 
						{
							cBoth[n] = cChar;
							n++;
						}
						k++;
					} while (k < tmp);
				}
				
				Array.Resize(ref cBoth, n);

				retStr = new string(cBoth);
			} 
			else if (OptionCharset.Shift_JIS == newCh) 
			{
                // Bytes are copied singly or in pairs, but every non-zero byte is copied in order,
                // so the effect is to drop NUL bytes before decoding: 0x41 0x00 0x42 decodes as
                // "AB". The char buffer is sized at twice the input length.
                byte[] byRetBuf = new byte[len];
				cVar2 = new char[(byRetBuf.Length) << 1];
				Int32 n = 0;
				Int32 z = 0;
				Int32 j;
				
				while (len > z) 
				{
					val = srcBuf[z];
					if (0 != val)
					{
						byRetBuf[n] = val;
						n++;
						j = z + 1;
						if (j < len && 0 != srcBuf[j]) 
						{
							z = z + 1;
							byRetBuf[n] = srcBuf[z];
							n++;
						}
					}
					z++;
				}
                Int32 tmp = System.Text.Encoding.GetEncoding("shift_jis").GetDecoder().GetChars(byRetBuf, 0, n, cVar2, 0);
				Array.Resize(ref cVar2, tmp);
				
				retStr = new string(cVar2);
				
			} 
			else if (OptionCharset.EUC == newCh) 
			{
				
				// EUC-JP decodes the bytes as they are, NUL bytes included.
				retStr = System.Text.Encoding.GetEncoding("EUC-JP").GetString(srcBuf);
				
			}
				
			return (retStr);
		}

		/// <summary>
		/// 受信データを受信バッファリストに格納する。
		/// </summary>
		/// <param name="bufArry">受信バッファ</param>
		/// <param name="bufLen">受信バッファのサイズ</param>
		private void StockRecvBuffer(byte[] bufArry, Int32 bufLen)
		{
			Monitor.Enter(_recvBufList);
			// Copies the first bufLen bytes, so later in-place changes to the caller's array, such
			// as DoEscapeSequence compacting it, do not alter the stored chunk.
			byte[] byArry = new byte[bufLen];
			Array.Copy(bufArry, byArry, bufLen);
			this._recvBufList.Add(byArry);
			Monitor.Exit(this._recvBufList);
		}
        #endregion  
    }
}
