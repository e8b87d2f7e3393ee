/*
 * Replaces the singleton EdgeCommonManager's SDDataList with three times 10 minutes apart, stored
 * out of order (t3, t1, t2). The test checks that the neighbour lookups go by time, not by list
 * position, and what GetCameraSDPlayControlMessage2 puts in skip and jump notices. Any other user
 * of the instance sees this list afterwards.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Xunit;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// SD-card (edge) playback: a skip goes to the neighbouring recording of the searched list, and
    /// the play notice carries what the viewer's PlayControlForEdge reads.
    /// </summary>
    public class EdgeCommonManagerTests
    {
        [Fact]
        public void SkipsGoToTheNeighbouringRecordingAndJumpsCarryTheIntervalInSeconds()
        {
            DateTime t1 = new DateTime(2024, 6, 1, 8, 0, 0), t2 = t1.AddMinutes(10), t3 = t1.AddMinutes(20);
            EdgeCommonManager.Instance.SDDataList = new List<DateTime> { t3, t1, t2 };

            DateTime next, prev;
            Assert.True(EdgeCommonManager.Instance.GetNextDateTime(t2, out next));
            Assert.Equal(t3, next);
            Assert.True(EdgeCommonManager.Instance.GetPrevDateTime(t2, out prev));
            Assert.Equal(t1, prev);
            // The latest time has no successor, so the lookup returns false.
            Assert.False(EdgeCommonManager.Instance.GetNextDateTime(t3, out next));

            // The notice takes its play time, time zone and summer-time flag from the AsDateTime,
            // with true carried as 1.
            SvEdgeRecordingCtlNtyData skip = EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(2, EdgeCommonManager.CameraSDPalyModeType.SKIP_REVERSE, -1, 0, new AsDateTime(prev, 540, true));
            Assert.Equal(2, skip.areaNo);
            Assert.Equal(t1, skip.playTime);
            Assert.Equal(540, skip.TimeZone);
            Assert.Equal(1, skip.summertime);

            // With no time given, TimeZone is -1. The value 2 is expected to give an addSeconds of
            // 300.
            SvEdgeRecordingCtlNtyData jump = EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(0, EdgeCommonManager.CameraSDPalyModeType.JUMP_REVERSE, -1, 2, null);
            Assert.Equal(300, jump.addSeconds);
            Assert.Equal(-1, jump.TimeZone);
        }
    }
}
