using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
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
using Lorvolin.Bus.Asx.Logic.Equipments.VI;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using VideoServerStandIn;
using Xunit;

namespace Lorvolin.Bus.Tests.VI
{
    /// <summary>
    /// A video server (the stand-in, server times UTC+9) with one camera and a recorded span,
    /// registered twice in the database as a VI recorder (the right and a wrong password) and
    /// loaded as the service does it.
    /// </summary>
    public sealed class VIFixture : IDisposable
    {
        public const string Ip = "127.0.0.1", Password = "vi070pass";
        public const int ServerCamera = 12;
        public static readonly DateTime Day = DateTime.Today.AddDays(-1);
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "vi070_" + Guid.NewGuid().ToString("N"));
        public readonly VideoServer Server;
        public int RecorderId { get; private set; }
        public int RefusedId { get; private set; }

        public VIFixture()
        {
            Directory.CreateDirectory(Dir);
            string data = Path.Combine(Dir, "vi.txt");
            DateTime serverStart = Day.AddHours(10).ToUniversalTime().AddHours(9);
            File.WriteAllLines(data, new[]
            {
                "server 1 540 Tokyo 00-11-22-33-44-55 4.0.0 Store Server",
                "user admin " + Password,
                "camera " + ServerCamera + " 1 MJPEG 640 480 10 1 0 127.0.0.1 8080 admin " + Password + " TypeB Parking",
                "rec " + ServerCamera + " " + serverStart.ToString("s") + " " + serverStart.AddMinutes(10).ToString("s") + " SCH",
                "log ERR " + serverStart.ToString("s") + " Camera 1 video loss",
            });
            // VISvr keeps the port in a short, so the server listens below 32768.
            Server = new VideoServer(24070, data);
            Server.Start();

            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            EquipmentModel recorder = Recorder("VI store", Password);
            EquipmentModel refused = Recorder("VI store (old password)", "not-" + Password);
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref recorder));
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref refused));
            RecorderId = recorder.EquipmentId;
            RefusedId = refused.EquipmentId;
            new AsLogicMain(AsLogicMain.AppType.Service).Initialize();
        }

        private EquipmentModel Recorder(string name, string password)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = "VI";
            eq.DispCatalogName = "VI";
            eq.BaseCatalogName = "VI";
            eq.VersionNo = "1.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)DBEquipmentType.Recorder;
            eq.IPAddress = Ip;
            eq.HttpPortNo = Server.Port;
            eq.FtpPortNo = 21;
            eq.MacAddress = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = password;
            eq.TimeZoneArea = "";
            eq.CameraList = new SortedList<int, CameraModel>();
            CameraModel cam = new CameraModel();
            cam.CameraName = name + " cam1";
            cam.ChannelId = 1;
            cam.AllocID = ServerCamera;
            cam.CatalogName = "H265_CAMERA";
            cam.DispCatalogName = "H265_CAMERA";
            cam.BaseCatalogName = "H265_CAMERA";
            cam.VersionNo = "1.00";
            cam.GetTarget = 1;
            cam.CameraLogId = "";
            cam.CameraLogPass = "";
            cam.IPAddress = Ip;
            cam.CipherKey = "";
            cam.FourStreamChName = "";
            eq.CameraList.Add(1, cam);
            return eq;
        }

        public void Dispose()
        {
            Server.Stop();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    [Collection("AsDB databases")]
    public class VITests : IClassFixture<VIFixture>
    {
        private readonly VIFixture m_fx;

        public VITests(VIFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The VI plug-in made by EquipmentManager logs on to the video server, lists its cameras
        /// (CatalogInfo), finds the recorded span and downloads a clip of it.
        /// </summary>
        [Fact]
        public void VILogsOnListsCamerasSearchesAndDownloads()
        {
            VIComponent recorder = (VIComponent)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            // the VI plug-in answers a log-on without a session error with None
            Assert.Equal(LogOnResult.None, recorder.RecorderLogOn(LogOnCondition.Normal));
            Assert.Equal("1", recorder.Uid);

            ICatalogInfo catalog = (ICatalogInfo)EquipmentManager.Instance.GetEquipmentType("VI", "1.00").NewTypeCommand("CatalogInfo");
            HttpConnection connection = new HttpConnection(VIFixture.Ip, m_fx.Server.Port, null, 0, false, "admin",
                SecureStringConverter.Encode(VIFixture.Password), false, HttpConnection.AuthenticationType.None);
            HdrInfoData cameras = catalog.GetHdrInfo(connection, "VI", "VI", "VI", null, "", false, "");
            Assert.Equal(CatalogInfoCallCgiResult.Success, cameras.Result);
            Assert.Single(cameras.Items);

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
            condition.StartTime = new AsDateTime(VIFixture.Day);
            condition.EndTime = new AsDateTime(VIFixture.Day.AddDays(1).AddSeconds(-1));
            condition.ScheduleSearch = SearchEventExistence.On;
            search.Execute(target, condition);
            Assert.True(done.WaitOne(60000), "search did not complete");
            Assert.Equal(VIFixture.Day.AddHours(10), found.Single().RecordDateTime.LocalTime);

            IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Download").Command;
            Collection<string> names = download.GetDownloadFileNames(new[] { 1 },
                new AsDateTime(VIFixture.Day.AddHours(10)), new AsDateTime(VIFixture.Day.AddHours(10).AddMinutes(4)), false, EXTENSION.N3R);
            List<DownloadEventArgs> progress = new List<DownloadEventArgs>();
            ManualResetEvent downloaded = new ManualResetEvent(false);
            download.DownloadEvent += (s, e) => { lock (progress) { progress.Add(e); } };
            download.DownloadFinalEvent += (s, e) => downloaded.Set();
            string folder = Path.Combine(m_fx.Dir, "download");
            Directory.CreateDirectory(folder);
            download.StartDownloadFiles(names, folder, false, false, false);
            Stopwatch wait = Stopwatch.StartNew();
            while (!downloaded.WaitOne(20) && wait.ElapsedMilliseconds < 60000)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            Assert.True(downloaded.WaitOne(0), "download did not finish");
            Assert.Equal(DownloadStatus.DOWNLOAD_SUCCESSFUL, progress.Last().ResultDownloadFilesStatus);
            string clip = Directory.GetFiles(m_fx.Dir, "*.avi", SearchOption.AllDirectories).Single();
            Assert.True(new FileInfo(clip).Length > 2048);
        }

        /// <summary>
        /// The VI plug-in's camera control opens the video server and drives its camera: pan/tilt up, focus
        /// near and iris open, each with its stop, reach the server as PTZ actions of the camera; with a
        /// wrong password the server is not opened and nothing reaches it.
        /// </summary>
        [Fact]
        public void VICameraControlDrivesTheServersCamera()
        {
            Func<int, string, object> command = (id, name) => EquipmentManager.Instance.QueryCommand(id, name).Command;
            lock (m_fx.Server.PtzLog) { m_fx.Server.PtzLog.Clear(); }
            ICameraPanTilt refused = (ICameraPanTilt)command(m_fx.RefusedId, "CameraPanTilt");
            refused.Up(1, 0);
            refused.End(1);
            ICameraPanTilt panTilt = (ICameraPanTilt)command(m_fx.RecorderId, "CameraPanTilt");
            panTilt.Up(1, 0);
            panTilt.End(1);
            ICameraFocus focus = (ICameraFocus)command(m_fx.RecorderId, "CameraFocus");
            focus.Near(1);
            focus.End(1);
            ICameraIris iris = (ICameraIris)command(m_fx.RecorderId, "CameraIris");
            iris.Open(1);
            iris.End(1);
            string[] expected = { "cmdFocusNear", "cmdFocusNearStop", "cmdShutterOpen", "cmdShutterOpenStop", "cmdTiltUp", "cmdTiltUpStop" };
            string[] seen = new string[0];
            for (Stopwatch wait = Stopwatch.StartNew(); seen.Length < expected.Length && wait.ElapsedMilliseconds < 60000; Thread.Sleep(100))
            {
                lock (m_fx.Server.PtzLog) { seen = m_fx.Server.PtzLog.Distinct().OrderBy(a => a, StringComparer.Ordinal).ToArray(); }
            }
            Assert.Equal(expected.Select(a => VIFixture.ServerCamera + ":" + a).ToArray(), seen);
        }

        /// <summary>
        /// The VI recorder log lists (on a VI made as EquipmentManager makes it) are read from the video
        /// server's log page in the recorder's session (the log-on's UID), the network log's protocol and
        /// message codes named from aplxml\LogNoList.xml (a refused log-on's link error with its response
        /// code); the HealthCheck command is made from Equipments.xml and runs.
        /// </summary>
        [Fact]
        public void VIReadsTheRecorderLogsAndRunsItsHealthCheck()
        {
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType("VI", "1.00");
            VIComponent recorder = (VIComponent)type.NewEquipment();
            recorder.Load(m_fx.RecorderId, type, "1.00");
            recorder.RecorderLogOn(LogOnCondition.Normal);
            ((VIComponent)EquipmentManager.Instance.Equipments[m_fx.RefusedId]).RecorderLogOn(LogOnCondition.Normal);
            IRecorderLogList logs = new RecorderLogListComponent(recorder);
            Assert.Equal(0, logs.BeginGetLogList());
            Collection<RecorderLog> errors, network;
            Assert.Equal(0, logs.GetErrorLogList(out errors));
            Assert.Equal(0, logs.GetNetworkLogList(out network));
            logs.EndGetLogList();
            Assert.Equal("Camera 1 video loss", errors.Single().LogContent);
            Assert.Contains(network, l => "HTTP" == l.LogProtocol && "Login" == l.LogContent);
            Assert.Contains(network, l => "HTTP" == l.LogProtocol && "LINK_ERR_1" == l.LogContent);

            IHealthCheck health = (IHealthCheck)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "HealthCheck").Command;
            Assert.Equal(HealthCheckStatus.Complete, health.ExecuteHealthCheck(1));
        }

        /// <summary>
        /// A search started from the completion of the one before it (as a list refreshed on completion)
        /// runs and completes too.
        /// </summary>
        [Fact]
        public void VISearchStartedOnCompletionRuns()
        {
            ISearch search = new SearchComponent(EquipmentManager.Instance.Equipments[m_fx.RecorderId]);
            SearchTargetEquipmentInfo target = new SearchTargetEquipmentInfo();
            target.EquipmentId = m_fx.RecorderId;
            target.TargetCameraIdList.Add(EquipmentManager.GetChildCameraKeyCollection(m_fx.RecorderId).First().CameraId);
            SearchCondition condition = new SearchCondition();
            condition.StartTime = new AsDateTime(VIFixture.Day);
            condition.EndTime = new AsDateTime(VIFixture.Day.AddDays(1).AddSeconds(-1));
            condition.ScheduleSearch = SearchEventExistence.On;
            int completions = 0;
            ManualResetEvent second = new ManualResetEvent(false);
            search.SearchComplete += (s, e) =>
            {
                if (Interlocked.Increment(ref completions) == 1) { search.Execute(target, condition); } else { second.Set(); }
            };
            search.Execute(target, condition);
            Assert.True(second.WaitOne(30000), "the search started on completion did not run");
        }

        /// <summary>
        /// The live view's stick (x and y around the centre 16, right and down larger) pushed right pans the
        /// server's camera right.
        /// </summary>
        [Fact]
        public void VIStickPushedRightPansTheCameraRight()
        {
            lock (m_fx.Server.PtzLog) { m_fx.Server.PtzLog.Clear(); }
            ICameraPanTilt panTilt = (ICameraPanTilt)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "CameraPanTilt").Command;
            panTilt.Start(1, 32, 16, 0);
            panTilt.End(1);
            string[] seen = new string[0];
            for (Stopwatch wait = Stopwatch.StartNew(); seen.Length < 2 && wait.ElapsedMilliseconds < 30000; Thread.Sleep(100))
            {
                lock (m_fx.Server.PtzLog) { seen = m_fx.Server.PtzLog.Distinct().OrderBy(a => a, StringComparer.Ordinal).ToArray(); }
            }
            Assert.Equal(new[] { VIFixture.ServerCamera + ":cmdPanRight", VIFixture.ServerCamera + ":cmdPanRightStop" }, seen);
        }

        /// <summary>A download from a video server that refuses the log-on reports its file as failed.</summary>
        [Fact]
        public void VIDownloadFromARefusingServerReportsTheFileFailed()
        {
            IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.RefusedId, "Download").Command;
            Collection<string> names = download.GetDownloadFileNames(new[] { 1 },
                new AsDateTime(VIFixture.Day.AddHours(10)), new AsDateTime(VIFixture.Day.AddHours(10).AddMinutes(4)), false, EXTENSION.N3R);
            List<DownloadEventArgs> progress = new List<DownloadEventArgs>();
            ManualResetEvent downloaded = new ManualResetEvent(false);
            download.DownloadEvent += (s, e) => { lock (progress) { progress.Add(e); } };
            download.DownloadFinalEvent += (s, e) => downloaded.Set();
            download.StartDownloadFiles(names, m_fx.Dir, false, false, false);
            for (Stopwatch wait = Stopwatch.StartNew(); !downloaded.WaitOne(20) && wait.ElapsedMilliseconds < 60000;)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            Assert.Equal(DownloadStatus.DOWNLOAD_ERROR, progress.Single().ResultDownloadFilesStatus);
        }

        /// <summary>A wrong password is refused: the log-on fails without a UID.</summary>
        [Fact]
        public void VILogOnWithAWrongPasswordFails()
        {
            VIComponent refused = (VIComponent)EquipmentManager.Instance.Equipments[m_fx.RefusedId];

            Assert.Equal(LogOnResult.UIDNG, refused.RecorderLogOn(LogOnCondition.Normal));
            Assert.True(string.IsNullOrEmpty(refused.Uid));
        }

        /// <summary>A video server that refuses the log-on is reported by CatalogInfo as not connected, not as one without cameras.</summary>
        [Fact]
        public void VICatalogInfoWithAWrongPasswordIsAConnectError()
        {
            ICatalogInfo catalog = (ICatalogInfo)EquipmentManager.Instance.GetEquipmentType("VI", "1.00").NewTypeCommand("CatalogInfo");
            HttpConnection connection = new HttpConnection(VIFixture.Ip, m_fx.Server.Port, null, 0, false, "admin",
                SecureStringConverter.Encode("not-" + VIFixture.Password), false, HttpConnection.AuthenticationType.None);
            Assert.Equal(CatalogInfoCallCgiResult.ConnectError, catalog.GetHdrInfo(connection, "VI", "VI", "VI", null, "", false, "").Result);
        }

        /// <summary>
        /// The viewer's camera text (ImageAreaUC.22: SetTitle 1, DeleteTitle) goes into the VIApi overlay table
        /// the picture is drawn with, and comes out of it. UserVIAPI's constructor stops at gdi32's
        /// CreateSolidBrush under Mono (README), so it is run on an uninitialized control up to there.
        /// </summary>
        [Fact]
        public void VIVideoSetsAndDeletesTheCameraText()
        {
            VIVideo video = (VIVideo)FormatterServices.GetUninitializedObject(typeof(VIVideo));
            GC.SuppressFinalize(video);
            try { typeof(VIVideo).GetConstructor(Type.EmptyTypes).Invoke(video, null); } catch (TargetInvocationException) { }
            IDictionary titles = (IDictionary)typeof(VIVideo).BaseType.GetField("TitleOperationInfoTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(video);

            Assert.Equal(0, video.SetTitle(1, "Parking", 10, 20, 0, "Arial", 32, 0xffffff, 0, 0));
            Assert.Equal("Parking", titles[1].GetType().GetField("text").GetValue(titles[1]));
            Assert.Equal(0, video.DeleteTitle(1));
            Assert.Empty(titles);
        }

        /// <summary>
        /// The viewer's camera texts (ImageAreaUC.22: a 640x480 position, the position type as align) are
        /// drawn on a 320x240 picture at the scaled position and size, anchored by align, over the black
        /// border: top-left in the picture's top-left corner, bottom-right in its bottom-right corner,
        /// both whole at the viewer's default size 64.
        /// </summary>
        [Fact]
        public void VIVideoDrawsTheCameraTextsOnThePictureByTheirPosition()
        {
            VIVideo video = (VIVideo)FormatterServices.GetUninitializedObject(typeof(VIVideo));
            GC.SuppressFinalize(video);
            try { typeof(VIVideo).GetConstructor(Type.EmptyTypes).Invoke(video, null); } catch (TargetInvocationException) { }
            Assert.Equal(0, video.SetTitle(1, "Entrance", 6, 0, 0, null, 64, 0xffffff, 0, 0));
            Assert.Equal(0, video.SetTitle(2, "Entrance", 634, 480, 5, null, 64, 0xffffff, 0, 0));
            using (Bitmap picture = new Bitmap(320, 240))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.Gray);
                    typeof(VIVideo).BaseType.GetMethod("DrawTitles", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(video, new object[] { g, IntPtr.Zero, new Rectangle(0, 0, 320, 240) });
                }
                // the white text and the black border, each within 60x30 of the corner
                Func<int, int, Color, bool> drawn = (x0, y0, c) =>
                    Enumerable.Range(x0, 60).Any(x => Enumerable.Range(y0, 30).Any(y => picture.GetPixel(x, y).ToArgb() == c.ToArgb()));
                Assert.True(drawn(0, 0, Color.White) && drawn(0, 0, Color.Black));
                Assert.True(drawn(260, 210, Color.White) && drawn(260, 210, Color.Black));
                // whole: nothing drawn on the picture's edges
                Func<int, int, bool> bare = (x, y) => picture.GetPixel(x, y).ToArgb() == Color.Gray.ToArgb();
                Assert.True(Enumerable.Range(0, 240).All(y => bare(0, y) && bare(319, y)) && Enumerable.Range(0, 320).All(x => bare(x, 0) && bare(x, 239)));
            }
        }
    }
}
