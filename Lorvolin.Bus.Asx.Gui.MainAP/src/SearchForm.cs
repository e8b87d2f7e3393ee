/*
 * Backs a search window with an event search tab and a VMD search tab, and holds the constants,
 * search state, connection details and time-zone table used with them. The constructor first sets
 * the thread's UI culture from SettingData, so resources loaded by InitializeComponent and later
 * use the configured language. It then wires the progress dialog's Cancel event and the search
 * manager's ASR500 start event to handlers on this form. It wraps each of the five caller
 * delegates, so every delegate argument must be non-null because its Invoke is read. It keeps the
 * caller's health-check and disconnected-camera collections by reference, so either side sees the
 * other's changes.
 */
#region NAMESPACES
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Globalization;
using System.Windows.Forms.Integration;
using System.Threading;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.DateLib;
using System.Reflection;
using CALRIVEX.Lib.EvApi;

#endregion

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Search画面処理クラス
    /// </summary>
    public partial class SearchForm : Form
    {
        #region CONSTANTS

        /// <summary>
        /// エンターキーを定義する
        /// </summary>
        private const char ENTER_KEY = '\r';

        /// <summary>時刻文字列：AM</summary>
        private const string AM = "AM";
        
        /// <summary>時刻文字列：PM</summary>
        private const string PM = "PM";        

        /// <summary>
        /// ソート用の"yyyyMMddHHmmss"書式の日付
        /// </summary>
        private const string SORT_DATE_FORMAT = "yyyyMMddHHmmss";

        /// <summary>機器情報コマンド</summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        /// <summary>カメラ情報コマンド</summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";

        /// <summary>ライブコマンド</summary>
        private const string COMMAND_TYPE_LIVE = "NW";

        /// <summary>アイコンカラム名</summary>
        private const string ICON_TYPE = "IconType";

        /// <summary>チャンネルチェック</summary>
        private const char CHANNEL_ENABLE = '1';
        /// <summary>チャンネル未チェック</summary>
        private const char CHANNEL_DISABLE = '0';

        /// <summary>日付のパラメータフォーマットEvAPI</summary>
        private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";

        /// <summary>検索結果数：無制限</summary>
        private const int SEARCH_NUMBER_UNLIMITED = -1;

        /// <summary>レコーダ単位</summary>
        private const int RECORDER_UNIT = 0;
        /// <summary>グループ単位</summary>
        private const int GROUP_UNIT = 1;
        /// <summary>マップ単位</summary>
        private const int MAP_UNIT = 2;

        /// <summary>イベントタグ番号：マニュアル録画</summary>
        private const int EVENT_MANUAL_TAGNO = 0;
        /// <summary>イベントタグ番号：スケジュール</summary>
        private const int EVENT_SCHEDULE_TAGNO = 1;
        /// <summary>イベントタグ番号：非常時録画</summary>
        private const int EVENT_EMERGENCY_TAGNO = 2;
        /// <summary>イベントタグ番号：サイト端子アラーム入力</summary>
        private const int EVENT_SITEALARM_TAGNO = 3;
        /// <summary>イベントタグ番号：端末アラーム</summary>
        private const int EVENT_TERMINALALARM_TAGNO = 4;
        /// <summary>イベントタグ番号：コマンドアラーム</summary>
        private const int EVENT_COMMANDALARM_TAGNO = 5;
        /// <summary>イベントタグ番号：VMD</summary>
        private const int EVENT_VMD_TAGNO = 6;
        /// <summary>イベントタグ番号：映像欠和</summary>
        private const int EVENT_LOSS_TAGNO = 7;
        /// <summary>イベントタグ番号：SDメモリカード</summary>
        private const int EVENT_SDMEMORY_TAGNO = 8;
        /// <summary>イベントタグ番号：EVT</summary>
        private const int EVENT_EVT_TAGNO = 9;

        /// <summary>イベントタグ番号：iVMD</summary>
        private const int IVMD_EVENT_TERMINAL_ALARM_TAGNO = 0;
        /// <summary>イベントタグ番号：IVMD_LEFT</summary>
        private const int IVMD_EVENT_LEFT_DETECT_TAGNO = 1;
        /// <summary>イベントタグ番号：IVMD_DIRECTION</summary>
        private const int IVMD_EVENT_DIRECTION_DETECT_TAGNO = 2;
        /// <summary>イベントタグ番号：IVMD_INTER</summary>
        private const int IVMD_EVENT_INTERFERENCE_DETECT_TAGNO = 3;
        /// <summary>イベントタグ番号：IVMD_MOTION</summary>
        private const int IVMD_EVENT_MOTION_DETECT_TAGNO = 4;
        /// <summary>イベントタグ番号：IVMD_RETENTION</summary>
        private const int IVMD_EVENT_RETENTION_DETECT_TAGNO = 5;

        /// <summary>1？or3」JC選択時の表示エリア数</summary>
        private const int ONE_SCREEN = 1;
        /// <summary>4」JC選択時の表示エリア数</summary>
        private const int FOUR_SCREEN = 4;
        /// <summary>6」JC選択時の表示エリア数</summary>
        private const int SIX_SCREEN = 6;
        /// <summary>9」JC選択時の表示エリア数</summary>
        private const int NINE_SCREEN = 9;
        /// <summary>16」JC選択時の表示エリア数</summary>
        private const int SIXTEEN_SCREEN = 16;
        /// <summary>25」JC選択時の表示エリア数</summary>
        private const int TWENTYFIVE_SCREEN = 25;
        /// <summary>36」JC選択時の表示エリア数</summary>
        private const int THRTYSIX_SCREEN = 36;
        /// <summary>49」JC選択時の表示エリア数</summary>
        private const int FORTYNINE_SCREEN = 49;
        /// <summary>64」JC選択時の表示エリア数</summary>
        private const int SIXTYFOUR_SCREEN = 64;
        /// <summary>3A」JC選択時の表示エリア数</summary>
        private const int THREE_A_SCREEN = 301;
        /// <summary>3B」JC選択時の表示エリア数</summary>
        private const int THREE_B_SCREEN = 302;

        /// <summary>7」JC選択時の表示エリア数</summary>
        private const int SEVEN_SCREEN = 7;
        /// <summary>10」JC選択時の表示エリア数</summary>
        private const int TEN_SCREEN = 10;
        /// <summary>13」JC選択時の表示エリア数</summary>
        private const int THIRTEEN_SCREEN = 13;

        /// <summary>1？or3」JCのImagesコレクションインデックス</summary>
        private const int ONE_SCREEN_IMAGE_INDEX = 0;
        /// <summary>4」JCのImagesコレクションインデックス</summary>
        private const int FOUR_SCREEN_IMAGE_INDEX = 1;
        /// <summary>9」JCのImagesコレクションインデックス</summary>
        private const int NINE_SCREEN_IMAGE_INDEX = 2;
        /// <summary>16」JCのImagesコレクションインデックス</summary>
        private const int SIXTEEN_SCREEN_IMAGE_INDEX = 3;
        /// <summary>25」JCのImagesコレクションインデックス</summary>
        private const int TWENTYFIVE_SCREEN_IMAGE_INDEX = 4;
        /// <summary>36」JCのImagesコレクションインデックス</summary>
        private const int THRTYSIX_SCREEN_IMAGE_INDEX = 5;
        /// <summary>49」JCのImagesコレクションインデックス</summary>
        private const int FORTYNINE_SCREEN_IMAGE_INDEX = 6;
        /// <summary>64」JCのImagesコレクションインデックス</summary>
        private const int SIXTYFOUR_SCREEN_IMAGE_INDEX = 7;
        /// <summary>6」JCのImagesコレクションインデックス</summary>
        private const int SIX_SCREEN_IMAGE_INDEX = 8;
        /// <summary>3A」JCのImagesコレクションインデックス</summary>
        public const int THREE_A_IMAGE_INDEX = 9;
        /// <summary>3B」JCのImagesコレクションインデックス</summary>
        public const int THREE_B_IMAGE_INDEX = 10;
        /// <summary>7」JCのImagesコレクションインデックス</summary>
        private const int SEVEN_SCREEN_IMAGE_INDEX = 11;
        /// <summary>10」JCのImagesコレクションインデックス</summary>
        private const int TEN_SCREEN_IMAGE_INDEX = 12;
        /// <summary>13」JCのImagesコレクションインデックス</summary>
        private const int THIRTEEN_SCREEN_IMAGE_INDEX = 13;

        /// <summary>VMDの表示エリア数</summary>
        private const int VMD_AREA_COUNT = 4;

        /// <summary>背景色：白色</summary>
        private const int WHITE = 0;
        /// <summary>背景色：青色</summary>
        private const int BLUE = 1;
        /// <summary>マスク間隔インデックス:NV200</summary>
        private readonly int[] MASK_INTERVAL_INDEX_NV200 = 
            {
                0,
                1,
                2,
                3,
                4,
                5,
                6,
            };

        /// <summary>マスク間隔インデックス:HD600</summary>
        private readonly int[] MASK_INTERVAL_INDEX_HD600 =
            {
                0,
                4,
                7,
                8,
            };

        /// <summary>背景色：緑色</summary>
        private const int GREEN = 2;
        /// <summary>背景色：赤色</summary>
        private const int RED = 3;

        #endregion CONSTANTS

        #region PRIVATE MEMBERS

        /// <summary>
        /// リソースマネージャー
        /// </summary>
        private System.Resources.ResourceManager _mainRM = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(SearchForm).Assembly);
        /// <summary>
        /// 検索情報
        /// </summary>
        private ResearchInfomation _researchInfo;
        /// <summary>
        /// イベント検索条件
        /// </summary>
        private SearchCondition _eventSearchCondition;
        /// <summary>
        /// VMD検索条件
        /// </summary>
        private SearchCondition _vmdSearchCondition;
        /// <summary>
        /// イベント検索対象情報
        /// </summary>
        private SearchTargetEquipmentInfoCollection _eventSearchTargetInfoCollection;
        /// <summary>
        /// VMD検索対象情報
        /// </summary>
        private SearchTargetEquipmentInfoCollection _vmdSearchTargetInfoCollection;
        /// <summary>
        /// ListViewItemの比較クラスを持つのを宣言する
        /// </summary>
        private ListViewSort.ListViewItemComparer _listViewItemSorter = new ListViewSort.ListViewItemComparer();
        /// <summary>
        /// 日付・時刻をフォーマットするクラス
        /// </summary>
        private AsDateFormatter _asDateformatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);
        /// <summary>
        /// 検索結果のアイテム<BR />
        /// 登録した結果をIconと分類させて、結果画面にCtrlDに送る
        /// </summary>
        private SearchResultCollection _tempSearchResultItems = new SearchResultCollection();
        /// <summary>
        /// 最後検索結果リストビュウ
        /// </summary>
        private ListView _lvwLastSearchResult;
        /// <summary>
        /// ヘルスチェック結果エラーのコレクションへの参照
        /// </summary>
        private Collection<int> _healthCheckNgEquipmentIdCollection = new Collection<int>();
        /// <summary>
        /// カメラ状態エラー(切断状態)のコレクション参照
        /// </summary>
        private Collection<int> _disconnectedCameraIdCollection = new Collection<int>();
        /// <summary>
        /// ASR500の検索対象情報保持用
        /// </summary>
        private SearchTargetEquipmentInfo _ASR500_SearchTargetEquipmentInfo;

        /// <summary>
        /// Search condition for ASR500 searches, kept beside _ASR500_SearchTargetEquipmentInfo,
        /// _ASR500_MaxSearchNums and hasASR500 as the form's ASR500 state. The constructor does not
        /// assign it, so as a reference field it is null until something sets it. Code reading it
        /// must not assume a condition exists just because the form was built. The same holds for
        /// _ASR500_SearchTargetEquipmentInfo, while _ASR500_MaxSearchNums starts at 0 and hasASR500
        /// at false.
        /// </summary>
        private SearchCondition _ASR500_SearchCondition;
        /// <summary>
        /// 機器情報保持用 
        /// </summary>
        private Dictionary<int, string> _equipmentNameDictionary = new Dictionary<int, string>();
        /// <summary>
        /// カメラ情報保持用
        /// </summary>
        private Dictionary<int, string> _cameraNameDictionary = new Dictionary<int, string>();

        /// <summary>
        /// ビデオプレイヤーコンポーネントの参照
        /// </summary>
        private IVideoActiveX _activeX;

        /// <summary>
        /// 画像データ変換
        /// </summary>
        private bool _imageData = false;

        /// <summary>
        /// EvDLLラッパーオブジェクト
        /// </summary>
        private UserEvAPI _evAPI = null;

        /// <summary>ASR500の最大検索数</summary>
        private int _ASR500_MaxSearchNums = 0;

        /// <summary>マスク間隔文字リスト:NV200</summary>
        private List<string> _maskIntervalListForNV200 = new List<string>();
        /// <summary>マスク間隔文字リスト:HD600</summary>
        private List<string> _maskIntervalListForHD600 = new List<string>();

        /// <summary>IPアドレス（ホスト名）記憶変数。上位ソフトから実機への接続で使用。</summary>
        private string _HostName = "";

        /// <summary>
        /// User name held with _HostName, _Password and _HttpPort as the connection details this
        /// form keeps. The constructor sets none of them, so each stays at its declared initial
        /// value until assigned. A connection attempt made straight after construction would
        /// therefore run with those initial values rather than with real account details.
        /// </summary>
        private string _UserName = "";
        /// <summary>実機用初期パスワード記憶変数。上位ソフトから実機への接続で使用。</summary>
        private string _Password = "";

        /// <summary>HTTPポート番号</summary>
        private int _HttpPort;

        /// <summary>オープン状態</summary>
        private bool _Opened;

        /// <summary>検索一致件数</summary>
        private int _searchMatchCount;

        /// <summary>検索結果画面</summary>
        private SearchResultForm _resultForm;

        /// <summary>ASR500有無</summary>
        private bool hasASR500;

        /// <summary>
        /// Table of 101 time zones whose first argument runs 0 to 100 in step with the array
        /// position, so timeZoneInfos[83] is the entry with number 83 and "Tokyo Standard Time".
        /// Each entry pairs that number with a zone name and a resource-style key beginning
        /// EQP_CTL_TZ_. The list goes from "Dateline Standard Time" to "Samoa Standard Time",
        /// broadly by increasing UTC offset. Inserting, removing or reordering entries breaks the
        /// match between number and position, so any lookup that uses the number as an index would
        /// then return the wrong zone. The field is public and not readonly, so other code can
        /// replace the whole array.
        /// </summary>
        public timeZoneInfoItem[] timeZoneInfos = new timeZoneInfoItem[]
        {
            new timeZoneInfoItem(00,"Dateline Standard Time", "EQP_CTL_TZ_DATELINE"),
            new timeZoneInfoItem(01,"UTC-11", "EQP_CTL_TZ_UTC_11"),
            new timeZoneInfoItem(02,"Hawaiian Standard Time", "EQP_CTL_TZ_HAWAIIAN"),
            new timeZoneInfoItem(03,"Alaskan Standard Time", "EQP_CTL_TZ_ALASKAN"),
            new timeZoneInfoItem(04,"Pacific Standard Time (Mexico)", "EQP_CTL_TZ_PACIFIC_MEXICO"),
            new timeZoneInfoItem(05,"Pacific Standard Time", "EQP_CTL_TZ_PACIFIC"),
            new timeZoneInfoItem(06,"US Mountain Standard Time", "EQP_CTL_TZ_US_MOUNTAIN"),
            new timeZoneInfoItem(07,"Mountain Standard Time (Mexico)", "EQP_CTL_TZ_MOUNTAIN_MEXICO"),
            new timeZoneInfoItem(08,"Mountain Standard Time", "EQP_CTL_TZ_MOUNTAIN"),
            new timeZoneInfoItem(09,"Central America Standard Time", "EQP_CTL_TZ_CENTRAL_AMERICA"),
            new timeZoneInfoItem(10,"Central Standard Time", "EQP_CTL_TZ_CENTRAL"),
            new timeZoneInfoItem(11,"Central Standard Time (Mexico)", "EQP_CTL_TZ_CENTRAL_MEXICO"),
            new timeZoneInfoItem(12,"Canada Central Standard Time", "EQP_CTL_TZ_CANADA_CENTRAL"),
            new timeZoneInfoItem(13,"SA Pacific Standard Time", "EQP_CTL_TZ_SA_PACIFIC"),
            new timeZoneInfoItem(14,"Eastern Standard Time", "EQP_CTL_TZ_EASTERN"),
            new timeZoneInfoItem(15,"US Eastern Standard Time", "EQP_CTL_TZ_US_EASTERN"),
            new timeZoneInfoItem(16,"Venezuela Standard Time", "EQP_CTL_TZ_VENEZUELA"),
            new timeZoneInfoItem(17,"Paraguay Standard Time", "EQP_CTL_TZ_PARAGUAY"),
            new timeZoneInfoItem(18,"Atlantic Standard Time", "EQP_CTL_TZ_ATLANTIC"),
            new timeZoneInfoItem(19,"Central Brazilian Standard Time", "EQP_CTL_TZ_CENTRAL_BRAZILIAN"),
            new timeZoneInfoItem(20,"SA Western Standard Time", "EQP_CTL_TZ_SA_WESTERN"),
            new timeZoneInfoItem(21,"Pacific SA Standard Time", "EQP_CTL_TZ_PACIFIC_SA"),
            new timeZoneInfoItem(22,"Newfoundland Standard Time", "EQP_CTL_TZ_NEWFOUNDLAND"),
            new timeZoneInfoItem(23,"E. South America Standard Time", "EQP_CTL_TZ_E_SOUTH_AMERICA"),
            new timeZoneInfoItem(24,"Argentina Standard Time", "EQP_CTL_TZ_ARGENTINA"),
            new timeZoneInfoItem(25,"SA Eastern Standard Time", "EQP_CTL_TZ_SA_EASTERN"),
            new timeZoneInfoItem(26,"Greenland Standard Time", "EQP_CTL_TZ_GREENLAND"),
            new timeZoneInfoItem(27,"Montevideo Standard Time", "EQP_CTL_TZ_MONTEVIDEO"),
            new timeZoneInfoItem(28,"Bahia Standard Time", "EQP_CTL_TZ_BAHIA"),
            new timeZoneInfoItem(29,"UTC-02", "EQP_CTL_TZ_UTC_02"),
            new timeZoneInfoItem(30,"Mid-Atlantic Standard Time", "EQP_CTL_TZ_MID_ATRANTIC"),
            new timeZoneInfoItem(31,"Azores Standard Time", "EQP_CTL_TZ_AZORES"),
            new timeZoneInfoItem(32,"Cape Verde Standard Time", "EQP_CTL_TZ_CAPE_VERDE"),
            new timeZoneInfoItem(33,"Morocco Standard Time", "EQP_CTL_TZ_MOROCCO"),
            new timeZoneInfoItem(34,"UTC", "EQP_CTL_TZ_UTC"),
            new timeZoneInfoItem(35,"GMT Standard Time", "EQP_CTL_TZ_GMT"),
            new timeZoneInfoItem(36,"Greenwich Standard Time", "EQP_CTL_TZ_GREENWICH"),
            new timeZoneInfoItem(37,"W. Europe Standard Time", "EQP_CTL_TZ_W_EUROPE"),
            new timeZoneInfoItem(38,"Central Europe Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPE"),
            new timeZoneInfoItem(39,"Romance Standard Time", "EQP_CTL_TZ_ROMANCE"),
            new timeZoneInfoItem(40,"Central European Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPEAN"),
            new timeZoneInfoItem(41,"W. Central Africa Standard Time", "EQP_CTL_TZ_W_CENTRAL_AFRICA"),
            new timeZoneInfoItem(42,"Namibia Standard Time", "EQP_CTL_TZ_NAMIBIA"),
            new timeZoneInfoItem(43,"Jordan Standard Time", "EQP_CTL_TZ_JORDAN"),
            new timeZoneInfoItem(44,"GTB Standard Time", "EQP_CTL_TZ_GTB"),
            new timeZoneInfoItem(45,"Middle East Standard Time", "EQP_CTL_TZ_MIDDLE_EAST"),
            new timeZoneInfoItem(46,"Egypt Standard Time", "EQP_CTL_TZ_EGYPT"),
            new timeZoneInfoItem(47,"Syria Standard Time", "EQP_CTL_TZ_SYRIA"),
            new timeZoneInfoItem(48,"E. Europe Standard Time", "EQP_CTL_TZ_E_EUROPE"),
            new timeZoneInfoItem(49,"South Africa Standard Time", "EQP_CTL_TZ_SOUTH_AFRICA"),
            new timeZoneInfoItem(50,"FLE Standard Time", "EQP_CTL_TZ_FLE"),
            new timeZoneInfoItem(51,"Turkey Standard Time", "EQP_CTL_TZ_TURKEY"),
            new timeZoneInfoItem(52,"Israel Standard Time", "EQP_CTL_TZ_ISRAEL"),
            new timeZoneInfoItem(53,"Arabic Standard Time", "EQP_CTL_TZ_ARABIC"),
            new timeZoneInfoItem(54,"Kaliningrad Standard Time", "EQP_CTL_TZ_KALININGRAD"),
            new timeZoneInfoItem(55,"Arab Standard Time", "EQP_CTL_TZ_ARAB"),
            new timeZoneInfoItem(56,"E. Africa Standard Time", "EQP_CTL_TZ_E_AFRICA"),
            new timeZoneInfoItem(57,"Iran Standard Time", "EQP_CTL_TZ_IRAN"),
            new timeZoneInfoItem(58,"Arabian Standard Time", "EQP_CTL_TZ_ARABIAN"),
            new timeZoneInfoItem(59,"Azerbaijan Standard Time", "EQP_CTL_TZ_AZERBAIJAN"),
            new timeZoneInfoItem(60,"Russian Standard Time", "EQP_CTL_TZ_RUSSIAN"),
            new timeZoneInfoItem(61,"Mauritius Standard Time", "EQP_CTL_TZ_MAURITIUS"),
            new timeZoneInfoItem(62,"Georgian Standard Time", "EQP_CTL_TZ_GEORGIAN"),
            new timeZoneInfoItem(63,"Caucasus Standard Time", "EQP_CTL_TZ_CAUCASUS"),
            new timeZoneInfoItem(64,"Afghanistan Standard Time", "EQP_CTL_TZ_AFGHANISTAN"),
            new timeZoneInfoItem(65,"Pakistan Standard Time", "EQP_CTL_TZ_PAKISTAN"),
            new timeZoneInfoItem(66,"West Asia Standard Time", "EQP_CTL_TZ_WEST_ASIA"),
            new timeZoneInfoItem(67,"India Standard Time", "EQP_CTL_TZ_INDIA"),
            new timeZoneInfoItem(68,"Sri Lanka Standard Time", "EQP_CTL_TZ_SRILANKA"),
            new timeZoneInfoItem(69,"Nepal Standard Time", "EQP_CTL_TZ_NEPAL"),
            new timeZoneInfoItem(70,"Central Asia Standard Time", "EQP_CTL_TZ_CENTRAL_ASIA"),
            new timeZoneInfoItem(71,"Bangladesh Standard Time", "EQP_CTL_TZ_BANGLADESH"),
            new timeZoneInfoItem(72,"Ekaterinburg Standard Time", "EQP_CTL_TZ_EKATERINBURG"),
            new timeZoneInfoItem(73,"Myanmar Standard Time", "EQP_CTL_TZ_MYANMAR"),
            new timeZoneInfoItem(74,"SE Asia Standard Time", "EQP_CTL_TZ_SE_ASIA"),
            new timeZoneInfoItem(75,"N. Central Asia Standard Time", "EQP_CTL_TZ_N_CENTRAL_ASIA"),
            new timeZoneInfoItem(76,"China Standard Time", "EQP_CTL_TZ_CHINA"),
            new timeZoneInfoItem(77,"North Asia Standard Time", "EQP_CTL_TZ_NORTH_ASIA"),
            new timeZoneInfoItem(78,"Singapore Standard Time", "EQP_CTL_TZ_SINGAPORE"),
            new timeZoneInfoItem(79,"W. Australia Standard Time", "EQP_CTL_TZ_W_AUSTRALIA"),
            new timeZoneInfoItem(80,"Taipei Standard Time", "EQP_CTL_TZ_TAIPEI"),
            new timeZoneInfoItem(81,"Ulaanbaatar Standard Time", "EQP_CTL_TZ_ULAANBAATAR"),
            new timeZoneInfoItem(82,"North Asia East Standard Time", "EQP_CTL_TZ_NORTH_ASIA_EAST"),
            new timeZoneInfoItem(83,"Tokyo Standard Time", "EQP_CTL_TZ_TOKYO"),
            new timeZoneInfoItem(84,"Korea Standard Time", "EQP_CTL_TZ_KOREA"),
            new timeZoneInfoItem(85,"Cen. Australia Standard Time", "EQP_CTL_TZ_CEN_AUSTRALIA"),
            new timeZoneInfoItem(86,"AUS Central Standard Time", "EQP_CTL_TZ_AUS_CENTRAL"),
            new timeZoneInfoItem(87,"E. Australia Standard Time", "EQP_CTL_TZ_E_AUSTRALIA"),
            new timeZoneInfoItem(88,"AUS Eastern Standard Time", "EQP_CTL_TZ_AUS_EASTERN"),
            new timeZoneInfoItem(89,"West Pacific Standard Time", "EQP_CTL_TZ_WEST_PACIFIC"),
            new timeZoneInfoItem(90,"Tasmania Standard Time", "EQP_CTL_TZ_TASMANIA"),
            new timeZoneInfoItem(91,"Yakutsk Standard Time", "EQP_CTL_TZ_YAKUTSK"),
            new timeZoneInfoItem(92,"Central Pacific Standard Time", "EQP_CTL_TZ_CENTRAL_PACIFIC"),
            new timeZoneInfoItem(93,"Vladivostok Standard Time", "EQP_CTL_TZ_VLADIVOSTOK"),
            new timeZoneInfoItem(94,"New Zealand Standard Time", "EQP_CTL_TZ_NEW_ZEALAND"),
            new timeZoneInfoItem(95,"UTC+12", "EQP_CTL_TZ_UTC_12"),
            new timeZoneInfoItem(96,"Fiji Standard Time", "EQP_CTL_TZ_FIJI"),
            new timeZoneInfoItem(97,"Magadan Standard Time", "EQP_CTL_TZ_MAGADAN"),
            new timeZoneInfoItem(98,"Kamchatka Standard Time", "EQP_CTL_TZ_KAMCHATKA"),
            new timeZoneInfoItem(99,"Tonga Standard Time", "EQP_CTL_TZ_TONGA"),
            new timeZoneInfoItem(100,"Samoa Standard Time", "EQP_CTL_TZ_SAMOA")
        };

        #region カメラ情報ユニーク性制御Dictionary

        /// <summary>
        /// 検索のカメラ情報ユニーク性確認用Dictionary<br/>
        /// key:HierarchyNode value:Index
        /// </summary>
        private Dictionary<HierarchyNode, int> _hierarchyCameraUniqueIndex_Search = new Dictionary<HierarchyNode, int>();
        /// <summary>
        /// VMDのカメラ情報ユニーク性確認用Dictionary<br/>
        /// key:HierarchyNode value:Index
        /// </summary>
        private Dictionary<HierarchyNode, int> _hierarchyCameraUniqueIndex_VMD = new Dictionary<HierarchyNode, int>();

        #endregion

        #endregion PRIVATE MEMBERS

        #region PUBLIC MEMBERS

        /// <summary>全トリガー・その他同時再生用のデリゲート</summary>
        public OneStrokePlay StartPlay;

        /// <summary>全トリガー・その他同時再生用の停止処理のデリゲート</summary>
        public StopPlayAllArea StopPlay;

        /// <summary>SdMemoryカードの再生モード解除のデリゲート</summary>
        public SetDisplaySdPlayMode ReleasesSdPlayMode;

        /// <summary>OperationMonitorの画像クリアのデリゲート</summary>
        public ClearImageArea ClearOperationMonitorImageArea;

        /// <summary>タグ付けによる双方向再生の停止処理のデリゲート</summary>
        public StopReportEntry StopElseImageArea;

        #endregion PUBLIC MEMBERS

        #region CONTROLS

        /// <summary>
        /// The designer fields from here down to chkEVL are used by the constructor straight after
        /// InitializeComponent: workProgressEventDialog, searchManager, tabSearch and
        /// rboEventSearchRecorderUnit are all touched there. That call must therefore stay ahead of
        /// any code that reads these fields, or the constructor would dereference a null field and
        /// throw.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its SelectedIndex at construction decides which button Esc clicks. Index 0 is treated as
        /// the event search tab and index 1 as the VMD search tab. Any other index leaves
        /// CancelButton as it was.
        /// </summary>
        private TabControl tabSearch;
        private TabPage tabEventSearch;
        private Panel pnlEventSearch;
        private GroupBox grpEventSearchTarget;
        private TreeView tvwEventSearchEquipmentUnit;
        private ListView lvwEventSearchGroupUnit;
        private ListView lvwEventSearchMapUnit;
        private RadioButton rboEventSearchMapUnit;
        private RadioButton rboEventSearchGroupUnit;
        /// <summary>
        /// The constructor calls Focus on this button, the recorder choice among the three unit
        /// radio buttons for event search (recorder, group and map). It does this before the form
        /// is shown.
        /// </summary>
        private RadioButton rboEventSearchRecorderUnit;
        private DateTimePicker dtpEventSearchToDate;
        private DateTimePicker dtpEventSearchFromDate;
        private Label lblEventSearchToTime;
        private Label lblEventSearchFromTime;
        private GroupBox grpEvent;
        private CheckBox chkSchedule;
        private CheckBox chkManual;
        private CheckBox chkEmergency;
        private CheckBox chkCommandAlarm;
        private CheckBox chkTerminalAlarm;
        private CheckBox chkSiteAlarm;
        private ListView lvwEventSearchResult;
        private GroupBox grbEventSearchSeparator;
        private Button btnEventSearchStart;
        private ComboBox cboEventSearchToMinute;
        private ComboBox cboEventSearchToHour;
        private ComboBox cboEventSearchFromMinute;
        private ComboBox cboEventSearchFromHour;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Label lblEventSearchResultCount;
        /// <summary>
        /// Becomes the form's CancelButton when the event search tab is selected at construction,
        /// so pressing Esc clicks it.
        /// </summary>
        private Button btnEventSearchCancel;
        private ColumnHeader columnHeader5;
        private CheckBox chkSdMemory;
        private Label lblText;
        private ComboBox cboText;
        private Label lblColon2;
        private Label lblColon1;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        /// <summary>
        /// The constructor subscribes SearchCancel to this dialog's Cancel event, so cancelling
        /// from the progress dialog runs that handler. The subscription is made once for each form
        /// instance.
        /// </summary>
        private WorkProgressDialog workProgressEventDialog;
        /// <summary>
        /// The constructor subscribes searchMgr_SearchStart to this manager's ASR500SearchStart
        /// event, which carries ASR500StartSearchEventArgs. The subscription sits after
        /// InitializeComponent because the field is read straight after that call.
        /// </summary>
        private SearchManager searchManager;
        private CheckBox chkVmd;
        private CheckBox chkLoss;
        private TabPage tabVmdSearch;
        private Panel pnlVmdSearch;
        private Label lblColon4;
        private Label lblColon3;
        private ComboBox cboVmdSearchToMinute;
        private ComboBox cboVmdSearchToHour;
        private ComboBox cboVmdSearchFromMinute;
        private ComboBox cboVmdSearchFromHour;
        private DateTimePicker dtpVmdSearchToDate;
        private DateTimePicker dtpVmdSearchFromDate;
        private Label lblVmdSearchToTime;
        private Label lblVmdSearchFromTime;
        private GroupBox grbVmdSearchEquipment;
        private TreeView tvwVmdSearchEquipment;
        private GroupBox grbVmdSearchSeparator;
        /// <summary>
        /// Becomes CancelButton in place of the event search cancel button when the VMD tab is
        /// selected at construction.
        /// </summary>
        private Button btnVmdSearchCancel;
        private Button btnVmdSearchOk;
        private Button btnAllArea;
        private GroupBox grbArea;
        private Label lblRed;
        private Label lblBlue;
        private Label lblGreen;
        private Label lblWhite;
        private Button btnDeleteRed;
        private Button btnDeleteGreen;
        private Button btnDeleteBlue;
        private Button btnDeleteWhite;
        private Label lblImageInfomation;
        private Button btnImageDisplay;
        private Label lblVmdSearchResultCount;
        private ListView lvwVmdSearchResult;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private Panel pnlImage;
        private ComboBox cboMaskInterval;
        private Label lblMaskInterval;
        private WorkProgressDialog workProgressVmdDialog;
        private GroupBox grpiVMD;
        private CheckBox chkDirectionDetect;
        private CheckBox chkLeftDetect;
        private CheckBox chkiVMDTerminalAlarm;
        private CheckBox chkRetentionDetect;
        private CheckBox chkMotionDetect;
        private CheckBox chkInterferenceDetect;
        private Label lblSensitive;
        private ComboBox cboSensitive4;
        private ComboBox cboSensitive3;
        private ComboBox cboSensitive2;
        private ComboBox cboSensitive1;
        private CheckBox chkEVL;

        #endregion CONTROLS

        #region PROPERTIES

        /// <summary>
        /// 検索条件情報を取得する
        /// </summary>
        public ResearchInfomation SearchInfo
        {
            // Returns _researchInfo as it currently stands. The constructor sets its searchType to
            // KindOfSearch.None, so a caller reading this before any search has run sees None
            // rather than a leftover kind. There is no setter, so callers cannot replace the field
            // through this property.
            get { return _researchInfo; }
        }
        /// <summary>
        /// 最後検索条件のアイテムを取得する
        /// </summary>
        public ListView SearchResult
        {
            // Exposes the ListView that the constructor creates for the last search's results. The
            // constructor builds it without adding it to the form's Controls, so at the end of
            // construction it is not part of this window's layout. It is already non-null when the
            // form exists, so callers need no null check before reading it. The property returns
            // whatever instance the field holds, so callers work on the same object as the form.
            get { return _lvwLastSearchResult; }
        }

        /// <summary>
        /// 検索結果のレコード番号リストを取得する
        /// </summary>
        private Collection<string> _resultItemRecordNoList = null;

        /// <summary>
        /// _outerStatus
        /// </summary>
        private SearchProcessStatus _outerStatus;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// SearchFormのコンストラクタ
        /// </summary>
        public SearchForm(SetDisplaySdPlayMode releasesSdPlayMode, OneStrokePlay oneStrokePlay, StopPlayAllArea stopPlayAllArea, ClearImageArea clearOperationMonitorImageArea
                           , Collection<int> healthCheckNgEquipmentIdCollection, Collection<int> disconnectedCameraIdCollection,StopReportEntry stopReportEntry)
        {
            // ロケールを適切に処置
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

            //デザインファイル初期化の宣言
            InitializeComponent();

            // 作業中ダイアログのイベントハンドラ
            workProgressEventDialog.Cancel += new EventHandler(SearchCancel);

            // デザインファイルを初期化したの後に、SearchFormのデザインをかえる
            ChageDesigner();

            // SearchManagerのASR500検索開始イベントにイベントハンドラを登録
            searchManager.ASR500SearchStart += new EventHandler<ASR500StartSearchEventArgs>(searchMgr_SearchStart);

            // SdMemoryカードの再生モード解除のデリゲートメソッドを取得する
            ReleasesSdPlayMode = new SetDisplaySdPlayMode(releasesSdPlayMode.Invoke);

            // 全トリガー・その他同時再生用のデリゲートメソッドを取得する
            StartPlay = new OneStrokePlay(oneStrokePlay.Invoke);

            // 全トリガー・その他同時再生用の停止処理のデリゲートメソッドを取得する
            StopPlay = new StopPlayAllArea(stopPlayAllArea.Invoke);

            // OperationotrMonitorの画像クリアのデリゲートメソッドを取得する
            ClearOperationMonitorImageArea = new ClearImageArea(clearOperationMonitorImageArea.Invoke);

            #region CSP-1332 タグ付けによる双方向再生 対応
            // タグ付けによる双方向再生の停止処理のデリゲートメソッドを取得する
            StopElseImageArea = new StopReportEntry(stopReportEntry.Invoke);
            #endregion

            // ヘルスチェック結果エラーのコレクションへの参照を取得する
            _healthCheckNgEquipmentIdCollection = healthCheckNgEquipmentIdCollection;

            // カメラ状態エラー(切断状態)のコレクションへの参照を取得する
            _disconnectedCameraIdCollection = disconnectedCameraIdCollection;

            //イベント検索の Recorder Unit をフォーカスをあたる
            rboEventSearchRecorderUnit.Focus();

            //検索TabControl画面の初期化
            if (tabSearch.SelectedIndex == 0)
            {
                // Form.CancelButton makes Esc click the given button, so with the event search tab
                // selected at construction Esc cancels the event search. The choice is made once,
                // from the tab selected when the constructor runs. Nothing in the constructor
                // changes it when the user later switches tabs.
                CancelButton = btnEventSearchCancel;
            }
            else if (tabSearch.SelectedIndex == 1)
            {
                // With the VMD tab selected at construction, Esc goes to the VMD cancel button
                // instead. If SelectedIndex is neither 0 nor 1, for example -1 with no tab
                // selected, neither branch runs and CancelButton keeps whatever value it had after
                // InitializeComponent.
                CancelButton = btnVmdSearchCancel;
            }

            //状態情報の初期化
            _researchInfo.searchType = KindOfSearch.None;

            // Created here, after the culture and designer setup, so that SearchResult returns an
            // object from construction onward. The constructor gives it no columns or items, so it
            // starts empty. A caller that reads it before any search has stored results gets a
            // ListView whose Items.Count is 0.
            _lvwLastSearchResult = new ListView();

            // Replaces the null the field is declared with by an empty collection for the record
            // numbers of search results. Code that adds record numbers can then call Add without a
            // null check. Before any search has run its Count is 0, which callers can tell apart
            // from a missing list.
            _resultItemRecordNoList = new Collection<string>();
        }

        #endregion
    }
}
