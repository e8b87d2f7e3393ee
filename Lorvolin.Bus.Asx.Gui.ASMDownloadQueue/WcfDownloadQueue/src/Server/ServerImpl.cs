/*
 * Receives WCF calls from clients and passes each operation to a matching static event, whose
 * handler does the work and, for the count request, supplies the reply. Initialize records the
 * calling client's callback channel in a static list shared by every service instance, and adds to
 * it under a lock. A handler must be attached to each event before its operation is called,
 * because the operations invoke the events directly.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server
{
    /// <summary>
    /// Service implementation: every call is handed to a static event that the hosting window
    /// handles; the callback channels of the clients that called Initialize are kept in Clients.
    /// </summary>
    public class ServerImpl : IServer
    {
        public delegate SvQueueingCountReqDataRes DelegateSvQueueingCountReqEvent();
        public delegate void DelegateSvDownloadInformationNtyEvent(SvDownloadInformationNtyData data);
        public delegate void DelegateSvDisplaySizeNtyEvent(Int32 size);
        public delegate void DelegateSvCloseNtyEvent();

        /// <summary>
        /// Being static, the list outlives each service instance, and the same object serves as the
        /// lock used when adding to it.
        /// </summary>
        private static List<IClient> _clients = new List<IClient>();

        /// <summary>
        /// Callback channels of the registered clients.
        /// </summary>
        public static List<IClient> Clients
        {
            get { return _clients; }
        }

        public static event DelegateSvQueueingCountReqEvent SvQueueingCountReqEvent;
        public static event DelegateSvDownloadInformationNtyEvent SvDownloadInformationNtyEvent;
        public static event DelegateSvDisplaySizeNtyEvent SvDisplaySizeNtyEvent;
        public static event DelegateSvCloseNtyEvent SvCloseNtyEvent;

        public void Initialize()
        {
            // The callback channel belongs to the current call, so a client is only reachable
            // later if it called Initialize over a duplex connection.
            IClient client = OperationContext.Current.GetCallbackChannel<IClient>();
            lock (_clients)
            {
                // The Contains check keeps one entry per channel when the same client calls
                // Initialize more than once.
                if (!_clients.Contains(client))
                {
                    _clients.Add(client);
                }
            }
        }

        public SvQueueingCountReqDataRes SvQueueingCountReq()
        {
            // With more than one handler attached, the reply is the return value of the last one.
            return SvQueueingCountReqEvent();
        }

        public void SvDownloadInformationNty(SvDownloadInformationNtyData data)
        {
            SvDownloadInformationNtyEvent(data);
        }

        public void SvDisplaySizeNty(Int32 size)
        {
            SvDisplaySizeNtyEvent(size);
        }

        public void SvCloseNty()
        {
            SvCloseNtyEvent();
        }
    }
}
