using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASMDownloadQueue;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Tests.Equipments;
using Xunit;

namespace Lorvolin.Bus.Tests.DownloadQueue
{
    /// <summary>
    /// An H.265 camera of the device stand-in with two recordings on its SD memory card: an alarm (VMD,
    /// two images) and a manual one (one image).
    /// </summary>
    public sealed class CameraSdFixture : IndependentCameraFixture
    {
        public static readonly DateTime Alarm = DateTime.Today.AddDays(-1).AddHours(9);

        public CameraSdFixture()
            : base("127.0.0.24", "IND_H265_CAMERA", "H265_CAMERA", CompressType.Jpeg, StreamType.Stream1, 0,
                   "recording 1 " + Alarm.ToString("s") + " 2 VMD",
                   "recording 1 " + Alarm.AddMinutes(30).ToString("s") + " 1 MAN")
        {
        }
    }

    /// <summary>
    /// Camera SD download: the SD log list as the SD log windows read it
    /// (SDMemoryCardOperation, GetLogFileList of the 1st and 2nd log), and the chosen image queued in
    /// the download queue (019) as the console's SD window queues it (017 DownloadCommonControl:
    /// the file's path on the card, its own name to save, no SD download list).
    /// </summary>
    [Collection("AsDB databases")]
    public class CameraSdDownloadTests : IClassFixture<CameraSdFixture>
    {
        private readonly CameraSdFixture m_fx;

        public CameraSdDownloadTests(CameraSdFixture fx)
        {
            m_fx = fx;
        }

        [Fact]
        public void TheCameraSdListIsReadAndAnImageOfItDownloadsThroughTheQueue()
        {
            ICameraFtpDownload sd = (ICameraFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "SDMemoryCardOperation").Command;
            Assert.Equal(0, sd.SetFTPParameta());
            var list = new List<FoFtpFileListInfoDisp>();
            Assert.Equal(0, sd.GetLogFileList(0, ref list));
            Assert.Equal(0, sd.GetLogFileList(1, ref list));
            string alarmDate = CameraSdFixture.Alarm.ToString("yyyy/MM/dd HH:mm:ss");
            Assert.Equal(new[] { "/sd/alarm/" + CameraSdFixture.Alarm.ToString("yyyyMMddHHmmss") + ".jpg",
                                 "/sd/alarm/" + CameraSdFixture.Alarm.AddSeconds(1).ToString("yyyyMMddHHmmss") + ".jpg",
                                 "/sd/manual/" + CameraSdFixture.Alarm.AddMinutes(30).ToString("yyyyMMddHHmmss") + ".jpg" },
                         list.Select(f => f.cFilePath).ToArray());
            Assert.Equal(new[] { alarmDate, alarmDate }, list.Take(2).Select(f => f.cAlarmDate).ToArray());
            Assert.Equal(new[] { 2, 2, 10 }, list.Select(f => f.lEventType).ToArray());

            string dir = Path.Combine(m_fx.Dir, "sd");
            Directory.CreateDirectory(dir);
            FoFtpFileListInfoDisp chosen = list[1];
            string saveName = Path.GetFileName(chosen.cFilePath);
            Assert.Equal(0, sd.CheckFileNameINFolder(new Collection<string> { saveName }, dir));

            var events = new List<string>();
            EventHandler<DownloadQueueEventArgs> onSuccess = (s, e) => events.Add(e.Status + " " + e.Data.SaveFileName);
            EventHandler<DownloadQueueEventArgs> onFail = (s, e) => events.Add(e.Status + " " + e.Data.SaveFileName);
            EventHandler<DownloadQueueEventArgs> onEnd = (s, e) => events.Add("end");
            DownloadQueueModel model = DownloadQueueModel.Instance;
            model.DownloadSuccessEvent += onSuccess;
            model.DownloadFailEvent += onFail;
            model.DownloadEndEvent += onEnd;
            try
            {
                model.Add(new DownloadInformationModel(m_fx.CameraId, dir, saveName, chosen.cFilePath, DownloadInformationModel.FileTypes.MP4,
                    false, false, false, "", "Gate camera", null, sd.Uid));
                // the window's message loop: the plug-in's results reach the queue
                Stopwatch wait = Stopwatch.StartNew();
                while (!events.Contains("end") && wait.ElapsedMilliseconds < 30000)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Equal(new[] { "CameraDownloadOK " + saveName, "end" }, events.ToArray());
                byte[] saved = File.ReadAllBytes(Path.Combine(dir, saveName));
                Assert.Equal(chosen.lFileSize, saved.Length);
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, saved.Take(2).ToArray());
                Assert.Equal(1, sd.CheckFileNameINFolder(new Collection<string> { chosen.cFilePath }, dir));
            }
            finally
            {
                model.DownloadSuccessEvent -= onSuccess;
                model.DownloadFailEvent -= onFail;
                model.DownloadEndEvent -= onEnd;
                model.Delete(model.GetRecordList(0, model.RecordTotalNum).Select(r => r.Id).ToList());
            }
        }

