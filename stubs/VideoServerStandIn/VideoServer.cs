// Stand-in for the video-management server that 045 CALRIVEX.Lib.VIApi (VISvr, LibVIAPILight,
// clsVIDownload) connects to. It listens on 127.0.0.1 and answers, from its data file (cameras,
// recorded spans, presets, users), the requests those classes send: log-on/metadata, server and
// camera information, the camera-number query, per-minute recording maps, recording and motion
// spans, PTZ and preset actions, and clip download. Live and playback streams are not served.
// On the same port it answers the recorder log list page the VI plug-in asks over HTTP
// (GET /cgi-bin/loglist.cgi?UID=&KIND=ERR|ACCESS|EVENT|NW) from its "log" lines; the network log (NW)
// from the log-ons it handled: "No,date,0,protocol,message,extra" with the server's codes (protocol 0
// HTTP; message 0 Login, 2 LINK_ERR_ with the refusal's response code as extra), time in UTC.
//
//   VideoServerStandIn.exe [port] [data file]     (defaults: 4011, vi-standin.txt beside the exe)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Videoinsight.LIB;

namespace VideoServerStandIn
{
    public class VideoServer
    {
        private class Rec
        {
            public int Camera;
            public DateTime Start;
            public DateTime End;
            public bool Motion;
        }

        private readonly TcpListener m_listener;
        private readonly ServerInformation m_info = new ServerInformation();
        private readonly Server m_server = new Server();
        private readonly Dictionary<string, string> m_users = new Dictionary<string, string>();
        private readonly List<Rec> m_recs = new List<Rec>();
        private readonly Dictionary<int, ArrayList> m_presets = new Dictionary<int, ArrayList>();
        private readonly List<string[]> m_logs = new List<string[]>();
        private Thread m_thread;

        /// <summary>PTZ commands received, "camera:command", newest last.</summary>
        public readonly List<string> PtzLog = new List<string>();

        public VideoServer(int port, string dataFile)
        {
            m_listener = new TcpListener(IPAddress.Loopback, port);
            Load(dataFile);
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 4011;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vi-standin.txt");
            VideoServer server = new VideoServer(port, data);
            server.Start();
            Console.WriteLine("Video server stand-in on 127.0.0.1:" + server.Port + " (" + data + ")");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            m_listener.Start();
            m_server.DefaultPort = Port;
            m_thread = new Thread(Accept);
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        private void Load(string dataFile)
        {
            foreach (string raw in File.ReadAllLines(dataFile))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                switch (f[0])
                {
                    case "server":
                        m_info.ID = long.Parse(f[1]);
                        m_info.TimeZoneInfo = f[3] + ";" + f[2];
                        m_server.Cameras.RegistrationInformation.MACAddress = f[4];
                        m_server.Version = m_info.Version = f[5];
                        m_server.ServerName = m_info.Name = string.Join(" ", f.Skip(6));
                        break;
                    case "user":
                        m_users[f[1]] = f[2];
                        break;
                    case "camera":
                        CameraInformation c = new CameraInformation();
                        c.ID = int.Parse(f[1]);
                        c.cameraNumber = int.Parse(f[2]);
                        c.FourCC = f[3];
                        c.FrameWidth = int.Parse(f[4]);
                        c.FrameHeight = int.Parse(f[5]);
                        c.FrameRate = int.Parse(f[6]);
                        c.Active = f[7] == "1";
                        c.IsPTZ = f[8] == "1";
                        c.IPAddress = f[9];
                        c.HTTPPort = int.Parse(f[10]);
                        c.UserName = f[11];
                        c.Password = f[12];
                        c.Description = string.Join(" ", f.Skip(13));
                        c.Name = f.Last();
                        m_server.Cameras.Items.Add(c);
                        break;
                    case "rec":
                        Rec r = new Rec();
                        r.Camera = int.Parse(f[1]);
                        r.Start = DateTime.ParseExact(f[2], "s", CultureInfo.InvariantCulture);
                        r.End = DateTime.ParseExact(f[3], "s", CultureInfo.InvariantCulture);
                        r.Motion = f[4] == "VMD";
                        m_recs.Add(r);
                        break;
                    case "log":
                        m_logs.Add(new[] { f[1], f[2], string.Join(" ", f.Skip(3)) });
                        break;
                    case "preset":
                        IPCPreset p = new IPCPreset();
                        p.PresetID = int.Parse(f[2]);
                        p.PresetName = string.Join(" ", f.Skip(3));
                        Presets(int.Parse(f[1])).Add(p);
                        break;
                }
            }
        }

