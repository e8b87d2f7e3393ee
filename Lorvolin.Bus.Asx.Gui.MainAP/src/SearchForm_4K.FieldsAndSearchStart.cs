/*
 * Part of a search form that starts an event search on a recorder through a UserEvAPI client and
 * reports when it ends. The constructor stores the callbacks and shared ID collections it is
 * given, and subscribes searchMgr_SearchStart to searchManager's ASR500SearchStart event. When
 * that event fires, the handler validates the request, copies the recorder's connection data into
 * fields through SetRecorderInfo, builds a channel list and a search-control bit mask, then opens
 * the client and starts the search. The client's status event reaches evSearchStatusComplete,
 * which processes the result string, closes and releases the client, and reports through
 * searchManager.SearchComplete. Every exit after the client is created ends with that same
 * SearchComplete report, and _Opened tracks whether the client is still open.
 */
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Runtime.Remoting;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Search Form クラス
    /// </summary>
    public partial class SearchForm_4K : Form
    {
        #region private フィールド
        /// <summary>【IMAGING】 String resources.</summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(SearchForm_4K).Assembly);

        /// <summary>【IMAGING】 ListViewItemComparer instance.</summary>
        ListViewSort.ListViewItemComparer _listViewItemSorter = new ListViewSort.ListViewItemComparer();

        /// <summary>【IMAGING】 AsDateFormatter instance.</summary>
        private AsDateFormatter _asDateformatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);

        /// <summary>録画機へのHealthCheck失敗したEquipmentIDのハッシュ</summary>
        private System.Collections.ObjectModel.Collection<int> _healthCheckNgEquipmentIdCollection = new Collection<int>();

        /// <summary>カメラヘルス異常、未接続のカメラIDのハッシュ</summary>
        private System.Collections.ObjectModel.Collection<int> _disconnectedCameraIdCollection = new Collection<int>();

        /// <summary>検索結果の一次格納テーブル</summary>
        private SearchResultCollection _tempSearchResultItems = new SearchResultCollection();

        /// <summary>カメラ/機器の名称情報</summary>
        private Dictionary<int, string> _equipmentNameDictionary = new Dictionary<int, string>();
        /// <summary>
        /// Works alongside _equipmentNameDictionary above: an int-keyed map of display names, empty
        /// when the form is created.
        /// </summary>
        private Dictionary<int, string> _cameraNameDictionary = new Dictionary<int, string>();

        /// <summary>VMD座標コレクション</summary>
        private Collection<int[]> _vmdCoordinatesCollection = new Collection<int[]>();

        /// <summary>マスク時間間隔リスト（NV200）</summary>
        private readonly int[] MASK_INTERVAL_INDEX_NV200 = { 0, 1, 2, 3, 4, 5, 6 };

        /// <summary>マスク時間間隔リスト（HD600）</summary>
        private readonly int[] MASK_INTERVAL_INDEX_HD600 = { 0, 4, 7, 8 };

        /// <summary>マスク時間間隔リスト（NV200）</summary>
        private List<string> _maskIntervalListForNV200 = new List<string>();

        /// <summary>マスク時間間隔リスト（HD600）</summary>
        private List<string> _maskIntervalListForHD600 = new List<string>();

        /// <summary>HostName</summary>
        private string _HostName = "";
        /// <summary>UserName</summary>
        private string _UserName = "";
        /// <summary>Password</summary>
        private string _Password = "";

        /// <summary>タイムゾーン毎のメッセージ内のタイムゾーンを表す文字列の設定テーブル</summary>
        public timeZoneInfoItem[] timeZoneInfos = new[]
        {
            new timeZoneInfoItem(0,   "Dateline Standard Time" , "EQP_CTL_TZ_DATELINE"),
            new timeZoneInfoItem(1,   "UTC-11"                 , "EQP_CTL_TZ_UTC_11"),
            new timeZoneInfoItem(2,   "Hawaiian Standard Time" , "EQP_CTL_TZ_HAWAIIAN"),
            new timeZoneInfoItem(3,   "Alaskan Standard Time"  , "EQP_CTL_TZ_ALASKAN"),
            new timeZoneInfoItem(4,   "Pacific Standard Time (Mexico)", "EQP_CTL_TZ_PACIFIC_MEXICO"),
            new timeZoneInfoItem(5,   "Pacific Standard Time"  , "EQP_CTL_TZ_PACIFIC"),
            new timeZoneInfoItem(6,   "US Mountain Standard Time", "EQP_CTL_TZ_US_MOUNTAIN"),
            new timeZoneInfoItem(7,   "Mountain Standard Time (Mexico)", "EQP_CTL_TZ_MOUNTAIN_MEXICO"),
            new timeZoneInfoItem(8,   "Mountain Standard Time" , "EQP_CTL_TZ_MOUNTAIN"),
            new timeZoneInfoItem(9,   "Central America Standard Time", "EQP_CTL_TZ_CENTRAL_AMERICA"),
            new timeZoneInfoItem(10,  "Central Standard Time"  , "EQP_CTL_TZ_CENTRAL"),
            new timeZoneInfoItem(11,  "Central Standard Time (Mexico)", "EQP_CTL_TZ_CENTRAL_MEXICO"),
            new timeZoneInfoItem(12,  "Canada Central Standard Time", "EQP_CTL_TZ_CANADA_CENTRAL"),
            new timeZoneInfoItem(13,  "SA Pacific Standard Time" , "EQP_CTL_TZ_SA_PACIFIC"),
            new timeZoneInfoItem(14,  "Eastern Standard Time"  , "EQP_CTL_TZ_EASTERN"),
            new timeZoneInfoItem(15,  "US Eastern Standard Time", "EQP_CTL_TZ_US_EASTERN"),
            new timeZoneInfoItem(16,  "Venezuela Standard Time", "EQP_CTL_TZ_VENEZUELA"),
            new timeZoneInfoItem(17,  "Paraguay Standard Time" , "EQP_CTL_TZ_PARAGUAY"),
            new timeZoneInfoItem(18,  "Atlantic Standard Time" , "EQP_CTL_TZ_ATLANTIC"),
            new timeZoneInfoItem(19,  "Central Brazilian Standard Time", "EQP_CTL_TZ_CENTRAL_BRAZILIAN"),
            new timeZoneInfoItem(20,  "SA Western Standard Time", "EQP_CTL_TZ_SA_WESTERN"),
            new timeZoneInfoItem(21,  "Pacific SA Standard Time" , "EQP_CTL_TZ_PACIFIC_SA"),
            new timeZoneInfoItem(22,  "Newfoundland Standard Time", "EQP_CTL_TZ_NEWFOUNDLAND"),
            new timeZoneInfoItem(23,  "E. South America Standard Time", "EQP_CTL_TZ_E_SOUTH_AMERICA"),
            new timeZoneInfoItem(24,  "Argentina Standard Time", "EQP_CTL_TZ_ARGENTINA"),
            new timeZoneInfoItem(25,  "SA Eastern Standard Time" , "EQP_CTL_TZ_SA_EASTERN"),
            new timeZoneInfoItem(26,  "Greenland Standard Time", "EQP_CTL_TZ_GREENLAND"),
            new timeZoneInfoItem(27,  "Montevideo Standard Time" , "EQP_CTL_TZ_MONTEVIDEO"),
            new timeZoneInfoItem(28,  "Bahia Standard Time", "EQP_CTL_TZ_BAHIA"),
            new timeZoneInfoItem(29,  "UTC-02", "EQP_CTL_TZ_UTC_02"),
            new timeZoneInfoItem(30,  "Mid-Atlantic Standard Time", "EQP_CTL_TZ_MID_ATRANTIC"),
            new timeZoneInfoItem(31,  "Azores Standard Time", "EQP_CTL_TZ_AZORES"),
            new timeZoneInfoItem(32,  "Cape Verde Standard Time", "EQP_CTL_TZ_CAPE_VERDE"),
            new timeZoneInfoItem(33,  "Morocco Standard Time", "EQP_CTL_TZ_MOROCCO"),
            new timeZoneInfoItem(34,  "UTC", "EQP_CTL_TZ_UTC"),
            new timeZoneInfoItem(35,  "GMT Standard Time" , "EQP_CTL_TZ_GMT"),
            new timeZoneInfoItem(36,  "Greenwich Standard Time" , "EQP_CTL_TZ_GREENWICH"),
            new timeZoneInfoItem(37,  "W. Europe Standard Time"  , "EQP_CTL_TZ_W_EUROPE"),
            new timeZoneInfoItem(38,  "Central Europe Standard Time" , "EQP_CTL_TZ_CENTRAL_EUROPE"),
            new timeZoneInfoItem(39,  "Romance Standard Time"  , "EQP_CTL_TZ_ROMANCE"),
            new timeZoneInfoItem(40,  "Central European Standard Time" , "EQP_CTL_TZ_CENTRAL_EUROPEAN"),
            new timeZoneInfoItem(41,  "W. Central Africa Standard Time" , "EQP_CTL_TZ_W_CENTRAL_AFRICA"),
            new timeZoneInfoItem(42,  "Namibia Standard Time" , "EQP_CTL_TZ_NAMIBIA"),
            new timeZoneInfoItem(43,  "Jordan Standard Time" , "EQP_CTL_TZ_JORDAN"),
            new timeZoneInfoItem(44,  "GTB Standard Time" , "EQP_CTL_TZ_GTB"),
            new timeZoneInfoItem(45,  "Middle East Standard Time" , "EQP_CTL_TZ_MIDDLE_EAST"),
            new timeZoneInfoItem(46,  "Egypt Standard Time" , "EQP_CTL_TZ_EGYPT"),
            new timeZoneInfoItem(47,  "Syria Standard Time" , "EQP_CTL_TZ_SYRIA"),
            new timeZoneInfoItem(48,  "E. Europe Standard Time" , "EQP_CTL_TZ_E_EUROPE"),
            new timeZoneInfoItem(49,  "South Africa Standard Time" , "EQP_CTL_TZ_SOUTH_AFRICA"),
            new timeZoneInfoItem(50,  "FLE Standard Time" , "EQP_CTL_TZ_FLE"),
            new timeZoneInfoItem(51,  "Turkey Standard Time", "EQP_CTL_TZ_TURKEY"),
            new timeZoneInfoItem(52,  "Israel Standard Time", "EQP_CTL_TZ_ISRAEL"),
            new timeZoneInfoItem(53,  "Arabic Standard Time", "EQP_CTL_TZ_ARABIC"),
            new timeZoneInfoItem(54,  "Kaliningrad Standard Time", "EQP_CTL_TZ_KALININGRAD"),
            new timeZoneInfoItem(55,  "Arab Standard Time", "EQP_CTL_TZ_ARAB"),
            new timeZoneInfoItem(56,  "E. Africa Standard Time", "EQP_CTL_TZ_E_AFRICA"),
            new timeZoneInfoItem(57,  "Iran Standard Time", "EQP_CTL_TZ_IRAN"),
            new timeZoneInfoItem(58,  "Arabian Standard Time", "EQP_CTL_TZ_ARABIAN"),
            new timeZoneInfoItem(59,  "Azerbaijan Standard Time", "EQP_CTL_TZ_AZERBAIJAN"),
            new timeZoneInfoItem(60,  "Russian Standard Time", "EQP_CTL_TZ_RUSSIAN"),
            new timeZoneInfoItem(61,  "Mauritius Standard Time", "EQP_CTL_TZ_MAURITIUS"),
            new timeZoneInfoItem(62,  "Georgian Standard Time", "EQP_CTL_TZ_GEORGIAN"),
            new timeZoneInfoItem(63,  "Caucasus Standard Time", "EQP_CTL_TZ_CAUCASUS"),
            new timeZoneInfoItem(64,  "Afghanistan Standard Time", "EQP_CTL_TZ_AFGHANISTAN"),
            new timeZoneInfoItem(65,  "Pakistan Standard Time", "EQP_CTL_TZ_PAKISTAN"),
            new timeZoneInfoItem(66,  "West Asia Standard Time", "EQP_CTL_TZ_WEST_ASIA"),
            new timeZoneInfoItem(67,  "India Standard Time", "EQP_CTL_TZ_INDIA"),
            new timeZoneInfoItem(68,  "Sri Lanka Standard Time", "EQP_CTL_TZ_SRILANKA"),
            new timeZoneInfoItem(69,  "Nepal Standard Time", "EQP_CTL_TZ_NEPAL"),
            new timeZoneInfoItem(70,  "Central Asia Standard Time", "EQP_CTL_TZ_CENTRAL_ASIA"),
            new timeZoneInfoItem(71,  "Bangladesh Standard Time", "EQP_CTL_TZ_BANGLADESH"),
            new timeZoneInfoItem(72,  "Ekaterinburg Standard Time", "EQP_CTL_TZ_EKATERINBURG"),
            new timeZoneInfoItem(73,  "Myanmar Standard Time", "EQP_CTL_TZ_MYANMAR"),
            new timeZoneInfoItem(74,  "SE Asia Standard Time", "EQP_CTL_TZ_SE_ASIA"),
            new timeZoneInfoItem(75,  "N. Central Asia Standard Time", "EQP_CTL_TZ_N_CENTRAL_ASIA"),
            new timeZoneInfoItem(76,  "China Standard Time", "EQP_CTL_TZ_CHINA"),
            new timeZoneInfoItem(77,  "North Asia Standard Time", "EQP_CTL_TZ_NORTH_ASIA"),
            new timeZoneInfoItem(78,  "Singapore Standard Time", "EQP_CTL_TZ_SINGAPORE"),
            new timeZoneInfoItem(79,  "W. Australia Standard Time", "EQP_CTL_TZ_W_AUSTRALIA"),
            new timeZoneInfoItem(80,  "Taipei Standard Time", "EQP_CTL_TZ_TAIPEI"),
            new timeZoneInfoItem(81,  "Ulaanbaatar Standard Time", "EQP_CTL_TZ_ULAANBAATAR"),
            new timeZoneInfoItem(82,  "North Asia East Standard Time" , "EQP_CTL_TZ_NORTH_ASIA_EAST"),
            new timeZoneInfoItem(83,  "Tokyo Standard Time" , "EQP_CTL_TZ_TOKYO"),
            new timeZoneInfoItem(84,  "Korea Standard Time" , "EQP_CTL_TZ_KOREA"),
            new timeZoneInfoItem(85,  "Cen. Australia Standard Time" , "EQP_CTL_TZ_CEN_AUSTRALIA"),
            new timeZoneInfoItem(86,  "AUS Central Standard Time", "EQP_CTL_TZ_AUS_CENTRAL"),
            new timeZoneInfoItem(87,  "E. Australia Standard Time", "EQP_CTL_TZ_E_AUSTRALIA"),
            new timeZoneInfoItem(88,  "AUS Eastern Standard Time" , "EQP_CTL_TZ_AUS_EASTERN"),
            new timeZoneInfoItem(89,  "West Pacific Standard Time" , "EQP_CTL_TZ_WEST_PACIFIC"),
            new timeZoneInfoItem(90,  "Tasmania Standard Time" , "EQP_CTL_TZ_TASMANIA"),
            new timeZoneInfoItem(91,  "Yakutsk Standard Time" , "EQP_CTL_TZ_YAKUTSK"),
            new timeZoneInfoItem(92,  "Central Pacific Standard Time" , "EQP_CTL_TZ_CENTRAL_PACIFIC"),
            new timeZoneInfoItem(93,  "Vladivostok Standard Time", "EQP_CTL_TZ_VLADIVOSTOK"),
            new timeZoneInfoItem(94,  "New Zealand Standard Time" , "EQP_CTL_TZ_NEW_ZEALAND"),
            new timeZoneInfoItem(95,  "UTC+12", "EQP_CTL_TZ_UTC_12"),
            new timeZoneInfoItem(96,  "Fiji Standard Time" , "EQP_CTL_TZ_FIJI"),
            new timeZoneInfoItem(97,  "Magadan Standard Time" , "EQP_CTL_TZ_MAGADAN"),
            new timeZoneInfoItem(98,  "Kamchatka Standard Time", "EQP_CTL_TZ_KAMCHATKA"),
            new timeZoneInfoItem(99,  "Tonga Standard Time", "EQP_CTL_TZ_TONGA"),
            new timeZoneInfoItem(100, "Samoa Standard Time"  , "EQP_CTL_TZ_SAMOA")
        };

        /// <summary>検索画面サーバ番カメラユニークインデックス変換用ディクショナリ</summary>
        Dictionary<int, int> _hierarchyCameraUniqueIndex_Search = new Dictionary<int, int>();

        /// <summary>VMD選択画面サーバ番カメラユニークインデックス変換用ディクショナリ</summary>
        Dictionary<int, int> _hierarchyCameraUniqueIndex_VMD = new Dictionary<int, int>();

        #endregion 

        #region コンストラクタ/デストラクタ
        /// <summary>
        /// SearchForm クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SearchForm_4K(
            SetDisplaySdPlayMode releasesSdPlayMode,
            OneStrokePlay oneStrokePlay,
            StopPlayAllArea stopPlayAllArea,
            ClearImageArea clearOperationMonitorImageArea,
            Collection<int> healthCheckNgEquipmentIdCollection,
            Collection<int> disconnectedCameraIdCollection,
            StopReportEntry stopReportEntry
            )
        {
            // The UI culture is set before InitializeComponent so that resources loaded while
            // building the controls resolve in the configured culture; moving this line later
            // would leave the designer text in the previous culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            // Builds the designer controls; every line below touches controls or components
            // created here, so it must stay first among them.
            InitializeComponent();
            // Runs after InitializeComponent because it works on the controls that call creates.
            DealIndividualy();


            //進捗表示画面
            workProgressEventDialog.Cancel += new EventHandler(SearchCancel);
            // Subscribed after the progress dialog's Cancel hook and before the search-start hook,
            // which is the order these setup steps run in.
            ChageDesigner();

            //Searchマネージャ
            searchManager.ASR500SearchStart += new EventHandler<ASR500StartSearchEventArgs>(searchMgr_SearchStart);


            //連写再生開始処理のセット
            ReleasesSdPlayMode = new SetDisplaySdPlayMode(releasesSdPlayMode);

            //一括再生開始処理のセット
            StartPlay = new OneStrokePlay(oneStrokePlay);

            //一括再生停止処理のセット
            StopPlay = new StopPlayAllArea(stopPlayAllArea);

            //初期化処理のセット
            this.ClearOperationMonitorImageArea = new ClearImageArea(clearOperationMonitorImageArea);

            //報知画面への初期化処理のセット
            this.StopElseImageArea = new StopReportEntry(stopReportEntry);

            //HealthCheck失敗機器のハッシュ
            _healthCheckNgEquipmentIdCollection = healthCheckNgEquipmentIdCollection;

            //カメラ見えないものリストのハッシュ
            this._disconnectedCameraIdCollection = disconnectedCameraIdCollection;

            // Puts initial focus on the recorder-unit radio button of the event search tab.
            this.rboEventSearchRecorderUnit.Focus();


            //キャンセルボタンを決定
            if(this.tabSearch.SelectedIndex == 0)
            {
                //イベント検索タブ選択中なら、イベント検索のキャンセルボタンをCancelButtonに設定
                this.CancelButton = this.btnEventSearchCancel;
            }
            else if (this.tabSearch.SelectedIndex == 1)
            {
                //VMD追加検索タブ選択中なら、VMD追加検索のキャンセルボタンをCancelButtonに設定
                this.CancelButton = this.btnVmdSearchCancel;
            }

            //None
            this._researchInfo.searchType = KindOfSearch.None;

            
            //検索結果保持用テーブルの作成
            this._lvwLastSearchResult = new ListView();

            //記録番号保持用テーブルの作成
            this._resultItemRecordNoList = new Collection<string>();
        }
        #endregion 

        #region SearchMgr.cs

        #region EvAPIを利用した検索関係メソッド

        /// <summary>
        /// Search実験機能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void searchMgr_SearchStart(object sender, ASR500StartSearchEventArgs e)
        {
            #region パラメータ検査
            // The two null checks run before any field is assigned, so a rejected request leaves
            // the previous search state untouched.
            if (e.SearchTargetEquipmentInfo == null)
            {
                // The exception reports the parameter name "_targetEquipment", not the property of
                // e that was actually null.
                throw new ArgumentNullException("_targetEquipment");
            }

            // A null condition is rejected in the same way, before any recorder or client work
            // starts.
            if (e.SearchCondition == null)
            {
                // Throws out of the event handler, so the exception goes to whoever raised
                // ASR500SearchStart on searchManager.
                throw new ArgumentNullException("_condition");
            }
            #endregion

            #region アクセス検査
            // 検索対象情報チェック
            CheckTargetId(e.SearchTargetEquipmentInfo);

            // An SD backup search must be the only kind requested. Any other flag set to Yes
            // alongside it throws.
            if (e.SearchCondition.SdBackupSearch == SearchEventExistence.Yes)
            {
                // EVLSearch is not in this list, so a request with both SdBackupSearch and
                // EVLSearch set to Yes passes this check.
                if (e.SearchCondition.CamAlmSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.ComSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.EmergencySearch == SearchEventExistence.Yes ||
                    e.SearchCondition.ManualSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.ScheduleSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.TrmSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.VmdSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.LossSearch == SearchEventExistence.Yes)
                {
                    // Thrown before _evAPI is created, so no client is left open or subscribed
                    // when the condition is rejected.
                    throw new ArgumentException("Invalid search _condition(SD and other event).", "_condition");
                }
            }

            #endregion

            //検索対象機器情報の格納
            _ASR500_SearchCondition = e.SearchCondition;

            //検索対象機器情報
            _ASR500_SearchTargetEquipmentInfo = e.SearchTargetEquipmentInfo;

            //取得最大結果件数
            _ASR500_MaxSearchNums = e.MaxSearchNum;

            //1台毎のカメラ接続数
            int maxCamConnection = int.Parse(Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(_ASR500_SearchTargetEquipmentInfo.EquipmentId, "MaxCameraConnection"));

            //機器情報の収集
            SetRecorderInfo(_ASR500_SearchTargetEquipmentInfo.EquipmentId);


            // Holds the integer results of Open and of Search. Zero is treated as success at each
            // step, and any other value takes the AppError path.
            int nRetryCount = 0;

            // A new client is created for every search. The previous one was already disposed on
            // whichever completion path it took.
            this._evAPI = new CALRIVEX.Lib.EvApi.UserEvAPI();
            // Status reporting must be on for evSearchStatus to deliver the completion that
            // evSearchStatusComplete depends on.
            this._evAPI.SearchStatusEnable = 1;
            // Error reporting is turned on so that evError can reach EvApiControl_Error.
            this._evAPI.ErrorEnable = 1;

            // The completion handler is subscribed before Open and Search, so a status event
            // raised early is not missed.
            this._evAPI.evSearchStatus += new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(this.evSearchStatusComplete);
            // The error handler is hooked up at the same time. Both handlers are removed again on
            // every path that disposes the client.
            this._evAPI.evError += new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(EvApiControl_Error);
            // Host, user name and password come from the fields SetRecorderInfo just filled, so
            // that call must come before these assignments.
            this._evAPI.IPAddr = _HostName;
            // _HttpPort is narrowed to ushort with an unchecked cast, so only values from 0 to
            // 65535 arrive unchanged.
            this._evAPI.Port = (ushort)_HttpPort;
            this._evAPI.UserName = _UserName;
            // The password copied from the equipment record is the last connection setting applied
            // before Open.
            this._evAPI.Password = _Password;

            // Sets the status flag again, with the same value as above, after the connection
            // settings are applied.
            this._evAPI.SearchStatusEnable = 1;

            //記録番号保持用テーブルのデータを全削除しておく
            this._resultItemRecordNoList.Clear();


            // ChannelNo配列の作成
            int idx = 0;
            // cntMax comes from the recorder's MaxCameraConnection setting. It fixes the length of
            // the channel bitmap and the highest channel number accepted, and int.Parse throws if
            // that setting is not numeric.
            int cntMax = maxCamConnection;

            // A string of cntMax '0' characters, one per channel, where position k stands for
            // channel k+1.
            System.Text.StringBuilder str = new System.Text.StringBuilder(new string('0', cntMax));
            // GetCameraKeyFromId cannot return null here, because CheckTargetId has already
            // checked every camera in this list against the same equipment.
            foreach (int condCamId in _ASR500_SearchTargetEquipmentInfo.TargetCameraIdList)
            {
                // ChannelNo is 1-based. A value of 0 or above cntMax makes the index below fall
                // outside the builder, and the assignment throws.
                short channelNo = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.GetCameraKeyFromId(_ASR500_SearchTargetEquipmentInfo.EquipmentId, condCamId).ChannelNo;
                // Example: with cntMax 4 and cameras on channels 2 and 4, the bitmap becomes
                // "0101".
                str[channelNo - 1] = '1';
                // idx counts cameras in the list, and that count sets the array size below.
                idx = idx + 1;
            }

            // Sized by the camera count from the loop above; the filling loop below writes one
            // entry for each '1' in the bitmap.
            uint[] vchList = new uint[idx];
            // idx is reset and reused as the write position in vchList.
            idx = 0;

            // The bitmap is scanned in ascending order, so vchList comes out sorted by channel no
            // matter how the camera IDs were listed.
            for (int i = 0; i < str.Length; i++)
            {
                // Each '1' adds its zero-based position. In the example, "0101" gives vchList {1,
                // 3}, which is channel number minus one.
                if (str[i] == '1')
                {
                    // Positions are stored as 0-based uint values, one less than the 1-based
                    // ChannelNo read above.
                    vchList[idx] = (uint)i;
                    // Advances to the next free slot in vchList.
                    idx++;
                }
            }

            // EvApi2.0の場合はEvOpen,EvSearch
            nRetryCount = this._evAPI.Open();

            // Only a zero result from Open continues to the search; any other result goes to the
            // else branch.
            if (nRetryCount == 0)
            {
                // A bit mask of event kinds, OR-ed together from the condition flags. With none of
                // the three flags set, zero is passed.
                uint uSearchCtrl = 0;

                // EVLSearch sets the 0x80000000 bit.
                if (this._ASR500_SearchCondition.EVLSearch == SearchEventExistence.Yes)
                {
                    uSearchCtrl |= Convert.ToUInt32("0x80000000", 16);
                }
                // Example: with VmdSearch and ScheduleSearch both Yes and EVLSearch No, the mask
                // is 0x00000100 | 0x00000004 = 0x00000104.
                if (this._ASR500_SearchCondition.VmdSearch == SearchEventExistence.Yes)
                {
                    uSearchCtrl |= Convert.ToUInt32("0x00000100", 16);
                }
                // ScheduleSearch sets the 0x00000004 bit. The other condition flags add nothing to
                // the mask.
                if (this._ASR500_SearchCondition.ScheduleSearch == SearchEventExistence.Yes)
                {
                    uSearchCtrl |= Convert.ToUInt32("0x00000004", 16);
                }

                // Set only after a successful Open. evSearchStatusComplete ignores status events
                // while this is false.
                this._Opened = true;

                // The start time is formatted from its Gmt value, so the search range is given in
                // GMT, not local time.
                string dtSt = _ASR500_SearchCondition.StartTime.Gmt.ToString(DATE_TIME_PARAM_FORMAT_EVAPI);
                // Inserts "U" after the first space, so "<date> <time>" becomes "<date> U<time>".
                // If the format has no space, IndexOf returns -1 and the result is "U" followed by
                // the whole string.
                string stTime = dtSt.Substring(0, dtSt.IndexOf(" ") + 1) + "U" + dtSt.Substring(dtSt.IndexOf(" ") + 1);

                // The end time is formatted from its Gmt value, the same way as the start time.
                string dtEd = _ASR500_SearchCondition.EndTime.Gmt.ToString(DATE_TIME_PARAM_FORMAT_EVAPI);
                // The same first-space "U" insertion is applied to the end time.
                string edTime = dtEd.Substring(0, dtEd.IndexOf(" ") + 1) + "U" + dtEd.Substring(dtEd.IndexOf(" ") + 1);

                // The final argument is the literal 1. On success nothing more happens here, and
                // the results arrive later through evSearchStatusComplete.
                nRetryCount = this._evAPI.Search(vchList, stTime, edTime, uSearchCtrl, 1);

                // A failed Search happens after a successful Open, so this branch closes the
                // client before unsubscribing and disposing it.
                if (nRetryCount != 0)
                {
                    // Close comes first because Open succeeded on this path.
                    this._evAPI.Close();
                    // Cleared right after Close, so a late status event is ignored by
                    // evSearchStatusComplete.
                    this._Opened = false;
                    // Removing with a new delegate works because delegate removal matches on
                    // target and method.
                    this._evAPI.evSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(this.evSearchStatusComplete);
                    this._evAPI.evError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(EvApiControl_Error);
                    // Disposed last, after the handlers are removed.
                    this._evAPI.Dispose();
                    // AppError is the status passed to SearchComplete for both the Open failure
                    // and the Search failure.
                    this._outerStatus = SearchProcessStatus.AppError;
                    // Shows the current list count, which is whatever the list already held
                    // because no new results were added.
                    lblEventSearchResultCount.Text = lvwEventSearchResult.Items.Count.ToString();
                    // Drives the progress dialog to 100 so it ends even though the search failed.
                    workProgressEventDialog.ReportProgress(100, lvwEventSearchResult.Items.Count);
                    // _searchMatchCount and the record number count are passed unchanged. The
                    // record list was cleared before the search, so its count is zero here.
                    SearchCompleteEventArgs sargs = new SearchCompleteEventArgs(this._ASR500_SearchTargetEquipmentInfo, this._searchMatchCount, this._resultItemRecordNoList.Count, this._outerStatus);
                    // SearchComplete is raised on every exit once the client exists, so a listener
                    // always receives exactly one completion for a search that passed validation.
                    searchManager.SearchComplete(sargs);
                    // Returns early so that nothing after this branch runs.
                    return;
                }
            }
            else
            {
                // Open failed, so Close is not called; the flag is set to false for consistency
                // before the client is released.
                this._Opened = false;
                // Handlers are removed before Dispose, as on the other two exit paths.
                this._evAPI.evSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(this.evSearchStatusComplete);
                this._evAPI.evError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(EvApiControl_Error);
                // The client is disposed without Close because it was never opened.
                this._evAPI.Dispose();
                // Reported to SearchComplete as AppError, the same status used when Search fails.
                this._outerStatus = SearchProcessStatus.AppError;
                // The result count label is updated just as on the other exits.
                lblEventSearchResultCount.Text = lvwEventSearchResult.Items.Count.ToString();

                // Ends the progress dialog at 100 percent on the failure path too.
                workProgressEventDialog.ReportProgress(100, lvwEventSearchResult.Items.Count);
                // Uses the same arguments as the Search-failure report, with the stored target
                // info and current counts.
                SearchCompleteEventArgs sargs = new SearchCompleteEventArgs(this._ASR500_SearchTargetEquipmentInfo, this._searchMatchCount, this._resultItemRecordNoList.Count, this._outerStatus);
                // Completion is reported once; the method then ends because this branch is last.
                searchManager.SearchComplete(sargs);
            }
        }

        /// <summary>
        /// ターゲットデータチェック
        /// </summary>
        /// <param name="searchTargetInfo">検索対象機器情報</param>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            // Three checks run in order: the equipment is registered, its camera list is not
            // empty, and every camera resolves to a key. The first failure throws
            // ArgumentException with the parameter name "searchTargetList".
            int assumedEquipmentId = searchTargetInfo.EquipmentId;

            //調査対象の機器情報が取得できているなら
            if ((Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.Equipments.ContainsKey(assumedEquipmentId) == true))
            {
                //検索対象のカメラ情報が取得できているなら
                if (searchTargetInfo.TargetCameraIdList.Count != 0)
                {
                    foreach (int cId in searchTargetInfo.TargetCameraIdList)
                    {
                        // A null key means the camera ID is not known for this equipment. Because
                        // this check runs first, the later GetCameraKeyFromId(...).ChannelNo call
                        // does not hit null.
                        if (Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.GetCameraKeyFromId(assumedEquipmentId, cId) == null)
                        {
                            // The message text includes the failing camera ID.
                            string msg = string.Format("Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).", cId);
                            // The whole request is rejected at the first unresolved camera;
                            // cameras later in the list are not checked.
                            throw new ArgumentException(msg, "searchTargetList");
                        }
                    }

                }
                else
                {
                    // An empty camera list is rejected here. Without this check, the channel array
                    // in searchMgr_SearchStart would be built with no entries.
                    string msg = string.Format("Equipment (ID:{0}) is not stored to Camera ID.", assumedEquipmentId);
                    // This check runs before any client is created, so nothing needs to be cleaned
                    // up.
                    throw new ArgumentException(msg, "searchTargetList");
                }
            }
            else
            {
                // Reached when the ID is not a key in EquipmentManager's Equipments dictionary.
                string msg = string.Format("Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).", assumedEquipmentId);
                // Throws to searchMgr_SearchStart, which lets it propagate.
                throw new ArgumentException(msg, "searchTargetList");
            }


        }

        /// <summary>
        /// 機器情報の設定
        /// </summary>
        /// <param name="EquipmentId">機器ID</param>
        private void SetRecorderInfo(int EquipmentId)
        {
            // Writes a Performance-level log entry under "Asr500" each time recorder information
            // is loaded.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(
                "Asr500",
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Performance,
                "MainAP.SearchForm.SetRecorderInfo"
            );
            // em is filled by the out parameter and stays usable after the using block disposes
            // eInfo.
            EquipmentModel em;
            // The using block disposes the EquipmentInfo as soon as the single lookup returns.
            using (EquipmentInfo eInfo = new EquipmentInfo())
            {
                // The lookup runs with the equipment ID the caller passed in.
                eInfo.GetEquipmentInfo(EquipmentId, out em);
            }

            // These four fields are what searchMgr_SearchStart passes to the client's IPAddr,
            // Port, UserName and Password.
            this._HostName = em.IPAddress;
            // Stored as read; searchMgr_SearchStart narrows it to ushort when assigning Port.
            this._HttpPort = em.HttpPortNo;
            // The login ID is copied unchanged and becomes the client's UserName.
            this._UserName = em.EquipmentLoginId;
            // Overwrites the previous search's credentials, so each search connects with its own
            // recorder's values.
            this._Password = em.EquipmentLoginPass;
        }



        /// <summary>
        /// 検索完了通知イベント
        /// </summary>
        /// <param name="sender">通知元</param>
        /// <param name="e">イベント引数</param>
        public void evSearchStatusComplete(object sender, CALRIVEX.Lib.VIApi.SearchStatus e)
        {
            // Runs only for status 1 while the client is open. Other status values, and events
            // arriving after a failure path has cleared _Opened, are ignored.
            if (e.Status == 1 && this._Opened)
            {
                // The whole result is read as one string from the client.
                string temStr = this._evAPI.SearchResult;

                // An empty result skips processing but still goes through the close and completion
                // steps below.
                if (temStr.Length > 0)
                {
                    //検索結果を処理する
                    SearchResultOrganization(temStr);
                }

                // A SearchStop status already set is kept, so a stopped search is not reported as
                // a normal end.
                if (this._outerStatus != SearchProcessStatus.SearchStop)
                {
                    // Any other status becomes normalEnd once results are handled.
                    this._outerStatus = SearchProcessStatus.normalEnd;
                }
                // Close is called while the handlers are still attached; then _Opened is cleared
                // and the handlers are removed.
                this._evAPI.Close();
                this._Opened = false;
                // Removing the handler inside its own invocation stops it from firing again for
                // this client.
                this._evAPI.evSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(this.evSearchStatusComplete);
                this._evAPI.evError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(EvApiControl_Error);
                // The client is disposed here, and the next search creates a new one.
                this._evAPI.Dispose();
                // The count reflects the list after SearchResultOrganization has added its rows.
                lblEventSearchResultCount.Text = lvwEventSearchResult.Items.Count.ToString();
                // Ends the progress dialog at 100 percent with the final row count.
                workProgressEventDialog.ReportProgress(100, lvwEventSearchResult.Items.Count);
                // The record number count comes from _resultItemRecordNoList, which was cleared
                // when the search started.
                SearchCompleteEventArgs sargs = new SearchCompleteEventArgs(this._ASR500_SearchTargetEquipmentInfo, this._searchMatchCount, this._resultItemRecordNoList.Count, this._outerStatus);
                // This is the normal completion report and mirrors the failure paths in
                // searchMgr_SearchStart.
                searchManager.SearchComplete(sargs);
            }
        }
        #endregion 

        #endregion 

    }
}
