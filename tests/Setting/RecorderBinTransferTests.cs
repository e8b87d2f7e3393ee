using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.Setting
{
    /// <summary>
    /// The recording setup's transfer (017 console): the registration reads a recorder's serial
    /// number and camera licence count, then fetches its setting file over its log-on session (051
    /// EquipmentCatalogListSetting), writes the console's
    /// language into it, and the send-config sends it back and has the recorder load it
    /// (AdvancedSettingInnerSendConfig: UploadBinFile, then SendCgiRestartRecorder); against an NV300
    /// of the device stand-in, which keeps a setting file made by the AdminConsole's writer.
    /// </summary>
    public class RecorderBinTransferTests
    {
        private const string Ip = "127.0.0.51", User = "admin", Password = "rec51pass";

        [Fact]
        public void SettingFileIsFetchedChangedSentAndLoadedByTheRecorder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rbt051_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // FreePort is called once for each port; each call returns a port the system has just
            // handed out and released.
            int httpPort = FreePort(), ftpPort = FreePort();
            Process standIn = StartStandIn(dir, httpPort, ftpPort);
            try
            {
                RecorderBinFileComponent component = new RecorderBinFileComponent();
                SecureString password = SecureStringConverter.Encode(Password);
                HttpConnection conn = new HttpConnection(Ip, httpPort, string.Empty, 0, false, User, password, false, HttpConnection.AuthenticationType.Digest);
                // The expected serial number and licence count are the values written into the
                // device line and the channels line in StartStandIn.
                Assert.Equal("REC0510001", CgiSender.Instance.CallCgi(conn, "Recorder_Serial_Cgi", new string[] { CgiSender.GetRandomValue }) as string);
                Assert.Equal(8, (int)CgiSender.Instance.CallCgi(conn, "Recorder_License_Cgi", new string[] { CgiSender.GetRandomValue }));
                string uid;
                Assert.Equal(LogOnResult.OK, component.GetRecorderUid(conn, User, password, out uid));
                bool succeeded;
                string binFile = component.GetRecBinFile(Ip, User, password, "NV300", LogOnResult.OK, conn, uid, out succeeded, ftpPort);
                // The uid is released straight after the fetch and before the assertion, so the
                // recorder's log-on session is closed whether or not the fetch worked.
                component.ReleaseRecorderUId(conn, uid);
                Assert.True(succeeded);
                bool isError;
                RecorderBinModel model = component.ReadBinFile("NV300", "1.70", binFile, out isError);
                Assert.False(isError);
                // The language is checked before it is changed, so reading German at the end can
                // only come from the upload and restart.
                Assert.NotEqual(German, Language(model));
                component.SetLanguage("de-DE", "NV300", model);

                // The restart call needs the session id returned here; an empty id would mean the
                // upload failed.
                string sessionId = component.UploadBinFile(Ip, httpPort, User, password, false, string.Empty, 0, binFile, RecorderBinFileComponent.NV3, false);
                Assert.False(string.IsNullOrEmpty(sessionId));
                new SendCgiForEquipmentSetting(string.Empty, string.Empty, string.Empty).SendCgiRestartRecorder(
                    Ip, httpPort, string.Empty, 0, false, User, password, sessionId, RecorderBinFileComponent.NV3, false);

                // The local copy is deleted so the final read can only see what the HTTP fetch
                // brought back.
                File.Delete(binFile);
                binFile = component.GetRecBinFileHttp(Ip, httpPort, User, password, "NV300", false, false, string.Empty, 0, out succeeded);
                Assert.True(succeeded);
                Assert.Equal(German, Language(component.ReadBinFile("NV300", "1.70", binFile, out isError)));
                Assert.False(isError);
            }
            finally
            {
                // The process is killed and then given up to five seconds to exit, so the folder
                // holding its device file can be deleted afterwards.
                standIn.Kill();
                standIn.WaitForExit(5000);
                Directory.Delete(dir, true);
            }
        }

        private static readonly int German = (int)RecProperties.RecLanguageNv3.SetupGerman;

        /// <summary>
        /// GetValue fills the value by ref, starting from 0.
        /// </summary>
        private static int Language(RecorderBinModel model)
        {
            int language = 0;
            model.BinProperties.GetValue((int)RecProperties.PropRecKind.SysBasLanguageNv3, ref language);
            return language;
        }

        private static Process StartStandIn(string dir, int httpPort, int ftpPort)
        {
            string data = Path.Combine(dir, "devices.txt");
            // Describes the emulated recorder. The device line carries the log-on, model, version
            // and serial used by the test, and channels gives the licence count. The setbin and
            // saveload lines name files and, by type name, the property and writer classes that
            // build the setting file.
            File.WriteAllLines(data, new[]
            {
                "device recorder " + Ip + " NV300 1.70 REC0510001 02-00-00-00-51-01 " + User + " " + Password + " none",
                "channels 8",
                "setbin /user/HDR/USER_DATA/hd600set.bin RecPropertiesNv3V16x DataFileNv30v14x",
                "saveload /user/HDR/USER_DATA/hd600save.bin /user/HDR/USER_DATA/hd600set.bin",
            });
            string exe = Path.Combine(Path.GetDirectoryName(typeof(RecorderBinTransferTests).Assembly.Location), "DeviceStandIn.exe");
            // The arguments are the HTTP port, the quoted device file path, the FTP port and one
            // more free port.
            string args = string.Format("{0} \"{1}\" {2} {3}", httpPort, data, ftpPort, FreePort());
            // Under Mono the executable is launched through the mono command with its quoted path
            // first; elsewhere it runs directly.
            bool mono = null != Type.GetType("Mono.Runtime");
            Process standIn = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            while (null != (line = standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            Assert.Equal("ready", line);
            // A background thread keeps draining standard output so the child never blocks on a
            // full pipe. Because it is a background thread, it does not keep the test process
            // alive.
            new Thread(() => { while (null != standIn.StandardOutput.ReadLine()) { } }) { IsBackground = true }.Start();
            return standIn;
        }

        private static int FreePort()
        {
            // Binding to port 0 on the loopback address lets the system pick an unused port, which
            // is read back and the listener stopped.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
