/*
 * Gathers the viewer's settings into one shared object. System-wide values come through
 * RegistryRemoteObjectManager's ASDB and the system setting model returned by
 * ASDBRemoteObjectManager. Per-window layout state for the operation, live and map windows is kept
 * in nested data classes that read and write RegistryFolder keys. The Instance getter builds the
 * object on first use: its constructor calls ReadSettingData and then creates the nested data
 * objects, each of which reads its own values at once. The FUNC_LIVE and FUNC_MULTIMONITOR options
 * decide which live data objects exist, and ReadAllMaintenance and WriteAllMaintenance walk that
 * same set, with each write followed by a Save on the matching key. An XML table loaded with the
 * settings maps alarm message fragments to sound files.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
	/// <summary>
	/// レジストリアシスタント。
	/// </summary>
	public class RegistryAssistant
	{

		/// <summary>
		/// 全てのレジストリ情報が保持されているMaintenanceDataのインスタンス。
		/// </summary>
		private RegistryAssistant.OperationMaintenanceData _opeInstance;
		/// <summary>
		/// Live data for the first window, built as LiveMaintenanceData(0). It is null when the
		/// FUNC_LIVE option is absent. The next three fields hold numbers 1 to 3 and exist only
		/// when FUNC_MULTIMONITOR is also present, so callers of the Live accessors must allow for
		/// null.
		/// </summary>
		private RegistryAssistant.LiveMaintenanceData _live1Instance;
		private RegistryAssistant.LiveMaintenanceData _live2Instance;
		private RegistryAssistant.LiveMaintenanceData _live3Instance;
		private RegistryAssistant.LiveMaintenanceData _live4Instance;
		/// <summary>
		/// The constructor always creates the map data, so it is non-null once construction has
		/// finished. WriteAllMaintenance still checks it for null before writing.
		/// </summary>
		private RegistryAssistant.MapMaintenanceData _mapInstance;
        /// <summary>
        /// Holds dialog start directories in memory only. SetupData never reads them from the
        /// registry or writes them back.
        /// </summary>
        private RegistryAssistant.SetupData _setupInstance;

        /// <summary>
        /// Every field from here to _MapCamNameFlag is filled by ReadSettingData. Each call
        /// overwrites the whole set, except the screen numbers, which change only when a system
        /// setting model is available.
        /// </summary>
        private AsDateFormat _dateFormat;
        private bool _timeNotation;
        private string _culture;
        private DestinationType _destination;
        private string _alarmBuzzerFilePath;
        private string _errorBuzzerFilePath;
        private SystemSettingModel _systemSettingModel;
        /// <summary>
        /// The constructor calls ReadSettingData, which replaces this value with ColorTypeSetting.
        /// Black is seen only if that read throws first.
        /// </summary>
        private DesignType _designType = DesignType.Black;
        /// <summary>
        /// This starting value of 1 is kept when GetSystemSetting never succeeds and no model is
        /// stored, because ReadSettingData then skips the screen-number assignments.
        /// </summary>
        private int _operationMaxScreenNumber = 1;
        /// <summary>
        /// Zero here means MonitorUseFlag stays false. ReadSettingData sets that flag only when
        /// this value ends up above 0.
        /// </summary>
        private int _liveMaxScreenNumber = 0;
        private int _live1MaxScreenNumber = 0;
        private int _live2MaxScreenNumber = 0;
        private int _live3MaxScreenNumber = 0;
        private bool _monitorUseFlag;
        private bool _audioLivePlay;

        private StartScreenModeType _startScreenMode;
        /// <summary>
        /// ReadSettingData overwrites this with a cast of ImageDisplayMethodSetting, so the
        /// initializer matters only if that read throws first.
        /// </summary>
        private ImageDisplayMethodType _imageDisplayMethod = ImageDisplayMethodType.AspectRatioType2;
        private bool _httpCommand;
        /// <summary>
        /// Port 80 is replaced by OuterInterfacePort in the constructor's first ReadSettingData
        /// call.
        /// </summary>
        private int _httpCommandPort = 80;
        private int _smoothFastPlay;
        private int _fishEyeDecodeMode;
        private int _fsMonitorStarter;
        /// <summary>
        /// Replaced by the LanguageDefault string on every ReadSettingData call, so "en" is only
        /// the value before the first read completes.
        /// </summary>
        private string _defaultCulture = "en";
        private int _smoothView;
        private int _logo;
        private int _halftone;
        private int _fullrange;
        private int _drawmode;
        private bool _isHierarchyTree;
        /// <summary>
        /// PanelBar, read with Convert.ToBoolean in ReadSettingData, replaces this true. The same
        /// applies to _playContinue below, which is replaced by PlayContinue.
        /// </summary>
        private bool _panelBarFlag = true;
        private bool _playContinue = true;
        private int _autoLogoff;
        private bool _MapCamNameFlag;

        /// <summary>
        /// singletonインスタンス。こいつからだけ外部アクセスを許可する。
        /// </summary>
        private static RegistryAssistant _instance = null;

        /// <summary>
        /// Names used to parse the alarm sound XML. Each "alarm" element supplies a "message"
        /// attribute as the key and a "file" attribute as the value.
        /// </summary>
        private const String ELEMENT_ALARM = "alarm";
        private const String ATTRIBUTE_MESSAGE = "message";
        private const String ATTRIBUTE_FILE = "file";

        /// <summary>
        /// Static, so the path is fixed once, when the type is first used. It joins the application
        /// XML folder with a backslash and the file name.
        /// </summary>
        private static String _alarmSoundXMLFile = ConstantManager.GetApplicationXmlPath() + "\\AlarmSoundFile.xml";
        /// <summary>
        /// Maps a message fragment to a file name relative to the assembly path. It is rebuilt from
        /// the XML by ReadAlarmSoundFile and searched by GetSoundFile.
        /// </summary>
        private Dictionary<string, string> _xmlTable = new Dictionary<string, string>();

        #region パブリック アクセッサ メソッド
        /// <summary>
        /// DateFormatプロパティ。
        /// </summary>
        public AsDateFormat DateFormat
        {
            // Raw cast of the DateFormatSetting integer. No check is made that the value is a
            // defined AsDateFormat member.
            get { return _dateFormat; }
        }
        /// <summary>
        /// TimeNotationプロパティ。
        /// </summary>
        public bool TimeNotation
        {
            // True for any nonzero TimeFormatSetting, via ChangeIntToBool.
            get { return _timeNotation; }
        }

        /// <summary>
        /// Cultureプロパティ。
        /// </summary>
        public string Culture
        {
            // The LanguageSetting string exactly as the registry returns it, with no fallback to
            // DefaultCulture in this class.
            get { return _culture; }
        }

        /// <summary>
        /// Destinationプロパティ。
        /// </summary>
        public DestinationType Destination
        {
            // Only 1 maps to TypeB. Every other RegionType value, including out-of-range ones,
            // yields TypeA.
            get { return _destination; }
        }

        /// <summary>
        /// AlarmBuzzerFilePathプロパティ。
        /// </summary>
        public String AlarmBuzzerFilePath
        {
            // Built as assembly path + "\" + the configured AlarmBuzzer name. It is not checked
            // for existence.
            get { return _alarmBuzzerFilePath; }
        }

        /// <summary>
        /// ErrorBuzzerFilePathプロパティ。
        /// </summary>
        public String ErrorBuzzerFilePath
        {
            get { return _errorBuzzerFilePath; }
        }

        /// <summary>
        /// SystemSettingDataプロパティ。
        /// </summary>
        public SystemSettingModel SystemSettingData
        {
            // Holds the last model for which GetSystemSetting returned OK. It stays null if no
            // such call has succeeded, and a later failure keeps the older model.
            get { return _systemSettingModel; }
        }

        /// <summary>
        /// Designプロパティ。
        /// </summary>
        public DesignType Design
        {
            // Cast from ColorTypeSetting: 0 is Blue, 1 Silver, 2 Black. Other integers give
            // undefined enum values.
            get { return _designType; }
        }

        /// <summary>
        /// OperationMaxScreenNumberプロパティ。
        /// </summary>
        public int OperationMaxScreenNumber
        {
            // The setter changes only this cached copy. The next ReadSettingData replaces it with
            // OpeMonitorMax whenever a system setting model is held.
            get { return _operationMaxScreenNumber; }
            set { _operationMaxScreenNumber = value; }
        }

        /// <summary>
        /// LiveMaxScreenNumberプロパティ。
        /// </summary>
        public int LiveMaxScreenNumber
        {
            // Setting this does not recompute MonitorUseFlag. That flag is updated only inside
            // ReadSettingData.
            get { return _liveMaxScreenNumber; }
            set { _liveMaxScreenNumber = value; }
        }
        /// <summary>
        /// Copied from LiveMonitor1Max by ReadSettingData when a model is held. Setters on this and
        /// the next two properties last only until that copy runs again.
        /// </summary>
        public int Live1MaxScreenNumber
        {
            get { return _live1MaxScreenNumber; }
            set { _live1MaxScreenNumber = value; }
        }

        public int Live2MaxScreenNumber
        {
            get { return _live2MaxScreenNumber; }
            set { _live2MaxScreenNumber = value; }
        }
        public int Live3MaxScreenNumber
        {
            get { return _live3MaxScreenNumber; }
            set { _live3MaxScreenNumber = value; }
        }

        /// <summary>
        /// MonitorUseFlagプロパティ。
        /// </summary>
        public bool MonitorUseFlag
        {
            // Derived, not read. It is true exactly when LiveMaxScreenNumber was above 0 at the
            // end of the last ReadSettingData, e.g. a LiveMonitorMax of 2 gives true and 0 gives
            // false.
            get { return _monitorUseFlag; }
        }

        /// <summary>
        /// AudioLivePlayプロパティ
        /// </summary>
        public bool AudioLivePlay
        {
            // Convert.ToBoolean on the AudioLivePlay integer, so any nonzero value is true.
            get { return _audioLivePlay; }
        }

        /// <summary>
        /// StartScreenModeプロパティ
        /// </summary>
        public StartScreenModeType StartScreenMode
        {
            // Cast from OpeStartMonitor: 0 is NormalScreenStart, 1 is FullScreenStart.
            get { return _startScreenMode; }
        }

        /// <summary>
        /// ImageDisplayMethodプロパティ。
        /// </summary>
        public ImageDisplayMethodType ImageDisplayMethod
        {
            // Cast from ImageDisplayMethodSetting: 0 Sizing, 1 AspectRatio, 2 DotByDot, 3
            // AspectRatioType2.
            get { return _imageDisplayMethod; }
        }

        /// <summary>
        /// HttpCommandプロパティ。
        /// </summary>
        public bool HttpCommand
        {
            // True when OuterInterface is nonzero. HttpCommandPort is read separately and is
            // returned even when this is false.
            get { return _httpCommand; }
        }

        /// <summary>
        /// HttpCommandPortプロパティ。
        /// </summary>
        public int HttpCommandPort
        {
            get { return _httpCommandPort; }
        }

        /// <summary>
        /// SmoothFastPlayプロパティ
        /// </summary>
        public int SmoothFastPlay
        {
            get { return _smoothFastPlay; }
        }

        /// <summary>
        /// FishEyeDecodeModeプロパティ
        /// </summary>
        public int FishEyeDecodeMode
        {
            get { return _fishEyeDecodeMode; }
        }

        /// <summary>
        /// FSMonitorStarterプロパティ
        /// </summary>
		public int FSMonitorStarter
		{
			// Raw integer from FaceSearchMonitorStarter, passed through without conversion.
			get { return _fsMonitorStarter; }
		}

		/// <summary>
		/// DefaultCultureプロパティ。
		/// </summary>
		public string DefaultCulture
		{
			// The LanguageDefault string from the ASM300_Constant section, a different section
			// from the ASM300_Setting section that Culture reads.
			get { return _defaultCulture; }
		}

        /// <summary>
        /// Logoプロパティ
        /// </summary>
        public int Logo
        {
            get { return _logo; }
        }

        /// <summary>
        /// Halftoneプロパティ
        /// </summary>
        public int Halftone
        {
            get { return _halftone; }
        }

        /// <summary>
        /// IsHierarchyTreeプロパティ。
        /// </summary>
        public bool IsHierarchyTree
        {
            // Convert.ToBoolean of HierarchyMode: nonzero is true.
            get { return _isHierarchyTree; }
        }

        /// <summary>
        /// PanelBarFlagプロパティ。
        /// </summary>
        public bool PanelBarFlag
        {
            get { return _panelBarFlag; }
        }

        /// <summary>
        /// PlayContiniueプロパティ
        /// </summary>
        public bool PlayContiniue
        {
            get { return _playContinue; }
        }

        /// <summary>
        /// AutoLogoffプロパティ
        /// </summary>
        public int AutoLogoff
        {
            // Raw AutoLogout integer. No unit or range is applied here.
            get { return _autoLogoff; }
        }

        /// <summary>
        /// MapCamNameFlagプロパティ
        /// </summary>
        public bool MapCamNameFlag
        {
            // Convert.ToBoolean of CameraNameDisplay.
            get { return _MapCamNameFlag; }
        }



        /// <summary>
        /// Instanceプロパティ。外部からのアクセスを許可する。
        /// インスタンスがなければ、つくっちゃうよ。
        /// </summary>
        public static RegistryAssistant Instance
        {
            // Creates the singleton on first access, which runs the constructor and so every
            // registry and XML read below. Later accesses return the same object.
            get
            {
                if (_instance == null)
                {
                    _instance = new RegistryAssistant();
                }
                return _instance;
            }
            // Replaces the shared object. Assigning null makes the next get build a fresh
            // instance, which reads everything again.
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// OpeDataプロパティ。
        /// </summary>
        public RegistryAssistant.OperationMaintenanceData OpeData
        {
            // Never null after construction, since the constructor always creates it.
            get { return _opeInstance; }
        }
        /// <summary>
        /// Null unless FUNC_LIVE was in ConstantManager.OptionList when the singleton was built.
        /// </summary>
        public RegistryAssistant.LiveMaintenanceData Live1Data
        {
            get { return _live1Instance; }
        }
        /// <summary>
        /// This and the next two accessors return null unless both FUNC_LIVE and FUNC_MULTIMONITOR
        /// were present at construction.
        /// </summary>
        public RegistryAssistant.LiveMaintenanceData Live2Data
        {
            get { return _live2Instance; }
        }
        public RegistryAssistant.LiveMaintenanceData Live3Data
        {
            get { return _live3Instance; }
        }
        public RegistryAssistant.LiveMaintenanceData Live4Data
        {
            get { return _live4Instance; }
        }

        /// <summary>
        /// MapDataプロパティ。
        /// </summary>
        public RegistryAssistant.MapMaintenanceData MapData
        {
            // Map panel state for the ASM300_MapMonitor key. It is always created by the
            // constructor.
            get { return _mapInstance; }
        }

        /// <summary>
        /// RecorderDataSet
        /// </summary>
        public RegistryAssistant.SetupData SetData
        {
            // Dialog start directories, each initialised to the desktop folder by SetupData's
            // constructor.
            get { return _setupInstance; }
        }
        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// ユーザーの設定を記録しておくためのインスタンスは、
        /// ロード後、存在チェックし、なければ、あたらしく生成する。
        /// </summary>
        private RegistryAssistant()
        {
            // SettingDataをロードさせて、レジストリのデータを更新させる。
            ReadSettingData();

            // Each nested constructor calls its own ReadMaintenanceData, so creating these objects
            // performs their registry reads straight away.
            _opeInstance = new RegistryAssistant.OperationMaintenanceData();
            // The live objects depend on licence options. ReadAllMaintenance repeats these checks,
            // while WriteAllMaintenance tests the fields for null instead.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FUNC_LIVE))
            {
                _live1Instance = new RegistryAssistant.LiveMaintenanceData(0);
                // Numbers 1 to 3 select the per-window keys REG_KEY_2 to REG_KEY_4 inside
                // LiveMaintenanceData.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FUNC_MULTIMONITOR))
                {
                    _live2Instance = new RegistryAssistant.LiveMaintenanceData(1);
                    _live3Instance = new RegistryAssistant.LiveMaintenanceData(2);
                    _live4Instance = new RegistryAssistant.LiveMaintenanceData(3);
                }
            }
            // Created after the live objects, whatever options are present.
            _mapInstance = new RegistryAssistant.MapMaintenanceData();
            _setupInstance = new RegistryAssistant.SetupData();
        }
        #endregion
        #region パブリックメソッド
        /// <summary>
        /// システムレジストリを読み込む。
        /// </summary>
        public void ReadSettingData()
        {
            // Public, so it can be called again after construction to refresh every cached setting
            // from the store.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SettingData.ReadSettingData()");
            // 設定値の再取得
            RegistryRemoteObjectManager.Instance.ASDB.ReloadRegistry();

            // Passed by ref. It is assigned to the field only when the call reports OK, so a
            // failure leaves the previous model in place.
            SystemSettingModel systemsettingmodel = null;
            // The result is compared with AsDB.RetValue.OK cast to int. Any other code is treated
            // as failure.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemsettingmodel) == (int)Lorvolin.Bus.Asx.Logic.AsDB.RetValue.OK)
            {
                _systemSettingModel = systemsettingmodel;
            }

            // RegionType comes from the ASM300_Constant section, unlike most values below, which
            // come from ASM300_Setting.
            _destination = ChangeIntToDestinationType(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Constant", "RegionType"));
            _culture = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageSetting");
            // Integer-to-enum cast with no range check.
            _dateFormat = (AsDateFormat)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DateFormatSetting");
            _timeNotation = ChangeIntToBool(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "TimeFormatSetting"));
            // Both buzzer paths are rebuilt on every call from ConstantManager, not from the
            // registry.
            _alarmBuzzerFilePath = ConstantManager.GetAssemblyPath() + @"\" + ConstantManager.Instance.GetAsString("AlarmBuzzer");
            _errorBuzzerFilePath = ConstantManager.GetAssemblyPath() + @"\" + ConstantManager.Instance.GetAsString("ErrorBuzzer");

            // An integer outside 0–2 produces a DesignType with no named member.
            _designType = (DesignType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ColorTypeSetting");


            // These reads use the model from this or an earlier successful GetSystemSetting call.
            // Without one, the screen numbers keep their current values.
            if (_systemSettingModel != null)
            {
                // Any value set earlier through the OperationMaxScreenNumber or
                // Live*MaxScreenNumber setters is overwritten here.
                _operationMaxScreenNumber = _systemSettingModel.OpeMonitorMax;
                _liveMaxScreenNumber = _systemSettingModel.LiveMonitorMax;
                _live1MaxScreenNumber = _systemSettingModel.LiveMonitor1Max;
                _live2MaxScreenNumber = _systemSettingModel.LiveMonitor2Max;
                _live3MaxScreenNumber = _systemSettingModel.LiveMonitor3Max;
            }
            _audioLivePlay = Convert.ToBoolean(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));

            // Reset first so that a later call with LiveMonitorMax 0 clears a flag set by an
            // earlier call.
            _monitorUseFlag = false;
            if (_liveMaxScreenNumber > 0)
            {
                _monitorUseFlag = true;
            }

            // Out-of-range integers are cast without a check, like the other enum reads.
            _startScreenMode = (StartScreenModeType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "OpeStartMonitor");
            _imageDisplayMethod = (ImageDisplayMethodType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageDisplayMethodSetting");

            _httpCommand = ChangeIntToBool(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "OuterInterface"));
            // The port is read even when OuterInterface is 0.
            _httpCommandPort = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "OuterInterfacePort");

            _smoothFastPlay = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "SmoothFastPlay");
            _fishEyeDecodeMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "FishEyeDecodeMode");
            _fsMonitorStarter = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "FaceSearchMonitorStarter");
            _defaultCulture = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Constant", "LanguageDefault");
            // This value and the Fullrange and Drawmode reads below have no public accessor in
            // this class.
            _smoothView = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "SmoothView");
            _logo = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Logo");
            _halftone = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Halftone");
            _fullrange = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Fullrange");
            _drawmode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Drawmode");
            // Convert.ToBoolean(int) treats any nonzero value as true, the same rule as
            // ChangeIntToBool.
            _isHierarchyTree = Convert.ToBoolean(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "HierarchyMode"));
            _panelBarFlag = Convert.ToBoolean(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "PanelBar"));
            _playContinue = Convert.ToBoolean(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "PlayContinue"));
            _autoLogoff = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AutoLogout");
            _MapCamNameFlag = Convert.ToBoolean(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "CameraNameDisplay"));
            // The alarm sound table is reloaded on every settings read, so edits to the XML take
            // effect the next time ReadSettingData runs.
            this.ReadAlarmSoundFile();
        }

        /// <summary>
        /// Rebuilds _xmlTable from the XML file. Any exception is caught and only logged, so a
        /// missing or malformed file leaves the table empty, or holding whatever entries were added
        /// before the failure.
        /// </summary>
        private void ReadAlarmSoundFile()
        {
            try
            {
                // Cleared before loading so that stale entries from a previous read never survive,
                // even when the load below fails.
                this._xmlTable.Clear();
                XmlDocument xmldoc = new XmlDocument();
                // Throws when the file is missing or is not well-formed XML. The catch below then
                // logs the path and leaves the table empty.
                xmldoc.Load(_alarmSoundXMLFile);
                // Returns "alarm" elements at any depth of the document, in document order.
                XmlNodeList n = xmldoc.GetElementsByTagName(RegistryAssistant.ELEMENT_ALARM);
                for (int i = 0; i < n.Count; i++)
                {
                    XmlElement xe = (XmlElement)n.Item(i);
                    String message = xe.GetAttribute(RegistryAssistant.ATTRIBUTE_MESSAGE);
                    String file = xe.GetAttribute(RegistryAssistant.ATTRIBUTE_FILE);
                    // Dictionary.Add throws on a repeated message value. The catch stops the loop
                    // there, so entries after the first duplicate are not loaded, while earlier
                    // ones stay.
                    this._xmlTable.Add(message, file);
                }
            }
            catch(Exception ex)
            {
                // Failures are logged at DEBUG level only. Callers see no error and simply get
                // null from GetSoundFile.
                APLog.Print("ReadAlarmSoundFile", APLog.LogLevel.DEBUG, "Load() ロード失敗["+ _alarmSoundXMLFile +"]を確認してください。ex=" + ex.ToString());
            }
        }

        /// <summary>
        /// Finds a sound file for an alarm message by substring match. For example, with a key
        /// "Disk" mapped to "a.wav", the message "Disk full" yields the assembly path + "\a.wav".
        /// The message must not be null, since Contains is called on it.
        /// </summary>
        public String GetSoundFile(String message)
        {
            // Returns on the first key that occurs in the message. When several keys match, the
            // result depends on the dictionary's enumeration order.
            foreach (String key in this._xmlTable.Keys)
            {
                if (message.Contains(key))
                {
                    // The path is built without checking that the file exists.
                    return ConstantManager.GetAssemblyPath() + "\\" + this._xmlTable[key];
                }
            }
            // Null when no key occurs in the message, including when the table is empty after a
            // failed load.
            return null;
        }

        /// <summary>
		/// システムレジストリを読み込む。
		/// </summary>
		public void ReadAllMaintenance()
        {
           	// Re-reads every nested object from RegistryFolder without reloading the system
           	// settings. SetupData is not touched, since it has no registry backing.
           	_opeInstance.ReadMaintenanceData();

            // Uses the same option tests as the constructor. If the options gained FUNC_LIVE after
            // construction, _live1Instance would still be null here.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FUNC_LIVE))
            {
                _live1Instance.ReadMaintenanceData();
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FUNC_MULTIMONITOR))
                {
                    _live2Instance.ReadMaintenanceData();
                    _live3Instance.ReadMaintenanceData();
                    _live4Instance.ReadMaintenanceData();
                }
            }
            
            _mapInstance.ReadMaintenanceData();
        }

		/// <summary>
		/// Writes each existing object's fields and then calls Save on its key. Operation data is
		/// written first, then the live objects 1 to 4, then the map data.
		/// </summary>
		public void WriteAllMaintenance()
		{
			_opeInstance.WriteMaintenanceData();
			// Save is called on the key right after the write, so every value of the operation
			// data goes out together.
			RegistryFolder.Instance.GetKey(OperationMaintenanceData.REG_KEY).Save();

            // Null checks here, rather than option checks, skip live objects the constructor did
            // not create.
            if (_live1Instance != null)
            {
                _live1Instance.WriteMaintenanceData();
                RegistryFolder.Instance.GetKey(LiveMaintenanceData.REG_KEY_1).Save();
                // REG_KEY_2 is saved here as well, because every LiveMaintenanceData writes
                // LivePanelDisplay into that key, including the number-0 object.
                RegistryFolder.Instance.GetKey(LiveMaintenanceData.REG_KEY_2).Save();
            }
            if (_live2Instance != null)
            {
                _live2Instance.WriteMaintenanceData();
                // Saved again, after live number 1's own values are written to the same key.
                RegistryFolder.Instance.GetKey(LiveMaintenanceData.REG_KEY_2).Save();
            }
            if (_live3Instance != null)
            {
                _live3Instance.WriteMaintenanceData();
                // Number 2 writes to ASM300_LiveMonitor2, which is REG_KEY_3.
                RegistryFolder.Instance.GetKey(LiveMaintenanceData.REG_KEY_3).Save();
            }
            if (_live4Instance != null)
            {
                _live4Instance.WriteMaintenanceData();
                RegistryFolder.Instance.GetKey(LiveMaintenanceData.REG_KEY_4).Save();
            }
            // The constructor always creates the map data, so this test passes after normal
            // construction.
            if (_mapInstance != null)
            {
                _mapInstance.WriteMaintenanceData();
                RegistryFolder.Instance.GetKey(MapMaintenanceData.REG_KEY).Save();
            }
        }

		/// <summary>
		/// intからDestinationTypeへの変換
		/// </summary>
		/// <param name="var">変換するint値</param>
		/// <returns>DestinationType</returns>
		public DestinationType ChangeIntToDestinationType(int var)
		{
			// Maps RegionType: 0 gives TypeA, 1 gives TypeB. Any other value, e.g. 7, writes a
			// console message and falls back to TypeA.
			switch (var)
			{
				case 0:
					return RegistryAssistant.DestinationType.TypeA;
				case 1:
					return RegistryAssistant.DestinationType.TypeB;
				default:
					Console.WriteLine("レジストリの仕向地の値が異常！！");
					return RegistryAssistant.DestinationType.TypeA;
			}
		}

        /// <summary>
        /// intからboolへの変換
        /// </summary>
        /// <param name="var">変換するint値</param>
        /// <returns>bool</returns>
        public bool ChangeIntToBool(int var)
        {
            // Zero maps to false and every other value, negatives included, to true: -1 and 5 both
            // give true.
            if (var == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region 設定値データ読み込み

        /// <summary>
        /// 設定値が保持されているIOperationMaintenanceデータクラス。
        /// </summary>
        public class OperationMaintenanceData
        {
            /// <summary>
            /// このデータが登録されているレジストリのKey。
            /// </summary>
            public const string REG_KEY = "ASM300_MainMonitor";

            /// <summary>
            /// 画面の最大化の状況が読み書きできるプロパティ。
            /// </summary>
            private int _mainFormWindowState;
            /// <summary>
            /// Integer fields mirror registry values. Flags use 0/1 through ChangeBoolToInt, while
            /// window states use 0 for Maximized and 1 for anything else.
            /// </summary>
            private int _mainFormCtrPanelVisible;
            private int _mainFormOpePanelVisible;
            private int _sequenceInterval;
            private int _autoPanIndex;
            private int _wiperIndex;
            private int _auxIndex;
            private int _jumpIntervalIndex;
            private int _informationBar;
            /// <summary>
            /// Window positions and sizes are kept as doubles for WPF Point and Size, and are
            /// truncated to int when written.
            /// </summary>
            private double _mainFormPointX;
            private double _mainFormPointY;
            private double _mainFormWidth;
            private double _mainFormHeight;
            /// <summary>
            /// Always set from MAINFORM_WIDTH/HEIGHT, never from the registry, so
            /// MainFormWindowSize reports 1280x800 unless those fields change.
            /// </summary>
            private int _mainFormSizeWidth;
            private int _mainFormSizeHeight;
            private int _cameraSelectDisplayMode;
            private int _hsMode;
            private int _hsOpeFullScreenState;
            private int _hsOpeAreaMode;
            private int _hsOpeSequenceNumber;
            private int _hsOpeSelectAreaNumber;
            private int _hsOpePlayState;
            private int _hsOpeSearchRecorderExecute;
            private string _hsOpeAreaInfo;
            private string _hsOpeSearchRecorderKey;
            private string _hsOpePlayTime;
            private int _mapFormWindowVisible;
            private int _mapFormWindowState;
            private double _mapFormSizeWidth;
            private double _mapFormSizeHeight;
            private double _mapFormPointX;
            private double _mapFormPointY;
            private int _liveFormWindowVisible;
            private int _liveForm1WindowVisible;
            private int _liveForm2WindowVisible;
            private int _liveForm3WindowVisible;
            private int _decoderFormEquipmentId;
            private int _decoderFormSelectPosition;
            private int _decoderFormPointX;
            private int _decoderFormPointY;
            private int _opeFrameDisplay;
            private int _opeTraceDisplay;
            private int _opeFaceFrameDisplay;
            private int _opeEvModeDisplay;
            private int _sdlogListType;
            private double _reportEntryFormPointX;
            private double _reportEntryFormPointY;

            /// <summary>
            /// Top is the Y coordinate and Left the X coordinate. They are stored from
            /// FSMonitorDisplayY and FSMonitorDisplayX respectively.
            /// </summary>
            private double _fsMonitorTop;
            private double _fsMonitorLeft;
            private int _fsMonitorWidth;
            private int _fsMonitorHeight;
            private int _fsMonitorStatus;
            private int _fsMonitorVisible;

            private int _fsThumbSlideValue;
            private int _fsCompletedDelete;

            private int _enhancementPrevSelect;
            private int _enhancementSnowAndRainPrevLevel;
            private int _enhancementMistPrevLevel;
            private int _enhancementBacklightPrevLevel;
            private int _enhancementDarknessPrevLevel;
            private int _sdJumpIntervalIndex;
            private int _extractionAudioIconMode;
            private int _posSearchConditionPanelVisible;
            private int _posPlayControlPanelVisible;
            private int _jumpIntervalIndexForPOS;
            private int _croppingRectDisplayMode;
            private int _controlPanelCloseFlag;
            private int _operationPanelCloseFlag;
            private int _liveFormMenuPanelVisible;

            /// <summary>
            /// Instance fields rather than constants. They give the fixed main form size and the
            /// size used for every centring calculation in this class.
            /// </summary>
            private int MAINFORM_HEIGHT = 800;
            private int MAINFORM_WIDTH = 1280;
            /// <summary>
            /// Constructer。
            /// 設定値は、レジストリから読み込んでおく。
            /// </summary>
            public OperationMaintenanceData()
            {
                // Loads every value at construction, so a new instance already mirrors the
                // ASM300_MainMonitor key.
                ReadMaintenanceData();
            }

            public void ReadMaintenanceData()
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MaintenanceData.ReadMaintenanceData()");

                // GetKey(REG_KEY) is looked up again for each value. All reads in this method go
                // to the ASM300_MainMonitor key.
                _mainFormWindowState = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpeMonitorSize");
                _mainFormCtrPanelVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("CtrlPanelDisplay");
                _mainFormOpePanelVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpePanelDisplay");
                _sequenceInterval = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("SeqSelectMenu");
                _autoPanIndex = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("AutoSelectMenu");
                _auxIndex = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("AuxSelectMenu");
                _jumpIntervalIndex = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("JumpSelectMenu");
                _informationBar = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpeInfoDisplay");
                _wiperIndex = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("WiperSelectMenu");
                // Overwritten on every read, so no saved size ever reaches MainFormWindowSize.
                _mainFormSizeWidth = MAINFORM_WIDTH;
                _mainFormSizeHeight = MAINFORM_HEIGHT;

                // Uses the saved position only when ConfirmRegistryUsage returns true for both X
                // and Y. Otherwise both coordinates come from the centring calculation, so a lone
                // saved X is ignored.
                if (RegistryFolder.Instance.GetKey(REG_KEY).ConfirmRegistryUsage("OpeMonitorDisplayX") && RegistryFolder.Instance.GetKey(REG_KEY).ConfirmRegistryUsage("OpeMonitorDisplayY"))
                {
                    _mainFormPointX = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpeMonitorDisplayX");
                    _mainFormPointY = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpeMonitorDisplayY");
                }
                else
                {
                    // Centres a 1280x800 form on the primary screen's working area. Each
                    // coordinate is computed by a separate call that scans the screens again.
                    _mainFormPointX = CalculatesCenterPositionOfMainForm().X;
                    _mainFormPointY = CalculatesCenterPositionOfMainForm().Y;
                }
                // No else branch: when either size value fails the check, the width and height
                // keep their previous values, which are 0 on the first read.
                if (RegistryFolder.Instance.GetKey(REG_KEY).ConfirmRegistryUsage("OpeMonitorSizeWidth") && RegistryFolder.Instance.GetKey(REG_KEY).ConfirmRegistryUsage("OpeMonitorSizeHeight"))
                {
                    _mainFormWidth = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpeMonitorSizeWidth");
                    _mainFormHeight = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpeMonitorSizeHeight");
                }
                _cameraSelectDisplayMode = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("CamDisplayMode");
                _hsMode = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("HsMode");
                _hsOpeAreaMode = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("HsOpeAreaMode");
                _hsOpeFullScreenState = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("HsOpeFullScreenState");
                _hsOpeSearchRecorderExecute = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("HsOpeSearchRecorderExecute");
                _hsOpePlayState = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("HsOpePlayState");
                _hsOpeSequenceNumber = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("HsOpeSequenceNumber");
                _hsOpeSelectAreaNumber = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("HsOpeSelectAreaNumber");
                _hsOpeAreaInfo = RegistryFolder.Instance.GetKey(REG_KEY).GetStringValue("HsOpeAreaInfo");
                _hsOpeSearchRecorderKey = RegistryFolder.Instance.GetKey(REG_KEY).GetStringValue("HsOpeSearchRecorderKey");
                _hsOpePlayTime = RegistryFolder.Instance.GetKey(REG_KEY).GetStringValue("HsOpePlayTime");
                _mapFormWindowVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("MapMonitor");
                // Unlike the main form position, map values are read without a presence check and
                // are assigned from the integer reads.
                _mapFormPointX = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("MapMonitorDisplayX");
                _mapFormPointY = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("MapMonitorDisplayY");
                _mapFormSizeWidth = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("MapMonitorSizeWidth");
                _mapFormSizeHeight = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("MapMonitorSizeHeight");
                _mapFormWindowState = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("MapMonitorStatus");
                _liveFormWindowVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("LiveMonitor");
                _liveForm1WindowVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("LiveMonitor1");
                _liveForm2WindowVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("LiveMonitor2");
                _liveForm3WindowVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("LiveMonitor3");
                _decoderFormEquipmentId = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("DecoderMonitorEquipmentId");
                _decoderFormSelectPosition = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("DecoderMonitorSelectPositon");
                _decoderFormPointX = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("DecoderMonitorDisplayX");
                _decoderFormPointY = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("DecoderMonitorDisplayY");
                _opeEvModeDisplay = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpeEvModeDisplay");
                _opeFrameDisplay = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpeFrameDisplay");
                _opeTraceDisplay = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpeTraceDisplay");
                _opeFaceFrameDisplay = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OpeFaceFrameDisplay");

                // Left is filled from the X value and Top from the Y value. FSMonitorPoiont
                // returns them as (Left, Top).
                _fsMonitorLeft = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("FSMonitorDisplayX");
                _fsMonitorTop = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("FSMonitorDisplayY");
                _fsMonitorWidth = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("FSMonitorSizeWidth");
                _fsMonitorHeight = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("FSMonitorSizeHeight");
                _fsMonitorStatus = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("FSMonitorStatus");
                _fsMonitorVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("FSMonitor");

                _fsThumbSlideValue = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("FSThumbSlideValue");
                _fsCompletedDelete = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("FSCompletedDelete");

                _enhancementPrevSelect = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("VisibilityEnhancementPrevSelect");
                _enhancementSnowAndRainPrevLevel = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("VisibilityEnhancementSnowAndRainPrevLevel");
                _enhancementMistPrevLevel = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("VisibilityEnhancementMistPrevLevel");
                _enhancementBacklightPrevLevel = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("VisibilityEnhancementBacklightPrevLevel");
                _enhancementDarknessPrevLevel = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("VisibilityEnhancementDarknessPrevLevel");

                _sdlogListType = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("SdLogListType");
                _sdJumpIntervalIndex = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("SDJumpSelectMenu");
                _extractionAudioIconMode = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("ExtractionAudioIconMode");

                // Same two-value rule as the main form. When either coordinate fails the check,
                // the report form is placed where a 1280x800 form would be centred, not centred
                // for its own size.
                if (RegistryFolder.Instance.GetKey(REG_KEY).ConfirmRegistryUsage("ReportingDisplayX") && RegistryFolder.Instance.GetKey(REG_KEY).ConfirmRegistryUsage("ReportingDisplayY"))
                {
                    _reportEntryFormPointX = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("ReportingDisplayX");
                    _reportEntryFormPointY = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("ReportingDisplayY");
                }
                else
                {
                    // The centring helper runs twice here, once for X and once for Y.
                    _reportEntryFormPointX = CalculatesCenterPositionOfMainForm().X;
                    _reportEntryFormPointY = CalculatesCenterPositionOfMainForm().Y;
                }

                _posSearchConditionPanelVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("POS_SearchConditionPanelDisplay");
                _posPlayControlPanelVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("POS_PlayControlPanelDisplay");
                _jumpIntervalIndexForPOS = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("JumpSelectMenuForPOS");
                _croppingRectDisplayMode = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("CroppingRectDisplayMode");
                _controlPanelCloseFlag = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("ControlPanelCloseFlag");
                _operationPanelCloseFlag = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("OperationPanelCloseFlag");

                // Last value read. Any new value needs a matching line in WriteMaintenanceData to
                // persist.
                _liveFormMenuPanelVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("LiveFormMenuPanelVisible");
            }

            /// <summary>
            /// Writes every field back to ASM300_MainMonitor. It does not save the key;
            /// WriteAllMaintenance calls Save afterwards.
            /// </summary>
            public void WriteMaintenanceData()
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MaintenanceData.WriteMaintenanceData()");

                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpeMonitorSize", _mainFormWindowState);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("CtrlPanelDisplay", _mainFormCtrPanelVisible);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpePanelDisplay", _mainFormOpePanelVisible);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("SeqSelectMenu", _sequenceInterval);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("AutoSelectMenu", _autoPanIndex);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("AuxSelectMenu", _auxIndex);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("JumpSelectMenu", _jumpIntervalIndex);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpeInfoDisplay", _informationBar);
                // The cast to int truncates toward zero, e.g. 320.9 is stored as 320 and -0.5 as
                // 0.
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpeMonitorDisplayX", (int)_mainFormPointX);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpeMonitorDisplayY", (int)_mainFormPointY);
                // Writing X, Y, width and height every time means later reads can pass the
                // ConfirmRegistryUsage checks and skip the centring fallback.
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("WiperSelectMenu", _wiperIndex);
                // A width that was never loaded is still 0 and is written as 0.
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpeMonitorSizeWidth", (int)_mainFormWidth);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpeMonitorSizeHeight", (int)_mainFormHeight);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("CamDisplayMode", _cameraSelectDisplayMode);

                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("HsMode", _hsMode);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("HsOpeAreaMode", _hsOpeAreaMode);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("HsOpeFullScreenState", _hsOpeFullScreenState);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("HsOpeSearchRecorderExecute", _hsOpeSearchRecorderExecute);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("HsOpePlayState", _hsOpePlayState);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("HsOpeSequenceNumber", _hsOpeSequenceNumber);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("HsOpeSelectAreaNumber", _hsOpeSelectAreaNumber);
                // String values go through SetStringValue. The other values use SetIntValue.
                RegistryFolder.Instance.GetKey(REG_KEY).SetStringValue("HsOpeAreaInfo", _hsOpeAreaInfo);
                RegistryFolder.Instance.GetKey(REG_KEY).SetStringValue("HsOpeSearchRecorderKey", _hsOpeSearchRecorderKey);
                RegistryFolder.Instance.GetKey(REG_KEY).SetStringValue("HsOpePlayTime", _hsOpePlayTime);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("MapMonitor", _mapFormWindowVisible);
                // Map position and size are truncated from double to int in the same way as the
                // main form values.
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("MapMonitorDisplayX", (int)_mapFormPointX);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("MapMonitorDisplayY", (int)_mapFormPointY);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("MapMonitorSizeWidth", (int)_mapFormSizeWidth);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("MapMonitorSizeHeight", (int)_mapFormSizeHeight);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("MapMonitorStatus", _mapFormWindowState);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("LiveMonitor", _liveFormWindowVisible);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("LiveMonitor1", _liveForm1WindowVisible);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("LiveMonitor2", _liveForm2WindowVisible);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("LiveMonitor3", _liveForm3WindowVisible);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("DecoderMonitorEquipmentId", _decoderFormEquipmentId);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("DecoderMonitorSelectPositon", _decoderFormSelectPosition);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("DecoderMonitorDisplayX", _decoderFormPointX);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("DecoderMonitorDisplayY", _decoderFormPointY);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpeEvModeDisplay", _opeEvModeDisplay);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpeFrameDisplay", _opeFrameDisplay);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpeTraceDisplay", _opeTraceDisplay);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OpeFaceFrameDisplay", _opeFaceFrameDisplay);

                // Left is written as the X value and Top as the Y value, matching the read order.
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("FSMonitorDisplayX", (int)_fsMonitorLeft);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("FSMonitorDisplayY", (int)_fsMonitorTop);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("FSMonitorSizeWidth", _fsMonitorWidth);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("FSMonitorSizeHeight", _fsMonitorHeight);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("FSMonitorStatus", _fsMonitorStatus);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("FSMonitor", _fsMonitorVisible);

                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("FSThumbSlideValue", _fsThumbSlideValue);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("FSCompletedDelete", _fsCompletedDelete);

                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("VisibilityEnhancementPrevSelect", _enhancementPrevSelect);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("VisibilityEnhancementSnowAndRainPrevLevel", _enhancementSnowAndRainPrevLevel);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("VisibilityEnhancementMistPrevLevel", _enhancementMistPrevLevel);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("VisibilityEnhancementBacklightPrevLevel", _enhancementBacklightPrevLevel);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("VisibilityEnhancementDarknessPrevLevel", _enhancementDarknessPrevLevel);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("SdLogListType", _sdlogListType);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("SDJumpSelectMenu", _sdJumpIntervalIndex);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("ExtractionAudioIconMode", _extractionAudioIconMode);
                // The report form position is saved like the main form position, so once written
                // it overrides the centring fallback on the next read.
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("ReportingDisplayX", (int)_reportEntryFormPointX);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("ReportingDisplayY", (int)_reportEntryFormPointY);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("POS_SearchConditionPanelDisplay", _posSearchConditionPanelVisible);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("POS_PlayControlPanelDisplay", _posPlayControlPanelVisible);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("JumpSelectMenuForPOS", _jumpIntervalIndexForPOS);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("CroppingRectDisplayMode", _croppingRectDisplayMode);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("ControlPanelCloseFlag", _controlPanelCloseFlag);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("OperationPanelCloseFlag", _operationPanelCloseFlag);

                // Pairs with the last read in ReadMaintenanceData. The two methods must name the
                // same values to round-trip.
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("LiveFormMenuPanelVisible", _liveFormMenuPanelVisible);
            }

            /// <summary>
            /// 指定したフォームの中央に表示されるときの座標値を計算して返す
            /// </summary>
            /// <param name="fromSize">対象フォームのサイズ</param>
            /// <returns>Point</returns>
            public Point CalculatesPrimaryCenterPositionOfForm(Size fromSize)
            {
                // Centres a form of the given size on the primary screen's working area. It
                // returns (0,0) when no primary screen is found or when anything in the
                // calculation throws.
                try
                {
                    System.Windows.Point point = new System.Windows.Point();
                    // Only the first screen marked Primary is used, then the loop breaks.
                    foreach (System.Windows.Forms.Screen s in System.Windows.Forms.Screen.AllScreens)
                    {
                        if (s.Primary)
                        {
                            // Half the working area, integer-divided before the cast, minus half
                            // the form size. For a 1920x1040 area and a 1280x800 form: X = 960 -
                            // 640 = 320 and Y = 520 - 400 = 120.
                            point.X = ((double)(s.WorkingArea.Width / 2) - (fromSize.Width / 2));
                            point.Y = ((double)(s.WorkingArea.Height / 2) - (fromSize.Height / 2));
                            // Adding the working area origin handles a primary screen whose usable
                            // area does not start at (0,0), e.g. an area starting at X=40 moves
                            // the result to 360.
                            point.X += s.WorkingArea.X;
                            point.Y += s.WorkingArea.Y;
                            break;
                        }
                    }
                    // The point stays (0,0) when no screen reports Primary.
                    return point;
                }
                catch
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MaintenanceData.CalculatesPrimaryCenterPositionOfForm() フォームの中央表示位置の算出でエラーが発生");
                    return new System.Windows.Point(0, 0);
                }
            }

            /// <summary>
            /// boolからintへの変換
            /// </summary>
            /// <param name="var">変換するbool値</param>
            /// <returns>int</returns>
            private int ChangeBoolToInt(bool var)
            {
                // False gives 0 and true gives 1, the form read back by ChangeIntToBool.
                if (var == false)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// intからboolへの変換
            /// </summary>
            /// <param name="var">変換するint値</param>
            /// <returns>bool</returns>
            private bool ChangeIntToBool(int var)
            {
                if (var == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            /// <summary>
            /// FormWindowStateからintへの変換
            /// </summary>
            /// <param name="var">変換するWindowState値</param>
            /// <returns>int</returns>
            private int ChangeFormWindowStateToInt(WindowState var)
            {
                // Only Maximized maps to 0. Normal and Minimized both map to 1, so a minimized
                // window reads back as Normal.
                if (var == WindowState.Maximized)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// intから<seealso cref="System.Windows.WindowState"/>型への変換
            /// </summary>
            /// <param name="var">変換するint値</param>
            /// <returns>WindowState</returns>
            private WindowState ChangeIntToFormWindowState(int var)
            {
                // 0 gives Maximized and any other integer gives Normal, so a stored 2 also
                // restores as Normal.
                if (var == 0)
                {
                    return WindowState.Maximized;
                }
                else
                {
                    return WindowState.Normal;
                }
            }

            /// <summary>
            /// Viewerフォームの中央に表示されるときの座標値を計算して返す
            /// </summary>
            /// <returns>Point</returns>
            private System.Windows.Point CalculatesCenterPositionOfMainForm()
            {
                // Finds the primary screen and centres the fixed 1280x800 main form size on it.
                // The result is (0,0) when no screen reports Primary.
                System.Windows.Point point = new System.Windows.Point();
                foreach (System.Windows.Forms.Screen s in System.Windows.Forms.Screen.AllScreens)
                {
                    if (s.Primary)
                    {
                        // Built from MAINFORM_WIDTH/HEIGHT, so changing those fields also moves
                        // the fallback positions used for the main and report forms.
                        Size size = new Size(MAINFORM_WIDTH, MAINFORM_HEIGHT);
                        point = CalculatesCenterPositionOfForm(s, size);
                        break;
                    }
                }
                return point;
            }

            /// <summary>
            /// 指定したフォームの中央に表示されるときの座標値を計算して返す
            /// </summary>
            /// <param name="screen">対象ディスプレイ</param>
            /// <param name="fromSize">対象フォームのサイズ</param>
            /// <returns>Point</returns>
            private Point CalculatesCenterPositionOfForm(System.Windows.Forms.Screen screen, Size fromSize)
            {
                try
                {
                    System.Windows.Point point = new System.Windows.Point();
                    // Same arithmetic as the public method. A working area smaller than the form
                    // gives a negative value, e.g. width 1024 gives 512 - 640 = -128.
                    point.X = ((double)(screen.WorkingArea.Width / 2) - (fromSize.Width / 2));
                    point.Y = ((double)(screen.WorkingArea.Height / 2) - (fromSize.Height / 2));
                    point.X += screen.WorkingArea.X;
                    point.Y += screen.WorkingArea.Y;
                    return point;
                }
                catch
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MaintenanceData.CalculatesCenterPositionOfForm() フォームの中央表示位置の算出でエラーが発生");
                    return new System.Windows.Point(0, 0);
                }
            }

            #region パブリック アクセッサ メソッド

            #region メインモニター設定値
            /// <summary>
            /// Mainformの大きさを読み書きできるプロパティ。
            /// </summary>
            public WindowState MainFormWindowState
            {
                // Stored as 0 for Maximized and 1 for anything else, so the getter only ever
                // returns Maximized or Normal.
                get { return ChangeIntToFormWindowState(_mainFormWindowState); }
                set { _mainFormWindowState = ChangeFormWindowStateToInt(value); }
            }

            /// <summary>
            /// MainformのPanelの最小化が読み書きできるプロパティ。
            /// </summary>
            public bool MainFormPanelVisible
            {
                // Backed by the CtrlPanelDisplay value. Any nonzero stored value reads as true.
                get { return ChangeIntToBool(_mainFormCtrPanelVisible); }
                set { _mainFormCtrPanelVisible = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// MainformのOPeratorPanelの可視性が読み書きできるプロパティ。
            /// </summary>
            public bool MainFormOperationPanelVisible
            {
                get { return ChangeIntToBool(_mainFormOpePanelVisible); }
                set { _mainFormOpePanelVisible = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// 登録カメラ表示モードを読み書きできるプロパティ。
            /// </summary>
            public bool CameraSelectDisplayMode
            {
                // Backed by the CamDisplayMode integer and exposed as a flag, so a stored 2 reads
                // as true and is written back as 1.
                get { return ChangeIntToBool(_cameraSelectDisplayMode); }
                set { _cameraSelectDisplayMode = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// Maisformのシーケンスタイマを読み書きできるプロパティ。
            /// </summary>
            public int SequenceInterval
            {
                // Index values are stored as given. No range is enforced here.
                get { return _sequenceInterval; }
                set { _sequenceInterval = value; }
            }

            /// <summary>
            /// Mainformのオートパンタイマが読み書きできるプロパティ。
            /// </summary>
            public int AutoPan
            {
                get { return _autoPanIndex; }
                set { _autoPanIndex = value; }
            }

            /// <summary>
            /// MainformのAuxが読み書きできるプロパティ。
            /// </summary>
            public int Aux
            {
                get { return _auxIndex; }
                set { _auxIndex = value; }
            }

            /// <summary>
            /// Mainformのジャンプタイマが読み書きできるプロパティ。
            /// </summary>
            public int JumpInterval
            {
                get { return _jumpIntervalIndex; }
                set { _jumpIntervalIndex = value; }
            }

            /// <summary>
            /// Mainformの情報バーが読み書きできるプロパティ。
            /// </summary>
            public bool InformationBar
            {
                get { return ChangeIntToBool(_informationBar); }
                set { _informationBar = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// ワイパータイマプロパティ
            /// </summary>
            public int Wiper
            {
                get { return _wiperIndex; }
                set { _wiperIndex = value; }
            }

            /// <summary>
            /// OperationMonitorの位置を読み書きできるプロパティ。
            /// </summary>
            public Point MainFormWindowPoint
            {
                // Returns the loaded or centred position. The setter keeps fractional values until
                // WriteMaintenanceData truncates them.
                get { return new Point(_mainFormPointX, _mainFormPointY); }
                set
                {
                    _mainFormPointX = value.X;
                    _mainFormPointY = value.Y;
                }
            }

            /// <summary>
            /// OperationMonitorのサイズを読み書きできるプロパティ。
            /// </summary>
            public Size MainFormWindowSize
            {
                // Get-only, and always 1280x800 because ReadMaintenanceData resets the backing
                // fields on each read.
                get { return new Size(_mainFormSizeWidth, _mainFormSizeHeight); }
            }

            /// <summary>
            /// Mainform画面表示時の表示対象を読み書きできるプロパティ。
            /// </summary>
            public int HsMode
            {
                get { return _hsMode; }
                set { _hsMode = value; }
            }

            /// <summary>
            /// 画面表示時の画面（再生・停止）を読み書きできるプロパティ。
            /// </summary>
            public int HsOpePlayState
            {
                get { return _hsOpePlayState; }
                set { _hsOpePlayState = value; }
            }

            /// <summary>
            /// 画面表示時の全画面モードを読み書きできるプロパティ。
            /// </summary>
            public bool HsOpeFullScreenState
            {
                // Stored as 0/1 under HsOpeFullScreenState.
                get { return ChangeIntToBool(_hsOpeFullScreenState); }
                set { _hsOpeFullScreenState = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// 画面表示時の記録前後検索を読み書きできるプロパティ。
            /// </summary>
            public bool HsOpeSearchRecorderExecute
            {
                // Stored as 0/1 under HsOpeSearchRecorderExecute.
                get { return ChangeIntToBool(_hsOpeSearchRecorderExecute); }
                set { _hsOpeSearchRecorderExecute = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// 画面表示時のエリア表示状態を読み書きできるプロパティ。
            /// </summary>
            public int HsOpeAreaMode
            {
                get { return _hsOpeAreaMode; }
                set { _hsOpeAreaMode = value; }
            }

            /// <summary>
            /// 画面表示時のシーケンスの表示モードを読み書きできるプロパティ。
            /// </summary>
            public int HsOpeSequenceNumber
            {
                get { return _hsOpeSequenceNumber; }
                set { _hsOpeSequenceNumber = value; }
            }

            /// <summary>
            /// 画面表示時の選択されているエリアを読み書きできるプロパティ。
            /// </summary>
            public int HsOpeSelectAreaNumber
            {
                get { return _hsOpeSelectAreaNumber; }
                set { _hsOpeSelectAreaNumber = value; }
            }

            /// <summary>
            /// 画面表示時のエリア情報を読み書きできるプロパティ。
            /// </summary>
            public string HsOpeAreaInfo
            {
                // Strings pass through unchanged and are written with SetStringValue.
                get { return _hsOpeAreaInfo; }
                set { _hsOpeAreaInfo = value; }
            }


            /// <summary>
            /// 画面表示時の記録前後検索キーを読み書きできるプロパティ。
            /// </summary>
            public string HsOpeSearchRecorderKey
            {
                get { return _hsOpeSearchRecorderKey; }
                set { _hsOpeSearchRecorderKey = value; }
            }

            /// <summary>
            /// 画面表示時の再生時刻を読み書きできるプロパティ。
            /// </summary>
            public string HsOpePlayTime
            {
                get { return _hsOpePlayTime; }
                set { _hsOpePlayTime = value; }
            }
            #endregion

            #region マップモニター設定値
            /// <summary>
            /// Mapformのサイズを読み書きできるプロパティ。 
            /// </summary>
            public bool MapFormWindowVisible
            {
                // Backed by the MapMonitor integer: nonzero reads as visible.
                get { return ChangeIntToBool(_mapFormWindowVisible); }
                set { _mapFormWindowVisible = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// Mapformのサイズを読み書きできるプロパティ。 
            /// </summary>
            public WindowState MapFormWindowState
            {
                // Uses the same Maximized-to-0 rule as MainFormWindowState, so Minimized is saved
                // as 1.
                get { return ChangeIntToFormWindowState(_mapFormWindowState); }
                set { _mapFormWindowState = ChangeFormWindowStateToInt(value); }
            }
            /// <summary>
            /// Mapformの位置を読み書きできるプロパティ。
            /// </summary>
            public Point MapFormWindowPoint
            {
                // Exposes the map position read without presence checks. A missing value gives
                // whatever GetIntValue returns.
                get { return new System.Windows.Point(_mapFormPointX, _mapFormPointY); }
                set
                {
                    _mapFormPointX = value.X;
                    _mapFormPointY = value.Y;
                }
            }

            /// <summary>
            /// Mapformのサイズを読み書きできるプロパティ。
            /// </summary>
            public Size MapFormWindowSize
            {
                get { return new Size(_mapFormSizeWidth, _mapFormSizeHeight); }
                // Width and height are kept as doubles and truncated to int when written.
                set { _mapFormSizeWidth = value.Width; _mapFormSizeHeight = value.Height; }
            }
            #endregion

            #region ライブモニター設定値
            /// <summary>
            /// ライブモニターの表示状態を読み書きできるプロパティ。
            /// </summary>
            public bool LiveFormWindowVisible
            {
                // Backed by the LiveMonitor value in ASM300_MainMonitor, separate from the keys
                // that LiveMaintenanceData uses.
                get { return ChangeIntToBool(_liveFormWindowVisible); }
                set { _liveFormWindowVisible = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// Backed by LiveMonitor1. The two following properties are backed by LiveMonitor2 and
            /// LiveMonitor3, all in the same key.
            /// </summary>
            public bool LiveForm1WindowVisible
            {
                get { return ChangeIntToBool(_liveForm1WindowVisible); }
                set { _liveForm1WindowVisible = ChangeBoolToInt(value); }
            }

            public bool LiveForm2WindowVisible
            {
                get { return ChangeIntToBool(_liveForm2WindowVisible); }
                set { _liveForm2WindowVisible = ChangeBoolToInt(value); }
            }

            public bool LiveForm3WindowVisible
            {
                get { return ChangeIntToBool(_liveForm3WindowVisible); }
                set { _liveForm3WindowVisible = ChangeBoolToInt(value); }
            }
            #endregion

            #region デコーダーモニター設定値
            /// <summary>
            /// デコーダーモニター設定値
            /// </summary>
            public int DecoderFormEquipmentId
            {
                // Plain integers are stored and written unchanged.
                get { return _decoderFormEquipmentId; }
                set { _decoderFormEquipmentId = value; }
            }

            /// <summary>
            /// デコーダーモニター設定値
            /// </summary>
            public int DecoderFormSelectPositon
            {
                get { return _decoderFormSelectPosition; }
                set { _decoderFormSelectPosition = value; }
            }

            /// <summary>
            /// デコーダーモニター設定値
            /// </summary>
            public System.Drawing.Point DecoderFormWindowPoint
            {
                // Uses System.Drawing.Point with integer coordinates, unlike the
                // System.Windows.Point used by the other position properties, so no truncation is
                // needed on write.
                get { return new System.Drawing.Point(_decoderFormPointX, _decoderFormPointY); }
                set { _decoderFormPointX = value.X; _decoderFormPointY = value.Y; }
            }
            #endregion

			/// <summary>
			/// フレーム表示フラグ
			/// </summary>
			public int OpeFrameDisplay
			{
				// Raw integers rather than booleans, so they can be compared with the
				// FaceFrameDisplay enum values 0 and 1.
				get { return _opeFrameDisplay; }
				set { _opeFrameDisplay = value; }
			}

			/// <summary>
			/// トレース表示フラグ
			/// </summary>
			public int OpeTraceDisplay
			{
				get { return _opeTraceDisplay; }
				set { _opeTraceDisplay = value; }
			}

            /// <summary>
            /// 顔フレーム表示フラグ
            /// </summary>
            public int OpeFaceFrameDisplay
            {
                get { return _opeFaceFrameDisplay; }
                set { _opeFaceFrameDisplay = value; }
            }

            /// <summary>
            /// EVモード表示フラグ
            /// </summary>
            public int OpeEvModeDisplay
			{
				get { return _opeEvModeDisplay; }
				set { _opeEvModeDisplay = value; }
			}

            public int SdlogListType
            {
                get { return _sdlogListType; }
                set { _sdlogListType = value; }
            }

            public Point ReportEntryFormWindowPoint
            {
                // Holds the report form position, which defaults to the main form's centred
                // position when the saved values fail the check.
                get { return new Point(_reportEntryFormPointX, _reportEntryFormPointY); }
                set
                {
                    _reportEntryFormPointX = value.X;
                    _reportEntryFormPointY = value.Y;
                }
            }

            public System.Windows.Point FSMonitorPoiont
            {
                // Built as (Left, Top). The setter stores Y into Top and X into Left.
                get { return new System.Windows.Point(_fsMonitorLeft,_fsMonitorTop); }
                set
                {
                    _fsMonitorTop = value.Y;
                    _fsMonitorLeft = value.X;
                }
            }

            public double FSMonitorSizeWidth
            {

                // The backing field is an int, so the double getter only ever returns whole
                // numbers.
                get { return _fsMonitorWidth; }
                // The cast truncates immediately, e.g. 640.8 is kept as 640, so fractional sizes
                // are lost before any write.
                set { _fsMonitorWidth = (int)value; }
            }

            public double FSMonitorSizeHeight
            {
                get { return _fsMonitorHeight; }
                set { _fsMonitorHeight = (int)value; }
            }

            public int FSMonitorStatus
            {
                // Passed through as an integer and written under FSMonitorStatus.
                get { return _fsMonitorStatus; }
                set { _fsMonitorStatus = value; }
            }

            /// <summary>
            /// みまもり検索の表示非表示設定
            /// </summary>
            public bool FSMonitorVisible
            {
                // Backed by the FSMonitor integer: nonzero reads as visible.
                get { return ChangeIntToBool(_fsMonitorVisible); }
                set { _fsMonitorVisible = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// 操作パネルのサムネイルスライダーの位置の保持
            /// </summary>
            public int FSThumbSlideValue
            {
                get { return _fsThumbSlideValue; }
                set { _fsThumbSlideValue = value; }
            }

            /// <summary>
            /// みまもり検索完了時に削除
            /// </summary>
            public int FSCompletedDelete
            {
                get { return _fsCompletedDelete; }
                set { _fsCompletedDelete = value; }
            }

            /// <summary>
            /// ビジビリティ種別
            /// </summary>
            public int VisibilityEnhancementPrevSelect
            {
                // Integer selection and level values are stored unchanged, with no range check.
                get { return _enhancementPrevSelect; }
                set { _enhancementPrevSelect = value; }
            }

            /// <summary>
            /// ビジビリティレベル(雪と雨)
            /// </summary>
            public int VisibilityEnhancementSnowAndRainPrevLevel
            {
                get { return _enhancementSnowAndRainPrevLevel; }
                set { _enhancementSnowAndRainPrevLevel = value; }
            }

            /// <summary>
            /// ビジビリティレベル(霧)
            /// </summary>
            public int VisibilityEnhancementMistPrevLevel
            {
                get { return _enhancementMistPrevLevel; }
                set { _enhancementMistPrevLevel = value; }
            }

            /// <summary>
            /// ビジビリティレベル(逆光)
            /// </summary>
            public int VisibilityEnhancementBacklightPrevLevel
            {
                get{ return _enhancementBacklightPrevLevel; }
                set { _enhancementBacklightPrevLevel = value; }
            }

            /// <summary>
            /// ビジビリティレベル(暗所)
            /// </summary>
            public int VisibilityEnhancementDarknessPrevLevel
            {
                get { return _enhancementDarknessPrevLevel; }
                set { _enhancementDarknessPrevLevel = value; }
            }

            public int SDJumpInterval
            {
                get { return _sdJumpIntervalIndex; }
                set { _sdJumpIntervalIndex = value; }
            }

            /// <summary>
            /// 抽出可能音声表示モード
            /// </summary>
            public bool ExtractionAudioIconMode
            {
                // Stored as 0/1 under ExtractionAudioIconMode.
                get { return ChangeIntToBool(_extractionAudioIconMode); }
                set { _extractionAudioIconMode = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// POS マルチ検索条件パネルの表示非表示設定
            /// </summary>
            public bool POS_SearchConditionPanelVisible
            {
                get
                {
                    // Nonzero POS_SearchConditionPanelDisplay reads as visible.
                    return ChangeIntToBool(_posSearchConditionPanelVisible);
                }
                set
                {
                    _posSearchConditionPanelVisible = ChangeBoolToInt(value);
                }
            }

            /// <summary>
            /// POS 再生検索コントロールパネルの表示非表示設定
            /// </summary>
            public bool POS_PlayControlPanelVisible
            {
                get
                {
                    return ChangeIntToBool(_posPlayControlPanelVisible);
                }
                set
                {
                    _posPlayControlPanelVisible = ChangeBoolToInt(value);
                }
            }

            public int JumpIntervalForPOS
            {
                get { return _jumpIntervalIndexForPOS; }
                set { _jumpIntervalIndexForPOS = value; }
            }

            /// <summary>
            /// クロッピングエリアを読み書きできるプロパティ。
            /// </summary>
            public bool CroppingRectDisplayMode
            {
                // Stored as 0/1 under CroppingRectDisplayMode.
                get { return ChangeIntToBool(_croppingRectDisplayMode); }
                set { _croppingRectDisplayMode = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// Mainformの操作パネルの開閉状態を保存する。
            /// 閉じていた場合  trueを返します。
            /// 開けていた場合  falseを返します。
            /// </summary>
            public bool ControlPanelCloseFlag
            {
                // True means the panel was closed, stored as 1 under ControlPanelCloseFlag.
                get { return ChangeIntToBool(_controlPanelCloseFlag); }
                set { _controlPanelCloseFlag = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// Mainformの制御操作パネルの開閉状態を保存する。
            /// 閉じていた場合  trueを返します。
            /// 開けていた場合  falseを返します。
            /// </summary>
            public bool OperationPanelCloseFlag
            {
                get { return ChangeIntToBool(_operationPanelCloseFlag); }
                set { _operationPanelCloseFlag = ChangeBoolToInt(value); }
            }

            public bool LiveFormMenuPanelVisible
            {
                // Stored as 0/1 under LiveFormMenuPanelVisible in the main monitor key.
                get { return ChangeIntToBool(_liveFormMenuPanelVisible); }
                set { _liveFormMenuPanelVisible = ChangeBoolToInt(value); }
            }
            public double MainFormWidth
            {
                get
                {
                    // The saved width, or 0 until both saved width and height pass the check. It
                    // is separate from MainFormWindowSize, which stays fixed.
                    return _mainFormWidth;
                }
                set
                {
                    _mainFormWidth = value;
                }
            }
            public double MainFormHeight
            {
                get
                {
                    // Written back under OpeMonitorSizeHeight, truncated to int.
                    return _mainFormHeight;
                }
                set
                {
                    _mainFormHeight = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// このデータが登録されているレジストリのKeyを（マルチモニター）
        /// </summary>
        public class LiveMaintenanceData
        {
            /// <summary>
            /// このデータが登録されているレジストリのKeyを取得。
            /// </summary>
            private readonly int _no;
            /// <summary>
            /// Number 0 uses REG_KEY_1 with unsuffixed value names. Numbers 1, 2 and 3 use
            /// REG_KEY_2, REG_KEY_3 and REG_KEY_4 with names ending in 1, 2 and 3.
            /// </summary>
            public const string REG_KEY_1 = "ASM300_LiveMonitor";
            public const string REG_KEY_2 = "ASM300_LiveMonitor1";
            public const string REG_KEY_3 = "ASM300_LiveMonitor2";
            public const string REG_KEY_4 = "ASM300_LiveMonitor3";

            /// <summary>
            /// One set of window fields per instance, filled from whichever key _no selects.
            /// </summary>
            private int _liveFormWindowState;
            private double _liveFormSizeWidth;
            private double _liveFormSizeHeight;
            private double _liveFormPointX;
            private double _liveFormPointY;

            private int _informationGroupBar;
            private int _informationCameraBar;
            /// <summary>
            /// Only the field that matches _no is read and written. Number 0 uses
            /// _live1CtrlPanelCloseFlag and number 3 uses _live4CtrlPanelCloseFlag.
            /// </summary>
            private int _live1CtrlPanelCloseFlag;
            private int _live2CtrlPanelCloseFlag;
            private int _live3CtrlPanelCloseFlag;
            private int _live4CtrlPanelCloseFlag;
            private int _liveFrameDisplay;
            private int _liveTraceDisplay;
            private int _liveFaceFrameDisplay;
            private int _liveEvModeDisplay;
            private int _hsMode;
            private int _hsLiveGroupNumber;
            private int _hsLiveSequenceNumber;
            private int _liveFormOpePanelVisible;
         

            /// <summary>
            /// The number is fixed for the object's lifetime and decides every key and value name
            /// that the read and write methods use.
            /// </summary>
            public LiveMaintenanceData(int no)
            {
                _no = no;
                // Reads at once, so a new instance reflects its key straight away.
                ReadMaintenanceData();
            }

            public void ReadMaintenanceData()
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MaintenanceData.ReadMaintenanceData()");

                // Every instance, whatever its number, reads LivePanelDisplay from REG_KEY_2. They
                // each keep their own copy of that shared value.
                _liveFormOpePanelVisible = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LivePanelDisplay");

                // For example, LiveMaintenanceData(2) reads "LiveMonitorStatus2" from
                // ASM300_LiveMonitor2, which is REG_KEY_3.
                switch (_no)
                {
                    case 1:
                        _liveFormWindowState = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveMonitorStatus1");
                        _liveFormSizeWidth = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveMonitor1SizeWidth");
                        _liveFormSizeHeight = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveMonitor1SizeHeight");
                        _liveFormPointX = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveMonitor1DisplayX");
                        _liveFormPointY = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveMonitor1DisplayY");
                        _informationGroupBar = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveGroupInfoDisplay1");
                        _informationCameraBar = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveCamInfoDisplay1");
                        _liveFrameDisplay = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveFrameDisplay1");
                        _liveTraceDisplay = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveTraceDisplay1");
                        _liveFaceFrameDisplay = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveFaceFrameDisplay1");
                        _liveEvModeDisplay = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveEvModeDisplay1");
                        _hsLiveGroupNumber = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("HsLiveGroupNumber1");
                        _hsLiveSequenceNumber = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("HsLiveSequenceNumber1");
                        _live2CtrlPanelCloseFlag = RegistryFolder.Instance.GetKey(REG_KEY_2).GetIntValue("LiveCtrlPanelCloseFlag1");
                        break;
                    case 2:
                        _liveFormWindowState = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveMonitorStatus2");
                        _liveFormSizeWidth = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveMonitor2SizeWidth");
                        _liveFormSizeHeight = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveMonitor2SizeHeight");
                        _liveFormPointX = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveMonitor2DisplayX");
                        _liveFormPointY = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveMonitor2DisplayY");
                        _informationGroupBar = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveGroupInfoDisplay2");
                        _informationCameraBar = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveCamInfoDisplay2");
                        _liveFrameDisplay = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveFrameDisplay2");
                        _liveTraceDisplay = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveTraceDisplay2");
                        _liveFaceFrameDisplay = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveFaceFrameDisplay2");
                        _liveEvModeDisplay = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveEvModeDisplay2");
                        _hsLiveGroupNumber = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("HsLiveGroupNumber2");
                        _hsLiveSequenceNumber = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("HsLiveSequenceNumber2");
                        _live3CtrlPanelCloseFlag = RegistryFolder.Instance.GetKey(REG_KEY_3).GetIntValue("LiveCtrlPanelCloseFlag2");
                        break;
                    case 3:
                        _liveFormWindowState = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveMonitorStatus3");
                        _liveFormSizeWidth = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveMonitor3SizeWidth");
                        _liveFormSizeHeight = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveMonitor3SizeHeight");
                        _liveFormPointX = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveMonitor3DisplayX");
                        _liveFormPointY = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveMonitor3DisplayY");
                        _informationGroupBar = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveGroupInfoDisplay3");
                        _informationCameraBar = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveCamInfoDisplay3");
                        _liveFrameDisplay = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveFrameDisplay3");
                        _liveTraceDisplay = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveTraceDisplay3");
                        _liveFaceFrameDisplay = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveFaceFrameDisplay3");
                        _liveEvModeDisplay = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveEvModeDisplay3");
                        _hsLiveGroupNumber = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("HsLiveGroupNumber3");
                        _hsLiveSequenceNumber = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("HsLiveSequenceNumber3");
                        _live4CtrlPanelCloseFlag = RegistryFolder.Instance.GetKey(REG_KEY_4).GetIntValue("LiveCtrlPanelCloseFlag3");
                        break;
                    // Covers number 0 and any number outside 1–3, all reading unsuffixed names
                    // from ASM300_LiveMonitor.
                    default:
                        _liveFormWindowState = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveMonitorStatus");
                        _liveFormSizeWidth = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveMonitorSizeWidth");
                        _liveFormSizeHeight = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveMonitorSizeHeight");
                        _liveFormPointX = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveMonitorDisplayX");
                        _liveFormPointY = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveMonitorDisplayY");
                        _informationGroupBar = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveGroupInfoDisplay");
                        _informationCameraBar = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveCamInfoDisplay");
                        _liveFrameDisplay = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveFrameDisplay");
                        _liveTraceDisplay = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveTraceDisplay");
                        _liveFaceFrameDisplay = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveFaceFrameDisplay");
                        _liveEvModeDisplay = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveEvModeDisplay");
                        _hsLiveGroupNumber = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("HsLiveGroupNumber");
                        _hsLiveSequenceNumber = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("HsLiveSequenceNumber");
                        _live1CtrlPanelCloseFlag = RegistryFolder.Instance.GetKey(REG_KEY_1).GetIntValue("LiveCtrlPanelCloseFlag");
                        break;
                }
            }

            /// <summary>
            /// Writes this instance's values to its key without saving it. WriteAllMaintenance
            /// saves the key afterwards.
            /// </summary>
            public void WriteMaintenanceData()
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MaintenanceData.WriteMaintenanceData()");
                // Every instance writes its own copy of LivePanelDisplay to REG_KEY_2. Since
                // WriteAllMaintenance runs numbers 0 to 3 in order, the last instance written sets
                // the stored value.
                RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LivePanelDisplay", _liveFormOpePanelVisible);
                // Must select the same key and value names as the read switch so that values
                // round-trip.
                switch (_no)
                {
                    case 1:
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveMonitorStatus1", _liveFormWindowState);
                        // Size and position doubles are truncated to int, e.g. 799.6 is stored as
                        // 799.
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveMonitor1SizeWidth", (int)_liveFormSizeWidth);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveMonitor1SizeHeight", (int)_liveFormSizeHeight);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveMonitor1DisplayX", (int)_liveFormPointX);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveMonitor1DisplayY", (int)_liveFormPointY);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveGroupInfoDisplay1", _informationGroupBar);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveCamInfoDisplay1", _informationCameraBar);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveFrameDisplay1", _liveFrameDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveTraceDisplay1", _liveTraceDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveFaceFrameDisplay1", _liveFaceFrameDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveEvModeDisplay1", _liveEvModeDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("HsLiveGroupNumber1", _hsLiveGroupNumber);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("HsLiveSequenceNumber1", _hsLiveSequenceNumber);
                        RegistryFolder.Instance.GetKey(REG_KEY_2).SetIntValue("LiveCtrlPanelCloseFlag1", _live2CtrlPanelCloseFlag);
                        break;
                    case 2:
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveMonitorStatus2", _liveFormWindowState);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveMonitor2SizeWidth", (int)_liveFormSizeWidth);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveMonitor2SizeHeight", (int)_liveFormSizeHeight);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveMonitor2DisplayX", (int)_liveFormPointX);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveMonitor2DisplayY", (int)_liveFormPointY);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveGroupInfoDisplay2", _informationGroupBar);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveCamInfoDisplay2", _informationCameraBar);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveFrameDisplay2", _liveFrameDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveTraceDisplay2", _liveTraceDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveFaceFrameDisplay2", _liveFaceFrameDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveEvModeDisplay2", _liveEvModeDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("HsLiveGroupNumber2", _hsLiveGroupNumber);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("HsLiveSequenceNumber2", _hsLiveSequenceNumber);
                        RegistryFolder.Instance.GetKey(REG_KEY_3).SetIntValue("LiveCtrlPanelCloseFlag2", _live3CtrlPanelCloseFlag);
                        break;
                    case 3:
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveMonitorStatus3", _liveFormWindowState);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveMonitor3SizeWidth", (int)_liveFormSizeWidth);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveMonitor3SizeHeight", (int)_liveFormSizeHeight);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveMonitor3DisplayX", (int)_liveFormPointX);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveMonitor3DisplayY", (int)_liveFormPointY);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveGroupInfoDisplay3", _informationGroupBar);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveCamInfoDisplay3", _informationCameraBar);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveFrameDisplay3", _liveFrameDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveTraceDisplay3", _liveTraceDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveFaceFrameDisplay3", _liveFaceFrameDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveEvModeDisplay3", _liveEvModeDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("HsLiveGroupNumber3", _hsLiveGroupNumber);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("HsLiveSequenceNumber3", _hsLiveSequenceNumber);
                        RegistryFolder.Instance.GetKey(REG_KEY_4).SetIntValue("LiveCtrlPanelCloseFlag3", _live4CtrlPanelCloseFlag);
                        break;
                    // Number 0 and out-of-range numbers write to ASM300_LiveMonitor without
                    // suffixes.
                    default:
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveMonitorStatus", _liveFormWindowState);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveMonitorSizeWidth", (int)_liveFormSizeWidth);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveMonitorSizeHeight", (int)_liveFormSizeHeight);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveMonitorDisplayX", (int)_liveFormPointX);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveMonitorDisplayY", (int)_liveFormPointY);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveGroupInfoDisplay", _informationGroupBar);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveCamInfoDisplay", _informationCameraBar);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveFrameDisplay", _liveFrameDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveTraceDisplay", _liveTraceDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveFaceFrameDisplay", _liveFaceFrameDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveEvModeDisplay", _liveEvModeDisplay);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("HsLiveGroupNumber", _hsLiveGroupNumber);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("HsLiveSequenceNumber", _hsLiveSequenceNumber);
                        RegistryFolder.Instance.GetKey(REG_KEY_1).SetIntValue("LiveCtrlPanelCloseFlag", _live1CtrlPanelCloseFlag);
                        break;
                }
            }

            /// <summary>
            /// boolからintへの変換
            /// </summary>
            /// <param name="var">変換するbool値</param>
            /// <returns>int</returns>
            private int ChangeBoolToInt(bool var)
            {
                // False gives 0 and true gives 1, matching ChangeIntToBool.
                if (var == false)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// intからboolへの変換
            /// </summary>
            /// <param name="var">変換するint値</param>
            /// <returns>bool</returns>
            private bool ChangeIntToBool(int var)
            {
                if (var == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            /// <summary>
            /// FormWindowStateからintへの変換
            /// </summary>
            /// <param name="var">変換するWindowState値</param>
            /// <returns>int</returns>
            private int ChangeFormWindowStateToInt(System.Windows.Forms.FormWindowState var)
            {
                // Works on WinForms FormWindowState, not the WPF WindowState used by
                // OperationMaintenanceData. The mapping is the same: Maximized is 0 and everything
                // else is 1.
                if (var == System.Windows.Forms.FormWindowState.Maximized)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// intからFormWindowState型への変換
            /// </summary>
            /// <param name="var">変換するint値</param>
            /// <returns>FormWindowState</returns>
            private System.Windows.Forms.FormWindowState ChangeIntToFormWindowState(int var)
            {
                // 0 restores Maximized and every other value restores Normal.
                if (var == 0)
                {
                    return System.Windows.Forms.FormWindowState.Maximized;
                }
                else
                {
                    return System.Windows.Forms.FormWindowState.Normal;
                }
            }

            #region パブリック アクセッサ メソッド

            /// <summary>
            /// LiveCtrlPanelCloseFlag（マルチモニター）プロパティ。
            /// </summary>
            public bool LiveCtrlPanelCloseFlag
            {
                get
                {
                    // Returns the close flag field that belongs to this instance's number. The
                    // other three fields of the instance are never loaded.
                    switch (_no)
                    {
                        case 1:
                            return ChangeIntToBool(_live2CtrlPanelCloseFlag);
                        case 2:
                            return ChangeIntToBool(_live3CtrlPanelCloseFlag);
                        case 3:
                            return ChangeIntToBool(_live4CtrlPanelCloseFlag);
                        default:
                            return ChangeIntToBool(_live1CtrlPanelCloseFlag);
                    }
                }
                set
                {
                    // Must pick the same field as the getter, or a set value would not be read
                    // back or written.
                    switch (_no)
                    {
                        case 1:
                            _live2CtrlPanelCloseFlag = ChangeBoolToInt(value);
                            break;
                        case 2:
                            _live3CtrlPanelCloseFlag = ChangeBoolToInt(value);
                            break;
                        case 3:
                            _live4CtrlPanelCloseFlag = ChangeBoolToInt(value);
                            break;
                        default:
                            _live1CtrlPanelCloseFlag = ChangeBoolToInt(value);
                            break;
                    }
                }
            }

            /// <summary>
            /// LiveMonitorのウインドウ状態が読み書きできるプロパティ。
            /// </summary>
            public System.Windows.Forms.FormWindowState LiveMonitorWindowState
            {
                // Only Maximized or Normal can come back, since Minimized is stored as 1.
                get { return ChangeIntToFormWindowState(_liveFormWindowState); }
                set { _liveFormWindowState = ChangeFormWindowStateToInt(value); }
            }

            /// <summary>
            /// LiveMonitorの位置を読み書きできるプロパティ。
            /// </summary>
            public Point LiveMonitorLocation
            {
                // The values come straight from the registry, with no centring fallback.
                get { return new Point(_liveFormPointX, _liveFormPointY); }
                set
                {
                    _liveFormPointX = value.X;
                    _liveFormPointY = value.Y;
                }
            }

            /// <summary>
            /// LiveMonitorのサイズを記録する。
            /// </summary>
            public Size LiveMonitorSize
            {
                // Built from the double fields. Values set here are truncated when written.
                get { return new Size(_liveFormSizeWidth, _liveFormSizeHeight); }
                set
                {
                    _liveFormSizeWidth = value.Width;
                    _liveFormSizeHeight = value.Height;
                }
            }

            /// <summary>
            /// グループ情報バーを読み書きできるプロパティ。
            /// </summary>
            public bool InfomationGroupBar
            {
                // Stored as 0/1 under the instance's LiveGroupInfoDisplay name.
                get { return ChangeIntToBool(_informationGroupBar); }
                set { _informationGroupBar = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// カメラ情報バーを読み書きできるプロパティ。
            /// </summary>
            public bool InfomationCameraBar
            {
                get { return ChangeIntToBool(_informationCameraBar); }
                set { _informationCameraBar = ChangeBoolToInt(value); }
            }

            /// <summary>
            /// フレーム表示フラグ
            /// </summary>
            public int LiveFrameDisplay
            {
                // Raw integer, comparable with the FaceFrameDisplay enum values.
                get { return _liveFrameDisplay; }
                set { _liveFrameDisplay = value; }
            }

            /// <summary>
            /// トレース表示フラグ
            /// </summary>
            public int LiveTraceDisplay
            {
                get { return _liveTraceDisplay; }
                set { _liveTraceDisplay = value; }
            }

            /// <summary>
            /// フレース表示フラグ
            /// </summary>
            public int LiveFaceFrameDisplay
            {
                get { return _liveFaceFrameDisplay; }
                set { _liveFaceFrameDisplay = value; }
            }

            /// <summary>
            /// EVモード表示フラグ
            /// </summary>
            public int LiveEvModeDisplay
            {
                get { return _liveEvModeDisplay; }
                set { _liveEvModeDisplay = value; }
            }

            /// <summary>
            /// ライブ画面表示の表示対象を読み書きできるプロパティ。
            /// </summary>
            public int HsMode
            {
                // No registry value is read into or written from this field, so it holds only what
                // callers set during the session.
                get { return _hsMode; }
                set { _hsMode = value; }
            }

            public int HsLiveGroupNumber
            {
                // Read from and written to the HsLiveGroupNumber name that matches this instance's
                // number.
                get { return _hsLiveGroupNumber; }
                set { _hsLiveGroupNumber = value; }
            }

            public int HsLiveSequenceNumber
            {
                get { return _hsLiveSequenceNumber; }
                set { _hsLiveSequenceNumber = value; }
            }

            public bool LiveFormOperationPanelVisible
            {
                // Reflects this instance's copy of the shared LivePanelDisplay value.
                get { return ChangeIntToBool(_liveFormOpePanelVisible); }
                set { _liveFormOpePanelVisible = ChangeBoolToInt(value); }
            }

            #endregion
        }

        /// <summary>
        /// マップ設定値が保持されているIMapMaintenanceデータクラス。
        /// </summary>
        public class MapMaintenanceData
        {
            /// <summary>
            /// このデータが登録されているレジストリのKey。
            /// </summary>
            public const string REG_KEY = "ASM300_MapMonitor";
            /// <summary>
            /// The constructor's read replaces this starting value of 1 straight away.
            /// </summary>
            private int _mapCtrlPanelCloseFlag = 1;
            private int _mapFormOpePanelVisible;

            /// <summary>
            /// Reads both values at once from ASM300_MapMonitor.
            /// </summary>
            public MapMaintenanceData()
            {
                ReadMaintenanceData();
            }

            /// <summary>
            /// レジストリの読み込み
            /// </summary>
            public void ReadMaintenanceData()
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "ReadMaintenanceData.ReadMaintenanceData()");

                // Both values are stored as integers and exposed as flags through the properties.
                _mapCtrlPanelCloseFlag = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("MapCtrlPanelCloseFlag");
                _mapFormOpePanelVisible = RegistryFolder.Instance.GetKey(REG_KEY).GetIntValue("MapPanelDisplay");
            }

            /// <summary>
            /// レジストリの保存
            /// </summary>
            public void WriteMaintenanceData()
            {
                // Writes both values without saving. WriteAllMaintenance saves REG_KEY afterwards.
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("MapCtrlPanelCloseFlag", _mapCtrlPanelCloseFlag);
                RegistryFolder.Instance.GetKey(REG_KEY).SetIntValue("MapPanelDisplay", _mapFormOpePanelVisible);
            }

            private bool ChangeIntToBool(int var)
            {
                // Zero is false and any nonzero value is true.
                if (var == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            private int ChangeBoolToInt(bool var)
            {
                if (var == false)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            #region マップモニター設定値
            /// <summary>
            ///　マップモニターの設定値
            /// </summary>
            public bool MapCtrlPanelCloseFlag
            {
                // True means the map control panel was closed, stored as 1.
                get { return ChangeIntToBool(_mapCtrlPanelCloseFlag); }
                set { _mapCtrlPanelCloseFlag = ChangeBoolToInt(value); }
            }

            public bool MapFormOperationPanelVisible
            {
                // Backed by MapPanelDisplay: nonzero reads as visible.
                get { return ChangeIntToBool(_mapFormOpePanelVisible); }
                set { _mapFormOpePanelVisible = ChangeBoolToInt(value); }
            }
            #endregion
        }

        /// <summary>
        /// SetupDataクラス。
        /// </summary>
        public class SetupData
        {
            /// <summary>
            /// Start directories for file dialogs. They live only for this object's lifetime, since
            /// nothing here reads or writes them elsewhere.
            /// </summary>
            private string _mapOpenDialogDirectory;
            private string _logSaveDialogDirectory;
            private string _recorderLogSaveDialogDirectory;
            private string _setUpDataSaveDialogDirectory;
            private string _setUpDataOpenDialogDirectry;
            private string _mapIconOpenDialogDirectory;
            private string _controlerCameraNumberSaveDialogDirectory;
            private string _controlerGroupNumberSaveDialogDirectory;
            private string _controlerSequenceNumberSaveDialogDirectory;

            public string MapOpenDialogDirectory
            {
                // Callers can store the last folder used. The value is kept in memory only.
                get { return _mapOpenDialogDirectory; }
                set { _mapOpenDialogDirectory = value; }
            }

            public string LogSaveDialogDirectory
            {
                get { return _logSaveDialogDirectory; }
                set { _logSaveDialogDirectory = value; }
            }

            public string RecorderLogSaveDialogDirectory
            {
                get { return _recorderLogSaveDialogDirectory; }
                set { _recorderLogSaveDialogDirectory = value; }
            }

            public string SetUpDataSaveDialogDirectory
            {
                get { return _setUpDataSaveDialogDirectory; }
                set { _setUpDataSaveDialogDirectory = value; }
            }

            public string SetUpDataOpenDialogDirectory
            {
                get { return _setUpDataOpenDialogDirectry; }
                set { _setUpDataOpenDialogDirectry = value; }
            }

            public string MapIconOpenDialogDirectory
            {
                get { return _mapIconOpenDialogDirectory; }
                set { _mapIconOpenDialogDirectory = value; }
            }

            public string ControlerCameraNumberSaveDialogDirectory
            {
                get { return _controlerCameraNumberSaveDialogDirectory; }
                set { _controlerCameraNumberSaveDialogDirectory = value; }
            }

            public string ControlerGroupNumberSaveDialogDirectory
            {
                get { return _controlerGroupNumberSaveDialogDirectory; }
                set { _controlerGroupNumberSaveDialogDirectory = value; }
            }

            public string ControlerSequenceNumberSaveDialogDirectory
            {
                get { return _controlerSequenceNumberSaveDialogDirectory; }
                set { _controlerSequenceNumberSaveDialogDirectory = value; }
            }

            /// <summary>
            /// Every directory starts at the current user's desktop path from
            /// Environment.GetFolderPath.
            /// </summary>
            public SetupData()
            {
                _mapOpenDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                _logSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                _recorderLogSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                _setUpDataSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                _setUpDataOpenDialogDirectry = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                _mapIconOpenDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                _controlerCameraNumberSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                _controlerGroupNumberSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                _controlerSequenceNumberSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
        }
        #endregion

        /// <summary>
        /// デザイン種別。
        /// </summary>
        public enum DesignType
        {
            /// <summary>
            /// Cast from ColorTypeSetting by position: 0 Blue, 1 Silver, 2 Black.
            /// </summary>
            Blue,
            Silver,
            Black
        }

        /// <summary>
        /// 仕向地種別。
        /// </summary>
        public enum DestinationType
        {
            /// <summary>
            /// Produced only by ChangeIntToDestinationType: 0 gives TypeA and 1 gives TypeB.
            /// </summary>
            TypeA,
            TypeB
        }

        /// <summary>
        /// 画像表示方法種別。
        /// 
        /// Sizing				: 領域をみたす最大限に伸ばして表示（アスペクト比は保存しない）
        /// AspectRatio			: 領域をみたす最大限に伸ばして表示（アスペクト比は保存する）
        /// DotByDot			: 本来の画像サイズのまま表示
        /// AspectRatioType2	: 領域をみたす最大限に伸ばして表示（私的に優れていると思った　アスペクト比は保存する）
        /// 
        /// </summary>
        public enum ImageDisplayMethodType
        {
            /// <summary>
            /// Cast from ImageDisplayMethodSetting by position, 0 to 3.
            /// </summary>
            Sizing,
            AspectRatio,
            DotByDot,
            AspectRatioType2
        }

        /// <summary>
        /// OpeMonitor起動時の最大化状態種別。
        /// </summary>
        public enum StartScreenModeType
        {
            /// <summary>
            /// Cast from OpeStartMonitor: 0 is NormalScreenStart and 1 is FullScreenStart.
            /// </summary>
            NormalScreenStart,
            FullScreenStart
        }

        /// <summary>
        /// 使用ディスプレイサイズ種別。
        /// </summary>
        public enum UseDisplaySizeType
        {
            /// <summary>
            /// Positional values 0 and 1.
            /// </summary>
            Normal,
            Double
        }

        /// <summary>
        /// The face frame setting (OpeFaceFrameDisplay): the live viewer shows face frames for 1 only.
        /// </summary>
        public enum FaceFrameDisplay
        {
            /// <summary>
            /// Explicit values that match the integers held by OpeFaceFrameDisplay and
            /// LiveFaceFrameDisplay, so they can be compared after a cast.
            /// </summary>
            FALSE = 0,
            TRUE = 1
        }
    }
}
