/*
 * Tests the settings' SQL classes against a fresh copy of the template asdb, with the mail, group
 * and layout settings each working on that copy. Asdb restores the template before each test. Exec
 * opens its own connection, so a test can seed rows or count them without the class under test.
 * The "AsDB databases" collection keeps these tests from running alongside other classes in that
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.Setting
{
    /// <summary>
    /// The settings' SQL classes on the template asdb, reached through MailSetting and GroupSetting.
    /// </summary>
    [Collection("AsDB databases")]
    public class SqlSettingTests
    {
        private static string Asdb()
        {
            string dbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(MailSetting).Assembly.Location), "backup");
            Directory.CreateDirectory(dbFolder);
            // Overwriting the copy means each test starts from the template, whatever an earlier
            // test stored.
            File.Copy(Path.Combine(backup, "asdb.db"), Path.Combine(dbFolder, "asdb.db"), true);
            return Path.Combine(dbFolder, "asdb.db");
        }

        private static object Exec(string file, string sql)
        {
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + file))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
            {
                con.Open();
                // Gives only the first column of the first row; SQLite returns a COUNT(*) as a
                // long, hence 0L and Convert.ToInt32 below.
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void MailAddedAfterAFreedIdWasReusedGetsANewId()
        {
            Asdb();
            using (MailSetting setting = new MailSetting())
            {
                setting.AddMailSetting("a", "a@example.com");
                setting.AddMailSetting("b", "b@example.com");
                setting.AddMailSetting("c", "c@example.com");
                // With IDs 1 to 3 from the three adds, this frees ID 1.
                setting.DeleteMailSetting(new Collection<int> { 1 });
                setting.AddMailSetting("d", "d@example.com");
                setting.AddMailSetting("e", "e@example.com");

                Collection<MailSettingData> mails;
                setting.GetMailSetting(out mails);
                Assert.Equal(new[] { 1, 2, 3, 4 }, mails.Select(m => m.MailID).OrderBy(i => i).ToArray());
                // d takes the freed ID 1, so e must get 4 rather than an ID that is already taken.
                Assert.Equal(4, mails.Single(m => m.Name == "e").MailID);
            }
        }

        [Fact]
        public void DeletedGroupLeavesNoAreaRows()
        {
            string asdb = Asdb();
            // The group and its area row are seeded directly, so the delete has a child row in
            // T_MCAMERA_GRP_INFO to remove.
            Exec(asdb, "INSERT INTO T_MCAMERA_GRP (GROUP_SEQ, GROUP_NAME, SCREEN_COUNT) VALUES (5, 'Gate', 4)");
            Exec(asdb, "INSERT INTO T_MCAMERA_GRP_INFO (GROUP_SEQ, CAMERA_ID, AREA_NO) VALUES (5, 7, 1)");

            using (GroupSetting setting = new GroupSetting())
            {
                setting.DeleteGroupSetting(new Collection<int> { 5 });
            }

            Assert.Equal(0L, Exec(asdb, "SELECT COUNT(*) FROM T_MCAMERA_GRP_INFO WHERE GROUP_SEQ = 5"));
        }

        [Fact]
        public void LayoutsReadTwiceAreListedOnce()
        {
            string asdb = Asdb();
            int stored = Convert.ToInt32(Exec(asdb, "SELECT COUNT(*) FROM T_MLAYOUT_SETTING"));

            using (LayoutSetting setting = new LayoutSetting())
            {
                List<LayoutSettingModel> first;
                List<LayoutSettingModel> second;
                setting.GetLayoutSetting(out first);
                // A second read into a new list must not carry over or double the first read's
                // rows.
                setting.GetLayoutSetting(out second);

                Assert.Equal(stored, first.Count);
                Assert.Equal(stored, second.Count);
            }
        }
    }
}
