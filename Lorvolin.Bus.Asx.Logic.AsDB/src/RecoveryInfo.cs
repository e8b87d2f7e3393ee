/*
 * Checks whether asdb.db can be used by trying to read one row of T_MSYSTEM_SETTING, returning 0
 * if it could and 1 otherwise.
 */
using System;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ASDB（asdb.db）が使える状態か（起動時のリカバリが済んで開けるか）を調べるクラスです。
    /// タイムラインサービスは起動時に 0 が返るまで待ちます。
    /// </summary>
    public class RecoveryInfo
    {
        /// <summary>
        /// asdb.db を開いてシステム設定を読めれば 0、開けない・読めない間は 1。
        /// </summary>
        public int GetASDBRecoveryInfo()
        {
            bool ready = false;
            try
            {
                SQLiteDBConnection.ExecTransCommand(delegate(SQLiteDBConnection connection)
                {
                    using (SQLiteDataReader reader = connection.ExecQuery(new SQLiteCommand("SELECT MANAGEMENT_SEQ FROM T_MSYSTEM_SETTING"), 0, 1000))
                    {
                        // ready becomes true only when the query returns at least one row, so an
                        // empty table also gives 1.
                        ready = reader.Read();
                    }
                }, 0, 1000);
            }
            catch (SQLiteException ex)
            {
                // Only SQLiteException is caught and logged, which gives 1; any other exception
                // propagates to the caller.
                APLog.Print("AsDB", APLog.LogLevel.Info, "RecoveryInfo.GetASDBRecoveryInfo() " + ex.Message);
            }
            return ready ? 0 : 1;
        }
    }
}
