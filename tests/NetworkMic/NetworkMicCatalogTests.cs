/*
 * Starts one DeviceStandIn process under mono, serving a single microphone device on a fixed
 * loopback address with digest log-on, and shares it with every test of the class. The constructor
 * waits for the process's "ready" line and then hands its output to a background reader.
 * CatalogInfo is read through the IND_NETWORK_MIC type with the right and a wrong password. Other
 * tests query the MicInfoManager and MicHealthStateManager singletons directly, and the reflection
 * test puts back the private map it swaps in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Tests.Equipments;
using Xunit;

namespace Lorvolin.Bus.Tests.NetworkMic
{
    /// <summary>A network microphone of the device stand-in on 127.0.0.63 (digest log-on).</summary>
    public sealed class NetworkMicFixture : IDisposable
    {
        public const string Ip = "127.0.0.63", Password = "mic63pass";
        /// <summary>
        /// FreePort is picked once per fixture, and the same port is passed to the process and used
        /// by every Connection.
        /// </summary>
        public readonly int HttpPort = DevicePluginFixture.FreePort();
        /// <summary>
        /// A new GUID per fixture keeps the data folder of one run apart from any other run.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "eq063_" + Guid.NewGuid().ToString("N"));
        private readonly Process m_standIn;

        public NetworkMicFixture()
        {
            Directory.CreateDirectory(m_dir);
            string data = Path.Combine(m_dir, "devices.txt");
            // The last field, "digest", matches the Digest authentication that Connection uses.
            File.WriteAllLines(data, new[] { "device camera " + Ip + " WV-MIC100 1.00 MIC0630001 02-00-00-00-63-01 admin " + Password + " digest" });
            string exe = Path.Combine(Path.GetDirectoryName(typeof(NetworkMicFixture).Assembly.Location), "DeviceStandIn.exe");
            // The arguments are the quoted exe path, the HTTP port, the quoted data file and two
            // more free ports, in the order the ND300 fixture also uses.
            m_standIn = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" {3} {4}", exe, HttpPort, data, DevicePluginFixture.FreePort(), DevicePluginFixture.FreePort()))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            // This ends on "ready" or on end of output (null); unlike the EasyIp fixture, a
            // process that exits early is not asserted here.
            while (null != (line = m_standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            // The output is drained until it ends, so the redirected output pipe never fills while
            // the tests run.
            new Thread(() => { while (null != m_standIn.StandardOutput.ReadLine()) { } }) { IsBackground = true }.Start();
        }

        public HttpConnection Connection(string password)
        {
            // Each call builds a new connection, so a wrong-password connection shares nothing
            // with the right one.
            return new HttpConnection(Ip, HttpPort, null, 0, false, "admin", SecureStringConverter.Encode(password), false, HttpConnection.AuthenticationType.Digest);
        }

        public void Dispose()
        {
            if (!m_standIn.HasExited)
            {
                m_standIn.Kill();
                m_standIn.WaitForExit(5000);
            }
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// xUnit does not run classes of the same collection in parallel with each other.
    /// </summary>
    [Collection("AsDB databases")]
    public class NetworkMicCatalogTests : IClassFixture<NetworkMicFixture>
    {
        private readonly NetworkMicFixture m_fx;

        public NetworkMicCatalogTests(NetworkMicFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// Catalog info of a network microphone as the registration's device-info fetch (051
        /// EquipmentCatalogSetting) asks it: the catalogue's CatalogInfo command reads the microphone's own
        /// entry (address, port, model) and names it; a wrong password gets no entry.
        /// </summary>
        [Fact]
        public void NetworkMicCatalogInfoReadsTheMicrophonesOwnEntry()
        {
            // The command comes from the equipment type for catalog name and version, not from a
            // device in EquipmentManager.Equipments.
            ICatalogInfo catalog = (ICatalogInfo)EquipmentManager.Instance.GetEquipmentType("IND_NETWORK_MIC", "1.00").NewTypeCommand("CatalogInfo");
            NetworkMicInfoData mic = catalog.GetNetworkMicInfo(m_fx.Connection(NetworkMicFixture.Password), null, false, null);
            Assert.Equal(CatalogInfoCallCgiResult.Success, mic.Result);
            // Joining with commas makes a second item fail the comparison; the item's ID is
            // expected to equal the model name.
            Assert.Equal("1 WV-MIC100 " + NetworkMicFixture.Ip + ":" + m_fx.HttpPort, string.Join(",", mic.Items.Select(m => m.Ch + " " + m.ID + " " + m.IPAddress + ":" + m.Port)));
            // "Hall" is passed as the title argument, and the single item returned carries it.
            HdrInfoData entry = catalog.GetHdrInfo(m_fx.Connection(NetworkMicFixture.Password), "NETWORK_MIC", "IND_NETWORK_MIC", "IND_NETWORK_MIC", null, "Hall", false, null);
            Assert.Equal("Hall", entry.Items.Single().CameraTitle);
            Assert.NotEqual(CatalogInfoCallCgiResult.Success, catalog.GetNetworkMicInfo(m_fx.Connection("not-" + NetworkMicFixture.Password), null, false, null).Result);
        }

        /// <summary>With no user logged on the permission query gives no command info: no camera has a microphone.</summary>
        [Fact]
        public void NetworkMicCamerasWithoutALoggedOnUserAreNone()
        {
            // This clears the user held by the PermissionController singleton for the rest of the
            // process.
            PermissionController.Instance.UnloadUserInfo();
            Assert.False(MicInfoManager.Instance.CheckNetworkMic(1));
        }

        /// <summary>
        /// The alarm views ask the health store for the microphone linked to a camera whose health came
        /// back: a camera in the linkage map (camera 10 with microphone 3) is found, with its microphone.
        /// </summary>
        [Fact]
        public void MicOfALinkedCameraIsFound()
        {
            // The instance field is read by reflection so that the map GetMicID reads can be
            // replaced; the old value is kept for the finally block.
            FieldInfo field = typeof(MicHealthStateManager).GetField("_linkageInfo", BindingFlags.NonPublic | BindingFlags.Instance);
            object kept = field.GetValue(MicHealthStateManager.Instance);
            // The key is the camera id, 10, and the value is a model for microphone 3 linked back
            // to camera 10.
            field.SetValue(MicHealthStateManager.Instance, new Dictionary<int, NetworkMicModel> { { 10, new NetworkMicModel { NetworkMicId = 3, LinkageCameraId = 10 } } });
            try
            {
                int micId;
                Assert.True(MicHealthStateManager.Instance.GetMicID(10, out micId));
                Assert.Equal(3, micId);
            }
            finally
            {
                // The original map is put back even when an assertion fails, so later tests see
                // the singleton unchanged.
                field.SetValue(MicHealthStateManager.Instance, kept);
            }
        }
    }
}
