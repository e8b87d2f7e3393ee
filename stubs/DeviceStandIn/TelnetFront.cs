// Stand-in for the maintenance Telnet shell of a recorder, on the device's own 127.0.0.x address.
// It answers only while the Telnet port is open (nd300maintenance_telnetlogincontrol.cgi), logs on
// the device's Telnet account and runs shell commands against the device's state: dmesg (the log
// list), cat <file of its FTP area>, exit; others are "not found".
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public class TelnetFront : IDisposable
    {
        private const string Prompt = "# ";
        private readonly Device m_dev;
        private readonly TcpListener m_listener;

        public TelnetFront(Device dev, int port)
        {
            m_dev = dev;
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
                try
                {
                    NetworkStream s = client.GetStream();
                    if (m_dev.IsDown || !m_dev.TelnetOpen)
                    {
                        return;
                    }
                    Write(s, m_dev.Model + "\r\nlogin: ");
                    string user = ReadLine(s, true);
                    Write(s, "\r\nPassword:");
                    string pass = ReadLine(s, false);
                    if (user != m_dev.TelnetUser || pass != m_dev.TelnetPassword)
                    {
                        Write(s, "\r\nLogin incorrect\r\nlogin: ");
                        Thread.Sleep(1000);
                        return;
                    }
                    lock (m_dev) { m_dev.AddLog("ACCESS", "Telnet login " + user); }
                    Write(s, "\r\n" + Prompt);
                    string line;
                    while (null != (line = ReadLine(s, true)))
                    {
                        string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (0 < w.Length && "exit" == w[0])
                        {
                            Write(s, "\r\nlogout\r\n");
                            return;
                        }
                        string output;
                        lock (m_dev) { output = Run(w); }
                        Write(s, "\r\n" + output + Prompt);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0} telnet: {1}", m_dev.Address, ex.Message);
                }
            }
        }

        private string Run(string[] w)
        {
            if (0 == w.Length)
            {
                return string.Empty;
            }
            switch (w[0])
            {
                case "dmesg":
                    return m_dev.LogText(null);
                case "cat":
                    byte[] data = (1 < w.Length) ? m_dev.ReadFile(w[1]) : null;
                    return (null == data) ? "cat: No such file\r\n" : Encoding.UTF8.GetString(data) + "\r\n";
            }
            return "-sh: " + w[0] + ": not found\r\n";
        }

        private static void Write(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        /// <summary>One line up to CR, with Telnet option bytes (IAC ...) left out; echoed unless a password.</summary>
        private static string ReadLine(Stream s, bool echo)
        {
            StringBuilder sb = new StringBuilder();
            int c;
            while (0 <= (c = s.ReadByte()))
            {
                // Telnet commands get no reply: WILL, WONT, DO and DONT (251 to 254) are dropped
                // with their option byte, and SB (250) is skipped up to IAC SE. IAC IAC, which the
                // Telnet standard uses for a data byte 255, is taken as an option command here, so
                // it drops the byte after it as well and no 255 reaches the line.
                if (255 == c)
                {
                    int cmd = s.ReadByte();
                    if (250 == cmd)
                    {
                        while (0 <= (c = s.ReadByte()) && !(255 == c && 240 == s.ReadByte())) { }
                    }
                    else if (251 <= cmd)
                    {
                        s.ReadByte();
                    }
                    continue;
                }
                if ('\r' == c)
                {
                    return sb.ToString();
                }
                if (0 != c && '\n' != c)
                {
                    sb.Append((char)c);
                    if (echo) { s.WriteByte((byte)c); }
                }
            }
            return (0 < sb.Length) ? sb.ToString() : null;
        }
    }
}
