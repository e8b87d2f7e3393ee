/*
 * DecoderPluginFixture copies the backup databases into the common db folder and registers the
 * remote objects. It adds three equipment rows that point at a DecoderDevice listener, then
 * initialises AsLogicMain so EquipmentManager builds their plug-ins. DecoderDevice serves one HTTP
 * request per connection on a background thread. It keeps the screen layout and each area's
 * address, status and title in arrays, and returns NG lines for refused parameters. The tests take
 * the "DecoderControl" command from EquipmentManager, drive it and check the parsed answers. The
 * fixture is shared by all tests of the class, so a layout set by one test carries over to the
 * next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Decoder;
using Lorvolin.Bus.Asx.Logic.Equipments.FMServer;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Xunit;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// A decoder (its CGIs as CgiLib.xml names them, Basic log-on) registered twice in the database
    /// (the right and a wrong password) and a face-matching server, loaded as the service does it:
    /// AsLogicMain reads them into EquipmentManager, which makes each plug-in from Equipments.xml.
    /// </summary>
    public sealed class DecoderPluginFixture : IDisposable
    {
        /// <summary>
        /// The correct row and the listener use this password. The refused row gets the same value
        /// with "not-" in front.
        /// </summary>
        public const string Password = "dec39pass";
        public readonly DecoderDevice Decoder = new DecoderDevice("127.0.0.39", "admin", Password);
        public readonly int DecoderId, RefusedId, FMServerId;

        public DecoderPluginFixture()
        {
            // Existing .db files are overwritten from backup, so each fixture starts from the
            // backup contents.
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            // Both remote objects are registered before ASDB is read on the next lines.
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            ASDBRemoteObject asdb = ASDBRemoteObjectManager.Instance.ASDB;
            EquipmentModel decoder = Device("Hall decoder", "IND_DECODER", DBEquipmentType.Decoder, Password);
            EquipmentModel refused = Device("Hall decoder (old password)", "IND_DECODER", DBEquipmentType.Decoder, "not-" + Password);
            EquipmentModel server = Device("Face server", "ASF900", DBEquipmentType.FMServer, Password);
            // AddEquipmentInfo returns 0 on success and fills EquipmentId through ref, which the
            // lines below keep.
            Assert.Equal(0, asdb.AddEquipmentInfo(ref decoder));
            Assert.Equal(0, asdb.AddEquipmentInfo(ref refused));
            Assert.Equal(0, asdb.AddEquipmentInfo(ref server));
            DecoderId = decoder.EquipmentId;
            RefusedId = refused.EquipmentId;
            FMServerId = server.EquipmentId;

            // Initialisation comes after the rows are added, so EquipmentManager loads all three
            // devices.
            new AsLogicMain(AsLogicMain.AppType.Service).Initialize();
        }

        /// <summary>
        /// Builds one equipment row with a single camera on channel 1. Both point at the decoder's
        /// address and port whatever the type, so the face server also gets Decoder.Port, as the
        /// first test checks.
        /// </summary>
        private EquipmentModel Device(string name, string catalog, DBEquipmentType type, string password)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = catalog;
            eq.DispCatalogName = catalog;
            eq.BaseCatalogName = catalog;
            eq.VersionNo = "1.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)type;
            eq.IPAddress = Decoder.Address;
            eq.HttpPortNo = Decoder.Port;
            eq.MacAddress = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = password;
            // Basic is the scheme whose header DecoderDevice compares.
            eq.Authentication = HttpConnection.AuthenticationType.Basic;
            eq.TimeZoneArea = "";
            eq.CameraList = new SortedList<int, CameraModel>();
            // the decoder's connection (address, port) is its first camera row, as the setup writes it
            CameraModel cam = new CameraModel();
            cam.CameraName = name;
            cam.ChannelId = 1;
            cam.CatalogName = catalog;
            cam.DispCatalogName = catalog;
            cam.BaseCatalogName = catalog;
            cam.VersionNo = "1.00";
            cam.GetTarget = 1;
            cam.CameraLogId = "";
            cam.CameraLogPass = "";
            cam.IPAddress = Decoder.Address;
            cam.HttpPortNo = Decoder.Port;
            cam.CipherKey = "";
            cam.FourStreamChName = "";
            eq.CameraList.Add(1, cam);
            return eq;
        }

        public void Dispose()
        {
            Decoder.Dispose();
        }
    }

    /// <summary>
    /// A decoder on 127.0.0.x: six areas showing a camera (live) or its recording, a screen layout
    /// and a title, set by the control CGIs and reported by the status CGI; Basic log-on on every
    /// request. Answers a refused parameter as "name=NG"; with Silent set it holds requests unanswered.
    /// </summary>
    public sealed class DecoderDevice : IDisposable
    {
        public readonly string Address;
        public bool Silent;
        private readonly TcpListener m_listener;
        private readonly string m_auth;
        /// <summary>
        /// Connections accepted while Silent is set go here and are neither answered nor closed
        /// until Dispose.
        /// </summary>
        private readonly List<TcpClient> m_held = new List<TcpClient>();
        private int m_screen = 1;
        /// <summary>
        /// Seven slots let area numbers 1 to 6 index the arrays directly, and slot 0 catches a
        /// request with no AREA. A null address or status is reported as empty octets and STOP.
        /// </summary>
        private readonly string[] m_title = new string[7], m_ip = new string[7], m_status = new string[7];

        public DecoderDevice(string address, string user, string password)
        {
            Address = address;
            // The expected header is "Basic " plus the Base64 of "user:password", compared later
            // as an exact string.
            m_auth = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(user + ":" + password));
            // Port 0 lets the system choose a free port.
            m_listener = new TcpListener(IPAddress.Parse(address), 0);
            m_listener.Start();
            // The background thread does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }

        /// <summary>
        /// Reads the request line and the headers up to the blank line, answers with Connection:
        /// close, and closes the connection. The loop ends when AcceptTcpClient throws after
        /// m_listener.Stop.
        /// </summary>
        private void Serve()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                    // A client that closes before sending anything gives null, which becomes an
                    // empty request line.
                    string request = reader.ReadLine() ?? "";
                    string line, auth = null;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    {
                        // "Authorization:" is 14 characters long, so the substring is the header
                        // value, trimmed of its leading space.
                        if (line.StartsWith("Authorization:", StringComparison.OrdinalIgnoreCase)) { auth = line.Substring(14).Trim(); }
                    }
                    // Silent is checked before the credentials, so even a request with wrong
                    // credentials is held.
                    if (Silent) { lock (m_held) { m_held.Add(client); } continue; }
                    string head, body = "";
                    // A missing or different header gets 401 with a WWW-Authenticate challenge and
                    // an empty body.
                    if (auth != m_auth)
                    {
                        head = "401 Unauthorized\r\nWWW-Authenticate: Basic realm=\"decoder\"";
                    }
                    else
                    {
                        head = "200 OK";
                        // The second space-separated field of the request line is the target, path
                        // plus query.
                        body = Answer(request.Split(' ')[1]);
                    }
                    // Content-Length counts characters, which equals bytes because the body is
                    // ASCII.
                    byte[] data = Encoding.ASCII.GetBytes("HTTP/1.1 " + head + "\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
                    client.GetStream().Write(data, 0, data.Length);
                    client.Close();
                }
            }
            catch (Exception)
            {
                // stopped
            }
        }

        /// <summary>
        /// Splits the query on '&amp;' into a dictionary, where a later duplicate name wins and
        /// values are URL-unescaped. AREA is read as the area number, 0 when absent. Under the lock
        /// it applies the path's effect and returns "" for accepted or unknown paths, or "name=NG"
        /// lines.
        /// </summary>
        private string Answer(string target)
        {
            string path = target.Split('?')[0];
            Dictionary<string, string> q = new Dictionary<string, string>();
            foreach (string pair in (target.Contains("?") ? target.Substring(target.IndexOf('?') + 1) : "").Split('&'))
            {
                int eq = pair.IndexOf('=');
                // Pairs without '=' or with an empty name are skipped.
                if (eq > 0) { q[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1)); }
            }
            int area = q.ContainsKey("AREA") ? int.Parse(q["AREA"]) : 0;
            lock (this)
            {
                switch (path)
                {
                    case "/cgi-bin/decoder_screen.cgi":
                        // Only the leading digits count, so "6abc" becomes "6". Any layout other
                        // than 1, 4 or 6, including an empty one, is refused.
                        string layout = new string(q["dScreen"].TakeWhile(char.IsDigit).ToArray());
                        if (layout != "1" && layout != "4" && layout != "6") { return "dScreen=NG"; }
                        m_screen = int.Parse(layout);
                        return "";
                    case "/cgi-bin/decoder_live.cgi":
                    case "/cgi-bin/decoder_play.cgi":
                        IPAddress ip;
                        // An area past the layout is refused. For example, with layout 1 and AREA
                        // 4 the answer is "dPORT4=NG" and "dUSR4=NG" on two lines.
                        if (area > m_screen) { return "dPORT" + area + "=NG\r\ndUSR" + area + "=NG"; }
                        if (!IPAddress.TryParse(q["dIPaddress" + area], out ip)) { return "dIPaddress" + area + "=NG"; }
                        m_ip[area] = ip.ToString();
                        // A live request reports LIVE, and a play request reports its COMMAND
                        // value.
                        m_status[area] = path.Contains("live") ? "LIVE" : q["COMMAND"];
                        // The title changes only when the request carries one for this area.
                        if (q.ContainsKey("dTITLE" + area)) { m_title[area] = q["dTITLE" + area]; }
                        return "";
                    case "/cgi-bin/decoder_title.cgi":
                        // Without a title parameter the area keeps its old title.
                        m_title[area] = q.ContainsKey("dTITLE" + area) ? q["dTITLE" + area] : m_title[area];
                        return "";
                    case "/cgi-bin/decoder_stop.cgi":
                        // Clearing the address makes the status report empty octets for this area.
                        m_ip[area] = null;
                        m_status[area] = "STOP";
                        return "";
                    case "/cgi-bin/decoder_status.cgi":
                        // The answer is the layout line, then for each area 1 to 6: title,
                        // sequence 0, model type, four address-octet lines and status.
                        StringBuilder sb = new StringBuilder("dScreen=" + m_screen + "\r\n");
                        for (int i = 1; i <= 6; i++)
                        {
                            string[] parts = (m_ip[i] ?? "...").Split('.');
                            sb.AppendFormat("dTitle{0}={1}\r\ndSequence{0}=0\r\ndModeltype{0}=CAMERA\r\n", i, m_title[i]);
                            for (int p = 0; p < 4; p++) { sb.AppendFormat("dIPaddress{0}{1}={2}\r\n", i, p + 1, parts[p]); }
                            sb.AppendFormat("dStatus{0}={1}\r\n", i, m_status[i] ?? "STOP");
                        }
                        return sb.ToString();
                    default:
                        return "";
                }
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes AcceptTcpClient throw, which ends Serve. Closing the
            // held clients ends the requests left waiting while Silent.
            m_listener.Stop();
            lock (m_held) { m_held.ForEach(c => c.Close()); }
        }
    }

    [Collection("AsDB databases")]
    public class DecoderPluginTests : IClassFixture<DecoderPluginFixture>
    {
        private readonly DecoderPluginFixture m_fx;

        public DecoderPluginTests(DecoderPluginFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The decoder plug-in made by EquipmentManager splits its screen in four, shows a
        /// camera in area 2 and reports both in its status; the face-matching server is loaded with
        /// its connection from the database.
        /// </summary>
        [Fact]
        public void DecoderPluginChangesTheScreenShowsACameraAndReportsItsStatus()
        {
            // Equipments is keyed by the EquipmentId that AddEquipmentInfo returned.
            Assert.IsType<DecoderComponent>(EquipmentManager.Instance.Equipments[m_fx.DecoderId]);
            IDecoderControl decoder = (IDecoderControl)EquipmentManager.Instance.QueryCommand(m_fx.DecoderId, "DecoderControl").Command;

            // Layout 4 lets area 2 be used below.
            Assert.Equal(DecoderControlResult.Ok, decoder.ChangeScreen(0, 4, "SEQUENTIAL").Result);
            // The first argument, 1, is expected to show up as area 2 in the status checks below.
            Assert.True(decoder.Live(1, "127.0.0.21", 80, "H264", "admin", "pw", "Entrance"));
            DecoderControlData status = decoder.GetStatus();

            Assert.Equal(DecoderControlResult.Ok, status.Result);
            Assert.Equal(4, status.Screen);
            Assert.Equal("Entrance", status.GetAreaInfo(2).Title);
            Assert.Equal("127.0.0.21", status.GetAreaInfo(2).Address);
            // Area 3 was never set, so the parsed address is expected to be null.
            Assert.Null(status.GetAreaInfo(3).Address);

            FMServerComponent server = (FMServerComponent)EquipmentManager.Instance.Equipments[m_fx.FMServerId];
            // Device gave the face-server row the decoder's port, so its HttpPort must equal it.
            Assert.Equal(m_fx.Decoder.Port, server.HttpPort);
        }

        /// <summary>A decoder registered with a wrong password is refused: no command is taken.</summary>
        [Fact]
        public void DecoderWithAWrongPasswordIsRefused()
        {
            // This row points at the same decoder with a wrong password, so every request gets
            // 401.
            IDecoderControl refused = (IDecoderControl)EquipmentManager.Instance.QueryCommand(m_fx.RefusedId, "DecoderControl").Command;

            Assert.False(refused.Live(0, "127.0.0.21", 80, "H264", "admin", "pw", "Entrance"));
            Assert.Equal(DecoderControlResult.Ng, refused.GetStatus().Result);
        }

        /// <summary>
        /// The decoder names the refused area parameters in its answer (each area once, in order);
        /// an area asked past the layout is refused so; a decoder that does not answer ends the
        /// status request at CgiLib.xml's time-out as a failed command.
        /// </summary>
        [Fact]
        public void RefusedParametersAndATimeOutAreReported()
        {
            // The analyser is fed a body directly. Area 2 is named twice but listed once, and
            // dPASSWD5 adds 5, giving [2, 5].
            DecoderControlData refused = (DecoderControlData)new DecoderControlCgiRetAnalyzer().Analyze("<html>dPORT2=NG\r\ndUSR2=NG\r\ndPASSWD5=NG</html>", HttpStatusCode.OK, false);
            Assert.Equal(DecoderControlResult.Ng, refused.Result);
            Assert.Equal(new[] { 2, 5 }, refused.ErrorNumberList.ToArray());

            IDecoderControl decoder = (IDecoderControl)EquipmentManager.Instance.QueryCommand(m_fx.DecoderId, "DecoderControl").Command;
            // Layout 1 makes the area-4 request below exceed the layout, so the decoder answers NG
            // and Live returns false.
            Assert.Equal(DecoderControlResult.Ok, decoder.ChangeScreen(0, 1, "SEQUENTIAL").Result);
            Assert.False(decoder.Live(4, "127.0.0.22", 80, "H264", "admin", "pw", "Yard"));

            // The finally block clears Silent even if an assert fails, so later tests get answers
            // again. Connections already held stay open until Dispose.
            m_fx.Decoder.Silent = true;
            try
            {
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                Assert.Equal(DecoderControlResult.TimeOut, decoder.GetStatus().Result);
                // The failed status must come back no sooner than 4 s and no later than 9 s.
                Assert.InRange(watch.ElapsedMilliseconds, 4000, 9000);
            }
            finally
            {
                m_fx.Decoder.Silent = false;
            }
        }
    }
}
