using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Jobs both main windows (MainForm, MainForm_4K) start the same way from their menus, held once:
    /// the live monitors (asm200live) of the monitoring-screen menu and the external applications of
    /// the file conversion, heatmap and plug-in menus (constants.xml names each program).
    /// </summary>
    public static class MainWindowJobs
    {
        /// <summary>
        /// 監視画面: starts the live monitor (exeName, beside this program) once for every monitor whose
        /// screen count is set (SettingData LiveMaxScreenNumber, Live1..3MaxScreenNumber); the monitor
        /// number is its argument.
        /// </summary>
        /// <returns>the number of monitors started</returns>
        public static int StartLiveMonitors(string exeName)
        {
            int[] maxScreens = new int[] {
                SettingData.Instance.LiveMaxScreenNumber,
                SettingData.Instance.Live1MaxScreenNumber,
                SettingData.Instance.Live2MaxScreenNumber,
                SettingData.Instance.Live3MaxScreenNumber };
            int started = 0;
            for (int displayNumber = 0; displayNumber < maxScreens.Length; displayNumber++)
            {
                if (maxScreens[displayNumber] <= 0)
                {
                    continue;
                }
                try
                {
                    Process.Start(Path.Combine(ConstantManager.GetAssemblyPath(), exeName), displayNumber.ToString("d"));
                    started++;
                }
                catch (Exception ex)
                {
                    APLog.Print("MainForm", APLog.LogLevel.ERROR, "StartLiveMonitors(" + displayNumber + ") " + ex.Message);
                }
            }
            return started;
        }

        /// <summary>
        /// 外部アプリケーション起動: the program constants.xml names under nameKey, beside this program,
        /// with the arguments under argumentsKey (none when missing), waiting for it as long as
        /// waitTimeKey says (10 s when missing); limited: not again while it runs (052 LimitedProcess,
        /// as the console starts them).
        /// </summary>
        /// <returns>true when started (or, limited, already running)</returns>
        public static bool StartExternalApplication(string nameKey, string waitTimeKey, string argumentsKey, bool limited)
        {
            if (!ConstantManager.Instance.CheckKey(nameKey))
            {
                APLog.Print("MainForm", APLog.LogLevel.ERROR, "StartExternalApplication() no constant " + nameKey);
                return false;
            }
            string path = Path.Combine(ConstantManager.GetAssemblyPath(), ConstantManager.Instance.GetAsString(nameKey));
            int waitTime = ConstantManager.Instance.CheckKey(waitTimeKey) ? ConstantManager.Instance.GetAsInt(waitTimeKey) : 10000;
            string arguments = (argumentsKey != null && ConstantManager.Instance.CheckKey(argumentsKey))
                ? ConstantManager.Instance.GetAsString(argumentsKey) : null;
            try
            {
                return LimitedProcess.Start(path, waitTime, limited, arguments);
            }
            catch (Exception ex)
            {
                APLog.Print("MainForm", APLog.LogLevel.ERROR, "StartExternalApplication(" + path + ") " + ex.Message);
                return false;
            }
        }

        /// <summary>PC 自動再起動の日の上限（毎月）</summary>
        private const int REBOOT_DAY_MAX = 31;

        // PC 自動再起動の日時（constants.xml の PcAutoReboot_Mode 1 毎日・2 毎週・3 毎月、PcAutoReboot_Time、
        // PcAutoReboot_DayOfWeek、PcAutoReboot_Day）: MainForm_4K's own computation, held here once for
        // MainForm.
        public static DateTime GetRebootDateTime()
        {
            TimeSpan timeSpan = TimeSpan.Parse(ConstantManager.Instance.GetAsString("PcAutoReboot_Time"), CultureInfo.InvariantCulture);
            DateTime date = DateTime.Now.Date + timeSpan;

            //設定時間がすでに超過していたら翌日・翌週・翌月に修正
            switch (ConstantManager.Instance.GetAsInt("PcAutoReboot_Mode"))
            {
                case 1: //毎日
                    // If today's time has already passed, the reboot moves to the same time
                    // tomorrow.
                    if (date <= DateTime.Now)
                    {
                        date = date.AddDays(1);
                    }
                    break;
                case 2: //毎週
                    // dd can be negative, which moves date back within the current week. For
                    // example, a Wednesday (3) with the setting Monday (1) gives dd = -2, which is
                    // this week's Monday. That is already past, so the 7-day step below moves it
                    // to next Monday.
                    int dd = ConstantManager.Instance.GetAsInt("PcAutoReboot_DayOfWeek") - (int)date.DayOfWeek;
                    date = date.AddDays(dd);

                    // 1週間加算(1ヶ月ではない。)
                    if (date <= DateTime.Now)
                    {
                        date = date.AddDays(7);
                    }
                    break;
                case 3: //毎月
                    int day = ConstantManager.Instance.GetAsInt("PcAutoReboot_Day");
                    day = day < 1 ? 1 : day;
                    // The configured day is limited to the range 1..REBOOT_DAY_MAX
                    // before any date is built.
                    day = day > REBOOT_DAY_MAX ? REBOOT_DAY_MAX : day;
                    if (date.Day != day)
                    {
                        // The month index starts at the current month and climbs until new
                        // DateTime accepts the configured day. For example, day 31 in April
                        // throws, the catch continues, and May 31 is used. The year is always
                        // DateTime.Now.Year.
                        for (int month = DateTime.Now.Month; ; ++month)
                        {
                            try
                            {
                                date = new DateTime(DateTime.Now.Year, month, day) + timeSpan;
                            }
                            catch
                            {
                                // 入力日数に該当する日付が存在しない場合は月を進める
                                continue;
                            }
                            break;
                        }
                    }
                    if (date <= DateTime.Now)
                    {
                        // 1ヶ月加算
                        date = date.AddMonths(1);
                    }
                    break;
                // An unknown mode returns today's date plus the configured time unchanged, even if
                // that time has passed.
                default:
                    break;
            }

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "GetRebootDateTime() RebootDateTime = " + date);
            return date;
        }

        public static DateTime GetNextRebootDateTime(DateTime prevRebootDateTime)
        {
            DateTime rebootDateTime = prevRebootDateTime;

            switch (ConstantManager.Instance.GetAsInt("PcAutoReboot_Mode"))
            {
                case 1: //毎日
                    rebootDateTime = rebootDateTime.AddDays(1);
                    break;
                case 2: //毎週
                    rebootDateTime = rebootDateTime.AddDays(7);
                    break;
                case 3: //毎月(1ヶ月に1回)
                    // AddMonths clamps to the last day of a shorter month, so the day check below
                    // can differ from the configured day.
                    rebootDateTime = rebootDateTime.AddMonths(1);

                    int day = ConstantManager.Instance.GetAsInt("PcAutoReboot_Day");
                    day = day < 1 ? 1 : day;
                    day = day > REBOOT_DAY_MAX ? REBOOT_DAY_MAX : day;
                    if (rebootDateTime.Day != day)
                    {
                        for (int month = rebootDateTime.Month; ; ++month)
                        {
                            try
                            {
                                // Rebuilds the date on the configured day, using the year of
                                // DateTime.Now and the time of day from the previous reboot.
                                // AddMonths above may have clamped the day, for example Jan 31 + 1
                                // month gives Feb 28 or 29, and this restores the configured day
                                // where the month has it.
                                rebootDateTime = new DateTime(DateTime.Now.Year, month, day, prevRebootDateTime.Hour, prevRebootDateTime.Minute, prevRebootDateTime.Second);
                            }
                            catch
                            {
                                // 入力日数に該当する日付が存在しない場合は月を進める
                                continue;
                            }
                            break;
                        }
                    }
                    break;
                default:
                    break;
            }

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "GetNextRebootDateTime() RebootDateTime = " + rebootDateTime);
            return rebootDateTime;
        }
    }
}