        /// <summary>
        /// The portal SD window's way (SDMemoryCardCgiOperation): an SD session UID, the card's search,
        /// and the alarm recording queued as 017 DownloadCommonControl queues it (its display time as the
        /// file name, an SD download list of its alarm kind code, event time and slot, the UID): the
        /// queue takes the CGI command, and both images of the recording arrive in the folder.
        /// </summary>
        [Fact]
        public void AnSdRecordingFoundByTheCameraSearchDownloadsThroughTheQueue()
        {
            ICameraFtpDownload sd = (ICameraFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "SDMemoryCardCgiOperation").Command;
            bool keepAlive = false;
            Assert.True(sd.setCameraUID(null, default(SharedMemoryName), ref keepAlive));
            var found = new GetRecSeqSearchResultsInfoCommon();
            Assert.True(sd.getSDRecordingSearchResult("alm", "first", "", "now", "", "start_search", "1", "sd1", null, default(SharedMemoryName), ref found));
            Assert.Equal(1, found.StreamNum);
            string from = null, to = null, dst = null, start = null, kind = null, length = null, slot = null;
            Assert.True(found.GetRecord(0, ref from, ref to, ref dst, ref start, ref kind, ref length, ref slot));
            Assert.Equal(new[] { CameraSdFixture.Alarm.ToString("yyMMddHHmmss"), "VMD", "000002", "1" }, new[] { from, kind, length, slot });

            string dir = Path.Combine(m_fx.Dir, "sdcgi");
            Directory.CreateDirectory(dir);
            string shown = CameraSdFixture.Alarm.ToString("yyyy/MM/dd HH:mm:ss");
            var list = new Collection<SDDownloadInfo> { new SDDownloadInfo { type = "2", sDate = from, sdslot = slot } };
            var events = new List<string>();
            EventHandler<DownloadQueueEventArgs> onResult = (s, e) => events.Add(e.Status + " " + e.Data.SaveFileName);
            EventHandler<DownloadQueueEventArgs> onEnd = (s, e) => events.Add("end");
            DownloadQueueModel model = DownloadQueueModel.Instance;
            model.DownloadSuccessEvent += onResult;
            model.DownloadFailEvent += onResult;
            model.DownloadEndEvent += onEnd;
            try
            {
                model.Add(new DownloadInformationModel(m_fx.CameraId, dir, shown, shown, DownloadInformationModel.FileTypes.MP4,
                    false, false, false, "", "Gate camera", list, sd.Uid));
                Stopwatch wait = Stopwatch.StartNew();
                while (!events.Contains("end") && wait.ElapsedMilliseconds < 30000)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Equal(new[] { "CameraDownloadOK " + shown, "end" }, events.ToArray());
                Assert.Equal(new[] { CameraSdFixture.Alarm, CameraSdFixture.Alarm.AddSeconds(1) }.Select(t => t.ToString("yyyyMMddHHmmss") + ".jpg").ToArray(),
                             Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray());
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(Directory.GetFiles(dir)[0]).Take(2).ToArray());
            }
            finally
            {
                model.DownloadSuccessEvent -= onResult;
                model.DownloadFailEvent -= onResult;
                model.DownloadEndEvent -= onEnd;
                model.Delete(model.GetRecordList(0, model.RecordTotalNum).Select(r => r.Id).ToList());
                Assert.True(sd.getCameraUIDHealthCheck(null, default(SharedMemoryName), true));
            }
        }

        /// <summary>The camera refuses the FTP log-on of a wrong password: the list gives the log window's authentication error.</summary>
        [Fact]
        public void AWrongCameraPasswordGivesTheListsAuthenticationError()
        {
            ICameraFtpDownload sd = (ICameraFtpDownload)EquipmentManager.Instance.QueryCommand(m_fx.RefusedId, "SDMemoryCardOperation").Command;
            var list = new List<FoFtpFileListInfoDisp>();
            Assert.Equal(721, sd.GetLogFileList(0, ref list));
            Assert.Empty(list);
        }
    }
}
