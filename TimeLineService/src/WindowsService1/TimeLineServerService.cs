/*
 * Runs a Windows service that fills a timeline database with recording entries pulled from network
 * recorders, and trims that database over time. OnStart arms a one-shot timer. Its handler,
 * procStart, loads the settings and equipment, seeds the range rows and starts three loops:
 * collection, deletion and life time. Each collection cycle runs a newest pass, a past pass and an
 * error-retry pass. Each pass starts up to THREAD_MAX worker threads, one per equipment slot, and
 * tracks them in _collectStatus under its own lock. A failing loop or worker sets _errorStop and
 * enables quitTimer, whose Stop call makes OnStop launch a restart helper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Timers;
using CALRIVEX.Lib.EvApi;
using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.CgiLib;


namespace WindowsService1
{
    /// <summary>
    /// 録画情報取得サービス管理クラス
    /// </summary>
    public class TimeLineServerService : ServiceBase
    {
		#region セキュリティ対応
        private static System.IO.MemoryMappedFiles.MemoryMappedFile _hsSecurity_mmf = null;
        /// <summary>
        /// Static, so the named mutex handle opened in the constructor stays referenced for the
        /// life of the process rather than the life of one service instance.
        /// </summary>
        private static Mutex _hsSecurity_mutex = null;
		#endregion

        #region タイムゾーン定義構造体

        /// <summary>
        /// One table row: device registry index, Windows time zone id and display resource id.
        /// </summary>
        public struct timeZoneInfoItem
        {
            //レジストリテーブルのIndex(機種毎に異なる)
            private int registIdx;
            //タイムゾーンID(サマータイム対応タイムゾーンの一覧取得時生成する)
            private string timeZoneID;
            //画面表示用文字列(リソースID)
            private string timeZoneNameResID;

            /// <summary>
            /// Stores the three values in table order: the device's registry index, the Windows
            /// time zone id later passed to FindSystemTimeZoneById, and the display resource id.
            /// </summary>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                registIdx = value1;
                timeZoneID = value2;
                timeZoneNameResID = value3;
            }

            /// <summary>
            /// Matched by value against EquipmentModel.TimeZone in getEquipmentTimeZoneInfo, which
            /// picks the zone for recorders that store a table index instead of minutes.
            /// </summary>
            public int RegistIdx
            {
                get
                {
                    return registIdx;
                }
            }

            /// <summary>
            /// Must be an id the machine knows. Otherwise FindSystemTimeZoneById throws, and
            /// getEquipmentTimeZoneInfo rethrows the error into the worker thread that asked for
            /// the zone.
            /// </summary>
            public string TimeZoneID
            {
                get
                {
                    return timeZoneID;
                }
            }

            public string TimeZoneNameResID
            {
                get
                {
                    return timeZoneNameResID;
                }
            }
        }
        #endregion

        #region 収集用スレッド状態構造体
        //取得中機器ステータス
        public struct COLLECT_STATUS
        {
            /// <summary>
            /// Per-equipment collection state shared across worker threads. It is read and written
            /// only under lock(_collectStatus).
            /// </summary>
            public int EquipmentStatus; // 0:Idol / 1:Exec / 2:DBWrite / 3:Comp / 4:Error
            /// <summary>
            /// Set to 0 for every slot in procStart, and again for every slot before each
            /// error-retry pass.
            /// </summary>
            public int RetryCount;		//リトライ数
        }

        /// <summary>
        /// Names for the integers held in COLLECT_STATUS.EquipmentStatus. The schedulers compare
        /// against both these names and the raw numbers 1 and 2, so the numeric values must stay as
        /// they are or the two styles would stop agreeing.
        /// </summary>
        public enum CollectStatus : int
        {
            Idol = 0, Exec = 1, DBWrite = 2, Comp = 3, Error = 4
        }

        #endregion

        #region ダウンロードファイルネーム構造体

        //ダウンロードしたファイルの機器IDとファイル名
        public struct DOWNLOADFILE
        {
            public int EquipmentID;
            public string FileName;
        }
        #endregion

        //タイマ関連
        private System.Timers.Timer recInfoCollectTimer;
        /// <summary>
        /// Stays disabled until a worker loop or worker thread fails. Its handler then calls Stop
        /// from a timer thread about 100 ms later.
        /// </summary>
        private System.Timers.Timer quitTimer;

        //コード変更しやすいように定数で定義
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        /// <summary>
        /// Command type handed to CommandManager.QueryCommand in procStart. It obtains the
        /// ICameraInfo used to read each equipment's camera list.
        /// </summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        /// <summary>
        /// Command type that yields the IFtpDownload component. Workers need this component for the
        /// file name list even when the records are then found through a search API.
        /// </summary>
        private const string COMMAND_TYPE_DOWNLOAD = "Download";
        /// <summary>
        /// Used in two roles: as a command name checked with IsQueryCommand, and as a setting key
        /// read with ConstantManager.GetAsInt that allows HTTP download when nonzero.
        /// </summary>
        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";

        /// <summary>
        /// Inserted before the extension of trimmed file names, for the search step.
        /// </summary>
        private const string DownloadFiltering = "_00_00";

		/// <summary>
		/// Upper limit on concurrently running collection threads.
		/// </summary>
		private const int THREAD_MAX = 10; //見直し後のスレッド数

        //サービス名
        private const string TIMELINE_SERVER_SERVICE_NAME = "\"ASM300 Time Line Service\"";

        //検索日時パラメータ書式
        private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";

        //待ち時間(ミリ秒)
        private const int WAITTIME = 1000;
        private const int MAX_WAITTIME = 180000;

        //録画情報保持期間(日)
        private const int MAX_AUTO_DEL_RANGE = 366;
        private const int MIN_AUTO_DEL_RANGE = 1;
        /// <summary>
        /// Retention in days used when RetentionPeriodFlag is 1 but RetentionPeriod lies outside 1
        /// to MAX_AUTO_DEL_RANGE.
        /// </summary>
        private const int DEF_AUTO_DEL_RANGE = 120;

        #region 各収集クラスで使用するメンバー

        //収集用スレッド
        private Thread collectThread = null;
        /// <summary>
        /// The three loop threads are created in the constructor and started once in procStart.
        /// OnStop polls their ThreadState values to decide when all of them have ended.
        /// </summary>
        private Thread deleteThread = null;
        private Thread lifeTimeThread = null;

        /// <summary>
        /// Built once in procStart from autoDelRange. It sets the age cutoff for purging range and
        /// error rows, the furthest point past collection may reach back to, and the daily expiry
        /// cutoff.
        /// </summary>
        private TimeSpan _tsRetentionPeriod;

        /// <summary>
        /// Retention days. procStart replaces this value before use.
        /// </summary>
        private int autoDelRange = 14;

		//録画情報収集用スレッド実行
        private Dictionary<int, Thread> _dictGetRecInfoThread;

        //保存ダウンロードファイル
        [ThreadStatic]
        private static string[] _saveFileName;

        //保存ダウンロードファイル(フィルタ付き)
        [ThreadStatic]
        private static string[] _downloadFileName;

        //ダウンロードコンポーネント
        private Lorvolin.Bus.Asx.Logic.Equipments.IFtpDownload _downLoadComponent;

        //テンポラリディレクトリパス
        private string _tmpPathName;

        //情報取得中の機器ID格納用
        private int[] _downloadEquipment = null;

        //取得中機器ステータス配列
        private COLLECT_STATUS[] _collectStatus = null;

        //履歴管理情報格納用
        private DateTime dtPrevCycle = new DateTime();
        /// <summary>
        /// Local time of the last daily expiry run. It starts at DateTime.MinValue, so the first
        /// check at or after 02:00 on the day the service starts runs expiry at once.
        /// </summary>
        private DateTime dtPrevDelCycle = new DateTime();
        private DateTime dtPrevLifeCycle = new DateTime();

        //録画情報取得終了フラグ
        private bool endFlag = false;

        //リトライ数
        private int _collectRetryMax = 0;

        //リトライインターバル(秒)
        private int _collectRetryInterval = 0;

        //収集間隔(秒)
        private int _collectInterval = 0;

        //半周期時間（秒）
        private int _HalfInterval = 0;

        //機器から取得するファイルの最大数
        private int _collectMaxCnt = 0;

        //範囲が最大件数を超えているかをチェックする周期
        private int _collectOverCheckInterval = 0;

        //最大件数を超えた場合
        //現在時刻から何時間以前の情報を削除するか
        private int _collectOverDelNum = 0;

        //過去情報取得スキップ機能
        private int _skipGetPastN3n = 0;

        //現行リトライ数    
        private int _ftpDownloadMaxRetryCount = 2;

        //trueならOnStopメソッド内で
        //アプリケーション再起動モジュールを呼び出す
        private bool _errorStop = false;

        //最新取得済み録画情報取得済み範囲格納用
        private Collection<TimeLineColRangeModel> _newestTimeLineColRangeDatas = new Collection<TimeLineColRangeModel>();

        //取得した録画情報ファイルの内容
        private string _recInfoFileData = "";


        #endregion

        #region サマータイム対応タイムゾーン対応時追加分

        //タイムゾーン名定義テーブル
        public timeZoneInfoItem[] timeZoneInfos = {      //レジストリテーブルのIndex/タイムゾーンID/リソース文字列ID
            new timeZoneInfoItem(  0, "Dateline Standard Time"           , "EQP_CTL_TZ_DATELINE"),
            new timeZoneInfoItem(  1, "UTC-11"                           , "EQP_CTL_TZ_UTC_11"),
            new timeZoneInfoItem(  2, "Hawaiian Standard Time"           , "EQP_CTL_TZ_HAWAIIAN"),
            new timeZoneInfoItem(  3, "Alaskan Standard Time"            , "EQP_CTL_TZ_ALASKAN"),
            new timeZoneInfoItem(  4, "Pacific Standard Time (Mexico)"   , "EQP_CTL_TZ_PACIFIC_MEXICO"),
            new timeZoneInfoItem(  5, "Pacific Standard Time"            , "EQP_CTL_TZ_PACIFIC"),
            new timeZoneInfoItem(  6, "US Mountain Standard Time"        , "EQP_CTL_TZ_US_MOUNTAIN"),
            new timeZoneInfoItem(  7, "Mountain Standard Time (Mexico)"  , "EQP_CTL_TZ_MOUNTAIN_MEXICO"),
            new timeZoneInfoItem(  8, "Mountain Standard Time"           , "EQP_CTL_TZ_MOUNTAIN"),
            new timeZoneInfoItem(  9, "Central America Standard Time"    , "EQP_CTL_TZ_CENTRAL_AMERICA"),
            new timeZoneInfoItem( 10, "Central Standard Time"            , "EQP_CTL_TZ_CENTRAL"),
            new timeZoneInfoItem( 11, "Central Standard Time (Mexico)"   , "EQP_CTL_TZ_CENTRAL_MEXICO"),
            new timeZoneInfoItem( 12, "Canada Central Standard Time"     , "EQP_CTL_TZ_CANADA_CENTRAL"),
            new timeZoneInfoItem( 13, "SA Pacific Standard Time"         , "EQP_CTL_TZ_SA_PACIFIC"),
            new timeZoneInfoItem( 14, "Eastern Standard Time"            , "EQP_CTL_TZ_EASTERN"),
            new timeZoneInfoItem( 15, "US Eastern Standard Time"         , "EQP_CTL_TZ_US_EASTERN"),
            new timeZoneInfoItem( 16, "Venezuela Standard Time"          , "EQP_CTL_TZ_VENEZUELA"),
            new timeZoneInfoItem( 17, "Paraguay Standard Time"           , "EQP_CTL_TZ_PARAGUAY"),
            new timeZoneInfoItem( 18, "Atlantic Standard Time"           , "EQP_CTL_TZ_ATLANTIC"),
            new timeZoneInfoItem( 19, "Central Brazilian Standard Time"  , "EQP_CTL_TZ_CENTRAL_BRAZILIAN"),
            new timeZoneInfoItem( 20, "SA Western Standard Time"         , "EQP_CTL_TZ_SA_WESTERN"),
            new timeZoneInfoItem( 21, "Pacific SA Standard Time"         , "EQP_CTL_TZ_PACIFIC_SA"),
            new timeZoneInfoItem( 22, "Newfoundland Standard Time"       , "EQP_CTL_TZ_NEWFOUNDLAND"),
            new timeZoneInfoItem( 23, "E. South America Standard Time"   , "EQP_CTL_TZ_E_SOUTH_AMERICA"),
            new timeZoneInfoItem( 24, "Argentina Standard Time"          , "EQP_CTL_TZ_ARGENTINA"),
            new timeZoneInfoItem( 25, "SA Eastern Standard Time"         , "EQP_CTL_TZ_SA_EASTERN"),
            new timeZoneInfoItem( 26, "Greenland Standard Time"          , "EQP_CTL_TZ_GREENLAND"),
            new timeZoneInfoItem( 27, "Montevideo Standard Time"         , "EQP_CTL_TZ_MONTEVIDEO"),
            new timeZoneInfoItem( 28, "Bahia Standard Time"              , "EQP_CTL_TZ_BAHIA"),
            new timeZoneInfoItem( 29, "UTC-02"                           , "EQP_CTL_TZ_UTC_02"),
            new timeZoneInfoItem( 30, "Mid-Atlantic Standard Time"       , "EQP_CTL_TZ_MID_ATRANTIC"),
            new timeZoneInfoItem( 31, "Azores Standard Time"             , "EQP_CTL_TZ_AZORES"),
            new timeZoneInfoItem( 32, "Cape Verde Standard Time"         , "EQP_CTL_TZ_CAPE_VERDE"),
            new timeZoneInfoItem( 33, "Morocco Standard Time"            , "EQP_CTL_TZ_MOROCCO"),
            new timeZoneInfoItem( 34, "UTC"                              , "EQP_CTL_TZ_UTC"),
            new timeZoneInfoItem( 35, "GMT Standard Time"                , "EQP_CTL_TZ_GMT"),
            new timeZoneInfoItem( 36, "Greenwich Standard Time"          , "EQP_CTL_TZ_GREENWICH"),
            new timeZoneInfoItem( 37, "W. Europe Standard Time"          , "EQP_CTL_TZ_W_EUROPE"),
            new timeZoneInfoItem( 38, "Central Europe Standard Time"     , "EQP_CTL_TZ_CENTRAL_EUROPE"),
            new timeZoneInfoItem( 39, "Romance Standard Time"            , "EQP_CTL_TZ_ROMANCE"),
            new timeZoneInfoItem( 40, "Central European Standard Time"   , "EQP_CTL_TZ_CENTRAL_EUROPEAN"),
            new timeZoneInfoItem( 41, "W. Central Africa Standard Time"  , "EQP_CTL_TZ_W_CENTRAL_AFRICA"),
            new timeZoneInfoItem( 42, "Namibia Standard Time"            , "EQP_CTL_TZ_NAMIBIA"),
            new timeZoneInfoItem( 43, "Jordan Standard Time"             , "EQP_CTL_TZ_JORDAN"),
            new timeZoneInfoItem( 44, "GTB Standard Time"                , "EQP_CTL_TZ_GTB"),
            new timeZoneInfoItem( 45, "Middle East Standard Time"        , "EQP_CTL_TZ_MIDDLE_EAST"),
            new timeZoneInfoItem( 46, "Egypt Standard Time"              , "EQP_CTL_TZ_EGYPT"),
            new timeZoneInfoItem( 47, "Syria Standard Time"              , "EQP_CTL_TZ_SYRIA"),
            new timeZoneInfoItem( 48, "E. Europe Standard Time"          , "EQP_CTL_TZ_E_EUROPE"),
            new timeZoneInfoItem( 49, "South Africa Standard Time"       , "EQP_CTL_TZ_SOUTH_AFRICA"),
            new timeZoneInfoItem( 50, "FLE Standard Time"                , "EQP_CTL_TZ_FLE"),
            new timeZoneInfoItem( 51, "Turkey Standard Time"             , "EQP_CTL_TZ_TURKEY"),
            new timeZoneInfoItem( 52, "Israel Standard Time"             , "EQP_CTL_TZ_ISRAEL"),
            new timeZoneInfoItem( 53, "Arabic Standard Time"             , "EQP_CTL_TZ_ARABIC"),
            new timeZoneInfoItem( 54, "Kaliningrad Standard Time"        , "EQP_CTL_TZ_KALININGRAD"),
            new timeZoneInfoItem( 55, "Arab Standard Time"               , "EQP_CTL_TZ_ARAB"),
            new timeZoneInfoItem( 56, "E. Africa Standard Time"          , "EQP_CTL_TZ_E_AFRICA"),
            new timeZoneInfoItem( 57, "Iran Standard Time"               , "EQP_CTL_TZ_IRAN"),
            new timeZoneInfoItem( 58, "Arabian Standard Time"            , "EQP_CTL_TZ_ARABIAN"),
            new timeZoneInfoItem( 59, "Azerbaijan Standard Time"         , "EQP_CTL_TZ_AZERBAIJAN"),
            new timeZoneInfoItem( 60, "Russian Standard Time"            , "EQP_CTL_TZ_RUSSIAN"),
            new timeZoneInfoItem( 61, "Mauritius Standard Time"          , "EQP_CTL_TZ_MAURITIUS"),
            new timeZoneInfoItem( 62, "Georgian Standard Time"           , "EQP_CTL_TZ_GEORGIAN"),
            new timeZoneInfoItem( 63, "Caucasus Standard Time"           , "EQP_CTL_TZ_CAUCASUS"),
            new timeZoneInfoItem( 64, "Afghanistan Standard Time"        , "EQP_CTL_TZ_AFGHANISTAN"),
            new timeZoneInfoItem( 65, "Pakistan Standard Time"           , "EQP_CTL_TZ_PAKISTAN"),
            new timeZoneInfoItem( 66, "West Asia Standard Time"          , "EQP_CTL_TZ_WEST_ASIA"),
            new timeZoneInfoItem( 67, "India Standard Time"              , "EQP_CTL_TZ_INDIA"),
            new timeZoneInfoItem( 68, "Sri Lanka Standard Time"          , "EQP_CTL_TZ_SRILANKA"),
            new timeZoneInfoItem( 69, "Nepal Standard Time"              , "EQP_CTL_TZ_NEPAL"),
            new timeZoneInfoItem( 70, "Central Asia Standard Time"       , "EQP_CTL_TZ_CENTRAL_ASIA"),
            new timeZoneInfoItem( 71, "Bangladesh Standard Time"         , "EQP_CTL_TZ_BANGLADESH"),
            new timeZoneInfoItem( 72, "Ekaterinburg Standard Time"       , "EQP_CTL_TZ_EKATERINBURG"),
            new timeZoneInfoItem( 73, "Myanmar Standard Time"            , "EQP_CTL_TZ_MYANMAR"),
            new timeZoneInfoItem( 74, "SE Asia Standard Time"            , "EQP_CTL_TZ_SE_ASIA"),
            new timeZoneInfoItem( 75, "N. Central Asia Standard Time"    , "EQP_CTL_TZ_N_CENTRAL_ASIA"),
            new timeZoneInfoItem( 76, "China Standard Time"              , "EQP_CTL_TZ_CHINA"),
            new timeZoneInfoItem( 77, "North Asia Standard Time"         , "EQP_CTL_TZ_NORTH_ASIA"),
            new timeZoneInfoItem( 78, "Singapore Standard Time"          , "EQP_CTL_TZ_SINGAPORE"),
            new timeZoneInfoItem( 79, "W. Australia Standard Time"       , "EQP_CTL_TZ_W_AUSTRALIA"),
            new timeZoneInfoItem( 80, "Taipei Standard Time"             , "EQP_CTL_TZ_TAIPEI"),
            new timeZoneInfoItem( 81, "Ulaanbaatar Standard Time"        , "EQP_CTL_TZ_ULAANBAATAR"),
            new timeZoneInfoItem( 82, "North Asia East Standard Time"    , "EQP_CTL_TZ_NORTH_ASIA_EAST"),
            new timeZoneInfoItem( 83, "Tokyo Standard Time"              , "EQP_CTL_TZ_TOKYO"),
            new timeZoneInfoItem( 84, "Korea Standard Time"              , "EQP_CTL_TZ_KOREA"),
            new timeZoneInfoItem( 85, "Cen. Australia Standard Time"     , "EQP_CTL_TZ_CEN_AUSTRALIA"),
            new timeZoneInfoItem( 86, "AUS Central Standard Time"        , "EQP_CTL_TZ_AUS_CENTRAL"),
            new timeZoneInfoItem( 87, "E. Australia Standard Time"       , "EQP_CTL_TZ_E_AUSTRALIA"),
            new timeZoneInfoItem( 88, "AUS Eastern Standard Time"        , "EQP_CTL_TZ_AUS_EASTERN"),
            new timeZoneInfoItem( 89, "West Pacific Standard Time"       , "EQP_CTL_TZ_WEST_PACIFIC"),
            new timeZoneInfoItem( 90, "Tasmania Standard Time"           , "EQP_CTL_TZ_TASMANIA"),
            new timeZoneInfoItem( 91, "Yakutsk Standard Time"            , "EQP_CTL_TZ_YAKUTSK"),
            new timeZoneInfoItem( 92, "Central Pacific Standard Time"    , "EQP_CTL_TZ_CENTRAL_PACIFIC"),
            new timeZoneInfoItem( 93, "Vladivostok Standard Time"        , "EQP_CTL_TZ_VLADIVOSTOK"),
            new timeZoneInfoItem( 94, "New Zealand Standard Time"        , "EQP_CTL_TZ_NEW_ZEALAND"),
            new timeZoneInfoItem( 95, "UTC+12"                           , "EQP_CTL_TZ_UTC_12"),
            new timeZoneInfoItem( 96, "Fiji Standard Time"               , "EQP_CTL_TZ_FIJI"),
            new timeZoneInfoItem( 97, "Magadan Standard Time"            , "EQP_CTL_TZ_MAGADAN"),
            new timeZoneInfoItem( 98, "Kamchatka Standard Time"          , "EQP_CTL_TZ_KAMCHATKA"),
            new timeZoneInfoItem( 99, "Tonga Standard Time"              , "EQP_CTL_TZ_TONGA"),
            new timeZoneInfoItem(100, "Samoa Standard Time"              , "EQP_CTL_TZ_SAMOA")
        };
        #endregion

        #region サマータイム処理の共通化対応箇所追加

        //サマータイム判定は汎用機メソッドを使用するように見直し。
        private Collection<EquipmentModel> _equipmentModels = null;


        #endregion

        /// <summary>
        /// Left null in this class, so Dispose only forwards to the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TimeLineServerService()
        {
            /* 初期化通過 */
            InitializeComponent();

            // Any failure during construction is logged to both the event log and APLog and then
            // rethrown, so construction fails as a whole rather than leaving a partly set object.
            try
            {
				#region セキュリティ対応
                //  Note: Add for Vista
                bool fTaken;
                // The named mutex is released at once when this call created it (and so holds it).
                // The handle stays open in this field.
                _hsSecurity_mutex = new System.Threading.Mutex(true, "MUTEXD9A0C118099C4586B891F1359C3699C1", out fTaken);
                // ReleaseMutex throws for a mutex the calling thread does not own, so it is called
                // only when fTaken shows this call got ownership. When another process already
                // holds the name, only the handle is kept.
                if (fTaken)
                    _hsSecurity_mutex.ReleaseMutex();

                HsSecurity hsSecurity = new HsSecurity();
                // HsSecurity is initialized before any timers or threads are created.
                hsSecurity.InitializeUidAndAs60Err();
				#endregion
                
                // Created empty here so that procStart can Clear it, and so that recInfoCollect's
                // null test passes even before the list is filled.
                _equipmentModels = new Collection<EquipmentModel>();

                // No interval is set here. OnStart sets 1000 ms and enables the timer, and the
                // Elapsed handler disables it again before calling procStart.
                recInfoCollectTimer = new System.Timers.Timer();
                recInfoCollectTimer.Elapsed += new ElapsedEventHandler(recInfoCollectTimer_OnTimedEvent);
                // A System.Timers.Timer starts disabled, so this one does nothing until a worker
                // sets Enabled to true.
                quitTimer = new System.Timers.Timer();
                // 100 ms delay between a failure being flagged and Stop being called.
                quitTimer.Interval = 100;
                quitTimer.Elapsed += new ElapsedEventHandler(quitTimer_OnTimedEvent);

                // The threads are only created here, not started. A Thread object can be started
                // only once, and procStart is the one place that starts each of them.
                collectThread = new Thread(recInfoCollectCycle);
                deleteThread = new Thread(recInfoDeleteCycle);
                lifeTimeThread = new Thread(lifeTimeSetCycle);
            }
            catch (Exception ex)
            {
                // The cause is logged before rethrowing, so it is recorded even though the service
                // host only sees the exception.
                writeEventLog("TimeLineServerService() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "TimeLineServerService() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        #region サマータイム処理の共通化対応箇所修正
        /// <summary>
        /// 初期処理メソッド
        /// </summary>
        private void procStart()
        {
            // Any exception during start-up lands in the catch at the end. That catch sets
            // _errorStop and calls Stop, so a failed start ends in a restart attempt rather than a
            // half-running service.
            try
            {
                // Only LocalTLServerRetentionPeriod is used from the system settings. The
                // SystemSetting object is disposed as soon as it has been read.
                SystemSettingModel systemSettingModel;
                SystemSetting systemSetting = new SystemSetting();
                systemSetting.GetSystemSetting(out systemSettingModel);
                systemSetting.Dispose();
                systemSetting = null;

                Trace.WriteLine("TimeLineServerService procStart() 初期処理開始 ");

                // Each timing setting is read with TimelineManager.GetAsInt and range-checked. A
                // value outside the range is replaced by a fixed default, not clamped to the
                // nearest limit, so for example 400 for the retry interval becomes 30, not 300.
                _collectRetryMax = TimelineManager.Instance.GetAsInt("CollectRetryMax");
                // The retry count must be below THREAD_MAX (10), otherwise it falls back to 3. The
                // same value bounds the search retries.
                if ((_collectRetryMax < 0) || (_collectRetryMax >= THREAD_MAX))
                {
                    _collectRetryMax = 3;
                }
                //HS300リトライ処理
                _ftpDownloadMaxRetryCount = _collectRetryMax;

                // Seconds between search retries, from 0 to 300, with 30 as the fallback.
                // ASR500SearchStart sleeps this many seconds times WAITTIME after each failed open
                // or search. A value of 0 makes the retries follow each other immediately.
                _collectRetryInterval = TimelineManager.Instance.GetAsInt("CollectRetryInterval");
                if ((_collectRetryInterval < 0) || (_collectRetryInterval > 300))
                {
                    _collectRetryInterval = 30;
                }

                // Compared in recInfoCollectCycle as _collectInterval * WAITTIME milliseconds, so
                // the default 180 gives 180000 ms between the starts of two cycles. A value of 0
                // starts a new cycle as soon as the previous one has ended.
                _collectInterval = TimelineManager.Instance.GetAsInt("CollectInterval");
                // Collection interval in seconds, from 0 up to 3 days (259200). Out-of-range
                // values fall back to 180.
                if ((_collectInterval < 0) || (_collectInterval > 259200))
                {
                    _collectInterval = 180;
                }

                // Seconds slept between the newest and past passes, and again before error retries
                // start. Accepted values are 0 to 300, with 60 as the fallback.
                _HalfInterval = TimelineManager.Instance.GetAsInt("HalfInterval");
                if ((_HalfInterval < 0) || (_HalfInterval > 300))
                {
                    _HalfInterval = 60;
                }

                // Largest entry count that cntOverDelete tolerates before deleting. Unlike the
                // other settings, a negative or too-large value falls back to the maximum itself,
                // 15000000.
                _collectMaxCnt = TimelineManager.Instance.GetAsInt("CollectMaxCnt");
                if ((_collectMaxCnt < 0) || (_collectMaxCnt > 15000000))
                {
                    _collectMaxCnt = 15000000;
                }

                // Seconds between cntOverDelete runs in the delete loop. Accepted values are 0 to
                // 3600, with 60 as the fallback.
                _collectOverCheckInterval = TimelineManager.Instance.GetAsInt("CollectOverCheckInterval");
                if ((_collectOverCheckInterval < 0) || (_collectOverCheckInterval > 3600))
                {
                    _collectOverCheckInterval = 60;
                }

                _collectOverDelNum = TimelineManager.Instance.GetAsInt("CollectOverDelNum");
                // Value in seconds, up to 21600 (6 hours). Out-of-range values fall back to 5400.
                if ((_collectOverDelNum < 0) || (_collectOverDelNum > 21600))
                {
                    _collectOverDelNum = 5400;
                }

                // Only 0 (off) and 1 (on) are accepted. Any other value turns the skip off.
                _skipGetPastN3n = TimelineManager.Instance.GetAsInt("skipGetPastN3n");
                if ((_skipGetPastN3n < 0) || (_skipGetPastN3n > 1))
                {
                    _skipGetPastN3n = 0;
                }

                // Retention in days from the system setting. It applies unless the RetentionPeriod
                // override below replaces it.
                autoDelRange = systemSettingModel.LocalTLServerRetentionPeriod;

                // The inner try keeps a failure to read the override from ending start-up. The
                // catch falls back to the system setting value.
                try
                {
                    // The RetentionPeriod setting overrides the system setting only when its flag
                    // is 1. Values outside 1–366 fall back to 120 days. If reading fails, the
                    // system setting stays in use.
                    if (TimelineManager.Instance.GetAsInt("RetentionPeriodFlag") == 1)
                    {
                        int tmpAdRange = TimelineManager.Instance.GetAsInt("RetentionPeriod");
                        if ((tmpAdRange >= 1) && (tmpAdRange <= MAX_AUTO_DEL_RANGE))
                        {
                            autoDelRange = tmpAdRange;
                        }
                        else 
                        {
                            autoDelRange = DEF_AUTO_DEL_RANGE;
                        }
                    }
                }
                catch
                {
                    autoDelRange = systemSettingModel.LocalTLServerRetentionPeriod;
                }
                // Retention period in days. It is used for both range purging and entry expiry.
                _tsRetentionPeriod = new TimeSpan(autoDelRange, 0, 0, 0);


                //テンポラリディレクトリパス作成
                _tmpPathName = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\tmp";

                //ディレクトリ作成
                Directory.CreateDirectory(_tmpPathName);
                //一時テンポラリディレクトリ以下のファイルがあれば削除
                string[] fileNameWork = Directory.GetFiles(_tmpPathName, "*.*");
                // Only files directly in tmp are removed, because Directory.GetFiles without a
                // search option does not look into subfolders. This clears what an earlier run
                // left behind, including damaged record files that the conversion step keeps on
                // disk.
                for (int i = 0; i < fileNameWork.Length; i++)
                {
                    System.IO.File.Delete(fileNameWork[i]);
                }

                // Rebuilds the EquipmentManager key list and loads the equipment objects. The
                // GetInfo, GetEquipmentType and QueryCommand calls below and in the workers all go
                // through the manager that this call fills.
                EquipmentInitializer.Initialize();



                int retCnt = 0;

                // The equipment list is read only when this command is created successfully.
                // Otherwise _equipmentModels stays empty, and the service stops at the count check
                // below.
                CommandInfo queryCommand = CommandManager.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null);

                if (queryCommand.CommandStatus == CommandStatus.Success)
                {
                    //機器情報取得QueryCommand作成結果を元に機器情報取得処理を実施する
                    IEquipmentInfo equipmentInfo = (IEquipmentInfo)queryCommand.Command;

                    // 機器情報リスト
                    _equipmentModels.Clear();

                    Collection<EquipmentModel> equipmentData = null;

                    // データベースから取得した機器情報リストを機器情報管理クラスに格納
                    if (equipmentInfo.GetEquipmentList(out equipmentData) == 0)
                    {
                        //機器情報構造体に機器接続情報を格納
                        foreach (EquipmentModel equipmentModel in equipmentData)
                        {
                            // Virtual equipment types 4 and 5, and type 0 with an HD300 icon, are
                            // left out. VI devices are included only when the VideoInsight option
                            // is licensed.
                            string iconType = EquipmentManager.Instance.GetInfo(equipmentModel.EquipmentId, "IconType", null);
                            // HD300のIconTypeは、0
                            if ((equipmentModel.EquipmentType == 4) ||
                                (equipmentModel.EquipmentType == 5) ||
                                ((equipmentModel.EquipmentType == 0) && (iconType == "HD300")))
                            {
                                // スーパレーザー仮想機器、バーチャル機器は対象からはずす
                                continue;
                            }

                            // OptionList is the list Program.Main builds from the licence
                            // registrations before the service runs.
                            if (equipmentModel.CatalogName == "VI") 
                            {
                                // VI連携機能　オプション無しの場合は対象からはずす
                                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VideoInsightIP) == false)
                                {
                                    continue;
                                }
                            }

                            //カメラ情報取得QueryCommand作成
                            CommandInfo queryCommand1 = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null);

                            // If the camera command cannot be created, the equipment is still
                            // added to _equipmentModels, but no cameras are added to its
                            // CameraList here.
                            if (queryCommand1.CommandStatus == CommandStatus.Success)
                            {
                                //カメラ情報取得QueryCommand作成結果を元にカメラ接続情報を取得する
                                ICameraInfo cameraInfo = (ICameraInfo)queryCommand1.Command;

                                Collection<CameraModel> cameraData = new Collection<CameraModel>();

                                // Only a return of 0 copies cameras. With any other value,
                                // CameraList keeps whatever the equipment list already put in it.
                                if (cameraInfo.GetCameraList(equipmentModel.EquipmentId, out cameraData) == 0)
                                {
                                    //CH別の機器情報構造体にカメラ接続情報を格納
                                    retCnt = 0;
                                    foreach (CameraModel cameraModel in cameraData)
                                    {
                                        //ネットワークマイクは対象外
                                        EquipmentType eqpType = EquipmentManager.Instance.GetEquipmentType(cameraModel.CatalogName, cameraModel.VersionNo);
                                        // Network microphones are not added to CameraList, so
                                        // their channels are never searched.
                                        if ("NetworkMic" != eqpType.GetInfo("Type"))
                                        {
                                            // CameraList is keyed by channel id. Workers build the
                                            // searched channel list from its keys, and look
                                            // cameras up by the channel taken from file names or
                                            // search results. Those lookups therefore depend on
                                            // the entries added here.
                                            equipmentModel.CameraList.Add(cameraModel.ChannelId, cameraModel);
                                            retCnt++;
                                        }
                                    }

                                    // Clearing the temporary collection leaves the CameraModel
                                    // objects alive, because CameraList still refers to them.
                                    cameraData.Clear();
                                }
                            }
                            _equipmentModels.Add(equipmentModel);
                        }
                        equipmentData.Clear();

                        if (_equipmentModels.Count > 0)
                        {
                            // One index fills both arrays, so slot i in _downloadEquipment,
                            // _collectStatus and _equipmentModels names the same equipment. The
                            // schedulers and workers pass only this slot index around.
                            int loop = 0;

                            //録画情報取得状態管理配列初期化
                            _downloadEquipment = new int[_equipmentModels.Count];
                            // _collectStatus also serves as the lock object for every status read
                            // and write. It is assigned only here, so every thread locks the same
                            // instance.
                            _collectStatus = new COLLECT_STATUS[_equipmentModels.Count];
                            foreach (EquipmentModel equipmentModel in _equipmentModels)
                            {
                                _downloadEquipment[loop] = equipmentModel.EquipmentId;
                                _collectStatus[loop].EquipmentStatus = 0; // Idol ステータス
                                _collectStatus[loop].RetryCount = 0;
                                loop++;
                            }

                            //録画情報取得スレッド管理初期化
                            _dictGetRecInfoThread = new Dictionary<int, Thread>();
                        }
                    }
                }

                // With no target equipment the service stops without the restart flag.
                if (_equipmentModels.Count <= 0)
                {
                    //対象機器が0台の時はタイムラインサーバを停止する
                    Stop();
                    // No loop thread has been started at this point. An unstarted thread reports
                    // ThreadState.Unstarted, which has neither the Background nor the
                    // WaitSleepJoin flag, so OnStop's wait loop ends at once.
                    return;
                }

                // Range and error rows for equipment no longer registered are purged before the
                // first cycle.
                unnecessaryDataDelete();

                // A single TimeLineInfo instance serves the whole seeding loop below.
                TimeLineInfo timeLineInfo = new TimeLineInfo();

                //録画情報取得済み範囲が無い機器は範囲を作成
                DateTime gmtDate = DateTime.UtcNow;
                // Every seeded row uses the same gmtDate, taken once before the loop, so all new
                // equipment starts from the same instant.
                foreach (EquipmentModel equipmentBaseModel in _equipmentModels)
                {
                    Collection<TimeLineColRangeModel> timeLineColRangeDatas;
                    timeLineInfo.SelectNewestTimeLineColRangeInfo(equipmentBaseModel.EquipmentId, out timeLineColRangeDatas);
                    // Equipment with no range row gets row 0 as an empty range at the current UTC
                    // time. Newest collection then starts from now, and past collection works
                    // backwards from it.
                    if (timeLineColRangeDatas == null)
                    {
                        timeLineInfo.AddTimeLineColRangeInfo(equipmentBaseModel.EquipmentId, 0, gmtDate, gmtDate);
                    }
                }


                // Background threads so that they do not keep the process alive.
                collectThread.IsBackground = true;
                // The collection thread runs one full recInfoCollect right away, before it begins
                // waiting for the interval.
                collectThread.Start();
                deleteThread.IsBackground = true;
                deleteThread.Start();
                lifeTimeThread.IsBackground = true;
                lifeTimeThread.Start();
            }
            catch (Exception ex)
            {
                // Start-up failures are written to the event log, APLog and Trace before the stop
                // is requested.
                writeEventLog("procStart() 初期処理エラー終了 ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "procStart() 初期処理エラー終了 ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString());

                Trace.WriteLine("TimeLineServerService procStart() 初期処理エラー終了 ex=" + ex.ToString());

                //サービス終了
                _errorStop = true;
                // Stop runs on the timer thread that called procStart. Because _errorStop is now
                // set, OnStop starts the restart helper after its wait for the loop threads.
                Stop();
            }
            // Also reached after the catch above, so this trace line does not by itself mean that
            // start-up succeeded. Only the zero-equipment return skips it.
            Trace.WriteLine("TimeLineServerService procStart() 初期処理終了 ");
        }
        #endregion


        /// <summary>
        /// 録画情報収集開始タイマイベント処理
        /// <param name="sender">タイマオブジェクト</param>
        /// <param name="e">タイマイベント引数</param>
        /// </summary>
        private void recInfoCollectTimer_OnTimedEvent(object sender, EventArgs e)
        {
            // One-shot: the timer is disabled before procStart, so initialization runs only once.
            recInfoCollectTimer.Enabled = false;

            // procStart runs on the timer's thread, so OnStart itself returns quickly while the
            // slower start-up work happens about a second later.
            procStart();
        }
         
        /// <summary>
        /// サービス強制停止検出タイマイベント処理
        /// <param name="sender">タイマオブジェクト</param>
        /// <param name="e">タイマイベント引数</param>
        /// </summary>
        private void quitTimer_OnTimedEvent(object sender, EventArgs e)
        {
            // Stop is called from a timer thread, because the worker threads that request it
            // cannot call it while OnStop waits on them.
            quitTimer.Enabled = false;
            //Window Service 強制停止
            Stop();
        }

        /// <summary>
        /// 起動時処理
        /// <param name="args">パラメータ配列</param>
        /// </summary>
        protected override void OnStart(string[] args)
        {
            Trace.WriteLine("TimeLineServerService OnStart() ●サービス開始● " + DateTime.Now.ToString());

			#region ResourceDBリカバリ時に、DB2更新がコールされるので、ASMTLのリカバリは別途で行う。
            // データベースバックアップファイルからの復元手続き
            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Lorvolin\\ASM300\\db" + "\\astldb.db";
            // Failures in the restore are swallowed by the empty catch, so start-up goes on with
            // or without a database file.
            try
            {
                // The restore runs only when the database file is missing. An existing file is
                // left as it is.
                if (!File.Exists(filePath))
                {
                    //32/64対応 wow64対応
                    string filePathPareWork = null;
                    // When the database file is missing, the service's own executable folder is
                    // found through WMI. Substring starts at 1 to skip the opening quote of the
                    // quoted PathName. The file is then copied from the backup folder there. Any
                    // failure, including no backup, is ignored.
                    ManagementClass mc = new ManagementClass("Win32_Service"); 
                    // Every Win32_Service instance is scanned, and the first one whose Name
                    // matches is used. If none matches, filePathPareWork stays null, the
                    // LastIndexOf call below throws, and the catch ignores that error.
                    foreach (ManagementObject obj in mc.GetInstances()) 
                    {
                        string name = obj["Name"].ToString();
                        if ((name != null) && (name.Equals("ASM300 Time Line Service")))
                        {
                            // PathName is the service's registered command line, with the
                            // executable path in quotes.
                            filePathPareWork = obj["PathName"].ToString();
                            break;
                        }
                    }
                    int idx = filePathPareWork.LastIndexOf('\\');
                    string filePathHead = filePathPareWork.Substring(1, idx);
                    string fileBackup = filePathHead + @"\backup" + @"\astldb.db";
                    // File.Copy is called without the overwrite flag. The target was just found
                    // missing, so there is nothing to overwrite.
                    System.IO.File.Copy(fileBackup, filePath);
                }
            }
            catch
            {
                //ファイル無し⇒スルー
            }

            //起動モジュール(ResourceDB)でデータベースファイルのリカバリをしているので、ここでは起動のみ行う。
            DBDatafileRecovery dbrecovery = new DBDatafileRecovery(DBDatafileRecovery.DBFileType.ASTLDB);
            int state = dbrecovery.State;
			#endregion


            try
            {
                //初期化処理を行うタイマ開始
                recInfoCollectTimer.Interval = 1000;
                // The first Elapsed event comes about one second after OnStart returns, and
                // procStart then runs on that timer thread.
                recInfoCollectTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                // Rethrowing makes OnStart fail, so the service does not report a successful
                // start.
                writeEventLog("OnStart() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "OnStart() ex.Message=" + ex.Message.ToString() +
                                          " ex.StackTrace=" + ex.StackTrace.ToString() +
                                          " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// 停止時処理
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                // Disabling the timer first means procStart never runs if OnStop arrives within
                // the first second. The loop threads then stay unstarted, and the wait below ends
                // at once.
                recInfoCollectTimer.Enabled = false;

                // endFlag is read by every loop and every worker between steps. Nothing in this
                // class sets it back to false, so collection does not resume in this process after
                // a stop.
                endFlag = true;
                bool chkCollectThread = false;
                bool chkDeleteThread = false;
                bool chkLifeTimeThread = false;

                // Polls without sleeping until none of the three threads' states has the
                // Background (4) or WaitSleepJoin (32) flag set.
                while (((chkCollectThread != true) || (chkDeleteThread != true)) || (chkLifeTimeThread != true))
                {
                    // ThreadState is cast to int so that single flags can be tested with a bit
                    // mask.
                    int statusCollectThread = (int)collectThread.ThreadState;
                    int statusDeleteThread = (int)deleteThread.ThreadState;
                    int statusLifeTimeThread = (int)lifeTimeThread.ThreadState;

                    if (((statusCollectThread & (int)System.Threading.ThreadState.Background) == 0) && ((statusCollectThread & (int)System.Threading.ThreadState.WaitSleepJoin) == 0))
                    {
                        chkCollectThread = true;
                    }

                    if (((statusDeleteThread & (int)System.Threading.ThreadState.Background) == 0) && ((statusDeleteThread & (int)System.Threading.ThreadState.WaitSleepJoin) == 0))
                    {
                        chkDeleteThread = true;
                    }

                    if (((statusLifeTimeThread & (int)System.Threading.ThreadState.Background) == 0) && ((statusLifeTimeThread & (int)System.Threading.ThreadState.WaitSleepJoin) == 0))
                    {
                        chkLifeTimeThread = true;
                    }
                }

                // Set when a worker or initialization failed. A restart helper is launched with
                // the quoted service name.
                if (_errorStop == true)
                {
                    //TimeLineService再起動プロセス起動
                    string folderName = ConstantManager.GetAssemblyPath();

                    // The restart helper is expected in the service assembly's folder. It gets the
                    // quoted service name as its only argument, and it is not waited for.
                    Process process = new Process();
                    process.StartInfo.FileName = String.Format("{0}\\asm300svRst.exe", folderName);
                    process.StartInfo.Arguments = TIMELINE_SERVER_SERVICE_NAME;

                    writeEventLog("OnStop() TimeLineService Restart proc Exec.", EventLogEntryType.Information);

                    process.Start();
                }

            }
            catch (Exception ex)
            {
                // OnStop errors are logged to both logs and rethrown to the service host.
                writeEventLog("OnStop() ex.Message=" + ex.Message.ToString() +
                                         " ex.StackTrace=" + ex.StackTrace.ToString() +
                                         " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "OnStop() ex.Message=" + ex.Message.ToString() +
                                         " ex.StackTrace=" + ex.StackTrace.ToString() +
                                         " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
            Trace.WriteLine("TimeLineServerService OnStop() ●サービス停止● " + DateTime.Now.ToString());
        }

        /// <summary>
        /// ライフタイム更新スレッドのメソッド
        /// </summary>
        private void lifeTimeSetCycle()
        {
            try
            {
                // The one-minute rhythm is measured with a Stopwatch, so changes to the wall clock
                // do not shift it.
                Stopwatch sw = new Stopwatch();
                sw.Reset();
                sw.Start();
                // endFlag is checked at least once per WAITTIME, so a stop is noticed within about
                // one second unless the loop is inside lifeTimeSet.
                while (endFlag == false)
                {
                    // The life time row is deleted and re-written roughly once a minute, while the
                    // service runs.
                    if (sw.ElapsedMilliseconds > (60 * 1000))
                    {
                        // Restarting the stopwatch before the write means the next minute counts
                        // from the start of this write, so a slow write does not delay later
                        // writes.
                        sw.Restart();
                        // The stamp is in UTC, like the range and error times.
                        lifeTimeSet(DateTime.UtcNow);
                    }
                    else
                    {
                        Thread.Sleep(WAITTIME);
                    }
                }
            }
            catch (Exception ex)
            {
                // lifeTimeSet rethrows its errors, so a failed write ends this loop for good and
                // leads to a stop and restart.
                writeEventLog("lifeTimeSetCycle() ex.Message=" + ex.Message.ToString() +
                                             " ex.StackTrace=" + ex.StackTrace.ToString() +
                                             " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "lifeTimeSetCycle() ex.Message=" + ex.Message.ToString() +
                                             " ex.StackTrace=" + ex.StackTrace.ToString() +
                                             " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                _errorStop = true;
                // Failures in the worker loops are not rethrown. They set the restart flag and
                // trigger the quit timer.
                quitTimer.Enabled = true;
            }
        }

        /// <summary>
        /// 録画情報収集スレッドのメソッド
        /// </summary>
        private void recInfoCollectCycle()
        {
            try
            {
                // collect starts false, so the first timed run after start-up includes the past
                // and retry steps.
                Stopwatch sw = new Stopwatch();
                bool collect = false;

                sw.Reset();
                sw.Start();

                // This first run is not timed against the interval, so its length does not affect
                // collect.
                recInfoCollect(collect);

                while (endFlag == false)
                {
                    // If a collection run itself took longer than the interval, collect is set for
                    // the next run. With skipGetPastN3n set to 1, that run then skips the
                    // past-data and retry steps.
                    if (sw.ElapsedMilliseconds > (_collectInterval * WAITTIME))
                    {
                        sw.Restart();
                        recInfoCollect(collect);
                        // The measured time includes the HalfInterval sleeps inside
                        // recInfoCollect. With the defaults, up to two 60 s sleeps already use 120
                        // of the 180 s interval, so a slow network soon makes collect true.
                        if (sw.ElapsedMilliseconds > (_collectInterval * WAITTIME))
                        {
                            collect = true;
                        }
                        else
                        {
                            collect = false;
                        }
                    }
                    else
                    {
                        Thread.Sleep(WAITTIME);
                    }
                }
            }
            catch (Exception ex)
            {
                // recInfoCollect rethrows, so any failed pass ends this loop and triggers a stop
                // with restart.
                writeEventLog("recInfoCollectCycle() ex.Message=" + ex.Message.ToString() +
                                             " ex.StackTrace=" + ex.StackTrace.ToString() +
                                             " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoCollectCycle() ex.Message=" + ex.Message.ToString() +
                                             " ex.StackTrace=" + ex.StackTrace.ToString() +
                                             " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                _errorStop = true;
                quitTimer.Enabled = true;
            }
        }

        /// <summary>
        /// 録画情報削除スレッドのメソッド
        /// </summary>
        private void recInfoDeleteCycle()
        {
            try
            {
                // The count check is timed with a Stopwatch, independent of the local-time test
                // used for daily expiry.
                Stopwatch sw = new Stopwatch();

                sw.Reset();
                sw.Start();

                while (endFlag == false)
                {
                    // Local machine time drives the daily expiry, while the range and error purges
                    // elsewhere use UTC.
                    DateTime dt = DateTime.Now;
                    DateTime delChkTime = new DateTime(dt.Year, dt.Month, dt.Day, 2, 0, 0);
                    // Expiry runs at most once per local calendar day, on the first check at or
                    // after 02:00. It deletes entries older than 02:00 minus the retention period.
                    // Between runs, the count check runs every _collectOverCheckInterval seconds.
                    if ((dtPrevDelCycle.Date < dt.Date) && (delChkTime <= dt))
                    {
                        // dtPrevDelCycle is updated before the delete runs, which marks today's
                        // expiry as done.
                        dtPrevDelCycle = DateTime.Now;
                        // With the default 120-day retention, the cutoff is today's 02:00 local
                        // time minus 120 days.
                        recInfoAutoDelete(delChkTime - _tsRetentionPeriod);
                    }
                    else if (sw.ElapsedMilliseconds > (_collectOverCheckInterval * WAITTIME))
                    {
                        sw.Restart();
                        // Runs only when no expiry is due. On the day's first check after 02:00,
                        // the count check therefore waits for a later iteration.
                        cntOverDelete();
                    }
                    else
                    {
                        Thread.Sleep(WAITTIME);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from recInfoAutoDelete or cntOverDelete end this loop and request a
                // stop with restart.
                writeEventLog("recInfoDeleteCycle() ex.Message=" + ex.Message.ToString() +
                                             " ex.StackTrace=" + ex.StackTrace.ToString() +
                                             " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoDeleteCycle() ex.Message=" + ex.Message.ToString() +
                                             " ex.StackTrace=" + ex.StackTrace.ToString() +
                                             " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                _errorStop = true;
                quitTimer.Enabled = true;
            }
        }

        /// <summary>
        /// 録画情報の取得メソッド
        /// <param name="collect">前回収集が周期を超えたか</param>
        /// </summary>
        private void recInfoCollect(bool collect)
        {
            try
            {
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoCollect() ★Start:" + DateTime.Now.ToString());

                // procStart does not start this thread when no equipment qualifies, so in practice
                // this runs with a filled list.
                if (_equipmentModels != null)
                {
                    //不要なデータの削除
                    unnecessaryPastDataDelete();
                    // endFlag is checked between every step so that OnStop is not held up by a
                    // full cycle.
                    if (endFlag == true) return;

                    //最新情報の取得処理
                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★最新データ収集開始:" + DateTime.Now.ToString());
                    // Newest pass, direction 0: each worker extends its equipment's newest range
                    // towards the current time, by at most one hour.
                    recInfoGet(0);
                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★最新データ収集完了:" + DateTime.Now.ToString());
                    if (endFlag == true) return;

                    //過去情報の取得
                    if (_skipGetPastN3n == 1 & collect == true) return;
                    // Waits HalfInterval seconds between the newest and past passes.
                    Thread.Sleep(_HalfInterval * WAITTIME);
                    if (endFlag == true) return;

                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★過去データ収集開始:" + DateTime.Now.ToString());
                    // Past pass, direction 1: each worker extends its equipment's newest range
                    // back by up to one hour.
                    recInfoGet(1);
                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★過去データ収集完了:" + DateTime.Now.ToString());
                    if (endFlag == true) return;

                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★エラーデータ収集開始:" + DateTime.Now.ToString());
                    // Retry pass: at most one queued error period per equipment is fetched again.
                    errorRecInfoGet();
                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★エラーデータ収集完了:" + DateTime.Now.ToString());
                }
            }
            catch (Exception ex)
            {
                writeEventLog("recInfoCollect() ex.Message=" + ex.Message.ToString() +
                                       " ex.StackTrace=" + ex.StackTrace.ToString() +
                                       " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoCollect() ex.Message=" + ex.Message.ToString() +
                                       " ex.StackTrace=" + ex.StackTrace.ToString() +
                                       " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                // The exception passes to recInfoCollectCycle, whose catch requests the stop.
                throw;
            }
            APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoCollect() ★End:" + DateTime.Now.ToString());
        }


        #region 録画情報保存ストアメソッド

        /// <summary>
        /// 不要な期間情報データベース登録データの削除
        /// </summary>
        private void unnecessaryDataDelete()
        {
            try
            {
                // Rows of equipment that is no longer collected are removed first. The remaining
                // rows are then purged by age and renumbered.
                unnecessaryEquipmentIdDataDelete();
                unnecessaryPastDataDelete();
            }
            catch (Exception ex)
            {
                // This catch writes only to the event log before rethrowing. The two called
                // methods already log to APLog themselves.
                writeEventLog("unnecessaryDataDelete ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                throw;
            }
        }

        /// <summary>
        /// 不要な機器IDに関するデータベース登録データを削除する
        /// </summary>
        private void unnecessaryEquipmentIdDataDelete()
        {
            try
            {
                TimeLineInfo timeLineInfo = new TimeLineInfo();

                Collection<TimeLineColRangeModel> timeLineColRangeDatas = new Collection<TimeLineColRangeModel>();

                int retCnt = 0;
                // A return of 0 means the list was read. Any other value skips the cleanup
                // entirely.
                retCnt = timeLineInfo.SelectTimeLineColRangeEquipmentIdListInfo(ref timeLineColRangeDatas);
                if (retCnt == 0)
                {
                    foreach (TimeLineColRangeModel timeLineColRangeData in timeLineColRangeDatas)
                    {
                        bool chkData = false;
                        // Equipment that procStart left out, such as virtual types or VI units
                        // without the option, is not in _equipmentModels. Its rows are therefore
                        // removed here too.
                        foreach (EquipmentModel equipmentData in _equipmentModels)
                        {
                            if (equipmentData.EquipmentId == timeLineColRangeData.EquipmentID)
                            {
                                chkData = true;
                                break;
                            }
                        }

                        if (chkData == false)
                        {
                            // RecNo -1 deletes every range row of that equipment.
                            timeLineInfo.DeleteTimeLineColRangeInfo(timeLineColRangeData.EquipmentID, -1);
                            // Error rows of that equipment are removed as well, so no retries are
                            // attempted for it.
                            timeLineInfo.DeleteTimeLineColErrorInfo2(timeLineColRangeData.EquipmentID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                writeEventLog("unnecessaryEquipmentIdDataDelete() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "unnecessaryEquipmentIdDataDelete() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// 過去の不要な期間情報データベース登録データの削除
        /// </summary>
        private void unnecessaryPastDataDelete()
        {
            try
            {
                TimeLineInfo timeLineInfo = new TimeLineInfo();
                // The age cutoff for both range rows and error rows is UTC now minus the retention
                // period.
                DateTime gmtDate = DateTime.UtcNow;
                Collection<TimeLineColRangeModel> timeLineColRangeDatas = new Collection<TimeLineColRangeModel>();

                int retCnt = 0;
                // Range rows older than now minus the retention period are removed first, which
                // can leave holes in RecNo.
                timeLineInfo.DeleteSpecificTimeLineColRangeInfo(gmtDate - _tsRetentionPeriod);

                foreach (EquipmentModel equipmentBaseModel in _equipmentModels)
                {
                    // RecNo -1 selects every range row of the equipment. The renumbering below
                    // depends on the rows coming back in ascending RecNo order.
                    retCnt = timeLineInfo.SelectTimeLineColRangeInfo(equipmentBaseModel.EquipmentId, -1, out timeLineColRangeDatas);
                    if (retCnt == 0)
                    {
                        int i = 0;
                        foreach (TimeLineColRangeModel timeLineColRangeData in timeLineColRangeDatas)
                        {
                            // Rows left after the purge are renumbered so that RecNo runs 0,1,2...
                            // with no holes. A row is re-added under the new number and then its
                            // old number is deleted. recInfoGetThread relies on RecNo-1 being the
                            // previous row.
                            if (i != timeLineColRangeData.RecNo)
                            {
                                // Worked example: rows 2, 3 and 5 remain after the purge. Row 2 is
                                // added as 0 and then 2 is deleted, row 3 becomes 1, and row 5
                                // becomes 2. Adding before deleting keeps each range present at
                                // every moment.
                                timeLineInfo.AddTimeLineColRangeInfo(timeLineColRangeData.EquipmentID,
                                                                 i,
                                                                 timeLineColRangeData.PeriodStart,
                                                                 timeLineColRangeData.PeriodEnd
                                                                 );
                                timeLineInfo.DeleteTimeLineColRangeInfo(timeLineColRangeData.EquipmentID, timeLineColRangeData.RecNo);
                            }
                            i++;
                        }
                    }
                }
                // Queued error periods older than the cutoff are dropped, so they are never
                // retried.
                timeLineInfo.DeleteSpecificTimeLineColErrorInfo(gmtDate - _tsRetentionPeriod);
            }
            catch (Exception ex)
            {
                // Rethrown to unnecessaryDataDelete at start-up, or to recInfoCollect in each
                // cycle.
                writeEventLog("unnecessaryPastDataDelete() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "unnecessaryPastDataDelete() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// 録画情報を収集する
        /// </summary>
        private void recInfoGet(int dir)
        {
            try
            {
                // The status array and dictionary are indexed by position in _equipmentModels and
                // _downloadEquipment, not by equipment id.
                _dictGetRecInfoThread.Clear();

                // 録画情報取得
                bool exec;
                // count is the slot index of the next equipment to start, not a running total.
                int count = 0;
                while (count < _downloadEquipment.Length)
                {
                    // Recounted from scratch under the lock on every iteration, so workers that
                    // have finished free their places at once.
                    int threadCount = 0;

                    if (endFlag == true) return;
                    // Only this thread changes the dictionary, but the statuses are written by the
                    // workers, so the scan happens under the status lock.
                    lock (_collectStatus)
                    {
                        //終了したスレッド格納用
                        Collection<int> eqId = new Collection<int>();
                        eqId.Clear();

                        // 各機器の状態をチェック
                        // 実行中のスレッド数をカウント
                        foreach (int eq in _dictGetRecInfoThread.Keys)
                        {
                            // Slots in Exec count toward the THREAD_MAX limit. Slots in DBWrite
                            // stay in the dictionary but do not count. Any other status means the
                            // thread has finished, so it is removed.
                            if (_collectStatus[eq].EquipmentStatus == 1) // Is EXEC
                            {
                                threadCount++;
                            }
                            else if (_collectStatus[eq].EquipmentStatus != 2)
                            {
                                eqId.Add(eq);
                            }
                        }

                        //終了したスレッドを削除する
                        foreach (int eq in eqId)
                        {
                            // Removal happens after the scan, because changing a Dictionary while
                            // enumerating its Keys throws InvalidOperationException.
                            _dictGetRecInfoThread.Remove(eq);
                        }
                    }

                    if (endFlag == true) return;

                    // While fewer than THREAD_MAX (10) workers are in Exec, the next slot starts.
                    // Otherwise this iteration waits and tries the same slot again.
                    if (threadCount < THREAD_MAX)
                    {
                        lock (_collectStatus)
                        {
                            // The slot is set to Exec before the thread starts. If it were set
                            // afterwards, a fast worker could write Comp first and then be
                            // overwritten with Exec, and the wait loop below would never end.
                            _collectStatus[count].EquipmentStatus = 1; // EXEC ステータス
                        }

                        try
                        {
                            Thread thread = new Thread(recInfoGetThread);
                            // Carries the slot index and the pass direction to the worker.
                            TimeLineColPaternModel paternData = new TimeLineColPaternModel(count, dir);
                            thread.IsBackground = true;
                            thread.Start(paternData);

                            Thread getThread = null;
                            // The thread is recorded under its slot only when no entry exists yet.
                            // An existing entry for the slot is kept.
                            if (!_dictGetRecInfoThread.TryGetValue(count, out getThread))
                            {
                                _dictGetRecInfoThread.Add(count, thread);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A thread that cannot start marks its slot Error and sets endFlag.
                            // That ends this pass and, through endFlag, every loop and worker.
                            // quitTimer is not enabled on this path.
                            lock (_collectStatus)
                            {
                                _collectStatus[count].EquipmentStatus = (int)CollectStatus.Error;
                            }
                            endFlag = true;

                            writeEventLog("recInfoGet() collect thread start Error. ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                            APLog.Print("TimeLineServerService recInfoGet()", APLog.LogLevel.Fatal, "collect thread start Error. ex=" + ex.ToString());
                            return;
                        }
                    }
                    else
                    {
                        // Half-second pause before the running count is checked again.
                        Thread.Sleep(500);
                        // When all THREAD_MAX slots are busy, the decrement cancels the increment
                        // below, so the same equipment index is tried again after 500 ms.
                        count--;
                    }
                    count++;
                }

                //全スレッドの録画情報取得が終わるのを待つ
                exec = false;
                // The pass is over only when no slot is Exec or DBWrite. Stop requests are checked
                // every 500 ms.
                while (exec == false)
                {
                    // The pass waits here until every slot has left Exec and DBWrite. A slot stuck
                    // in Exec holds the pass until endFlag is set.
                    exec = true;
                    if (endFlag == true) return;

                    Thread.Sleep(500);
                    lock (_collectStatus)
                    {
                        for (int i = 0; i < _collectStatus.Count(); i++)
                        {
                            if ((_collectStatus[i].EquipmentStatus == 1) || (_collectStatus[i].EquipmentStatus == 2))
                            {
                                exec = false; // 未完了のスレッド発見
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrown to recInfoCollect.
                writeEventLog("recInfoGet() ex.Message=" + ex.Message.ToString() +
                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoGet() ex.Message=" + ex.Message.ToString() +
                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// エラー録画情報を収集する
        /// </summary>
        private void errorRecInfoGet()
        {
            try
            {
                TimeLineInfo timeLineInfo = new TimeLineInfo();
                // Counts equipment with at least one queued period. With none, the method returns
                // before its HalfInterval sleep.
                int errorCnt = 0;
                //コントロール初期化処理
                Collection<TimeLineColErrorResult> timeLineColErrorResultData = new Collection<TimeLineColErrorResult>();
                Collection<TimeLineColErrorResult> dataTemp = new Collection<TimeLineColErrorResult>();
                // Entries left from the previous pass are dropped, because the error pass tracks
                // only its own threads.
                _dictGetRecInfoThread.Clear();

                // 録画情報取得
                bool exec;
                int count = 0;
                int retCnt = 0;

                //データベースから機器毎のエラー情報取得
                for (count = 0; count < _downloadEquipment.Length; count++)
                {
                    retCnt = 0;
                    // Only the first returned row, dataTemp[0], is retried in this pass. Equipment
                    // with several queued periods therefore gets one of them handled per cycle.
                    retCnt = timeLineInfo.SelectTimeLineColErrorInfo(_downloadEquipment[count], out dataTemp);
                    if ((retCnt == 0) && (dataTemp.Count() > 0))
                    {
                        timeLineColErrorResultData.Add(dataTemp[0]);
                        errorCnt++;
                    }
                    else
                    {
                        // A placeholder with EquipmentId 0 keeps timeLineColErrorResultData
                        // aligned with the slot indexes. An EquipmentId of 0 means there is
                        // nothing to retry for that slot.
                        TimeLineColErrorResult errorData = new TimeLineColErrorResult();
                        errorData.EquipmentId = 0;
                        timeLineColErrorResultData.Add(errorData);
                    }
                }

                if (errorCnt <= 0)
                {
                    return;
                }

                // A HalfInterval pause separates the past pass from the retries.
                Thread.Sleep(_HalfInterval * WAITTIME);
                if (endFlag == true) return;

                // Every slot is reset to Idle before retries start. This way only the threads
                // started here are waited on.
                lock (_collectStatus)
                {
                    for (int i = 0; i < _collectStatus.Count(); i++)
                    {
                        _collectStatus[i].EquipmentStatus = 0;
                        _collectStatus[i].RetryCount = 0;
                    }
                }

                // Same scheduling as in recInfoGet, except that only slots with a queued period
                // get a thread.
                count = 0;
                while (count < _downloadEquipment.Length)
                {
                    int threadCount = 0;

                    if (endFlag == true) return;
                    lock (_collectStatus)
                    {
                        //終了したスレッド格納用
                        Collection<int> eqId = new Collection<int>();
                        eqId.Clear();

                        // 各機器の状態をチェック
                        // 実行中のスレッド数をカウント
                        foreach (int eq in _dictGetRecInfoThread.Keys)
                        {
                            if (_collectStatus[eq].EquipmentStatus == 1) // Is EXEC
                            {
                                threadCount++;
                            }
                            else if (_collectStatus[eq].EquipmentStatus != 2)
                            {
                                eqId.Add(eq);
                            }
                        }

                        //終了したスレッドを削除する
                        foreach (int eq in eqId)
                        {
                            _dictGetRecInfoThread.Remove(eq);
                        }
                    }

                    if (endFlag == true) return;

                    if (threadCount < THREAD_MAX)
                    {
                        // エラーレコードがある機器のみ再取得する
                        if (timeLineColErrorResultData[count].EquipmentId != 0)
                        {
                            lock (_collectStatus)
                            {
                                // Set before Start for the same reason as in recInfoGet: a fast
                                // worker's final status must not be overwritten by Exec
                                // afterwards.
                                _collectStatus[count].EquipmentStatus = 1; // EXEC ステータス
                            }

                            try
                            {
                                Thread thread = new Thread(errorRecInfoGetThread);
                                // GenerateTime is the key the worker uses to delete the queued
                                // row. The period bounds are the UTC times to fetch again.
                                TimeLineErrorColPaternModel paternData = new TimeLineErrorColPaternModel(
                                                                    count,
                                                                    timeLineColErrorResultData[count].GenerateTime,
                                                                    timeLineColErrorResultData[count].EquipmentId,
                                                                    timeLineColErrorResultData[count].PeriodStart,
                                                                    timeLineColErrorResultData[count].PeriodEnd
                                                                    );
                                thread.IsBackground = true;
                                thread.Start(paternData);

                                Thread getThread = null;
                                if (!_dictGetRecInfoThread.TryGetValue(count, out getThread))
                                {
                                    _dictGetRecInfoThread.Add(count, thread);
                                }
                            }
                            catch (Exception ex)
                            {
                                lock (_collectStatus)
                                {
                                    _collectStatus[count].EquipmentStatus = (int)CollectStatus.Error;
                                }
                                // As in recInfoGet, a failed start sets endFlag and ends the pass
                                // without enabling quitTimer.
                                endFlag = true;

                                writeEventLog("recInfoGet() collect thread start Error. ex.Message=" + ex.Message.ToString() +
                                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                                Trace.WriteLine("TimeLineServerService recInfoGet() collect thread start Error. ex=" + ex.ToString());
                                return;
                            }
                        }
                    }
                    else
                    {
                        Thread.Sleep(500);
                        // Cancels the increment below, so the same slot is tried again after the
                        // pause.
                        count--;
                    }
                    count++;
                }

                //全スレッドの録画情報取得が終わるのを待つ
                exec = false;
                while (exec == false)
                {
                    // A worker that is still writing in DBWrite does not hold up this wait.
                    exec = true;
                    if (endFlag == true) return;

                    Thread.Sleep(500);
                    lock (_collectStatus)
                    {
                        for (int i = 0; i < _collectStatus.Count(); i++)
                        {
                            // Unlike recInfoGet, this wait only looks at Exec.
                            if (_collectStatus[i].EquipmentStatus == 1) // Is EXEC
                            {
                                exec = false; // 未完了のスレッド発見
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrown to recInfoCollect.
                writeEventLog("errorRecInfoGet() ex.Message=" + ex.Message.ToString() +
                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "errorRecInfoGet() ex.Message=" + ex.Message.ToString() +
                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// 夏時刻チェック
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="equipIdx"></param>
        /// <param name="offset"></param>
        /// <returns>true:夏時刻,false:通常時刻</returns>
        private bool summerTimeCheck(DateTime dt, int equipIdx, TimeSpan offset)
        {
            DateTime onDate;
            DateTime offDate;
            // One hour, taken off each off time before the comparison.
            TimeSpan addTsp = new TimeSpan(1, 0, 0);
            try
            {
                // The ten on/off pairs are device-local times. Subtracting the offset in minutes
                // turns them into UTC for comparison with dt. The off time is taken one hour
                // earlier, because the local clock has already moved back by then. For example,
                // with an offset of 540 and on/off 2024-03-10 02:00 / 11-03 02:00 local, summer
                // runs 03-09 17:00 to 11-02 16:00 UTC. Pairs with either side null are skipped.
                if ((_equipmentModels[equipIdx].SummerOnDateTime1 != null) && (_equipmentModels[equipIdx].SummerOffDateTime1 != null))
                {
                    onDate = _equipmentModels[equipIdx].SummerOnDateTime1.Value - offset;
                    offDate = _equipmentModels[equipIdx].SummerOffDateTime1.Value - offset - addTsp;
                    if ((onDate <= dt) && (dt <= offDate))
                    {
                        return true;
                    }
                }
                // Pairs are tested in order from 1 to 10. The first pair that contains dt returns
                // true, and later pairs are not examined.
                if ((_equipmentModels[equipIdx].SummerOnDateTime2 != null) && (_equipmentModels[equipIdx].SummerOffDateTime2 != null))
                {
                    onDate = _equipmentModels[equipIdx].SummerOnDateTime2.Value - offset;
                    offDate = _equipmentModels[equipIdx].SummerOffDateTime2.Value - offset - addTsp;
                    if ((onDate <= dt) && (dt <= offDate))
                    {
                        return true;
                    }
                }
                if ((_equipmentModels[equipIdx].SummerOnDateTime3 != null) && (_equipmentModels[equipIdx].SummerOffDateTime3 != null))
                {
                    onDate = _equipmentModels[equipIdx].SummerOnDateTime3.Value - offset;
                    offDate = _equipmentModels[equipIdx].SummerOffDateTime3.Value - offset - addTsp;
                    if ((onDate <= dt) && (dt <= offDate))
                    {
                        return true;
                    }
                }
                if ((_equipmentModels[equipIdx].SummerOnDateTime4 != null) && (_equipmentModels[equipIdx].SummerOffDateTime4 != null))
                {
                    onDate = _equipmentModels[equipIdx].SummerOnDateTime4.Value - offset;
                    offDate = _equipmentModels[equipIdx].SummerOffDateTime4.Value - offset - addTsp;
                    if ((onDate <= dt) && (dt <= offDate))
                    {
                        return true;
                    }
                }
                if ((_equipmentModels[equipIdx].SummerOnDateTime5 != null) && (_equipmentModels[equipIdx].SummerOffDateTime5 != null))
                {
                    onDate = _equipmentModels[equipIdx].SummerOnDateTime5.Value - offset;
                    offDate = _equipmentModels[equipIdx].SummerOffDateTime5.Value - offset - addTsp;
                    if ((onDate <= dt) && (dt <= offDate))
                    {
                        return true;
                    }
                }
                if ((_equipmentModels[equipIdx].SummerOnDateTime6 != null) && (_equipmentModels[equipIdx].SummerOffDateTime6 != null))
                {
                    onDate = _equipmentModels[equipIdx].SummerOnDateTime6.Value - offset;
                    offDate = _equipmentModels[equipIdx].SummerOffDateTime6.Value - offset - addTsp;
                    if ((onDate <= dt) && (dt <= offDate))
                    {
                        return true;
                    }
                }
                if ((_equipmentModels[equipIdx].SummerOnDateTime7 != null) && (_equipmentModels[equipIdx].SummerOffDateTime7 != null))
                {
                    onDate = _equipmentModels[equipIdx].SummerOnDateTime7.Value - offset;
                    offDate = _equipmentModels[equipIdx].SummerOffDateTime7.Value - offset - addTsp;
                    if ((onDate <= dt) && (dt <= offDate))
                    {
                        return true;
                    }
                }
                if ((_equipmentModels[equipIdx].SummerOnDateTime8 != null) && (_equipmentModels[equipIdx].SummerOffDateTime8 != null))
                {
                    onDate = _equipmentModels[equipIdx].SummerOnDateTime8.Value - offset;
                    offDate = _equipmentModels[equipIdx].SummerOffDateTime8.Value - offset - addTsp;
                    if ((onDate <= dt) && (dt <= offDate))
                    {
                        return true;
                    }
                }
                if ((_equipmentModels[equipIdx].SummerOnDateTime9 != null) && (_equipmentModels[equipIdx].SummerOffDateTime9 != null))
                {
                    onDate = _equipmentModels[equipIdx].SummerOnDateTime9.Value - offset;
                    offDate = _equipmentModels[equipIdx].SummerOffDateTime9.Value - offset - addTsp;
                    if ((onDate <= dt) && (dt <= offDate))
                    {
                        return true;
                    }
                }
                if ((_equipmentModels[equipIdx].SummerOnDateTime10 != null) && (_equipmentModels[equipIdx].SummerOffDateTime10 != null))
                {
                    onDate = _equipmentModels[equipIdx].SummerOnDateTime10.Value - offset;
                    offDate = _equipmentModels[equipIdx].SummerOffDateTime10.Value - offset - addTsp;
                    if ((onDate <= dt) && (dt <= offDate))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                writeEventLog("summerTimeCheck() ex.Message=" + ex.Message.ToString() +
                                         " ex.StackTrace=" + ex.StackTrace.ToString() +
                                         " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "summerTimeCheck() ex.Message=" + ex.Message.ToString() +
                                         " ex.StackTrace=" + ex.StackTrace.ToString() +
                                         " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                // An equipIdx outside _equipmentModels throws here, and the error passes to the
                // worker's catch.
                throw;
            }

                //サマータイムでない
                return false;
        }

        /// <summary>
        /// 録画情報収集処理ワーカースレッドから起動されるメソッド
        /// </summary>
        private void recInfoGetThread(object obj)
        {
            try
            {
                // Starts as 1, the failure code. Both the search path and the download path
                // overwrite it before it is checked.
                int ret = 1;
                // Set from the Download command below. It lists the file names for the window,
                // even for recorders whose records are then found through a search API.
                Lorvolin.Bus.Asx.Logic.Equipments.IFtpDownload ftpDownloadComponent = null;

                // The slot index selects the entry in _equipmentModels, _downloadEquipment and
                // _collectStatus. dir is 0 for the newest pass and 1 for the past pass.
                TimeLineColPaternModel imagePaternData = (TimeLineColPaternModel)obj;
                int idx = imagePaternData.Idx;
                int dir = imagePaternData.Dir;

                Collection<String> downloadFileNameList;
                Collection<String> asr500ResultList;

                // These are created inside the fetch loop only for search-based recorders. For
                // file-based recorders both stay null.
                UserEvAPI evAPI = null;
                LibVIAPILight viAPI = null;

                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★" + _equipmentModels[idx].CatalogName + "データ収集開始:" + DateTime.Now.ToString());

                //ダウンロードQueryCommand作成
                CommandInfo queryCommand = EquipmentManager.Instance.QueryCommand(_downloadEquipment[idx], COMMAND_TYPE_DOWNLOAD, null);
                // Without a download command the slot is marked complete and nothing is fetched.
                if (queryCommand.CommandStatus == CommandStatus.Success)
                {
                    ftpDownloadComponent = (Lorvolin.Bus.Asx.Logic.Equipments.IFtpDownload)queryCommand.Command;
                }
                else
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }

                //録画情報取得済み期間情報取得
                TimeLineInfo timeLineInfo = new TimeLineInfo();
                Collection<TimeLineColRangeModel> timeLineColRangeResult = new Collection<TimeLineColRangeModel>();
                // The row at index 0 of this result is the range that both passes extend.
                timeLineInfo.SelectNewestTimeLineColRangeInfo(_equipmentModels[idx].EquipmentId, out timeLineColRangeResult);
                // A failed read marks the slot done without fetching anything and without queuing
                // an error period.
                if (timeLineColRangeResult == null)
                {
                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoGetThread() <SelectNewestTimeLineColRangeInfo() Error> EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString());
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }
                //最新取得済み録画情報取得済み範囲保持
                _newestTimeLineColRangeDatas.Clear();
                // This field is shared by all workers. getDebugInfoString adds it to error logs,
                // so the log shows the rows of whichever worker assigned it last.
                _newestTimeLineColRangeDatas = timeLineColRangeResult;

                TimeLineColRangeModel timeLineColRangeData = timeLineColRangeResult[0];
                timeLineColRangeResult.Clear();

                TimeLineColRangeModel chkPerTimeLineColRangeData;
                // Row 0 has no previous row, so an empty model stands in for it.
                if (timeLineColRangeData.RecNo > 0)
                {
                    // Loads the row just before the newest one. Its end is the previous range end
                    // that the past pass checks for overlap.
                    timeLineInfo.SelectTimeLineColRangeInfo(_equipmentModels[idx].EquipmentId, (timeLineColRangeData.RecNo - 1), out timeLineColRangeResult);
                    if (timeLineColRangeResult == null)
                    {
                        APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoGetThread() <SelectTimeLineColRangeInfo() Error> EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString());
                        lock (_collectStatus)
                        {
                            _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                        }
                        return;
                    }
                    chkPerTimeLineColRangeData = timeLineColRangeResult[0];
                    timeLineColRangeResult.Clear();
                }
                else
                {
                    // The empty model only serves as scratch space for the newest pass. The
                    // overlap check in the past pass requires RecNo > 0, so its default times are
                    // not compared.
                    chkPerTimeLineColRangeData = new TimeLineColRangeModel();
                }

                // Every early exit sets Comp, so recInfoGet's wait loop can finish.
                if (endFlag == true)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }

                //取得範囲算出
                TimeSpan byte_hour = new TimeSpan(1, 0, 0);
                // timeLineColRange holds the UTC window to fetch, while timeLineColRangeData keeps
                // the stored row, which is written back at the end.
                TimeLineColRangeModel timeLineColRange = new TimeLineColRangeModel();
                Collection<TimeLineInfoModel> timeLineInfoData = new Collection<TimeLineInfoModel>();
                // The three flags drive the final range update. modTbl means the newest window was
                // capped at one hour and needs a new row. chkPeriodStart means the past window
                // reached the retention limit. chkPeriodEnd means the past window met the previous
                // row and the two rows must be merged.
                bool modTbl = false;
                bool chkPeriodStart = false;
                bool chkPeriodEnd = false;
                if (dir == 0)
                {
                    // The newest window starts at the stored end and runs to the current UTC time.
                    timeLineColRange.PeriodStart = timeLineColRangeData.PeriodEnd;
                    timeLineColRange.PeriodEnd = DateTime.UtcNow;

                    // When the stored end equals now, there is nothing to fetch.
                    if (timeLineColRange.PeriodStart == timeLineColRange.PeriodEnd)
                    {
                        APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoGetThread() Nop. EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString()
                                        + " start=" + timeLineColRange.PeriodStart.ToString()
                                        + " end=" + timeLineColRange.PeriodEnd.ToString()
                                       );
                        lock (_collectStatus)
                        {
                            _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp; // end ステータス
                        }
                        return;
                    }

                    // A newest-data pass never covers more than one hour. For example, with a
                    // stored PeriodEnd of 10:00 and a current time of 13:20, it collects
                    // 12:20–13:20 and sets modTbl. A new range row is then added, and the
                    // 10:00–12:20 gap stays between the two rows for past collection to fill.
                    if ((timeLineColRange.PeriodEnd - byte_hour) > timeLineColRange.PeriodStart)
                    {
                        modTbl = true;
                        timeLineColRange.PeriodStart = timeLineColRange.PeriodEnd - byte_hour;
                    }
                    timeLineInfoData.Clear();
                }
                else
                {
                    // A past-data pass steps back one hour from the newest row's PeriodStart. It
                    // is clamped so it never reaches further back than the row's PeriodEnd minus
                    // the retention period.
                    timeLineColRange.PeriodStart = timeLineColRangeData.PeriodStart - byte_hour;
                    // The past window ends where the row currently begins. For example, a row
                    // spanning 08:00–12:00 gives a window of 07:00–08:00.
                    timeLineColRange.PeriodEnd = timeLineColRangeData.PeriodStart;
                    if (timeLineColRange.PeriodStart < timeLineColRangeData.PeriodEnd - _tsRetentionPeriod)
                    {
                        chkPeriodStart = true;
                        timeLineColRange.PeriodStart = timeLineColRangeData.PeriodEnd - _tsRetentionPeriod;
                    }

                    // Once the clamp leaves nothing to fetch, the row's start is written at the
                    // retention limit and the thread ends without contacting the device.
                    if (timeLineColRange.PeriodStart >= timeLineColRange.PeriodEnd)
                    {
                        timeLineInfo.UpdateTimeLineColRangeInfo(timeLineColRangeData.EquipmentID, timeLineColRangeData.RecNo, timeLineColRange.PeriodStart, timeLineColRangeData.PeriodEnd);
                        APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoGetThread() Nop.  EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString()
                                        + " start=" + timeLineColRange.PeriodStart.ToString()
                                        + " end=" + timeLineColRange.PeriodEnd.ToString()
                                       );
                        lock (_collectStatus)
                        {
                            _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp; // end ステータス
                        }
                        return;
                    }

                    // The row's start is moved back in memory only. The database changes only in
                    // the range update at the end of this method.
                    timeLineColRangeData.PeriodStart = timeLineColRange.PeriodStart;
                    // If the backward step overlaps the previous row, which ends at
                    // chkPerTimeLineColRangeData.PeriodEnd, the fetch starts at that end instead.
                    // The two rows are merged after the data is written.
                    if ((timeLineColRangeData.RecNo > 0) && (timeLineColRangeData.PeriodStart < chkPerTimeLineColRangeData.PeriodEnd))
                    {
                        chkPeriodEnd = true;
                        timeLineColRange.PeriodStart = chkPerTimeLineColRangeData.PeriodEnd;
                    }
                    timeLineInfoData.Clear();
                }

                if (endFlag == true)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }


                AsDateTime startDate;
                AsDateTime endDate;

                // For this catalog, TimeZone is an index into timeZoneInfos, which
                // getEquipmentTimeZoneInfo turns into a TimeZoneInfo.
                if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                {
                    TimeZoneInfo setEquipmentTimeZoneInfo = getEquipmentTimeZoneInfo(_equipmentModels[idx].TimeZone);
                    //データがサマータイムかどうか分からないのでUTCオフセットを取得
                    TimeSpan utcOffset = setEquipmentTimeZoneInfo.GetUtcOffset(timeLineColRange.PeriodStart);

                    // Rebuilt with DateTimeKind.Utc, so IsDaylightSavingTime treats the value as a
                    // UTC instant and not as a time in the device zone. Milliseconds are dropped.
                    DateTime parseData = new DateTime(timeLineColRange.PeriodStart.Year,
                                                      timeLineColRange.PeriodStart.Month,
                                                      timeLineColRange.PeriodStart.Day,
                                                      timeLineColRange.PeriodStart.Hour,
                                                      timeLineColRange.PeriodStart.Minute,
                                                      timeLineColRange.PeriodStart.Second,
                                                      DateTimeKind.Utc);
                    bool summertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(parseData);
                    int localToGmtOffset = 0;
                    if (summertime)
                    {
                        // The device is handed its standard offset, not the current one.
                        // GetUtcOffset already includes the summer hour, so one hour is taken off
                        // when summer time applies. For example, a UTC offset of -7h in summer
                        // gives (-7-1)*60 = -480 minutes.
                        localToGmtOffset = (utcOffset.Hours - 1) * 60 + utcOffset.Minutes;
                    }
                    else
                    {
                        localToGmtOffset = utcOffset.Hours * 60 + utcOffset.Minutes;
                    }
                    // AsDateTime receives the UTC time, the offset in minutes and the summer flag.
                    startDate = new AsDateTime(timeLineColRange.PeriodStart, localToGmtOffset, summertime);


                    DateTime parseData2 = new DateTime(timeLineColRange.PeriodEnd.Year,
                                                       timeLineColRange.PeriodEnd.Month,
                                                       timeLineColRange.PeriodEnd.Day,
                                                       timeLineColRange.PeriodEnd.Hour,
                                                       timeLineColRange.PeriodEnd.Minute,
                                                       timeLineColRange.PeriodEnd.Second,
                                                       DateTimeKind.Utc);
                    // The end gets its own summer flag, but reuses the offset computed for the
                    // start.
                    summertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(parseData2);
                    endDate = new AsDateTime(timeLineColRange.PeriodEnd, localToGmtOffset, summertime);
                }
                else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                {
                    // VideoInsight devices store the offset in minutes directly in TimeZone. The
                    // summer flag comes only from TimeZoneArea, and is false when that is null or
                    // empty.
                    int localToGmtOffset = _equipmentModels[idx].TimeZone;
                    DateTime parseData = new DateTime(timeLineColRange.PeriodStart.Year,
                                                      timeLineColRange.PeriodStart.Month,
                                                      timeLineColRange.PeriodStart.Day,
                                                      timeLineColRange.PeriodStart.Hour,
                                                      timeLineColRange.PeriodStart.Minute,
                                                      timeLineColRange.PeriodStart.Second,
                                                      DateTimeKind.Utc);
                    bool summertime = false;
                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                    {
                        // An id the machine does not know throws here. The worker then ends
                        // through its outer catch, which requests a restart.
                        TimeZoneInfo setEquipmentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                        summertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(parseData);
                    }
                    startDate = new AsDateTime(timeLineColRange.PeriodStart, localToGmtOffset, summertime);

                    DateTime parseData2 = new DateTime(timeLineColRange.PeriodEnd.Year,
                                                       timeLineColRange.PeriodEnd.Month,
                                                       timeLineColRange.PeriodEnd.Day,
                                                       timeLineColRange.PeriodEnd.Hour,
                                                       timeLineColRange.PeriodEnd.Minute,
                                                       timeLineColRange.PeriodEnd.Second,
                                                       DateTimeKind.Utc);
                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                    {
                        TimeZoneInfo setEquipmentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                        summertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(parseData2);
                    }
                    endDate = new AsDateTime(timeLineColRange.PeriodEnd, localToGmtOffset, summertime);
                }
                else
                {
                    // Other devices use the minute offset together with the device's own
                    // summer-time table, checked through summerTimeCheck.
                    int localToGmtOffset = _equipmentModels[idx].TimeZone;
                    // TimeZone holds minutes ahead of UTC for these recorders. For example, 540
                    // gives a nine-hour offset.
                    TimeSpan byteUtcOffset = new TimeSpan(0, localToGmtOffset, 0);
                    // The summer status of each end is judged from the device's own ten on/off
                    // pairs.
                    bool summertime = summerTimeCheck(timeLineColRange.PeriodStart, idx, byteUtcOffset);
                    startDate = new AsDateTime(timeLineColRange.PeriodStart, localToGmtOffset, summertime);

                    summertime = summerTimeCheck(timeLineColRange.PeriodEnd, idx, byteUtcOffset);
                    endDate = new AsDateTime(timeLineColRange.PeriodEnd, localToGmtOffset, summertime);
                }

                #region 夏時刻切り替わり時の取得範囲補正
                // When the device-local span of the range differs from its UTC span, a summer-time
                // switch falls inside it. The range is then replaced by the single whole UTC hour
                // that holds the start, keeping the start's offset and summer flag. For example, a
                // start at 01:40 UTC gives 01:00–02:00 UTC. Later cycles pick up the remaining
                // part.
                if ((endDate.LocalTime) - (startDate.LocalTime) != (timeLineColRange.PeriodEnd - timeLineColRange.PeriodStart))
                {
                    try
                    {
                        // Minutes and seconds are dropped from the start's UTC time, which gives
                        // the whole hour.
                        DateTime startUtcTime = new DateTime(startDate.Gmt.Year,
                                                             startDate.Gmt.Month,
                                                             startDate.Gmt.Day,
                                                             startDate.Gmt.Hour, 0, 0);       // 分、秒、ms クリア

                        //夏時刻切り替わり検出
                        DateTime endUtcTime = new DateTime(startDate.Gmt.Year,
                                                           startDate.Gmt.Month,
                                                           startDate.Gmt.Day,
                                                           startDate.Gmt.Hour, 0, 0);       // 分、秒、ms クリア

                        //夏時刻から通常時刻/通常から夏時刻へ変わる場合
                        endUtcTime = endUtcTime.AddHours(1);

                        // Both ends reuse the start's offset and summer flag, so the narrowed hour
                        // is described consistently.
                        AsDateTime startTmpDate = new AsDateTime(startUtcTime, startDate.TimeZone, startDate.Summertime);
                        AsDateTime endTmpDate = new AsDateTime(endUtcTime, startDate.TimeZone, startDate.Summertime);

                        startDate = startTmpDate;
                        endDate = endTmpDate;
                    }
                    catch (Exception ex)
                    {
                        // After logging, the worker goes on with the uncorrected dates, while
                        // quitTimer stops the service.
                        writeEventLog("recInfoGetThread() サマータイム時取得範囲補正処理 " +
                                              " 範囲開始=" + timeLineColRange.PeriodStart.ToString() +
                                              " 範囲終了=" + timeLineColRange.PeriodEnd.ToString() +
                                              " ST開始=" + startDate.Gmt.ToString() +
                                              " ST終了=" + endDate.Gmt.ToString() +
                                              " ex.Message=" + ex.Message.ToString() +
                                              " ex.StackTrace=" + ex.StackTrace.ToString() +
                                              " ex.Source=" + ex.Source.ToString() + getDebugInfoString(),
                            EventLogEntryType.Information);
                        APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoGetThread() サマータイム時取得範囲補正処理 " +
                                              " 範囲開始=" + timeLineColRange.PeriodStart.ToString() +
                                              " 範囲終了=" + timeLineColRange.PeriodEnd.ToString() +
                                              " ST開始=" + startDate.Gmt.ToString() +
                                              " ST終了=" + endDate.Gmt.ToString() +
                                              " ex.Message=" + ex.Message.ToString() +
                                              " ex.StackTrace=" + ex.StackTrace.ToString() +
                                              " ex.Source=" + ex.Source.ToString() + getDebugInfoString());

                        _errorStop = true;
                        quitTimer.Enabled = true;
                    }
                }
                #endregion


                // For newest-data collection, if the hour before the start was summer time and the
                // start is not, the start moves back one hour, so the hour around the switch back
                // is searched again.
                if (dir == 0)
                {
                    TimeSpan byteHour = new TimeSpan(1, 0, 0);
                    AsDateTime tempDate = new AsDateTime(startDate.Gmt - byteHour, startDate.TimeZone, startDate.Summertime);
                    if (tempDate.Summertime != startDate.Summertime)
                    {
                        if (tempDate.Summertime)
                        {
                            startDate = new AsDateTime(startDate.Gmt - byteHour, startDate.TimeZone, startDate.Summertime);
                        }
                    }
                }

                if (endFlag == true)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }


                //機種に合わせてファイルダウンロード方式を揃える
                if (_equipmentModels[idx].EquipmentType == 0)
                {
                    //ファイルダウンロード方式を取得する(HTTP or FTP)
                    string orderStr = COMMAND_TYPE_DOWNLOAD;
                    // HTTP download is chosen when HSMode is 1 or the HttpDownload setting is
                    // nonzero, and only if the equipment offers the HttpDownload command.
                    // Otherwise the Download command is used.
                    if ((ConstantManager.Instance.GetAsString("HSMode") == "1")
                        || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                    {
                        if (EquipmentManager.Instance.IsQueryCommand(_equipmentModels[idx].EquipmentId, COMMAND_TYPE_HTTP_DOWNLOAD) == true)
                        {
                            orderStr = COMMAND_TYPE_HTTP_DOWNLOAD;
                        }
                    }

                    //ダウンロードQueryCommand作成
                    CommandInfo queryCommand2 = EquipmentManager.Instance.QueryCommand(_equipmentModels[idx].EquipmentId, orderStr);

                    if (queryCommand2.CommandStatus == CommandStatus.Success)
                    {
                        _downLoadComponent = (Lorvolin.Bus.Asx.Logic.Equipments.IFtpDownload)queryCommand2.Command;
                    }
                }
                else
                {
                    // Equipment of another type is only logged. The worker still goes on to fetch
                    // with the Download component obtained earlier.
                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoGetThread() Equipment Type Error. EquipmentType=" + _equipmentModels[idx].EquipmentType.ToString());
                }

                // Every camera channel of the device is searched in one request.
                int[] setChannelIdData = new int[_equipmentModels[idx].CameraList.Count];

                // CameraList.Keys is read by index, so the channel ids come in the list's key
                // order.
                for (int i = 0; i < _equipmentModels[idx].CameraList.Count; i++)
                {
                    setChannelIdData[i] = _equipmentModels[idx].CameraList.Keys[i];
                }

                if (endFlag == true)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }


                if (ftpDownloadComponent != null)
                {
                    downloadFileNameList = new Collection<string>();
                    downloadFileNameList.Clear();
                    // The returned names cover the requested channels and window. dir is passed
                    // through to the component unchanged.
                    downloadFileNameList = ftpDownloadComponent.GetDownloadInfoFileNames(
                        setChannelIdData,
                        startDate,
                        endDate,
                        dir,
                        EXTENSION.N3R
                    );

                    asr500ResultList = new Collection<string>();
                    asr500ResultList.Clear();

                    bool errorFileDL = false;
                    // The loop body runs once, and the break at its end leaves it. The breaks
                    // inside only leave the per-result loops.
                    while (true)
                    {
                        if (_equipmentModels[idx].DispCatalogName == "WV-ASR500"
                                || _equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                        {
                            //機器情報取得
                            EquipmentModel equipmentInfoModel;
                            // Address, port and login are read again through EquipmentInfo for
                            // each fetch, rather than taken from the cached model.
                            EquipmentInfo equipmentInfo = new EquipmentInfo();
                            equipmentInfo.GetEquipmentInfo(_equipmentModels[idx].EquipmentId, out equipmentInfoModel);
                            equipmentInfo.Dispose();
                            equipmentInfo = null;

                            if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                            {
                                //---------------------------------
                                // evAPIインスタンス生成
                                evAPI = new UserEvAPI();
                                evAPI.IPAddr = equipmentInfoModel.IPAddress;
                                evAPI.Port = (ushort)equipmentInfoModel.HttpPortNo;
                                evAPI.UserName = equipmentInfoModel.EquipmentLoginId;
                                evAPI.Password = equipmentInfoModel.EquipmentLoginPass;
                                //------------------------------
                            }
                            else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                            {
                                //---------------------------------
                                // viAPIインスタンス生成
                                viAPI = new LibVIAPILight();
                                viAPI.IPAddr = equipmentInfoModel.IPAddress;
                                viAPI.Port = (ushort)equipmentInfoModel.HttpPortNo;
                                viAPI.UserName = equipmentInfoModel.EquipmentLoginId;
                                viAPI.Password = equipmentInfoModel.EquipmentLoginPass;
                                // SearchResultFilterEndTime comes from the ConstantManager setting
                                // of the same name.
                                viAPI.SearchResultFilterEndTime = ConstantManager.Instance.GetAsInt("SearchResultFilterEndTime");
                                //------------------------------
                            }

                            // Fills asr500ResultList with one text line per record and returns 0,
                            // 1 or 3. The file name arrays it uses are [ThreadStatic], so
                            // concurrent workers each keep their own copies.
                            ret = StartRecordSearch(downloadFileNameList, _tmpPathName, idx, ref asr500ResultList, ref evAPI, ref viAPI);
                            
                            // VideoInsight results carry the AllocID in the first comma field.
                            // This is swapped for the matching channel id, so that CameraList[Ch]
                            // can be looked up later.
                            if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                            {
                                //VIの場合 割当IDをチャンネルIDに置き換える
                                if ((asr500ResultList == null) && (asr500ResultList.Count == 0))
                                {
                                }
                                else
                                {
                                    for (int i = 0; i < asr500ResultList.Count; i++)
                                    {
                                        // Example: a line starting "7," where the camera with
                                        // AllocID 7 has ChannelId 3 becomes "3," followed by the
                                        // rest of the line. A line whose number matches no camera
                                        // keeps its text.
                                        int index = asr500ResultList[i].IndexOf(",");
                                        string number = asr500ResultList[i].Substring(0, index);

                                        if (number.Length > 0)
                                        {
                                            foreach (KeyValuePair<int, CameraModel> ca in _equipmentModels[idx].CameraList)
                                            {
                                                if (ca.Value.AllocID == int.Parse(number))
                                                {
                                                    asr500ResultList[i] = ca.Value.ChannelId.ToString() + asr500ResultList[i].Substring(asr500ResultList[i].IndexOf(","));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Each API object is closed and disposed after one fetch. A new one is
                            // made for the next fetch.
                            if (evAPI != null)
                            {
                                evAPI.Close();
                                evAPI.Dispose();
                            }
                            if (viAPI != null)
                            {
                                viAPI.Close();
                                viAPI.Dispose();
                            }
                        }
                        else
                        {
                            //通常の場合
                            ret = ftpDownloadComponent.SvStartDownloadFiles(
                                        downloadFileNameList,
                                        _tmpPathName,
                                        false,
                                        false,
                                        false
                                        );
                        }

						#region 取得エラー時の範囲格納
                        // A failed search or download queues the whole start–end period in the
                        // error table for later retry. It still continues to the write step with
                        // whatever was converted.
                        if (ret == 1)
                        {
                            APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(SearchOrFileDLError):" + DateTime.Now.ToString());
                            // Search results from a failed run are discarded, so only the error
                            // row records this window.
                            asr500ResultList.Clear();
                            DateTime setGmtDate; //宣言と初期化処理コード分離
                            setGmtDate = new DateTime();
                            setGmtDate = DateTime.UtcNow;
                            // The error row is keyed by the current UTC time. It holds the
                            // window's UTC bounds after any summer-time narrowing.
                            timeLineInfo.AddTimeLineColErrorInfo(setGmtDate, _equipmentModels[idx].EquipmentId, startDate.Gmt, endDate.Gmt);
                        }
						#endregion
						
                        if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                        {
                            for (int i = 0; i < asr500ResultList.Count; i++)
                            {
                                TimeLineInfoModel timeLineDbData = new TimeLineInfoModel();

                                bool convRet = convertTimeLineDataFromAsr500Result(asr500ResultList[i], ref timeLineDbData);
                                if (convRet == true)
                                {
                                    // Search-based records store the HTTP port, while file-based
                                    // records store the FTP port.
                                    timeLineDbData.IpAddress = _equipmentModels[idx].IPAddress;
                                    timeLineDbData.Port = _equipmentModels[idx].HttpPortNo;
                                    timeLineDbData.EquipmentId = _equipmentModels[idx].EquipmentId;
                                    // The camera is looked up by the channel parsed from the
                                    // result line.
                                    timeLineDbData.CameraId = _equipmentModels[idx].CameraList[timeLineDbData.Ch].CameraId;

                                    // The device zone is resolved again for every result line.
                                    TimeZoneInfo setEquipmentTimeZoneInfo = getEquipmentTimeZoneInfo(_equipmentModels[idx].TimeZone);
                                    // Tzn is built as signed hours plus minutes. For example,
                                    // +09:00 gives "+09" + "00" = "+0900", and -03:30 gives "-03"
                                    // + "30" ("00;00;00" drops the minus sign).
                                    timeLineDbData.Tzn = setEquipmentTimeZoneInfo.BaseUtcOffset.Hours.ToString("+00;-00;00");
                                    timeLineDbData.Tzn += setEquipmentTimeZoneInfo.BaseUtcOffset.Minutes.ToString("00;00;00");

                                    DateTime parseData = new DateTime(timeLineDbData.Start.Year,
                                                                      timeLineDbData.Start.Month,
                                                                      timeLineDbData.Start.Day,
                                                                      timeLineDbData.Start.Hour,
                                                                      timeLineDbData.Start.Minute,
                                                                      timeLineDbData.Start.Second,
                                                                      DateTimeKind.Utc);
                                    bool setSummertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(parseData);
                                    TimeSpan Summertime;
                                    if (setSummertime)
                                    {
                                        Summertime = new TimeSpan(1, 0, 0);
                                        // Dst is "S" in summer time and a single space otherwise,
                                        // matching the one-character field parsed from record
                                        // files.
                                        timeLineDbData.Dst = "S";
                                    }
                                    else
                                    {
                                        Summertime = new TimeSpan(0, 0, 0);
                                        timeLineDbData.Dst = " ";
                                    }

                                    // Search results arrive in UTC. Adding the standard offset
                                    // plus one hour when summer time applies at the start time
                                    // stores them in device-local time. Fin uses the start's
                                    // summer flag.
                                    timeLineDbData.Start += (setEquipmentTimeZoneInfo.BaseUtcOffset + Summertime);
                                    timeLineDbData.Fin += (setEquipmentTimeZoneInfo.BaseUtcOffset + Summertime);

                                    timeLineInfoData.Add(timeLineDbData);
                                }
                                else
                                {
                                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(SearchDataError):" + DateTime.Now.ToString());
                                    errorFileDL = true;
                                    // Leaving the loop keeps the entries already converted. They
                                    // are still written below.
                                    break;
                                }
                            }
                        }
                        else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                        {
                            for (int i = 0; i < asr500ResultList.Count; i++)
                            {
                                TimeLineInfoModel timeLineDbData = new TimeLineInfoModel();

                                bool convRet = convertTimeLineDataFromAsr500ResultForVI(asr500ResultList[i], ref timeLineDbData);
                                if (convRet == true)
                                {
                                    timeLineDbData.IpAddress = _equipmentModels[idx].IPAddress;
                                    timeLineDbData.Port = _equipmentModels[idx].HttpPortNo;
                                    timeLineDbData.EquipmentId = _equipmentModels[idx].EquipmentId;
                                    timeLineDbData.CameraId = _equipmentModels[idx].CameraList[timeLineDbData.Ch].CameraId;

                                    //機器情報から機器のタイムゾーン定義を取得する。
                                    TimeSpan setEquipmentTimeZoneInfo = new TimeSpan(0, _equipmentModels[idx].TimeZone, 0);
                                    // Example: 540 minutes gives Hours 9 and Minutes 0, so Tzn
                                    // becomes "+0900". An offset of -210 gives "-03" and "30", so
                                    // Tzn becomes "-0330".
                                    timeLineDbData.Tzn = setEquipmentTimeZoneInfo.Hours.ToString("+00;-00;00");
                                    timeLineDbData.Tzn += setEquipmentTimeZoneInfo.Minutes.ToString("00;00;00");

                                    DateTime parseData = new DateTime(timeLineDbData.Start.Year,
                                                                      timeLineDbData.Start.Month,
                                                                      timeLineDbData.Start.Day,
                                                                      timeLineDbData.Start.Hour,
                                                                      timeLineDbData.Start.Minute,
                                                                      timeLineDbData.Start.Second,
                                                                      DateTimeKind.Utc);

                                    //VIの場合、サマータイム対応している
                                    bool setSummertime = false;
                                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                                    {
                                        // For VI lines, the summer flag comes from the
                                        // TimeZoneArea zone at the line's start time.
                                        TimeZoneInfo tzi = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                                        setSummertime = tzi.IsDaylightSavingTime(parseData);
                                    }

                                    TimeSpan Summertime;
                                    if (setSummertime)
                                    {
                                        Summertime = new TimeSpan(1, 0, 0);
                                        timeLineDbData.Dst = "S";
                                    }
                                    else
                                    {
                                        Summertime = new TimeSpan(0, 0, 0);
                                        timeLineDbData.Dst = " ";
                                    }
                                    // Local time is the UTC result plus the minute offset, plus
                                    // one more hour when summer time applies.
                                    timeLineDbData.Start += (setEquipmentTimeZoneInfo + Summertime);
                                    timeLineDbData.Fin += (setEquipmentTimeZoneInfo + Summertime);

                                    timeLineInfoData.Add(timeLineDbData);
                                }
                                else
                                {
                                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(SearchDataError):" + DateTime.Now.ToString());
                                    errorFileDL = true;
                                    break;
                                }
                            }
                        }

                        //通常の場合
                        else
                        {
                            // Downloaded files are read from _tmpPathName under the names the
                            // component returned.
                            for (int i = 0; i < downloadFileNameList.Count(); i++)
                            {
                                //録画情報からタイムラインデータに変換
                                string tgtFilePath = _tmpPathName + "/" + downloadFileNameList[i];
                                // The extension chooses the parser. Files that are neither .n3n
                                // nor .h3n convert nothing and are kept.
                                string ext = tgtFilePath.Substring(tgtFilePath.LastIndexOf("."));
                                StreamReader sr = null;

                                // A FileNotFoundException skips the file without flagging an
                                // error. Any other exception deletes the file and flags the
                                // window.
                                try
                                {
                                    bool convRet = false;

                                    // The channel number is the text between the third-last and
                                    // second-last underscores of the downloaded file path.
                                    int len = tgtFilePath.LastIndexOf("_");
                                    int len2 = tgtFilePath.LastIndexOf("_", (len - 1));
                                    int len3 = tgtFilePath.LastIndexOf("_", (len2 - 1));
                                    len3++;
                                    // Example: for a path ending "a_12_b_c.n3n", the text between
                                    // the third-last and second-last underscores is "12", so ch is
                                    // 12.
                                    int ch = int.Parse(tgtFilePath.Substring(len3, (len2 - len3)));

                                    // Record files are read as Shift_JIS, one record per line. The
                                    // first line that fails to convert stops the file, and the
                                    // file is then kept.
                                    sr = new StreamReader(tgtFilePath, System.Text.Encoding.GetEncoding("Shift_JIS"));
                                    // Cleared for each file. The lines are appended without
                                    // separators.
                                    _recInfoFileData = "";
                                    string recInfoData;

                                    while ((recInfoData = sr.ReadLine()) != null)
                                    {
                                        // The raw file text is kept in a field so
                                        // getDebugInfoString can add it to error logs.
                                        _recInfoFileData += recInfoData;

                                        Trace.WriteLine("TimeLineServerService 録画情報□" + recInfoData + "□");

                                        TimeLineInfoModel timeLineDbData = new TimeLineInfoModel();

                                        timeLineDbData.IpAddress = _equipmentModels[idx].IPAddress;
                                        timeLineDbData.Port = _equipmentModels[idx].FtpPortNo;
                                        timeLineDbData.Ch = ch;
                                        timeLineDbData.EquipmentId = _equipmentModels[idx].EquipmentId;
                                        // A channel that is not in CameraList throws here, and the
                                        // catch below treats that as a read error.
                                        timeLineDbData.CameraId = _equipmentModels[idx].CameraList[ch].CameraId;

                                        // The extension comparison is exact, so an upper-case
                                        // extension matches neither parser.
                                        if (ext == ".n3n")
                                        {
                                            convRet = convertTimeLineDataFromN3n(recInfoData, _equipmentModels[idx].DispCatalogName, ref timeLineDbData);
                                        }
                                        else if (ext == ".h3n")
                                        {
                                            convRet = convertTimeLineDataFromH3n(recInfoData, ref timeLineDbData);
                                        }

                                        if (convRet == true)
                                        {
                                            timeLineInfoData.Add(timeLineDbData);
                                        }
                                        else
                                        {
                                            APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(FileDataError):" + DateTime.Now.ToString());
                                            writeEventLog(tgtFilePath + " Recording information is damaged.", EventLogEntryType.Information);

                                            errorFileDL = true;
                                            break;
                                        }
                                    }
                                    // The reader is closed before the file is deleted, so the
                                    // delete does not fail on an open handle.
                                    sr.Close();
                                    // Only fully converted files are deleted. Damaged files stay
                                    // in the tmp folder until the next service start.
                                    if (convRet == true)
                                    {
                                        //ファイル削除
                                        System.IO.File.Delete(tgtFilePath);
                                    }
                                }
                                catch (System.IO.FileNotFoundException)
                                {
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, ex.ToString());

                                    if (sr != null)
                                    {
                                        // Closed first so that the delete below can remove the
                                        // file.
                                        sr.Close();
                                    }

                                    // On any other read error the file is deleted and the period
                                    // is queued for retry.
                                    System.IO.File.Delete(tgtFilePath);

                                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(FileError1):" + DateTime.Now.ToString());
                                    // There is no break here, so the next file in the list is
                                    // still processed.
                                    errorFileDL = true;
                                }
                            }
                        }

                        // A download or search failure (ret 1) was already queued as an error
                        // range above. Here only conversion failures add one, so a period is never
                        // queued twice.
                        if ((errorFileDL == true) && (ret != 1))
                        {
                            //TimeLineColErrorテーブルにデータ格納
                            DateTime setGmtTime; //宣言と初期化コード分離
                            setGmtTime = new DateTime();
                            setGmtTime = DateTime.UtcNow;

                            timeLineInfo.AddTimeLineColErrorInfo(setGmtTime, _equipmentModels[idx].EquipmentId, startDate.Gmt, endDate.Gmt);
                        }

                        break;
                    }

                    // Logged once per window when either the fetch or a conversion failed.
                    if ((ret == 1) || (errorFileDL == true))
                    {
                        APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★" + _equipmentModels[idx].CatalogName + "ダウンロード失敗(リトライ込み):" + DateTime.Now.ToString() +
                                              "(EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString() + " : " + startDate.ToString() + " - " + endDate.ToString() +
                                              ")");

                        writeEventLog("The recording information acquisition skip by acquisition error. (EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString() + " : " + startDate.ToString() + " - " + endDate.ToString() +
                                      ")",
                                      EventLogEntryType.Information);
                    }

                }
                else
                {
                    // Without a download component, the slot is marked done without writing
                    // entries or changing the range.
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    return;
                }

                lock (_collectStatus)
                {
                    // DBWrite keeps this slot counted as busy by recInfoGet while rows are
                    // written. That scheduler removes finished threads only when the status is
                    // neither Exec nor DBWrite.
                    _collectStatus[idx].EquipmentStatus = (int)CollectStatus.DBWrite;
                }


                // A stop requested at this point skips the database write and leaves the range row
                // unchanged.
                if (endFlag == true)
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp; // end ステータス
                    }
                    return;
                }


                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoGetThread()　★★機器ID:" + _equipmentModels[idx].EquipmentId.ToString() +
                                 " / 登録件数:" + timeLineInfoData.Count.ToString());

                //収集した録画情報をデータベースに登録
                foreach (TimeLineInfoModel timeLineDbData in timeLineInfoData)
                {
                    // One lookup per entry, keyed by equipment, camera, start and event.
                    Collection<TimeLineInfoModel> timeLineInfoModels = timeLineInfo.SelectTimeLineInfo(timeLineDbData.EquipmentId, timeLineDbData.CameraId, timeLineDbData.Start, timeLineDbData.Event);

                    // Entries keyed by equipment, camera, start and event are only rewritten when
                    // the new Fin is later, so an entry still recording grows. An entry with an
                    // equal or shorter Fin is left alone.
                    if (timeLineInfoModels.Count > 0)
                    {
                        if (timeLineInfoModels[0].Fin < timeLineDbData.Fin)
                        {
                            timeLineInfo.UpdateTimeLineInfo(
                                timeLineDbData.IpAddress,
                                timeLineDbData.Port,
                                timeLineDbData.Ch,
                                timeLineDbData.EquipmentId,
                                timeLineDbData.CameraId,
                                timeLineDbData.Start,
                                timeLineDbData.Fin,
                                timeLineDbData.Tzn,
                                timeLineDbData.Interval,
                                timeLineDbData.Dst,
                                timeLineDbData.Event,
                                timeLineDbData.Format,
                                timeLineDbData.Quality,
                                timeLineDbData.Rate,
                                timeLineDbData.Ftext,
                                timeLineDbData.Alm,
                                timeLineDbData.Av);
                        }
                    }
                    else
                    {
                        // Entries that are not found are inserted with every parsed field.
                        timeLineInfo.AddTimeLineInfo(
                            timeLineDbData.IpAddress,
                            timeLineDbData.Port,
                            timeLineDbData.Ch,
                            timeLineDbData.EquipmentId,
                            timeLineDbData.CameraId,
                            timeLineDbData.Start,
                            timeLineDbData.Fin,
                            timeLineDbData.Tzn,
                            timeLineDbData.Interval,
                            timeLineDbData.Dst,
                            timeLineDbData.Event,
                            timeLineDbData.Format,
                            timeLineDbData.Quality,
                            timeLineDbData.Rate,
                            timeLineDbData.Ftext,
                            timeLineDbData.Alm,
                            timeLineDbData.Av);
                    }

                }

                //範囲情報テーブルの更新
                if (dir == 0)
                {
                    // With modTbl set, a new row with RecNo+1 is added for the capped hour, so the
                    // older row's PeriodEnd still marks where the gap begins. Otherwise the
                    // current row is just extended to the new end.
                    if (modTbl == true)
                    {
                        // Example: row 4 ends at 10:00 and the capped window is 12:20–13:20. A new
                        // row 5 is added for 12:20–13:20, and row 4 stays as it was.
                        chkPerTimeLineColRangeData.EquipmentID = timeLineColRangeData.EquipmentID;
                        chkPerTimeLineColRangeData.RecNo = timeLineColRangeData.RecNo;
                        chkPerTimeLineColRangeData.PeriodStart = timeLineColRangeData.PeriodStart;
                        chkPerTimeLineColRangeData.PeriodEnd = timeLineColRangeData.PeriodEnd;
                        timeLineColRangeData.EquipmentID = chkPerTimeLineColRangeData.EquipmentID;
                        timeLineColRangeData.RecNo = chkPerTimeLineColRangeData.RecNo + 1;
                        timeLineColRangeData.PeriodStart = timeLineColRange.PeriodStart;
                        timeLineColRangeData.PeriodEnd = timeLineColRange.PeriodEnd;

                        timeLineInfo.AddTimeLineColRangeInfo(
                            timeLineColRangeData.EquipmentID,
                            timeLineColRangeData.RecNo,
                            timeLineColRangeData.PeriodStart,
                            timeLineColRangeData.PeriodEnd);
                    }
                    else
                    {
                        // Example: a row spanning 09:00–12:00 with a current time of 12:30 becomes
                        // 09:00–12:30.
                        timeLineColRangeData.PeriodEnd = timeLineColRange.PeriodEnd;
                        timeLineInfo.UpdateTimeLineColRangeInfo(timeLineColRangeData.EquipmentID, timeLineColRangeData.RecNo, timeLineColRangeData.PeriodStart, timeLineColRangeData.PeriodEnd);
                    }
                }
                else
                {
                    // When the retention clamp was hit, this row becomes row 0 and every higher
                    // RecNo is deleted. Nothing older than the limit is collected afterwards.
                    if (chkPeriodStart == true)
                    {
                        if (timeLineColRangeData.RecNo >= 0)
                        {
                            // The newest row's span is written into row 0, and rows from its RecNo
                            // down to 1 are deleted. For example, RecNo 3 writes row 0 and then
                            // deletes rows 3, 2 and 1.
                            timeLineInfo.UpdateTimeLineColRangeInfo(timeLineColRangeData.EquipmentID, 0, timeLineColRangeData.PeriodStart, timeLineColRangeData.PeriodEnd);

                            int i = timeLineColRangeData.RecNo;
                            for (; i > 0; i--)
                            {
                                timeLineInfo.DeleteTimeLineColRangeInfo(timeLineColRangeData.EquipmentID, i);
                            }
                        }
                        else
                        {
                            timeLineInfo.UpdateTimeLineColRangeInfo(timeLineColRangeData.EquipmentID, timeLineColRangeData.RecNo, timeLineColRangeData.PeriodStart, timeLineColRangeData.PeriodEnd);
                        }
                    }
                    else if (chkPeriodEnd == true)
                    {
                        // Example: the previous row is 04:00–07:30 and this row is 08:00–12:00.
                        // The window 07:00–08:00 was cut to 07:30–08:00. The previous row then
                        // becomes 04:00–12:00, and this row is deleted.
                        chkPerTimeLineColRangeData.PeriodEnd = timeLineColRangeData.PeriodEnd;
                        if (chkPerTimeLineColRangeData.PeriodStart > timeLineColRangeData.PeriodEnd)
                        {
                            chkPerTimeLineColRangeData.PeriodStart = timeLineColRangeData.PeriodStart;
                        }
                        timeLineInfo.UpdateTimeLineColRangeInfo(chkPerTimeLineColRangeData.EquipmentID, chkPerTimeLineColRangeData.RecNo, chkPerTimeLineColRangeData.PeriodStart, chkPerTimeLineColRangeData.PeriodEnd); //範囲まとめ
                        timeLineInfo.DeleteTimeLineColRangeInfo(timeLineColRangeData.EquipmentID, timeLineColRangeData.RecNo); //範囲情報削除
                    }
                    else
                    {

                        // Plain past step: the row's start moves back by the window, for example
                        // from 08:00 to 07:00.
                        timeLineInfo.UpdateTimeLineColRangeInfo(timeLineColRangeData.EquipmentID, timeLineColRangeData.RecNo, timeLineColRangeData.PeriodStart, timeLineColRangeData.PeriodEnd);
                    }
                }

				#region 録画情報取得完了を機器ステータスに設定
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "★★★" + _equipmentModels[idx].CatalogName + "データ収集完了 機器ID:" + _equipmentModels[idx].EquipmentId.ToString());
                lock (_collectStatus)
                {
                    _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp; // end ステータス
                }						
				#endregion
            }
            catch (Exception ex)
            {
                // The slot's status is left as it was, Exec or DBWrite. The pass's wait loop
                // therefore keeps waiting until the stop sets endFlag.
                writeEventLog("recInfoGetThread() ex.Message=" + ex.Message.ToString() +
                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoGetThread() ex.Message=" + ex.Message.ToString() +
                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString());

                _errorStop = true;
                quitTimer.Enabled = true;
            }
            return;
        }

        /// <summary>
        /// エラー時の録画情報収集処理スレッドから起動されるメソッド
        /// </summary>
        private void errorRecInfoGetThread(object obj)
        {
            try
            {
                int ret = 1;
                // Shared by all files of this window. After one file fails, later files are opened
                // but their lines are skipped, and the files are kept on disk.
                bool errorFileDL = false;
                Lorvolin.Bus.Asx.Logic.Equipments.IFtpDownload ftpDownloadComponent = null;

                TimeLineErrorColPaternModel imagePaternData = (TimeLineErrorColPaternModel)obj;
                int idx = imagePaternData.Idx;
                // The queued equipment id is used for the download command and the error rows,
                // while the slot index selects the equipment model.
                int equipId = imagePaternData.EquipmentId;
                // GenerateTime identifies the queued row to delete when the retry finishes.
                DateTime genTime = imagePaternData.GenerateTime;
                DateTime periodStart = imagePaternData.PeriodStart;
                DateTime periodEnd = imagePaternData.PeriodEnd;

                Collection<String> downloadFileNameList;
                Collection<String> asr500ResultList;

                TimeLineInfo timeLineInfo = new TimeLineInfo();
                Collection<TimeLineInfoModel> timeLineInfoData = new Collection<TimeLineInfoModel>();

                AsDateTime startDate;
                AsDateTime endDate;

                UserEvAPI evAPI = null;
                LibVIAPILight viAPI = null;


                // Progress here is written with Trace, while recInfoGetThread uses APLog.
                Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "データ収集開始:" + DateTime.Now.ToString());

                //ダウンロードQueryCommand作成
                CommandInfo queryCommand = EquipmentManager.Instance.QueryCommand(equipId, COMMAND_TYPE_DOWNLOAD, null);

                if (queryCommand.CommandStatus == CommandStatus.Success)
                {
                    ftpDownloadComponent = (Lorvolin.Bus.Asx.Logic.Equipments.IFtpDownload)queryCommand.Command;
                }
                else
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    // Without a download command the error row is dropped, so the retry is not
                    // repeated every cycle.
                    timeLineInfo.DeleteTimeLineColErrorInfo(genTime, equipId);
                    return;
                }


                // Returns without setting Comp, so the slot stays in Exec. errorRecInfoGet's wait
                // loop also returns once endFlag is set, so it does not stall on this slot.
                if (endFlag == true) return;

                //夏時刻判定
                if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                {
                    // Offsets and summer flags are built the same way as in recInfoGetThread, here
                    // for the queued period.
                    TimeZoneInfo setEquipmentTimeZoneInfo = getEquipmentTimeZoneInfo(_equipmentModels[idx].TimeZone);
                    //データがサマータイムかどうか分からないのでUTCオフセットを取得
                    TimeSpan utcOffset = setEquipmentTimeZoneInfo.GetUtcOffset(periodStart);

                    DateTime parseData = new DateTime(periodStart.Year,
                                                      periodStart.Month,
                                                      periodStart.Day,
                                                      periodStart.Hour,
                                                      periodStart.Minute,
                                                      periodStart.Second,
                                                      DateTimeKind.Utc);
                    bool summertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(parseData);
                    int localToGmtOffset = 0;
                    if (summertime)
                    {
                        localToGmtOffset = (utcOffset.Hours - 1) * 60 + utcOffset.Minutes;
                    }
                    else
                    {
                        localToGmtOffset = utcOffset.Hours * 60 + utcOffset.Minutes;
                    }
                    startDate = new AsDateTime(periodStart, localToGmtOffset, summertime);


                    DateTime parseData2 = new DateTime(periodEnd.Year,
                                                       periodEnd.Month,
                                                       periodEnd.Day,
                                                       periodEnd.Hour,
                                                       periodEnd.Minute,
                                                       periodEnd.Second,
                                                       DateTimeKind.Utc);
                    summertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(parseData2);
                    endDate = new AsDateTime(periodEnd, localToGmtOffset, summertime);
                }
                else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                {
                    // As in the normal pass, VI recorders take the minute offset from TimeZone and
                    // the summer flag from TimeZoneArea.
                    int localToGmtOffset = _equipmentModels[idx].TimeZone;
                    DateTime parseData = new DateTime(periodStart.Year,
                                                      periodStart.Month,
                                                      periodStart.Day,
                                                      periodStart.Hour,
                                                      periodStart.Minute,
                                                      periodStart.Second,
                                                      DateTimeKind.Utc);
                    bool summertime = false;
                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                    {
                        TimeZoneInfo setEquipmentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                        summertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(parseData);
                    }
                    startDate = new AsDateTime(periodStart, localToGmtOffset, summertime);

                    DateTime parseData2 = new DateTime(periodEnd.Year,
                                                       periodEnd.Month,
                                                       periodEnd.Day,
                                                       periodEnd.Hour,
                                                       periodEnd.Minute,
                                                       periodEnd.Second,
                                                       DateTimeKind.Utc);
                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                    {
                        TimeZoneInfo setEquipmentTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                        summertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(parseData2);
                    }
                    endDate = new AsDateTime(periodEnd, localToGmtOffset, summertime);
                }
                else
                {
                    // Other recorders use their own summer table through summerTimeCheck, exactly
                    // as in the normal pass.
                    int localToGmtOffset = _equipmentModels[idx].TimeZone;
                    TimeSpan byteUtcOffset = new TimeSpan(0, localToGmtOffset, 0);
                    bool summertime = summerTimeCheck(periodStart, idx, byteUtcOffset);
                    startDate = new AsDateTime(periodStart, localToGmtOffset, summertime);

                    summertime = summerTimeCheck(periodEnd, idx, byteUtcOffset);
                    endDate = new AsDateTime(periodEnd, localToGmtOffset, summertime);
                }

                #region 夏時刻切り替わり時の取得範囲補正
                // The same one-hour narrowing as in recInfoGetThread can apply here. Only that
                // hour is fetched, and after a successful fetch the queued row for the whole
                // period is deleted below.
                if ((endDate.LocalTime) - (startDate.LocalTime) != (periodEnd - periodStart))
                {
                    try
                    {
                        DateTime startUtcTime = new DateTime(startDate.Gmt.Year,
                                                             startDate.Gmt.Month,
                                                             startDate.Gmt.Day,
                                                             startDate.Gmt.Hour, 0, 0);       // 分、秒、ms クリア
                        //夏時刻切り替わり検出
                        DateTime endUtcTime = new DateTime(startDate.Gmt.Year,
                                                           startDate.Gmt.Month,
                                                           startDate.Gmt.Day,
                                                           startDate.Gmt.Hour, 0, 0);       // 分、秒、ms クリア

                        //夏時刻から通常時刻/通常から夏時刻へ変わる場合
                        endUtcTime = endUtcTime.AddHours(1);

                        AsDateTime startTmpDate = new AsDateTime(startUtcTime, startDate.TimeZone, startDate.Summertime);
                        AsDateTime endTmpDate = new AsDateTime(endUtcTime, startDate.TimeZone, startDate.Summertime);

                        startDate = startTmpDate;
                        endDate = endTmpDate;
                    }
                    catch (Exception ex)
                    {
                        writeEventLog("recInfoGetThread() サマータイム時取得範囲補正処理 " +
                                              " 範囲開始=" + periodStart.ToString() +
                                              " 範囲終了=" + periodEnd.ToString() +
                                              " ST開始=" + startDate.Gmt.ToString() +
                                              " ST終了=" + endDate.Gmt.ToString() +
                                              " ex.Message=" + ex.Message.ToString() +
                                              " ex.StackTrace=" + ex.StackTrace.ToString() +
                                              " ex.Source=" + ex.Source.ToString() + getDebugInfoString(),
                            EventLogEntryType.Information);

                        APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoGetThread() サマータイム時取得範囲補正処理 " +
                                              " 範囲開始=" + periodStart.ToString() +
                                              " 範囲終了=" + periodEnd.ToString() +
                                              " ST開始=" + startDate.Gmt.ToString() +
                                              " ST終了=" + endDate.Gmt.ToString() +
                                              " ex.Message=" + ex.Message.ToString() +
                                              " ex.StackTrace=" + ex.StackTrace.ToString() +
                                              " ex.Source=" + ex.Source.ToString() + getDebugInfoString());

                        // As in recInfoGetThread, the worker goes on with the uncorrected dates
                        // after requesting the stop.
                        _errorStop = true;
                        quitTimer.Enabled = true;
                    }
                }
                #endregion

                if (endFlag == true) return;

                //機種に合わせてファイルダウンロード方式を揃える
                if (_equipmentModels[idx].EquipmentType == 0)
                {
                    //ファイルダウンロード方式を取得する(HTTP or FTP)
                    string orderStr = COMMAND_TYPE_DOWNLOAD;
                    // The choice between HTTP and FTP download follows the same rule as in the
                    // normal pass.
                    if ((ConstantManager.Instance.GetAsString("HSMode") == "1")
                        || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                    {
                        if (EquipmentManager.Instance.IsQueryCommand(_equipmentModels[idx].EquipmentId, COMMAND_TYPE_HTTP_DOWNLOAD) == true)
                        {
                            orderStr = COMMAND_TYPE_HTTP_DOWNLOAD;
                        }
                    }

                    //ダウンロードQueryCommand作成
                    CommandInfo queryCommand2 = EquipmentManager.Instance.QueryCommand(_equipmentModels[idx].EquipmentId, orderStr);

                    if (queryCommand2.CommandStatus == CommandStatus.Success)
                    {
                        _downLoadComponent = (Lorvolin.Bus.Asx.Logic.Equipments.IFtpDownload)queryCommand2.Command;
                    }
                }


                // All channels in CameraList are searched in one request, as in the normal pass.
                int[] setChannelIdData = new int[_equipmentModels[idx].CameraList.Count];

                for (int i = 0; i < _equipmentModels[idx].CameraList.Count; i++)
                {
                    setChannelIdData[i] = _equipmentModels[idx].CameraList.Keys[i];
                }

                if (endFlag == true) return;

                if (ftpDownloadComponent != null)
                {
                    downloadFileNameList = new Collection<string>();
                    downloadFileNameList.Clear();

                    // Direction 2 is passed for retried ranges, in place of the 0/1 used by normal
                    // collection.
                    int testDir;
                    testDir = 2;

                    downloadFileNameList = ftpDownloadComponent.GetDownloadInfoFileNames(
                        setChannelIdData,
                        startDate,
                        endDate,
                        testDir,
                        EXTENSION.N3R
                    );

                    asr500ResultList = new Collection<string>();
                    asr500ResultList.Clear();

                    while (true)
                    {
                        if (_equipmentModels[idx].DispCatalogName == "WV-ASR500"
                               || _equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                        {
                            //機器情報取得
                            EquipmentModel equipmentInfoModel;
                            EquipmentInfo equipmentInfo = new EquipmentInfo();
                            equipmentInfo.GetEquipmentInfo(_equipmentModels[idx].EquipmentId, out equipmentInfoModel);
                            equipmentInfo.Dispose();
                            equipmentInfo = null;

                            if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                            {
                                //---------------------------------
                                // evAPIインスタンス生成
                                evAPI = new UserEvAPI();
                                evAPI.IPAddr = equipmentInfoModel.IPAddress;
                                evAPI.Port = (ushort)equipmentInfoModel.HttpPortNo;
                                evAPI.UserName = equipmentInfoModel.EquipmentLoginId;
                                evAPI.Password = equipmentInfoModel.EquipmentLoginPass;
                                //------------------------------
                            }
                            else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                            {
                                //---------------------------------
                                // viAPIインスタンス生成
                                viAPI = new LibVIAPILight();
                                viAPI.IPAddr = equipmentInfoModel.IPAddress;
                                viAPI.Port = (ushort)equipmentInfoModel.HttpPortNo;
                                viAPI.UserName = equipmentInfoModel.EquipmentLoginId;
                                viAPI.Password = equipmentInfoModel.EquipmentLoginPass;
                                viAPI.SearchResultFilterEndTime = ConstantManager.Instance.GetAsInt("SearchResultFilterEndTime");
                                //------------------------------
                            }

                            // Same search path as in recInfoGetThread. The results are discarded
                            // below if any line fails to convert.
                            ret = StartRecordSearch(downloadFileNameList, _tmpPathName, idx, ref asr500ResultList, ref evAPI, ref viAPI);

                            if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                            {
                                //VIの場合 割当IDをチャンネルIDに置き換える
                                if ((asr500ResultList == null) && (asr500ResultList.Count == 0))
                                {
                                }
                                else
                                {
                                    for (int i = 0; i < asr500ResultList.Count; i++)
                                    {
                                        // The allocation id in the first comma field is swapped
                                        // for the channel id, as in the normal pass.
                                        int index = asr500ResultList[i].IndexOf(",");
                                        string number = asr500ResultList[i].Substring(0, index);

                                        if (number.Length > 0)
                                        {
                                            foreach (KeyValuePair<int, CameraModel> ca in _equipmentModels[idx].CameraList)
                                            {
                                                if (ca.Value.AllocID == int.Parse(number))
                                                {
                                                    asr500ResultList[i] = ca.Value.ChannelId.ToString() + asr500ResultList[i].Substring(asr500ResultList[i].IndexOf(","));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (evAPI != null)
                            {
                                evAPI.Close();
                                evAPI.Dispose();
                            }
                            if (viAPI != null)
                            {
                                viAPI.Close();
                                viAPI.Dispose();
                            }
                        }
                        else
                        {
                            // File-based recorders download the listed files into _tmpPathName
                            // with all three flags false, as in the normal pass.
                            ret = ftpDownloadComponent.SvStartDownloadFiles(
                                        downloadFileNameList,
                                        _tmpPathName,
                                        false,
                                        false,
                                        false
                                        );
                        }

                        // A failed fetch leaves the loop at once with nothing converted. The
                        // queued row is then replaced below by a new one for the same period.
                        if (ret == 1)
                        {
                            Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "エラーデータ収集完了(SearchOrFileDLError):" + DateTime.Now.ToString());
                            asr500ResultList.Clear();
                            break;
                        }
                        if (_equipmentModels[idx].DispCatalogName == "WV-ASR500")
                        {
                            for (int i = 0; i < asr500ResultList.Count; i++)
                            {
                                TimeLineInfoModel timeLineDbData = new TimeLineInfoModel();

                                bool convRet = convertTimeLineDataFromAsr500Result(asr500ResultList[i], ref timeLineDbData);
                                if (convRet == true)
                                {
                                    timeLineDbData.IpAddress = _equipmentModels[idx].IPAddress;
                                    timeLineDbData.Port = _equipmentModels[idx].HttpPortNo;
                                    timeLineDbData.EquipmentId = _equipmentModels[idx].EquipmentId;
                                    timeLineDbData.CameraId = _equipmentModels[idx].CameraList[timeLineDbData.Ch].CameraId;

                                    // ASR500 lines are shifted from UTC to device-local time with
                                    // the same offset and summer rules as in the normal pass.
                                    TimeZoneInfo setEquipmentTimeZoneInfo = getEquipmentTimeZoneInfo(_equipmentModels[idx].TimeZone);
                                    timeLineDbData.Tzn = setEquipmentTimeZoneInfo.BaseUtcOffset.Hours.ToString("+00;-00;00");
                                    timeLineDbData.Tzn += setEquipmentTimeZoneInfo.BaseUtcOffset.Minutes.ToString("00;00;00");

                                    DateTime parseData = new DateTime(timeLineDbData.Start.Year,
                                                                      timeLineDbData.Start.Month,
                                                                      timeLineDbData.Start.Day,
                                                                      timeLineDbData.Start.Hour,
                                                                      timeLineDbData.Start.Minute,
                                                                      timeLineDbData.Start.Second,
                                                                      DateTimeKind.Utc);
                                    bool setSummertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(parseData);
                                    TimeSpan Summertime;
                                    if (setSummertime)
                                    {
                                        Summertime = new TimeSpan(1, 0, 0);
                                        timeLineDbData.Dst = "S";
                                    }
                                    else
                                    {
                                        Summertime = new TimeSpan(0, 0, 0);
                                        timeLineDbData.Dst = " ";
                                    }

                                    timeLineDbData.Start += (setEquipmentTimeZoneInfo.BaseUtcOffset + Summertime);
                                    timeLineDbData.Fin += (setEquipmentTimeZoneInfo.BaseUtcOffset + Summertime);

                                    timeLineInfoData.Add(timeLineDbData);
                                }
                                else
                                {
                                    Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(SearchDataError):" + DateTime.Now.ToString());
                                    errorFileDL = true;
                                    break;
                                }
                            }
                        }
                        else if (_equipmentModels[idx].DispCatalogName == "VideoInsight IP Server")
                        {
                            for (int i = 0; i < asr500ResultList.Count; i++)
                            {
                                TimeLineInfoModel timeLineDbData = new TimeLineInfoModel();

                                bool convRet = convertTimeLineDataFromAsr500ResultForVI(asr500ResultList[i], ref timeLineDbData);
                                if (convRet == true)
                                {
                                    timeLineDbData.IpAddress = _equipmentModels[idx].IPAddress;
                                    timeLineDbData.Port = _equipmentModels[idx].HttpPortNo;
                                    timeLineDbData.EquipmentId = _equipmentModels[idx].EquipmentId;
                                    timeLineDbData.CameraId = _equipmentModels[idx].CameraList[timeLineDbData.Ch].CameraId;

                                    //機器情報から機器のタイムゾーン定義を取得する。
                                    TimeSpan setEquipmentTimeZoneInfo = new TimeSpan(0, _equipmentModels[idx].TimeZone, 0);
                                    // Tzn is built from the minute offset in the same way as in
                                    // the normal pass.
                                    timeLineDbData.Tzn = setEquipmentTimeZoneInfo.Hours.ToString("+00;-00;00");
                                    timeLineDbData.Tzn += setEquipmentTimeZoneInfo.Minutes.ToString("00;00;00");

                                    DateTime parseData = new DateTime(timeLineDbData.Start.Year,
                                                                      timeLineDbData.Start.Month,
                                                                      timeLineDbData.Start.Day,
                                                                      timeLineDbData.Start.Hour,
                                                                      timeLineDbData.Start.Minute,
                                                                      timeLineDbData.Start.Second,
                                                                      DateTimeKind.Utc);
                                    bool setSummertime = false;
                                    if (_equipmentModels[idx].TimeZoneArea != null && _equipmentModels[idx].TimeZoneArea != "")
                                    {
                                        TimeZoneInfo setEquipmentTimeZoneInfo2 = TimeZoneInfo.FindSystemTimeZoneById(_equipmentModels[idx].TimeZoneArea);
                                        setSummertime = setEquipmentTimeZoneInfo2.IsDaylightSavingTime(parseData);
                                    }

                                    TimeSpan Summertime;
                                    if (setSummertime)
                                    {
                                        Summertime = new TimeSpan(1, 0, 0);
                                        timeLineDbData.Dst = "S";
                                    }
                                    else
                                    {
                                        Summertime = new TimeSpan(0, 0, 0);
                                        timeLineDbData.Dst = " ";
                                    }
                                    timeLineDbData.Start += (setEquipmentTimeZoneInfo + Summertime);
                                    timeLineDbData.Fin += (setEquipmentTimeZoneInfo + Summertime);

                                    timeLineInfoData.Add(timeLineDbData);
                                }
                                else
                                {
                                    Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(SearchDataError):" + DateTime.Now.ToString());
                                    errorFileDL = true;
                                    break;
                                }
                            }
                        }

                        else
                        {
                            for (int i = 0; i < downloadFileNameList.Count(); i++)
                            {
                                //録画情報からタイムラインデータに変換
                                string tgtFilePath = _tmpPathName + "/" + downloadFileNameList[i];
                                // The extension selects the parser, as in the normal pass.
                                string ext = tgtFilePath.Substring(tgtFilePath.LastIndexOf("."));
                                StreamReader sr = null;

                                try
                                {
                                    bool convRet = false;

                                    // The channel comes from the file path in the same way as in
                                    // the normal pass.
                                    int len = tgtFilePath.LastIndexOf("_");
                                    int len2 = tgtFilePath.LastIndexOf("_", (len - 1));
                                    int len3 = tgtFilePath.LastIndexOf("_", (len2 - 1));
                                    len3++;
                                    int ch = int.Parse(tgtFilePath.Substring(len3, (len2 - len3)));

                                    sr = new StreamReader(tgtFilePath, System.Text.Encoding.GetEncoding("Shift_JIS"));

                                    // After an earlier failure, the file is opened and closed but
                                    // not parsed.
                                    if (errorFileDL == false)
                                    {
                                        string recInfoData;

                                        while ((recInfoData = sr.ReadLine()) != null)
                                        {
                                            Trace.WriteLine("TimeLineServerService 録画情報□" + recInfoData + "□");

                                            TimeLineInfoModel timeLineDbData = new TimeLineInfoModel();

                                            timeLineDbData.IpAddress = _equipmentModels[idx].IPAddress;
                                            timeLineDbData.Port = _equipmentModels[idx].FtpPortNo;
                                            timeLineDbData.Ch = ch;
                                            timeLineDbData.EquipmentId = _equipmentModels[idx].EquipmentId;
                                            timeLineDbData.CameraId = _equipmentModels[idx].CameraList[ch].CameraId;

                                            if (ext == ".n3n")
                                            {
                                                convRet = convertTimeLineDataFromN3n(recInfoData, _equipmentModels[idx].DispCatalogName, ref timeLineDbData);
                                            }
                                            else if (ext == ".h3n")
                                            {
                                                convRet = convertTimeLineDataFromH3n(recInfoData, ref timeLineDbData);
                                            }

                                            if (convRet == true)
                                            {
                                                timeLineInfoData.Add(timeLineDbData);
                                            }
                                            else
                                            {
                                                Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "データ収集完了(FileDataError):" + DateTime.Now.ToString());
                                                writeEventLog(tgtFilePath + " Recording information is damaged.", EventLogEntryType.Information);
                                                errorFileDL = true;
                                                break;
                                            }
                                        }
                                    }
                                    sr.Close();

                                    // Files are kept once any file of this window has failed, even
                                    // when this file itself was not read.
                                    if (errorFileDL == false)
                                    {
                                        //ファイル削除
                                        System.IO.File.Delete(tgtFilePath);
                                    }
                                }
                                catch (System.IO.FileNotFoundException)
                                {
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, ex.ToString());

                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }

                                    // The failing file is deleted and the window is flagged for
                                    // requeuing.
                                    System.IO.File.Delete(tgtFilePath);
                                    Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "エラーデータ収集完了(FileError2):" + DateTime.Now.ToString());
                                    errorFileDL = true;
                                }
                            }
                        }

                        // For a retry, partial results are discarded on any conversion error. The
                        // whole period is queued again below.
                        if (errorFileDL == true)
                        {
                            timeLineInfoData.Clear();
                        }
                        break;
                    }

                    // Logged when the fetch or any conversion failed.
                    if ((ret == 1) || (errorFileDL == true))
                    {
                        writeEventLog("The recording information acquisition skip by acquisition error. (EquipmentId:" + _equipmentModels[idx].EquipmentId.ToString() + " : " + startDate.ToString() + " - " + endDate.ToString() +
                                      ")",
                                      EventLogEntryType.Information);
                    }
                }
                else
                {
                    lock (_collectStatus)
                    {
                        _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                    }
                    timeLineInfo.DeleteTimeLineColErrorInfo(genTime, equipId);
                    return;
                }

                // DBWrite while rows are written. errorRecInfoGet's wait loop does not count this
                // status.
                lock (_collectStatus)
                {
                    _collectStatus[idx].EquipmentStatus = (int)CollectStatus.DBWrite;
                }

                Trace.WriteLine("TimeLineServerService errorRecInfoGetThread()　★★機器ID:" + _equipmentModels[idx].EquipmentId.ToString() +
                                 " / 登録件数:" + timeLineInfoData.Count.ToString());

                //収集した録画情報をデータベースに登録
                foreach (TimeLineInfoModel timeLineDbData in timeLineInfoData)
                {
                    Collection<TimeLineInfoModel> timeLineInfoModels = timeLineInfo.SelectTimeLineInfo(timeLineDbData.EquipmentId, timeLineDbData.CameraId, timeLineDbData.Start, timeLineDbData.Event);

                    if (timeLineInfoModels.Count > 0)
                    {

                        // Retried entries overwrite existing rows regardless of Fin.
                        timeLineInfo.UpdateTimeLineInfo(
                            timeLineDbData.IpAddress,
                            timeLineDbData.Port,
                            timeLineDbData.Ch,
                            timeLineDbData.EquipmentId,
                            timeLineDbData.CameraId,
                            timeLineDbData.Start,
                            timeLineDbData.Fin,
                            timeLineDbData.Tzn,
                            timeLineDbData.Interval,
                            timeLineDbData.Dst,
                            timeLineDbData.Event,
                            timeLineDbData.Format,
                            timeLineDbData.Quality,
                            timeLineDbData.Rate,
                            timeLineDbData.Ftext,
                            timeLineDbData.Alm,
                            timeLineDbData.Av);

                    }
                    else
                    {
                        timeLineInfo.AddTimeLineInfo(
                            timeLineDbData.IpAddress,
                            timeLineDbData.Port,
                            timeLineDbData.Ch,
                            timeLineDbData.EquipmentId,
                            timeLineDbData.CameraId,
                            timeLineDbData.Start,
                            timeLineDbData.Fin,
                            timeLineDbData.Tzn,
                            timeLineDbData.Interval,
                            timeLineDbData.Dst,
                            timeLineDbData.Event,
                            timeLineDbData.Format,
                            timeLineDbData.Quality,
                            timeLineDbData.Rate,
                            timeLineDbData.Ftext,
                            timeLineDbData.Alm,
                            timeLineDbData.Av);
                    }
                }

                //エラーテーブルから対象期間データ削除
                timeLineInfo.DeleteTimeLineColErrorInfo(genTime, equipId);

                //取得失敗時はエラーテーブルに再登録
                if ((ret == 1) || (errorFileDL == true))
                {
                    // The new row carries a fresh generation time and the original queued period,
                    // not the narrowed hour.
                    timeLineInfo.AddTimeLineColErrorInfo(DateTime.UtcNow, equipId, periodStart, periodEnd);
                }

                Trace.WriteLine("TimeLineServerService ★★★" + _equipmentModels[idx].CatalogName + "エラーデータ収集完了:" + DateTime.Now.ToString());

                lock (_collectStatus)
                {
                    // Comp is set only after the entries and the error queue have been updated.
                    _collectStatus[idx].EquipmentStatus = (int)CollectStatus.Comp;
                }
            }
            catch (Exception ex)
            {
                // The slot stays in Exec or DBWrite, and quitTimer stops the service.
                writeEventLog("errorRecInfoGetThread() ex.Message=" + ex.Message.ToString() +
                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "errorRecInfoGetThread() ex.Message=" + ex.Message.ToString() +
                                      " ex.StackTrace=" + ex.StackTrace.ToString() +
                                      " ex.Source=" + ex.Source.ToString() + getDebugInfoString());

                _errorStop = true;
                quitTimer.Enabled = true;
            }
            return;
        }

        /// <summary>
        /// N3形式の録画情報を変換したデータを格納する
        /// </summary>
        private bool convertTimeLineDataFromN3n(string lineData, string recorder, ref TimeLineInfoModel tlim)
        {
            bool ret = false;

            // WJ-NX400 lines are 84 characters and other recorders' are 82. Fields after the alarm
            // column sit one position later in the longer layout, and the alarm field is one
            // character wider.
            int convlen = recorder.Equals("WJ-NX400") ? 84 : 82;

            // A line of the wrong length is rejected without logging. The caller then treats the
            // file as damaged.
            if (lineData.Length != convlen)
            {
                return ret;
            }

            try
            {
                // The start is read as yyyy at 17, MM at 21, dd at 23, HH at 26, mm at 28 and ss
                // at 30. The duration is mm at 40 and ss at 42, added to the start to give Fin.
                int p0 = int.Parse(lineData.Substring(17, 4));

                // The start is read from these positions: year 17–20, month 21–22, day 23–24, hour
                // 26–27, minute 28–29 and second 30–31. Positions 25 and 32 are skipped.
                int p1 = int.Parse(lineData.Substring(21, 2));
                int p2 = int.Parse(lineData.Substring(23, 2));
                int p3 = int.Parse(lineData.Substring(26, 2));
                int p4 = int.Parse(lineData.Substring(28, 2));
                int p5 = int.Parse(lineData.Substring(30, 2));

                // An impossible date, such as month 13, throws. The catch logs it and the line is
                // rejected.
                tlim.Start = new DateTime(p0, p1, p2, p3, p4, p5);

                int p6;
                int p7;
                TimeSpan add;
                p6 = int.Parse(lineData.Substring(40, 2));
                p7 = int.Parse(lineData.Substring(42, 2));

                add = new TimeSpan(0, p6, p7);
                // Example: duration fields "05" and "30" add 5 minutes 30 seconds to the start.
                tlim.Fin = tlim.Start + add;

                // Tzn is the five characters at 34–38, and Dst is the single character at 33.
                tlim.Tzn = lineData.Substring(34, 5);

                tlim.Interval = 0;
                tlim.Dst = lineData.Substring(33, 1);
                // Event is the three characters at 45–47 in both layouts.
                tlim.Event = lineData.Substring(45, 3);
                int loc = convlen == 84 ? 67 : 65;
                // Format starts at 67 in the longer layout and at 65 in the shorter one.
                tlim.Format = lineData.Substring(loc, 3);
                tlim.Quality = 0;
                tlim.Rate = "";
                loc = convlen == 84 ? 58 : 57;
                // Ftext is 1 when the flag character at 58 (longer layout) or 57 (shorter layout)
                // is T, and 0 otherwise.
                string strtemp = lineData.Substring(loc, 1);
                if (strtemp == "T")
                {
                    tlim.Ftext = 1;
                }
                else
                {
                    tlim.Ftext = 0;
                }

                loc = convlen == 84 ? 3 : 2;
                // Alm starts at 52 in both layouts. It is three characters long in the longer
                // layout and two in the shorter one.
                tlim.Alm = lineData.Substring(52, loc);

                loc = convlen == 84 ? 56 : 55;
                // Av is the character at 56 in the longer layout or 55 in the shorter one.
                tlim.Av = lineData.Substring(loc, 1);

                ret = true;
            }
            catch (Exception ex)
            {
                // Conversion errors are logged and reported to the caller as false.
                writeEventLog("convertTimeLineDataFromN3n() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "convertTimeLineDataFromN3n() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
            }

            return ret;
        }

        /// <summary>
        /// H3形式の録画情報を変換したデータを格納する
        /// </summary>
        private bool convertTimeLineDataFromH3n(string lineData, ref TimeLineInfoModel tlim)
        {
            bool ret = false;

            // H3 lines are exactly 54 characters. They carry no duration, so Fin equals Start.
            if (lineData.Length != 54)
            {
                // Any other length is rejected without logging.
                return ret;
            }

            try
            {
                // The date and time positions are the same as in the N3 layout.
                int p0 = int.Parse(lineData.Substring(17, 4));

                int p1 = int.Parse(lineData.Substring(21, 2));
                int p2 = int.Parse(lineData.Substring(23, 2));
                int p3 = int.Parse(lineData.Substring(26, 2));
                int p4 = int.Parse(lineData.Substring(28, 2));
                int p5 = int.Parse(lineData.Substring(30, 2));

                tlim.Start = new DateTime(p0, p1, p2, p3, p4, p5);
                tlim.Fin = tlim.Start;

                // H3 lines carry no zone, so Tzn is five spaces.
                tlim.Tzn = "     ";
                tlim.Interval = 0;
                // Dst is at 33 and Event at 35–37.
                tlim.Dst = lineData.Substring(33, 1);
                tlim.Event = lineData.Substring(35, 3);
                tlim.Format = "   ";
                tlim.Quality = 0;
                tlim.Rate = "0000";
                // The Ftext flag is at 47, Alm at 42–43 and Av at 45.
                string strtemp = lineData.Substring(47, 1);
                if (strtemp == "T")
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
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "convertTimeLineDataFromH3n() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
            }

            return ret;
        }

        /// <summary>
        /// ASR500検索結果を変換したデータを格納する
        /// </summary>
        private bool convertTimeLineDataFromAsr500Result(string lineData, ref TimeLineInfoModel tlim)
        {
            // With a one-character channel and a six-character zone such as "+09:00", the 55–57
            // length window leaves two to four characters for the event field.
            bool ret = false;

            // Search result lines are accepted only when 55–57 characters long. The format is
            // ch,start,end,event,av,tz,dst, with start and end as yyyy?MM?dd?HH?mm?ss in UTC.
            if ((lineData.Length < 55) || (lineData.Length > 57))
            {
                return ret;
            }

            try
            {
                int year = 0;
                int month = 0;
                int day = 0;
                int hour = 0;
                int minute = 0;
                int second = 0;
                int nest = 0;

                // A line without a comma makes Substring throw, and the catch turns that into
                // false.
                int startpos = lineData.IndexOf(",");
                string value = lineData.Substring(0, startpos);
                if (value.Length > 0)
                {
                    // The device reports a zero-based camera offset, and channel ids start at 1.
                    // An empty field maps to channel 1.
                    tlim.Ch = int.Parse(value) + 1; //カメラのオフセット値(0~) 
                }
                else
                {
                    tlim.Ch = 1;
                }

                #region UTC

                nest = startpos + 1;
                startpos = lineData.IndexOf(",", nest);
                value = lineData.Substring(nest, startpos - nest);
                // Within each 19-character date field, the numbers sit at offsets 0, 5, 8, 11, 14
                // and 17. The separators between them are not checked.
                year = int.Parse(value.Substring(0, 4));
                month = int.Parse(value.Substring(5, 2));
                day = int.Parse(value.Substring(8, 2));
                hour = int.Parse(value.Substring(11, 2));
                minute = int.Parse(value.Substring(14, 2));
                second = int.Parse(value.Substring(17, 2));

                // Start and Fin are left in UTC here. The caller adds the device offset
                // afterwards.
                tlim.Start = new DateTime(year, month, day, hour, minute, second);

                nest = startpos + 1;
                startpos = lineData.IndexOf(",", nest);
                value = lineData.Substring(nest, startpos - nest);
                year = int.Parse(value.Substring(0, 4));
                month = int.Parse(value.Substring(5, 2));
                day = int.Parse(value.Substring(8, 2));
                hour = int.Parse(value.Substring(11, 2));
                minute = int.Parse(value.Substring(14, 2));
                second = int.Parse(value.Substring(17, 2));

                tlim.Fin = new DateTime(year, month, day, hour, minute, second);

                #endregion


                nest = startpos + 1;
                startpos = lineData.IndexOf(",", nest);
                value = lineData.Substring(nest, startpos - nest);
                // Event keeps the whole field text, whatever its length.
                tlim.Event = value;
                nest = startpos + 1;

                startpos = lineData.IndexOf(",", nest);
                value = lineData.Substring(nest, startpos - nest);
                // An AV field of "1" gives "A"; any other text gives "V".
                if (value == "1")
                {
                    tlim.Av = "A";
                }
                else
                {
                    tlim.Av = "V";
                }
                nest = startpos + 1;

                startpos = lineData.IndexOf(",", nest);
                value = lineData.Substring(nest, startpos - nest);
                // The time zone field "+09:00" is stored without the colon as "+0900".
                tlim.Tzn = value.Substring(0, value.IndexOf(":"));
                // A zone field without a colon makes IndexOf return -1 and Substring throw, so the
                // line is rejected.
                tlim.Tzn += value.Substring(value.IndexOf(":") + 1);

                nest = startpos + 1;
                // The last field runs to the end of the line, so nothing may follow the DST flag.
                value = lineData.Substring(nest);
                if (value == "1")
                {
                    tlim.Dst = "S";
                }
                else
                {
                    tlim.Dst = " ";
                }
                tlim.Interval = 0;
                tlim.Format = "   ";
                // Search results have no quality value, so -1 is stored to mark them apart from
                // file-based records, which store 0.
                tlim.Quality = -1;
                tlim.Rate = "0000";
                // Search results carry no text flag or alarm, so Ftext is 0 and Alm is two spaces.
                tlim.Ftext = 0;
                tlim.Alm = "  ";

                ret = true;
            }
            catch (Exception ex)
            {
                writeEventLog("convertTimeLineDataFromAsr500Result() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "convertTimeLineDataFromAsr500Result() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
            }

            return ret;
        }


        /// <summary>
        /// VideoInsight IP Server検索結果を変換したデータを格納する
        /// </summary>
        private bool convertTimeLineDataFromAsr500ResultForVI(string lineData, ref TimeLineInfoModel tlim)
        {
            bool ret = false;

            if ((lineData.Length < 55) || (lineData.Length > 57))
            {
                return ret;
            }

            try
            {
                int year = 0;
                int month = 0;
                int day = 0;
                int hour = 0;
                int minute = 0;
                int second = 0;
                int nest = 0;

                //VIの場合chが空欄の場合がある
                int startpos = lineData.IndexOf(",");
                string value = lineData.Substring(0, startpos);
                // An empty channel field leaves Ch unchanged.
                if (value.Length > 0)
                {
                    // No +1 here, because the caller has already replaced the VI allocation id
                    // with the channel id.
                    tlim.Ch = int.Parse(value);
                }

                #region UTC

                nest = startpos + 1;
                startpos = lineData.IndexOf(",", nest);
                value = lineData.Substring(nest, startpos - nest);
                year = int.Parse(value.Substring(0, 4));
                month = int.Parse(value.Substring(5, 2));
                day = int.Parse(value.Substring(8, 2));
                hour = int.Parse(value.Substring(11, 2));
                minute = int.Parse(value.Substring(14, 2));
                second = int.Parse(value.Substring(17, 2));

                // The rest of the line is parsed exactly as in
                // convertTimeLineDataFromAsr500Result.
                tlim.Start = new DateTime(year, month, day, hour, minute, second);

                nest = startpos + 1;
                startpos = lineData.IndexOf(",", nest);
                value = lineData.Substring(nest, startpos - nest);
                year = int.Parse(value.Substring(0, 4));
                month = int.Parse(value.Substring(5, 2));
                day = int.Parse(value.Substring(8, 2));
                hour = int.Parse(value.Substring(11, 2));
                minute = int.Parse(value.Substring(14, 2));
                second = int.Parse(value.Substring(17, 2));

                tlim.Fin = new DateTime(year, month, day, hour, minute, second);

                #endregion


                nest = startpos + 1;
                startpos = lineData.IndexOf(",", nest);
                value = lineData.Substring(nest, startpos - nest);
                tlim.Event = value;
                nest = startpos + 1;

                startpos = lineData.IndexOf(",", nest);
                value = lineData.Substring(nest, startpos - nest);
                if (value == "1")
                {
                    tlim.Av = "A";
                }
                else
                {
                    tlim.Av = "V";
                }
                nest = startpos + 1;

                startpos = lineData.IndexOf(",", nest);
                value = lineData.Substring(nest, startpos - nest);
                tlim.Tzn = value.Substring(0, value.IndexOf(":"));
                tlim.Tzn += value.Substring(value.IndexOf(":") + 1);

                nest = startpos + 1;
                value = lineData.Substring(nest);
                if (value == "1")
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
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "convertTimeLineDataFromAsr500Result() ex.Message=" + ex.Message.ToString() +
                                                  " ex.StackTrace=" + ex.StackTrace.ToString() +
                                                  " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
            }

            return ret;
        }  

        /// <summary>
        /// 録画情報検索メソッド
        /// </summary>
        /// <returns>0:正常 / 1:検索失敗 / 3:録画情報なし</returns>
        private int StartRecordSearch(Collection<String> downloadFileNameList, string path, int equipIdx, ref Collection<String> asr500ResultList, ref UserEvAPI evAPI, ref LibVIAPILight viAPI)
        {
            // Starts as 1, meaning failure. Only a completed search sets 0 or 3.
            int result = 1;

            try
            {
                if ((downloadFileNameList == null) || (string.IsNullOrEmpty(path)))
                {
                    // The exception is caught below, logged and rethrown to the worker, whose
                    // outer catch requests a restart.
                    throw new ArgumentNullException("StartDownloadFiles ParameterErr");
                }

                //フィルタ文字(_00_00)
                string filter = DownloadFiltering;

                //保存ダウンロードファイル
                _saveFileName = new String[downloadFileNameList.Count()];	
                //保存ダウンロードファイルフィルタ追加
                _downloadFileName = new String[downloadFileNameList.Count()];

                
                //フルパスファイル名生成/フィルタ付きファイル名生成
                int loop = 0;

                //検索対象がない場合は正常終了
                if (downloadFileNameList.Count() == 0)
                {
                    // An empty name list counts as success, so no error period is queued for the
                    // window.
                    result = 0;
                    if (evAPI != null)
                    {
                        evAPI.Dispose();
                    }
                    if (viAPI != null)
                    {
                        viAPI.Dispose();
                    }
                    return result;
                }

                // The device file name is cut to the part after its third-last underscore, and
                // "_00_00" is inserted before the extension. ASR500SearchStart parses this trimmed
                // form as id_yyMMddHHmmss_HHMM.
                foreach (String fileName in downloadFileNameList)
                {
                    // ASR500SearchStart only counts the full paths. The trimmed names carry the
                    // data it parses.
                    _saveFileName[loop] = path + "\\" + fileName;
                    string temp = "";
                    int chk = fileName.LastIndexOf("_") ;
                    chk = fileName.LastIndexOf("_" , (chk-1));
                    chk = fileName.LastIndexOf("_" , (chk-1));

                    // When the third-last underscore is at position 0, the whole name is kept.
                    if (chk > 0)
                    {
                        temp = fileName.Substring(chk + 1);
                    }
                    else
                    {
                        temp = fileName;
                    }

                    // Example: "A_B_C_D.ext" is cut after its third-last underscore to
                    // "B_C_D.ext", and then becomes "B_C_D_00_00.ext".
                    _downloadFileName[loop] = temp.Insert(temp.LastIndexOf("."), filter);
                    loop++;
                }

                //録画情報検索
                int chIdSearchRet = ASR500SearchStart(equipIdx, ref asr500ResultList ,ref evAPI, ref viAPI);
                // Result 3 means the search succeeded but returned no records. Callers treat every
                // value other than 1 as not failed.
                if (chIdSearchRet == 0)
                {
                    if (asr500ResultList.Count == 0)
                    {
                        result = 3;
                    }
                    else
                    {
                        result = 0; 
                    }
                }
                else if(chIdSearchRet < 0)
                {
                    // A positive return from the search leaves result at its starting value of 1.
                    result = 1;
                }
            }
            catch (Exception ex)
            {
                // Rethrown to the worker thread.
                writeEventLog("StartRecordSearch() ex.Message=" + ex.Message.ToString() +
                                 " ex.StackTrace=" + ex.StackTrace.ToString() +
                                 " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "StartRecordSearch() ex.Message=" + ex.Message.ToString() +
                                 " ex.StackTrace=" + ex.StackTrace.ToString() +
                                 " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }

            return result;
        }

        /// <summary>
        /// ASR500/VI 録画情報検索実行メソッド
        /// </summary>
        /// <returns>
        /// 0:検索成功
        /// 負値:検索失敗
        /// </returns>
        private int ASR500SearchStart(int equipIdx, ref Collection<String> asr500ResultList, ref UserEvAPI evAPI, ref LibVIAPILight viAPI)
        {
            // Stays -1 unless a search returns. The caller sees the return of the last Search
            // call.
            int result = -1;
            int retryCnt = 0;

            try
            {
                // Worked numbers: with a retry count of 3 and the 30 s interval, up to four open
                // attempts are made. Each failure is followed by a 30 s wait, 120 s in all.
                while (retryCnt <= _ftpDownloadMaxRetryCount)
                {
                    int handleEventAPIRet = -1;

                    // When both API objects are set, the event API is used. The callers set only
                    // one of them.
                    if (evAPI != null)
                    {
                        handleEventAPIRet = evAPI.Open();
                    }
                    else if (viAPI != null)
                    {
                        handleEventAPIRet = viAPI.Open();
                    }                   

                    if (handleEventAPIRet == 0)
                    {
                        // One search per file name, each for the camera and time span taken from
                        // that name.
                        for (int i = 0; i < _saveFileName.Length; i++)
                        {
                            // Fixed start value passed to every Search call.
                            uint startSearchNum = 2147483908u;
                            uint loop = 0;

                            string tmpFileTrim = _downloadFileName[i];

                            #region ファイル名から時刻情報取得
                         
                            int idSep = tmpFileTrim.IndexOf("_");
                            // The id before the first underscore of the trimmed name selects the
                            // camera.
                            string tmpID = tmpFileTrim.Substring(0, idSep);

                            // The file id is one-based, while the event API camera number is
                            // zero-based. VideoInsight uses the camera's AllocID instead.
                            loop = uint.Parse(tmpID) - 1;
                            //VIの場合対応
                            if (viAPI != null)
                            {
                                // For VI, the id is a channel id, which is looked up in CameraList
                                // to get that camera's AllocID.
                                loop = (uint)_equipmentModels[equipIdx].CameraList[int.Parse(tmpID)].AllocID;
                            }
                            // The two-digit year is read as 20yy.
                            string tmpPatYear = tmpFileTrim.Substring(idSep + 1, 2);
                            // The six two-digit fields follow the first underscore.
                            string tmpPatMonth = tmpFileTrim.Substring(idSep + 3, 2);
                            string tmpPatDay = tmpFileTrim.Substring(idSep + 5, 2);
                            string tmpPatHour = tmpFileTrim.Substring(idSep + 7, 2);
                            string tmpPatMin = tmpFileTrim.Substring(idSep + 9, 2);
                            string tmpPatSec = tmpFileTrim.Substring(idSep + 11, 2);

                            DateTime ddTime = new DateTime(
                                                           int.Parse("20" + tmpPatYear),
                                                           int.Parse(tmpPatMonth),
                                                           int.Parse(tmpPatDay),
                                                           int.Parse(tmpPatHour),
                                                           int.Parse(tmpPatMin),
                                                           int.Parse(tmpPatSec)
                                                           );
                            idSep = tmpFileTrim.IndexOf("_", (idSep + 1));
                            string tmpPatHH = tmpFileTrim.Substring(idSep + 1, 2);
                            string tmpPatMM = tmpFileTrim.Substring(idSep + 3, 2);
                            TimeSpan addTspan = new TimeSpan(0, int.Parse(tmpPatHH), int.Parse(tmpPatMM));

                            TimeSpan cmpTime = new TimeSpan(0, int.Parse(tmpPatHH), int.Parse(tmpPatMM));
                            #endregion

                            // The device zone comes from timeZoneInfos through its table index.
                            // The service's own zone is TimeZoneInfo.Local.
                            TimeZoneInfo setEquipmentTimeZoneInfo = getEquipmentTimeZoneInfo(_equipmentModels[equipIdx].TimeZone);
                            TimeZoneInfo serviceTimeZoneInfo = TimeZoneInfo.Local;

                            #region 関連情報取得
                          
                            DateTime setTime = new DateTime(
                                     ddTime.Year,
                                     ddTime.Month,
                                     ddTime.Day,
                                     ddTime.Hour,
                                     ddTime.Minute,
                                     ddTime.Second,
                                     ddTime.Millisecond
                                     );

                            // The time from the file name is device-local. The UTC search time
                            // subtracts the zone's standard offset, plus one more hour when the
                            // device zone is in summer time at that moment. For example, a 12:00
                            // Tokyo time (+9h) gives 03:00 UTC.
                            DateTime setUtcTime = setTime - setEquipmentTimeZoneInfo.BaseUtcOffset + serviceTimeZoneInfo.BaseUtcOffset;
                            int setLocalToGmtOffset = (serviceTimeZoneInfo.BaseUtcOffset.Hours * 60 + serviceTimeZoneInfo.BaseUtcOffset.Minutes);
                            // Checks the device zone's summer time at the device-local setTime. A
                            // value of Kind Unspecified is taken as a time in that zone.
                            bool setServiceSummertime = setEquipmentTimeZoneInfo.IsDaylightSavingTime(setTime);
                            bool setAsServerSummertime = serviceTimeZoneInfo.IsDaylightSavingTime(setUtcTime);

                            TimeSpan addTsp;
                            if (setServiceSummertime)
                            {
                                // One extra hour is taken off in summer time, so the search time
                                // is in UTC.
                                addTsp = new TimeSpan(1, 0, 0);
                            }
                            else
                            {
                                addTsp = new TimeSpan(0, 0, 0);
                            }
                            #endregion


                            string searchDataStrST;
                            string searchDataStrEnd;
                            
                            //検索開始/終了時刻をUTCに
                            string tmpSearchDataStr = (setTime - setEquipmentTimeZoneInfo.BaseUtcOffset - addTsp).ToString(DATE_TIME_PARAM_FORMAT_EVAPI, System.Globalization.CultureInfo.InvariantCulture);
                            // The API takes "yyyy/MM/dd UHH:mm:ss". A "U" is inserted after the
                            // date to mark the time as UTC. The invariant culture keeps '/' and ':'.
                            int setStr = tmpSearchDataStr.IndexOf(" ");
                            // Example: "yyyy/MM/dd 12:00:00" has its space at index 10, so the
                            // result is the date, a space, and then "U12:00:00".
                            searchDataStrST = tmpSearchDataStr.Substring(0, setStr + 1) + "U" + tmpSearchDataStr.Substring(setStr + 1);

                            // The search end is the start plus cmpTime, which is taken from the
                            // name's last field.
                            string setSearchDataStr = (setTime - setEquipmentTimeZoneInfo.BaseUtcOffset - addTsp + cmpTime).ToString(DATE_TIME_PARAM_FORMAT_EVAPI, System.Globalization.CultureInfo.InvariantCulture);
                            int SSds = setSearchDataStr.IndexOf(" ");
                            searchDataStrEnd = setSearchDataStr.Substring(0, SSds + 1) + "U" + setSearchDataStr.Substring(SSds + 1);

                            //VI連携の場合は機器のタイムゾーンから変換
                            if (viAPI != null)
                            {
                                DateTime setTime2 = new DateTime(
                                         ddTime.Year,
                                         ddTime.Month,
                                         ddTime.Day,
                                         ddTime.Hour,
                                         ddTime.Minute,
                                         ddTime.Second,
                                         ddTime.Millisecond
                                         );
                                // VI uses the equipment's minute offset and adds no summer hour.
                                // For example, 540 minutes takes 9 hours off the time from the
                                // name.
                                TimeSpan setEquipmentTimeZoneInfo2 = new TimeSpan(0, _equipmentModels[equipIdx].TimeZone, 0);
                                setTime2 = setTime2 - setEquipmentTimeZoneInfo2;

                                string searchDataStr5 = (setTime2).ToString(DATE_TIME_PARAM_FORMAT_EVAPI, System.Globalization.CultureInfo.InvariantCulture);
                                int setStr5 = searchDataStr5.IndexOf(" ");
                                searchDataStrST = searchDataStr5.Substring(0, setStr5 + 1) + "U" + searchDataStr5.Substring(setStr5 + 1);

                                string setSearchDataStr5 = (setTime2 + cmpTime).ToString(DATE_TIME_PARAM_FORMAT_EVAPI, System.Globalization.CultureInfo.InvariantCulture);
                                int SSds5 = setSearchDataStr5.IndexOf(" ");
                                searchDataStrEnd = setSearchDataStr5.Substring(0, SSds5 + 1) + "U" + setSearchDataStr5.Substring(SSds5 + 1);
                            }

                            uint[] equipId = new uint[1];
                            // Each Search call asks about one camera.
                            equipId[0] = loop;
                            // A single retry counter is shared by the search and reopen loops and
                            // is reset to 0 after each successful search. Up to
                            // _ftpDownloadMaxRetryCount failures are allowed, each followed by a
                            // wait of _collectRetryInterval seconds.
                            while (retryCnt <= _ftpDownloadMaxRetryCount)
                            {
                                if (evAPI != null)
                                {
                                    // Search returns 0 on success. Any other value sends the loop
                                    // into its retry path.
                                    result = evAPI.Search(equipId, searchDataStrST, searchDataStrEnd, startSearchNum, 0);
                                }
                                else if (viAPI != null)
                                {
                                    result = viAPI.Search(equipId, searchDataStrST, searchDataStrEnd, startSearchNum, 0);
                                }

                                if (result == 0)
                                {
                                    string recData = "";
                                    if (evAPI != null)
                                    {
                                        recData = evAPI.SearchResult;
                                    }
                                    else if (viAPI != null)
                                    {
                                        recData = viAPI.SearchResult;
                                    }

                                    // An empty result text adds no lines, but still ends this
                                    // camera's search as successful.
                                    if (recData.Length > 0)
                                    {
                                        string oneTime = "";
                                        int StrPos = 0;
                                        int lenPos = 0;
                                        // The result text is split on CRLF into one line per
                                        // record. The loop ends at the end of the text or at an
                                        // empty line.
                                        lenPos = recData.IndexOf("\r\n");
                                        if (lenPos >= 0)
                                        {
                                            // Example: for the text a, CRLF, b, CRLF, the lines
                                            // "a" and "b" are added. For a, CRLF, CRLF, b, the
                                            // empty line stops the loop and "b" is not added.
                                            oneTime = recData.Substring(0, lenPos);
                                        }
                                        else
                                        {
                                            if (StrPos < recData.Length)
                                            {
                                                oneTime = recData.Substring(StrPos);
                                            }
                                        }

                                        while (oneTime.Length > 0)
                                        {
                                            asr500ResultList.Add(oneTime);
                                            // StrPos moves past the two-character CRLF. When no
                                            // further CRLF follows, it jumps to the end of the
                                            // text.
                                            StrPos = (lenPos >= 0) ? lenPos + 2 : recData.Length;
                                            lenPos = recData.IndexOf("\r\n", StrPos);
                                            if (lenPos >= 0)
                                            {
                                                oneTime = recData.Substring(StrPos, lenPos - StrPos);
                                            }
                                            else
                                            {
                                                if (StrPos < recData.Length)
                                                {
                                                    oneTime = recData.Substring(StrPos);
                                                }
                                                else
                                                {
                                                    oneTime = "";
                                                }
                                            }
                                        }
                                    }
                                    //リトライ回数クリア
                                    retryCnt = 0;
                                    // A successful search clears the retry count, so each camera
                                    // starts with the full retry budget.
                                    break;
                                }

                                // Each failed search waits _collectRetryInterval seconds and uses
                                // up one retry.
                                System.Threading.Thread.Sleep(_collectRetryInterval * WAITTIME);
                                retryCnt++;

                                bool retryClose = false;

                                if (evAPI != null)
                                {
                                    // The connection is closed before it is reopened.
                                    evAPI.Close();
                                }
                                else if (viAPI != null)
                                {
                                    viAPI.Close();
                                }

                                // After a failed search the connection is closed and reopened. If
                                // it cannot be reopened within the remaining retries, this
                                // camera's search stops.
                                while (retryCnt <= _ftpDownloadMaxRetryCount)
                                {
                                    int closeEventAPIRet = -1;

                                    if (evAPI != null)
                                    {
                                        closeEventAPIRet = evAPI.Open();
                                    }
                                    else if (viAPI != null)
                                    {
                                        closeEventAPIRet = viAPI.Open();
                                    }

                                    if (closeEventAPIRet == 0)
                                    {
                                        retryClose = true;
                                        // Once reopened, the same camera's search is tried again.
                                        break;
                                    }

                                    System.Threading.Thread.Sleep(_collectRetryInterval * WAITTIME);
                                    retryCnt++;
                                }

                                if (retryClose == false)
                                {
                                    // The reconnect used up the retries. This camera's search loop
                                    // ends, and the check below then ends the camera loop too.
                                    break;
                                }
                            }
                            // Once the retries are used up, the remaining cameras are not
                            // searched. result holds the last Search return.
                            if (retryCnt > _ftpDownloadMaxRetryCount)
                            {
                                break;
                            }
                        }
                        if (evAPI != null)
                        {
                            // The connection is closed after the last camera, and the break that
                            // follows ends the outer open loop.
                            evAPI.Close();
                        }
                        else if (viAPI != null)
                        {
                            viAPI.Close();
                        }
                        break;
                    }

                    // An open failure disposes the API object and retries after the interval. If
                    // every attempt fails, -1 is returned.
                    result = -1;

                    if (evAPI != null)
                    {
                        evAPI.Dispose();
                    }
                    else if (viAPI != null)
                    {
                        viAPI.Dispose();
                    }

                    // This wait and count apply to open failures, which draw on the same budget as
                    // the search retries.
                    System.Threading.Thread.Sleep(_collectRetryInterval * WAITTIME);
                    retryCnt++;
                }
            }
            catch (Exception ex)
            {
                // Errors are not rethrown here. -1 makes StartRecordSearch report failure, and the
                // normal pass then queues the window for retry.
                writeEventLog("ASR500SearchStart() ex.Message=" + ex.Message.ToString() +
                                         " ex.StackTrace=" + ex.StackTrace.ToString() +
                                         " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "ASR500SearchStart() ex.Message=" + ex.Message.ToString() +
                                         " ex.StackTrace=" + ex.StackTrace.ToString() +
                                         " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// タイムゾーン情報オブジェクト取得処理
        /// <param name="registIdx">タイムゾーン定義テーブルIndex</param>
        /// <return>タイムゾーン情報</return>
        /// </summary>
        private TimeZoneInfo getEquipmentTimeZoneInfo(int registIdx)
        {
            // The local zone is returned when no table row matches.
            TimeZoneInfo retZone = TimeZoneInfo.Local;

            try
            {
                // A table index not found in timeZoneInfos leaves the service machine's local zone
                // as the result.
                for (int loop = 0; loop < timeZoneInfos.Length; loop++)
                {
                    // Rows are matched by their RegistIdx value, not by position. For example, 83
                    // resolves to "Tokyo Standard Time".
                    if (timeZoneInfos[loop].RegistIdx == registIdx)
                    {
                        string timeZoneID = timeZoneInfos[loop].TimeZoneID;
                        // FindSystemTimeZoneById throws when the id does not exist on this
                        // machine. The catch logs the error and rethrows it.
                        retZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneID);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                writeEventLog("getEquipmentTimeZoneInfo() ex.Message=" + ex.Message.ToString() +
                                         " ex.StackTrace=" + ex.StackTrace.ToString() +
                                         " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "getEquipmentTimeZoneInfo() ex.Message=" + ex.Message.ToString() +
                                         " ex.StackTrace=" + ex.StackTrace.ToString() +
                                         " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
            return retZone;
        }

        /// <summary>
        /// 録画情報削除処理
        /// <param name="dtDelete">削除基準時刻</param>
        /// </summary>
        private void recInfoAutoDelete(DateTime dtDelete)
        {
            TimeLineInfo timeLineInfo = new TimeLineInfo();

            try
            {
                // dtDelete is passed unchanged to DeleteSpecificTimeLineInfo.
                timeLineInfo.DeleteSpecificTimeLineInfo(dtDelete);
            }
            catch (Exception ex)
            {
                writeEventLog("recInfoAutoDelete() ex.Message=" + ex.Message.ToString() +
                                       " ex.StackTrace=" + ex.StackTrace.ToString() +
                                       " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "recInfoAutoDelete() ex.Message=" + ex.Message.ToString() +
                                       " ex.StackTrace=" + ex.StackTrace.ToString() +
                                       " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                // Rethrown to recInfoDeleteCycle, which requests the stop.
                throw;
            }
        }
        /// <summary>
        /// 件数オーバー関連データ削除処理
        /// </summary>
        private void cntOverDelete()
        {
            try
            {
                int recCnt = 0;
                DateTime delChkTime = new DateTime();
                TimeLineInfo timeLineInfo = new TimeLineInfo();
                // Built as seconds. The default 5400 gives 1 hour 30 minutes.
                TimeSpan cntOverDelOffset = new TimeSpan(0, 0, _collectOverDelNum);

                Collection<TimeLineInfoModel> timeLineInfoStatus = new Collection<TimeLineInfoModel>();

                // A return of 0 means the status row was read.
                if (timeLineInfo.SelectTimeLineInfoStatus(ref timeLineInfoStatus) == 0)
                {
                    // The status query returns the entry count in Ch and the oldest time in Fin.
                    // When the count exceeds _collectMaxCnt, everything up to that time plus
                    // _collectOverDelNum seconds is deleted. For example, the default 5400 gives
                    // 1.5 hours.
                    recCnt = timeLineInfoStatus[0].Ch;
                    delChkTime = timeLineInfoStatus[0].Fin;
                    if (recCnt > _collectMaxCnt)
                    {
                        // Example: 15000001 entries against the default maximum of 15000000, with
                        // an oldest time T, deletes everything up to T plus 1.5 hours.
                        timeLineInfo.DeleteSpecificTimeLineInfo(delChkTime + cntOverDelOffset);
                    }
                }
            }
            catch (Exception ex)
            {
                writeEventLog("cntOverDelete() ex.Message=" + ex.Message.ToString() +
                                       " ex.StackTrace=" + ex.StackTrace.ToString() +
                                       " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "cntOverDelete() ex.Message=" + ex.Message.ToString() +
                                       " ex.StackTrace=" + ex.StackTrace.ToString() +
                                       " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                // Rethrown to recInfoDeleteCycle.
                throw;
            }
        }

        /// <summary>
        /// ライフタイム更新処理
        /// <param name="dtLifeTime">更新時刻</param>
        /// </summary>
        private void lifeTimeSet(DateTime dtLifeTime)
        {
            try
            {
                TimeLineInfo timeLineInfo = new TimeLineInfo();
                // Deleting before adding keeps a single life time row. If the add fails after the
                // delete, the table has no row until a later write succeeds.
                timeLineInfo.DeleteLifeTimeInfo();
                timeLineInfo.AddLifeTimeInfo(dtLifeTime);
            }
            catch (Exception ex)
            {
                writeEventLog("lifeTimeSet() ex.Message=" + ex.Message.ToString() +
                                       " ex.StackTrace=" + ex.StackTrace.ToString() +
                                       " ex.Source=" + ex.Source.ToString() + getDebugInfoString(), EventLogEntryType.Information);
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "lifeTimeSet() ex.Message=" + ex.Message.ToString() +
                                       " ex.StackTrace=" + ex.StackTrace.ToString() +
                                       " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                // Rethrown to lifeTimeSetCycle.
                throw;
            }
        }

        #endregion

        /// <summary>
        /// イベントログ出力処理メソッド
        /// <param name="details">メッセージ</param>
        /// <param name="type">エラー種</param>
        /// </summary>
        private void writeEventLog(string details, EventLogEntryType type)
        {
            // The same name is used both as the event source and as the key checked with
            // SourceExists.
            string eventLogName = "TimeLineServerService";

            try
            {
                // CreateEventSource with an empty log name registers the source under the
                // Application log.
                if (!EventLog.SourceExists(eventLogName))
                {
                    // The event source is created on first use, which needs administrative rights.
                    EventLog.CreateEventSource(eventLogName, String.Empty);
                }
                // イベント ログに書き出す
                EventLog.WriteEntry(eventLogName, details, type);
            }
            catch (Exception ex)
            {
                // A failure here is rethrown. A caller's catch that logs through this method then
                // throws this new exception instead of its own.
                APLog.Print("TimeLineServerService", APLog.LogLevel.Fatal, "writeEventLog() ex.Message=" + ex.Message.ToString() +
                                         " ex.StackTrace=" + ex.StackTrace.ToString() +
                                         " ex.Source=" + ex.Source.ToString() + getDebugInfoString());
                throw;
            }
        }

        /// <summary>
        /// サービスデバック情報取得メソッド
        /// </summary>
        private string getDebugInfoString()
        {
            // Appends the newest range rows and the last record file's text to every error log.
            string retStr = "\n";

            // Lists each range row from the most recent assignment of
            // _newestTimeLineColRangeDatas.
            foreach (Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.TimeLineColRangeModel timeLineRangeData in _newestTimeLineColRangeDatas)
            {
                retStr += "<<TimeLineColRangeModel>>";
                retStr += " EquipmentID=" + timeLineRangeData.EquipmentID.ToString();
                retStr += " RecNo=" + timeLineRangeData.RecNo.ToString();
                retStr += " PeriodStart=" + timeLineRangeData.PeriodStart.ToString();
                retStr += " PeriodEnd=" + timeLineRangeData.PeriodEnd.ToString();
            }

            retStr += "\n";
            retStr += "<<RecInfoFileData>>";
            // Appends the whole text of the last record file read, so these log strings can be
            // long.
            retStr += _recInfoFileData;

            return retStr;
        }

        /// <summary>
        /// リソース解放メソッド
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when disposing is true and the container
            // exists, then hands over to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期処理メソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.ServiceName = "TimeLineServerService";
        }
    }
}
