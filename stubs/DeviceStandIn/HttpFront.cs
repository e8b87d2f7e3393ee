// Stand-in for the web (CGI) side of a network camera or recorder, on the device's own
// 127.0.0.x address. Cameras ask for HTTP basic or digest authentication; recorders use the
// key / encrypted log-on (start.cgi, ulogin.cgi) and a session UID instead. Every answer is built
// from the device's state (Device.cs); the paths served are listed at the top of Program.cs. The
// monitoring pages the device plug-ins use (search, playback, download, head control) are in
// HttpFront.Recording.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace DeviceStandIn
{
    public partial class HttpFront : IDisposable
    {
        private class Request
        {
            public string Method, Path, Uri;
            public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, string> Args = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, KeyValuePair<string, byte[]>> Files = new Dictionary<string, KeyValuePair<string, byte[]>>();
            public byte[] Body = new byte[0];
        }

        private class Response
        {
            public int Status = 200;
            public string Type = "text/html";
            public byte[] Body;
            public string Header = string.Empty;
            public Response(string text) { Body = Encoding.UTF8.GetBytes(text); }
            public Response(int status, string text) : this(text) { Status = status; }
        }

        private readonly Device m_dev;
        private readonly TcpListener m_listener;

        public HttpFront(Device dev)
        {
            m_dev = dev;
            m_listener = new TcpListener(dev.Address, dev.HttpPort);
            m_listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            m_listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = m_listener.AcceptTcpClient(); }
                // an accept interrupted (as by the runtime's signals) is taken again; Stop ends the loop
                catch (SocketException e) when (e.SocketErrorCode == SocketError.Interrupted) { continue; }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    if (m_dev.IsDown)
                    {
                        return;     // restarting: the connection is dropped unanswered
                    }
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 30000;
                    Request req = ReadHead(stream);
                    if (null == req)
                    {
                        return;
                    }
                    bool authorized = Authorized(req);
                    string expect;
                    if (authorized && req.Headers.TryGetValue("Expect", out expect) && expect.StartsWith("100"))
                    {
                        Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                    }
                    ReadBody(stream, req, authorized ? 30000 : 1000);
                    Response res;
                    if (!authorized)
                    {
                        res = new Response(401, "Unauthorized");
                        res.Header = "WWW-Authenticate: " + ("digest" == m_dev.Auth
                            ? string.Format("Digest realm=\"{0}\", nonce=\"{1}\", qop=\"auth\", algorithm=MD5", m_dev.Model, Device.RandomHex(32))
                            : string.Format("Basic realm=\"{0}\"", m_dev.Model)) + "\r\n";
                    }
                    else
                    {
                        ParseArgs(req);
                        lock (m_dev)
                        {
                            res = m_dev.IsCamera ? Camera(req) : Recorder(req);
                        }
                    }
                    Write(stream, string.Format(CultureInfo.InvariantCulture,
                        "HTTP/1.1 {0} {1}\r\nContent-Type: {2}\r\nContent-Length: {3}\r\nConnection: close\r\n{4}\r\n",
                        res.Status, ((HttpStatusCode)res.Status).ToString(), res.Type, res.Body.Length, res.Header));
                    stream.Write(res.Body, 0, res.Body.Length);
                    Console.WriteLine("{0} {1} {2} -> {3}", m_dev.Address, req.Method, req.Uri, res.Status);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0} http: {1}", m_dev.Address, ex.Message);
                }
            }
        }

        #region camera
        private Response Camera(Request req)
        {
            Device d = m_dev;
            string arg = null;
            switch (req.Path)
            {
                case "/cgi-bin/getinfo":
                case "/cgi-bin/getinfo.cgi":
                    return new Response(d.InfoText()) { Type = "text/plain" };
                case "/cgi-bin/setdata":
                    return new Response(d.SetdataText()) { Type = "text/plain" };
                case "/cgi-bin/data_download":
                    req.Args.TryGetValue("kind", out arg);
                    if ("setupdata" == arg)
                    {
                        return new Response("#SETUPDATA " + d.Model + "\r\n" + d.SetdataText()) { Type = "application/octet-stream" };
                    }
                    if ("systemlog" == arg)
                    {
                        return new Response(string.Empty) { Type = "application/x-gzip", Body = d.LogTgz() };
                    }
                    return new Response(400, "unknown kind");
                case "/cgi-bin/data_upload":
                    KeyValuePair<string, byte[]> setup;
                    if (!req.Files.TryGetValue("setdata_pics", out setup) || 0 == d.LoadSetdata(Encoding.UTF8.GetString(setup.Value)))
                    {
                        return new Response(400, "invalid setup data");
                    }
                    d.Restart("setup data " + setup.Key);
                    return new Response("OK");
                case "/cgi-bin/upload":
                    return Firmware(req, "pics", "OK", "invalid firmware file");
                case "/cgi-bin/camera":
                    int width = 640, ch = 1;
                    if (req.Args.TryGetValue("resolution", out arg)) { int.TryParse(arg, out width); }
                    if (req.Args.TryGetValue("ch", out arg)) { int.TryParse(arg, out ch); }
                    if (width != 320 && width != 640 && width != 1280)
                    {
                        width = 320;
                    }
                    return new Response(string.Empty) { Type = "image/jpeg", Body = d.Snapshot(width, ch) };
                case "/cgi-bin/sdcard":
                    d.Files["/SD/SETTINGS/" + d.Model.ToLowerInvariant() + ".dat"] = Encoding.UTF8.GetBytes(d.SetdataText());
                    return new Response("OK");
                case "/cgi-bin/set_server":
                    if (req.Args.TryGetValue("ftpserver", out arg)) { d.FtpOpen = "0" != arg; }
                    return new Response("OK");
                case "/admin/setup_network.html":
                    return new Response(string.Format("<script>\r\nvar iFtpServer = {0};\r\nvar giSpeed = 100;\r\n</script>\r\n", d.FtpOpen ? 1 : 0));
                case "/admin/setup_verup.html":
                    return new Response(string.Format("<html><body>\r\nsSeri = {0}\r\nsVer = {1}\r\n</body></html>\r\n", d.Serial, d.Version));
                case "/cgi-bin/initial":
                case "/cgi-bin/sysCtl":
                    d.Restart(req.Uri);
                    return new Response("OK");
                case "/cgi-bin/reg_user":
                    d.AddLog("ACCESS", "User registration " + (req.Args.TryGetValue("user", out arg) ? arg : string.Empty));
                    return new Response("OK");
                case "/cgi-bin/reg_admin":
                case "/cgi-bin/reg_admin.cgi":
                    return RegisterAdmin(req);
                case "/":
                    return new Response(string.Format("<html><head><title>{0}</title></head><body></body></html>", d.Model));
            }
            if (!req.Path.StartsWith("/cgi-bin/"))
            {
                return new Response(404, "Not Found");
            }
            if ("/cgi-bin/getmicinfo_mic" == req.Path)
            {
                return MicInfo();
            }
            Response monitoring = CameraMonitoring(req);
            if (null != monitoring)
            {
                return monitoring;
            }
            if (0 == req.Args.Count)
            {
                // a settings page read without parameters: the current values under their CGI names
                return new Response(string.Concat(d.CgiNames.Select(c => c.Value + "=" + d.Props.First(p => p.Key == c.Key).Value + "\r\n"))) { Type = "text/plain" };
            }
            int applied = d.ApplyCgi(req.Args);
            d.AddLog("EVENT", string.Format("{0}: {1} setting(s) changed", req.Path, applied));
            return new Response("OK");
        }
        #endregion

        #region recorder
        private Response Recorder(Request req)
        {
            Device d = m_dev;
            string arg = null, uid;
            req.Args.TryGetValue("UID", out uid);
            bool session = null != uid && d.Sessions.Contains(uid);
            switch (req.Path)
            {
                case "/cgi-bin/getinfo":
                case "/cgi-bin/getinfo.cgi":
                    return new Response(d.InfoText()) { Type = "text/plain" };
                case "/cgi-bin/start.cgi":
                    string key = Device.RandomHex(16);
                    d.LoginKeys.Add(key);
                    return new Response(string.Format("<html><script>\r\nvar strKey = \"{0}\";\r\n</script></html>\r\n", key));
                case "/cgi-bin/ulogin.cgi":
                    string k = req.Args.TryGetValue("KEY", out k) ? k : string.Empty;
                    bool ok = d.LoginKeys.Remove(k) && req.Args.TryGetValue("USER", out arg) && string.Equals(arg, LoginCipher(k, d.User), StringComparison.OrdinalIgnoreCase)
                        && req.Args.TryGetValue("PASS", out arg) && string.Equals(arg, LoginCipher(k, d.Password), StringComparison.OrdinalIgnoreCase);
                    d.AddLog("ACCESS", ok ? "Login " + d.User : "Login failed");
                    d.AddLog("NW", ok ? "HTTP Login" : "HTTP LINK_ERR_ 02");
                    if (!ok)
                    {
                        return new Response("<html><script>\r\nvar AS60_ERR=\"02\";\r\n</script><body>LOGIN ERROR</body></html>");
                    }
                    // the session UID is a number (the recorder plug-ins keep it as an integer)
                    uid = (Convert.ToInt32(Device.RandomHex(7), 16) + 1).ToString();
                    d.Sessions.Add(uid);
                    return new Response(string.Format("<html><body><a href=\"/cgi-bin/main.cgi?UID={0}&HTML=main.html\">main</a></body></html>", uid));
                case "/cgi-bin/logout.cgi":
                    if (d.Sessions.Remove(uid ?? string.Empty))
                    {
                        d.AddLog("NW", "HTTP Logout");
                    }
                    return new Response("<html><body>Logout</body></html>");
                case "/cgi-bin/ftpservercontrol.cgi":
                    d.FtpOpen = req.Args.TryGetValue("SERVER", out arg) && "ON" == arg;
                    return new Response("OK");
                case "/cgi-bin/nd300maintenance_telnetlogincontrol.cgi":
                    d.TelnetOpen = req.Args.TryGetValue("MODE", out arg) && "1" == arg;
                    return new Response("OK");
                case "/cgi-bin/setserial.cgi":
                    return new Response(string.Format("<script>\r\nvar SERIAL = \"{0}\";\r\n</script>\r\n", d.Serial));
                case "/cgi-bin/reg_admin":
                case "/cgi-bin/reg_admin.cgi":
                    return RegisterAdmin(req);
                case "/":
                    return new Response(string.Format("<html><head><title>{0}</title></head><body></body></html>", d.Model));
                case "/cgi-bin/update.cgi":
                    if (req.Args.TryGetValue("RESET", out arg) && "1" == arg)
                    {
                        d.Restart("reset");
                        return new Response("Reset");
                    }
                    if (req.Args.TryGetValue("STATE", out arg))
                    {
                        return new Response(string.Format("<table>\r\n<tr><td class=\"cell1\">PROGRAM Ver.</td><td class=\"cell2\">{0}</td></tr>\r\n<tr><td>HARD VERSION : 01</td></tr>\r\n</table>\r\n", d.Version));
                    }
                    d.UpdateKey = Device.RandomHex(8);
                    return new Response(string.Format("<form method=\"post\" action=\"/update.cgi\" enctype=\"multipart/form-data\">\r\n"
                        + "<input type=\"hidden\" name=\"KEY\" value=\"{0}\">\r\n"
                        + "<table><tr><td nowrap class=\"cell1\">SERIAL No.</td>\r\n\t\t<td nowrap class=\"cell2\">\r\n{1}\r\n</td></tr></table>\r\n</form>\r\n", d.UpdateKey, d.Serial));
                case "/update.cgi":
                    string user = req.Args.TryGetValue("USER", out user) ? user : null;
                    string pass = req.Args.TryGetValue("PASS", out pass) ? pass : null;
                    if (null == d.UpdateKey || user != d.User || !string.Equals(pass, XorHex(d.UpdateKey, d.Password), StringComparison.OrdinalIgnoreCase))
                    {
                        return new Response("<html><body>Authorization error</body></html>");
                    }
                    return Firmware(req, "FILE", "<html><body>Write success.</body></html>", "<html><body>Write error.</body></html>");
            }
            Response catalog = RecorderCatalog(req, session);
            if (null != catalog)
            {
                return catalog;
            }
            if ("/cgi-bin/camera" == req.Path)
            {
                int width = 640, ch = 1;
                if (req.Args.TryGetValue("resolution", out arg)) { int.TryParse(arg, out width); }
                if (req.Args.TryGetValue("ch", out arg)) { int.TryParse(arg, out ch); }
                return new Response(string.Empty) { Type = "image/jpeg", Body = d.Snapshot((320 == width || 1280 == width) ? width : 640, ch) };
            }
            // the pages below belong to a logged-on session
            if (!session)
            {
                return new Response(403, "<html><body>Session error</body></html>");
            }
            Response monitoring = RecorderSession(req, uid);
            if (null != monitoring)
            {
                return monitoring;
            }
            switch (req.Path)
            {
                case "/cgi-bin/loglist.cgi":
                    req.Args.TryGetValue("KIND", out arg);
                    if ("HD300" == d.Model)
                    {
                        // the HD300 log page: one quoted "No,yyyy/MM/dd HH:mm:ss,summer-time,text" per entry, newest
                        // first; its network log has "protocol,message,extra" for the text: the recorder's codes of
                        // the protocol and the message (their places in these tables) of its "<protocol> <message>
                        // [extra]" entries
                        List<LogEntry> entries = d.Logs.Where(e => e.Kind == arg).OrderByDescending(e => e.Time).ToList();
                        if ("NW" == arg)
                        {
                            string[] protocols = { "HTTP", "FTP" }, messages = { "Login", "Logout", "LINK_ERR_" };
                            entries = entries.Select(e => new { e.Time, Words = e.Text.Split(' ') })
                                .Where(e => 2 <= e.Words.Length && protocols.Contains(e.Words[0]) && messages.Contains(e.Words[1]))
                                .Select(e => new LogEntry { Time = e.Time, Text = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}",
                                    Array.IndexOf(protocols, e.Words[0]), Array.IndexOf(messages, e.Words[1]), (2 < e.Words.Length) ? e.Words[2] : string.Empty) }).ToList();
                        }
                        return new Response("LOG_DATA=" + string.Join(",", entries.Select((e, i) => string.Format(CultureInfo.InvariantCulture,
                            "\"{0},{1:yyyy/MM/dd HH:mm:ss},{2},{3}\"", i + 1, e.Time, TimeZoneInfo.Local.IsDaylightSavingTime(e.Time) ? 1 : 0,
                            ("NW" == arg) ? e.Text : e.Text.Replace(',', ' ')))) + "\r\n") { Type = "text/plain" };
                    }
                    string rows = string.Concat(d.Logs.Where(e => e.Kind == arg).Select(e => string.Format(CultureInfo.InvariantCulture,
                        "<tr><td>{0:yyyy/MM/dd HH:mm:ss}</td><td>{1}</td></tr>\r\n", e.Time, HttpUtility.HtmlEncode(e.Text))));
                    return new Response(string.Format("<html><body><table>\r\n{0}</table></body></html>\r\n", rows));
                case "/cgi-bin/setup.cgi":
                    return new Response("<html><script>\r\nvar SETUPSTAT = 0;\r\n</script></html>\r\n");
                case "/cgi-bin/nwsetup.cgi":
                    // the network setup page: its FTP port field, as the AdminConsole reads it
                    return new Response(string.Format("<script>\r\nall(\"txtFtpPortNo\").value = \"{0}\";\r\n</script>\r\n", d.FtpPort));
                case "/cgi-bin/saveload.cgi":
                    byte[] data = (null == d.LoadFrom) ? null : d.ReadFile(d.LoadFrom);
                    // SAVELOAD 4 loads the uploaded setup file (1: the ND400's form of the same)
                    if (!req.Args.TryGetValue("SAVELOAD", out arg) || ("4" != arg && "1" != arg) || null == data)
                    {
                        return new Response(400, "SAVELOAD=NG");
                    }
                    d.Files[d.LoadTo] = data;
                    d.AddLog("EVENT", "Setup data loaded");
                    return new Response("SAVELOAD=OK");
                case "/cgi-bin/sethttps.cgi":
                case "/cgi-bin/sethttpsclnt.cgi":
                    // the recorder's HTTPS (0/1) and its HTTPS to each camera channel (one 0/1 a channel)
                    if (req.Args.TryGetValue("HTTPS", out arg)) { d.Https = arg; }
                    if (req.Args.TryGetValue("HTTPSCLNT", out arg)) { d.HttpsClients = arg; }
                    d.AddLog("EVENT", string.Format("HTTPS {0}, camera HTTPS {1}", d.Https, d.HttpsClients));
                    return new Response("OK");
                case "/cgi-bin/nd300maintenance_reboot.cgi":
                    d.Restart("maintenance");
                    return new Response("<html><body>Reboot</body></html>");
            }
            return new Response(404, "Not Found");
        }
        #endregion

        /// <summary>The administrator registration (reg_admin: name, password, repassword in Base64): a device
        /// without an administrator (data-file user "-", open without authentication) takes the account; one that has
        /// an administrator answers 503, a password that differs from its repetition "Invalid Value".</summary>
        private Response RegisterAdmin(Request req)
        {
            string[] v = new[] { "name", "password", "repassword" }.Select(n => { string a; return req.Args.TryGetValue(n, out a) ? a : string.Empty; })
                .Select(a => { try { return Encoding.UTF8.GetString(Convert.FromBase64String(a)); } catch (FormatException) { return string.Empty; } }).ToArray();
            if ("-" != m_dev.User)
            {
                return new Response(503, "Already registered");
            }
            if (0 == v[0].Length || 0 == v[1].Length || v[1] != v[2])
            {
                return new Response("Invalid Value");
            }
            m_dev.User = v[0];
            m_dev.Password = v[1];
            m_dev.FtpUsers[v[0]] = v[1];
            m_dev.AddLog("ACCESS", "Administrator registered " + v[0]);
            return new Response("OK");
        }

        /// <summary>Takes a firmware file: the version named in its file name becomes the device's, then it restarts.</summary>
        private Response Firmware(Request req, string part, string success, string failure)
        {
            KeyValuePair<string, byte[]> file;
            string version = req.Files.TryGetValue(part, out file) ? Device.VersionFromFileName(file.Key) : string.Empty;
            if (0 == version.Length || 0 == file.Value.Length)
            {
                return new Response(400, failure);
            }
            m_dev.AddLog("EVENT", "Firmware " + m_dev.Version + " -> " + version);
            m_dev.Version = version;
            m_dev.Restart("firmware update");
            return new Response(success);
        }

        /// <summary>The recorder log-on cipher: the text padded to 32 bytes, each byte chained to the
        /// previous result and run through every key character; lower-case hex.</summary>
        private static string LoginCipher(string key, string text)
        {
            byte[] buf = new byte[32];
            byte[] src = Encoding.ASCII.GetBytes(text);
            Array.Copy(src, buf, Math.Min(src.Length, buf.Length));
            StringBuilder sb = new StringBuilder();
            byte prev = 0;
            for (int i = 0; i < buf.Length; i++)
            {
                byte r = (byte)(0 == i ? buf[i] : buf[i] ^ prev);
                foreach (char c in key)
                {
                    r = (byte)(((byte)c ^ r) - (byte)c);
                }
                prev = r;
                sb.Append(r.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>The firmware-page password form: each character XOR the key character, upper-case hex.</summary>
        private static string XorHex(string key, string text)
        {
            return string.Concat(text.Select((c, i) => (key[i % key.Length] ^ c).ToString("X2")));
        }

        private bool Authorized(Request req)
        {
            if (!m_dev.IsCamera || "none" == m_dev.Auth || "-" == m_dev.User)
            {
                return true;
            }
            string h;
            if (!req.Headers.TryGetValue("Authorization", out h))
            {
                return false;
            }
            if ("basic" == m_dev.Auth && h.StartsWith("Basic "))
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(h.Substring(6).Trim())) == m_dev.User + ":" + m_dev.Password;
            }
            if ("digest" != m_dev.Auth || !h.StartsWith("Digest "))
            {
                return false;
            }
            Dictionary<string, string> a = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(h.Substring(7), "(\\w+)=(?:\"([^\"]*)\"|([^,\\s]*))"))
            {
                a[m.Groups[1].Value] = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
            }
            string[] need = { "username", "realm", "nonce", "uri", "response" };
            if (need.Any(n => !a.ContainsKey(n)) || a["username"] != m_dev.User)
            {
                return false;
            }
            string ha1 = Md5(m_dev.User + ":" + a["realm"] + ":" + m_dev.Password);
            string ha2 = Md5(req.Method + ":" + a["uri"]);
            string expected = a.ContainsKey("qop")
                ? Md5(ha1 + ":" + a["nonce"] + ":" + a["nc"] + ":" + a["cnonce"] + ":" + a["qop"] + ":" + ha2)
                : Md5(ha1 + ":" + a["nonce"] + ":" + ha2);
            return expected == a["response"].ToLowerInvariant();
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        #region request reading
        private static Request ReadHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            int c;
            while (0 <= (c = stream.ReadByte()))
            {
                head.Append((char)c);
                if (head.Length >= 4 && head.ToString(head.Length - 4, 4) == "\r\n\r\n")
                {
                    break;
                }
            }
            string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] first = (0 < lines.Length) ? lines[0].Split(' ') : new string[0];
            if (3 > first.Length)
            {
                return null;
            }
            Request req = new Request { Method = first[0], Uri = first[1] };
            req.Path = first[1].Split('?')[0];
            foreach (string line in lines.Skip(1))
            {
                int colon = line.IndexOf(':');
                if (0 < colon)
                {
                    req.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }
            return req;
        }

        private static void ReadBody(NetworkStream stream, Request req, int timeout)
        {
            string len;
            if (!req.Headers.TryGetValue("Content-Length", out len))
            {
                return;
            }
            req.Body = new byte[int.Parse(len)];
            stream.ReadTimeout = timeout;
            int got = 0, n;
            try
            {
                while (got < req.Body.Length && 0 < (n = stream.Read(req.Body, got, req.Body.Length - got)))
                {
                    got += n;
                }
            }
            catch (IOException)
            {
                // a client that waits for "100 Continue" sends nothing after a 401
            }
        }

        /// <summary>Query string, url-encoded form and multipart form fields into Args; file parts into Files.</summary>
        private static void ParseArgs(Request req)
        {
            int q = req.Uri.IndexOf('?');
            AddArgs(req, (0 <= q) ? req.Uri.Substring(q + 1) : string.Empty);
            string type;
            req.Headers.TryGetValue("Content-Type", out type);
            type = type ?? string.Empty;
            if (type.StartsWith("multipart/form-data"))
            {
                byte[] boundary = Encoding.ASCII.GetBytes("--" + type.Substring(type.IndexOf("boundary=") + 9).Trim('"'));
                int pos = IndexOf(req.Body, boundary, 0);
                while (0 <= pos)
                {
                    int start = pos + boundary.Length + 2;
                    int next = IndexOf(req.Body, boundary, start);
                    int headEnd = IndexOf(req.Body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                    if (0 > next || 0 > headEnd || headEnd > next)
                    {
                        break;
                    }
                    string partHead = Encoding.UTF8.GetString(req.Body, start, headEnd - start);
                    byte[] data = req.Body.Skip(headEnd + 4).Take(next - 2 - headEnd - 4).ToArray();
                    Match name = Regex.Match(partHead, "name=\"([^\"]*)\"");
                    Match file = Regex.Match(partHead, "filename=\"([^\"]*)\"");
                    if (file.Success)
                    {
                        req.Files[name.Groups[1].Value] = new KeyValuePair<string, byte[]>(file.Groups[1].Value, data);
                    }
                    else
                    {
                        req.Args[name.Groups[1].Value] = Encoding.UTF8.GetString(data);
                    }
                    pos = next;
                }
            }
            else if (0 < req.Body.Length)
            {
                AddArgs(req, Encoding.UTF8.GetString(req.Body));
            }
        }

        private static void AddArgs(Request req, string query)
        {
            var values = HttpUtility.ParseQueryString(query, Encoding.UTF8);
            foreach (string key in values.AllKeys.Where(k => null != k))
            {
                req.Args[key] = values[key];
            }
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) { j++; }
                if (j == pattern.Length) { return i; }
            }
            return -1;
        }

        private static void Write(Stream stream, string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            stream.Write(data, 0, data.Length);
        }
        #endregion
    }
}
