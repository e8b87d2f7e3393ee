using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Service;
using Xunit;

namespace Lorvolin.Bus.Tests.Service
{
    /// <summary>
    /// The service host (asm300sv) runs the executors of aplxml\services.xml; the alarm
    /// receiver parses a device's message, logs an error as a hardware error and an alarm as an
    /// alarm, and refuses a malformed one or one of an unknown category; the auto deleter removes
    /// the operation logs past their kept days.
    /// </summary>
    [Collection("AsDB databases")]
    public class ServiceHostTests
    {
        private const string Mac = "00-80-45-90-12-01";
        private static readonly string DbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");

        public ServiceHostTests()
        {
            // The template databases where SQLiteDBConnection opens them, and one registered
            // device (IP 127.0.0.12, that MAC address) with cameras on channels 1 and 2.
            string bin = Path.GetDirectoryName(typeof(ServiceHostTests).Assembly.Location);
            Directory.CreateDirectory(DbFolder);
            foreach (string db in new[] { "asdb.db", "asuserdb.db", "asloginfo.db" })
            {
                File.Copy(Path.Combine(bin, "backup", db), Path.Combine(DbFolder, db), true);
            }
            Exec("asdb.db", "insert into T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, IP_ADDRESS, MAC_ADDRESS, TIME_ZONE) values (9012, 'Gate', '127.0.0.12', '00:80:45:90:12:01', 540)");
            Exec("asdb.db", "insert into T_MCAMERA (CAMERA_ID, CAMERA_NAME, CHANNEL_ID, EQUIPMENT_ID) values (90121, 'Gate 1', 1, 9012), (90122, 'Gate 2', 2, 9012)");
        }

        [Fact]
        public void HostStartsAndStopsTheExecutorsOfServicesXml()
        {
            ServiceBase[] services = ServiceManager.Instance.GetServicesToRun();
            Assert.Equal(new[] { "ASM300AlarmServices", "AutoDeleter" }, services.Select(s => s.ServiceName).ToArray());
            Assert.IsType<LorvolinAlarmReceiver>(ServiceManager.Instance.GetServiceExecutor("ASM300AlarmServices"));
            Assert.IsType<AutoDeleter>(ServiceManager.Instance.GetServiceExecutor("AutoDeleter"));

            // Log auto delete on, 31 days, saved as the setup's maintenance page saves it: the auto
            // deleter's first run removes operation logs (LOG_STATUS 4) whose date plus 30 days
            // has come, by whole days, from the log database; other logs stay.
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                AutoDeleteSettingModel autoDelete;
                setting.GetAutoDeleteInfo(out autoDelete);
                autoDelete.LogAutoDelFlag = true;
                autoDelete.LogSaveDays = 31;
                setting.UpdateAutoDeleteInfo(autoDelete);
            }
            Exec("asloginfo.db", "insert into T_TLOG_INFO (LOG_STATUS, LOG_INFO, SEARCH_DATETIME) values"
                + " (4, 'old', datetime('now', 'localtime', 'start of day', '-30 days', '+86399 seconds')),"
                + " (4, 'new', datetime('now', 'localtime', 'start of day', '-29 days')),"
                + " (3, 'system', datetime('now', 'localtime', '-400 days'))");

            // As the service host does: the remote object first, then OnStart of each service.
            RemoteObjectManager.Instance.RegisterRemoteObject("ServiceRemoteObject");
            ServiceRemoteObject remote = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
            MethodInfo onStart = typeof(AsServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo onStop = typeof(AsServiceBase).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (ServiceBase service in services)
            {
                onStart.Invoke(service, new object[] { new string[0] });
            }
            Assert.True(ServiceRemoteObjectWrapper.HealthCheck(remote));

            foreach (ServiceBase service in services)
            {
                onStop.Invoke(service, null);
            }
            Assert.True(ServiceManager.Instance.ServiceExecutors.Values.All(e => e.IsEnd()));
            Assert.False(ServiceRemoteObjectWrapper.HealthCheck(remote));
            Assert.Equal(new[] { "new", "system" }, Query("asloginfo.db", "select LOG_INFO from T_TLOG_INFO where LOG_INFO in ('old', 'new', 'system') order by LOG_INFO").Select(r => (string)r[0]).ToArray());
        }

        [Fact]
        public void ErrorMessageFromADeviceIsLoggedAsHardwareError()
        {
            // The log names device and camera through the ASDB remote object, hosted here as the
            // ASDB service (034) hosts it.
            RemoteObjectManager.Instance.RegisterRemoteObject("ASDBRemoteObject");
            LorvolinAlarmReceiver receiver = new LorvolinAlarmReceiver("ASM300AlarmServices");
            receiver.Initialize(new string[0]);

            // Category 1 (error), message ID 0, from channel 2 of the device.
            Assert.True(receiver.Receive(Message(1, "HDD1", 2, 1)));

            List<object[]> rows = Query("asloginfo.db", "select LOG_STATUS, LOG_INFO, CAMERA_ID, CATEGORY_DIV, DISP_CAMERA_NAME from T_TLOG_INFO where EQUIPMENT_ID = 9012");
            Assert.Single(rows);
            Assert.Equal(1L, Convert.ToInt64(rows[0][0]));        // LogStatus.HardwareErrorLog
            Assert.Equal("Device error", rows[0][1]);             // aplxml\AlarmLogMessages.xml
            Assert.Equal(90122L, Convert.ToInt64(rows[0][2]));
            Assert.Equal(1L, Convert.ToInt64(rows[0][3]));
            Assert.Equal("Gate 2", rows[0][4]);

            // The log screens read it back as a hardware error.
            using (LogInfo logInfo = new LogInfo())
            {
                Collection<LogInfoModel> logs;
                Assert.Equal(0, logInfo.GetHardwareErrorLog(true, out logs));
                Assert.Equal((int)LogStatus.HardwareErrorLog, Assert.Single(logs).LogStatus);
            }
        }

