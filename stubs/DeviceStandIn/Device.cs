// Stand-in for one network camera or recorder: its state (model, version, serial, MAC, settings,
// log list, files in its FTP area, sessions, open ports, restart, recorded clips, camera positions)
// as read from the data file, and the pieces of content the fronts serve from it (setdata text, log
// text, .tgz, JPEG snapshot, recorded clip files).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace DeviceStandIn
{
    public class LogEntry
    {
        public string Kind;
        public DateTime Time;
        public string Text;
    }

    /// <summary>A recorded clip of one channel (data file line "recording").</summary>
    public class Recording
    {
        public int No, Channel, Seconds;
        public DateTime Start;
        public string Trigger;
        public DateTime End { get { return Start.AddSeconds(Seconds); } }
    }

    /// <summary>A camera (data file line "cam") or network microphone ("mic") on a recorder channel.</summary>
    public class Attached
    {
        public int Channel, Port, CameraChannel;
        public string Model, Address, Title;
    }

    /// <summary>The pan/tilt/zoom head of one channel and its presets.</summary>
    public class PtzState
    {
        public int Pan, Tilt, Zoom = 1, Focus, Iris;
        public bool AutoFocus = true, Aux;
        public string Mode = "off", Wiper = "off";
        public readonly Dictionary<int, int[]> Presets = new Dictionary<int, int[]>();
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "pan={0} tilt={1} zoom={2} focus={3} iris={4} mode={5} aux={6} wiper={7}",
                Pan, Tilt, Zoom, AutoFocus ? "auto" : Focus.ToString(CultureInfo.InvariantCulture), Iris, Mode, Aux ? "on" : "off", Wiper);
        }
    }

    public class Device
    {
        public bool IsCamera;
        public IPAddress Address;
        // the device's own subnet mask and default gateway (detection answers them, an IP change sets them)
        public IPAddress Mask, Gateway = IPAddress.Any;
        public int HttpPort;
        public string Model, Version, Serial, Mac, User, Password, Auth;
        public string TelnetUser, TelnetPassword;
        public readonly Dictionary<string, string> FtpUsers = new Dictionary<string, string>();
        // setdata key -> value, in file order; setdata key -> CGI parameter name
        public readonly List<KeyValuePair<string, string>> Props = new List<KeyValuePair<string, string>>();
        public readonly Dictionary<string, string> CgiNames = new Dictionary<string, string>();
        public readonly List<LogEntry> Logs = new List<LogEntry>();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> LogFiles = new List<string>();
        public string LoadFrom, LoadTo;
        public int RebootSeconds = 2;
        public DateTime DownUntil = DateTime.MinValue;
        public bool FtpOpen, TelnetOpen;
        /// <summary>The FTP port (FtpFront), which the recorder's network setup page names.</summary>
        public int FtpPort = 21;
        public readonly HashSet<string> Sessions = new HashSet<string>();
        public readonly HashSet<string> LoginKeys = new HashSet<string>();
        public string UpdateKey;
        public int Channels = 16;
        // the recorder's HTTPS setting and its HTTPS to each camera channel (sethttps.cgi, sethttpsclnt.cgi)
        public string Https = "0", HttpsClients = string.Empty;
        public readonly List<Recording> Recordings = new List<Recording>();
        public readonly List<Attached> Cameras = new List<Attached>(), Mics = new List<Attached>();
        public readonly Dictionary<int, PtzState> Ptz = new Dictionary<int, PtzState>();
        // the recorder's search of each session (UID) and the page it shows; playback state
        public readonly Dictionary<string, List<Recording>> Searches = new Dictionary<string, List<Recording>>();
        public readonly Dictionary<string, int> SearchPages = new Dictionary<string, int>();
        public int PlayMode, PlayStep = 1;
        /// <summary>Captions of recorded frames by record number and frame time (settext / gettext).</summary>
        public readonly Dictionary<string, string> Texts = new Dictionary<string, string>();
        public DateTime PlayTime;
        public int CameraUid;
        // recorder: ERR log entries already acknowledged by an error reset (status ERR= counts only the newer ones)
        public int ErrorsReset;
        public List<IDisposable> Listeners = new List<IDisposable>();
        private static readonly Random s_random = new Random();
        // the one private network (data file line "network") whose addresses the devices may also take, its
        // prefix length, and the card of this network namespace that carries those addresses
        private static IPAddress s_network;
        private static int s_prefix;
        private static string s_card;

        public bool IsDown { get { return DateTime.Now < DownUntil; } }

        /// <summary>Reads the data file: one device line, then the lines that belong to it.</summary>
        public static List<Device> Load(string path, int httpPort)
        {
            List<Device> devices = new List<Device>();
            Device dev = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (0 == line.Length || line.StartsWith("#"))
                {
                    continue;
                }
                string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string rest = (f.Length > 3) ? string.Join(" ", f.Skip(3)) : string.Empty;
                switch (f[0])
                {
                    case "network":
                        string[] net = f[2].Split('/');
                        s_network = IPAddress.Parse(net[0]);
                        s_prefix = int.Parse(net[1]);
                        s_card = f[1];
                        if (!IsPrivate(s_network) || 8 > s_prefix || 30 < s_prefix)
                        {
                            throw new InvalidDataException("not a private network: " + f[2]);
                        }
                        Ip("route replace " + f[2] + " dev " + s_card);
                        break;
                    case "device":
                        dev = new Device
                        {
                            IsCamera = "camera" == f[1], Address = IPAddress.Parse(f[2]), HttpPort = httpPort,
                            Model = f[3], Version = f[4], Serial = f[5], Mac = f[6], User = f[7], Password = f[8], Auth = f[9],
                        };
                        if (!IsServed(dev.Address))
                        {
                            throw new InvalidDataException("only 127.0.0.x addresses and the network line's are served: " + f[2]);
                        }
                        dev.Mask = IsLoopback(dev.Address) ? IPAddress.Parse("255.0.0.0") : MaskOf(s_prefix);
                        OnCard(dev.Address, true);
                        dev.FtpOpen = dev.IsCamera;
                        if ("-" != dev.User)
                        {
                            dev.FtpUsers[dev.User] = dev.Password;
                        }
                        devices.Add(dev);
                        break;
                    case "prop":
                        dev.SetProp(f[1], rest);
                        if ("-" != f[2])
                        {
                            dev.CgiNames[f[1]] = f[2];
                        }
                        break;
                    case "log":
                        dev.Logs.Add(new LogEntry { Kind = f[1], Time = DateTime.Parse(f[2], CultureInfo.InvariantCulture), Text = string.Join(" ", f.Skip(3)) });
                        break;
                    case "login":
                        if ("telnet" == f[1]) { dev.TelnetUser = f[2]; dev.TelnetPassword = f[3]; }
                        else { dev.FtpUsers[f[2]] = f[3]; }
                        break;
                    case "blank":
                        byte[] data = new byte[int.Parse(f[2])];
                        for (int i = 3; i < f.Length; i++)
                        {
                            string[] at = f[i].Split(':');
                            int offset = int.Parse(at[0]);
                            for (int b = 0; b < at[1].Length / 2; b++)
                            {
                                data[offset + b] = Convert.ToByte(at[1].Substring(b * 2, 2), 16);
                            }
                        }
                        dev.Files[f[1]] = data;
                        break;
                    // a recorder's setting file, made by the AdminConsole's writer from its property table's defaults
                    case "setbin": dev.Files[f[1]] = SettingFile(f[2], f[3]); break;
                    case "logfile": dev.LogFiles.Add(f[1]); break;
                    case "saveload": dev.LoadFrom = f[1]; dev.LoadTo = f[2]; break;
                    case "reboot": dev.RebootSeconds = int.Parse(f[1]); break;
                    case "channels": dev.Channels = int.Parse(f[1]); break;
                    // a recorder whose FTP server is always on (the ND300 needs no ftpservercontrol.cgi before a download)
                    case "ftp": dev.FtpOpen = "on" == f[1]; break;
                    case "cam":
                        dev.Cameras.Add(new Attached { Channel = int.Parse(f[1]), Model = f[2], Address = f[3], Port = int.Parse(f[4]), Title = string.Join(" ", f.Skip(5)) });
                        break;
                    case "mic":
                        dev.Mics.Add(new Attached { Channel = int.Parse(f[1]), Address = f[2], Port = int.Parse(f[3]), CameraChannel = int.Parse(f[4]) });
                        break;
                    // a preset position stored on the camera of a recorder channel (the HD300 plug-in only recalls presets)
                    case "preset": dev.PtzOf(int.Parse(f[1])).Presets[int.Parse(f[2])] = new[] { int.Parse(f[3]), int.Parse(f[4]), int.Parse(f[5]) }; break;
                    case "recording":
                        dev.Recordings.Add(new Recording
                        {
                            No = dev.Recordings.Count + 1, Channel = int.Parse(f[1]),
                            Start = DateTime.Parse(f[2], CultureInfo.InvariantCulture), Seconds = int.Parse(f[3]),
                            Trigger = (4 < f.Length) ? f[4] : "SCH",
                        });
                        break;
                }
            }
            return devices;
        }

        /// <summary>
        /// A recorder's setting (.bin) file as the AdminConsole writes it: 004's file class (e.g.
        /// DataFileNv30v14x) saving the defaults of 003's property table (e.g. RecPropertiesNv3V16x).
        /// </summary>
        public static byte[] SettingFile(string propertiesClass, string fileClass)
        {
            RecProperties prop = (RecProperties)Activator.CreateInstance(typeof(RecProperties).Assembly.GetType(typeof(RecProperties).Namespace + "." + propertiesClass, true));
            DataFileCtrl writer = (DataFileCtrl)Activator.CreateInstance(typeof(DataFileCtrl).Assembly.GetType(typeof(DataFileCtrl).Namespace + "." + fileClass, true));
            prop.InitFuncs(false);
            string file = Path.GetTempFileName();
            try
            {
                if (!writer.Save((int)DataFileCtrl.FileType.Bin, file, prop))
                {
                    throw new InvalidDataException("setting file not written: " + propertiesClass + " " + fileClass);
                }
                return File.ReadAllBytes(file);
            }
            finally
            {
                File.Delete(file);
            }
        }

        public static bool IsLoopback(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return 4 == b.Length && 127 == b[0] && 0 == b[1] && 0 == b[2] && 0 < b[3] && 255 > b[3];
        }

        /// <summary>A 127.0.0.x address, or a host address of the data file's network.</summary>
        public static bool IsServed(IPAddress address)
        {
            if (IsLoopback(address))
            {
                return true;
            }
            if (null == s_network || 4 != address.GetAddressBytes().Length)
            {
                return false;
            }
            uint mask = ToUInt(MaskOf(s_prefix)), a = ToUInt(address);
            return (a & mask) == (ToUInt(s_network) & mask) && 0 != (a & ~mask) && ~mask != (a & ~mask);
        }

        /// <summary>Puts a network address on the card (add) or takes it off: the device's own address, as
        /// a real device sets its card. 127.0.0.x addresses need none.</summary>
        public static void OnCard(IPAddress address, bool add)
        {
            if (null != s_card && !IsLoopback(address))
            {
                Ip(string.Format("addr {0} {1}/32 dev {2}", add ? "replace" : "del", address, s_card));
            }
        }

        private static void Ip(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("ip", args) { UseShellExecute = false }))
            {
                p.WaitForExit();
                if (0 != p.ExitCode)
                {
                    throw new InvalidOperationException("ip " + args + " failed");
                }
            }
        }

        private static bool IsPrivate(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return 4 == b.Length && (10 == b[0] || (172 == b[0] && 16 == (b[1] & 0xF0)) || (192 == b[0] && 168 == b[1]));
        }

        private static IPAddress MaskOf(int prefix)
        {
            return new IPAddress(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)(0xFFFFFFFFu << (32 - prefix)))));
        }

        private static uint ToUInt(IPAddress address)
        {
            return (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(address.GetAddressBytes(), 0));
        }

        public static string RandomHex(int length)
        {
            StringBuilder sb = new StringBuilder();
            lock (s_random)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append("0123456789abcdef"[s_random.Next(16)]);
                }
            }
            return sb.ToString();
        }

        public void SetProp(string key, string value)
        {
            int i = Props.FindIndex(p => p.Key == key);
            if (0 <= i) { Props[i] = new KeyValuePair<string, string>(key, value); }
            else { Props.Add(new KeyValuePair<string, string>(key, value)); }
        }

        /// <summary>Applies CGI parameters to the settings whose CGI name they carry; returns how many.</summary>
        public int ApplyCgi(IDictionary<string, string> parms)
        {
            int n = 0;
            foreach (KeyValuePair<string, string> cgi in CgiNames.ToList())
            {
                string value;
                if (parms.TryGetValue(cgi.Value, out value))
                {
                    SetProp(cgi.Key, value);
                    n++;
                }
            }
            return n;
        }

        public void AddLog(string kind, string text)
        {
            Logs.Add(new LogEntry { Kind = kind, Time = DateTime.Now, Text = text });
        }

        /// <summary>Restarts: the device does not answer for RebootSeconds.</summary>
        public void Restart(string reason)
        {
            AddLog("EVENT", "Restart (" + reason + ")");
            Sessions.Clear();
            DownUntil = DateTime.Now.AddSeconds(RebootSeconds);
        }

        /// <summary>Settings in the camera setdata form: one <c>KEY,"value"</c> line each.</summary>
        public string SetdataText()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> p in Props)
            {
                sb.Append(p.Key).Append(",\"").Append(p.Value).Append("\"\r\n");
            }
            return sb.ToString();
        }

        /// <summary>Reads settings back from setdata form; other lines are ignored. Returns how many.</summary>
        public int LoadSetdata(string text)
        {
            int n = 0;
            foreach (string line in text.Split('\n'))
            {
                string l = line.TrimEnd('\r');
                int comma = l.IndexOf(",\"");
                if (0 < comma && l.EndsWith("\"") && l.Length >= comma + 3)
                {
                    SetProp(l.Substring(0, comma), l.Substring(comma + 2, l.Length - comma - 3));
                    n++;
                }
            }
            return n;
        }

        public string LogText(string kind)
        {
            StringBuilder sb = new StringBuilder();
            foreach (LogEntry e in Logs.Where(e => null == kind || e.Kind == kind))
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0:yyyy/MM/dd HH:mm:ss} {1} {2}\r\n", e.Time, e.Kind, e.Text);
            }
            return sb.ToString();
        }

        /// <summary>The log list as a gzip'd tar holding one file, system.log.</summary>
        public byte[] LogTgz()
        {
            byte[] body = Encoding.UTF8.GetBytes(LogText(null));
            byte[] header = new byte[512];
            Action<int, string> put = (offset, s) => Encoding.ASCII.GetBytes(s, 0, s.Length, header, offset);
            put(0, "system.log");
            put(100, "0000644\0");
            put(108, "0000000\0");
            put(116, "0000000\0");
            put(124, Convert.ToString(body.Length, 8).PadLeft(11, '0') + "\0");
            put(136, Convert.ToString((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds, 8).PadLeft(11, '0') + "\0");
            put(148, "        ");
            header[156] = (byte)'0';
            put(257, "ustar\000");
            put(148, Convert.ToString(header.Sum(b => (int)b), 8).PadLeft(6, '0') + "\0 ");
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    gz.Write(header, 0, header.Length);
                    gz.Write(body, 0, body.Length);
                    gz.Write(new byte[(512 - body.Length % 512) % 512 + 1024], 0, (512 - body.Length % 512) % 512 + 1024);
                }
                return ms.ToArray();
            }
        }

        /// <summary>A JPEG of the given width (4:3) showing the device, channel and time.</summary>
        public byte[] Snapshot(int width, int channel)
        {
            return Snapshot(width, channel, DateTime.Now);
        }

        /// <summary>A JPEG of the given width (4:3) showing the device, channel and the given time.</summary>
        public byte[] Snapshot(int width, int channel, DateTime time)
        {
            int height = width * 3 / 4;
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(40, 60, 90));
                    for (int i = 0; i < 8; i++)
                    {
                        int shade = (Serial.GetHashCode() >> i & 0x7F) + 64;
                        g.FillRectangle(new SolidBrush(Color.FromArgb(shade, 255 - shade, (i * 32) & 0xFF)), i * width / 8, height * 2 / 3, width / 8, height / 3);
                    }
                    try
                    {
                        using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(8, width / 40)))
                        {
                            string text = string.Format(CultureInfo.InvariantCulture, "{0} {1}\nch {2}  {3:yyyy/MM/dd HH:mm:ss}", Model, Serial, channel, time);
                            g.DrawString(text, font, Brushes.White, 8, 8);
                        }
                    }
                    catch (Exception)
                    {
                        // no font on this machine: the picture stays without text
                    }
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>Body of the device information request: one Key=value line each.</summary>
        public string InfoText()
        {
            return string.Format("Model={0}\r\nVersion={1}\r\nMacAddress={2}\r\nSerialNumber={3}\r\n", Model, Version, Mac, Serial);
        }

        /// <summary>New version from a firmware file name "model_v1.30.img": the second '_' block, from its
        /// first digit; the first digit is the major part. Empty when the name carries none.</summary>
        public static string VersionFromFileName(string fileName)
        {
            string[] parts = Path.GetFileNameWithoutExtension(fileName ?? string.Empty).Split('_');
            if (2 > parts.Length)
            {
                return string.Empty;
            }
            string v = new string(parts[1].Split('(')[0].SkipWhile(c => !char.IsDigit(c)).ToArray());
            return (3 > v.Length) ? string.Empty : v[0] + "." + v.Substring(1).TrimStart('.');
        }

        /// <summary>The FTP file's content: the log list for log files, else what is stored.</summary>
        public byte[] ReadFile(string path)
        {
            if (null != path && path.StartsWith(ClipFolder))
            {
                return Clip(path.Substring(ClipFolder.Length));
            }
            if (LogFiles.Contains(path))
            {
                return Encoding.UTF8.GetBytes(LogText(null));
            }
            if (IsCamera && null != path && path.StartsWith(SdFolder))
            {
                return SdFile(path);
            }
            byte[] data;
            return Files.TryGetValue(path, out data) ? data : null;
        }

        public bool IsDirectory(string path)
        {
            string prefix = path.TrimEnd('/') + "/";
            return "/" == prefix || (!IsCamera && ClipFolder == prefix) || Files.Keys.Concat(LogFiles).Concat(SdPaths()).Any(f => f.StartsWith(prefix));
        }

        /// <summary>
        /// A camera's SD memory card in its FTP area: each 'recording' line of a camera is a recording
        /// of one JPEG a second, in /sd/manual (trigger MAN) or /sd/alarm (any other), each image
        /// "yyyyMMddHHmmss.jpg" after its own time; each folder holds the camera's log of its images,
        /// sdlog.csv, a line each: "name,size,image time,recording start,event type,recording number"
        /// (times yyyy/MM/dd HH:mm:ss; event type 1 TRM, 2 VMD, 3 CMD, 0 otherwise).
        /// </summary>
        public const string SdFolder = "/sd/";

        public IEnumerable<string> SdPaths()
        {
            return IsCamera ? Recordings.SelectMany(r => SdImages(r).Select(t => SdDir(r) + t.ToString("yyyyMMddHHmmss") + ".jpg").Concat(new[] { SdDir(r) + "sdlog.csv" })).Distinct()
                            : Enumerable.Empty<string>();
        }

        private static string SdDir(Recording r)
        {
            return SdFolder + ("MAN" == r.Trigger ? "manual/" : "alarm/");
        }

        private static IEnumerable<DateTime> SdImages(Recording r)
        {
            return Enumerable.Range(0, r.Seconds).Select(i => r.Start.AddSeconds(i));
        }

        private byte[] SdFile(string path)
        {
            string dir = path.Substring(0, path.LastIndexOf('/') + 1);
            if (path.EndsWith("/sdlog.csv"))
            {
                StringBuilder sb = new StringBuilder();
                foreach (Recording r in Recordings.Where(x => SdDir(x) == dir).OrderBy(x => x.Start))
                {
                    int type = Array.IndexOf(new[] { "TRM", "VMD", "CMD" }, r.Trigger) + 1;
                    foreach (DateTime t in SdImages(r))
                    {
                        sb.AppendFormat(CultureInfo.InvariantCulture, "{0:yyyyMMddHHmmss}.jpg,{1},{0:yyyy/MM/dd HH:mm:ss},{2:yyyy/MM/dd HH:mm:ss},{3},{4}\r\n",
                            t, Snapshot(320, r.Channel, t).Length, r.Start, type, r.No);
                    }
                }
                return (0 == sb.Length) ? null : Encoding.ASCII.GetBytes(sb.ToString());
            }
            Recording hit = SdRecordingOf(Recordings, path);
            return (null == hit) ? null : Snapshot(320, hit.Channel, DateTime.ParseExact(path.Substring(dir.Length), "yyyyMMddHHmmss'.jpg'", CultureInfo.InvariantCulture));
        }

        /// <summary>The recording an image path of the card belongs to; null when none.</summary>
        public static Recording SdRecordingOf(IEnumerable<Recording> recordings, string path)
        {
            DateTime at;
            string dir = path.Substring(0, path.LastIndexOf('/') + 1);
            return DateTime.TryParseExact(path.Substring(dir.Length), "yyyyMMddHHmmss'.jpg'", CultureInfo.InvariantCulture, DateTimeStyles.None, out at)
                ? recordings.FirstOrDefault(r => SdDir(r) == dir && r.Start <= at && at < r.End) : null;
        }

        /// <summary>A recording's event kind in the SD search (sd_search) and its alarm kind code (sd_fileid).</summary>
        public static string[] SdKind(Recording r)
        {
            switch (r.Trigger)
            {
                case "MAN": return new[] { "MN/SC", "0" };
                case "TRM": return new[] { "TRM1", "1" };
                case "VMD": return new[] { "VMD", "2" };
                case "CMD": return new[] { "COM", "3" };
                default: return new[] { "ALM", "3" };
            }
        }

        /// <summary>The recorder's folder of recorded clips (FTP); HTTP download names the file alone.</summary>
        public const string ClipFolder = "/MASTER_DATA/";

        public PtzState PtzOf(int channel)
        {
            PtzState p;
            if (!Ptz.TryGetValue(channel, out p))
            {
                Ptz[channel] = p = new PtzState();
            }
            return p;
        }

        /// <summary>
        /// A clip file named "CC_yyMMddHHmmss_MMSS_xx_xx_xx.ext" (channel, local start, length in
        /// minutes and seconds; ext n3r picture, n3a sound, n3n information; the HD300 names its files
        /// "CC_yyMMddHHmmss_MMSS_xx_xx.h3r/h3a/h3n"): the recorded seconds of
        /// that channel inside the span, one block each, after a header line. Null when nothing of
        /// the channel was recorded then; the information file is text (RecordingInfo).
        /// </summary>
        public byte[] Clip(string name)
        {
            Match m = Regex.Match(name ?? string.Empty, @"^(\d{2})_(\d{12})_(\d{3,})(?:_\d{2}_\d{2}_\d{2}\.(n3r|n3a|n3n)|_\d{2}_\d{2}\.(h3r|h3a|h3n))$");
            if (IsCamera || !m.Success)
            {
                return null;
            }
            int channel = int.Parse(m.Groups[1].Value);
            DateTime start = DateTime.ParseExact(m.Groups[2].Value, "yyMMddHHmmss", CultureInfo.InvariantCulture);
            string span = m.Groups[3].Value;
            DateTime end = start.AddMinutes(int.Parse(span.Substring(0, span.Length - 2))).AddSeconds(int.Parse(span.Substring(span.Length - 2)));
            List<Recording> hits = Recordings.Where(r => r.Channel == channel && r.Start < end && r.End > start).ToList();
            if ("n3n" == m.Groups[4].Value)
            {
                return RecordingInfo(channel, start, end, hits);
            }
            if (0 == hits.Count)
            {
                return null;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] head = Encoding.ASCII.GetBytes(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} ch{3} {4:yyyy/MM/dd HH:mm:ss} {5}\r\n",
                    (m.Groups[4].Value + m.Groups[5].Value).ToUpperInvariant(), Model, Serial, channel, start, span));
                ms.Write(head, 0, head.Length);
                foreach (Recording r in hits)
                {
                    for (DateTime t = (r.Start > start) ? r.Start : start; t < r.End && t < end; t = t.AddSeconds(1))
                    {
                        byte[] block = new byte[256];
                        Encoding.ASCII.GetBytes(string.Format(CultureInfo.InvariantCulture, "#{0:000000} {1:yyMMddHHmmss} {2}", r.No, t, r.Trigger)).CopyTo(block, 0);
                        ms.Write(block, 0, block.Length);
                    }
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The recording information (.n3n) of a slice: one 82-character text line per recording of
        /// the channel in it (clipped to the slice), as the timeline service reads them: number and
        /// channel, local start yyyyMMdd HHmmss at 17, summer-time flag at 33, zone +hhmm at 34, length
        /// MMSS at 40, trigger at 45, alarm at 52, A/V at 55, text flag at 57, format at 65. A slice
        /// with no recording is an empty file (the download reads it as no image data).
        /// </summary>
        private static byte[] RecordingInfo(int channel, DateTime start, DateTime end, List<Recording> hits)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Recording r in hits)
            {
                DateTime from = (r.Start > start) ? r.Start : start;
                TimeSpan length = ((r.End < end) ? r.End : end) - from;
                TimeSpan offset = TimeZoneInfo.Local.BaseUtcOffset;
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0:000000} CH{1:00}      {2:yyyyMMdd HHmmss} {3}{4}{5:hhmm} {6:00}{7:00} {8,-3}    00 V F       n3r              \r\n",
                    r.No, channel, from, TimeZoneInfo.Local.IsDaylightSavingTime(from) ? "S" : " ", (offset < TimeSpan.Zero) ? "-" : "+", offset.Duration(),
                    (int)length.TotalMinutes, length.Seconds, (r.Trigger + "   ").Substring(0, 3));
            }
            return Encoding.ASCII.GetBytes(sb.ToString());
        }
    }
}
