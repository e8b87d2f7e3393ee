using System;
using System.Collections.Generic;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.CameraH265;
using Xunit;
using WebMediaActiveX = Lorvolin.Bus.Asx.Logic.Equipments.Common.WebMediaActiveX;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// An H.265 camera on the device stand-in (fixture in tests/Equipments) sending JPEG at the JPEG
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

        /// <summary>
        /// The camera's own summer time (STIME 2) from October to March, across the new year: a day in
        /// November, after the start month, is in summer time, as are January and a day in the start
        /// month after the start; June is not.
        /// </summary>
        [Fact]
        public void CameraSummerTimeAcrossTheNewYearCoversTheMonthsAfterTheStart()
        {
            var settings = new Dictionary<string, string>
            {
                { "STIMES_MON", "10" }, { "STIMES_WEEK", "1" }, { "STIMES_DOTW", "0" }, { "STIMES_HOUR", "2" }, { "STIMES_AMPM", "0" },
                { "STIMEE_MON", "3" }, { "STIMEE_WEEK", "1" }, { "STIMEE_DOTW", "0" }, { "STIMEE_HOUR", "2" }, { "STIMEE_AMPM", "0" },
            };
            MethodInfo isSummerTime = typeof(SDPlayComponent).GetMethod("IsSummerTime", BindingFlags.NonPublic | BindingFlags.Static);
            Func<DateTime, bool> summer = day => (bool)isSummerTime.Invoke(null, new object[] { settings, day, 0 });
            Assert.True(summer(new DateTime(2025, 11, 15, 12, 0, 0)));
            Assert.True(summer(new DateTime(2026, 1, 15, 12, 0, 0)));
            Assert.True(summer(new DateTime(2025, 10, 20, 12, 0, 0)));
            Assert.False(summer(new DateTime(2025, 6, 15, 12, 0, 0)));
        }
    }
}
