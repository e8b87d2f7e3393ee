/*
 * Sends CGI GET requests through ProtocolHttp to a local HttpListener whose handler demands basic
 * authentication itself. The constructor starts the listener on a free port and a background
 * thread running Serve; Dispose closes the listener, which makes the pending GetContext throw and
 * ends that thread. Serve answers 401 with a challenge to a missing or wrong credential, a fixed
 * body for the one known path, and 404 for any other path.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Xunit;

namespace Lorvolin.Bus.Tests.AcProtocol
{
    /// <summary>
    /// CGI requests through ProtocolHttp against a local HttpListener that asks for basic
    /// authentication.
    /// </summary>
    public class HttpTests : IDisposable
    {
        private readonly HttpListener m_listener = new HttpListener();
        /// <summary>
        /// Port chosen by the FTP tests' helper, which asks the system for an unused loopback port.
        /// </summary>
        private readonly int m_port = FtpTests.FreePort();

        public HttpTests()
        {
            m_listener.Prefixes.Add("http://127.0.0.1:" + m_port + "/");
            m_listener.Start();
            Thread thread = new Thread(Serve);
            // A background thread does not keep the test process alive if the loop never ends.
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // Blocks until a request arrives; after Close it throws and the catch below
                    // ends the loop.
                    HttpListenerContext ctx = m_listener.GetContext();
                    // The basic challenge is answered here, as a recorder does, not by the listener.
                    string auth = ctx.Request.Headers["Authorization"];
                    string body = string.Empty;
                    // Compares against the header value built from the expected user name and
                    // password, so any other credential gets the challenge.
                    if (auth != "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("admin:pass")))
                    {
                        ctx.Response.StatusCode = 401;
                        // The challenge tells the client to retry with basic credentials.
                        ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"rec\"");
                    }
                    else if ("/cgi-bin/get_info" == ctx.Request.Url.AbsolutePath)
                    {
                        // Echoes the item query parameter, so the client's check shows the query
                        // string arrived intact.
                        body = "model=AC-REC&query=" + ctx.Request.QueryString["item"];
                    }
                    else
                    {
                        ctx.Response.StatusCode = 404;
                    }
                    byte[] data = Encoding.ASCII.GetBytes(body);
                    // The body is written even when empty, and closing the response sends it with
                    // its status.
                    ctx.Response.OutputStream.Write(data, 0, data.Length);
                    ctx.Response.Close();
                }
            }
            catch (Exception)
            {
                // listener closed
            }
        }

        [Fact]
        public void GetReturnsBodyAndStatus()
        {
            ProtocolHttp http = new ProtocolHttp(IPAddress.Loopback, m_port, "admin", "pass");
            // The string response type fills ResponseString; a 2xx status counts as success.
            WebResult res = http.HttpGet("/cgi-bin/get_info?item=ver", StdProtocolCommon.ResponseTypes.String, false);
            Assert.True(http.IsSuccess(res.StatusCode));
            Assert.Equal("model=AC-REC&query=ver", res.ResponseString);

            int status = 0;
            string text = null;
            // This overload returns a code and hands back the status through ref, here 404 for an
            // unknown path.
            int ret = http.HttpGet("/cgi-bin/none", ref status, ref text);
            Assert.False(http.IsSuccess(ret));
            Assert.Equal(404, status);
        }

        [Fact]
        public void WrongPasswordGives401()
        {
            ProtocolHttp http = new ProtocolHttp(IPAddress.Loopback, m_port, "admin", "bad");
            WebResult res = http.HttpGet("/cgi-bin/get_info?item=ver", StdProtocolCommon.ResponseTypes.String, false);
            // With a wrong password the client ends with the listener's 401 rather than success.
            Assert.Equal(401, res.StatusCode);
        }
    }
}
