/*
 * Turns the raw messages and errors of a CU950 read/write layer into typed key, joystick and error
 * events. Each received message is routed by its first character: "A" to the push-switch parser,
 * "B" to the joystick parser and "C" to the jog/shuttle parser. The parsers map it to a
 * Cu950Function code or to pan/tilt/zoom values and raise KeyPressEX, KeyDownEX, KeyUpEX or
 * JoystickMove. The last joystick values and the last shuttle ring value are kept between
 * messages. They are reset to zero on a successful Start or Stop and on every error. Start, Stop
 * and Clear do nothing when called on the thread named "CU950ReadTimerThread".
 */
using System;
using System.Linq;
using System.Threading;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>CU950の制御を行います</summary>
    public class Cu950Controller : IDisposable
    {
        /// <summary>キー押下イベントハンドラです</summary>
        public event EventHandler<Cu950KeyEventArgs> KeyDownEX;

        /// <summary>キー解除イベントハンドラです</summary>
        public event EventHandler<Cu950KeyEventArgs> KeyUpEX;

        /// <summary>キー押下イベントハンドラです</summary>
        public event EventHandler<Cu950KeyEventArgs> KeyPressEX;

        /// <summary>ジョイスティック移動イベントハンドラです</summary>
        public event EventHandler<Cu950JoystickEventArgs> JoystickMove;

        /// <summary>エラーイベントハンドラです</summary>
        public event EventHandler<Cu950ErrorEventArgs> Error;

        /// <summary>
        /// Lower layer created in the constructor and the only source of received messages and
        /// errors; it is set to null by Dispose, so members that use it are meant for use before
        /// disposal.
        /// </summary>
        private Cu950ReadWriteTimer _middleLayer;
        /// <summary>
        /// Previous shuttle ring value; StartShuttling reads it to decide whether a return to
        /// centre (0) raises Forward1, Rewind1 or nothing.
        /// </summary>
        private int _lastShuttling;
        /// <summary>
        /// _lastPan, _lastTilt and _lastZoom hold the values of the last JoystickMove raised (after
        /// sign conversion), so that repeated identical readings raise no event.
        /// </summary>
        private int _lastPan;
        private int _lastTilt;
        private int _lastZoom;

        /// <summary>キースキャンの間隔を取得または設定します。</summary>
        /// <value>スキャンの間隔</value>
        public ushort PushSwitchInterval
        {
            // Each interval property reads and writes the lower layer directly, with no local
            // copy, so the value seen is always the lower layer's current one.
            get { return _middleLayer.PushSwitchInterval; }
            set { _middleLayer.PushSwitchInterval = value; }
        }

        /// <summary>ジョイスティックスキャンの間隔を取得または設定します。</summary>
        /// <value>スキャンの間隔</value>
        public ushort JoystickInterval
        {
            get { return _middleLayer.JoystickInterval; }
            set { _middleLayer.JoystickInterval = value; }
        }

        /// <summary>ジョグダイヤルスキャンの間隔を取得または設定します。</summary>
        /// <value>スキャンの間隔</value>
        public ushort JogDialInterval
        {
            get { return _middleLayer.JogDialInterval; }
            set { _middleLayer.JogDialInterval = value; }
        }

        /// <summary>シャトルリングスキャンの間隔を取得または設定します。</summary>
        /// <value>スキャンの間隔</value>
        public ushort ShuttlingInterval
        {
            get { return _middleLayer.ShuttlingInterval; }
            set { _middleLayer.ShuttlingInterval = value; }
        }

        /// <summary>フリー返信受信データの廃棄を設定します</summary>
        /// <value>True：廃棄する　False：廃棄しない</value>
        public bool DisposeDataMode
        {
            // Write-only; the setting is held only by the lower layer.
            set { _middleLayer.DisposeDataMode = value; }
        }

        /// <summary>コンストラクタ</summary>
        public Cu950Controller()
        {
            _middleLayer = new Cu950ReadWriteTimer();
            // Both subscriptions are made once here, and the handlers run on whichever thread the
            // lower layer raises its events from.
            _middleLayer.ReceiveMessage += _middleLayer_ReceiveMessage;
            _middleLayer.Error += _middleLayer_Error;
        }

        /// <summary>接続します</summary>
        /// <returns>成否</returns>
        public bool Start()
        {
            // string.Compare returns 0 only for an exact name match, and a null (unnamed) thread
            // never matches, so only the thread with this name is refused and gets false without
            // any call to the lower layer.
            if (string.Compare(Thread.CurrentThread.Name, "CU950ReadTimerThread") == 0)
            {
                return false;
            }
            else if (_middleLayer.Start())
            {
                // State is reset only after the lower layer reports success, so the first joystick
                // reading is compared against zeros and the first return of the shuttle to centre
                // raises nothing.
                InitializeFields();

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>切断します</summary>
        /// <returns>成否</returns>
        public bool Stop()
        {
            // Same thread rule as Start: a call from the named thread returns false and leaves the
            // connection as it is.
            if (string.Compare(Thread.CurrentThread.Name, "CU950ReadTimerThread") == 0)
            {
                return false;
            }
            else if (_middleLayer.Stop())
            {
                // Reset after a successful stop, so stale joystick and shuttle values are not
                // carried into the next connection.
                InitializeFields();

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>キューの廃棄を行います</summary>
        public void Clear()
        {
            // Same thread rule as Start and Stop, but here the refusal is silent because the
            // method returns nothing.
            if (string.Compare(Thread.CurrentThread.Name, "CU950ReadTimerThread") == 0)
            {
                return;
            }
            else
            {
                _middleLayer.Clear();
            }
        }

        /// <summary>破棄します</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>破棄します</summary>
        /// <param name="disposing">リソースリーク対策</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check, together with the assignment below, makes a second Dispose call
                // do nothing.
                if (_middleLayer != null)
                {
                    _middleLayer.Dispose();
                    _middleLayer = null;
                }
            }
        }

        #region Privateメソッド
        /// <summary>CU950I/Fのエラーイベントが発生すると呼び出されます。</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">Cu950InternalEventArgsのインスタンス</param>
        private void _middleLayer_Error(object sender, Cu950InternalEventArgs e)
        {
            // State is cleared before Error is raised, so after an error the next joystick reading
            // is compared against zeros again.
            InitializeFields();

            if (Error != null)
            {
                Cu950ErrorEventArgs args = new Cu950ErrorEventArgs(e.Error);
                Error(this, args);
            }
        }

        /// <summary>CU950I/Fのメッセージ受信イベントが発生すると呼び出されます。</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">Cu950InternalEventArgsのインスタンス</param>
        private void _middleLayer_ReceiveMessage(object sender, Cu950InternalEventArgs e)
        {
            // An empty message has no type character and is dropped before Substring is called on
            // it.
            if (e.Message.Length == 0)
            {
                return;
            }

            // The test is case-sensitive, and any other leading character is ignored. Each parser
            // gets the whole message, type character included, and reads from index 1.
            switch (e.Message.Substring(0, 1))
            {
                case "A":
                    // The number key value and the SHIFT state come from the lower layer's event,
                    // not from the message text.
                    ParsePushSwitch(e.Message, e.Number, e.Shift);
                    break;
                case "B":
                    ParseJoystick(e.Message);
                    break;
                case "C":
                    // Only jog/shuttle messages use the SHUTTLE/HOLD switch state.
                    ParseJogShuttle(e.Message, e.Number, e.ShuttleHold);
                    break;
                default:
                    break;
            }
        }

        /// <summary>フィールドの値を初期化する</summary>
        private void InitializeFields()
        {
            _lastShuttling = 0;
            _lastZoom = 0;
            _lastPan = 0;
            _lastTilt = 0;
        }

        /// <summary>プッシュスイッチ受信に対する動作</summary>
        /// <param name="message">受信メッセージ</param>
        /// <param name="number">ナンバーキー値</param>
        /// <param name="shift">SHIFTキー押下状態</param>
        private void ParsePushSwitch(string message, int number, KeyStatus shift)
        {
            if (message.Length == 0)
            {
                return;
            }

            // The two characters after the type are a key letter and an edge: "+" for press and
            // "-" for release. For example, "Ap-" is the release of the iris-close key.
            switch (message.Substring(1, 2))
            {
                case "A+":
                    CallEventKeyPress(Cu950Function.Esc, number);
                    break;
                case "B+":
                    // The lower layer's numeric key is cleared before the event is raised. The
                    // number argument was already passed by value, so the event still carries the
                    // number that came with this message.
                    _middleLayer.ClearNumericKey();
                    CallEventKeyPress(Cu950Function.StartCamera, number);
                    break;
                case "D+":
                    _middleLayer.ClearNumericKey();
                    {
                        // With SHIFT off this key raises PresetCall, and with SHIFT on it raises
                        // PresetSetting. The K, L, R, S, O and W keys pair their functions the
                        // same way.
                        if (shift == KeyStatus.Off)
                        {
                            CallEventKeyPress(Cu950Function.PresetCall, number);
                        }
                        else
                        {
                            CallEventKeyPress(Cu950Function.PresetSetting, number);
                        }
                    }
                    break;
                case "G+":
                    CallEventKeyPress(Cu950Function.Minus, number);
                    break;
                case "H+":
                    CallEventKeyPress(Cu950Function.Plus, number);
                    break;
                case "d+":
                    CallEventKeyPress(Cu950Function.AlarmLive, number);
                    break;
                case "e+":
                    CallEventKeyPress(Cu950Function.AlarmPlay, number);
                    break;
                case "f+":
                    CallEventKeyPress(Cu950Function.AlarmReset, number);
                    break;
                case "X+":
                    CallEventKeyPress(Cu950Function.StopSequence, number);
                    break;
                case "Y+":
                    _middleLayer.ClearNumericKey();
                    CallEventKeyPress(Cu950Function.StartSequence, number);
                    break;
                case "J+":
                    CallEventKeyPress(Cu950Function.Stop, number);
                    break;
                case "K+":
                    {
                        if (shift == KeyStatus.Off)
                        {
                            CallEventKeyPress(Cu950Function.Play, number);
                        }
                        else
                        {
                            CallEventKeyPress(Cu950Function.Pause, number);
                        }
                    }
                    break;
                case "L+":
                    {
                        if (shift == KeyStatus.Off)
                        {
                            CallEventKeyPress(Cu950Function.StartRecording, number);
                        }
                        else
                        {
                            CallEventKeyPress(Cu950Function.StopRecording, number);
                        }
                    }
                    break;
                case "Z+":
                    CallEventKeyPress(Cu950Function.GotoLast, number);
                    break;
                case "p+":
                    // Only the iris and focus keys (p, q, r, s) handle both edges, raising
                    // KeyDownEX on "+" and KeyUpEX on "-"; every other key raises only KeyPressEX
                    // on "+".
                    CallEventKeyDown(Cu950Function.IrisClose, number);
                    break;
                case "p-":
                    CallEventKeyUp(Cu950Function.IrisClose, number);
                    break;
                case "q+":
                    CallEventKeyDown(Cu950Function.IrisOpen, number);
                    break;
                case "q-":
                    CallEventKeyUp(Cu950Function.IrisOpen, number);
                    break;
                case "t+":
                    CallEventKeyPress(Cu950Function.AutoOn, number);
                    break;
                case "u+":
                    CallEventKeyPress(Cu950Function.AutoOff, number);
                    break;
                case "r+":
                    CallEventKeyDown(Cu950Function.FocusNear, number);
                    break;
                case "r-":
                    CallEventKeyUp(Cu950Function.FocusNear, number);
                    break;
                case "s+":
                    CallEventKeyDown(Cu950Function.FocusFar, number);
                    break;
                case "s-":
                    CallEventKeyUp(Cu950Function.FocusFar, number);
                    break;
                case "o+":
                    CallEventKeyPress(Cu950Function.FocusAuto, number);
                    break;
                case "R+":
                    {
                        if (shift == KeyStatus.Off)
                        {
                            CallEventKeyPress(Cu950Function.Aux1On, number);
                        }
                        else
                        {
                            CallEventKeyPress(Cu950Function.Aux1Off, number);
                        }
                    }
                    break;
                case "S+":
                    {
                        if (shift == KeyStatus.Off)
                        {
                            CallEventKeyPress(Cu950Function.Aux2On, number);
                        }
                        else
                        {
                            CallEventKeyPress(Cu950Function.Aux2Off, number);
                        }
                    }
                    break;
                case "U+":
                    CallEventKeyPress(Cu950Function.DisplayMultiScreen, number);
                    break;
                case "i+":
                    CallEventKeyPress(Cu950Function.Display1Screen, number);
                    break;
                case "j+":
                    CallEventKeyPress(Cu950Function.Display4Screen, number);
                    break;
                case "k+":
                    CallEventKeyPress(Cu950Function.Display9Screen, number);
                    break;
                case "l+":
                    CallEventKeyPress(Cu950Function.Display16Screen, number);
                    break;
                case "C+":
                    _middleLayer.ClearNumericKey();
                    CallEventKeyPress(Cu950Function.StartGroup, number);
                    break;
                case "n+":
                    CallEventKeyPress(Cu950Function.Enter, number);
                    break;
                case "O+":
                    {
                        if (shift == KeyStatus.Off)
                        {
                            CallEventKeyPress(Cu950Function.WiperOn, number);
                        }
                        else
                        {
                            CallEventKeyPress(Cu950Function.WiperOff, number);
                        }
                    }
                    break;
                case "W+":
                    {
                        if (shift == KeyStatus.Off)
                        {
                            CallEventKeyPress(Cu950Function.NightModeOn, number);
                        }
                        else
                        {
                            CallEventKeyPress(Cu950Function.NightModeOff, number);
                        }
                    }
                    break;
                // Unknown key codes, and the "-" edge of keys that only raise KeyPressEX, produce
                // no event.
                default:
                    break;
            }
        }

        /// <summary>ジョイスティック受信に対する動作</summary>
        /// <param name="message">受信メッセージ</param>
        private void ParseJoystick(string message)
        {
            if (message.Length == 0)
            {
                return;
            }

            // Layout: index 1 holds the direction letter, indexes 2–3 the pan value as two hex
            // digits, indexes 4–5 the tilt value as two hex digits and index 6 the zoom value as
            // one decimal digit. For example, "Bb1F0A6" gives direction "b", pan 31, tilt 10 and
            // zoom 6.
            string direct = message.Substring(1, 1);
            int panValue = Convert.ToInt32(message.Substring(2, 2), 16);    //16進数の文字列を数値に置き換える
            int tiltValue = Convert.ToInt32(message.Substring(4, 2), 16);   //16進数の文字列を数値に置き換える
            int zoomValue = Convert.ToInt32(message.Substring(6, 1), 10);   //10進数の文字列を数値に置き換える

            switch (direct)
            {
                // Directions "h", "a" and "b" negate pan; for "Bb1F0A6" pan becomes -31.
                case "h":
                case "a":
                case "b":
                    // カメラ動作と方向を合わせる
                    panValue *= -1;
                    break;
            }

            switch (direct)
            {
                // Directions "b", "c" and "d" negate tilt, so "b" negates both axes; for "Bb1F0A6"
                // tilt becomes -10.
                case "b":
                case "c":
                case "d":
                    // カメラ動作と方向を合わせる
                    tiltValue *= -1;
                    break;
            }

            // ズーム値の符号の仕様をLorvolin OTK Stdに合わせる
            switch (zoomValue)
            {
                // Digits 5–8 become -1 to -4, and any other digit (such as 0–4) is kept as it is;
                // for "Bb1F0A6" zoom 6 becomes -2.
                case 5:
                    zoomValue = -1;
                    break;
                case 6:
                    zoomValue = -2;
                    break;
                case 7:
                    zoomValue = -3;
                    break;
                case 8:
                    zoomValue = -4;
                    break;
            }

            // 値に変更がなければ、イベントを発生させない
            if (_lastPan == panValue && _lastTilt == tiltValue && _lastZoom == zoomValue)
            {
                return;
            }

            // The direction letter is not part of the comparison, so a reading that changes only
            // the direction, with the same signed values, raises no event.
            CallEventJoystickMove(panValue, tiltValue, zoomValue, direct);

            // The values are stored only after the event returns. If a handler throws, they keep
            // their old values and the same reading will raise the event again.
            _lastPan = panValue;
            _lastTilt = tiltValue;
            _lastZoom = zoomValue;
        }

        /// <summary>ジョグ・シャトル受信に対する動作</summary>
        /// <param name="message">受信メッセージ</param>
        /// <param name="number">ナンバーキー値</param>
        /// <param name="shuttleHold">SHUTTLE/HOLDスイッチの状態</param>
        private void ParseJogShuttle(string message, int number, ShuttleHoldStatus shuttleHold)
        {
            string jog, shuttling;

            // Message length decides which parts are present. Length 2 is jog only ("C1"), length
            // 3 is shuttle only ("C12"), length 4 is jog and shuttle ("C105" gives jog "1" and
            // shuttle "05"), and any other length is treated as having neither.
            switch (message.Length)
            {
                case 2:
                    jog = message.Substring(1, 1);
                    shuttling = String.Empty;
                    break;
                case 3:
                    jog = String.Empty;
                    shuttling = message.Substring(1, 2);
                    break;
                case 4:
                    jog = message.Substring(1, 1);
                    shuttling = message.Substring(2, 2);
                    break;
                default:
                    jog = String.Empty;
                    shuttling = String.Empty;
                    break;
            }

            // Jog is handled before shuttle. Each parser returns at once on an empty string, so an
            // absent part raises nothing.
            ParseJogDial(jog, number, shuttleHold);
            ParseShuttling(shuttling, number);
        }


        /// <summary>ジョグ信号受信に対する動作</summary>
        /// <param name="data">受信メッセージ（ジョーグダイヤル部分）</param>
        /// <param name="number">ナンバーキー値</param>
        /// <param name="shuttleHold">SHUTTLE/HOLDスイッチの状態</param>
        private void ParseJogDial(string data, int number, ShuttleHoldStatus shuttleHold)
        {
            if (data.Length == 0)
            {
                return;
            }

            // Jog "1" raises Skip when HOLD is on, otherwise NextImage; "2" raises BackSkip or
            // PreviousImage; any other character is ignored.
            if (data.CompareTo("1") == 0)
            {
                if (shuttleHold == ShuttleHoldStatus.On)
                {
                    CallEventKeyPress(Cu950Function.Skip, number);
                }
                else
                {
                    CallEventKeyPress(Cu950Function.NextImage, number);
                }
            }
            else if (data.CompareTo("2") == 0)
            {
                if (shuttleHold == ShuttleHoldStatus.On)
                {
                    CallEventKeyPress(Cu950Function.BackSkip, number);
                }
                else
                {
                    CallEventKeyPress(Cu950Function.PreviousImage, number);
                }
            }
        }


        /// <summary>シャトル信号受信に対する動作</summary>
        /// <param name="shuttling">受信メッセージ（シャトル部分）</param>
        /// <param name="number">ナンバーキー値</param>
        private void ParseShuttling(string shuttling, int number)
        {
            if (shuttling.Length == 0)
            {
                return;
            }

            // The shuttle text is decimal ("05" gives 5). StartShuttling has to run before
            // _lastShuttling is overwritten, because the centre case compares against the previous
            // value.
            int value = Convert.ToInt32(shuttling, 10);     //10進数の文字列を数値に置き換える
            StartShuttling(value, number);
            _lastShuttling = value;
        }

        /// <summary>シャトル信号受信に対して現在の値に基づきイベントを送出する</summary>
        /// <param name="shuttling">シャトル操作値</param>
        /// <param name="number">ナンバーキー値</param>
        private void StartShuttling(int shuttling, int number)
        {
            int status = shuttling;

            switch (status)
            {
                // At centre, the side the ring came back from decides the event. For example, a
                // previous value of 3 raises Forward1, 13 raises Rewind1, and 0 raises nothing.
                case 0:
                    // センターの場合、戻ってきた側の動作を行いイベントを送出
                    if (_lastShuttling >= 1 && _lastShuttling <= 6)
                    {
                        CallEventKeyPress(Cu950Function.Forward1, number);
                    }
                    else if (_lastShuttling >= 11 && _lastShuttling <= 16)
                    {
                        CallEventKeyPress(Cu950Function.Rewind1, number);
                    }
                    break;
                case 1:
                    // Positions 1–6 raise Forward2–Forward7, and positions 11–16 raise
                    // Rewind2–Rewind7. The same position reported again raises its event again,
                    // because no repeat check is made here.
                    CallEventKeyPress(Cu950Function.Forward2, number);
                    break;
                case 2:
                    CallEventKeyPress(Cu950Function.Forward3, number);
                    break;
                case 3:
                    CallEventKeyPress(Cu950Function.Forward4, number);
                    break;
                case 4:
                    CallEventKeyPress(Cu950Function.Forward5, number);
                    break;
                case 5:
                    CallEventKeyPress(Cu950Function.Forward6, number);
                    break;
                case 6:
                    CallEventKeyPress(Cu950Function.Forward7, number);
                    break;
                case 11:
                    CallEventKeyPress(Cu950Function.Rewind2, number);
                    break;
                case 12:
                    CallEventKeyPress(Cu950Function.Rewind3, number);
                    break;
                case 13:
                    CallEventKeyPress(Cu950Function.Rewind4, number);
                    break;
                case 14:
                    CallEventKeyPress(Cu950Function.Rewind5, number);
                    break;
                case 15:
                    CallEventKeyPress(Cu950Function.Rewind6, number);
                    break;
                case 16:
                    CallEventKeyPress(Cu950Function.Rewind7, number);
                    break;
                default:
                    // Values 7–10 and values above 16 raise nothing, but ParseShuttling still
                    // stores them, so a later return to 0 raises nothing either.
                    break;
            }
        }

        /// <summary>キー押下（長）イベントを発生させます</summary>
        /// <param name="code">操作</param>
        /// <param name="number">ナンバーキー値</param>
        private void CallEventKeyDown(Cu950Function code, int number)
        {
            // Each raise method builds its arguments only when a handler is attached; the
            // arguments record the thread they were built on, which is the thread raising the
            // event.
            if (KeyDownEX != null)
            {
                Cu950KeyEventArgs args = new Cu950KeyEventArgs(code, number);
                KeyDownEX(this, args);
            }
        }

        /// <summary>キー解除イベントを発生させます</summary>
        /// <param name="code">操作</param>
        /// <param name="number">ナンバーキー値</param>
        private void CallEventKeyUp(Cu950Function code, int number)
        {
            if (KeyUpEX != null)
            {
                Cu950KeyEventArgs args = new Cu950KeyEventArgs(code, number);
                KeyUpEX(this, args);
            }
        }

        /// <summary>キー押下イベントを発生させます</summary>
        /// <param name="code">操作</param>
        /// <param name="number">ナンバーキー値</param>
        private void CallEventKeyPress(Cu950Function code, int number)
        {
            if (KeyPressEX != null)
            {
                Cu950KeyEventArgs args = new Cu950KeyEventArgs(code, number);
                KeyPressEX(this, args);
            }
        }

        /// <summary>ジョイスティック移動イベントを発生させます</summary>
        /// <param name="pan">パン値</param>
        /// <param name="tilt">チルト値</param>
        /// <param name="zoom">ズーム値</param>
        /// <param name="direct">方向</param>
        private void CallEventJoystickMove(int pan, int tilt, int zoom, string direct)
        {
            if (JoystickMove != null)
            {
                Cu950JoystickEventArgs args = new Cu950JoystickEventArgs(pan, tilt, zoom, direct);
                JoystickMove(this, args);
            }
        }
        #endregion
    }
}
