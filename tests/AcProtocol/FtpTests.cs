/*
 * Runs ProtocolFtpExt against two servers: a real vsftpd process the constructor starts with a
 * generated configuration, and a scripted fake in one test that answers over raw sockets. Each
 * test gets its own instance and so its own folder, ports and server process; Dispose stops the
 * process and deletes the folder. The port helpers FreePort and WaitForPort are shared, and
 * HttpTests uses FreePort as well.
 */
using System;
using System.Diagnostics;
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
    /// FTP upload and download through ProtocolFtpExt against a vsftpd started on 127.0.0.1
    /// (anonymous login, writable "up" folder).
    /// </summary>
    public class FtpTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "acftp_" + Guid.NewGuid().ToString("N"));
        private readonly Process m_server;
        private readonly int m_port;

        public FtpTests()
        {
            string root = Path.Combine(m_dir, "root");
            string empty = Path.Combine(m_dir, "empty");
            // The "up" folder is the only writable place, so uploads must change into it first.
            Directory.CreateDirectory(Path.Combine(root, "up"));
            Directory.CreateDirectory(empty);
            // root is read-only, up is writable by everyone so anonymous uploads can land in it,
            // and empty is used as the secure_chroot_dir.
            Chmod("755", m_dir);
            Chmod("555", root);
            Chmod("777", Path.Combine(root, "up"));
            Chmod("555", empty);

            m_port = FreePort();
            // The passive range is one port, so the data connection always uses this free port.
            int pasv = FreePort();
            string conf = Path.Combine(m_dir, "vsftpd.conf");
            // Anonymous login without a password, uploads allowed, rooted at root, listening only
            // on the loopback address; background=NO keeps the process in the foreground so it can
            // be killed and waited on.
            File.WriteAllText(conf, string.Join("\n", new[]
            {
                "listen=YES", "listen_ipv6=NO", "listen_address=127.0.0.1", "listen_port=" + m_port,
                "background=NO", "anonymous_enable=YES", "no_anon_password=YES", "local_enable=NO",
                "write_enable=YES", "anon_upload_enable=YES", "anon_umask=022", "anon_root=" + root,
                "pasv_enable=YES", "pasv_address=127.0.0.1", "pasv_min_port=" + pasv, "pasv_max_port=" + pasv,
                "secure_chroot_dir=" + empty, "seccomp_sandbox=NO", "xferlog_enable=NO", "",
            }));
            m_server = Process.Start(new ProcessStartInfo("/usr/sbin/vsftpd", conf) { UseShellExecute = false });
            // Process.Start returns before the server listens, so the constructor blocks until a
            // connection succeeds.
            WaitForPort(m_port);
        }

        public void Dispose()
        {
            // Kill only a process still running; WaitForExit then makes sure it has ended before
            // its folder is deleted.
            if (!m_server.HasExited)
            {
                m_server.Kill();
            }
            m_server.WaitForExit();
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void UploadThenDownloadGivesSameBytes()
        {
            string local = Path.Combine(m_dir, "setup.bin");
            string back = Path.Combine(m_dir, "back.bin");
            byte[] content = new byte[5000];
            // A fixed seed gives the same 5000 bytes on every run.
            new Random(7).NextBytes(content);
            File.WriteAllBytes(local, content);

            ProtocolFtpExt ftp = new ProtocolFtpExt(IPAddress.Loopback, m_port, "anonymous", "guest@");
            ftp.TimeoutSend = 5000;
            ftp.TimeoutRecv = 5000;
            Assert.True(ftp.IsSuccess(ftp.Connect()), ftp.LastErrText);
            Assert.True(ftp.IsSuccess(ftp.ChangeDirectory("up")), ftp.LastErrText);
            // Uploads into "up", the folder the directory change above moved to.
            Assert.True(ftp.IsSuccess(ftp.UploadFile(local, "setup.bin", false)), ftp.LastErrText);
            Assert.True(ftp.IsSuccess(ftp.DownloadFile("setup.bin", back, false)), ftp.LastErrText);
            // A file that does not exist must give a failure code, not success.
            Assert.False(ftp.IsSuccess(ftp.DownloadFile("missing.bin", Path.Combine(m_dir, "m.bin"), false)));
            ftp.Disconnect();

            // Compares every byte downloaded with what was uploaded.
            Assert.Equal(content, File.ReadAllBytes(back));
        }

        [Fact]
        public void DownloadSucceedsWhenOpeningAndClosingRepliesArriveTogether()
        {
            // A server that sends the 150 and 226 replies of a small file in one packet, as a
            // server on a fast link may.
            byte[] content = Encoding.ASCII.GetBytes("small file");
            TcpListener control = new TcpListener(IPAddress.Loopback, 0);
            // A second listener stands in for the passive data port.
            TcpListener data = new TcpListener(IPAddress.Loopback, 0);
            control.Start();
            data.Start();
            int dataPort = ((IPEndPoint)data.LocalEndpoint).Port;
            Thread server = new Thread(() =>
            {
                using (TcpClient client = control.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                {
                    // Byte count equals text.Length because ASCII writes one byte per character.
                    Action<string> send = text => client.GetStream().Write(Encoding.ASCII.GetBytes(text), 0, text.Length);
                    send("220 ready\r\n");
                    string line;
                    // The loop ends when the client sends QUIT or closes the connection, and then
                    // 221 is sent.
                    while (null != (line = reader.ReadLine()) && !line.StartsWith("QUIT"))
                    {
                        if (line.StartsWith("USER")) send("331 password\r\n");
                        else if (line.StartsWith("PASS")) send("230 logged in\r\n");
                        else if (line.StartsWith("TYPE")) send("200 type set\r\n");
                        else if (line.StartsWith("PASV")) send(string.Format("227 Entering Passive Mode (127,0,0,1,{0},{1})\r\n", dataPort >> 8, dataPort & 255));
                        else if (line.StartsWith("RETR"))
                        {
                            // Accepting, writing and closing the data connection all happen before
                            // any reply, so the client finds the data complete when the replies
                            // come.
                            using (TcpClient transfer = data.AcceptTcpClient())
                            {
                                transfer.GetStream().Write(content, 0, content.Length);
                            }
                            // Both replies go out in one write, so the client must read 150 and
                            // 226 from the same receive.
                            send("150 Opening data connection\r\n226 Transfer complete\r\n");
                        }
                        else send("502 not implemented\r\n");
                    }
                    send("221 bye\r\n");
                }
            });
            server.Start();
            try
            {
                string back = Path.Combine(m_dir, "small.bin");
                ProtocolFtpExt ftp = new ProtocolFtpExt(IPAddress.Loopback, ((IPEndPoint)control.LocalEndpoint).Port, "user", "pass");
                ftp.TimeoutSend = 5000;
                ftp.TimeoutRecv = 5000;
                Assert.True(ftp.IsSuccess(ftp.Connect()), ftp.LastErrText);
                Assert.True(ftp.IsSuccess(ftp.DownloadFile("small.bin", back, false)), ftp.LastErrText);
                ftp.Disconnect();
                Assert.Equal(content, File.ReadAllBytes(back));
            }
            finally
            {
                // Join has a five-second limit so a stuck fake server cannot hang the test; the
                // listeners are stopped either way.
                server.Join(5000);
                control.Stop();
                data.Stop();
            }
        }

        private static void Chmod(string mode, string path)
        {
            // WaitForExit makes each mode change finish before the next step uses the folder.
            Process.Start("chmod", mode + " " + path).WaitForExit();
        }

        /// <summary>
        /// Binding port 0 lets the system pick an unused port; the listener is stopped at once so
        /// the port can be handed to a server.
        /// </summary>
        internal static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void WaitForPort(int port)
        {
            // 50 attempts 100 ms apart give the server about five seconds to start listening.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        // The first successful connection means the server is listening; the probe
                        // connection is closed at once.
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // Reached only when every attempt was refused.
            throw new InvalidOperationException("vsftpd did not start on port " + port);
        }
    }
}
