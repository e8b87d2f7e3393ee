using System;
using System.Collections.Generic;
using Heatmap.Common;
using Xunit;

namespace Lorvolin.Bus.Tests.Heatmap
{
    /// <summary>
    /// Analytics download: the camera's setdata reply gives its time zone and summer-time rule,
    /// which CgiSender turns into minutes and a summer-time decision for each data slot.
    /// </summary>
    public class CgiSenderTests
    {
        private static Dictionary<string, string> Reply(string zone, string sMon, string sWeek, string sHour, string eMon, string eWeek, string eHour)
        {
            // As the camera answers: one "KEY,value" a line, inside HTML.
            return CgiSender.Analyze("<html><body>\r\nTIMEZONE," + zone + "\r\nSTIME,2\r\n" +
                "STIMES_MON," + sMon + "\r\nSTIMES_WEEK," + sWeek + "\r\nSTIMES_DOTW,0\r\nSTIMES_AMPM,0\r\nSTIMES_HOUR," + sHour + "\r\n" +
                "STIMEE_MON," + eMon + "\r\nSTIMEE_WEEK," + eWeek + "\r\nSTIMEE_DOTW,0\r\nSTIMEE_AMPM,0\r\nSTIMEE_HOUR," + eHour + "\r\n</body></html>");
        }

        [Fact]
        public void ZoneIndexBecomesMinutesAndUnknownIndexBecomesZero()
        {
            Dictionary<string, string> dic = Reply("14", "3", "2", "2", "11", "1", "2");
            Assert.Equal("-300", dic["TIMEZONE"]);
            Assert.Equal("Eastern Standard Time", dic["PCTIMEZONEID"]);
            Assert.Equal("2", dic["STIME"]);

            Assert.Equal("0", CgiSender.Analyze("TIMEZONE,99")["TIMEZONE"]);
        }

        [Fact]
        public void CustomRuleStartsAtNthWeekdayAndEndsAnHourBeforeItsEnd()
        {
            // Second Sunday of March 2:00 to first Sunday of November 2:00: 2024-03-10 and 2024-11-03.
            Dictionary<string, string> dic = Reply("14", "3", "2", "2", "11", "1", "2");
            Assert.False(CgiSender.CalSummerTime(dic, new DateTime(2024, 3, 10, 1, 59, 0)));
            Assert.True(CgiSender.CalSummerTime(dic, new DateTime(2024, 3, 10, 2, 0, 0)));
            Assert.True(CgiSender.CalSummerTime(dic, new DateTime(2024, 11, 3, 0, 59, 0)));
            Assert.False(CgiSender.CalSummerTime(dic, new DateTime(2024, 11, 3, 1, 0, 0)));
        }

        [Fact]
        public void RuleAcrossNewYearCoversBothEndsOfTheYear()
        {
            // First Sunday of October 2:00 to first Sunday of April 3:00 (southern hemisphere).
            Dictionary<string, string> dic = Reply("67", "10", "1", "2", "4", "1", "3");
            Assert.True(CgiSender.CalSummerTime(dic, new DateTime(2024, 1, 15)));
            Assert.False(CgiSender.CalSummerTime(dic, new DateTime(2024, 6, 1)));
            Assert.True(CgiSender.CalSummerTime(dic, new DateTime(2024, 12, 1)));
        }
    }
}
