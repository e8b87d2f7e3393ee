/*
 * Wraps an AsyncTcpListener in a designer component that is configured by properties. Address,
 * port and client limit can change only while the component is stopped; their setters throw
 * otherwise. Start builds the listener on the resolved endpoint and subscribes to its
 * accept-completed event. Each accepted client is passed on through this component's
 * CompleteAccept event. When a completion brings no client, or nobody is subscribed, the listener
 * is torn down and the component goes back to the stopped state. Stop, the Disposed event and
 * Dispose all release the listener.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.SocketLib
{
  /// <summary>
  /// サーバーソケット用のコンポーネント
  /// </summary>
  public class SocketServerComponent : Component
  {
    /// <summary>
    /// クライアント数無制限を示す定数
    /// </summary>
    public const int ClientUnlimited = 0;

    /// <summary>
    /// ポート番号の最小値を表す定数
    /// </summary>
    public const int MinListenPortNo = 1;
    /// <summary>
    /// ポート番号の最大値を表す定数
    /// </summary>
    public const int MaxListenPortNo = 65535;

    /// <summary>
    /// 接続受入完了時に発生するイベント
    /// </summary>
    public event EventHandler<CompleteAcceptEventArgs> CompleteAccept;

    /// <summary>
    /// 1048576 bytes is 1024 × 1024, the 1M given in the property description.
    /// </summary>
    private const int DEFAULT_MAX_RECIEVE_BYTES = 1048576;

    /// <summary>
    /// Defaults to every local address. It becomes null only if it is set explicitly, and then the
    /// getter resolves an address through DNS.
    /// </summary>
    private IPAddress _listenIPAddress = IPAddress.Any;
    private int _listenport = MinListenPortNo;
    /// <summary>
    /// Zero means no limit (ClientUnlimited). The setter rejects negative values.
    /// </summary>
    private int _maxClient = 0;
    private int _defaultMaxReceiveBytes = DEFAULT_MAX_RECIEVE_BYTES;

    private bool _isStarted = false;
    /// <summary>
    /// Non-null only between a successful Start and the next Stop, teardown or Dispose.
    /// </summary>
    private AsyncTcpListener _listener = null;
    private Exception _listenError = null;

    #region コンストラクタ関連
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SocketServerComponent()
    {
      InitializeComponent();
      // This is a static, process-wide setting; it turns off the WinForms cross-thread check for
      // every control, not only those used with this component.
      Control.CheckForIllegalCrossThreadCalls = false;

      Disposed += new EventHandler(SocketServerComponent_Disposed);
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="container">当コンポーネントを格納するコンテナ</param>
    public SocketServerComponent(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
      Control.CheckForIllegalCrossThreadCalls = false;

      Disposed += new EventHandler(SocketServerComponent_Disposed);
    }
    #endregion

    /// <summary>
    /// クライアントからの接続を待機するIPアドレスを取得または設定します。
    /// </summary>
    [TypeConverter(typeof(IPAddressConverter))]
    [DefaultValue(null)]
    [Description("クライアントからの接続を待機するIPアドレスを取得または設定します。")]
    public IPAddress ListenIPAddress
    {
      get
      {
        // The designer sees the stored value, so a null stays null there and no DNS lookup runs at
        // design time.
        if (this.DesignMode)
        {
          return _listenIPAddress;
        }
        else if (_listenIPAddress == null)
        {
          // Takes the first address that DNS returns for the local host name; it throws if the
          // lookup fails or returns no address.
          return Dns.GetHostAddresses(Dns.GetHostName())[0];
        }
        else
        {
          return _listenIPAddress;
        }
      }
      set
      {
        if (_isStarted == true)
        {
          throw new SocketSettingAccessViolateException("ListenIpAddress");
        }
        else
        {
          _listenIPAddress = value;
        }
      }
    }

    /// <summary>
    /// クライアントからの接続を待機するポート番号を取得または設定します。
    /// </summary>
    [DefaultValue(MinListenPortNo)]
    [Description("クライアントからの接続を待機するポート番号を取得または設定します。")]
    public int ListenPort
    {
      get
      {
        return _listenport;
      }
      set
      {
        if (_isStarted == true)
        {
          throw new SocketSettingAccessViolateException("ListenPort");
        }
        else
        {
          // Port 0 is rejected, so the OS never picks an ephemeral port; the range is 1 to 65535
          // inclusive.
          if (value < MinListenPortNo || MaxListenPortNo < value)
          {
            string paramName = "ListenPort";
            string message = String.Format("指定できる範囲は{0}から{1}の範囲です。", MinListenPortNo, MaxListenPortNo);
            throw new ArgumentOutOfRangeException(paramName, value, message);
          }
          _listenport = value;
        }
      }
    }

    /// <summary>
    /// 接続可能なクライアント数を取得または設定します（デフォルトは無制限）。
    /// </summary>
    [DefaultValue(ClientUnlimited)]
    [Description("接続可能なクライアント数を取得または設定します（デフォルトは無制限）。")]
    public int MaxClient
    {
      get
      {
        return _maxClient;
      }
      set
      {
        if (_isStarted == true)
        {
          throw new SocketSettingAccessViolateException("MaxClient");
        }
        else
        {
          if (value < 0)
          {
            string paramName = "MaxClient";
            string message = String.Format("指定できる範囲は0、または{0}から{1}の範囲です。", ClientUnlimited, Int32.MaxValue);
            throw new ArgumentOutOfRangeException(paramName, value, message);
          }
          _maxClient = value;
        }
      }
    }

    /// <summary>
    /// Socket毎の、一度に受信できる最大バイト数のデフォルトを指定します（デフォルトは1M）。
    /// </summary>
    [DefaultValue(DEFAULT_MAX_RECIEVE_BYTES)]
    [Description("Socket毎の、一度に受信できる最大バイト数のデフォルトを指定します（デフォルトは1M）。")]
    public int DefaultMaxReceiveBytes
    {
      get
      {
        return _defaultMaxReceiveBytes;
      }
      set
      {
        // Accepts 0, or any value at or above AsyncSocketClient.RECEIVE_BUFFER_SIZE. Unlike the
        // other setters, this one may be changed while the component is listening.
        if (value != SocketServerComponent.ClientUnlimited && value < AsyncSocketClient.RECEIVE_BUFFER_SIZE)
        {
          string paramName = "MaxReceiveBytes";
          string message = String.Format("指定できる範囲は0、または{0}から{1}の範囲です。", AsyncSocketClient.RECEIVE_BUFFER_SIZE, Int32.MaxValue);
          throw new ArgumentOutOfRangeException(paramName, value, message);
        }
        _defaultMaxReceiveBytes = value;
      }
    }

    /// <summary>
    /// リッスン状態を取得します。
    /// </summary>
    [Browsable(false)]
    public bool IsStarted
    {
      get
      {
        return _isStarted;
      }
    }

    /// <summary>
    /// リッスン中に受け入れられた接続の数を取得します。
    /// </summary>
    [Browsable(false)]
    public int ConnectingClientCount
    {
      get
      {
        if (_isStarted)
        {
          // While listening, the count comes from the listener; when stopped it is 0.
          return _listener.SocketCount;
        }
        return 0;
      }
    }

    /// <summary>
    /// 接続受付スレッドで発生した例外を取得します。
    /// </summary>
    [Browsable(false)]
    public Exception ListenError
    {
      get
      {
        return _listenError;
      }
    }

    /// <summary>
    /// 待ち受け開始
    /// </summary>
    public void Start()
    {
      APLog.Print("TRACE", APLog.LogLevel.Debug, "SocketServerComponent.Start()");

      // A second Start while listening is ignored, not an error.
      if (_isStarted)
      {
        APLog.Print("TRACE", APLog.LogLevel.Debug, "SocketServerComponent.Start() - SocketServerComponent is started.");
        return;
      }

      try
      {
        // Clears the error from any earlier run so that ListenError reflects only this run.
        _listenError = null;

        TcpListener tcpListener = new TcpListener(this.ListenIPAddress, _listenport);
        // Reading LocalEndpoint back stores the address that was actually used. When the stored
        // address was null, this replaces it with the address resolved through DNS.
        _listenIPAddress = ((IPEndPoint)tcpListener.LocalEndpoint).Address;
        _listenport = ((IPEndPoint)tcpListener.LocalEndpoint).Port;

        _listener = new AsyncTcpListener(this, tcpListener);

        _listener.CompleteAccept += new EventHandler<CompleteAcceptEventArgs>(Listener_CompleteAccept);

        // Holding the same lock that Listener_CompleteAccept uses means a completion that arrives
        // during startup cannot tear down the listener until _isStarted has been set.
        lock (_listener)
        {
          _listener.Start();

          _isStarted = true;
        }
      }
      catch
      {
        // On any failure, the half-built listener is disposed and cleared and the original
        // exception is rethrown, which leaves the component stopped.
        _listener.Dispose();
        _listener = null;
        throw;
      }
    }

    /// <summary>
    /// 待ち受け停止
    /// </summary>
    public void Stop()
    {
      APLog.Print("TRACE", APLog.LogLevel.Debug, "SocketServerComponent.Stop()");

      if (_isStarted)
      {
        _listener.Dispose();
        _listener = null;

        _isStarted = false;
      }
    }

    private void Listener_CompleteAccept(object sender, CompleteAcceptEventArgs e)
    {
      // The listener's error is copied on every completion, so ListenError can be read after the
      // listener itself has gone.
      _listenError = _listener.ListenError;

      // Without a subscriber to CompleteAccept, even a successful accept goes to the teardown
      // branch and stops listening.
      if (e.SocketClient != null && CompleteAccept != null)
      {
        APLog.Print("TRACE", APLog.LogLevel.Debug, "SocketServerComponent.Listener_CompleteAccept() - Raise CompleteAccept event.");
        CompleteAccept(this, e);
      }
      else
      {
        lock (_listener)
        {
          APLog.Print("TRACE", APLog.LogLevel.Debug, "SocketServerComponent.Listener_CompleteAccept() - Stop listener.");

          // Listening stops here without a Stop call, so IsStarted turns false and the settings
          // can be changed again.
          _listener.Dispose();
          _listener = null;
          _isStarted = false;
        }
      }
    }

    private void SocketServerComponent_Disposed(object sender, EventArgs e)
    {
      // Component.Dispose raises Disposed, so disposing the component runs Stop through this
      // handler.
      Stop();
    }

    #region Componentクラスによって生成されたコード

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();

        if (_listener != null)
        {
          _listener.Dispose();
          _listener = null;
        }
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
    }
    #endregion
  }
}
