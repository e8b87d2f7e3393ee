/*
 * Central application object that holds the shared data manager, the logger and two heatmap
 * operation objects in static fields, builds every file path under the user's roaming
 * application-data folder and tracks UI state such as the active tab and the interval selected on
 * each tab. Call Initialize first: it creates the data manager, then the logger from its settings,
 * then loads settings. InitializeOperation needs the logger and settings, creates both operation
 * objects and applies the data retention period. The class also parses table date strings,
 * converts colour-scale values to and from slider indexes, and opens and closes a non-modal
 * message window that locks its owner.
 */
using Heatmap.Common;
using Heatmap.Data;
using Heatmap.UI.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using static Heatmap.Common.SystemEnum;
using System.Windows.Interop;
using XMLManager = Lorvolin.Bus.Asx.FW.Common.ConstantManager;

namespace Heatmap.Manager
{
    public class AppManager
    {
        /// <summary>
        /// Static, so it is shared by every AppManager instance; it is created once in Initialize
        /// and never replaced.
        /// </summary>
        private static DataManager dataManager = null;
        private static CHeatmapOperation heatmapOperationManager = null;
        private static CHeatmapOperation usercountOperationManager = null;
        /// <summary>
        /// Set only by the first constructed AppManager; later instances leave it pointing at the
        /// first one.
        /// </summary>
        private static AppManager instance;
        private static Logger log;
        /// <summary>
        /// The interval is kept per tab; SelectType reads and writes whichever of these two matches
        /// tabType.
        /// </summary>
        private TimeIntervalType heatmapSelectType = TimeIntervalType.min_15;
        private TimeIntervalType usercountSelectType = TimeIntervalType.min_15;

        /// <summary>
        /// Maps each interval to its length in hours; filled in the constructor and read by
        /// GetSelectScallValue.
        /// </summary>
        private Dictionary<TimeIntervalType, double> SelectTypeValue = new Dictionary<TimeIntervalType, double>();

        private DisplayTabType tabType = DisplayTabType.HEATMAP;

        /// <summary>
        /// Window opened by ScaleChangeMessageOpen; it is null while no window is shown, which
        /// ScaleChangeMassageClose relies on.
        /// </summary>
        private MessageWindow _outputMessageWindow = null;
        private int _downloadCameraId = 0;

        private int _sensitivityValue = 0;
        private bool _sensitivityChangeText = false;
        private ErrorType _errType;
        private string exceoptin_string = string.Empty;
        /// <summary>
        /// Passed to each message window as its LockThis object, so every window from this manager
        /// shares one lock.
        /// </summary>
        private object lockThis = new object();

        /// <summary>
        /// Instance-level property returning the static first instance, so a caller needs an
        /// AppManager reference to reach it.
        /// </summary>
        public AppManager Instance
        {
            get { return instance; }
        }

        public SettingManager SettingManager 
        { 
            get 
            { 
                // Returns null instead of throwing when Initialize has not yet created the data
                // manager.
                if (Data == null) 
                {
                    return null;
                }
                return Data.SettingManager; 
            } 
        }

        public Setting Setting
        {
            get
            {
                if (Data == null || Data.SettingManager == null)
                {
                    return null;
                }
                return Data.SettingManager.Setting; 
            }
        }

        public DataManager Data 
        { 
            get 
            { 
                return dataManager; 
            }
        }

        public CHeatmapOperation HeatmapOperation
        {
            get
            {
                return heatmapOperationManager;
            }     
        }

        public CHeatmapOperation UsercountOperation
        {
            get
            {
                return usercountOperationManager;
            }
        }

        public Logger Log { get { return log; } }

        public string AppName
        {
            get
            {
                // Takes only the file name of the running assembly's location, without the folder.
                return Path.GetFileName(Assembly.GetExecutingAssembly().Location);
            }
        }

        /// <summary>
        /// Per-user application folder under the roaming application-data folder; every data,
        /// setting and log path below is built from it.
        /// </summary>
        public string AppPath 
        { 
            get 
            {
                return Path.Combine(this.ApplicationData, @"Lorvolin\ASM300");
            } 
        }

