using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
using Lorvolin.Bus.Asx.Logic.Equipments.Nd300;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Tests.Equipments;
using Xunit;

namespace Lorvolin.Bus.Tests.Nd300
{
    /// <summary>
    /// An ND300 recorder of the device stand-in on 127.0.0.8 (FTP server on, one recorded clip),
    /// registered twice in the database (right and wrong password) and loaded as the service does
    /// it: AsLogicMain reads the devices into EquipmentManager, which makes the ND300 plug-in.
    /// </summary>
    public sealed class Nd300Fixture : IDisposable
    {
        public const string RecorderIp = "127.0.0.8", Password = "rec300pass";
        public static readonly DateTime Day = DateTime.Today.AddDays(-1);
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "eq062_" + Guid.NewGuid().ToString("N"));
        public int RecorderId { get; private set; }
        public int RefusedId { get; private set; }
        public int HttpPort { get; private set; }
        private readonly Process m_standIn;
        private StandInOutput m_output;

        public Nd300Fixture()
        {
            Directory.CreateDirectory(Dir);
            string data = Path.Combine(Dir, "devices.txt");
            File.WriteAllLines(data, new[]
            {
                "device recorder " + RecorderIp + " ND300 1.00 REC0300001 02-00-00-00-30-01 admin " + Password + " none",
                "channels 16",
                "ftp on",
                "recording 1 " + Day.AddHours(10).ToString("s") + " 600 SCH",
                "log ERR " + Day.AddHours(11).ToString("s") + " HDD1 error",
                "cam 1 H265_CAMERA 192.168.0.11 80 Gate",
                "cam 2 H265_CAMERA 192.168.0.12 8080 Parking lot",
                "mic 3 192.168.0.21 80 1",
            });
            int httpPort = HttpPort = DevicePluginFixture.FreePort(), ftpPort = DevicePluginFixture.FreePort();
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Nd300Fixture).Assembly.Location), "DeviceStandIn.exe");
            string args = string.Format("{0} \"{1}\" {2} {3}", httpPort, data, ftpPort, DevicePluginFixture.FreePort());
            m_standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true });
            string line;
            while (null != (line = m_standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            m_output = new StandInOutput(m_standIn);

            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup"), "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            EquipmentModel recorder = Recorder("ND300 store", Password, httpPort, ftpPort);
            EquipmentModel refused = Recorder("ND300 store (old password)", "not-" + Password, httpPort, ftpPort);
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref recorder));
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref refused));
            RecorderId = recorder.EquipmentId;
            RefusedId = refused.EquipmentId;
            new AsLogicMain(AsLogicMain.AppType.Service).Initialize();
        }

        private static EquipmentModel Recorder(string name, string password, int httpPort, int ftpPort)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = eq.DispCatalogName = eq.BaseCatalogName = "ND300";
            eq.VersionNo = "1.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)DBEquipmentType.Recorder;
            eq.IPAddress = RecorderIp;
            eq.HttpPortNo = httpPort;
            eq.FtpPortNo = ftpPort;
            eq.MacAddress = eq.TimeZoneArea = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = password;
            eq.CameraList = new SortedList<int, CameraModel>();
            CameraModel cam = new CameraModel();
            cam.CameraName = name + " cam1";
            cam.ChannelId = 1;
            cam.CatalogName = cam.DispCatalogName = cam.BaseCatalogName = "H265_CAMERA";
            cam.VersionNo = "1.00";
            cam.GetTarget = 1;
            cam.CompressType = (int)CompressType.H264;
            cam.StreamType = (int)StreamType.Mpeg4_H264_1;
            cam.CameraLogId = cam.CameraLogPass = cam.CipherKey = cam.FourStreamChName = "";
            cam.IPAddress = RecorderIp;
            eq.CameraList.Add(1, cam);
            return eq;
        }

        /// <summary>The next line the stand-in prints (after the last one found) that holds the text.</summary>
        public string WaitFor(string text)
        {
            return m_output.WaitFor(text);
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
    }

    [Collection("AsDB databases")]
    public class Nd300PluginTests : IClassFixture<Nd300Fixture>
    {
        private readonly Nd300Fixture m_fx;

        public Nd300PluginTests(Nd300Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The ND300 plug-in made by EquipmentManager logs on with the key and the encrypted account,
        /// polls the recorder status with its session, and downloads a clip of channel 1 over FTP.
        /// </summary>
        [Fact]
        public void Nd300LogsOnPollsStatusAndDownloadsAClipOverFtp()
        {
            Nd300Component recorder = (Nd300Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            LogOnResult result = recorder.RecorderLogOn(LogOnCondition.Normal);
            Assert.Equal(LogOnResult.OK, result);
            Assert.False(string.IsNullOrEmpty(recorder.Uid));
            recorder.AfterLogOn(0);

            // status: the polling thread takes the session from the live monitor's shared memory (made here
            // as 008 makes it), asks status.cgi with it, and the Status command reads the result
            SharedMemoryManager memory = new SharedMemoryManager(SharedMemoryName.LiveSharedMem, 65536);
            try
            {
                recorder.StartStatus(result, SharedMemoryName.LiveSharedMem, 1, new Mutex());
                IStatus status = (IStatus)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Status").Command;
                StatusInfoData info = null;
                Stopwatch wait = Stopwatch.StartNew();
                while (null == (info = status.AcquisitionRecorderInfo()) && wait.ElapsedMilliseconds < 20000)
                {
                    Thread.Sleep(200);
                }
                Assert.NotNull(info);

                // download: channel 1, 10:00 to 10:04 (the clip file name follows from the span)
                IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Download").Command;
                Collection<string> names = download.GetDownloadFileNames(new[] { 1 },
                    new AsDateTime(Nd300Fixture.Day.AddHours(10)), new AsDateTime(Nd300Fixture.Day.AddHours(10).AddMinutes(4)), false, EXTENSION.N3R);
                List<DownloadEventArgs> progress = new List<DownloadEventArgs>();
                ManualResetEvent downloaded = new ManualResetEvent(false);
                download.DownloadEvent += (s, e) => { lock (progress) { progress.Add(e); } };
                download.DownloadFinalEvent += (s, e) => downloaded.Set();
                string folder = Path.Combine(m_fx.Dir, "download");
                Directory.CreateDirectory(folder);
                download.StartDownloadFiles(names, folder, false, false, false);
                wait.Restart();
                while (!downloaded.WaitOne(20) && wait.ElapsedMilliseconds < 60000)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                Assert.True(downloaded.WaitOne(0), "download did not finish");
                Assert.Equal(DownloadStatus.DownloadOk, progress.Last().ResultDownloadFilesStatus);
                byte[] body = File.ReadAllBytes(Directory.GetFiles(folder, "*.n3r", SearchOption.AllDirectories).Single());
                Assert.StartsWith("N3R ND300 REC0300001 ch1", Encoding.ASCII.GetString(body, 0, 30));
                Assert.Equal(240 * 256, body.Length - Array.IndexOf(body, (byte)'\n') - 1);
                // the same span asked again: the clip saved in the recorder's folder (MultiDownloadFolder 1) is found
                Assert.Equal(1, download.CheckFileNameINFolder(names, folder, false));
            }
            finally
            {
                // as the live monitor closes: the log-off stops the status thread, then the shared memory goes
                recorder.RecorderLogOff(NetworkErrorStatus.Logoff);
                memory.Dispose();
            }
        }

        /// <summary>
        /// The camera control commands of the recorder act on the head of its channel 1 in the stand-in: a direct
        /// pan/tilt (speed steps 3 and -2 of the tables) held and released, a zoom step, a preset entered, left and
        /// recalled (the preset set logs on itself). ErrorReset of a recorder older than 4.7 sends the older reset.
        /// </summary>
        [Fact]
        public void Nd300CameraControlMovesTheChannelHeadAndErrorResetClearsTheErrors()
        {
            Nd300Component recorder = (Nd300Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            LogOnResult logOn = recorder.RecorderLogOn(LogOnCondition.Normal);
            Assert.Contains(logOn, new[] { LogOnResult.OK, LogOnResult.LogoningOn });
            Func<string, object> command = name => EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, name).Command;

            ICameraDirectCtrl direct = (ICameraDirectCtrl)command("CameraDirectCtrl");
            direct.Start(1, 3, -2, 0, "", 0);
            m_fx.WaitFor("ptz ch1 pan=89 tilt=-87 ");
            direct.End(1);
            m_fx.WaitFor("ptz ch1 pan=0 tilt=0 zoom=1 ");

            ICameraZoom zoom = (ICameraZoom)command("CameraZoom");
            zoom.Tele(1, 0);
            zoom.End(1);
            string entered = m_fx.WaitFor("ptz ch1 pan=0 tilt=0 zoom=2 ");
            ((ICameraPresetEntry)command("CameraEntry")).PresetEntry(1, 5, 0, "gate");
            m_fx.WaitFor(entered.Substring(entered.IndexOf("ch1")));
            zoom.Wide(1, 0);
            zoom.End(1);
            m_fx.WaitFor("ptz ch1 pan=0 tilt=0 zoom=1 ");
            ((ICameraPresetSet)command("CameraSet")).PresetSet(1, 5, 0);
            Assert.EndsWith(entered.Substring(entered.IndexOf("ch1")), m_fx.WaitFor("ptz ch1 "));

            ((IReset)command("ErrorReset")).Reset();
            Assert.EndsWith("alarm_reset err=1->0", m_fx.WaitFor("_reset err="));
            if (LogOnResult.OK == logOn)
            {
                recorder.RecorderLogOff(NetworkErrorStatus.Logoff);
            }
        }

        /// <summary>
        /// Catalog info as the registration's device-info fetch (051 EquipmentCatalogSetting) asks it: the
        /// catalogue's CatalogInfo command reads the recorder's cameras per channel, its summer time, the
        /// camera each terminal records (in a session of its own, refused with a wrong password) and its
        /// network microphones; the ND300 has no fail-over.
        /// </summary>
        [Fact]
        public void Nd300CatalogInfoReadsTheRecordersCamerasTerminalsAndMicrophones()
        {
            ICatalogInfo catalog = (ICatalogInfo)EquipmentManager.Instance.GetEquipmentType("ND300", "1.00").NewTypeCommand("CatalogInfo");
            Func<string, HttpConnection> connection = password => new HttpConnection(Nd300Fixture.RecorderIp, m_fx.HttpPort, null, 0, false,
                "admin", SecureStringConverter.Encode(password), false, HttpConnection.AuthenticationType.None);
            HdrInfoData cameras = catalog.GetHdrInfo(connection(Nd300Fixture.Password), "ND300", "ND300", "ND300", null, null, false, null);
            Assert.Equal(CatalogInfoCallCgiResult.Success, cameras.Result);
            Assert.Equal(new[] { "1 Gate 192.168.0.11:80", "2 Parking lot 192.168.0.12:8080" },
                cameras.Items.Select(c => c.Channel + " " + c.CameraTitle + " " + c.IPAddress + ":" + c.Port).ToArray());
            Assert.Equal(CatalogInfoCallCgiResult.Success, catalog.GetSummerInfo(connection(Nd300Fixture.Password)).Result);
            TerminalInfoData terminals = catalog.GetTerminalInfo(connection(Nd300Fixture.Password));
            Assert.Equal(CatalogInfoCallCgiResult.Success, terminals.Result);
            Assert.Equal(new ulong?[] { 1, 2, 0 }, terminals.Items.Take(3).Select(t => t.Channel).ToArray());
            Assert.NotEqual(CatalogInfoCallCgiResult.Success, catalog.GetTerminalInfo(connection("not-" + Nd300Fixture.Password)).Result);
            NetworkMicInfoData mics = catalog.GetNetworkMicInfo(connection(Nd300Fixture.Password), null, false, null);
            Assert.Equal(CatalogInfoCallCgiResult.Success, mics.Result);
            Assert.Equal("3 192.168.0.21:80 1", string.Join(",", mics.Items.Select(m => m.Ch + " " + m.IPAddress + ":" + m.Port + " " + m.LinkageCh)));
            Assert.Null(catalog.GetFailOverInfo(connection(Nd300Fixture.Password)).Item);
        }

        /// <summary>A wrong password is refused with the user error (AS60_ERR "02") and leaves no session.</summary>
        [Fact]
        public void Nd300LogOnWithAWrongPasswordIsRefused()
        {
            Nd300Component refused = (Nd300Component)EquipmentManager.Instance.Equipments[m_fx.RefusedId];
            Assert.Equal(LogOnResult.USER_ERR, refused.RecorderLogOn(LogOnCondition.Normal));
            Assert.True(string.IsNullOrEmpty(refused.Uid));
        }
    }
}
