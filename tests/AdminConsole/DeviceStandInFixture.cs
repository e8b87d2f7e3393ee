/*
 * A shared xUnit class fixture that writes a device data file into a fresh temporary folder and
 * starts DeviceStandIn.exe. The process gets the HTTP port, that file, and the FTP and telnet
 * ports as arguments, and the fixture waits until it prints "ready". Each port is found by briefly
 * binding a loopback listener to port 0 and releasing it, so the port is free when chosen but not
 * reserved. Dispose kills the process if it is still running and deletes the folder. The public
 * constants are the addresses, names and credentials the tests pass to the device jobs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.Tests.AdminConsole
{
    /// <summary>
    /// Starts the device stand-in (stubs/DeviceStandIn, copied beside the tests) with a data file
    /// written here: a camera on 127.0.0.1 and a recorder on 127.0.0.2, on free ports.
    /// </summary>
    public sealed class DeviceStandInFixture : IDisposable
    {
        public const string CameraModel = "SFV631L", CameraSerial = "CAM7770001", CameraUser = "admin", CameraPass = "cam7pass";
        public const string RecorderUser = "admin", RecorderPass = "rec7pass";
        public static readonly IPAddress Camera = IPAddress.Parse("127.0.0.1");
        public static readonly IPAddress Recorder = IPAddress.Parse("127.0.0.2");

        /// <summary>
        /// A new GUID gives every fixture its own folder, so concurrent runs or leftovers from a
        /// killed run do not clash.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "ac007_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so all three ports are known when
        /// the arguments are built.
        /// </summary>
        public readonly int HttpPort = FreePort(), FtpPort = FreePort(), TelnetPort = FreePort();
        private readonly Process m_standIn;

        public DeviceStandInFixture()
        {
            Directory.CreateDirectory(Dir);
            string data = Path.Combine(Dir, "devices.txt");
            // The camera and recorder addresses written here match the Camera and Recorder fields,
            // and the user and password tokens come from the same constants the tests use.
            File.WriteAllLines(data, new[]
            {
                "device camera 127.0.0.1 " + CameraModel + " 1.20 " + CameraSerial + " 02-00-00-00-07-01 " + CameraUser + " " + CameraPass + " digest",
                "prop CAMTITLE cam_title Gate",
                "prop UAUTH - 1",
                "prop UAUTHMTD - 1",
                "log EVENT 2024-05-01T09:00:00 Power on",
                "reboot 0",
                "device recorder 127.0.0.2 ND300 2.10 REC7770002 02-00-00-00-07-02 " + RecorderUser + " " + RecorderPass + " none",
                "reboot 3",
            });

            // The model table the jobs look model names up in, handed on as PropEditor's start does.
            SharedInstance.ModelNameHash = SADeviceProperty.CloneModelNameHash();

            string exe = Path.Combine(Path.GetDirectoryName(typeof(DeviceStandInFixture).Assembly.Location), "DeviceStandIn.exe");
            string args = string.Format("{0} \"{1}\" {2} {3}", HttpPort, data, FtpPort, TelnetPort);
            // Type.GetType("Mono.Runtime") is non-null only under Mono. There the exe is launched
            // through the mono command, with its quoted path placed before the arguments;
            // elsewhere it starts directly.
            bool mono = null != Type.GetType("Mono.Runtime");
            ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            m_standIn = Process.Start(start);
            string line;
            // Blocks until the process writes a line that is exactly "ready". If the output ends
            // first, ReadLine gives null.
            while (null != (line = m_standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            // A null line means output ended before "ready", and the exception fails every test
            // that uses the fixture.
            if (null == line)
            {
                throw new InvalidOperationException("the device stand-in did not start: " + exe);
            }
            // The stand-in logs every request; keep its output drained.
            new System.Threading.Thread(() => { while (null != m_standIn.StandardOutput.ReadLine()) { } }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            if (!m_standIn.HasExited)
            {
                // Kill is skipped if the process has already exited, and the wait afterwards is
                // bounded to five seconds.
                m_standIn.Kill();
                m_standIn.WaitForExit(5000);
            }
            // A file still held open makes Delete throw IOException, which is ignored so disposal
            // still finishes.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Returns the port the system hands out for loopback at this moment. The listener is
        /// stopped at once, so the port is only free, not held.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
