/*
 * Restores both SQLite databases from the backup folder beside the test assembly and replaces the
 * equipment table with two recorders. It then stores a single one-hour collection range and reads
 * the ranges back through two transactions on one SqlTimeLineInfo.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Xunit;

namespace Lorvolin.Bus.Tests.TimeLine
{
    /// <summary>SqlTimeLineInfo.GetTimeLineColRangeExecTrans: the collection range of each recorder.</summary>
    [Collection("AsDB databases")]
    public class TimeLineColRangeTests
    {
        /// <summary>
        /// Shared database folder under common application data, overwritten by this test, so it
        /// runs in the "AsDB databases" collection.
        /// </summary>
        private static readonly string DbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");

        [Fact]
        public void ARecorderWithoutRangeKeepsTheRangeOfTheOneBeforeIt()
        {
            string backup = Path.Combine(Path.GetDirectoryName(typeof(TimeLineInfo).Assembly.Location), "backup");
            Directory.CreateDirectory(DbFolder);
            // Overwriting discards changes left by earlier runs.
            File.Copy(Path.Combine(backup, "asdb.db"), Path.Combine(DbFolder, "asdb.db"), true);
            File.Copy(Path.Combine(backup, "astldb.db"), Path.Combine(DbFolder, "astldb.db"), true);
            // The two recorders differ only in IP address.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(DbFolder, "asdb.db")))
            using (SQLiteCommand command = new SQLiteCommand("delete from T_MEQUIPMENT; insert into T_MEQUIPMENT (EQUIPMENT_ID, DISP_CATALOG_NAME, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO) values (1, 'REC-4000', '127.0.0.21', 80, 21), (2, 'REC-4000', '127.0.0.22', 80, 21)", conn))
            {
                conn.Open();
                command.ExecuteNonQuery();
            }
            DateTime start = new DateTime(2024, 5, 1, 10, 0, 0);
            // Only one range is stored, from 10:00 to 11:00.
            new TimeLineInfo().AddTimeLineColRangeInfo(1, 1, start, start.AddHours(1));

            SqlTimeLineInfo sql = new SqlTimeLineInfo();
            sql.DataTimeLineColRangeParam.IpAddress = "";
            sql.DataTimeLineColRangeParam.PortNo = -1;
            // Equipment info is read on Default before ranges are read on TimeLineLocal.
            SQLiteDBConnection.ExecTransCommand("Default", sql.GetEquipmentInfo2ExecTrans, 0, 1000);
            SQLiteDBConnection.ExecTransCommand("TimeLineLocal", sql.GetTimeLineColRangeExecTrans, 0, 1000);

            // Two recorders, yet exactly one range result.
            Assert.Single(sql.TimeLineColRangeResults);
            Assert.Equal(start, sql.TimeLineColRangeResults[0].PeriodStart);
        }
    }
}
