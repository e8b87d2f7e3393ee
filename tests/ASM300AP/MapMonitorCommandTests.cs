/*
 * Checks that PermissionController grants the map monitor command only to a user whose operate
 * level is enabled for the right command category. A private fake IAccountDataProvider fills an
 * AccountDataSet with one user and the rows it points to, and LogOn hands it to the
 * PermissionController singleton. Because that controller is shared, Dispose and the test itself
 * unload the user before another log-on so no grant carries over.
 */
using System;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Xunit;

namespace Lorvolin.Bus.Tests.ASM300AP
{
    /// <summary>
    /// The console lists the map cameras only when PermissionController grants the map monitor
    /// command (COMMAND_MapMonitor_PATH) to the logged-on user: the command comes from
    /// aplxml\commands.xml as the AsDB map monitor, under the category every operate level has.
    /// </summary>
    public class MapMonitorCommandTests : IDisposable
    {
        /// <summary>
        /// Fake provider; the category given to the constructor is the only value that changes
        /// between log-ons.
        /// </summary>
        private sealed class Provider : IAccountDataProvider
        {
            private readonly AccountDataSet _data = new AccountDataSet();
            private readonly string _category;

            public Provider(string category) { _category = category; }

            public AccountDataSet AccountData { get { return _data; } }

            public bool LoadData()
            {
                // The values 1, 2 and 3 in the user row match the keys of the equipment access
                // level, operate level and camera part rows added next.
                _data.T_MUSER.Rows.Add(8, "op2", "pw", 1, 2, 3, true);
                _data.T_MEQUIP_ACC_LEVEL.Rows.Add(1, "admin", "secret", false);
                _data.T_MOPERATE_LEVEL.Rows.Add(2);
                // Enables the category for operate level 2, the level the user row refers to.
                _data.T_MENABLE_COMMAND_INFO.Rows.Add(2, _category);
                _data.T_MCAMERA_PART.Rows.Add(3, "All", true, true);
                return true;
            }

            /// <summary>
            /// Returns false so nothing is written back.
            /// </summary>
            public bool SaveData() { return false; }

            public void Dispose() { _data.Dispose(); }
        }

        /// <summary>
        /// The provider is disposed as soon as LoadUserInfo returns; the queries that follow still
        /// succeed after that.
        /// </summary>
        private static void LogOn(string category)
        {
            using (Provider provider = new Provider(category))
            {
                Assert.True(PermissionController.Instance.LoadUserInfo(provider));
            }
        }

        /// <summary>
        /// Unloads the singleton's user so the next test starts without a logged-on user.
        /// </summary>
        public void Dispose()
        {
            PermissionController.Instance.UnloadUserInfo();
        }

        [Fact]
        public void MapMonitorCommandIsGrantedWithTheDefaultCategoryOnly()
        {
            CommandInfo info;
            LogOn("default");
            Assert.True(PermissionController.Instance.QueryCommand(PermissionController.COMMAND_MapMonitor_PATH, null, out info));
            Assert.Equal(CommandStatus.Ok, info.CommandStatus);
            // The granted command is an IMapMonitor, the interface the console uses for the map
            // cameras.
            Assert.IsAssignableFrom<IMapMonitor>(info.Command);

            // Unloading first makes the second log-on start from no user, not add to the first.
            PermissionController.Instance.UnloadUserInfo();
            LogOn("play");
            Assert.False(PermissionController.Instance.QueryCommand(PermissionController.COMMAND_MapMonitor_PATH, null, out info));
            // A refused query also leaves the out value null.
            Assert.Null(info);
        }
    }
}
