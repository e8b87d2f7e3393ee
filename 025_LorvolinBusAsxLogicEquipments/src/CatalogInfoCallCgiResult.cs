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
    }
}
