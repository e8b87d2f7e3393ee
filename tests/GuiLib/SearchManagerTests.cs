/*
 * Runs SearchManager end to end against the recorder that DevicePluginFixture sets up, going
 * through the same command lookup the console uses. Each test builds a target collection naming
 * one equipment and its child cameras, then calls BeginSearch with a whole-day event condition. It
 * polls IsBusy until the background search ends, then reads the hits and the per-equipment status.
 * Hits are drained as they are read: a second GetSearchResult call returns nothing. An equipment
 * id that has no search command ends as AppError and still lets the manager become idle.
 */
using System.Diagnostics;
using System.Threading;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;
using Lorvolin.Bus.Tests.Equipments;
using Xunit;

namespace Lorvolin.Bus.Tests.GuiLib
{
    /// <summary>
    /// The search views' SearchManager over the stand-in recorder of DevicePluginFixture (two clips
    /// recorded the day before), queried through CommandManager as the console does it.
    /// </summary>
    [Collection("AsDB databases")]
    public class SearchManagerTests : IClassFixture<DevicePluginFixture>
    {
        /// <summary>
        /// xUnit builds the fixture once for the class and passes that same instance to every
        /// test's constructor, so the recorder and its id are shared by both tests.
        /// </summary>
        private readonly DevicePluginFixture m_fx;

        public SearchManagerTests(DevicePluginFixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// Covers exactly one day. EndTime is one second before the same time on the next day, so a
        /// start of 00:00:00 gives an end of 23:59:59. Both schedule and emergency recordings are
        /// switched on, so neither kind of clip is filtered out.
        /// </summary>
        private static SearchCondition DayCondition()
        {
            SearchCondition condition = new SearchCondition();
            condition.SearchType = SearchCondition.KindOfSearch.Event;
            condition.StartTime = new AsDateTime(DevicePluginFixture.Day);
            condition.EndTime = new AsDateTime(DevicePluginFixture.Day.AddDays(1).AddSeconds(-1));
            condition.ScheduleSearch = SearchEventExistence.On;
            condition.EmergencySearch = SearchEventExistence.On;
            return condition;
        }

        /// <summary>
        /// Polls every 50 ms for at most 60 seconds. If the search is still running then, the
        /// assert fails the test instead of blocking it forever. Callers read results only after
        /// this returns, so the counts they see are final.
        /// </summary>
        private static void WaitIdle(SearchManager manager)
        {
            Stopwatch wait = Stopwatch.StartNew();
            while (manager.IsBusy && wait.ElapsedMilliseconds < 60000)
            {
                Thread.Sleep(50);
            }
            Assert.False(manager.IsBusy, "search did not end");
        }

        /// <summary>
        /// J: an event search over the recorder's two channels lists both clips, hands each hit out
        /// once, and reports the recorder's status and counts.
        /// </summary>
        [Fact]
        public void SearchesTheRecorderAndHandsOutEachHitOnce()
        {
            // Logs the recorder on and finishes with AfterLogOn before searching. The assert makes
            // a refused log-on fail here, rather than later as a puzzling search result.
            Nd400Component recorder = (Nd400Component)EquipmentManager.Instance.Equipments[m_fx.RecorderId];
            Assert.Equal(LogOnResult.OK, recorder.RecorderLogOn(LogOnCondition.Normal));
            recorder.AfterLogOn(0);

            SearchTargetEquipmentInfo target = new SearchTargetEquipmentInfo();
            target.EquipmentId = m_fx.RecorderId;
            // Every child camera of the recorder is added as a target, so all of its channels are
            // searched in one request.
            foreach (CameraKey key in EquipmentManager.GetChildCameraKeyCollection(m_fx.RecorderId))
            {
                target.TargetCameraIdList.Add(key.CameraId);
            }
            SearchTargetEquipmentInfoCollection targets = new SearchTargetEquipmentInfoCollection();
            targets.Add(target);

            using (SearchManager manager = new SearchManager())
            {
                // Results and status are read only after WaitIdle, because BeginSearch leaves the
                // work running in the background while IsBusy is true.
                manager.BeginSearch(targets, DayCondition());
                WaitIdle(manager);

                // The first read hands out both hits and the second returns an empty array. The
                // status still counts two matches and two hits handed out, and the total over all
                // targets is also two.
                Assert.Equal(2, manager.GetSearchResult(0).Length);
                Assert.Empty(manager.GetSearchResult(0));
                SearchResultStatus status = manager.GetSearchStatus(m_fx.RecorderId);
                Assert.Equal(SearchProcessStatus.Complete, status.Status);
                Assert.Equal(2, status.SearchMatchCount);
                Assert.Equal(2, status.SearchResultGetCount);
                Assert.Equal(2, manager.GetTotalSearchMatchCounts());
            }
        }

        /// <summary>
        /// A target whose search command can't be had ends as an application error, and the
        /// manager is free for the next search.
        /// </summary>
        [Fact]
        public void ATargetWithoutASearchCommandEndsAsAnApplicationError()
        {
            // No equipment is registered under this id, so no search command can be found for it.
            SearchTargetEquipmentInfo target = new SearchTargetEquipmentInfo();
            target.EquipmentId = 987654;
            SearchTargetEquipmentInfoCollection targets = new SearchTargetEquipmentInfoCollection();
            targets.Add(target);

            using (SearchManager manager = new SearchManager())
            {
                manager.BeginSearch(targets, DayCondition());
                WaitIdle(manager);

                // The failure is recorded against the target id as AppError, with no hits and a
                // zero match total. WaitIdle having returned shows the manager left its busy
                // state.
                Assert.Equal(SearchProcessStatus.AppError, manager.GetSearchStatus(987654).Status);
                Assert.Empty(manager.GetSearchResult(0));
                Assert.Equal(0, manager.GetTotalSearchMatchCounts());
            }
        }
    }
}
