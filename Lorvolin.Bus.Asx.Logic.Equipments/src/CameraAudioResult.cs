namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラ音声情報取得結果
    /// </summary>
    public enum CameraAudioResult : int
    {
        /// <summary>
        /// These values match the ReturnInfo return codes 0 to 3.
        /// </summary>
        Ok = 0,
        Ng = 1,
        TimeOut = 2,
        AnalysisNg = 3,
        // The HTTPS failures 057 tells apart (each writes its own fault log).
        CertificateErr = 4, CertificateErrExpiredDate = 5, CertificateErrNameMismatch = 6, HttpsConnectionRefused = 7,
        // 021: a reply that cannot be read, and a camera that cannot be reached.
        InternalError = AnalysisNg, ServerAccessFailure = TimeOut,

        // Other spellings used by the device plug-ins.
        OK = Ok,
        NormalFinish = Ok,
        NG = Ng,
        Timeout = TimeOut,
        CguError = Ng, CguNoExist = TimeOut, Success = Ok,
        Error = Ng, Http_Error = TimeOut,
        // 042: nothing could be read from the reply; the HTTPS certificate was refused.
        OtherError = AnalysisNg, CertificateError = CertificateErr,
        // 055: an unreadable reply; the HTTPS failures by their error codes 1, 2, 4, 16 (as 042), and their other spellings.
        UnExpectedError = AnalysisNg, SharingRestrictionTimeout = CertificateErr,
        TransmissionRightLossTimeout = CertificateErrExpiredDate,
        OccupancyStateDetectionImpossible = CertificateErrNameMismatch, UIDNotExist = HttpsConnectionRefused,
        CertificateErrorExpiredDate = CertificateErrExpiredDate, CertificateErrorNameMismatch = CertificateErrNameMismatch,
    }
}
