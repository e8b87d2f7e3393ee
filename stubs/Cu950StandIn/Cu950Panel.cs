// Stand-in for the CU950 hardware controller panel. The panel connects over
// TCP to the listener that 023 Cu950TcpTransport opens on the PC (port Cu950PortNumber in
// aplxml\constants.xml) and exchanges ASCII frames wrapped in STX (0x02) and ETX (0x03): it sends
// key frames ("A" + key + "+" on press, "-" on release; "B" + direction + pan and tilt in two hex
// digits each + zoom digit for the joystick; "C" + jog digit + two shuttle digits) and the link
// code "@CU650" that keeps the connection open; the PC sends the LCD title ("a..."), number
// ("b...") and lamp ("c...") frames. This stand-in connects to 127.0.0.1, sends the link code
// every 5 s, sends the frames given to it and keeps the display frames it receives.
//
//   Cu950StandIn.exe [port]     (default: Cu950PortNumber in aplxml\constants.xml beside the exe)
//   then one frame payload a line on standard input, e.g. AK+ / AK- / Bh1A050 / C105;
//   the display frames received are printed.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace Cu950StandIn
{
    public class Cu950Panel : IDisposable
    {
        private const char STX = (char)2;
        private const char ETX = (char)3;
        private const string LINK_CODE = "@CU650";

        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly Timer _linkTimer;
        private readonly Thread _reader;
        private readonly object _writeLock = new object();

        /// <summary>Display frames received from the PC (payload without STX/ETX), in order.</summary>
        public BlockingCollection<string> Received { get; private set; }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : ReadPort(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "constants.xml"));
            using (Cu950Panel panel = Connect(port, TimeSpan.FromMinutes(5)))
            {
                Console.WriteLine("CU950 panel stand-in connected to 127.0.0.1:" + port);
                new Thread(() => { foreach (string frame in panel.Received.GetConsumingEnumerable()) Console.WriteLine("display: " + frame); }) { IsBackground = true }.Start();
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim().Length > 0) panel.Send(line.Trim());
                }
            }
        }

        /// <summary>Reads Cu950PortNumber from a constants file in the framework's format.</summary>
        public static int ReadPort(string constantsXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(constantsXml);
            foreach (XmlElement element in doc.GetElementsByTagName("constant"))
            {
                if (element.GetAttribute("name") == "Cu950PortNumber") return int.Parse(element.GetAttribute("value"));
            }
            throw new ArgumentException("Cu950PortNumber is not in " + constantsXml);
        }

        /// <summary>Connects to the PC's listener on this machine, retrying until it is up.</summary>
        public static Cu950Panel Connect(int port, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (true)
            {
                TcpClient client = new TcpClient();
                try
                {
                    client.Connect("127.0.0.1", port);
                    return new Cu950Panel(client);
                }
                catch (SocketException)
                {
                    client.Close();
                    if (DateTime.Now >= end) throw;
                    Thread.Sleep(100);
                }
            }
        }

        private Cu950Panel(TcpClient client)
        {
            _client = client;
            _stream = client.GetStream();
            Received = new BlockingCollection<string>();
            _reader = new Thread(ReadFrames) { IsBackground = true };
            _reader.Start();
            Send(LINK_CODE);
            _linkTimer = new Timer(state => { try { Send(LINK_CODE); } catch (IOException) { } catch (ObjectDisposedException) { } }, null, 5000, 5000);
        }

        /// <summary>Sends one frame: STX, the payload, ETX.</summary>
        public void Send(string payload)
        {
            byte[] data = Encoding.ASCII.GetBytes(STX + payload + ETX);
            lock (_writeLock)
            {
                _stream.Write(data, 0, data.Length);
            }
        }

        /// <summary>Presses and releases a push switch.</summary>
        public void Push(char key)
        {
            Send("A" + key + "+");
            Send("A" + key + "-");
        }

        private void ReadFrames()
        {
            StringBuilder frame = null;
            try
            {
                int b;
                while ((b = _stream.ReadByte()) >= 0)
                {
                    if (b == STX) frame = new StringBuilder();
                    else if (b == ETX && frame != null) { Received.Add(frame.ToString()); frame = null; }
                    else if (frame != null) frame.Append((char)b);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            Received.CompleteAdding();
        }

        public void Dispose()
        {
            _linkTimer.Dispose();
            _client.Close();
        }
    }
}
