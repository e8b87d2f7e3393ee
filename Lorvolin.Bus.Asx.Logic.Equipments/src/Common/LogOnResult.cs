namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 録画装置へのログオン結果（ExistingRecorder.RecorderLogOn）と、録画装置コンポーネントが
    /// ネットワーク障害イベントに添える結果。The recorder plug-ins name the same results
    /// differently (the log-on answer analysers one way, the message tables another); the other
    /// spellings are aliases of the same values.
    /// </summary>
    public enum LogOnResult : int
    {
        /// <summary>ログオン成功（UIDを取得した）</summary>
        OK = 0,
        Success = OK,
        SUCCESS = OK,
        Succeed = OK,
        Succeeded = OK,
        Successed = OK,
        LoginSucsess = OK,
        LogonOk = OK,
        Normal = OK,
        OnSuccess = OK,
        SendSucceedOnly = OK,
        ProxyAccept = OK,

        /// <summary>まだ結果がない（初期値）</summary>
        None = 1,
        NotAvailable = None,
        Empty = None,
        Uninitialized = None,
        Unknown = None,

        /// <summary>この機器が既にUIDを持っている（ログオンCGIは送らない、そのUIDで続けられる）</summary>
        ALREADY_UID_ERR = 2,
        AlreadyLogOn = ALREADY_UID_ERR,
        OldLogOn = ALREADY_UID_ERR,
        SelfPreLogOn = ALREADY_UID_ERR,
        Logon = ALREADY_UID_ERR,
        Undefinedned = ALREADY_UID_ERR,
        RETRYOVER = ALREADY_UID_ERR,
        // 033's play and HD600 live: a UID used without a log-on CGI (another area's, reused, or this process's own).
        NotSendSucceedOnly = ALREADY_UID_ERR,
        LogOnDefencePattern = ALREADY_UID_ERR,

        /// <summary>他のプロセスが開いたセッション（UID）を共用した（ログオンCGIは送っていない）</summary>
        SuccessNotLogout = 3,

        /// <summary>ログイン人数超過（AS60_ERR "01"）</summary>
        EXCESS_ERR = 10,
        CapacityOver = EXCESS_ERR,
        /// <summary>ユーザー名・パスワード不正（"02"）</summary>
        USER_ERR = 11,
        UserError = USER_ERR,
        /// <summary>ネットワーク接続不可のアドレス（"03"）</summary>
        NWIMPOSSIBLE_ERR = 12,
        IpAddressUnmatch = NWIMPOSSIBLE_ERR,
        /// <summary>同じホストからログオン中（"04"）</summary>
        HOST_ERR = 13,
        LoggedOn = HOST_ERR,
        /// <summary>設定中（"06"）</summary>
        CONFIG_ERR = 14,
        ConfigError = CONFIG_ERR,
        /// <summary>帯域測定中（"07"）</summary>
        MEASUREMENT_ERR = 15,
        BandTestError = MEASUREMENT_ERR,
        /// <summary>設定権限のないユーザー（"09"）</summary>
        CONFIGUSER_ERR = 16,
        ConfigNotUser = CONFIGUSER_ERR,
        /// <summary>再起動中（"10"）</summary>
        REBOOTING_ERR = 17,
        RebootError = REBOOTING_ERR,
        /// <summary>スリープ中（"11"）</summary>
        SLEEP_ERR = 18,
        SleepError = SLEEP_ERR,
        /// <summary>再生専用（"12"）</summary>
        PLAYONLY_ERR = 19,
        PlayOnlyError = PLAYONLY_ERR,
        /// <summary>ディスクなし（"13"）</summary>
        NODISK_ERR = 20,
        NoDiskError = NODISK_ERR,
        /// <summary>IP簡単設定中（"14"）</summary>
        IPEASYSETTING_ERR = 21,
        IpEzSettingNow = IPEASYSETTING_ERR,
        /// <summary>設定変更中（"15"）</summary>
        CHANGESETTING_ERR = 22,
        ChangeSettingNow = CHANGESETTING_ERR,
        /// <summary>停電処理中（"16"）</summary>
        BLACKOUT_ERR = 23,
        BlackOutError = BLACKOUT_ERR,
        /// <summary>システムエラー（"99"）</summary>
        OtherError = 24,
        /// <summary>UIDを取得できなかった（答えにキーもUIDもエラー番号もない）</summary>
        UID_NG_ERR = 25,
        InformationRetrievalError = UID_NG_ERR,
        /// <summary>HTTPステータスがOK以外</summary>
        HttpError = 26,
        /// <summary>録画装置から応答がない（通信エラー）</summary>
        NORESPONSE_ERR = 27,
        ContactError = NORESPONSE_ERR,
        /// <summary>ログオンしなかった（ヘルスチェック異常、ホスト名変換失敗、ステータス応答なし）</summary>
        RESPONSE_ERR = 28,
        NotGetStatusResponse = RESPONSE_ERR,

        /// <summary>映像コントロールの状態エラー</summary>
        ACTIVEX_STATE_ERR = 40,
        /// <summary>映像コントロールのビデオロス</summary>
        ACTIVEX_VIDEO_LOSS_ERR = 41,
        /// <summary>魚眼ストリームのエラー</summary>
        FISHEYE_STREAM_ERROR = 42,
        /// <summary>解像度の切り替わり</summary>
        RESOLUTION_CHANGE = 43,
        /// <summary>描画の間引き（性能制限）</summary>
        REDUCE_DRAWING = 44,
        /// <summary>間引き再生の開始</summary>
        THINNING_START = 45,
        /// <summary>間引き再生の終了</summary>
        THINNING_END = 46,
        /// <summary>スムーズ早送りの抑止</summary>
        SMOOTH_FAST_PLAY_SUPPRESSION = 47,
        /// <summary>ネットワークマイクの音声ミュート</summary>
        NW_MIC_AUD_MUTING = 48,
        /// <summary>CGIの応答エラー（早送りの上限など）</summary>
        CgiResponseError = 49,
        /// <summary>ログオン成功（ライブ音声なし）</summary>
        Webpic_NoLiveAudio = 50,

        // Other spellings used by the ASR500 and VI plug-ins.
        Ok = OK,
        ALREADEY_LOGON = ALREADY_UID_ERR,
        ALREADY_LOGGED_ON = ALREADY_UID_ERR,
        Initialized = ALREADY_UID_ERR,
        HIJYO_ALREADY = EXCESS_ERR,
        MaxUserLogin = EXCESS_ERR,
        UserPasswordErr = USER_ERR,
        IllegalUser = USER_ERR,
        PROTOCOL_ERR = NWIMPOSSIBLE_ERR,
        Disable = NWIMPOSSIBLE_ERR,
        OTHER_FAILURES = OtherError,
        UID_ERR = UID_NG_ERR,
        UIDNG = UID_NG_ERR,
        FailureStatic = UID_NG_ERR,
        DEVICE_CONNECT_ERROR = UID_NG_ERR,
        AccessError = HttpError,
        RecorderConnectError = NORESPONSE_ERR,
        ConnectTimeOut = NORESPONSE_ERR,
        TimeOut = NORESPONSE_ERR,
        COMMUNICATE_ERROR = NORESPONSE_ERR,
        EXCEPTION = RESPONSE_ERR,
        HostNameConvertErr = RESPONSE_ERR,
        RetryStatusError = RESPONSE_ERR,
        // Other spellings used by the ND300 plug-in (062); NotExecute (log-on not tried: health
        // check abnormal or host name not resolved) and LogoningOnCommand are its own results.
        NotExecute = 51, LogoningOnCommand = 52, LogoningOn = ALREADY_UID_ERR, Abort = None,
        Successful = OK, LogInSuccess = OK, LogInSuccessButHDD = OK,
        ExceedRecordingCount = EXCESS_ERR, OverCapacity = EXCESS_ERR, IDPasswordError = USER_ERR, UnregisteredUser = USER_ERR,
        UnknownHostOrNotResponct = HOST_ERR, NotConnectedFromRemotehost = HOST_ERR, NetworkNotExist = NWIMPOSSIBLE_ERR, NotAllowedNetworkMaximumCommunication = NWIMPOSSIBLE_ERR,
        UpdatingOrInspectNetwork = CONFIG_ERR, NotPermissionCONFIGDuringOperation = CONFIG_ERR, DuringHealthCheck = MEASUREMENT_ERR, ConnectedMeasuringInstrument = MEASUREMENT_ERR,
        UpdatingOrInspectNetworkSetting = CONFIGUSER_ERR, NotPermissionCONFIG = CONFIGUSER_ERR, Rebooting = REBOOTING_ERR, DuringCameraRestart = REBOOTING_ERR,
        RecorderSleeping = SLEEP_ERR, InSleepState = SLEEP_ERR, PlaybackOnly = PLAYONLY_ERR, InPlaybackModeOnry = PLAYONLY_ERR, NoDisk = NODISK_ERR, NoRecordingDisk = NODISK_ERR,
        IpEasySetting = IPEASYSETTING_ERR, DuringIpEasySetup = IPEASYSETTING_ERR, ChangeSettingExecute = CHANGESETTING_ERR, DuringConfigurationChange = CHANGESETTING_ERR,
        BlackOutExecute = BLACKOUT_ERR, InCash = BLACKOUT_ERR, SystemError = OtherError, Failure = OtherError, UidFailure = UID_NG_ERR,
        NoResponse = NORESPONSE_ERR, CommunicationError = NORESPONSE_ERR, NetworkError = HttpError, CGIError = CgiResponseError, CannotControl = RESPONSE_ERR,
        ActiveXVideoLossErr = ACTIVEX_VIDEO_LOSS_ERR, ActiveXFailureDelivery = ACTIVEX_STATE_ERR,
        // Other spellings used by the HD300 plug-in (058).
        ExcessError = EXCESS_ERR, Excess = EXCESS_ERR, Full = USER_ERR, HostError = HOST_ERR, Host = HOST_ERR, Impossible = NWIMPOSSIBLE_ERR, NwImpossible = NWIMPOSSIBLE_ERR,
        UidNg = UID_NG_ERR, CgiError = CgiResponseError, SystemErr = OtherError, OtherErr = OtherError, Timeout = NORESPONSE_ERR, RecorderConnectionError = NORESPONSE_ERR,
        ERROR = RESPONSE_ERR, ALREADY_LOGON = ALREADY_UID_ERR, MaintenanceRequesting = ALREADY_UID_ERR,
        // Other spellings used by the setting part's recorder log-on and authorization answer analysers (051).
        LogonUserError = EXCESS_ERR, Error = USER_ERR, AuthError = USER_ERR, NetworkNotRegistered = NWIMPOSSIBLE_ERR, LogonFailed = HOST_ERR,
        AccessRejectedAsConfiguring = CONFIG_ERR, AccessRejectedAsMeasuring = MEASUREMENT_ERR, ConfigUserNotRegistered = CONFIGUSER_ERR,
        AccessRejectedAsRebooting = REBOOTING_ERR, AccessRejectedAsSleeping = SLEEP_ERR, AccessRejectedAsPlayOnlyShift = PLAYONLY_ERR,
        AccessRejectedAsDiskNotInstalled = NODISK_ERR, AccessRejectedAsIPEasyConfiguring = IPEASYSETTING_ERR,
        AccessRejectedAsChangeSetting = CHANGESETTING_ERR, BlackoutError = BLACKOUT_ERR, UnAuthorized = OtherError, CommonError = HttpError,
        // Other spellings used by the equipment catalog list check (051 EquipmentCatalogListSetting); the password equal
        // to the default one, the password lockout, the ID-master and emergency refusals, device information not read,
        // capability mismatch and a model not supported are its own results.
        AuthorizationError = USER_ERR,
        LOG_EQ_PASS = 53, LOG_ON_RETRY = 54, OTHER_CONNECTED_WHILE_IDMASTER_STANDBY = 55, OTHER_CONNECTED_RECORDER_EMERGENCY = 56,
        OTHER_CONNECTED_CENTER_EMERGENCY = 57, OTHER_CONNECTED_WHILE_IDMASTER_WAITINGCHILD = 58, GetInfoError = 59,
        CapabilityNotmatch = 60, UnsupportedModel = 61,
        // Other spellings used by the ND300 live and play (062): no result yet, and a session UID that exists
        // (one the shared memory holds, reused, or this process's own: RecorderLogOn answers LogoningOn).
        ERROR_UNKNOWN = None, Nothing = None, ERROR_UID_EXISTENCE = ALREADY_UID_ERR,
        // The HD300 live and play (058): no result yet, and a session that exists already (a UID another area
        // holds, borrowed, or the recorder's own log-on: RecorderLogOn answers AlreadyLogOn), used as it is.
        FAIL = None, SuccessSpare = ALREADY_UID_ERR, EXISTS_PRE_IMG = ALREADY_UID_ERR,
        // The ASR500 (040) and VI (070) live and play: a playback command the recorder refused, the local video
        // session that could not be opened on the recorder, a session another area holds (used as it is), the
        // UID that could not be had.
        CtrlProtocolError = CGIError, CGIErr = CGIError, FAILURE_EQUIPMENT_SIDE = DEVICE_CONNECT_ERROR,
        Already = ALREADY_LOGON, DoubleDisplayLogOn = ALREADY_LOGON, UIDGetFailure = UidFailure,
    }
}
