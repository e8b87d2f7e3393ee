/*
 * Polls one TCP connection from the control device every 10 ms and turns what it reads into events
 * for the upper layer. Each tick runs under one lock and does the following in order: accept or
 * confirm the connection, then read complete frames. Cu950KeyStatusController tracks held keys,
 * push-switch codes are handled locally (numeric entry, shift, reset, shuttle hold) and the rest
 * are forwarded through ReceiveMessage. The tick then sends due shuttling messages, drops listed
 * jog-dial keys and checks the timeouts. Writes to the device's LCD and LEDs go back through the
 * same transport. The timer is only enabled by a successful Start, and Stop, a new connection and
 * failure recovery all reset the session state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU950読み込みタイマクラス
    /// </summary>
    internal class Cu950ReadWriteTimer : IDisposable
    {
        /// <summary>
        /// 制御文字
        /// スタートオブテキスト
        /// </summary>
        private const char STX = (char)2;

        /// <summary>
        /// 制御文字
        /// エンドオブテキスト
        /// </summary>
        private const char ETX = (char)3;

        /// <summary>
        /// 桁表示
        /// 100000
        /// </summary>
        private const int DIGIT_DISPLAY = 100000;


        /// <summary>
        /// 接続タイムアウト
        /// 制御デバイス最大タイムアウト1
        /// The maximum timeout (in milliseconds) 10000
        /// </summary>
        private const int CONNECT_TIMEOUT = 10000;


        /// <summary>
        /// 接続タイムアウト2
        /// 制御デバイス最大タイムアウト2
        /// The maximum timeout (in milliseconds) 15000
        /// </summary>
        private const int CONNECT_TIMEOUT2 = 15000;

        /// <summary>
        /// 最大リトライ回数
        /// 12
        /// </summary>
        private const int CONTINUOUSCOUNT = 12;

        /// <summary>
        /// 数字キー最大保持時間
        /// The maximum timeout (in milliseconds) 20000
        /// </summary>
        private const int NUMERIC_TIMEOUT = 20000;

        /// <summary>
        /// 読み込み間隔
        /// The timer interval in milliseconds 10
        /// </summary>
        private const int READ_INTERVAL = 10;
        /// <summary>
        /// スレッド名
        /// </summary>
        public const string THREAD_NAME = "CU950ReadTimerThread";

        /// <summary>
        /// シャトルHold解除送信データ
        /// </summary>
        private const string CU650_KEY_STP = "C00";

        /// <summary>
        /// シャトリング送信データ先頭
        /// </summary>
        private const string SHUTTLING = "C";

        /// <summary>
        /// シャトリング停止送信データ
        /// </summary>
        private const string SHUTTLING_ZERO = "C00";

        /// <summary>
        /// ジョイスティック解除送信データ
        /// </summary>
        private const string JOYSTICK_KEY_END = "B@00000";

        /// <summary>
        /// 押釦スイッチ送信データ先頭
        /// </summary>
        private const string PUSHSWITCH = "A";

        /// <summary>
        /// 押釦スイッチ解除送信データ末尾
        /// </summary>
        private const string PUSHSWITCH_END = "-";

        /// <summary>
        /// LCD数値部表示コマンド
        /// </summary>
        private const string LCD_NUMBER = "b";

        /// <summary>
        /// LCD数値部表示ステータス
        /// </summary>
        private const string CU650_STATUS = "000000";

        /// <summary>
        /// LED表示コマンド
        /// </summary>
        private const string LCD_LED = "c";

        /// <summary>
        /// LED表示データ
        /// </summary>
        private const string CU650_DATA = "0000000000";

        /// <summary>
        /// Complete framed title message, STX and ETX included, written unchanged to the device by
        /// DisplayTitle each time a new connection is accepted.
        /// </summary>
        private readonly string LCD_TITLE = STX.ToString() + "aASM200              000000" + ETX.ToString();

        /// <summary>
        /// Counts expiries of the second connection deadline since the last new connection or the
        /// last ConnectTimeoutError; CheckConnectTimeout compares it with CONTINUOUSCOUNT - 1.
        /// </summary>
        private int errcounter;

        /// <summary>
        /// TCP通信構成要素
        /// </summary>
        private Cu950TcpTransport _tcpTransport;

        /// <summary>
        /// キー構成要素
        /// </summary>
        private Cu950KeyStatusController _key;

        /// <summary>
        /// 待ち受けポート番号
        /// 制御デバイス待受けポート番号
        /// </summary>
        private int _portNumber = ConstantManager.Instance.GetAsInt("Cu950PortNumber");


        /// <summary>
        /// 読み込みタイマ
        /// </summary>
        private System.Timers.Timer _readTimer;

        /// <summary>
        /// 動作停止フラグ
        /// </summary>
        private bool _stopFlag;

        /// <summary>
        /// オブジェクト
        /// </summary>
        private readonly object _lockObject = new object();

        /// <summary>
        /// 入力された数値
        /// -1：指定無し
        /// </summary>
        private int _inputNumber = -1;

        /// <summary>
        /// 署名認証制御オード受信タイムアウト時間
        /// </summary>
        private DateTime _linkCodeTimeout = DateTime.MaxValue;

        /// <summary>
        /// Second, longer deadline (CONNECT_TIMEOUT2) for the same control-code receipt; unlike the
        /// first it is re-armed after each expiry and drives errcounter. DateTime.MaxValue means
        /// not armed.
        /// </summary>
        private DateTime _linkCodeTimeout2 = DateTime.MaxValue;

        /// <summary>
        /// 数字キー操作タイムアウト時間
        /// </summary>
        private DateTime _numericKeyTimeout = DateTime.MaxValue;
        /// <summary>
        /// 破棄モードフラグ
        /// </summary>
        private bool _disposeDataMode;

        /// <summary>
        /// 受信データ通知イベント
        /// </summary>
        public event EventHandler<Cu950InternalEventArgs> ReceiveMessage;

        /// <summary>
        /// エラー通知イベント
        /// </summary>
        public event EventHandler<Cu950InternalEventArgs> Error;

        /// <summary>
        /// 押釦スイッチ間隔
        /// </summary>
        public ushort PushSwitchInterval
        {
            get
            {
                // The interval properties lock because the timer thread uses the key controller
                // during each tick under the same lock.
                lock (_lockObject)
                {
                    return _key.PushSwitchInterval;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _key.PushSwitchInterval = value;
                }
            }
        }

        /// <summary>
        /// ジョイスティック間隔
        /// </summary>
        public ushort JoystickInterval
        {
            get
            {
                lock (_lockObject)
                {
                    return _key.JoystickInterval;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _key.JoystickInterval = value;
                }
            }
        }

        /// <summary>
        /// シャトリング間隔
        /// </summary>
        public ushort ShuttlingInterval
        {
            get
            {
                lock (_lockObject)
                {
                    return _key.ShuttlingInterval;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _key.ShuttlingInterval = value;
                }
            }
        }

        /// <summary>
        /// ジョグダイアル間隔
        /// </summary>
        public ushort JogDialInterval
        {
            get
            {
                lock (_lockObject)
                {
                    return _key.JogDialInterval;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _key.JogDialInterval = value;
                }
            }
        }

        /// <summary>
        /// 破棄モード設定
        /// </summary>
        public bool DisposeDataMode
        {
            set
            {
                // While true, ReadMessage still reads each incoming frame but discards it with a
                // log line instead of passing it to the key controller and parser.
                lock (_lockObject)
                {
                    _disposeDataMode = value;
                }
            }
        }


        /// <summary>
        /// CU950読み込みタイマーのコンストラクタ
        /// </summary>
        public Cu950ReadWriteTimer()
        {
            _tcpTransport = new Cu950TcpTransport();

            _key = new Cu950KeyStatusController();

            _readTimer = new System.Timers.Timer();
            _readTimer.Elapsed += new ElapsedEventHandler(ReadTimerElapsed);
            _readTimer.Interval = READ_INTERVAL;
            // With AutoReset off the timer fires once per enable; ReadTimerElapsed re-enables it
            // at the end of each tick, so ticks never overlap and the 10 ms interval counts from
            // the end of the previous tick.
            _readTimer.AutoReset = false;
        }

        /// <summary>
        /// 動作開始メソッド
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool Start()
        {
            // Only ListenStart enables the timer and returns true; Listen (already listening)
            // returns false without any event, and the two port errors are reported through Error
            // before returning false.
            lock (_lockObject)
            {
                TcpListenerStatus ls = _tcpTransport.StartListener(_portNumber);

                switch (ls)
                {
                    case TcpListenerStatus.ListenStart:

                        /* 初期化 */
                        this.InitializeFields();

                        // The timer is enabled before _stopFlag is cleared, but a tick cannot run
                        // its body until this lock is released, by which time the flag is already
                        // false.
                        _readTimer.Enabled = true;
                        _stopFlag = false;
                        return true;

                    case TcpListenerStatus.PortNumberError:

                        /* ポート番号不正エラー通知 */
                        this.SendErrorToUpperLayer(ErrorType.PortNumberError);

                        return false;

                    case TcpListenerStatus.PortRepeatError:

                        /* ポート番号重複エラー通知 */
                        this.SendErrorToUpperLayer(ErrorType.PortRepeatError);

                        return false;
                    case TcpListenerStatus.Listen:
                        return false;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// 動作終了メソッド
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool Stop()
        {
            // The hold LED is switched off first, while the client still exists, because
            // StopListener closes the client and later writes would return false without sending.
            lock (_lockObject)
            {
                /* LCD文字列部表示要求 */
                if (_key.ShuttleHold == ShuttleHoldStatus.On)
                {
                    this.DisplayLed("0");
                }

                // If the transport was not listening, StopListener returns false and the timer,
                // stop flag and fields are left as they are.
                if (_tcpTransport.StopListener())
                {
                    _readTimer.Enabled = false;
                    _stopFlag = true;

                    this.InitializeFields();

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// 常設キー解除メソッド（押釦スイッチ・ジョイスティック）
        /// </summary>
        public void Clear()
        {
            // Releases go through ReleaseKey, the same path as timeout releases, so subscribers
            // receive the matching release events for held push switches and then joysticks.
            lock (_lockObject)
            {
                //押釦スイッチを解除する
                ReleaseKeepKey(KeyType.PushSwitch);


                //ジョイスティックを解除する
                ReleaseKeepKey(KeyType.Joystick);
            }
        }

        /// <summary>
        /// 数字キーリセットメソッド
        /// </summary>
        public void ClearNumericKey()
        {
            // Clears the entered number and its idle deadline and writes a blank number field;
            // with no client connected the write sends nothing.
            lock (_lockObject)
            {
                _numericKeyTimeout = DateTime.MaxValue;
                _inputNumber = -1;
                DisplayNumber();
            }
        }


        /// <summary>
        /// デバッグ表示メソッド
        /// </summary>
        public void Display()
        {
            lock (_lockObject)
            {
                _key.Display();
                _tcpTransport.Display();
            }
        }

        public void Dispose()
        {
            // Taking the lock makes disposal wait until any running tick has finished.
            lock (_lockObject)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        protected virtual void Dispose(bool disposing)
        {
            // Nulling _readTimer is what ReadTimerElapsed checks before scheduling the next tick.
            if (disposing)
            {
                if (_tcpTransport != null)
                {
                    _tcpTransport.Dispose();
                    _tcpTransport = null;
                }

                if (_readTimer != null)
                {
                    _readTimer.Enabled = false;
                    _readTimer.Dispose();
                    _readTimer = null;
                }
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitializeFields()
        {
            // Full session reset: both deadlines disarmed, no entered number, and the key
            // controller cleared. Used on start, stop, new connection, failure recovery and expiry
            // of the second deadline.
            _linkCodeTimeout = DateTime.MaxValue;

            _linkCodeTimeout2 = DateTime.MaxValue;

            _numericKeyTimeout = DateTime.MaxValue;

            _inputNumber = -1;

            _key.Clear();
        }
        private void InitializeFields2()
        {
            // Same as InitializeFields except that _linkCodeTimeout2 is kept, so after the first
            // deadline expires the second still runs to its own expiry and is counted.
            _linkCodeTimeout = DateTime.MaxValue;

            _numericKeyTimeout = DateTime.MaxValue;

            _inputNumber = -1;

            _key.Clear();
        }

        /// <summary>
        /// 読み込みタイマ経過時間処理
        /// </summary>
        private void ReadTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The name is set only when the pool thread has none, so a thread reused by later
            // ticks is not renamed.
            if (System.Threading.Thread.CurrentThread.Name == null)
            {
                System.Threading.Thread.CurrentThread.Name = THREAD_NAME;
            }
            lock (_lockObject)
            {
                // Order matters: the connection check may accept a client and reset state before
                // any read, and shuttling, jog-dial and timeout handling run even without a
                // client, so held keys are still released and deadlines still expire.
                try
                {
                    // Returning here also skips the re-enable below, so the first tick after Stop
                    // leaves the timer off.
                    if (_stopFlag)
                    {
                        return;
                    }

                    /* TCC接続確認 */
                    if (this.CheckConnect())
                    {
                        /* データ読み込み・解析・送出 */
                        this.ReadMessage();
                    }

                    /* シャトリング送信 */
                    this.ExecuteShuttling();

                    /* ジョグダイアル送信 */
                    this.ReleaseJogDial();

                    /* タイムアウト確認 */
                    this.CheckTimeout();
                }
                catch (Exception)
                {
                    // Any exception in the tick is handled by dropping the listener and client,
                    // resetting all session state and listening again. The timer is then
                    // re-enabled as usual, so the device can reconnect.
                    _tcpTransport.StopListener();
                    this.InitializeFields();
                    _tcpTransport.StartListener(this._portNumber);
                }

                // Null after Dispose; otherwise the next tick is scheduled READ_INTERVAL ms from
                // now.
                if (_readTimer != null)
                {
                    _readTimer.Enabled = true;
                }
            }
        }



        /// <summary>
        /// TCC接続確認メソッド
        /// </summary>
        /// <returns>true：接続確立済み、false：確立前か接続エラーあり</returns>
        private bool CheckConnect()
        {
            // Only EstablishedStart, reported on the tick that accepts a client, triggers setup.
            // Setup resets state, writes the title, number and LED, arms both control-code
            // deadlines (10 s and 15 s from now) and clears the error counter. Later ticks see
            // Established and just read.
            TcpListenerStatus status = _tcpTransport.CheckConnection();

            switch (status)
            {
                case TcpListenerStatus.EstablishedStart:
                    this.InitializeFields();

                    this.DisplayTitle();
                    this.DisplayNumber();
                    this.DisplayLed("0");

                    // If no frame containing @CU650 arrives before these times,
                    // CheckConnectTimeout closes the connection.
                    _linkCodeTimeout = DateTime.Now.AddMilliseconds(CONNECT_TIMEOUT);
                    _linkCodeTimeout2 = DateTime.Now.AddMilliseconds(CONNECT_TIMEOUT2);
                    errcounter = 0;

                    return true;
                case TcpListenerStatus.Established:
                    return true;
                case TcpListenerStatus.Listen:
                    return false;
                case TcpListenerStatus.Closed:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 受信データ読み込みメソッド
        /// </summary>
        private void ReadMessage()
        {
            string message = string.Empty;

            // Drains every complete frame already received, one per Read call, and stops at the
            // first empty result, which is also what Read returns when there is no client.
            while (true)
            {
                message = _tcpTransport.Read();
                if (message.Length == 0)
                {
                    return;
                }

                // The key controller sees each frame first and may rewrite it through ref. Only
                // frames it accepts reach ParseMessage, and only those ParseMessage approves are
                // raised to subscribers.
                if (!this._disposeDataMode)
                {
                    /* キー操作処理 */
                    if (_key.Keep(ref message))
                    {
                        /* 受信データ等の加工処理 */
                        if (this.ParseMessage(ref message))
                        {
                            /* Rcoの送信処理 */
                            this.SendMessageToUpperLayer(message);
                        }
                    }
                }
                else
                {
                    APLogLib.APLog.Print("Fw", APLogLib.APLog.LogLevel.Information, "Cu950ReadWriteTimer.ReadMessage() Process Change");
                }
            }
        }

        /// <summary>
        /// 受信データ加工処理
        /// </summary>
        /// <param name="message">受信データ</param>
        /// <returns>上位層送信有無状態</returns>
        private bool ParseMessage(ref string message)
        {
            // Empty input, as ReleaseKey produces for jog-dial and unknown keys, is never
            // forwarded.
            if (message.Length == 0)
            {
                return false;
            }

            // The first character selects the handling: A is parsed as a push switch, B and C
            // frames are forwarded unchanged, and anything else is only checked for the control
            // code and never forwarded. Because of the early returns, A, B and C frames are never
            // tested for @CU650.
            switch (message.Substring(0, 1))
            {
                // 押釦スイッチ
                case PUSHSWITCH:
                    return this.ParsePushSwitch(ref message);

                // ジョイスティック
                case "B":
                    return true;

                // シャトリング
                case SHUTTLING:
                    return true;
            }

            // Receiving this code refreshes the number display and pushes both connection
            // deadlines forward by their full lengths; it does not reset errcounter.
            if (message.IndexOf("@CU650") != -1)
            {
                /* 署名認証制御コード受信 */
                this.DisplayNumber();

                _linkCodeTimeout = DateTime.Now.AddMilliseconds(CONNECT_TIMEOUT);
                _linkCodeTimeout2 = DateTime.Now.AddMilliseconds(CONNECT_TIMEOUT2);
            }

            return false;
        }

        /// <summary>
        /// 受信データ解析
        /// </summary>
        /// <param name="message">受信データ</param>
        /// <returns>上位層送信有無状態</returns>
        private bool ParsePushSwitch(ref string message)
        {
            // Frames shorter than three characters carry no code pair and are dropped without
            // being forwarded.
            if (message.Length < 3)
            {
                return false;
            }

            // Characters 1 and 2 form the key code and its edge, + for press and - for release;
            // for example A7+ gives 7+ and A7- gives 7-.
            string status = message.Substring(1, 2);

            switch (status)
            {
                // 数値キー押し
                case "0+":
                case "1+":
                case "2+":
                case "3+":
                case "4+":
                case "5+":
                case "6+":
                case "7+":
                case "8+":
                case "9+":
                    // A press cancels any pending idle deadline, so entry cannot time out while a
                    // digit key is held.
                    _numericKeyTimeout = DateTime.MaxValue;

                    string digit = message.Substring(1, 1);

                    if (_inputNumber == -1)
                    {
                        _inputNumber = 0;
                    }

                    _inputNumber = _inputNumber * 10 + int.Parse(digit);
                    // Keeps the last five digits: 12345 followed by 6 gives 123456 % 100000 =
                    // 23456. Leading zeros are not kept, so pressing 0 then 7 shows 7.
                    _inputNumber %= DIGIT_DISPLAY;

                    this.DisplayNumber();
                    break;

                    // 数値キーを離した
                    // 無操作タイムアウト時間の更新
                    case "0-":
                    case "1-":
                    case "2-":
                    case "3-":
                    case "4-":
                    case "5-":
                    case "6-":
                    case "7-":
                    case "8-":
                    case "9-":
                        // CheckNumericKeyTimeout clears the number once these 20 s pass with no
                        // further press.
                        _numericKeyTimeout = DateTime.Now.AddMilliseconds(NUMERIC_TIMEOUT);
                        break;

                    // CU650キー
                    case "I+":

                        // Each press toggles hold. Leaving hold sends C00 to subscribers with hold
                        // still reported On, because the state is changed only after the send.
                        if (_key.ShuttleHold == ShuttleHoldStatus.On)
                        {
                            // シャトルHoldを解除する
                            SendMessageToUpperLayer(CU650_KEY_STP);

                            // シャトルHold解除にセットする
                            _key.ShuttleHold = ShuttleHoldStatus.Off;

                            // シャトルHold解除中の表示
                            this.DisplayLed("0");
                        }
                        else
                        {
                            // シャトルHoldをセットする
                            _key.ShuttleHold = ShuttleHoldStatus.On;

                            // シャトリング実行リストから削除
                            _key.RemoveType(KeyType.Shuttling);

                            // シャトルHold中の表示
                            this.DisplayLed("3");
                        }

                        break;

                    // CU650キー
                    case "I-":

                        break;

                    // Shiftキー
                    case "M+":
                        // Shift is never forwarded by itself; its state is attached to every later
                        // ReceiveMessage event.
                        _key.Shift = KeyStatus.Down;
                        break;


                    // Shiftキー
                    case "M-":
                        _key.Shift = KeyStatus.Up;
                        break;


                    // Resetキー
                    case "N+":

                        // 無操作タイムアウト時間の初期化
                        _numericKeyTimeout = DateTime.MaxValue;

                        // 数値入力をクリアする
                        _inputNumber = -1;
                        this.DisplayNumber();

                        break;

                    // Resetキー
                    case "N-":
                        break;

                    // Any other push-switch code, press or release, is forwarded to subscribers;
                    // every code handled above, digits included, returns false and stays local.
                    default:
                        return true;
                }
            

            return false;
        }

        /// <summary>
        /// シャトル有効判定メソッド
        /// </summary>
        private void ExecuteShuttling()
        {
            // The key controller decides which shuttling entries are due this tick; each is sent
            // as C followed by the entry.
            List<string> executeList = new List<string>();

            _key.MakeShuttlingExecutionList(executeList);

            while (executeList.Count > 0)
            {
                string message = SHUTTLING + executeList[0];

                this.SendMessageToUpperLayer(message);

                executeList.RemoveAt(0);
            }
        }

        /// <summary>
        /// ジョグダイアル無効化判定メソッド
        /// </summary>
        private void ReleaseJogDial()
        {
            // Keys listed by the controller are removed without sending any message, matching
            // ReleaseKey, which also sends nothing for a jog dial.
            List<string> releaseList = new List<string>();

            _key.MakeJogDialReleaseList(releaseList);

            while (releaseList.Count > 0)
            {
                _key.Remove(releaseList[0]);

                releaseList.RemoveAt(0);
            }
        }

        /// <summary>
        /// タイムアウト確認メソッド
        /// </summary>
        private void CheckTimeout()
        {
            // Runs after reading, so a control code received in this tick has already pushed the
            // connection deadlines forward.
            this.CheckConnectTimeout();

            this.CheckNumericKeyTimeout();

            this.ReleaseTimeoutKey();
        }

        /// <summary>
        /// 署名認証制御コード受信タイムアウト処理メソッド
        /// </summary>
        private void CheckConnectTimeout()
        {
            // First deadline: the client is closed and held keys are released, but only the first
            // deadline is disarmed, so the second still fires later. Keys are released before the
            // reset because the reset calls _key.Clear().
            if (DateTime.Now >= _linkCodeTimeout)
            {
                /* 署名認証制御コード受信タイムアウト時間になったら */

                /* TCPセッションを切断 */
                _tcpTransport.CloseTcpClient();

                /* 常設キーはキー解除 */
                this.ReleaseKeepKey(KeyType.NoAppointment);

                this.InitializeFields2();
            }
            // Second deadline: the same close and release, then a full reset that disarms both
            // deadlines. Unless this is the twelfth expiry, the second deadline is re-armed 15 s
            // ahead, so with no reconnect it fires every 15 s. The twelfth raises
            // ConnectTimeoutError and leaves it disarmed until a new connection.
            if (DateTime.Now >= _linkCodeTimeout2)
            {
                /* 署名認証制御コード受信タイムアウト時間になったら */

                /* TCPセッションを切断 */
                _tcpTransport.CloseTcpClient();

                /* 常設キーはキー解除 */
                this.ReleaseKeepKey(KeyType.NoAppointment);

                this.InitializeFields();
                // CONTINUOUSCOUNT - 1 = 11: the counter runs 0..11, so the error comes on the 12th
                // expiry.
                if (errcounter == CONTINUOUSCOUNT -1)
                {
                    this.SendErrorToUpperLayer(ErrorType.ConnectTimeoutError);
                    errcounter = 0;
                    return;
                }
                else
                {
                    errcounter = errcounter + 1;
                }

                _linkCodeTimeout2 = DateTime.Now.AddMilliseconds(CONNECT_TIMEOUT2);


            }
        }

        /// <summary>
        /// 数値キー入力タイムアウト処理メソッド
        /// </summary>
        private void CheckNumericKeyTimeout()
        {
            // Clears the entered number once the idle time after the last digit release has
            // passed, and disarms the deadline so the blank display is written only once.
            if (DateTime.Now >= _numericKeyTimeout)
            {
                /* 数値キー操作のタイムアウト */
                _inputNumber = -1;
                this.DisplayNumber();

                _numericKeyTimeout = DateTime.MaxValue;
            }
        }

        /// <summary>
        /// タイムアウト通知処理メソッド
        /// </summary>
        private void ReleaseTimeoutKey()
        {
            List<string> timeoutList = new List<string>();

            // Keys the controller reports as timed out are released one by one through ReleaseKey,
            // so each produces its release handling.
            _key.MakeTimeoutList(timeoutList);

            while (timeoutList.Count > 0)
            {
                this.ReleaseKey(timeoutList[0]);

                timeoutList.RemoveAt(0);
            }
        }

        /// <summary>
        /// 常設キー解除メソッド
        /// </summary>
        /// <param name="type">常設キー</param>
        private void ReleaseKeepKey(KeyType type)
        {
            List<string> keyList = new List<string>();

            // The list is filled once before any key is removed, so the removals in ReleaseKey do
            // not affect which keys are released here.
            _key.MakeKeepList(type, keyList);

            while (keyList.Count > 0)
            {
                this.ReleaseKey(keyList[0]);

                keyList.RemoveAt(0);
            }
        }

        /// <summary>
        /// キー解除メソッド
        /// </summary>
        /// <param name="key">キー文字列</param>
        private void ReleaseKey(string key)
        {
            string message;
            // Builds a release frame for the key's type and feeds it through ParseMessage as if it
            // had been received, so the local rules still apply. For a push-switch key string M
            // the frame is AM-, which sets shift up and is not forwarded; a code the parser does
            // not handle is forwarded.
            switch (_key.CheckKeyType(key))
            {
                case KeyType.Joystick:

                    message = JOYSTICK_KEY_END;
                    break;

                case KeyType.JogDial:

                    message = string.Empty;

                    break;

                case KeyType.Shuttling:

                    message = SHUTTLING_ZERO;

                    break;

                case KeyType.PushSwitch:

                    message = PUSHSWITCH + key + PUSHSWITCH_END;

                    break;

                default:

                    message = string.Empty;

                    break;
            }

            // The key is removed even when no message is produced, as for jog dials and unknown
            // types.
            _key.Remove(key);

            if (this.ParseMessage(ref message))
            {
                this.SendMessageToUpperLayer(message);
            }
        }

        /// <summary>
        /// LCD Title部表示メソッド
        /// </summary>
        private void DisplayTitle()
        {
            _tcpTransport.Write(LCD_TITLE);
        }

        /// <summary>
        /// LCD 数値部表示要求
        /// </summary>
        private void DisplayNumber()
        {
            // Frame layout: STX, b, the number left-aligned in 20 characters (all spaces when
            // nothing is entered), 000000, ETX, 29 characters in all. For 23456 the field is 23456
            // followed by 15 spaces.
            StringBuilder writeBuilder = new StringBuilder(30);

            /* 画面送信要求番号 */
            string inputNumber;

            if (_inputNumber == -1)
            {
                inputNumber = string.Empty;
            }
            else
            {
                inputNumber = _inputNumber.ToString();
            }

            inputNumber = inputNumber.PadRight(20, ' ');

            writeBuilder.Remove(0, writeBuilder.Length);
            writeBuilder.Append(STX.ToString());
            writeBuilder.Append(LCD_NUMBER);
            writeBuilder.Append(inputNumber);
            writeBuilder.Append(CU650_STATUS);
            writeBuilder.Append(ETX.ToString());

            _tcpTransport.Write(writeBuilder.ToString());
        }

        /// <summary>
        /// LEDの表示要求
        /// </summary>
        /// <param name="shuttlehold">シャトルHold状態</param>
        private void DisplayLed(string shuttlehold)
        {
            // Frame layout: STX, c, 0, the one-character hold state, ten zeros, ETX. Callers pass
            // 3 for hold on and 0 for off, giving 15 characters.
            StringBuilder writeBuilder = new StringBuilder(20);

            writeBuilder.Remove(0, writeBuilder.Length);
            writeBuilder.Append(STX.ToString());
            writeBuilder.Append(LCD_LED);
            writeBuilder.Append("0");
            writeBuilder.Append(shuttlehold);
            writeBuilder.Append(CU650_DATA);
            writeBuilder.Append(ETX.ToString());

            _tcpTransport.Write(writeBuilder.ToString());
        }

        /// <summary>
        /// 上層への送信
        /// </summary>
        /// <param name="message">送信データ</param>
        private void SendMessageToUpperLayer(string message)
        {
            int number;

            if (message.Length == 0)
            {
                return;
            }

            // The -1 marker is sent as 0, so subscribers cannot tell no entry from an entered 0.
            if (_inputNumber == -1)
            {
                number = 0;
            }
            else
            {
                number = _inputNumber;
            }

            Cu950InternalEventArgs receiveData = new Cu950InternalEventArgs(message, number, _key.Shift, _key.ShuttleHold, ErrorType.None);
            ReceiveMessage(this, receiveData);
        }

        /// <summary>
        /// エラー通知
        /// </summary>
        /// <param name="type">例外種別</param>
        private void SendErrorToUpperLayer(ErrorType type)
        {
            // Error events carry no message and fixed defaults for number and key states, and they
            // are raised only when there is a subscriber.
            Cu950InternalEventArgs errorArgs = new Cu950InternalEventArgs(null, 0, KeyStatus.Up, ShuttleHoldStatus.Off, type);
            if (Error != null)
            {
                this.Error(this, errorArgs);
            }
        }
    }

}
