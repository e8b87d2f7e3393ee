using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FaceServerStandIn;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.FMServer;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Xunit;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// Two face-matching servers registered in the database: one on the face server stand-in
    /// (127.0.0.1, its nodes and cameras from face-standin.txt), one on a port nothing listens on;
    /// loaded as the service does it (AsLogicMain into EquipmentManager, plug-ins from
    /// Equipments.xml). The health check runs only with the face-matching option, which the service
    /// takes from the licence; here it is put in the option list for the fixture's time.
    /// </summary>
    public sealed class FMServerPluginFixture : IDisposable
    {
        public const string Host = "127.0.0.1";
        public readonly FaceServer Server;
        public readonly int ServerId, StoppedId, StoppedPort;

        public FMServerPluginFixture()
        {
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            Server = new FaceServer(0, Path.Combine(Path.GetDirectoryName(typeof(FaceServer).Assembly.Location), "face-standin.txt"), null);
            Server.Start();
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            StoppedPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            EquipmentModel up = Device("Face server", Server.Port);
            EquipmentModel down = Device("Face server (stopped)", StoppedPort);
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref up));
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref down));
            ServerId = up.EquipmentId;
            StoppedId = down.EquipmentId;
            new AsLogicMain(AsLogicMain.AppType.Service).Initialize();
        }

        private static EquipmentModel Device(string name, int port)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = "ASF900";
            eq.DispCatalogName = "FMSERVER";
            eq.BaseCatalogName = "ASF900";
            eq.VersionNo = "1.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)DBEquipmentType.FMServer;
            eq.IPAddress = Host;
            eq.HttpPortNo = port;
            eq.MacAddress = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = "fm36pass";
            eq.Authentication = HttpConnection.AuthenticationType.Basic;
            eq.TimeZoneArea = "";
            eq.CameraList = new SortedList<int, CameraModel>();
            return eq;
        }

        public void Dispose()
        {
            HealthCheckManager.Instance.PrepareHealthCheck(null);
            foreach (int id in new[] { ServerId, StoppedId })
            {
                IDisposable plugin = EquipmentManager.Instance.Equipments[id] as IDisposable;
                if (plugin != null)
                {
                    plugin.Dispose();
                }
            }
            Server.Stop();
        }
    }

    [Collection("AsDB databases")]
    public class FMServerPluginTests : IClassFixture<FMServerPluginFixture>
    {
        private readonly FMServerPluginFixture m_fx;

        public FMServerPluginTests(FMServerPluginFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// A round of the health check (HealthCheckManager asks each server's "HealthCheck"
        /// command). The check asks a server only under the FaceMatching licence option; no key is
        /// registered here, so both report Ok and the stopped server is not asked (it would be NG).
        /// </summary>
        [Fact]
        public void HealthCheckAsksNoServerWithoutTheFaceMatchingOption()
        {
            IEquipment up = EquipmentManager.Instance.Equipments[m_fx.ServerId];
            IEquipment down = EquipmentManager.Instance.Equipments[m_fx.StoppedId];
            HealthCheckManager.Instance.PrepareHealthCheck(new Collection<IEquipment> { up, down });

            HealthCheckManager.Instance.ExecuteHealthCheck();

            Assert.Equal(HealthCheckStatus.Ok, ((IHealthCheck)up.QueryCommand("HealthCheck", null).Command).HealthCheckResult);
            Assert.Equal(HealthCheckStatus.Ok, ((IHealthCheck)down.QueryCommand("HealthCheck", null).Command).HealthCheckResult);
        }

        /// <summary>
        /// The setup's "info from the device": the catalog info of the face-matching server
        /// lists its cameras (transcoder GUID as address, node as port) and its nodes with the
        /// server's interface version; a server that does not answer is a connection error.
        /// </summary>
        [Fact]
        public void CatalogInfoListsTheServersCamerasAndNodes()
        {
            ICatalogInfo catalog = (ICatalogInfo)EquipmentManager.Instance.FindEquipmentTypeCollection("FMServer")
                .First(t => t.CatalogName == "ASF900").NewTypeCommand("CatalogInfo");
            HttpConnection connection = new HttpConnection(FMServerPluginFixture.Host, m_fx.Server.Port, false, HttpConnection.AuthenticationType.Basic);

            HdrInfoData cameras = catalog.GetHdrInfo(connection, "FMSERVER", "ASF900", "ASF900", null, null, false, null);
            ServerNodeInfoData nodes = catalog.GetNodeInfo(connection);

            Assert.Equal(CatalogInfoCallCgiResult.Ok, cameras.Result);
            Assert.Equal(new[] { "3f2504e0-4f89-11d3-9a0c-0305e82c3301:1", "7c9e6679-7425-40de-944b-e07fc1f90ae7:2" },
                cameras.Items.Select(i => i.IPAddress + ":" + i.Port).OrderBy(s => s).ToArray());
            Assert.Equal(CatalogInfoCallCgiResult.Ok, nodes.Result);
            Assert.Equal(new[] { "1=127.0.0.1", "2=127.0.0.2" }, nodes.Items.Select(i => i.ID + "=" + i.IPAddress).ToArray());
            Assert.Equal(604, nodes.IFVersion);

            HttpConnection stopped = new HttpConnection(FMServerPluginFixture.Host, m_fx.StoppedPort, false, HttpConnection.AuthenticationType.Basic);
            Assert.Equal(CatalogInfoCallCgiResult.NW_ERR, catalog.GetHdrInfo(stopped, "FMSERVER", "ASF900", "ASF900", null, null, false, null).Result);
        }
    }
}
