namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// Tcpリスナー状態
    /// </summary>
    internal enum TcpListenerStatus : byte
    {
        /// <summary> 切断状態</summary>
        Closed,
        /// <summary> 接続模索開始状態</summary>
        ListenStart,
        /// <summary> 接続模索中状態</summary>
        Listen,
        /// <summary> 接続確立開始状態</summary>
        EstablishedStart,
        /// <summary> 接続確立状態</summary>
        Established,
        /// <summary> ポート番号エラー状態</summary>
        PortNumberError,
        ///ポート番号重複エラー状態
        PortRepeatError
    }

    /// <summary>
    /// キー状態
    /// </summary>
    internal enum KeyStatus : byte
    {
        /// <summary>キーアップ</summary>
        Up,
        /// <summary>キーダウン</summary>
        Down,
        /// <summary>キーアップ (Cu950Controller reads the released SHIFT as Off)</summary>
        Off = Up,
    }

    /// <summary>
    /// シャトルホールド受信データ種別
    /// </summary>
    internal enum ShuttleHoldStatus : byte
    {
        /// <summary>OFF</summary>
        Off,
        /// <summary>ON</summary>
        On,
    }

    /// <summary>
    /// キー種別
    /// </summary>
    internal enum KeyType : byte
    {
        /// <summary>指定不要</summary>
        NoAppointment,
        /// <summary>プッシュSW</summary>
        PushSwitch,
        /// <summary>ジョイスティック</summary>
        Joystick,
        /// <summary>ジョグダイアル</summary>
        JogDial,
        /// <summary>シャトルキー</summary>
        Shuttling,
    }
}