        private ArrayList Presets(int camera)
        {
            ArrayList list;
            if (!m_presets.TryGetValue(camera, out list))
                m_presets[camera] = list = new ArrayList();
            return list;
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
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static byte[] ReadExactly(Stream s, int count)
        {
            byte[] buf = new byte[count];
            int off = 0;
            while (off < count)
            {
                int n = s.Read(buf, off, count - off);
                if (n <= 0) throw new EndOfStreamException();
                off += n;
            }
            return buf;
        }

        /// <summary>One request per connection: [client type][Int32 length + 4][body]; the answer ends with the close.</summary>
        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream ns = client.GetStream())
            {
                try
                {
                    byte[] head = ReadExactly(ns, 5);
                    if ("GET /" == System.Text.Encoding.ASCII.GetString(head))
                    {
                        AnswerHttp(ns);
                        return;
                    }
                    byte[] body = ReadExactly(ns, BitConverter.ToInt32(head, 1) - 4);
                    byte[] answer = head[0] == (byte)VITypes.ClientType.ContolCenter ? AnswerSoap(body) : Answer(body);
                    if (answer != null)
                        ns.Write(answer, 0, answer.Length);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("request failed: " + e.Message);
                }
            }
        }

        /// <summary>
        /// The log list page: LOG_DATA= and one quoted "No,yyyy/MM/dd HH:mm:ss,summer-time,text" per entry
        /// of the kind, newest first. It belongs to a log-on (a UID); other pages are not served.
        /// </summary>
        private void AnswerHttp(NetworkStream ns)
        {
            StringBuilder request = new StringBuilder("GET /");
            int c;
            while (!request.ToString().EndsWith("\r\n\r\n") && 0 <= (c = ns.ReadByte()))
                request.Append((char)c);
            string uri = request.ToString().Split(' ')[1];
            int q = uri.IndexOf('?');
            var args = System.Web.HttpUtility.ParseQueryString(0 <= q ? uri.Substring(q + 1) : "");
            int status = 200;
            string body;
            if ((0 <= q ? uri.Substring(0, q) : uri) != "/cgi-bin/loglist.cgi")
            {
                status = 404;
                body = "Not Found";
            }
            else if (string.IsNullOrEmpty(args["UID"]))
            {
                status = 403;
                body = "Session error";
            }
            else
            {
                string kind = args["KIND"];
                lock (m_logs)
                    body = "LOG_DATA=" + string.Join(",", m_logs.Where(l => l[0] == kind)
                        .OrderByDescending(l => DateTime.ParseExact(l[1], "s", CultureInfo.InvariantCulture))
                        .Select((l, i) => string.Format(CultureInfo.InvariantCulture, "\"{0},{1:yyyy/MM/dd HH:mm:ss},0,{2}\"", i + 1,
                            DateTime.ParseExact(l[1], "s", CultureInfo.InvariantCulture), "NW" == kind ? l[2] : l[2].Replace(',', ' ')))) + "\r\n";
            }
            byte[] data = System.Text.Encoding.UTF8.GetBytes(body);
            byte[] header = System.Text.Encoding.ASCII.GetBytes(string.Format(CultureInfo.InvariantCulture,
                "HTTP/1.1 {0} {1}\r\nContent-Type: text/plain\r\nContent-Length: {2}\r\nConnection: close\r\n\r\n", status, (HttpStatusCode)status, data.Length));
            ns.Write(header, 0, header.Length);
            ns.Write(data, 0, data.Length);
            Console.WriteLine("GET " + uri + " -> " + status);
        }

        private bool LoggedOn(string user, string pass)
        {
            string expected;
            return user != null && m_users.TryGetValue(user, out expected) && expected == (pass ?? "");
        }

