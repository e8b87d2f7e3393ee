using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Xunit;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// A recorder of the device stand-in (stubs/DeviceStandIn) on 127.0.0.5 with two recorded
    /// clips, registered twice in the database (the right and a wrong log-on password), and the
    /// devices loaded as the service does it: AsLogicMain reads them from the database into
    /// EquipmentManager, which makes each plug-in from aplxml\Equipments.xml.
    /// </summary>
    public sealed class DevicePluginFixture : IDisposable
    {
        public const string RecorderIp = "127.0.0.5", Password = "rec25pass";
        public static readonly DateTime Day = DateTime.Today.AddDays(-1);
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "eq025_" + Guid.NewGuid().ToString("N"));
        public readonly int HttpPort = FreePort(), FtpPort = FreePort();
        public int RecorderId { get; private set; }
        public int RefusedId { get; private set; }
        private readonly Process m_standIn;

        public DevicePluginFixture()
        {
            Directory.CreateDirectory(Dir);
            string data = Path.Combine(Dir, "devices.txt");
            File.WriteAllLines(data, new[]
            {
                "device recorder " + RecorderIp + " ND400 2.00 REC0250001 02-00-00-00-25-01 admin " + Password + " none",
                "channels 16",
                "recording 1 " + Day.AddHours(10).ToString("s") + " 600 SCH",
                "recording 2 " + Day.AddHours(10).AddMinutes(5).ToString("s") + " 300 EMR",
                "reboot 1",
            });
            string exe = Path.Combine(Path.GetDirectoryName(typeof(DevicePluginFixture).Assembly.Location), "DeviceStandIn.exe");
            string args = string.Format("{0} \"{1}\" {2} {3}", HttpPort, data, FtpPort, FreePort());
            bool mono = null != Type.GetType("Mono.Runtime");
            m_standIn = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            while (null != (line = m_standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            if (null == line)
            {
                throw new InvalidOperationException("the device stand-in did not start: " + exe);
            }
            new Thread(() => { while (null != m_standIn.StandardOutput.ReadLine()) { } }) { IsBackground = true }.Start();
            try
            {
                Register();
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        private void Register()
        {
            // the template databases where SQLiteDBConnection opens them, reached over the ASDB remote object
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            ASDBRemoteObject asdb = ASDBRemoteObjectManager.Instance.ASDB;
            EquipmentModel recorder = Recorder("Store", Password);
            EquipmentModel refused = Recorder("Store (old password)", "not-" + Password);
            Assert.Equal(0, asdb.AddEquipmentInfo(ref recorder));
            Assert.Equal(0, asdb.AddEquipmentInfo(ref refused));
            RecorderId = recorder.EquipmentId;
            RefusedId = refused.EquipmentId;

            new AsLogicMain(AsLogicMain.AppType.Service).Initialize();
        }

        private EquipmentModel Recorder(string name, string password)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = "ND400";
            eq.DispCatalogName = "ND400";
            eq.BaseCatalogName = "ND400";
            eq.VersionNo = "2.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)DBEquipmentType.Recorder;
            eq.IPAddress = RecorderIp;
            eq.HttpPortNo = HttpPort;
            eq.FtpPortNo = FtpPort;
            eq.MacAddress = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = password;
            eq.TimeZoneArea = "";
            eq.CameraList = new SortedList<int, CameraModel>();
            for (int ch = 1; ch <= 2; ch++)
            {
                CameraModel cam = new CameraModel();
                cam.CameraName = name + " cam" + ch;
                cam.ChannelId = ch;
                cam.CatalogName = "H265_CAMERA";
                cam.DispCatalogName = "H265_CAMERA";
                cam.BaseCatalogName = "H265_CAMERA";
                cam.VersionNo = "1.00";
                cam.GetTarget = 1;
                cam.CompressType = (int)CompressType.H264;
                cam.StreamType = (int)StreamType.Mpeg4_H264_1;
                cam.CameraLogId = "";
                cam.CameraLogPass = "";
                cam.IPAddress = RecorderIp;
                cam.CipherKey = "";
                cam.FourStreamChName = "";
                eq.CameraList.Add(ch, cam);
            }
            return eq;
        }

        public void Dispose()
        {
            if (!m_standIn.HasExited)
            {
                m_standIn.Kill();
                m_standIn.WaitForExit(5000);
            }
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    [Collection("AsDB databases")]
    public class DevicePluginTests : IClassFixture<DevicePluginFixture>
    {
        private readonly DevicePluginFixture m_fx;

        public DevicePluginTests(DevicePluginFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The recorder plug-in made by EquipmentManager logs on with the key and the encrypted
        /// account, searches the recorded clips of the day, downloads one over FTP, takes a JPEG
        /// snapshot of a channel and starts a live area on the session it holds, and on that session a
        /// single-area play and an HD600 live start (their log-ons answer ALREADY_UID_ERR).
        /// </summary>
        [Fact]
        public void RecorderPluginLogsOnSearchesDownloadsAndTakesASnapshot()
        {
            Nd400Component recorder = (Nd400Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            Assert.Equal(LogOnResult.OK, recorder.RecorderLogOn(LogOnCondition.Normal));
            Assert.False(string.IsNullOrEmpty(recorder.Uid));
            // after the user's log-on the programs hand every device the frame rate (AsLogicMain.AfterLogOn)
            recorder.AfterLogOn(0);

            // search: both channels over the day
            ISearch search = (ISearch)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Search").Command;
            List<SearchResultItem> found = new List<SearchResultItem>();
            SearchCompleteEventArgs complete = null;
            ManualResetEvent done = new ManualResetEvent(false);
            search.SearchProgress += (s, e) => { lock (found) { found.AddRange(e.SearchResultDataList.Cast<SearchResultItem>()); } };
            search.SearchComplete += (s, e) => { complete = e; done.Set(); };
            SearchTargetEquipmentInfo target = new SearchTargetEquipmentInfo();
            target.EquipmentId = m_fx.RecorderId;
            foreach (CameraKey key in EquipmentManager.GetChildCameraKeyCollection(m_fx.RecorderId))
            {
                target.TargetCameraIdList.Add(key.CameraId);
            }
            SearchCondition condition = new SearchCondition();
            condition.StartTime = new AsDateTime(DevicePluginFixture.Day);
            condition.EndTime = new AsDateTime(DevicePluginFixture.Day.AddDays(1).AddSeconds(-1));
            condition.ScheduleSearch = SearchEventExistence.On;
            condition.EmergencySearch = SearchEventExistence.On;
            search.Execute(target, condition);
            Assert.True(done.WaitOne(60000), "search did not complete");
            Assert.Equal(2, complete.SearchMatchCount);
            Assert.Equal(new[] { 2, 1 }, found.Select(r => r.ChannelId).ToArray());
            Assert.Equal(DevicePluginFixture.Day.AddHours(10).AddMinutes(5), found[0].RecordDateTime.LocalTime);

            // download: channel 1, 10:00 to 10:04 (the clip file names follow from the span)
            IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Download").Command;
            Collection<string> names = download.GetDownloadFileNames(new[] { 1 },
                new AsDateTime(DevicePluginFixture.Day.AddHours(10)),
                new AsDateTime(DevicePluginFixture.Day.AddHours(10).AddMinutes(4)), false, EXTENSION.N3R);
            List<DownloadEventArgs> progress = new List<DownloadEventArgs>();
            ManualResetEvent downloaded = new ManualResetEvent(false);
            download.DownloadEvent += (s, e) => { lock (progress) { progress.Add(e); } };
            download.DownloadFinalEvent += (s, e) => downloaded.Set();
            string folder = Path.Combine(m_fx.Dir, "download");
            Directory.CreateDirectory(folder);
            download.StartDownloadFiles(names, folder, false, false, false);
            // the component raises its events through a control of the thread that made it (the
            // programs' UI thread): this thread pumps them as the programs' message loop does
            Stopwatch wait = Stopwatch.StartNew();
            while (!downloaded.WaitOne(20) && wait.ElapsedMilliseconds < 60000)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            Assert.True(downloaded.WaitOne(0), "download did not finish");
            Assert.Equal(DownloadStatus.Normal, progress.Last().ResultDownloadFilesStatus);
            string clip = Directory.GetFiles(folder, "*.n3r", SearchOption.AllDirectories).Single();
            byte[] body = File.ReadAllBytes(clip);
            Assert.StartsWith("N3R ND400 REC0250001 ch1", Encoding.ASCII.GetString(body, 0, 30));
            Assert.Equal(240 * 256, body.Length - Array.IndexOf(body, (byte)'\n') - 1);
            // the clip sits in the recorder's subfolder (MultiDownloadFolder), where the existence check looks too
            Assert.Equal(1, download.CheckFileNameINFolder(names, folder, false));

            // snapshot of channel 2 (a per-catalogue command)
            ICameraImage image = (ICameraImage)EquipmentManager.Instance.GetEquipmentType("ND400", "2.00").NewTypeCommand("CameraImage");
            using (Bitmap picture = image.GetCameraImage(new HttpConnection(DevicePluginFixture.RecorderIp, m_fx.HttpPort, false, HttpConnection.AuthenticationType.None), 2))
            {
                Assert.Equal(new Size(640, 480), picture.Size);
            }

            // a live area on the session held since the log-on (its log-on answers ALREADY_UID_ERR)
            IVideoActiveX[] area = { recorder.NewVideoActiveX(EquipmentManager.GetChildCameraKeyCollection(m_fx.RecorderId).First().CameraId, "NW") };
            ILive live = (ILive)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Live").Command;
            Assert.True(live.StartLive(area, 1));
            // on that session: the single-area play and an HD600's live start (033's LiveComponentHd600)
            IVideoActiveX[] played = { recorder.NewVideoActiveX(area[0].CameraId, "NW") }, second = { recorder.NewVideoActiveX(area[0].CameraId, "NW") };
            IPlay play = (IPlay)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Play").Command;
            // the frame the control reports for the date asked (the control stand-in reports none)
            ((WebMediaActiveX)played[0]).NextFrameDate = DevicePluginFixture.Day.AddHours(10).ToUniversalTime().ToString("yyyy/MM/dd HH:mm:ss:fff");
            Assert.True(play.GoToDate(played, new AsDateTime(DevicePluginFixture.Day.AddHours(10)), SdSearchStatus.Stop, 1, 0, 0));
            ILive hd600 = (ILive)EquipmentManager.Instance.GetEquipmentType("HD600", "1.00").NewCommand("Live", recorder);
            Assert.True(hd600.StartLive(second, 1));
            Assert.True(play.StopPlay(played, NetworkErrorStatus.NormalLogOff, 1));
            Assert.True(live.StopLive(area.Concat(second).ToArray(), NetworkErrorStatus.LiveStop));
        }

        /// <summary>A wrong recorder password is refused with the user error and leaves no session.</summary>
        [Fact]
        public void RecorderLogOnWithAWrongPasswordIsRefused()
        {
            ExistingRecorder refused = (ExistingRecorder)EquipmentManager.Instance.Equipments[m_fx.RefusedId];

            Assert.Equal(LogOnResult.USER_ERR, refused.RecorderLogOn(LogOnCondition.Normal));
            Assert.True(string.IsNullOrEmpty(refused.Uid));
        }

        /// <summary>
        /// ND400 status, on an ND400 made as EquipmentManager makes it: with the session the live monitor
        /// shares (its shared memory and mutex) the status thread polls status.cgi and the Status command
        /// reads the answer; started without them (the one-argument form, as the single-area live start
        /// does) the thread polls with the recorder's own session, and logs the recorder on by itself
        /// when it has none.
        /// </summary>
        [Fact]
        public void RecorderStatusIsPolledWithTheSharedSessionAndItsThreadRunsWithoutIt()
        {
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType("ND400", "2.00");
            Nd400Component recorder = (Nd400Component)type.NewEquipment();
            recorder.Load(m_fx.RecorderId, type, "2.00");
            LogOnResult result = recorder.RecorderLogOn(LogOnCondition.Normal);
            Assert.Equal(LogOnResult.OK, result);
            using (new SharedMemoryManager(SharedMemoryName.Live1SharedMem, 65536))
            {
                recorder.StartStatus(result, SharedMemoryName.Live1SharedMem, 1, new Mutex());
                StatusInfoData info = null;
                Stopwatch wait = Stopwatch.StartNew();
                while (null == (info = new GetStatusInfo(recorder).AcquisitionRecorderInfo()) && wait.ElapsedMilliseconds < 20000)
                {
                    Thread.Sleep(200);
                }
                Assert.NotNull(info);
                recorder.Status.StopStatusCgi();
            }

            string uid = recorder.Uid;
            recorder.StartStatus(result);
            Stopwatch polled = Stopwatch.StartNew();
            while (null == new GetStatusInfo(recorder).AcquisitionRecorderInfo() && polled.ElapsedMilliseconds < 20000)
            {
                Thread.Sleep(200);
            }
            Assert.NotNull(new GetStatusInfo(recorder).AcquisitionRecorderInfo());
            Assert.Equal(uid, recorder.Uid);
            recorder.Status.StopStatusCgi();

            recorder.RecorderLogOff(NetworkErrorStatus.Logoff);
            Assert.Equal(string.Empty, recorder.Uid);
            recorder.StartStatus(LogOnResult.OK);
            Stopwatch logOn = Stopwatch.StartNew();
            while (string.IsNullOrEmpty(recorder.Uid) && logOn.ElapsedMilliseconds < 15000)
            {
                Thread.Sleep(100);
            }
            Assert.False(string.IsNullOrEmpty(recorder.Uid));
            recorder.Status.StopStatusCgi();
            recorder.RecorderLogOff(NetworkErrorStatus.Logoff);
        }

        /// <summary>
        /// The CgiLib.xml rules the plug-ins rest on (ND400_Search_Polling_Cgi: 3000 ms, one retry):
        /// an HTTP error answer is asked again once and then read by the analyser; a device that
        /// does not answer is asked twice, each time until the time-out, and the call throws.
        /// </summary>
        [Fact]
        public void CgiSenderRetriesAsCgiLibSaysThenReadsTheErrorOrThrows()
        {
            using (SilentOrFailingDevice failing = new SilentOrFailingDevice(true))
            {
                SearchCgiRet ret = (SearchCgiRet)CgiSender.Instance.CallCgi(failing.Connection, "ND400_Search_Polling_Cgi", "uid", "1");
                Assert.Equal(2, failing.Requests);
                Assert.Equal(HttpStatusCode.InternalServerError, ret.ResultStatus);
                Assert.False(ret.AnalyzeSucceed);
            }
            using (SilentOrFailingDevice silent = new SilentOrFailingDevice(false))
            {
                Stopwatch watch = Stopwatch.StartNew();
                Assert.Throws<WebException>(() => CgiSender.Instance.CallCgi(silent.Connection, "ND400_Search_Polling_Cgi", "uid", "1"));
                Assert.Equal(2, silent.Requests);
                Assert.InRange(watch.ElapsedMilliseconds, 2 * 3000, 2 * 3000 + 1000 + 4000);
            }
        }

        /// <summary>
        /// HD600 zoom as two recorders' areas use it (one zoom command each): a zoom held on the second
        /// leaves the first one's repeat running, and each End sends its own channel's stop.
        /// </summary>
        [Fact]
        public void ZoomRepeatsOfTwoCommandsRunSideBySide()
        {
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType("ND400", "2.00");
            Nd400Component recorder = (Nd400Component)type.NewEquipment();
            recorder.Load(m_fx.RecorderId, type, "2.00");
            Assert.Equal(LogOnResult.OK, recorder.RecorderLogOn(LogOnCondition.Normal));
            EquipmentType hd600 = EquipmentManager.Instance.GetEquipmentType("HD600", "1.00");
            ICameraZoom first = (ICameraZoom)hd600.NewCommand("CameraZoom", recorder);
            ICameraZoom second = (ICameraZoom)hd600.NewCommand("CameraZoom", recorder);

            first.Tele(1, 0);
            second.Tele(2, 0);
            Thread.Sleep(2500);
            first.End(1);
            second.End(2);

            string log = new WebClient().DownloadString(string.Format("http://{0}:{1}/cgi-bin/loglist.cgi?UID={2}&KIND=EVENT",
                DevicePluginFixture.RecorderIp, m_fx.HttpPort, recorder.Uid));
            recorder.RecorderLogOff(NetworkErrorStatus.Logoff);
            Assert.InRange(log.Split(new[] { "zoom_tele: ch1 " }, StringSplitOptions.None).Length - 1, 2, 10);
            Assert.Contains("zoom_end: ch2 ", log);
        }

        /// <summary>A listed file name without an underscore is taken whole by the HTTP download.</summary>
        [Fact]
        public void HttpDownloadTakesANameWithoutUnderscores()
        {
            Nd400Component recorder = (Nd400Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.GetEquipmentType("ND400", "2.00").NewCommand("HttpDownload", recorder);
            string folder = Path.Combine(m_fx.Dir, "http");
            Directory.CreateDirectory(folder);
            // stopped before it starts, so the download thread ends at once without asking the device
            download.StopDownloadFiles();
            download.StartDownloadFiles(new Collection<string> { "clip.n3r" }, folder, false, false, false);
            download.StopDownloadFiles();
        }

        /// <summary>A device on 127.0.0.7 that answers every request with 500, or holds it unanswered.</summary>
        private sealed class SilentOrFailingDevice : IDisposable
        {
            private readonly TcpListener m_listener = new TcpListener(IPAddress.Parse("127.0.0.7"), 0);
            private readonly List<TcpClient> m_held = new List<TcpClient>();
            private int m_requests;

            public SilentOrFailingDevice(bool answer)
            {
                m_listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            TcpClient client = m_listener.AcceptTcpClient();
                            StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                            while (!string.IsNullOrEmpty(reader.ReadLine()))
                            {
                            }
                            Interlocked.Increment(ref m_requests);
                            if (!answer)
                            {
                                lock (m_held) { m_held.Add(client); }
                                continue;
                            }
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 500 Internal Server Error\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                            client.GetStream().Write(head, 0, head.Length);
                            client.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // stopped
                    }
                }) { IsBackground = true }.Start();
            }

            public int Requests { get { return m_requests; } }

            public HttpConnection Connection
            {
                get { return new HttpConnection("127.0.0.7", ((IPEndPoint)m_listener.LocalEndpoint).Port, false, HttpConnection.AuthenticationType.None); }
            }

            public void Dispose()
            {
                m_listener.Stop();
                lock (m_held) { m_held.ForEach(c => c.Close()); }
            }
        }
    }
}
