using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client
{
    /// <summary>
    /// Callback side of the download queue: what the queue sends to the client.
    /// </summary>
    public interface IClient
    {
        /// <summary>
        /// The queue is exiting.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClExitNty();
    }
}
