// Stand-in for the FTP server inside a camera or recorder, on the device's own 127.0.0.x address.
// It logs on the device's admin account and its extra FTP accounts, and only while the device's FTP
// port is open (ftpservercontrol.cgi / set_server). Files live in the device's memory (Device.Files);
// passive mode, or active mode (PORT) to a client on 127.0.0.x. vsftpd cannot be used here: it logs on only anonymous or system accounts, and
// the AdminConsole signs on to the device FTP with the device's own admin or maintenance account.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public class FtpFront : IDisposable
    {
        private readonly Device m_dev;
        private readonly TcpListener m_listener;

        public FtpFront(Device dev, int port)
        {
            m_dev = dev;
            dev.FtpPort = port;
            m_listener = new TcpListener(dev.Address, port);
            m_listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = m_listener.AcceptTcpClient(); }
                    // an accept interrupted (as by the runtime's signals) is taken again; Stop ends the loop
                    catch (SocketException e) when (e.SocketErrorCode == SocketError.Interrupted) { continue; }
                    catch (Exception) { return; }
                    new Thread(() => Session(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            m_listener.Stop();
        }

        private void Session(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                Action<string> reply = text =>
                {
                    byte[] b = Encoding.ASCII.GetBytes(text + "\r\n");
                    stream.Write(b, 0, b.Length);
                };
                if (m_dev.IsDown || !m_dev.FtpOpen)
                {
                    reply("421 Service not available");
                    return;
                }
                reply("220 " + m_dev.Model + " FTP server ready");
                string user = null, cwd = "/";
                bool loggedIn = false;
                long rest = 0;
                TcpListener pasv = null;
                IPEndPoint active = null;
                try
                {
                    string line;
                    while (null != (line = reader.ReadLine()))
                    {
                        int sp = line.IndexOf(' ');
                        string cmd = ((0 < sp) ? line.Substring(0, sp) : line).ToUpperInvariant();
                        string arg = (0 < sp) ? line.Substring(sp + 1) : string.Empty;
                        if (!loggedIn && "USER" != cmd && "PASS" != cmd && "QUIT" != cmd)
                        {
                            reply("530 Not logged in");
                            continue;
                        }
                        string path = Combine(cwd, arg);
                        lock (m_dev)
                        {
                            switch (cmd)
                            {
                                case "USER": user = arg; reply("331 Password required"); break;
                                case "PASS":
                                    string pw;
                                    loggedIn = null != user && m_dev.FtpUsers.TryGetValue(user, out pw) && pw == arg;
                                    m_dev.AddLog("ACCESS", loggedIn ? "FTP login " + user : "FTP login failed");
                                    m_dev.AddLog("NW", loggedIn ? "FTP Login" : "FTP LINK_ERR_ 530");
                                    reply(loggedIn ? "230 Logged in" : "530 Login incorrect");
                                    break;
                                case "SYST": reply("215 UNIX Type: L8"); break;
                                // Any TYPE argument gets 200, and every transfer still sends the
                                // stored bytes unchanged. In FTP's ASCII type, a server would
                                // convert line ends to CRLF.
                                case "TYPE": reply("200 Type set to " + arg); break;
                                case "NOOP": reply("200 OK"); break;
                                case "PWD": reply("257 \"" + cwd + "\""); break;
                                case "CWD":
                                    if (m_dev.IsDirectory(path)) { cwd = path; reply("250 OK"); }
                                    else { reply("550 No such directory"); }
                                    break;
                                case "SIZE":
                                    byte[] sized = m_dev.ReadFile(path);
                                    reply((null == sized) ? "550 No such file" : "213 " + sized.Length);
                                    break;
                                // Only RETR uses the offset from REST. STOR ignores it and
                                // replaces the whole file, whereas FTP restarts a store at that
                                // offset. An argument that is not a number sets rest to 0 and
                                // still gets a 350 reply.
                                case "REST": long.TryParse(arg, out rest); reply("350 Restarting at " + rest); break;
                                case "DELE":
                                    reply(m_dev.Files.Remove(path) ? "250 Deleted" : "550 No such file");
                                    break;
                                case "PASV":
                                    pasv = new TcpListener(m_dev.Address, 0);
                                    pasv.Start();
                                    int port = ((IPEndPoint)pasv.LocalEndpoint).Port;
                                    reply(string.Format("227 Entering Passive Mode ({0},{1},{2})",
                                        string.Join(",", m_dev.Address.GetAddressBytes()), port >> 8, port & 0xFF));
                                    break;
                                case "PORT":
                                    string[] h = arg.Split(',');
                                    IPAddress to;
                                    if (6 == h.Length && IPAddress.TryParse(string.Join(".", h.Take(4)), out to) && Device.IsServed(to))
                                    {
                                        active = new IPEndPoint(to, int.Parse(h[4]) * 256 + int.Parse(h[5]));
                                        reply("200 PORT command successful");
                                    }
                                    else
                                    {
                                        reply("501 Only data ports on served addresses");
                                    }
                                    break;
                                case "QUIT":
                                    if (loggedIn) { m_dev.AddLog("NW", "FTP Logout"); }
                                    reply("221 Bye");
                                    return;
                                case "LIST":
                                case "NLST":
                                case "RETR":
                                case "STOR":
                                    break;
                                default: reply("502 Command not implemented"); break;
                            }
                        }
                        if ("LIST" == cmd || "NLST" == cmd || "RETR" == cmd || "STOR" == cmd)
                        {
                            Transfer(cmd, path, ref pasv, ref active, ref rest, reply);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0} ftp: {1}", m_dev.Address, ex.Message);
                }
                finally
                {
                    if (null != pasv) { pasv.Stop(); }
                }
            }
        }

        /// <summary>One data-connection command on the passive port opened before it, or to the client's PORT.</summary>
        private void Transfer(string cmd, string path, ref TcpListener pasv, ref IPEndPoint active, ref long rest, Action<string> reply)
        {
            if (null == pasv && null == active)
            {
                reply("425 Use PASV or PORT first");
                return;
            }
            byte[] send = null;
            lock (m_dev)
            {
                if ("RETR" == cmd)
                {
                    send = m_dev.ReadFile(path);
                    send = (null == send) ? null : send.Skip((int)Math.Min(rest, send.Length)).ToArray();
                }
                else if ("STOR" != cmd && m_dev.IsDirectory(path))
                {
                    // Only a directory is listed here. A LIST or NLST that names a file ends in
                    // 550, whereas FTP would describe that one file.
                    send = Encoding.ASCII.GetBytes(Listing(path, "NLST" == cmd));
                }
            }
            if (null == send && "STOR" != cmd)
            {
                reply("550 No such file or directory");
            }
            else
            {
                reply("150 Opening data connection");
                using (TcpClient data = (null != pasv) ? pasv.AcceptTcpClient() : Connect(active))
                {
                    NetworkStream ds = data.GetStream();
                    if ("STOR" == cmd)
                    {
                        MemoryStream ms = new MemoryStream();
                        ds.CopyTo(ms);
                        lock (m_dev)
                        {
                            m_dev.Files[path] = ms.ToArray();
                            m_dev.AddLog("EVENT", "File written " + path);
                        }
                    }
                    else
                    {
                        ds.Write(send, 0, send.Length);
                    }
                }
                Thread.Sleep(100);  // the 150 and 226 replies stay apart, as the client reads them one by one
                reply("226 Transfer complete");
            }
            if (null != pasv) { pasv.Stop(); }
            pasv = null;
            active = null;
            rest = 0;
        }

        /// <summary>Active mode: the data connection comes from the device's own address, as clients check.</summary>
        private TcpClient Connect(IPEndPoint client)
        {
            TcpClient data = new TcpClient(new IPEndPoint(m_dev.Address, 0));
            data.Connect(client);
            return data;
        }

        /// <summary>"ls -l" lines for the files and folders directly inside the folder.</summary>
        private string Listing(string dir, bool namesOnly)
        {
            string prefix = ("/" == dir) ? "/" : dir.TrimEnd('/') + "/";
            StringBuilder sb = new StringBuilder();
            IEnumerable<string> all = m_dev.Files.Keys.Concat(m_dev.LogFiles).Concat(m_dev.SdPaths()).Where(f => f.StartsWith(prefix));
            foreach (IGrouping<string, string> entry in all.GroupBy(f => f.Substring(prefix.Length).Split('/')[0]).OrderBy(g => g.Key))
            {
                bool isDir = entry.All(f => f.Length > prefix.Length + entry.Key.Length);
                int size = isDir ? 0 : m_dev.ReadFile(prefix + entry.Key).Length;
                sb.Append(namesOnly ? entry.Key : string.Format("{0} 1 root root {1,8} Jan  1 00:00 {2}", isDir ? "drwxr-xr-x" : "-rw-r--r--", size, entry.Key)).Append("\r\n");
            }
            return sb.ToString();
        }

        private static string Combine(string cwd, string arg)
        {
            string p = arg.StartsWith("/") ? arg : cwd.TrimEnd('/') + "/" + arg;
            List<string> parts = new List<string>();
            foreach (string s in p.Split('/'))
            {
                if (".." == s) { if (0 < parts.Count) parts.RemoveAt(parts.Count - 1); }
                else if (0 < s.Length && "." != s) { parts.Add(s); }
            }
            return "/" + string.Join("/", parts);
        }
    }
}
