/*
 * Collects recording-information records from each registered recorder and stores them, with
 * per-recorder collected ranges and failed windows, in the timeline database. OnStart only arms a
 * one-shot timer whose handler, procStart, waits for the database, clamps settings, builds the
 * equipment list and its index-parallel status arrays, seeds range rows and starts loops for
 * collection, deletion and a heartbeat. Each collection pass runs one thread per recorder, capped
 * by CollectThreadMax, and a semaphore limits their database writes. Worker failures set
 * _errorStop and arm quitTimer, so OnStop waits for the loops and then launches a restart helper.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Globalization;
using System.ServiceProcess;
using System.Reflection;
using System.Security.Principal;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CSClientManager;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;
using CALRIVEX.Lib.EvApi;
using System.Collections.Generic;
using CALRIVEX.Lib.VIApi;
using System.Linq;
using System.Timers;
using System.IO.MemoryMappedFiles;
using Timer = System.Timers.Timer;
namespace WindowsService1
{
    /// <summary>
    /// All state lives in instance fields shared by the timer callbacks, the three long-running
    /// loops and the per-recorder threads. Once procStart has built them, _equipmentModels,
    /// _downloadEquipment and _collectStatus are parallel by index, so index i in each refers to
    /// the same recorder. Only the status array is guarded by a lock. The debug fields hold
    /// whatever the collector thread that ran last put into them.
    /// </summary>
    public class TimeLineServerService : ServiceBase
    {

        /// <summary>
        /// Read-only row of the time-zone table. It holds a registration index as stored in a
        /// recorder's TimeZone value, the Windows time-zone ID that
        /// TimeZoneInfo.FindSystemTimeZoneById resolves, and a resource key string. Only the
        /// constructor sets the fields, and the properties expose them without setters, so table
        /// entries cannot change once the array is built.
        /// </summary>
        public struct timeZoneInfoItem
        {
            private  int registIdx;
            private string timeZoneID;
            private string timeZoneNameResID;
            /// <summary>
            /// Arguments map in order to index, Windows ID and resource key. Nothing is checked
            /// here: an ID that Windows does not know is only found out when
            /// getEquipmentTimeZoneInfo looks it up and FindSystemTimeZoneById throws.
            /// </summary>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                registIdx = value1;
                timeZoneID = value2;
                timeZoneNameResID = value3;
            }
            public int RegistIdx
            {
                get { return registIdx; }
            }
            public string TimeZoneID
            {
                get { return timeZoneID; }
            }
            public string TimeZoneNameResID
            {
                get { return timeZoneNameResID; }
            }
        }

        /// <summary>
        /// getEquipmentTimeZoneInfo scans this table for the entry whose RegistIdx equals a
        /// recorder's TimeZone value. The 101 entries carry indexes 0 through 100 in array order,
        /// but the lookup compares RegistIdx instead of indexing the array, so the order does not
        /// matter. Each new index needs a valid Windows ID, or the lookup throws. An index with no
        /// entry falls back to the local zone of the machine.
        /// </summary>
        public timeZoneInfoItem[] timeZoneInfos = {
            new timeZoneInfoItem(0, @"Dateline Standard Time", "EQP_CTL_TZ_DATELINE"),
            new timeZoneInfoItem(1, @"UTC-11", "EQP_CTL_TZ_UTC_11"),
            new timeZoneInfoItem(2, @"Hawaiian Standard Time", "EQP_CTL_TZ_HAWAIIAN"),
            new timeZoneInfoItem(3, @"Alaskan Standard Time", "EQP_CTL_TZ_ALASKAN"),
            new timeZoneInfoItem(4, @"Pacific Standard Time (Mexico)", "EQP_CTL_TZ_PACIFIC_MEXICO"),
            new timeZoneInfoItem(5, @"Pacific Standard Time", "EQP_CTL_TZ_PACIFIC"),
            new timeZoneInfoItem(6, @"US Mountain Standard Time", "EQP_CTL_TZ_US_MOUNTAIN"),
            new timeZoneInfoItem(7, @"Mountain Standard Time (Mexico)", "EQP_CTL_TZ_MOUNTAIN_MEXICO"),
            new timeZoneInfoItem(8, @"Mountain Standard Time", "EQP_CTL_TZ_MOUNTAIN"),
            new timeZoneInfoItem(9, @"Central America Standard Time", "EQP_CTL_TZ_CENTRAL_AMERICA"),
            new timeZoneInfoItem(10, @"Central Standard Time", "EQP_CTL_TZ_CENTRAL"),
            new timeZoneInfoItem(11, @"Central Standard Time (Mexico)", "EQP_CTL_TZ_CENTRAL_MEXICO"),
            new timeZoneInfoItem(12, @"Canada Central Standard Time", "EQP_CTL_TZ_CANADA_CENTRAL"),
            new timeZoneInfoItem(13, @"SA Pacific Standard Time", "EQP_CTL_TZ_SA_PACIFIC"),
            new timeZoneInfoItem(14, @"Eastern Standard Time", "EQP_CTL_TZ_EASTERN"),
            new timeZoneInfoItem(15, @"US Eastern Standard Time", "EQP_CTL_TZ_US_EASTERN"),
            new timeZoneInfoItem(16, @"Venezuela Standard Time", "EQP_CTL_TZ_VENEZUELA"),
            new timeZoneInfoItem(17, @"Paraguay Standard Time", "EQP_CTL_TZ_PARAGUAY"),
            new timeZoneInfoItem(18, @"Atlantic Standard Time", "EQP_CTL_TZ_ATLANTIC"),
            new timeZoneInfoItem(19, @"Central Brazilian Standard Time", "EQP_CTL_TZ_CENTRAL_BRAZILIAN"),
            new timeZoneInfoItem(20, @"SA Western Standard Time", "EQP_CTL_TZ_SA_WESTERN"),
            new timeZoneInfoItem(21, @"Pacific SA Standard Time", "EQP_CTL_TZ_PACIFIC_SA"),
            new timeZoneInfoItem(22, @"Newfoundland Standard Time", "EQP_CTL_TZ_NEWFOUNDLAND"),
            new timeZoneInfoItem(23, @"E. South America Standard Time", "EQP_CTL_TZ_E_SOUTH_AMERICA"),
            new timeZoneInfoItem(24, @"Argentina Standard Time", "EQP_CTL_TZ_ARGENTINA"),
            new timeZoneInfoItem(25, @"SA Eastern Standard Time", "EQP_CTL_TZ_SA_EASTERN"),
            new timeZoneInfoItem(26, @"Greenland Standard Time", "EQP_CTL_TZ_GREENLAND"),
            new timeZoneInfoItem(27, @"Montevideo Standard Time", "EQP_CTL_TZ_MONTEVIDEO"),
            new timeZoneInfoItem(28, @"Bahia Standard Time", "EQP_CTL_TZ_BAHIA"),
            new timeZoneInfoItem(29, @"UTC-02", "EQP_CTL_TZ_UTC_02"),
            new timeZoneInfoItem(30, @"Mid-Atlantic Standard Time", "EQP_CTL_TZ_MID_ATRANTIC"),
            new timeZoneInfoItem(31, @"Azores Standard Time", "EQP_CTL_TZ_AZORES"),
            new timeZoneInfoItem(32, @"Cape Verde Standard Time", "EQP_CTL_TZ_CAPE_VERDE"),
            new timeZoneInfoItem(33, @"Morocco Standard Time", "EQP_CTL_TZ_MOROCCO"),
            new timeZoneInfoItem(34, @"UTC", "EQP_CTL_TZ_UTC"),
            new timeZoneInfoItem(35, @"GMT Standard Time", "EQP_CTL_TZ_GMT"),
            new timeZoneInfoItem(36, @"Greenwich Standard Time", "EQP_CTL_TZ_GREENWICH"),
            new timeZoneInfoItem(37, @"W. Europe Standard Time", "EQP_CTL_TZ_W_EUROPE"),
            new timeZoneInfoItem(38, @"Central Europe Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPE"),
            new timeZoneInfoItem(39, @"Romance Standard Time", "EQP_CTL_TZ_ROMANCE"),
            new timeZoneInfoItem(40, @"Central European Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPEAN"),
            new timeZoneInfoItem(41, @"W. Central Africa Standard Time", "EQP_CTL_TZ_W_CENTRAL_AFRICA"),
            new timeZoneInfoItem(42, @"Namibia Standard Time", "EQP_CTL_TZ_NAMIBIA"),
            new timeZoneInfoItem(43, @"Jordan Standard Time", "EQP_CTL_TZ_JORDAN"),
            new timeZoneInfoItem(44, @"GTB Standard Time", "EQP_CTL_TZ_GTB"),
            new timeZoneInfoItem(45, @"Middle East Standard Time", "EQP_CTL_TZ_MIDDLE_EAST"),
            new timeZoneInfoItem(46, @"Egypt Standard Time", "EQP_CTL_TZ_EGYPT"),
            new timeZoneInfoItem(47, @"Syria Standard Time", "EQP_CTL_TZ_SYRIA"),
            new timeZoneInfoItem(48, @"E. Europe Standard Time", "EQP_CTL_TZ_E_EUROPE"),
            new timeZoneInfoItem(49, @"South Africa Standard Time", "EQP_CTL_TZ_SOUTH_AFRICA"),
            new timeZoneInfoItem(50, @"FLE Standard Time", "EQP_CTL_TZ_FLE"),
            new timeZoneInfoItem(51, @"Turkey Standard Time", "EQP_CTL_TZ_TURKEY"),
            new timeZoneInfoItem(52, @"Israel Standard Time", "EQP_CTL_TZ_ISRAEL"),
            new timeZoneInfoItem(53, @"Arabic Standard Time", "EQP_CTL_TZ_ARABIC"),
            new timeZoneInfoItem(54, @"Kaliningrad Standard Time", "EQP_CTL_TZ_KALININGRAD"),
            new timeZoneInfoItem(55, @"Arab Standard Time", "EQP_CTL_TZ_ARAB"),
            new timeZoneInfoItem(56, @"E. Africa Standard Time", "EQP_CTL_TZ_E_AFRICA"),
            new timeZoneInfoItem(57, @"Iran Standard Time", "EQP_CTL_TZ_IRAN"),
            new timeZoneInfoItem(58, @"Arabian Standard Time", "EQP_CTL_TZ_ARABIAN"),
            new timeZoneInfoItem(59, @"Azerbaijan Standard Time", "EQP_CTL_TZ_AZERBAIJAN"),
            new timeZoneInfoItem(60, @"Russian Standard Time", "EQP_CTL_TZ_RUSSIAN"),
            new timeZoneInfoItem(61, @"Mauritius Standard Time", "EQP_CTL_TZ_MAURITIUS"),
            new timeZoneInfoItem(62, @"Georgian Standard Time", "EQP_CTL_TZ_GEORGIAN"),
            new timeZoneInfoItem(63, @"Caucasus Standard Time", "EQP_CTL_TZ_CAUCASUS"),
            new timeZoneInfoItem(64, @"Afghanistan Standard Time", "EQP_CTL_TZ_AFGHANISTAN"),
            new timeZoneInfoItem(65, @"Pakistan Standard Time", "EQP_CTL_TZ_PAKISTAN"),
            new timeZoneInfoItem(66, @"West Asia Standard Time", "EQP_CTL_TZ_WEST_ASIA"),
            new timeZoneInfoItem(67, @"India Standard Time", "EQP_CTL_TZ_INDIA"),
            new timeZoneInfoItem(68, @"Sri Lanka Standard Time", "EQP_CTL_TZ_SRILANKA"),
            new timeZoneInfoItem(69, @"Nepal Standard Time", "EQP_CTL_TZ_NEPAL"),
            new timeZoneInfoItem(70, @"Central Asia Standard Time", "EQP_CTL_TZ_CENTRAL_ASIA"),
            new timeZoneInfoItem(71, @"Bangladesh Standard Time", "EQP_CTL_TZ_BANGLADESH"),
            new timeZoneInfoItem(72, @"Ekaterinburg Standard Time", "EQP_CTL_TZ_EKATERINBURG"),
            new timeZoneInfoItem(73, @"Myanmar Standard Time", "EQP_CTL_TZ_MYANMAR"),
            new timeZoneInfoItem(74, @"SE Asia Standard Time", "EQP_CTL_TZ_SE_ASIA"),
            new timeZoneInfoItem(75, @"N. Central Asia Standard Time", "EQP_CTL_TZ_N_CENTRAL_ASIA"),
            new timeZoneInfoItem(76, @"China Standard Time", "EQP_CTL_TZ_CHINA"),
            new timeZoneInfoItem(77, @"North Asia Standard Time", "EQP_CTL_TZ_NORTH_ASIA"),
            new timeZoneInfoItem(78, @"Singapore Standard Time", "EQP_CTL_TZ_SINGAPORE"),
            new timeZoneInfoItem(79, @"W. Australia Standard Time", "EQP_CTL_TZ_W_AUSTRALIA"),
            new timeZoneInfoItem(80, @"Taipei Standard Time", "EQP_CTL_TZ_TAIPEI"),
            new timeZoneInfoItem(81, @"Ulaanbaatar Standard Time", "EQP_CTL_TZ_ULAANBAATAR"),
            new timeZoneInfoItem(82, @"North Asia East Standard Time", "EQP_CTL_TZ_NORTH_ASIA_EAST"),
            new timeZoneInfoItem(83, @"Tokyo Standard Time", "EQP_CTL_TZ_TOKYO"),
            new timeZoneInfoItem(84, @"Korea Standard Time", "EQP_CTL_TZ_KOREA"),
            new timeZoneInfoItem(85, @"Cen. Australia Standard Time", "EQP_CTL_TZ_CEN_AUSTRALIA"),
            new timeZoneInfoItem(86, @"AUS Central Standard Time", "EQP_CTL_TZ_AUS_CENTRAL"),
            new timeZoneInfoItem(87, @"E. Australia Standard Time", "EQP_CTL_TZ_E_AUSTRALIA"),
            new timeZoneInfoItem(88, @"AUS Eastern Standard Time", "EQP_CTL_TZ_AUS_EASTERN"),
            new timeZoneInfoItem(89, @"West Pacific Standard Time", "EQP_CTL_TZ_WEST_PACIFIC"),
            new timeZoneInfoItem(90, @"Tasmania Standard Time", "EQP_CTL_TZ_TASMANIA"),
            new timeZoneInfoItem(91, @"Yakutsk Standard Time", "EQP_CTL_TZ_YAKUTSK"),
            new timeZoneInfoItem(92, @"Central Pacific Standard Time", "EQP_CTL_TZ_CENTRAL_PACIFIC"),
            new timeZoneInfoItem(93, @"Vladivostok Standard Time", "EQP_CTL_TZ_VLADIVOSTOK"),
            new timeZoneInfoItem(94, @"New Zealand Standard Time", "EQP_CTL_TZ_NEW_ZEALAND"),
            new timeZoneInfoItem(95, @"UTC+12", "EQP_CTL_TZ_UTC_12"),
            new timeZoneInfoItem(96, @"Fiji Standard Time", "EQP_CTL_TZ_FIJI"),
            new timeZoneInfoItem(97, @"Magadan Standard Time", "EQP_CTL_TZ_MAGADAN"),
            new timeZoneInfoItem(98, @"Kamchatka Standard Time", "EQP_CTL_TZ_KAMCHATKA"),
            new timeZoneInfoItem(99, @"Tonga Standard Time", "EQP_CTL_TZ_TONGA"),
            new timeZoneInfoItem(100, @"Samoa Standard Time", "EQP_CTL_TZ_SAMOA"),
        };

        /// <summary>
        /// Prepares what must exist before OnStart: the named mutex and shared section held in
        /// static fields, the two timers with their handlers, and the three loop threads. The
        /// threads are only constructed here; procStart starts them. Any failure is written to the
        /// event log and to APLog and then rethrown, so the service object is never created
        /// half-built.
        /// </summary>
        public TimeLineServerService()
        {
            // Sets ServiceName before anything else, so the service carries its name even if a
            // later step throws.
            InitializeComponent();
            try
            {
                bool ret;   
                // Requests initial ownership of the named mutex, and ret reports whether this call
                // created it. Only a newly created mutex is owned by this thread, and it is
                // released at once, leaving it unowned. When the mutex already existed the
                // constructor does not take ownership, so there is nothing to release.
                _hsSecurity_mutex = new Mutex(true, "MUTEXD9A0C118099C4586B891F1359C3699C1", out ret);
                if (ret)
                    _hsSecurity_mutex.ReleaseMutex();
                // Creates or opens a named shared section of 1,024,000 bytes with read/write
                // access, with pages committed only when first touched and an inheritable handle.
                // The static field keeps the object referenced, and therefore the section open,
                // for as long as the process runs.
                _hsSecurity_mmf = MemoryMappedFile.CreateOrOpen ("ASM200D9A0C118099C4586B891F1359C3699C1", 1024000, MemoryMappedFileAccess.ReadWrite, MemoryMappedFileOptions.DelayAllocatePages, null, HandleInheritability.Inheritable);
                Lorvolin.Bus.Asx.FW.CgiLib.HsSecurity hsSecurity = new Lorvolin.Bus.Asx.FW.CgiLib.HsSecurity();
                hsSecurity.InitializeUidAndAs60Err();

                _equipmentModels = new Collection<EquipmentModel>();
                // Used as a one-shot timer. OnStart sets its interval to WAITTIME and enables it;
                // the handler disables it before calling procStart, so procStart runs once for
                // each start of the service.
                recInfoCollectTimer = new System.Timers.Timer();
                recInfoCollectTimer.Elapsed += recInfoCollectTimer_OnTimedEvent;

                quitTimer = new System.Timers.Timer();
                // Fires 100 ms after a worker enables it, and its handler calls Stop from a timer
                // thread. This matters because OnStop waits until collectThread, deleteThread and
                // lifeTimeThread report they have ended, which could never happen if Stop ran on
                // one of those threads.
                quitTimer.Interval = 100;
                quitTimer.Elapsed += quitTimer_OnTimedEvent;

                // Only constructed here. procStart marks them as background threads and starts
                // them once the equipment list and range rows exist. If procStart stops earlier
                // they stay Unstarted, and OnStop's wait counts that as ended.
                collectThread = new Thread(recInfoCollectCycle);
                deleteThread = new Thread(recInfoDeleteCycle);
                lifeTimeThread = new Thread(lifeTimeSetCycle);

            }
            catch (Exception ex)
            {
                // The same detail text goes to the event log and to APLog, and the bare throw
                // keeps the original stack trace for the service host.
                writeEventLog("TimeLineServerService() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "TimeLineServerService() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// 処理実行
        /// </summary>
        private void procStart()
        {
            // Runs once per start, on the start timer's thread. The steps keep this order: wait
            // for the database, check the two feature switches, load and clamp settings, clear
            // tmp, build the equipment list and parallel arrays, delete stale rows, seed range
            // rows, then start the loops. Every early exit calls Stop without setting _errorStop.
            // An exception sets _errorStop before Stop, so OnStop launches the restart helper.
            try
            {
                // ASDB起動待ち
                uint asdbTimeoutCnt = 0;
                // A single recovery-info reader is reused for every poll of the database state.
                RecoveryInfo ri = new RecoveryInfo();
                while (true)
                {
                    // A return of 0 from GetASDBRecoveryInfo is treated as the database being
                    // ready.
                    int ret = ri.GetASDBRecoveryInfo();
                    if (0 == ret)
                        break;

                    // The counter is checked before sleeping, so the service gives up on the 181st
                    // failed try, after 180 waits of WAITTIME (about 180 s). It then logs, stops
                    // and returns without setting _errorStop, so no restart follows.
                    if (180 == asdbTimeoutCnt)
                    {
                        writeEventLog("ASDB not ready", System.Diagnostics.EventLogEntryType.Information);
                        Stop();
                        return;
                    }
                    Thread.Sleep(WAITTIME);
                    asdbTimeoutCnt++;
                }

                // TMライン機能制御
                SystemSetting systemSetting = new SystemSetting();
                SystemSettingModel systemSettingModel;
                // Reads the system settings once and disposes the accessor at once; only
                // systemSettingModel is used after this.
                systemSetting.GetSystemSetting(out systemSettingModel);
                systemSetting.Dispose();
                systemSetting = null;

                // Both the timeline panel display switch and the local timeline server switch must
                // be on. If either is off, the service stops itself here, which is not treated as
                // an error.
                if (!systemSettingModel.TimelinePannelDisp || !systemSettingModel.LocalTLServerEnable)
                {
                    Stop();
                    return;
                }

                Trace.WriteLine("TimeLineServerService procStart() 初期処理開始 ");

                // 環境ファイルから収集間隔とリトライ回数、間隔秒を取得
                this._collectRetryMax = TimelineManager.Instance.GetAsInt("CollectRetryMax");

                // Every setting below is read with GetAsInt and replaced by a fixed default when
                // it falls outside its allowed range. CollectRetryMax may be 0 to 9, with a
                // default of 3. For example, 12 becomes 3, which allows up to four attempts in
                // ASR500SearchStart because its counter runs from 0 up to and including the limit.
                if (this._collectRetryMax < 0 || this._collectRetryMax >= 10)
                {
                    this._collectRetryMax = 3;
                }

                // Search and open retries in ASR500SearchStart share this limit with collection
                // retries.
                this._ftpDownloadMaxRetryCount = this._collectRetryMax;
                // CollectRetryInterval is in seconds and may be 0 to 300, with a default of 30.
                // Callers multiply it by WAITTIME, so 30 means a 30,000 ms sleep between retries.
                this._collectRetryInterval = TimelineManager.Instance.GetAsInt("CollectRetryInterval");

                if (this._collectRetryInterval < 0 || this._collectRetryInterval > 300)
                {
                    this._collectRetryInterval = 30;
                }

                // CollectInterval is the number of seconds between collection passes. It may be 0
                // to 259200 (three days), with a default of 180. recInfoCollectCycle compares the
                // stopwatch with _collectInterval * WAITTIME; even the maximum, 259,200,000 ms,
                // fits in an int.
                this._collectInterval = TimelineManager.Instance.GetAsInt("CollectInterval");

                if (this._collectInterval < 0 || this._collectInterval > 259200)
                {
                    this._collectInterval = 180;
                }

                // HalfInterval is the pause, in seconds, between the forward pass and the past
                // pass, and again before error retries start. It may be 0 to 300, with a default
                // of 60.
                this._HalfInterval = TimelineManager.Instance.GetAsInt("HalfInterval");

                if (this._HalfInterval < 0 || this._HalfInterval > 300)
                {
                    this._HalfInterval = 60;
                }

                // CollectMaxCnt is the count threshold that cntOverDelete compares against. It may
                // be 0 to 15,000,000; a negative or larger value falls back to 15,000,000.
                this._collectMaxCnt = TimelineManager.Instance.GetAsInt("CollectMaxCnt");

                if (this._collectMaxCnt < 0 || this._collectMaxCnt > 15000000)
                {
                    this._collectMaxCnt = 15000000;
                }

                // CollectOverCheckInterval sets how often, in seconds, recInfoDeleteCycle calls
                // cntOverDelete. It may be 0 to 3600, with a default of 60.
                this._collectOverCheckInterval = TimelineManager.Instance.GetAsInt("CollectOverCheckInterval");

                if (this._collectOverCheckInterval < 0 || this._collectOverCheckInterval > 3600)
                {
                    this._collectOverCheckInterval = 60;
                }

                // CollectOverDelNum is a number of seconds that cntOverDelete adds to the time it
                // reads before deleting. It may be 0 to 21600, with a default of 5400, which is 1
                // h 30 min.
                this._collectOverDelNum = TimelineManager.Instance.GetAsInt("CollectOverDelNum");

                if (this._collectOverDelNum < 0 || this._collectOverDelNum > 21600)
                {
                    this._collectOverDelNum = 5400;
                }

                // Only 0 or 1 is accepted. With 1, recInfoCollect runs only the forward phase
                // whenever the previous pass took longer than the collection interval.
                this._skipGetPastN3n = TimelineManager.Instance.GetAsInt("skipGetPastN3n");
                if ((this._skipGetPastN3n < 0) || (this._skipGetPastN3n > 1))
                {
                    this._skipGetPastN3n = 0;
                }
                
                // CollectThreadMax caps how many recorder threads recInfoGet and errorRecInfoGet
                // run at once. It may be 1 to 10, and any value outside that range becomes 10.
                this._CollectThreadMax = TimelineManager.Instance.GetAsInt("CollectThreadMax");
                if ((this._CollectThreadMax < 1) || (this._CollectThreadMax > 10))
                {
                    this._CollectThreadMax = 10;
                }

                // DbAccessMax sets how many recorder threads may write to the database at the same
                // time. It may be 1 to 10, with a default of 1.
                this._DbAccessMax = TimelineManager.Instance.GetAsInt("DbAccessMax");
                if ((this._DbAccessMax < 1) || (this._DbAccessMax > 10))
                {
                    this._DbAccessMax = 1;
                }
                // Replaces the one-slot semaphore from the field initializer. This must happen
                // before any collector thread calls WaitOne, which the thread start at the end of
                // procStart ensures.
                this.sem = new Semaphore(_DbAccessMax, _DbAccessMax);

                // DbAccessSleepTime is in milliseconds and may be 0 to 10000, with a default of 0.
                // It is slept after each row write while the semaphore is held, so it also makes
                // other writers wait longer.
                this._DbAccessSleepTime = TimelineManager.Instance.GetAsInt("DbAccessSleepTime");
                if ((this._DbAccessSleepTime < 0) || (this._DbAccessSleepTime > 10000))
                {
                    this._DbAccessSleepTime = 0;
                }
                
                // Logs the chosen thread and database limits once, at the ERROR level that this
                // class uses for its progress messages.
                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"procStart() " +
                                                                            "CollectThreadMax:" + this._CollectThreadMax + "  ,  " +
                                                                            "DbAccessMax:" +  this._DbAccessMax + "  ,  " +
                                                                            "DbAccessSleepTime:" + this._DbAccessSleepTime );

                // 自動消去時間の取得
                this.autoDelRange = systemSettingModel.LocalTLServerRetentionPeriod;

                // Retention in days starts from the system setting. When RetentionPeriodFlag is 1,
                // RetentionPeriod from the settings file replaces it if the value lies in 1 to
                // 366; otherwise DEF_AUTO_DEL_RANGE (120) is used. Any exception while reading
                // these falls back to the system setting.
                try
                {
                    if (1 == TimelineManager.Instance.GetAsInt("RetentionPeriodFlag"))
                    {
                        //環境ファイルから保存期間を取得
                        int def = TimelineManager.Instance.GetAsInt("RetentionPeriod");
                        if ((1 <= def) && (def <= TimeLineServerService.MAX_AUTO_DEL_RANGE))
                        {
                            this.autoDelRange = def;
                        }
                        else
                        {
                            this.autoDelRange = TimeLineServerService.DEF_AUTO_DEL_RANGE;
                        }
                    }

                }
                catch
                {
                    this.autoDelRange = systemSettingModel.LocalTLServerRetentionPeriod;
                }

                // The retention becomes a span of whole days. It is used to cut off range and
                // error rows and to limit how far back past collection may go. With 120 days, a
                // past window never starts before the newest range's end minus 120 days.
                this._tsRetentionPeriod = new TimeSpan(this.autoDelRange, 0, 0, 0);

                // Downloads go to a tmp folder next to the service executable.
                this._tmpPathName = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\tmp";

                // tmpフォルダのクリア
                Directory.CreateDirectory(this._tmpPathName);
                // Every top-level file in tmp is deleted at start, so a file left from an earlier
                // run is never parsed as new data. Subfolders are left alone.
                string[] listOldFiles = Directory.GetFiles(_tmpPathName, "*.*");

                for (int i = 0; i < listOldFiles.Length; i++)
                {
                    File.Delete(listOldFiles[i]);
                }


                //機器情報の取得
                EquipmentInitializer.Initialize();
                // Reused twice below: first to count each recorder's cameras, then as the write
                // index into the parallel arrays.
                int equipCnt = 0;

                // If the equipment command or the list query fails, _equipmentModels stays empty
                // and the check further down stops the service.
                CommandInfo equipMangInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO);
                if (equipMangInfo.CommandStatus == CommandStatus.SUCCESS)
                {
                    IEquipmentInfo equipInfo = (IEquipmentInfo)equipMangInfo.Command;
                    _equipmentModels.Clear();
                    Collection<EquipmentModel> equipModels = null;
                    // A return of 0 means the list was read; any other value skips building the
                    // list.
                    if (0 == equipInfo.GetEquipmentList(out equipModels))
                    {
                        foreach (EquipmentModel em in equipModels)
                        {
                            // Reads the IconType setting of the recorder, which the skip rule
                            // below uses for type-0 recorders.
                            string iconType = EquipmentManager.Instance.GetInfo(em.EquipmentId, "IconType");
                            // Recorders of type 4 or 5 are skipped, as are type-0 recorders whose
                            // IconType equals one specific value. Entries with catalog name "VI"
                            // are also skipped unless the workstation option is in the licensed
                            // option list.
                            if (em.EquipmentType == 4 || em.EquipmentType == 5 || (em.EquipmentType == 0 && iconType == "HD300"))
                            {
                                continue;   //収集対象外の機器は除外
                            }
                            else if (em.CatalogName == "VI" && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VI_PC_WorkStation))
                            {
                                continue;   //VI PC用ワークステーション機能の採番がない場合は除外
                            }
                            else
                            {
                                // Camera information is queried again for each recorder.
                                CommandInfo camMangInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO);
                                if (camMangInfo.CommandStatus == CommandStatus.SUCCESS)
                                {
                                    ICameraInfo camInfo = (ICameraInfo)camMangInfo.Command;
                                    Collection<CameraModel> camModels = new Collection<CameraModel>();
                                    // If the camera query fails, the recorder is still added
                                    // below, but no cameras are added to it here.
                                    if (0 == camInfo.GetCameraList(em.EquipmentId, out camModels))
                                    {
                                        equipCnt = 0;
                                        foreach (CameraModel cm in camModels)
                                        {
                                            // Cameras whose equipment type reports "NetworkMic"
                                            // are left out of CameraList. The list is keyed by
                                            // ChannelId, and the collector threads look cameras up
                                            // by channel number, so a recording on a channel that
                                            // is not in the list cannot be matched.
                                            EquipmentType eqpType = EquipmentManager.Instance.GetEquipmentType(cm.CatalogName, cm.VersionNo);
                                            if ("NetworkMic" != eqpType.GetInfo("Type"))
                                            {
                                                em.CameraList.Add(cm.ChannelId, cm);
                                                equipCnt++;
                                            }
                                        }
                                        camModels.Clear();
                                    }
                                }
                                // Only recorders that pass the filters reach this line, so the
                                // parallel arrays below cover exactly the recorders that will be
                                // collected.
                                _equipmentModels.Add(em);
                            }
                        }
                        equipModels.Clear();

                        // The two arrays are filled from _equipmentModels in the same order, which
                        // is what lets one index address all three. Every status starts as Idol
                        // with a retry count of 0.
                        if (_equipmentModels.Count > 0)
                        {
                            equipCnt = 0;
                            _downloadEquipment = new int[_equipmentModels.Count];
                            _collectStatus = new COLLECT_STATUS[_equipmentModels.Count];

                            foreach (EquipmentModel em in _equipmentModels)
                            {
                                _downloadEquipment[equipCnt] = em.EquipmentId;
                                _collectStatus[equipCnt].EquipmentStatus = (int)CollectStatus.Idol;
                                _collectStatus[equipCnt].RetryCount = 0;
                                equipCnt++;
                            }

                            // This is the only place the thread dictionary is created, so
                            // recInfoGet and errorRecInfoGet depend on procStart having reached
                            // this point.
                            _dictGetRecInfoThread = new Dictionary<int, Thread>();
                        }
                    }
                }

                //収集期間情報レコード確認
                if (_equipmentModels.Count <= 0)
                {
                    // With no recorder left to collect from, the service stops without setting
                    // _errorStop.
                    Stop();
                    return;
                }
                // Removes stale rows before seeding: range and error rows of recorders no longer
                // listed, then rows past the retention period. Range numbers are then renumbered
                // from 0.
                this.unnecessaryDataDelete();

                TimeLineInfo tlInfo = new TimeLineInfo();
                // The service works in UTC throughout, so seeded ranges and later windows are all
                // UTC.
                DateTime dtNow = DateTime.UtcNow;   //現在時刻取得。　本サービスは、GMT時刻で本サービス内部を動作させる
                Collection<TimeLineColRangeModel> tlCRMs;

                // Every recorder needs at least one range row, because recInfoGetThread gives up
                // on a recorder whose newest range cannot be read. A missing one is seeded as
                // RecNo 0 with start and end both at the current UTC time, so the first forward
                // pass collects from that moment and the first past pass works backwards from it.
                foreach (EquipmentModel eqp in _equipmentModels)
                {
                    tlInfo.SelectNewestTimeLineColRangeInfo(eqp.EquipmentId, out tlCRMs);

                    if (tlCRMs == null)
                    {
                        tlInfo.AddTimeLineColRangeInfo(eqp.EquipmentId, 0, dtNow, dtNow);
                    }
                }

                // The loops start last, once all shared state above exists. As background threads
                // they cannot keep the process alive by themselves.
                this.collectThread.IsBackground = true;
                this.collectThread.Start();
                this.deleteThread.IsBackground = true;
                this.deleteThread.Start();
                this.lifeTimeThread.IsBackground = true;
                this.lifeTimeThread.Start();
           

            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown.
                writeEventLog("procStart() 初期処理エラー終了 ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "procStart() 初期処理エラー終了 ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());

                Trace.WriteLine("TimeLineServerService procStart() 初期処理エラー終了 ex=" + ex.ToString());

                // Setting the flag before Stop makes OnStop launch the restart helper.
                _errorStop = true;
                Stop();
                // TimeLineService.exe（本サービス）の終了時、
                // asm200sv.exe（ASM200サーバサービス）の終了・再起動時、
                // OSシャットダウン時にエラー発生した場合には例外発生させない。
            }

            Trace.WriteLine("TimeLineServerService procStart() 初期処理終了 ");
        }

        private void recInfoCollectTimer_OnTimedEvent(object sender, EventArgs e)
        {
            // Disables itself first, so the one-second timer cannot fire again while procStart is
            // still waiting for the database.
            recInfoCollectTimer.Enabled = false;
            procStart();
        }

        private void quitTimer_OnTimedEvent(object sender, EventArgs e)
        {
            // Disabled first for the same reason. Stop then runs on this timer thread, outside the
            // three loops that OnStop waits for.
            quitTimer.Enabled = false;
            Stop();
        }


        protected override void OnStart(string[] args)
        {
            Trace.WriteLine("TimeLineServerService OnStart() ●サービス開始● " + DateTime.Now.ToString());
            try
            {
                // OnStart only arms the one-shot timer and returns. All start-up work, including
                // the wait of about three minutes for the database, happens later in procStart.
                recInfoCollectTimer.Interval = WAITTIME;
                recInfoCollectTimer.Enabled = true;

            }
            catch (Exception ex)
            {
                writeEventLog("OnStart() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "OnStart() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                // Disabled before the stop signal so that a start which has not fired yet does not
                // run procStart during the stop.
                recInfoCollectTimer.Enabled = false;

                // endFlag is the stop signal every worker loop checks. The wait below has no sleep
                // and no time-out. It ends when each of the three threads reports Stopped,
                // AbortRequested or Unstarted, and it does not wait for threads started by recInfoGet.
                endFlag = true;
                bool collectEnd = false, deleteEnd = false, lifeTimeEnd = false;
                while (!collectEnd || !deleteEnd || !lifeTimeEnd)
                {
                    int collectThreadState = (int)collectThread.ThreadState;
                    int deleteThreadState = (int)deleteThread.ThreadState;
                    int lifeTimeThreadState = (int)lifeTimeThread.ThreadState;

                    // ThreadState is a bit field, so each state is tested with a mask rather than
                    // compared for equality.
                    if ((collectThreadState & (int)(System.Threading.ThreadState.Stopped)) != 0 ||
                        (collectThreadState & (int)(System.Threading.ThreadState.AbortRequested)) != 0 ||
                        (collectThreadState & (int)(System.Threading.ThreadState.Unstarted)) != 0)
                    {
                        collectEnd = true;
                    }

                    if ((deleteThreadState & (int)(System.Threading.ThreadState.Stopped)) != 0 ||
                        (deleteThreadState & (int)(System.Threading.ThreadState.AbortRequested)) != 0 ||
                        (deleteThreadState & (int)(System.Threading.ThreadState.Unstarted)) != 0)
                    {
                        deleteEnd = true;
                    }

                    if ((lifeTimeThreadState & (int)(System.Threading.ThreadState.Stopped)) != 0 ||
                        (lifeTimeThreadState & (int)(System.Threading.ThreadState.AbortRequested)) != 0 ||
                        (lifeTimeThreadState & (int)(System.Threading.ThreadState.Unstarted)) != 0)
                    {
                        lifeTimeEnd = true;
                    }

                }

                // When procStart or a worker set _errorStop, the restart helper in the assembly
                // folder is launched with the quoted service name as its only argument. An
                // ordinary stop, and the early Stop calls in procStart, leave the flag false, so
                // nothing is launched.
                if (_errorStop == true)
                {
                    string path = ConstantManager.GetAssemblyPath();
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = string.Format(@"{0}\asm200svRst.exe", path);
                    p.StartInfo.Arguments = @TIMELINE_SERVER_SERVICE_NAME;
                    writeEventLog("OnStop() TimeLineService Restart proc Exec.", EventLogEntryType.Information);
                    p.Start();
                }
            }
            catch (Exception ex)
            {
                writeEventLog("OnStop() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "OnStop() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
            Trace.WriteLine("TimeLineServerService OnStop() ●サービス停止● " + DateTime.Now.ToString());
        }

        /// <summary>
        /// Command names passed to the command and equipment managers: the equipment list, the
        /// camera list, file download, and the HTTP variant that replaces download when it is
        /// enabled and the recorder supports it.
        /// </summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_DOWNLOAD = "Download";
        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";
        /// <summary>
        /// StartRecordSearch inserts this before the extension of each shortened file name that
        /// ASR500SearchStart then parses. For example, "01_&lt;12 digits&gt;_6000.n3n" becomes
        /// "01_&lt;12 digits&gt;_6000_00_00.n3n".
        /// </summary>
        private const string DownloadFiltering = "_00_00";      // ダウンロードファイルのフィルタ条件
        /// <summary>
        /// The name keeps its double quotes so that, with its spaces, it reaches the restart helper
        /// as one argument.
        /// </summary>
        private const string TIMELINE_SERVER_SERVICE_NAME = "\"ASM200 Time Line Service\"";
        /// <summary>
        /// Date format for the search strings. With the invariant culture, a UTC time of 01:30:00
        /// is written as "yyyy/MM/dd 01:30:00" with the date digits filled in, before the U marker
        /// is inserted.
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// One-second base unit: settings given in seconds are multiplied by it, and the loops poll
        /// at this interval or at half of it.
        /// </summary>
        private const int WAITTIME = 1000;                  //1秒[サービス起動時間]
        private const int MAX_WAITTIME = 180000;            //3分[サービス起動時間]
        /// <summary>
        /// Retention limits in days. RetentionPeriod from the settings file must lie between 1 and
        /// 366, and DEF_AUTO_DEL_RANGE replaces it when it does not.
        /// </summary>
        private const int MAX_AUTO_DEL_RANGE = 366;         // 自動消去機能（最大）
        private const int MIN_AUTO_DEL_RANGE = 1;           // 同（最小）
        private const int DEF_AUTO_DEL_RANGE = 120;         // 自動消去機能（システムの不整合時の考慮用）

        /// <summary>
        /// Per-recorder state, stored as an int in COLLECT_STATUS.EquipmentStatus. The dispatchers
        /// set Exec before starting a thread and count Exec entries to enforce CollectThreadMax.
        /// Each thread sets Comp when it returns normally, and Error is set when a thread could not
        /// be started. The wait loops end once no entry is Exec.
        /// </summary>
        public enum CollectStatus
        {
            Idol = 0,
            Exec = 1,
            DBWrite = 2,
            Comp = 3,
            Error = 4
        }

        //Thread関連
        private Timer recInfoCollectTimer;
        private Timer quitTimer;

        /// <summary>
        /// Threads started in the current pass, keyed by equipment index. It is cleared at the
        /// start of each pass, and entries whose status has left Exec are removed before each new
        /// start, so only running threads are counted against the cap.
        /// </summary>
        private Dictionary<int, System.Threading.Thread> _dictGetRecInfoThread;

        //自動消去時に指定する期間
        private TimeSpan _tsRetentionPeriod;

        /// <summary>
        /// Equipment IDs by index, parallel to _equipmentModels and _collectStatus; its length is
        /// the number of recorders every pass goes through.
        /// </summary>
        private int[] _downloadEquipment = null;
        /// <summary>
        /// Each collector thread gets its own copy. StartRecordSearch fills the array and
        /// ASR500SearchStart reads it on the same thread, so concurrent recorders do not overwrite
        /// each other's file lists. Like every ThreadStatic field, it is null on a thread until
        /// StartRecordSearch assigns it there.
        /// </summary>
        [ThreadStatic]
        private static string[] _saveFileName;

        /// <summary>
        /// Per-thread companion of _saveFileName. It holds the shortened names with the filter
        /// suffix, from which ASR500SearchStart reads channel, start time and span.
        /// </summary>
        [ThreadStatic]
        private static string[] _downloadFileName;
        /// <summary>
        /// Status for each recorder index. The array is also the lock object for every read and
        /// write of the statuses, so any code that touches EquipmentStatus must hold
        /// lock(_collectStatus).
        /// </summary>
        private COLLECT_STATUS[] _collectStatus = null;

        //機器情報を格納するコレクション
        private Collection<EquipmentModel> _equipmentModels = null;

        /// <summary>
        /// Created in the constructor and started at the end of procStart. OnStop reads their
        /// ThreadState to decide when the stop is complete.
        /// </summary>
        Thread collectThread = null;
        Thread deleteThread = null;
        Thread lifeTimeThread = null;

        /// <summary>
        /// Set by the collector threads when they pick the download or HTTP-download command for a
        /// type-0 recorder. The transfer itself uses the local downLoadComponent that each thread
        /// queried at its start.
        /// </summary>
        private IFtpDownload _downLoadComponent;
        /// <summary>
        /// Replaced in procStart by the retention taken from the system setting or from the
        /// settings file.
        /// </summary>
        private int autoDelRange = 14;    // 自動消去[日数]（undef-error-default）
        private string _tmpPathName;
        /// <summary>
        /// 自動消去境界時刻
        /// 
        /// </summary>
        private DateTime dtPrevCycle = new DateTime();
        /// <summary>
        /// Time of the last auto-delete run, compared by date in recInfoDeleteCycle. Its default,
        /// DateTime.MinValue, makes the first check at or after 02:00 on the first day run the
        /// delete.
        /// </summary>
        private DateTime dtPrevDelCycle = new DateTime();
        private DateTime dtPrevLifeCycle = new DateTime();

        /// <summary>
        /// Stop signal read by the loops and the collector threads between steps. recInfoGet and
        /// errorRecInfoGet also set it themselves when a thread cannot be started, which makes
        /// every loop return at its next check.
        /// </summary>
        private bool endFlag = false;

        /// <summary>
        /// 環境ファイルから取得する収集間隔、リトライ回数、リトライ間隔[秒]
        /// </summary>
        private int _collectRetryMax = 0;
        private int _collectRetryInterval = 0;
        private int _collectInterval = 0;
        private int _HalfInterval = 0;
        private int _collectMaxCnt = 0;
        private int _collectOverCheckInterval = 0;
        private int _collectOverDelNum = 0;
        private int _skipGetPastN3n = 0;
        private int _CollectThreadMax = 10;
        private int _DbAccessMax = 1;
        private int _DbAccessSleepTime = 0;
        /// <summary>
        /// Limits how many collector threads write to the database at once. procStart replaces it
        /// with one that has DbAccessMax slots. Each thread pairs WaitOne with Release through
        /// try/finally.
        /// </summary>
        private System.Threading.Semaphore sem = new System.Threading.Semaphore(1, 1);

        /// <summary>
        /// Upper bound of the shared retry counter in ASR500SearchStart; procStart sets it from
        /// CollectRetryMax.
        /// </summary>
        private int _ftpDownloadMaxRetryCount = 2;
        /// <summary>
        /// Set by procStart or a worker when something fails. OnStop reads it to decide whether to
        /// launch the restart helper.
        /// </summary>
        private bool _errorStop = false;

        /// <summary>
        /// Newest range rows from whichever collector thread read them last. It is kept only so
        /// getDebugInfoString can add them to error messages, and each thread replaces the
        /// reference.
        /// </summary>
        private Collection<TimeLineColRangeModel> _newestTimeLineColRangeDatas = new Collection<TimeLineColRangeModel>();
        /// <summary>
        /// Lines of the most recently read recording file, joined together, again only for
        /// getDebugInfoString. It is reset for each file and can grow to the whole text of that
        /// file.
        /// </summary>
        private string _recInfoFileData = "";


        #region スレッド

        private void lifeTimeSetCycle()
        {
            // Writes a heartbeat each time more than 60 s have passed, and sleeps one second
            // between checks otherwise, so the first write comes about a minute after start rather
            // than at once. A failure ends this loop and arms quitTimer with _errorStop set, which
            // stops the service and restarts it.
            try
            {
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Reset();
                sw.Start();

                while (!endFlag)
                {
                    // Restarting the stopwatch before writing keeps the period at about 60 s plus
                    // at most one second of polling delay.
                    if (sw.ElapsedMilliseconds > 60000)
                    {
                        sw.Restart();
                        lifeTimeSet(DateTime.UtcNow);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(WAITTIME);
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                writeEventLog("lifeTimeSetCycle() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "lifeTimeSetCycle() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                _errorStop = true;
                quitTimer.Enabled = true;
            }
        }
        /// <summary>
        /// 録画情報を収集する代替スレッド
        /// </summary>
        private void recInfoCollectCycle()
        {
            // Runs the first pass at once, then another each time more than _collectInterval
            // seconds have passed since the previous pass began. An exception rethrown from
            // recInfoCollect ends this loop through the catch below, which stops the service and
            // restarts it.
            try
            {
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

                // Starts false, so the first pass always runs every phase.
                bool collect = false; 

                sw.Reset();
                sw.Start();

                recInfoCollect(collect);

                while (!endFlag)
                {
                    // Example: with an interval of 180 the threshold is 180,000 ms, so a pass
                    // starts at the first check after 180 s.
                    if (sw.ElapsedMilliseconds > _collectInterval * WAITTIME)
                    {
                        sw.Restart();
                        recInfoCollect(collect);

                        // The stopwatch was restarted before the pass, so the elapsed time here is
                        // how long the pass itself took. If that is over the interval, collect
                        // becomes true and the next pass, which then starts at once, skips the
                        // past and error phases when skipGetPastN3n is 1. For example, a pass of
                        // 200 s against an interval of 180 s sets collect.
                        if (sw.ElapsedMilliseconds <= _collectInterval * WAITTIME)
                        {
                            collect = false; 
                        }
                        else
                        {
                            collect = true;
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(WAITTIME);
                    }

                }
                return;
            }
            catch (Exception ex)
            {
                writeEventLog("recInfoCollectCycle() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "recInfoCollectCycle() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());

                _errorStop = true;
                quitTimer.Enabled = true;
            }
        }

        /// <summary>
        /// 自動消去
        /// </summary>
        private void recInfoDeleteCycle()
        {
            // Once per local calendar day, at the first check at or after 02:00 local time,
            // deletes recording rows older than 02:00 today minus the retention period. Between
            // those runs it calls cntOverDelete every CollectOverCheckInterval seconds and
            // otherwise sleeps one second. This loop uses local time, while collection uses UTC.
            try
            {
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Reset();
                sw.Start();
                while (!endFlag)
                {
                    DateTime dtNow = DateTime.Now;
                    // The border is 02:00 local time today. With 120 days of retention, a check at
                    // 03:15 gives a cut-off of 02:00 one hundred and twenty days earlier.
                    DateTime dtBorder = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, 2, 00, 00);
                    // Runs when the last run was on an earlier date and it is now at or after
                    // 02:00, so it runs at most once a day even if checks continue until midnight.
                    if ((dtPrevDelCycle.Date < dtNow.Date) && dtBorder <= dtNow)
                    {
                        dtPrevDelCycle = DateTime.Now;
                        recInfoAutoDelete(dtBorder - this._tsRetentionPeriod);
                    }
                    else
                    {
                        // The over-count check shares this branch, so it never runs on the
                        // iteration that did the daily delete.
                        if (sw.ElapsedMilliseconds > _collectOverCheckInterval * WAITTIME)
                        {
                            sw.Restart();
                            cntOverDelete();
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(WAITTIME);
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                writeEventLog("recInfoDeleteCycle() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "recInfoDeleteCycle() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                _errorStop = true;
                quitTimer.Enabled = true;
            }
        }
        #endregion

        #region 録画情報収集


        /// <summary>
        /// 録画情報収集
        /// </summary>
        /// <param name="collect"></param>
        private void recInfoCollect(bool collect)
        {
            // One collection pass in a fixed order: remove expired ranges, collect forward from
            // each recorder's newest range (dir 0), pause, collect backwards (dir 1), then retry
            // windows recorded as errors. endFlag is checked between phases so a stop does not
            // wait for the remaining phases. Any exception is logged and rethrown to
            // recInfoCollectCycle.
            try
            {
                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"recInfoCollect() ★Start:" + DateTime.Now.ToString());

                if (_equipmentModels != null)
                {
                    // Runs at the start of every pass as well as at start-up, so ranges past the
                    // retention period are cut and RecNo is renumbered before the threads read
                    // RecNo - 1.
                    unnecessaryPastDataDelete();
                    if (endFlag)
                        return;

                    //1.最新の録画情報を収集する
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★最新データ収集開始:" + DateTime.Now.ToString());
                    // Returns only after every thread of this phase is no longer Exec, or when
                    // endFlag is set.
                    recInfoGet(0);
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★最新データ収集完了:" + DateTime.Now.ToString());
                    if (endFlag)
                        return;

                    // When skipGetPastN3n is 1 and the previous pass overran its interval, this
                    // pass ends after the forward phase.
                    if ((this._skipGetPastN3n == 1) && collect)
                    {
                        return;
                    }

                    // Waits HalfInterval seconds, 60 s by default, before the past phase; this
                    // sleep does not check endFlag, so a stop can wait up to that long here.
                    System.Threading.Thread.Sleep(_HalfInterval * WAITTIME);
                    if (endFlag)
                        return;

                    //2.過去の録画情報を収集する
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★過去データ収集開始:" + DateTime.Now.ToString());
                    // The past phase reuses the same dispatcher with direction 1, which widens
                    // each recorder's newest range backwards by up to an hour.
                    recInfoGet(1);
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★過去データ収集完了:" + DateTime.Now.ToString());
                    if (endFlag)
                        return;

                    //3.収集エラーの録画情報を収集する
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★エラーデータ収集開始:" + DateTime.Now.ToString());
                    // errorRecInfoGet adds a pause of its own only when at least one recorder has
                    // an error row.
                    errorRecInfoGet();
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★エラーデータ収集完了:" + DateTime.Now.ToString());
                }

            }
            catch (Exception ex)
            {
                writeEventLog("recInfoCollect() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "recInfoCollect() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
            APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"recInfoCollect() ★End:" + DateTime.Now.ToString());

        }

        /// <summary>
        /// 不必要データ削除
        /// </summary>
        private void unnecessaryDataDelete()
        {
            // Called once from procStart after the equipment list is built, because both steps
            // compare rows against _equipmentModels.
            try
            {
                this.unnecessaryEquipmentIdDataDelete();
                this.unnecessaryPastDataDelete();
            }
            catch (Exception ex)
            {
                writeEventLog("unnecessaryDataDelete ex.Message=" + ex.Message.ToString() +
                                                              " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                              " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);
                throw;
            }
        }

        /// <summary>
        /// 不要機器発見
        /// </summary>
        private void unnecessaryEquipmentIdDataDelete()
        {
            // Reads the distinct recorder IDs that have range rows. For each ID that is not in
            // _equipmentModels, it deletes that recorder's range rows and error rows. A non-zero
            // return from the select skips the whole cleanup without logging.
            try
            {
                TimeLineInfo tlInfo = new TimeLineInfo();
                Collection<TimeLineColRangeModel> equipmentIdCols = new Collection<TimeLineColRangeModel>();

                int ret = 0;
                ret = tlInfo.SelectTimeLineColRangeEquipmentIdListInfo(out equipmentIdCols);

                if (ret == 0)
                {
                    foreach (TimeLineColRangeModel tlcrm in equipmentIdCols)
                    {
                        bool find = false;
                        foreach (EquipmentModel eqp in _equipmentModels)
                        {
                            if (eqp.EquipmentId == tlcrm.EquipmentID)
                            {
                                find = true;
                                break;
                            }
                        }

                        if (!find)
                        {
                            // RecNo -1 is the same value used elsewhere to select every range row
                            // of a recorder.
                            tlInfo.DeleteTimeLineColRangeInfo(tlcrm.EquipmentID, -1);
                            tlInfo.DeleteTimeLineColErrorInfo2(tlcrm.EquipmentID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                writeEventLog("unnecessaryEquipmentIdDataDelete() ex.Message=" + ex.Message.ToString() +
                                                              " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                              " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "unnecessaryEquipmentIdDataDelete() ex.Message=" + ex.Message.ToString() +
                                                              " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                              " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// Passes the cut-off of now minus the retention period to the range and error delete
        /// calls. It then renumbers each recorder's remaining range rows so that RecNo runs 0, 1, 2
        /// in the order the rows are returned. The forward and past logic depend on RecNo - 1
        /// naming the previous range and RecNo 0 being the oldest.
        /// </summary>
        private void unnecessaryPastDataDelete()
        {
            try
            {
                TimeLineInfo tlInfo = new TimeLineInfo();
                DateTime dtNow = DateTime.UtcNow;
                Collection<TimeLineColRangeModel> tlCRMs = new Collection<TimeLineColRangeModel>();

                int ret = 0;

                // The cut-off is computed once at the start, so the range delete and the error
                // delete use the same instant.
                tlInfo.DeleteSpecificTimeLineColRangeInfo(dtNow - this._tsRetentionPeriod);

                foreach (EquipmentModel eqp in _equipmentModels)
                {
                    ret = tlInfo.SelectTimeLineColRangeInfo(eqp.EquipmentId, -1, out tlCRMs);

                    if (ret == 0)
                    {  
                        int loopCount = 0;

                        foreach (TimeLineColRangeModel tlcrm in tlCRMs)
                        {
                            // A row whose RecNo differs from its position is copied to that
                            // position and the old row deleted. For example, remaining rows 2, 3
                            // and 5 become 0, 1 and 2. A row already in place is left untouched.
                            if (loopCount != tlcrm.RecNo)
                            {
                                tlInfo.AddTimeLineColRangeInfo(tlcrm.EquipmentID, loopCount, tlcrm.PeriodStart, tlcrm.PeriodEnd);
                                tlInfo.DeleteTimeLineColRangeInfo(tlcrm.EquipmentID, tlcrm.RecNo);
                            }
                            loopCount++;
                        }
                    }
                }
                tlInfo.DeleteSpecificTimeLineColErrorInfo(dtNow - this._tsRetentionPeriod);

            }
            catch (Exception ex)
            {
                writeEventLog("unnecessaryPastDataDelete() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "unnecessaryPastDataDelete() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());

                throw;
            }

        }

        /// <summary>
        /// 録画情報を収集する
        /// </summary>
        /// <param name="dir">0:前向き、1:後ろ向き</param>
        private void recInfoGet(int dir)
        {
            // Starts one recInfoGetThread per recorder index, never more than CollectThreadMax at
            // a time, and then waits until no status is Exec. For example, with 25 recorders and a
            // cap of 10, indexes 0 to 9 start and index 10 waits until one of them reports Comp. A
            // thread that cannot be started marks its index Error, sets endFlag and returns.
            try
            {
                //スレッドを都度生成
                _dictGetRecInfoThread.Clear();

                for (int index = 0; index < _downloadEquipment.Length; index++)
                {
                    //中断確認
                    if (endFlag)
                        return;

                    //空きスレッド確認
                    int execThreadCnt = 0;
                    // The count and the pruning happen under the same lock that the threads take
                    // when they report Comp, so a finished thread is never counted as running.
                    lock (_collectStatus)
                    {
                        List<int> rmGetRecInfoThreadKey = new List<int>();
                        rmGetRecInfoThreadKey.Clear();

                        // Only keys of this pass's dictionary are counted; an index whose status
                        // is no longer Exec is collected into a separate list first, because a
                        // dictionary cannot be changed while it is being enumerated.
                        foreach (int n in _dictGetRecInfoThread.Keys)
                        {
                            //実行中以外の機器を除外
                            if (_collectStatus[n].EquipmentStatus == (int)CollectStatus.Exec)
                            {
                                execThreadCnt++;
                            }
                            else
                            {
                                rmGetRecInfoThreadKey.Add(n);
                            }
                        }

                        foreach (int n in rmGetRecInfoThreadKey)
                        {
                            _dictGetRecInfoThread.Remove(n);
                        }
                    }

                    if (endFlag)
                        return;

                    // Below the cap, the current index gets a thread; at the cap, the else branch
                    // waits and retries the same index.
                    if (execThreadCnt < _CollectThreadMax)
                    {
                        //実行状態
                        lock (_collectStatus)
                        {
                            // Exec is set before the thread starts, so the wait loop below cannot
                            // see this index as finished before its thread has run.
                            _collectStatus[index].EquipmentStatus = (int)CollectStatus.Exec;
                        }

                        try
                        {
                            Thread thRecInfo = new Thread(new ParameterizedThreadStart(recInfoGetThread));
                            // ParameterizedThreadStart passes a single object, so the index and
                            // direction travel together in one model.
                            TimeLineColPaternModel tlCPM = new TimeLineColPaternModel(index, dir);
                            thRecInfo.IsBackground = true;
                            thRecInfo.Start(tlCPM);

                            Thread th = null;
                            // Because the dictionary was cleared at the start of the pass and each
                            // index is started once, the key is normally absent; the check keeps a
                            // duplicate from throwing.
                            if (_dictGetRecInfoThread.TryGetValue(index, out th) == false)
                            {
                                _dictGetRecInfoThread.Add(index, thRecInfo);
                            }
                        }
                        catch (Exception ex)
                        {
                            lock (_collectStatus)
                            {
                                _collectStatus[index].EquipmentStatus = (int)CollectStatus.Error;
                            }

                            // Setting endFlag makes every loop and collector thread return at its
                            // next check.
                            endFlag = true;
                            writeEventLog("recInfoGet() collect thread start Error. ex.Message=" + ex.Message.ToString() +
                                                              " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                              " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);
                            APLog.Print("TimeLineServerService recInfoGet()", APLog.LogLevel.ERROR, "collect thread start Error. ex=" + ex.ToString());
                            return;
                        }
                    }
                    else
                    {
                        // The pool is full: wait 500 ms, and let the decrement cancel the loop's
                        // increment so the same recorder is tried again.
                        Thread.Sleep(WAITTIME/2);
                        index--;
                    }
                }

                //収集処理中の機器情報が0になるまで待機
                bool ret = false;
                // Polls every 500 ms until no index is Exec. Statuses left from earlier passes
                // count too, so any index still marked Exec keeps the pass waiting; endFlag ends
                // the wait at once.
                do
                {
                    ret = true;

                    //中断確認
                    if (endFlag)
                        return;

                    System.Threading.Thread.Sleep(WAITTIME/2);

                    lock (_collectStatus)
                    {
                        for (int index = 0; index < _collectStatus.Count(); index++)
                        {
                            if (_collectStatus[index].EquipmentStatus == (int)CollectStatus.Exec)
                            {
                                ret = false;
                            }
                        }
                    }

                } while (ret == false);

            }
            catch (Exception ex)
            {
                writeEventLog("recInfoGet() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "recInfoGet() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// 3.収集エラーの録画情報を収集する
        /// </summary>
        private void errorRecInfoGet()
        {
            // Retries windows that earlier passes recorded as errors, at most one per recorder per
            // pass. It first builds a list parallel to _downloadEquipment, and returns without
            // pausing when no recorder has an error row. Otherwise it waits HalfInterval seconds,
            // resets all statuses, and starts errorRecInfoGetThread under the same
            // CollectThreadMax cap and 500 ms retry that recInfoGet uses.
            try
            {
                TimeLineInfo tlInfo = new TimeLineInfo();
                int count = 0;
                Collection<TimeLineColErrorResult> tlColErrorResults = new Collection<TimeLineColErrorResult>();
                Collection<TimeLineColErrorResult> tlColErrorResult = new Collection<TimeLineColErrorResult>();


                //スレッドを都度生成
                _dictGetRecInfoThread.Clear();

                for (int i = 0; i < _downloadEquipment.Length; i++)
                {
                    int ret = 0;
                    // Only the first row returned for each recorder is retried in this pass; any
                    // further rows wait for later passes.
                    ret = tlInfo.SelectTimeLineColErrorInfo(_downloadEquipment[i], out tlColErrorResult);
                    if ((ret == 0) && (tlColErrorResult.Count() > 0))
                    {
                        tlColErrorResults.Add(tlColErrorResult[0]);
                        count++;
                    }
                    else
                    {
                        // An entry with EquipmentId 0 keeps the list aligned by index with
                        // _downloadEquipment, so tlColErrorResults[i] always belongs to recorder
                        // i. It is added both when the recorder has no error row and when the
                        // query fails.
                        TimeLineColErrorResult tlColErrorResult2 = new TimeLineColErrorResult();
                        tlColErrorResult2.EquipmentId = 0;
                        tlColErrorResults.Add(tlColErrorResult2);
                    }

                }
                // count is the number of real entries; with none, the pass ends without the
                // HalfInterval pause.
                if (count <= 0)
                {
                    return;
                }

                // This pause, like the one in recInfoCollect, does not check endFlag until it
                // ends.
                System.Threading.Thread.Sleep(_HalfInterval * WAITTIME);
                if (endFlag)
                    return;

                // Every status returns to Idol with a retry count of 0, so indexes without an
                // error row stay Idol through this phase and only retried ones become Exec.
                lock (_collectStatus)
                {
                    for (int i = 0; i < _collectStatus.Count(); i++)
                    {
                        _collectStatus[i].EquipmentStatus = (int)CollectStatus.Idol;
                        _collectStatus[i].RetryCount = 0;
                    }
                }

                for (int i = 0; i < _downloadEquipment.Length; i++)
                {
                    //中断確認
                    int execThreadCnt = 0;
                    if (endFlag)
                        return;

                    //空きスレッド確認
                    lock (_collectStatus)
                    {
                        List<int> rmGetRecInfoThreadKey = new List<int>();
                        rmGetRecInfoThreadKey.Clear();

                        foreach (int n in _dictGetRecInfoThread.Keys)
                        {
                            //実行中以外の機器を除外
                            if (_collectStatus[n].EquipmentStatus == (int)CollectStatus.Exec)
                            {
                                execThreadCnt++;
                            }
                            else
                            {
                                rmGetRecInfoThreadKey.Add(n);
                            }
                        }

                        foreach (int n in rmGetRecInfoThreadKey)
                        {
                            _dictGetRecInfoThread.Remove(n);
                        }
                    }

                    if (endFlag)
                        return;

                    // The cap is checked for every index, including those with nothing to retry.
                    if (execThreadCnt < _CollectThreadMax)
                    {
                        // An index whose entry has EquipmentId 0 gets no thread, and the loop
                        // moves on to the next recorder.
                        if (tlColErrorResults[i].EquipmentId != 0)
                        {
                            //実行状態
                            lock (_collectStatus)
                            {
                                _collectStatus[i].EquipmentStatus = (int)CollectStatus.Exec;
                            }

                            try
                            {
                                Thread thRecInfo = new Thread(new ParameterizedThreadStart(errorRecInfoGetThread));
                                // Passes the error row's generation time, recorder ID and UTC
                                // window. errorRecInfoGetThread uses the generation time together
                                // with the recorder ID to delete exactly this error row
                                // afterwards.
                                TimeLineErrorColPaternModel tlCPM = new TimeLineErrorColPaternModel(i,
                                    tlColErrorResults[i].GenerateTime,
                                    tlColErrorResults[i].EquipmentId,
                                    tlColErrorResults[i].PeriodStart,
                                    tlColErrorResults[i].PeriodEnd
                                    );

                                thRecInfo.IsBackground = true;
                                thRecInfo.Start(tlCPM);

                                Thread th = null;
                                if (_dictGetRecInfoThread.TryGetValue(i, out th) == false)
                                {
                                    _dictGetRecInfoThread.Add(i, thRecInfo);
                                }
                            }
                            catch (Exception ex)
                            {
                                lock (_collectStatus)
                                {
                                    _collectStatus[i].EquipmentStatus = (int)CollectStatus.Error;
                                }
                                endFlag = true;
                                writeEventLog("recInfoGet() collect thread start Error. ex.Message=" + ex.Message.ToString() +
                                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);
                                Trace.WriteLine("TimeLineServerService recInfoGet() collect thread start Error. ex=" + ex.ToString());
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Same wait-and-retry as in recInfoGet: the decrement makes the loop try
                        // the same index again after 500 ms.
                        Thread.Sleep(WAITTIME/2);
                        i--;
                    }
                }

                //収集処理中の機器情報が0になるまで待機
                bool ret2 = false;
                // Same end-of-phase wait as in recInfoGet, polling every 500 ms for any remaining
                // Exec status.
                do
                {
                    ret2 = true;

                    //中断確認
                    if (endFlag)
                        return;

                    System.Threading.Thread.Sleep(WAITTIME / 2);

                    lock (_collectStatus)
                    {
                        for (int index = 0; index < _collectStatus.Count(); index++)
                        {
                            if (_collectStatus[index].EquipmentStatus == (int)CollectStatus.Exec)
                            {
                                ret2 = false;
                            }
                        }
                    }

                } while (ret2 == false);

            }
            catch (Exception ex)
            {
                writeEventLog("errorRecInfoGet() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "errorRecInfoGet() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        #endregion
        #region 共通処理

        /// <summary>
        /// サマータイム時間帯の確認
        /// </summary>
        /// <param name="dt"></param>
        /// <returns>サマータイム時間帯：true</returns>
        private bool summerTimeCheck(DateTime dt, int equipIdx, TimeSpan offset)
        {
            // Returns true when dt falls inside any of the recorder's ten summer-time periods,
            // stored as the pairs SummerOnDateTime1/SummerOffDateTime1 through 10; a pair with
            // either side null is skipped. Callers pass dt in UTC and offset as the recorder's
            // zone in minutes. A failure, such as an index outside _equipmentModels, is logged and
            // rethrown.
            DateTime dtS, dtE;
            // Subtracted from every end bound, so each period ends one hour before its stored off
            // time after conversion.
            TimeSpan oneHour = new TimeSpan(1, 0, 0);

            try
            {
                // Both bounds are moved by subtracting offset, and the comparison includes both
                // ends. With an offset of 540 minutes, an on time of 02:00 becomes 17:00 on the
                // previous day, and an off time of 03:00 becomes 18:00 minus one hour, that is
                // 17:00 on the previous day.
                if (this._equipmentModels[equipIdx].SummerOnDateTime1 != null && this._equipmentModels[equipIdx].SummerOffDateTime1 != null)
                {
                    dtS = (DateTime)this._equipmentModels[equipIdx].SummerOnDateTime1 - offset;
                    dtE = (DateTime)this._equipmentModels[equipIdx].SummerOffDateTime1 - offset - oneHour;

                    if ((dtS <= dt) && (dt <= dtE))
                    {
                        return true;
                    }
                }

                if (this._equipmentModels[equipIdx].SummerOnDateTime2 != null && this._equipmentModels[equipIdx].SummerOffDateTime2 != null)
                {
                    dtS = (DateTime)this._equipmentModels[equipIdx].SummerOnDateTime2 - offset;
                    dtE = (DateTime)this._equipmentModels[equipIdx].SummerOffDateTime2 - offset - oneHour;

                    if ((dtS <= dt) && (dt <= dtE))
                    {
                        return true;
                    }
                }

                if (this._equipmentModels[equipIdx].SummerOnDateTime3 != null && this._equipmentModels[equipIdx].SummerOffDateTime3 != null)
                {
                    dtS = (DateTime)this._equipmentModels[equipIdx].SummerOnDateTime3 - offset;
                    dtE = (DateTime)this._equipmentModels[equipIdx].SummerOffDateTime3 - offset - oneHour;

                    if ((dtS <= dt) && (dt <= dtE))
                    {
                        return true;
                    }
                }

                if (this._equipmentModels[equipIdx].SummerOnDateTime4 != null && this._equipmentModels[equipIdx].SummerOffDateTime4 != null)
                {
                    dtS = (DateTime)this._equipmentModels[equipIdx].SummerOnDateTime4 - offset;
                    dtE = (DateTime)this._equipmentModels[equipIdx].SummerOffDateTime4 - offset - oneHour;

                    if ((dtS <= dt) && (dt <= dtE))
                    {
                        return true;
                    }
                }

                if (this._equipmentModels[equipIdx].SummerOnDateTime5 != null && this._equipmentModels[equipIdx].SummerOffDateTime5 != null)
                {
                    dtS = (DateTime)this._equipmentModels[equipIdx].SummerOnDateTime5 - offset;
                    dtE = (DateTime)this._equipmentModels[equipIdx].SummerOffDateTime5 - offset - oneHour;

                    if ((dtS <= dt) && (dt <= dtE))
                    {
                        return true;
                    }
                }

                if (this._equipmentModels[equipIdx].SummerOnDateTime6 != null && this._equipmentModels[equipIdx].SummerOffDateTime6 != null)
                {
                    dtS = (DateTime)this._equipmentModels[equipIdx].SummerOnDateTime6 - offset;
                    dtE = (DateTime)this._equipmentModels[equipIdx].SummerOffDateTime6 - offset - oneHour;

                    if ((dtS <= dt) && (dt <= dtE))
                    {
                        return true;
                    }
                }

                if (this._equipmentModels[equipIdx].SummerOnDateTime7 != null && this._equipmentModels[equipIdx].SummerOffDateTime7 != null)
                {
                    dtS = (DateTime)this._equipmentModels[equipIdx].SummerOnDateTime7 - offset;
                    dtE = (DateTime)this._equipmentModels[equipIdx].SummerOffDateTime7 - offset - oneHour;

                    if ((dtS <= dt) && (dt <= dtE))
                    {
                        return true;
                    }
                }

                if (this._equipmentModels[equipIdx].SummerOnDateTime8 != null && this._equipmentModels[equipIdx].SummerOffDateTime8 != null)
                {
                    dtS = (DateTime)this._equipmentModels[equipIdx].SummerOnDateTime8 - offset;
                    dtE = (DateTime)this._equipmentModels[equipIdx].SummerOffDateTime8 - offset - oneHour;

                    if ((dtS <= dt) && (dt <= dtE))
                    {
                        return true;
                    }
                }

                if (this._equipmentModels[equipIdx].SummerOnDateTime9 != null && this._equipmentModels[equipIdx].SummerOffDateTime9 != null)
                {
                    dtS = (DateTime)this._equipmentModels[equipIdx].SummerOnDateTime9 - offset;
                    dtE = (DateTime)this._equipmentModels[equipIdx].SummerOffDateTime9 - offset - oneHour;

                    if ((dtS <= dt) && (dt <= dtE))
                    {
                        return true;
                    }
                }

                if (this._equipmentModels[equipIdx].SummerOnDateTime10 != null && this._equipmentModels[equipIdx].SummerOffDateTime10 != null)
                {
                    dtS = (DateTime)this._equipmentModels[equipIdx].SummerOnDateTime10 - offset;
                    dtE = (DateTime)this._equipmentModels[equipIdx].SummerOffDateTime10 - offset - oneHour;

                    if ((dtS <= dt) && (dt <= dtE))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                writeEventLog("summerTimeCheck() ex.Message=" + ex.Message.ToString() +
                                                                " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                                " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "summerTimeCheck() ex.Message=" + ex.Message.ToString() +
                                                                " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                                " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }

            // Reached only when no pair contains dt.
            return false;
        }
        #endregion
        #region スレッド処理


        /// <summary>
        /// 録画情報を収集する
        /// </summary>
        /// <param name="obj">対象機器Indexを詰め込んだオブジェクト</param>
        private void recInfoGetThread(object obj)
        {
            // Worker for one recorder in a forward (dir 0) or past (dir 1) pass. It reads the
            // newest range row and the one before it, derives a window of at most one hour next to
            // the newest range, converts the window to the recorder's local form, and fetches
            // files or search results. It then converts them to TimeLineInfoModel rows, writes
            // them under the semaphore, and moves or merges the range rows.
            try
            {
                // Result codes used below: 1 means the search or download failed.
                // StartRecordSearch can also return 0 when lines were found and 3 when there was
                // nothing to fetch.
                int resultDownloadFiles = 1;    //戻り値：
                IFtpDownload downLoadComponent = null;

                //対象Index取得
                TimeLineColPaternModel tlCPM = (TimeLineColPaternModel)obj;
                // idx addresses _equipmentModels, _downloadEquipment and _collectStatus alike.
                int idx = tlCPM.Idx;
                int dir = tlCPM.Dir;

                UserEvAPI evAPI = null;
                LibVIAPILight viAPI = null;

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★" + _equipmentModels[idx].CatalogName + "データ収集開始:" + DateTime.Now.ToString());

                // ダウンロード用のコンポジット
                CommandInfo downFileCom = EquipmentManager.Instance.QueryCommand(_downloadEquipment[idx], COMMAND_TYPE_DOWNLOAD);

                // The download command is looked up by the recorder's ID from _downloadEquipment.
                // Without it the recorder is marked Comp and skipped for this pass, and no error
                // row is recorded.
                if (downFileCom.CommandStatus != CommandStatus.SUCCESS)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }

                    return;
                }
                else
                {
                    downLoadComponent = (IFtpDownload)downFileCom.Command;
                }

                TimeLineInfo tlInfo = new TimeLineInfo();
                Collection<TimeLineColRangeModel> tlCRMs = new Collection<TimeLineColRangeModel>();

                // The newest range row comes back as the first element. A null collection marks
                // the recorder Comp and skips it; the seeding in procStart normally gives every
                // recorder at least one row.
                tlInfo.SelectNewestTimeLineColRangeInfo(_equipmentModels[idx].EquipmentId, out tlCRMs);

                if (null == tlCRMs)
                {
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"recInfoGetThread() <SelectNewestTimeLineColRangeInfo() Error> EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString() );
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }

                // Stored only for getDebugInfoString. Clear empties the collection another thread
                // left here before the reference is replaced.
                _newestTimeLineColRangeDatas.Clear();
                _newestTimeLineColRangeDatas = tlCRMs;

                // newestTLCRM is copied out before tlCRMs.Clear, so clearing the list does not
                // lose the row.
                TimeLineColRangeModel newestTLCRM = tlCRMs[0];
                tlCRMs.Clear();

                TimeLineColRangeModel neweset2TLCRM;

                //現在の最大の範囲番号が0以上
                if (newestTLCRM.RecNo > 0)
                {
                    // With RecNo above 0, the previous range (RecNo - 1) is read too. The past
                    // direction merges with it, and the forward direction uses the newest RecNo to
                    // number a new row.
                    tlInfo.SelectTimeLineColRangeInfo(_equipmentModels[idx].EquipmentId, newestTLCRM.RecNo - 1, out tlCRMs);

                    if (null == tlCRMs)
                    {
                        APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"recInfoGetThread() <SelectTimeLineColRangeInfo() Error> EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString());
                        lock (_collectStatus)
                        {
                            _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                        }
                        return;
                    }

                    neweset2TLCRM = tlCRMs[0];
                    tlCRMs.Clear();
                }
                else
                {
                    // At RecNo 0 there is no previous range, and an empty model takes its place;
                    // the merge checks below guard on RecNo > 0 or do not reach it.
                    neweset2TLCRM = new TimeLineColRangeModel();
                }

                // Every endFlag check in this thread marks the status Comp before returning, so
                // the dispatcher's wait and the next pass see the index as finished.
                if (endFlag)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }

                // One hour is both the largest window fetched per pass and the step by which the
                // past direction moves back.
                TimeSpan tsOneHour = new TimeSpan(1, 0, 0);
                TimeLineColRangeModel tmpTLCRM = new TimeLineColRangeModel();
                Collection<TimeLineInfoModel> timeLineInfoModels = new Collection<TimeLineInfoModel>();

                // removeFlg: the past window reached the retention limit. removeFlg2: some record
                // failed to fetch or convert. removeOldFlg: the forward window was cut to one
                // hour, or the past window reached the previous range; it chooses how the range
                // rows change after the write.
                bool removeFlg = false;
                bool removeFlg2 = false;
                bool removeOldFlg = false;

                // Forward window: from the newest range's end to now.
                if (dir == 0)
                {
                    tmpTLCRM.PeriodStart = newestTLCRM.PeriodEnd;
                    tmpTLCRM.PeriodEnd = DateTime.UtcNow;

                    // Equal start and end leave nothing to fetch, so the recorder is done for this
                    // pass.
                    if (tmpTLCRM.PeriodStart == tmpTLCRM.PeriodEnd)
                    {
                        APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"recInfoGetThread() Nop. EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString() + " start=" + tmpTLCRM.PeriodStart.ToString() + " end=" + tmpTLCRM.PeriodEnd.ToString());
                        lock (_collectStatus)
                        {
                            _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                        }
                        return;
                    }
                    else if (tmpTLCRM.PeriodEnd - tsOneHour > tmpTLCRM.PeriodStart)
                    {
                        // When more than one hour has passed, the window is cut to the last hour
                        // and the time in between is left for the past direction. For example, a
                        // range ending 10:00 with now at 12:30 gives a window from 11:30 to 12:30,
                        // and a new range row RecNo + 1 is added after the write.
                        removeOldFlg = true;
                        tmpTLCRM.PeriodStart = tmpTLCRM.PeriodEnd - tsOneHour;
                    }
                    timeLineInfoModels.Clear();
                }
                else //過去
                {
                    //最大収集期間から開始期間を算出

                    tmpTLCRM.PeriodStart = newestTLCRM.PeriodStart - tsOneHour;
                    // Past window: the hour just before the newest range's start. For example, a
                    // newest range from 08:00 to 12:00 gives a window from 07:00 to 08:00.
                    tmpTLCRM.PeriodEnd = newestTLCRM.PeriodStart;

                    // The start may not go earlier than the newest range's end minus the retention
                    // period; when it is clamped, removeFlg is set.
                    if (tmpTLCRM.PeriodStart < (newestTLCRM.PeriodEnd - this._tsRetentionPeriod))
                    {
                        removeFlg = true;
                        tmpTLCRM.PeriodStart = newestTLCRM.PeriodEnd - this._tsRetentionPeriod;
                    }

                    // If the clamped start reaches the window end, there is nothing left to fetch.
                    // The range start is stored at the limit and the recorder is done for this
                    // pass.
                    if (tmpTLCRM.PeriodStart >= tmpTLCRM.PeriodEnd)
                    {
                        tlInfo.UpdateTimeLineColRangeInfo(newestTLCRM.EquipmentID, newestTLCRM.RecNo, tmpTLCRM.PeriodStart, newestTLCRM.PeriodEnd);

                        APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"recInfoGetThread() Nop.  EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString() + " start=" + tmpTLCRM.PeriodStart.ToString() + " end=" + tmpTLCRM.PeriodEnd.ToString());

                        lock (_collectStatus)
                        {
                            _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                        }
                        return;
                    }

                    // The new start is kept in memory only. It is stored with the range update
                    // after the rows are written, so a failed write leaves the range where it was.
                    newestTLCRM.PeriodStart = tmpTLCRM.PeriodStart; // 過去データ範囲時刻を更新する（ここでは登録しない）

                    // When the widened range reaches back past the previous range's end, the
                    // window is cut to start at that end and removeOldFlg is set, so the two rows
                    // merge after the write. For example, a previous range ending 07:30 and a
                    // newest range starting 08:00 give a window from 07:30 to 08:00.
                    if ((newestTLCRM.RecNo > 0) && (newestTLCRM.PeriodStart < neweset2TLCRM.PeriodEnd))
                    {
                        removeOldFlg = true;
                        tmpTLCRM.PeriodStart = neweset2TLCRM.PeriodEnd; // 前回収集範囲終了時刻以前のみ取得
                    }

                    timeLineInfoModels.Clear();
                }

                if (endFlag)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }

                AsDateTime asSearchStart;
                AsDateTime asSearchEnd;

                // For the UserEvAPI catalog, TimeZone is an index into timeZoneInfos. The zone
                // passed on is in minutes without the summer hour, and st says whether summer time
                // applies at each end. For example, a UTC offset of -4:00 during summer time gives
                // (-4 - 1) * 60 = -300, and a non-summer +9:30 gives 570. For negative offsets the
                // minutes part is negative too, so -3:30 gives -210.
                if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                {
                    TimeZoneInfo equipTimeZoneInfo = getEquipmentTimeZoneInfo(_equipmentModels[idx].TimeZone);
                    TimeSpan tsZone = equipTimeZoneInfo.GetUtcOffset(tmpTLCRM.PeriodStart);
                    DateTime dt = new DateTime(tmpTLCRM.PeriodStart.Year, tmpTLCRM.PeriodStart.Month, tmpTLCRM.PeriodStart.Day, tmpTLCRM.PeriodStart.Hour, tmpTLCRM.PeriodStart.Minute, tmpTLCRM.PeriodStart.Second, DateTimeKind.Utc);
                    bool st = equipTimeZoneInfo.IsDaylightSavingTime(dt);       // 機器ESはUTCのサマリータイムを判定している件への処置
                    int zone = 0;
                    if (st)
                    {
                        zone = (tsZone.Hours - 1) * 60 + tsZone.Minutes;
                    }
                    else
                    {
                        zone = tsZone.Hours * 60 + tsZone.Minutes;
                    }

                    asSearchStart = new AsDateTime(tmpTLCRM.PeriodStart, zone, st);

                    DateTime dtEnd = new DateTime(tmpTLCRM.PeriodEnd.Year, tmpTLCRM.PeriodEnd.Month, tmpTLCRM.PeriodEnd.Day, tmpTLCRM.PeriodEnd.Hour, tmpTLCRM.PeriodEnd.Minute, tmpTLCRM.PeriodEnd.Second, DateTimeKind.Utc);
                    st = equipTimeZoneInfo.IsDaylightSavingTime(dtEnd);
                    asSearchEnd = new AsDateTime(tmpTLCRM.PeriodEnd, zone, st);
                }
                else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                {
                    // For the LibVIAPILight catalog, TimeZone is used directly as minutes, and
                    // summer time comes from the Windows zone named in TimeZoneArea. With no
                    // TimeZoneArea, st stays false for both ends.
                    int zone = _equipmentModels[idx].TimeZone;

                    DateTime dt = new DateTime(tmpTLCRM.PeriodStart.Year, tmpTLCRM.PeriodStart.Month, tmpTLCRM.PeriodStart.Day, tmpTLCRM.PeriodStart.Hour, tmpTLCRM.PeriodStart.Minute, tmpTLCRM.PeriodStart.Second, DateTimeKind.Utc);
                    bool st = false;
                    // An ID in TimeZoneArea that Windows does not know makes
                    // FindSystemTimeZoneById throw, which ends the thread through its outer catch.
                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                    {
                        TimeZoneInfo destinationTimeZone = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                        st = destinationTimeZone.IsDaylightSavingTime(dt);
                    }
                    asSearchStart = new AsDateTime(tmpTLCRM.PeriodStart, zone, st);

                    DateTime dtEnd = new DateTime(tmpTLCRM.PeriodEnd.Year, tmpTLCRM.PeriodEnd.Month, tmpTLCRM.PeriodEnd.Day, tmpTLCRM.PeriodEnd.Hour, tmpTLCRM.PeriodEnd.Minute, tmpTLCRM.PeriodEnd.Second, DateTimeKind.Utc);
                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                    {
                        TimeZoneInfo destinationTimeZone = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                        st = destinationTimeZone.IsDaylightSavingTime(dtEnd);
                    }
                    asSearchEnd = new AsDateTime(tmpTLCRM.PeriodEnd, zone, st);
                }
                else
                {
                    //タイムゾーンの数値とサマータイム有効状態で時刻合わせを行う

                    //開始時刻からサマータイム有効状態を取得する
                    int zone = _equipmentModels[idx].TimeZone;
                    // For all other recorders TimeZone is also in minutes, and summerTimeCheck
                    // decides summer time from the recorder's own stored periods, separately for
                    // the start and the end.
                    TimeSpan offset = new TimeSpan(0, zone, 0);     // 分単位
                    bool st = summerTimeCheck(tmpTLCRM.PeriodStart, idx, offset);
                    asSearchStart = new AsDateTime(tmpTLCRM.PeriodStart, zone, st);
                    st = summerTimeCheck(tmpTLCRM.PeriodEnd, idx, offset);
                    asSearchEnd = new AsDateTime(tmpTLCRM.PeriodEnd, zone, st);
                }

                //収集開始時間、収集終了時間をチェック　夏時間該当時間帯の補正
                if ((asSearchEnd.LocalTime - asSearchStart.LocalTime) != (tmpTLCRM.PeriodEnd - tmpTLCRM.PeriodStart))
                {
                    // If the local span differs from the UTC span, the window crosses a
                    // summer-time change. It is then replaced by the whole UTC hour that contains
                    // the start, with both ends using the start's zone and summer flag. For
                    // example, a start at 05:23 UTC gives 05:00 to 06:00 UTC. A failure here arms
                    // quitTimer but lets this thread carry on.
                    try
                    {
                        DateTime utcStart = new DateTime(asSearchStart.Gmt.Year, asSearchStart.Gmt.Month, asSearchStart.Gmt.Day, asSearchStart.Gmt.Hour, 0, 0);
                        // Both ends are built from the start's hour, and the end then gets one
                        // hour added.
                        DateTime utcEnd = new DateTime(asSearchStart.Gmt.Year, asSearchStart.Gmt.Month, asSearchStart.Gmt.Day, asSearchStart.Gmt.Hour, 0, 0);
                        utcEnd = utcEnd.AddHours(1);

                        asSearchStart = new AsDateTime(utcStart, asSearchStart.TimeZone, asSearchStart.Summertime);
                        asSearchEnd = new AsDateTime(utcEnd, asSearchStart.TimeZone, asSearchStart.Summertime);
                    }
                    catch (Exception ex3)
                    {
                        writeEventLog("recInfoGetThread() サマータイム時取得範囲補正処理  範囲開始=" + tmpTLCRM.PeriodStart.ToString() +
                            " 範囲終了=" + tmpTLCRM.PeriodEnd.ToString() +
                            " ST開始=" + asSearchStart.Gmt.ToString() +
                            " ST終了=" + asSearchEnd.Gmt.ToString() +
                            " ex.Message=" + ex3.Message.ToString() +
                            " ex.StackTrace=" + ex3.StackTrace.ToString() +
                            " ex.Source=" + ex3.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                        APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "recInfoGetThread() サマータイム時取得範囲補正処理  範囲開始=" + tmpTLCRM.PeriodStart.ToString() +
                            " 範囲終了=" + tmpTLCRM.PeriodEnd.ToString() +
                            " ST開始=" + asSearchStart.Gmt.ToString() +
                            " ST終了=" + asSearchEnd.Gmt.ToString() +
                            " ex.Message=" + ex3.Message.ToString() +
                            " ex.StackTrace=" + ex3.StackTrace.ToString() +
                            " ex.Source=" + ex3.Source.ToString() + getDebugInfoString());

                        _errorStop = true;
                        quitTimer.Enabled = true;
                    }
                }

                //ダウンロードファイル取得

                if (0 == dir)
                {
                    // Forward direction only. If one hour before the start has a different summer
                    // flag, and that earlier time is in summer time, the start moves back one
                    // hour, widening the window across the change. The moved start keeps the
                    // original summer flag.
                    TimeSpan tmpZone = new TimeSpan(1, 0, 0);
                    AsDateTime asSearchStart2 = new AsDateTime(asSearchStart.Gmt - tmpZone, asSearchStart.TimeZone, asSearchStart.Summertime);
                    if (asSearchStart2.Summertime != asSearchStart.Summertime)
                    {
                        if (asSearchStart2.Summertime)
                        {
                            asSearchStart = new AsDateTime(asSearchStart.Gmt - tmpZone, asSearchStart.TimeZone, asSearchStart.Summertime);
                        }
                    }
                }

                if (endFlag)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }

                // For type-0 recorders the HTTP-download command replaces the FTP one when HSMode
                // is "1" or the HttpDownload setting is non-zero, and the recorder supports that
                // command. Other types only log an error here and continue.
                if (_equipmentModels[idx].EquipmentType == 0)
                {
                    string queryCommand = COMMAND_TYPE_DOWNLOAD;
                    if(ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                    {
                        if (EquipmentManager.Instance.IsQueryCommand(_equipmentModels[idx].EquipmentId, COMMAND_TYPE_HTTP_DOWNLOAD))
                        {
                            queryCommand = COMMAND_TYPE_HTTP_DOWNLOAD;
                        }
                    }

                    CommandInfo downFile = EquipmentManager.Instance.QueryCommand(_equipmentModels[idx].EquipmentId, queryCommand);

                    if (downFile.CommandStatus == CommandStatus.SUCCESS)
                    {
                        _downLoadComponent = (IFtpDownload)downFile.Command;
                    }
                }
                else
                {
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"recInfoGetThread() Equipment Type Error. EquipmentType=" + _equipmentModels[idx].EquipmentType.ToString());
                }

                // Lists the channel numbers of the recorder's cameras in key order, which is
                // passed to GetDownloadInfoFileNames together with the window and direction.
                int[] climap = new int[_equipmentModels[idx].CameraList.Count];
                for (int i = 0; i < _equipmentModels[idx].CameraList.Count; i++)
                {
                    climap[i] = _equipmentModels[idx].CameraList.Keys[i];
                }


                if (endFlag)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }

                // downLoadComponent was set at the top of the thread, so this is normally true;
                // the else branch marks the recorder Comp.
                if (downLoadComponent != null)
                {
                    Collection<string> downloadFileNameList = new Collection<string>();
                    downloadFileNameList.Clear();

                    // The returned names drive both paths: ordinary recorders download them as
                    // files, and StartRecordSearch turns them into search requests for the two
                    // search-API catalogs.
                    downloadFileNameList = downLoadComponent.GetDownloadInfoFileNames(climap, asSearchStart, asSearchEnd, dir);

                    Collection<string> asr500ResultList = new Collection<string>();
                    asr500ResultList.Clear();
                    TimeZoneInfo equipTimeZoneInfo = TimeZoneInfo.Local;
                    // Single-pass block: every path reaches the break at its end, and the inner
                    // breaks leave only their for loops.
                    while (true)
                    {
                        // For the two search-API catalogs the connection details are read fresh
                        // from the database, a client is configured, the search runs, and the
                        // client is closed and disposed.
                        if (_equipmentModels[idx].DispCatalogName == "WV-ASR500" || _equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                        {
                            EquipmentInfo ei = new EquipmentInfo();
                            EquipmentModel equipmentModel;

                            ei.GetEquipmentInfo(_equipmentModels[idx].EquipmentId, out equipmentModel);

                            ei.Dispose();
                            ei = null;

                            if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                            {
                                evAPI = new UserEvAPI();
                                evAPI.IPAddr = equipmentModel.IPAddress;
                                evAPI.Port = (UInt16)equipmentModel.HttpPortNo;
                                evAPI.UserName = equipmentModel.EquipmentLoginId;
                                evAPI.Password = equipmentModel.EquipmentLoginPass;
                            }
                            else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                            {
                                viAPI = new LibVIAPILight();
                                viAPI.IPAddr = equipmentModel.IPAddress;
                                viAPI.Port = (UInt16)equipmentModel.HttpPortNo;
                                viAPI.UserName = equipmentModel.EquipmentLoginId;
                                viAPI.Password = equipmentModel.EquipmentLoginPass;
                                // SearchResultFilterEndTime from the settings is handed to the
                                // client unchanged.
                                viAPI.SearchResultFilterEndTime = ConstantManager.Instance.GetAsInt("SearchResultFilterEndTime");
                            }

                            resultDownloadFiles = StartRecordSearch(downloadFileNameList, _tmpPathName, idx, ref asr500ResultList, ref evAPI, ref viAPI);

                            // For the LibVIAPILight catalog, the leading field of each result line
                            // is an allocation ID. It is replaced by the channel ID of the camera
                            // with that AllocID, so the later lookups in CameraList work. For
                            // example, "7,..." becomes "3,..." when the camera on channel 3 has
                            // AllocID 7; a line with no match keeps its first field.
                            if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                            {
                                if (asr500ResultList != null && asr500ResultList.Count != 0)
                                {
                                    for (int j = 0; j < asr500ResultList.Count; j++)
                                    {
                                        int comma = asr500ResultList[j].IndexOf(",");
                                        string chstring = asr500ResultList[j].Substring(0, comma);
                                        if (chstring.Length > 0)
                                        {
                                            foreach (var cm in _equipmentModels[idx].CameraList)
                                            {
                                                if (cm.Value.AllocID == int.Parse(chstring))
                                                {
                                                    asr500ResultList[j] = cm.Value.ChannelId.ToString() + asr500ResultList[j].Substring(asr500ResultList[j].IndexOf(","));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Closed and disposed here, after ASR500SearchStart has already closed
                            // the connection.
                            if (evAPI != null)
                            {
                                evAPI.Close();
                                ((System.ComponentModel.Component)evAPI).Dispose();
                            }
                            if (viAPI != null)
                            {
                                viAPI.Close();
                                viAPI.Dispose();
                            }
                        }
                        else
                        {
                            // Ordinary recorders download the listed files into tmp; the three
                            // false flags are passed as they are.
                            resultDownloadFiles = downLoadComponent.SvStartDownloadFiles(downloadFileNameList, _tmpPathName, false, false, false);
                        }
                        // A failed search or download stores the UTC window as an error row for
                        // errorRecInfoGet and discards any results. The range rows are still moved
                        // after the write below, so the window is tracked only through the error
                        // row.
                        if (resultDownloadFiles == 1)
                        {
                            APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(SearchOrFileDLError):" + DateTime.Now.ToString());
                            asr500ResultList.Clear();
                            DateTime tmpdt = new DateTime();
                            tmpdt = DateTime.UtcNow;
                            tlInfo.AddTimeLineColErrorInfo(tmpdt, _equipmentModels[idx].EquipmentId, asSearchStart.Gmt, asSearchEnd.Gmt);
                        }

                        // Search results for the UserEvAPI catalog. Each line is converted, the
                        // camera is found by channel, and Tzn is built from the Windows zone's
                        // base offset. Start and Fin are moved from UTC to local time by adding
                        // the base offset, plus one hour when summer time applies. One bad line
                        // stops the loop and marks the window failed.
                        if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                        {
                            for (int j = 0; j < asr500ResultList.Count; j++)
                            {
                                TimeLineInfoModel resTLIM = new TimeLineInfoModel();
                                if (convertTimeLineDataFromAsr500Result(asr500ResultList[j], ref resTLIM))
                                {
                                    resTLIM.IpAddress = _equipmentModels[idx].IPAddress;     //機器A
                                    resTLIM.Port = _equipmentModels[idx].HttpPortNo;
                                    resTLIM.EquipmentId = _equipmentModels[idx].EquipmentId; //機器A
                                    // CameraList is indexed by channel, and Ch is the parsed
                                    // channel plus one, so a line for a channel without a camera
                                    // throws and ends the thread through its outer catch.
                                    resTLIM.CameraId = _equipmentModels[idx].CameraList[resTLIM.Ch].CameraId;
                                    equipTimeZoneInfo = getEquipmentTimeZoneInfo(_equipmentModels[idx].TimeZone);
                                    // Tzn is hours with a sign followed by minutes without one. A
                                    // base offset of +9:00 gives "+0900", -3:30 gives "-0330"
                                    // because the minutes format drops the minus, and zero gives
                                    // "0000".
                                    resTLIM.Tzn = equipTimeZoneInfo.BaseUtcOffset.Hours.ToString("+00;-00;00");
                                    resTLIM.Tzn += equipTimeZoneInfo.BaseUtcOffset.Minutes.ToString("00;00;00");
                                    // The start is rebuilt with DateTimeKind.Utc, so
                                    // IsDaylightSavingTime first converts it from UTC to the
                                    // recorder's zone.
                                    DateTime dtS2 = new DateTime(resTLIM.Start.Year, resTLIM.Start.Month, resTLIM.Start.Day, resTLIM.Start.Hour, resTLIM.Start.Minute, resTLIM.Start.Second, DateTimeKind.Utc);
                                    bool summerFlag = equipTimeZoneInfo.IsDaylightSavingTime(dtS2);
                                    TimeSpan summerOffset;
                                    if (summerFlag)
                                    {
                                        summerOffset = new TimeSpan(1, 0, 0);
                                        resTLIM.Dst = "S";
                                    }
                                    else
                                    {
                                        summerOffset = new TimeSpan(0, 0, 0);
                                        resTLIM.Dst = " ";
                                    }
                                    // For example, a base offset of +1:00 in summer time adds two
                                    // hours, so 10:00 UTC is stored as 12:00 with Dst "S".
                                    resTLIM.Start += equipTimeZoneInfo.BaseUtcOffset + summerOffset;
                                    resTLIM.Fin += equipTimeZoneInfo.BaseUtcOffset + summerOffset;
                                    timeLineInfoModels.Add(resTLIM);
                                }
                                else
                                {
                                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(SearchDataError):" + DateTime.Now.ToString());
                                    // エラーなので登録しない
                                    removeFlg2 = true;  
                                    break;
                                }
                            }
                        }
                        else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                        {
                            // The same conversion for the LibVIAPILight catalog, except that Tzn
                            // comes from TimeZone minutes and summer time from TimeZoneArea.
                            // TimeZone 330 gives "+0530" and -210 gives "-0330".
                            for (int j = 0; j < asr500ResultList.Count; j++)
                            {
                                TimeLineInfoModel resTLIM = new TimeLineInfoModel();
                                if (convertTimeLineDataFromAsr500ResultForVI(asr500ResultList[j], ref resTLIM))
                                {
                                    resTLIM.IpAddress = _equipmentModels[idx].IPAddress;     //機器A
                                    resTLIM.Port = _equipmentModels[idx].HttpPortNo;
                                    resTLIM.EquipmentId = _equipmentModels[idx].EquipmentId; //機器A
                                    resTLIM.CameraId = _equipmentModels[idx].CameraList[resTLIM.Ch].CameraId;

                                    TimeSpan tmpZone = new TimeSpan(0, _equipmentModels[idx].TimeZone, 0);
                                    resTLIM.Tzn = tmpZone.Hours.ToString("+00;-00;00");
                                    resTLIM.Tzn += tmpZone.Minutes.ToString("00;00;00");

                                    DateTime dtS2 = new DateTime(resTLIM.Start.Year, resTLIM.Start.Month, resTLIM.Start.Day, resTLIM.Start.Hour, resTLIM.Start.Minute, resTLIM.Start.Second, DateTimeKind.Utc);

                                    bool summerFlag = false;
                                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                                    {
                                        TimeZoneInfo destinationTimeZone = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                                        summerFlag = destinationTimeZone.IsDaylightSavingTime(dtS2);
                                    }

                                    TimeSpan summerOffset;
                                    if (summerFlag)
                                    {
                                        summerOffset = new TimeSpan(1, 0, 0);
                                        resTLIM.Dst = "S";
                                    }
                                    else
                                    {
                                        summerOffset = new TimeSpan(0, 0, 0);
                                        resTLIM.Dst = " ";
                                    }
                                    resTLIM.Start += tmpZone + summerOffset;
                                    resTLIM.Fin += tmpZone + summerOffset;
                                    timeLineInfoModels.Add(resTLIM);
                                }
                                else
                                {
                                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(SearchDataError):" + DateTime.Now.ToString());
                                    // エラーなので登録しない
                                    removeFlg2 = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // File path. Each downloaded file is read line by line as Shift_JIS
                            // and converted according to its extension, .n3n or .h3n. With any
                            // other extension res stays false, so the file's first line is treated
                            // as damaged.
                            for (int index = 0; index < downloadFileNameList.Count; index++)
                            {
                                // If the name has no dot, LastIndexOf returns -1 and Substring
                                // throws; the catch below then deletes the file and marks the
                                // window failed.
                                string path = _tmpPathName + "/" + downloadFileNameList[index];
                                string extention = path.Substring(path.LastIndexOf("."));

                                StreamReader sr = null;
                                try
                                {
                                    bool res = false;

                                    // The channel is the two characters after the third-last
                                    // underscore in the path. For example, ".../tmp/X_01_<12
                                    // digits>_6000.n3n" gives channel 1. That channel must exist
                                    // in CameraList, or the lookup below throws into the catch.
                                    int len = path.LastIndexOf("_");
                                    len = path.LastIndexOf("_", len - 1);
                                    len = path.LastIndexOf("_", len - 1);
                                    len++;
                                    int chNo = int.Parse(path.Substring(len, 2));

                                    sr = new StreamReader(path, Encoding.GetEncoding("Shift_JIS"));
                                    string line;
                                    // Reset for each file, so getDebugInfoString shows only the
                                    // last file read.
                                    _recInfoFileData = "";
                                    while ((line = sr.ReadLine()) != null)
                                    {  
                                        _recInfoFileData += line;

                                        Trace.WriteLine("TimeLineServerService 録画情報□" + line + "□");
                                        TimeLineInfoModel resTLIM = new TimeLineInfoModel();
                                        resTLIM.IpAddress = _equipmentModels[idx].IPAddress;     //機器A
                                        resTLIM.Port = _equipmentModels[idx].FtpPortNo;
                                        resTLIM.Ch = chNo;
                                        resTLIM.EquipmentId = _equipmentModels[idx].EquipmentId; //機器A
                                        resTLIM.CameraId = _equipmentModels[idx].CameraList[chNo].CameraId; //機器A

                                        // Each line becomes one model; its Ch, IP address, FTP
                                        // port and camera are set before conversion, because the
                                        // converters fill in only the fields taken from the line.
                                        if (extention == ".n3n")
                                        {
                                            res = convertTimeLineDataFromN3n(line, ref resTLIM);
                                        }
                                        else if (extention == ".h3n")
                                        {
                                            res = convertTimeLineDataFromH3n(line, ref resTLIM);
                                        }

                                        if (res)
                                        {
                                            timeLineInfoModels.Add(resTLIM);
                                        }
                                        else
                                        {
                                            APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(FileDataError):" + DateTime.Now.ToString());
                                            writeEventLog(path + " Recording information is damaged.", System.Diagnostics.EventLogEntryType.Information);
                                            // エラーなので登録しない
                                            removeFlg2 = true;                  
                                            break;
                                        }
                                    }
                                    // The file is deleted only if its last line converted. A
                                    // damaged or empty file stays in tmp until the next start
                                    // clears the folder. An empty file leaves res false but does
                                    // not count as an error.
                                    sr.Close();
                                    if (res == true)
                                    {
                                        System.IO.File.Delete(path);
                                    }

                                }
                                catch (FileNotFoundException)
                                {
                                }
                                catch (Exception)
                                {
                                    // A file that was never downloaded raises
                                    // FileNotFoundException, which the catch above ignores without
                                    // marking an error. Any other read or parse failure lands
                                    // here: the reader is closed, the file deleted and the window
                                    // marked failed.
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    System.IO.File.Delete(path);

                                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(FileError):" + DateTime.Now.ToString());
                                    // エラーなので登録しない
                                    removeFlg2 = true;       
                                }
                            }
                        }

                        // A conversion failure after a successful transfer adds the error row
                        // here. A transfer failure already added it above, so each failed window
                        // gets exactly one row.
                        if (removeFlg2 && resultDownloadFiles != 1)
                        {
                            DateTime tmpdt = new DateTime();
                            tmpdt = DateTime.UtcNow;
                            tlInfo.AddTimeLineColErrorInfo(tmpdt, _equipmentModels[idx].EquipmentId, asSearchStart.Gmt, asSearchEnd.Gmt);
                        }
                        break;
                    }

                    // The failure is also reported to the event log with the window in the
                    // recorder's form.
                    if (resultDownloadFiles == 1 || removeFlg2)
                    {
                        APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★" + _equipmentModels[idx].CatalogName + "ダウンロード失敗(リトライ込み):" + DateTime.Now.ToString() + "(EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString() + " : " + asSearchStart.ToString() + " - " + asSearchEnd.ToString() + ")");
                        writeEventLog("The recording information acquisition skip by acquisition error. (EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString() + " : " + asSearchStart.ToString() + " - " + asSearchEnd.ToString() + ")", EventLogEntryType.Information);
                    }
                }
                else
                {
                    // A recorder without a download component is marked Comp and skipped.
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }

                //中断確認
                if (endFlag)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }


                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"recInfoGetThread()　★★機器ID:"  + _equipmentModels[idx].EquipmentId.ToString() +  " / 登録件数:" + timeLineInfoModels.Count.ToString());

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"Semaphore Wait");
                // At most DbAccessMax threads write at the same time. Rows already parsed are
                // written even when a later line or file failed.
                this.sem.WaitOne();
                try
                {
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"レコーダのデータベース登録開始");
                    foreach (TimeLineInfoModel tlim in timeLineInfoModels)
                    {
                        // Rows are matched on recorder, camera, start and event.
                        Collection<TimeLineInfoModel> selectedTLIMs = tlInfo.SelectTimeLineInfo(tlim.EquipmentId, tlim.CameraId, tlim.Start, tlim.Event);
                        APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"録画情報のデータベース書き込み開始 EquipmentId:" + tlim.EquipmentId + " CameraId:" + tlim.CameraId + " timeLineInfoModels:" + timeLineInfoModels);
                        if (selectedTLIMs.Count > 0)
                        {
                            // An existing row is updated only when the new Fin is later, so
                            // collecting the same recording again can only extend it. A row with
                            // no match is added.
                            if (selectedTLIMs[0].Fin < tlim.Fin)
                            {
                                tlInfo.UpdateTimeLineInfo(tlim.IpAddress, tlim.Port, tlim.Ch, tlim.EquipmentId, tlim.CameraId, tlim.Start,
                                    tlim.Fin, tlim.Tzn, tlim.Interval, tlim.Dst, tlim.Event, tlim.Format, tlim.Quality, tlim.Rate,
                                    tlim.Ftext, tlim.Alm, tlim.Av);
                            }
                        }
                        else
                        {
                            tlInfo.AddTimeLineInfo(tlim.IpAddress, tlim.Port, tlim.Ch, tlim.EquipmentId, tlim.CameraId, tlim.Start,
                                    tlim.Fin, tlim.Tzn, tlim.Interval, tlim.Dst, tlim.Event, tlim.Format, tlim.Quality, tlim.Rate,
                                    tlim.Ftext, tlim.Alm, tlim.Av);
                        }
                        APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"録画情報のデータベース書き込み終了 EquipmentId:" + tlim.EquipmentId + " CameraId:" + tlim.CameraId + " timeLineInfoModels:" + timeLineInfoModels);
                        APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"アクセススリープ開始");
                        // The sleep happens while the semaphore is held, so other writers wait
                        // through it too.
                        System.Threading.Thread.Sleep(this._DbAccessSleepTime);     // DB書き込み直後のアクセスを抑制。安定性目的。
                    }

                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"収集期間情報のデータベース更新開始");

                    //今回取得範囲のデータベース登録
                    if (dir == 0)
                    {
                        // Forward range update with removeOldFlg: the current newest row is left
                        // unchanged, and a new row numbered RecNo + 1 and covering the window is
                        // added. For example, rows 0 to 2 and a window cut to one hour produce row
                        // 3. The gap between the two rows is filled later by past passes working
                        // back from row 3.
                        if (removeOldFlg)
                        {
                            neweset2TLCRM.EquipmentID = newestTLCRM.EquipmentID;
                            neweset2TLCRM.RecNo = newestTLCRM.RecNo;
                            neweset2TLCRM.PeriodStart = newestTLCRM.PeriodStart;
                            neweset2TLCRM.PeriodEnd = newestTLCRM.PeriodEnd;

                            newestTLCRM.EquipmentID = neweset2TLCRM.EquipmentID;
                            newestTLCRM.RecNo = neweset2TLCRM.RecNo + 1;
                            newestTLCRM.PeriodStart = tmpTLCRM.PeriodStart;
                            newestTLCRM.PeriodEnd = tmpTLCRM.PeriodEnd;

                            tlInfo.AddTimeLineColRangeInfo(newestTLCRM.EquipmentID, newestTLCRM.RecNo, newestTLCRM.PeriodStart, newestTLCRM.PeriodEnd);
                        }
                        else
                        {
                            // Without a cut, the newest row's end simply moves to the window end.
                            newestTLCRM.PeriodEnd = tmpTLCRM.PeriodEnd;
                            tlInfo.UpdateTimeLineColRangeInfo(newestTLCRM.EquipmentID, newestTLCRM.RecNo, newestTLCRM.PeriodStart, newestTLCRM.PeriodEnd);
                        }
                    }
                    else
                    {
                        // Past range update with removeFlg, meaning the window reached the
                        // retention limit: row 0 is overwritten with the newest range, whose start
                        // is now the limit, and rows 1 up to the newest RecNo are deleted. For
                        // example, a newest RecNo of 3 deletes rows 3, 2 and 1, leaving a single
                        // row 0.
                        if (removeFlg)
                        {
                            if (newestTLCRM.RecNo >= 0)
                            {
                                tlInfo.UpdateTimeLineColRangeInfo(newestTLCRM.EquipmentID, 0, newestTLCRM.PeriodStart, newestTLCRM.PeriodEnd);
                                for (int i = newestTLCRM.RecNo; i > 0; i--)
                                {
                                    tlInfo.DeleteTimeLineColRangeInfo(newestTLCRM.EquipmentID, i);
                                }
                            }
                            else
                            {
                                tlInfo.UpdateTimeLineColRangeInfo(newestTLCRM.EquipmentID, newestTLCRM.RecNo, newestTLCRM.PeriodStart, newestTLCRM.PeriodEnd);
                            }
                        }
                        else
                        {
                            // With removeOldFlg the past window reached the previous row's end, so
                            // the two rows merge. The previous row takes the newest row's end, and
                            // its start too if its start lies after that end, and then the newest
                            // row is deleted.
                            if (removeOldFlg)
                            {
                                neweset2TLCRM.PeriodEnd = newestTLCRM.PeriodEnd;
                                if (neweset2TLCRM.PeriodStart > newestTLCRM.PeriodEnd)
                                {
                                    neweset2TLCRM.PeriodStart = newestTLCRM.PeriodStart;
                                }
                                tlInfo.UpdateTimeLineColRangeInfo(neweset2TLCRM.EquipmentID, neweset2TLCRM.RecNo, neweset2TLCRM.PeriodStart, neweset2TLCRM.PeriodEnd);
                                tlInfo.DeleteTimeLineColRangeInfo(newestTLCRM.EquipmentID, newestTLCRM.RecNo);
                            }
                            else
                            {
                                // Otherwise the newest row's start moves back to the window start.
                                tlInfo.UpdateTimeLineColRangeInfo(newestTLCRM.EquipmentID, newestTLCRM.RecNo, newestTLCRM.PeriodStart, newestTLCRM.PeriodEnd);
                            }
                        }
                    }
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"収集期間情報のデータベース更新終了");

                }
                catch (Exception ex2)
                {
                    // A database failure is only logged. The finally block still releases the
                    // semaphore and the status still becomes Comp. The range rows do not move,
                    // because their updates come after the writes in the same try.
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"recInfoGetThread() ex.Message=" + ex2.Message.ToString() +
                                                          " ex.StackTrace=" + ex2.StackTrace.ToString() +
                                                          " ex.Source=" + ex2.Source.ToString() + getDebugInfoString() + "データベース登録に失敗");
                }
                finally
                {
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"レコーダのデータベース登録終了");
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"Semaphore Release");
                    this.sem.Release();
                }
                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"★★★" + _equipmentModels[idx].CatalogName + "データ収集完了 機器ID:" + _equipmentModels[idx].EquipmentId.ToString());

                // Comp lets the dispatcher start another recorder and lets the end-of-phase wait
                // finish.
                lock (_collectStatus)
                {
                    _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                }

            }
            catch (Exception ex)
            {
                writeEventLog("recInfoGetThread() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "recInfoGetThread() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                // An unexpected failure stops the service and restarts it. The status stays as it
                // was, and the recInfoGet wait ends once endFlag is set during the stop.
                _errorStop = true;
                quitTimer.Enabled = true;
            }
        }

        /// <summary>
        /// エラー検出データの録画情報を収集する
        /// </summary>
        /// <param name="obj">対象機器Indexを詰め込んだオブジェクト</param>
        private void errorRecInfoGetThread(object obj)
        {
            // Retries one recorded error window. Window conversion, search or download, and
            // parsing follow recInfoGetThread, with three differences: the window comes from the
            // error row unchanged, no range rows are touched, and the error row is deleted once
            // handled, with a new row carrying the current UTC generation time added if the retry
            // fails again.
            try
            {
                int resultDownloadFiles = 1;    // 戻り値
                bool removeFlg2 = false;
                IFtpDownload downLoadComponent = null;

                //対象Index取得
                TimeLineErrorColPaternModel tlCPM = (TimeLineErrorColPaternModel)obj;
                int idx = tlCPM.Idx;
                // The window is already in UTC, as recInfoGetThread stored it from the Gmt values.
                int equipmentId = tlCPM.EquipmentId;
                DateTime generateTime = tlCPM.GenerateTime;
                DateTime periodStart = tlCPM.PeriodStart;
                DateTime periodEnd = tlCPM.PeriodEnd;

                TimeLineInfo tlInfo = new TimeLineInfo();
                Collection<TimeLineInfoModel> timeLineInfoModels = new Collection<TimeLineInfoModel>();

                UserEvAPI evAPI = null;
                LibVIAPILight viAPI = null;

                System.Diagnostics.Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "データ収集開始:" + DateTime.Now.ToString());
                // ダウンロード用のコンポジット
                CommandInfo downFileCom = EquipmentManager.Instance.QueryCommand(equipmentId, COMMAND_TYPE_DOWNLOAD);

                if (downFileCom.CommandStatus != CommandStatus.SUCCESS)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    // Without a download command the error row is deleted, so this window is
                    // dropped rather than retried.
                    tlInfo.DeleteTimeLineColErrorInfo(generateTime, equipmentId);
                    return;
                }
                else
                {
                    downLoadComponent = (IFtpDownload)downFileCom.Command;
                }

                if (endFlag)
                    return;

                AsDateTime asSearchStart;
                AsDateTime asSearchEnd;

                // The catalog-specific conversion below is the same as in recInfoGetThread:
                // UserEvAPI uses the table index and summer hour, LibVIAPILight uses minutes with
                // TimeZoneArea, and other recorders use summerTimeCheck.
                if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                {
                    TimeZoneInfo equipTimeZoneInfo = getEquipmentTimeZoneInfo(_equipmentModels[idx].TimeZone);
                    TimeSpan tsZone = equipTimeZoneInfo.GetUtcOffset(periodStart);
                    DateTime dt = new DateTime(periodStart.Year, periodStart.Month, periodStart.Day, periodStart.Hour, periodStart.Minute, periodStart.Second, DateTimeKind.Utc);
                    bool st = equipTimeZoneInfo.IsDaylightSavingTime(dt);       // 機器ESはUTCのサマリータイムを判定している件への処置
                    int zone = 0;
                    if (st)
                    {
                        zone = (tsZone.Hours - 1) * 60 + tsZone.Minutes;
                    }
                    else
                    {
                        zone = tsZone.Hours * 60 + tsZone.Minutes;
                    }

                    asSearchStart = new AsDateTime(periodStart, zone, st);

                    DateTime dtEnd = new DateTime(periodEnd.Year, periodEnd.Month, periodEnd.Day, periodEnd.Hour, periodEnd.Minute, periodEnd.Second, DateTimeKind.Utc);
                    st = equipTimeZoneInfo.IsDaylightSavingTime(dtEnd);
                    asSearchEnd = new AsDateTime(periodEnd, zone, st);
                }
                else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                {
                    int zone = _equipmentModels[idx].TimeZone;

                    DateTime dt = new DateTime(periodStart.Year, periodStart.Month, periodStart.Day, periodStart.Hour, periodStart.Minute, periodStart.Second, DateTimeKind.Utc);
                    bool st = false;
                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                    {
                        TimeZoneInfo destinationTimeZone = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                        st = destinationTimeZone.IsDaylightSavingTime(dt);
                    }
                    asSearchStart = new AsDateTime(periodStart, zone, st);

                    DateTime dtEnd = new DateTime(periodEnd.Year, periodEnd.Month, periodEnd.Day, periodEnd.Hour, periodEnd.Minute, periodEnd.Second, DateTimeKind.Utc);
                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                    {
                        TimeZoneInfo destinationTimeZone = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                        st = destinationTimeZone.IsDaylightSavingTime(dtEnd);
                    }
                    asSearchEnd = new AsDateTime(periodEnd, zone, st);
                }
                else
                {
                    //タイムゾーンの数値とサマータイム有効状態で時刻合わせを行う

                    //開始時刻からサマータイム有効状態を取得する
                    int zone = _equipmentModels[idx].TimeZone;
                    TimeSpan offset = new TimeSpan(0, zone, 0);     // 分単位
                    bool st = summerTimeCheck(periodStart, idx, offset);
                    asSearchStart = new AsDateTime(periodStart, zone, st);
                    st = summerTimeCheck(periodEnd, idx, offset);
                    asSearchEnd = new AsDateTime(periodEnd, zone, st);
                }

                //開始時間、終了時間をチェック　サマータイム時間帯補正
                if ((asSearchEnd.LocalTime - asSearchStart.LocalTime) != (periodEnd - periodStart))
                {
                    // The same one-hour adjustment as in recInfoGetThread is applied when the
                    // window crosses a summer-time change. Because the error row keeps the
                    // original window, a failed retry stores the unadjusted window again.
                    try
                    {
                        DateTime utcStart = new DateTime(asSearchStart.Gmt.Year, asSearchStart.Gmt.Month, asSearchStart.Gmt.Day, asSearchStart.Gmt.Hour, 0, 0);
                        DateTime utcEnd = new DateTime(asSearchStart.Gmt.Year, asSearchStart.Gmt.Month, asSearchStart.Gmt.Day, asSearchStart.Gmt.Hour, 0, 0);
                        utcEnd = utcEnd.AddHours(1);

                        asSearchStart = new AsDateTime(utcStart, asSearchStart.TimeZone, asSearchStart.Summertime);
                        asSearchEnd = new AsDateTime(utcEnd, asSearchStart.TimeZone, asSearchStart.Summertime);
                    }
                    catch (Exception ex)
                    {
                        writeEventLog("recInfoGetThread() サマータイム時取得範囲補正処理  範囲開始=" + periodStart.ToString() +
                            " 範囲終了=" + periodEnd.ToString() +
                            " ST開始=" + asSearchStart.Gmt.ToString() +
                            " ST終了=" + asSearchEnd.Gmt.ToString() +
                            " ex.Message=" + ex.Message.ToString() +
                            " ex.StackTrace=" + ex.StackTrace.ToString() +
                            " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                        APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "recInfoGetThread() サマータイム時取得範囲補正処理  範囲開始=" + periodStart.ToString() +
                            " 範囲終了=" + periodEnd.ToString() +
                            " ST開始=" + asSearchStart.Gmt.ToString() +
                            " ST終了=" + asSearchEnd.Gmt.ToString() +
                            " ex.Message=" + ex.Message.ToString() +
                            " ex.StackTrace=" + ex.StackTrace.ToString() +
                            " ex.Source=" + ex.Source.ToString() + getDebugInfoString());

                        _errorStop = true;
                        quitTimer.Enabled = true;
                    }
                }

                if (endFlag)
                    return;

                // Chooses the download or HTTP-download command the same way as the forward and
                // past threads.
                if (_equipmentModels[idx].EquipmentType == 0)
                {
                    string queryCommand = COMMAND_TYPE_DOWNLOAD;
                    if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                    {
                        if (EquipmentManager.Instance.IsQueryCommand(_equipmentModels[idx].EquipmentId, COMMAND_TYPE_HTTP_DOWNLOAD))
                        {
                            queryCommand = COMMAND_TYPE_HTTP_DOWNLOAD;
                        }
                    }
                    CommandInfo downFile = EquipmentManager.Instance.QueryCommand(_equipmentModels[idx].EquipmentId, queryCommand);

                    if (downFile.CommandStatus == CommandStatus.SUCCESS)
                    {
                        _downLoadComponent = (IFtpDownload)downFile.Command;
                    }
                }


                int[] climap = new int[_equipmentModels[idx].CameraList.Count];
                for (int i = 0; i < _equipmentModels[idx].CameraList.Count; i++)
                {
                    climap[i] = _equipmentModels[idx].CameraList.Keys[i];
                }

                if (endFlag)
                    return;

                if (downLoadComponent != null)
                {
                    Collection<string> downloadFileNameList = new Collection<string>();
                    downloadFileNameList.Clear();

                    // In the argument position where recInfoGetThread passes the direction, this
                    // thread passes 2.
                    int charaSetCode = 2;
                    downloadFileNameList = downLoadComponent.GetDownloadInfoFileNames(climap, asSearchStart, asSearchEnd, charaSetCode);

                    Collection<string> asr500ResultList = new Collection<string>();
                    asr500ResultList.Clear();
                    TimeZoneInfo equipTimeZoneInfo = TimeZoneInfo.Local;
                    // Runs once, like the block in recInfoGetThread; the breaks inside the parsing
                    // loops leave only those loops.
                    while (true)
                    { 

                        if (_equipmentModels[idx].DispCatalogName == "WV-ASR500" || _equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                        {
                            EquipmentInfo ei = new EquipmentInfo();
                            EquipmentModel equipmentModel;

                            ei.GetEquipmentInfo(_equipmentModels[idx].EquipmentId, out equipmentModel);

                            ei.Dispose();
                            ei = null;

                            if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                            {
                                evAPI = new UserEvAPI();
                                evAPI.IPAddr = equipmentModel.IPAddress;
                                evAPI.Port = (UInt16)equipmentModel.HttpPortNo;
                                evAPI.UserName = equipmentModel.EquipmentLoginId;
                                evAPI.Password = equipmentModel.EquipmentLoginPass;
                            }
                            else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                            {
                                viAPI = new LibVIAPILight();
                                viAPI.IPAddr = equipmentModel.IPAddress;
                                viAPI.Port = (UInt16)equipmentModel.HttpPortNo;
                                viAPI.UserName = equipmentModel.EquipmentLoginId;
                                viAPI.Password = equipmentModel.EquipmentLoginPass;
                                viAPI.SearchResultFilterEndTime = ConstantManager.Instance.GetAsInt("SearchResultFilterEndTime");
                            }

                            // The same search helper is used, with the same per-thread name
                            // arrays.
                            resultDownloadFiles = StartRecordSearch(downloadFileNameList, _tmpPathName, idx, ref asr500ResultList, ref evAPI, ref viAPI);

                            if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                            {
                                if (asr500ResultList != null && asr500ResultList.Count != 0)
                                {
                                    for (int j = 0; j < asr500ResultList.Count; j++)
                                    {
                                        int comma = asr500ResultList[j].IndexOf(",");
                                        string chstring = asr500ResultList[j].Substring(0, comma);
                                        if (chstring.Length > 0)
                                        {
                                            foreach (var cm in _equipmentModels[idx].CameraList)
                                            {
                                                if (cm.Value.AllocID == int.Parse(chstring))
                                                {
                                                    asr500ResultList[j] = cm.Value.ChannelId.ToString() + asr500ResultList[j].Substring(asr500ResultList[j].IndexOf(","));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (evAPI != null)
                            {
                                evAPI.Close();
                                ((System.ComponentModel.Component)evAPI).Dispose();
                            }
                            if (viAPI != null)
                            {
                                viAPI.Close();
                                viAPI.Dispose();
                            }
                        }
                        else
                        {
                            resultDownloadFiles = downLoadComponent.SvStartDownloadFiles(downloadFileNameList, _tmpPathName, false, false, false);
                        }

                        // A failed transfer skips parsing. The write step below then replaces the
                        // error row with a new one.
                        if (resultDownloadFiles == 1)
                        {
                            System.Diagnostics.Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "エラーデータ収集完了(SearchOrFileDLError):" + DateTime.Now.ToString());
                            asr500ResultList.Clear();
                            break;
                        }

                        //Wv-asr500用の処理
                        if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                        {
                            // Search results are converted exactly as in recInfoGetThread: Tzn
                            // from the table zone's base offset, with Start and Fin moved to local
                            // time.
                            for (int j = 0; j < asr500ResultList.Count; j++)
                            {
                                TimeLineInfoModel resTLIM = new TimeLineInfoModel();
                                if (convertTimeLineDataFromAsr500Result(asr500ResultList[j], ref resTLIM))
                                {
                                    resTLIM.IpAddress = _equipmentModels[idx].IPAddress;     //機器A
                                    resTLIM.Port = _equipmentModels[idx].HttpPortNo;
                                    resTLIM.EquipmentId = _equipmentModels[idx].EquipmentId; //機器A
                                    resTLIM.CameraId = _equipmentModels[idx].CameraList[resTLIM.Ch].CameraId;
                                    equipTimeZoneInfo = getEquipmentTimeZoneInfo(_equipmentModels[idx].TimeZone);
                                    resTLIM.Tzn = equipTimeZoneInfo.BaseUtcOffset.Hours.ToString("+00;-00;00");
                                    resTLIM.Tzn += equipTimeZoneInfo.BaseUtcOffset.Minutes.ToString("00;00;00");
                                    DateTime dtS2 = new DateTime(resTLIM.Start.Year, resTLIM.Start.Month, resTLIM.Start.Day, resTLIM.Start.Hour, resTLIM.Start.Minute, resTLIM.Start.Second, DateTimeKind.Utc);
                                    bool summerFlag = equipTimeZoneInfo.IsDaylightSavingTime(dtS2);
                                    TimeSpan summerOffset;
                                    if (summerFlag)
                                    {
                                        summerOffset = new TimeSpan(1, 0, 0);
                                        resTLIM.Dst = "S";
                                    }
                                    else
                                    {
                                        summerOffset = new TimeSpan(0, 0, 0);
                                        resTLIM.Dst = " ";
                                    }
                                    resTLIM.Start += equipTimeZoneInfo.BaseUtcOffset + summerOffset;
                                    resTLIM.Fin += equipTimeZoneInfo.BaseUtcOffset + summerOffset;
                                    timeLineInfoModels.Add(resTLIM);
                                }
                                else
                                {
                                    System.Diagnostics.Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(SearchDataError):" + DateTime.Now.ToString());
                                    // エラーなので登録しない
                                    removeFlg2 = true;  
                                    break;
                                }
                            }
                        }
                        //Videoinsight用の処理
                        else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                        {
                            // Conversion for the LibVIAPILight catalog, again as in
                            // recInfoGetThread.
                            for (int j = 0; j < asr500ResultList.Count; j++)
                            {
                                TimeLineInfoModel resTLIM = new TimeLineInfoModel();
                                if (convertTimeLineDataFromAsr500ResultForVI(asr500ResultList[j], ref resTLIM))
                                {
                                    resTLIM.IpAddress = _equipmentModels[idx].IPAddress;     //機器A
                                    resTLIM.Port = _equipmentModels[idx].HttpPortNo;
                                    resTLIM.EquipmentId = _equipmentModels[idx].EquipmentId; //機器A
                                    resTLIM.CameraId = _equipmentModels[idx].CameraList[resTLIM.Ch].CameraId;
                                    TimeSpan tmpZone = new TimeSpan(0, _equipmentModels[idx].TimeZone, 0);
                                    resTLIM.Tzn = tmpZone.Hours.ToString("+00;-00;00");
                                    resTLIM.Tzn += tmpZone.Minutes.ToString("00;00;00");
                                    DateTime dtS2 = new DateTime(resTLIM.Start.Year, resTLIM.Start.Month, resTLIM.Start.Day, resTLIM.Start.Hour, resTLIM.Start.Minute, resTLIM.Start.Second, DateTimeKind.Utc);
                                    bool summerFlag = false;
                                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                                    {
                                        TimeZoneInfo destinationTimeZone = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                                        summerFlag = destinationTimeZone.IsDaylightSavingTime(dtS2);
                                    }
                                    TimeSpan summerOffset;
                                    if (summerFlag)
                                    {
                                        summerOffset = new TimeSpan(1, 0, 0);
                                        resTLIM.Dst = "S";
                                    }
                                    else
                                    {
                                        summerOffset = new TimeSpan(0, 0, 0);
                                        resTLIM.Dst = " ";
                                    }
                                    resTLIM.Start += tmpZone + summerOffset;
                                    resTLIM.Fin += tmpZone + summerOffset;
                                    timeLineInfoModels.Add(resTLIM);
                                }
                                else
                                {
                                    System.Diagnostics.Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(SearchDataError):" + DateTime.Now.ToString());
                                    // エラーなので登録しない
                                    removeFlg2 = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // File records are parsed as in recInfoGetThread, but a failure here
                            // affects the files that follow it.
                            for (int index = 0; index < downloadFileNameList.Count; index++)
                            {
                                string path = _tmpPathName + "/" + downloadFileNameList[index];
                                string extention = path.Substring(path.LastIndexOf("."));

                                StreamReader sr = null;
                                try
                                {
                                    bool res = false;

                                    int len = path.LastIndexOf("_");
                                    len = path.LastIndexOf("_", len - 1);
                                    len = path.LastIndexOf("_", len - 1);
                                    len++;
                                    int chNo = int.Parse(path.Substring(len, 2));

                                    sr = new StreamReader(path, Encoding.GetEncoding("Shift_JIS"));

                                    // Once one file has failed, later files are still opened and
                                    // closed but not read, and they stay in tmp.
                                    if (removeFlg2 != true)
                                    {
                                        string line;
                                        while ((line = sr.ReadLine()) != null)
                                        {
                                            Trace.WriteLine("TimeLineServerService 録画情報□" + line + "□");
                                            TimeLineInfoModel resTLIM = new TimeLineInfoModel();
                                            resTLIM.IpAddress = _equipmentModels[idx].IPAddress;     //機器A
                                            resTLIM.Port = _equipmentModels[idx].FtpPortNo;
                                            resTLIM.Ch = chNo;
                                            resTLIM.EquipmentId = _equipmentModels[idx].EquipmentId; //機器A
                                            resTLIM.CameraId = _equipmentModels[idx].CameraList[chNo].CameraId; //機器A

                                            if (extention == ".n3n")
                                            {
                                                res = convertTimeLineDataFromN3n(line, ref resTLIM);
                                            }
                                            else if (extention == ".h3n")
                                            {
                                                res = convertTimeLineDataFromH3n(line, ref resTLIM);
                                            }

                                            if (res)
                                            {
                                                timeLineInfoModels.Add(resTLIM);
                                            }
                                            else
                                            {
                                                System.Diagnostics.Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(FileDataError):" + DateTime.Now.ToString());
                                                writeEventLog(path + " Recording information is damaged.", System.Diagnostics.EventLogEntryType.Information);
                                                // エラーなので登録しない
                                                removeFlg2 = true;                  
                                                break;
                                            }
                                        }
                                    }

                                    sr.Close();
                                    // A file is deleted only while no failure has been seen in
                                    // this retry.
                                    if (removeFlg2 != true)
                                    {
                                        System.IO.File.Delete(path);
                                    }

                                }
                                catch (FileNotFoundException)
                                {
                                }
                                catch (Exception)
                                {
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    System.IO.File.Delete(path);

                                    System.Diagnostics.Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "エラーデータ収集完了(FileError):" + DateTime.Now.ToString());
                                    // エラーなので登録しない
                                    removeFlg2 = true;
                                }
                            }
                        }

                        // Any failure discards everything parsed for this window, so a retry
                        // writes either all of its rows or none.
                        if (removeFlg2)
                        {
                            timeLineInfoModels.Clear();
                        }

                        break;
                    }

                    // Reports the failed retry to the event log with the window in the recorder's
                    // form.
                    if (resultDownloadFiles == 1 || removeFlg2)
                    {
                        writeEventLog("The recording information acquisition skip by acquisition error. (EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString() + " : " + asSearchStart.ToString() + " - " + asSearchEnd.ToString() + ")", EventLogEntryType.Information);
                    }
                }
                else
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    tlInfo.DeleteTimeLineColErrorInfo(generateTime, equipmentId);
                    return;
                }

                System.Diagnostics.Trace.WriteLine("TimeLineServerService errorRecInfoGetThread()　★★機器ID:"  + _equipmentModels[idx].EquipmentId.ToString() +  " / 登録件数:" + timeLineInfoModels.Count.ToString());

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"Semaphore Wait");
                // The semaphore is also taken when the list is empty, because the error row must
                // still be replaced.
                this.sem.WaitOne();
                try
                {
                    APLog.Print("TimeLineServerService errorRecInfoGetThread()", APLog.LogLevel.ERROR,"レコーダのデータベース登録開始");
                    foreach (TimeLineInfoModel tlim in timeLineInfoModels)
                    {
                        Collection<TimeLineInfoModel> selectedTLIMs = tlInfo.SelectTimeLineInfo(tlim.EquipmentId, tlim.CameraId, tlim.Start, tlim.Event);
                        APLog.Print("TimeLineServerService errorRecInfoGetThread()", APLog.LogLevel.ERROR,"録画情報のデータベース書き込み開始 EquipmentId:" + tlim.EquipmentId + " CameraId:" + tlim.CameraId + " timeLineInfoModels:" + timeLineInfoModels);
                        // Unlike the forward and past threads, an existing row is always updated,
                        // whatever its Fin.
                        if (selectedTLIMs.Count > 0)
                        {
                            tlInfo.UpdateTimeLineInfo(tlim.IpAddress, tlim.Port, tlim.Ch, tlim.EquipmentId, tlim.CameraId, tlim.Start,
                                tlim.Fin, tlim.Tzn, tlim.Interval, tlim.Dst, tlim.Event, tlim.Format, tlim.Quality, tlim.Rate,
                                tlim.Ftext, tlim.Alm, tlim.Av);
                        }
                        else
                        {
                            tlInfo.AddTimeLineInfo(tlim.IpAddress, tlim.Port, tlim.Ch, tlim.EquipmentId, tlim.CameraId, tlim.Start,
                                    tlim.Fin, tlim.Tzn, tlim.Interval, tlim.Dst, tlim.Event, tlim.Format, tlim.Quality, tlim.Rate,
                                    tlim.Ftext, tlim.Alm, tlim.Av);
                        }
                        APLog.Print("TimeLineServerService errorRecInfoGetThread()", APLog.LogLevel.ERROR,"録画情報のデータベース書き込み終了 EquipmentId:" + tlim.EquipmentId + " CameraId:" + tlim.CameraId + " timeLineInfoModels:" + timeLineInfoModels);
                        APLog.Print("TimeLineServerService errorRecInfoGetThread()", APLog.LogLevel.ERROR,"アクセススリープ開始");
                        System.Threading.Thread.Sleep(this._DbAccessSleepTime);     // DB書き込み直後のアクセスを抑制。安定性目的。
                    }
                    // The handled error row is deleted by its generation time and recorder. If
                    // this retry failed, a new row with the current UTC time and the original
                    // window is added, so the window is tried again on a later pass until it
                    // succeeds or is removed by the retention cleanup.
                    tlInfo.DeleteTimeLineColErrorInfo(generateTime, equipmentId);
                    if ((resultDownloadFiles == 1) || removeFlg2)
                    {
                        tlInfo.AddTimeLineColErrorInfo(DateTime.UtcNow, equipmentId, periodStart, periodEnd);
                    }

                }
                catch (Exception ex2)
                {
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"errorRecInfoGetThread() ex.Message=" + ex2.Message.ToString() +
                                                          " ex.StackTrace=" + ex2.StackTrace.ToString() +
                                                          " ex.Source=" + ex2.Source.ToString() + getDebugInfoString() + "データベース登録に失敗");

                }
                finally
                {
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"レコーダのデータベース登録終了");
                    APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR,"Semaphore Release");
                    this.sem.Release();
                }

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "★★★" + _equipmentModels[idx].CatalogName + "エラーデータ収集完了:" + DateTime.Now.ToString());

                // Set after the semaphore is released, so the dispatcher can count this slot as
                // free.
                lock (_collectStatus)
                {
                    _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                }

            }
            catch (Exception ex)
            {
                writeEventLog("errorRecInfoGetThread() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "errorRecInfoGetThread() ex.Message=" + ex.Message.ToString() +
                                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                _errorStop = true;
                quitTimer.Enabled = true;
            }
        }

        #endregion

        #region 解析処理

        /// <summary>
        /// Parses one fixed-width .n3n line of exactly 82 characters; any other length returns
        /// false without logging. A non-numeric field throws inside the try, is logged, and also
        /// returns false. The start date and time are built with an unspecified DateTime kind.
        /// </summary>
        private bool convertTimeLineDataFromN3n(string lineData, ref TimeLineInfoModel tlim)
        {
            bool ret = false;

            if (lineData.Length != 82)
            {
                return ret;
            }

            try
            {
                // The start is read from the fixed columns 17-20 (year), 21-22 (month), 23-24
                // (day), 26-27 (hour), 28-29 (minute) and 30-31 (second).
                int year = int.Parse(lineData.Substring(17, 4));
                int mon = int.Parse(lineData.Substring(21, 2));
                int day = int.Parse(lineData.Substring(23, 2));
                int hour = int.Parse(lineData.Substring(26, 2));
                int min = int.Parse(lineData.Substring(28, 2));
                int sec = int.Parse(lineData.Substring(30, 2));
                tlim.Start = new DateTime(year, mon, day, hour, min, sec);

                // The two-digit fields at 40 and 42 become the minutes and seconds of the duration
                // added to Start, because they fill the second and third arguments of TimeSpan.
                // For example, "12" and "34" give Fin = Start + 12 min 34 s.
                int tmpHour = int.Parse(lineData.Substring(40, 2));
                int tmpMin = int.Parse(lineData.Substring(42, 2));
                TimeSpan tmpTS = new TimeSpan(0, tmpHour, tmpMin);
                tlim.Fin = tlim.Start + tmpTS;
                // Tzn is the five characters from column 34, Dst the character at 33, Event
                // columns 45-47 and Format columns 65-67.
                tlim.Tzn = lineData.Substring(34, 5);
                tlim.Interval = 0;
                tlim.Dst = lineData.Substring(33, 1);
                tlim.Event = lineData.Substring(45, 3);
                tlim.Format = lineData.Substring(65, 3);
                tlim.Quality = 0;
                tlim.Rate = "";
                // Ftext is 1 only when column 57 holds "T". Alm is taken from columns 52-53 and Av
                // from column 55.
                string ftext = lineData.Substring(57, 1);
                if (ftext == "T")
                {
                    tlim.Ftext = 1;
                }
                else
                {
                    tlim.Ftext = 0;
                }
                tlim.Alm = lineData.Substring(52, 2);
                tlim.Av = lineData.Substring(55, 1);

                ret = true;
            }
            catch (Exception ex)
            {
                writeEventLog("convertTimeLineDataFromN3n() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "convertTimeLineDataFromN3n() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());


            }

            return ret;
        }

        /// <summary>
        /// Parses one .h3n line of exactly 54 characters, using the same start columns as .n3n. Fin
        /// equals Start, so each row marks a single instant. Tzn is five spaces and Format three
        /// spaces.
        /// </summary>
        private bool convertTimeLineDataFromH3n(string lineData, ref TimeLineInfoModel tlim)
        {
            bool ret = false;

            if (lineData.Length != 54)
            {
                return ret;
            }

            try
            {
                int year = int.Parse(lineData.Substring(17, 4));
                int mon = int.Parse(lineData.Substring(21, 2));
                int day = int.Parse(lineData.Substring(23, 2));
                int hour = int.Parse(lineData.Substring(26, 2));
                int min = int.Parse(lineData.Substring(28, 2));
                int sec = int.Parse(lineData.Substring(30, 2));
                tlim.Start = new DateTime(year, mon, day, hour, min, sec);

                tlim.Fin = tlim.Start;
                tlim.Tzn = "     ";
                tlim.Interval = 0;
                tlim.Dst = lineData.Substring(33, 1);
                // Event is columns 35-37. Ftext depends on column 47, Alm on columns 42-43 and Av
                // on column 45.
                tlim.Event = lineData.Substring(35, 3);
                tlim.Format = "   ";
                tlim.Quality = 0;
                tlim.Rate = "0000";
                string ftext = lineData.Substring(47, 1);
                if (ftext == "T")
                {
                    tlim.Ftext = 1;
                }
                else
                {
                    tlim.Ftext = 0;
                }
                tlim.Alm = lineData.Substring(42, 2);
                tlim.Av = lineData.Substring(45, 1);

                ret = true;
            }
            catch (Exception ex)
            {
                writeEventLog("convertTimeLineDataFromH3n() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "convertTimeLineDataFromH3n() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());

            }

            return ret;
        }

        /// <summary>
        /// Parses one comma-separated search result line of 55 to 57 characters. The fields come in
        /// the order channel, from, to, event, Av, tzn and dst. Any exception, such as a missing
        /// comma, is logged and returns false.
        /// </summary>
        private bool convertTimeLineDataFromAsr500Result(string lineData, ref TimeLineInfoModel tlim)
        {
            bool ret = false;

            if (lineData.Length < 55 || lineData.Length > 57)
            {
                return ret;
            }

            try
            {
                int year = 0;
                int mon = 0;
                int day = 0;
                int hour = 0;
                int min = 0;
                int sec = 0;
                int start = 0;
                int comma = 0;
                string recorddate;

                //ch
                comma = lineData.IndexOf(",");
                recorddate = lineData.Substring(0, comma);
                if (recorddate.Length > 0)
                {
                    // The channel in the line counts from 0 and is stored plus one; an empty
                    // channel field gives 1.
                    tlim.Ch = int.Parse(recorddate) + 1;
                }
                else
                {
                    tlim.Ch = 1;
                }

                //from
                start = comma + 1;
                comma = lineData.IndexOf(",", start);
                recorddate = lineData.Substring(start, (comma - start));
                // Dates are read by position as year 0-3, month 5-6, day 8-9, hour 11-12, minute
                // 14-15 and second 17-18, with one separator character between fields.
                year = int.Parse(recorddate.Substring(0, 4));
                mon = int.Parse(recorddate.Substring(5, 2));
                day = int.Parse(recorddate.Substring(8, 2));
                hour = int.Parse(recorddate.Substring(11, 2));
                min = int.Parse(recorddate.Substring(14, 2));
                sec = int.Parse(recorddate.Substring(17, 2));

                tlim.Start = new DateTime(year, mon, day, hour, min, sec);

                //to
                start = comma + 1;
                comma = lineData.IndexOf(",", start);
                recorddate = lineData.Substring(start, (comma - start));
                year = int.Parse(recorddate.Substring(0, 4));
                mon = int.Parse(recorddate.Substring(5, 2));
                day = int.Parse(recorddate.Substring(8, 2));
                hour = int.Parse(recorddate.Substring(11, 2));
                min = int.Parse(recorddate.Substring(14, 2));
                sec = int.Parse(recorddate.Substring(17, 2));

                tlim.Fin = new DateTime(year, mon, day, hour, min, sec);

                //event
                start = comma + 1;
                comma = lineData.IndexOf(",", start);
                recorddate = lineData.Substring(start, (comma - start));
                tlim.Event = recorddate;

                //av
                start = comma + 1;
                comma = lineData.IndexOf(",", start);
                recorddate = lineData.Substring(start, (comma - start));
                // An Av field of "1" gives "A"; any other value gives "V".
                if (recorddate == "1")
                {
                    tlim.Av = "A";
                }
                else
                {
                    tlim.Av = "V";
                }

                //tzn
                start = comma + 1;
                comma = lineData.IndexOf(",", start);
                recorddate = lineData.Substring(start, (comma - start));
                // The colon is removed from the zone field, so "+09:00" becomes "+0900". A field
                // without a colon makes Substring throw, and the line is rejected.
                tlim.Tzn = recorddate.Substring(0, recorddate.IndexOf(":"));
                tlim.Tzn += recorddate.Substring(recorddate.IndexOf(":") + 1);

                //dst
                start = comma + 1;
                recorddate = lineData.Substring(start);
                // The last field is everything after the sixth comma; "1" gives Dst "S" and
                // anything else a space.
                if (recorddate == "1")
                {
                    tlim.Dst = "S";
                }
                else
                {
                    tlim.Dst = " ";
                }

                // Fields the search result does not carry get fixed values; Quality is -1 here,
                // against 0 for file records.
                tlim.Interval = 0;
                tlim.Format = "   ";
                tlim.Quality = -1;
                tlim.Rate = "0000";
                tlim.Ftext = 0;
                tlim.Alm = "  ";

                ret = true;
            }
            catch (Exception ex)
            {
                writeEventLog("convertTimeLineDataFromAsr500Result() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "convertTimeLineDataFromAsr500Result() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());


            }

            return ret;
        }

        /// <summary>
        /// The same layout for the LibVIAPILight catalog, with lines of 52 to 54 characters.
        /// </summary>
        private bool convertTimeLineDataFromAsr500ResultForVI(string lineData, ref TimeLineInfoModel tlim)
        {
            bool ret = false;

            if (lineData.Length < 52 || lineData.Length > 54)
            {
                return ret;
            }

            try
            {
                int year = 0;
                int mon = 0;
                int day = 0;
                int hour = 0;
                int min = 0;
                int sec = 0;
                int start = 0;
                int comma = 0;
                string recorddate;

                //ch
                comma = lineData.IndexOf(",");
                recorddate = lineData.Substring(0, comma);
                if (recorddate.Length > 0)
                {
                    // The channel is taken as it stands, because the caller has already replaced
                    // the allocation ID with the channel ID. An empty field leaves Ch at the
                    // model's initial value.
                    tlim.Ch = int.Parse(recorddate);
                }

                //from
                start = comma + 1;
                comma = lineData.IndexOf(",", start);
                recorddate = lineData.Substring(start, (comma - start));
                year = int.Parse(recorddate.Substring(0, 4));
                mon = int.Parse(recorddate.Substring(5, 2));
                day = int.Parse(recorddate.Substring(8, 2));
                hour = int.Parse(recorddate.Substring(11, 2));
                min = int.Parse(recorddate.Substring(14, 2));
                sec = int.Parse(recorddate.Substring(17, 2));

                tlim.Start = new DateTime(year, mon, day, hour, min, sec);

                //to
                start = comma + 1;
                comma = lineData.IndexOf(",", start);
                recorddate = lineData.Substring(start, (comma - start));
                year = int.Parse(recorddate.Substring(0, 4));
                mon = int.Parse(recorddate.Substring(5, 2));
                day = int.Parse(recorddate.Substring(8, 2));
                hour = int.Parse(recorddate.Substring(11, 2));
                min = int.Parse(recorddate.Substring(14, 2));
                sec = int.Parse(recorddate.Substring(17, 2));

                tlim.Fin = new DateTime(year, mon, day, hour, min, sec);

                //event
                start = comma + 1;
                comma = lineData.IndexOf(",", start);
                // The event field is skipped and Event is always "SCH"; the comma is still found
                // so the next field starts in the right place.
                tlim.Event = "SCH";

                //av
                start = comma + 1;
                comma = lineData.IndexOf(",", start);
                recorddate = lineData.Substring(start, (comma - start));
                if (recorddate == "1")
                {
                    tlim.Av = "A";
                }
                else
                {
                    tlim.Av = "V";
                }

                //tzn
                start = comma + 1;
                comma = lineData.IndexOf(",", start);
                recorddate = lineData.Substring(start, (comma - start));
                tlim.Tzn = recorddate.Substring(0, recorddate.IndexOf(":"));
                tlim.Tzn += recorddate.Substring(recorddate.IndexOf(":") + 1);

                //dst
                start = comma + 1;
                recorddate = lineData.Substring(start);
                if (recorddate == "1")
                {
                    tlim.Dst = "S";
                }
                else
                {
                    tlim.Dst = " ";
                }

                tlim.Interval = 0;
                tlim.Format = "   ";
                tlim.Quality = -1;
                tlim.Rate = "0000";
                tlim.Ftext = 0;
                tlim.Alm = "  ";

                ret = true;
            }
            catch (Exception ex)
            {
                writeEventLog("convertTimeLineDataFromAsr500Result() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "convertTimeLineDataFromAsr500Result() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
            }

            return ret;
        }

        /// <summary>
        /// 実行確認
        /// リトライは、録画情報取得メソッドをコールする親スレッドで実行する方針（実行確認OK前にretryCountを丸ごと消費してしまうため）
        /// </summary>
        /// <returns>0:正常 1:エラー 3:対象なし</returns>
        private int StartRecordSearch(Collection<string> downloadFileNameList, string path, int equipIdx, ref Collection<string> asr500ResultList, ref UserEvAPI evAPI, ref LibVIAPILight viAPI)
        {
            // Turns the downloaded-file name list into search requests. It checks the arguments,
            // fills the per-thread name arrays, and returns 0 at once for an empty list after
            // disposing any client. Otherwise it calls ASR500SearchStart and maps its result: 0
            // with lines gives 0, 0 with no lines gives 3, a negative result gives 1, and any
            // other value leaves the initial 1.
            int ret = 1;
            try
            {
                // A null list or an empty path throws, and the catch below logs and rethrows to
                // the collector thread.
                if (downloadFileNameList == null || String.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException("StartDownloadFiles ParameterErr");
                }

                string downloadFiltering = DownloadFiltering;
                // Assigned on the calling thread, so ASR500SearchStart, called later on the same
                // thread, sees these arrays. ASR500SearchStart uses only the length of
                // _saveFileName, as its loop bound.
                _saveFileName = new string[downloadFileNameList.Count];
                _downloadFileName = new string[downloadFileNameList.Count];
                int loopCount = 0;

                if (downloadFileNameList.Count == 0)
                {
                    ret = 0;
                    if (evAPI != null)
                    {
                        ((System.ComponentModel.Component)evAPI).Dispose();
                    }
                    if (viAPI != null)
                    {
                        viAPI.Dispose();
                    }
                    return ret;
                }

                foreach (var fileName in downloadFileNameList)
                {
                    //保存ファイル名を生成
                    _saveFileName[loopCount] = path + "\\" + fileName;
                    //ダウンロードファイル名を生成
                    string temp = "";
                    // Keeps the part after the third-last underscore, or the whole name when the
                    // position found is 0 or below, then inserts the filter suffix before the
                    // extension. For example, "X_01_<12 digits>_6000.n3n" becomes "01_<12
                    // digits>_6000_00_00.n3n".
                    int val = fileName.LastIndexOf("_");
                    val = fileName.LastIndexOf("_", val - 1);
                    val = fileName.LastIndexOf("_", val - 1);
                    if (val > 0)
                    {
                        temp = fileName.Substring(val + 1);
                    }
                    else
                    {
                        temp = fileName;
                    }

                    _downloadFileName[loopCount] = temp.Insert(temp.LastIndexOf("."), downloadFiltering);

                    loopCount++;
                }

                int resultSearch = 0;

                // Appends found lines to asr500ResultList and may close the client; the caller
                // disposes it.
                resultSearch = ASR500SearchStart(equipIdx, ref asr500ResultList, ref evAPI, ref viAPI);

                if (resultSearch == 0)
                {
                    if (asr500ResultList.Count == 0)
                    {
                        //DL対象なし
                        ret = 3;
                    }
                    else
                    {
                        ret = 0;
                    }
                }
                else if (resultSearch < 0)
                {
                    //通信不能
                    ret = 1;
                }
            }
            catch (Exception ex)
            {
                writeEventLog("StartRecordSearch() ex.Message=" + ex.Message.ToString() +
                                                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "StartRecordSearch() ex.Message=" + ex.Message.ToString() +
                                                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
            return ret;
        }

        /// <summary>
        /// 録画検索の開始 asr500ResultList
        /// GMT標準時で検索を開始する
        /// </summary>
        private int ASR500SearchStart(int equipIdx, ref Collection<string> asr500ResultList, ref UserEvAPI evAPI, ref LibVIAPILight viAPI)
        {
            // Opens the search client, runs one search per shortened file name, and appends each
            // returned line to asr500ResultList. One retryCount, bounded by
            // _ftpDownloadMaxRetryCount, is shared by the open and by the searches for all files.
            // Every failed open or search sleeps CollectRetryInterval seconds and counts one try,
            // and a successful search resets the count to 0. The method returns the last search
            // result, or -1.
            int resultSearch = -1;
            int retryCount = 0;

            try
            {
                // Whichever client is not null is used; the UserEvAPI client is tried first when
                // both are set.
                while (retryCount <= _ftpDownloadMaxRetryCount)
                {
                    int resultOpen = -1;
                    if (evAPI != null)
                    {
                        resultOpen = evAPI.Open();
                    }
                    else if (viAPI != null)
                    {
                        resultOpen = viAPI.Open();
                    }

                    if (resultOpen == 0)
                    {
                        // One search per name; only the array length is read from _saveFileName,
                        // and the name itself comes from _downloadFileName.
                        for (int i = 0; i < _saveFileName.Length; i++)
                        {
                            // The filter value is passed unchanged to each search.
                            System.UInt32 uiFilterValue = 0x80000104;
                            uint[] allocIDList = new uint[1];
                            uint allocID = 0;
                            //ファイル名からアロケーションIDを解析

                            string fileName = _downloadFileName[i];
                            // A shortened name has the form "CC_yyMMddHHmmss_MMSS_00_00.ext": the
                            // channel before the first underscore, twelve digits of start time,
                            // then a span given as minutes and seconds after the next underscore.
                            int pos = fileName.IndexOf("_");
                            string ch = fileName.Substring(0, pos);
                            // For the UserEvAPI client the allocation ID is the channel minus 1. A
                            // channel of 00 would wrap around in the unsigned subtraction.
                            allocID = uint.Parse(ch) - 1;

                            if(viAPI != null)
                            {
                                // For the LibVIAPILight client it is the AllocID of the camera on
                                // that channel; a channel with no camera throws, and the catch
                                // returns -1.
                                allocID = (uint)_equipmentModels[equipIdx].CameraList[int.Parse(ch)].AllocID;
                            }

                            //日付
                            string dateStr;
                            DateTime downloadDateStart;   //検索範囲(開始)
                            //年は下2桁のため"20"を付加
                            string year = "20" + fileName.Substring(pos + 1, 2);
                            // "20" was prefixed to the two-digit year above, so "24" becomes year
                            // 2024.
                            string month = fileName.Substring(pos + 3, 2);
                            string day = fileName.Substring(pos + 5, 2);
                            string hour = fileName.Substring(pos + 7, 2);
                            string minute = fileName.Substring(pos + 9, 2);
                            string second = fileName.Substring(pos + 11, 2);

                            downloadDateStart = new DateTime(int.Parse(year),
                                                             int.Parse(month),
                                                             int.Parse(day),
                                                             int.Parse(hour),
                                                             int.Parse(minute),
                                                             int.Parse(second));

                            pos = fileName.IndexOf("_", pos + 1);

                            // The span is minutes then seconds, so "6000" gives 60 minutes and
                            // "3000" gives 30.
                            string changeMinutes = fileName.Substring(pos + 1, 2);
                            string changeSeconds = fileName.Substring(pos + 3, 2);

                            TimeSpan sOneHour = new TimeSpan(0, int.Parse(changeMinutes), int.Parse(changeSeconds));
                            // The start is read as recorder-local time in the Windows zone found
                            // from TimeZone, and converted to UTC by subtracting the base offset
                            // and one more hour when summer time applies. For example, a base
                            // offset of +9:00 and 10:30 local time outside summer time give 01:30
                            // UTC, so a 60-minute span searches from "... U01:30:00" to "...
                            // U02:30:00".
                            TimeZoneInfo destinationTimeZone = getEquipmentTimeZoneInfo(_equipmentModels[equipIdx].TimeZone);

                            DateTime destinationDateTime = new DateTime(downloadDateStart.Year, downloadDateStart.Month, downloadDateStart.Day,
                                                          downloadDateStart.Hour, downloadDateStart.Minute, downloadDateStart.Second, downloadDateStart.Millisecond);

                            bool destinationSummertime = destinationTimeZone.IsDaylightSavingTime(destinationDateTime);

                            TimeSpan summerOffset;
                            if (destinationSummertime)
                            {
                                summerOffset = new TimeSpan(1, 0, 0);
                            }
                            else
                            {
                                summerOffset = new TimeSpan(0, 0, 0);
                            }
                            DateTime downloadDateUtcStart = destinationDateTime - destinationTimeZone.BaseUtcOffset - summerOffset;

                            //  UTC表記で命名
                            dateStr = downloadDateUtcStart.ToString(DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture);
                            // The search strings have the form "yyyy/MM/dd UHH:mm:ss", with the
                            // 'U' placed right after the space. The format is applied with the
                            // invariant culture, so '/' and ':' are written as they stand.
                            string startStr = dateStr.Substring(0, dateStr.IndexOf(" ") + 1) + "U" +  dateStr.Substring(dateStr.IndexOf(" ") + 1);

                            dateStr = (downloadDateUtcStart + sOneHour).ToString(DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture);
                            string endStr = dateStr.Substring(0, dateStr.IndexOf(" ") + 1) + "U" + dateStr.Substring(dateStr.IndexOf(" ") + 1);

                            // For the LibVIAPILight client the strings are rebuilt: TimeZone
                            // minutes are subtracted directly, with no summer adjustment. For
                            // example, TimeZone 540 and 10:30 also give 01:30 UTC.
                            if (viAPI != null)
                            {
                                DateTime downloadDateUTC = new DateTime(downloadDateStart.Year, downloadDateStart.Month, downloadDateStart.Day,
                                                             downloadDateStart.Hour, downloadDateStart.Minute, downloadDateStart.Second, downloadDateStart.Millisecond);

                                TimeSpan ViTimeZone = new TimeSpan(0, _equipmentModels[equipIdx].TimeZone, 0);
                                downloadDateUTC = downloadDateUTC - ViTimeZone;

                                dateStr = downloadDateUTC.ToString(DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture);
                                startStr = dateStr.Substring(0, dateStr.IndexOf(" ") + 1) + "U" + dateStr.Substring(dateStr.IndexOf(" ") + 1);

                                dateStr = (downloadDateUTC + sOneHour).ToString(DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture);
                                endStr = dateStr.Substring(0, dateStr.IndexOf(" ") + 1) + "U" + dateStr.Substring(dateStr.IndexOf(" ") + 1);
                            }

                            allocIDList[0] = allocID;

                            // Search loop for one file. On success the result lines are added and
                            // the counter is reset. On failure it sleeps, closes the client and
                            // reopens it, and every failed reopen also sleeps and counts. If the
                            // counter passes the limit while reopening, the loop ends, and the
                            // check after it stops the remaining files.
                            while (retryCount <= _ftpDownloadMaxRetryCount)
                            {
                                if (evAPI != null)
                                {
                                    resultSearch = evAPI.Search(allocIDList, startStr, endStr, uiFilterValue, 0);
                                }
                                else if (viAPI != null)
                                {
                                    resultSearch = viAPI.Search(allocIDList, startStr, endStr, uiFilterValue, 0);
                                }

                                if (resultSearch == 0)
                                {
                                    string asr500Result = "";
                                    if (evAPI != null)
                                    {
                                        asr500Result = evAPI.SearchResult;
                                    }
                                    else if (viAPI != null)
                                    {
                                        asr500Result = viAPI.SearchResult;
                                    }
                                    // Splits the result at CRLF and takes lines up to the first
                                    // empty one. So "a\r\nb" and "a\r\nb\r\n" both yield two
                                    // lines, while "a\r\n\r\nb" yields only "a". An empty result
                                    // adds nothing and still counts as success.
                                    if(asr500Result.Length > 0)
                                    {
                                        string linedata = "";
                                        int start2 = 0;
                                        int end = 0;

                                        end = asr500Result.IndexOf("\r\n");                                    
                                        if (end >= 0)
                                        {
                                            linedata = asr500Result.Substring(0, end);
                                        }
                                        else
                                        {
                                            if (start2 < asr500Result.Length)
                                            {
                                                linedata = asr500Result.Substring(start2);
                                            }
                                        }
                                        while(linedata.Length > 0)
                                        {
                                            asr500ResultList.Add(linedata);

                                            // Moves past the separator, or to the end of the text
                                            // when the last line had none, so the loop always
                                            // ends.
                                            start2 = (end >= 0) ? end + 2 : asr500Result.Length;
                                            end = asr500Result.IndexOf("\r\n", start2);
                                            if (end >= 0)
                                            {
                                                linedata = asr500Result.Substring(start2, end - start2);
                                            }
                                            else
                                            {
                                                if (start2 < asr500Result.Length)
                                                {
                                                    linedata = asr500Result.Substring(start2);
                                                }
                                                else
                                                {
                                                    linedata = "";
                                                }
                                            }
                                        }
                                    }

                                    // A successful search clears the counter, so later files get
                                    // the full number of retries again.
                                    retryCount = 0;
                                    break;
                                }

                                //検索失敗時は再接続してリトライ
                                System.Threading.Thread.Sleep(_collectRetryInterval * WAITTIME);
                                retryCount++;
                                bool retryLoopOut = false;
                                
                                if (evAPI != null)
                                {
                                    evAPI.Close();
                                }
                                else if (viAPI != null)
                                {
                                    viAPI.Close();
                                }

                                // Reconnect attempts use the same counter; a successful open leads
                                // back into the search loop for the same file.
                                while (retryCount <= _ftpDownloadMaxRetryCount)
                                {
                                    int retryResult = -1;
                                    
                                    if (evAPI != null)
                                    {
                                        retryResult = evAPI.Open();
                                    }
                                    else if (viAPI != null)
                                    {
                                        retryResult = viAPI.Open();
                                    }


                                    if (retryResult == 0)
                                    {
                                        retryLoopOut = true;
                                        break;
                                    }
                                    System.Threading.Thread.Sleep(_collectRetryInterval * WAITTIME);
                                    retryCount++;
                                }
                                if (!retryLoopOut)
                                {
                                    break;
                                }
                            }

                            // Once retries are used up, the remaining files are skipped, and
                            // resultSearch keeps the last failed search value.
                            if (retryCount > _ftpDownloadMaxRetryCount)
                            {
                                break;
                            }
                        }

                        // The client is closed once, after all files or after giving up; the
                        // caller disposes it.
                        if (evAPI != null)
                        {
                            evAPI.Close();
                        }
                        else if (viAPI != null)
                        {
                            viAPI.Close();
                        }
                        break;
                    }
                    else
                    {
                        // A failed open returns -1 unless a later try succeeds. The client is
                        // disposed, the thread sleeps, and one try is counted. With
                        // CollectRetryMax 3, the open is tried at most four times.
                        resultSearch = -1;
                        if (evAPI != null)
                        {
                            ((System.ComponentModel.Component)evAPI).Dispose();
                        }
                        else if (viAPI != null)
                        {
                            viAPI.Dispose();
                        }
                        System.Threading.Thread.Sleep(_collectRetryInterval * WAITTIME);
                        retryCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                writeEventLog("ASR500SearchStart() ex.Message=" + ex.Message.ToString() +
                                       " ex.StackTrace=" + ex.StackTrace.ToString() +
                                       " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "ASR500SearchStart() ex.Message=" + ex.Message.ToString() +
                                       " ex.StackTrace=" + ex.StackTrace.ToString() +
                                       " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                // Any exception, including a name that cannot be parsed, is logged and reported as
                // -1, which StartRecordSearch maps to failure.
                resultSearch = -1;
            }
            return resultSearch;
        }


        #endregion

        #region その他

        /// <summary>
        /// Maps a recorder's TimeZone registration index to a Windows time zone by scanning
        /// timeZoneInfos. For example, 83 resolves "Tokyo Standard Time". An index with no entry
        /// returns the local zone of the machine running the service. An ID that Windows does not
        /// know makes FindSystemTimeZoneById throw, and that is logged and rethrown.
        /// </summary>
        private TimeZoneInfo getEquipmentTimeZoneInfo(int registIdx)
        {
            TimeZoneInfo equipmentTimeZoneInfo = TimeZoneInfo.Local;
            try
            {
                for (int i = 0; i < timeZoneInfos.Length; i++)
                {
                    if (timeZoneInfos[i].RegistIdx == registIdx)
                    {
                        string timeZoneID = timeZoneInfos[i].TimeZoneID;

                        //指定したシステムタイムゾーンIDに対応したタイムゾーンを戻す
                        equipmentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById( timeZoneID );
                        break;  
                    }
                }
            }
            catch (Exception ex)
            {
                writeEventLog("getEquipmentTimeZoneInfo() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "getEquipmentTimeZoneInfo() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }

            return equipmentTimeZoneInfo;
        }

        /// <summary>
        /// 自動消去
        /// </summary>
        private void recInfoAutoDelete(DateTime dtDelete)
        {
            // Passes the cut-off computed by recInfoDeleteCycle to DeleteSpecificTimeLineInfo. A
            // failure is logged and rethrown, which ends the delete loop and restarts the service.
            TimeLineInfo tlInfo = new TimeLineInfo();
            try
            {
                tlInfo.DeleteSpecificTimeLineInfo(dtDelete);

            }
            catch (Exception ex)
            {
                writeEventLog("recInfoAutoDelete() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "recInfoAutoDelete() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// cnt_over削除
        /// </summary>
        private void cntOverDelete()
        {
            // Reads a status row through SelectTimeLineInfoStatus, taking its Ch as a count and
            // its Fin as a time. When the count exceeds CollectMaxCnt, rows are deleted with a
            // cut-off of that time plus CollectOverDelNum seconds. For example, with the defaults,
            // a count of 15,000,001 and a Fin of 04:00 give a cut-off of 05:30.
            try
            {
                int cnt = 0;
                DateTime dt = new DateTime();

                TimeLineInfo tlInfo = new TimeLineInfo();
                // TimeSpan's third argument is seconds, so 5400 means 1 h 30 min.
                TimeSpan tsCollectOverDel = new TimeSpan(0, 0, _collectOverDelNum);
                Collection<TimeLineInfoModel> timeLineInfoModels = new Collection<TimeLineInfoModel>();

                if (tlInfo.SelectTimeLineInfoStatus(out timeLineInfoModels) == 0)
                {
                    // Only the first returned row is read; a successful query with no rows throws
                    // here, and that is logged and rethrown.
                    cnt = timeLineInfoModels[0].Ch;
                    dt = timeLineInfoModels[0].Fin;
                    if (cnt > _collectMaxCnt)
                    {
                        tlInfo.DeleteSpecificTimeLineInfo(dt + tsCollectOverDel);
                    }
                }
            }
            catch (Exception ex)
            {
                writeEventLog("cntOverDelete() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "cntOverDelete() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }


        /// <summary>
        /// ライフタイム書込
        /// </summary>
        private void lifeTimeSet(DateTime dtLifeTime)
        {
            // Replaces the heartbeat row. The old row is deleted before the new UTC time is added,
            // so after a successful call exactly one heartbeat written by this call remains.
            try
            {
                TimeLineInfo tlInfo = new TimeLineInfo(); 
                tlInfo.DeleteLifeTimeInfo();
                tlInfo.AddLifeTimeInfo(dtLifeTime);
            }
            catch (Exception ex)
            {
                writeEventLog("lifeTimeSet() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), System.Diagnostics.EventLogEntryType.Information);

                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "lifeTimeSet() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        #endregion

        #region 共通関数

        private void writeEventLog(string details, EventLogEntryType type)
        {
            // Writes to the event log under the source name, creating the source first when it
            // does not exist. An empty log name makes CreateEventSource register the source in the
            // Application log. A failure is logged to APLog and rethrown.
            string sSource = "TimeLineServerService";

            try
            {
                if (!EventLog.SourceExists(sSource))
                {
                    EventLog.CreateEventSource(sSource, "");
                }

                EventLog.WriteEntry(sSource, details, type);
            }
            catch (Exception ex)
            {
                APLog.Print("TimeLineServerService", APLog.LogLevel.ERROR, "writeEventLog() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// Builds the text appended to each error message: the newest range rows that some
        /// collector thread read last, and the text of the last recording file read. Other threads
        /// replace both fields without locking, so the output shows whatever was written last.
        /// </summary>
        private string getDebugInfoString()
        {
            string ret = "\n";

            foreach (TimeLineColRangeModel trmLoop in _newestTimeLineColRangeDatas)
            {
                ret += "<<TimeLineColRangeModel>>";
                ret = ret + " EquipmentID=" + trmLoop.EquipmentID.ToString();
                ret = ret + " RecNo=" + trmLoop.RecNo.ToString();
                ret = ret + " PeriodStart=" + trmLoop.PeriodStart.ToString();
                ret = ret + " PeriodEnd=" + trmLoop.PeriodEnd.ToString();
            }
            ret += "\n";
            ret += "<<RecInfoFileData>>";
            ret += this._recInfoFileData;

            return ret;
        }

        #endregion
        #region コンポーネント

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when one exists, then the base service.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets ServiceName, which the constructor relies on being set first.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // TimeLineServerService
            // 
            this.ServiceName = "TimeLineServerService";
        }

        #endregion
        /// <summary>
        /// Per-recorder status record. Because it is a struct held in an array, writes such as
        /// _collectStatus[i].EquipmentStatus = x change the array element in place; copying an
        /// element to a local first would change only the copy.
        /// </summary>
        public struct COLLECT_STATUS
        {
            public int EquipmentStatus;
            /// <summary>
            /// Set to 0 at start and before error retries.
            /// </summary>
            public int RetryCount;
        }
        /// <summary>
        /// Pairs an equipment ID with a file name.
        /// </summary>
        public struct DOWNLOADFILE{
            public int EquipmentID;
            public string FileName;
        }
        /// <summary>
        /// Static, so the shared section and the mutex stay referenced for the life of the process,
        /// whatever happens to the service instance.
        /// </summary>
        private static MemoryMappedFile _hsSecurity_mmf = null;
        private static Mutex _hsSecurity_mutex = null;
    }
}
