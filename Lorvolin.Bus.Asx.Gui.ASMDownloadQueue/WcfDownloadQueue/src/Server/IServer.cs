using System;
using System.ServiceModel;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server
{
    /// <summary>
    /// Service side of the download queue (ASMDownloadQueue hosts it over net.tcp; asm300ope
    /// calls it through a duplex channel whose callback is IClient).
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IClient))]
    public interface IServer
    {
        /// <summary>
        /// Registers the caller's callback channel, so the queue can send it ClExitNty.
        /// </summary>
        [OperationContract]
        void Initialize();

        /// <summary>
        /// Number of queued jobs and free places.
        /// </summary>
        [OperationContract]
        SvQueueingCountReqDataRes SvQueueingCountReq();

        /// <summary>
        /// Queues one download job; returns once the job is in the queue.
        /// </summary>
        [OperationContract]
        void SvDownloadInformationNty(SvDownloadInformationNtyData data);

        /// <summary>
        /// Display size of the queue window in percent.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvDisplaySizeNty(Int32 size);

        /// <summary>
        /// Close notice from the client.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCloseNty();
    }
}
