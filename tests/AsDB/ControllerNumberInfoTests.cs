/*
 * Checks that a camera given a controller number through ControllerNumberSetting is found again by
 * that number. The test copies the template asdb.db from the backup folder beside the assembly
 * over the shared database folder. It registers the ASDB remote object, adds a recorder with two
 * cameras, and numbers the second camera 12. It then looks up 12 both through ControllerNumberInfo
 * and through the remote object, and checks that 13, which was never assigned, answers 1. The copy
 * comes before registration, and the number is stored before either lookup, because every step
 * reads and writes the same database file.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.AsDB
{
    /// <summary>
    /// The CU-950 camera key: a camera numbered in the setup application's controller
    /// numbering is found by that number, as the full-screen views' and the console's camera
    /// keys look it up (ControllerNumberInfo, and the ASDB remote object over it).
    /// </summary>
    [Collection("AsDB databases")]
    public class ControllerNumberInfoTests
    {
        [Fact]
        public void ANumberedCameraIsFoundByItsControllerNumberAndAnotherNumberFindsNone()
        {
            // This folder under the common application data path is shared by every test in the
            // "AsDB databases" collection, so each test resets it before use.
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            // Overwrite is true, so whatever an earlier test wrote is replaced and the run starts
            // from the template.
            File.Copy(Path.Combine(backup, "asdb.db"), Path.Combine(db, "asdb.db"), true);
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            ASDBRemoteObject asdb = ASDBRemoteObjectManager.Instance.ASDB;

            EquipmentModel recorder = new EquipmentModel
            {
                CatalogName = "REC-4000", DispCatalogName = "REC-4000", BaseCatalogName = "REC-4000", VersionNo = "1.00",
                EquipmentName = "Gate", EquipmentType = (int)DBEquipmentType.Recorder, IPAddress = "127.0.0.2", HttpPortNo = 80,
                MacAddress = "", EquipmentLoginId = "admin", EquipmentLoginPass = "pass", TimeZoneArea = "",
                CameraList = new System.Collections.Generic.SortedList<int, CameraModel>(),
            };
            for (int ch = 1; ch <= 2; ch++)
            {
                recorder.CameraList.Add(ch, new CameraModel
                {
                    CameraName = "Gate-cam" + ch, ChannelId = ch, CatalogName = "CAM-1", DispCatalogName = "CAM-1", BaseCatalogName = "CAM-1",
                    VersionNo = "1.00", CameraLogId = "", CameraLogPass = "", IPAddress = "127.0.0.2", CipherKey = "", FourStreamChName = "",
                });
            }
            // AddEquipmentInfo takes the model by ref, and the EquipmentId and CameraIds read
            // afterwards come from what it filled in, so nothing below can run before this call
            // succeeds.
            Assert.Equal(0, asdb.AddEquipmentInfo(ref recorder));
            // The SortedList key is the channel number, not a position, so key 2 is the camera on
            // channel 2 (Gate-cam2).
            int secondCamera = recorder.CameraList[2].CameraId;

            // the setup application gives the second camera controller number 12
            using (ControllerNumberSetting numbering = new ControllerNumberSetting())
            {
                // One row links controller number 12 to the second camera and its recorder by
                // their database IDs.
                Collection<ControllerCameraNumberSettingModel> numbers = new Collection<ControllerCameraNumberSettingModel>
                {
                    new ControllerCameraNumberSettingModel { ControllerCameraId = 12, CameraId = secondCamera, EquipmentId = recorder.EquipmentId },
                };
                Assert.Equal(RetValue.OK, numbering.UpdateControllerCamera(numbers));
            }

            CameraModel camera;
            using (ControllerNumberInfo info = new ControllerNumberInfo())
            {
                Assert.Equal(0, info.GetControllerCameraInfo(12, out camera));
                Assert.Equal(secondCamera, camera.CameraId);
                Assert.Equal("Gate-cam2", camera.CameraName);
                // 13 was never assigned, and the lookup answers 1 instead of 0; only the return
                // code is checked in that case, not camera.
                Assert.Equal(1, info.GetControllerCameraInfo(13, out camera));
            }

            CameraModel remote = null;
            // The remote object's lookup takes its result by ref rather than out, so the variable
            // is primed with null first; it must return the same camera as the direct lookup.
            Assert.Equal(0, asdb.GetControllerCameraInfo(12, ref remote));
            Assert.Equal(secondCamera, remote.CameraId);
        }
    }
}
