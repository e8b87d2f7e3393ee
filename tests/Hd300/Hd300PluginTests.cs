/*
 * Starts a DeviceStandIn process that acts as an HD300 recorder, then registers it twice in a
 * database copied fresh from the backup folder. It loads the equipment plug-ins the way the
 * service does, so the tests reach the HD300 plug-in through EquipmentManager and its named
 * commands. Hd300Fixture owns the process, its temporary folder, the HTTP port and the two
 * equipment ids, and is built once for the test class. The tests cover log-on with the right and
 * wrong password, status polling through the live shared memory, clip search and FTP download, log
 * lists, catalog info, camera control and status-page parsing. Tests that open a session on the
 * good recorder close it in a finally block, and some assert afterwards that its Uid is empty
 * again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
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
using Lorvolin.Bus.Asx.Logic.Equipments.Hd300;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Tests.Equipments;
using Xunit;

namespace Lorvolin.Bus.Tests.Hd300
{
    /// <summary>
    /// An HD300 recorder of the device stand-in on 127.0.0.58 (FTP server on, two recorded clips, one
    /// error in its log), registered twice in the database (right and wrong password) and loaded as
    /// the service does it: AsLogicMain reads the devices into EquipmentManager, which makes the plug-in.
    /// </summary>
    public sealed class Hd300Fixture : IDisposable
    {
        /// <summary>
        /// The device file below gives the recorder this address and this password. The first
        /// database entry uses the same password, and the second uses a different one, which the
        /// recorder refuses.
        /// </summary>
        public const string RecorderIp = "127.0.0.58", Password = "rec58pass";
        /// <summary>
        /// Midnight of yesterday. The recordings and the error log line are placed at fixed hours
        /// of this day, and the tests search the whole day.
        /// </summary>
        public static readonly DateTime Day = DateTime.Today.AddDays(-1);
        /// <summary>
        /// A new folder for each fixture instance. It holds the device file and the downloads, and
        /// Dispose deletes it.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "eq058_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Both ids are filled from the database after AddEquipmentInfo. They stay 0 if the
        /// constructor stops earlier, and Dispose relies on that.
        /// </summary>
        public int RecorderId { get; private set; }
        public int RefusedId { get; private set; }
        /// <summary>
        /// Kept so the catalog test can open its own HTTP connection to the process without going
        /// through the plug-in.
        /// </summary>
        public int HttpPort { get; private set; }
        private readonly Process m_standIn;
        /// <summary>
        /// Reads the process's output after the ready line; WaitFor searches it for the
        /// camera-control lines the process prints.
        /// </summary>
        private StandInOutput m_output;

        public Hd300Fixture()
        {
            Directory.CreateDirectory(Dir);
            string data = Path.Combine(Dir, "devices.txt");
            // Each line describes part of the device the process plays: identity and account, 16
            // channels, FTP on, two recordings with triggers SCH and EMR, one error log line, a
            // camera titled Shop on channel 1, and preset 3 of channel 1 stored as pan 40, tilt
            // -12, zoom 4.
            File.WriteAllLines(data, new[]
            {
                "device recorder " + RecorderIp + " HD300 1.00 REC0580001 02-00-00-00-58-01 admin " + Password + " none",
                "channels 16",
                "ftp on",
                "recording 1 " + Day.AddHours(10).ToString("s") + " 600 SCH",
                "recording 2 " + Day.AddHours(11).ToString("s") + " 300 EMR",
                "log ERR " + Day.AddHours(9).ToString("s") + " HDD1 smart warning",
                "cam 1 H265_CAMERA 192.168.0.31 80 Shop",
                "preset 1 3 40 -12 4",
            });
            // HttpPort is set in the same declaration. Three free ports go to the process in
            // order: HTTP, FTP and a third one the tests never use directly.
            int httpPort = HttpPort = DevicePluginFixture.FreePort(), ftpPort = DevicePluginFixture.FreePort();
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Hd300Fixture).Assembly.Location), "DeviceStandIn.exe");
            string args = string.Format("{0} \"{1}\" {2} {3}", httpPort, data, ftpPort, DevicePluginFixture.FreePort());
            // The executable is taken from the test assembly's folder and run under mono. Standard
            // output is redirected so the ready line and the camera-control output can be read.
            m_standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true });
            string line;
            // Blocks until the process prints ready, or until its output ends. Nothing below talks
            // to the device before this loop finishes.
            while (null != (line = m_standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            // The lines up to ready were already consumed above, so StandInOutput starts from the
            // output that follows it.
            m_output = new StandInOutput(m_standIn);

            // Each run overwrites the database files in the common application data folder with
            // the copies beside the ASDB assembly. This makes every run start from the same data.
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup"), "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            // Both remote objects are registered before ASDBRemoteObjectManager.Instance.ASDB is
            // used below and before AsLogicMain loads the devices.
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            // Two entries that differ only in name and password, so both plug-ins talk to the same
            // process on the same ports.
            EquipmentModel recorder = Recorder("HD300 store", Password, httpPort, ftpPort);
            EquipmentModel refused = Recorder("HD300 store (old password)", "not-" + Password, httpPort, ftpPort);
            // A return of 0 is success. The new EquipmentId comes back through the ref parameter,
            // which is why the ids are read only afterwards.
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref recorder));
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref refused));
            RecorderId = recorder.EquipmentId;
            RefusedId = refused.EquipmentId;
            // Runs last, once both entries exist, so EquipmentManager gets a plug-in for each of
            // them.
            new AsLogicMain(AsLogicMain.AppType.Service).Initialize();
        }

        /// <summary>
        /// Builds one recorder entry with two H265_CAMERA cameras on channels 1 and 2. Both cameras
        /// carry the recorder's own address.
        /// </summary>
        private static EquipmentModel Recorder(string name, string password, int httpPort, int ftpPort)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = eq.DispCatalogName = eq.BaseCatalogName = "HD300";
            eq.VersionNo = "1.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)DBEquipmentType.Recorder;
            eq.IPAddress = RecorderIp;
            eq.HttpPortNo = httpPort;
            eq.FtpPortNo = ftpPort;
            eq.MacAddress = eq.TimeZoneArea = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = password;
            // Keyed by channel number, the same number set in ChannelId.
            eq.CameraList = new SortedList<int, CameraModel>();
            for (int ch = 1; ch <= 2; ch++)
            {
                CameraModel cam = new CameraModel();
                cam.CameraName = name + " cam" + ch;
                cam.ChannelId = ch;
                cam.CatalogName = cam.DispCatalogName = cam.BaseCatalogName = "H265_CAMERA";
                cam.VersionNo = "1.00";
                cam.GetTarget = 1;
                cam.CompressType = (int)CompressType.H264;
                cam.StreamType = (int)StreamType.Mpeg4_H264_1;
                cam.CameraLogId = cam.CameraLogPass = cam.CipherKey = cam.FourStreamChName = "";
                cam.IPAddress = RecorderIp;
                eq.CameraList.Add(ch, cam);
            }
            return eq;
        }

        /// <summary>
        /// The direct cast throws InvalidCastException if the equipment under this id is some other
        /// kind of component.
        /// </summary>
        public Hd300Component Equipment(int id)
        {
            return (Hd300Component)EquipmentManager.Instance.Equipments[id];
        }

        /// <summary>The next line the stand-in printed that holds the text (it prints each camera control's head).</summary>
        public string WaitFor(string text)
        {
            return m_output.WaitFor(text);
        }

        public void Dispose()
        {
            // the plug-ins' status threads stop and their sessions are released before the stand-in goes
            foreach (int id in new[] { RecorderId, RefusedId })
            {
                Hd300Component recorder;
                // An id still 0 is skipped, as is any plug-in whose Status is null. Only the
                // others are logged off and disposed.
                if (0 != id && null != (recorder = EquipmentManager.Instance.Equipments[id] as Hd300Component) && null != recorder.Status)
                {
                    recorder.RecorderLogOff(NetworkErrorStatus.ErrorNone);
                    recorder.Dispose();
                }
            }
            if (!m_standIn.HasExited)
            {
                // Waits up to five seconds after Kill so the process has exited before its folder
                // is deleted.
                m_standIn.Kill();
                m_standIn.WaitForExit(5000);
            }
            // An IOException is swallowed: the temporary folder is left behind rather than failing
            // the run.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Shares the AsDB databases collection with the other classes that overwrite the same database
    /// files, so xUnit does not run them in parallel.
    /// </summary>
    [Collection("AsDB databases")]
    public class Hd300PluginTests : IClassFixture<Hd300Fixture>
    {
        private readonly Hd300Fixture m_fx;

        public Hd300PluginTests(Hd300Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The HD300 plug-in made by EquipmentManager logs on with the key and the encrypted account,
        /// polls the recorder status with the session the live monitor shares, searches the day's clips
        /// (both channels) and downloads a clip of channel 1 over FTP; then it logs off.
        /// </summary>
        [Fact]
        public void Hd300LogsOnPollsStatusSearchesAndDownloadsAClip()
        {
            Hd300Component recorder = m_fx.Equipment(m_fx.RecorderId);
            LogOnResult result = recorder.RecorderLogOn(LogOnCondition.Normal);
            Assert.Equal(LogOnResult.OK, result);
            // UID is the session number the log-on returned; a positive value shows a session was
            // opened.
            Assert.True(recorder.UID > 0);
            recorder.AfterLogOn(0);
            // the live monitor's shared table of sessions (the monitor makes it) holds this recorder's
            MemoryMappedFile map = MemoryMappedFile.CreateOrOpen(SharedMemoryName.LiveSharedMem.DisplayName(), 4096);
            try
            {
                // Writes the recorder id and UID into the table with 0 as the third argument.
                // StartStatus gets the same 0, so polling uses the entry just written.
                SharedMemoryComponent.EquipmentIDProcPartSet(SharedMemoryName.LiveSharedMem, m_fx.RecorderId, 0, recorder.UID);
                recorder.StartStatus(result, SharedMemoryName.LiveSharedMem, 0, new Mutex());
                IStatus status = (IStatus)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Status").Command;
                StatusInfoData info = null;
                Stopwatch wait = Stopwatch.StartNew();
                // Status arrives in the background, so AcquisitionRecorderInfo is polled every 200
                // ms for up to 20 seconds until it returns data.
                while (null == (info = status.AcquisitionRecorderInfo()) && wait.ElapsedMilliseconds < 20000)
                {
                    Thread.Sleep(200);
                }
                Assert.NotNull(info);
                Assert.Equal(0, info.RecordChannel[1]);
                Assert.Equal(1, info.Err);
                // The 16 follows from the channels line of the device file, not from the two
                // cameras in the database entry.
                Assert.Equal(16, status.GetMaxCameraCount());

                // search: both channels over the day, newest first
                ISearch search = (ISearch)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Search").Command;
                List<SearchResultItem> found = new List<SearchResultItem>();
                SearchCompleteEventArgs complete = null;
                ManualResetEvent done = new ManualResetEvent(false);
                // The lock guards the list against progress events raised off the test thread.
                // SearchComplete keeps its arguments and sets done.
                search.SearchProgress += (s, e) => { lock (found) { found.AddRange(e.SearchResultDataList.Cast<SearchResultItem>()); } };
                search.SearchComplete += (s, e) => { complete = e; done.Set(); };
                SearchTargetEquipmentInfo target = new SearchTargetEquipmentInfo();
                target.EquipmentId = m_fx.RecorderId;
                foreach (CameraKey key in EquipmentManager.GetChildCameraKeyCollection(m_fx.RecorderId))
                {
                    target.TargetCameraIdList.Add(key.CameraId);
                }
                SearchCondition condition = new SearchCondition();
                condition.StartTime = new AsDateTime(Hd300Fixture.Day);
                condition.EndTime = new AsDateTime(Hd300Fixture.Day.AddDays(1).AddSeconds(-1));
                condition.ScheduleSearch = SearchEventExistence.On;
                condition.EmergencySearch = SearchEventExistence.On;
                // Execute returns before the search ends, so done is waited on with a 60-second
                // limit.
                search.Execute(target, condition);
                Assert.True(done.WaitOne(60000), "search did not complete");
                Assert.Equal(2, complete.SearchMatchCount);
                // Newest first: the EMR clip at 11:00 on channel 2 comes before the SCH clip at
                // 10:00 on channel 1, as the device file places them.
                Assert.Equal(new[] { 2, 1 }, found.Select(r => r.ChannelId).ToArray());
                Assert.Equal(new[] { "EMR", "SCH" }, found.Select(r => r.RecordTrigger).ToArray());

                // download: channel 1, 10:00 to 10:04 (the clip file name follows from the span)
                IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Download").Command;
                // Channel 1 from 10:00 to 10:04 lies inside the 10:00 recording. The plug-in turns
                // the span into file names, which go unchanged to StartDownloadFiles.
                Collection<string> names = download.GetDownloadFileNames(new[] { 1 },
                    new AsDateTime(Hd300Fixture.Day.AddHours(10)), new AsDateTime(Hd300Fixture.Day.AddHours(10).AddMinutes(4)), false, EXTENSION.N3R);
                List<DownloadEventArgs> progress = new List<DownloadEventArgs>();
                ManualResetEvent downloaded = new ManualResetEvent(false);
                download.DownloadEvent += (s, e) => { lock (progress) { progress.Add(e); } };
                // DownloadFinalEvent only sets the event; the outcome is read from the last
                // DownloadEvent.
                download.DownloadFinalEvent += (s, e) => downloaded.Set();
                string folder = Path.Combine(m_fx.Dir, "download");
                Directory.CreateDirectory(folder);
                download.StartDownloadFiles(names, folder, false, false, false);
                wait.Restart();
                // Waits in 20 ms slices and calls DoEvents between them, so queued window messages
                // are processed on this thread while the download runs, for at most 60 seconds.
                while (!downloaded.WaitOne(20) && wait.ElapsedMilliseconds < 60000)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                Assert.True(downloaded.WaitOne(0), "download did not finish");
                Assert.Equal(DownloadStatus.Succeeded, progress.Last().ResultDownloadFilesStatus);
                // Looks in all subfolders. Single throws unless the download left exactly one .h3r
                // file.
                string clip = Directory.GetFiles(folder, "*.h3r", SearchOption.AllDirectories).Single();
                byte[] body = File.ReadAllBytes(clip);
                // The file begins with an ASCII header line naming the model, serial and channel.
                // The second assert measures only the bytes after the first newline, that is, the
                // clip body.
                Assert.StartsWith("H3R HD300 REC0580001 ch1", Encoding.ASCII.GetString(body, 0, 30));
                Assert.Equal(240 * 256, body.Length - Array.IndexOf(body, (byte)'\n') - 1);
                // the clip sits in the recorder's subfolder (MultiDownloadFolder), which the check searches without the SD flag
                Assert.Equal(1, download.CheckFileNameINFolder(new Collection<string> { Path.GetFileName(clip) }, folder, false));
            }
            finally
            {
                // Log-off runs even when an assert fails, so the next test starts with no session.
                // The check after the block shows that log-off emptied Uid.
                recorder.RecorderLogOff(NetworkErrorStatus.ErrorNone);
                map.Dispose();
            }
            Assert.Equal(string.Empty, recorder.Uid);
        }

        /// <summary>
        /// The recorder log lists are read in a session of their own (log-on, lists, log-off); the network
        /// log's protocol and message codes are named from aplxml\LogNoList.xml, a refused log-on's link error
        /// with the recorder's error code.
        /// </summary>
        [Fact]
        public void Hd300ReadsTheRecorderLogs()
        {
            // The refused entry's log-on result is ignored; this call is what puts the LINK_ERR_02
            // line into the network log read below.
            m_fx.Equipment(m_fx.RefusedId).RecorderLogOn(LogOnCondition.Normal);
            IRecorderLogList logs = (IRecorderLogList)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "RecorderLogList").Command;
            // Returns 0 on success. EndGetLogList in the finally block ends that session, after
            // which the good recorder's Uid is empty.
            Assert.Equal(0, logs.BeginGetLogList());
            try
            {
                Collection<RecorderLog> errors, access, network;
                Assert.Equal(0, logs.GetErrorLogList(out errors));
                Assert.Equal("HDD1 smart warning", errors.Single().LogContent);
                // LocalTime must equal 09:00 of the day given in the device file's log line, so
                // the recorder's time comes back unshifted.
                Assert.Equal(Hd300Fixture.Day.AddHours(9), errors.Single().LogDate.LocalTime);
                Assert.Equal(0, logs.GetAccessLogList(out access));
                Assert.Contains(access, l => "Login admin" == l.LogContent);
                Assert.Equal(0, logs.GetNetworkLogList(out network));
                Assert.Contains(network, l => "HTTP" == l.LogProtocol && "Login" == l.LogContent);
                // The HTTP Login line comes from the session opened for these lists, and
                // LINK_ERR_02 comes from the refused log-on above.
                Assert.Contains(network, l => "HTTP" == l.LogProtocol && "LINK_ERR_02" == l.LogContent);
            }
            finally
            {
                logs.EndGetLogList();
            }
            Assert.Equal(string.Empty, m_fx.Equipment(m_fx.RecorderId).Uid);
        }

        /// <summary>
        /// Catalog info as the registration's device-info fetch (051 EquipmentCatalogSetting) asks it: the
        /// catalogue's CatalogInfo command reads the titles of the recorder's 16 channels and its summer time.
        /// </summary>
        [Fact]
        public void Hd300CatalogInfoReadsTheChannelTitlesAndSummerTime()
        {
            // The command is made from the equipment type by model and version, not from a
            // registered equipment. It therefore works on a bare connection with no log-on.
            ICatalogInfo catalog = (ICatalogInfo)EquipmentManager.Instance.GetEquipmentType("HD300", "1.00").NewTypeCommand("CatalogInfo");
            // Plain HTTP with no authentication, to the port the fixture recorded.
            HttpConnection connection = new HttpConnection(Hd300Fixture.RecorderIp, m_fx.HttpPort, false, HttpConnection.AuthenticationType.None);
            HdrInfoData titles = catalog.GetHdrInfo(connection, "HD300", "HD300", "HD300", null, null, false, null);
            Assert.Equal(CatalogInfoCallCgiResult.Success, titles.Result);
            Assert.Equal(16, titles.Items.Count);
            // Channel 1 carries the title from the cam line of the device file; channel 2 has no
            // cam line and its title is its number.
            Assert.Equal(new[] { "Shop", "2" }, titles.Items.Take(2).Select(t => t.CameraTitle).ToArray());
            // Summer time is read over the same connection; only success is checked.
            Assert.Equal(CatalogInfoCallCgiResult.Success, catalog.GetSummerInfo(connection).Result);
        }

        /// <summary>
        /// On an HD300 camera: the camera commands Equipments.xml lists act on the head of the recorder's channel 1
        /// in the stand-in, in the session the live holds: a pan/tilt step up and its stop, then the recall of the
        /// preset stored on the camera (the preset set finds the session held and sends in it).
        /// </summary>
        [Fact]
        public void Hd300CameraControlMovesTheChannelHead()
        {
            Hd300Component recorder = m_fx.Equipment(m_fx.RecorderId);
            // Looks a command up by name on the recorder and fails the test unless the lookup
            // status is Ok.
            Func<string, ICommand> command = name =>
            {
                CommandInfo info = EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, name);
                Assert.Equal(CommandStatus.Ok, info.CommandStatus);
                return info.Command;
            };
            Assert.Equal(LogOnResult.OK, recorder.RecorderLogOn(LogOnCondition.Normal));
            try
            {
                ICameraPanTilt panTilt = (ICameraPanTilt)command("CameraPanTilt");
                // Moves channel 1 up and then stops it. WaitFor blocks until the process prints
                // the head's position after the stop: pan 0, tilt 4, zoom 1.
                panTilt.Up(1, 0);
                panTilt.End(1);
                m_fx.WaitFor(Hd300Fixture.RecorderIp + " ptz ch1 pan=0 tilt=4 zoom=1 ");
                ((ICameraPresetSet)command("CameraSet")).PresetSet(1, 3, 0);
                m_fx.WaitFor(Hd300Fixture.RecorderIp + " ptz ch1 pan=40 tilt=-12 zoom=4 ");
            }
            finally
            {
                recorder.RecorderLogOff(NetworkErrorStatus.ErrorNone);
            }
        }

        /// <summary>A wrong password is refused with the user error (AS60_ERR "02") and leaves no session.</summary>
        [Fact]
        public void Hd300LogOnWithAWrongPasswordIsRefused()
        {
            Hd300Component refused = m_fx.Equipment(m_fx.RefusedId);
            // The refused entry shares address and ports with the good one, so only the password
            // decides the result. Uid is left null or empty.
            Assert.Equal(LogOnResult.USER_ERR, refused.RecorderLogOn(LogOnCondition.Normal));
            Assert.True(string.IsNullOrEmpty(refused.Uid));
        }

        /// <summary>The status page must list all 32 channel lines: a reply cut short is a communication error.</summary>
        [Fact]
        public void Hd300StatusWithMissingChannelLinesIsACommunicationError()
        {
            // Only REC_01CH to REC_16CH are written; the format pads each number to two digits.
            // The channel lines above 16 are therefore missing, while every other key is present.
            StringBuilder page = new StringBuilder("LIVE_PLAY=0\r\nREC=1\r\n");
            for (int ch = 1; ch <= 16; ch++)
            {
                page.AppendFormat("REC_{0:00}CH=1\r\n", ch);
            }
            page.Append("COPY=0\r\nBUSY=0\r\nDELETE=0\r\nALARM=0\r\nERR=0\r\nALARM_MSGNO=0\r\nPLAY_MODE=0\r\nPLAY_SPEED=1\r\n");
            page.Append("SD_DATA=0\r\nSD_BTN=0\r\nEM_REC=0\r\nALM_SUS=0\r\nPLAY_SDMODE=0\r\n");
            // The analyzer is called directly with an OK HTTP status, so the CommunicationError
            // can only come from the short page text.
            StatusInfoData status = (StatusInfoData)new StatusCgiRetAnalyzer().Analyze(page.ToString(), System.Net.HttpStatusCode.OK, false);
            Assert.Equal(StatusResultInfo.CommunicationError, status.StatusResultInfo);
        }
    }
}
