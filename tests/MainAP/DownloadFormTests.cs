/*
 * Drives the DownloadForm from the aliased operation assembly end to end against recorders
 * supplied by class fixtures. Each test logs on to the recorder and takes its Download command as
 * IFtpDownload. It builds one DOWNLOADEQUIPMENT entry and a DOWNLOADFILE list from the command's
 * own file names for a four-minute span on channel 1, then starts the form with the command's
 * events routed to it. The test pumps the Windows Forms message loop until the form's count label
 * reads 1/1 or a minute passes, then checks what landed in the folder. Both classes share the
 * "AsDB databases" collection, so xUnit runs them one after another with the other database tests.
 */
extern alias asm200ope;

using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Asr500;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;
using Lorvolin.Bus.Tests.Asr500;
using Lorvolin.Bus.Tests.Equipments;
using Xunit;
using DownloadForm = asm200ope::Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.DownloadForm;

namespace Lorvolin.Bus.Tests.MainAP
{
    /// <summary>
    /// From the operation application: the download window takes the recorder's clips of the
    /// chosen span (as the file output hands them over: the recorder, its download command, the
    /// clip names) and fetches them from the stand-in recorder of DevicePluginFixture into the
    /// folder, counting each fetched clip.
    /// </summary>
    [Collection("AsDB databases")]
    public class DownloadFormTests : IClassFixture<DevicePluginFixture>
    {
        /// <summary>
        /// Shared by every test of the class; it supplies the recorder's equipment id and the
        /// working directory used below.
        /// </summary>
        private readonly DevicePluginFixture m_fx;

        public DownloadFormTests(DevicePluginFixture fx)
        {
            m_fx = fx;
        }

        [Fact]
        public void DownloadWindowFetchesTheRecorderClipsIntoTheFolder()
        {
            SettingData.Instance.ReadSettingData();
            // The cast assumes the fixture registered an Nd400Component under RecorderId; any
            // other type throws InvalidCastException here.
            Nd400Component recorder = (Nd400Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            // The test stops here if the recorder refuses the log-on, so a later failure points at
            // the download and not the connection.
            Assert.Equal(LogOnResult.OK, recorder.RecorderLogOn(LogOnCondition.Normal));
            recorder.AfterLogOn(0);
            // The same command object both lists the file names below and, through its events,
            // reports progress to the form.
            IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Download").Command;
            // One entry per recorder taking part; the form receives the command object inside this
            // entry through ftpDownload.
            DOWNLOADEQUIPMENT[] equipment = new DOWNLOADEQUIPMENT[1];
            equipment[0].EquipmentID = m_fx.RecorderId;
            equipment[0].CameraCount = 1;
            equipment[0].DLexec = true;
            equipment[0].ftpDownload = download;
            Collection<DOWNLOADFILE> files = new Collection<DOWNLOADFILE>();
            // Asks for the clip names of channel 1 from 10:00 to 10:04 of the fixture's day with
            // the N3R extension; the test later expects exactly one clip, so this span must yield
            // one file.
            foreach (string name in download.GetDownloadFileNames(new[] { 1 }, new AsDateTime(DevicePluginFixture.Day.AddHours(10)),
                new AsDateTime(DevicePluginFixture.Day.AddHours(10).AddMinutes(4)), false, EXTENSION.N3R))
            {
                // Each file name carries the recorder id of the equipment entry above.
                files.Add(new DOWNLOADFILE { EquipmentID = m_fx.RecorderId, FileName = name });
            }
            string folder = Path.Combine(m_fx.Dir, "download009");
            Directory.CreateDirectory(folder);

            using (DownloadForm form = new DownloadForm(equipment, files, folder))
            {
                // Handlers are attached before DownloadStart, so no progress or final event raised
                // by the command is missed.
                download.DownloadEvent += form.DownloadEvent;
                download.DownloadFinalEvent += form.DownloadFinalEvent;
                DOWNLOADCAMERA[] cameras = new DOWNLOADCAMERA[1];
                cameras[0].EquipmentID = m_fx.RecorderId;
                cameras[0].CameraCH = 1;
                // One camera entry for channel 1, the channel whose file names were listed above.
                form.DownloadStart(false, false, false, false, cameras);
                form.Show();
                // Find searches child controls recursively; Single throws if the label is missing
                // or found more than once.
                Label count = (Label)form.Controls.Find("lbldispDownloadCount", true).Single();
                Stopwatch wait = Stopwatch.StartNew();
                // The test thread is the form's UI thread, so Application.DoEvents must run here
                // for the form to handle its messages. The loop ends at 1/1 or after 60 seconds,
                // and the assert below reports a timeout as a text mismatch.
                while (count.Text != "1/1" && wait.ElapsedMilliseconds < 60000)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal("1/1", count.Text);
                // Single fails if no .n3r file, or more than one, was written anywhere under the
                // folder.
                string clip = Directory.GetFiles(folder, "*.n3r", SearchOption.AllDirectories).Single();
                // The first 30 bytes of the clip are read as ASCII and must begin with the header
                // text the fixture's recorder serves for channel 1.
                Assert.StartsWith("N3R ND400 REC0250001 ch1", Encoding.ASCII.GetString(File.ReadAllBytes(clip), 0, 30));
            }
        }
    }

