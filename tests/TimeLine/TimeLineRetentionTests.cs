/*
 * Checks that deleting by a cutoff removes a timeline period ended before the cutoff and keeps one
 * that ends after it. The test overwrites astldb.db in the shared data folder with the backup copy
 * beside the assembly. It then inserts two periods through TimeLineInfo, deletes with the cutoff,
 * and reads CAMERA_ID straight from the SQLite file. The xUnit collection keeps it from running in
 * parallel with other tests on the same databases.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Xunit;

namespace Lorvolin.Bus.Tests.TimeLine
{
    /// <summary>
    /// Retention: once a day the timeline service (018 recInfoDeleteCycle / recInfoAutoDelete)
    /// deletes the recording periods of astldb.db that ended before 02:00 today minus the retention
    /// days, through 053's TimeLineInfo.DeleteSpecificTimeLineInfo.
    /// </summary>
    [Collection("AsDB databases")]
    public class TimeLineRetentionTests
    {
        private static readonly string DbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");

        [Fact]
        public void PeriodsEndedBeforeTheRetentionAreDeletedAndLaterOnesKept()
        {
            string bin = Path.GetDirectoryName(typeof(TimeLineInfo).Assembly.Location);
            Directory.CreateDirectory(DbFolder);
            // Overwriting the file makes each run start from the same contents, so leftover rows
            // from an earlier run cannot change the result.
            File.Copy(Path.Combine(bin, "backup", "astldb.db"), Path.Combine(DbFolder, "astldb.db"), true);

            // As the service computes it: 02:00 today minus 30 days (the setup's retention).
            DateTime now = DateTime.Now;
            // For example, at 14:30 on the 15th the cutoff is 02:00 on the 15th minus 30 days,
            // whatever the current time of day.
            DateTime cutoff = new DateTime(now.Year, now.Month, now.Day, 2, 0, 0) - new TimeSpan(30, 0, 0, 0);
            TimeLineInfo timeLine = new TimeLineInfo();
            // This period ends one day before the cutoff, so it must be deleted; the next one ends
            // one day after and must stay.
            timeLine.AddTimeLineInfo("127.0.0.12", 80, 1, 9018, 90181, cutoff.AddDays(-2), cutoff.AddDays(-1), "+0900", 0, "N", "SCH", "n3r", 5, "15", 0, "", "V");
            timeLine.AddTimeLineInfo("127.0.0.12", 80, 2, 9018, 90182, cutoff.AddDays(-2), cutoff.AddDays(1), "+0900", 0, "N", "EMR", "n3r", 5, "15", 0, "", "V");

            timeLine.DeleteSpecificTimeLineInfo(cutoff);

            // The expected list is exact, so any other CAMERA_ID row left in the copied database
            // would also fail this check.
            Assert.Equal(new List<long> { 90182 }, CameraIds());
        }

        /// <summary>
        /// Opens a fresh connection so the check sees the rows as stored on disk, sorted, and does
        /// not go through TimeLineInfo.
        /// </summary>
        private static List<long> CameraIds()
        {
            List<long> ids = new List<long>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(DbFolder, "astldb.db")))
            using (SQLiteCommand command = new SQLiteCommand("select CAMERA_ID from T_TTL_SET order by CAMERA_ID", conn))
            {
                conn.Open();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ids.Add(Convert.ToInt64(reader[0]));
                    }
                }
            }
            return ids;
        }
    }
}
