using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Xunit;

namespace Lorvolin.Bus.Tests.FW
{
    /// <summary>The recorder settings (RecorderSetting.xml) and the capability catalogue (capabilityinfo.xml) of aplxml.</summary>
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

        /// <summary>A newer capability fetched for a special model (SC385 at 9 or higher) replaces the catalogue's.</summary>
        [Fact]
        public void SpecialModelCapabilityIsReplacedByTheFetchedOne()
        {
            CapabilityInfoItem old = new CapabilityInfoItem();
            old.Name = "WV-SC385";
            old.Version = "9.00";
            old.Data = "CamCtrl=1\r\n";
            string file = ConstantManager.GetApplicationXmlPath() + "\\capabilityinfo.xml";
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                new XmlSerializer(typeof(CapabilityInfoItem[])).Serialize(fs, new[] { old });
            }
            CapabilityInfoManager.Instance.Load();
            File.Delete(file);

            CapabilityInfoManager.Instance.AddTemp("WV-SC385", "10.00", "CamCtrl=1\r\nZoom=1\r\n");
            string fileName;
            Dictionary<string, CapabilityInfoItem> catalogue;
            Assert.True(CapabilityInfoManager.Instance.Update(out fileName, out catalogue));

            Assert.Equal(new[] { "10.00" }, catalogue.Values.Where(c => c.Name == "WV-SC385").Select(c => c.Version).ToArray());
        }
    }
}