    /// <summary>
    /// The download window on an ASR500 recorder (its own EvAPI path) fetches the clip of the chosen
    /// span into the folder, also for a channel without an entry in the window's camera list (then
    /// without audio).
    /// </summary>
    [Collection("AsDB databases")]
    public class Asr500DownloadFormTests : IClassFixture<Asr500Fixture>
    {
        private readonly Asr500Fixture m_fx;

        public Asr500DownloadFormTests(Asr500Fixture fx)
        {
            m_fx = fx;
        }

        [Fact]
        public void DownloadWindowFetchesAnAsr500ClipOfAChannelWithoutCameraEntry()
        {
            SettingData.Instance.ReadSettingData();
            // Unlike the first test, the log-on result is not asserted and AfterLogOn is not
            // called.
            Asr500Component recorder = (Asr500Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            recorder.RecorderLogOn(LogOnCondition.Normal);
            IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.RecorderId, "Download").Command;
            DOWNLOADEQUIPMENT[] equipment = new DOWNLOADEQUIPMENT[1];
            equipment[0].EquipmentID = m_fx.RecorderId;
            equipment[0].CameraCount = 1;
            equipment[0].DLexec = true;
            equipment[0].ftpDownload = download;
            Collection<DOWNLOADFILE> files = new Collection<DOWNLOADFILE>();
            // Span on channel 1 from 19:00 to 19:04 of Asr500Fixture.Day.
            foreach (string name in download.GetDownloadFileNames(new[] { 1 }, new AsDateTime(Asr500Fixture.Day.AddHours(19)),
                new AsDateTime(Asr500Fixture.Day.AddHours(19).AddMinutes(4)), false, EXTENSION.N3R))
            {
                files.Add(new DOWNLOADFILE { EquipmentID = m_fx.RecorderId, FileName = name });
            }
            string folder = Path.Combine(m_fx.Dir, "download009");
            Directory.CreateDirectory(folder);

            using (DownloadForm form = new DownloadForm(equipment, files, folder))
            {
                download.DownloadEvent += form.DownloadEvent;
                download.DownloadFinalEvent += form.DownloadFinalEvent;
                // An empty camera array, so channel 1 has no camera entry: the case the test name
                // describes.
                form.DownloadStart(false, false, false, false, new DOWNLOADCAMERA[0]);
                form.Show();
                Label count = (Label)form.Controls.Find("lbldispDownloadCount", true).Single();
                Stopwatch wait = Stopwatch.StartNew();
                while (count.Text != "1/1" && wait.ElapsedMilliseconds < 60000)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal("1/1", count.Text);
                // Here the clip arrives as an .avi, and it must be larger than 2048 bytes.
                Assert.True(new FileInfo(Directory.GetFiles(folder, "*.avi", SearchOption.AllDirectories).Single()).Length > 2048);
            }
        }
    }
}
