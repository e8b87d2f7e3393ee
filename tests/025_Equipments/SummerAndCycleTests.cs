using System;
using System.Linq;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Xunit;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// A recorder's summer time reply becomes a SummerInfoItem; the search components run their
    /// steps on a CyclicStateChanger.
    /// </summary>
    public class SummerAndCycleTests
    {
        [Fact]
        public void SummerSwitchDateThatIsNoDateGivesNull()
        {
            string[][] on = Enumerable.Range(0, 10).Select(i => new[] { "", "", "", "", "" }).ToArray();
            string[][] off = Enumerable.Range(0, 10).Select(i => new[] { "", "", "", "", "" }).ToArray();
            on[0] = new[] { "15", "13", "8", "2", "0" };
            on[1] = new[] { "15", "3", "8", "2", "0" };

            SummerInfoItem item = new SummerInfoItem("13", "1", on, off, new string[128]);

            Assert.Null(item.GetSummertimeOnDateTimes()[0]);
            Assert.Equal(new DateTime(2015, 3, 8, 2, 0, 0), item.GetSummertimeOnDateTimes()[1]);
        }

        [Fact]
        public void JumpToAStateNeverAddedEndsTheRunAsAbort()
        {
            CyclicStateChanger changer = new CyclicStateChanger();
            changer.Interval = 10;
            changer.AddState("first").StateRise += (sender, e) =>
            {
                e.NextState = StateChangeType.Jump;
                e.JumpStateName = "missing";
            };
            CycleEndEventArgs end = null;
            ManualResetEvent ended = new ManualResetEvent(false);
            changer.CycleEnd += (sender, e) => { end = e; ended.Set(); };

            changer.Start();

            Assert.True(ended.WaitOne(5000));
            Assert.Equal(CycleResult.Abort, end.CycleResult);
            Assert.IsType<ArgumentException>(end.Error);
            // The flag is cleared just after the CycleEnd handlers return.
            Assert.True(SpinWait.SpinUntil(() => !changer.IsBusy, 5000));
        }
    }
}
