using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;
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

        /// <summary>An ND400 summer time reply that lacks one of the 128 zone keys is a wrong format.</summary>
        [Fact]
        public void Nd400SummerReplyMissingAZoneKeyIsAWrongFormat()
        {
            StringBuilder reply = new StringBuilder("S_TIME=1\r\nTMZ=13\r\n");
            for (int i = 1; i <= 10; i++)
            {
                reply.AppendFormat("ON_YY{0}=15\r\nON_MM{0}=3\r\nON_DD{0}=8\r\nON_H{0}=2\r\nON_M{0}=0\r\n", i);
                reply.AppendFormat("OFF_YY{0}=15\r\nOFF_MM{0}=11\r\nOFF_DD{0}=1\r\nOFF_H{0}=2\r\nOFF_M{0}=0\r\n", i);
            }
            for (int i = 1; i <= 127; i++)
            {
                reply.AppendFormat("TMZ{0}=13\r\n", i);
            }

            SummerInfoData data = (SummerInfoData)new SummerInfoCgiRetAnalyzer().Analyze(reply.ToString(), HttpStatusCode.OK, false);

            Assert.Equal(CatalogInfoCallCgiResult.WrongFormat, data.Result);
            Assert.Null(data.Item);
        }

        /// <summary>An ND400 search item whose listed play time has a four-digit year is read.</summary>
        [Fact]
        public void Nd400SearchItemWithAFourDigitYearIsRead()
        {
            string reply = "STATUS=0\r\nMAX_ITEM_NO=1\r\nITEM_DATA1=20240315123045,1,0,2,SCH,0,R1,0,f.n3r,+0900,20240315123045\r\n";

            SearchCgiRet ret = (SearchCgiRet)new SearchCgiRetAnalyzer().Analyze(reply, HttpStatusCode.OK, false);

            Assert.Equal(new DateTime(2024, 3, 15, 12, 30, 45), ret.ResultItems.Cast<SearchResultItem>().Single().RecordDateTime.Gmt);
        }

        /// <summary>An ND400 terminal reply that names the table but has no bracket is a failed query.</summary>
        [Fact]
        public void Nd400TerminalReplyWithoutABracketIsAFailedQuery()
        {
            TerminalInfoData data = (TerminalInfoData)new TerminalInfoCgiRetAnalyzer().Analyze("<script>var CAM_TBL;</script>", HttpStatusCode.OK, false);

            Assert.Equal(CatalogInfoCallCgiResult.CallQueryError, data.Result);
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
