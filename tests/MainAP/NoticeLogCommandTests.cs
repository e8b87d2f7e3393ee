/*
 * Copies three backup databases into the common application data folder and writes one hardware
 * error log entry through LogInfo. It then loads a user from an in-memory AccountDataSet, so
 * PermissionController can resolve the three log commands by name. The AlarmLog and
 * NetworkErrorLog commands are checked only for their interface, while the HardwareErrorLog
 * command is called and must list the entry written first. Dispose unloads the user after the
 * test.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Xunit;

namespace Lorvolin.Bus.Tests.MainAP
{
    /// <summary>
    /// The main window's alarm, trouble and network-error notice panels (MainForm GetAlarmLogInfo,
    /// GetTroubleNoticeInfo, GetNwAlarmNoticeInfo) read the logs through the AlarmLog,
    /// HardwareErrorLog and NetworkErrorLog commands of aplxml\commands.xml (the alarm log under the alarm
    /// log permission, the others under the category every operate level has): a trouble logged by the
    /// service is listed by the command.
    /// </summary>
    [Collection("AsDB databases")]
    public class NoticeLogCommandTests : IDisposable
    {
        /// <summary>
        /// Account provider that fills its data set in LoadData and never saves.
        /// </summary>
        private sealed class Provider : IAccountDataProvider
        {
            private readonly AccountDataSet _data = new AccountDataSet();

            public AccountDataSet AccountData { get { return _data; } }

            public bool LoadData()
            {
                // The numbers 1, 2 and 3 in the user row reappear as the first column of the
                // access level, operate level and camera part rows below; operate level 2 gets the
                // default and alarmLog command categories.
                _data.T_MUSER.Rows.Add(8, "op2", "pw", 1, 2, 3, true);
                _data.T_MEQUIP_ACC_LEVEL.Rows.Add(1, "admin", "secret", false);
                _data.T_MOPERATE_LEVEL.Rows.Add(2);
                _data.T_MENABLE_COMMAND_INFO.Rows.Add(2, "default");
                _data.T_MENABLE_COMMAND_INFO.Rows.Add(2, "alarmLog");
                _data.T_MCAMERA_PART.Rows.Add(3, "All", true, true);
                return true;
            }

            /// <summary>
            /// Returns false; the test never writes account data back.
            /// </summary>
            public bool SaveData() { return false; }

            public void Dispose() { _data.Dispose(); }
        }

        public void Dispose()
        {
            // xUnit disposes the class instance after each test, so the loaded user never outlives
            // the test.
            PermissionController.Instance.UnloadUserInfo();
        }

        [Fact]
        public void NoticePanelsReadTheLogsThroughTheirCommands()
        {
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(LogInfo).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            foreach (string name in new[] { "asdb.db", "asloginfo.db", "asalarmlog.db" })
            {
                // Overwrite is true, so databases left by earlier runs are replaced by the backup
                // copies.
                File.Copy(Path.Combine(backup, name), Path.Combine(db, name), true);
            }
            using (LogInfo writer = new LogInfo())
            {
                // Must return 0; the entry is written before the user is loaded, and the later
                // query finds it by its contents text.
                Assert.Equal(0, writer.AddHardwareErrorLog(DateTime.UtcNow, "HW_LOG_FAN_ERROR", 0, 0, false, 540, 1, 0));
            }

            using (Provider provider = new Provider())
            {
                Assert.True(PermissionController.Instance.LoadUserInfo(provider));
            }

            CommandInfo info;
            // The second argument is null; each query must return true and hand out the command
            // through info.
            Assert.True(PermissionController.Instance.QueryCommand("AlarmLog", null, out info));
            Assert.IsAssignableFrom<IAlarmLog>(info.Command);

            Assert.True(PermissionController.Instance.QueryCommand("NetworkErrorLog", null, out info));
            Assert.IsAssignableFrom<INetworkErrorLog>(info.Command);

            Assert.True(PermissionController.Instance.QueryCommand("HardwareErrorLog", null, out info));
            Collection<LogInfoModel> troubles;
            // Must return 0 and fill troubles; the entry written above must be among them, and
            // other entries from the backup may be present too.
            Assert.Equal(0, ((IHardwareErrorLog)info.Command).GetHardwareErrorLog(false, out troubles));
            Assert.Contains(troubles, log => log.LogContents == "HW_LOG_FAN_ERROR");
        }
    }
}
