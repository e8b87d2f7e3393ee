/*
 * Exercises the external command side of the framework. The analyzer is fed a CGI path and query
 * directly, while the HTTP listener is started on a free loopback port and sent real requests. The
 * listener test makes the event handler throw on its first call only. It then checks that both
 * requests still get status 200 and that the handler ran twice.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.ExternalCommandLib.Analyzer;
using Lorvolin.Bus.Asx.FW.ExternalCommandLib.Manager;
using Lorvolin.Bus.Asx.FW.HttpCommandLib;
using Xunit;

namespace Lorvolin.Bus.Tests.FW
{
    /// <summary>
    /// External control: ExternalCommandAnalyzer parses a CGI query such as an alarmctl popup, and
    /// HttpCommandListener answers each HTTP command and raises HttpCommandArrval for it.
    /// </summary>
    [Collection("FW")]
    public class ExternalControlTests
    {
        [Fact]
        public void PopupMessageContainingMonIsAccepted()
        {
            ExternalCommandDataManager result =
                new ExternalCommandAnalyzer("/cgi-bin/alarmctl?TITLE=Door&MSG=Monitor%20room%20open").ExternalCmdDataMng;

            Assert.Equal(AnalyzedResult.OK, result.AnalyzedResult);
            // The %20 sequences in the query come out as spaces in the message.
            Assert.Equal("Monitor room open", result.AlmCtlDataModel.Message);
        }

        [Fact]
        public void ListenerAnswersTheNextCommandAfterAHandlerFails()
        {
            // Port 0 lets the system pick a free port; the probe is stopped at once so the
            // listener can bind to that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            HttpCommandListener listener = new HttpCommandListener();
            listener.ListeningPort = port;
            int calls = 0;
            listener.HttpCommandArrval += (sender, e) =>
            {
                // Interlocked keeps the count right if the listener raises the event on its own
                // threads.
                if (Interlocked.Increment(ref calls) == 1)
                {
                    throw new InvalidOperationException("handler failed");
                }
            };
            listener.Start();
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    HttpWebRequest request = null;
                    HttpWebResponse response = null;
                    // Allows up to 50 tries, 100 ms apart, about 5 seconds in all, for the
                    // listener to start accepting connections.
                    for (int retry = 0; retry < 50 && response == null; retry++)
                    {
                        request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + "/cgi-bin/dispctl?group=1");
                        request.Timeout = 5000;
                        try
                        {
                            response = (HttpWebResponse)request.GetResponse();
                        }
                        catch (WebException ex) when (i == 0 && ex.Status == WebExceptionStatus.ConnectFailure)
                        {
                            // the listener thread has not started listening yet
                            Thread.Sleep(100);
                        }
                    }
                    using (response)
                    {
                        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                    }
                }
                // Two calls show the handler also ran for the second request, after the first call
                // threw.
                Assert.Equal(2, calls);
            }
            finally
            {
                // Stop runs even when an assert fails, which frees the port.
                listener.Stop();
            }
        }
    }
}
