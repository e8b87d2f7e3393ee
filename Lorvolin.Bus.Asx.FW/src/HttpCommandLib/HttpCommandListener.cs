/*
 * Runs an HTTP server on a background thread and turns each incoming request into an
 * HttpCommandArrval event. Start launches DoListener, which registers one prefix built from
 * ListeningUri and ListeningPort and then waits in GetContext for each request. Each request goes
 * to HttpCommandoAnalyzer; the event is raised only when the result is OK and a handler is
 * attached, and a response carrying the analyzer's status code is then written. Stop halts the
 * shared HttpListener, so the waiting GetContext throws and the thread ends through its catch.
 * CheckUsableListenePort is separate and probes a port with its own short-lived listener.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Threading;
using System.ComponentModel;
using Lorvolin.Bus.Asx.FW.APLogLib;				// ★[ASS]Neo ログサーバー対応

namespace Lorvolin.Bus.Asx.FW.HttpCommandLib
{
	/// <summary>
	/// HttpCommand受信（HttpServer機能）を提供するクラス
	/// </summary>
	public class HttpCommandListener : System.ComponentModel.Component
	{
		/// <summary>
		/// HttpCommand受信イベントハンドラ
		/// </summary>
		public delegate void HttpCommandEventHandler(object sender, HttpCommandEventArgs e);

		/// <summary>
		/// Http受信待ちポート番号格納
		/// </summary>
		private	int	_listeningPort;

		/// <summary>
		/// Http受信待ちURI格納
		/// </summary>
		private string _listeningUri = "http://+";

		/// <summary>
		/// Http通信オブジェクト
		/// </summary>
		private HttpListener _httpListener = new HttpListener();

		/// <summary>
		/// DoListener()を非同期で実行するThread格納
		/// </summary>
		private Thread _threadDoListener;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Http受信待ちポート番号プロパティ
		/// </summary>
		public int ListeningPort
		{
			// DoListener reads this only when it builds its prefix on the listener thread, so set
			// it before Start; a change made later does not affect a listener that is already
			// running.
			get
			{
				return _listeningPort;
			}
			set
			{
				this._listeningPort = value;
			}
        }

		/// <summary>
		/// Http受信待ちURIを設定取得
		/// VC++版の設定値優先のためURI昨日を上書き
		/// 基本的には使用しない！！
		/// </summary>
		public string ListeningUri
		{
			get
			{
				return this._listeningUri;
			}
			set
			{
                this._listeningUri = value;
			}
        }

        /// <summary>
        /// Raised on the background listener thread, not on the caller's thread, so handlers run
        /// there. An exception thrown by a handler is logged and swallowed.
        /// </summary>
        public event HttpCommandEventHandler HttpCommandArrval;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HttpCommandListener()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HttpCommandListener(System.ComponentModel.IContainer container)
		{
			///
			/// Windows.Forms クラス コンポジション デザイナ サポートに必要です。
			///
			container.Add(this);

			//
			// この呼び出しはデザイナで必要です。
			//
			InitializeComponent();
		}
		#endregion

		#region Start（リスニング開始）
		/// <summary>
		/// リスニング（Http待ち受け）を開始する。
		/// </summary>
		public void Start()
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "HttpCommandListener.Start()");
            
			_threadDoListener = new Thread(new ThreadStart(DoListener));
			// As a background thread it does not keep the process alive at exit while it is still
			// waiting in GetContext.
			_threadDoListener.IsBackground = true;
			_threadDoListener.Start();
        }
		#endregion

		#region Stop（リスニング停止）
		/// <summary>
		/// リスニング（Http待ち受け）を停止する。
		/// </summary>
		public void Stop()
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "HttpCommandListener.Stop()");
            
			if( this._threadDoListener != null )
			{			
				// Stopping the HttpListener makes the waiting GetContext in DoListener throw, and
				// the general catch there ends the thread. If Start was never called, or the
				// listener never began listening, nothing is done.
				if( _httpListener.IsListening )
				{
					// Httpサーバーを停止し、スレッドでDoListener()を終了させる
					_httpListener.Stop();
				}
			}
		}
		#endregion

		#region CheckUsableListenePort
		/// <summary>
		/// 指定ポート番号が使用可能かチェックする。
		/// </summary>
		/// <param name="listeningPort">チェックするポート番号</param>
		/// <returns>true:正常 false:失敗</returns>
		public bool CheckUsableListenePort(int listeningPort)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "HttpCommandListener.CheckUsableListenePort() port=" + listeningPort.ToString());

			HttpListener httpListener = new HttpListener();
			try
			{
				string checkPortUrl = "http://localhost:" + listeningPort.ToString() + "/";
				if (!HttpListener.IsSupported)
				{
					APLog.Print("TRACE", APLog.LogLevel.Debug, "HttpCommandListener.CheckUsableListenePort() 現在のOSではHttpListenerがサポートされていません");
					throw new Exception("現在のOSではHttpListenerがサポートされていません");
				}

				// prefix未指定状態でListenerを開始するとHTTP.SYSで例外発生
				// ※ただし、prefix情報を格納しなかったことによる例外なのでポート重複の判断には利用できない
				// prefix情報の格納先は、HttpCommandListenerオブジェクト handle　の_listner(C++でいうところのsock_)。
				httpListener.Prefixes.Add(checkPortUrl);
				// Start is the step that makes HTTP.SYS take the prefix. If the port is taken or
				// access is denied it throws, the catch returns false, and on success Close
				// releases the port at once.
				httpListener.Start();
				httpListener.Close();
			}
			catch (Exception ex)
			{
				APLog.Print("TRACE", APLog.LogLevel.Debug, "HttpCommandListener.CheckUsableListenePort() Error ポート番号重複可能性あり ★ex=" + ex.ToString());
				return false;
			}

			return true;
        }
		#endregion

		#region DoListener
		/// <summary>
		/// Http通信受付を行う。別スレッドとして起動する。
		/// (Threadを開始する場所が違うだけでC++版と同じ。）
		/// </summary>
		private void DoListener()
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "HttpCommandListener.DoListener()");

			try
			{
				// HTTPサーバーを開く
				bool bListenLoop = true;
				// Liss用URI
				string checkUri = _listeningUri + ":" + _listeningPort.ToString() + "/";

				if (!HttpListener.IsSupported)
				{
					throw new Exception("listeningUri");
				}

				if (checkUri == null || checkUri.Length == 0)
				{
					throw new ArgumentException("listeningUri");
				}

				_httpListener.Prefixes.Add(checkUri);
				// If another process holds the prefix, this throws into the final catch, so the
				// thread exits after logging and no events ever arrive.
				_httpListener.Start();

				// The loop is left only through an exception, such as the one Stop causes in
				// GetContext.
				while (bListenLoop)
				{
					// 着信データを受信する
					HttpListenerContext context = _httpListener.GetContext();
					HttpListenerRequest request = context.Request;
					HttpListenerResponse response = context.Response;

					APLog.Print("TRACE", APLog.LogLevel.Debug, "HttpCommandListener.DoListener() Url = " + request.Url.ToString());

					// CGI解析する
					HttpCommandoAnalyzer analyzer = new HttpCommandoAnalyzer(request);
                    
					// 解析エラー有無により制御は継続する
					// イベントハンドラは所属している画面（=ActiveXControl）が実体を持つ
					// jparmされている場合にのみ起動する　
					if(( analyzer.StatusCode == HttpStatusCode.OK ) &&
		  					( this.HttpCommandArrval != null ))			// イベント在線のしたのチェック
					{
                        // The nine-argument constructor sets PlayDateTime to DateTime.Now at the
                        // moment of dispatch.
                        HttpCommandEventArgs evt
                         = new HttpCommandEventArgs(analyzer.CgiType,
													analyzer.CommandoTyep,
													analyzer.PosInfos,
                                                    analyzer.AlarmFrameInfos,
													analyzer.ScreenCount,
													analyzer.GroupNo,
													analyzer.SequenceNo,
													analyzer.Interval,
													analyzer.JudgeScreenType );

						// A handler exception is logged here so the listen loop carries on.
						try
						{
							this.HttpCommandArrval(this, evt);
						}
						catch (Exception exHandler)
						{
							APLog.Print("TRACE", APLog.LogLevel.Debug, "HttpCommandListener.DoListener() Handler Exception = " + exHandler.ToString());
						}
					}

					// 【暫定対応NO２５】Httpエラーレスポンス応答
					try
					{
						// The body is the enum name of the status, so HttpStatusCode.OK gives
						// "OK", 2 UTF-8 bytes with ContentLength64 = 2. This is sent even when no
						// handler ran, and a write failure is only logged before the loop goes on.
						response.StatusCode = (int) analyzer.StatusCode;
						String responseString = analyzer.StatusCode.ToString();
						byte[] buffer = System.Text.Encoding.UTF8.GetBytes(responseString);
						response.ContentLength64 = buffer.Length;
						Stream output = response.OutputStream;
						output.Write(buffer, 0, buffer.Length);
						response.Close();
					}
					catch (Exception ex1)
					{
						APLog.Print("TRACE", APLog.LogLevel.Debug, "HttpCommandListener.DoListener() Exception = " + ex1.ToString());
					}
                }

				_httpListener.Stop();
			}
			catch (ThreadAbortException ex) 
			{
				// 起動したスレッドを終了させるためのThread.Abortによる例外を吸収する
				APLog.Print("TRACE", APLog.LogLevel.Debug, "HttpCommandListener.DoListener() ThreadAbortException = " + ex.ToString());
				// ResetAbort cancels the pending abort, so the thread ends normally from this
				// catch instead of the abort being raised again.
				Thread.ResetAbort();
            }
			catch (Exception ex)
			{
				APLog.Print("TRACE", APLog.LogLevel.Debug, "Catch HttpCommandListener.DoListener() Exception = " + ex.ToString());
			}
		}
#endregion

#region Dispose
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
        {
			if( disposing )
            {
				if (components != null) 
                {
					components.Dispose();
				}
			}

            base.Dispose( disposing );
		}
#endregion

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
