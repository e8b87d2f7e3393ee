/*
 * Tests two setting classes against a new copy of the template database. ExternalNumberSetting
 * reads camera groups with their external numbers and stores a changed number. EquipmentSetting
 * adds an independent camera that has no camera rows, and that camera must still be listed. Each
 * test first copies backup/asdb.db over the database under the common application data folder, so
 * the classes, which open that database themselves, see only the template plus what the test adds.
 * The shared collection keeps these tests from running at the same time as other tests that
 * overwrite the same file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.Setting
{
    /// <summary>
    /// ExternalNumberSetting (Setting.cs) on the template asdb: the external number given to a camera
    /// group is written to T_MEXTERNAL_GROUP_INFO and read back beside the group.
    /// </summary>
    [Collection("AsDB databases")]
    public class ExternalNumberSettingTests
    {
        [Fact]
        public void ExternalGroupNumberIsStoredAndReadBackWithItsGroup()
        {
            string dbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ExternalNumberSetting).Assembly.Location), "backup");
            Directory.CreateDirectory(dbFolder);
            // Overwriting (the true argument) wipes out any rows an earlier test left in the
            // shared database.
            File.Copy(Path.Combine(backup, "asdb.db"), Path.Combine(dbFolder, "asdb.db"), true);
            // The group row is inserted with direct SQL, so it has no external number yet. Group 5
            // named Gate is what the second read is checked against.
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + Path.Combine(dbFolder, "asdb.db")))
            using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO T_MCAMERA_GRP (GROUP_SEQ, GROUP_NAME, SCREEN_COUNT) VALUES (5, 'Gate', 4)", con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }

            using (ExternalNumberSetting setting = new ExternalNumberSetting())
            {
                Collection<ExternalGroupNumberSettingModel> groups;
                Assert.Equal(RetValue.NOERR, setting.GetExternalGroup(out groups));
                // A group with no stored external number reads back as 0. Assert.Single also
                // requires that the template holds no other group.
                Assert.Equal(0, Assert.Single(groups).ExternalGroupId);

                // Only the model object is changed here. UpdateExternalGroup writes it, and the
                // new GetExternalGroup call shows the 12 came back from the table and not from the
                // object.
                groups[0].ExternalGroupId = 12;
                Assert.Equal(RetValue.NOERR, setting.UpdateExternalGroup(groups));
                Assert.Equal(RetValue.NOERR, setting.GetExternalGroup(out groups));
                ExternalGroupNumberSettingModel group = Assert.Single(groups);
                Assert.Equal(5, group.GroupId);
                Assert.Equal("Gate", group.GroupName);
                Assert.Equal(12, group.ExternalGroupId);
            }
        }

        // EquipmentSetting on the same template asdb: an independent camera equipment that has no
        // camera rows is still listed as itself.
        [Fact]
        public void IndependentCameraEquipmentWithoutCamerasIsListed()
        {
            string dbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ExternalNumberSetting).Assembly.Location), "backup");
            Directory.CreateDirectory(dbFolder);
            File.Copy(Path.Combine(backup, "asdb.db"), Path.Combine(dbFolder, "asdb.db"), true);

            EquipmentModel camera = new EquipmentModel();
            camera.CatalogName = camera.DispCatalogName = camera.BaseCatalogName = "IND_CAMERA_4K2K";
            camera.VersionNo = "1.00";
            camera.EquipmentName = "Gate camera";
            camera.EquipmentType = EquipmentSetting.EquipmentTypeIndependentCamera;
            camera.IPAddress = "127.0.0.41";
            camera.MacAddress = camera.TimeZoneArea = "";
            camera.EquipmentLoginId = "admin";
            camera.EquipmentLoginPass = "pass";
            // The empty camera list is the case under test: the equipment must be listed even
            // though no camera rows are written for it.
            camera.CameraList = new SortedList<int, CameraModel>();
            EquipmentSetting setting = new EquipmentSetting();
            // AddEquipmentInfo is checked against RetValue.NORMAL, while the external number calls
            // above are checked against RetValue.NOERR.
            Assert.Equal(RetValue.NORMAL, setting.AddEquipmentInfo(ref camera));

            Collection<EquipmentModel> equipments;
            // Both list methods are checked, and each must return only this equipment from the
            // otherwise empty template.
            setting.GetEquipmentInfoList(out equipments);
            Assert.Equal("Gate camera", Assert.Single(equipments).EquipmentName);
            setting.GetEquipmentInfoAllList(out equipments);
            Assert.Equal("Gate camera", Assert.Single(equipments).EquipmentName);
        }
    }
}
