/*
 * Exercises the ASDB database layer through its remote object. Before each test, the four template
 * SQLite files in the backup folder beside the assembly are copied over the databases in the
 * common application-data db folder. The remote object is then registered and its proxy taken from
 * ASDBRemoteObjectManager. Calls return 0 on success and fill results through ref or out
 * arguments. The alarm-report test instead writes rows with SqlLogInfo and SQLiteDBConnection and
 * reads them with LogInfo, on the same files. The collection attribute keeps these tests from
 * running in parallel with others in that collection, since all of them share one fixed folder.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Xunit;

namespace Lorvolin.Bus.Tests.AsDB
{
    /// <summary>
    /// The database layer as the programs reach it: the ASDB remote object, registered from
    /// aplxml\remoteobjects.xml over tcp on localhost (as the ASDB service hosts it), called through
    /// ASDBRemoteObjectManager.Instance.ASDB, on the template databases of backup\ placed where
    /// SQLiteDBConnection opens them.
    /// </summary>
    [Collection("AsDB databases")]
    public class AsDBTests
    {
        private static string DbFolder
        {
            // A fixed folder under CommonApplicationData, shared by every test in this class.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db"); }
        }

        private static ASDBRemoteObject Asdb()
        {
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(DbFolder);
            // Overwriting resets all four databases before every test, so ids and counts do not
            // depend on test order. asdb.bak is not in the list, so it survives from earlier tests
            // unless a test deletes it.
            foreach (string name in new[] { "asdb.db", "asuserdb.db", "asloginfo.db", "asalarmlog.db" })
            {
                File.Copy(Path.Combine(backup, name), Path.Combine(DbFolder, name), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            ASDBRemoteObject asdb = ASDBRemoteObjectManager.Instance.ASDB;
            // Confirms the object is a remoting transparent proxy, so calls go through the channel
            // rather than to a local instance.
            Assert.True(RemotingServices.IsTransparentProxy(asdb));
            return asdb;
        }

        /// <summary>
        /// Builds a recorder with one CameraModel per channel, numbered 1 to cameras and keyed by
        /// channel in the SortedList. For example, Recorder("Entrance", ip, 2) gives Entrance-cam1
        /// and Entrance-cam2. Every string field is set, to empty where no value is needed.
        /// </summary>
        private static EquipmentModel Recorder(string name, string ip, int cameras)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = "REC-4000";
            eq.DispCatalogName = "REC-4000";
            eq.BaseCatalogName = "REC-4000";
            eq.VersionNo = "1.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)DBEquipmentType.Recorder;
            eq.IPAddress = ip;
            eq.HttpPortNo = 80;
            eq.MacAddress = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = "pass";
            eq.TimeZoneArea = "";
            eq.CameraList = new System.Collections.Generic.SortedList<int, CameraModel>();
            for (int ch = 1; ch <= cameras; ch++)
            {
                CameraModel cam = new CameraModel();
                cam.CameraName = name + "-cam" + ch;
                cam.ChannelId = ch;
                cam.CatalogName = "CAM-1";
                cam.DispCatalogName = "CAM-1";
                cam.BaseCatalogName = "CAM-1";
                cam.VersionNo = "1.00";
                cam.CameraLogId = "";
                cam.CameraLogPass = "";
                cam.IPAddress = ip;
                cam.CipherKey = "";
                cam.FourStreamChName = "";
                eq.CameraList.Add(ch, cam);
            }
            return eq;
        }

        [Fact]
        public void TwoRecordersWithTheirCamerasAreRegisteredAndReadBack()
        {
            ASDBRemoteObject asdb = Asdb();
            EquipmentModel first = Recorder("Entrance", "127.0.0.2", 2);
            EquipmentModel second = Recorder("Loading bay", "127.0.0.3", 1);

            // The model goes by ref, and the test then reads EquipmentId and each camera's
            // CameraId from it, so it expects the call to fill these ids in.
            Assert.Equal(0, asdb.AddEquipmentInfo(ref first));
            Assert.Equal(0, asdb.AddEquipmentInfo(ref second));
            Assert.NotEqual(first.EquipmentId, second.EquipmentId);

            Collection<EquipmentModel> equipments = null;
            Assert.Equal(0, asdb.GetEquipmentList(ref equipments));
            // Names are sorted before comparing because the order of the returned list is not
            // asserted.
            Assert.Equal(new[] { "Entrance", "Loading bay" }, equipments.Select(e => e.EquipmentName).OrderBy(n => n).ToArray());

            Collection<CameraModel> cameras = null;
            Assert.Equal(0, asdb.GetCameraList(first.EquipmentId, ref cameras));
            Assert.Equal(new[] { "Entrance-cam1", "Entrance-cam2" }, cameras.Select(c => c.CameraName).OrderBy(n => n).ToArray());
            Assert.All(cameras, c => Assert.Equal(first.EquipmentId, c.EquipmentId));

            CameraModel camera = null;
            // CameraList[1] is the SortedList entry for channel 1, which here is the recorder's
            // only camera.
            Assert.Equal(0, asdb.GetCameraInfo(second.CameraList[1].CameraId, ref camera));
            Assert.Equal("Loading bay-cam1", camera.CameraName);
        }

        [Fact]
        public void AddedUserLogsOnAndAWrongPasswordOrARepeatedIdIsRefused()
        {
            ASDBRemoteObject asdb = Asdb();
            UserSettingDataModel user = new UserSettingDataModel();
            user.UserId = "guard1";
            user.NewPassword = "gate-42";
            user.AccessLevel = 1;
            user.OperateLevel = 2;
            user.AllEnabledFlag = true;
            user.AllGroupEnabledFlag = true;
            user.AllSequenceEnabledFlag = true;
            user.AllMapEnabledFlag = true;

            Assert.Equal(0, asdb.AddUserInfo(user));

            int adminFlag = -1, status = 0, group = 0, sequence = 0;
            // A matching password returns 0 and changes adminFlag from -1 to AdminType.General;
            // the other ref values are not checked.
            Assert.Equal(0, asdb.UserAuthentication("guard1", "gate-42", ref adminFlag, ref status, ref group, ref sequence));
            Assert.Equal((int)AdminType.General, adminFlag);
            // A password that differs in one character must give a non-zero result.
            Assert.NotEqual(0, asdb.UserAuthentication("guard1", "gate-43", ref adminFlag, ref status, ref group, ref sequence));

            UserSettingDataModel again = new UserSettingDataModel();
            again.UserId = "guard1";
            again.NewPassword = "other";
            // Adding a user under an existing UserId returns 2 instead of 0, whatever the new
            // password is.
            Assert.Equal(2, asdb.AddUserInfo(again));
        }

        [Fact]
        public void OperationAndNetworkErrorLogsAreFoundByDate()
        {
            ASDBRemoteObject asdb = Asdb();
            // The window runs from one minute before the writes to one minute after, so both
            // entries fall inside it.
            DateTime before = DateTime.Now.AddMinutes(-1);
            Assert.Equal(0, asdb.AddOperationLog("OPE_LOG_LOG_IN", 0, 0, 1, "OPE_LOG_FORMNAME_MAIN"));
            Assert.Equal(0, asdb.AddNetworkErrorLog("NET_LOG_DISCONNECT", 3, 7));
            DateTime after = DateTime.Now.AddMinutes(1);

            Collection<LogInfoModel> logs = null;
            int count = 0;
            // count is filled by reference but not checked here.
            Assert.Equal(0, asdb.GetDatPeriodLog(true, (int)LogStatus.OperationLog, before, after, ref logs, ref count));
            Assert.Contains(logs, l => l.LogContents == "OPE_LOG_LOG_IN");

            Collection<LogInfoModel> network = null;
            Assert.Equal(0, asdb.GetNetworkErrorLog(true, before, after, ref network));
            // Exactly one network entry must fall in the window. The databases were reset moments
            // before, so only this test's write can.
            LogInfoModel found = Assert.Single(network);
            Assert.Equal("NET_LOG_DISCONNECT", found.LogContents);
            // The second argument of AddNetworkErrorLog comes back as EquipmentId.
            Assert.Equal(3, found.EquipmentId);

            // A period that ends before the entries were written finds neither.
            Assert.NotEqual(0, asdb.GetNetworkErrorLog(true, before.AddDays(-2), before.AddDays(-1), ref network));
        }

        /// <summary>
        /// Writes an alarm log without the proxy. It fills the DataLogInfoModel of a SqlLogInfo
        /// with the current time, split into GMT, time zone and summer-time flag, then runs
        /// RegisterLogInfoExecTrans through SQLiteDBConnection on the LogInfo database.
        /// </summary>
        private static void AddAlarmLog(string contents, int equipmentId, int cameraId)
        {
            AsDateTime now = AsDateTime.FromNow();
            using (SqlLogInfo sql = new SqlLogInfo())
            {
                LogInfoModel model = sql.DataLogInfoModel;
                model.LogStatus = (int)LogStatus.AlarmLog;
                model.OutbreakTime = now.Gmt;
                model.TimeZone = now.TimeZone;
                model.SummerTimesFlag = now.Summertime;
                model.LogContents = contents;
                model.LogEquipmentSeq = equipmentId;
                model.LogCameraSeq = cameraId;
                model.ScreenId = string.Empty;
                SQLiteDBConnection.ExecTransCommand("LogInfo", sql.RegisterLogInfoExecTrans, 0, 1000);
            }
        }

        [Fact]
        public void AlarmReportFindsAlarmLogsByCameraPeriodAndAlarmType()
        {
            // Called only to reset the databases and register the object; the proxy it returns is
            // not used.
            Asdb();
            DateTime before = DateTime.Now.AddMinutes(-1);
            AddAlarmLog("CAMERA SITE report-test", 3, 7);
            AddAlarmLog("VMD ALARM report-test", 3, 8);
            DateTime after = DateTime.Now.AddMinutes(1);

            using (LogInfo log = new LogInfo())
            {
                Collection<LogInfoModel> found;
                int count;
                // Both cameras and both alarm types are given, so both entries must come back.
                // Each CameraId must equal the camera number that AddAlarmLog stored as
                // LogCameraSeq.
                Assert.Equal(0, log.GetAlarmReportLog(new Collection<int> { 7, 8 }, new Collection<string> { "CAMERA SITE", "VMD ALARM" }, before, after, out found, out count));
                Assert.Contains(found, l => l.LogContents == "CAMERA SITE report-test" && l.CameraId == 7);
                Assert.Contains(found, l => l.LogContents == "VMD ALARM report-test" && l.CameraId == 8);
                // The returned count must equal the number of entries found.
                Assert.Equal(found.Count, count);

                // Only the checked camera, only the checked alarm type.
                log.GetAlarmReportLog(new Collection<int> { 8 }, new Collection<string> { "CAMERA SITE", "VMD ALARM" }, before, after, out found, out count);
                // With only camera 8 checked, the entry written for camera 7 is excluded.
                Assert.DoesNotContain(found, l => l.LogContents == "CAMERA SITE report-test");
                // Leaving out the CAMERA SITE type drops the entry whose contents start with it,
                // while the VMD ALARM entry stays.
                log.GetAlarmReportLog(new Collection<int> { 7, 8 }, new Collection<string> { "VMD ALARM" }, before, after, out found, out count);
                Assert.DoesNotContain(found, l => l.LogContents == "CAMERA SITE report-test");
                Assert.Contains(found, l => l.LogContents == "VMD ALARM report-test");

                // A period that ends before the entries were written finds neither.
                Assert.NotEqual(0, log.GetAlarmReportLog(new Collection<int> { 7, 8 }, new Collection<string>(), before.AddDays(-2), before.AddDays(-1), out found, out count));
            }
        }

        [Fact]
        public void DamagedMasterDatabaseIsRestoredFromItsBackupCopy()
        {
            ASDBRemoteObject asdb = Asdb();
            EquipmentModel eq = Recorder("Backed up", "127.0.0.4", 1);
            // A recorder added after the reset marks this test's data. Finding it after recovery
            // shows the database came from the copy made below, not from the template.
            Assert.Equal(0, asdb.AddEquipmentInfo(ref eq));

            string master = Path.Combine(DbFolder, "asdb.db");
            File.Copy(master, Path.Combine(DbFolder, "asdb.bak"), true);
            // 4096 zero bytes replace the database, so the file no longer starts with a SQLite
            // header.
            File.WriteAllBytes(master, new byte[4096]);

            // The test reads State right after construction, so the constructor itself performs
            // the check and the restore.
            DBDatafileRecovery recovery = new DBDatafileRecovery(DBDatafileRecovery.DBFileType.ASDB);

            Assert.Equal(DBDatafileRecovery.DBFileRecoveryOK, recovery.State);
            Collection<EquipmentModel> equipments = null;
            // The same proxy, used after recovery, must see the restored file.
            Assert.Equal(0, asdb.GetEquipmentList(ref equipments));
            Assert.Contains(equipments, e => e.EquipmentName == "Backed up");
        }

        [Fact]
        public void DamagedMasterDatabaseWithoutABackupCopyIsReportedAsNotRecovered()
        {
            Asdb();
            string master = Path.Combine(DbFolder, "asdb.db");
            // File.Delete does nothing when the file is absent, so this holds whether or not an
            // earlier test left an asdb.bak.
            File.Delete(Path.Combine(DbFolder, "asdb.bak"));
            File.WriteAllBytes(master, new byte[4096]);

            DBDatafileRecovery recovery = new DBDatafileRecovery(DBDatafileRecovery.DBFileType.ASDB);

            // With no backup copy, the state is DBFileRecoveryError. asdb.db stays damaged until
            // the next test's reset copies the template back.
            Assert.Equal(DBDatafileRecovery.DBFileRecoveryError, recovery.State);
        }
    }
}
