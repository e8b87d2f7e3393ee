using System.Linq;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Hd300;
using Xunit;

namespace Lorvolin.Bus.Tests.Hd300
{
    [Collection("AsDB databases")]
    public class Hd300VideoTests : IClassFixture<Hd300Fixture>
    {
        private readonly Hd300Fixture m_fx;

        public Hd300VideoTests(Hd300Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The HD300's Live, Play, Print, Text and ForcedStop commands (Equipments.xml) on its own video
        /// control: the live view logs on, polls the status and points the control at the recorder's picture page, a still is
        /// taken, the play starts and goes to a date (the control shows the frame of that date), a caption is
        /// written and read back while paused, and the forced stop ends the play.
        /// </summary>
        [Fact]
        public void Hd300LivePlayGoToDatePrintTextAndForcedStop()
        {
            Hd300Component recorder = m_fx.Equipment(m_fx.RecorderId);
            int cameraId = EquipmentManager.GetChildCameraKeyCollection(m_fx.RecorderId).First().CameraId;
            HDVideo control = (HDVideo)recorder.NewVideoActiveX(cameraId, "NW");
            IVideoActiveX[] controls = { control };
            ILive live = (ILive)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Live").Command;
            IPlay play = (IPlay)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Play").Command;
            IPrint print = (IPrint)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Print").Command;
            IText text = (IText)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Text").Command;
            IForcedStop stop = (IForcedStop)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "ForcedStop").Command;

            Assert.True(live.StartLive(controls, 1));
            m_fx.WaitFor("status.cgi");
            Assert.Equal("live", control.Shown);
            Assert.Contains("UID=" + recorder.Uid, control.HttpURL);
            Assert.NotNull(print.GetImageData(control, 0).Image);
            Assert.True(live.StopLive(controls, NetworkErrorStatus.NONE));
            Assert.Null(control.Shown);

            Assert.True(play.StartPlay(controls, 1));
            AsDateTime at = new AsDateTime(Hd300Fixture.Day.AddHours(10).AddMinutes(2));
            Assert.True(play.GoToDate(controls, at, SdSearchStatus.Stop, 1, 0, 0));
            Assert.Equal(at.LocalTime, control.FrameDate.LocalTime);
            Assert.True(play.Pause(controls, 1));
            Assert.Equal(TextRet.Success, text.SetText(control, "gate 1"));
            string read;
            Assert.Equal(TextRet.Success, text.GetText(control, out read));
            Assert.Equal("gate 1", read);

            Assert.True(stop.ForcedStop(controls, NetworkErrorStatus.NONE));
            Assert.Null(control.Shown);
        }
    }
}
