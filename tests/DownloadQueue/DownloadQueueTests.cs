using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.ASMDownloadQueue;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data;
using Lorvolin.Bus.Tests.Equipments;
using Xunit;

namespace Lorvolin.Bus.Tests.DownloadQueue
{
    /// <summary>
    /// The download queue (019 ASMDownloadQueue): jobs arrive over the WcfDownloadQueue
    /// contract and DownloadQueueModel runs them one at a time through the device plug-ins.
    /// MainWindow (WPF) can't be made here, so the test does what its handlers do: the host is
    /// opened as DownloadQueueServerWcfCtrl opens it and each call is run on one thread (the test
    /// thread, standing for the window's) as MainWindow's Dispatcher.Invoke runs it.
    /// </summary>
    [Collection("AsDB databases")]
    public class DownloadQueueTests
    {
        private const string RecorderIp = "127.0.0.19", Password = "rec19pass";
        private static readonly DateTime Day = DateTime.Today.AddDays(-1);

        /// <summary>
        /// Two jobs queued by the console's client: the first starts at once, the second waits;
        /// cancelling the running first one starts the second, which is fetched from the recorder
        /// stand-in and saved under its save name; the queue then ends.
        /// </summary>
        [Fact]
        public void TwoJobsQueuedOverWcfRunInOrderAndTheCancelledOneMakesWayForTheOther()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dq019_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Process standIn = StartRecorder(dir, out int httpPort, out int ftpPort);
            var ui = new BlockingCollection<Action>();
            var events = new List<string>();
            EventHandler<DownloadQueueEventArgs> onQueued = (s, e) => events.Add("queued " + e.Data.SaveFileName);
            EventHandler<DownloadQueueEventArgs> onSuccess = (s, e) => events.Add(e.Status + " " + e.Data.SaveFileName);
            EventHandler<DownloadQueueEventArgs> onFail = (s, e) => events.Add(e.Status + " " + e.Data.SaveFileName);
            EventHandler<DownloadQueueEventArgs> onEnd = (s, e) => events.Add("end");
            DownloadQueueModel model = DownloadQueueModel.Instance;
            model.QueueingEvent += onQueued;
            model.DownloadSuccessEvent += onSuccess;
            model.DownloadFailEvent += onFail;
            model.DownloadEndEvent += onEnd;

            // MainWindow's handlers, each run on the "window" thread and waited for (Dispatcher.Invoke)
            ServerImpl.DelegateSvDownloadInformationNtyEvent onJob = data => OnWindow(ui, () => model.Add(new DownloadInformationModel(
                data.equipmentID, data.dirPath, data.saveFileName, data.downloadFileName,
                data.fileType == 1 ? DownloadInformationModel.FileTypes.MP4 : DownloadInformationModel.FileTypes.N3R,
                data.viewerFlg, data.audioFlg, data.reservedSDFlg, data.recorderName, data.cameraName, data.downloadList, data.uid)));
            ServerImpl.DelegateSvQueueingCountReqEvent onCount = () =>
            {
                SvQueueingCountReqDataRes res = null;
                OnWindow(ui, () => res = new SvQueueingCountReqDataRes { registCount = model.QueueingNum, freeCount = model.QueueingMax - model.QueueingNum });
                return res;
            };
            ServerImpl.SvDownloadInformationNtyEvent += onJob;
            ServerImpl.SvQueueingCountReqEvent += onCount;

