using System.Linq;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd300;
using Xunit;

namespace Lorvolin.Bus.Tests.Nd300
{
    [Collection("AsDB databases")]
    public class Nd300VideoTests : IClassFixture<Nd300Fixture>
    {
        private readonly Nd300Fixture m_fx;

        public Nd300VideoTests(Nd300Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The ND300's Live, Play, Print, Text and ForcedStop commands (Equipments.xml) on its own video
        /// control: the live view logs on, starts the control and the status polling, a still is taken, a second area goes live
        /// on the same session, the play starts and goes to a date on the recorder, a caption is written
        /// and read back while paused, and the forced stop ends the play.
        /// </summary>
        [Fact]
        public void Nd300LivePlayGoToDatePrintTextAndForcedStop()
        {
            Nd300Component recorder = (Nd300Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            int cameraId = EquipmentManager.GetChildCameraKeyCollection(m_fx.RecorderId).First().CameraId;
            WebMediaActiveX control = (WebMediaActiveX)recorder.NewVideoActiveX(cameraId, "NW");
            IVideoActiveX[] controls = { control };
            ILive live = (ILive)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Live").Command;
            IPlay play = (IPlay)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Play").Command;
            IPrint print = (IPrint)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Print").Command;
            IText text = (IText)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Text").Command;
            IForcedStop stop = (IForcedStop)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "ForcedStop").Command;

            Assert.True(live.StartLive(controls, 1));
            m_fx.WaitFor("ulogin.cgi");
            m_fx.WaitFor("status.cgi");
            Assert.Equal("live", control.Shown);
            Assert.NotNull(print.GetImageData(control, 0).Image);
            // a second area on the session this process holds (its log-on answers LogoningOn)
            WebMediaActiveX second = (WebMediaActiveX)recorder.NewVideoActiveX(cameraId, "NW");
            Assert.True(live.StartLive(new IVideoActiveX[] { second }, 1));
            Assert.Equal("live", second.Shown);
            Assert.True(live.StopLive(new IVideoActiveX[] { control, second }, NetworkErrorStatus.LiveStop));
            Assert.Null(control.Shown);

            Assert.True(play.StartPlay(controls, 1));
            m_fx.WaitFor("playcmd.cgi");
            AsDateTime at = new AsDateTime(Nd300Fixture.Day.AddHours(10).AddMinutes(2));
            Assert.True(play.GoToDate(controls, at, SdSearchStatus.Stop, 1, 0, 0));
            m_fx.WaitFor("gotodate.cgi");
            // the frame the recorder sends from there (the control stand-in draws none)
            control.FrameDate = at.LocalTime.ToString("yyyy/MM/dd HH:mm:ss");
            Assert.True(play.Pause(controls, 1));
            m_fx.WaitFor("CMD=PAUSE");
            Assert.Equal(TextRet.Success, text.SetText(control, "door 2"));
            string read;
            Assert.Equal(TextRet.Success, text.GetText(control, out read));
            Assert.Equal("door 2", read);

            Assert.True(stop.ForcedStop(controls, NetworkErrorStatus.LiveStop));
            Assert.Null(control.Shown);
        }
    }
}
