using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Xunit;
using LogOnResult = Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K.LogOnResult;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// A camera of the device stand-in (digest log-on, audio in and out) registered twice as an
    /// independent camera of the given catalogue (H.264 stream 1; the right and a wrong password) and
    /// loaded as the service does it: AsLogicMain reads it into EquipmentManager, which makes the
    /// plug-in from Equipments.xml. Dispose stops the plug-ins' threads and the stand-in.
    /// </summary>
    public abstract class StandInCameraFixture : IDisposable
    {
        public readonly string Ip, Password;
        public readonly int HttpPort = FreePort();
        public readonly List<string> Output = new List<string>();
        public readonly int CameraId, RefusedId;
        private readonly Process m_standIn;
        private readonly string m_catalog, m_disp, m_dir = Path.Combine(Path.GetTempPath(), "standincam_" + Guid.NewGuid().ToString("N"));

        protected StandInCameraFixture(string ip, string catalog, string disp, string password)
        {
            Ip = ip;
            Password = password;
            m_catalog = catalog;
            m_disp = disp;
            Directory.CreateDirectory(m_dir);
            string data = Path.Combine(m_dir, "devices.txt");
            File.WriteAllLines(data, new[] { "device camera " + Ip + " " + disp + " 1.00 CAM0000001 02-00-00-00-00-01 admin " + Password + " digest", "prop AUDIO - inout" });
            string exe = Path.Combine(Path.GetDirectoryName(typeof(StandInCameraFixture).Assembly.Location), "DeviceStandIn.exe");
            m_standIn = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" {3} {4}", exe, HttpPort, data, FreePort(), FreePort()))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            while (null != (line = m_standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            Assert.Equal("ready", line);
            new Thread(() => { string l; while (null != (l = m_standIn.StandardOutput.ReadLine())) { lock (Output) { Output.Add(l); } } }) { IsBackground = true }.Start();

            Capabilities(disp, "Zoom=1\r\n");

            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup"), "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            EquipmentModel camera = Camera("Lobby camera", Password);
            EquipmentModel refused = Camera("Lobby camera (old password)", "not-" + Password);
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref camera));
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref refused));
            CameraId = camera.EquipmentId;
            RefusedId = refused.EquipmentId;
            new AsLogicMain(AsLogicMain.AppType.Service).Initialize();
        }

        private EquipmentModel Camera(string name, string password)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = eq.BaseCatalogName = m_catalog;
            eq.DispCatalogName = m_disp;
            eq.VersionNo = "1.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)DBEquipmentType.Camera;
            eq.IPAddress = Ip;
            eq.HttpPortNo = HttpPort;
            eq.MacAddress = eq.TimeZoneArea = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = password;
            eq.Authentication = HttpConnection.AuthenticationType.Digest;
            eq.CameraList = new SortedList<int, CameraModel>();
            CameraModel cam = new CameraModel();
            cam.CameraName = name;
            cam.ChannelId = 1;
            cam.CatalogName = cam.BaseCatalogName = m_catalog;
            cam.DispCatalogName = m_disp;
            cam.VersionNo = "1.00";
            cam.GetTarget = 1;
            cam.CompressType = (int)CompressType.H264;
            cam.StreamType = (int)StreamType.Stream1;
            cam.CameraLogId = cam.CameraLogPass = cam.CipherKey = cam.FourStreamChName = "";
            cam.IPAddress = Ip;
            cam.HttpPortNo = HttpPort;
            eq.CameraList.Add(1, cam);
            return eq;
        }

        /// <summary>The model's functions, as the setup program writes them to capabilityinfo.xml.</summary>
        public static void Capabilities(string disp, string data)
        {
            CapabilityInfoItem model = new CapabilityInfoItem { Name = disp, Version = "1.00", Data = data };
            string file = ConstantManager.GetApplicationXmlPath() + "\\capabilityinfo.xml";
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                new XmlSerializer(typeof(CapabilityInfoItem[])).Serialize(fs, new[] { model });
            }
            CapabilityInfoManager.Instance.Load();
            File.Delete(file);
        }

        /// <summary>Waits a little for a stand-in output line that contains all the given words.</summary>
        public bool Saw(params string[] words)
        {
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
            foreach (IDisposable plugin in EquipmentManager.Instance.Equipments.Values.OfType<IDisposable>())
            {
                plugin.Dispose();
            }
            if (!m_standIn.HasExited)
            {
                m_standIn.Kill();
                m_standIn.WaitForExit(5000);
            }
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// A camera's preset entry as the programs' preset registration drives it: the head is zoomed in and
    /// its position entered under preset 3, zoomed out, and preset 3 recalled; then it is zoomed out again
    /// to where it was and the stand-in lines of the run are dropped. Returns the entry's result; entered,
    /// moved and recalled are the head positions the stand-in printed after each step.
    /// </summary>
    public static class PresetEntryRun
    {
        public static object EnterZoomOutAndRecall(int cameraId, string ip, List<string> output, out string entered, out string moved, out string recalled)
        {
            Func<string, object> command = name => EquipmentManager.Instance.QueryCommand(cameraId, name).Command;
            ICameraZoom zoom = (ICameraZoom)command("CameraZoom");
            int start;
            lock (output) { start = output.Count; }
            zoom.Tele(1, 0);
            zoom.End(1);
            entered = Head(ip, output);
            object result = ((ICameraPresetEntry)command("CameraEntry")).PresetEntry(1, 3, 0, "Gate");
            zoom.Wide(1, 0);
            zoom.End(1);
            moved = Head(ip, output);
            ((ICameraPresetSet)command("CameraSet")).PresetSet(1, 3, 0);
            recalled = Head(ip, output);
            zoom.Wide(1, 0);
            zoom.End(1);
            Head(ip, output);
            lock (output) { output.RemoveRange(start, output.Count - start); }
            return result;
        }

        /// <summary>The head position in the last line the stand-in printed, once it has printed nothing new for a while.</summary>
        private static string Head(string ip, List<string> output)
        {
            int count = -1;
            for (int i = 0; i < 50; i++)
            {
                Thread.Sleep(200);
                lock (output)
                {
                    string last = output.LastOrDefault(l => l.Contains(ip + " ptz ch1"));
                    if (null != last && count == output.Count)
                    {
                        return last.Substring(last.IndexOf("ch1"));
                    }
                    count = output.Count;
                }
            }
            return null;
        }
    }

    /// <summary>The 4K2K camera.</summary>
    public sealed class Camera4K2KFixture : StandInCameraFixture
    {
        public Camera4K2KFixture()
            : base("127.0.0.21", "IND_CAMERA_4K2K", "CAMERA_4K2K", "cam21pass")
        {
        }

        public Camera4K2KComponent this[int id]
        {
            get { return (Camera4K2KComponent)EquipmentManager.Instance.Equipments[id]; }
        }
    }

    [Collection("AsDB databases")]
    public class Camera4K2KPluginTests : IClassFixture<Camera4K2KFixture>
    {
        private readonly Camera4K2KFixture m_fx;

        public Camera4K2KPluginTests(Camera4K2KFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The 4K2K camera made by EquipmentManager logs on to stream 1 (digest) and gets a UID; its
        /// CameraStatus command then reports the camera's audio mode from the status CGI sent with
        /// that UID, and its CameraZoom command zooms the camera to tele.
        /// </summary>
        [Fact]
        public void Camera4K2KLogsOnReadsItsStatusAndZooms()
        {
            Camera4K2KComponent camera = m_fx[m_fx.CameraId];
            EncoderChInfo ch = camera.EncoderChDictionary[1];
            camera.LogOn(ch, AreaLayoutType.Normal, AreaQuoridorType.Normal);
            Assert.Equal(LogOnResult.Ok, ch.LogOnInfo.Result);
            Assert.False(string.IsNullOrEmpty(ch.LogOnInfo.Uid));
            Assert.Equal(2, ch.StreamType);

            camera.StartAudioStatus(ch);
            ICameraStatus status = (ICameraStatus)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraStatus").Command;
            CameraAudioInfo audio = status.GetAudioInfo(1);
            for (int i = 0; i < 50 && audio.Result != CameraAudioResult.Success; i++)
            {
                Thread.Sleep(100);
                audio = status.GetAudioInfo(1);
            }
            camera.StopAudioStatus(ch);
            Assert.Equal(CameraAudioResult.Success, audio.Result);
            Assert.Equal(AudioMode.InOut, audio.AudioMode);

            ICameraZoom zoom = (ICameraZoom)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraZoom").Command;
            zoom.Tele(1, 0);
            zoom.End(1);
            Assert.True(m_fx.Saw(m_fx.Ip, "ptz", "zoom=2"), "the camera did not zoom");
        }

        /// <summary>
        /// Preset entry: the 4K2K camera in crop mode on stream 2 (as its log-on answer "ImageCaptureMode=crop"
        /// sets it) enters its head position under a preset, which the preset recall brings back.
        /// </summary>
        [Fact]
        public void Camera4K2KEntersAPresetThatItsRecallBringsBack()
        {
            StandInCameraFixture.Capabilities("CAMERA_4K2K", "Zoom=1\r\nPreset=1\r\nPresetNumber=16\r\n");
            Camera4K2KComponent camera = m_fx[m_fx.CameraId];
            EncoderChInfo ch = camera.EncoderChDictionary[1];
            camera.LogOn(ch, AreaLayoutType.Normal, AreaQuoridorType.Normal);
            ImageCapture mode = ch.LogOnInfo.ImageCaptureMode;
            ch.LogOnInfo.ImageCaptureMode = ImageCapture.ModeCrop;
            string entered, moved, recalled;
            object result;
            try
            {
                result = PresetEntryRun.EnterZoomOutAndRecall(m_fx.CameraId, m_fx.Ip, m_fx.Output, out entered, out moved, out recalled);
            }
            finally
            {
                ch.LogOnInfo.ImageCaptureMode = mode;
            }
            Assert.Equal(PresetEntryResult.Success, ((PresetEntryInfoCommon)result).Result);
            Assert.NotEqual(entered, moved);
            Assert.Equal(entered, recalled);
        }

        /// <summary>
        /// The log-on answer's refusals: a negative UID names the reason, an unknown delivery and a
        /// 401 with an unregistered certificate are no log-on.
        /// </summary>
        [Fact]
        public void Camera4K2KLogOnAnswerRefusalsAreMapped()
        {
            LogOnCgiRetAnalyzer analyzer = new LogOnCgiRetAnalyzer();
            Assert.Equal(LogOnResult.StreamTypeMismatchError, ((LogOnInfo)analyzer.Analyze("UID=-2\r\n", HttpStatusCode.OK, false)).Result);
            LogOnInfo unknown = (LogOnInfo)analyzer.Analyze("UID=7\r\nImageFormat=h264\r\nsDelivery=broadcast\r\n", HttpStatusCode.OK, false);
            Assert.Equal(LogOnResult.NG, unknown.Result);
            Assert.Equal(LogOnResult.AuthenticationErr, ((LogOnInfo)analyzer.Analyze(string.Empty, HttpStatusCode.Unauthorized, true)).Result);
        }

        /// <summary>A wrong camera password is refused as a user error and leaves no UID.</summary>
        [Fact]
        public void Camera4K2KLogOnWithAWrongPasswordIsRefused()
        {
            Camera4K2KComponent refused = m_fx[m_fx.RefusedId];
            EncoderChInfo ch = refused.EncoderChDictionary[1];
            refused.LogOn(ch, AreaLayoutType.Normal, AreaQuoridorType.Normal);
            Assert.Equal(LogOnResult.UserAttestationError, ch.LogOnInfo.Result);
            Assert.True(string.IsNullOrEmpty(ch.LogOnInfo.Uid));
        }
    }
}
