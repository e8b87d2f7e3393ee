/*
 * Hosts the download-queue service over net.tcp and connects it to the main window. The
 * constructor wires the window's handlers to static events on ServerImpl, then opens a ServiceHost
 * that lets WCF create the ServerImpl instances itself, so incoming calls reach the window only
 * through those static events. ClExitNty pushes an exit notice to every client in
 * ServerImpl.Clients, and Close or Dispose shut the host down.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server;

namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    public class DownloadQueueServerWcfCtrl : IDisposable
    {
        #region Member Definitions

        /// <summary>
        /// Null until the constructor opens it; Dispose resets it to null, while Close leaves it
        /// set.
        /// </summary>
        protected ServiceHost _sHost = null;

        #endregion

        #region Construtors

        public DownloadQueueServerWcfCtrl(MainWindow server, string url)
        {
            APLog.Print("WCF_DownloadQueue",
                        APLog.LogLevel.INFO,
                        string.Format("{0}.{1}():  [url] {2}",
                                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                      System.Reflection.MethodBase.GetCurrentMethod().Name,
                                      url));
            // Subscribed before the host opens so no request can arrive while a handler is still
            // missing; the events are static because WCF, not this class, creates the ServerImpl
            // instances.
            ServerImpl.SvQueueingCountReqEvent += server.SvQueueingCountReqEvent;
            ServerImpl.SvDownloadInformationNtyEvent += server.SvDownloadInformationNtyEvent;
            ServerImpl.SvDisplaySizeNtyEvent += server.SvDisplaySizeNtyEvent;
            ServerImpl.SvCloseNtyEvent += server.SvCloseNtyEvent;
            _sHost = new ServiceHost(typeof(ServerImpl));
            NetTcpBinding nettcp = new NetTcpBinding(SecurityMode.Transport);
            // An unlimited receive timeout keeps idle client sessions from being dropped by the
            // channel between calls.
            nettcp.ReceiveTimeout = TimeSpan.MaxValue;
            _sHost.AddServiceEndpoint(typeof(IServer), nettcp, url);
            // Open throws if the address is already in use, and nothing here catches it, so the
            // exception leaves the constructor.
            _sHost.Open();
        }

        #endregion

        #region Methods

        #region Public

        public void ClExitNty()
        {
            APLog.Print("WCF_DownloadQueue",
                        APLog.LogLevel.INFO,
                        string.Format("{0}.{1}()",
                                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                      System.Reflection.MethodBase.GetCurrentMethod().Name));
            // Each client is tried separately, so a client that has disconnected or faults only
            // logs an error and the rest still get the notice.
            foreach (IClient client in ServerImpl.Clients)
            {
                try
                {
                    client.ClExitNty();
                }
                catch (Exception ex)
                {
                    APLog.Print("WCF_DownloadQueue",
                                APLog.LogLevel.ERROR,
                                string.Format("{0}.{1}():  ex={2}",
                                              System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name,
                                              ex.Message));
                }
            }
        }

        public void Close()
        {
            APLog.Print("WCF_DownloadQueue",
                        APLog.LogLevel.INFO,
                        string.Format("{0}.{1}()",
                                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                      System.Reflection.MethodBase.GetCurrentMethod().Name));
            if (_sHost != null)
            {
                try
                {
                    // Abort drops the host at once without waiting for calls in progress; any
                    // exception from this pair is logged instead of rethrown.
                    _sHost.Abort();
                    _sHost.Close();
                }
                catch (Exception ex)
                {
                    APLog.Print("WCF_DownloadQueue",
                                APLog.LogLevel.ERROR,
                                string.Format("{0}.{1}():  ex={2}",
                                              System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name,
                                              ex.Message));
                }
            }
        }

        #endregion

        #region Protected

        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path touches the host; no finalizer is declared.
            if (disposing)
            {
                if (_sHost != null)
                {
                    _sHost.Close();
                    _sHost = null;
                }
            }
        }

        #endregion

        #region IDisposable - Interface

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion
    }
}