        private byte[] Answer(byte[] body)
        {
            ClientRequestHeader req = (ClientRequestHeader)VISerialization.DeserializeObject(body, 0, body.Length);
            if (req.CommandCode == VITypes.CommandCodes.CC_Login)
            {
                // the network log: a log-on taken, or refused with its response code
                lock (m_logs)
                    m_logs.Add(new[] { "NW", DateTime.UtcNow.ToString("s", CultureInfo.InvariantCulture),
                        LoggedOn(req.UID, req.PWD) ? "0,0," : "0,2," + (int)VITypes.ResponseCodes.RC_Server_LoginFailed });
            }
            if (!LoggedOn(req.UID, req.PWD))
            {
                GeneralResponse refused = new GeneralResponse();
                refused.ResponseCode = VITypes.ResponseCodes.RC_Server_LoginFailed;
                return req.CommandCode == VITypes.CommandCodes.CC_Login ? VISerialization.SerializeToArray(refused) : null;
            }
            CommonCMDHeader cmd = req.m_obj as CommonCMDHeader;
            switch (req.CommandCode)
            {
                case VITypes.CommandCodes.CC_Login:
                    return VISerialization.SerializeToArray(m_server);
                case VITypes.CommandCodes.QCC_DVR_DATETIME_Tracker_Per_Day:
                    return DayTicker(cmd.IntParameter1, DateTime.ParseExact(cmd.StrParameter1, "M.d.yyyy", CultureInfo.InvariantCulture));
                case VITypes.CommandCodes.QQQCC_DVR_GetRecordInformation:
                    return VISerialization.SerializeToArray(Spans(cmd, false));
                case VITypes.CommandCodes.QQQQCC_DVR_GetMotionDetectInformation:
                    return VISerialization.SerializeToArray(Spans(cmd, true));
                case VITypes.CommandCodes.CmdC_Action:
                    return Action(cmd);
                case VITypes.CommandCodes.CCLS_ClipFileList:
                    return VISerialization.SerializeToArray(ClipFiles(cmd).Select(FileName).ToList());
                case VITypes.CommandCodes.CCLS_ClipFileData:
                    return VISerialization.SerializeToArray(ClipFrames(cmd));
                default:
                    return null;
            }
        }

        /// <summary>192 bytes: bit i (LSB first) of byte i / 8 is set when minute i of the day is recorded.</summary>
        private byte[] DayTicker(int camera, DateTime day)
        {
            byte[] ticker = new byte[192];
            for (int i = 0; i < 1440; i++)
            {
                DateTime from = day.AddMinutes(i);
                DateTime to = from.AddMinutes(1);
                if (m_recs.Any(r => r.Camera == camera && r.Start < to && from < r.End))
                    ticker[i / 8] |= (byte)(1 << (i % 8));
            }
            return ticker;
        }

