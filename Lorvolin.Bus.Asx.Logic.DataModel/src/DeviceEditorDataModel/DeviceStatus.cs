namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 装置操作の状態
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>OK</summary>
        OK,
        /// <summary>キャンセル(失敗ではないので注意)</summary>
        Canceled,
        /// <summary>エラー：原因不明</summary>
        ErrorUnknown,
        /// <summary>エラー：装置に指定したIPアドレスを設定できなかった</summary>
        ErrorNetSetIPAddress,
        /// <summary>エラー：認証ユーザ・パスワードを設定できなかった</summary>
        ErrorNetRegistUser,
        /// <summary>エラー：装置接続タイムアウト</summary>
        ErrorNetTimeout,
        /// <summary>エラー：装置から認証エラー</summary>
        ErrorNetAuthorization,
        /// <summary>エラー：装置から認証エラー（３回目）</summary>
        ErrorNetForbidden,
        /// <summary>エラー：装置接続失敗 Notfoundエラー</summary>
        ErrorNetUrlNotFound,
        /// <summary>エラー：選択された製品タイプとCamera/Encoder/IP-Decoderの機種名が異なる</summary>
        ErrorRegistModelNotMatch,
        /// <summary>エラー：サポートしていない機種</summary>
        ErrorModelNotSupport,
        /// <summary>エラー：ファームウェアバージョンが古すぎる</summary>
        ErrorModelBadVersion,
        /// <summary>エラー：認証タイプが違う</summary>
        ErrorNetAuthorizationType,
        /// <summary>The console (017) reads OK under this name.</summary>
        Normal = OK,
        /// <summary>The administrator registration (051 SendCgiForEquipmentSetting): registered, or the user could not be set.</summary>
        NoError = OK,
        FailedRecord = ErrorNetRegistUser,
        /// <summary>The equipment catalog list check (051 EquipmentCatalogListSetting): the same results under its spellings.</summary>
        NORMAL = OK, Ok = OK, ConnectOk = OK, CANCEL = Canceled, Cancel = Canceled, Error = ErrorUnknown,
        TimeOut = ErrorNetTimeout, ConnectionTimeout = ErrorNetTimeout,
        Unauthorized = ErrorNetAuthorization, AUTHORITY_ERROR = ErrorNetAuthorization, IdPasswordMismatch = ErrorNetAuthorization,
        AuthenticationNG = ErrorNetAuthorization, VSeriesCameraInvalidCredentials = ErrorNetAuthorization,
        AuthenticationFailure = ErrorNetAuthorizationType, AUTHENTICATION_ERROR = ErrorNetAuthorizationType,
        EquipmentTypeError = ErrorRegistModelNotMatch, INVALIDEQUIPMENTKIND = ErrorRegistModelNotMatch,
        NoSupport = ErrorModelNotSupport, NOT_SUPPORT = ErrorModelNotSupport, UnsupportedModel = ErrorModelNotSupport,
        UnknownModel = ErrorModelNotSupport, INVALID_MODELNAME = ErrorModelNotSupport,
        BAD_VERSION = ErrorModelBadVersion, INVALID_VERSION = ErrorModelBadVersion, UnsupportedVersion = ErrorModelBadVersion,
        /// <summary>Its states that no existing member reports: not checked yet, undetermined, in progress, the
        /// recorder log-on refusals (no authority, password lockout, busy, ID-master and emergency modes), a wrong
        /// address, communication failure, device information not read, capability mismatch, certificate errors,
        /// initial password, the VI server refusals and the login checks of the recorder serial CGI.</summary>
        Uncheck = 100, Undefined = 101, ProcProgress = 102, NO_AUTHORITY = 103, PASSWORD_LOCKOUT = 104, BUSY = 105,
        IDMASTER_AIR_RECORDER = 106, EMERGENCY_START = 107, EMERGENCY_CENTER_START = 108, IDMASTER_WAITINGCHILD_RECOREDER = 109,
        IncorrectIPAddress = 110, COMMUNICATION_ERROR = 111, GetInfoError = 112, CapabilityNotmatch = 113,
        ServerCertificateNotRegistered = 114, InitialPassword = 115, AuthClassLimit = 116, CompleteParityError = 117,
        ConnectionWaitError = 118, NotSupportISLARM = 119, BizpfWaiting = 120, BizpfUpgradeWaiting = 121,
        BizpfIssueWaiting = 122, BizpfDecompWaiting = 123, IllegalViServerInfo = 124, CERT_ERROR = 125,
        CERT_ERROR_EXPIRED_DATE = 126, CERT_ERROR_NAME_MISMATCH = 127, CERT_ERROR_HTTPS_CONNECTION_REFUSED = 128,
        UnnecessaryLogin = 129, NeedAuthorization = 130, PasswordNotSet = 131, TargetCameraNotFound = 132, SslNotSupported = 133,
        VSeriesCameraNoAuthority = NO_AUTHORITY, INVALIID_IOADDRESS = IncorrectIPAddress, CommunicationNG = COMMUNICATION_ERROR,
        CertificateValidationError = CERT_ERROR, VSeriesCameraCertificateError = CERT_ERROR,
        CertificateValidationErrorExpiredDate = CERT_ERROR_EXPIRED_DATE, VSeriesCameraCertificateErrorExpiredDate = CERT_ERROR_EXPIRED_DATE,
        CertificateValidationErrorNameMismatch = CERT_ERROR_NAME_MISMATCH, VSeriesCameraCertificateErrorNameMismatch = CERT_ERROR_NAME_MISMATCH,
        CertificateValidationErrorRefusal = CERT_ERROR_HTTPS_CONNECTION_REFUSED, VSeriesCameraHttpsConnectionRefused = CERT_ERROR_HTTPS_CONNECTION_REFUSED,
        /// <summary>The device management views (017): no error code is OK; the numbered recorder error codes of
        /// the connection check and the unregistered device are states the checks here never report.</summary>
        UDP_ERROR_CODE_0 = OK,
        LOGIN_ID_ERROR_CODE_5 = 134, LOGIN_ID_ERROR_CODE_6 = 135, IFTP_COMMAND_ERROR_CODE_7 = 136, CHANGE_MODE_ERROR_CODE_9 = 137,
        NOT_FOUND_ERROR_CODE_10 = 138, NOT_FOUND_ERROR_CODE_11 = 139, UnregisteredDevice = 140,
    }
}