        public string ApplicationData
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }
        }

        public MainWindow CurrentWindow { get; set; }

        /// <summary>
        /// True means the UI is locked: the getter reports that the main tab control is disabled,
        /// and the setter enables or disables the tab control and both content tabs together.
        /// CurrentWindow must be set first or both accessors throw NullReferenceException.
        /// </summary>
        public bool IsMove 
        {
            get
            {
                if (!CurrentWindow.MainUserControl.MainTabControl.IsEnabled)
                {
                    return true;
                }
                return false;
            }

            set
            {
                bool isEnable = (value ? false : true);

                CurrentWindow.MainUserControl.MainTabControl.IsEnabled = isEnable;
                CurrentWindow.MainUserControl.Heatmap.IsEnabled = isEnable;
                CurrentWindow.MainUserControl.UserCount.IsEnabled = isEnable;
            }
        }

        /// <summary>
        /// The value depends on TabType, so change TabType before reading or writing this; any tab
        /// other than HEATMAP uses the user-count interval.
        /// </summary>
        public TimeIntervalType SelectType
        {
            get
            {
                TimeIntervalType ret = TimeIntervalType.min_15;
                if (this.tabType == DisplayTabType.HEATMAP)
                {
                    ret = this.heatmapSelectType;
                }
                else
                {
                    ret = this.usercountSelectType;
                }
                return ret;
            }

            set
            {
                if (this.tabType == DisplayTabType.HEATMAP)
                {
                    this.heatmapSelectType = value;
                }
                else
                {
                    this.usercountSelectType = value;
                }
            }
        }

        public DisplayTabType TabType
        {
            get
            {
                return this.tabType;
            }
            set
            {
                this.tabType = value;
            }
        }

        public int DownloadCameraId
        {
            get
            {
                return this._downloadCameraId;
            }
            set
            {
                this._downloadCameraId = value;
            }
        }

        public int SensitivityValue
        {
            get
            {
                return this._sensitivityValue;
            }
            set
            {
                this._sensitivityValue = value;
            }
        }

        public bool SensitivityChangeText
        {
            get
            {
                return this._sensitivityChangeText;
            }
            set
            {
                this._sensitivityChangeText = value;
            }
        }
        public ErrorType ErrType
        {
            get {
                return this._errType;
            }
            set
            {
                this._errType = value;
            }
        }

        public PsaipResultCode PsapiErrType { get; set; }

        /// <summary>
        /// Only the first instance registers itself as the static instance, but each instance fills
        /// its own interval table with four entries in hours.
        /// </summary>
        public AppManager()
        {
            if (instance == null)
            {
                instance = this;
            }

            SelectTypeValue.Add(TimeIntervalType.min_15, 0.25D);
            SelectTypeValue.Add(TimeIntervalType.hour_1, 1.0D);
            SelectTypeValue.Add(TimeIntervalType.hour_12, 12.0D);
            SelectTypeValue.Add(TimeIntervalType.hour_24, 24.0D);
        }

        /// <summary>
        /// Order matters: the logger reads LogOutput from the data manager's settings, so the data
        /// manager must exist first. Both objects are created only when still null, but SettingLoad
        /// runs on every call. The log file name is the current date formatted as yyyyMMdd plus
        /// ".log", under GetLogPath.
        /// </summary>
        public void Initialize()
        {
            if (dataManager == null)
            {
                dataManager = new DataManager();
                dataManager.Initialize();
            }

            if (log == null)
            {
                log = new Logger(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ".log", this.GetLogPath(), "yyyy/MM/dd HH:mm:ss");
                log.LogOutput = dataManager.SettingManager.Setting.common.LogOutput;
                log.Initialize();
            }

            SettingLoad();

        }

        /// <summary>
        /// Needs Initialize to have run, because Log is used at once and SaveIntervalCheck reads
        /// Setting. The two operation objects are created only once; the retention check runs on
        /// every call.
        /// </summary>
        public void InitializeOperation()
        {
            this.Log.Write(string.Format("マネージャー初期化"));
            if (heatmapOperationManager == null)
            {
                heatmapOperationManager = new CHeatmapOperation();
                heatmapOperationManager.Initialize();
            }

            if (usercountOperationManager == null)
            {
                usercountOperationManager = new CHeatmapOperation();
                usercountOperationManager.Initialize();
            }
            SaveIntervalCheck();
        }

        /// <summary>
        /// Persists settings on shutdown; it does nothing when Initialize never created the data
        /// manager.
        /// </summary>
        public void EndManager()
        {
            SettingSave();
        }

        public string GetConfigPath()
        {
            // Same folder as GetCameraConfigPath, so the general and camera setting files sit side
            // by side.
            return Path.Combine(AppPath, @"HeatmapData\Setting");
        }

        public string GetConfigFullName()
        {
            return Path.Combine(GetConfigPath(), @"HeatmapSetting.xml");
        }

        public string TmpGetConfigFullName()
        {
            return Path.Combine(GetConfigPath(), @"TmpHeatmapSetting.xml");
        }

        /// <summary>
        /// Returns false both when there is no data manager and when the data manager's save
        /// reports failure.
        /// </summary>
        public bool SettingSave()
        {
            bool ret = false;
            if(this.Data != null)
            {
                ret = this.Data.SettingSave();
            }
            return ret;
        }

        public bool SettingLoad()
        {
            bool ret = false;
            if(this.Data != null)
            {
                ret = this.Data.SettingLoad();
            }

            return ret;
        }

        public string GetDataPath()
        {
            return Path.Combine(AppPath, @"HeatmapData\Data");
        }

        /// <summary>
        /// カメラデータ保存ディレクトリ取得
        /// </summary>
        /// <returns></returns>
        public string GetDataPath(long cameraId)
        {
            return Path.Combine(GetDataPath(), @"Camera"+ cameraId.ToString());
        }

        /// <summary>
        /// カメラデータタイプに応じた保存ディレクトリ取得
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="CameraDataType"></param>
        /// <returns></returns>
        public string GetDataPath(long cameraId, long CameraDataType)
        {
            // Adds a type-specific subfolder, such as "index" for time_index, so camera 3 gives
            // ...\Data\Camera3\index. An unlisted type value returns the plain camera folder.
            string ret = GetDataPath(cameraId);

            switch ((SystemEnum.CameraDataType)CameraDataType)
            {
                case SystemEnum.CameraDataType.heatmap_mov_info:
                    ret = Path.Combine(ret, "heatmap_mov_info");
                    break;
                case SystemEnum.CameraDataType.heatmap_loi_info:
                    ret = Path.Combine(ret, "heatmap_loi_info");
                    break;
                case SystemEnum.CameraDataType.mov_obj_cnt:
                    ret = Path.Combine(ret, "mov_obj_cnt");
                    break;
                case SystemEnum.CameraDataType.time_index:
                    ret = Path.Combine(ret, "index");
                    break;
                default:
                    break;
            }

            return ret;
        }

        public string GetLogPath()
        {
            return Path.Combine(AppPath, @"HeatmapData\Log");
        }

        public string GetDesktopPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        }

        public string GetCameraConfigPath()
        {
            return Path.Combine(AppPath, @"HeatmapData\Setting");
        }

        public string GetCameraConfigFullName()
        {
            return Path.Combine(GetCameraConfigPath(), @"HeatmapCameraSetting.xml");
        }

        public string GetWorkFolderPath()
        {
            return Path.Combine(GetDataPath(), @"WorkJpg");
        }

        public string GetWorkJpegFullName()
        {
            return Path.Combine(GetWorkFolderPath(),@"WorkData.jpg");
        }

        public string GetWorkPsApiFullName()
        {
            return Path.Combine(GetDataPath(), @"PsApiWorkData");
        }

        public string GetPsApiHeatmapMovInfo()
        {
            return Path.Combine(GetDataPath(), @"PsApiHeatmapMovInfo");
        }

        public string GetPsApiHeatmapLoiInfo()
        {
            return Path.Combine(GetDataPath(), @"PsApiHeatmapLoiInfo");
        }

        public string GetPsApiMovObjCnt()
        {
            return Path.Combine(GetDataPath(), @"PsApiMovObjCnt");
        }
        /// <summary>
        /// On failure ret is false, but the pm shift may still be applied to
        /// DateTime.MinValue, so callers must check the return value before using selectDatetime.
        /// </summary>
        public bool ConvertTableDatetime(string input_str, out DateTime selectDatetime)
        {

            // Set before any parsing, so a failed parse leaves MinValue rather than a partial
            // value.
            selectDatetime = DateTime.MinValue;
            bool ret = false;
            string temp_str = input_str;
            bool is_dst = false;
            bool is_12hour = false;

            // An asterisk flags the time as daylight saving; it is replaced by a space and, if
            // parsing succeeds, one hour is taken off the result.
            if (temp_str.Contains("*"))
            {
                temp_str = temp_str.Replace("*", " ");
                is_dst = true;
            }
            else
            {
                is_dst = false;
            }


            // Any "pm" in the text sets the flag that adds 12 hours after parsing; "am" is removed
            // from the text but otherwise ignored.
            if (temp_str.Contains("pm"))
            {
                is_12hour = true;
            }
            else
            {
                is_12hour = false;
            }

            // Parsing follows the date format stored in the camera settings, so
            // CameraSetting.HeatmapData must be loaded first. A null input_str already throws at
            // the Contains call above.
            switch ((SystemEnum.DateFormatType)dataManager.CameraSetting.HeatmapData.DateFormat)
            {
                case SystemEnum.DateFormatType.dd_MM_yyyy:
                    try
                    {
                        //クライアントのシステムモードが12h、24hのブレがあるため文字列のフォーマットをにあわせる
                        temp_str = temp_str.Replace(" am", "");
                        temp_str = temp_str.Replace(" pm", "");
                        // The pattern needs exactly two spaces between date and time and a 12-hour
                        // hh field; a text ending "02:30 pm" parses as 02:30 and becomes 14:30
                        // through the pm shift below.
                        selectDatetime = DateTime.ParseExact(temp_str, "dd/MM/yyyy  hh:mm", CultureInfo.InvariantCulture);
                        ret = true;
                    }
                    catch (Exception)
                    {
                        ret = false;
                    }
                    break;
                case SystemEnum.DateFormatType.dd_MMM_yyyy:
                    try
                    {
                        temp_str = temp_str.Replace(" am", "");
                        temp_str = temp_str.Replace(" pm", "");
                        selectDatetime = DateTime.ParseExact(temp_str, "dd/MMM/yyyy  hh:mm", CultureInfo.InvariantCulture);
                        ret = true;
                    }
                    catch (Exception)
                    {
                        ret = false;
                    }
                    break;
                default:
                    // Any other format falls back to culture-invariant free parsing, where
                    // TryParse gives MinValue on failure. The pm flag is cleared because this
                    // parser reads the designator itself.
                    if (DateTime.TryParse(temp_str, CultureInfo.InvariantCulture, DateTimeStyles.None, out selectDatetime))
                    {
                        ret = true;
                    }
                    is_12hour = false;
                    break;
            }

            if (is_dst && ret)
            {
                selectDatetime = selectDatetime.AddHours(-1);
            }

            if (is_12hour)
            {
                selectDatetime = selectDatetime.AddHours(12);
            }
            return ret;
        }

        public void SaveIntervalCheck()
        {
            // Retention period in days: 31 unless a setting below overrides it.
            long delete_time = 31;
            int save_mode = 0;
            try
            {
                // A missing or unreadable mode setting counts as mode 0, which uses the user's
                // data-hold choice.
                save_mode = XMLManager.Instance.GetAsInt("HeatmapDataSaveMode");
            }
            catch
            {
                save_mode = 0;
            }
            if (save_mode == 1)
            {
                try
                {
                    // In mode 1 the day count comes from the same settings store; a read error
                    // gives 366, and any value outside 1 to 3660 also becomes 366, so 0 or 4000
                    // both end as 366.
                    delete_time = XMLManager.Instance.GetAsInt("HeatmapDataSaveDate");
                }
                catch
                {
                    delete_time = 366;
                }

                //ヒートマップデータ情報の保存期間が1以上3660以下の数値でない場合
                delete_time = delete_time < 1 ? 366 : delete_time;
                delete_time = delete_time > 3660 ? 366 : delete_time;
            }
            else
            {

                // Setting must be non-null here, so settings need to be loaded first; any
                // data-hold type not listed maps to 366 days.
                if (Setting.common.dataHoldDateType == DataHoldDateType.day_31)
                {
                    delete_time = 31;
                }
                else if (Setting.common.dataHoldDateType == DataHoldDateType.day_92)
                {
                    delete_time = 92;
                }
                else if (Setting.common.dataHoldDateType == DataHoldDateType.day_184)
                {
                    delete_time = 184;
                }
                else
                {
                    delete_time = 366;
                }
            }

            // Both operation objects get the same period, so InitializeOperation must have created
            // them before this runs.
            HeatmapOperation.file_period = delete_time;
            UsercountOperation.file_period = delete_time;

            //カメラのフォルダ情報取得
            List<HeatmapCameraData> Camerilist = new List<HeatmapCameraData>();
            // The camera list comes from the heatmap operation object alone, and DataSaveInterval
            // is applied through it to each camera folder found.
            HeatmapOperation.GetFolderCameraList(out Camerilist);

            //各カメラの保存状態確認
            foreach (var item in Camerilist)
            {
                HeatmapOperation.DataSaveInterval(item);
            }
        }

        public void SetCulture()
        {
            CultureInfo lang;
            // Falls back to English when no heatmap camera data is loaded. Only the calling
            // thread's culture and UI culture change, so call this on the UI thread.
            if (Data.CameraSetting.HeatmapData != null)
            {
                lang = new CultureInfo(Data.CameraSetting.HeatmapData.Language);
                Thread.CurrentThread.CurrentCulture = lang;
                Thread.CurrentThread.CurrentUICulture = lang;
            }
            else
            {
                lang = new CultureInfo("en");
                Thread.CurrentThread.CurrentCulture = lang;
                Thread.CurrentThread.CurrentUICulture = lang;
            }
        }

        /// <summary>
        /// SSLポリシー設定
        /// </summary>
        public void SetSslPlocyMode()
        {
            // Copies the camera-setting value into CgiSender's static property, so it affects
            // every later sender use; CameraSetting.HeatmapData must be non-null.
            CgiSender.SslPlocyMode = Data.CameraSetting.HeatmapData.SslPlocyMode;
        }

        public double GetSelectScallValue()
        {
            // Returns hours for the active tab's interval, so hour_12 gives 12.0 and min_15 gives
            // 0.25; an interval missing from the table throws KeyNotFoundException.
            return this.SelectTypeValue[this.SelectType];
        }

        public string WriteExceptionString(string str)
        {
            // Wraps the last stored exception text in brackets: "Save failed" with stored text
            // "IO" gives "Save failed[IO]".
            return str + "[" + this.exceoptin_string + "]";
        }

        public void SetExceptionString(string str)
        {
            this.exceoptin_string = string.Empty;
            this.exceoptin_string = str;
        }

        /// <summary>
        /// Turns a slider index into its scale value by direct lookup in an ascending table of 100
        /// entries; indexes outside 0 to 99 throw IndexOutOfRangeException.
        /// </summary>
        public double SetColorConvertXValue(int value)
        {
            int[] stdColorValue = {
                3,   5,   10,  15,  20,  25,  30,  35,  40,
                45,  50,  55,  60,  65,  70,  75,  80,  85,
                90,  100, 200, 300, 400, 500, 600, 700, 800,
                900, 1000,1100,1200,1300,1400,1500,1600,1700,  
                1800,1900,2000,2100,2200,2300,2400,2500,2600,
                2700,2800,2900,3000,3200,3400,3600,3800,4000,
                4200,4400,4600,4800,5000,5500,6000,6500,7000,
                7500,8000,8500,9000,9500,10000,11000,12000,
                13000, 14000, 15000, 16000, 17000, 18000, 19000,
                20000, 21000, 22000, 23000, 24000, 25000, 26000,
                27000, 28000, 29000, 30000, 32000, 34000, 36000,
                38000, 40000, 45000, 50000, 55000, 60000, 65000,
                65535 };

            return stdColorValue[value];
        }

        /// <summary>
        /// Inverse of SetColorConvertXValue: returns the index of the table entry nearest to value.
        /// The strict less-than keeps the first of two equal distances, so 7 gives index 1 (value
        /// 5), and 4, equally close to 3 and 5, gives index 0. If every distance is 65535 or more,
        /// the result stays 0.
        /// </summary>
        public double SetColorConvertYValue(int value)
        {
            double ret = 0;
                int[] stdColorValue = {
                3,   5,   10,  15,  20,  25,  30,  35,  40,
                45,  50,  55,  60,  65,  70,  75,  80,  85,
                90,  100, 200, 300, 400, 500, 600, 700, 800,
                900, 1000,1100,1200,1300,1400,1500,1600,1700,
                1800,1900,2000,2100,2200,2300,2400,2500,2600,
                2700,2800,2900,3000,3200,3400,3600,3800,4000,
                4200,4400,4600,4800,5000,5500,6000,6500,7000,
                7500,8000,8500,9000,9500,10000,11000,12000,
                13000, 14000, 15000, 16000, 17000, 18000, 19000,
                20000, 21000, 22000, 23000, 24000, 25000, 26000,
                27000, 28000, 29000, 30000, 32000, 34000, 36000,
                38000, 40000, 45000, 50000, 55000, 60000, 65000,
                65535 };

            int diff = 65535;
            int tmp_diff = 65535;
            for (int i=0; i < stdColorValue.Length; i++)
            {
                 tmp_diff = Math.Abs(value - stdColorValue[i]);
                if(tmp_diff < diff)
                {
                    diff = tmp_diff;
                    ret = i;
                }
            }

            return ret;
        }

        /// <summary>
        /// winclass must be a DependencyObject or the cast throws InvalidCastException. The owner
        /// window is disabled and the message opens non-modally with no cancel button, so the
        /// caller must call ScaleChangeMassageClose to enable the owner again.
        /// </summary>
        public void ScaleChangeMessageOpen(object winclass, string message)
        {
            _outputMessageWindow = new MessageWindow(string.Empty, message);
            _outputMessageWindow.ProgressDisplay = false;
            _outputMessageWindow.CancelButton.Visibility = Visibility.Hidden;
            _outputMessageWindow.Owner = Window.GetWindow((DependencyObject)winclass);
            _outputMessageWindow.Owner.IsEnabled = false;
            _outputMessageWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _outputMessageWindow.LockThis = lockThis;
            _outputMessageWindow.Show();
        }

        public void ScaleChangeMassageClose()
        {
            // The null check makes repeated calls harmless; setting the field to null afterwards
            // lets the next open start clean.
            if(_outputMessageWindow != null)
            {
                _outputMessageWindow.Owner.IsEnabled = true;
                _outputMessageWindow.Close();
                _outputMessageWindow = null;
            }
        }
    }

    /// <summary>
    /// Plain holder for a start and end time; the constructor does not require Start to come before
    /// End.
    /// </summary>
    public class DateTimeSpan
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public DateTimeSpan(DateTime start, DateTime end)
        {
            this.Start = start;
            this.End = end;
        }
    }
}
