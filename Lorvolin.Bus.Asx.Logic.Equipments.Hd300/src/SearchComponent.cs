/*
 * Runs an event search on a recorder through a series of HTTP CGI calls and reports the results
 * through the SearchProgress and SearchComplete events. Execute checks the target and the
 * condition, then starts the searching cycle: it logs on if the equipment has no session UID,
 * sends the search request and polls until the recorder reports that the request has finished.
 * After a successful search, the listing cycle requests a page, polls until it is ready and
 * fetches it, then jumps back for the next page until the match total is reached, the limit is hit
 * or a record repeats. When the listing cycle ends, or when the searching cycle is cancelled or
 * skipped, the closing cycle clears the search on the recorder, logs off if this component logged
 * on, and raises SearchComplete. The three CyclicStateChanger instances share _outerStatus,
 * _recorderUid and the collected record numbers, and one cycle's CycleEnd handler starts the next.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Hd300.Definitions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// HD300検索コンポーネントクラス
    /// </summary>
    public class SearchComponent : ISearch, ICommand
    {
        /// <summary>
        /// 検索検索件数"無制限"値
        /// </summary>
        public const int SearchNumberUnlimited = -1;

        // CycleState名
        private const string CS_SEARCHING_LOGON               = "Searching_Logon";
        private const string CS_SEARCHING_REQUEST_SEARCH      = "Searching_RequestSearch";
        private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE   = "Searching_WaitRequestSearchComplete";
        /// <summary>
        /// Besides naming a state for AddState, this name is the JumpStateName the page-complete
        /// state uses to loop back, so both places rely on this one constant.
        /// </summary>
        private const string CS_LISTING_REQUEST_PAGE          = "Listing_RequestPage";
        private const string CS_LISTING_WAIT_REQUEST_PAGE     = "Listing_WaitRequestPage";
        private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE     = "Listing_WaitReqiuestPageComplete";
        private const string CS_CLOSING_REQUEST_CLEAR         = "Closing_RequestClear";
        private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE     = "Closing_WaitRequestClearComplete";

        // CGI ID名
        private const string CGI_ID_SEARCH                    = "HD300_Search_Cgi";
        private const string CGI_ID_SEARCH_CLEAR              = "HD300_Search_Clear_Cgi";
        /// <summary>
        /// The same polling CGI waits for the search request, the page request and the clear
        /// request to finish; only the final page fetch uses the list polling CGI.
        /// </summary>
        private const string CGI_ID_SEARCH_POLLING            = "HD300_Search_Polling_Cgi";
        private const string CGI_ID_LIST_REQUET               = "HD300_List_Request_Cgi";
        private const string CGI_ID_LIST_POLLING              = "HD300_List_Polling_Cgi";

        // リスト取得CGI用引数
        /// <summary>
        /// 引数「_GETPAGE」用「前リスト取得」文字列
        /// </summary>
        private const string LIST_NEXT_PAGE               = "PREV";

        /// <summary>
        /// CHステータス「有効」フラグ
        /// </summary>
        private const char CHANNEL_ENABLE     = '1';

        /// <summary>
        /// CHステータス「無効」フラグ
        /// </summary>
        private const char CHANNEL_DISABLE    = '0';

        /// <summary>
        /// Two-digit year, month, day, 24-hour hour, minute and second with no separators,
        /// formatted in the invariant culture so the local calendar or digit settings cannot change
        /// the string.
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";

        /// <summary>
        /// レコーダ「アイドル」値
        /// </summary>
        private const int RECORDER_IDLE = 0;

        /// <summary>
        /// 1ページ当たりの最大項目数
        /// </summary>
        private const int MAX_PAGE_ITEMS = 16;

        private Hd300Component _equipment = null;                       // HD300コンポーネント
        /// <summary>
        /// True only when this component performed the logon itself, so the closing cycle logs off
        /// only those sessions and leaves a session that already existed alone.
        /// </summary>
        private bool _isSelfLogon = false;                               // ログイン・ログオフ制御フラグ
        /// <summary>
        /// Captured in the logon state and sent as _UID in every later CGI; an empty or null value
        /// makes the closing cycle skip the clear request.
        /// </summary>
        private string _recorderUid = null;                              // レコーダセッションUID
        private HttpConnection _httpConn = null;                         // HTTP接続情報

        // サイクリックステート
        private CyclicStateChanger _cscSearching = null;
        private CyclicStateChanger _cscListing = null;
        private CyclicStateChanger _cscClosing = null;

        /// <summary>
        /// Limit on the number of items collected across all pages; -1 means no limit, and the
        /// setter accepts no other value below 1.
        /// </summary>
        private int _maxSearchNum = SearchNumberUnlimited;              // 最大検索件数
        private SearchTargetEquipmentInfo _targetEquipment = null;      // 検索対象機器情報
        private SearchCondition _condition = null;                      // 検索条件
        /// <summary>
        /// Reported in every progress and completion event; reset to UnkownError when a search
        /// starts, set to CommunicationError by SendCgi on failure, and overwritten by GetPage and
        /// the CycleEnd handlers.
        /// </summary>
        private SearchProcessStatus _outerStatus = SearchProcessStatus.UnkownError;           // 外部状態変数
        /// <summary>
        /// "CURRENT" for the first list request of a search, then LIST_NEXT_PAGE for every later
        /// one; reset at each search start.
        /// </summary>
        private string _getPage = "CURRENT";                            // リスト取得ページ
        /// <summary>
        /// Holds -1 from search start until the first fetched page copies the recorder's MaxItemNo
        /// into it, so early progress events report -1.
        /// </summary>
        private int _searchMatchCount = 0;                              // 検索該当件数(整理済DB件数)
        /// <summary>
        /// Record numbers already handed to listeners; its count is compared with both limits, and
        /// a repeated number shows that paging has wrapped back to a page already seen.
        /// </summary>
        private Collection<string> _resultItemRecordNoList = null;      // 検索結果アイテムのレコーディングNo.リスト

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public SearchComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException when the equipment is not an Hd300Component.
            _equipment = (Hd300Component)equipment;
            // One connection built from the equipment's host and proxy settings is reused by every
            // CGI call in all three cycles.
            _httpConn = new HttpConnection(_equipment.HostName,
                                           _equipment.HttpPort,
                                           _equipment.ProxyName,
                                           _equipment.ProxyPort,
                                           _equipment.ProxySetting, false);
            _resultItemRecordNoList = new Collection<string>();
            // The state machines must exist before IsBusy, Execute or Cancel run, since all three
            // use them.
            this.SetSearchStep();
        }

        #region イベント定義

        /// <summary>
        /// 検索経過通知イベント
        /// </summary>
        public event EventHandler<SearchProgressEventArgs> SearchProgress;

        /// <summary>
        /// 検索完了通知イベント
        /// </summary>
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        #endregion

        #region プロパティ定義

        /// <summary>
        /// 検索中フラグ
        /// </summary>
        /// <value>true:検索中、false:停止中</value>
        public bool IsBusy
        {
            // Busy while any of the three cycles runs. Execute refuses a new search in that case,
            // which keeps a second search from sharing the fields of a running one.
            get { return _cscSearching.IsBusy || _cscListing.IsBusy || _cscClosing.IsBusy; }
        }

        /// <summary>
        /// 最大検索件数
        /// </summary>
        /// <value>最大検索件数(1以上、または-1="無制限")</value>
        public int MaxSearchNum
        {
            get
            {
                return _maxSearchNum;
            }
            set
            {
                // Positive values and -1 are stored; for example 5 is accepted, while 0 and -2
                // throw ArgumentOutOfRangeException and leave the old limit in place.
                if (value > 0 || value == SearchComponent.SearchNumberUnlimited)
                {
                    _maxSearchNum = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value");
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 検索処理開始メソッド
        /// </summary>
        /// <param name="targetEquipment">検索対象機器情報(必須)</param>
        /// <param name="condition">検索条件(必須)</param>
        public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "Hd300.SearchComponent.Execute()");
            // A call made while a search runs is only logged and then ignored; it raises no
            // exception and no event.
            if (!IsBusy)
            {
                if (targetEquipment == null)
                {
                    throw new ArgumentNullException("_targetEquipment");
                }
                if (condition == null)
                {
                    throw new ArgumentNullException("_condition");
                }

                // Throws ArgumentException when the equipment is not registered, has an empty
                // camera list, or lists a camera ID that cannot be resolved.
                CheckTargetId(targetEquipment);

                // 条件パラメータチェック
                if (condition.SdBackupSearch == SearchEventExistence.SearchRequest)
                {
                    // SD backup search may not be combined with any of the eight event flags
                    // listed here; TextSearch is not among the checked flags.
                    if (condition.CamAlmSearch == SearchEventExistence.SearchRequest ||
                        condition.ComSearch == SearchEventExistence.SearchRequest ||
                        condition.EmergencySearch == SearchEventExistence.SearchRequest ||
                        condition.ManualSearch == SearchEventExistence.SearchRequest ||
                        condition.ScheduleSearch == SearchEventExistence.SearchRequest ||
                        condition.TrmSearch == SearchEventExistence.SearchRequest ||
                        condition.VmdSearch == SearchEventExistence.SearchRequest ||
                        condition.LossSearch == SearchEventExistence.SearchRequest)
                    {
                        throw new ArgumentException("Invalid search _condition(SD and other event).", "_condition");
                    }
                }

                // Both fields are stored before Start, because the state handlers read them while
                // the cycle runs.
                _targetEquipment = targetEquipment;
                _condition = condition;
                _cscSearching.Start();

                return;
            }
            APLog.Print("Hd300", APLog.LogLevel.Debug, "Hd300.SearchComponent.Execute : Method call overlapped.");
        }

        /// <summary>
        /// 検索キャンセルメソッド
        /// </summary>
        /// <remarks>検索終了処理ステートでは、何もせず抜ける。</remarks>
        public void Cancel()
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "Hd300.SearchComponent.Cancel()");
            // Cancel is ignored once the closing cycle runs, so the clear request and logoff still
            // complete. The listing changer is cancelled as well, in case the searching cycle has
            // already handed over to it.
            if (!_cscClosing.IsBusy)
            {
                _cscSearching.Cancel();
                _cscListing.Cancel();
            }
        }

        #endregion

        #region プライベートメソッド定義

        /// <summary>
        /// 検索ステップ制御初期化
        /// </summary>
        private void SetSearchStep()
        {
            // サイクリック開始からサイクリック終了まで制御部----
            _cscSearching = new CyclicStateChanger();
            // Only the searching changer has a CycleStart handler, so the per-search reset happens
            // once per Execute and not when listing or closing starts.
            _cscSearching.CycleStart += new EventHandler(cscSearching_CycleStart);
            _cscSearching.CycleEnd += new EventHandler<CycleEndEventArgs>(cscSearching_CycleEnd);
            // States are added in the order the handlers step through with Next: logon, send the
            // search request, then poll until it completes.
            CyclicState csSearchingPreSearch = _cscSearching.AddState(CS_SEARCHING_LOGON);
            csSearchingPreSearch.StateRise += new EventHandler<StateRiseEventArgs>(csSearchingPreSearch_StateRise);
            CyclicState csSearchingRequestSearch = _cscSearching.AddState(CS_SEARCHING_REQUEST_SEARCH);
            csSearchingRequestSearch.StateRise += new EventHandler<StateRiseEventArgs>(csSearchingRequestSearch_StateRise);
            CyclicState csSearchingWaitRequestSearchComplete = _cscSearching.AddState(CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE);
            csSearchingWaitRequestSearchComplete.StateRise += new EventHandler<StateRiseEventArgs>(csSearchingWaitRequestSearchComplete_StateRise);

            // Listing states: request a page, poll until the request is taken, then fetch the
            // page. The last state jumps back to the first by name while more pages remain.
            _cscListing = new CyclicStateChanger();
            _cscListing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscListing_CycleEnd);
            CyclicState csListingRequestPage = _cscListing.AddState(CS_LISTING_REQUEST_PAGE);
            csListingRequestPage.StateRise += new EventHandler<StateRiseEventArgs>(csListingRequestPage_StateRise);
            CyclicState csListingWaitRequestPage = _cscListing.AddState(CS_LISTING_WAIT_REQUEST_PAGE);
            csListingWaitRequestPage.StateRise += new EventHandler<StateRiseEventArgs>(csListingWaitRequestPage_StateRise);
            CyclicState csListingWaitReqiuestPageComplete = _cscListing.AddState(CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE);
            csListingWaitReqiuestPageComplete.StateRise += new EventHandler<StateRiseEventArgs>(csListingWaitReqiuestPageComplete_StateRise);
            
            // Closing states: send the clear request, then poll until the recorder reports that it
            // has finished.
            _cscClosing = new CyclicStateChanger();
            _cscClosing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscClosing_CycleEnd);
            CyclicState csClosingRequestClear = _cscClosing.AddState(CS_CLOSING_REQUEST_CLEAR);
            csClosingRequestClear.StateRise += new EventHandler<StateRiseEventArgs>(csClosingRequestClear_StateRise);
            CyclicState csClosingWaitRequestClearComplete = _cscClosing.AddState(CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE);
            csClosingWaitRequestClearComplete.StateRise += new EventHandler<StateRiseEventArgs>(csClosingWaitRequestClearComplete_StateRise);
        }

        /// <summary>
        /// 検索対象機器IDの存在チェック
        /// </summary>
        /// <param name="searchTargetInfo">検索対象機器情報</param>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            int equipmentId = searchTargetInfo.EquipmentId;

            // 機器IDコレクションの存在チェック
            if (EquipmentManager.Instance.Equipments.ContainsKey(equipmentId))
            {
                // An equipment whose target camera list is empty is rejected as well, since the
                // search would have no channel to enable.
                if (searchTargetInfo.TargetCameraIdList.Count > 0)
                {
                    foreach (int cameraId in searchTargetInfo.TargetCameraIdList)
                    {
                        // カメラIDコレクションの存在チェック
                        if (EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) == null)
                        {
                            string target = string.Format("Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).", cameraId);
                            throw new ArgumentException(target, "searchTargetList");
                        }
                    }
                }
                else
                {
                    string msg = string.Format("Equipment (ID:{0}) is not stored to Camera ID.", equipmentId);
                    throw new ArgumentException(msg, "searchTargetList");
                }
            }
            else
            {
                string msg = string.Format("Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).", equipmentId);
                throw new ArgumentException(msg, "searchTargetList");
            }
        }

        /// <summary>
        /// CGI送信呼び出しメソッド
        /// </summary>
        /// <param name="cgiId">CGI ID</param>
        /// <param name="cgiArgs">CGI引数(配列)</param>
        /// <param name="searchRet">HD300検索CGI送信結果情報(out)</param>
        private void SendCgi(string cgiId, string[] cgiArgs, out SearchCgiRet searchRet)
        {
            // The out value starts as null so that it has a value on paths where ExceptionManager
            // handles the exception without throwing.
            searchRet = null;
            // The last element of every argument array is reserved for _RND and is overwritten
            // here with a new random value, so callers put string.Empty there; an empty array
            // would throw IndexOutOfRangeException.
            cgiArgs[cgiArgs.Length - 1] = CgiSender.GetRandomValue;

            try
            {
                searchRet = (SearchCgiRet)CgiSender.Instance.CallCgi(_httpConn, cgiId, 10f, cgiArgs);

                // A null result, any HTTP status other than OK, or a failed parse of the reply all
                // count as a communication error and end in an exception.
                if (searchRet == null || searchRet.ResultStatus != HttpStatusCode.OK || !searchRet.AnalyzeSucceed)
                {
                    _outerStatus = SearchProcessStatus.CommunicationError;

                    throw new InvalidOperationException("CGI result analyze error.");
                }
            }
            catch (WebException webex)
            {
                // A network failure is also marked as a communication error before the exception
                // is rethrown to the state handler.
                _outerStatus = SearchProcessStatus.CommunicationError;
                throw webex;
            }
            catch (InvalidOperationException ivex)
            {
                // Passes on the exception from the result check above, where the status was
                // already set to CommunicationError.
                throw ivex;
            }
            catch (Exception ex)
            {
                // Any other exception goes to ExceptionManager, and _outerStatus keeps whatever
                // value it had.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 取得ページの項目を検索結果に追加し、検索状態を判定する。
        /// </summary>
        /// <param name="searchRet">HD300検索CGI送信結果情報</param>
        /// <param name="resultItems">検索結果</param>
        /// <returns>検索処理状態</returns>
        private SearchProcessStatus GetPage(SearchCgiRet searchRet, out SearchResultCollection resultItems)
        {
            // The recorder's total match count is taken from each page, so the reported count
            // follows the latest reply.
            _searchMatchCount = searchRet.MaxItemNo;

            resultItems = new SearchResultCollection();
            foreach (SearchResultItem item in searchRet.ResultItems)
            {
                // The limit is checked before each item is added. With a limit of 20 and 16 items
                // already collected, four items are added and the fifth returns
                // SearchSuccessfulMaxOver.
                if (_maxSearchNum != SearchNumberUnlimited && _resultItemRecordNoList.Count >= _maxSearchNum)
                {
                    return SearchProcessStatus.SearchSuccessfulMaxOver;
                }
                
                // 既に検索結果に存在するか？
                if (_resultItemRecordNoList.Contains(item.RecordNo))
                {
                    string msg = string.Format("Hd300.SearchComponent.GetPage() - Get page is first page(1st Record No:{0}).", item.RecordNo);
                    APLog.Print("Hd300", APLog.LogLevel.Debug, msg);
                    return SearchProcessStatus.SearchSuccessful;
                }
                // Each item is stamped with this equipment's ID and with the camera ID mapped from
                // its channel before it is passed on.
                item.EquipmentId = _equipment.EquipmentId;
                item.CameraId = EquipmentManager.GetCameraKeyFromChannel(_equipment.EquipmentId, item.ChannelId).CameraId;
                resultItems.Add(item);
                _resultItemRecordNoList.Add(item.RecordNo);
            }

            // 検索最大件数と取得したリスト項目を比較
            if (searchRet.MaxItemNo != SearchNumberUnlimited &&
                _resultItemRecordNoList.Count >= searchRet.MaxItemNo)
            {
                return SearchProcessStatus.SearchSuccessful;
            }
            else
            {
                return SearchProcessStatus.SearchingWaitResult;
            }
        }

        /// <summary>
        /// 検索経過通知を発行。
        /// </summary>
        private void OnProgress()
        {
            // Sends an empty list so listeners still receive the current status and match count
            // when a step fetched no items.
            SearchResultCollection resultDataList = new SearchResultCollection();
            OnProgress(resultDataList);
        }

        /// <summary>
        /// 検索経過通知を発行。
        /// </summary>
        /// <param name="resultDataList">一回の検索処理で取得した検索結果リスト</param>
        private void OnProgress(SearchResultCollection resultDataList)
        {
            // 検索経過イベント通知
            if (this.SearchProgress != null)
            {
                // The arguments carry the shared status and match count at the moment of the call,
                // so a listener sees -1 until the first page is fetched.
                SearchProgressEventArgs args = new SearchProgressEventArgs(_targetEquipment, _outerStatus, resultDataList, _searchMatchCount);
                this.SearchProgress(this, args);
            }
        }

        /// <summary>
        /// 検索完了通知を発行。
        /// </summary>
        private void OnComplete()
        {
            if (this.SearchComplete != null)
            {
                // The completion event reports the recorder's total and the number of items
                // actually delivered, which can be lower after a limit, a cancel or an error.
                SearchCompleteEventArgs args = new SearchCompleteEventArgs(
                    _targetEquipment,
                    _searchMatchCount,
                    _resultItemRecordNoList.Count,
                    _outerStatus);
                this.SearchComplete(this, args);
            }
        }

        #endregion

        #region サイクリックステート定義
        // 検索開始処理ステート定義------

        private void cscSearching_CycleStart(object sender, EventArgs e)
        {
            // The status starts as UnkownError so that a cycle that ends without setting anything
            // reports an error and not success.
            _outerStatus = SearchProcessStatus.UnkownError;
            _searchMatchCount = -1;
            _resultItemRecordNoList.Clear();
            _getPage = "CURRENT";
        }

        private void csSearchingPreSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            // ログイン
            if (string.IsNullOrEmpty(_equipment.Uid))
            {
                // A logon is tried only when the equipment has no UID. On failure the cycle exits
                // with CommunicationError, and cscSearching_CycleEnd then raises SearchComplete at
                // once without running the closing cycle.
                LogOnResult logonRet = _equipment.RetryContinueRecorderLogOn();
                if (logonRet == LogOnResult.Success)
                {
                    _isSelfLogon = true;
                    _recorderUid = _equipment.Uid;
                    e.NextState = StateChangeType.Next;
                }
                else
                {
                    _isSelfLogon = false;
                    _recorderUid = string.Empty;
                    _outerStatus = SearchProcessStatus.CommunicationError;
                    e.Exit = true;

                    return;
                }
            }
            else
            {
                // Reuses the existing session. _isSelfLogon stays false, so the closing cycle will
                // not log this session off.
                _isSelfLogon = false;
                _recorderUid = _equipment.Uid;
                e.NextState = StateChangeType.Next;
            }
        }

        private void csSearchingRequestSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            // 検索開始時間フォーマット
            string startTimeGlobal = _condition.StartTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);
            // Both time bounds are converted to local time before formatting, so the recorder
            // receives them in the host's local time zone.
            string endTimeGlobal = _condition.EndTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);

            // 検索対象CH情報を生成
            System.Text.StringBuilder cameraBits = new System.Text.StringBuilder(new string(CHANNEL_DISABLE, _equipment.MaxCameraCount));
            // The channel string starts as one '0' per camera slot, and a target camera on channel
            // N sets position N-1 to '1'; for example, 8 slots with channels 1 and 3 give
            // "10100000".
            foreach (int targetId in _targetEquipment.TargetCameraIdList)
            {
                short channelNumber = EquipmentManager.GetCameraKeyFromId(_targetEquipment.EquipmentId, targetId).ChannelNo;
                cameraBits[channelNumber - 1] = CHANNEL_ENABLE;
            }

            // The values are given in the positional order shown by the trailing names. Each
            // condition flag is sent as its enum name in upper case, and the last slot is filled
            // by SendCgi.
            string[] cgiArgs = new string[] {
                _recorderUid,                           // _UID
                _condition.TrmSearch.ToString().ToUpper(),                    // _TRM
                _condition.ComSearch.ToString().ToUpper(),                    // _COM
                _condition.EmergencySearch.ToString().ToUpper(),              // _EM
                _condition.ManualSearch.ToString().ToUpper(),                 // _MAN
                _condition.ScheduleSearch.ToString().ToUpper(),               // _SCH
                _condition.VmdSearch.ToString().ToUpper(),                    // _VMD
                _condition.LossSearch.ToString().ToUpper(),                   // _LOS
                _condition.TextSearch.ToString().ToUpper(),                   // _TEXT
                startTimeGlobal,                        // _TIMESTART
                endTimeGlobal,                          // _TIMEEND
                cameraBits.ToString(),                  // _CH
                string.Empty};                          // _RND

            SearchCgiRet searchRet;
            SendCgi(CGI_ID_SEARCH, cgiArgs, out searchRet);
            // If the recorder reports no pending request, the searching cycle ends here without
            // polling; otherwise it moves on to the polling state.
            if (searchRet.RequestCompleted == SearchRequestExistence.NotExist)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Next;
            }
            // Progress is raised after every step, so listeners see the status change even when no
            // items arrived.
            this.OnProgress();
        }

        private void csSearchingWaitRequestSearchComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            // レコーダへの検索指示後、終了完了チェック
            string[] cgiArgs = new string[] {
                _recorderUid,   // _UID
                string.Empty }; // _RND

            SearchCgiRet searchRet;
            SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);
            if (searchRet.RequestCompleted == SearchRequestExistence.NotExist)
            {
                e.Exit = true;
            }
            else
            {
                // SameState runs this poll again until the recorder reports that no request is
                // pending.
                e.NextState = StateChangeType.SameState;
            }
            this.OnProgress();
        }

        private void cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // A failed logon, or a CGI failure that set CommunicationError, skips both listing and
            // closing and goes straight to SearchComplete.
            if (_outerStatus != SearchProcessStatus.CommunicationError)
            {
                switch (e.CycleResult)
                {
                    // 正常終了
                    case CycleResult.Success:
                        // Only a successful search goes on to listing; a cancel or a skip goes to
                        // closing so the recorder's search is still cleared.
                        _outerStatus = SearchProcessStatus.SearchingWaitResult;
                        _cscListing.Start();
                        break;
                    // 検索キャンセル
                    case CycleResult.Cancel:
                        _outerStatus = SearchProcessStatus.SearchCanceled;
                        _cscClosing.Start();
                        break;
                    // スキップ
                    case CycleResult.Skip:
                        _outerStatus = SearchProcessStatus.CommunicationError;
                        _cscClosing.Start();
                        break;
                }
            }
            else
            {
                this.OnComplete();
            }
        }
        // -----検索開始処理ステート定義

        // 一覧表示取得ステート定義------
        private void csListingRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            // The first page request sends "CURRENT"; after it, _getPage holds LIST_NEXT_PAGE for
            // the rest of this search.
            string[] cgiArgs = new string[] {
                _recorderUid,   // _UID
                _getPage,       // _GETPAGE
                string.Empty }; // _RND

            SearchCgiRet searchRet;
            SendCgi(CGI_ID_LIST_REQUET, cgiArgs, out searchRet);

            // Switched after the first request, so every later request asks the recorder for the
            // page before the one last fetched.
            _getPage = LIST_NEXT_PAGE;
            e.NextState = StateChangeType.Next;
            this.OnProgress();
        }

        private void csListingWaitRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[] {
                _recorderUid,   // _UID
                string.Empty }; // _RND

            SearchCgiRet searchRet;
            SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);
            // Here NotExist means that the page request has been taken, so the cycle moves on to
            // fetch the page; otherwise this poll repeats.
            if (searchRet.RequestCompleted == SearchRequestExistence.NotExist)
            {
                e.NextState = StateChangeType.Next;
            }
            else
            {
                e.NextState = StateChangeType.SameState;
            }
            this.OnProgress();
        }

        private void csListingWaitReqiuestPageComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[] {
                _recorderUid,   // _UID
                string.Empty }; // _RND

            SearchCgiRet searchRet;
            SendCgi(CGI_ID_LIST_POLLING, cgiArgs, out searchRet);
            if (searchRet.RequestCompleted == SearchRequestExistence.NotExist)
            {
                // 取得リストがあるか?
                if (searchRet.MaxItemNo != 0)
                {
                    // 取得リストのItemsに格納されているか?
                    if (searchRet.ResultItems.Count > 0)
                    {
                        SearchResultCollection wResultItems;
                        // GetPage decides whether to continue. SearchingWaitResult loops back to
                        // request another page, and any other status (success or limit reached)
                        // ends listing.
                        _outerStatus = GetPage(searchRet, out wResultItems);
                        if (_outerStatus == SearchProcessStatus.SearchingWaitResult)
                        {
                            e.NextState = StateChangeType.JumpNext;
                            // 前ページ取得へジャンプする
                            e.JumpStateName = CS_LISTING_REQUEST_PAGE;
                        }
                        else
                        {
                            e.Exit = true;
                        }
                        // The new items from this page are sent even when this page ends the
                        // search.
                        this.OnProgress(wResultItems);
                    }
                    else
                    {
                        // 該当項目がまだ取れていないため、再チェック。
                        e.NextState = StateChangeType.SameState;
                        // The recorder reported matches but the page arrived empty, so the fetch
                        // repeats until the items appear.
                        this.OnProgress();
                    }
                }
                else
                {
                    _outerStatus = SearchProcessStatus.SearchSuccessful;
                    e.Exit = true;
                    this.OnProgress();
                }
            }
        }

        private void cscListing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // A cancel or a skip overrides the status. After a normal end the status set by
            // GetPage stays, and the closing cycle runs in every case.
            switch (e.CycleResult)
            {
                // 検索キャンセル
                case CycleResult.Cancel:
                    _outerStatus = SearchProcessStatus.SearchCanceled;
                    break;
                // スキップ
                case CycleResult.Skip:
                    _outerStatus = SearchProcessStatus.CommunicationError;
                    break;
                default:
                    break;
            }
            _cscClosing.Start();
        }
        // -----一覧表示取得ステート定義

        // 検索終了処理ステート定義------
        private void csClosingRequestClear_StateRise(object sender, StateRiseEventArgs e)
        {
            // With no session UID there is no search to clear on the recorder, so closing ends at
            // once and goes to the CycleEnd handler.
            if (!string.IsNullOrEmpty(_recorderUid))
            {
                string[] cgiArgs = new string[] {
                    _recorderUid,   // _UID
                    string.Empty }; // _RND

                SearchCgiRet searchRet;
                SendCgi(CGI_ID_SEARCH_CLEAR, cgiArgs, out searchRet);
                if (searchRet.RequestCompleted == SearchRequestExistence.NotExist)
                {
                    e.Exit = true;
                }
                else
                {
                    e.NextState = StateChangeType.Next;
                }
                // Progress is raised only on the path that sent a CGI.
                this.OnProgress();
            }
            else
            {
                e.Exit = true;
            }
        }

        private void csClosingWaitRequestClearComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[] {
                _recorderUid,   // _UID
                string.Empty }; // _RND

            SearchCgiRet searchRet;
            SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);
            // Polls until the clear request is done, then the cycle ends and logoff and completion
            // follow.
            if (searchRet.RequestCompleted == SearchRequestExistence.NotExist)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.SameState;
            }
            this.OnProgress();
        }

        private void cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // A cancelled search is reported as fully cancelled only after the clear step has
            // finished.
            if (_outerStatus == SearchProcessStatus.SearchCanceled)
            {
                _outerStatus = SearchProcessStatus.SearchCanceledCompleted;
            }

            if (_isSelfLogon)
            {
                // Logs off only if the equipment still holds the UID this component obtained, so a
                // session replaced in the meantime is left open; the session fields are reset
                // either way.
                if (_equipment.Uid == _recorderUid)
                {
                    _equipment.RecorderLogOff(NetworkErrorStatus.ErrorNone);
                }
                _recorderUid = string.Empty;
                _isSelfLogon = false;
            }

            // SearchComplete is raised here for every search that reaches the closing cycle, after
            // the logoff.
            this.OnComplete();
        }
        #endregion
    }
}
