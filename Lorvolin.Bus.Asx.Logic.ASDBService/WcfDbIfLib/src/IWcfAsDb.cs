using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfDbIfLib
{
    /// <summary>
    /// Timeline database of the ASDB service (astldb.db), for clients on other PCs: recording
    /// periods of a recorder's channels, the timeline service's last heartbeat, and the log-on that
    /// admits a client's address.
    /// </summary>
    [ServiceContract]
    public interface IWcfAsDb
    {
        /// <summary>
        /// Recording periods of the recorder's channels between recStart and recFin.
        /// </summary>
        [OperationContract]
        GetTimeLineInfoResult GetTimeLineInfo(GetTimeLineInfoParameter getTimeLineInfoParam);

        /// <summary>
        /// Last heartbeat of the timeline service.
        /// </summary>
        [OperationContract]
        GetLifeTimeInfoResult GetLifeTimeInfo();

        /// <summary>
        /// Log-on: Result 0 admits the caller's address to the two calls above.
        /// </summary>
        [OperationContract]
        UserAuthenticationResult UserAuthentication(UserAuthenticationParameter userAuthenticationParam);
    }
}
