/*
 * Holds the application's named settings as text in one lazily created instance. Its constructor
 * reads constants.xml, or the path given to XmlPathName beforehand, into a dictionary. It then
 * forces or defaults a set of capacity keys, loads per-camera titles from CameraTitle.csv,
 * overlays constantsex.xml, and records the OS version and physical memory. Typed getters parse
 * the stored text and throw ArgumentException on a missing key or text that does not parse. The
 * icon and title helpers join the assembly folder, IconBmpDir and a named constant. Static
 * properties carry licence state; set Edition before OptionList, and OptionList before
 * ChangeMaxSequence or ChangeMaxAlarmLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Management;
using Lorvolin.Bus.Asx.FW.RegistryLib;  
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;

namespace Lorvolin.Bus.Asx.FW.Common
{
   /// <summary>
    /// 定数マネージャー
    /// </summary>
    public class ConstantManager
    {
        /// <summary>
        /// 視認性向上（ビジビリティエンハンスメント・ブレ補正）の選択: the value MaintenanceData's
        /// VisibilityEnhancementPrevSelect holds when no enhancement is selected (8; MainForm of 009
        /// compares the number, its large-display edition this name).
        /// </summary>
        public enum BMCMode
        {
            BMC_MODE_OFF = 8,
        }

        /// <summary>
        /// Camera titles are kept by the CSV's first column and then by channel, and only Load
        /// fills this dictionary. It stays empty when the CSV is absent or unreadable, but rows
        /// stored before a failing row are kept. The dictionary is never cleared, so a second Load
        /// call only adds device and channel pairs that are not already present.
        /// </summary>
        private System.Collections.Generic.Dictionary<string,
            System.Collections.Generic.Dictionary<int,
                CameraTitleInfo>> _cameraTitleList =
                new System.Collections.Generic.Dictionary<string,
                                                    System.Collections.Generic.Dictionary<int,
                                                        CameraTitleInfo>>();

        /// <summary>
        /// OSバージョン情報
        /// </summary>
        private int[] _osVersion = new int[3];
        /// <summary>
        /// ユーザー呼び出し※ScControl 20130221
        /// </summary>
        public enum CallControls
        {
            Non = 0 , External = 1 , Gui = 2 , Event = 3
        }

        #region 機器ラインナップ
        /// <summary>
        /// 機器ラインナップ文字列
        /// </summary>
        public const string LINEUP_ASM20_VALUE = "190";
        /// <summary>
        /// Each _VALUE string is a lineup number as text, and its _STRING partner is the display
        /// name. 290 and 300 are the numbers of LineupValue.ASM30 and ASM300, and 190 is the number
        /// LineupConstants.WorkStationS casts. The ASM100 and ASM10 values have no name string
        /// here.
        /// </summary>
        public const string LINEUP_ASM20_STRING = "ASM20";
        public const string LINEUP_ASM200_VALUE = "200";
        public const string LINEUP_ASM200_STRING = "ASM200";
        public const string LINEUP_ASM300LITE_VALUE = "280";
        public const string LINEUP_ASM300LITE_STRING = "ASM300Lite";
        public const string LINEUP_ASM30_VALUE = "290";
        public const string LINEUP_ASM30_STRING = "ASM30";
        public const string LINEUP_ASM300_VALUE = "300";
        public const string LINEUP_ASM300_STRING = "ASM300";
        /// <summary>
        /// None of these numbers is a LineupValue member, so turning one of them into that enum
        /// gives an unnamed value and matches no name below.
        /// </summary>
        public const string LINEUP_ASM100_L1_VALUE = "1";
        public const string LINEUP_ASM100_L2_VALUE = "2";
        public const string LINEUP_ASM100_L3_VALUE = "3";
        public const string LINEUP_ASM100_L4_VALUE = "4";
        public const string LINEUP_ASM100_E1_VALUE = "10";
        public const string LINEUP_ASM100_E2_VALUE = "20";
        public const string LINEUP_ASM10_E101_VALUE = "110";
        public const string LINEUP_ASM10_L103_VALUE = "103";
        public const string LINEUP_ASM10_L103A_VALUE = "1031";
        /// <summary>
        /// 機器ラインナップ値
        /// </summary>
        public enum LineupValue
        {
            /// <summary>
            /// 指定無し
            /// </summary>
            None = 0,
            /// <summary>
            /// ASM30
            /// </summary>
            ASM30 = 290,
            /// <summary>
            /// ASM300
            /// </summary>
            ASM300 = 300,

            // Names the setup application (011) uses: its full lineup (ASM200, ASR) is ASM300 and
            // its reduced one (ASM190, ASR2) is ASM30. Lineups no licence of this edition gives
            // are never set: RTK300, ST_MAMO, PHASE1, PHASE1P, STANDARD, Standard, Minimum, V300,
            // Encoder.
            ASM200 = ASM300, ASR = ASM300, ASM190 = ASM30, ASR2 = ASM30,
            /// <summary>
            /// Negative numbers keep the lineups no licence gives apart from None (0) and from
            /// every positive lineup, so a Lineup holding a licensed lineup never equals them. The
            /// holder classes below use further negatives that are not taken here.
            /// </summary>
            RTK300 = -1, ST_MAMO = -2, PHASE1 = -3, PHASE1P = -4, STANDARD = -5, Standard = -6, Minimum = -7,
            V300 = -8, Encoder = -9,
            // Names the capability camera plug-in (057) reads: the 300 series is ASM300, the 290 series ASM30.
            SYSTEM300 = ASM300, SYSTEM290 = ASM30,
            /// <summary>
            /// Because several names share one value, Enum.ToString and the debugger may show any
            /// alias for ASM300 or ASM30. Compare by value, and expect Enum.GetNames to list more
            /// names than there are distinct values.
            /// </summary>
            Lineup300 = ASM300, Lineup290 = ASM30,
            // Names the console (017) uses: ASM300 licences give PCF360 (ASM_300_AP), ASM30 ones
            // CLine (the 290 series ASM290, AWS290). Lineups no licence of this edition gives are
            // never set: ASM_300_AP_EX_Paid, RETAIL, SECURITY.
            PCF360 = ASM300, ASM_300_AP = ASM300, CLine = ASM30, ASM290 = ASM30, AWS290 = ASM30,
            /// <summary>
            /// -12 to -14 continue after the -10 and -11 that LineupType casts, so no two
            /// unlicensed names share a number; keep any new one distinct as well.
            /// </summary>
            ASM_300_AP_EX_Paid = -12, RETAIL = -13, SECURITY = -14,
            // Lineups the database maintenance (051) names that no licence of this edition gives.
            VM50SE = -101, BX970 = -102, Lite = -103, ASM500 = -104, ASISP = -105, RepairUSB = -106, Lineup1080p = -107,
        }

        /// <summary>
        /// The lineup names the device plug-ins (054) and monitors (016, 017) compare Lineup with:
        /// the NS lineup is the full one (ASM300), the ASM lineup (ASM20) the reduced one (ASM30).
        /// No licence of this edition gives an all-in-one (AIO) or ASSURE_MINI lineup: never set.
        /// </summary>
        public static class LineupType
        {
            /// <summary>
            /// These are constants rather than enum members, so callers write LineupType.NS, and a
            /// switch on Lineup can use them as case labels. The casts to -10 and -11 name lineups
            /// that have no LineupValue member of their own.
            /// </summary>
            public const LineupValue NS = LineupValue.ASM300, ASM = LineupValue.ASM30, AIO = (LineupValue)(-10), ASSURE_MINI = (LineupValue)(-11);
            /// <summary>Names the console (017) uses: the 300 series (UCS300) and the 290 series (ST290, UL290); no licence gives the lite-bridge lineup.</summary>
            public const LineupValue UCS300 = LineupValue.ASM300, ST290 = LineupValue.ASM30, UL290 = LineupValue.ASM30, LiteBridgeOrLite = (LineupValue)(-15);
            /// <summary>The console's (017) device registration: the 300 series.</summary>
            public const LineupValue ASM300 = LineupValue.ASM300;
            /// <summary>The ND300 plug-in's (062) names: the 300 series and the ASM20 (reduced) lineup.</summary>
            public const LineupValue WV_ASR300 = LineupValue.ASM300, WVASM20 = LineupValue.ASM30;
        }
        /// <summary>Names the LiveMonitorIP viewer (016) uses: the 290 series is ASM30, the 300 series ASM300.</summary>
        public static class LINEUPS { public const LineupValue CT290 = LineupValue.ASM30; }
        /// <summary>The console's (017) operation tab: the monitoring lineup it runs as, the 300 series.</summary>
        public static class LINEUP { public const LineupValue MONITORING = LineupValue.ASM300; }
        /// <summary>
        /// NW290 is one more spelling of the reduced lineup and has the same value as ASM30.
        /// </summary>
        public static class LinupType { public const LineupValue NW290 = LineupValue.ASM30; }
        /// <summary>
        /// Asr290 and Asr300 give the reduced and full lineups under yet another spelling, equal to
        /// ASM30 and ASM300.
        /// </summary>
        public static class enumLineup { public const LineupValue Asr290 = LineupValue.ASM30, Asr300 = LineupValue.ASM300; }
        /// <summary>The product the setting library (051) compares Lineup with before switching live audio on: no licence of this edition gives the ND410 lineup.</summary>
        public static class ProductNo { public const LineupValue ND410 = (LineupValue)(-16); }
        /// <summary>The console's (017) user level resources: the 290 series.</summary>
        public static class LineupKind { public const LineupValue AWV290 = LineupValue.ASM30; }
        /// <summary>The console's (017) operation tab: no licence of this edition gives the CP lineup.</summary>
        public static class LineupModel { public const LineupValue CP = (LineupValue)(-17); }
        /// <summary>The full-screen views (009) take lineup 190, the work station (WorkStationS), as a monitor without a main window; no licence of this edition gives it, nor the LCD_ONE lineup.</summary>
        public static class LineupConstants { public const LineupValue WorkStationS = (LineupValue)190; }
        /// <summary>
        /// LCD_ONE takes -20, a number no other lineup name here uses, so it matches no licensed
        /// lineup.
        /// </summary>
        public static class eLineup { public const LineupValue LCD_ONE = (LineupValue)(-20); }
        /// <summary>The bounds of ExtractionAudioMaxScreen (the LiveMonitorIP viewer, 016): one to sixteen images.</summary>
        public enum ExtractionAudioMaxScreenType { Display_1image = 1, Display_16images = 16 }

        /// <summary>機器種別（ASDB の GetEquipmentInfoList の種別、053 DBEquipmentType と同じ値。コンソール 017 の名称）</summary>
        public enum DeviceCategory
        {
            /// <summary>顔照合サーバ（DBEquipmentType.FMServer）</summary>
            FaceMatchingModule = 4,
        }

        /// <summary>4ストリームモード（T_MEQUIPMENT/T_MCAMERA の FOUR_STREAM_MODE、025 FourStreamModeType None/On/Off と同じ値。デコーダ画面 009/017 の名称）</summary>
        public enum FourStreamModeStatus
        {
            /// <summary>
            /// Off, Primary and Secondary are 0, 1 and 2, so casting the stored integer gives the
            /// matching member directly. The lower-case aliases share those numbers, so either
            /// spelling compares equal.
            /// </summary>
            Off = 0,
            Primary = 1,
            Secondary = 2,
            // The alarm report form's (009, 017) names.
            none = Off, specifiedChannelMode = Primary, oneChannelMode = Secondary,
        }

        /// <summary>エンコーダチャンネル（CameraModel.EncChannelId、1：第1チャンネル。デコーダ画面 009/017 の名称）</summary>
        public enum CamChannel
        {
            /// <summary>
            /// Channels count from 1 here, so the first encoder channel is 1, not 0. Load likewise
            /// turns a CSV channel of 0 into 1.
            /// </summary>
            Primary = 1,
            // The alarm report form's (009, 017) name.
            AVMainCh = Primary,
        }

        /// <summary>ASDB の処理結果（0：成功。コンソール 017 の名称）</summary>
        public enum ProcTransaction
        {
            Successful = 0,
        }

        /// <summary>ASDB の処理結果（int の戻り値：0 が成功。コンソール 017 の装置管理の名称）</summary>
        public static class ErrorCode
        {
            public const int NoError = 0;
        }

        /// <summary>
        /// レコーダーのモデル ID（bin ファイルの機種。024 DeviceEditorDefine.ModelID と同じ値、コンソール 017 の名称）。
        /// NV300_SX、GXR100 は GetRecorderModelIDForSetBin が返さない機種（値は独自）。
        /// </summary>
        public static class RecoderModelIdInfo
        {
            public static class ND400 { public const int ModelId = 20000; }
            public static class NV300 { public const int ModelId = 20001; }
            public static class NV300_SX { public const int ModelId = -1; }
            public static class GXR100 { public const int ModelId = -2; }
        }
        #endregion

        #region 定数
        /// <summary>ツリーのアイコン分類：機器（設定アプリケーションの名称）</summary>
        public const int iTYPE_EQUIPMENT = 0;
        /// <summary>ツリーのアイコン分類：カメラ（設定アプリケーションの名称）</summary>
        public const int iTYPE_CAMERA = 1;
        /// <summary>クイックダウンロードパスの定数名</summary>
        public const string QUICKDOWNLOAD_PATH_CONSTANT_NAME = "QuickDownloadPath";
        /// <summary>クイックダウンロードパスの初期値</summary>
        public const string ORG_QUICKDOWNLOAD_PATH = "%USERPROFILE%\\desktop\\";
        /// <summary>最大シーケンス数のキー</summary>
        private const string MaxSequenceKey = "MaxSequence";
        /// <summary>最大アラームログ数のキー</summary>
        private const string MaxAlarmLogKey = "MaxAlarmLog";
        /// <summary>削除後アラームログ数のキー</summary>
        private const string AfterDelAlarmLogKey = "AfterDelAlarmLog";
        /// <summary>最大シーケンス数(通常)</summary>
        private const string maxSequenceNormalString = "10";
        /// <summary>最大アラームログ数(通常)</summary>
        private const string maxAlarmLog = "30300";
        /// <summary>削除後アラームログ数(通常)</summary>
        private const string afterDelAlarmLog = "30000";
        /// <summary>最大シーケンス数(レポート機能有り)</summary>
        private const string maxSequenceReportingString = "20";
        /// <summary>最大アラームログ数(レポート機能有り)</summary>
        private const string maxAlarmLogReporting = "60600";
        /// <summary>削除後アラームログ数(レポート機能有り)</summary>
        private const string afterDelAlarmLogReporting = "60000";
        #endregion

        /// <summary>
        /// 採用品番定義
        /// </summary>
        public enum EditionType
        {
            /// <summary>
            /// None (0) is where Edition starts. The OptionList setter treats every edition except
            /// ProductLite and ProductLiteDemo, None included, as eligible for the automatic
            /// MapMultiMonitor option.
            /// </summary>
            None = 0,
            Demo = 1,
            ProductDemo = 2,
            Product = 3,
            ProductASR500Demo = 4,
            ProductASR500 = 5,
            ProductLiteDemo = 6,
            /// <summary>
            /// ProductLite and its demo are the only editions for which the OptionList setter does
            /// not add MapMultiMonitor.
            /// </summary>
            ProductLite = 7,
            ProductCAL = 8,
            ProductReference = 9,

            // Names the setup application (011) uses: demo main licence (Lite, AS_RX90), permanent
            // with demo options (Pro, O_RX90) or without (ProLimited), and the ASR500-only licence
            // with demo options (ProSpecial, ASR_RX90) or without (ProLimitedSpecial, AS2).
            // Editions no licence of this edition gives are never set: Mini, MiniCore.
            Lite = Demo, AS_RX90 = Demo, Pro = ProductDemo, O_RX90 = ProductDemo, ProLimited = Product,
            ProSpecial = ProductASR500Demo, ASR_RX90 = ProductASR500Demo, ProLimitedSpecial = ProductASR500, AS2 = ProductASR500,
            Mini = -1, MiniCore = -2,
            // Names the console (017) uses: permanent main licence with demo options (ASG) or without
            // (ASG_ASX), the ASR500-only licence likewise (ASX, ASX_ASX), the demo main licence
            // (Expiration, DEMO_RED), the product (NORMAL) and lite (LITE_AZ50, ASM300_LITE) editions.
            // Editions no licence of this edition gives are never set (negative).
            ASG = ProductDemo, ASG_ASX = Product, ASX = ProductASR500Demo, ASX_ASX = ProductASR500,
            /// <summary>
            /// LITE_AZ50 and ASM300_LITE equal ProductLite, so an Edition set through either name
            /// also skips the automatic MapMultiMonitor option.
            /// </summary>
            Expiration = Demo, NORMAL = Product, DEMO_RED = Demo, LITE_AZ50 = ProductLite, ASM300_LITE = ProductLite,
            StartPackage = -3, DEMO_BLUE = -4, LITE_SP80 = -5, x100 = -6, LE = -7, SMB = -8, Detail_OPE = -9,
            Watchman = -10, AM7 = -11, TemplateASPG726S = -12, TemplateSimpleONG726S = -13, Standard = -14,
            ES = -15, FM = -16, OEM = -17,
            // Editions the database maintenance (051) names that no licence of this edition gives.
            StandardTabletTraining = -101, StandardTabletNoTraining = -102,
            // Editions the LiveMonitorIP viewer (016) names that no licence of this edition gives.
            CORP = -201, HOSPITAL = -202,
            // The console's (017) expiry timer: the demo main licence.
            DEMO = Demo,
            // The console's (017) operation tab: dummy face and dummy PC-MOR editions no licence of this edition gives.
            DummyFace = -301, DummyPcmor = -302,
            // The console's (017) device registration: the record server edition, which no licence of this edition gives.
            RECORD_SERVER = -203,
            // The console's (017) POS list logo: the OEM and demo editions, and the project edition no licence of this edition gives.
            Pi = OEM, Std = Demo, Pe = -18,
            // The main operation application's (009) names: the demo main licence (its decoder form's demo
            // suffix, its full screen's expiry check) and the project edition of its POS list logo.
            Demonstration = Demo, STANDARD = Demo, PRJ = Pe,
        }

        /// <summary>
        /// パンチルトカメラタイプ定義
        /// </summary>
        public enum PanTiltType : byte
        {
            /// <summary>
            /// The enum is backed by byte, so every value must fit 0 to 255. The map icon lookup
            /// takes the type as int and accepts 1 to 20 plus a fixed list of higher types.
            /// </summary>
            None = 0,                                 // 指定無し
            /// <summary>
            /// PanTiltOk (1) and FishEye1 (20) are the bounds of the range the icon lookup accepts
            /// without listing each type.
            /// </summary>
            PanTiltOk = 1,                            // 自走式カメラ
            Fixed = 2,                                // 固定式カメラ  
            Box2 = 4,                                 // ボックス型カメラ(2代目) < 0004 >
            Box3 = 5,                                 // ボックス型カメラ(3代目) HD < 0005 >
            Dome5 = 6,                                // ドーム型カメラ(5代目)
            /// <summary>
            /// Generation numbers and values do not run in step (Dome5 is 6, Dome6 8, Dome8 12,
            /// Dome7 13), so choose a type by name, never by arithmetic on its value.
            /// </summary>
            Dome6 = 8,                                // ドーム型カメラ < 0008 >
            Dome2 = 9,                                // ドーム型カメラ(2代目) VGA < 0009 >           
            Dome3 = 10,                               // ドーム型カメラ(3代目) HD < 0010 >            
            Dome4 = 11,                               // ドーム型カメラ(4代目) フルHD < 0011 >
            Dome8 = 12,                               // ドーム型カメラ(8代目) < 0012 >
            Dome7 = 13,							      // ドーム型カメラ(7代目) < 0013 >
            Dome9 = 17,								  // ドーム型カメラ(9代目) < 0017 >
            Dome10 = 18,							  // ドーム型カメラ(10代目) < 0018 >            
            Box4 = 19,                                // ボックス型カメラ(4代目) WVGA < 0019 >
            FishEye1 = 20,                            // 全方位カメラ
            /// <summary>
            /// 23 lies outside 1 to 20 and is not in the icon lookup's list, so asking for a map
            /// icon with this type throws ArgumentException.
            /// </summary>
            NetworkMic = 23,                          // ネットワークマイク
            Dome11 = 24,                              // ドーム型カメラ(11代目)
            AeroPTZ = 25,                             // 超小型 PTZ カメラ  ※2論理カメラとして動作する
            Dome15 = 27,                              // ドーム型カメラ(15代目)
            Dome16 = 28,                              // ドーム型カメラ(16代目)
            /// <summary>
            /// The two Dome12 types share a generation but have separate values, and each has its
            /// own four icon constants.
            /// </summary>
            Dome12_FIX = 30,                          // ドーム型カメラ(12代目) 固定レンズ
            Dome12_PTZ = 31,                          // ドーム型カメラ(12代目) バリフォーカルレンズ
            Dome13 = 32,                              // ドーム型カメラ(13代目)
            Compact = 33,                             // 小型カメラ
            Dome14 = 34,                              // ドーム型カメラ(14代目) 
            Dome17 = 37,                                // ドーム型カメラ(17代目) 
            Dome18 = 40,                                // ドーム型カメラ(18代目)
            Corner = 41,								// コーナーカメラ
            /// <summary>
            /// 200 and 201 lie above the 1 to 20 range, so the icon lookup admits them only through
            /// its explicit list.
            /// </summary>
            FishEye2 = 200,                           // 全方位カメラ型番追加 < 0200 >
            FishEye3 = 201,                           // 全方位カメラ型番追加 < 0201 > 
            // The camera's own (internal) pan/tilt drive, as the console (017) names it for its self-driving cameras.
            Internal = PanTiltOk,
            // The console's (017) camera registration: the fisheye camera.
            FISHEYECAMERA = FishEye1,
            // The console's (017) wiper check: the small PTZ camera on its platform, the one recorder camera with a wiper.
            CAMERA_PLATFORM = AeroPTZ,
        }

        /// <summary>
        /// レポートサブセットフラグ
        /// </summary>
        public enum ReportingSubset
        {
            Off = 0,
            On = 1
        }
        
        #region プロパティ・インデクサ
        /// <summary>
        /// 定数ファイルのパスプロパティ
        /// </summary>
        public static string XmlPathName
        {
            // The property is static, so it can be read and set before any instance exists. It
            // defaults to constants.xml in the aplxml folder beside the assembly.
            get
            {
                return ConstantManager._fileName;
            }
            // The new path takes effect only if set before the first Instance access, because the
            // constructor's Load is the only automatic read. After that, only an explicit Load
            // call reads the new path.
            set
            {
                ConstantManager._fileName = value;
            }
        }
        // 370 CB ADD START
        /// <summary>
        /// 機器ラインナップのプロパティ
        /// </summary>
        public static LineupValue Lineup
        {
            // This is plain static storage with no check. It stays None until licence code outside
            // this class assigns it.
            get 
            {
                return _lineup;
            }
             set
            {
                _lineup = value;
            }
        }
        // 370 CB ADD END

        /// <summary>
        /// 採用品番のプロパティ
        /// </summary>
        public static EditionType Edition
        {
            // The OptionList setter reads this value. If a Lite edition is assigned afterwards, a
            // MapMultiMonitor entry that was already added is not removed.
            get 
            {
                return _editionType;
            }
          
             set
            {
                _editionType = value;
            }
        }

        /// <summary>
        /// 使用できるオプション機能リスト
        /// </summary>
        public static List<OptionFunction> OptionList
        {
            // The getter returns the stored list itself, so callers that add or remove entries
            // change what ChangeMaxSequence and ChangeMaxAlarmLog see.
            get { return _optionList; }
            set 
            {
                // The caller's list is kept, not a copy, so the additions below also appear in
                // that caller's list. A null value replaces the field and then throws
                // NullReferenceException at the Contains call.
                _optionList = value;

                // FishEye is added whatever the licence gives, and the Contains check keeps it
                // from being listed twice on repeated assignments.
                if (_optionList.Contains(OptionFunction.FishEye) == false)
                {
                    /// 全方位カメラがシステムで使用できる
                    _optionList.Add(OptionFunction.FishEye);
                }

                // Edition is read at this moment. For example, Edition Product with an empty list
                // ends as FishEye and MapMultiMonitor, while Edition ProductLite ends with FishEye
                // alone.
                if (_optionList.Contains(OptionFunction.MapMultiMonitor) == false &&
                    _editionType != EditionType.ProductLite &&
                    _editionType != EditionType.ProductLiteDemo)
                {
                    /// グラフィックマップでマルチモニター表示ができる
                    _optionList.Add(OptionFunction.MapMultiMonitor);
                }
            }
        }

        /// <summary>
        /// 使用できるプラグインファイルリスト
        /// </summary>
        public static List<string> PluginList
        {
            get { return _pluginList; }
            set
            {
                // Unlike OptionList, this list is stored exactly as given, and nothing is added.
                _pluginList = value;
               
            }
        }

        /// <summary>
        /// 仕向け地設定
        /// </summary>
        public static DestinationType Destination
        {
            // Destination starts at None until something assigns it; the class itself never
            // changes it.
            get { return _destination; }
            set { _destination = value; }
        }



        /// <summary>
        /// 外国設定
        /// </summary>
        public enum ForeignType
        { 
            /// <summary>
            /// China is 1 here, while DestinationType.CN is Foreign (2). The two enums back
            /// separate properties, and their numbers do not correspond.
            /// </summary>
            None = 0,
            China = 1
        }

        /// <summary>
        /// 仕向け地定義
        /// </summary>
        public enum DestinationType
        { 
            None = 0,
            Japan = 1,
            Foreign = 2,

            // Names the setup application (011) uses.
            JP = Japan, Euro = Foreign, NotSet = None,
            // Names the console (017) uses: China and global destinations are foreign.
            CN = Foreign, GL = Foreign,
            // The equipment catalog list check (051) picks its default target (recorder or camera) by
            // destinations of these names; nothing sets them, so they take values of their own.
            Recorder = 3, Camera = 4,
        }

        /// <summary>
        /// 外国設定
        /// </summary>
        public static ForeignType Foreign
        {
            get { return _foreign; }
            set { _foreign = value; }
        }

        
       /// <summary>
       /// ConstantManagerシングルトンオブジェクト取得
       /// </summary>
        public static ConstantManager Instance
        {
            // The outer check skips the lock once the instance exists. The inner check, inside the
            // lock, stops two threads that both saw null from each building an instance, which
            // would run Load twice.
            get
            {
                if(ConstantManager._constantManager == null)
                {
                    //ロック
                    lock(ConstantManager._syncRoot)
                    {
                        //オブジェクト作成
                        if(ConstantManager._constantManager == null)
                        {
                            // The constructor reads files, queries WMI and reads memory size. If
                            // any step throws, the field stays null and the exception reaches the
                            // caller of Instance; the next access tries again.
                            ConstantManager._constantManager = new ConstantManager();
                        }
                    }
                }
                return ConstantManager._constantManager;
            }
        }
        #endregion

        #region メソッド　**************************************************************************************
        /// <summary>
        /// 定数ファイルを読み込み、メモリに格納
        /// </summary>
        public void Load()
        {
            //キーと値ペアを格納するマップをインスタンス化
            this._constants = new Dictionary<string, string>();

            //XMLドキュメントをインスタンス化
            this._reader = new XmlDocument();
            // Every call starts from a new dictionary, so values added later by SetAsString,
            // ChangeMaxSequence or ChangeMaxAlarmLog are dropped by a reload. A missing or
            // malformed file makes XmlDocument.Load throw out of this method, and during
            // construction out of Instance.
            _reader.PreserveWhitespace = true;
            //XMLドキュメントにファイル名で指定したXMLファイルをロード
            this._reader.Load(_fileName);

            //XMLドキュメントで、
            XmlNodeList nodeList = ((XmlDocument)_reader.Clone()).GetElementsByTagName("constant");
            
            //index=0からXMLドキュメントのレコード(constantタグ)の終わりまで
            for (int i = 0; i < nodeList.Count; i++)
            {
                //ロードされたxmlファイルのindex番目のnameで「name属性」 , valueで注釈付け「value属性」取得
                XmlElement constantElement = (XmlElement)nodeList.Item(i);
                // Every constant element in the document counts, whatever its parent, and the
                // elements are taken in document order.
                string name = constantElement.GetAttribute("name");
                // Add throws ArgumentException on a second element with the same name, so names in
                // constants.xml must be unique. constantsex.xml, which LoadEx reads, may repeat
                // them.
                string value = constantElement.GetAttribute("value");

                
                //マップ(HashMap)に追加
                this._constants.Add(name, value);
                
               
            }

         
            #region <新カメラ対応 add 20110213>
            //登録レコードがない場合にデフォルト値をセットする

            //強制 100
            int MAX_RECORDER = 100;
            //強制 64
            int MAX_INDEPENDENCE_ENCODER = 64;
            //強制 256
            int MAX_INDEPENDENCE_CAMERA = 256;
            //強制 256
            int MAX_INDEPENDENCE_NETWORK_MIC = 256;
            //強制 10
            int MAX_INDEPENDENCE_DECODER = 10;
            //強制 2000
            int MAX_CAMERA_GROUP = 2000;
            //強制 10
            int MAX_FACE_SERVER = 10;
            //強制 512
            int MAX_ALARM_LINKAGE = 512;
            //強制 65535
            int MAX_EXDEVICE_LINKAGE = 65535;
            //強制 10
            int MAX_CATEGORY = 10;

            //最大システムYUARロガー数
            int MAX_POS = 1;

            //定数キー
            string keyRecorder = "MaxRecorder";
            // The forced keys overwrite any file value: MaxRecorder, MaxIndependenceEncoder,
            // MaxIndependenceCamera, MaxIndependenceNetworkMic and MaxPOS. Editing them in
            // constants.xml has no effect, but constantsex.xml, read at the end of Load, still
            // overrides them.
            string keyIeCoder = "MaxIndependenceEncoder";
            string keyIeCamera = "MaxIndependenceCamera";
            string keyIe_Ex_NetworkMic = "MaxIndependenceNetworkMic";
            string keyIeDecoder = "MaxIndependenceDecoder";
            string keyCameraGroup = "MaxCameraGroup";
            string keyFaceServer = "MaxFaceServer";
            string keyAlarmLinkage = "MaxAlarmLinkage";
            string keyExDeviceLinkage = "MaxExDeviceLinkage";
            string keyCategory = "MaxCategory";
            string KeyMaxPos = "MaxPOS";

            //最大システムレコーダ数登録
            string vl_recorder = MAX_RECORDER.ToString();
            // Forced: the value is 100 whether or not constants.xml gives one.
            if (_constants.ContainsKey(keyRecorder))
            {
                //取得していた場合上書き
                _constants[keyRecorder] = vl_recorder;
            }
            else
            {
                //ディクショナリに追加
                _constants.Add(keyRecorder, vl_recorder);
            }

            //エンコーダ最大ライセンス数
            string vl_ieCoder = MAX_INDEPENDENCE_ENCODER.ToString();
            // Forced to 64, the same way as MaxRecorder.
            if (_constants.ContainsKey(keyIeCoder))
            {
                //取得していた場合上書き
                _constants[keyIeCoder] = vl_ieCoder;
            }
            else
            {
                //ディクショナリに追加
                _constants.Add(keyIeCoder, vl_ieCoder);
            }

            //カメラ最大ライセンス数
            string vl_ieCamera = MAX_INDEPENDENCE_CAMERA.ToString();
            // Forced to 256.
            if (_constants.ContainsKey(keyIeCamera))
            {
                //取得していた場合上書き
                _constants[keyIeCamera] = vl_ieCamera;
            }
            else
            {
                //ディクショナリに追加
                _constants.Add(keyIeCamera, vl_ieCamera);
            }

           //ネットワークマイク最大ライセンス数
            string vl_iex_NetworkMic = MAX_INDEPENDENCE_NETWORK_MIC.ToString();
            // Forced to 256 as well.
            if (_constants.ContainsKey(keyIe_Ex_NetworkMic))
            {
                //取得していた場合上書き
                _constants[keyIe_Ex_NetworkMic] = vl_iex_NetworkMic;
            }
            else
            {
                //ディクショナリに追加
                _constants.Add(keyIe_Ex_NetworkMic, vl_iex_NetworkMic);
            }

            //デコーダ最大ライセンス数
            string vl_ieDeoder = MAX_INDEPENDENCE_DECODER.ToString();
            // The decoder limit is the one range-checked key. A file value that parses to 1 to 100
            // is kept, and anything else becomes 10: for example 50 stays 50, while 0, 150,
            // letters or empty text become 10.
            if (_constants.ContainsKey(keyIeDecoder))
            {
                //最大ライセンス数取得
                int maxLicense = 0;

                //数確認
                bool result = int.TryParse(_constants[keyIeDecoder], out maxLicense);

                //数の取得に成功した場合
                if (result == true)
                {
                    //数の確認
                    if ((maxLicense < 1) || (maxLicense > 100))
                    {
                        //デフォルト値10を設定
                        _constants[keyIeDecoder] = vl_ieDeoder;
                    }
                }
                else
                {
                    //デフォルト値10を設定
                    _constants[keyIeDecoder] = vl_ieDeoder;
                }
            }
            else
            {
                //ディクショナリに追加
                _constants.Add(keyIeDecoder, vl_ieDeoder);
            }

            //カメラグループ
            string vl_cameraGroup = MAX_CAMERA_GROUP.ToString();
            {
                string value;
                // TryGetValue leaves value null when GroupSearch is absent, so the comparison
                // below is just false; only the exact text 1 switches the override on.
                _constants.TryGetValue("GroupSearch", out value);
          
                if (value == "1")
                {
                    // The indexer adds the key when it is missing, so with GroupSearch 1
                    // MaxCameraGroup exists at 2000. Otherwise it exists only if a file gives it,
                    // since no default is added.
                    _constants["MaxCameraGroup"] = vl_cameraGroup;
                }
            }

            //フェースサーバ
            string vl_faceServer = MAX_FACE_SERVER.ToString();
            // This is a default only: a file value for MaxFaceServer is kept, and 10 fills in when
            // it is absent.
            if (_constants.ContainsKey(keyFaceServer) == false)
            {
                //取得していない場合追加
                _constants.Add(keyFaceServer, vl_faceServer);
            }

            //アラーム連携
            string vl_alarmLinkage = MAX_ALARM_LINKAGE.ToString();
            // 512 fills in only when the file gives no MaxAlarmLinkage.
            if (_constants.ContainsKey(keyAlarmLinkage) == false)
            {
                //取得していない場合追加
                _constants.Add(keyAlarmLinkage, vl_alarmLinkage);
            }

            //外部機器連携
            string vl_exDeviceLinkage = MAX_EXDEVICE_LINKAGE.ToString();
            // 65535 fills in only when the file gives no MaxExDeviceLinkage.
            if (_constants.ContainsKey(keyExDeviceLinkage) == false)
            {
                //取得していない場合追加
                _constants.Add(keyExDeviceLinkage, vl_exDeviceLinkage);
            }

            //レポートカテゴリ
            string vl_category = MAX_CATEGORY.ToString();
            // 10 fills in only when the file gives no MaxCategory.
            if (_constants.ContainsKey(keyCategory) == false)
            {
                //取得していない場合追加
                _constants.Add(keyCategory, vl_category);
            }


            //POSシステム最大レコーダ数登録
            string vl_maxPos = MAX_POS.ToString();
            // Forced to 1, like the other forced keys.
            if (_constants.ContainsKey(KeyMaxPos))
            {
                //取得していた場合上書き
                _constants[KeyMaxPos] = vl_maxPos;
            }
            else
            {
                //ディクショナリに追加
                _constants.Add(KeyMaxPos, vl_maxPos);
            }
            
            #endregion

            #region CSVのロード(カメラタイトル)
            //ファイル1行づつ取り込み処理(CSV形式)
            // カメラシリアル番号,
            // カメラch,
            // カメラタイトル1
            // カメラタイトル2
            string equipmentUrl = "";
            int ch = 0;
            string title1 = "";
            string title2 = "";

            // Any exception, such as a missing file or a channel column that is not an integer,
            // ends reading at that row. Rows already stored are kept, and Load goes on to LoadEx
            // either way.
            try
            {
            // The path is CameraTitle.csv in the aplxml folder. StreamReader reads it with its
            // default encoding handling: UTF-8 unless a byte-order mark says otherwise.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(_CameraTitlefileName))
            {
                // Rows are split on every comma with no quoting, and only rows with exactly four
                // fields are stored. A title containing a comma gives five fields, so that row is
                // skipped without notice.
                while (sr.EndOfStream == false)
                {
                    // CSV 1行分取り込み
                    string[] csvdata = sr.ReadLine().Split(',');

                    // カメラタイトル情報を辞書に格納する
                    if( csvdata.Length == (int)CameraTitleCsvData.MAXCOLUMN )
                    {
                        // カメラシリアル番号
                        equipmentUrl = csvdata[(int)CameraTitleCsvData.UNIQUE];

                        // カメラch
                        ch = int.Parse(csvdata[(int)CameraTitleCsvData.CHANNEL]);
                        // 物理カメラで変更された時の考慮
                        if (ch == 0)
                        {
                            // Channel 0 is stored as 1 to match the one-based channel numbers. A
                            // row with 0 and a row with 1 for the same device therefore share one
                            // entry, and whichever comes first wins.
                            ch = 1;
                        }

                        // カメラタイトル1
                        title1 = csvdata[(int)CameraTitleCsvData.TITLE1];

                        // カメラタイトル2
                        title2 = csvdata[(int)CameraTitleCsvData.TITLE2];

                        // カメラシリアル番号が存在しない場合追加する
                        if (_cameraTitleList.ContainsKey(equipmentUrl) == false)
                        {
                            // カメラタイトル辞書生成
                            Dictionary<int, CameraTitleInfo> _chtitleList = new Dictionary<int, CameraTitleInfo>();
                            // シリアル№に追加
                            _cameraTitleList.Add(equipmentUrl, _chtitleList);
                        }

                        // 指定chのカメラタイトルを辞書から探す
                        if (_cameraTitleList[equipmentUrl].ContainsKey(ch) == false)
                        {
                            // 指定chのカメラタイトル情報クラス生成
                            CameraTitleInfo titleinfo = new CameraTitleInfo();
                            // CameraTitleInfo is a struct, so Add stores a copy; changing
                            // titleinfo after the Add would not change the stored entry.
                            titleinfo.title1 = title1;
                            titleinfo.title2 = title2;

                            // 指定chのカメラタイトル辞書に追加
                            _cameraTitleList[equipmentUrl].Add(ch, titleinfo);
                        }
                    }
                }
            }
            }
            catch
            {
                // ファイルが読み込めない場合でも無視する
                //_cameraTitleList は空のままとする
            }

            #endregion
      
            //定数拡張ファイル読み込み
            LoadEx();
        }

        
        
        /// <summary>
        /// 定数拡張ファイル読み込み
        /// </summary>
        public void LoadEx()
        {
            //定数拡張ファイルが存在しない場合
            if (File.Exists(_fileNameEx) == false)
            {
                //拡張定数は存在しない
                //→処理終了
                return;
            }

            // xmlクラスを初期化
            XmlDocument _readerex = new XmlDocument();
            //定数拡張ファイルopen
            _readerex.Load(_fileNameEx);
            // Unlike Load, every element here overwrites or adds, so a name may appear more than
            // once and its last occurrence wins. It also overrides the forced capacity values. A
            // missing file is skipped quietly, but a malformed one throws.
            XmlNodeList nodeListEx = _readerex.GetElementsByTagName("constant");
            
            //拡張ファイルの定数を格納
            for (int i = 0; i < nodeListEx.Count; i++)
            {
                //name属性取得
                XmlElement constantElement = (XmlElement)nodeListEx.Item(i);
                // For example, constantsex.xml giving MaxRecorder as 50 leaves
                // GetAsInt("MaxRecorder") at 50, although Load forced 100 just before.
                string name = constantElement.GetAttribute("name");
                //value属性取得
                string value = constantElement.GetAttribute("value");
                
                //name属性存在チェック
                if(_constants.ContainsKey(name))
                {
                    //value属性更新
                    _constants[name] = value;
                }
                else
                {
                    //value属性追加
                    _constants.Add(name, value);
                }
            }
        }
        
      
       
        /// <summary>
        /// キーが存在しているか
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>存在しているか</returns>
        public bool CheckKey(string key)
        {
            // Use this to test for an optional constant before GetAsString, which throws on a
            // missing key; GetFileNameOfSetupFormTitle does exactly that.
            return _constants.ContainsKey(key);
        }
        
        /// <summary>
        /// 定数を文字列で取得
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>キーに関連付けられた値</returns>
        public string GetAsString(string key)
        {
            //引数で指定されたキーに関連付けされている値を返す
            if(_constants.ContainsKey(key) == true)
            {
                // The dictionary uses the default ordinal string comparer, so keys are
                // case-sensitive: maxrecorder does not find MaxRecorder.
                return _constants[key];
            }
            else
            {
                //存在チェック結果がfalseなら、例外が発生
                throw new ArgumentException("キー名:" + key + "は定数定義xmlに存在しない");
            }
        }

        /// <summary>
        /// 定数を上書きで更新
        /// </summary>
        public void SetAsString(string name, string val)
        {
            //引数で指定されたキーが存在し、かつこれに関連づけられた値と指定された値が異なるときにその要素を入れ替える
            if (_constants.ContainsKey(name) == true && _constants[name] != val)
            {
                // Only existing keys change; an unknown name is ignored without error, so this
                // cannot add a constant. The change lives only in memory and is lost on the next
                // Load.
                _constants[name] = val;
            }
        }

        /// <summary>
        /// 定数を整数で取得
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>キーに関連付けられた値</returns>
        public int GetAsInt(string key)
        {
            //キーに対する文字列を取得
            string temp = this.GetAsString(key);
            
            //文字列を整数へ変換
            int result = 0;
            // int.TryParse uses the current culture and integer style: 10 or " 10 " parse, but
            // 10.0 or 1e3 throw. A missing key throws from GetAsString before any parsing.
            if (int.TryParse(temp, out result) == true)
            {
                return result;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + temp + "はint型へ変換できない");
            }
        }
        
        /// <summary>
        /// 定数を日時で取得
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>キーに関連付けられた値</returns>
        public DateTime GetAsDateTime(string key)
        {
            //キーに対する文字列を取得
            string temp = this.GetAsString(key);

            //文字列を日時へ変換
            DateTime result;
            // DateTime.TryParse follows the current culture, so the same text can read
            // differently, or fail, under other regional settings. Text without an offset gives a
            // value of unspecified Kind.
            if (DateTime.TryParse(temp, out result) == true)
            {
                return result;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + temp + "はDateTime型へ変換できない");
            }
        }
        
        /// <summary>
        /// 定数を時間等で取得
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>キーに関連付けられた値</returns>
        public TimeSpan GetAsTimeSpan(string key)
        {
            //キーに対する文字列を取得
            string temp = this.GetAsString(key);

            //文字列を時間へ変換
            TimeSpan result;
            // For example, 00:05:00 is five minutes and 1.02:00:00 is one day and two hours, while
            // a bare 5 parses as five days.
            if (TimeSpan.TryParse(temp, out result) == true)
            {
                return result;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + temp + "はTimeSpan型へ変換できない");
            }
        }
        
        /// <summary>
        /// 定数を浮動小数点数で取得
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>キーに関連付けられた値</returns>
        public float GetAsFloat(string key)
        {
            //キーに対する文字列を取得
            string temp = this.GetAsString(key);

            //文字列を浮動小数点数へ変換
            float result;
            // float.TryParse uses the current culture's separators, so a value such as 0.5 can
            // fail or read differently where the decimal separator is a comma.
            if (float.TryParse(temp, out result) == true)
            {
                return result;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + temp + "はfloat型へ変換できない");
            }
        }
        
        /// <summary>
        /// マップ上のカメラアイコンのファイル名を取得する（AI プライバシー保護機能なし。コンソール 017 の呼び出し形）
        /// </summary>
        public string GetFileNameOfCameraIconOnMapNew(int pantilttype, int state)
        {
            // aiPrivacyGuard is fixed at 0 here, so these callers always get the plain normal,
            // alarm or cannot-connect icon.
            return GetFileNameOfCameraIconOnMapNew(pantilttype, state, 0);
        }

        /// <summary>
        /// The main operation application's (009) map asks the icon by the camera's map icon (its
        /// direction), pan/tilt type and state (0 normal, 1 alarm, 2 cannot connect) and an option
        /// text; the icon files hold one picture per pan/tilt type and state, so the file is the one
        /// GetFileNameOfCameraIconOnMapNew gives.
        /// </summary>
        public string GetFileNameOfCameraIconOnMap(int cameraIcon, int pantilttype, int state, string option)
        {
            // The result is the same as the two-argument form given the same pantilttype and
            // state.
            return GetFileNameOfCameraIconOnMapNew(pantilttype, state, 0);
        }

        /// <summary>
        /// グラフィックマップのカメラアイコンファイル名を取得
        /// カメラがアラーム状態かどうかで使用するアイコンを変更する
        /// </summary>
        /// <param name="pantilttype">カメラタイプ</param>
        /// <param name="state">0:通常　1:アラーム 2:接続不能</param>
        /// <param name="aiPrivacyGuard">2:AIプライバシー保護機能ON</param>
        /// <returns>ファイルパス＋ファイル名</returns>
        /// AIプライバシーガードアイコン対応 20161207
        public string GetFileNameOfCameraIconOnMapNew(int pantilttype, int state, int aiPrivacyGuard)
        {
            // アイコンのインデックスを変更
            // 状態：0:通常　1:アラーム状態　2:接続不能
            // アイコンのインデックスの順番
            // 0:通常
            // 1:アラーム状態
            // 2:AIプライバシー保護機能ON
            // 3:AIプライバシー保護機能ON、アラーム状態

            // アイコンのインデックスに変更する
            int idx = aiPrivacyGuard;
            // Only 2 turns on the privacy-guard pictures: idx becomes 2 and shifts the index into
            // the last two slots, while any other number, including 1, counts as off. For example,
            // state 1 with guard 2 picks slot 3, the alarm privacy icon.
            if (aiPrivacyGuard != 2)
            {
                // AIプライバシー保護機能がONでない場合
                idx = 0;
            }

            // 状態
            if (state < (int)CAMERA_STATE.NORMAL || state > (int)CAMERA_STATE.CAN_NOT_CONNECT)
            {
                // State is checked before type, so a bad state throws even for a valid camera.
                // State 2 passes here and returns the single ErrorIcon below for every type, so
                // the icon arrays only ever see indices 0 to 3.
                throw new ArgumentException("state不正:" + state.ToString());
            }

            // パンチルトタイプ
            if (pantilttype < (int)PanTiltType.PanTiltOk || pantilttype > (int)PanTiltType.FishEye1)
            {
                // Values 1 to 20 pass without a list, including numbers with no PanTiltType name
                // (3, 7, 14, 15, 16), which fall through to the dome-1 icons. Outside that range
                // only the listed types pass, so None (0) and NetworkMic (23) throw.
                if (pantilttype != (int)PanTiltType.FishEye2 &&
                    pantilttype != (int)PanTiltType.FishEye3 &&
                    pantilttype != (int)PanTiltType.Dome11 &&
                    pantilttype != (int)PanTiltType.AeroPTZ &&
                    pantilttype != (int)PanTiltType.Dome12_FIX &&
                    pantilttype != (int)PanTiltType.Dome12_PTZ &&
                    pantilttype != (int)PanTiltType.Dome13 &&
                    pantilttype != (int)PanTiltType.Compact &&
                    pantilttype != (int)PanTiltType.Dome14 &&
                    pantilttype != (int)PanTiltType.Dome15 &&
                    pantilttype != (int)PanTiltType.Dome16 &&
                    pantilttype != (int)PanTiltType.Dome17 &&
                    pantilttype != (int)PanTiltType.Dome18 &&
                    pantilttype != (int)PanTiltType.Corner 
                    )
                {
                    throw new ArgumentException("pantilttype不正:" + pantilttype.ToString());
                }
            }
            
            //接続不能状態の場合
            if (state == (int)CAMERA_STATE.CAN_NOT_CONNECT)
            {
                //接続不能アイコンのファイル名
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString("ErrorIcon");
            }
           

            // ドーム2の場合
            if (pantilttype == (int)PanTiltType.Dome2)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam02IconNormal",         //通常
                    "domecam02IconAlarm",          //アラーム
                    "domecam02IconNormalAipg",     //通常、AIプライバシー保護ON
                    "domecam02IconAlarmAipg"       //アラーム、AIプライバシー保護ON
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }
            else if (pantilttype == (int)PanTiltType.Dome3)// ドーム3の場合
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam03IconNormal", "domecam03IconAlarm" 
                   ,"domecam03IconNormalAipg", "domecam03IconAlarmAipg" 
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }
            // ドーム4用アイコン
            else if (pantilttype == (int)PanTiltType.Dome4)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam04IconNormal", "domecam04IconAlarm"
                    ,"domecam04IconNormalAipg", "domecam04IconAlarmAipg" 
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }
            else if (pantilttype == (int)PanTiltType.Dome5)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam05IconNormal", "domecam05IconAlarm"
                    ,"domecam05IconNormalAipg", "domecam05IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }
            
            // ドーム6用アイコン
            else if (pantilttype == (int)PanTiltType.Dome6)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam06IconNormal", "domecam06IconAlarm"
                    ,"domecam06IconNormalAipg", "domecam06IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }
           // ドーム8用アイコン
            else if (pantilttype == (int)PanTiltType.Dome8)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam08IconNormal", "domecam08IconAlarm"
                    ,"domecam08IconNormalAipg", "domecam08IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }
     
           // ドーム7用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Dome7)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam07IconNormal", "domecam07IconAlarm"
                    ,"domecam07IconNormalAipg", "domecam07IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            // ドーム9用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Dome9)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                     "domecam09IconNormal"
                    , "domecam09IconAlarm"
                    ,"domecam09IconNormalAipg"
                    ,"domecam09IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            // ドーム10用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Dome10)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam10IconNormal", "domecam10IconAlarm"
                  , "domecam10IconNormalAipg", "domecam10IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }


            // ドーム11用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Dome11)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                      "domecam11IconNormal", "domecam11IconAlarm"
                     , "domecam11IconNormalAipg", "domecam11IconAlarmAipg" 
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }
           
           
           
            // ドーム12(固定レンズ)用アイコンを追加
            else if (pantilttype == (int)PanTiltType.Dome12_FIX)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam12FixIconNormal", "domecam12FixIconAlarm"
                    ,"domecam12FixIconNormalAipg", "domecam12FixIconAlarmAipg" 
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            // ドーム12(バリフォーカルレンズ)用アイコンを追加
            else if (pantilttype == (int)PanTiltType.Dome12_PTZ)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam12PtzIconNormal", "domecam12PtzIconAlarm"
                    ,"domecam12PtzIconNormalAipg", "domecam12PtzIconAlarmAipg" 
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            // ドーム13用アイコンを追加
            else if (pantilttype == (int)PanTiltType.Dome13)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam13IconNormal", "domecam13IconAlarm"
                    ,"domecam13IconNormalAipg", "domecam13IconAlarmAipg" 
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            //固定式カメラの場合
            if (pantilttype == (int)PanTiltType.Fixed)
            {
                //ボックスカメラ1用の固定アイコンを追加
                string[] icon = new string[] 
                { 
                    "boxcam01IconNormal", "boxcam01IconAlarm"
                    ,"boxcam01IconNormalAipg", "boxcam01IconAlarmAipg" 
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            // ボックスカメラ2用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Box2)
            {
                //ボックスカメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "boxcam02IconNormal", "boxcam02IconAlarm"
                    ,"boxcam02IconNormalAipg", "boxcam02IconAlarmAipg" 
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }
            
            // ボックスカメラ3用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Box3)
            {
                //ボックスカメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "boxcam03IconNormal", "boxcam03IconAlarm"
                    ,"boxcam03IconNormalAipg", "boxcam03IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            // ボックスカメラ4用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Box4)
            {
                //ボックスカメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "boxcam04IconNormal", "boxcam04IconAlarm" 
                   ,"boxcam04IconNormalAipg", "boxcam04IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            // 全方位カメラ1用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.FishEye1)
            {
                //全方位カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "fisheyecam01IconNormal", "fisheyecam01IconAlarm" 
                   ,"fisheyecam01IconNormalAipg", "fisheyecam01IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }
            else if (pantilttype == (int)PanTiltType.AeroPTZ)
            {
                //超小型 PTZ カメラ アイコンファイル名
                string[] icon = new string[] 
                { 
                    "aeroptzcamIconNormal", "aeroptzcamIconAlarm" 
                   ,"aeroptzcamIconNormalAipg", "aeroptzcamIconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            // 小型カメラ用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Compact)
            {
                //小型カメラ アイコンファイル名
                string[] icon = new string[] 
                { 
                    "compactcamIconNormal", "compactcamIconAlarm" 
                   ,"compactcamIconNormalAipg", "compactcamIconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            // ドーム14用アイコンを追加
            else if (pantilttype == (int)PanTiltType.Dome14)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam14IconNormal", "domecam14IconAlarm"
                    ,"domecam14IconNormalAipg", "domecam14IconAlarmAipg" 
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            
            // 全方位カメラ2用アイコン
            else if (pantilttype == (int)PanTiltType.FishEye2)
            {
                // Each array uses the same four-slot order: normal, alarm, normal with privacy
                // guard, alarm with privacy guard. Each entry is a constant name looked up with
                // GetAsString, so one missing from the XML files throws ArgumentException instead
                // of giving a default icon.
                string[] icon = new string[]
                { 
                    "fisheyecam02IconNormal", "fisheyecam02IconAlarm"
                   ,"fisheyecam02IconNormalAipg", "fisheyecam02IconAlarmAipg" 
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir")
                    + this.GetAsString(icon[state + idx]);
            }
            // 全方位カメラ3用アイコン
            else if (pantilttype == (int)PanTiltType.FishEye3)
            {
                // FishEye3 (201) gets here only because the range check's list admits it.
                string[] icon = new string[]
                { 
                    "fisheyecam03IconNormal", "fisheyecam03IconAlarm"
                   ,"fisheyecam03IconNormalAipg", "fisheyecam03IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir")
                    + this.GetAsString(icon[state + idx]);
            }
            // ドーム15用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Dome15)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam15IconNormal", "domecam15IconAlarm" 
                   ,"domecam15IconNormalAipg", "domecam15IconAlarmAipg" 
                };
                // The parts are joined with no separator added, and GetAssemblyPath returns the
                // folder without a trailing separator, so IconBmpDir has to begin with one for the
                // path to be well formed.
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }
            // ドーム16用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Dome16)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam16IconNormal", "domecam16IconAlarm"
                   ,"domecam16IconNormalAipg", "domecam16IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

            // ドーム17用アイコンを追加 
            else if (pantilttype == (int)PanTiltType.Dome17)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[]
                { 
                    "domecam17IconNormal", "domecam17IconAlarm"
                   ,"domecam17IconNormalAipg", "domecam17IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir")
                    + this.GetAsString(icon[state + idx]);
            }

           
            // ドーム18用アイコンを追加
            else if (pantilttype == (int)PanTiltType.Dome18)
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[]
                { 
                    "domecam18IconNormal", "domecam18IconAlarm"
                   ,"domecam18IconNormalAipg", "domecam18IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir")
                    + this.GetAsString(icon[state + idx]);
            }

            // コーナーカメラ用アイコンを追加
            else if (pantilttype == (int)PanTiltType.Corner)
            {
                //コーナーカメラアイコンファイル名
                string[] icon = new string[]
                { 
                    "cornercamIconNormal", "cornercamIconAlarm"
                   ,"cornercamIconNormalAipg", "cornercamIconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir")
                    + this.GetAsString(icon[state + idx]);
            }

            //ドーム1,自走式カメラ,
            //その他のカメラ
            {
                //自走式カメラアイコンファイル名
                string[] icon = new string[] 
                { 
                    "domecam01IconNormal", "domecam01IconAlarm"
                   ,"domecam01IconNormalAipg", "domecam01IconAlarmAipg"
                };
                //アイコンのインデックスに変更する
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") 
                    + this.GetAsString(icon[state + idx]);
            }

        }

        /// <summary>
        /// グラフィックマップのマップアイコンファイル名を取得
        /// </summary>
        /// <returns>ファイルパス＋ファイル名</returns>
        public string GetFileNameOfMapIconOnMap()
        {
            // The map icon path is joined in the same way, with the constant MapIcon. It throws
            // ArgumentException if IconBmpDir or MapIcon is not defined.
            return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString("MapIcon");
        }

        /// <summary>
        /// 中央監視画面のタイトル横のアイコンファイル名を取得
        /// </summary>
        /// <param name="type">1:標準,3:ASDV,5:DV500</param>
        /// <param name="logo">0:標準,1:ロゴ有り</param>
        /// <returns>ファイルパス＋ファイル名</returns>
        public string GetFileNameOfFMFormTitle(int type, int logo)
        {
            string fileName = "";
            string iconPath = "";

            // Only the upper bound is checked, so negative types pass and reach the default case,
            // giving an empty result. The logo image is used only when logo equals Logo.ADVAC and
            // the install registry check also returns true.
            if (type > (int)Common.Mode.DV500)
            {
                throw new ArgumentException("type不正:" + type.ToString());
            }
            
            // ロゴ有りの場合
            if (   logo == (int)Lorvolin.Bus.Asx.FW.Common.Logo.ADVAC 
                && RegistryMove.GetFileMoveInstallRegistry() == true )
            {
                // タイトルが存在する場合は、アイコンファイル名のパスを保存
                switch (type)
                {
                    // ASDV is the only type with a title image; on the logo branch its name comes
                    // from FMFormTitleLogo.
                    case (int)Common.Mode.ASDV:
                        fileName = this.GetAsString("FMFormTitleLogo");
                        break;

                    // Default mode, DV500 and any other number up to DV500 get no image. The empty
                    // name makes the method return empty text instead of a path.
                    case (int)Common.Mode.DefaultMode:
                    case (int)Common.Mode.DV500:
                    default:
                        fileName = "";
                        break;
                }
            }
            else
            {
                // タイトルが存在する場合は、アイコンファイル名のパスを保存
                switch (type)
                {
                    // Without the logo, or when the registry check fails, ASDV reads FMFormTitle.
                    case (int)Common.Mode.ASDV:
                        fileName = this.GetAsString("FMFormTitle");
                        break;

                    case (int)Common.Mode.DefaultMode:
                    case (int)Common.Mode.DV500:
                    default:
                        fileName = "";
                        break;
                }
            }
            

            //空文字の場合
            if (fileName == "")
            {
                // Callers get empty text, not a folder path, when no image applies, so check for
                // empty before loading a file.
                iconPath = "";
            }
            else
            {
                //ファイルパス取得
                iconPath = GetAssemblyPath() + this.GetAsString("IconBmpDir") + fileName;
            }

            // ファイルパスを返す
            return iconPath;
        }

        /// <summary>
        /// シーケンスの最大件数を切り替える
        /// 
        /// 最大件数が未設定の場合に適用する
        /// レポート機能が有効な場合は 20、それ以外の場合は 10
        /// </summary>
        public void ChangeMaxSequence()
        {
            // Once MaxSequence exists, later calls change nothing, even if OptionList has changed
            // since. Call this after OptionList is final, and again after any reload, because Load
            // drops the added key.
            if (this._constants.ContainsKey(MaxSequenceKey) == false)
            {
                if ((_optionList.Contains(LicenceKeyManage.OptionFunction.Reporting))
                    || (_optionList.Contains(LicenceKeyManage.OptionFunction.Reporting2)))
                {
                    this._constants.Add(MaxSequenceKey, maxSequenceReportingString);
                }
                else
                {
                    this._constants.Add(MaxSequenceKey, maxSequenceNormalString);
                }
            }
        }

        /// <summary>
        /// 設定画面のタイトル画像のファイル名を取得
        /// </summary>
        /// <param name="edition">採用品番（EditionType）</param>
        /// <returns>ファイルパス＋ファイル名（定数 SetupFormTitle&lt;edition&gt; が無い場合は空文字）</returns>
        public string GetFileNameOfSetupFormTitle(int edition)
        {
            // The invariant culture keeps the key as plain digits: edition Product (3) asks for
            // SetupFormTitle3, and ProductLite (7) for SetupFormTitle7.
            string key = "SetupFormTitle" + edition.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (!this.CheckKey(key))
            {
                // A missing key returns empty text instead of throwing, so editions without their
                // own title image need no entry.
                return "";
            }
            return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(key);
        }

        /// <summary>
        /// アラームログの最大件数を切り替える
        /// 
        /// 最大件数または削除後件数が未設定の場合に適用する
        /// レポート機能が有効な場合は 60600 / 60000
        /// それ以外の場合は 30300 / 30000
        /// </summary>
        public void ChangeMaxAlarmLog()
        {
            // This runs when either key is missing, so a file that gives only MaxAlarmLog has it
            // replaced together with the missing partner. When both are present nothing changes,
            // whatever OptionList now holds.
            if (this._constants.ContainsKey(MaxAlarmLogKey) == false ||
                this._constants.ContainsKey(AfterDelAlarmLogKey) == false)
            {
                this._constants.Remove(MaxAlarmLogKey);
                // Remove on an absent key just returns false, so clearing both keys first lets the
                // Add calls below run without a duplicate-key exception.
                this._constants.Remove(AfterDelAlarmLogKey);

                // 対策No.433 管理者運用【レポート機能（利用可能端末登録）制限超過】
                if ((_optionList.Contains(LicenceKeyManage.OptionFunction.Reporting))
                    || (_optionList.Contains(LicenceKeyManage.OptionFunction.Reporting2))
                    || ( ConstantManager.Instance.GetAsInt("Reporting") == 1))
                {
                    // This branch is taken when either reporting option is licensed or, failing
                    // both, the constant Reporting parses to 1. That last test runs only when
                    // neither option is present, and it throws ArgumentException if Reporting is
                    // missing or not an integer.
                    this._constants.Add(MaxAlarmLogKey, maxAlarmLogReporting);
                    this._constants.Add(AfterDelAlarmLogKey, afterDelAlarmLogReporting);
                }
                else
                {
                    // The pair keeps a margin of 300 between the limit and the count after
                    // deletion (30300 and 30000); the reporting pair doubles both, to 60600 and
                    // 60000, a margin of 600.
                    this._constants.Add(MaxAlarmLogKey, maxAlarmLog);
                    this._constants.Add(AfterDelAlarmLogKey, afterDelAlarmLog);
                }
            }
        }


        /// <summary>実行アセンブリの場所取得</summary>
        public static string GetAssemblyPath()
        {
            //PCへのアプリデータインストール先を取得
            string strLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;

            //PCへのアプリデータインストール先の最後の\の位置を検索
            int lastSeparatorIndex = strLocation.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

            //ファイル名を除いたディレクトリパスを返す
            return strLocation.Substring(0, lastSeparatorIndex);



        }

        /// <summary>実行アセンブリの場所取得aplxml</summary>
        public static string GetApplicationXmlPath()
        {
            //PCへのアプリデータインストール先を取得
            string strLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;

            //PCへのアプリデータインストール先の最後の\の位置を検索
            int lastSeparatorIndex = strLocation.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

            //ファイル名を除いたディレクトリパスにaplxmlを付加
            return strLocation.Substring(0, lastSeparatorIndex) + "\\aplxml";
        }

        /// <summary>実行アセンブリの場所取得usrxml</summary>
        public static string GetUserXmlPath()
        {
            //PCへのアプリデータインストール先を取得
            string strLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;


            //PCへのアプリデータインストール先の最後の\の位置を検索
            int lastSeparatorIndex = strLocation.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

            //ファイル名を除いたディレクトリパスにusrxmlを付加
            return strLocation.Substring(0, lastSeparatorIndex) + "\\usrxml";
        }

        /// <summary>実行アセンブリの場所取得backup</summary>
        public static string GetBackupPath()
        {
            //PCへのアプリデータインストール先を取得
            string strLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;

            //PCへのアプリデータインストール先の最後の\の位置を検索
            int lastSeparatorIndex = strLocation.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

            //ファイル名を除いたディレクトリパスにbackupを付加
            return strLocation.Substring(0, lastSeparatorIndex) + "\\backup";
        }

        /// <summary>
        /// 実行アセンブリのカメラタイトルが存在する場所
        /// </summary>
        /// <returns></returns>
        public static string GetCameraTitlePath()
        {
            //PCへのアプリデータインストール先を取得
            string strLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;

            //PCへのアプリデータインストール先の最後の\の位置を検索
            int lastSeparatorIndex = strLocation.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

            //ファイル名を除いたディレクトリパスにaplxmlを付加
            return strLocation.Substring(0, lastSeparatorIndex) + "\\aplxml";
        }

        /// <summary>
        /// カメラタイトルを取得する
        /// </summary>
        /// <param name="equipmentUrl">カメラシリアル</param>
        /// <param name="ch">カメラ ch番号</param>
        /// <param name="titleIdx">1:カメラタイトル1  2:カメラタイトル2</param>
        /// <returns></returns>
        public string GetCameraTitle(string equipmentUrl, int ch, int titleIdx)
        {
            //返却用
            string result = "";
        
            // QBCA009 シリアル番号が辞書に登録されているかを確認
            if (_cameraTitleList.ContainsKey(equipmentUrl) == true)
            {
                // シリアル番号が辞書に登録されていた場合
                Dictionary<int, CameraTitleInfo> cameraTitles;
                // Every miss, whether an unknown device, an unknown channel or a titleIdx other
                // than 1 or 2, returns the same empty text. Channel 0 is not mapped to 1 here as
                // it is in Load, so asking for channel 0 finds nothing. A null equipmentUrl makes
                // ContainsKey throw ArgumentNullException.
                cameraTitles = _cameraTitleList[equipmentUrl];

                // QBCA009 対象のchが辞書に登録されているかを確認
                if (cameraTitles.ContainsKey(ch) == true)
                {
                    // カメラchが辞書に登録されていた場合
                    CameraTitleInfo cameraTitle = cameraTitles[ch];

                    // カメラタイトル１ or カメラタイトル２
                    switch (titleIdx)
                    {
                        // カメラタイトル１の場合
                        case 1:
                            result = cameraTitle.title1;
                            break;
                        // カメラタイトル２の場合
                        case 2:
                            result = cameraTitle.title2;
                            break;
                        // カメラタイトル１,２以外の場合は""
                        default:
                            result = "";
                            break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// OSバージョンを取得する
        /// </summary>
        private void GetOSVersion()
        {
            // version starts as 0, 0, 0 and is stored even when the reported text does not have
            // exactly three parts, so an unexpected format leaves 0.0.0 instead of failing.
            int[] version = new int[3];

            // The version comes from WMI's Win32_OperatingSystem class; the constructor calls this
            // method only on Win32NT platforms.
            ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
            ManagementObjectCollection mocol = mc.GetInstances();
            try
            {
                // 初期化値をセット
                string[] versionArray = { "0", "0", "0", "0" };

                // OSバージョンの値を読み取り
                foreach (ManagementObject mo in mocol)
                {
                    // If several instances come back, the last one with a non-null Version wins.
                    if (mo["Version"] != null)
                    {
                        // バージョンを文字列分割
                        versionArray = mo["Version"].ToString().Split('.');
                    }
                }

                // 要素数が3つならば、比較対象階層数の回数分格納
                if (versionArray.Length == 3)
                {
                    // For example, the text 1.2.3 gives 1, 2 and 3, while a four-part text skips
                    // this block and leaves zeros.
                    int index = 0;

                    // バージョン項目数は固定
                    foreach (string version_id in versionArray)
                    {
                        //バージョン各項目格納
                        version[index] = int.Parse(version_id);
                        // int.Parse throws on a non-numeric part. The exception leaves _osVersion
                        // unchanged and leaves the constructor after the finally block has
                        // disposed the WMI objects.
                        index++;
                        // With exactly three parts, the loop ends on its own after the third, so
                        // this break only guards the fixed-size array.
                        if (index >= 3 )
                        {
                            break;
                        }
                    }
                }

                // OSバージョン取得
                _osVersion = version;
            }
            finally
            {
                // The WMI objects are disposed in the finally block, so they are released whether
                // parsing succeeds or throws.
                mocol.Dispose();
                mc.Dispose();
            }
            
        }

        /// <summary>
        /// OSバージョン条件判定処理
        /// </summary>
        /// <param name="osVersion"></param>
        /// <returns></returns>
        public int CheckOSVersion(string osVersion)
        {
            // The required version is compared part by part with the stored OS version. The result
            // is 0 when the required version is higher, 1 when equal, 2 when lower, and -1 when
            // the text does not have three parts. A null argument throws at Split.
            string[] versionArray = osVersion.Split('.');
            int[] version = new int[3];

            // バージョン比較
            if (versionArray.Length == 3)
            {
                // A part that is not an integer makes int.Parse throw FormatException rather than
                // returning -1.
                int index = 0;

                // バージョン項目数は固定
                foreach (string version_id in versionArray)
                {
                    //バージョン各項目格納
                    version[index] = int.Parse(version_id);
                    index++;
                    if (index >= 3 )
                    {
                        break;
                    }
                }
            }
            else
            {
                return -1;
            }



            // The first differing part decides, and equal parts move on. For example, with the OS
            // at 1.2.3, 1.3.0 gives 0, 1.2.3 gives 1 and 1.1.9 gives 2. On hosts other than
            // Windows the stored version is 0.0.0, so any required version above it gives 0.
            for (int i = 0; i < 3; i++)
            {
                //指定値とOSバージョンを比較
                // 指定値が大きい場合処理終了
                if (version[i] > _osVersion[i])
                {
                    // 0:指定値が大きい
                    return 0;
                }

                if (version[i] == _osVersion[i])
                {
                    if (i == 2)
                    {
                        // 1:一致
                        return 1;
                    }
                    continue;
                }
                else if (version[i] < _osVersion[i])
                {
                    // 2:指定値が小さい
                    return 2;
                }
            }

            // This is not reached, since each part is greater, equal or lower and the third equal
            // part returns 1.
            return -1;
        }

        /// <summary>
        /// 物理占有メモリサイズ取得
        /// </summary>
        private void GetTotalVisibleMemorySize()
        {
            // This runs on every platform, unlike the OS version query. TotalPhysicalMemory is a
            // byte count, so thresholds passed to CheckTotalVisibleMemorySize must be in bytes
            // too.
            Microsoft.VisualBasic.Devices.ComputerInfo ci = new Microsoft.VisualBasic.Devices.ComputerInfo();

            _totalVisibleMemorySize = ci.TotalPhysicalMemory;
        }

        /// <summary>
        /// 物理占有メモリサイズ条件判定処理
        /// </summary>
        /// <param name="totalVisibleMemorySize"></param>
        /// <returns></returns>
        public int CheckTotalVisibleMemorySize(string totalVisibleMemorySize)
        {
            // ulong.Parse throws on empty, negative or non-numeric text instead of returning -1.
            // For example, with 8589934592 bytes installed, 4294967296 gives 2 and 17179869184
            // gives 0.
            ulong stackMemory = ulong.Parse(totalVisibleMemorySize);

            if (stackMemory > _totalVisibleMemorySize)
            {
                // 0:占有メモリが大きい
                return 0;
            }
            else if (stackMemory == _totalVisibleMemorySize)
            {
                // 1:一致
                return 1;
            }
            else if (stackMemory < _totalVisibleMemorySize)
            {
                // 2:占有メモリが小さい
                return 2;
            }

            // This is not reached, since one of the three comparisons always holds for two ulong
            // values.
            return -1;
        }

        #endregion

        #region プライベートメソッド ************************************************************************
        /// <summary>
        /// The constructor is private, so Instance is the only way to get an object. It runs Load
        /// first, then the OS query and the memory read, and an exception from any of them stops
        /// construction.
        /// </summary>
        private ConstantManager()
        {
            //接続定数をロード
            Load();

            //OSバージョンを取得（WMI は Windows のみ。他の OS では 0.0.0 のまま）
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                GetOSVersion();
            }

            //物理占有メモリサイズ取得
            GetTotalVisibleMemorySize();
        }
        #endregion


        #region データメンバ
        /// <summary>同期用オブジェクト</summary>
        private static object _syncRoot = new Object();
        /// <summary>定数定義XMLドキュメント</summary>
        private XmlDocument _reader;
        /// <summary>定数のキーと値</summary>
        private Dictionary<string, string> _constants;
        /// <summary>シングルトンオブジェクト</summary>
        private static ConstantManager _constantManager;
        /// <summary>物理占有メモリサイズ</summary>
        private ulong _totalVisibleMemorySize;
        #endregion

        #region プライベートメンバ **************************************************************************
        /// <summary>定数定義ファイルのパス</summary>
        private static string _fileName = GetApplicationXmlPath() + "\\constants.xml";
        /// <summary>定数拡張定義ファイルのパス</summary>
        private static string _fileNameEx = GetApplicationXmlPath() + @"\constantsex.xml";
        /// <summary>採用品番</summary>
        private static EditionType _editionType = EditionType.None;
        // 370 CB ADD START
        /// <summary>機器ラインナップ</summary>
        private static LineupValue _lineup = LineupValue.None;
        // 370 CB ADD END
        /// <summary>使用できるオプション機能リスト</summary>
        private static List<OptionFunction> _optionList = new List<OptionFunction>();
        /// <summary>使用できるプラグインファイルリスト</summary>
        private static List<string> _pluginList = new List<string>();
        /// <summary>仕向け地設定</summary>
        private static DestinationType _destination = DestinationType.None;
        /// <summary>外国設定</summary>
        private static ForeignType _foreign = ForeignType.None;
        /// <summary>CSVファイルのパス</summary>
        private static string _CameraTitlefileName = GetCameraTitlePath() + "\\" + "CameraTitle.csv";

        /// <summary>
        /// Because this is a struct, reading an entry in GetCameraTitle yields a copy; titles can
        /// change only by replacing the dictionary entry.
        /// </summary>
        private struct CameraTitleInfo
        {
            //カメラタイトル１
            public string title1;
            //カメラタイトル２
            public string title2;
        }

        #endregion

        #region カメラタイトルCSVデータ取込関連
        /// <summary>
        /// These are the column positions in each CSV row, in file order: device key, channel,
        /// title 1, title 2. MAXCOLUMN (4) is both one past the last index and the field count a
        /// row must have, so a new column belongs before MAXCOLUMN and raises the accepted row
        /// length.
        /// </summary>
        public enum CameraTitleCsvData
        {
            /// <summary>
            /// カメラシリアル
            /// </summary>
            UNIQUE,

            /// <summary>
            /// カメラ ch#
            /// </summary>
            CHANNEL,

            /// <summary>
            /// カメラタイトル１
            /// </summary>
            TITLE1,

            /// <summary>
            /// カメラタイトル２
            /// </summary>
            TITLE2,

            /// <summary>
            /// 取込最大項目数
            /// </summary>
            MAXCOLUMN
        }
        #endregion
    }
}
