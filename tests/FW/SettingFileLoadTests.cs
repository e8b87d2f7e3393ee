using System.IO;
using Lorvolin.Bus.Asx.FW.Common;
using Xunit;

namespace Lorvolin.Bus.Tests.FW
{
    /// <summary>The recorder settings (RecorderSetting.xml) of aplxml.</summary>
    [Collection("FW")]
    public class SettingFileLoadTests
    {
        /// <summary>aplxml holds no RecorderSetting.xml: the manager still starts and finds no resolution data.</summary>
        [Fact]
        public void RecorderSettingsStartWithoutTheirFile()
        {
            Assert.False(File.Exists(ConstantManager.GetApplicationXmlPath() + "\\RecorderSetting.xml"));
            RecorderSettingManager.Initialize();
            Assert.Null(RecorderSettingManager.Instance.GetRecorderCompress(1, "CAM-1", "1.00"));
        }
    }
}
