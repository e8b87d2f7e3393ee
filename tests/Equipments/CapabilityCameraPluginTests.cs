using System.IO;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera;
using Xunit;
using LogOnResult = Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera.LogOnResult;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>The capability camera (H.264 stream 1) on the device stand-in (fixture in tests/Equipments).</summary>
    public sealed class CapabilityCameraFixture : IndependentCameraFixture
    {
        public CapabilityCameraFixture()
            : base("127.0.0.57", "IND_CAPABILITY_CAMERA", "CAPABILITY_CAMERA", CompressType.H264, StreamType.Stream1)
        {
        }
    }

    [Collection("AsDB databases")]
    public class CapabilityCameraPluginTests : IClassFixture<CapabilityCameraFixture>
    {
        private readonly CapabilityCameraFixture m_fx;

        public CapabilityCameraPluginTests(CapabilityCameraFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// With camera control and zoom in the model's capability info, the capability camera made
        /// by EquipmentManager logs on (digest) and gets a UID, pans left and zooms to tele through
        /// the commands of Equipments.xml.
        /// </summary>
        [Fact]
        public void CapabilityCameraLogsOnPansAndZooms()
        {
            // The capability info the live monitor loads at its start (capabilityinfo.xml of aplxml).
            CapabilityInfoItem model = new CapabilityInfoItem();
            model.Name = "CAPABILITY_CAMERA";
            model.Version = "1.00";
            model.Data = "CamCtrl=1\r\nZoom=1\r\n";
            string file = ConstantManager.GetApplicationXmlPath() + "\\capabilityinfo.xml";
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                new XmlSerializer(typeof(CapabilityInfoItem[])).Serialize(fs, new[] { model });
            }
            CapabilityInfoManager.Instance.Load();
            File.Delete(file);

            CapabilityCameraComponent camera = (CapabilityCameraComponent)EquipmentManager.Instance.Equipments[m_fx.CameraId];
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

        /// <summary>A wrong camera password is refused as a user error and leaves no UID.</summary>
        [Fact]
        public void CapabilityCameraLogOnWithAWrongPasswordIsRefused()
        {
            CapabilityCameraComponent refused = (CapabilityCameraComponent)EquipmentManager.Instance.Equipments[m_fx.RefusedId];
            refused.LogOn();
            Assert.Equal(LogOnResult.UserAttestationError, refused.LogOnInfo.Result);
            Assert.True(string.IsNullOrEmpty(refused.LogOnInfo.Uid));
        }
    }
}
