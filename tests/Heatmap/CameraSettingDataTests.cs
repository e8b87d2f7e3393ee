/*
 * Checks how the camera list passes between the main application and DataVisualizer. A HeatmapData
 * is written with HeatmapFile.Write into a new temporary folder and read back with
 * CameraSettingData.Load. The round trip must keep the camera numbers as dictionary keys in the
 * order they were written, restore passwords including an empty one, and keep per-camera settings.
 * A missing file makes Load return false and leaves no data.
 */
using System;
using System.IO;
using Heatmap.Data;
using Lorvolin.Bus.Asx.FW.Common;
using Xunit;

namespace Lorvolin.Bus.Tests.Heatmap
{
    /// <summary>
    /// Heatmap start: the main application's HeatmapManager writes the cameras with HeatmapFile.Write
    /// (passwords encrypted) just before it starts DataVisualizer, which reads them as its camera master.
    /// </summary>
    public class CameraSettingDataTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own folder, and
        /// Dispose removes it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "heatmap_master_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void CamerasWrittenByTheMainApplicationAreReadWithTheirPasswords()
        {
            string file = Path.Combine(dir, "HeatmapCameraSetting.xml");
            HeatmapData data = new HeatmapData
            {
                Language = "en",
                DateFormat = 3,
                Hour24Format = false,
                Camera = new[]
                {
                    new Lorvolin.Bus.Asx.FW.Common.HeatmapCameraData { No = 7, Name = "Entrance", IpAddress = "127.0.0.1", Port = 8080, User = "admin", Pass = "pa55", HeatmapEnable = true },
                    new Lorvolin.Bus.Asx.FW.Common.HeatmapCameraData { No = 3, Name = "Hall", IpAddress = "127.0.0.1", Port = 8081, User = "op", Pass = "", PeopleCountEnable = true },
                },
            };
            // Write gets the folder as well as the file path, and the folder does not exist before
            // this call.
            Assert.True(HeatmapFile.Write(dir, file, data));

            CameraSettingData setting = new CameraSettingData();
            Assert.True(setting.Load(file));

            Assert.Equal(3, setting.HeatmapData.DateFormat);
            // Keys follow the written order, 7 then 3, not numeric order.
            Assert.Equal(new[] { 7, 3 }, setting.Data.Keys);
            Assert.Equal("pa55", setting.Data[7].Pass);
            Assert.Equal("", setting.Data[3].Pass);
            Assert.Equal(8081, setting.Data[3].Port);
            Assert.True(setting.Data[3].PeopleCountEnable);
        }

        [Fact]
        public void MissingFileLeavesNoCamerasAndNoDisplaySettings()
        {
            CameraSettingData setting = new CameraSettingData();
            Assert.False(setting.Load(Path.Combine(dir, "none.xml")));
            Assert.Empty(setting.Data);
            // Data is empty rather than null, while HeatmapData stays null after the failed load.
            Assert.Null(setting.HeatmapData);
        }
    }
}
