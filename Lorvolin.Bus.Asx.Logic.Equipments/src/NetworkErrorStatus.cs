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
        // Statuses the live monitor (008) reacts to that no plug-in of this suite raises.
        NETWORK_ISCSI_ERR, NETWORK_FISHEYE_RECOVERY, NETWORK_NW_HARD_ERR, NETWORK_HOST_ERR, NETWORK_DETECT_ERR,
        /// <summary>監視接続エラー（状態取得は続ける）</summary>
        MonitorConnectErr,
        /// <summary>録画設定失敗（状態取得は続ける）</summary>
        RecordSettingFailure,
        /// <summary>映像オブジェクト破棄エラー（状態取得は続ける）</summary>
        ObjectDisposeErr,
        /// <summary>状態確認エラー（状態取得は続ける）</summary>
        StateCheckErr,
        /// <summary>継続ログイン開始</summary>
        ContinueMLogin,
        // Log-off reasons of the ND300 plug-in (062).
        Sync, Audio, Tally, Particle,
        // Statuses the 4K2K camera plug-in (021) tests for that nothing of this suite raises.
        GetDeviceUnitError, Full, CONNECT,
        // Log-off reasons of the HD300 plug-in (058).
        FtpError, CgiError, NetworkAlive, StreamStop, CgiResultTimeOut, CabinetErease, CabinetCreate, StreamRelived, FtpRelived,
        CabinetMemoryError, ReceiveNotReturn, CabinetLockError, CgiLogOffError, StreamRelivedError, NonDisplay, DisplayErrorMessageDialog,
        // Statuses the LiveMonitorIP viewer (016) sets or tests that no plug-in of this suite raises.
        SWITCHING, CommEnd, PlayContinue, UIDChanged, StorageErrorStream, ON, End, ALL, ConnectErrorForPTZCamera,
        CONTROLLER_POOL_FOR_MAX, CONNECTING_1, NEGOTIATION_FAILURE,
        // ImageAreaUC2 (016): a camera's IP address the user set wrong, and the changed address it is stopped with.
        UserErrorIPAddress, IPAddressChanged,
        ERROR = Error,
        None = NoError,
        Normal = NoError,
        Nomal = NoError,
        STATUS_NO_ERR = NoError,
        Login = LogOn,
        PcMorLearningEndNormal = PC_MOR_FINISH_STUDY,
        PcMorLearningEndInitalize = PC_MOR_INITIALIZE_STUDY,
        // 008's name for the fisheye change failure (its handler resends the change, as 017's does).
        NETWORK_FISHEYE_ERR = FisheyeChangeNg,
        logonNetworkError = Error, NetworkRecovered = LogOnRetrySuccess,
        ReestablishEthernet = RECONNECTING, FailedLogOn = NotLogOn, LogOnSuccessful = LogOnRetrySuccess, LogOnFailed = ChangedStatus, ResolutionChange = RESOLUTION_CHANGE, ResolutionChangeReduceDrawing = REDUCE_DRAWING, PCMORFinishStudy = PC_MOR_FINISH_STUDY, PCMORInitializeStudy = PC_MOR_INITIALIZE_STUDY, ActiveXStateMissmatchError = ACTIVEX_STATE_ERROR,
        // Other spellings used by the ASR500 and VI plug-ins.
        Default = NoError,
        NetworkActive = NoError,
        NormalLogOff = NoError,
        LOG_FAIL = Error,
        COMMUNICATE_ERROR = Error,
        LOG_SUCCESS = Return,
        RECOVERY = Return,
        RecorderConnectErr = NetworkConnectingError,
        LiveMonitorNetErr = NetworkConnectingError,
        RecorderDisconnect = MainConnectLost,
        PingServerErr = SvHealthTimeout,
        LiveMonitorReLogin = LiveStop,
        // Other spellings used by the ND300 plug-in (062).
        Logoff = NoError, CannotControl = NotLogOn, RetrySuccess = LogOnRetrySuccess, ActiveX = ActiveXError, ActiveXVideoLossErr = VIDEO_LOSS,
        // Other spellings used by the HD300 plug-in (058).
        StreamError = DECODEERROR, LOST = NotLogOn, ErrorNone = NoError, StatusNormal = NoError,
        // Other spellings used by the capability camera plug-in (057).
        NetworkErrorNG = Error, HttpNgResponse = Error, LogOnError = NotLogOn, Success = NoError, SoftwareError = DECODEERROR,
        PCMOR_INITIAL_STUDY = PC_MOR_INITIALIZE_STUDY, PCMOR_FINISH_STUDY = PC_MOR_FINISH_STUDY,
        // Other spellings used by the 4K2K camera plug-in (021): a failed log-on at the live start, the
        // log-on retry's recovery (or a new failure), the camera check, the PC-MOR learning states.
        ActivexError = ActiveXError, DecodeError = DECODEERROR, DisplayStartFailed = NotLogOn, CAMERACHECK = HealthCheck,
        Recovered = LogOnRetrySuccess, NotRecovered = ChangedStatus, ExecutingPcMor = PC_MOR_FINISH_STUDY, InitializingPcMor = PC_MOR_INITIALIZE_STUDY,
        // Other spellings used by the LiveMonitorIP viewer (016).
        NotError = NoError, NULL = NoError, AUTH_FAILURE = AuthenticationError, ConnectError = NetworkConnectingError,
        CONNECTION_FAILURE = NetworkConnectingError, RECONNECT = RECONNECTING,
        // Other spellings used by ImageAreaUC2 (016), by the statuses ImageAreaUC passes at the same places: switching an
        // area whose equipment is shown elsewhere too (影あり, DEFAULT) or not (影なし, NO_ERROR), the play stop, the recorder's kept
        // UID, the type-2 device's stop.
        影あり = SWITCHING, 影なし = NoError, PlayStop = NoError, NullOrEmpty = OFF, DEFAULT = SWITCHING, NO_ERROR = NoError,
        RecorderChanged = UIDChanged, ConnectionRefusedError = NetworkConnectingError,
        // Other spellings used by the NT304 plug-in (042): the forced stop that keeps the audio status (as 022's
        // RtspError), the log-on retry's recovery and a changed failure.
        RetryError = RtspError, LogOnSucceed = LogOnRetrySuccess, LogOnRetryFail = ChangedStatus,
        // Other spellings used by the fish-eye camera plug-in (055), by the cases 021 maps the same control errors to.
        CameraPortComposite = ActiveXError, UnicastCameraPortComposite = ACTIVEX_STATE_ERROR,
        CameraDecodeError = DECODEERROR, CameraDecodeChangeSize = RESOLUTION_CHANGE,
        CameraDecodeChangeSizeReduceDrawingFromOverHorizon = REDUCE_DRAWING,
        CameraAudioFormatChangeError = AUDIO_CODEC_CHANGE, UnicastCameraAudioFormatChangeError = AUDIO_CODEC_CHANGE,
        ThinningStart = THINNING_START, ThinningEnd = THINNING_END, PcMor_StudyEnd = PC_MOR_FINISH_STUDY,
        PcMor_StudyStart = PC_MOR_INITIALIZE_STUDY, NetworkMicBufferUnderFlow = NW_MIC_AUD_MUTING_WARNING,
        EncoderRetryLogOnDone = LogOnRetrySuccess, EncoderRetryFailed = ChangedStatus, PairingError = RtspError,
        // 055: the drawing-performance zoom limit set and released (fish-eye errors 7600, 7601), raised by nothing else.
        CameraPerformanceLimitZoom = 1000, CameraPerformanceLimitZoomRelease = 1001,
        // The main operation application (009): notices its four network-error handlers (MainForm, FullScreenForm and
        // their 4K editions) react to that no plug-in of this suite raises: a camera's auto patrol running (no action),
        // the audio check of the shown camera, the auto patrol log (returned to MainAPRemoteObject), the luminosity
        // end (no action), and a camera at / saved to a preset position (shows / hides the PC-MOR title).
        CAM_AUTO_PATROL = 1100, ExtractionAudioCheck, CAM_AUTO_PATROL2, CAM_LUMI_END, CAM_PRESET, CAM_PRESET_SAVE,
        CameraChannelChange = CAM_AUTO_PATROL, CameraPtzEnd = CAM_AUTO_PATROL, CAMERA_AUTO_PATROL_RUNNING = CAM_AUTO_PATROL,
        ImageQualitySet = ExtractionAudioCheck, CameraPtzStart = ExtractionAudioCheck, CAMERA_AUTO_PATROL_START = ExtractionAudioCheck,
        AutoPatrolLogSend = CAM_AUTO_PATROL2, SICTransitionComplete = CAM_AUTO_PATROL2, CAMERA_AUTO_PATROL_END = CAM_AUTO_PATROL2,
        CameraCtrl = CAM_LUMI_END,
        PcMorDisplayStart = CAM_PRESET, CameraPresetPosChange = CAM_PRESET, CAMERA_PRESET_POS = CAM_PRESET,
        PcMorCameraSave = CAM_PRESET_SAVE, CameraPresetSave = CAM_PRESET_SAVE, CAMERA_PRESET_POS_SAVE = CAM_PRESET_SAVE,
        // 009's names for the statuses the live monitor (008) reacts to, case by case in the same order: the area's
        // delete and restart, the fish-eye receive change and its recovery (no action), and the restart after a
        // recovery (the first of them also sets the health check on; the health check off is the normal status).
        AuthorityError = NETWORK_ISCSI_ERR, NetworkQualityNG = NETWORK_ISCSI_ERR, RestartNoGoodNetworkMic = NETWORK_ISCSI_ERR, SD_REC_STS_CAM_NG = NETWORK_ISCSI_ERR,
        BufferOverflow = FisheyeChangeNg, FisheyePanicChange = FisheyeChangeNg, FisheyeReceiveChange = FisheyeChangeNg, SD_REC_STS_CONNECT_FAIL = FisheyeChangeNg,
        ConnectionLost = NETWORK_FISHEYE_RECOVERY, ServerRequestRedmine = NETWORK_FISHEYE_RECOVERY, SearchCheckTimeover = NETWORK_FISHEYE_RECOVERY, SD_REC_STS_CAM_NG_RETRY = NETWORK_FISHEYE_RECOVERY,
        NollErrCameraStart = NETWORK_NW_HARD_ERR, HealthCheckAnswerRcvNG = NETWORK_NW_HARD_ERR, RiseVideoStop = NETWORK_NW_HARD_ERR, RestartNeededRecorder = NETWORK_NW_HARD_ERR, CAMERA_TEMPERATURE_WARNING = NETWORK_NW_HARD_ERR,
        IpErrNasUnconnect = NETWORK_HOST_ERR, RiseMovieIntervalOver = NETWORK_HOST_ERR, RestartNeededCamera = NETWORK_HOST_ERR, SD_FILE_SYS_LOGIMGWRITE_ERR = NETWORK_HOST_ERR,
        NetworkMicConnect = NETWORK_DETECT_ERR, RiseMovieAbnormalFrameRate = NETWORK_DETECT_ERR, RestartNeededNetworkMic = NETWORK_DETECT_ERR, VMD_MM1_CGI_CONNECTION_ERROR = NETWORK_DETECT_ERR,
        NollErrCameraStop = NoError, HealthCheckReceiptNG = NoError, CAMERA_TEMPERATURE_ABNORMALITY = NoError,
        // 009's other names: the CU controller's connection and repeat errors (as OFF), the image area's stop while the
        // equipment is shown elsewhere / not (as 016's), its stop of all areas (016's OFF), the map's camera error and
        // normal, and the status a parsed live-viewer notice starts from.
        Lost = OFF, PermanentFailure = OFF, NG_WAIT = SWITCHING, OK = NoError, Test = OFF,
        NetworkError = Error, NetworkNormal = NoError, SuccessHiRec_Normal = NoError,
        // The ND300 plug-in's (062) live, play and forced stop log-off reasons: a hardware or connection
        // failure, an authentication error, an unknown error and the user's failed log-on are the states
        // above; the play's log-on lost (its retry notice after a failed log-on is the failed log-on) and
        // the process-side ends, the "ping succeeded" of an ordinary command and the illegal stops that
        // only clear the area's share are values of their own.
        NetErrorHardware = NETWORK_NW_HARD_ERR, NetErrorConnect = NetworkConnectingError, AuthError = AuthenticationError,
        ErrorUnknown = Unknown, LoginErrorAuth = DisconnectByUserUnauthentication, LogNotOnUIDinvalid = NotLogOn,
        LoginErrorUIDExistence = 1002, ProcessError, IdleTimeout, ErrorPeer, LogNotOnServer, LogNotOnNetwork, LogNotOnUidTimeout,
        PingSucceeded, IllegalLogOff, IllegalStop, IllegalRestart, IllegalReboot,
        // The HD300 plug-in's (058) live and play log-off reasons: a connection timed out or lost, a stream
        // receive error, a camera not connected, a failed log-on, the recorder over its log-on capacity,
        // a failed log-on and another network error (the states above); a failed log-off, a camera over
        // its capacity, a go-to-date retry error and the "don't log off" of ordinary play commands are
        // values of their own. A play stop with NONE logs off.
        ConnectionTimeOut = MediaReceiveTimeout, ConnectionLoss = MainConnectLost, CameraRecvError = StreamConnectError,
        CameraNotConnection = NetworkConnectingError, LogonError = NotLogOn, RecorderLogonCapacityOver = LimitOver,
        LOG_ON_FAIL = NotLogOn, OTHER_NETWORK_ERROR = Error, NONE = NoError,
        CameraLogonCapacityOver = 1018, LOG_OFF_FAIL, GOTODATE_RETRY_ERROR, NOT_LOG_OFF,
        // The ASR500 plug-in's (040) live, play and forced stop reasons: the forced stop's log-off, an
        // invalid user, a faulty server, a data receive error, a fatal exception, a device access or network
        // error, the play's time-out, a recording broken off or complete, the plain play stop, the live start
        // that failed (log-on, host, exception) and the multi-live view that could not start are the states
        // above; events disabled, a version error, an exclusive error, a device change, a changed option
        // licence, a control not created and a refused playback command are values of their own.
        LogOutOri = NormalLogOff, InvalidUser = AuthenticationError, FaultyServer = PingServerErr, ReceiveDataError = CameraRecvError,
        FatalException = OtherException, DeviceAccess = DisconnectByDeviceError,
        Timeout = ConnectionTimeOut, RecordContinue = StreamRecordGap, RecordComplete = COMPLETED, StopRecord = NormalLogOff,
        UnableToStartLiveError = DisplayStartFailed, InvalidDestinationError = NETWORK_HOST_ERR, Exception = OtherException,
        MultiUnableToStartLiveError = ActiveXError,
        DisableEvents = 1040, VersionError, ExclusiveError, DeviceChange, OptionalLicenseSettings, UnableToCretateInstanceError,
        PlayingControlError,
        // The VI plug-in's (070): a connection, log-on, link or recorder failure, the forced stop's log-off, the
        // failed live start, a stream transfer failure, a control that could not draw, a refused play command,
        // a status answer error, the ordinary stop and a switched area are the states above; a total service
        // error, another process started and the automatic recovery's stops are values of their own.
        ConnectionError = ConnectError, LoginFailed = FailedLogOn, Disconnected = RecorderDisconnect, RecorderError = DisconnectByDeviceError,
        Successful = NormalLogOff, TotalServiceOnlyGUIError = UnableToStartLiveError, TransferOnlyFailure = StreamConnectError,
        VideoDrawError = MultiUnableToStartLiveError, PlayCgi = PlayingControlError, StatusGetCgi = CgiError,
        OrdinaryDisconnection = NormalLogOff, ProcSwitching = SWITCHING,
        TotalServiceError = 1047, OtherProcStarted, AUTO_RECOVER_STOP, AUTO_RECOVER_STOP_GUI,
        // The NT304 live view (042), by the statuses 022 and 021 use at the same places: the failed log-on at the
        // live start (its stop starts the log-on retry), the abnormal end that clears the multicast auto log-on,
        // the stop that keeps the audio status.
        NoResponse = Login, MultiAutoLogOnInfoClear = HealthCheck, SelfOrOtherCameraStop = Full,
        // The fish-eye camera (055) at the same places, and its SD playback's failed log-on (057's HttpNgResponse).
        StartOnError = Login, CompositeError = HealthCheck, IconErase = Full, AuthenticationFailed = HttpNgResponse,
    }
}