        [Fact]
        public void AlarmMessageIsLoggedAsAlarmAndAnUnknownCategoryIsNot()
        {
            RemoteObjectManager.Instance.RegisterRemoteObject("ASDBRemoteObject");
            LorvolinAlarmReceiver receiver = new LorvolinAlarmReceiver("ASM300AlarmServices");
            receiver.Initialize(new string[0]);

            // Category 2 (alarm) from channel 1; category 9 is in no AlarmCategory.xml entry.
            Assert.True(receiver.Receive(Message(2, "VMD ALARM", 1, 1)));
            Assert.False(receiver.Receive(Message(9, "NOCAT", 1, 1)));

            List<object[]> rows = Query("asloginfo.db", "select LOG_STATUS, LOG_INFO, CAMERA_ID, REP_FLG from T_TLOG_INFO where EQUIPMENT_ID = 9012");
            Assert.Single(rows);
            Assert.Equal(0L, Convert.ToInt64(rows[0][0]));        // LogStatus.AlarmLog
            Assert.Equal("VMD ALARM", rows[0][1]);
            Assert.Equal(90121L, Convert.ToInt64(rows[0][2]));
            Assert.True(Convert.ToBoolean(rows[0][3]));           // the alarm's playable row
        }

        [Fact]
        public void VIAlarmIsLoggedAtTheGmtOfItsReceipt()
        {
            // A VI recorder's alarm carries no time: it is stamped at receipt in the device's time
            // zone (+09:00 here, the server's is another), so the log must hold the GMT of now.
            RemoteObjectManager.Instance.RegisterRemoteObject("ASDBRemoteObject");
            Exec("asdb.db", "update T_MCAMERA set ALLOC_ID = 7 where CAMERA_ID = 90121");
            LorvolinAlarmReceiver receiver = new LorvolinAlarmReceiver("ASM300AlarmServices");
            receiver.Initialize(new string[0]);

            Assert.True(receiver.Receive(Encoding.ASCII.GetBytes("cmd=VMD, cameraID=7, macAddr=" + Mac)));
            DateTime logged = Convert.ToDateTime(Assert.Single(Query("asloginfo.db", "select INC_DATETIME from T_TLOG_INFO where EQUIPMENT_ID = 9012"))[0]);
            Assert.InRange(logged, DateTime.UtcNow.AddMinutes(-2), DateTime.UtcNow.AddMinutes(1));
        }

        [Fact]
        public void MessageWithABadExtendedPartIsRefused()
        {
            LorvolinAlarmReceiver receiver = new LorvolinAlarmReceiver("ASM300AlarmServices");

            // The extended message must carry information kind 1 (CalbetoExtMsg.IsOk).
            Assert.False(receiver.Receive(Message(1, "HDD1", 2, 2)));
        }

        /// <summary>
        /// Base alarm message (20 bytes), extended message (kind, size, category, ID, text) and
        /// sender information (24 bytes: MAC, channel, BCD time 2024-05-06 07:08:09, +09:00).
        /// </summary>
        private static byte[] Message(byte category, string text, ushort channel, ushort extKind)
        {
            List<byte> m = new List<byte> { 127, 0, 0, 12, 0, 1, 0x24, 0x05, 0x06, 0x07, 0x08, 0x09, 0x01, (byte)channel, 0, 0x80, 0, 0, 0, 0 };
            byte[] t = Encoding.ASCII.GetBytes(text);
            m.AddRange(BigEndian(extKind));
            m.AddRange(BigEndian((ushort)(8 + t.Length)));
            m.AddRange(new byte[] { category, 0, 0, 0 });
            m.AddRange(t);
            m.AddRange(BigEndian(2));
            m.AddRange(BigEndian(24));
            m.AddRange(Mac.Split('-').Select(h => Convert.ToByte(h, 16)));
            m.AddRange(BigEndian(channel));
            m.AddRange(new byte[] { 0x24, 0x05, 0x06, 0x07, 0x08, 0x09, 1, 0x09, 0x00, 0, 0, 0 });
            return m.ToArray();
        }

        private static byte[] BigEndian(ushort value)
        {
            return new[] { (byte)(value >> 8), (byte)value };
        }

        private static void Exec(string db, string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(DbFolder, db)))
            using (SQLiteCommand command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                command.ExecuteNonQuery();
            }
        }

        private static List<object[]> Query(string db, string sql)
        {
            List<object[]> rows = new List<object[]>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(DbFolder, db)))
            using (SQLiteCommand command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }
    }
}
