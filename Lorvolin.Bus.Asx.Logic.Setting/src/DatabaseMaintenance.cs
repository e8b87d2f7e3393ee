/*
 * Holds the registry value names, database file names and cached setting values for database
 * maintenance, and starts the work that writes database-derived values to the registry.
 * SaveDBRegistryData points the SqlMaintenance helper at four temp paths and stores the save path.
 * With a progress dialog, it subscribes the save handler to the dialog's DoWork. Without one, it
 * reports a Writing status, reloads registry values and runs the same handler on a static
 * BackgroundWorker. SaveDBRegistryDataCancel cancels the dialog if one was stored, otherwise the
 * worker. SetSaveFilePath does only the path setup, SaveDBDataLocal runs the local-save handler on
 * a new thread, FinishProcess reports a result code, and Dispose releases the helper and service
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ServiceProcess;
using System.Security.AccessControl;
using System.Threading;


using Lorvolin.Bus.Asx.FW.RegistryLib;
using System.ComponentModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;




namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// データベースのメンテナンスを行うクラス。
    /// </summary>
    public partial class DatabaseMaintenance : IDisposable
    {
        /// <summary>
        /// Released and set to null by Dispose(bool), so a second Dispose skips it.
        /// </summary>
        private ServiceController _serviceController;
        /// <summary>
        /// Fixed Windows service name kept as a constant next to _serviceController, so every use
        /// refers to the same service.
        /// </summary>
        private const string SQL_SERVICE_NAME = "MSSQL$ASM200";

        /// <summary>
        /// Registry value names for the current language, date format and time format; the three
        /// fields below cache the values read for them.
        /// </summary>
        private const string LANGUAGE_KEY_NAME = "LanguageSetting";
        private const string DATETIME_FORMAT_KEY_NAME = "DateFormatSetting";
        private const string HOUR_FORMAT_KEY_NAME = "TimeFormatSetting";
        private string _languageValue;
        private int _datetimeFormatValue;
        private int _hourFormatValue;

        /// <summary>
        /// Counterparts of the three names above; each ends in "Default" and names where the
        /// fallback value for that setting is kept.
        /// </summary>
        private const string LANGUAGE_CONST_KEY_NAME = "LanguageDefault";
        private const string DATETIME_FORMAT_CONST_KEY_NAME = "DateFormatDefault";
        private const string HOUR_FORMAT_CONST_KEY_NAME = "TimeFormatDefault";

        private RegistryKey _key;


        /// <summary>
        /// Names of the SQL path value, the log table layout file and the XML sections for
        /// settings, constants and SQL Server data.
        /// </summary>
        private const string DATA_FILE_KEY_NAME = "SQLPath";
        private const string LOG_TABLE_FORMAT = "tlogInfo.xml";
        private const string XML_SYSTEM_KEY_NAME = "ASM300_Setting";
        private const string XML_SYSTEM_CONST_KEY_NAME = "ASM300_Constant";
        private const string XML_DATA_KEY_NAME = "SQLServer";

        /// <summary>
        /// Public const, so its value is copied into any assembly that references it; changing it
        /// needs those callers rebuilt too.
        /// </summary>
        public const string DB_VERSION = "440";

        /// <summary>
        /// Bare file names with no folder, so they must be joined to a directory such as ASDBPATH
        /// before they can be opened.
        /// </summary>
        private const string DB_FILE_ASM300 = "asdb.db";
        private const string DB_USER_FILE_ASM300 = "asuserdb.db";
        private const string DB_LOGINFO_FILE_ASM300 = "asloginfo.db";
        private const string DB_ALARMLOG_FILE_ASM300 = "asalarmlog.db";

        private const string DB_FILE_ASM300TL = "astldb.db";
        private const string DB_FILE_ASM300HDD_INFO = "ashddInfo.db";

        /// <summary>
        /// Backup file names: one initial backup and four numbered temp backups, matching the four
        /// temp paths handed to SqlMaintenance.
        /// </summary>
        private const string INITIALIZE_DB_FILE_ASM20 = "default20.bak";
        private const string TEMP_DB_FILE = "temp.bak";
        private const string TEMP2_DB_FILE = "temp2.bak";
        private const string TEMP3_DB_FILE = "temp3.bak";
        private const string TEMP4_DB_FILE = "temp4.bak";

        /// <summary>
        /// Master-database counterparts of the four temp backup names above.
        /// </summary>
        private const string TEMP_MASTERDB_FILE = "tempmaster.bak";
        private const string TEMP2_MASTERDB_FILE = "tempmaster2.bak";
        private const string TEMP3_MASTERDB_FILE = "tempmaster3.bak";
        private const string TEMP4_MASTERDB_FILE = "tempmaster4.bak";

        /// <summary>
        /// Temp copies of the main, TL and HDD-info databases; the last two use their own
        /// extensions rather than .db.
        /// </summary>
        private const string TEMP_ASDB_FILE = "temp.db";
        private const string TEMP_TL_DB_FILE = "tlTemp.tba";
        private const string TEMP_HDD_INFO_DB_FILE = "hddInfoTemp.hba";

        /// <summary>
        /// Evaluated by the field initializer, once per instance and before the constructor body
        /// runs, from the two install-relative folder paths given.
        /// </summary>
        private string ASDBPATH = RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\", @"\garsaVik\ASM300\db\");
        /// <summary>
        /// Set only when SaveDBRegistryData is given a dialog; SaveDBRegistryDataCancel checks this
        /// before the background worker.
        /// </summary>
        private WorkProgressDialog _workProgressDialog;

        /// <summary>
        /// Backing store for Result; code outside the class can read and overwrite it.
        /// </summary>
        private int _result;
        private int dbLoadType;

        /// <summary>
        /// Integer on/off flags, 1 and 0, rather than a bool.
        /// </summary>
        private const int CMDSHELL_ON =  1;
        private const int CMDSHELL_OFF = 0;

        /// <summary>
        /// Each setting below has a pair of names: the value name, and a matching name ending in
        /// "Default" for its fallback.
        /// </summary>
        private const string COLOR_TYPE_KEY_NAME = "ColorTypeSetting";
        private const string COLOR_TYPE_CONST_KEY_NAME = "ColorTypeDefault";
        private const string AUDIO_LIVE_PLAY_KEY_NAME = "AudioLivePlay";
        private const string AUDIO_LIVE_PLAY_CONST_KEY_NAME = "AudioLivePlayDefault";
        private const string HD300_REFRESH_RATE_KEY_NAME = "HD300RefreshRate";
        private const string HD300_REFRESH_RATE_CONST_KEY_NAME = "HD300RefreshRateDefault";
        private const string OPE_START_MONITOR_KEY_NAME = "OpeStartMonitor";
        private const string OPE_START_MONITOR_CONST_KEY_NAME = "OpeStartMonitorDefault";
        private const string IMAGE_DISPLAY_METHOD_KEY_NAME = "ImageDisplayMethodSetting";
        private const string IMAGE_DISPLAY_METHOD_CONST_KEY_NAME = "ImageDisplayMethodDefault";
        private const string OUTER_INTERFACE_KEY_NAME = "OuterInterface";
        private const string OUTER_INTERFACE_CONST_KEY_NAME = "OuterInterfaceDefault";
        private const string OUTER_INTERFACE_PORT_KEY_NAME = "OuterInterfacePort";
        private const string OUTER_INTERFACE_PORT_CONST_KEY_NAME = "OuterInterfacePortDefault";
        private const string SMOOTH_FAST_PLAY_KEY_NAME = "SmoothFastPlay";
        private const string SMOOTH_FAST_PLAY_CONST_KEY_NAME = "SmoothFastPlayDefault";
        private const string SMOOTH_FAST_PLAY_SKIP_KEY_NAME = "SmoothFastPlaySkip";
        private const string SMOOTH_FAST_PLAY_SKIP_CONST_KEY_NAME = "SmoothFastPlaySkipDefault";
        private const string FISHEYE_DECODE_MODE_KEY_NAME = "FishEyeDecodeMode";
        private const string FISHEYE_DECODE_MODE_CONST_KEY_NAME = "FishEyeDecodeModeDefault";
        private const string FISHEYE_DECODE_MODE_ENABLED_KEY_NAME = "FishEyeDecodeEnabled";
        private const string FISHEYE_DECODE_MODE_ENABLED_CONST_KEY_NAME = "FishEyeDecodeEnabledDefault";
        private const string FACE_SEARCH_MONITOR_STARTER_KEY_NAME = "FaceSearchMonitorStarter";
        private const string FACE_SEARCH_MONITOR_STARTER_CONST_KEY_NAME = "FaceSearchMonitorStarterDefault";
        private const string SMOOTH_VIEW_MODE_KEY_NAME = "SmoothView";
        private const string SMOOTH_VIEW_MODE_CONST_KEY_NAME = "SmoothViewDefault";
        private const string LOGO_MODE_KEY_NAME = "Logo";
        private const string LOGO_MODE_CONST_KEY_NAME = "LogoDefault";
        private const string HALFTONE_MODE_KEY_NAME = "Halftone";
        private const string HALFTONE_MODE_CONST_KEY_NAME = "HalftoneDefault";
        private const string FULLRANGE_MODE_KEY_NAME = "Fullrange";
        private const string FULLRANGE_MODE_CONST_KEY_NAME = "FullrangeDefault";
        private const string DRAW_MODE_KEY_NAME = "Drawmode";
        private const string DRAW_MODE_CONST_KEY_NAME = "DrawmodeDefault";
        private const string MICVOLUME_MODE_KEY_NAME = "MicVolume";
        private const string MICVOLUME_MODE_CONST_KEY_NAME = "MicVolumeDefault";
        private const string USE_DISPLAY_SIZE_KEY_NAME = "UseDisplaySize";
        private const string USE_DISPLAY_SIZE_CONST_KEY_NAME = "UseDisplaySizeDefault";
        private const string PANEL_BAR_KEY_NAME = "PanelBar";
        private const string PANEL_BAR_CONST_KEY_NAME = "PanelBarDefault";
        private const string HIERARCHY_MODE_KEY_NAME = "HierarchyMode";
        private const string HIERARCHY_MODE_CONST_KEY_NAME = "HierarchyModeDefault";
        private const string PLAY_CONTINUE_KEY_NAME = "PlayContinue";
        private const string PLAY_CONTINUE_CONST_KEY_NAME = "PlayContinueDefault";
        private const string AUTO_LOGOUT_KEY_NAME = "AutoLogout";
        private const string AUTO_LOGOUT_CONST_KEY_NAME = "AutoLogoutDefault";
        private const string CAMERA_SELECT_DISPLAY_KEY_NAME = "CameraSelectDisplay";
        private const string CAMERA_SELECT_DISPLAY_CONST_KEY_NAME = "CameraSelectDisplayDefault";
        private const string IMAGE_SAVE_KEY_NAME = "ImageSave";
        private const string IMAGE_SAVE_CONST_KEY_NAME = "ImageSaveDefault";
        private const string PLAY_STREAM_KEY_NAME = "PlayStreamMode";
        private const string PLAY_STREAM_CONST_KEY_NAME = "PlayStreamDefault";
        private const string TOOLTIP_MODE_KEY_NAME = "ToolTipDisplay";
        private const string TOOLTIP_MODE_CONST_KEY_NAME = "ToolTipDisplayDefault";
        private const string IMAGE_INFO_DISPLAY_KEY_NAME = "ImageInfoDisplay";
        private const string IMAGE_INFO_DISPLAY_CONST_KEY_NAME = "ImageInfoDisplayDefault";
        private const string IMAGE_INFO_DISPLAY_COLOR_KEY_NAME = "ImageInfoDisplayColor";
        private const string IMAGE_INFO_DISPLAY_COLOR_CONST_KEY_NAME = "ImageInfoDisplayColorDefault";
        private const string ALARM_LOG_KEY_NAME = "AlarmLog";
        private const string ALARM_LOG_CONST_KEY_NAME = "AlarmLogDefault";
        private const string EQUIPMENT_ERROR_LOG_KEY_NAME = "EquipmentErrorLog";
        private const string EQUIPMENT_ERROR_LOG_CONST_KEY_NAME = "EquipmentErrorLogDefault";
        private const string NETWORK_ERROR_LOG_KEY_NAME = "NetworkErrorLog";
        private const string NETWORK_ERROR_LOG_CONST_KEY_NAME = "NetworkErrorLogDefault";
        private const string CAMERA_NAME_DISPLAY_KEY_NAME = "CameraNameDisplay";
        private const string CAMERA_NAME_DISPLAY_CONST_KEY_NAME = "CameraNameDisplayDefault";
        private const string MAP_PREVIEW_KEY_NAME = "MapPreview";
        private const string MAP_PREVIEW_CONST_KEY_NAME = "MapPreviewDefault";
        private const string CAMERA_BORDER_KEY_NAME = "CameraBorder";
        private const string CAMERA_BORDER_CONST_KEY_NAME = "CameraBorderDefault";
        private const string TAB_FIXED_SETTING_KEY_NAME = "TabFixedSetting";
        private const string TAB_FIXED_SETTING_CONST_KEY_NAME = "TabFixedSettingDefault";
        private const string MAP_NAME_DISPLAY_KEY_NAME = "MapNameDisplay";
        private const string MAP_NAME_DISPLAY_CONST_KEY_NAME = "MapNameDisplayDefault";
        private const string FISHEYE_DISPLAY_METHOD_KEY_NAME = "FishEyeDisplayMethodSetting";
        private const string FISHEYE_DISPLAY_METHOD_CONST_KEY_NAME = "FishEyeDisplayMethodDefault";
        private const string ZOOM_VIDEO_DISPLAY_KEY_NAME = "ZoomVideoDisplay";
        private const string ZOOM_VIDEO_DISPLAY_KEY_CONST_NAME = "ZoomVideoDisplayDefault";
        private const string CENTRAL_BEYOND_LIMIT_KEY_NAME = "CentralBeyondLimit";
        private const string CENTRAL_BEYOND_LIMIT_KEY_CONST_NAME = "CentralBeyondLimitDefault";
        private const string JOYSTICK_MOVING_SPEED_KEY_NAME = "JoystickMovingSpeed";
        private const string JOYSTICK_MOVING_SPEED_KEY_CONST_NAME = "JoystickMovingSpeedDefault";
        private const string THINNING_DURING_HIGH_LOAD_KEY_NAME = "ThinningDuringHighLoad";
        private const string THINNING_DURING_HIGH_LOAD_KEY_CONST_NAME = "ThinningDuringHighLoadDefault";
        private const string AI_PRIVACY_GUARD_OFF_DISPLAY_KEY_NAME = "AiPrivacyGuardOffDisplay";
        private const string AI_PRIVACY_GUARD_OFF_DISPLAY_KEY_CONST_NAME = "AiPrivacyGuardOffDisplayDefault";
        private const string FISHEYE_1PTZ_DECODE_MODE_ENABLED_KEY_NAME = "FishEye1PtzDecodeEnabled";
        private const string FISHEYE_1PTZ_DECODE_MODE_ENABLED_CONST_KEY_NAME = "FishEye1PtzDecodeEnabledDefault";
        private const string WEB_BROWSER_KEY_NAME = "WebBrowser";
        private const string WEB_BROWSER_CONST_KEY_NAME = "WebBrowserDefault";
        private const string PERFORMANCE_CHECK_KEY_NAME = "PerformanceCheck";
        private const string PERFORMANCE_CHECK_CONST_KEY_NAME = "PerformanceCheckDefault";
        private const string PERFORMANCE_MSG_AUTO_CLOSE_KEY_NAME = "PerformanceMessageAutoClose";
        private const string PERFORMANCE_MSG_AUTO_CLOSE_CONST_KEY_NAME = "PerformanceMessageAutoCloseDefault";
        private const string PERFORMANCE_INTERVAL_KEY_NAME = "PerformanceInterval";
        private const string PERFORMANCE_INTERVAL_CONST_KEY_NAME = "PerformanceIntervalDefault";
        private const string PERFORMANCE_ERR_CNT_LIMIT_KEY_NAME = "PerformanceErrorCountLimit";
        private const string PERFORMANCE_ERR_CNT_LIMIT_CONST_KEY_NAME = "PerformanceErrorCountLimitDefault";
        private const string PERFORMANCE_CPU_THRESHOLD_KEY_NAME = "PerformanceCpuThreshold";
        private const string PERFORMANCE_CPU_THRESHOLD_CONST_KEY_NAME = "PerformanceCpuThresholdDefault";
        private const string PERFORMANCE_MEMORY_THRESHOLD_KEY_NAME = "PerformanceMemoryThreshold";
        private const string PERFORMANCE_MEMORY_THRESHOLD_CONST_KEY_NAME = "PerformanceMemoryThresholdDefault";
        private const string PERFORMANCE_LIMIT_MSG_KEY_NAME = "PerformanceLimitMessage";
        private const string PERFORMANCE_LIMIT_MSG_CONST_KEY_NAME = "PerformanceCheckDefault";
        private const string PERFORMANCE_LIMIT_MSG_AUTO_CLOSE_KEY_NAME = "PerformanceLimitMessageAutoClose";
        private const string PERFORMANCE_LIMIT_MSG_AUTO_CLOSE_CONST_KEY_NAME = "PerformanceLimitMessageAutoCloseDefault";

        /// <summary>
        /// Screen-count limits: 20, 68 and 16.
        /// </summary>
        private const int MAX_SCREEN_MINI = 20;
        private const int MAX_SCREEN = 68;
        private const int MAX_OPE_SCREEN = 16;

        /// <summary>
        /// One cached int per setting pair above, filled from the registry.
        /// </summary>
        private int _colorType;
        private int _audioLivePlay;
        private int _HD300RefreshRate;
        private int _opeStartMonitor;
        private int _imageDisplayMethod;
        private int _outerInterface;
        private int _outerInterfacePort;
        private int _smoothFastPlay;
        private int _smoothFastPlaySkip;
        private int _fishEyeDecodeMode;
        private int _fishEyeDecodeEnabled;
        private int _faceSearchMonitorStarter;
        private int _smoothView;
        private int _logo;
        private int _halftone;
        private int _fullrange;
        private int _drawmode;
        private int _micVolume;
        private int _useDisplaySize;
        private int _panelBar;
        private int _hierarchyMode;
        private int _playContinue;
        private int _autoLogout;
        private int _cameraSelectDisplay;
        private int _imageSave;
        private int _playStream;
        private int _toolTipDisplay;
        private int _imageInfoDisplay;
        private int _imageInfoDisplayColor;
        private int _alarmLog;
        private int _equipmentErrorLog;
        private int _networkErrorLog;
        private int _cameraNameDisplay;
        /// <summary>
        /// These nine are public fields, so other code can read or change them directly without
        /// going through a property.
        /// </summary>
        public int _mapPreview;
        public int _cameraBorder;
        public int _tabFixedSetting;
        public int _mapNameDisplay;
        public int _fishEyeDisplayMethod;
        public int _zoomVideoDisplay;
        public int _centralBeyondLimit;
        public int _joystickMovingSpeed;
        public int _thinningDuringHighLoad;
        private int _webBrowser;
        private int _performanceCheck;
        private int _performanceMessageAutoClose;
        private int _performanceInterval;
        private int _performanceErrorCountLimit;
        private int _performanceCpuThreshold;
        private int _performanceMemoryThreshold;
        private int _performanceLimitMessage;
        private int _performanceLimitMessageAutoClose;
        private int _aiPrivacyGuardOffDisplay;
        private int _fishEye1PtzDecodeEnabled;

        /// <summary>
        /// Static, so all instances share one worker; each SaveDBRegistryData call without a dialog
        /// replaces it, and a cancel on any instance reaches only the most recent one.
        /// </summary>
        private static BackgroundWorker bgWorker;

        /// <summary>
        /// Destination passed to SaveDBRegistryData or SetSaveFilePath, stored before any work
        /// starts so later steps can read it.
        /// </summary>
        private string _saveFilePath;

        //代理入力判断
        private string _equipmentLoginId = string.Empty;
        /// <summary>
        /// Defaults to false, and the id above starts as an empty string; both are exposed
        /// read-only below.
        /// </summary>
        private bool _equipmentLoginIdDisableFlag;

        /// <summary>
        /// DBの読込り結果格納
        /// </summary>
        public int Result
        {
            // The public setter lets callers overwrite the result as well as read it.
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// 代理入力判断
        /// </summary>
        public string EquipmentLoginId
        {
            get { return _equipmentLoginId; }
        }

        /// <summary>
        /// 代理入力判断
        /// </summary>
        public bool EquipmentLoginIdDisableFlag
        {
            get { return _equipmentLoginIdDisableFlag; }
        }

        #region メンテナンス

        /// <summary>
        /// These getters return the live list objects, so callers can change their contents though
        /// not replace the lists.
        /// </summary>
        public List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> GetTargetList
        {
            get { return _getTargetList; }
        }
        public List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> OtherEquipmentList
        {
            get { return _otherEquipmentList; }
        }
        public List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> OtherEquipmentGroupList
        {
            get { return _otherEquipmentGroupList; }
        }
        public List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> OtherEquipmentMapList
        {
            get { return _otherEquipmentMapList; }
        }

        /// <summary>
        /// Created with the instance, so the properties above do not return null unless a list
        /// field is reassigned.
        /// </summary>
        private List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> _getTargetList =
            new List<SqlApplyOldDatabaseSetting.RecorderCameraInfo>();
        private List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> _otherEquipmentList =
            new List<SqlApplyOldDatabaseSetting.RecorderCameraInfo>();
        private List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> _otherEquipmentGroupList =
            new List<SqlApplyOldDatabaseSetting.RecorderCameraInfo>();
        private List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> _otherEquipmentMapList =
            new List<SqlApplyOldDatabaseSetting.RecorderCameraInfo>();
        /// <summary>
        /// Equipment models, initialised empty with the instance.
        /// </summary>
        private Collection<DataModel.OperationDataModel.EquipmentModel> _equipments = new Collection<DataModel.OperationDataModel.EquipmentModel>();

        /// <summary>
        /// Plain progress value; SetSaveFilePath sets it to 50.
        /// </summary>
        public int Progress { get; set; }

        /// <summary>
        /// One helper per instance; Dispose sets it to null, so the methods that assign its
        /// FilePath values must run before Dispose.
        /// </summary>
        SqlMaintenance _sqlMaintenance = new SqlMaintenance();
        

        #endregion メンテナンス

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DatabaseMaintenance()
        {
            // By this point the field initializers have already run, so ASDBPATH, the lists and
            // _sqlMaintenance exist before GetExeVersionInfo is called.
            GetExeVersionInfo();
        }
        

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // Releases the owned members through Dispose(true), then SuppressFinalize stops the
            // runtime from running a finalizer for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Work happens only when called with true; a false call releases nothing.
            if (disposing)
            {
                if (_sqlMaintenance != null)
                {
                    _sqlMaintenance.Dispose();
                    // Nulling each member after disposing it makes a repeated Dispose call a
                    // no-op.
                    _sqlMaintenance = null;
                }
                
                if (_serviceController != null)
                {
                    _serviceController.Dispose();
                    _serviceController = null;
                }
            }
        }

        /// <summary>
        /// ASDBの読み込んだデータをレジストリにセットし、リモート装置に通知する
        /// </summary>
        /// <param name="saveFilePath">Databaseのファイル保存先</param>
        /// <param name="workProgressDialog"></param>
        public void SaveDBRegistryData(string saveFilePath, WorkProgressDialog workProgressDialog = null )
        {
            APLog.Print("TRACE", APLog.LogLevel.NORMAL, "DataBaseMaintenance.SaveDbData()");

            // Only null and "" are rejected; a whitespace-only path passes this check.
            if (String.IsNullOrEmpty(saveFilePath))
            {
                throw new ArgumentException("パラメータsaveFilePathに設定された値が無効です。");
            }

            //SqlMaintenanceの設定値を変更
            _sqlMaintenance.FilePath = GetTempDbPath();
            // Together with the FilePath line above, gives the helper four separate temp paths
            // from GetTempDbPath through GetTemp4DbPath.
            _sqlMaintenance.FilePath2 = GetTemp2DbPath();
            _sqlMaintenance.FilePath3 = GetTemp3DbPath();
            _sqlMaintenance.FilePath4 = GetTemp4DbPath();

            // Stored before the handler is attached or started, so it is already set when the work
            // begins.
            _saveFilePath = saveFilePath;

            if (workProgressDialog != null)
            {
                // This only subscribes to the dialog's event and does not start it; a second call
                // with the same dialog adds the handler again, so it would run twice.
                workProgressDialog.DoWork += workProgressDialog_SaveRegistryDoWork;
                    _workProgressDialog = workProgressDialog;
            }
            else
            {
                // The Writing status is sent only on the no-dialog path, before the worker starts.
                RemoteStatus.Instance.NoticeStatusChange(
                    (int)RemoteStatus.Process.ReadingDateBase,
                    (int)RemoteStatus.ReadingDateBase.Writing,
                    null
                    , false);

                // Registry values are reloaded before the worker starts; the dialog path does not
                // do this.
                ReloadRegValue();
                // A new worker is created on every call, and the static field is replaced.
                bgWorker = new BackgroundWorker();
                // Without this flag, CancelAsync from SaveDBRegistryDataCancel would throw
                // InvalidOperationException.
                bgWorker.WorkerSupportsCancellation = true;
                bgWorker.DoWork += workProgressDialog_SaveRegistryDoWork;
                // Returns at once; the handler runs on a thread-pool thread, so this method does
                // not wait for the save to finish.
                bgWorker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Cancels the dialog if one was stored, otherwise the worker; if neither exists it does
        /// nothing. For the worker, CancelAsync only sets CancellationPending, so stopping depends
        /// on the handler checking it.
        /// </summary>
        public void SaveDBRegistryDataCancel()
        {
            APLog.Print("TRACE", APLog.LogLevel.NORMAL, "DataBaseMaintenance.SaveDbData()");

            if (_workProgressDialog != null)
                _workProgressDialog.cancel();
            else if (bgWorker != null)
                bgWorker.CancelAsync();
        }

        /// <summary>
        /// Path setup like SaveDBRegistryData, but with no argument check and no work started; an
        /// empty string is stored as it is.
        /// </summary>
        public void SetSaveFilePath(string saveFilePath)
        {
            // Progress is set to 50 before the paths are assigned.
            Progress = 50;


            //SqlMaintenanceの設定値を変更
            _sqlMaintenance.FilePath = GetTempDbPath();
            // Same four temp paths as in SaveDBRegistryData.
            _sqlMaintenance.FilePath2 = GetTemp2DbPath();
            _sqlMaintenance.FilePath3 = GetTemp3DbPath();
            _sqlMaintenance.FilePath4 = GetTemp4DbPath();

            // Unlike SaveDBRegistryData, no handler is subscribed here; the caller decides when
            // the work runs.
            _saveFilePath = saveFilePath;
        }

        /// <summary>
        /// ASDB,スレーブ端末のDBのファイル保存先をローカルにする
        /// </summary>
        public void SaveDBDataLocal()
        {
            APLog.Print("TRACE", APLog.LogLevel.NORMAL, "DataBaseMaintenance.SaveDbData()");

            // A new Thread is a foreground thread by default, so the process waits for it before
            // exiting; the handler gets this object as sender and null event args, and this method
            // returns with no completion signal.
            Thread t = new Thread(delegate() { workProgressDialog_SaveLocalDoWork(this, null); });
            t.Start();
        }


        /// <summary>
        /// The parameter named Result hides the Result property, so the caller's value is sent, not
        /// _result; for example, FinishProcess(0) reports 0 even if Result holds 1.
        /// </summary>
        public void FinishProcess(int Result)
        {
            // noticeStatusChangeイベント発行
            RemoteStatus.Instance.NoticeStatusChange(
                (int)RemoteStatus.Process.SettingDateBase,
                Result,
                null
                , false);
        }
    }
}
