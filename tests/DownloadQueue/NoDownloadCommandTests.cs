/*
 * Adds a download job for the camera of the shared Nt304Fixture to the singleton
 * DownloadQueueModel and records each event as a string. It expects a fail event and then an end
 * event, and the job stored as NG. The finally block removes the handlers, cancels and deletes
 * every record, so the singleton carries nothing over to other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lorvolin.Bus.Asx.Gui.ASMDownloadQueue;
using Lorvolin.Bus.Tests.Equipments;
using Xunit;

namespace Lorvolin.Bus.Tests.DownloadQueue
{
    /// <summary>
    /// A job for a camera that has no SD download command (the NT304 of tests/Equipments): the queue
    /// reports it failed and ends, and the job stays in the list as failed.
    /// </summary>
    [Collection("AsDB databases")]
    public class NoDownloadCommandTests : IClassFixture<Nt304Fixture>
    {
        private readonly Nt304Fixture m_fx;

        public NoDownloadCommandTests(Nt304Fixture fx)
        {
            m_fx = fx;
        }

        [Fact]
        public void AJobWithoutADownloadCommandFailsAndTheQueueEnds()
        {
            var events = new List<string>();
            // One handler serves both success and fail, so results and the end event share one
            // list in arrival order.
            EventHandler<DownloadQueueEventArgs> onResult = (s, e) => events.Add(e.Status + " " + e.Data.SaveFileName);
            EventHandler<DownloadQueueEventArgs> onEnd = (s, e) => events.Add("end");
            DownloadQueueModel model = DownloadQueueModel.Instance;
            model.DownloadSuccessEvent += onResult;
            model.DownloadFailEvent += onResult;
            model.DownloadEndEvent += onEnd;
            try
            {
                var job = new DownloadInformationModel(m_fx.CameraId, Path.GetTempPath(), "nt304.jpg", "/sd/nt304.jpg",
                    DownloadInformationModel.FileTypes.MP4, false, false, false, "", "Gate", null, "");
                model.Add(job);
                // This is checked right after Add with no wait, so both events must be raised
                // before Add returns.
                Assert.Equal(new[] { "DownloadNG nt304.jpg", "end" }, events.ToArray());
                Assert.Equal(DownloadInformationModel.DownloadResults.NG, model.GetRecord(job.Id).DownloadResult);
            }
            finally
            {
                model.DownloadSuccessEvent -= onResult;
                model.DownloadFailEvent -= onResult;
                model.DownloadEndEvent -= onEnd;
                model.ChangeToCancel(null);
                // Reads every record, from 0 to RecordTotalNum, and deletes them all by id.
                model.Delete(model.GetRecordList(0, model.RecordTotalNum).Select(r => r.Id).ToList());
            }
        }
    }
}
