using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Xunit;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// A POS system registered in the database as the setup registers it, loaded as the service does
    /// it: AsLogicMain reads it into EquipmentManager, which makes the plug-in from Equipments.xml.
    /// Its transaction database (SQL Server on the POS host) is not here: 127.0.0.65 has none.
    /// </summary>
    public sealed class POSPluginFixture : IDisposable
    {
        public const string Host = "127.0.0.65";
        public readonly int POSId;

        public POSPluginFixture()
        {
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);
            EquipmentModel pos = new EquipmentModel();
            pos.CatalogName = "IND_POS";
            pos.DispCatalogName = "POS";
            pos.BaseCatalogName = "IND_POS";
            pos.VersionNo = "1.00";
            pos.EquipmentName = "Till server";
            pos.EquipmentType = (int)DBEquipmentType.POS;
            pos.IPAddress = Host;
            pos.HttpPortNo = 1433;
            pos.MacAddress = "";
            pos.EquipmentLoginId = "possa";
            pos.EquipmentLoginPass = "pos65pass";
            pos.Authentication = HttpConnection.AuthenticationType.Basic;
            pos.TimeZoneArea = "";
            pos.CameraList = new SortedList<int, CameraModel>();
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref pos));
            POSId = pos.EquipmentId;
            new AsLogicMain(AsLogicMain.AppType.Service).Initialize();
        }

        public void Dispose()
        {
            // The health check component holds the POS database reader; nothing else was started.
            IDisposable check = EquipmentManager.Instance.QueryCommand(POSId, "HealthCheck").Command as IDisposable;
            if (check != null)
            {
                check.Dispose();
            }
        }
    }

    [Collection("AsDB databases")]
    public class POSPluginTests : IClassFixture<POSPluginFixture>
    {
        private readonly POSPluginFixture m_fx;

        public POSPluginTests(POSPluginFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The POS plug-in made by EquipmentManager holds the connection of its database row;
        /// asked for the POS terminal list (the setup's "POS info from the device"), it reads the POS
        /// database on that host and, as there is none, reports the database access error.
        /// </summary>
        [Fact]
        public void POSPluginAsksItsDatabaseForTheTerminalsAndReportsAnAccessError()
        {
            POSComponent pos = Assert.IsType<POSComponent>(EquipmentManager.Instance.Equipments[m_fx.POSId]);
            Assert.Equal("IND_POS", pos.CatalogName);
            Assert.Equal(POSPluginFixture.Host, pos.HostName);
            Assert.Equal("possa", pos.UserName);

            ICatalogInfo catalog = null;
            foreach (EquipmentType type in EquipmentManager.Instance.FindEquipmentTypeCollection("POS"))
            {
                if (type.CatalogName == pos.CatalogName)
                {
                    catalog = (ICatalogInfo)type.NewTypeCommand("CatalogInfo");
                }
            }
            HttpConnection connection = new HttpConnection(pos.HostName, pos.HttpPort, null, 0, false, pos.UserName, pos.Password, false, pos.Authentication);
            HdrInfoData terminals = catalog.GetHdrInfo(connection, "POS", "IND_POS", "IND_POS", null, null, false, null);
            Assert.Equal(CatalogInfoCallCgiResult.ErrorAccessDB, terminals.Result);
            Assert.Null(terminals.Items);
        }

        /// <summary>
        /// Without the POS licence option (no key is made here) the health check reports Ok at once
        /// and does not read the POS database (which would fail six times, 6 s apart).
        /// </summary>
        [Fact]
        public void POSHealthCheckWithoutThePOSLicenceOptionIsOkWithoutReadingTheDatabase()
        {
            IHealthCheck check = (IHealthCheck)EquipmentManager.Instance.QueryCommand(m_fx.POSId, "HealthCheck").Command;
            Stopwatch watch = Stopwatch.StartNew();
            Assert.Equal(HealthCheckStatus.Ok, check.ExecuteHealthCheck(1));
            Assert.True(watch.ElapsedMilliseconds < 3000, "the health check read the database: " + watch.ElapsedMilliseconds + " ms");
        }
    }
}
