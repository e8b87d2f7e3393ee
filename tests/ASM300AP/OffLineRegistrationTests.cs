/*
 * Registers a recorder that is offline, with time synchronisation and per-channel advanced
 * settings, through the ASDB remote object, then reads each part back. The template databases are
 * copied into the working folder before the remote object is registered, so the object starts on
 * fresh files. AddOffLineEquipmentInfo takes the recorder by ref and fills in the equipment and
 * camera ids, and those ids are the only keys used to read the stored settings back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.ASM300AP
{
    /// <summary>
    /// The console's device registration (AdvancedSettingInnerSendConfig) stores a recorder that is
    /// offline with its time synchronisation and per-channel advanced settings through the ASDB remote
    /// object; they are read back under the ids the registration gave.
    /// </summary>
    [Collection("AsDB databases")]
    public class OffLineRegistrationTests
    {
        [Fact]
        public void OfflineRecorderKeepsItsTimeSyncAndChannelSettings()
        {
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            // The copies overwrite earlier files, so the registration starts from the template
            // rows.
            Directory.CreateDirectory(db);
            foreach (string name in new[] { "asdb.db", "asuserdb.db", "asloginfo.db", "asalarmlog.db" })
            {
                File.Copy(Path.Combine(backup, name), Path.Combine(db, name), true);
            }
            // Registration must come before reaching ASDBRemoteObjectManager.Instance.ASDB.
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            ASDBRemoteObject asdb = ASDBRemoteObjectManager.Instance.ASDB;

            EquipmentModel recorder = new EquipmentModel
            {
                CatalogName = "REC-4000", DispCatalogName = "REC-4000", BaseCatalogName = "REC-4000", VersionNo = "1.00",
                EquipmentName = "Depot", EquipmentType = (int)DBEquipmentType.Recorder, IPAddress = "127.0.0.2", HttpPortNo = 80,
                MacAddress = "", EquipmentLoginId = "admin", EquipmentLoginPass = "pass", TimeZoneArea = "",
                CameraList = new SortedList<int, CameraModel>(),
            };
            // The camera list is keyed by channel number, so channels 1 and 2 can be looked up by
            // channel below.
            foreach (int ch in new[] { 1, 2 })
            {
                recorder.CameraList.Add(ch, new CameraModel
                {
                    CameraName = "Depot-" + ch, ChannelId = ch, CatalogName = "CAM-1", DispCatalogName = "CAM-1", BaseCatalogName = "CAM-1",
                    VersionNo = "1.00", CameraLogId = "", CameraLogPass = "", IPAddress = "127.0.0.2", CipherKey = "", FourStreamChName = "",
                });
            }
            TimeSyncSettingDataModel timeSync = new TimeSyncSettingDataModel
            {
                TimeSyncMasterFlag = true, AutoTimeSyncFlag = true, TimeSyncMethod = 2, PrimarySyncAddress = "127.0.0.5", SecondarySyncAddress = "",
            };
            // Only channel 2 gets an advanced setting; channel 1 is left without one, which the
            // last check relies on.
            Dictionary<int, AdvancedSettingDataModel> advanced = new Dictionary<int, AdvancedSettingDataModel>
            {
                { 2, new AdvancedSettingDataModel { IsOffline = true, CameraTitle = "Gate" } },
            };

            // A return of 0 is success; after it the recorder's EquipmentId and each camera's
            // CameraId hold the ids the registration gave.
            Assert.Equal(0, asdb.AddOffLineEquipmentInfo(ref recorder, null, timeSync, advanced));

            TimeSyncSettingDataModel storedSync = null;
            // Read back by the id the registration wrote into the recorder object.
            Assert.Equal(0, asdb.GetTimeSyncSetting(recorder.EquipmentId, ref storedSync));
            Assert.Equal("127.0.0.5", storedSync.PrimarySyncAddress);
            Assert.Equal(2, storedSync.TimeSyncMethod);
            AdvancedSettingDataModel gate = null;
            Assert.Equal(0, asdb.GetAdvancedSetting(recorder.CameraList[2].CameraId, ref gate));
            Assert.Equal("Gate", gate.CameraTitle);
            AdvancedSettingDataModel none = null;
            // The return value is not checked here: channel 1 had no advanced entry, so either no
            // model or an empty title counts as correct.
            asdb.GetAdvancedSetting(recorder.CameraList[1].CameraId, ref none);
            Assert.True(none == null || string.IsNullOrEmpty(none.CameraTitle));
        }
    }
}
