/*
 * Drives the fish-eye camera's live view and then its SD playback on one WebMediaActiveX control,
 * through the commands EquipmentManager resolves for the camera. The capabilities are written
 * first so the model lists SDPlay before the command runs. Starting live logs channel 1 on, and
 * the UID it gets appears in every URL checked afterwards. The SD play then reuses the same
 * control and channel.
 */
using System;
using System.Linq;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera;
using Xunit;
using LogOnResult = Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera.LogOnResult;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// Sharing this xUnit collection with the other database tests keeps them from running in
    /// parallel with this class.
    /// </summary>
    [Collection("AsDB databases")]
    public class FishEyeCameraVideoTests : IClassFixture<FishEyeCameraFixture>
    {
        private readonly FishEyeCameraFixture m_fx;

        public FishEyeCameraVideoTests(FishEyeCameraFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The fish-eye camera's Live and SDPlay commands (Equipments.xml) on the video control EquipmentManager makes
        /// for it: the live view logs on at the stand-in and hands the control the H.264 unicast stream of that UID,
        /// and stops; the SD playback of a model that has it plays the camera's SD storage over
        /// RTSP from the date gone to (UTC), and stops.
        /// </summary>
        [Fact]
        public void FishEyeCameraLiveAndSdPlayGoToDateAndStop()
        {
            FishEyeCameraFixture.Capabilities("SDPlay=1\r\n");
            FishEyeCameraComponent camera = (FishEyeCameraComponent)EquipmentManager.Instance.Equipments[m_fx.CameraId];
            // The first child camera key supplies the camera id that the video control is made
            // for.
            int cameraId = EquipmentManager.GetChildCameraKeyCollection(m_fx.CameraId).First().CameraId;
            WebMediaActiveX control = (WebMediaActiveX)camera.NewVideoActiveX(cameraId, "NW");
            // The commands take an array of controls; it holds this one control, so every
            // assertion reads its state.
            IVideoActiveX[] controls = { control };
            ILive live = (ILive)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "Live").Command;
            IPlay sdPlay = (IPlay)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "SDPlay").Command;
            EncoderChInfo ch = camera.EncoderChDictionary[1];

            Assert.True(live.StartLive(controls, 1));
            Assert.Equal(LogOnResult.Ok, ch.LogOnInfo.Result);
            Assert.True(m_fx.Saw(m_fx.CameraIp, "getuid_h264"), "the camera did not log on");
            Assert.Equal("live", control.Shown);
            Assert.Equal(VideoActiveXStatus.Live, control.Status);
            Assert.Equal((int)ImageFormat.H264, control.ImageFormat);
            // The live URL has no connect=start, unlike the SD play URL checked later; both embed
            // the UID from this log-on.
            Assert.Equal("http://" + m_fx.CameraIp + "/cgi-bin/h264?protocol=rtp&UID=" + ch.LogOnInfo.Uid + "&stream=1", control.H264StartUrl);
            Assert.Equal("http://" + m_fx.CameraIp + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + ch.LogOnInfo.Uid + "&stream=1", control.HealthCheckUrl);
            Assert.True(live.StopLive(controls, NetworkErrorStatus.NormalLogOff));
            Assert.Null(control.Shown);

            // DateTime.Today is local midnight, so at is 09:00 local time on the previous day.
            DateTime at = DateTime.Today.AddHours(-15);
            Assert.True(sdPlay.GoToDate(controls, new AsDateTime(at), SdSearchStatus.After, 1, 0, 0));
            // SDStatus is 1 while SD play runs and returns to 0 after StopPlay.
            Assert.Equal(1, control.SDStatus);
            Assert.Equal("live", control.Shown);
            Assert.Equal("/Storage", control.RTSPPathName);
            // The expected start is at in UTC plus a fixed ":000" suffix; 09:00 local at UTC+9
            // gives 00:00:00:000.
            Assert.Equal(at.ToUniversalTime().ToString("yyyy/MM/dd HH:mm:ss") + ":000", control.RTSPPlayStartDate);
            Assert.Equal("http://" + m_fx.CameraIp + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + ch.LogOnInfo.Uid + "&stream=1", control.H264StartUrl);
            Assert.True(sdPlay.StopPlay(controls, NetworkErrorStatus.NormalLogOff, 1));
            Assert.Equal(0, control.SDStatus);
            Assert.Null(control.Shown);
        }
    }
}
