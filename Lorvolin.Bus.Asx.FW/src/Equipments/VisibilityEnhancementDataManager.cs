/*
 * Keeps one shared, lazily created store of image-enhancement parameter sets. It builds seven
 * templates for each of four conditions (snow and rain, mist, backlight, darkness) from
 * ConstantManager values. It also keeps four user settings that are saved as XML under the user's
 * application-data folder. Construction fills the template lists first and then loads the user
 * settings; when the file is absent or unreadable, all four users fall back to snow-and-rain
 * template 4, and an absent file is created with that fallback. WriteVisibilityEnhancementData
 * replaces one user and rewrites the whole file, while SetEnhancementInfoSettingName renames a
 * user only in memory until the next write. A few previously sent values are also kept here for
 * callers to store and read back.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using System.Drawing;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 視認性向上処理データ管理クラス
    /// </summary>
    public class VisibilityEnhancementDataManager
    {
        #region 定数

        #region - 視認性処理定数
        // スノー＆レイン       
        private const string SNOWANDRAIN_SNOWENABLE_LEVEL = "SnowAndRain_SnowEnable_Level";
        /// <summary>
        /// With the line above, these sixteen prefixes name the ConstantManager entries for one
        /// snow-and-rain template. SetConstantTemplate appends the template number 1 to 7 to each
        /// prefix, so template 3's snow mode is read from SnowAndRain_SnowMode_Level3.
        /// </summary>
        private const string SNOWANDRAIN_SNOWMODE_LEVEL = "SnowAndRain_SnowMode_Level";
        private const string SNOWANDRAIN_SNOWLEVEL_LEVEL = "SnowAndRain_SnowLevel_Level";
        private const string SNOWANDRAIN_DTCCENABLE_LEVEL = "SnowAndRain_DtccEnable_Level";
        private const string SNOWANDRAIN_DTCCMODE_LEVEL = "SnowAndRain_DtccMode_Level";
        private const string SNOWANDRAIN_DTCCLEVEL_LEVEL = "SnowAndRain_DtccLevel_Level";
        private const string SNOWANDRAIN_DTCCBRIGHTNESS_LEVEL = "SnowAndRain_DtccBrightness_Level";
        private const string SNOWANDRAIN_DTCCCOLORLEVEL_LEVEL = "SnowAndRain_DtccColorLevel_Level";
        private const string SNOWANDRAIN_DTCCSIZE_LEVEL = "SnowAndRain_DtccSize_Level";
        private const string SNOWANDRAIN_FRMSYNENABLE_LEVEL = "SnowAndRain_FrmsynEnable_Level";
        private const string SNOWANDRAIN_FRMSYNTYPE_LEVEL = "SnowAndRain_FrmsynType_Level";
        private const string SNOWANDRAIN_FRMSYNPRECISION_LEVEL = "SnowAndRain_FrmsynPrecision_Level";
        private const string SNOWANDRAIN_FRMSYNRANGE_LEVEL = "SnowAndRain_FrmsynRange_Level";
        private const string SNOWANDRAIN_FRMSYNDETECTMODE_LEVEL = "SnowAndRain_FrmsynDetectMode_Level";
        private const string SNOWANDRAIN_FRMSYNDETECTLEVEL_LEVEL = "SnowAndRain_FrmsynDetectLevel_Level";
        private const string SNOWANDRAIN_FRMSYNNOIZELEVEL_LEVEL = "SnowAndRain_FrmsynNoizeLevel_Level";

        // 霧
        private const string MIST_SNOWENABLE_LEVEL = "Mist_SnowEnable_Level";
        /// <summary>
        /// Same sixteen-prefix scheme for the mist templates, so template 6's Dtcc size comes from
        /// Mist_DtccSize_Level6.
        /// </summary>
        private const string MIST_SNOWMODE_LEVEL = "Mist_SnowMode_Level";
        private const string MIST_SNOWLEVEL_LEVEL = "Mist_SnowLevel_Level";
        private const string MIST_DTCCENABLE_LEVEL = "Mist_DtccEnable_Level";
        private const string MIST_DTCCMODE_LEVEL = "Mist_DtccMode_Level";
        private const string MIST_DTCCLEVEL_LEVEL = "Mist_DtccLevel_Level";
        private const string MIST_DTCCBRIGHTNESS_LEVEL = "Mist_DtccBrightness_Level";
        private const string MIST_DTCCCOLORLEVEL_LEVEL = "Mist_DtccColorLevel_Level";
        private const string MIST_DTCCSIZE_LEVEL = "Mist_DtccSize_Level";
        private const string MIST_FRMSYNENABLE_LEVEL = "Mist_FrmsynEnable_Level";
        private const string MIST_FRMSYNTYPE_LEVEL = "Mist_FrmsynType_Level";
        private const string MIST_FRMSYNPRECISION_LEVEL = "Mist_FrmsynPrecision_Level";
        private const string MIST_FRMSYNRANGE_LEVEL = "Mist_FrmsynRange_Level";
        private const string MIST_FRMSYNDETECTMODE_LEVEL = "Mist_FrmsynDetectMode_Level";
        private const string MIST_FRMSYNDETECTLEVEL_LEVEL = "Mist_FrmsynDetectLevel_Level";
        private const string MIST_FRMSYNNOIZELEVEL_LEVEL = "Mist_FrmsynNoizeLevel_Level";

        // 逆光
        private const string BACKLIGHT_SNOWENABLE_LEVEL = "Backlight_SnowEnable_Level";
        /// <summary>
        /// Same scheme for the backlight templates. Only the leading Backlight_ differs from the
        /// other groups, so the parameter part of every key must stay spelled alike across all four
        /// groups.
        /// </summary>
        private const string BACKLIGHT_SNOWMODE_LEVEL = "Backlight_SnowMode_Level";
        private const string BACKLIGHT_SNOWLEVEL_LEVEL = "Backlight_SnowLevel_Level";
        private const string BACKLIGHT_DTCCENABLE_LEVEL = "Backlight_DtccEnable_Level";
        private const string BACKLIGHT_DTCCMODE_LEVEL = "Backlight_DtccMode_Level";
        private const string BACKLIGHT_DTCCLEVEL_LEVEL = "Backlight_DtccLevel_Level";
        private const string BACKLIGHT_DTCCBRIGHTNESS_LEVEL = "Backlight_DtccBrightness_Level";
        private const string BACKLIGHT_DTCCCOLORLEVEL_LEVEL = "Backlight_DtccColorLevel_Level";
        private const string BACKLIGHT_DTCCSIZE_LEVEL = "Backlight_DtccSize_Level";
        private const string BACKLIGHT_FRMSYNENABLE_LEVEL = "Backlight_FrmsynEnable_Level";
        private const string BACKLIGHT_FRMSYNTYPE_LEVEL = "Backlight_FrmsynType_Level";
        private const string BACKLIGHT_FRMSYNPRECISION_LEVEL = "Backlight_FrmsynPrecision_Level";
        private const string BACKLIGHT_FRMSYNRANGE_LEVEL = "Backlight_FrmsynRange_Level";
        private const string BACKLIGHT_FRMSYNDETECTMODE_LEVEL = "Backlight_FrmsynDetectMode_Level";
        private const string BACKLIGHT_FRMSYNDETECTLEVEL_LEVEL = "Backlight_FrmsynDetectLevel_Level";
        private const string BACKLIGHT_FRMSYNNOIZELEVEL_LEVEL = "Backlight_FrmsynNoizeLevel_Level";

        // 暗闇 
        private const string DARKNESS_SNOWENABLE_LEVEL = "Darkness_SnowEnable_Level";
        /// <summary>
        /// Same scheme for the darkness templates, which the last loop of SetConstantTemplate
        /// reads.
        /// </summary>
        private const string DARKNESS_SNOWMODE_LEVEL = "Darkness_SnowMode_Level";
        private const string DARKNESS_SNOWLEVEL_LEVEL = "Darkness_SnowLevel_Level";
        private const string DARKNESS_DTCCENABLE_LEVEL = "Darkness_DtccEnable_Level";
        private const string DARKNESS_DTCCMODE_LEVEL = "Darkness_DtccMode_Level";
        private const string DARKNESS_DTCCLEVEL_LEVEL = "Darkness_DtccLevel_Level";
        private const string DARKNESS_DTCCBRIGHTNESS_LEVEL = "Darkness_DtccBrightness_Level";
        private const string DARKNESS_DTCCCOLORLEVEL_LEVEL = "Darkness_DtccColorLevel_Level";
        private const string DARKNESS_DTCCSIZE_LEVEL = "Darkness_DtccSize_Level";
        private const string DARKNESS_FRMSYNENABLE_LEVEL = "Darkness_FrmsynEnable_Level";
        private const string DARKNESS_FRMSYNTYPE_LEVEL = "Darkness_FrmsynType_Level";
        private const string DARKNESS_FRMSYNPRECISION_LEVEL = "Darkness_FrmsynPrecision_Level";
        private const string DARKNESS_FRMSYNRANGE_LEVEL = "Darkness_FrmsynRange_Level";
        private const string DARKNESS_FRMSYNDETECTMODE_LEVEL = "Darkness_FrmsynDetectMode_Level";
        private const string DARKNESS_FRMSYNDETECTLEVEL_LEVEL = "Darkness_FrmsynDetectLevel_Level";
        private const string DARKNESS_FRMSYNNOIZELEVEL_LEVEL = "Darkness_FrmsynNoizeLevel_Level";
        #endregion

        /// <summary>
        /// 視認性向上モード定数
        /// </summary>
        public enum EnhancementSelectMode
        {
            /// <summary>
            /// 降雪＆雨
            /// </summary>
            SnowAndRain,
            /// <summary>
            /// 霧
            /// </summary>
            Mist,
            /// <summary>
            /// 逆光/レーン
            /// </summary>
            Backlight,
            /// <summary>
            /// 暗闇
            /// </summary>
            Darkness,
            /// <summary>
            /// ユーザー設定１
            /// </summary>
            EnhancementUser1,
            /// <summary>
            /// ユーザー設定２
            /// </summary>
            EnhancementUser2,
            /// <summary>
            /// ユーザー設定３
            /// </summary>
            EnhancementUser3,
            /// <summary>
            /// ユーザー設定４
            /// </summary>
            EnhancementUser4,
            /// <summary>
            /// ノーマル
            /// </summary>
            NoProcessing,
            // The console's (017) names: fog for the mist template, and the four user settings.
            Fog = Mist, UserSetting1 = EnhancementUser1, UserSetting2 = EnhancementUser2, UserSetting3 = EnhancementUser3, UserSetting4 = EnhancementUser4,
            // The operation tab's (017) short names for the user settings and normal.
            User1 = EnhancementUser1, User2 = EnhancementUser2, User3 = EnhancementUser3, User4 = EnhancementUser4, NoProcess = NoProcessing,
            // The main operation application's (009 MainForm) names: the four user settings its custom
            // button edits, and no setting (the enhancement off).
            ImageEnhancement1 = EnhancementUser1, ImageEnhancement2 = EnhancementUser2, ImageEnhancement3 = EnhancementUser3,
            /// <summary>
            /// Each alias takes the number of the member it equals. The four conditions are 0 to 3,
            /// the user settings 4 to 7 and NoProcessing 8. So EnhancementUser1 is 4 while
            /// EnhancementInfoUserType.User1 is 0, and a select mode cannot be passed as a userNum
            /// without shifting it by 4.
            /// </summary>
            ImageEnhancement4 = EnhancementUser4, NoSetting = NoProcessing,
            // Its large-display edition's (009 MainForm_4K) names of the same four, by what each is kept
            // for (ProcMode): night, automatic (the evening-sun one), snow, fog.
            Night = EnhancementUser1, Auto = EnhancementUser2, Snowy = EnhancementUser3, Foggy = EnhancementUser4,
        }

        /// <summary>
        /// 画質改善の設定番号: the user setting the main operation application's (009 MainForm) enhancement
        /// form edits (VisibilityEnhancementForm's settingUserNum), named by what each is kept for
        /// (night with strong lights, evening sun, rain and snow, fog).
        /// </summary>
        public enum ProcMode
        {
            /// <summary>
            /// Each value is the userNum of one user setting, 0 to 3. A ProcMode cast to int
            /// therefore selects the same slot in GetEnhancementInfoUser and
            /// WriteVisibilityEnhancementData; for example, forRainySnowyDay is 2 and picks User3.
            /// </summary>
            forElectricLight = EnhancementInfoUserType.User1,
            forBrightEveningSun = EnhancementInfoUserType.User2,
            forRainySnowyDay = EnhancementInfoUserType.User3,
            forFog = EnhancementInfoUserType.User4,
        }

        /// <summary>
        /// 画質改善の設定番号 under the large-display main window's (009 MainForm_4K) names: the same user
        /// settings as ProcMode (its night, automatic, snow and fog selections).
        /// </summary>
        public enum VISIBILITY_ENHANCEMENT_DATA_INDEX
        {
            /// <summary>
            /// Same numbers as ProcMode, so ENHANCEMENT_MODE_NIGHT and forElectricLight both select
            /// user setting 0, and ENHANCEMENT_MODE_FOGGY and forFog both select 3.
            /// </summary>
            ENHANCEMENT_MODE_NIGHT = ProcMode.forElectricLight,
            ENHANCEMENT_MODE_AUTO = ProcMode.forBrightEveningSun,
            ENHANCEMENT_MODE_SNOW = ProcMode.forRainySnowyDay,
            ENHANCEMENT_MODE_FOGGY = ProcMode.forFog,
        }

        /// <summary>
        /// ユーザー設定の番号（GetEnhancementInfoUser / SetEnhancementInfoSettingName の userNum：0=ユーザー１）
        /// </summary>
        public enum EnhancementInfoUserType
        {
            /// <summary>
            /// These numbers are the case labels in the switches of WriteVisibilityEnhancementData,
            /// GetEnhancementInfoUser and SetEnhancementInfoSettingName. Any value outside 0 to 3
            /// selects no slot in those methods.
            /// </summary>
            User1 = 0,
            User2 = 1,
            User3 = 2,
            User4 = 3,
        }
        #endregion

        #region フィールド

        // 視認性向上情報保持変数インスタンス
        private static VisibilityEnhancementDataManager _ieDataManager;

        // 製品情報ディレクトリ名
        private static string LORVOLIN_PATH = RegistryMove.FileMoveInstallPass(@"\Lorvolin", @"\i-PRO");
        // アプリケーション設定情報ディレクトリ名
        private const string ASM_PATH = @"\ASM300";
        // 視認性向上設定情報ディレクトリ名
        private const string VISIBILITY_ENHANCEMENT_PATH = @"\VisibilityEnhancement";
        // 視認性向上設定情報ファイル名
        private const string VISIBILITY_ENHANCEMENT_FILE = @"\VisibilityEnhancementUserSetting.xml";

        // ユーザー設定情報保管フォルダ
        private static string _fileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData)
                                        + LORVOLIN_PATH + ASM_PATH + VISIBILITY_ENHANCEMENT_PATH + VISIBILITY_ENHANCEMENT_FILE;

        /// <summary>
        /// 視認性向上設定情報保持リストインスタンス
        /// </summary>
        private SortedList<int, EnhancementInfo> _enhancementInfoSnowAndRainTemplateList = new SortedList<int, EnhancementInfo>();
        // テンプレート情報１～７
        private SortedList<int, EnhancementInfo> _enhancementInfoMistTemplateList = new SortedList<int, EnhancementInfo>();
        // テンプレート情報１～７
        private SortedList<int, EnhancementInfo> _enhancementInfoBacklightTemplateList = new SortedList<int, EnhancementInfo>();
        // テンプレート情報１～７
        private SortedList<int, EnhancementInfo> _enhancementInfoDarknessTemplateList = new SortedList<int, EnhancementInfo>();
        // テンプレート情報１～７

        /// <summary>
        /// 視認性向上ユーザー設定情報保持インスタンス
        /// </summary>
        private VisibilityEnhancementUserSetting _enhancementInfoUserSetting;

        //----------顔検知枠
        private bool _prevSendEnhancementMode = false;
        /// <summary>
        /// This field and the mask fields below are only stored and handed back through the
        /// PrevSend properties. Nothing else in this class reads or changes them, and both points
        /// start at (0,0).
        /// </summary>
        private EnhancementInfo _prevSendEnhancementInfo;
        private bool _prevSendMaskMode;
        private Point _prevSendMaskStartPos;
        private Point _prevSendMaskEndPos;
        //----------顔検知枠

        /// <summary>
        /// 視認性向上設定情報構造体
        /// </summary>
        public struct VisibilityEnhancementUserSetting
        {
            /// <summary>
            /// XmlSerializer writes these four public members to the settings file and reads them
            /// back. Renaming one changes its element name, so a file saved before the rename would
            /// leave that member unfilled when read.
            /// </summary>
            public EnhancementInfo User1;
            public EnhancementInfo User2;
            public EnhancementInfo User3;
            public EnhancementInfo User4;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 視認性向上設定情報インスタンス取得
        /// </summary>
        public static VisibilityEnhancementDataManager Instance
        {
            // The first access runs the private constructor, which reads every template constant
            // and the settings file, and may create that file. Later accesses return the same
            // object.
            get
            {
                // The instance is created once and kept in the static field; nothing in this class
                // clears it, so the templates and settings are loaded only once per process.
                if (_ieDataManager == null)
                {
                    _ieDataManager = new VisibilityEnhancementDataManager();
                }
                return _ieDataManager;
            }
        }

        /// <summary>
        /// 降雪＆雨テンプレートリスト取得
        /// </summary>
        public SortedList<int, EnhancementInfo> EnhancementInfoSnowAndRainTemplateList
        {
            // Returns the list itself rather than a copy, holding keys 1 to 7 as built by
            // SetConstantTemplate. Adding or removing through it changes the shared templates for
            // every caller.
            get { return _enhancementInfoSnowAndRainTemplateList; }
        }
        /// <summary>
        /// 霧テンプレートリスト取得
        /// </summary>
        public SortedList<int, EnhancementInfo> EnhancementInfoMistTemplateList
        {
            // Live mist list with the same 1-to-7 keys as the other template lists.
            get { return _enhancementInfoMistTemplateList; }
        }
        /// <summary>
        /// 逆光テンプレートリスト取得
        /// </summary>
        public SortedList<int, EnhancementInfo> EnhancementInfoBacklightTemplateList
        {
            // Live backlight list, filled by the third loop of SetConstantTemplate.
            get { return _enhancementInfoBacklightTemplateList; }
        }
        /// <summary>
        /// 暗闇テンプレートリスト取得
        /// </summary>
        public SortedList<int, EnhancementInfo> EnhancementInfoDarknessTemplateList
        {
            // Live darkness list, filled by the last loop of SetConstantTemplate.
            get { return _enhancementInfoDarknessTemplateList; }
        }
        /// <summary>
        /// 視認性向上ユーザー設定情報保持インスタンス取得
        /// </summary>
        public EnhancementInfo EnhancementInfoUser1
        {
            // Reads the in-memory settings. These reflect WriteVisibilityEnhancementData and
            // SetEnhancementInfoSettingName at once, even when writing the file failed or has not
            // happened yet.
            get { return _enhancementInfoUserSetting.User1; }
        }
        /// <summary>
        /// 視認性向上ユーザー設定情報保持インスタンス取得
        /// </summary>
        public EnhancementInfo EnhancementInfoUser2
        {
            // Same source as EnhancementInfoUser1, for slot 1.
            get { return _enhancementInfoUserSetting.User2; }
        }
        /// <summary>
        /// 視認性向上ユーザー設定情報保持インスタンス取得
        /// </summary>
        public EnhancementInfo EnhancementInfoUser3
        {
            // Same source as EnhancementInfoUser1, for slot 2.
            get { return _enhancementInfoUserSetting.User3; }
        }
        /// <summary>
        /// 視認性向上ユーザー設定情報保持インスタンス取得
        /// </summary>
        public EnhancementInfo EnhancementInfoUser4
        {
            // Same source as EnhancementInfoUser1, for slot 3.
            get { return _enhancementInfoUserSetting.User4; }
        }

        /// <summary>
        /// Plain storage for callers, starting as false. The class itself never acts on this value.
        /// </summary>
        public bool PrevSendVisibilityEnhancementMode
        {
            get { return _prevSendEnhancementMode; }
            set { _prevSendEnhancementMode = value; }
        }

        public EnhancementInfo PrevSendEnhancementInfo
        {
            get { return _prevSendEnhancementInfo; }
            set { _prevSendEnhancementInfo = value; }
        }

        public bool PrevSendMaskMode
        {
            get { return _prevSendMaskMode; }
            set { _prevSendMaskMode = value; }
        }

        public Point PrevSendMaskStartPos
        {
            get { return _prevSendMaskStartPos; }
            set { _prevSendMaskStartPos = value; }
        }

        public Point PrevSendMaskEndPos
        {
            get { return _prevSendMaskEndPos; }
            set { _prevSendMaskEndPos = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 視認性向上処理データ管理クラスコンストラクタ
        /// </summary>
        private VisibilityEnhancementDataManager()
        {
            // Order matters: ReadVisibilityEnhancementData falls back to
            // _enhancementInfoSnowAndRainTemplateList[4]. The templates must exist first; on an
            // empty list that lookup would throw KeyNotFoundException.
            SetConstantTemplate();
            // Assigned here even though the no-file branch already sets the field. This way the
            // field also receives the fallback from the error path, which never assigns it itself.
            _enhancementInfoUserSetting = ReadVisibilityEnhancementData();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 視認性向上指定データ更新
        /// </summary>
        /// <param name="userNum">ユーザ番号(0～3)</param>
        /// <param name="ei">視認性情報</param>
        /// <returns></returns>
        public bool WriteVisibilityEnhancementData(int userNum, EnhancementInfo ei)
        {
            // ret becomes true only after the file has been fully written. The slot is replaced in
            // memory before the write is attempted, so a false result leaves the new value in
            // memory but not on disk.
            bool ret = false;

            // A userNum outside 0 to 3 replaces no slot but still goes on to write the whole
            // current setting. ReadVisibilityEnhancementData relies on this when it passes 4 just
            // to create the file.
            switch (userNum)
            {
                case 0:

                    _enhancementInfoUserSetting.User1 = ei;

                    break;
                case 1:

                    _enhancementInfoUserSetting.User2 = ei;

                    break;
                case 2:

                    _enhancementInfoUserSetting.User3 = ei;

                    break;
                case 3:

                    _enhancementInfoUserSetting.User4 = ei;

                    break;
            }

            // 視認性向上設定情報保管ファイル作成
            try
            {
                // ディレクトリが存在しない場合は作成
                if (!Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + LORVOLIN_PATH))
                {
                    // Each level of the path is checked and created in turn: application data plus
                    // LORVOLIN_PATH, then ASM300, then VisibilityEnhancement. The last is the
                    // folder that _fileName points into.
                    Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + LORVOLIN_PATH);
                }
                if (!Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + LORVOLIN_PATH + ASM_PATH))
                {
                    Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + LORVOLIN_PATH + ASM_PATH);
                }
                if (!Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + LORVOLIN_PATH + ASM_PATH + VISIBILITY_ENHANCEMENT_PATH))
                {
                    Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + LORVOLIN_PATH + ASM_PATH + VISIBILITY_ENHANCEMENT_PATH);
                }

                // XMLにシリアライズして書き出し(なければ作成)
                XmlSerializer ser = new XmlSerializer(typeof(VisibilityEnhancementUserSetting));
                // FileMode.Create makes a new file or truncates an existing one. Every call
                // therefore stores all four user settings from _enhancementInfoUserSetting, not
                // just the one passed in.
                FileStream fs = new FileStream(_fileName, FileMode.Create);
                ser.Serialize(fs, _enhancementInfoUserSetting);
                fs.Close();

                // Set only after Serialize and Close have both returned without throwing.
                ret = true;
            }
            catch (Exception ex)
            {
                // Any exception from creating folders, opening the file or serializing ends here.
                // It is logged at debug level under "Fw" and the method returns false instead of
                // throwing.
                APLog.Print("Fw", APLog.LogLevel.Debug, "VisibilityEnhancementDataManager.WriteVisibilityEnhancementData() ERROR = " + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 視認性向上設定情報取得
        /// </summary>
        /// <param name="userNum">ユーザー番号{0=ユーザー１}</param>
        /// <returns></returns>
        public EnhancementInfo GetEnhancementInfoUser(int userNum)
        {
            // Returned as built for a userNum outside 0 to 3, so an out-of-range number yields a
            // new default EnhancementInfo rather than an exception.
            EnhancementInfo ret = new EnhancementInfo();

            switch (userNum)
            {
                case 0:
                    ret = _enhancementInfoUserSetting.User1;
                    break;
                case 1:
                    ret = _enhancementInfoUserSetting.User2;
                    break;
                case 2:
                    ret = _enhancementInfoUserSetting.User3;
                    break;
                case 3:
                    ret = _enhancementInfoUserSetting.User4;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 視認性向上設定情報のパラメータ名設定
        /// </summary>
        /// <param name="userNum">ユーザー番号{０=ユーザー１}</param>
        /// <param name="name">設定したいパラメータ名</param>
        public void SetEnhancementInfoSettingName(int userNum, string name)
        {
            // Changes only the name held in memory. The file keeps the old name until
            // WriteVisibilityEnhancementData next runs, and numbers outside 0 to 3 are ignored.
            switch (userNum)
            {
                case 0:
                    _enhancementInfoUserSetting.User1.ParamName = name;
                    break;
                case 1:
                    _enhancementInfoUserSetting.User2.ParamName = name;
                    break;
                case 2:
                    _enhancementInfoUserSetting.User3.ParamName = name;
                    break;
                case 3:
                    _enhancementInfoUserSetting.User4.ParamName = name;
                    break;
            }
        }

        /// <summary>
        /// デバッグログ出力
        /// </summary>
        /// <param name="className">出力したクラス名</param>
        /// <param name="methodName">出力したメソッド名</param>
        /// <param name="ei">出力したい情報</param>
        public void WriteDebugLogForVisibilityEnhancementParam(string className, string methodName, EnhancementInfo ei)
        {
            // Writes four debug lines under className: a header, then one each for the snow, Dtcc
            // and Frmsyn parameters. The Dtcc and Frmsyn lines put IsUse right after their tag
            // with no space, as in "EnhancementInfoDtccIsUse = ", which matters when searching
            // logs.
            APLog.Print(className, APLog.LogLevel.Debug, methodName + " EnhancementInfo");
            APLog.Print(className, APLog.LogLevel.Debug, methodName + " EnhancementInfoSnow " + "IsUse = " + ei.ParamSnow.IsUse.ToString() + ", Mode = " + ei.ParamSnow.Mode.ToString() + ", Level = " + ei.ParamSnow.Level.ToString());
            APLog.Print(className, APLog.LogLevel.Debug, methodName + " EnhancementInfoDtcc" + "IsUse = " + ei.ParamDtcc.IsUse.ToString() + ", Mode = " + ei.ParamDtcc.Mode.ToString()
                                          + ", Level = " + ei.ParamDtcc.Level.ToString() + ", Brightness = " + ei.ParamDtcc.Brightness.ToString()
                                          + ", ColorLevel = " + ei.ParamDtcc.ColorLevel.ToString() + ", Size = " + ei.ParamDtcc.Size.ToString());
            APLog.Print(className, APLog.LogLevel.Debug, methodName + " EnhancementInfoFrmsyn" + "IsUse = " + ei.ParamFrmsyn.IsUse.ToString() + ", Type = " + ei.ParamFrmsyn.Type.ToString()
                                          + ", Precision = " + ei.ParamFrmsyn.Precision.ToString() + ", Range = " + ei.ParamFrmsyn.Range.ToString()
                                          + ", DetectMode = " + ei.ParamFrmsyn.DetectMode.ToString() + ", DetectLevel = " + ei.ParamFrmsyn.DetectLevel.ToString()
                                          + ", NoiseLevel = " + ei.ParamFrmsyn.NoiseLevel.ToString());
        }

        // ********************************************
        // プライベートメソッド
        // ********************************************
        /// <summary>
        /// 視認性向上情報取得
        /// </summary>
        /// <returns></returns>
        private VisibilityEnhancementUserSetting ReadVisibilityEnhancementData()
        {
            // veus is the result on all three paths: the deserialized file, the fallback written
            // to a new file, or the unwritten fallback after an error.
            VisibilityEnhancementUserSetting veus = new VisibilityEnhancementUserSetting();
            try
            {
                // An existing file's content is used as it stands, with no comparison against the
                // templates. A file that cannot be opened or parsed throws and lands in the catch.
                if (File.Exists(_fileName))
                {
                    XmlSerializer ns = new XmlSerializer(typeof(VisibilityEnhancementUserSetting));
                    FileStream fss = new FileStream(_fileName, FileMode.Open);
                    // The cast expects the root type that WriteVisibilityEnhancementData
                    // serialized, so the file must hold a VisibilityEnhancementUserSetting.
                    veus = (VisibilityEnhancementUserSetting)ns.Deserialize(fss);
                    fss.Close();
                }
                else
                {
                    // No file yet, so every user starts as snow-and-rain template 4. On a fresh
                    // start, User1 through User4 all hold the values read from the
                    // SnowAndRain_*_Level4 constants.
                    veus.User1 = _enhancementInfoSnowAndRainTemplateList[4];
                    veus.User2 = _enhancementInfoSnowAndRainTemplateList[4];
                    veus.User3 = _enhancementInfoSnowAndRainTemplateList[4];
                    veus.User4 = _enhancementInfoSnowAndRainTemplateList[4];
                    // Set before writing because WriteVisibilityEnhancementData serializes
                    // _enhancementInfoUserSetting, not its argument. Without this step the new
                    // file would hold the default, empty struct.
                    _enhancementInfoUserSetting = veus;
                    // 4 matches no case in the write method's switch, so no slot is replaced and
                    // the call only creates the folders and the file. Its false result on failure
                    // is not checked, and that method logs the failure itself.
                    WriteVisibilityEnhancementData(4, veus.User1);
                }
            }
            catch (Exception ex)
            {
                // Reached when reading or deserializing the existing file fails. The four users
                // fall back to template 4 in memory only; the file is left as it was, so the next
                // start reads it again.
                APLog.Print("Fw", APLog.LogLevel.Debug, "VisibilityEnhancementDataManager() ERROR = " + ex.Message);
                veus.User1 = _enhancementInfoSnowAndRainTemplateList[4];
                veus.User2 = _enhancementInfoSnowAndRainTemplateList[4];
                veus.User3 = _enhancementInfoSnowAndRainTemplateList[4];
                veus.User4 = _enhancementInfoSnowAndRainTemplateList[4];
            }

            return veus;
        }

        /// <summary>
        /// テンプレート定数データ設定
        /// </summary>
        private void SetConstantTemplate()
        {
            // 降雪＆雨
            EnhancementInfo ei = new EnhancementInfo();
            // Builds templates 1 to 7 for each condition by appending i to every key prefix. For
            // example, pass 5 of this loop reads SnowAndRain_DtccLevel_Level5 into ParamDtcc.Level
            // of the entry stored under key 5.
            for (int i = 1; i <= 7; i++)
            {
                // One ei variable serves all 28 entries, and only its three parameter parts get
                // new objects on each pass. The rest of ei, ParamName included, is never set in
                // this method.
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                ei.ParamSnow.IsUse = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_SNOWENABLE_LEVEL + i.ToString());
                ei.ParamSnow.Mode = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_SNOWMODE_LEVEL + i.ToString());
                ei.ParamSnow.Level = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_SNOWLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.IsUse = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_DTCCENABLE_LEVEL + i.ToString());
                ei.ParamDtcc.Mode = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_DTCCMODE_LEVEL + i.ToString());
                ei.ParamDtcc.Level = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_DTCCLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.Brightness = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_DTCCBRIGHTNESS_LEVEL + i.ToString());
                ei.ParamDtcc.ColorLevel = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_DTCCCOLORLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.Size = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_DTCCSIZE_LEVEL + i.ToString());
                ei.ParamFrmsyn.IsUse = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_FRMSYNENABLE_LEVEL + i.ToString());
                ei.ParamFrmsyn.Type = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_FRMSYNTYPE_LEVEL + i.ToString());
                ei.ParamFrmsyn.Precision = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_FRMSYNPRECISION_LEVEL + i.ToString());
                ei.ParamFrmsyn.Range = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_FRMSYNRANGE_LEVEL + i.ToString());
                ei.ParamFrmsyn.DetectMode = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_FRMSYNDETECTMODE_LEVEL + i.ToString());
                ei.ParamFrmsyn.DetectLevel = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_FRMSYNDETECTLEVEL_LEVEL + i.ToString());
                ei.ParamFrmsyn.NoiseLevel = ConstantManager.Instance.GetAsInt(SNOWANDRAIN_FRMSYNNOIZELEVEL_LEVEL + i.ToString());

                // SortedList.Add throws on a duplicate key, so this method may fill each list only
                // once. The constructor is its only caller in this class.
                _enhancementInfoSnowAndRainTemplateList.Add(i, ei);
            }

            // 霧
            for (int i = 1; i <= 7; i++)
            {
                // Same key scheme with the Mist_ prefixes, reusing the ei declared before the
                // snow-and-rain loop.
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                ei.ParamSnow.IsUse = ConstantManager.Instance.GetAsInt(MIST_SNOWENABLE_LEVEL + i.ToString());
                ei.ParamSnow.Mode = ConstantManager.Instance.GetAsInt(MIST_SNOWMODE_LEVEL + i.ToString());
                ei.ParamSnow.Level = ConstantManager.Instance.GetAsInt(MIST_SNOWLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.IsUse = ConstantManager.Instance.GetAsInt(MIST_DTCCENABLE_LEVEL + i.ToString());
                ei.ParamDtcc.Mode = ConstantManager.Instance.GetAsInt(MIST_DTCCMODE_LEVEL + i.ToString());
                ei.ParamDtcc.Level = ConstantManager.Instance.GetAsInt(MIST_DTCCLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.Brightness = ConstantManager.Instance.GetAsInt(MIST_DTCCBRIGHTNESS_LEVEL + i.ToString());
                ei.ParamDtcc.ColorLevel = ConstantManager.Instance.GetAsInt(MIST_DTCCCOLORLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.Size = ConstantManager.Instance.GetAsInt(MIST_DTCCSIZE_LEVEL + i.ToString());
                ei.ParamFrmsyn.IsUse = ConstantManager.Instance.GetAsInt(MIST_FRMSYNENABLE_LEVEL + i.ToString());
                ei.ParamFrmsyn.Type = ConstantManager.Instance.GetAsInt(MIST_FRMSYNTYPE_LEVEL + i.ToString());
                ei.ParamFrmsyn.Precision = ConstantManager.Instance.GetAsInt(MIST_FRMSYNPRECISION_LEVEL + i.ToString());
                ei.ParamFrmsyn.Range = ConstantManager.Instance.GetAsInt(MIST_FRMSYNRANGE_LEVEL + i.ToString());
                ei.ParamFrmsyn.DetectMode = ConstantManager.Instance.GetAsInt(MIST_FRMSYNDETECTMODE_LEVEL + i.ToString());
                ei.ParamFrmsyn.DetectLevel = ConstantManager.Instance.GetAsInt(MIST_FRMSYNDETECTLEVEL_LEVEL + i.ToString());
                ei.ParamFrmsyn.NoiseLevel = ConstantManager.Instance.GetAsInt(MIST_FRMSYNNOIZELEVEL_LEVEL + i.ToString());

                // Mist templates go under keys 1 to 7 of their own list, numbered like the
                // snow-and-rain ones.
                _enhancementInfoMistTemplateList.Add(i, ei);
            }

            // 逆光/レーン
            for (int i = 1; i <= 7; i++)
            {
                // Same key scheme with the Backlight_ prefixes.
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                ei.ParamSnow.IsUse = ConstantManager.Instance.GetAsInt(BACKLIGHT_SNOWENABLE_LEVEL + i.ToString());
                ei.ParamSnow.Mode = ConstantManager.Instance.GetAsInt(BACKLIGHT_SNOWMODE_LEVEL + i.ToString());
                ei.ParamSnow.Level = ConstantManager.Instance.GetAsInt(BACKLIGHT_SNOWLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.IsUse = ConstantManager.Instance.GetAsInt(BACKLIGHT_DTCCENABLE_LEVEL + i.ToString());
                ei.ParamDtcc.Mode = ConstantManager.Instance.GetAsInt(BACKLIGHT_DTCCMODE_LEVEL + i.ToString());
                ei.ParamDtcc.Level = ConstantManager.Instance.GetAsInt(BACKLIGHT_DTCCLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.Brightness = ConstantManager.Instance.GetAsInt(BACKLIGHT_DTCCBRIGHTNESS_LEVEL + i.ToString());
                ei.ParamDtcc.ColorLevel = ConstantManager.Instance.GetAsInt(BACKLIGHT_DTCCCOLORLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.Size = ConstantManager.Instance.GetAsInt(BACKLIGHT_DTCCSIZE_LEVEL + i.ToString());
                ei.ParamFrmsyn.IsUse = ConstantManager.Instance.GetAsInt(BACKLIGHT_FRMSYNENABLE_LEVEL + i.ToString());
                ei.ParamFrmsyn.Type = ConstantManager.Instance.GetAsInt(BACKLIGHT_FRMSYNTYPE_LEVEL + i.ToString());
                ei.ParamFrmsyn.Precision = ConstantManager.Instance.GetAsInt(BACKLIGHT_FRMSYNPRECISION_LEVEL + i.ToString());
                ei.ParamFrmsyn.Range = ConstantManager.Instance.GetAsInt(BACKLIGHT_FRMSYNRANGE_LEVEL + i.ToString());
                ei.ParamFrmsyn.DetectMode = ConstantManager.Instance.GetAsInt(BACKLIGHT_FRMSYNDETECTMODE_LEVEL + i.ToString());
                ei.ParamFrmsyn.DetectLevel = ConstantManager.Instance.GetAsInt(BACKLIGHT_FRMSYNDETECTLEVEL_LEVEL + i.ToString());
                ei.ParamFrmsyn.NoiseLevel = ConstantManager.Instance.GetAsInt(BACKLIGHT_FRMSYNNOIZELEVEL_LEVEL + i.ToString());

                _enhancementInfoBacklightTemplateList.Add(i, ei);
            }

            // 暗闇
            for (int i = 1; i <= 7; i++)
            {
                // Same key scheme with the Darkness_ prefixes, the last of the four conditions.
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                ei.ParamSnow.IsUse = ConstantManager.Instance.GetAsInt(DARKNESS_SNOWENABLE_LEVEL + i.ToString());
                ei.ParamSnow.Mode = ConstantManager.Instance.GetAsInt(DARKNESS_SNOWMODE_LEVEL + i.ToString());
                ei.ParamSnow.Level = ConstantManager.Instance.GetAsInt(DARKNESS_SNOWLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.IsUse = ConstantManager.Instance.GetAsInt(DARKNESS_DTCCENABLE_LEVEL + i.ToString());
                ei.ParamDtcc.Mode = ConstantManager.Instance.GetAsInt(DARKNESS_DTCCMODE_LEVEL + i.ToString());
                ei.ParamDtcc.Level = ConstantManager.Instance.GetAsInt(DARKNESS_DTCCLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.Brightness = ConstantManager.Instance.GetAsInt(DARKNESS_DTCCBRIGHTNESS_LEVEL + i.ToString());
                ei.ParamDtcc.ColorLevel = ConstantManager.Instance.GetAsInt(DARKNESS_DTCCCOLORLEVEL_LEVEL + i.ToString());
                ei.ParamDtcc.Size = ConstantManager.Instance.GetAsInt(DARKNESS_DTCCSIZE_LEVEL + i.ToString());
                ei.ParamFrmsyn.IsUse = ConstantManager.Instance.GetAsInt(DARKNESS_FRMSYNENABLE_LEVEL + i.ToString());
                ei.ParamFrmsyn.Type = ConstantManager.Instance.GetAsInt(DARKNESS_FRMSYNTYPE_LEVEL + i.ToString());
                ei.ParamFrmsyn.Precision = ConstantManager.Instance.GetAsInt(DARKNESS_FRMSYNPRECISION_LEVEL + i.ToString());
                ei.ParamFrmsyn.Range = ConstantManager.Instance.GetAsInt(DARKNESS_FRMSYNRANGE_LEVEL + i.ToString());
                ei.ParamFrmsyn.DetectMode = ConstantManager.Instance.GetAsInt(DARKNESS_FRMSYNDETECTMODE_LEVEL + i.ToString());
                ei.ParamFrmsyn.DetectLevel = ConstantManager.Instance.GetAsInt(DARKNESS_FRMSYNDETECTLEVEL_LEVEL + i.ToString());
                ei.ParamFrmsyn.NoiseLevel = ConstantManager.Instance.GetAsInt(DARKNESS_FRMSYNNOIZELEVEL_LEVEL + i.ToString());

                // Afterwards each of the four lists holds keys 1 to 7. Key 4 of the snow-and-rain
                // list is the one ReadVisibilityEnhancementData falls back on.
                _enhancementInfoDarknessTemplateList.Add(i, ei);
            }
        }
        #endregion
    }
}
