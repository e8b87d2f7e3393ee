using System.Linq;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nt304;
using Xunit;
using LogOnResult = Lorvolin.Bus.Asx.Logic.Equipments.Nt304.LogOnResult;

namespace Lorvolin.Bus.Tests.Equipments
{
    [Collection("AsDB databases")]
    public class Nt304LiveTests : IClassFixture<Nt304Fixture>
    {
        private readonly Nt304Fixture m_fx;

        public Nt304LiveTests(Nt304Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The NT304's Live command (Equipments.xml) on the video control EquipmentManager makes for its channel: the
        /// live view logs the channel on at the stand-in and hands the control the H.264 unicast stream of that UID
        /// (start, stop and keep-alive CGIs), then starts it; the live stop stops the control and clears the log-on.
        /// </summary>
        [Fact]
        public void Nt304LiveStartsTheChannelsStreamAndStops()
        {
            Nt304Component nt304 = m_fx[m_fx.CameraId];
            int cameraId = EquipmentManager.GetChildCameraKeyCollection(m_fx.CameraId).First().CameraId;
            WebMediaActiveX control = (WebMediaActiveX)nt304.NewVideoActiveX(cameraId, "NW");
            IVideoActiveX[] controls = { control };
            ILive live = (ILive)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "Live").Command;
            EncoderChInfo ch = nt304.EncoderChDictionary[1];

            Assert.True(live.StartLive(controls, 1));
            Assert.Equal(LogOnResult.Ok, ch.LogOnInfo.Result);
            Assert.True(m_fx.Saw(m_fx.Ip, "getuid_h264"), "the channel did not log on");
            string stream = "protocol=rtp&UID=" + ch.LogOnInfo.Uid + "&stream=1&ch=1";
            Assert.Equal("live", control.Shown);
            Assert.Equal(VideoActiveXStatus.Live, control.Status);
            Assert.Equal((int)ImageFormat.H264, control.ImageFormat);
            Assert.Equal((int)MultiCastMode.UnicastFixedDest, control.MultiCastMode);
            Assert.Equal("http://" + m_fx.Ip + "/cgi-bin/h264?connect=start&" + stream, control.H264StartUrl);
            Assert.Equal("http://" + m_fx.Ip + "/cgi-bin/h264?connect=stop&" + stream, control.H264StopUrl);
            Assert.Equal("http://" + m_fx.Ip + "/cgi-bin/keep_alive?mode=h264&" + stream, control.HealthCheckUrl);
            Assert.Equal(m_fx.HttpPort, control.HttpPort);

            Assert.True(live.StopLive(controls, NetworkErrorStatus.NormalLogOff));
            Assert.Null(control.Shown);
            Assert.Equal(VideoActiveXStatus.Stop, control.Status);
            Assert.True(string.IsNullOrEmpty(ch.LogOnInfo.Uid));
        }
    }
}
