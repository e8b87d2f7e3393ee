namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU950操作機能種別
    /// </summary>
    public enum Cu950Function
    {
        /// <summary> オートフォーカスモード</summary>
        FocusAuto,
        /// <summary> 近側フォーカスモード</summary>
        FocusNear,
        /// <summary> 遠側フォーカスモード</summary>
        FocusFar,

        /// <summary> アイリス開位置</summary>
        IrisOpen,
        /// <summary> アイリス閉位置</summary>
        IrisClose,

        /// <summary> オートパン</summary>
        AutoOn,
        /// <summary> オートパン停止</summary>
        AutoOff,

        /// <summary> 補助スイッチ1エンゲージ</summary>
        Aux1On,
        /// <summary> 補助スイッチ1リリース</summary>
        Aux1Off,

        /// <summary> 補助スイッチ2エンゲージ</summary>
        Aux2On,
        /// <summary> 補助スイッチ2リリース</summary>
        Aux2Off,

        /// <summary>
        /// Calls a stored preset.
        /// </summary>
        PresetCall,
        /// <summary>
        /// Stores a preset.
        /// </summary>
        PresetSetting,

        /// <summary> 再生･再生一時停止状態の出力を停止</summary>
        Stop,
        /// <summary> 再生</summary>
        Play,
        /// <summary> 逆再生</summary>
        BackPlay,
        /// <summary> 再生一時停止</summary>
        Pause,
        /// <summary> 映像の一番新しい画像を表示</summary>
        GotoLast,
        /// <summary> 指定フレームジャンプ（※1）(※2)</summary>
        Jump,
        /// <summary> 逆方向指定フレームジャンプ（※1）(※2)</summary>
        BackJump,
        /// <summary> 次の画像を表示</summary>
        NextImage,
        /// <summary> 前の画像を表示（※2）</summary>
        PreviousImage,
        /// <summary> スキップ再生</summary>
        Skip,
        /// <summary> 逆方向スキップ再生</summary>
        BackSkip,
        /// <summary> ＦＦ１倍速</summary>
        Forward1,
        /// <summary> ＦＦ２倍速</summary>
        Forward2,
        /// <summary> ＦＦ４倍速</summary>
        Forward3,
        /// <summary> ＦＦ８倍速</summary>
        Forward4,
        /// <summary> ＦＦ１６倍速</summary>
        Forward5,
        /// <summary> ＦＦ３２倍速</summary>
        Forward6,
        /// <summary> ＦＦ６４倍速</summary>
        Forward7,
        /// <summary> ＲＥＷ１倍速</summary>
        Rewind1,
        /// <summary> ＲＥＷ２倍速</summary>
        Rewind2,
        /// <summary> ＲＥＷ４倍速</summary>
        Rewind3,
        /// <summary> ＲＥＷ８倍速</summary>
        Rewind4,
        /// <summary> ＲＥＷ１６倍速</summary>
        Rewind5,
        /// <summary> ＲＥＷ３２倍速</summary>
        Rewind6,
        /// <summary> ＲＥＷ６４倍速</summary>
        Rewind7,

        StartRecording, // 録画開始
        StopRecording, // 録画中止

        /// <summary>
        /// Starts a sequence.
        /// </summary>
        StartSequence,
        /// <summary>
        /// Stops a sequence.
        /// </summary>
        StopSequence,

        AlarmLive, // ライブアラーム表示
        AlarmPlay, // 再生アラーム表示
        AlarmReset, // アラーム表示リセット

        /// <summary> エスケープ</summary>
        Esc,
        /// <summary> エンター</summary>
        Enter,

        StartGroup, // グループ起動
        StartCamera, // カメラ起動
        DisplayMultiScreen, // マルチ画面表示
        Display1Screen, // １分割画面表示
        Display4Screen, // ４分割画面表示
        Display9Screen, // ９分割画面表示
        Display16Screen, // １６分割画面表示

        /// <summary> プラス</summary>
        Plus,
        /// <summary> マイナス</summary>
        Minus,

        CameraSwitchingPlus, // カメラ切換え＋
        CameraSwitchingMinus, // カメラ切換え－

        WiperOn, // ワイパー動作開始
        WiperOff, // ワイパー動作終了

        NightModeOn, // 夜間モード開始
        NightModeOff, // 夜間モード終了
    }

    /// <summary>
    /// スレッド状態
    /// </summary>
    public enum ThreadStatus
    {
        /// <summary> クラス外スレッド</summary>
        Outside,
        /// <summary> クラス内スレッド</summary>
        Inside,
    }

    /// <summary>
    /// Error state reported for the port.
    /// </summary>
    public enum ErrorType
    {
        None,
        PortNumberError,
        PortRepeatError,
        ConnectTimeoutError,
    }
}
