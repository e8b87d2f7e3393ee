/*
 * Holds application-wide settings in a lazily created singleton that the forms read through
 * Instance. ReadSettingData fills the cache in one pass. It reads the system setting model from
 * the database, then many values from the ASM200_Setting and ASM200_Constant registry keys and the
 * buzzer paths from ConstantManager. Last, it reloads the alarm-message-to-sound-file table from
 * AlarmSoundFile.xml. Until ReadSettingData has run, every property returns its type default, such
 * as Blue, TypeA, null strings and zero counts. GetSoundFile looks up that table by substring.
 * Only the five monitor counts can be changed from outside.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The class declares no constructor, so a public parameterless one exists. An instance created
    /// with new is separate from the one returned by Instance.
    /// </summary>
    public class SettingData
    {

        /// <summary>
        /// Created on the first Instance access and reused afterwards.
        /// </summary>
        private static SettingData instance;

        //IDNOにて決定した使用言語設定
        private AsDateFormat _dateFormat;
        /// <summary>
        /// True when the registry's TimeFormatSetting is nonzero (see ChangeIntToBool).
        /// </summary>
        private bool _timeNotation;
        private string _culture;
        private DestinationType _destination;
        private string _alarmBuzzerFilePath;
        private string _errorBuzzerFilePath;

        private DesignType _designType;

        private SystemSettingModel _systemSettingModel;

        /// <summary>
        /// These five counts come from the database model. When the model cannot be read they keep
        /// their previous values, which on the first run are 0.
        /// </summary>
        private int _operationMaxScreenNumber;
        private int _liveMaxScreenNumber;
        private int _live1MaxScreenNumber;
        private int _live2MaxScreenNumber;
        private int _live3MaxScreenNumber;
        /// <summary>
        /// Derived rather than read: it is true only when _liveMaxScreenNumber is above 0 at the
        /// end of ReadSettingData.
        /// </summary>
        private bool _monitorUseFlag;
        private bool _audioLivePlay;

        /// <summary>
        /// 運用画面起動時画面モード
        /// </summary>
        private StartScreenModeType _startScreenMode;

        /// <summary>
        /// 画像表示方法
        /// </summary>
        private ImageDisplayMethodType _imageDisplayMethod;


        /// <summary>
        /// 外部HTTPコマンドを使用するかどうか
        /// </summary>
        private bool _httpCommand;


        /// <summary>
        /// 外部HTTPコマンド使用ポート番号
        /// </summary>
        private int _httpCommandPort;

        /// <summary>
        /// つまみ送り画像をブロックエラーで表示するかどうかのフラグ
        /// </summary>
        private int _smoothFastPlay;

        /// <summary>
        /// 魚眼画像表示方法フラグ
        /// </summary>
        private int _fishEyeDecodeMode;

        /// <summary>
        /// 顔画像認証画面の起動ボタン設定フラグ
        /// </summary>
        private int _fsMonitorStarter;
        /// <summary>
        /// デフォルト言語
        /// </summary>
        private string _defaultCulture;
        /// <summary>
        /// スムーズ画像表示方法フラグ
        /// </summary>
        private int _smoothView;

        /// <summary>
        /// ロゴ追加
        /// </summary>
        private int _logo;
        /// <summary>
        /// Raw registry integer from the Halftone value, exposed through the Halftone property.
        /// </summary>
        private int _halftone;

        /// <summary>
        /// フルレンジ
        /// </summary>
        private int _fullrange;

        /// <summary>
        /// 描画モード
        /// </summary>
        private int _drawmode;
        //2007/01/09 標準版対応
        private UseDisplaySizeType _useDisplaySize;

        /// <summary>
        /// Boolean to use it when operation action and live action
        /// </summary>
        private bool _isHierarchyTree;

        /// <summary>
        /// Boolean to use it when operation action and live action
        /// </summary>
        private bool _panelBarFlag;
        /// <summary>
        /// 連続再生実施フラグ
        /// </summary>
        private bool _playContinue;

        /// <summary>
        /// SettingDataクラスのシングルトンインスタンスを返します
        /// </summary>
        public static SettingData Instance
        {
            get
            {
                // The instance is built on first use. Its fields stay at their defaults until a
                // caller runs ReadSettingData.
                if (instance == null)
                {
                    instance = new SettingData();
                }
                return instance;
            }
        }

        /// <summary>
        /// System Setting Dataの登録を行います
        /// </summary>
        public void ReadSettingData()
        {
            APLog.Print("TRACE", APLog.LogLevel.APTrace, "SettingData.ReadSettingData()");

            // The database wrapper is used only for the single GetSystemSetting call and is
            // disposed a few lines later. A return value of 0 counts as a successful read.
            SystemSetting systemSetting = new SystemSetting();
            SystemSettingModel model = null;
            // When the database read fails, _systemSettingModel keeps its old value, which is null
            // on the first call, and the monitor counts below then keep their old values.
            if (systemSetting.GetSystemSetting(out model) == 0)
            {
                _systemSettingModel = model;
            }

            // The registry integer goes through ChangeIntToDestinationType, so any value other
            // than 0 or 1 ends up as TypeA.
            _destination = ChangeIntToDestinationType(RegistryFolder.Instance.GetKey("ASM200_Constant").GetIntValue("RegionType"));

            systemSetting.Dispose();
            systemSetting = null;

            _culture = RegistryFolder.Instance.GetKey("ASM200_Setting").GetStringValue("LanguageSetting");
            // A direct enum cast does not validate the value, so a registry integer with no
            // matching AsDateFormat member is stored as it is.
            _dateFormat = (AsDateFormat)RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("DateFormatSetting");
            _timeNotation = ChangeIntToBool(RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("TimeFormatSetting"));

            _alarmBuzzerFilePath = ConstantManager.GetAssemblyPath() + @"\" + ConstantManager.Instance.GetAsString("AlarmBuzzer");
            _errorBuzzerFilePath = ConstantManager.GetAssemblyPath() + @"\" + ConstantManager.Instance.GetAsString("ErrorBuzzer");

            // This is also an unchecked enum cast. A stored value such as 5 gives DesignType 5,
            // which matches none of the cases in the ChageDesigner methods, so forms keep their
            // designer colours.
            _designType = (DesignType)RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("ColorTypeSetting");

            //OperationMonitorDataの登録
            if (_systemSettingModel != null)
            {
                _operationMaxScreenNumber = _systemSettingModel.OpeMonitorMax;
                _liveMaxScreenNumber = _systemSettingModel.LiveMonitorMax;
                _live1MaxScreenNumber = _systemSettingModel.LiveMonitor1Max;
                _live2MaxScreenNumber = _systemSettingModel.LiveMonitor2Max;
                _live3MaxScreenNumber = _systemSettingModel.LiveMonitor3Max;
            }

            //ライブ音声再生の有効無効
            _audioLivePlay = Convert.ToBoolean(RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("AudioLivePlay"));

            // The flag is recomputed from the count on every call. If the database read failed, it
            // uses the count left over from before, which may be 0 or a value set through
            // LiveMaxScreenNumber.
            _monitorUseFlag = false;
            if (_liveMaxScreenNumber > 0)
            {
                _monitorUseFlag = true;
            }

            //運用画面起動時画面モード
            _startScreenMode = (StartScreenModeType)RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("OpeStartMonitor");

            //画像表示方法
            _imageDisplayMethod = (ImageDisplayMethodType)RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("ImageDisplayMethodSetting");

            //外部HTTP経由の操作
            _httpCommand = ChangeIntToBool(RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("OuterInterface"));
            // The port number is stored exactly as read from the registry.
            _httpCommandPort = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("OuterInterfacePort");

            //つまみ送り画像をブロックエラーで表示する
            _smoothFastPlay = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("SmoothFastPlay");

            //魚眼映像表示方法
            _fishEyeDecodeMode = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("FishEyeDecodeMode");

            //顔認証画面の起動ボタン設定
            _fsMonitorStarter = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("FaceSearchMonitorStarter");

            //デフォルト言語
            _defaultCulture = RegistryFolder.Instance.GetKey("ASM200_Constant").GetStringValue("LanguageDefault");

            //スムーズ画像表示方法フラグ
            _smoothView = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("SmoothView");
            //ロゴ追加
            _logo = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("Logo");

            _halftone = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("Halftone");

            _fullrange = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("Fullrange");

            _drawmode = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("Drawmode");
            //2007/01/09 標準版追加
            _useDisplaySize = (UseDisplaySizeType)RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("UseDisplaySize");

            _isHierarchyTree = Convert.ToBoolean(RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("HierarchyMode"));

            _panelBarFlag = Convert.ToBoolean(RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("PanelBar"));

            //連続再生実施フラグ
            _playContinue = Convert.ToBoolean(RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("PlayContinue"));

            //Alarm音を指定ファイルから読み込む 2011/3/3
            ReadAlarmSoundFile();
        }

        /// <summary>
        /// A static initializer computes this path once, when the type is first used. Later calls
        /// to ReadAlarmSoundFile reuse the same path.
        /// </summary>
        private static string _alarmSoundXMLFile =
             ConstantManager.GetApplicationXmlPath() + @"\AlarmSoundFile.xml";
        /// <summary>
        /// Maps an alarm message fragment (the message attribute) to a sound file name relative to
        /// the assembly folder (the file attribute).
        /// </summary>
        private Dictionary<string, string> _xmlTable = new Dictionary<string, string>();

        private const string ELEMENT_ALARM = "alarm";
        private const string ATTRIBUTE_MESSAGE = "message";
        private const string ATTRIBUTE_FILE = "file";

        private void ReadAlarmSoundFile()
        {
            try
            {
                // Clearing first stops a reload from failing on keys already present from the
                // previous load.
                _xmlTable.Clear();
                XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver set, external resources such as DTDs or external entities
                // referenced by the file are not fetched while loading.
                doc.XmlResolver = null;
                doc.Load(_alarmSoundXMLFile);
                // Returns every alarm element anywhere in the document, in document order.
                XmlNodeList alarms = doc.GetElementsByTagName(ELEMENT_ALARM);

                for (int i = 0; i < alarms.Count; i++)
                {
                    XmlElement alarm = (XmlElement)alarms.Item(i);
                    string message = alarm.GetAttribute(ATTRIBUTE_MESSAGE);
                    string filename = alarm.GetAttribute(ATTRIBUTE_FILE);
                    // Add throws on a message value that is already present. The catch below then
                    // ends the loop, so the table keeps only the entries read before the
                    // duplicate.
                    _xmlTable.Add(message, filename);
                }
            }
            catch (Exception e)
            {
                // Any load or parse failure is only logged. The table stays empty or partly
                // filled, and GetSoundFile returns null for messages it cannot match.
                APLog.Print("ReadAlarmSoundFile", APLog.LogLevel.APTrace, "Load() ロード失敗[" + _alarmSoundXMLFile + "]を確認してください。ex=" + e.ToString());
            }
        }

        /// <summary>
        /// Returns the file for the first table key found inside message, using case-sensitive
        /// ordinal matching. When several keys appear in the message, for example "Door" and "Door
        /// Open" in "Door Open alarm", the one chosen depends on Dictionary enumeration order. A
        /// null message throws as soon as the table has at least one key.
        /// </summary>
        public string GetSoundFile(string message)
        {
            foreach (string item in _xmlTable.Keys)
            {
                if (message.Contains(item))
                {
                    // The result is the assembly folder, a backslash and the stored file name.
                    return ConstantManager.GetAssemblyPath() + @"\" + _xmlTable[item];
                }
            }
            // Returned when no key is contained in the message, including when the table is empty.
            return null;
        }

        /// <summary>
        /// 仕向地に対応したenum型を返します。
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public DestinationType ChangeIntToDestinationType(int var)
        {
            // Only 0 and 1 are mapped.
            switch (var)
            {
                case 0:
                    return DestinationType.TypeA;
                case 1:
                    return DestinationType.TypeB;
                default:
                    // Other values are written to the console and fall back to TypeA, so callers
                    // never see an out-of-range DestinationType from this method.
                    Console.WriteLine("レジストリの仕向地の値が異常！！");
                    return DestinationType.TypeA;
            }
        }

        public bool ChangeIntToBool(int var)
        {
            // Any nonzero value counts as true, including negatives such as -1.
            if (var != 0) return true;
            else return false;
        }

        /// <summary>
        /// SettingDataクラスのDateFormatプロパティです
        /// </summary>
        public AsDateFormat DateFormat
        {
            get
            {
                return _dateFormat;
            }
        }

        /// <summary>
        /// SettingDataクラスのTimeNotationプロパティです
        /// </summary>
        public bool TimeNotation
        {
            get
            {
                return _timeNotation;
            }
        }

        /// <summary>
        /// SettingDataクラスのCultureプロパティです
        /// </summary>
        public string Culture
        {
            get
            {
                return _culture;
            }
        }

        /// <summary>
        /// SettingDataクラスのDestinationプロパティです
        /// </summary>
        public DestinationType Destination
        {
            get
            {
                return _destination;
            }
        }

        /// <summary>
        /// SettingDataクラスのAlarmBuzzerFilePathプロパティです
        /// </summary>
        public string AlarmBuzzerFilePath
        {
            get
            {
                return _alarmBuzzerFilePath;
            }
        }

        /// <summary>
        /// SettingDataクラスのErrorBuzzerFilePathプロパティです
        /// </summary>
        public string ErrorBuzzerFilePath
        {
            get
            {
                return _errorBuzzerFilePath;
            }
        }

        /// <summary>
        /// SettingDataクラスのSystemSettingDataプロパティです
        /// </summary>
        public SystemSettingModel SystemSettingData
        {
            get
            {
                return _systemSettingModel;
            }
        }

        /// <summary>
        /// SettingDataクラスのDesignプロパティです
        /// </summary>
        public DesignType Design
        {
            get
            {
                return _designType;
            }
        }

        /// <summary>
        /// SettingDataクラスのOperationMaxScreenNumberプロパティです
        /// </summary>
        public int OperationMaxScreenNumber
        {
            get
            {
                return _operationMaxScreenNumber;
            }
            // The setter changes only the cached value. The next ReadSettingData overwrites it
            // whenever the database model is available.
            set
            {
                _operationMaxScreenNumber = value;
            }
        }

        /// <summary>
        /// SettingDataクラスのLiveMaxScreenNumberプロパティです
        /// </summary>
        public int LiveMaxScreenNumber
        {
            get
            {
                return _liveMaxScreenNumber;
            }
            // Setting this does not update MonitorUseFlag, which is recomputed only inside
            // ReadSettingData.
            set
            {
                _liveMaxScreenNumber = value;
            }
        }

        /// <summary>
        /// SettingDataクラスのLiveMaxScreenNumberプロパティです。ライブ1専用
        /// </summary>
        public int Live1MaxScreenNumber
        {
            get
            {
                return _live1MaxScreenNumber;
            }
            set
            {
                _live1MaxScreenNumber = value;
            }
        }

        /// <summary>
        /// SettingDataクラスのLiveMaxScreenNumberプロパティです。ライブ2専用
        /// </summary>
        public int Live2MaxScreenNumber
        {
            get
            {
                return _live2MaxScreenNumber;
            }
            set
            {
                _live2MaxScreenNumber = value;
            }
        }

        /// <summary>
        /// SettingDataクラスのLiveMaxScreenNumberプロパティです。ライブ3専用
        /// </summary>
        public int Live3MaxScreenNumber
        {
            get
            {
                return _live3MaxScreenNumber;
            }
            set
            {
                _live3MaxScreenNumber = value;
            }
        }

        /// <summary>
        /// SettingDataクラスのMonitorUseFlagプロパティです
        /// </summary>
        public bool MonitorUseFlag
        {
            // Reflects _liveMaxScreenNumber as it was at the last ReadSettingData, not its current
            // value.
            get
            {
                return _monitorUseFlag;
            }
        }

        /// <summary>
        /// SettingDataクラスのAudioLivePlayプロパティです
        /// </summary>
        public bool AudioLivePlay
        {
            get
            {
                return _audioLivePlay;
            }
        }

        /// <summary>
        /// SettingDataクラスのStartScreenModeプロパティです
        /// </summary>
        public StartScreenModeType StartScreenMode
        {
            get
            {
                return _startScreenMode;
            }
        }

        /// <summary>
        /// SettingDataクラスのImageDisplayMethodプロパティです
        /// </summary>
        public ImageDisplayMethodType ImageDisplayMethod
        {
            get
            {
                return _imageDisplayMethod;
            }
        }

        /// <summary>
        /// 外部HTTPコマンドを使用するかどうかのフラグを取得するプロパティです
        /// </summary>
        public bool HttpCommand
        {
            get
            {
                return _httpCommand;
            }
        }

        /// <summary>
        /// 外部HTTPコマンドを使用ポート番号を取得するプロパティです
        /// </summary>
        public int HttpCommandPort
        {
            get
            {
                return _httpCommandPort;
            }
        }

        /// <summary>
        /// つまみ送り画像をブロックエラーで表示するかどうかのフラグを取得するプロパティです
        /// </summary>
        public int SmoothFastPlay
        {
            get
            {
                return _smoothFastPlay;
            }
        }

        /// <summary>
        /// 魚眼映像表示方式を取得するプロパティです
        /// </summary>
        public int FishEyeDecodeMode
        {
            get
            {
                return _fishEyeDecodeMode;
            }
        }

        /// <summary>
        /// 顔認証画面の起動ボタン設定を取得するプロパティです
        /// </summary>
        public int FSMonitorStarter
        {
            get
            {
                return _fsMonitorStarter;
            }
        }

        /// <summary>
        /// デフォルト言語を取得するプロパティです
        /// </summary>
        public string DefaultCulture
        {
            get
            {
                return _defaultCulture;
            }
        }

        /// <summary>
        /// ロゴ追加設定を取得するプロパティです
        /// </summary>
        public int Logo
        {
            get
            {
                return _logo;
            }
        }
        /// <summary>
        /// ハーフトーン設定を取得するプロパティです
        /// </summary>
        public int Halftone
        {
            get
            {
                return _halftone;
            }
        }

        /// <summary>
        /// 表示サイズが２倍で使用するかどうか
        /// </summary>
        public UseDisplaySizeType UseDisplaySize
        {
            get
            {
                return _useDisplaySize;
            }
        }

        /// <summary>
        /// 階層表示モードかどうか
        /// </summary>
        public bool IsHierarchyTree
        {
            get
            {
                return _isHierarchyTree;
            }
        }

        /// <summary>
        /// パネルバーを追加するかの判定フラグ
        /// </summary>
        public bool PanelBarFlag
        {
            get
            {
                return _panelBarFlag;
            }
        }

        /// <summary>
        /// 連続再生実施判定フラグ
        /// </summary>
        public bool PlayContiniue
        {
            // Exposes the PlayContinue registry flag under this property name. Any nonzero stored
            // value reads as true.
            get
            {
                return _playContinue;
            }
        }

        /// <summary>
        /// 構成色を設定するプロパティです
        /// </summary>
        public enum DesignType
        {
            /// <summary>
            /// ブルー
            /// </summary>
            Blue = 0,

            /// <summary>
            /// シルバー
            /// </summary>
            Silver = 1,
            /// <summary>
            /// ブラック
            /// </summary>
            Black = 2,
        }
        /// <summary>
        /// 仕向地を表すプロパティです
        /// </summary>
        public enum DestinationType
        {
            /// <summary>
            /// タイプA
            /// </summary>
            TypeA = 0,

            /// <summary>
            /// タイプB
            /// </summary>
            TypeB = 1,
        }

        /// <summary>
        /// 運用画面起動時画面モード
        /// </summary>
        public enum StartScreenModeType
        {
            /// <summary>
            /// 通常画面起動
            /// </summary>
            NormalScreenStart = 0,

            /// <summary>
            /// フル画面起動
            /// </summary>
            FullScreenStart = 1,
        }

        /// <summary>
        /// 画像表示方法
        /// </summary>
        public enum ImageDisplayMethodType
        {
            /// <summary>
            /// サイジング
            /// </summary>
            Sizing = 0,

            /// <summary>
            /// アスペクト比１
            /// </summary>
            AspectRatio = 1,

            /// <summary>
            /// ドットバイドット
            /// </summary>
            DotByDot = 2,

            /// <summary>
            /// アスペクト比２
            /// </summary>
            AspectRatioType2 = 3,
        }

        /// <summary>
        /// 2007/01/09 標準版対応
        /// </summary>
        public enum UseDisplaySizeType
        {
            /// <summary>
            /// 通常
            /// </summary>
            Normal = 0,
            /// <summary>
            /// ダブル
            /// </summary>
            Double = 1,
        }
    }
}