        /// <summary>Recorded (or motion) spans of the camera overlapping the query's range.</summary>
        private DataSet Spans(CommonCMDHeader cmd, bool motionOnly)
        {
            DateTime from = DateTime.Parse(cmd.StrParameter1);
            DateTime to = DateTime.Parse(cmd.StrParameter2);
            DataTable t = new DataTable("Spans");
            t.Columns.Add("StartTime", typeof(DateTime));
            t.Columns.Add("EndTime", typeof(DateTime));
            foreach (Rec r in m_recs.Where(r => r.Camera == cmd.IntParameter1 && r.Start < to && from < r.End && (!motionOnly || r.Motion)).OrderBy(r => r.Start))
                t.Rows.Add(r.Start, r.End);
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        private byte[] Action(CommonCMDHeader cmd)
        {
            // requests are served on threads of their own; the preset table is used by one at a time
            lock (m_presets)
            {
                ArrayList presets = Presets(cmd.IntParameter1);
                switch (cmd.StrParameter1)
                {
                    case "GetPresets":
                        return VISerialization.SerializeToArray(presets);
                    case "PTZAction":
                        lock (PtzLog) PtzLog.Add(cmd.IntParameter1 + ":" + cmd.StrParameter2);
                        return null;
                    case "SetPreset":
                        RemovePreset(presets, int.Parse(cmd.StrParameter2));
                        IPCPreset added = new IPCPreset();
                        added.PresetID = int.Parse(cmd.StrParameter2);
                        added.PresetName = cmd.StrParameter3;
                        presets.Add(added);
                        return null;
                    case "DeletePreset":
                        RemovePreset(presets, int.Parse(cmd.StrParameter2));
                        return null;
                    case "RecallPreset":
                        lock (PtzLog) PtzLog.Add(cmd.IntParameter1 + ":preset " + cmd.StrParameter2);
                        return null;
                    default:
                        return null;
                }
            }
        }

        private static void RemovePreset(ArrayList presets, int id)
        {
            for (int i = presets.Count - 1; 0 <= i; i--)
            {
                if (((IPCPreset)presets[i]).PresetID == id)
                    presets.RemoveAt(i);
            }
        }

        private List<Rec> ClipFiles(CommonCMDHeader cmd)
        {
            DateTime from = DateTime.FromBinary(long.Parse(cmd.StrParameter1));
            DateTime to = DateTime.FromBinary(long.Parse(cmd.StrParameter2));
            return m_recs.Where(r => r.Camera == cmd.IntParameter1 && r.Start < to && from < r.End).OrderBy(r => r.Start).ToList();
        }

        private static string FileName(Rec r)
        {
            return "cam" + r.Camera + "_" + r.Start.ToString("yyyyMMddHHmmss") + "_" + r.End.ToString("yyyyMMddHHmmss");
        }

        /// <summary>One JPEG per minute of the file within the range, showing camera and time.</summary>
        private List<byte[]> ClipFrames(CommonCMDHeader cmd)
        {
            DateTime from = DateTime.FromBinary(long.Parse(cmd.StrParameter1));
            DateTime to = DateTime.FromBinary(long.Parse(cmd.StrParameter2));
            Rec rec = ClipFiles(cmd).FirstOrDefault(r => FileName(r) == cmd.StrParameter3);
            List<byte[]> frames = new List<byte[]>();
            if (rec == null)
                return frames;
            CameraInformation cam = m_server.Cameras.GetCameraID(rec.Camera);
            DateTime end = rec.End < to ? rec.End : to;
            for (DateTime t = rec.Start > from ? rec.Start : from; t < end; t = t.AddMinutes(1))
            {
                using (Bitmap bmp = new Bitmap(320, 240))
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 12))
                using (MemoryStream ms = new MemoryStream())
                {
                    g.Clear(rec.Motion ? Color.DarkRed : Color.DarkBlue);
                    g.DrawString((cam != null ? cam.Name : "camera " + rec.Camera) + "\n" + t.ToString("yyyy/MM/dd HH:mm:ss"), font, Brushes.White, 10, 10);
                    bmp.Save(ms, ImageFormat.Jpeg);
                    frames.Add(ms.ToArray());
                }
            }
            return frames;
        }

        /// <summary>Requests from the management side arrive as SOAP text and are answered with XmlSerializer XML.</summary>
        private byte[] AnswerSoap(byte[] body)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(System.Text.Encoding.ASCII.GetString(body));
            Func<string, string> text = name =>
            {
                XmlNodeList n = doc.GetElementsByTagName(name);
                return n.Count > 0 ? n[0].InnerText : "";
            };
            if (!LoggedOn(text("UID"), text("PWD")))
                return null;

            object answer;
            switch ((VITypes.CommandCodes)Enum.Parse(typeof(VITypes.CommandCodes), text("CommandCode")))
            {
                case VITypes.CommandCodes.COC_Server_CheckResponseSoftware:
                    answer = m_info;
                    break;
                case VITypes.CommandCodes.COC_Camera_GetCameraInformations:
                    answer = m_server.Cameras.Items.ToArray();
                    break;
                case VITypes.CommandCodes.COC_DVRCachedFrameExport_RequestSQLWithResponse:
                    answer = Query(text("StrParameter1"));
                    break;
                default:
                    return null;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                new XmlSerializer(answer.GetType()).Serialize(ms, answer);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The server's camera table: "SELECT CameraID, CameraNumber FROM dbo.Cameras WHERE
        /// serverID=n" gives this server's cameras; other queries give an empty result.
        /// </summary>
        private DataSet Query(string sql)
        {
            DataTable t = new DataTable("Cameras");
            t.Columns.Add("CameraID", typeof(int));
            t.Columns.Add("CameraNumber", typeof(int));
            Match m = Regex.Match(sql, @"FROM\s+dbo\.Cameras\s+WHERE\s+serverID\s*=\s*(\d+)", RegexOptions.IgnoreCase);
            if (m.Success && long.Parse(m.Groups[1].Value) == m_info.ID)
            {
                foreach (CameraInformation c in m_server.Cameras.Items)
                    t.Rows.Add(c.ID, c.cameraNumber);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }
    }
}
