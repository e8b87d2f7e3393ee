namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ネットワーク障害の発生・復旧の状態（NetworkErrorEventArgs.NetworkErrorInfo）。
    /// メンバーは主監視画面（asm300ope）の受信処理が判定する状態。
    /// </summary>
    public enum NetworkErrorStatus : int
    {
        /// <summary>障害発生</summary>
        Error,
        /// <summary>停止</summary>
        Stop,
        /// <summary>暗号化停止</summary>
        StopEncrypt,
        /// <summary>エンコード停止</summary>
        StopEncode,
        /// <summary>通知なし（CU接続・リピートエラー）</summary>
        OFF,
        /// <summary>エンコーダ停止・再接続</summary>
        NogoodEncoderStopRestart,
        /// <summary>エンコーダ再接続終了</summary>
        NogoodEncoderRestartEnd,
        /// <summary>ライブ再開</summary>
        LiveRestart,
        /// <summary>再生</summary>
        Replay,
        /// <summary>再生終了</summary>
        ReplayEnd,
        /// <summary>再生不可</summary>
        NogoodReplay,
        /// <summary>上限超過</summary>
        LimitOver,
        /// <summary>復帰</summary>
        Return,
        /// <summary>取消</summary>
        Cancel,
        /// <summary>暗号パスワード表示</summary>
        PasswordCipherDisp,
        /// <summary>メディア受信タイムアウト</summary>
        MediaReceiveTimeout,
        /// <summary>魚眼切替NG</summary>
        FisheyeChangeNg,
        /// <summary>IE操作タイムアウト</summary>
        IeOperationTimeout,
        /// <summary>イベントエラー</summary>
        EventError,
        /// <summary>サーバー死活タイムアウト</summary>
        SvHealthTimeout,
        /// <summary>カメラ電源状態NG</summary>
        CamPowerStatusNg,
        /// <summary>メイン接続断</summary>
        MainConnectLost,

        // States and notices the device plug-ins raise; other spellings of the same state are aliases.
        NoError,
        Unknown,
        UnUsed,
        COMPLETED,
        LogOn,
        LogOnRetrySuccess,
        NotLogOn,
        RecorderLogOnFailed,
        AfterLogOnFail,
        AuthenticationError,
        LogOnWebQueryTimeout,
        ReacquisitionReauth,
        HealthCheck,
        ChangedStatus,
        RECORDING,
        RECONNECTING,
        NetworkRestarting,
        NetworkConnectingError,
        RecorderShutdown,
        RET_1_RETRY_TIMER,
        RtspError,
        RtpTimeout,
        UdpError,
        HttpUnstable,
        StreamConnectError,
        StreamRecordGap,
        NoSourceError,
        DataFormatError,
        ParameterError,
        OtherException,
        DisconnectByDeviceError,
        DisconnectByDeviceProtocolUnauthentication,
        DisconnectByDeviceUserUnauthentication,
        DisconnectByUserUnauthentication,
        DisconnectByMoveFail,
        DisconnectByMoveSuccessful,
        DisconnectByOtherException,
        LinkageImageProcFail,
        LiveStop,
        ActiveXError,
        ActiveXZero,
        ACTIVEX_STATE_ERROR,
        DECODEERROR,
        H264DecodeErr,
        NOT_DECODE_MODE,
        VMR_RESIZING,
        VIDEO_LOSS,
        AUDIO_CODEC_CHANGE,
        RESOLUTION_CHANGE,
        REDUCE_DRAWING,
        FISHEYE_STREAM_ERROR,
        THINNING_START,
        THINNING_END,
        SMOOTH_FAST_PLAY_SUPPRESSION,
        MaxFast,
        NW_MIC_AUD_MUTING_WARNING,
        NETWORK_MIC_DISCONNECT,
        PC_MOR_FINISH_STUDY,
        PC_MOR_INITIALIZE_STUDY,
        SettingChangedDef_D,
        ERROR = Error,
        None = NoError,
        Normal = NoError,
        Nomal = NoError,
        STATUS_NO_ERR = NoError,
        Login = LogOn,
        PcMorLearningEndNormal = PC_MOR_FINISH_STUDY,
        PcMorLearningEndInitalize = PC_MOR_INITIALIZE_STUDY,
    }
}
