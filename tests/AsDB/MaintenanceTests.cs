/*
 * Drives SqlMaintenance through a backup and restore of the four template databases. Folder resets
 * the shared database folder from the template copies and creates a fresh temporary folder for the
 * backup files. Maintenance points the four backup paths into that folder and sets the program
 * distinction and the expected database version. Each test exports the databases, changes the live
 * asdb.db with raw SQL through Exec, then runs the version check before any import and reads the
 * row back. The last test edits the exported copy so that the version check refuses it.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.AsDB
{
    /// <summary>
    /// Database restore as the maintenance code does it (SqlMaintenance: the version check a
    /// restore makes first, and the import that DatabaseMaintenance's restore and initialise run),
    /// from a backup folder of the template databases.
    /// </summary>
    [Collection("AsDB databases")]
    public class MaintenanceTests
    {
        private static readonly string DbFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
        /// <summary>
        /// Every one of these names must exist in the backup folder beside the assembly, or
        /// File.Copy throws and the test fails before it starts.
        /// </summary>
        private static readonly string[] Names = { "asdb.db", "asuserdb.db", "asloginfo.db", "asalarmlog.db" };

        private static string Folder()
        {
            string backup = Path.Combine(Path.GetDirectoryName(typeof(SqlMaintenance).Assembly.Location), "backup");
            Directory.CreateDirectory(DbFolder);
            foreach (string name in Names)
            {
                File.Copy(Path.Combine(backup, name), Path.Combine(DbFolder, name), true);
            }
            // A new GUID-named folder on every call keeps backup files written by one test from
            // being restored by another.
            string folder = Path.Combine(Path.GetTempPath(), "asm-maint-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static SqlMaintenance Maintenance(string folder)
        {
            SqlMaintenance sql = new SqlMaintenance();
            sql.FilePath = Path.Combine(folder, "temp.bak");
            sql.FilePath2 = Path.Combine(folder, "temp2.bak");
            sql.FilePath3 = Path.Combine(folder, "temp3.bak");
            sql.FilePath4 = Path.Combine(folder, "temp4.bak");
            sql.ExeDistinction = "300";
            // The expected version is set equal to the one the template carries, which is what
            // lets the version check pass in the first two tests.
            sql.DBVersion = DatabaseMaintenance_DB_VERSION;
            return sql;
        }

        // DatabaseMaintenance.DB_VERSION, the version the template database carries.
        private const string DatabaseMaintenance_DB_VERSION = "440";

        /// <summary>
        /// Pooling is off, so disposing the connection really closes the file before the
        /// maintenance code touches it. ExecuteScalar returns the first column of the first row, or
        /// null when no row matches, which is how a deleted row shows up.
        /// </summary>
        private static object Exec(string file, string sql)
        {
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file + ";Version=3;Pooling=False"))
            {
                c.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, c))
                {
                    return cmd.ExecuteScalar();
                }
            }
        }

        [Fact]
        public void RestoreFromABackupFolderBringsBackARow()
        {
            string folder = Folder();
            string asdb = Path.Combine(DbFolder, "asdb.db");
            // Level 99 is a row that exists only at export time, so finding it later proves it
            // came from the backup.
            Exec(asdb, "insert into T_MOPERATE_LEVEL (OPERATE_LEVEL, OPERATE_LEVEL_NAME) values (99, 'kept by backup')");

            SqlMaintenance sql = Maintenance(folder);
            // Export copies the live databases to the four backup paths in the temporary folder.
            sql.ExportDBData();

            Exec(asdb, "delete from T_MOPERATE_LEVEL where OPERATE_LEVEL = 99");
            // A null result confirms the row is really gone before the restore runs.
            Assert.Null(Exec(asdb, "select OPERATE_LEVEL_NAME from T_MOPERATE_LEVEL where OPERATE_LEVEL = 99"));

            // The restore checks the backup's version first, then puts the files back.
            sql.CheckVersionAgreementExecTrans(null);
            Assert.Equal(SqlMaintenance.CommonResultCode.SUCCESS, sql.Result);
            sql.ImportDBData();
            Assert.Equal(SqlMaintenance.CommonResultCode.SUCCESS, sql.Result);
            // The restored file is read through a fresh connection, so the value comes from disk,
            // not from a cached session.
            Assert.Equal("kept by backup", Exec(asdb, "select OPERATE_LEVEL_NAME from T_MOPERATE_LEVEL where OPERATE_LEVEL = 99"));
        }

        [Fact]
        public void RestoreRunsTheOldDatabaseImportAndBringsBackARow()
        {
            string folder = Folder();
            string asdb = Path.Combine(DbFolder, "asdb.db");
            // Mail ID 7 plays the same marker role as level 99 in the test above, here in the mail
            // settings table.
            Exec(asdb, "insert into T_MMAIL_SETTING (MAIL_ID, MAIL_NAME, MAIL_ADDRESS) values (7, 'kept by backup', 'a@b.c')");
            SqlMaintenance sql = Maintenance(folder);
            sql.ExportDBData();
            Exec(asdb, "delete from T_MMAIL_SETTING where MAIL_ID = 7");

            // DatabaseMaintenance's load after the version check: the old-database import, then the
            // plain import when it answers 8 (same version), then the fish-eye camera pass.
            sql.CheckVersionAgreementExecTrans(null);
            using (ApplyOldDatabaseSetting apply = new ApplyOldDatabaseSetting())
            {
                // BackupDBVersion is filled by the version check just run, so this call cannot
                // come before it. When the call answers 8, the plain import is run and its Result
                // replaces the answer; any other answer must already be 0 to pass.
                int result = apply.ApplyOldDatabase(sql.FilePath, sql.FilePath2, sql.FilePath3, sql.FilePath4, folder, sql.ExeDistinction, sql.BackupDBVersion);
                if (result == 8)
                {
                    sql.ImportDBData();
                    result = sql.Result;
                }
                Assert.Equal(0, result);
                // The fish-eye pass runs on the restored data and must also answer 0.
                Assert.Equal(0, apply.UpdateCapabilityToFishEye());
            }
            // The mail row must be back after the old-database import path, whichever branch it
            // took.
            Assert.Equal("kept by backup", Exec(asdb, "select MAIL_NAME from T_MMAIL_SETTING where MAIL_ID = 7"));
        }

        [Fact]
        public void BackupOfANewerDatabaseVersionIsRefused()
        {
            string folder = Folder();
            SqlMaintenance sql = Maintenance(folder);
            sql.ExportDBData();
            // The exported asdb copy at FilePath is changed to 441, one above the 440 the program
            // expects, so the backup looks newer than the program.
            Exec(sql.FilePath, "update T_MVERSION set DB_VERSION = '441'");

            sql.CheckVersionAgreementExecTrans(null);

            // The refusal is reported only in Result; no import follows, and the live database
            // stays as it was.
            Assert.Equal(SqlMaintenance.CommonResultCode.DB_VERSION_DIFFERENT, sql.Result);
        }
    }
}
