using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.Setting
{
    /// <summary>
    /// The console (017) gives each device node of its registration trees the equipment kind that
    /// EquipmentSettingDataConvert reads from the catalog's "Type" in aplxml\Equipments.xml.
    /// (eqModelToEqCatalogInfo itself takes EquipmentSettingDataModel, whose WPF Visibility field
    /// Mono cannot load, so it is followed through the code only.)
    /// </summary>
    public class EquipmentSettingDataConvertTests
    {
        [Fact]
        public void CatalogTypeGivesTheEquipmentKind()
        {
            EquipmentSettingDataConvert convert = new EquipmentSettingDataConvert();

            Assert.Equal(EquipmentHardwareType.Recorder, convert.GetEquipmentHardwareType("ND400", "2.00"));
            Assert.Equal(EquipmentHardwareType.Camera, convert.GetEquipmentHardwareType("IND_CAMERA_4K2K", "1.00"));
            Assert.Equal(EquipmentHardwareType.NetworkMic, convert.GetEquipmentHardwareType("IND_NETWORK_MIC", "1.00"));
            Assert.Equal(EquipmentHardwareType.Decoder, convert.GetEquipmentHardwareType("IND_DECODER", "1.00"));
        }
    }
}
