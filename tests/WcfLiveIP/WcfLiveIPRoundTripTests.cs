using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Xunit;

namespace Lorvolin.Bus.Tests.WcfLiveIP
{
    /// <summary>
    /// Transport: the viewer (016 ServerWcfCtrl) hosts ServerImpl over net.tcp, the console
    /// (017 ClientWcfCtrl) connects a duplex channel, sends a notice and gets a callback back.
    /// </summary>
    public class WcfLiveIPRoundTripTests
    {
        [Fact]
        public void ConsoleNoticeReachesViewerAndCallbackReachesConsole()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "net.tcp://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/LiveMonitorIP1";
            probe.Stop();
            var liveStarted = new ManualResetEventSlim();
            var areaSelected = new ManualResetEventSlim();
            SvLiveStartNtyData.LiveType gotType = SvLiveStartNtyData.LiveType.ONE_SCREEN;
            SvLiveStartNtyData gotData = null;
            ClAreaSelectNtyData gotSelect = null;

            SvLiveStartNtyData.DelegateSvLiveStartNtyEvent onLiveStart = (type, data) =>
            {
                gotType = type;
                gotData = data;
                liveStarted.Set();
            };
            ServerImpl.SvLiveStartNtyEvent += onLiveStart;

            // As 016 ServerWcfCtrl opens the host.
            var host = new ServiceHost(typeof(ServerImpl));
            host.AddServiceEndpoint(typeof(IServer), new NetTcpBinding(SecurityMode.Transport), url);
            host.Open();
            DuplexChannelFactory<IServer> channel = null;
            try
            {
                // As 017 ClientWcfCtrl connects (default NetTcpBinding). Mono's
                // DuplexChannelFactory(callback) leaves Endpoint null, so binding and address go
                // to the constructor here instead of being set on Endpoint afterwards.
                var clientImpl = new ClientImpl();
                clientImpl.ClAreaSelectNtyEvent += data => { gotSelect = data; areaSelected.Set(); };
                channel = new DuplexChannelFactory<IServer>(clientImpl, new NetTcpBinding(), new EndpointAddress(url));
                IServer proxy = channel.CreateChannel();
                proxy.Initialize();

                var send = new SvLiveStartNtyData { areaMode = 4, selectArea = 2, equipmentID = 7, cameraID = 3, alarmMessage = "door" };
                proxy.SvLiveStartNty(SvLiveStartNtyData.LiveType.AREA, send);
                Assert.True(liveStarted.Wait(10000), "SvLiveStartNty did not reach the viewer");
                Assert.Equal(SvLiveStartNtyData.LiveType.DESIGNATE_SCREEN, gotType);
                Assert.Equal(4, gotData.areaMode);
                Assert.Equal(2, gotData.selectArea);
                Assert.Equal(7, gotData.equipmentID);
                Assert.Equal(3, gotData.cameraID);
                Assert.Equal("door", gotData.alarmMessage);

                // As 016 answers through every registered console.
                IClient client = Assert.Single(ServerImpl.Clients);
                client.ClAreaSelectNty(new ClAreaSelectNtyData { liveMonitorIPIdx = 1, selectPositon = 5 });
                Assert.True(areaSelected.Wait(10000), "ClAreaSelectNty did not reach the console");
                Assert.Equal(1, gotSelect.liveMonitorIPIdx);
                Assert.Equal(5, gotSelect.selectPositon);
            }
            finally
            {
                ServerImpl.SvLiveStartNtyEvent -= onLiveStart;
                ServerImpl.Clients.Clear();
                if (channel != null) channel.Abort();
                host.Abort();
                // Mono's net.tcp duplex client leaves an ambient transaction on the calling thread;
                // SQLite connections opened later on this (reused) test thread would enlist in it
                // and keep the databases locked.
                System.Transactions.Transaction.Current = null;
            }
        }
    }
}
