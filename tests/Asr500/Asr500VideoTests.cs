using System;
using System.Drawing;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Asr500;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Xunit;

namespace Lorvolin.Bus.Tests.Asr500
{
    [Collection("AsDB databases")]
    public class Asr500VideoTests : IClassFixture<Asr500Fixture>
    {
        private readonly Asr500Fixture m_fx;

        public Asr500VideoTests(Asr500Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The ASR500's Live, Print, Play, Text and ForcedStop commands (Equipments.xml) on its EvVideo control,
        /// with the main screen's shared area table as the viewers use it: the live view logs on, marks the
        /// area's image log-on and shows the camera through the recorder's multi-live view (a still of it
        /// is taken); the play starts, goes to a date of the recording (the control shows that frame), pauses,
        /// a still carries the frame's time, a caption is written and read back, and the forced stop ends the play.
        /// </summary>
        [Fact]
        public void Asr500LivePrintPlayGoToDateTextAndForcedStop()
        {
            Asr500Component recorder = (Asr500Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            int cameraId = EquipmentManager.GetChildCameraKeyCollection(m_fx.RecorderId).First().CameraId;
            EvVideo control = (EvVideo)recorder.NewVideoActiveX(cameraId, "NW");
            control.Tag = 0;
            IVideoActiveX[] controls = { control };
            ILive live = (ILive)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Live").Command;
            IPlay play = (IPlay)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Play").Command;
            IPrint print = (IPrint)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Print").Command;
            IText text = (IText)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Text").Command;
            IForcedStop stop = (IForcedStop)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "ForcedStop").Command;
            SharedMemoryName areas = SharedMemoryName.MainSharedMem;
            Mutex mutex = new Mutex();

            using (MemoryMappedFile.CreateOrOpen(areas.DisplayName(), 4096))
            {
                Assert.True(live.StartLive(controls, 1, areas, 0, mutex, false));
                Assert.Equal(VideoActiveXStatus.Live, control.Status);
                byte[] rows = SharedMemoryComponent.EquipmentIDProcGetStream(areas).ToArray();
                Assert.Equal(m_fx.RecorderId, BitConverter.ToInt32(rows, 0));
                Assert.Equal(1, BitConverter.ToInt16(rows, 10));
                Assert.NotNull(print.GetImageData(control, 0).Image);
                Assert.True(live.StopLive(controls, NetworkErrorStatus.NormalLogOff, areas, 0, mutex, false));
                Assert.Null(recorder.getMultiLiveUC());

                Assert.True(play.StartPlay(controls, 1, areas, 0, mutex, 0, 0));
                Assert.Equal((int)PlayStatusArgs.statusValue.Play, control.PlayStatus);
                AsDateTime at = new AsDateTime(Asr500Fixture.Day.AddHours(19).AddMinutes(2));
                Assert.True(play.GoToDate(controls, at, SdSearchStatus.Stop, 1, areas, 0, mutex, 0, 0));
                Assert.Equal(at.LocalTime, control.FrameDate.LocalTime);
                Assert.True(play.Pause(controls, 1, areas, 0, mutex));
                Assert.Equal((int)PlayStatusArgs.statusValue.Pause, control.PlayStatus);
                VideoImage still = print.GetImageData(control, 1);
                Assert.NotNull(still.Image);
                Assert.Equal(control.FrameDate.Gmt, still.PrintDateTime.Gmt);
                Assert.Equal(TextRet.Success, text.SetText(control, "gate 1"));
                string read;
                Assert.Equal(TextRet.Success, text.GetText(control, out read));
                Assert.Equal("gate 1", read);

                Assert.True(stop.ForcedStop(controls, areas, 0, mutex, NetworkErrorStatus.NormalLogOff));
                Assert.Equal((int)PlayStatusArgs.statusValue.Stop, control.PlayStatus);
            }
        }

        /// <summary>
        /// A forced stop or a live stop (an error stop and a normal one) whose shared area table cannot
        /// be read (a malformed row) still releases the table's mutex, so another thread can take it
        /// afterwards.
        /// </summary>
        [Fact]
        public void Asr500StopsReleaseTheMutexWhenTheTableFails()
        {
            Asr500Component recorder = (Asr500Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            EvVideo control = (EvVideo)recorder.NewVideoActiveX(EquipmentManager.GetChildCameraKeyCollection(m_fx.RecorderId).First().CameraId, "NW");
            control.Tag = 0;
            IVideoActiveX[] controls = { control };
            IForcedStop stop = (IForcedStop)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "ForcedStop").Command;
            ILive live = (ILive)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Live").Command;
            SharedMemoryName areas = SharedMemoryName.Live3SharedMem;
            Mutex mutex = new Mutex();
            Func<bool> free = () => System.Threading.Tasks.Task.Run(() =>
            {
                bool got = mutex.WaitOne(0);
                if (got)
                {
                    mutex.ReleaseMutex();
                }
                return got;
            }).Result;

            using (MemoryMappedFile table = MemoryMappedFile.CreateOrOpen(areas.DisplayName(), 4096))
            {
                using (MemoryMappedViewStream view = table.CreateViewStream())
                {
                    byte[] row = System.Text.Encoding.UTF8.GetBytes(m_fx.RecorderId + ";not-a-uid;0;0=1;\n\0");
                    view.Write(row, 0, row.Length);
                }
                Assert.True(stop.ForcedStop(controls, areas, 0, mutex, NetworkErrorStatus.NormalLogOff));
                bool afterForcedStop = free();
                live.StopLive(controls, NetworkErrorStatus.Exception, areas, 0, mutex, false);
                bool afterErrorStop = free();
                live.StopLive(controls, NetworkErrorStatus.NormalLogOff, areas, 0, mutex, false);
                bool afterStop = free();
                using (MemoryMappedViewStream view = table.CreateViewStream())
                {
                    view.Write(new byte[1], 0, 1);
                }
                Assert.Equal(new[] { true, true, true }, new[] { afterForcedStop, afterErrorStop, afterStop });
            }
        }

        /// <summary>
        /// The viewer's clearing of a stopped area (ImageAreaUC2.ClearVideoImage): the played frame is drawn in the
        /// control's window and a snapshot holds it; after the play is stopped the window keeps it, and
        /// ClearVideoImage blanks it (pixels read from the screen).
        /// </summary>
        [Fact]
        public void Asr500ClearVideoImageBlanksAStoppedPlay()
        {
            Asr500Component recorder = (Asr500Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            EvVideo control = (EvVideo)recorder.NewVideoActiveX(EquipmentManager.GetChildCameraKeyCollection(m_fx.RecorderId).First().CameraId, "NW");
            Func<int> shown = () =>
            {
                using (Bitmap pixel = new Bitmap(1, 1))
                {
                    using (Graphics g = Graphics.FromImage(pixel)) { g.CopyFromScreen(control.PointToScreen(new Point(20, 20)), Point.Empty, pixel.Size); }
                    return pixel.GetPixel(0, 0).ToArgb() & 0xFFFFFF;
                }
            };

            using (Form form = new Form())
            {
                form.Controls.Add(control);
                form.Show();
                Assert.True(control.svOpen());
                Assert.Equal(0, control.Play(string.Empty));
                for (DateTime end = DateTime.Now.AddSeconds(0.5); DateTime.Now < end; Thread.Sleep(10)) { Application.DoEvents(); }
                using (Bitmap snapshot = (Bitmap)control.SnapShot())
                {
                    Assert.Equal(0, control.StopPlay());
                    // the stand-in's frame: red = x, green = camera id * 40
                    Assert.Equal(0x14C8, shown() >> 8);
                    Assert.Equal(shown(), snapshot.GetPixel(20, 20).ToArgb() & 0xFFFFFF);
                }
                control.ClearVideoImage();
                Assert.Equal(0, shown());
                control.svClose();
            }
        }
    }
}
