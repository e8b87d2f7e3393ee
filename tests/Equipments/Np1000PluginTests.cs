using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using PresetEntryInfoCommon = Lorvolin.Bus.Asx.Logic.Equipments.Common.PresetEntryInfoCommon;
using PresetEntryResult = Lorvolin.Bus.Asx.Logic.Equipments.Common.PresetEntryResult;
using Lorvolin.Bus.Asx.Logic.Equipments.Np1000;
using Xunit;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>The NP1000 camera (MPEG-4) on the device stand-in (fixture in tests/Equipments).</summary>
    public sealed class Np1000Fixture : IndependentCameraFixture
    {
        public Np1000Fixture()
            : base("127.0.0.54", "IND_NP1000", "NP1000", CompressType.Mpeg4, StreamType.Stream1)
        {
        }
    }

    [Collection("AsDB databases")]
    public class Np1000PluginTests : IClassFixture<Np1000Fixture>
    {
        private readonly Np1000Fixture m_fx;

        public Np1000PluginTests(Np1000Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The NP1000 made by EquipmentManager logs on (digest) and gets a UID, pans left and zooms
        /// to tele through the commands of Equipments.xml.
        /// </summary>
        [Fact]
        public void Np1000LogsOnPansAndZooms()
        {
            Np1000Component camera = (Np1000Component)EquipmentManager.Instance.Equipments[m_fx.CameraId];
            camera.LogOn();
            Assert.Equal(LogOnResult.Ok, camera.LogOnInfo.Result);
            Assert.False(string.IsNullOrEmpty(camera.LogOnInfo.Uid));

            ICameraPanTilt panTilt = (ICameraPanTilt)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraPanTilt").Command;
            panTilt.Left(1, 0);
            panTilt.End(1);
            Assert.True(m_fx.Saw(m_fx.CameraIp, "ptz", "pan=-4"), "the camera did not pan");

            ICameraZoom zoom = (ICameraZoom)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraZoom").Command;
            zoom.Tele(1, 0);
            zoom.End(1);
            Assert.True(m_fx.Saw(m_fx.CameraIp, "ptz", "zoom=2"), "the camera did not zoom");
        }

        /// <summary>Preset entry: the NP1000 enters its head position under a preset, which the preset recall brings back.</summary>
        [Fact]
        public void Np1000EntersAPresetThatItsRecallBringsBack()
        {
            string entered, moved, recalled;
            object result = PresetEntryRun.EnterZoomOutAndRecall(m_fx.CameraId, m_fx.CameraIp, m_fx.Output, out entered, out moved, out recalled);
            Assert.Equal(PresetEntryResult.Success, ((PresetEntryInfoCommon)result).Result);
            Assert.NotEqual(entered, moved);
            Assert.Equal(entered, recalled);
        }

        /// <summary>A wrong camera password is refused as a user error and leaves no UID.</summary>
        [Fact]
        public void Np1000LogOnWithAWrongPasswordIsRefused()
        {
            Np1000Component refused = (Np1000Component)EquipmentManager.Instance.Equipments[m_fx.RefusedId];
            refused.LogOn();
            Assert.Equal(LogOnResult.UserAttestationError, refused.LogOnInfo.Result);
            Assert.True(string.IsNullOrEmpty(refused.LogOnInfo.Uid));
        }
    }
}
