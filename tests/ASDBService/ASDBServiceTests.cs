/*
 * Starts the ASDB service in-process by invoking its non-public OnStart and OnStop through
 * reflection, then drives it two ways: through the ASDB remote object the programs use, and
 * through an IWcfAsDb channel a timeline client would open. Each test gets a fresh class instance,
 * so the constructor first overwrites the working databases with the template copies from the
 * backup folder beside the assemblies and only then starts the service. Dispose closes the channel
 * factory before stopping the service. Some rows are written straight into SQLite with Exec, so
 * the service reads data it did not write itself.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.ServiceModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.ASDBService;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.WcfDbIfLib;
using Xunit;

namespace Lorvolin.Bus.Tests.ASDBService
{
    /// <summary>
    /// The ASDB service (034), started through its OnStart as the service host starts it,
    /// answers the programs' ASDB remote object calls and a timeline client's IWcfAsDb calls
    /// (endpoint from ASDBService.exe.config beside the assemblies).
    /// </summary>
    [Collection("AsDB databases")]
    public class ASDBServiceTests : IDisposable
    {
        /// <summary>
        /// Shared working folder of the databases; the constructor writes into it and Exec reads
        /// from it, so the two must name the same files.
        /// </summary>
        private static readonly string DbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
        /// <summary>
        /// Created when the test class is constructed, before the constructor body runs; OnStart is
        /// invoked on this same instance and OnStop on it again in Dispose.
        /// </summary>
        private readonly ASDB _service = new ASDB();
        private readonly ChannelFactory<IWcfAsDb> _factory;

        /// <summary>
        /// The templates must be in place before OnStart, because the service opens the databases
        /// from this folder.
        /// </summary>
        public ASDBServiceTests()
        {
            string bin = Path.GetDirectoryName(typeof(ASDB).Assembly.Location);
            Directory.CreateDirectory(DbFolder);
            foreach (string db in new[] { "asdb.db", "astldb.db" })
            {
                // Overwriting (third argument true) discards whatever rows an earlier test left
                // behind.
                File.Copy(Path.Combine(bin, "backup", db), Path.Combine(DbFolder, db), true);
            }
            // OnStart is protected on a service, so it is reached by reflection with an empty
            // argument array, the same shape the service host passes.
            typeof(ASDB).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_service, new object[] { new string[0] });
            // BasicHttpBinding must match the binding of the endpoint the service exposes at this
            // address; each test creates its own channel from this one factory.
            _factory = new ChannelFactory<IWcfAsDb>(new BasicHttpBinding(), new EndpointAddress("http://localhost:26005/wcfASDBService"));
        }

        /// <summary>
        /// Closing the factory first ends the client side before OnStop shuts the service's
        /// endpoints down.
        /// </summary>
        public void Dispose()
        {
            _factory.Close();
            typeof(ASDB).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_service, null);
        }

        [Fact]
        public void ProgramsReachTheRemoteObjectAndATimelineClientGetsRecordingsAndHeartbeat()
        {
            ASDBRemoteObject asdb = ASDBRemoteObjectManager.Instance.ASDB;
            // A transparent proxy shows the call goes through .NET Remoting to the service rather
            // than to an in-process object.
            Assert.True(RemotingServices.IsTransparentProxy(asdb));
            SystemSettingModel setting = new SystemSettingModel();
            Assert.Equal(0, asdb.GetSystemSetting(ref setting));
            // 30 comes from the template database copied in the constructor, so a return of 0 with
            // this value shows the service read the restored file.
            Assert.Equal(30, setting.LocalTLServerRetentionPeriod);    // template database

            // A recorder on 127.0.0.12 port 80 with a scheduled recording on channel 2, and the
            // timeline service's heartbeat, as the timeline service (018) writes them.
            Exec("asdb.db", "insert into T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, IP_ADDRESS) values (9034, 'Gate', '127.0.0.12')");
            // Kind Utc keeps the stored period and the later comparisons free of the machine's
            // time zone.
            DateTime start = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
            TimeLineInfo timeLine = new TimeLineInfo();
            // The port, channel, equipment id and camera id here must match the query below and
            // the equipment row just inserted; "+0900" becomes the Tzn checked below and "SCH" the
            // event type.
            timeLine.AddTimeLineInfo("127.0.0.12", 80, 2, 9034, 90342, start, start.AddMinutes(10), "+0900", 0, "N", "SCH", "n3r", 5, "15", 0, "", "V");
            timeLine.AddLifeTimeInfo(new DateTime(2024, 5, 1, 11, 0, 0, DateTimeKind.Utc));

            IWcfAsDb client = _factory.CreateChannel();
            // The window runs one hour either side of the start, so the ten-minute recording lies
            // wholly inside it and exactly one period is expected.
            GetTimeLineInfoResult periods = client.GetTimeLineInfo(new GetTimeLineInfoParameter
            {
                recIpAddress = "127.0.0.12", recPort = 80, recChList = new List<int> { 2 },
                recStart = start.AddHours(-1), recFin = start.AddHours(1),
            });
            Assert.Equal(0, periods.Result);
            TimeLineInfoResult period = Assert.Single(periods.TimeLineInfoColl);
            Assert.Equal(90342, period.CameraId);
            Assert.Equal(EventType.SCHEDULED, period.Event);
            // "+0900" is nine hours ahead, so 9 × 60 gives 540 minutes.
            Assert.Equal(540, period.Tzn);

            GetLifeTimeInfoResult heartbeat = client.GetLifeTimeInfo();
            Assert.Equal(0, heartbeat.Result);
            // Converting to UTC before comparing matches the UTC heartbeat written above, whatever
            // kind the returned value carries.
            Assert.Equal(new DateTime(2024, 5, 1, 11, 0, 0), heartbeat.LifeTime.ToUniversalTime());
        }

        [Fact]
        public void OnlyTheTimelineLogOnOfConnectionXmlIsAccepted()
        {
            IWcfAsDb client = _factory.CreateChannel();

            // A password that is only a prefix of the accepted one gets -1; only the full value
            // gets 0.
            Assert.Equal(-1, client.UserAuthentication(new UserAuthenticationParameter { userId = "tlclient", password = "tl300" }).Result);
            Assert.Equal(0, client.UserAuthentication(new UserAuthenticationParameter { userId = "tlclient", password = "tl300pass" }).Result);
        }

        /// <summary>
        /// Opens a connection per statement and disposes command and connection at once, so the
        /// file is not held open while the service uses it.
        /// </summary>
        private static void Exec(string db, string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(DbFolder, db)))
            using (SQLiteCommand command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
