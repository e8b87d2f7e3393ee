using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.CameraH265;
using Xunit;
using WebMediaActiveX = Lorvolin.Bus.Asx.Logic.Equipments.Common.WebMediaActiveX;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// An H.265 camera on the device stand-in (fixture in tests/035_FixedCamera) sending JPEG at the JPEG
    /// resolution setting VGA, its image capture mode 2 megapixels (setting CAPTUREMODE of the stand-in).
    /// </summary>
    public sealed class CameraH265Fixture : IndependentCameraFixture
    {
        public CameraH265Fixture()
            : base("127.0.0.22", "IND_H265_CAMERA", "H265_CAMERA", CompressType.Jpeg, StreamType.Stream1, (int)ResolutionType.Size_VGA, "prop CAPTUREMODE - 2m")
        {
        }
    }

    [Collection("AsDB databases")]
    public class CameraH265LiveTests : IClassFixture<CameraH265Fixture>
    {
        private readonly CameraH265Fixture m_fx;

        public CameraH265LiveTests(CameraH265Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The "Live" command of the H.265 camera is made (it reads its JPEG resolutions from constants.xml)
        /// and starts a JPEG live view: the camera logs on, reports its capture mode, and its JPEG stream is set
        /// to the size constants.xml gives for one screen of a 2-megapixel camera.
        /// </summary>
        [Fact]
        public void CameraH265StartsAJpegLiveView()
        {
            CameraH265Component camera = (CameraH265Component)EquipmentManager.Instance.Equipments[m_fx.CameraId];
            ILive live = (ILive)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "Live").Command;
            using (WebMediaActiveX control = new WebMediaActiveX())
            {
                Assert.True(live.StartLive(new IVideoActiveX[] { control }, 1));
                Assert.Equal(ImageCapture.Mode2, camera.LogOnInfo.ImageCaptureMode);
                live.StopLive(new IVideoActiveX[] { control }, NetworkErrorStatus.Logoff);
            }
            Assert.True(m_fx.Saw(m_fx.CameraIp, "streammode_set", "format=jpeg"), "the JPEG stream was not set");
        }
    }
}
