using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Text.RegularExpressions;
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
using Lorvolin.Bus.Asx.Logic.Equipments.Asr500;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Xunit;

namespace Lorvolin.Bus.Tests.Asr500
{
    /// <summary>
    /// An ASR500 recorder reached through evAPI (the stand-in libevAPI.so, data from
    /// EVAPI_STANDIN_DATA) with one camera and a recorded span, registered twice in the database
    /// (the right and a wrong password) and loaded as the service does it.
    /// </summary>
    public sealed class Asr500Fixture : IDisposable
    {
        public const string Ip = "127.0.0.1", Password = "asr500pass";
        public const int Port = 22609;
        public static readonly DateTime Day = DateTime.Today.AddDays(-1);
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "asr500_" + Guid.NewGuid().ToString("N"));
        public int RecorderId { get; private set; }
        public int RefusedId { get; private set; }

        public Asr500Fixture()
        {
            Directory.CreateDirectory(Dir);
            string data = Path.Combine(Dir, "evapi.txt");
            File.WriteAllLines(data, new[]
            {
                "recorder " + Ip + " " + Port + " admin " + Password,
                "server 540 0 SN5000 REC-1 1.0 Store Recorder",
                "device 1 80 127.0.0.1 SN5001 1.00 admin " + Password + " Camera One",
                "camera 101 1 1 5 1280 720 15 1 Entrance",
                // the download component asks for the clip's local time plus nine hours (its fixed
                // recorder time difference)
                "rec 101 " + Day.AddHours(19).ToUniversalTime().ToString("s") + " " + Day.AddHours(19).AddMinutes(10).ToUniversalTime().ToString("s") + " 4",
                "log ERR " + Day.AddHours(9).ToUniversalTime().ToString("s") + " HDD1 smart warning",
            });
            Environment.SetEnvironmentVariable("EVAPI_STANDIN_DATA", data);

            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            EquipmentModel recorder = Recorder("ASR store", Password);
            EquipmentModel refused = Recorder("ASR store (old password)", "not-" + Password);
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref recorder));
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref refused));
            RecorderId = recorder.EquipmentId;
            RefusedId = refused.EquipmentId;
            new AsLogicMain(AsLogicMain.AppType.Service).Initialize();
        }

        private static EquipmentModel Recorder(string name, string password)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = "ASR500";
            eq.DispCatalogName = "WV-ASR500";
            eq.BaseCatalogName = "ASR500";
            eq.VersionNo = "1.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)DBEquipmentType.Recorder;
            eq.IPAddress = Ip;
            eq.HttpPortNo = Port;
            eq.FtpPortNo = 21;
            eq.MacAddress = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = password;
            eq.TimeZoneArea = "";
            eq.CameraList = new SortedList<int, CameraModel>();
            CameraModel cam = new CameraModel();
            cam.CameraName = name + " cam1";
            cam.ChannelId = 1;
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
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    [Collection("AsDB databases")]
    public class Asr500Tests : IClassFixture<Asr500Fixture>
    {
        private readonly Asr500Fixture m_fx;

        public Asr500Tests(Asr500Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The ASR500 plug-in made by EquipmentManager logs on to the recorder, lists its cameras
        /// (CatalogInfo) and downloads a clip of channel 1.
        /// </summary>
        [Fact]
        public void Asr500LogsOnListsCamerasAndDownloadsAClip()
        {
            Asr500Component recorder = (Asr500Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            Assert.Equal(LogOnResult.SUCCESS, recorder.RecorderLogOn(LogOnCondition.Normal));
            Assert.Equal("1", recorder.Uid);

            ICatalogInfo catalog = (ICatalogInfo)EquipmentManager.Instance.GetEquipmentType("ASR500", "1.00").NewTypeCommand("CatalogInfo");
            HttpConnection connection = new HttpConnection(Asr500Fixture.Ip, Asr500Fixture.Port, null, 0, false, "admin",
                SecureStringConverter.Encode(Asr500Fixture.Password), false, HttpConnection.AuthenticationType.None);
            HdrInfoData cameras = catalog.GetHdrInfo(connection, "WV-ASR500", "ASR500", "ASR500", null, "", false, "");
            Assert.Equal(CatalogInfoCallCgiResult.Success, cameras.Result);
            Assert.Equal(new short[] { 1 }, cameras.Items.Select(i => i.Channel).ToArray());

            IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Download").Command;
            Collection<string> names = download.GetDownloadFileNames(new[] { 1 },
                new AsDateTime(Asr500Fixture.Day.AddHours(10)), new AsDateTime(Asr500Fixture.Day.AddHours(10).AddMinutes(4)), false, EXTENSION.N3R);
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
            Assert.Equal(DownloadStatus.Succeeded, progress.Last().ResultDownloadFilesStatus);
            string clip = Directory.GetFiles(m_fx.Dir, "*.avi", SearchOption.AllDirectories).Single();
            Assert.True(new FileInfo(clip).Length > 2048);
        }

        /// <summary>
        /// Downloads the first four minutes of the recorded span of channel 1 into a new folder and returns
        /// the file events; with stop, the download is stopped as soon as it is started.
        /// </summary>
        private static List<DownloadEventArgs> Download(IFtpDownload download, bool stop)
        {
            Collection<string> names = download.GetDownloadFileNames(new[] { 1 },
                new AsDateTime(Asr500Fixture.Day.AddHours(10)), new AsDateTime(Asr500Fixture.Day.AddHours(10).AddMinutes(4)), false, EXTENSION.N3R);
            List<DownloadEventArgs> progress = new List<DownloadEventArgs>();
            ManualResetEvent downloaded = new ManualResetEvent(false);
            download.DownloadEvent += (s, e) => { lock (progress) { progress.Add(e); } };
            download.DownloadFinalEvent += (s, e) => downloaded.Set();
            string folder = Path.Combine(Path.GetTempPath(), "asr500dl_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            download.StartDownloadFiles(names, folder, false, false, false);
            if (stop)
            {
                download.StopDownloadFiles();
            }
            for (Stopwatch wait = Stopwatch.StartNew(); !downloaded.WaitOne(20) && wait.ElapsedMilliseconds < (stop ? 3000 : 60000);)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            Directory.Delete(folder, true);
            return progress;
        }

        /// <summary>A download from a recorder that refuses the log-on reports its file as failed.</summary>
        [Fact]
        public void Asr500DownloadFromARefusingRecorderReportsTheFileFailed()
        {
            List<DownloadEventArgs> progress = Download(new DownloadComponent(EquipmentManager.Instance.Equipments[m_fx.RefusedId]), false);
            Assert.Equal(DownloadStatus.Failed, progress.Single().ResultDownloadFilesStatus);
        }

        /// <summary>A download started again after a stopped one downloads the clip.</summary>
        [Fact]
        public void Asr500DownloadAfterAStoppedOneSucceeds()
        {
            IFtpDownload download = new DownloadComponent(EquipmentManager.Instance.Equipments[m_fx.RecorderId]);
            Download(download, true);
            Assert.Equal(DownloadStatus.Succeeded, Download(download, false).Last().ResultDownloadFilesStatus);
        }

        /// <summary>
        /// The ASR500 recorder log lists (on an ASR500 made as EquipmentManager makes it) are read from the
        /// recorder's log page (HTTP on its host and port) in the session of its log-on; the network log's
        /// protocol and message codes are named from aplxml\LogNoList.xml, a refused log-on's link error
        /// with its code.
        /// </summary>
        [Fact]
        public void Asr500ReadsTheRecorderLogs()
        {
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType("ASR500", "1.00");
            Asr500Component recorder = (Asr500Component)type.NewEquipment();
            recorder.Load(m_fx.RecorderId, type, "1.00");
            recorder.RecorderLogOn(LogOnCondition.Normal);
            ((Asr500Component)EquipmentManager.Instance.Equipments[m_fx.RefusedId]).RecorderLogOn(LogOnCondition.Normal);
            IRecorderLogList logs = new RecorderLogListComponent(recorder);
            Assert.Equal(0, logs.BeginGetLogList());
            Collection<RecorderLog> errors, network;
            Assert.Equal(0, logs.GetErrorLogList(out errors));
            Assert.Equal(0, logs.GetNetworkLogList(out network));
            logs.EndGetLogList();
            Assert.Equal("HDD1 smart warning", errors.Single().LogContent);
            Assert.Contains(network, l => "HTTP" == l.LogProtocol && "Login" == l.LogContent);
            Assert.Contains(network, l => "HTTP" == l.LogProtocol && "LINK_ERR_0" == l.LogContent);
        }

        /// <summary>
        /// Reading the recorder's camera list (CatalogInfo) closes the evAPI session it opened: the
        /// recorder's network log ends with that session's log-off.
        /// </summary>
        [Fact]
        public void Asr500CatalogInfoClosesItsRecorderSession()
        {
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType("ASR500", "1.00");
            Asr500Component reader = (Asr500Component)type.NewEquipment();
            reader.Load(m_fx.RecorderId, type, "1.00");
            reader.RecorderLogOn(LogOnCondition.Normal);
            HttpConnection connection = new HttpConnection(Asr500Fixture.Ip, Asr500Fixture.Port, null, 0, false, "admin",
                SecureStringConverter.Encode(Asr500Fixture.Password), false, HttpConnection.AuthenticationType.None);
            ICatalogInfo catalog = (ICatalogInfo)type.NewTypeCommand("CatalogInfo");
            Assert.Equal(CatalogInfoCallCgiResult.Success, catalog.GetHdrInfo(connection, "WV-ASR500", "ASR500", "ASR500", null, "", false, "").Result);
            IRecorderLogList logs = new RecorderLogListComponent(reader);
            Collection<RecorderLog> network;
            Assert.Equal(0, logs.BeginGetLogList());
            Assert.Equal(0, logs.GetNetworkLogList(out network));
            logs.EndGetLogList();
            Assert.Equal(new[] { "Logout", "Login" }, network.Take(2).Select(l => l.LogContent).ToArray());
        }

        /// <summary>
        /// The ASR500's camera control commands (Equipments.xml) move the head of channel 1 through the
        /// recorder (evAPI PTZ): a right move ended, a preset entered there, a left move and a tele zoom,
        /// then the preset recalled; each position as the recorder logs its camera control (log list).
        /// </summary>
        [Fact]
        public void Asr500PanTiltZoomAndPresetsMoveTheCameraHead()
        {
            Func<string, ICommand> command = name => EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, name).Command;
            ICameraPanTilt panTilt = (ICameraPanTilt)command("CameraPanTilt");
            ICameraZoom zoom = (ICameraZoom)command("CameraZoom");
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType("ASR500", "1.00");
            Asr500Component reader = (Asr500Component)type.NewEquipment();
            reader.Load(m_fx.RecorderId, type, "1.00");
            reader.RecorderLogOn(LogOnCondition.Normal);
            IRecorderLogList logs = new RecorderLogListComponent(reader);
            Func<int[]> head = () =>
            {
                Collection<RecorderLog> events;
                Assert.Equal(0, logs.BeginGetLogList());
                Assert.Equal(0, logs.GetEventLogList(out events));
                logs.EndGetLogList();
                Match m = Regex.Match(events.First(l => l.LogContent.StartsWith("Camera control")).LogContent, @"pan=(-?\d+) tilt=(-?\d+) zoom=(\d+)");
                return new[] { int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value) };
            };

            panTilt.Right(1, 0);
            Thread.Sleep(300);
            panTilt.End(1);
            int[] entered = head();
            Assert.True(entered[0] > 0 && entered[1] == 0 && entered[2] == 1, string.Join(",", entered));
            Assert.Equal(PresetEntryResult.Success, ((PresetEntryInfoCommon)((ICameraPresetEntry)command("CameraEntry")).PresetEntry(1, 3, 0, "gate")).Result);

            panTilt.Left(1, 0);
            Thread.Sleep(600);
            panTilt.End(1);
            zoom.Tele(1, 0);
            Thread.Sleep(300);
            zoom.End(1);
            int[] moved = head();
            Assert.True(moved[0] < 0 && moved[2] > 1, string.Join(",", moved));

            ((ICameraPresetSet)command("CameraSet")).PresetSet(1, 3, 0);
            Assert.Equal(entered, head());
        }

        /// <summary>A wrong password opens no session: the log-on fails without a UID.</summary>
        [Fact]
        public void Asr500LogOnWithAWrongPasswordFails()
        {
            Asr500Component refused = (Asr500Component)EquipmentManager.Instance.Equipments[m_fx.RefusedId];

            Assert.Equal(LogOnResult.UID_ERR, refused.RecorderLogOn(LogOnCondition.Normal));
            Assert.True(string.IsNullOrEmpty(refused.Uid));
        }

        /// <summary>
        /// Status polling started without a shared area or mutex (StartStatus(result), as the play
        /// view does) still runs: its first pass logs on again and sets the UID.
        /// </summary>
        [Fact]
        public void Asr500StatusStartedWithoutAMutexLogsOnAgain()
        {
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType("ASR500", "1.00");
            Asr500Component recorder = (Asr500Component)type.NewEquipment();
            recorder.Load(m_fx.RecorderId, type, "1.00");
            recorder.StartStatus(LogOnResult.SUCCESS);
            Stopwatch wait = Stopwatch.StartNew();
            while (recorder.Uid != "1" && wait.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(20);
            }
            recorder.RecorderLogOff(NetworkErrorStatus.NormalLogOff);
            Assert.Equal("1", recorder.Uid);
        }

        /// <summary>
        /// A retry log-on refused with a new result frees the recorder's busy flag in the shared area
        /// again, so later passes of any process can still poll it.
        /// </summary>
        [Fact]
        public void Asr500RefusedRetryLogOnFreesTheBusyFlag()
        {
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType("ASR500", "1.00");
            Asr500Component refused = (Asr500Component)type.NewEquipment();
            refused.Load(m_fx.RefusedId, type, "1.00");
            SharedMemoryName areas = SharedMemoryName.FullSharedMem;
            Mutex mutex = new Mutex();
            using (MemoryMappedFile.CreateOrOpen(areas.DisplayName(), 4096))
            {
                refused.StartStatus(LogOnResult.SUCCESS, areas, 0, mutex);
                Stopwatch wait = Stopwatch.StartNew();
                while (SharedMemoryComponent.EquipmentIDSearch(areas, m_fx.RefusedId) == -1 && wait.ElapsedMilliseconds < 10000)
                {
                    Thread.Sleep(10);
                }
                bool freed = false;
                for (int i = 0; i < 200 && !freed; i++)
                {
                    mutex.WaitOne();
                    freed = 0 == SharedMemoryComponent.EquipmentIDProcWaitFlgCheckInfoShare(areas, m_fx.RefusedId);
                    mutex.ReleaseMutex();
                    Thread.Sleep(10);
                }
                refused.RecorderLogOff(NetworkErrorStatus.NormalLogOff);
                Assert.True(freed, "busy flag left at 1");
            }
        }
    }
}
