/*
 * Tests the PermissionController singleton against account rows that a private
 * IAccountDataProvider adds in LoadData, in the same shape as AccountDataSet tables. xUnit builds
 * a new class instance for each test, so the constructor loads the user before every test and
 * Dispose unloads it after. This keeps the shared singleton from carrying state between tests.
 */
using System;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Xunit;

namespace Lorvolin.Bus.Tests.Account
{
    /// <summary>
    /// After log-on the programs ask PermissionController which command categories, commands
    /// and cameras the user may use; the user's rows come as an AccountDataSet from the log-on
    /// provider (here one filled by the test, as the AsDB loader fills it).
    /// </summary>
    public class PermissionControllerTests : IDisposable
    {
        private sealed class Provider : IAccountDataProvider
        {
            private readonly AccountDataSet _data = new AccountDataSet();

            public AccountDataSet AccountData { get { return _data; } }

            public bool LoadData()
            {
                // The numbers 1, 2 and 3 in the user row reappear as the first value of the
                // equipment-access, operate-level and camera-partition rows. The command rows hang
                // off 2 and the hardware row off 3.
                _data.T_MUSER.Rows.Add(7, "op1", "pw", 1, 2, 3, true);
                _data.T_MEQUIP_ACC_LEVEL.Rows.Add(1, "admin", "secret", false);
                _data.T_MOPERATE_LEVEL.Rows.Add(2);
                _data.T_MENABLE_COMMAND_INFO.Rows.Add(2, "Live");
                _data.T_MENABLE_COMMAND_INFO.Rows.Add(2, "Playback");
                _data.T_MCAMERA_PART.Rows.Add(3, "Gate", false, true);
                _data.T_MENABLE_HW_INFO.Rows.Add(3, 1, 5);
                return true;
            }

            public bool SaveData() { return false; }

            public void Dispose() { _data.Dispose(); }
        }

        public PermissionControllerTests()
        {
            // The provider is disposed as soon as LoadUserInfo returns, yet the tests still read
            // the loaded user afterwards.
            using (Provider provider = new Provider())
            {
                Assert.True(PermissionController.Instance.LoadUserInfo(provider));
            }
        }

        /// <summary>
        /// Unloading after every test gives the next test a singleton with no user.
        /// </summary>
        public void Dispose()
        {
            PermissionController.Instance.UnloadUserInfo();
        }

        [Fact]
        public void LoggedOnUserGetsOnlyTheCategoriesOfItsOperateLevel()
        {
            PermissionController pc = PermissionController.Instance;
            Assert.Equal("op1", pc.LogOnUserInfo.UserId);
            Assert.True(pc.QueryCommandCategory("Playback"));
            Assert.False(pc.QueryCommandCategory("Setup"));

            CommandInfo info;
            // An unknown command is refused with a null CommandInfo and the not-permitted status.
            Assert.False(pc.QueryCommand("NoSuchCommand", new QueryCommandParameter(), out info));
            Assert.Null(info);
            Assert.Equal(PermissionController.StatusCommandNotPermitted, pc.LastErrorCode);

            // After unloading, the same queries are refused with the log-off status instead, even
            // for a category that was allowed a moment before.
            pc.UnloadUserInfo();
            Assert.False(pc.QueryCommandCategory("Playback"));
            Assert.False(pc.QueryCommand("NoSuchCommand", new QueryCommandParameter(), out info));
            Assert.Equal(PermissionController.StatusUserLogOff, pc.LastErrorCode);
        }

        [Fact]
        public void CameraPartitionAllowsOnlyItsListedCameras()
        {
            EnableCameraInfoCollection cameras = PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras;
            // Only the pair from the hardware row, 1 and 5, matches; changing either number is
            // refused.
            Assert.True(cameras.Contains(1, 5));
            Assert.False(cameras.Contains(1, 6));
            Assert.False(cameras.Contains(0, 5));
        }
    }
}
