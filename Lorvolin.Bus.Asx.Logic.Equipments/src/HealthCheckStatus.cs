namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ヘルスチェック状態
    /// </summary>
    public enum HealthCheckStatus : int
    {
        /// <summary>
        /// NoOperation is 0, the default before any check has run.
        /// </summary>
        NoOperation = 0,
        Ok = 1,
        NG = 2,
        DBUpdateErr = 3,

        // Other spellings used by the device plug-ins: Ok is a device that answers, NG one that
        // cannot be reached (communication unknown, fault, offline).
        OK = Ok,
        Success = Ok,
        On = Ok,
        Ng = NG,
        ERROR = NG,
        Error = NG,
        Nest = NG,
        CommunicateUnknown = NG,
        Fault = NG,
        Faild = NG,
        Maintenance = NG,
        SUPERVISING_INDEPENDOFFLINE = NG,
        Complete = Ok,
        Fail = NG,
        NotDevice = NG,
        Live = Ok,
        Abnormal = NG, NotOk = NG,
        Inactive = NG,
        HealthCheckNG = NG, HealthNG = NG, Enable = Ok, CheckOn = Ok,
        // 021: ON is Ok; a camera of another firmware version is a state nothing of this suite sets.
        ON = Ok, UnMatchVersion = 4,
        // 065 POS: the POS database could not be read (retried; Ng is a database that stopped updating).
        OperationFailed = DBUpdateErr,
        // 042: a camera dropped by the health check (no status is asked of it).
        Drop = NG,
        // 055: a device that is logged off (not reachable).
        LogOff = NG,
        // The LiveMonitorIP viewer (016): the health check result of an equipment that answers, or not.
        NORMAL = Ok, ABNORMAL = NG,
        // 042's live view after a started live (021's ON, 022's OK at the same place).
        OutResponse = Ok,
        // 036 face-matching server: answered (Normal), no answer (HealthCheckFailed), and the HTTPS
        // failures it tells apart (certificate error, expired certificate, name mismatch, refused).
        Normal = Ok, HealthCheckFailed = NG,
        Certification_error = 5, Expired_certificate = 6, SSL_name_mismatch = 7, HTTPS_Connection_failed = 8,
        // 016: the main application's health check result message (in a health check or not): values of their own.
        IsNotInHealthCheckStatus = 20, IsInHealthCheckStatus = 21,
        // 051: the setting part's CGIs sent to a device under maintenance watch, outside the health check (sent like Ok).
        WatchMainteStatus = 22,
        // The ND300 plug-in (062): a recorder that answers (on line, checked) or can't be reached (unconnected,
        // the health check not run: communication unknown, as 033 reads it).
        OnLine = Ok, CheckOK = Ok, Unconnect = NG, NotRunHealthCheck = CommunicateUnknown,
        // The HD300 plug-in (058): a play that answered (complete), a recorder that can't be reached (critical).
        COMPLETE = Ok, Critical = NG,
        // The ASR500 plug-in (040): a recorder the play can't use (as 033's, 058's and 062's play checks: NG), a
        // frame shown by the play (Ok), and a recorder whose live view runs but whose connection can't be
        // checked (a value of its own; its mask command is not sent then). The VI plug-in (070): the health
        // check's total service error (NG).
        UN_INITIALIZE = NotRunHealthCheck, PLAY = Ok, UNABLE_TO_CHECK = 23, CHECK_IMPOSIBLE = UNABLE_TO_CHECK,
        NetworkTotalServiceError = NG,
    }

    /// <summary>IHealthCheck.ExecuteHealthCheck の有効/無効判定（HealthCheckManager は有効 1 を渡す）</summary>
    public enum HealthCheckFlg : int
    {
        Disable = 0,
        Enable = 1,
    }
}
