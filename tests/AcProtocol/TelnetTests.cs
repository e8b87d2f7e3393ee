/*
 * Tests ProtocolTelnet against a fake shell on a loopback TcpListener. Each test binds port 0 so
 * the system picks a free port, which it reads back from LocalEndpoint for Connect. StartShell's
 * background thread accepts one client and asks for login and password; with "secret" it shows the
 * prompt and answers commands until the stream ends. "reset" drops the connection abruptly, "opt"
 * sends a telnet option request and checks the reply, "uname" answers with a version line and
 * anything else with "unknown". ReadLine reads CR-terminated lines and echoes them as a shell
 * would.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Xunit;

namespace Lorvolin.Bus.Tests.AcProtocol
{
    /// <summary>
    /// Telnet log-in and one command through ProtocolTelnet against a local listener that
    /// plays the recorder's shell.
    /// </summary>
    public class TelnetTests
    {
        /// <summary>
        /// Connect is given this same string as its prompt, and the shell writes it after login and
        /// after each reply.
        /// </summary>
        private const string Prompt = "admin$ ";

        /// <summary>
        /// The greeting is written between the password check and the first prompt; it is empty by
        /// default.
        /// </summary>
        private static Thread StartShell(TcpListener listener, string greeting = "")
        {
            Thread thread = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    Write(stream, "login: ");
                    ReadLine(stream, true);
                    Write(stream, "\r\nPassword:");
                    if ("secret" != ReadLine(stream, false))
                    {
                        Write(stream, "\r\nLogin incorrect\r\nlogin: ");
                        // After a refused password the connection stays open two seconds before
                        // the using block closes it.
                        Thread.Sleep(2000);
                        return;
                    }
                    Write(stream, "\r\n" + greeting + Prompt);
                    string command;
                    while (null != (command = ReadLine(stream, true)))
                    {
                        if ("reset" == command)
                        {
                            // Linger on with a zero timeout makes the close at the end of the
                            // using block abort the connection with a reset instead of an orderly
                            // close.
                            client.LingerState = new LingerOption(true, 0);
                            return;
                        }
                        if ("opt" == command)
                        {
                            // DO NEW-ENVIRON, which the client does not support, so it must answer WONT.
                            Thread.Sleep(300);
                            // 255, 253 and 39 are IAC, DO and the option code; exactly three reply
                            // bytes are read back.
                            stream.Write(new byte[] { 255, 253, 39 }, 0, 3);
                            byte[] answer = new byte[3];
                            for (int i = 0; i < 3; i++)
                            {
                                answer[i] = (byte)stream.ReadByte();
                            }
                            // 255, 252, 39 is IAC WONT for the same option; any other reply is
                            // reported as "bad", so the test's Contains("refused") fails.
                            Write(stream, (255 == answer[0] && 252 == answer[1] && 39 == answer[2] ? "refused" : "bad") + "\r\n" + Prompt);
                            continue;
                        }
                        Write(stream, ("uname" == command ? "AC-REC 1.0" : "unknown") + "\r\n" + Prompt);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        private static void Write(Stream stream, string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Reads one line up to CR; like a shell, echoes what is typed unless it is a password.
        /// </summary>
        private static string ReadLine(Stream stream, bool echo)
        {
            StringBuilder line = new StringBuilder();
            try
            {
                int c;
                // ReadByte returns -1 at end of stream, which ends the loop and returns null; an
                // IOException, such as from a reset connection, also returns null.
                while (0 <= (c = stream.ReadByte()))
                {
                    if ('\r' == c)
                    {
                        return line.ToString();
                    }
                    // Telnet ends lines with CR LF or CR NUL; the CR returns the line, so the LF
                    // or NUL that follows arrives at the start of the next read and is skipped
                    // here.
                    if (0 != c && '\n' != c)
                    {
                        line.Append((char)c);
                        if (echo)
                        {
                            stream.WriteByte((byte)c);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            return null;
        }

        [Fact]
        public void LogsInAndRunsCommand()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            StartShell(listener);
            ProtocolTelnet telnet = new ProtocolTelnet();
            string banner = string.Empty;
            // Connect returns 200 on success, as every test here takes it; banner is passed by ref
            // and starts empty.
            int ret = telnet.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port, 9000, "admin", "secret", Prompt, ref banner);
            Assert.Equal(200, ret);
            Assert.True(telnet.IsConnected());

            string res = null;
            // The command carries its own "\r" because the shell's ReadLine only returns on CR.
            Assert.Equal(200, telnet.SendCommand("uname\r", 1500, ref res));
            Assert.Contains("AC-REC 1.0", res);
            telnet.Disconnect();
            listener.Stop();
        }

        [Fact]
        public void LogsInWhenTheShellReportsTheLastLogin()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // An extra line before the prompt, which Connect must read past to reach the prompt.
            StartShell(listener, "Last login: Mon Jan  1 09:00:00 2024 from 192.168.0.10\r\n");
            ProtocolTelnet telnet = new ProtocolTelnet();
            string banner = string.Empty;
            int ret = telnet.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port, 9000, "admin", "secret", Prompt, ref banner);
            Assert.Equal(200, ret);
            Assert.True(telnet.IsConnected());
            telnet.Disconnect();
            listener.Stop();
        }

        [Fact]
        public void RefusesAnUnsupportedOptionWithWont()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            StartShell(listener);
            ProtocolTelnet telnet = new ProtocolTelnet();
            string banner = string.Empty;
            Assert.Equal(200, telnet.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port, 9000, "admin", "secret", Prompt, ref banner));

            string res = null;
            Assert.Equal(200, telnet.SendCommand("opt\r", 2000, ref res));
            Assert.Contains("refused", res);
            telnet.Disconnect();
            listener.Stop();
        }

        [Fact]
        public void CommandAfterTheShellResetsDoesNotHang()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            StartShell(listener);
            ProtocolTelnet telnet = new ProtocolTelnet();
            string banner = string.Empty;
            Assert.Equal(200, telnet.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port, 9000, "admin", "secret", Prompt, ref banner));

            string res = null;
            // The shell aborts on "reset", so the next command goes to a dead connection; its
            // return value is not checked.
            telnet.SendCommand("reset\r", 1000, ref res);
            // It runs on a background thread so a hang shows up as Join timing out after ten
            // seconds, not as a stuck test run.
            Thread command = new Thread(() => telnet.SendCommand("uname\r", 1000, ref res));
            command.IsBackground = true;
            command.Start();
            Assert.True(command.Join(10000));
            telnet.Disconnect();
            listener.Stop();
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            StartShell(listener);
            ProtocolTelnet telnet = new ProtocolTelnet();
            string banner = string.Empty;
            // Takes the shell's wrong-password path: "Login incorrect" and a new login prompt,
            // which Connect must not count as logged in.
            int ret = telnet.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port, 9000, "admin", "wrong", Prompt, ref banner);
            Assert.NotEqual(200, ret);
            Assert.False(telnet.IsConnected());
            listener.Stop();
        }

        [Fact]
        public void FailedLogInClosesTheConnection()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // No shell thread: the connection is queued by the listener but never accepted, so
            // nothing is ever sent to the client.
            ProtocolTelnet telnet = new ProtocolTelnet();
            string banner = string.Empty;
            // No login prompt comes, so the log-in fails once the wait is over.
            int ret = telnet.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port, 1000, "admin", "secret", Prompt, ref banner);
            Assert.NotEqual(200, ret);
            // The pending connection is accepted only after Connect has given up.
            using (TcpClient server = listener.AcceptTcpClient())
            {
                NetworkStream stream = server.GetStream();
                // The read timeout makes a connection the client left open throw an IOException
                // instead of blocking forever; -1 shows the client closed it.
                stream.ReadTimeout = 3000;
                Assert.Equal(-1, stream.ReadByte());
            }
            listener.Stop();
        }
    }
}
