/*
 * Runs a modal editor for the settings file of an NV300 or NV250 recorder. CreateController reads
 * the model from the version string's prefix and the file layout from the whole string, then
 * returns a V10x or V12x controller, or null for anything it does not recognise. The caller must
 * then call Initialize, which builds the model, loads the editor colors, creates the views and
 * picks the property and data file classes for that model and version. ShowDialog then loads the
 * input file, opens the dialog on menu page 0 and writes the output file unless the user declined
 * to save. Tab controls are only registered at first and are created one at a time by MakeTabPage;
 * every menu or tab switch first checks the page being left and writes it into the one shared
 * properties object that later pages are built from.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// コントローラのクラス
    /// </summary>
    public class PropEditorNVMainController
    {
        #region 列挙体
        /// <summary>ページID</summary>
        protected enum TabPageID
        {
            /// <summary>
            /// Zero is not a page. The registered pages use 1 to 25, and each value serves both as
            /// the key in _propTabData and as the ID stored in its PropTabPage, so no two members
            /// may share a value.
            /// </summary>
            Dummy = 0,
            PageTimeDispView = 1,
            PageTimeSummerView = 2,
            PageLanguageView = 3,
            PageCamEntryView = 4,
            PageScheSchedule1View = 5,
            PageScheSchedule2View = 6,
            /// <summary>
            /// Schedule pages 3 and 4 belong only to the page sets of versions up to 1.2x.
            /// </summary>
            PageScheSchedule3View = 7, //V12x以内
            PageScheSchedule4View = 8, //V12x以内
            PageScheRecordingSettingView = 9,
            PageEventSetupView = 10,
            PageEventTrmAlmView = 11,
            PageEventSiteAlmView = 12,
            PageEventCmdAlmView = 13,
            PageEventFaceAlmView = 14,
            /// <summary>
            /// This page has its own ID but reuses the face alarm builder and tab text of
            /// PageEventFaceAlmView; only the control type that CreateTabPage records is different.
            /// </summary>
            PageEventFaceAlmNv2View = 15,
            PageEventAdvancedView = 16,
            PageNetworkBaseView = 17,
            PageNetworkDDNSView = 18,
            PageNetworkMailView = 19,
            PageNetworkAlmView = 20,
            PageNetworkNTPView = 21,
            PageUserBaseView = 22,
            PageUserEntryView = 23,
            PageUserAdminSetupView = 24,
            PageSystemManageView = 25,
        }

        /// <summary>文字列ID</summary>
        protected enum WordIds
        {
            /// <summary>
            /// Each value is a word ID that is cast to int and passed to the model's GetWord to get
            /// display text; the numbers are lookup keys, not positions.
            /// </summary>
            Dummy = 0,

            /// <summary>
            /// Several word IDs are shared on purpose: Menu_Record and Tab_Recode_Recode are both
            /// 4000133, and Tab_Network_Basic and Tab_Usermng_Basic are both 4000358, so casting an
            /// ID back to this enum may give either name.
            /// </summary>
            Menu_Time       = 4000001,                              //1526、4000001、時間設定
            Menu_Camera     = 4000002,                              //1527、4000002、カメラ接続設定
            Menu_Record     = 4000133,                              //1528、4000133、録画設定　　
            Menu_Event      = 4000134,                              //1529、4000134、イベント設定
            Menu_Monitor    = 4000004,                              //1530、4000004、モニタ設定
            Menu_Network    = 4000005,                              //1531、4000005、ネットワーク接続設定
            Menu_Usermng    = 4000006,                              //1532、4000006、ユーザー管理・認証設定
            Menu_Maintenance = 4000007,                             //1533、4000007、システムメンテナンス
            Menu_HDDmng     = 4000008,                              //1534、4000008、ＨＤＤ管理
            Menu_Extension    = 4000009,                            //1535、4000009、拡張機能設定



            Tab_Time_TIme                   = 4000012,              //1537、4000012、時間設定画面－時間(ﾀﾌﾞ)
            Tab_Time_SummerTime             = 4000026,              //1538、4000026、時間設定画面－夏時間(ﾀﾌﾞ)
            Tab_Time_Language               = 4000013,              //1539、4000013、時間設定画面－言語(ﾀﾌﾞ)

            Tab_Camera_Entry                = 4000038,              //1540、4000038、カメラ登録

            Tab_Recode_Schedule1            = 4200056,              //2421、4200056、スケジュール設定画面－設定項目１－スケジュール設定１
            Tab_Recode_Schedule2            = 4200057,              //2421、4200057、スケジュール設定画面－設定項目１－スケジュール設定２
            Tab_Recode_Schedule3            = 6040209,              //1631、6040209、スケジュール設定３
            Tab_Recode_Schedule4            = 6040210,              //1632、6040210、スケジュール設定４

            Tab_Recode_Recode               = 4000133,              //1541、4000133、録画設定－録画設定
            /// <summary>
            /// Tab_Recode_Event also shares its word ID 4000134 with Menu_Event, so both show the
            /// same text.
            /// </summary>
            Tab_Recode_Event                = 4000134,              //1542、4000134、録画設定－イベント
            Tab_Recode_TerminalAlarm        = 4000199,              //1543、4000199、録画設定－負荷警報
            Tab_Recode_CameraSiteAlarm      = 4000200,              //1544、4000200、録画設定－カメラサイト警報
            Tab_Recode_CommandAlarm         = 4000201,              //1545、4000201、録画設定－コマンド警報
            Tab_Recode_FaceMatchingAlarm    = 4000202,              //1546、4000202、録画設定－顔画像検出警報
            Tab_Recode_Setting              = 4000135,              //1546、4000135、録画設定－詳細設定

            Tab_Monitor_Main                = 4000325,              //1547、4000325、モニタ設定－メインモニタ
            Tab_Monitor_Sub                 = 4200034,              //1548、4200034、モニタ設定－サブモニタ
            /// <summary>
            /// Tab_Monitor_Setting shares 4000135 with Tab_Recode_Setting, so the advanced event
            /// tab and this one show the same word.
            /// </summary>
            Tab_Monitor_Setting             = 4000135,              //1549、4000135、モニタ設定－詳細設定

            Tab_Network_Basic               = 4000358,              //1546、4000358、ネットワーク設定－基本設定
            Tab_Network_DDNS                = 2272001,              //1547、2272001、ネットワーク設定－ＤＤＮＳ設定
            Tab_Network_Mail                = 4000359,              //1548、4000359、ネットワーク設定－メール設定
            Tab_Network_Alarm               = 4000398,              //1549、4000398、ネットワーク設定－システム障害警報設定
            Tab_Network_NTP                 = 4000361,              //1550、4000361、ネットワーク設定－NTP

            Tab_Usermng_Basic               = 4000358,              //1551、4000358、ユーザー管理・認証設定－基本認証設定
            Tab_Usermng_User                = 4000443,              //1552、4000443、ユーザー管理・認証設定－ユーザー管理
            Tab_Usermng_Admin               = 4000444,              //1553、4000444、ユーザー管理・認証設定－管理者認証設定

            Tab_Maint_SysInfo               = 4000491,              //1554、4000491、システムメンテナンス情報表示
            Tab_Maint_HDDInfo               = 4000492,              //1555、4000492、HDD情報表示
            Tab_Maint_Sysmng                = 4000493,              //1556、4000493、システムメンテナンス情報表示

            Tab_Extension_BI                = 4000302,              //1557、4000302、拡張機能設定

            //決まっているもののみ
            TimeDisp_DateFormat             = 2212001,              //21件、2212001、時間設定画面－時間－日付形式
            TimeDisp_TimeFormat             = 2212002,              //21件、2212002、時間設定画面－時間－時刻形式
            TimeDisp_TimeZone               = 2212003,              //21件、2212003、時間設定画面－国表示地域
            TimeDisp_SummerTime             = 2212006,              //19件、2212006、時間設定画面－夏時間－夏時間
            TimeDisp_SummerTimeList         = 2212007,              //19件、2212007、時間設定画面－夏時間－開始日と終了日
            TimeDisp_AutoAdjustTime         = 2212004,              //21件、2212004、時間設定画面－時間－時刻を自動合わ
        }
        #endregion
        #region スタティック関数
        /// <summary>
        /// バージョンによって、インスタンスの作成
        /// </summary>
        /// <param name="version">バージョン</param>
        /// <returns></returns>
        public static PropEditorNVMainController CreateController(Define.NvRecVersion version)
        {
            // This overload builds nothing and always returns null; CreateController(string,
            // ActionMode) is the one that selects a subclass.
            PropEditorNVMainController controller = null;

            return controller;
        }

        /// <summary>
        /// バージョンによって、インスタンスの作成
        /// </summary>
        /// <param name="version">バージョン</param>
        /// <returns></returns>
        public static PropEditorNVMainController CreateController(string version, Define.ActionMode actionMode)
        {
            // Every early return below hands back this null, so a caller must check the result
            // before calling Initialize or ShowDialog on it.
            PropEditorNVMainController controller = null;
            Define.NvRecType recType;
            Define.NvRecVersion recVersion;
            string str = string.Empty;
            string resetBinPath = string.Empty;

            //NV300, NV250
            str = version.Substring(0, 3);
            // The model comes from the first three characters of the version string, compared with
            // Define.ModelKeyNV300 and Define.ModelKeyNV250. A string shorter than three
            // characters makes Substring throw, a null string throws as well, and any other prefix
            // returns null before the version is parsed.
            if (str == Define.ModelKeyNV300)
            {
                recType = Define.NvRecType.NV300;
            }
            else if (str == Define.ModelKeyNV250)
            {
                recType = Define.NvRecType.NV250;
            }
            else
            {
                // An unknown model prefix ends here, so the full version string is never parsed
                // for it.
                return controller;
            }

            //バージョン
            try
            {
                // The whole version string must match an NvRecVersion member name exactly, case
                // included; any other string makes Enum.Parse throw, and the method then returns
                // null.
                recVersion = (Define.NvRecVersion)Enum.Parse(typeof(Define.NvRecVersion), version);
            }
            catch (Exception)
            {
                return controller;
            }

            //NV%%Latestの場合は、内部バイナリデータを取る
            if (recVersion == Define.NvRecVersion.Nv3VLatest)
            {
                // A "Latest" version is edited as the newest concrete layout, and the bundled
                // default file for the model and region becomes the input, so the editor opens on
                // factory values instead of a recorder's file.
                recVersion = Define.NvRecVersion.Nv3V170;
                // GetLatestBinFile gives only a file name chosen by model and region; it is joined
                // to the shared data folder here.
                resetBinPath = Path.Combine(AcCommon.SharedInstance.DataPath, GetLatestBinFile(recType));
            }

            //NV%%Latestの場合は、内部バイナリデータを取る
            if (recVersion == Define.NvRecVersion.Nv2VLatest)
            {
                // Nv2VLatest is treated the same way as Nv3VLatest: the same concrete version and
                // the same bundled file for the model and region.
                recVersion = Define.NvRecVersion.Nv3V170;
                resetBinPath = Path.Combine(AcCommon.SharedInstance.DataPath, GetLatestBinFile(recType));
            }

            //機種に寄って、必要VIEWが不一致の為、分けて対応ことにする
            if (!PropEditorNVMainModel.Is_120AndOver(recType, recVersion))
            {
                // The controller class is chosen by Is_120AndOver for this model and version:
                // false gives the V10x controller, true gives the V12x controller. The two classes
                // set up different menus and tab pages for the same base behavior.
                controller = new PropEditorNVMainControllerV10x(recType, recVersion, actionMode);
            }
            else
            {
                controller = new PropEditorNVMainControllerV12x(recType, recVersion, actionMode);
            }

            // This is empty unless a Latest version was given; the caller can still supply a path
            // later through InputBinPath or OutPutBinPath.
            controller.InputBinPath = resetBinPath;

            // The returned controller has only its fields and paths set; Initialize must run
            // before ShowDialog, because the model, views and property objects are all created
            // there.
            return controller;
        }

        /// <summary>
        /// リセット用のバイナリを取る
        /// </summary>
        /// <param name="recType"></param>
        /// <returns></returns>
        private static string GetLatestBinFile(Define.NvRecType recType)
        {
            string str = string.Empty;

            // Any model other than NV300 takes the NV250 file name, though CreateController only
            // calls this with NV300 or NV250.
            if (recType == Define.NvRecType.NV300)
            {
                str = Define.LatestBinNV300;
            }
            else
            {
                str = Define.LatestBinNV250;
            }

            // A region not listed here leaves the format string unfilled, so the path would still
            // contain "{0}" and would not name a bundled file.
            switch (AcCommon.SharedInstance.CountryDestinationType)
            {
                case AcCommon.SystemAdmin.CountryDestinationTypes.JAPAN:
                    // For example, with the JAPAN region the chosen file name gets "J" in place of
                    // its {0} slot, and with CHINA it gets the two letters "CH".
                    str = string.Format(str, "J");
                    break;
                case AcCommon.SystemAdmin.CountryDestinationTypes.PAL:
                    str = string.Format(str, "P");
                    break;
                case AcCommon.SystemAdmin.CountryDestinationTypes.NTSC:
                    str = string.Format(str, "G");
                    break;
                case AcCommon.SystemAdmin.CountryDestinationTypes.CHINA:
                    str = string.Format(str, "CH");
                    break;
            }
            // Only a file name is returned; CreateController combines it with
            // AcCommon.SharedInstance.DataPath.
            return str;
        }
        #endregion

        /// <summary>
        /// ReadColorXml looks for this file in AcCommon.SharedInstance.DataPath, not in the folder
        /// of the file being edited.
        /// </summary>
        public const string XML_PROPEDITORCOLOR_FILENAME = "EditorColor.xml";        //ユーザ環境の設定情報が格納されるファイル名
        //XMLセクション情報
        private const string XmlTagColor                    = "Color";
        /// <summary>
        /// Each tag is read as a child of the Color element, with the path built as "Color/" plus
        /// the tag, for example "Color/DispModelColor".
        /// </summary>
        private const string XmlTagColorDispModelColor      = "DispModelColor";
        private const string XmlTagColorMenuBaseColor       = "MenuBaseColor";
        private const string XmlTagColorSelectMenuColor     = "SelectMenuColor";
        private const string XmlTagColorNoSelectMenuColor   = "NoSelectMenuColor";
        private const string XmlTagColorBackgroundColor     = "BackgroundColor";
        private const string XmlTagColorBaseColor           = "BaseColor";
        private const string XmlTagColorTitleColor          = "TitleColor";
        private const string XmlTagColorSettingColor        = "SettingColor";

        #region プロパティ
        /// <summary>動作モード</summary>
        public Define.ActionMode ActionMode { get; set; }

        /// <summary>地域設定</summary>
        public int Destination { get; set; }

        /// <summary>入力バイナリ</summary>
        public string InputBinPath { get; set; }

        /// <summary>出力バイナリ</summary>
        public string OutPutBinPath
        {
            get { return _outPutBinPath; }
            set
            {
                // The output path is stored first; when no input path has been set, it becomes the
                // input too, so an ordinary edit reads and writes the same file.
                _outPutBinPath = value;

                // InputBinPath must already be non-null here; the constructor sets it to an empty
                // string before it first assigns OutPutBinPath.
                if (InputBinPath.Length <= 0)
                {
                    InputBinPath = value;
                }
            }
        }
        /// <summary>
        /// Backing field for OutPutBinPath. Within this class it is written only through the
        /// setter, so the rule that an empty input path follows the output path runs on every
        /// assignment.
        /// </summary>
        private string _outPutBinPath;


        #endregion


        #region Variables

        /// <summary>機種種別</summary>
        protected Define.NvRecType _recType;
        /// <summary>機種バージョン</summary>
        protected Define.NvRecVersion _recVersion;

        /// <summary>レコーダプロパティ</summary>
        protected RecProperties _recProp;
        /// <summary>データファイルコントローラ</summary>
        protected DataFileCtrl _dataFileCtrl;

        /// <summary>モデルクラス</summary>
        protected PropEditorNVMainModel _recorderSetMainModel;

        /// <summary>メインビュー</summary>
        protected PropEditorNVMainView _recorderSetMainView;

        /// <summary>左メニュービュー</summary>
        protected MenuSetupGroupView _menuSetupGroupView;

        /// <summary>右設定ビュー</summary>
        protected SetupMainView _setupMainView;

        /// <summary>モデルバージョンビュー</summary>
        protected MenuDispVerView _menuDispVerView;

        /// <summary>メニュー選択INDEX</summary>
        protected int _currentMenuIndex;

        /// <summary>続行フラグ</summary>
        protected bool _isCancel;

        /// <summary>メニューID変換テーブル</summary>
        protected Dictionary<int, int> _menuIDMapDic;

        /// <summary>ページデータ</summary>
        protected Dictionary<int, PropTabPage> _propTabData;

        /// <summary>カメラ登録ビュー</summary>
        protected PageCameraRegistView _pageCameraRegistView;

        /// <summary>録画設定ビュー</summary>
        protected PageRecordingSettingView _pageRecordingSettingView;

        /// <summary>
        /// Builds the data set for one page from the current recorder properties; each tab page
        /// stores one of these, and it is called again whenever the page is rebuilt.
        /// </summary>
        public delegate PageDataDS delegatePageDataDsCreate(RecProperties recProp);

        /// <summary>
        /// Describes one tab page without building it: MakeDS fills the page's data from the
        /// recorder properties, and PageType is created by reflection only when the tab is shown.
        /// </summary>
        protected class PropTabPage
        {
            /// <summary>
            /// Usually a method group on the model, such as GetPageData_PageTimeDispView, bound to
            /// that one model instance. MakeTabPage and TabChanged call it with the current
            /// _recProp each time the page is filled.
            /// </summary>
            public delegatePageDataDsCreate MakeDS { get; set; }

            /// <summary>
            /// Holds the same TabPageID value that is used as this entry's key in _propTabData.
            /// </summary>
            public int ID { get; set; }
            /// <summary>
            /// Null until MakeTabPage creates the control for this entry; each later MakeTabPage
            /// call for the same ID replaces it with the newer control. TabChanged compares against
            /// it to find the builder for the page being shown.
            /// </summary>
            public PageBaseView PageView { get; set; }
            public string TabText { get; set; }
            /// <summary>
            /// Several entries may hold the same type: all four schedule pages register
            /// ScheduleCtrl, and only their builders and tab texts set them apart.
            /// </summary>
            public Type PageType { get; set; }

            public PropTabPage()
            {
                // A null builder would throw when MakeTabPage calls it; every case in
                // CreateTabPage sets one before adding the entry.
                MakeDS = null;
                // An ID of -1 marks an entry that has not been registered; registered entries use
                // TabPageID values, which start at 1.
                ID = -1;
                PageView = null;
                TabText = string.Empty;
                PageType = null;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PropEditorNVMainController(Define.NvRecType recType, Define.NvRecVersion recVersion, Define.ActionMode actionMode)
        {
            // Only plain fields are set here. The model, the views, _recProp, _dataFileCtrl and
            // _propTabData stay null until Initialize runs.
            ActionMode = actionMode;
            // Menu index 0 is the page ShowDialog builds first, so a click on menu 0 at startup
            // does not rebuild it.
            _currentMenuIndex = 0;
            // _isCancel becomes true only when the user answers No to the save question, and
            // ShowDialog then skips writing the output file.
            _isCancel = false;
            _recType = recType;
            _recVersion = recVersion;
            // This must run before the OutPutBinPath assignment below, because that setter reads
            // InputBinPath.Length.
            InputBinPath = string.Empty;
            OutPutBinPath = string.Empty;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public virtual void Initialize()
        {
            // ページデータ
            _propTabData = new Dictionary<int, PropTabPage>();

            //モデル
            _recorderSetMainModel = new PropEditorNVMainModel();
            // The model gets the same type and version as the controller, so its words, page data
            // and checks match the controller's choice of property and file classes.
            _recorderSetMainModel.RecType = _recType;
            _recorderSetMainModel.RecVersion = _recVersion;
            // The camera data must load before any camera page is built; the model-change handler
            // looks up supported cameras in it.
            _recorderSetMainModel.LoadCamData();

            //色の読込
            ReadColorXml();

            //ビュー
            _recorderSetMainView = new PropEditorNVMainView();
            _menuDispVerView = new MenuDispVerView();
            _menuSetupGroupView = new MenuSetupGroupView();
            _setupMainView = new SetupMainView();

            // The main view hosts the three child views, while the controller keeps its own
            // references to set the model name, the menu words and the tabs directly.
            _recorderSetMainView.SetModelView(_menuDispVerView);
            _recorderSetMainView.SetMenuView(_menuSetupGroupView);
            _recorderSetMainView.SetSetupView(_setupMainView);


            //プロパティ、データファイル
            CreateNewRecProperties(ref _recProp);
            // The data file controller is picked from the same model and version as the properties
            // created on the line before; LoadBinFile and SaveBinFile later pass _recProp to it.
            // CreateNewRecProperties also sets the static Define.RecCamNum, Define.RecFaceNum and
            // Define.IsEnhancedSecurity values here.
            CreateNewDataFileCtrl(ref _dataFileCtrl);

            //左メニューの表示項目名
            _menuSetupGroupView.SetMenuWord(GetDispMenuWord());


            //イベント
            _recorderSetMainView.PropEditorNVMainViewEvent += ViewNotificationEvent;
            // One handler serves the main view and the settings view; the camera and recording
            // detail editors made in CreateTabPage are attached to the same handler there.
            _setupMainView.SetupMainViewEvent += ViewNotificationEvent;
            // Menu clicks go to ClickMenuEvent, which checks and saves the page being left before
            // it switches menus.
            _menuSetupGroupView.ClickMenuEvent += ClickMenuEvent;
        }

        /// <summary>
        /// Each of the eight colors is stored in the XML file as "R,G,B" decimal text, for example
        /// "64,64,64". A missing file keeps every default color.
        /// </summary>
        private void ReadColorXml()
        {
            XmlDoc xmlDoc = new XmlDoc();

            // Whenever Load returns false, the method returns before any color setting is touched.
            if (!xmlDoc.Load(Path.Combine(AcCommon.SharedInstance.DataPath, XML_PROPEDITORCOLOR_FILENAME)))
            {
                return;
            }

            // One bad entry ends the loop: colors read before it stay applied, and the rest keep
            // their defaults. Fewer than three parts throws an index exception, a non-number
            // throws a format exception, and a value outside 0 to 255 makes FromArgb throw; the
            // empty catch absorbs all of these.
            try
            {
                string str = string.Empty;

                // The same str is reused for every tag, so a tag that GetText does not fill may
                // leave the previous color's text in it.
                xmlDoc.GetText(XmlTagColor + "/" + XmlTagColorDispModelColor, ref str);
                // For example "64,64,64" splits into three parts and gives red, green and blue of
                // 64 each with full alpha. Parts past the third are ignored, so "1,2,3,4" reads as
                // red 1, green 2, blue 3, and Int32.Parse accepts spaces around each number.
                string[] tempArray = str.Split(',');
                // The colors are written to Properties.Settings.Default in memory; this method
                // does not call Save on those settings.
                Properties.Settings.Default.ConfigArea_Menu_DispModelColor =
                            System.Drawing.Color.FromArgb(Int32.Parse(tempArray[0]), Int32.Parse(tempArray[1]), Int32.Parse(tempArray[2]));

                xmlDoc.GetText(XmlTagColor + "/" + XmlTagColorMenuBaseColor, ref str);
                tempArray = str.Split(',');
                Properties.Settings.Default.ConfigArea_Menu_BackColor =
                            System.Drawing.Color.FromArgb(Int32.Parse(tempArray[0]), Int32.Parse(tempArray[1]), Int32.Parse(tempArray[2]));

                xmlDoc.GetText(XmlTagColor + "/" + XmlTagColorSelectMenuColor, ref str);
                tempArray = str.Split(',');
                Properties.Settings.Default.ConfigArea_Menu_Sel_BackColor =
                            System.Drawing.Color.FromArgb(Int32.Parse(tempArray[0]), Int32.Parse(tempArray[1]), Int32.Parse(tempArray[2]));

                xmlDoc.GetText(XmlTagColor + "/" + XmlTagColorNoSelectMenuColor, ref str);
                tempArray = str.Split(',');
                // NoSelectMenuColor is stored as ConfigArea_Menu_NotSel_BackColor, next to
                // SelectMenuColor, which is stored as ConfigArea_Menu_Sel_BackColor.
                Properties.Settings.Default.ConfigArea_Menu_NotSel_BackColor =
                            System.Drawing.Color.FromArgb(Int32.Parse(tempArray[0]), Int32.Parse(tempArray[1]), Int32.Parse(tempArray[2]));

                xmlDoc.GetText(XmlTagColor + "/" + XmlTagColorBackgroundColor, ref str);
                tempArray = str.Split(',');
                Properties.Settings.Default.ConfigArea_BackgroundColor =
                            System.Drawing.Color.FromArgb(Int32.Parse(tempArray[0]), Int32.Parse(tempArray[1]), Int32.Parse(tempArray[2]));

                xmlDoc.GetText(XmlTagColor + "/" + XmlTagColorBaseColor, ref str);
                tempArray = str.Split(',');
                Properties.Settings.Default.ConfigArea_BackColor =
                            System.Drawing.Color.FromArgb(Int32.Parse(tempArray[0]), Int32.Parse(tempArray[1]), Int32.Parse(tempArray[2]));

                xmlDoc.GetText(XmlTagColor + "/" + XmlTagColorTitleColor, ref str);
                tempArray = str.Split(',');
                Properties.Settings.Default.ConfigArea_Title_BackColor =
                            System.Drawing.Color.FromArgb(Int32.Parse(tempArray[0]), Int32.Parse(tempArray[1]), Int32.Parse(tempArray[2]));

                xmlDoc.GetText(XmlTagColor + "/" + XmlTagColorSettingColor, ref str);
                tempArray = str.Split(',');
                Properties.Settings.Default.ConfigArea_Config_BackColor =
                            System.Drawing.Color.FromArgb(Int32.Parse(tempArray[0]), Int32.Parse(tempArray[1]), Int32.Parse(tempArray[2]));

            }
            catch (Exception)
            {
            }

        }

        #region パブリック関数

        /// <summary>
        /// プロパティセット
        /// </summary>
        /// <param name="recProp"></param>
        public void SetRecProperties(RecProperties recProp)
        {
            int wkCam = 0;
            int wkFace = 0;

            // The object is kept, not copied. Call this after Initialize: Initialize creates a new
            // properties object and resets the static counts, which would replace what is set
            // here.
            _recProp = recProp;

            // 接続カメラ数、顔画像対応カメラ数
            _recProp.GetValue((int)Define.RecProp.OnCamNum, ref wkCam);
            _recProp.GetValue((int)Define.RecProp.OnFaceNum, ref wkFace);

            // The counts read from the passed properties overwrite the static values that
            // CreateNewRecProperties set, so pages built after this use this recorder's camera and
            // face camera counts.
            Define.RecCamNum = wkCam;
            Define.RecFaceNum = wkFace;
        }

        /// <summary>
        /// キャンセル確認
        /// </summary>
        /// <returns></returns>
        public bool IsCancel()
        {
            // A false result does not mean a file was written: ShowDialog also returns without
            // saving when the input file fails to load, and a failed save only shows a message.
            return _isCancel;
        }

        ///  <summary>
        /// プロパティ取得
        /// </summary>
        ///  <returns></returns>
        public RecProperties GetRecProperties()
        {
            // Returns whatever _recProp holds at the time, which after ShowDialog includes every
            // page that passed its checks when it was left.
            return _recProp;
        }
        /// <summary>
        /// 画面表示
        /// </summary>
        public void ShowDialog()
        {
            //バイナリ読込み
            if (LoadBinFile(InputBinPath) == false)
            {
                // An error message has already been shown, so the dialog is not opened and nothing
                // is saved. Loading needs _dataFileCtrl and _recProp, which Initialize creates.
                return;
            }

            //左上画面名、バージョン
            _menuDispVerView.SetModelName(GetModelName());
            // GetModelName and GetVersionName return an empty string when there is nothing to
            // show, so the labels may be blank.
            _menuDispVerView.SetVersion(GetVersionName());

            //タイトル
            _recorderSetMainView.Text = _recorderSetMainModel.GetWord((int)Define.WordIds.ToolTitle);

            //タブ(左のボタン押下)
            MakeOneMenuPage(0);

            //ダイアログ表示
            _recorderSetMainView.ShowDialog();

            //キャンセルした場合は、バイナリ出力しない
            if (!_isCancel)
            {
                // ShowDialog blocks until the user closes the dialog, so this runs afterwards.
                // OutPutBinPath differs from InputBinPath only when both were set on their own, as
                // with a Latest version whose input is the bundled default file.
                SaveBinFile(OutPutBinPath);
            }
        }

        #endregion #region パブリック関数

        #region プロテクト関数
        /// <summary>
        /// 左メニューの表示項目名
        /// </summary>
        /// <returns></returns>
        protected virtual List<string> GetDispMenuWord()
        {
            // This base version has no menu entries, so the left menu gets no names unless an
            // override supplies them; Initialize passes the list to the menu view.
            List<string> menuWords = new List<string>();
            return menuWords;
        }

        /// <summary>
        /// タブ初期表示
        /// </summary>
        /// <param name="tabIndexList">タブIndexリスト</param>
        protected void CreateTabPage(List<int> tabIndexList)
        {
            // Only descriptors are built here. The only controls created are the camera and
            // recording detail editors, each made once and attached to ViewNotificationEvent.
            PropTabPage wkPropTabPage;
            // Keys with no case are skipped. A key listed twice, or a second call with an ID
            // already registered, makes Dictionary.Add throw, because _propTabData is created only
            // in Initialize.
            foreach (int key in tabIndexList)
            {
                switch (key)
                {
                    //--------------
                    //時間情報
                    //--------------
                    case (int)TabPageID.PageTimeDispView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageTimeDispView;
                        // The method group is bound to this model instance, so the builder reads
                        // the model's current state each time it runs.
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageTimeDispView;
                        // The tab text is looked up once, at registration, and is not looked up
                        // again when the tab is shown.
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Time_TIme);
                        wkPropTabPage.PageType = typeof(PageTimeDispView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageTimeSummerView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageTimeSummerView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageTimeSummerVier;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Time_SummerTime);
                        wkPropTabPage.PageType = typeof(PageTimeSummerView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageLanguageView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageLanguageView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageLanguageView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Time_Language);
                        wkPropTabPage.PageType = typeof(PageLanguageView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;

                    //--------------
                    //カメラ接続
                    //--------------
                    case (int)TabPageID.PageCamEntryView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageCamEntryView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageCameraRegistListView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Camera_Entry);
                        // The tab shows the camera list. The CAMERAREGISTSETUP handler later casts
                        // the current tab to PageCameraRegistListView to refresh it.
                        wkPropTabPage.PageType = typeof(PageCameraRegistListView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);

                        // Only the camera list is a tab; the detail editor is created once here
                        // and reused in a sub-window each time the camera register button is
                        // pressed.
                        _pageCameraRegistView = new PageCameraRegistView();
                        _pageCameraRegistView.PageBaseViewEvent += ViewNotificationEvent;

                        break;
                    //--------------
                    //スケジュール設定
                    //--------------
                    case (int)TabPageID.PageScheSchedule1View:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageScheSchedule1View;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageScheSchedule1View;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Schedule1);
                        // All four schedule cases register ScheduleCtrl; their builders and word
                        // IDs are what differ.
                        wkPropTabPage.PageType = typeof(ScheduleCtrl);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageScheSchedule2View:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageScheSchedule2View;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageScheSchedule2View;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Schedule2);
                        wkPropTabPage.PageType = typeof(ScheduleCtrl);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageScheSchedule3View:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageScheSchedule3View;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageScheSchedule3View;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Schedule3);
                        wkPropTabPage.PageType = typeof(ScheduleCtrl);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageScheSchedule4View:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageScheSchedule4View;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageScheSchedule4View;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Schedule4);
                        wkPropTabPage.PageType = typeof(ScheduleCtrl);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;

                    //--------------
                    //録画設定
                    //--------------
                    case (int)TabPageID.PageScheRecordingSettingView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageScheRecordingSettingView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageRecordingSettingListView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Recode);
                        // As with the camera tab, this tab shows a list, and the RECORDINGSETUP
                        // handler casts the current tab to PageRecordingSettingListView when it
                        // refreshes it.
                        wkPropTabPage.PageType = typeof(PageRecordingSettingListView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);

                        // The recording detail editor is created once and reused for every
                        // RECORDINGSETUP event, in the same way as the camera editor.
                        _pageRecordingSettingView = new PageRecordingSettingView();
                        _pageRecordingSettingView.PageBaseViewEvent += ViewNotificationEvent;

                        break;
                    case (int)TabPageID.PageEventSetupView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageEventSetupView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageEventSetupView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Event);
                        wkPropTabPage.PageType = typeof(PageEventSetupView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    //--------------
                    //録画設定--イベント設定
                    //--------------
                    case (int)TabPageID.PageEventTrmAlmView:               
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageEventTrmAlmView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageEventTrmAlmView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_TerminalAlarm);
                        wkPropTabPage.PageType = typeof(PageEventTrmAlmView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageEventSiteAlmView:              
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageEventSiteAlmView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageEventSiteAlmView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_CameraSiteAlarm);
                        wkPropTabPage.PageType = typeof(PageEventSiteAlmView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageEventCmdAlmView:               
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageEventCmdAlmView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageEventCmdAlmView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_CommandAlarm);
                        wkPropTabPage.PageType = typeof(PageEventCmdAlmView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageEventFaceAlmView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageEventFaceAlmView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageEventFaceAlmView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_FaceMatchingAlarm);
                        wkPropTabPage.PageType = typeof(PageEventFaceAlmView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageEventFaceAlmNv2View:
                        //PageEventFaceAlmNV2View
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageEventFaceAlmNv2View;
                        // The builder is GetPageData_PageEventFaceAlmView, the same as the other
                        // face alarm page, so both controls receive data sets made the same way.
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageEventFaceAlmView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_FaceMatchingAlarm);
                        wkPropTabPage.PageType = typeof(PageEventFaceAlmNV2View);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageEventAdvancedView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageEventAdvancedView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageEventAdvancedView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Setting);
                        wkPropTabPage.PageType = typeof(PageEventAdvancedView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;

                    //--------------
                    //ネットワーク設定
                    //--------------
                    case (int)TabPageID.PageNetworkBaseView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageNetworkBaseView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageNetworkBaseView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Network_Basic);
                        wkPropTabPage.PageType = typeof(PageNetworkBaseView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageNetworkDDNSView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageNetworkDDNSView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageNetworkDDNSView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Network_DDNS);
                        wkPropTabPage.PageType = typeof(PageNetworkDDNSView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageNetworkMailView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageNetworkMailView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageNetworkMailView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Network_Mail);
                        wkPropTabPage.PageType = typeof(PageNetworkMailView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageNetworkAlmView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageNetworkAlmView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageNetworkAlmView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Network_Alarm);
                        wkPropTabPage.PageType = typeof(PageNetworkAlmView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageNetworkNTPView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageNetworkNTPView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageNetworkNTPView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Network_NTP);
                        wkPropTabPage.PageType = typeof(PageNetworkNTPView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageUserBaseView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageUserBaseView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageUserBaseView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Usermng_Basic);
                        wkPropTabPage.PageType = typeof(PageUserBaseView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    //--------------
                    //ユーザー管理・認証
                    //--------------
                    case (int)TabPageID.PageUserEntryView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageUserEntryView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageUserEntryView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Usermng_User);
                        wkPropTabPage.PageType = typeof(PageUserEntryView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;
                    case (int)TabPageID.PageUserAdminSetupView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageUserAdminSetupView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageUserAdminSetupView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Usermng_Admin);
                        wkPropTabPage.PageType = typeof(PageUserAdminSetupView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;

                    //--------------
                    //システムメンテナンス
                    //--------------
                    case (int)TabPageID.PageSystemManageView:
                        wkPropTabPage = new PropTabPage();
                        wkPropTabPage.ID = (int)TabPageID.PageSystemManageView;
                        wkPropTabPage.MakeDS = _recorderSetMainModel.GetPageData_PageSystemManageView;
                        wkPropTabPage.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Maint_Sysmng);
                        wkPropTabPage.PageType = typeof(PageSystemManageView);

                        _propTabData.Add(wkPropTabPage.ID, wkPropTabPage);
                        break;

                }


            }
        }

        /// <summary>
        /// １ページ分を初期化する
        /// </summary>
        /// <param name="pageIndex">ページIndex</param>
        protected virtual void MakeOneMenuPage(int pageIndex)
        {
        }

        /// <summary>
        /// TabPageを作成する
        /// </summary>
        /// <param name="iPageId">PageID</param>
        protected void MakeTabPage(int iPageId)
        {
            string wkStr = string.Empty;
            PageBaseView wkControl = null;
            // This new entry is only a placeholder; it is replaced by the registered entry when
            // the ID is found.
            PropTabPage wkPageData = new PropTabPage();

            // An ID that CreateTabPage did not register adds no tab.
            if (_propTabData.ContainsKey(iPageId))
            {
                //ページデータ
                wkPageData = _propTabData[iPageId];
                wkStr = wkPageData.TabText;
                // PageType must be a PageBaseView with a public parameterless constructor, or the
                // cast or CreateInstance throws.
                wkControl = (PageBaseView)Activator.CreateInstance(wkPageData.PageType);

                //設定項目の１ページ
                wkPageData.PageView = wkControl;
                // The control is stored in the entry before its data is set, replacing any earlier
                // control for this ID, so TabChanged matches the control most recently made for
                // it.
                _setupMainView.SetSettingTab(wkStr, wkControl);
                // Each call builds a fresh data set from the current _recProp, so the page shows
                // any edits already saved from other tabs.
                wkControl.SetPageData(wkPageData.MakeDS(_recProp));
            }
        }

        /// <summary>
        /// 左ボタンクリック
        /// </summary>
        /// <param name="sender">内容の値：押されたIndex</param>
        /// <param name="e">(未使用)</param>
        private void ClickMenuEvent(object sender, EventArgs e)
        {

            //終了処理
            PropEditorNVEventArgs wkEvent = new PropEditorNVEventArgs();
            // The MENU event ID marks this as a menu switch, but TabDeselecting does not read
            // EventID; it only sets ResultBool.
            wkEvent.EventID = (int)PropEditorNVEventArgs.EventType.MENU;
            // The page being left is checked and saved into _recProp before anything changes. When
            // the check fails, the user stays on the current page and menu.
            TabDeselecting(ref wkEvent);
            // ResultBool is set only on failure, so this relies on PropEditorNVEventArgs starting
            // with ResultBool true.
            if (!wkEvent.ResultBool)
            {
                return;
            }
            //開始処理

            Button btn = (Button)sender;
            // Every menu button's Tag must hold a boxed int index, or this cast throws.
            int index = (int)btn.Tag;
            // Clicking the menu already shown changes nothing more, though its page was still
            // checked and saved above.
            if (_currentMenuIndex != index)
            {
                _currentMenuIndex = index;

                _menuSetupGroupView.ChangeMenuBtnColor(_currentMenuIndex);
                // In this base class MakeOneMenuPage does nothing; an override builds the tabs for
                // the chosen menu.
                MakeOneMenuPage(_currentMenuIndex);
            }
        }


        /// <summary>
        /// 各Viewからイベント通知々
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="arg">パラメータ</param>
        private void ViewNotificationEvent(object sender, PropEditorNVEventArgs arg)
        {
            //NVコンテンツビュー通知
            switch (arg.EventID)
            {
                //設定変更リセット(PropEditorNVMainView)
                case (int)PropEditorNVEventArgs.EventType.MAINRESETCLICK:
                    // Only No sets the cancel flag; Yes and Cancel leave it alone. The button the
                    // user picked goes back to the view in ResultInt.
                    DialogResult wkDiagRet = MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.Message_IsSave),
                                             _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_Save),
                                             MessageBoxButtons.YesNoCancel,
                                             MessageBoxIcon.Question,
                                             MessageBoxDefaultButton.Button1);

                    if (wkDiagRet == DialogResult.No)
                    {
                        _isCancel = true;
                    }
                    // DialogResult is cast to int, so the view receives, for example, 6 for Yes, 7
                    // for No and 2 for Cancel.
                    arg.ResultInt = (int)wkDiagRet;
                    break;
                //タブ選択変更直前(SetupMainView)
                case (int)PropEditorNVEventArgs.EventType.TABSELECTING:
                    //前画面値チェック

                    TabDeselecting(ref arg);
                    // TABSELECTING and MENU run the same check and save as ClickMenuEvent, and the
                    // outcome goes back to the sender in arg.ResultBool.
                    break;
                //左メニュー切替(PropEditorNVMainView)
                case (int)PropEditorNVEventArgs.EventType.MENU:
                    //前画面値チェック

                    TabDeselecting(ref arg);
                    break;
                //タブ選択変更直後(SetupMainView)
                case (int)PropEditorNVEventArgs.EventType.TABSELECTED:
                    // TABSELECTED comes after the selection has changed, so TabChanged reads the
                    // page that is now current.
                    TabChanged(ref arg);
                    break;

                //画面間連携
                //カメラ登録ボタン
                case (int)PropEditorNVEventArgs.EventType.CAMERAREGISTSETUP:
                    // The register dialog works on a fresh data set; _recProp changes only when
                    // the user confirms with OK.
                    SubWindowView wkPropEditorNVSubWindowView = new SubWindowView(); ;
                    // Each press builds a new data set from _recProp for the one shared editor
                    // made in CreateTabPage, so the editor starts from the saved values and not
                    // from input left over from an earlier cancelled window.
                    PageDataDS wkPageDataDS = _recorderSetMainModel.GetPageData_PageCameraRegistView(_recProp);

                    _pageCameraRegistView.SetPageData(wkPageDataDS);
                    // A new SubWindowView is made for every press; only the editor placed inside
                    // it is reused.
                    wkPropEditorNVSubWindowView.SetView(_recorderSetMainModel.GetWord((int)Define.WordIds.CamRegistListTitle), _pageCameraRegistView);
                    
                    if (wkPropEditorNVSubWindowView.ShowDialog() == DialogResult.OK)
                    {
                        List<RegistCameraData> cameraDataDT = _pageCameraRegistView.GetInputCameraData();
                        // SetRecPropertiesCam updates _recProp through ref, so the list rebuilt
                        // below already shows the confirmed cameras.
                        _recorderSetMainModel.SetRecPropertiesCam(ref _recProp, cameraDataDT);

                        //カメラ登録ボタン一覧更新
                        PageCameraRegistListView wkView = (PageCameraRegistListView)_setupMainView.GetCurrentTabpage();
                        // The cast needs the camera list to be the current tab, which holds while
                        // the button on that list raised this event.
                        wkView.SetPageData(_recorderSetMainModel.GetPageData_PageCameraRegistListView(_recProp));
                    }

                    break;
                case (int)PropEditorNVEventArgs.EventType.CAMERAREGISTSETUP_MODELNO_CHANGE:
                    // The direct cast throws for a sender of another type, so the null check below
                    // only catches a null sender.
                    PageCameraRegistView wkViewCam = (PageCameraRegistView)sender;
                    if (wkViewCam == null)
                    {
                        return;
                    }

                    // The index the view sends in ResultInt picks the entry that changed;
                    // GetSelectCamIndex turns it into the model number used for the supported
                    // camera lookup.
                    int wkViewSelIdex = arg.ResultInt;
                    int wkModelNo = wkViewCam.GetSelectCamIndex(wkViewSelIdex);
                    // A model not found among the supported cameras keeps 0 as its compression
                    // value.
                    int wkCompression = 0;

                    //変更されたカメラの圧縮方式の最大値を取る
                    SupportCameraData wkScData = _recorderSetMainModel.CamData.SearchSupportCam(wkModelNo);
                    if (wkScData != null)
                    {
                        wkCompression = wkScData.Compression;
                    }

                    PageDataDS wkPageDataDsCompress = new PageDataDS();

                    PageDataDS.PageDataDTRow wkPageDataRow = wkPageDataDsCompress.PageDataDT.NewPageDataDTRow();
                    // The data set exists only to supply one new row, which MakeCompressComboData
                    // fills with compression choices for wkCompression. The row is not added to
                    // the table, and only the row is handed to the view.
                    _recorderSetMainModel.MakeCompressComboData(wkPageDataRow, wkCompression, false);

                    wkViewCam.ChangeCompressItem(wkViewSelIdex, wkPageDataRow);
                    // The microphone setting for the same entry follows the new model, using the
                    // camera data's lookup by model number.
                    wkViewCam.SetMicrophoneMode(wkViewSelIdex, _recorderSetMainModel.CamData.IsMicrophoneFormIndex(wkModelNo));
                    break;

                //チェック
                //カメラ登録(IPアドレス)
                case (int)PropEditorNVEventArgs.EventType.CHK_RECPROP_CAM_IPADDRESS:
                    PageCameraRegistView wkCameraRegistViewIP = (PageCameraRegistView)sender;
                    if (wkCameraRegistViewIP == null)
                    {
                        return;
                    }

                    // An entry that fails the property check and an empty entry both fail, so the
                    // IP address field may not be left blank.
                    if (!_recorderSetMainModel.CheckRecProperties_CamIPAddress(_recProp, wkCameraRegistViewIP.CheckString))
                    {
                        MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_InputErrText),
                                        _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_InputErr),
                                        MessageBoxButtons.OK);
                        // ResultBool is the only result the view gets back; false tells it the
                        // entry was rejected after the message.
                        arg.ResultBool = false;
                    }

                    else if (wkCameraRegistViewIP.CheckString.Length <= 0)
                    {
                        MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_InputErrText),
                                        _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_InputErr),
                                        MessageBoxButtons.OK);
                        arg.ResultBool = false;
                    }
                    break;
                //カメラ登録(ログイン名) logParam
                case (int)PropEditorNVEventArgs.EventType.CHK_RECPROP_CAM_USERNAME:
                    PageCameraRegistView wkCameraRegistViewUser = (PageCameraRegistView)sender;
                    if (wkCameraRegistViewUser == null)
                    {
                        return;
                    }

                    // Unlike the IP address, the user name, password and port are validated only
                    // by the model's check; an empty entry is not rejected here.
                    if (!_recorderSetMainModel.CheckRecProperties_CamUserName(_recProp, wkCameraRegistViewUser.CheckString))
                    {
                        MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_InputErrText),
                                        _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_InputErr),
                                        MessageBoxButtons.OK);
                        // A rejected user name gets the same general input error text as the other
                        // camera fields.
                        arg.ResultBool = false;
                    }
                    break;
                //カメラ登録（パスワード）
                case (int)PropEditorNVEventArgs.EventType.CHK_RECPROP_CAM_PASSWORD:
                    PageCameraRegistView wkCameraRegistViewPass = (PageCameraRegistView)sender;
                    if (wkCameraRegistViewPass == null)
                    {
                        return;
                    }

                    if (!_recorderSetMainModel.CheckRecProperties_CamPassword(_recProp, wkCameraRegistViewPass.CheckString))
                    {
                        MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_InputErrText),
                                        _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_InputErr),
                                        MessageBoxButtons.OK);
                        arg.ResultBool = false;
                    }
                    break;
                //カメラ登録（ポート）
                case (int)PropEditorNVEventArgs.EventType.CHK_RECPROP_CAM_PORTNO:
                    PageCameraRegistView wkCameraRegistViewPort = (PageCameraRegistView)sender;
                    if (wkCameraRegistViewPort == null)
                    {
                        return;
                    }

                    if (!_recorderSetMainModel.CheckRecProperties_CamPortNo(_recProp, wkCameraRegistViewPort.CheckString))
                    {
                        MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_InputErrText),
                                        _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_InputErr),
                                        MessageBoxButtons.OK);
                        arg.ResultBool = false;
                    }
                    break;
                //カメラ登録（拡張ポート）
                case (int)PropEditorNVEventArgs.EventType.CHK_RECPROP_CAM_EXTENDPORTNO:
                    PageCameraRegistView wkCameraRegistViewExPort = (PageCameraRegistView)sender;
                    if (wkCameraRegistViewExPort == null)
                    {
                        return;
                    }

                    // The extension port uses the same check as the port. A blank entry still
                    // fails, but no message is shown for it.
                    if (!_recorderSetMainModel.CheckRecProperties_CamPortNo(_recProp, wkCameraRegistViewExPort.CheckString))
                    {
                        if (wkCameraRegistViewExPort.CheckString.Length > 0)
                        {
                            MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_InputErrText),
                                _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_InputErr),
                                MessageBoxButtons.OK);
                        }
                        arg.ResultBool = false;
                    }
                    break;

                //録画設定
                case (int)PropEditorNVEventArgs.EventType.RECORDINGSETUP:
                    SubWindowView wkPropEditorNVSubWindowViewRecordingSetting = new SubWindowView(); ;
                    // As with camera registration, a new data set is built from _recProp for the
                    // shared recording editor on every press, so earlier cancelled input is not
                    // carried over.
                    PageDataDS wkPageDataDS_Recoding = _recorderSetMainModel.GetPageData_PageRecordingSettingView(_recProp);

                    _pageRecordingSettingView.SetPageData(wkPageDataDS_Recoding);
                    wkPropEditorNVSubWindowViewRecordingSetting.SetView(_recorderSetMainModel.GetWord((int)Define.WordIds.RecSettingRecSetup), _pageRecordingSettingView);

                    // As with camera registration, the recording settings change only on OK, and
                    // the current tab must then be a PageRecordingSettingListView.
                    if (wkPropEditorNVSubWindowViewRecordingSetting.ShowDialog() == DialogResult.OK)
                    {
                        //録画設定ダイアログ変更の場合の処理
                        List<RegistCameraData> cameraDataDT = _pageRecordingSettingView.GetInputCameraData();
                        _recorderSetMainModel.SetRecPropertiesRecordingSetting(ref _recProp, cameraDataDT);

                        //録画設定一覧更新
                        PageRecordingSettingListView wkRecSetView = (PageRecordingSettingListView)_setupMainView.GetCurrentTabpage();
                        wkRecSetView.SetPageData(_recorderSetMainModel.GetPageData_PageRecordingSettingListView(_recProp));
                    }

                    break;

                case (int)PropEditorNVEventArgs.EventType.RECORDINGSETUP_RESOLUTION_CHANGE:

                    //解像度変更の場合の処理
                    PageRecordingSettingView wkRecordView = (PageRecordingSettingView)sender;
                    if (wkRecordView == null)
                    {
                        return;
                    }

                    // ResultInt gives the index of the entry whose resolution changed, and the
                    // view's ChangeResolution gives the newly chosen value.
                    int wkViewSelIdex2 = arg.ResultInt;
                    int wkResolution = wkRecordView.ChangeResolution;

                    PageDataDS wkPageDataDSRecRate = new PageDataDS();

                    // MakeRateComboData fills this unattached row with the rate choices for that
                    // entry and resolution, and it also reads _recProp.
                    PageDataDS.PageDataDTRow wkPageDataRowRate = wkPageDataDSRecRate.PageDataDT.NewPageDataDTRow();
                    // When no rate list can be built for the chosen resolution, the rate combo is
                    // left unchanged.
                    if (!_recorderSetMainModel.MakeRateComboData(wkViewSelIdex2, wkResolution, wkPageDataRowRate, _recProp))
                    {
                        return;
                    }
                    wkRecordView.ChangeRateItem(wkViewSelIdex2, wkPageDataRowRate);
                    break;

                case (int)PropEditorNVEventArgs.EventType.EVENTSETUP_MODE:
                    int iIndex = (arg.ResultInt);
                    // The check uses the properties saved so far, not values still being edited on
                    // the current page, because _recProp is updated only when a page is left.
                    if (!_recorderSetMainModel.CheckRecProperties_AlarmMode(_recProp, iIndex))
                    {
                        // The message shows the index counted from 1 for the user, for example 2
                        // for index 1.
                        string wkMsg = string.Format(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_FaceModeErr), iIndex + 1);
                        MessageBox.Show(wkMsg, _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_InputErr), MessageBoxButtons.OK);
                        arg.ResultBool = false;
                    }
                    break;

            }

        }

        /// <summary>
        /// 現在表示しているタブページの入力内容をチェック..
        /// DataSetに格納して、プロパティに反映する
        /// </summary>
        private void TabDeselecting(ref PropEditorNVEventArgs args)
        {
            //メインのタブチェック

            PageBaseView wkView = _setupMainView.GetCurrentTabpage();
            // With no page shown there is nothing to check, and ResultBool keeps its value, so the
            // switch is allowed.
            if (wkView == null)
            {
                return;
            }
            // GetPageData fills this new data set from the page's controls and returns false when
            // the page itself finds an entry it cannot accept.
            PageDataDS wkPageDataDS = new PageDataDS();


            //コントロールからデータ収得
            if (!wkView.GetPageData(ref wkPageDataDS))
            {
                // The admin setup page gets its own warning text; every other page gets the
                // general input error.
                if (wkView is PageUserAdminSetupView)
                {
                    MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_UserAdminNotRegist),
                        _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_Error),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    //Viewの入力チェック:在り得ない内容
                    MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_InputErrText),
                        _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_InputErr),
                        MessageBoxButtons.OK);
                }
                // Every caller learns from ResultBool false that the switch must stop;
                // ClickMenuEvent returns at once, and event senders read it from args.
                args.ResultBool = false;

                return;
            }
            // Reaching here means the page accepted its own input. The model then checks the data
            // together with _recProp, and only when both checks pass is anything written into
            // _recProp; a failed page leaves _recProp unchanged.
            int errIndex = 0;
            //収得したデータチェック
            if (!_recorderSetMainModel.CheckRecProperties(_recProp, wkPageDataDS, ref errIndex))
            {
                MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_InputErrText),
                    _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_InputErr),
                    MessageBoxButtons.OK);
                args.ResultBool = false;

                // errIndex comes from the model's check and tells the page which field to focus.
                wkView.SetFocus(errIndex);

                return;
            }

            //戻した設定を保存
            _recorderSetMainModel.SetRecProperties(ref _recProp, wkPageDataDS);
        }


        /// <summary>
        /// Rebuilds the page being shown from the current properties only when the page asks for
        /// it, so it shows values saved from other tabs since it was last filled.
        /// </summary>
        private void TabChanged(ref PropEditorNVEventArgs Args)
        {
            //操作したタブ
            PageBaseView wkView = _setupMainView.GetCurrentTabpage();
            if (wkView == null)
            {
                return;
            }
            // RemakePageData is the page's own answer to whether it wants fresh data; when it
            // returns false, the page keeps the values it already shows.
            if (wkView.RemakePageData())
            {
                //要求が来たら作る
                foreach (KeyValuePair<int, PropTabPage> item in _propTabData)
                {
                    // Matches the page's own control when one has been recorded, so pages that
                    // share a type, such as the four ScheduleCtrl pages, each get their own
                    // builder; otherwise it matches by control type.
                    if (item.Value.PageView != null ? item.Value.PageView == wkView : item.Value.PageType == wkView.GetType())
                    {
                        wkView.SetPageData(item.Value.MakeDS(_recProp));
                    }
                }
            }
        }

        /// <summary>
        /// プロパティ生成
        /// </summary>
        /// <param name="propObj">生成後プロパティ</param>
        private void CreateNewRecProperties(ref RecProperties propObj)
        {
            Type type = null;
            propObj = null;

            // The two model branches map the same version names to different property classes. For
            // example, Nv3V121 gives RecPropertiesNv3V12x on NV300 but RecPropertiesNv3V13x on
            // NV250.
            if (_recType == Define.NvRecType.NV300)
            {
                switch (_recVersion)
                {
                    case Define.NvRecVersion.Nv3V102:
                    case Define.NvRecVersion.Nv3V103:
                        type = typeof(RecPropertiesNv3V10x);
                        break;
                    case Define.NvRecVersion.Nv3V110:
                        type = typeof(RecPropertiesNv3V11x);
                        break;
                    case Define.NvRecVersion.Nv3V120:
                    case Define.NvRecVersion.Nv3V121:
                        type = typeof(RecPropertiesNv3V12x);
                        break;
                    case Define.NvRecVersion.Nv3V130:
                        type = typeof(RecPropertiesNv3V13x);
                        break;
                    case Define.NvRecVersion.Nv3V140:
                    case Define.NvRecVersion.Nv3V150:
                        type = typeof(RecPropertiesNv3V14x);
                        break;
                    case Define.NvRecVersion.Nv3V160:
                        type = typeof(RecPropertiesNv3V16x);
                        break;
                    case Define.NvRecVersion.Nv3V170:
                        type = typeof(RecPropertiesNv3V16x);
                        break;
                }

                //接続カメラは32台、顔画像カメラはバージョンにより1台または2台
                Define.RecCamNum = 32;
                // These are static values in Define, shared by every page and every controller in
                // the process; SetRecProperties later overwrites the two counts with values read
                // from a passed properties object.
                if (!PropEditorNVMainModel.Is_130AndOver(_recType, _recVersion))
                {
                    Define.RecFaceNum = 1;
                }
                else
                {
                    Define.RecFaceNum = 2;
                }

                // On both models the enhanced security flag follows Is_150AndOver, while the face
                // camera count depends on the version only on NV300.
                if (!PropEditorNVMainModel.Is_150AndOver(_recType, _recVersion))
                {
                    Define.IsEnhancedSecurity = false;
                }
                else 
                {
                    Define.IsEnhancedSecurity = true;
                }
            }
            else
            {
                switch (_recVersion)
                {
                    case Define.NvRecVersion.Nv3V102:
                        type = typeof(RecPropertiesNv25V10x);
                        break;
                    case Define.NvRecVersion.Nv3V103:
                    case Define.NvRecVersion.Nv3V110:
                        type = typeof(RecPropertiesNv3V11x);
                        break;
                    case Define.NvRecVersion.Nv3V120:
                        type = typeof(RecPropertiesNv3V12x);
                        break;
                    case Define.NvRecVersion.Nv3V121:
                        type = typeof(RecPropertiesNv3V13x);
                        break;
                    case Define.NvRecVersion.Nv3V130:
                    case Define.NvRecVersion.Nv3V140:
                        type = typeof(RecPropertiesNv3V14x);
                        break;
                    case Define.NvRecVersion.Nv3V150:
                    case Define.NvRecVersion.Nv3V160:
                        type = typeof(RecPropertiesNv3V16x);
                        break;
                    case Define.NvRecVersion.Nv3V170:
                        type = typeof(RecPropertiesNv3V16x);
                        break;
                }

                //接続カメラは24、顔画像カメラは1
                Define.RecCamNum = 24;
                // NV250 keeps fixed counts of 24 cameras and 1 face camera for every version.
                Define.RecFaceNum = 1;

                if (!PropEditorNVMainModel.Is_150AndOver(_recType, _recVersion))
                {
                    Define.IsEnhancedSecurity = false;
                }
                else
                {
                    Define.IsEnhancedSecurity = true;
                }
            }

            // A version with no case here leaves propObj null.
            if (type != null)
            {
                // The chosen type needs a public parameterless constructor, because Activator
                // creates it without arguments.
                propObj = (RecProperties)Activator.CreateInstance(type);

                // The counts are written into the new properties so that a file missing them still
                // has values matching the model.
                propObj.InitFuncs(true);
                
                propObj.SetValue((int)Define.RecProp.OnCamNum, Define.RecCamNum);
                propObj.SetValue((int)Define.RecProp.OnFaceNum, Define.RecFaceNum);
            }
        }


        /// <summary>
        /// データファイルコントローラ生成
        /// </summary>
        /// <param name="propObj">生成後データファイルコントローラ</param>
        private void CreateNewDataFileCtrl(ref DataFileCtrl propObj)
        {
            propObj = null;
            // The version groups differ from those in CreateNewRecProperties; for example, NV300
            // Nv3V160 uses RecPropertiesNv3V16x but DataFileNv30v14x, so one file class serves
            // more than one property class. A version with no case leaves the data file controller
            // null.
            if (_recType == Define.NvRecType.NV300)
            {
                switch (_recVersion)
                {
                    case Define.NvRecVersion.Nv3V102:
                    case Define.NvRecVersion.Nv3V103:
                        propObj = new DataFileNv30v10x();
                        break;
                    case Define.NvRecVersion.Nv3V110:
                        propObj = new DataFileNv30v11x();
                        break;
                    case Define.NvRecVersion.Nv3V120:
                    case Define.NvRecVersion.Nv3V121:
                        propObj = new DataFileNv30v12x();
                        break;
                    case Define.NvRecVersion.Nv3V130:
                        propObj = new DataFileNv30v13x();
                        break;
                    case Define.NvRecVersion.Nv3V140:
                    case Define.NvRecVersion.Nv3V150:
                    case Define.NvRecVersion.Nv3V160:
                    case Define.NvRecVersion.Nv3V170:
                        propObj = new DataFileNv30v14x();
                        break;
                }
            }
            else
            {
                // NV250 pairs each version with a file class in the same groups as its property
                // class, except that Nv3V150, Nv3V160 and Nv3V170 use DataFileNv25v14x while their
                // properties use RecPropertiesNv3V16x.
                switch (_recVersion)
                {
                    case Define.NvRecVersion.Nv3V102:
                        propObj = new DataFileNv25v10x();
                        break;
                    case Define.NvRecVersion.Nv3V103:
                    case Define.NvRecVersion.Nv3V110:
                        propObj = new DataFileNv25v11x();
                        break;
                    case Define.NvRecVersion.Nv3V120:
                        propObj = new DataFileNv25v12x();
                        break;
                    case Define.NvRecVersion.Nv3V121:
                        propObj = new DataFileNv25v13x();
                        break;
                    case Define.NvRecVersion.Nv3V130:
                    case Define.NvRecVersion.Nv3V140:
                    case Define.NvRecVersion.Nv3V150:
                    case Define.NvRecVersion.Nv3V160:
                    case Define.NvRecVersion.Nv3V170:
                        propObj = new DataFileNv25v14x();
                        break;
                }
            }
        }

        /// <summary>
        /// モデル名取得
        /// </summary>
        /// <returns></returns>
        protected string GetModelName()
        {
            string wkStr = string.Empty;

            // Any other model type leaves the name empty.
            switch (_recType)
            {
                case Define.NvRecType.NV300:
                    wkStr = _recorderSetMainModel.GetWord((int)Define.WordIds.NV300);
                    break;
                case Define.NvRecType.NV250:
                    wkStr = _recorderSetMainModel.GetWord((int)Define.WordIds.NV250);
                    break;
            }


            return wkStr;
        }

        /// <summary>
        /// バージョン取得
        /// </summary>
        /// <returns></returns>
        protected virtual string GetVersionName()
        {
            // For example, a display version "1.20" gives the label "Ver.1.20".
            string wkStr = _recorderSetMainModel.GetDispVersion();
            // An empty display version shows as an empty label instead of "Ver." alone.
            if (wkStr.Length <= 0)
            {
                return string.Empty;
            }

            return string.Format("Ver.{0}", wkStr);
        }

        /// <summary>
        /// プロパティ読込
        /// </summary>
        /// <param name="path">パス</param>
        private bool LoadBinFile(string path)
        {
            // path is InputBinPath, which stays empty unless CreateController chose a Latest
            // version or OutPutBinPath was set; how an empty path is treated is up to the data
            // file class.
            bool ret = true;
            // The first argument 1 is passed to both Load and Save, so reading and writing use the
            // same mode. Load fills the properties that already exist and does not replace them.
            if (!_dataFileCtrl.Load(1, path, _recProp))
            {
                // Any load failure shows the same setup-file-damage text with the general error
                // title, whatever the cause.
                MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_SetupFileDamage),
                                          _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_Error));
                ret = false;
            }

            return ret;

        }
        /// <summary>
        /// プロパティ保存
        /// </summary>
        /// <param name="path">パス</param>
        private bool SaveBinFile(string path)
        {
            bool ret = true;
            // A failed save shows a message, but ShowDialog does not use the return value, so the
            // dialog has already closed when it appears.
            if (!_dataFileCtrl.Save(1, path, _recProp))
            {
                // A failed save uses the save error text with the same error title as a failed
                // load.
                MessageBox.Show(_recorderSetMainModel.GetWord((int)Define.WordIds.ErrMes_SaveErr),
                                          _recorderSetMainModel.GetWord((int)Define.WordIds.MesTitle_Error));
                ret = false;
            }

            return ret;
        }

        #endregion #region プロテクト関数
    }

}
