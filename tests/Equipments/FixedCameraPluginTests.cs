/*
 * IndependentCameraFixture starts DeviceStandIn.exe with a data file describing one camera and
 * waits for its "ready" line. It then copies the backup databases and adds two camera rows, with
 * the right and a wrong password, that point at the process's HTTP and FTP ports. Finally it
 * initialises AsLogicMain so EquipmentManager builds the plug-ins. A background thread collects
 * the process's later output into Output, and Saw polls it so tests can confirm which requests the
 * camera got. FixedCameraFixture supplies the address, catalogue, compression and stream, and the
 * tests drive log-on retry, zoom and AUX and check the output and the network error log.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Xunit;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// A camera of the device stand-in (digest log-on) registered as an independent camera of the
    /// given catalogue twice in the database (the right and a wrong password), loaded as the service
    /// does it: AsLogicMain reads the devices into EquipmentManager, which makes each plug-in from
    /// aplxml\Equipments.xml. The stand-in's output lines are kept to see what the camera did.
    /// </summary>
    public abstract class IndependentCameraFixture : IDisposable
    {
        public const string Password = "cam17pass";
        public readonly string CameraIp, Dir = Path.Combine(Path.GetTempPath(), "eqcam_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each call returns a loopback port the system picked and then released.
        /// </summary>
        public readonly int HttpPort = FreePort(), FtpPort = FreePort();
        public readonly List<string> Output = new List<string>();
        public int CameraId { get; private set; }
        public int RefusedId { get; private set; }
        private readonly Process m_standIn;
        private readonly string m_catalog, m_disp;
        private readonly CompressType m_compress;
        private readonly StreamType m_stream;
        private readonly int m_resolution;

        /// <param name="resolution">the camera's JPEG resolution setting (T_MCAMERA; 0: none)</param>
        /// <param name="deviceLines">more data-file lines of the device (settings)</param>
        protected IndependentCameraFixture(string ip, string catalog, string disp, CompressType compress, StreamType stream, int resolution = 0, params string[] deviceLines)
        {
            m_resolution = resolution;
            CameraIp = ip;
            m_catalog = catalog;
            m_disp = disp;
            m_compress = compress;
            m_stream = stream;
            Directory.CreateDirectory(Dir);
            string data = Path.Combine(Dir, "devices.txt");
            // The first line describes the camera with user admin, Password and digest log-on. Any
            // deviceLines follow it in the order given.
            File.WriteAllLines(data, new[] { "device camera " + CameraIp + " " + disp + " 1.00 CAM0170001 02-00-00-00-17-01 admin " + Password + " digest" }.Concat(deviceLines));
            string exe = Path.Combine(Path.GetDirectoryName(typeof(IndependentCameraFixture).Assembly.Location), "DeviceStandIn.exe");
            // Arguments: the HTTP port, the quoted data-file path, the FTP port, and a fourth
            // newly picked port.
            string args = string.Format("{0} \"{1}\" {2} {3}", HttpPort, data, FtpPort, FreePort());
            // Type.GetType("Mono.Runtime") is non-null only under Mono. In that case the exe runs
            // through the mono command with its quoted path first.
            bool mono = null != Type.GetType("Mono.Runtime");
            m_standIn = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            // Lines before "ready" are read and discarded, so they never reach Output.
            while (null != (line = m_standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            // A null line means the output ended without "ready", which is treated as a failed
            // start.
            if (null == line)
            {
                throw new InvalidOperationException("the device stand-in did not start: " + exe);
            }
            // Output is locked here and in Saw, because this thread adds lines while tests read
            // them.
            new Thread(() => { string l; while (null != (l = m_standIn.StandardOutput.ReadLine())) { lock (Output) { Output.Add(l); } } }) { IsBackground = true }.Start();

            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            EquipmentModel camera = Camera("Gate camera", Password);
            EquipmentModel refused = Camera("Gate camera (old password)", "not-" + Password);
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref camera));
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref refused));
            CameraId = camera.EquipmentId;
            RefusedId = refused.EquipmentId;
            new AsLogicMain(AsLogicMain.AppType.Service).Initialize();
        }

        /// <summary>
        /// Builds a Camera row with one channel-1 camera that carries the fixture's compression,
        /// stream and resolution, with digest log-on and both ports.
        /// </summary>
        private EquipmentModel Camera(string name, string password)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = m_catalog;
            eq.DispCatalogName = m_disp;
            eq.BaseCatalogName = m_catalog;
            eq.VersionNo = "1.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)DBEquipmentType.Camera;
            eq.IPAddress = CameraIp;
            eq.HttpPortNo = HttpPort;
            eq.FtpPortNo = FtpPort;
            eq.MacAddress = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = password;
            eq.Authentication = HttpConnection.AuthenticationType.Digest;
            eq.TimeZoneArea = "";
            eq.CameraList = new SortedList<int, CameraModel>();
            CameraModel cam = new CameraModel();
            cam.CameraName = name;
            cam.ChannelId = 1;
            cam.CatalogName = m_catalog;
            cam.DispCatalogName = m_disp;
            cam.BaseCatalogName = m_catalog;
            cam.VersionNo = "1.00";
            cam.GetTarget = 1;
            cam.CompressType = (int)m_compress;
            cam.StreamType = (int)m_stream;
            cam.ResolutionType = m_resolution;
            cam.CameraLogId = "";
            cam.CameraLogPass = "";
            cam.IPAddress = CameraIp;
            cam.HttpPortNo = HttpPort;
            cam.CipherKey = "";
            cam.FourStreamChName = "";
            eq.CameraList.Add(1, cam);
            return eq;
        }

        /// <summary>Waits a little for a stand-in output line that contains all the given words.</summary>
        public bool Saw(params string[] words)
        {
            // Polls up to 50 times at 100 ms, about 5 s. A line matches only if it contains every
            // word, and since Output is never cleared, lines from earlier in the fixture's life
            // also count.
            for (int i = 0; i < 50; i++)
            {
                lock (Output)
                {
                    if (Output.Any(l => words.All(l.Contains)))
                    {
                        return true;
                    }
                }
                Thread.Sleep(100);
            }
            return false;
        }

        public void Dispose()
        {
            // The process is killed only if it is still running, and the fixture waits up to 5 s
            // for it to exit.
            if (!m_standIn.HasExited)
            {
                m_standIn.Kill();
                m_standIn.WaitForExit(5000);
            }
            // An IOException, for example from a file still in use, is ignored and leaves the
            // folder behind.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        private static int FreePort()
        {
            // Port 0 makes the system choose a free loopback port. The listener stops at once so
            // the number can be handed to the process.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>The fixed camera (H.264, which it carries on streams 3 and 4).</summary>
    public sealed class FixedCameraFixture : IndependentCameraFixture
    {
        /// <summary>
        /// Resolution stays at its default of 0, and no extra device lines are passed.
        /// </summary>
        public FixedCameraFixture()
            : base("127.0.0.35", "IND_FIXED_CAMERA", "FIXED_CAMERA", CompressType.H264, StreamType.Stream3)
        {
        }
    }

    [Collection("AsDB databases")]
    public class FixedCameraPluginTests : IClassFixture<FixedCameraFixture>
    {
        private readonly FixedCameraFixture m_fx;

        public FixedCameraPluginTests(FixedCameraFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The fixed camera made by EquipmentManager logs on (digest) through its log-on retry, as
        /// the forced stop of a view starts it, gets a UID, then zooms to tele and switches its AUX
        /// output on through the commands of Equipments.xml.
        /// </summary>
        [Fact]
        public void FixedCameraLogsOnZoomsAndSwitchesAux()
        {
            FixedCameraComponent camera = (FixedCameraComponent)EquipmentManager.Instance.Equipments[m_fx.CameraId];
            // Waits through the retry for an Ok result before using the commands.
            Assert.Equal(LogOnResult.Ok, LogOnThroughRetry(camera, LogOnResult.Ok));
            Assert.False(string.IsNullOrEmpty(camera.LogOnInfo.Uid));
            Assert.Equal(Delivery.AutoUnicast, camera.LogOnInfo.Delivery);

            ICameraZoom zoom = (ICameraZoom)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraZoom").Command;
            // Tele followed by End must leave a process output line with this camera's address,
            // "ptz" and "zoom=2".
            zoom.Tele(1, 0);
            zoom.End(1);
            Assert.True(m_fx.Saw(m_fx.CameraIp, "ptz", "zoom=2"), "the camera did not zoom");

            ICameraAux aux = (ICameraAux)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraAux").Command;
            aux.On(1, 1);
            Assert.True(m_fx.Saw(m_fx.CameraIp, "ptz", "aux=on"), "the AUX output did not switch on");
        }

        /// <summary>
        /// A wrong camera password is refused as a user error: no UID, and the network fault log
        /// holds the camera user error for this device.
        /// </summary>
        [Fact]
        public void FixedCameraLogOnWithAWrongPasswordIsRefusedAndLogged()
        {
            FixedCameraComponent refused = (FixedCameraComponent)EquipmentManager.Instance.Equipments[m_fx.RefusedId];
            // The wrong password must end the retry as UserAttestationError rather than Ok.
            Assert.Equal(LogOnResult.UserAttestationError, LogOnThroughRetry(refused, LogOnResult.UserAttestationError));
            Assert.True(string.IsNullOrEmpty(refused.LogOnInfo.Uid));

            Collection<LogInfoModel> logs = new Collection<LogInfoModel>();
            // GetNetworkErrorLog returns 0 on success and fills logs through ref. An entry must
            // carry RefusedId and "NW_LOG_CAMERAUSER_ERR".
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.GetNetworkErrorLog(true, ref logs));
            Assert.Contains(logs, l => l.EquipmentId == m_fx.RefusedId && l.LogContents == "NW_LOG_CAMERAUSER_ERR");
        }

        /// <summary>Starts the log-on retry and waits (10 s at most) for the expected result, then stops it.</summary>
        private static LogOnResult LogOnThroughRetry(FixedCameraComponent camera, LogOnResult expected)
        {
            // The retry starts from the current result and is polled up to 100 times at 100 ms.
            // StopLogOnRetry runs whether or not the expected result arrived, and the last result
            // is returned for the caller's assert.
            camera.StartLogOnRetry(camera.LogOnInfo.Result);
            for (int i = 0; i < 100 && camera.LogOnInfo.Result != expected; i++)
            {
                Thread.Sleep(100);
            }
            camera.StopLogOnRetry();
            return camera.LogOnInfo.Result;
        }
    }
}
