/*
 * Builds a private virtual network for each test and runs DeviceStandIn inside it, so that
 * EasyIpSetting can detect and re-address two cameras on a real, non-loopback card. The
 * constructor creates a network namespace and a veth pair with the ip command, writes the device
 * data file and waits for the process's "ready" line; Dispose kills the process and removes the
 * namespace, card and file. The tests drive the EasyIpSetting singleton: detection, address setup
 * through IPSetting, and automatic assignment. Each operation waits on its completion event and
 * then on WhileBusy, so the next one is not refused as busy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using Lorvolin.Bus.AdminConsole.PSSSDK;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.PSSSDK
{
    /// <summary>
    /// On a virtual network: detection and IP setup skip loopback cards, so the test makes a
    /// veth pair (root, iproute2): its card here on 192.168.77.1/24, the other end in a network
    /// namespace of its own where the device stand-in serves two cameras on that network.
    /// </summary>
    public sealed class EasyIpSettingNetworkTests : IDisposable
    {
        /// <summary>
        /// The process id in the names keeps test processes apart; within one process, each test's
        /// Dispose removes the names before the next test makes them again.
        /// </summary>
        private readonly string m_ns = "lvbt" + Process.GetCurrentProcess().Id, m_card = "lvbc" + Process.GetCurrentProcess().Id;
        private readonly string m_data = Path.Combine(Path.GetTempPath(), "easyip_" + Guid.NewGuid().ToString("N") + ".txt");
        private Process m_standIn;

        public EasyIpSettingNetworkTests()
        {
            string dev = "lvbd" + Process.GetCurrentProcess().Id;
            // If any setup step throws, xUnit never gets an instance to dispose, so Dispose is
            // called here to undo what was already made.
            try
            {
                Start(dev);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void Start(string dev)
        {
            // The namespace must exist before the link command moves the peer end into it.
            Ip("netns add " + m_ns);
            Ip("link add " + m_card + " type veth peer name " + dev + " netns " + m_ns);
            Ip("addr add 192.168.77.1/24 dev " + m_card);
            Ip("link set " + m_card + " up");
            // The loopback card inside the namespace starts down, so it is brought up here.
            Ip("netns exec " + m_ns + " ip link set lo up");
            Ip("netns exec " + m_ns + " ip link set " + dev + " up");
            // The "network" line names the peer card inside the namespace and its /24, the subnet
            // the card here was given.
            File.WriteAllLines(m_data, new[]
            {
                "network " + dev + " 192.168.77.0/24",
                "device camera 192.168.77.11 SFV631L 1.20 CAM4400001 02-00-00-44-00-01 admin password digest",
                "device camera 192.168.77.12 H265_CAMERA 1.00 CAM4400002 02-00-00-44-00-02 admin password digest",
            });
            string exe = Path.Combine(Path.GetDirectoryName(typeof(EasyIpSettingNetworkTests).Assembly.Location), "DeviceStandIn.exe");
            // Running under "ip netns exec" places the process's sockets in the namespace, so the
            // fixed ports 80, 21 and 23 cannot clash with the host.
            m_standIn = Process.Start(new ProcessStartInfo("ip", string.Format("netns exec {0} mono \"{1}\" 80 \"{2}\" 21 23", m_ns, exe, m_data))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            while (null != (line = m_standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            // A null line means the output ended before "ready", so the process exited.
            Assert.True(null != line, "the device stand-in did not start");
            StreamReader output = m_standIn.StandardOutput;
            // The reader is drained in the background so the redirected output never fills.
            new Thread(() => { while (null != output.ReadLine()) { } }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // m_standIn is null when Start failed before launching the process.
            if (null != m_standIn && !m_standIn.HasExited)
            {
                m_standIn.Kill();
                m_standIn.WaitForExit(5000);
            }
            // Exit codes are not checked, so parts that were never made or are already gone do not
            // fail cleanup; deleting the namespace also removes the veth end inside it, which
            // takes the pair with it.
            Process.Start(new ProcessStartInfo("ip", "netns del " + m_ns) { UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
            Process.Start(new ProcessStartInfo("ip", "link del " + m_card) { UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
            // File.Delete does not throw when the file does not exist.
            File.Delete(m_data);
        }

        /// <summary>
        /// In the console's order, in one process: detection, an IP change of both cameras (the
        /// settings page's IPSetting), detection again; then a change for a MAC that is not there.
        /// </summary>
        [Fact]
        public void IpChangeAfterDetectionIsReportedAndSeenByTheNextDetection()
        {
            // GetInstance returns one shared object, so each test points it at this instance's
            // card again.
            EasyIpSetting setting = EasyIpSetting.GetInstance();
            setting.NetworkInterface = NetworkInterface.GetAllNetworkInterfaces().First(n => m_card == n.Name);
            setting.CanDetectMNOSwitch = false;
            setting.DetectionTime = 2;

            DeviceData[] found = Detect(setting);
            Assert.Equal(new[] { "192.168.77.11", "192.168.77.12" }, found.Select(d => d.IPAddress.ToString()).OrderBy(a => a));

            // Sorting by address puts the camera on host .11 first; Clone leaves the detected
            // items unchanged.
            DeviceData[] moved = found.OrderBy(d => d.IPAddress.ToString()).Select(d => d.Clone()).ToArray();
            moved[0].IPAddress = IPAddress.Parse("192.168.77.21");
            moved[1].IPAddress = IPAddress.Parse("192.168.77.22");
            foreach (DeviceData d in moved)
            {
                d.SubnetMask = IPAddress.Parse("255.255.255.0");
                d.Gateway = IPAddress.Parse("192.168.77.1");
            }
            IPAddressSetupCompletedEventArgs result = Setup(setting, moved);
            Assert.Equal(ErrorCode.Success, result.Result);
            Assert.All(result.Devices, d => Assert.Equal(0, d.Result));

            found = Detect(setting);
            // PhysicalAddress prints as twelve hex digits with no separators, so each MAC is
            // checked against the address it was given.
            Assert.Equal(new[] { "020000440001 192.168.77.21", "020000440002 192.168.77.22" },
                found.Select(d => d.MACAddress + " " + d.IPAddress).OrderBy(a => a));
            Assert.All(found, d => Assert.Equal("192.168.77.1", d.Gateway.ToString()));

            DeviceData absent = moved[0].Clone();
            // No camera on the network has this MAC, and the setup reports a Warning with device
            // result 2023.
            absent.MACAddress = PhysicalAddress.Parse("02-00-00-44-00-09");
            result = Setup(setting, absent);
            Assert.Equal(ErrorCode.Warning, result.Result);
            Assert.Equal(2023, result.Devices.Single().Result);
        }

        /// <summary>
        /// A second automatic assignment while the first still pings its block is refused as busy,
        /// and the first one goes on with its own start address and port.
        /// </summary>
        [Fact]
        public void AutoAssignmentRefusedAsBusyLeavesTheRunningOneItsParameters()
        {
            EasyIpSetting setting = EasyIpSetting.GetInstance();
            setting.NetworkInterface = NetworkInterface.GetAllNetworkInterfaces().First(n => m_card == n.Name);
            DeviceData camera = new DeviceData
            {
                ModelName = "SFV631L",
                IPAddress = IPAddress.Parse("192.168.77.11"),
                SubnetMask = IPAddress.Parse("255.255.255.0"),
                Gateway = IPAddress.Parse("192.168.77.1"),
                MACAddress = PhysicalAddress.Parse("02-00-00-44-00-01"),
                HTTPPort = 80,
                IPAddressChangeStatus = IPAddressChangeStatus.Enable,
            };

            IPAddressSetupCompletedEventArgs got = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                IPAddressSetupCompletedEventHandler handler = (s, e) => { got = e; done.Set(); };
                setting.IPAddressSetupCompleted += handler;
                // The first call returns Success and goes on in the background; the second call,
                // made while the first still runs, returns Busy.
                Assert.Equal(ErrorCode.Success, setting.AssignIPAddressAuto(new[] { camera }, Auto("192.168.77.30", 80)));
                Assert.Equal(ErrorCode.Busy, setting.AssignIPAddressAuto(new[] { camera }, Auto("192.168.77.60", 8080)));
                done.WaitOne(30000);
                setting.IPAddressSetupCompleted -= handler;
            }
            WhileBusy(setting);
            Assert.Equal(ErrorCode.Success, got.Result);
            // The completed event carries the first call's start address (host .30) and port 80,
            // not the refused .60 and 8080.
            Assert.Equal("192.168.77.30:80", got.Devices.Single().IPAddress + ":" + got.Devices.Single().HTTPPort);
        }

        /// <summary>
        /// With no ping limit, a network with no free host (this card on .1, the gateway on .2,
        /// the broadcast on .3) ends its automatic assignment after one scan, as a warning with
        /// no address given.
        /// </summary>
        [Fact]
        public void AutoAssignmentWithNoFreeHostEnds()
        {
            EasyIpSetting setting = EasyIpSetting.GetInstance();
            setting.NetworkInterface = NetworkInterface.GetAllNetworkInterfaces().First(n => m_card == n.Name);
            DeviceData camera = new DeviceData
            {
                ModelName = "SFV631L",
                IPAddress = IPAddress.Parse("192.168.77.11"),
                SubnetMask = IPAddress.Parse("255.255.255.0"),
                Gateway = IPAddress.Parse("192.168.77.1"),
                MACAddress = PhysicalAddress.Parse("02-00-00-44-00-01"),
                HTTPPort = 80,
                IPAddressChangeStatus = IPAddressChangeStatus.Enable,
            };
            IPAddressAutoParameters param = Auto("192.168.77.1", 80);
            // With this /30 mask the block runs from host .0 to .3: .0 is the network, .1 this
            // card, .2 the gateway and .3 the broadcast, which leaves no host to give.
            param.SubnetMask = IPAddress.Parse("255.255.255.252");
            param.Gateway = IPAddress.Parse("192.168.77.2");
            // A count of zero sets no ping limit; the run still ends as a Warning with device
            // result 2001.
            param.PingTargetCount = 0;

            IPAddressSetupCompletedEventArgs got = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                IPAddressSetupCompletedEventHandler handler = (s, e) => { got = e; done.Set(); };
                setting.IPAddressSetupCompleted += handler;
                Assert.Equal(ErrorCode.Success, setting.AssignIPAddressAuto(new[] { camera }, param));
                done.WaitOne(20000);
                setting.IPAddressSetupCompleted -= handler;
            }
            WhileBusy(setting);
            Assert.NotNull(got);
            Assert.Equal(ErrorCode.Warning, got.Result);
            Assert.Equal(2001, got.Devices.Single().Result);
        }

        /// <summary>
        /// These are the defaults for the tests: a /24 mask, the card as gateway and a ping target
        /// count of 5.
        /// </summary>
        private static IPAddressAutoParameters Auto(string start, int port)
        {
            return new IPAddressAutoParameters
            {
                StartIPAddress = IPAddress.Parse(start),
                SubnetMask = IPAddress.Parse("255.255.255.0"),
                Gateway = IPAddress.Parse("192.168.77.1"),
                HTTPPort = port,
                PingTargetCount = 5,
            };
        }

        private static DeviceData[] Detect(EasyIpSetting setting)
        {
            DeviceDetectionCompletedEventArgs got = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                DeviceDetectionCompletedEventHandler handler = (s, e) => { got = e; done.Set(); };
                // The handler is added before detection starts, so the completion event cannot be
                // missed.
                setting.DeviceDetectionCompleted += handler;
                Assert.Equal(ErrorCode.Success, setting.StartDeviceDetection());
                done.WaitOne(30000);
                setting.DeviceDetectionCompleted -= handler;
            }
            Assert.Equal(ErrorCode.Success, got.Result);
            // Waiting out IsBusy keeps the next detection or setup from being refused.
            WhileBusy(setting);
            return got.Devices;
        }

        private static IPAddressSetupCompletedEventArgs Setup(EasyIpSetting setting, params DeviceData[] devices)
        {
            IPAddressSetupCompletedEventArgs got = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                IPAddressSetupCompletedEventHandler handler = (s, e) => { got = e; done.Set(); };
                IPAddressSetupProgressChangedEventHandler progress = (s, e) => { };
                // Completion reaches the handler given to SetupIPAddress; progress reports are
                // ignored.
                Assert.Equal(ErrorCode.Success, new IPSetting().SetupIPAddress(devices, progress, handler));
                done.WaitOne(60000);
                setting.IPAddressSetupCompleted -= handler;
                setting.IPAddressSetupProgressChanged -= progress;
            }
            WhileBusy(setting);
            return got;
        }

        // the busy flag is cleared just after the completion event
        private static void WhileBusy(EasyIpSetting setting)
        {
            // This polls at most 50 times, 100 ms apart (5 s in all), and returns silently even if
            // the setting is still busy.
            for (int i = 0; i < 50 && setting.IsBusy; i++)
            {
                Thread.Sleep(100);
            }
        }

        private static void Ip(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("ip", args) { UseShellExecute = false, RedirectStandardError = true }))
            {
                // Standard error is read to the end before WaitForExit, so a full pipe cannot
                // block the child; the text goes into the failure message.
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(0 == p.ExitCode, "ip " + args + ": " + error);
            }
        }
    }
}
