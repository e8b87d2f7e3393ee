/*
 * Lists result codes such as Ok, Timeout and certificate errors; members are numbered implicitly
 * in declaration order, so inserting or reordering one changes the numeric value of every later
 * member.
 */
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {
    public enum LogOnResult {
        /// <summary>
        /// NoOperation is 0 and the default, distinct from Ok (1).
        /// </summary>
        NoOperation,
        Ok,
        UserAttestationError,
        PortCompositeError,
        UserExcess,
        Timeout,
        ResolutionError,
        StreamTypeMismatchError,
        StreamTypeOffError,
        ActivexVideoLossError,
        G711Error,
        MulticastAutoStartAuthenticationError,
        ActivexRtspError,
        InternetModeSetAuthenticationError,
        ResolutionChange,
        ResolutionChangeReduceDrawing,
        ResolutionOver,
        ResolutionErrorOfH265,
        NG,
        AuthenticationErr,
        ActiveXStateMissmatchError,
        CertificateErr,
        CertificateErrExpiredDate,
        CertificateErrNameMismatch,
        HttpsConnectionRefused
    }
}
