using System.IO;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera;
using Xunit;
using LogOnResult = Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera.LogOnResult;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>The fish-eye camera (H.264 stream 1) on the device stand-in (fixture in tests/Equipments).</summary>
    public sealed class FishEyeCameraFixture : IndependentCameraFixture
    {
        public FishEyeCameraFixture()
            : base("127.0.0.55", "IND_FISHEYE_CAMERA", "FISHEYE_CAMERA", CompressType.H264, StreamType.Stream1)
        {
        }

        /// <summary>Loads the model's functions as the live monitor does at its start (capabilityinfo.xml of aplxml).</summary>
        public static void Capabilities(string data)
        {
            CapabilityInfoItem model = new CapabilityInfoItem();
            model.Name = "FISHEYE_CAMERA";
            model.Version = "1.00";
            model.Data = data;
            string file = ConstantManager.GetApplicationXmlPath() + "\\capabilityinfo.xml";
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                new XmlSerializer(typeof(CapabilityInfoItem[])).Serialize(fs, new[] { model });
            }
            CapabilityInfoManager.Instance.Load();
            File.Delete(file);
        }
    }

    [Collection("AsDB databases")]
    public class FishEyeCameraPluginTests : IClassFixture<FishEyeCameraFixture>
    {
        private readonly FishEyeCameraFixture m_fx;

        public FishEyeCameraPluginTests(FishEyeCameraFixture fx)
        {
            m_fx = fx;
        }

        private FishEyeCameraComponent LoggedOn(int id)
        {
            FishEyeCameraComponent camera = (FishEyeCameraComponent)EquipmentManager.Instance.Equipments[id];
            camera.LogOn(camera.EncoderChDictionary[1], AreaLayoutType.Normal, AreaQuoridorType.Normal);
            return camera;
        }

        /// <summary>
        /// The fish-eye camera made by EquipmentManager logs on (digest, H.264 stream 1) and gets a
        /// UID, then switches its AUX output on and opens the iris through the commands of Equipments.xml.
        /// </summary>
        [Fact]
        public void FishEyeCameraLogsOnSwitchesAuxAndOpensTheIris()
        {
            FishEyeCameraFixture.Capabilities("Aux=1\r\nIris=1\r\n");
            FishEyeCameraComponent camera = LoggedOn(m_fx.CameraId);
            Assert.Equal(LogOnResult.Ok, camera.EncoderChDictionary[1].LogOnInfo.Result);
            Assert.False(string.IsNullOrEmpty(camera.EncoderChDictionary[1].LogOnInfo.Uid));

            ICameraAux aux = (ICameraAux)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraAux").Command;
            aux.On(1, 1);
            Assert.True(m_fx.Saw(m_fx.CameraIp, "ptz", "aux=on"), "the AUX output did not switch on");

            ICameraIris iris = (ICameraIris)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraIris").Command;
            iris.Open(1);
            iris.End(1);
            Assert.True(m_fx.Saw(m_fx.CameraIp, "ptz", "iris=1"), "the iris did not open");
        }

        /// <summary>
        /// Zoom is fish-eye PTZ: while the camera's log-on answer has not switched fish-eye PTZ on, the
        /// zoom command sends nothing although the model has the zoom function; once it is on (as the
        /// log-on analyser sets it for "Fisheye_PTZ=yes"), the same command zooms.
        /// </summary>
        [Fact]
        public void FishEyeZoomIsSentOnlyWhileTheCameraHasFishEyePtzOn()
        {
            FishEyeCameraFixture.Capabilities("CamCtrl=1\r\nZoom=1\r\n");
            FishEyeCameraComponent camera = LoggedOn(m_fx.CameraId);
            Assert.Equal(FishEyePTZEnabledType.None, camera.EncoderChDictionary[1].LogOnInfo.FishEyePTZEnabled);

            ICameraZoom zoom = (ICameraZoom)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraZoom").Command;
            zoom.Tele(1, 0);
            zoom.End(1);
            Assert.False(m_fx.Saw(m_fx.CameraIp, "ptz", "zoom=2"), "a zoom command reached the camera");

            camera.EncoderChDictionary[1].LogOnInfo.FishEyePTZEnabled = FishEyePTZEnabledType.On;
            zoom.Tele(1, 0);
            zoom.End(1);
            Assert.True(m_fx.Saw(m_fx.CameraIp, "ptz", "zoom=2"), "the camera did not zoom");
        }

        /// <summary>
        /// Preset entry (fish-eye PTZ on, as the log-on analyser sets it for "Fisheye_PTZ=yes"): the camera enters
        /// its view under a preset, which the preset recall brings back.
        /// </summary>
        [Fact]
        public void FishEyeCameraEntersAPresetThatItsRecallBringsBack()
        {
            FishEyeCameraFixture.Capabilities("CamCtrl=1\r\nZoom=1\r\nPreset=1\r\nPresetNumber=16\r\n");
            FishEyeCameraComponent camera = LoggedOn(m_fx.CameraId);
            camera.EncoderChDictionary[1].LogOnInfo.FishEyePTZEnabled = FishEyePTZEnabledType.On;
            string entered, moved, recalled;
            object result;
            try
            {
                result = PresetEntryRun.EnterZoomOutAndRecall(m_fx.CameraId, m_fx.CameraIp, m_fx.Output, out entered, out moved, out recalled);
            }
            finally
            {
                camera.EncoderChDictionary[1].LogOnInfo.FishEyePTZEnabled = FishEyePTZEnabledType.None;
            }
            Assert.Equal(PresetEntryResult.Success, ((PresetEntryInfoCommon)result).Result);
            Assert.NotEqual(entered, moved);
            Assert.Equal(entered, recalled);
        }

        /// <summary>A wrong camera password is refused as a user error and leaves no UID.</summary>
        [Fact]
        public void FishEyeCameraLogOnWithAWrongPasswordIsRefused()
        {
            FishEyeCameraComponent refused = LoggedOn(m_fx.RefusedId);
            Assert.Equal(LogOnResult.UserAttestationError, refused.EncoderChDictionary[1].LogOnInfo.Result);
            Assert.True(string.IsNullOrEmpty(refused.EncoderChDictionary[1].LogOnInfo.Uid));
        }
    }
}
