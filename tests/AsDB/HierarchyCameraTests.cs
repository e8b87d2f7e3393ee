/*
 * Saves a two-level folder tree with cameras through the ASDB remote object and reads it back one
 * level at a time. GetHierarchyInfo takes a parent folder ID and fills only the direct child
 * folders and the cameras placed directly in that folder. So folder 1 yields folder 2 and camera
 * 7, but not camera 8, which sits one level down. A second SetHierarchyInfo holding a single
 * folder replaces the earlier tree instead of merging with it, so folder 2 then has neither
 * children nor cameras.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Xunit;

namespace Lorvolin.Bus.Tests.AsDB
{
    /// <summary>
    /// The camera folders the console's folder setting saves (SetHierarchyInfo) and its camera trees
    /// read level by level (GetHierarchyInfo), on the template databases.
    /// </summary>
    [Collection("AsDB databases")]
    public class HierarchyCameraTests
    {
        [Fact]
        public void SavedFoldersAndCamerasAreReadBackLevelByLevelAndReplacedWhole()
        {
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            File.Copy(Path.Combine(backup, "asdb.db"), Path.Combine(db, "asdb.db"), true);
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            ASDBRemoteObject asdb = ASDBRemoteObjectManager.Instance.ASDB;

            // folder 1 "Gate" holds folder 2 "Lane" and camera 7; folder 2 holds camera 8
            List<HierarchySettingModel> folders = new List<HierarchySettingModel>
            {
                new HierarchySettingModel { HierarchyID = 1, ParentID = 0, ListOfOrder = 0, NodeName = "Gate" },
                new HierarchySettingModel { HierarchyID = 2, ParentID = 1, ListOfOrder = 0, NodeName = "Lane" },
            };
            // The save is expected to answer 0 for camera IDs 7 and 8 even though this test
            // registers no cameras in the fresh database.
            List<HierarchyCameraModel> cameras = new List<HierarchyCameraModel>
            {
                new HierarchyCameraModel { CameraID = 7, HierarchyID = 1, ListOfOrder = 1 },
                new HierarchyCameraModel { CameraID = 8, HierarchyID = 2, ListOfOrder = 0 },
            };
            Assert.Equal(0, asdb.SetHierarchyInfo(folders, cameras));

            List<HierarchySettingModel> level = null;
            List<HierarchyCameraModel> placed = null;
            // Parent 1 is the Gate folder; level and placed are filled through ref, so each later
            // call overwrites them.
            asdb.GetHierarchyInfo(1, ref level, ref placed);
            Assert.Equal("Lane", Assert.Single(level).NodeName);
            Assert.Equal(7, Assert.Single(placed).CameraID);

            // a second save replaces the whole tree
            asdb.SetHierarchyInfo(new List<HierarchySettingModel> { new HierarchySettingModel { HierarchyID = 1, ParentID = 0, ListOfOrder = 0, NodeName = "Yard" } },
                new List<HierarchyCameraModel>());
            // Parent 0 reads the top level, matching the ParentID of 0 given to top folders when
            // saving.
            asdb.GetHierarchyInfo(0, ref level, ref placed);
            Assert.Equal("Yard", Assert.Single(level).NodeName);
            // Folder 2 existed only in the first save; both lists must come back empty rather than
            // null, since Assert.Empty throws on null.
            asdb.GetHierarchyInfo(2, ref level, ref placed);
            Assert.Empty(level);
            Assert.Empty(placed);
        }
    }
}