            // as DownloadQueueServerWcfCtrl opens the host (017's client URL form)
            string url = "net.tcp://localhost:" + DevicePluginFixture.FreePort() + "/ASMDownloadQueue/";
            var host = new ServiceHost(typeof(ServerImpl));
            DuplexChannelFactory<IServer> factory = null;
            try
            {
                var nettcp = new NetTcpBinding(SecurityMode.Transport);
                nettcp.ReceiveTimeout = TimeSpan.MaxValue;
                host.AddServiceEndpoint(typeof(IServer), nettcp, url);
                host.Open();
                int recorderId = RegisterRecorder(httpPort, ftpPort);
                // App's start-up, then the file names as the console asks the plug-in for them
                EquipmentInitializer.Initialize();
                IFtpDownload names = (IFtpDownload)EquipmentManager.Instance.QueryCommand(recorderId, "Download").Command;
                string first = names.GetDownloadFileNames(new[] { 1 }, new AsDateTime(Day.AddHours(10)), new AsDateTime(Day.AddHours(10).AddMinutes(4)), false, EXTENSION.N3R).Single();
                string second = names.GetDownloadFileNames(new[] { 2 }, new AsDateTime(Day.AddHours(10).AddMinutes(5)), new AsDateTime(Day.AddHours(10).AddMinutes(9)), false, EXTENSION.N3R).Single();

                // the console (017 DownloadQueueClientWcfCtrl) on its own thread: Initialize, the
                // free places, then one SvDownloadInformationNty per file. Mono's
                // DuplexChannelFactory(callback) leaves Endpoint null, so binding and address go to
                // the constructor.
                factory = new DuplexChannelFactory<IServer>(new ClientImpl(), new NetTcpBinding(), new EndpointAddress(url));
                IServer proxy = factory.CreateChannel();
                int freeBefore = -1;
                Task console = Task.Run(() =>
                {
                    try
                    {
                        proxy.Initialize();
                        freeBefore = proxy.SvQueueingCountReq().freeCount;
                        proxy.SvDownloadInformationNty(Job(recorderId, dir, first, "first.n3r", "cam1"));
                        proxy.SvDownloadInformationNty(Job(recorderId, dir, second, "second.n3r", "cam2"));
                    }
                    finally
                    {
                        // Mono's net.tcp duplex client leaves an ambient transaction on its thread
                        System.Transactions.Transaction.Current = null;
                    }
                });
                // the window thread takes the calls; the plug-in's results are not pumped yet, so
                // both jobs are in the queue before the first one reports
                Stopwatch wait = Stopwatch.StartNew();
                while (!console.IsCompleted && wait.ElapsedMilliseconds < 30000)
                {
                    if (ui.TryTake(out Action call, 20)) call();
                }
                Assert.True(console.IsCompleted, "the console's calls did not return");
                console.GetAwaiter().GetResult();
                Assert.Equal(model.QueueingMax, freeBefore);

                List<DownloadInformationModel> records = model.GetRecordList(0, 10);
                Assert.Equal(new[] { "first.n3r", "second.n3r" }, records.Select(r => r.SaveFileName).ToArray());
                Assert.Equal(new[] { DownloadInformationModel.DownloadResults.Loading, DownloadInformationModel.DownloadResults.NotYet },
                    records.Select(r => r.DownloadResult).ToArray());

                // the list's cancel button (DownloadQueueingContentViewModel.CancelDownload) on the running job
                model.ChangeToCancel(new List<string> { records[0].Id });
                Assert.Equal(DownloadInformationModel.DownloadResults.Canceled, model.GetRecord(records[0].Id).DownloadResult);
                Assert.Equal(DownloadInformationModel.DownloadResults.Loading, model.GetRecord(records[1].Id).DownloadResult);

                // the window's message loop: the plug-in's events reach the model
                wait.Restart();
                while (!events.Contains("end") && wait.ElapsedMilliseconds < 60000)
                {
                    if (ui.TryTake(out Action call, 20)) call();
                    System.Windows.Forms.Application.DoEvents();
                }
                Assert.Equal(new[] { "queued first.n3r", "queued second.n3r", "DownloadOK second.n3r", "end" }, events.ToArray());
                Assert.Equal(DownloadInformationModel.DownloadResults.Canceled, model.GetRecord(records[0].Id).DownloadResult);
                Assert.Equal(DownloadInformationModel.DownloadResults.OK, model.GetRecord(records[1].Id).DownloadResult);

                // the second clip is saved under its save name (MultiDownloadFolder: a folder per recorder)
                string saved = Path.Combine(dir, RecorderIp, "second.n3r");
                Assert.True(File.Exists(saved), "not saved: " + saved);
                Assert.StartsWith("N3R ND400 REC0190001 ch2", Encoding.ASCII.GetString(File.ReadAllBytes(saved), 0, 30));
                Assert.False(File.Exists(Path.Combine(dir, RecorderIp, "first.n3r")));

                // the cancelled job still counts in the queue, as the console is told
                Task<SvQueueingCountReqDataRes> count = Task.Run(() =>
                {
                    try { return proxy.SvQueueingCountReq(); }
                    finally { System.Transactions.Transaction.Current = null; }
                });
                wait.Restart();
                while (!count.IsCompleted && wait.ElapsedMilliseconds < 30000)
                {
                    if (ui.TryTake(out Action call, 20)) call();
                }
                Assert.True(count.IsCompleted, "SvQueueingCountReq did not return");
                Assert.Equal(1, count.Result.registCount);
                Assert.Equal(model.QueueingMax - 1, count.Result.freeCount);
            }
            finally
            {
                // leave the singleton queue empty for other tests
                model.ChangeToCancel(null);
                model.Delete(model.GetRecordList(0, model.RecordTotalNum).Select(r => r.Id).ToList());
                model.QueueingEvent -= onQueued;
                model.DownloadSuccessEvent -= onSuccess;
                model.DownloadFailEvent -= onFail;
                model.DownloadEndEvent -= onEnd;
                ServerImpl.SvDownloadInformationNtyEvent -= onJob;
                ServerImpl.SvQueueingCountReqEvent -= onCount;
                ServerImpl.Clients.Clear();
                if (factory != null) factory.Abort();
                host.Abort();
                System.Transactions.Transaction.Current = null;
                if (!standIn.HasExited)
                {
                    standIn.Kill();
                    standIn.WaitForExit(5000);
                }
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        /// <summary>Runs the call on the window thread and waits for it, as Dispatcher.Invoke does.</summary>
        private static void OnWindow(BlockingCollection<Action> ui, Action call)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            ui.Add(() =>
            {
                try { call(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            if (!done.Wait(30000)) throw new TimeoutException("the window thread did not run the call");
            if (error != null) throw new InvalidOperationException("window call failed", error);
        }

        /// <summary>A job as 017 DownloadCommonControl.DownloadQueueing sends it (no viewer, audio or SD list).</summary>
        private static SvDownloadInformationNtyData Job(int equipmentId, string dir, string fileName, string saveName, string camera)
        {
            return new SvDownloadInformationNtyData
            {
                equipmentID = equipmentId,
                dirPath = dir,
                downloadFileName = fileName,
                saveFileName = saveName,
                recorderName = "Store",
                cameraName = camera,
                fileType = 0,
                downloadList = null,
                uid = "",
            };
        }

        /// <summary>The device stand-in with an ND400 recorder holding a clip on channels 1 and 2.</summary>
        private static Process StartRecorder(string dir, out int httpPort, out int ftpPort)
        {
            string data = Path.Combine(dir, "devices.txt");
            File.WriteAllLines(data, new[]
            {
                "device recorder " + RecorderIp + " ND400 2.00 REC0190001 02-00-00-00-19-01 admin " + Password + " none",
                "channels 16",
                "recording 1 " + Day.AddHours(10).ToString("s") + " 600 SCH",
                "recording 2 " + Day.AddHours(10).AddMinutes(5).ToString("s") + " 300 EMR",
            });
            httpPort = DevicePluginFixture.FreePort();
            ftpPort = DevicePluginFixture.FreePort();
            string exe = Path.Combine(Path.GetDirectoryName(typeof(DownloadQueueTests).Assembly.Location), "DeviceStandIn.exe");
            string args = string.Format("{0} \"{1}\" {2} {3}", httpPort, data, ftpPort, DevicePluginFixture.FreePort());
            Process standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true });
            string line;
            while (null != (line = standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            if (null == line)
            {
                throw new InvalidOperationException("the device stand-in did not start: " + exe);
            }
            new Thread(() => { while (null != standIn.StandardOutput.ReadLine()) { } }) { IsBackground = true }.Start();
            return standIn;
        }

        /// <summary>Fresh template databases with the recorder in them, reached over the ASDB remote object.</summary>
        private static int RegisterRecorder(int httpPort, int ftpPort)
        {
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup"), "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = "ND400";
            eq.DispCatalogName = "ND400";
            eq.BaseCatalogName = "ND400";
            eq.VersionNo = "2.00";
            eq.EquipmentName = "Store";
            eq.EquipmentType = (int)DBEquipmentType.Recorder;
            eq.IPAddress = RecorderIp;
            eq.HttpPortNo = httpPort;
            eq.FtpPortNo = ftpPort;
            eq.MacAddress = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = Password;
            eq.TimeZoneArea = "";
            eq.CameraList = new SortedList<int, CameraModel>();
            for (int ch = 1; ch <= 2; ch++)
            {
                CameraModel cam = new CameraModel();
                cam.CameraName = "cam" + ch;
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
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref eq));
            return eq.EquipmentId;
        }
    }
}
