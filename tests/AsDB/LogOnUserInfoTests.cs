using System;
using System.IO;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Xunit;

namespace Lorvolin.Bus.Tests.AsDB
{
    /// <summary>
    /// The log-on loader (SqlLogOnUserInfo) reading a user's rights on the template databases,
    /// whose one user is ADMIN.
    /// </summary>
    [Collection("AsDB databases")]
    public class LogOnUserInfoTests
    {
        [Fact]
        public void AnUnknownUserAfterAKnownOneLoadsNoRights()
        {
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(SqlLogOnUserInfo).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            foreach (string name in new[] { "asdb.db", "asuserdb.db" })
            {
                File.Copy(Path.Combine(backup, name), Path.Combine(db, name), true);
            }

            using (SqlLogOnUserInfo info = new SqlLogOnUserInfo())
            {
                info.UserId = "ADMIN";
                SQLiteDBConnection.ExecTransCommand(info.LoadLogOnUserInfoExecTrans, 0, 1000, true);
                Assert.Equal(1, info.AccountData.T_MUSER.Rows.Count);
                Assert.NotEqual(0, info.AccountData.T_MENABLE_COMMAND_INFO.Rows.Count);

                // the same loader, with a fresh dataset, for a user ID that matches no user
                info.AccountData.Dispose();
                info.AccountData = new AccountDataSet();
                info.UserId = "NOBODY";
                SQLiteDBConnection.ExecTransCommand(info.LoadLogOnUserInfoExecTrans, 0, 1000, true);
                Assert.Empty(info.AccountData.T_MUSER.Rows);
                Assert.Empty(info.AccountData.T_MEQUIP_ACC_LEVEL.Rows);
                Assert.Empty(info.AccountData.T_MOPERATE_LEVEL.Rows);
                Assert.Empty(info.AccountData.T_MENABLE_COMMAND_INFO.Rows);
                Assert.Empty(info.AccountData.T_MCAMERA_PART.Rows);
                Assert.Empty(info.AccountData.T_MENABLE_HW_INFO.Rows);
            }
        }
    }
}
