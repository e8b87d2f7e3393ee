/*
 * Round-trips recorder setting files between the AdminConsole file writers and
 * RecorderBinFileComponent. Each test fills a property set and saves it as .bin with a DataFile
 * class. The component then reads it for model "NV300" version "1.70", and camera and schedule
 * values are pulled out of model.BinProperties through GetCameraData and GetSchedule. One test
 * also writes through the component and reads the file again, and another hands it a file it
 * cannot parse. Each instance works in its own temporary folder, which the constructor creates and
 * Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.Setting
{
    /// <summary>
    /// The setting console reads a recorder's .bin (written by the AdminConsole file classes) back
    /// into its camera and schedule views through RecorderBinFileComponent.
    /// </summary>
    public class RecorderBinFileTests : IDisposable
    {
        /// <summary>
        /// Short name for the file-type code that every Save call here takes.
        /// </summary>
        private const int Bin = (int)DataFileCtrl.FileType.Bin;
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "recbin_" + Guid.NewGuid().ToString("N"));

        public RecorderBinFileTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void Nv300V17FileGivesCameraAndScheduleValues()
        {
            // A V1.7 recorder file.
            string file = Path.Combine(m_dir, "nv.bin");
            RecPropertiesNv3V16x src = new RecPropertiesNv3V16x();
            src.InitFuncs(false);
            // Values are set at property index 2 but read back below as camera 3, so
            // GetCameraData's camera number is one above the property index.
            src.SetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, 2, 1234);
            src.SetValue((int)RecProperties.PropRecKind.NWCamSetModelNameNv3, 2, "CAM-3");
            src.SetValue((int)RecProperties.PropRecKind.RECEvtSchAdvRecCamRateNv3, 2, 7);
            src.SetValue((int)RecProperties.PropRecKind.RECEvtSchAdvRecCamAudioNv3, 2, 1);
            // The date-layout value set here shows up below as RecordingDay[3] being false. The
            // start hour 8 set for table entry 1 shows up as ScheduleRecordRange[1]'s start hour.
            src.SetValue((int)RecProperties.PropRecKind.RECEvtSchAdvschDateLayoutNv3, 0, 2, 0);
            src.SetValue((int)RecProperties.PropRecKind.RECEvtSchAdvschTimeSchTblStHourNv3, 0, 0, 1, 8);
            // A V1.6x property set is saved with the V1.4x writer and read as version 1.70. The
            // test passes only while these three agree on the layout.
            Assert.True(new DataFileNv30v14x().Save(Bin, file, src));

            RecorderBinFileComponent component = new RecorderBinFileComponent();
            bool isError;
            RecorderBinModel model = component.ReadBinFile("NV300", "1.70", file, out isError);
            Assert.False(isError);

            int camModel, resolution, rate, quality, audio, compress, camType;
            string title, name, address, catalog, opened, lib;
            // GetCameraData fills this dictionary with audio flags keyed by camera number. That is
            // why audioDic[3] is true after the audio property at index 2 was set to 1.
            Dictionary<int, bool> audioDic = new Dictionary<int, bool>();
            RecorderBinFileComponent.GetCameraData(RecorderBinFileComponent.NV3, model.BinProperties, 3,
                out camModel, out title, out name, out address, out compress, out catalog, out opened, out lib,
                out camType, out resolution, out rate, out quality, out audio, audioDic);
            Assert.Equal(1234, camModel);
            Assert.Equal("CAM-3", name);
            Assert.Equal(7, rate);
            Assert.True(audioDic[3]);

            ScheduleDataModel schedule = new ScheduleDataModel();
            component.GetSchedule(RecorderBinFileComponent.NV3, ref schedule, model.BinProperties, ref audioDic);
            Assert.False(schedule.RecordingDay[3]);
            Assert.Equal(8, schedule.ScheduleRecordRange[1].StTime.Hour);
        }

        [Fact]
        public void RegisteredCameraAndScheduleAreWrittenBackToTheFile()
        {
            // The send-config job: a camera is entered and the schedule written, then the file is read again.
            string file = Path.Combine(m_dir, "send.bin");
            RecPropertiesNv3V16x src = new RecPropertiesNv3V16x();
            src.InitFuncs(false);
            Assert.True(new DataFileNv30v14x().Save(Bin, file, src));

            RecorderBinFileComponent component = new RecorderBinFileComponent();
            bool isError;
            RecorderBinModel model = component.ReadBinFile("NV300", "1.70", file, out isError);
            CameraModel cam = new CameraModel();
            cam.ChannelId = 2;
            cam.CatalogName = "CAM-2";
            cam.IPAddress = "127.0.0.5";
            // Enters the channel-2 camera into model with title "Entrance" and rate 5. The other
            // arguments are passed as they stand.
            component.EntryCamera_NV3(EquipmentSettingType.Camera, "Entrance", RecorderBinFileComponent.NV3, cam, null, model,
                default(ConstantManager.DestinationType), 0, 5, 1, 1, 0, AdvancedSettingViewModel.ImagePatternType.None);
            // Called with 100 before the schedule is written. The reread below shows the channel-2
            // entry still in place.
            component.DeleteCamera_NV3(100, model);
            ScheduleDataModel schedule = new ScheduleDataModel();
            // Range 1 starts at 7:30, which the reread must return as hour 7 and minute 30.
            schedule.ScheduleRecordRange[1].StTime.SetTime(7, 30);
            component.WriteShedule("NV300", schedule, null, model);

            // The path is read again instead of reusing model, so the assertions below pass only
            // if the camera entry and the schedule were saved into the file itself.
            RecorderBinModel reread = component.ReadBinFile("NV300", "1.70", file, out isError);
            Assert.False(isError);
            int camModel, resolution, rate, quality, audio, compress, camType;
            string title, name, address, catalog, opened, lib;
            RecorderBinFileComponent.GetCameraData(RecorderBinFileComponent.NV3, reread.BinProperties, 2,
                out camModel, out title, out name, out address, out compress, out catalog, out opened, out lib,
                out camType, out resolution, out rate, out quality, out audio, null);
            Assert.Equal("CAM-2", name);
            Assert.Equal("127.0.0.5", address);
            Assert.Equal("Entrance", title);
            Assert.Equal(5, rate);
            ScheduleDataModel back = new ScheduleDataModel();
            // GetSchedule takes the dictionary by ref. It starts as null and is indexed
            // afterwards, so the test depends on GetSchedule supplying it.
            Dictionary<int, bool> audioDic = null;
            component.GetSchedule(RecorderBinFileComponent.NV3, ref back, reread.BinProperties, ref audioDic);
            Assert.Equal(7, back.ScheduleRecordRange[1].StTime.Hour);
            Assert.Equal(30, back.ScheduleRecordRange[1].StTime.Minute);
            Assert.True(audioDic[2]);
        }

        [Fact]
        public void BrokenFileIsReportedAsError()
        {
            string file = Path.Combine(m_dir, "bad.bin");
            // A file of 100 zero bytes is not a readable recorder file.
            File.WriteAllBytes(file, new byte[100]);
            bool isError;
            RecorderBinModel model = new RecorderBinFileComponent().ReadBinFile("NV300", "1.70", file, out isError);
            Assert.True(isError);
            // ReadBinFile still returns a model on error, and that model carries the path it was
            // given.
            Assert.Equal(file, model.BinFilePath);
        }
    }
}
