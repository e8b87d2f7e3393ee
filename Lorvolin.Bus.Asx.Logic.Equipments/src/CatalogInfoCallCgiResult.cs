namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カタログ情報取得CGI呼び出し結果
    /// </summary>
    public enum CatalogInfoCallCgiResult : int
    {
        /// <summary>
        /// The NotRetry values tell the caller not to retry, unlike CannotConnect and
        /// FailedToAnalyze.
        /// </summary>
        Ok = 0,
        CannotConnect = 1,
        FailedToCallCgi = 2,
        FailedToAnalyze = 3,
        CannotConnectNotRetry = 4,
        FailedToAnalyzeNotRetry = 5,
        Unauthorized = 6,
        TerminalError = 7,
        ServerSettingError = 8,
        POSTerminalMatchError = 9,
        POSTerminalUnregisteredError = 10,
        POSTerminalInvalidError = 11,
        Forbidden = 12,
        UrlNotFound = 13,
        AuthenticationErr = 14,

        // Other spelling used by the callers (051 SqlEquipmentSetting).
        Success = Ok,

        // Other spellings used by the device plug-ins.
        HdrSecError = 15,
        OK = Ok,
        CallCgiOk = Ok,
        Completed = Ok,
        ConnectionError = CannotConnect,
        ConnectFailed = CannotConnect,
        ConnectionFailed = CannotConnect,
        CommunicationError = CannotConnect,
        Error = FailedToCallCgi,
        Failed = FailedToCallCgi,
        NG = FailedToCallCgi,
        CallQueryError = FailedToCallCgi,
        CameraInfoCgiFailed = FailedToCallCgi,
        CameraInfoCallFailed = FailedToCallCgi,
        IllegalErr = FailedToCallCgi,
        AnalyzeError = FailedToAnalyze,
        WrongFormat = FailedToAnalyze,
        AllDataSet = FailedToAnalyze,
        CameraInfoInvalidCgi = FailedToAnalyze,
        LogonError = Unauthorized,
        AnalyzeSuccess = Ok,
        ConnectError = CannotConnect,
        IllegalResult = CannotConnect,
        CgiError = FailedToCallCgi,
        AnalyzeFailure_NG = FailedToCallCgi,
        AnalyzeFailure = FailedToAnalyze,
        NORMA = Ok, ERROR = CannotConnect,
        HttpError = FailedToCallCgi, OtherError = FailedToCallCgi, NotAcquisition = FailedToAnalyze,
        UNEXPECTEDERROR = FailedToCallCgi, NOT_PROPER_RECV_DATA = FailedToAnalyze, Successed = Ok,
        // The console (017).
        SUCCESS = Ok,
        // 058 HD300 catalog info: no answer from the device.
        CatalogInfoNetworkWebError = CannotConnect,

        // Results the equipment catalog reading (051 EquipmentCatalogSetting) tells apart: the HTTP
        // log-on refused (Unauthorized) or of another authentication type, another device on the
        // address, a device type or version the suite does not take, and the SSL certificate errors.
        Unauthorized_Auth = Unauthorized, AuthenticationTypeError = AuthenticationErr,
        DeviceChangeError = 101, BadVersion = 102, NotSupport = 103, EquipmentTypeError = 104,
        CertificateError = 105, CertificateErrorExpiredDate = 106, CertificateErrorNameMismatch = 107,
        CertificateErrorHttpsConnectionRefused = 108,
        // 065 POS (terminal list read from the POS database): duplicate, unregistered and invalid
        // terminal numbers, and a database that can't be read.
        ErrorDuplicateTerminal = POSTerminalMatchError, ErrorNotregistered = POSTerminalUnregisteredError,
        ErrorUndefinedTerminal = POSTerminalInvalidError, ErrorAccessDB = CannotConnect,
        // 036 face-matching server (camera and node info): the server answered an error, no answer,
        // an answer that can't be read, the HTTPS connection refused by the certificate check, other.
        CAMERA_INFO_GET_ERR = FailedToCallCgi, NW_ERR = CannotConnect, PARAM_ERR = FailedToAnalyze,
        CONNECTION_REFUSED = CertificateErrorHttpsConnectionRefused, INNER_OTHER_ERR = FailedToCallCgi, CGI_TIMEOUT = CannotConnect,
        // The equipment catalog list check (051 EquipmentCatalogListSetting): the same results under its spellings
        // (item-count and text-format errors stop its retries, so they are the not-retried analysis failure) ...
        Ng = FailedToCallCgi, Fail = FailedToCallCgi, NA = FailedToAnalyze, ConnectionTimeout = CannotConnect,
        UnauthorizedUser = Unauthorized, MissAuth = Unauthorized, AuthorizationError = Unauthorized,
        NoPermit = Forbidden, NonAdministrator = Forbidden, AuthenticationError = AuthenticationErr,
        UnknownModel = NotSupport, UnsupportedVersion = BadVersion, HttpsConnectFailed = CertificateErrorHttpsConnectionRefused,
        TooFewItem = FailedToAnalyzeNotRetry, TooManyItem = FailedToAnalyzeNotRetry, MalformedText = FailedToAnalyzeNotRetry,
        // ... and the results no existing member reports: stopped, cancelled, interrupted (model mismatch), the
        // recorder and VI server refusals, licence category and temporary limits, and the secure-model kinds.
        Stop = 109, Cancel = 110, Interrupt = 111, InvalidIdAndUpass = 112, PasswordLockout = 113,
        ConnectionFrequencyError = 114, IdMasterAirRecorder = 115, EmergencyRecorder = 116, EmergencyCenter = 117,
        IdMasterWaitingChild = 118, AuthClassLimit = 119, ParityCheckError = 120, ConectionWaitError = 121,
        NotSupportISLARM = 122, PfWaitingResult = 123, PfWaitingUpgradeResult = 124, PfWaitingIssueResult = 125,
        PfDecompWaitingResult = 126, NotSupportMobile = 127, GetInfoError = 128, CapabilityNotmatch = 129,
        IncorrectIPAddress = 130, ServerCertificateNotRegistered = 131, InitialPassword = 132, CategoryError = 133,
        SearviceListenerBusy = 134, TemporaryLimitCamera = 135, TemporaryRecLimitOver = 136, CIS2 = 137, UT3 = 138,
    }
}
