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

        // Codes the console (asm300ope) keys its own handlers on that the device sends under no
        // code of its own (alarm window close and reopen): values of their own.
        MENUCLOSE, REOPEN,

        // The console's names for the device's codes (its handlers show the meaning: SET calls and
        // BACK registers a preset, CAMREG starts auto focus/tracking, the zoom keys are the +/- keys
        // it remaps to camera switching or jumps, and its display-mode handler is registered under
        // five key names and switches on the five display codes).
        SET = PresetCall, BACK = PresetSetting, CAMREG = FocusAuto, WiperTimeStart = WiperOn, WiperWash = WiperOff,
        ZOOMIN_CAMERA = Plus, ZOOMOUT_CAMERA = Minus, CameraSwitching = CameraSwitchingPlus, CameraSwitchingCancel = CameraSwitchingMinus,
        CameraSelectUp = CameraSwitchingPlus, SEQUENCE_FORM_CLOSE = StopSequence,
        Cu950Key_ScreenMode = DisplayMultiScreen, DisplayScreenChange = DisplayMultiScreen, DisplayScreenReset = Display1Screen,
        PositionCorrect = Display4Screen, PositionCorrectTrackingSync = Display9Screen, TroubleReset = Display16Screen,

        // The console's names for the device's other codes (one name per code, so its dictionaries keep distinct keys).
        FOCUS_NEAR = FocusNear, FOCUS_FAR = FocusFar, LUMINOSITY_UP = IrisOpen, LUMINOSITY_DOWN = IrisClose,
        AUTO_START = AutoOn, AUTO_STOP = AutoOff, SetAux1 = Aux1On, ResetAux1 = Aux1Off, SetAux2 = Aux2On, ResetAux2 = Aux2Off,
        PLAY = Play, MENU_STOP = Stop, PAUSE = Pause, LIVE = GotoLast, CUE = Jump, REV = BackJump,
        FEED_FRM = Skip, REV_FRM = BackSkip, FEED_SCN = NextImage, REV_SCN = PreviousImage,
        REVERSE_CUE_HIGH = Forward1, REVERSE_CUE_MID1 = Forward2, REVERSE_CUE_MID2 = Forward3, REVERSE_CUE_MID3 = Forward4,
        REVERSE_CUE_MID4 = Forward5, REVERSE_CUE_MID5 = Forward6, REVERSE_CUE_LOW = Forward7,
        REVERSE_REW_HIGH = Rewind1, REVERSE_REW_MID1 = Rewind2, REVERSE_REW_MID2 = Rewind3, REVERSE_REW_MID3 = Rewind4,
        REVERSE_REW_MID4 = Rewind5, REVERSE_REW_MID5 = Rewind6, REVERSE_REW_LOW = Rewind7,
        REC_START = StartRecording, REC_STOP = StopRecording, ALARM_RESET = AlarmReset, MENU_ESC = Esc, MENU_ENTER = Enter,
        CameraSelect = StartCamera, GroupSelect = StartGroup, SequenceSelect = StartSequence,
        AreaMode_1 = Display1Screen, AreaMode_4 = Display4Screen, AreaMode_9 = Display9Screen, AreaMode_16 = Display16Screen,
        Night = NightModeOn, NightCancel = NightModeOff,

        // The main operation application's (009) names for the device's codes, by the handlers its
        // key mapping (Cu950ControllerEventManager, _4K) binds them to, as the console's above: the
        // jog keys it remaps to camera stepping or jumps are the +/- keys; its direct fast-forward
        // and rewind keys are the shuttle steps; the display-change keys of its forms' switches.
        Escape = Esc, Decide = Enter, Key1 = StopSequence, DisplayScreenSwitching = StopSequence,
        JogRight = Plus, JogLeft = Minus, PlayAmount01 = Plus, RewindPlayAmount01 = Minus,
        CamUp = CameraSwitchingPlus, CamDown = CameraSwitchingMinus, CameraUp = CameraSwitchingPlus, CameraDown = CameraSwitchingMinus,
        FastForward = Jump, Rewind = BackJump, PlayJump = Jump, PlayReverseJump = BackJump,
        F = Forward1, Key1F = Forward2, Key2F = Forward3, Key3F = Forward4, Key4F = Forward5, Key5F = Forward6, Key6F = Forward7,
        B = Rewind1, Key1B = Rewind2, Key2B = Rewind3, Key3B = Rewind4, Key4B = Rewind5, Key5B = Rewind6, Key6B = Rewind7,
        FastPlayStep01 = Forward1, FastPlayStep02 = Forward2, FastPlayStep03 = Forward3, FastPlayStep04 = Forward4,
        FastPlayStep05 = Forward5, FastPlayStep06 = Forward6, FastPlayStep07 = Forward7,
        FastWindBackStep01 = Rewind1, FastWindBackStep02 = Rewind2, FastWindBackStep03 = Rewind3, FastWindBackStep04 = Rewind4,
        FastWindBackStep05 = Rewind5, FastWindBackStep06 = Rewind6, FastWindBackStep07 = Rewind7,
        PresetNumber = StartCamera, SequenceNumber = StartGroup, LINK = StartSequence,
        CameraNumberSelect = StartCamera, GroupNumberSelect = StartGroup, SeqNumberSelect = StartSequence,
        Screen1 = Display1Screen, Screen2 = DisplayMultiScreen, Screen3 = Display16Screen, Screen4 = Display4Screen, Screen9 = Display9Screen,
        Screen16 = Display16Screen, ScreenQuartered = DisplayMultiScreen, VideoPause = Display9Screen,
        DisplayScreenChange1 = Display1Screen, DisplayScreenChange2 = DisplayMultiScreen, DisplayScreenChange4 = Display4Screen,
        DisplayScreenChange8 = Display16Screen, DisplayScreenChange9 = Display9Screen,
        CTRL16 = Display1Screen, CTRL15 = Display4Screen, CTRL09 = Display9Screen, CTRL06 = Display16Screen, CTRL13 = DisplayMultiScreen,
        CU950_1 = Display1Screen, CU950_2 = Display4Screen, CU950_3 = Display9Screen, CU950_4 = Display16Screen, CU950_5 = DisplayMultiScreen,
        F4 = Display4Screen, F9 = Display9Screen, NUM = DisplayMultiScreen,
        FocusOrLuminosityUp = IrisOpen, FocusOrLuminosityDown = IrisClose, BrightnessUp = IrisOpen, BrightnessDown = IrisClose,
        AutoStart = AutoOn, AutoEnd = AutoOff, FullAdjustmentPlay = AutoOn, FullAdjustmentStop = AutoOff,
        PlayOn = Play, PlayNormal = Play, PlayStop = Stop, PlayPause = Pause, LatestFrame = GotoLast, PlayLast = GotoLast,
        FrameAdvance = Skip, FrameBack = BackSkip, PlaySkipPlay = Skip, PlayReverseSkipPlay = BackSkip,
        SkipOn = NextImage, SkipBack = PreviousImage, PlaySceneSendingPlay = NextImage, PlayReverseSceneSendingPlay = PreviousImage,
        RecOn = StartRecording, RecOff = StopRecording, RecordingStart = StartRecording, RecordingStop = StopRecording,
        AlarmFilmReset = AlarmReset, G = AlarmLive, H = AlarmPlay, AlarmDisplay = AlarmPlay,
        AUX1 = Aux1On, AUX1_OFF = Aux1Off, AUX2 = Aux2On, AUX2_OFF = Aux2Off,
        PresetAux1On = Aux1On, PresetAux1Off = Aux1Off, PresetAux2On = Aux2On, PresetAux2Off = Aux2Off,
        WiperMove = WiperOn, WiperStop = WiperOff, PresetWiperOn = WiperOn, PresetWiperOff = WiperOff,
        IR = NightModeOn, NotIR = NightModeOff, PresetNightMode = NightModeOn, PresetNightModeOff = NightModeOff,
        // Preset keys by their handlers: picSetPresetForController calls a preset (the console's SET),
        // picRegistrationPresetForController registers one (BACK); auto focus / auto tracking is CAMREG.
        PresetCallForOperation = PresetCall, PresetRegistration = PresetSetting, PresetSet1 = PresetCall, PresetCall1 = PresetSetting,
        AutoFocusOrAutoTrack = FocusAuto, AutoTracking = FocusAuto,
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
        /// <summary> The console's name: raised on the library's read thread (not the UI thread)</summary>
        SUB = Inside,
        /// <summary> The main operation application's (009) names: raised off the form's UI thread, so the handler is posted to it</summary>
        Contrary = Inside, UiThread = Inside,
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
        // The console's names: the connection lost (it logs a CU connection error), the port number in use twice, and the port number the xml defines not valid.
        Port = ConnectTimeoutError, Repeat = PortRepeatError, XML = PortNumberError,
        // The main operation application's (009) names for the same three (it logs NW_LOG_CU_CONNECTION_ERR, NW_LOG_CU_REPEAT_ERR, and throws on the xml).
        Other = ConnectTimeoutError, Adapter = PortRepeatError, Define = PortNumberError,
        UdpPortInUse = ConnectTimeoutError, SequenceNumberDuplication = PortRepeatError, InvalidXml = PortNumberError,
    }
}
