/*
 * Runs the timeline database service in-process on fresh copies of its databases and checks that
 * the timeline data thread returns recording periods only for the channels a recorder entry lists.
 * The constructor overwrites asdb.db and astldb.db in the common application data folder with the
 * copies from the build's backup folder. It then calls the service's non-public OnStart by
 * reflection, and Dispose calls OnStop. xUnit builds a new instance for each test, so every test
 * starts from the backup data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBService;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Xunit;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// The operation tab's timeline data thread (025) fetches a recorder's recording periods from
    /// the timeline server (the ASDB service's IWcfAsDb, 034), logging on first where the server
    /// has not admitted this address yet.
    /// </summary>
    [Collection("AsDB databases")]
    public class TimeLineDataThreadManagerTests : IDisposable
    {
        private static readonly string DbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
        private readonly ASDB _service = new ASDB();

        public TimeLineDataThreadManagerTests()
        {
            string bin = Path.GetDirectoryName(typeof(ASDB).Assembly.Location);
            Directory.CreateDirectory(DbFolder);
            foreach (string db in new[] { "asdb.db", "astldb.db" })
            {
                // Passing true overwrites whatever databases an earlier run left behind.
                File.Copy(Path.Combine(bin, "backup", db), Path.Combine(DbFolder, db), true);
            }
            // OnStart takes the service's start arguments; an empty array is passed.
            typeof(ASDB).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_service, new object[] { new string[0] });
        }

        public void Dispose()
        {
            typeof(ASDB).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_service, null);
        }

        [Fact]
        public void RecordingPeriodsOfTheShownChannelsComeFromTheTimelineServer()
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(DbFolder, "asdb.db")))
            using (SQLiteCommand command = new SQLiteCommand("insert into T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, IP_ADDRESS) values (9025, 'Hall', '127.0.0.13')", conn))
            {
                conn.Open();
                command.ExecuteNonQuery();
            }
            DateTime start = new DateTime(2024, 6, 1, 8, 0, 0, DateTimeKind.Utc);
            TimeLineInfo timeLine = new TimeLineInfo();
            timeLine.AddTimeLineInfo("127.0.0.13", 80, 1, 9025, 90251, start, start.AddMinutes(5), "+0900", 0, "N", "SCH", "n3r", 5, "15", 0, "", "V");
            // Channel 3 gets its own period under camera 90253, so that filtering by channel can
            // be seen in the result.
            timeLine.AddTimeLineInfo("127.0.0.13", 80, 3, 9025, 90253, start, start.AddMinutes(5), "+0900", 0, "N", "SCH", "n3r", 5, "15", 0, "", "V");

            Collection<TimeLineInfoResult> got = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The callback stores the result list and then signals done; the test waits on done
            // below rather than reading got right after the start call.
            TimeLineDataThreadManager manager = new TimeLineDataThreadManager(list => { got = list; done.Set(); }, "en");
            // Only channel 1 is listed, so of the two periods only camera 90251's is expected
            // back.
            TimeLineInfoParam recorder = new TimeLineInfoParam { IpAddress = "127.0.0.13", Port = -1, ChList = new List<int> { 1 } };
            // The range runs from one day before to one day after the periods' start, so the
            // five-minute periods fall inside it.
            manager.StartTimeLineDataThread("localhost", 0, new List<TimeLineInfoParam> { recorder }, start.AddDays(-1), start.AddDays(1));

            // Waits at most 60 seconds; false here means the callback never ran.
            Assert.True(done.WaitOne(60000));
            TimeLineInfoResult period = Assert.Single(got);
            Assert.Equal(90251, period.CameraId);
        }
    }
}
