/*
 * Runs a video search on an Nd400 recorder as a chain of three CyclicStateChanger machines, each
 * started from the CycleEnd handler of the one before. The searching machine logs on if needed,
 * sends the search request and polls until the recorder reports idle. The listing machine then
 * requests list pages, polls, and collects items, looping back for further pages. The closing
 * machine sends a clear request and polls it, then logs off if this component logged on and raises
 * SearchComplete. All steps share recorderUid, isSelfLogon, getPage, outerStatus, searchMatchCount
 * and resultItemRecordNoList; these are reset when a search cycle starts, and every CGI goes
 * through SendCgi, which sets outerStatus to Fail and throws on a bad reply.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;

using System.Net;
using System.Globalization;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// 設備動画検索コンポーネント。
    /// </summary>
    public class SearchComponent : ISearch, ICommand
    {
        #region 定数
        /// <summary>
        /// The -1 value means no cap in MaxSearchNum; GetPage also compares the recorder's
        /// MaxItemNo with it, and the analyzer sets MaxItemNo to -1 when the count is not an
        /// integer.
        /// </summary>
        public const int SearchNumberUnlimited = -1;
        #endregion

        #region 定数

        // ステートマシン状態遷移完了の文字列定数
        private const string CS_SEARCHING_LOGON = "Searching_Logon";
        private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";
        private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";

        /// <summary>
        /// CS_LISTING_REQUEST_PAGE is also the jump target used to loop back for the next list
        /// page.
        /// </summary>
        private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";
        private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";
        private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";

        private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";
        private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";

        // CGI識別子の文字列定数
        private const string CGI_ID_SEARCH = "ND400_Search_Cgi";
        private const string CGI_ID_SEARCH_CLEAR = "ND400_Search_Clear_Cgi";
        /// <summary>
        /// This polling id is shared by three states: waiting for search completion, waiting for a
        /// page request, and waiting for clear completion.
        /// </summary>
        private const string CGI_ID_SEARCH_POLLING = "ND400_Search_Polling_Cgi";
        private const string CGI_ID_LIST_REQUET = "ND400_List_Request_Cgi";
        private const string CGI_ID_LIST_POLLING = "ND400_List_Polling_Cgi";

        // CGI区別文字列定数
        private const string CURRENT_PAGE = "CURRENT";
        private const string LIST_NEXT_PAGE = "PREV";

        // チャネルのEnableDisableを示す文字定数
        private const char CHANNEL_ENABLE = '1';
        private const char CHANNEL_DISABLE = '0';

        // 検索区間パラメータの表記形式
        private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";

        // レコーダのアイドル状態を示す定数
        private const int RECORDER_IDLE = 0;

        // 一ページあたりの表示アイテム数(固定)
        private const int MAX_PAGE_ITEMS = 16;

        #endregion

        #region フィールド

        // 設備コンポーネント
        private Nd400Component _equipment;

        // ログオンフラグ、レコーダUID
        private bool isSelfLogon = false;
        /// <summary>
        /// The Uid used for this search; it is sent as the first argument of every CGI and compared
        /// with the equipment's Uid before logging off.
        /// </summary>
        private string recorderUid;

        // 通信クラス
        private HttpConnection httpConn;

        // ページアクセス種別
        private string getPage = CURRENT_PAGE;

        // 状態遷移管理者
        private CyclicStateChanger cscSearching;
        private CyclicStateChanger cscListing;
        private CyclicStateChanger cscClosing;

        // 最大取得件数
        private int _maxSearchNum = SearchNumberUnlimited;

        // 対象装置マッピング
        private SearchTargetEquipmentInfo targetEquipment;

        // 検索条件
        private SearchCondition condition;

        // 処理結果
        private SearchProcessStatus outerStatus = SearchProcessStatus.Searching;

        // 検索マッチ件数
        private int searchMatchCount;

        // 検索結果アイテムの記録番号系コレクション
        private Collection<string> resultItemRecordNoList;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 本クラスの新しいインスタンスを初期化する
        /// </summary>
        public SearchComponent(IEquipment equipment)
        {
            // A non-Nd400Component argument throws InvalidCastException here; connection settings
            // are read once, on the next line.
            _equipment = (Nd400Component)equipment;
            httpConn = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, _equipment.SslFlag, false);

            resultItemRecordNoList = new Collection<string>();

            //===========================================
            // 状態遷移設定と状態遷移処理メソッド設定
            //===========================================
            cscSearching = new CyclicStateChanger();
            cscSearching.CycleStart += new EventHandler(cscSearching_CycleStart);
            cscSearching.CycleEnd += new EventHandler<CycleEndEventArgs>(cscSearching_CycleEnd);

            cscSearching.AddState(CS_SEARCHING_LOGON).StateRise += new EventHandler<StateRiseEventArgs>(csSearchingPreSearch_StateRise());
            cscSearching.AddState(CS_SEARCHING_REQUEST_SEARCH).StateRise += new EventHandler<StateRiseEventArgs>(csSearchingRequestSearch_StateRise());
            cscSearching.AddState(CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE).StateRise += new EventHandler<StateRiseEventArgs>(csSearchingWaitRequestSearchComplete_StateRise());

            cscListing = new CyclicStateChanger();
            cscListing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscListing_CycleEnd);

            cscListing.AddState(CS_LISTING_REQUEST_PAGE).StateRise += new EventHandler<StateRiseEventArgs>(csListingRequestPage_StateRise());
            cscListing.AddState(CS_LISTING_WAIT_REQUEST_PAGE).StateRise += new EventHandler<StateRiseEventArgs>(csListingWaitRequestPage_StateRise());
            cscListing.AddState(CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE).StateRise += new EventHandler<StateRiseEventArgs>(csListingWaitReqiuestPageComplete_StateRise());

            cscClosing = new CyclicStateChanger();
            cscClosing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscClosing_CycleEnd);

            cscClosing.AddState(CS_CLOSING_REQUEST_CLEAR).StateRise += new EventHandler<StateRiseEventArgs>(csClosingRequestClear_StateRise());
            cscClosing.AddState(CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE).StateRise += new EventHandler<StateRiseEventArgs>(csClosingWaitRequestClearComplete_StateRise());
        }

        #endregion

        #region イベント

        /// <summary>
        /// 検索が進行する時に発生する。
        /// </summary>
        public event EventHandler<SearchProgressEventArgs> SearchProgress;

        /// <summary>
        /// 検索が完了された時に発生する。
        /// </summary>
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        #endregion

        #region ICommand メンバ

        /// <summary>
        /// 処理中かどうか
        /// </summary>
        public bool IsBusy
        {
            // Execute uses this to ignore a call made while any of the three machines is still
            // busy.
            get { return (cscSearching.IsBusy | cscListing.IsBusy | cscClosing.IsBusy); }
        }

        /// <summary>
        /// 最大取得件数
        /// </summary>
        public int MaxSearchNum
        {
            get { return _maxSearchNum; }
            set
            {
                // Only positive values and -1 are accepted here.
                if ((value > 0) || (value == SearchNumberUnlimited))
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

        #region ISearch メンバ

        /// <summary>
        /// 設備動画検索を開始する
        /// </summary>
        /// <param name="targetEquipment">設備カメラマッピング</param>
        /// <param name="condition">検索の条件</param>
        public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "SearchComponent.Execute()");

            // An overlapping call is only logged; it throws nothing and raises no event.
            if (IsBusy == false)
            {
                if (targetEquipment == null)
                {
                    throw new ArgumentNullException("targetEquipment");
                }
                if (condition == null)
                {
                    throw new ArgumentNullException("condition");
                }

                // All validation runs before any field is changed, so a rejected call leaves the
                // previous search state untouched.
                CheckTargetId(targetEquipment);
                // An SD backup search must be the only event type requested; any other flag set to
                // True is rejected.
                if (condition.SdBackupSearch == SearchEventExistence.True)
                {
                    if (condition.CamAlmSearch == SearchEventExistence.True
                        || condition.ComSearch == SearchEventExistence.True
                        || condition.EmergencySearch == SearchEventExistence.True
                        || condition.ManualSearch == SearchEventExistence.True
                        || condition.ScheduleSearch == SearchEventExistence.True
                        || condition.VmdSearch == SearchEventExistence.True
                        || condition.LossSearch == SearchEventExistence.True
                        || condition.TrmSearch == SearchEventExistence.True)
                    {
                        throw new ArgumentException("Invalid search condition(SD and other event).", "condition");
                    }
                }

                // The fields are stored before Start, because the state handlers read them during
                // the cycle.
                this.targetEquipment = targetEquipment;
                this.condition = condition;

                cscSearching.Start();
            }
            else
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "SearchComponent.Execute : Method call overlapped.");
            }
        }

        /// <summary>
        /// 検索を中断する
        /// </summary>
        public void Cancel()
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "SearchComponent.Cancel()");

            // Cancel is ignored once closing has started, so the clear request and logoff run to
            // the end.
            if (cscClosing.IsBusy == false)
            {
                cscSearching.Cancel();
                cscListing.Cancel();
            }
        }

        /// <summary>
        /// The equipment must be registered, must have at least one target camera, and each camera
        /// must resolve to a camera key; otherwise ArgumentException is thrown.
        /// </summary>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            int equipmentId = searchTargetInfo.EquipmentId;
            if (EquipmentManager.Instance.Equipments.ContainsKey(equipmentId))
            {
                if (searchTargetInfo.TargetCameraIdList.Count > 0)
                {
                    foreach (int cameraId in searchTargetInfo.TargetCameraIdList)
                    {
                        if (EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) == null)
                        {
                            throw new ArgumentException(string.Format("Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).", cameraId), "searchTargetList");

                        }
                    }
                }
                else
                {
                    throw new ArgumentException(string.Format("Equipment (ID:{0}) is not stored to Camera ID.", equipmentId), "searchTargetList");
                }

            }
            else
            {
                throw new ArgumentException(string.Format("Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).", equipmentId), "searchTargetList");
            }
        }

        #endregion

        #region 共通メソッド

        /// <summary>
        /// ＣＧＩを送信する
        /// </summary>
        /// <param name="cgiId">ＣＧＩ識別子</param>
        /// <param name="cgiArgs">ＣＧＩ引数</param>
        /// <param name="searchRet">ＣＧＩ戻り値として、解析した値</param>
        /// <exception cref="System.Net.WebException">送信に失敗した場合</exception>
        /// <exception cref="System.InvalidOperationException">検索処理の結果、受信失敗の場合</exception>
        private void SendCgi(string cgiId, string[] cgiArgs, out SearchCgiRet searchRet)
        {
            // Assigned first, so the out parameter is set even when an exception leaves the
            // method.
            searchRet = null;
            // Callers leave the last argument as an empty placeholder, and it is overwritten here
            // with CgiSender.GetRandomValue; each argument array therefore needs at least one
            // element.
            cgiArgs[cgiArgs.Length - 1] = CgiSender.GetRandomValue;

            try
            {
                searchRet = (SearchCgiRet)CgiSender.Instance.CallCgi(httpConn, cgiId, 10, cgiArgs);

                // AnalyzeSucceed is true only when the reply held both STATUS and MAX_ITEM_NO, so
                // even polling replies must carry a count.
                if (searchRet.ResultStatus != HttpStatusCode.OK | !searchRet.AnalyzeSucceed)
                {
                    // CGIの結果が受信失敗、またはCGIの応答が想定外のフォーマットの場合
                    outerStatus = SearchProcessStatus.Fail;
                    throw new InvalidOperationException("CGI result analyze error.");
                }
            }
            catch (WebException ex)
            {
                // 接続エラー
                outerStatus = SearchProcessStatus.Fail;
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                // CGIの結果が受信失敗の場合はそのまま投げる
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is handed to ExceptionManager, and outerStatus is left
                // unchanged.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 一覧取得のCGIの結果から結果アイテムを取り出し、サーチの処理状態情報を判断する
        /// </summary>
        /// <param name="searchRet">レコーダCGIの結果</param>
        /// <param name="resultItems">取得した結果アイテム</param>
        /// <returns>サーチの処理状態情報</returns>
        private SearchProcessStatus GetPage(SearchCgiRet searchRet, out SearchResultCollection resultItems)
        {
            // Overwritten by each page, so events report the count from the latest reply.
            searchMatchCount = searchRet.MaxItemNo;
            resultItems = new SearchResultCollection();

            foreach (SearchResultItem resultItem in searchRet.ResultItems)
            {
                // The cap is checked before each item, so items already added from this page are
                // still returned through resultItems. For example, with a cap of 20 and pages of
                // 16, the second page adds 4 items and stops at its fifth item.
                if (_maxSearchNum != SearchNumberUnlimited && this.resultItemRecordNoList.Count >= _maxSearchNum)
                {
                    return SearchProcessStatus.CompleteMaxResult;
                }

                // 既に取得済みの記録番号が現れた場合は、最初のページまで取得しきったと判断する
                if (resultItemRecordNoList.Contains(resultItem.RecordNo))
                {
                    string msg = String.Format("SearchComponent.GetPage() - Get page is first page(1st Record No:{0}).",
                        resultItem.RecordNo);
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, msg);

                    return SearchProcessStatus.CompleteAsNormal;
                }

                resultItem.EquipmentId = _equipment.EquipmentId;
                // Each channel number in the reply must map to a registered camera key for this
                // equipment, or the property access throws NullReferenceException.
                resultItem.CameraId = EquipmentManager.GetCameraKeyFromChannel(_equipment.EquipmentId, resultItem.ChannelId).CameraId;

                resultItems.Add(resultItem);
                resultItemRecordNoList.Add(resultItem.RecordNo);
            }

            // 一覧取得すべき件数を取得しきったかを判断し、サーチの処理情報を作る
            if (searchRet.MaxItemNo != SearchNumberUnlimited & resultItemRecordNoList.Count >= searchRet.MaxItemNo)
            {
                return SearchProcessStatus.CompleteAsNormal;
            }
            else
            {
                return SearchProcessStatus.ProgressResult;
            }
        }

        /// <summary>
        /// イベントを発生する
        /// </summary>
        private void OnProgress()
        {
            // Progress events from polling steps carry an empty item list.
            SearchResultCollection resultDataList = new SearchResultCollection();
            OnProgress(resultDataList);
        }

        /// <summary>
        /// イベントを発生する
        /// </summary>
        private void OnProgress(SearchResultCollection resultDataList)
        {
            if (SearchProgress != null)
            {
                // Nothing is raised when there are no subscribers; otherwise the arguments carry
                // the current outerStatus and searchMatchCount.
                SearchProgressEventArgs e = new SearchProgressEventArgs(targetEquipment, outerStatus, resultDataList, searchMatchCount);
                SearchProgress(this, e);
            }
        }

        /// <summary>
        /// イベントを発生する
        /// </summary>
        private void OnComplete()
        {
            if (SearchComplete != null)
            {
                // Reports the recorder's match count together with the number of distinct record
                // numbers actually collected.
                SearchCompleteEventArgs e = new SearchCompleteEventArgs(targetEquipment, searchMatchCount, resultItemRecordNoList.Count, outerStatus);
                SearchComplete(this, e);
            }
        }

        #endregion

        #region ステートマシン状態遷移

        /// <summary>
        /// Runs at the start of every search, so a new Execute does not inherit results, page
        /// position or status from the previous one.
        /// </summary>
        void cscSearching_CycleStart(object sender, EventArgs e)
        {
            outerStatus = SearchProcessStatus.Searching;
            searchMatchCount = -1;
            resultItemRecordNoList.Clear();
            getPage = CURRENT_PAGE;
        }

        #region 検索 - 前提含む

        /// <summary>
        /// 検索を実施する - ログオンしているかどうかチェック
        /// </summary>
        /// <returns></returns>
        private EventHandler<StateRiseEventArgs> csSearchingPreSearch_StateRise()
        {
            return delegate(object sender, StateRiseEventArgs e)
            {
                // An empty Uid means no session exists, so this component logs on itself and later
                // logs off.
                if (string.IsNullOrEmpty(_equipment.Uid))
                {
                    // ログオンしていなければ、自前でログオンする
                    if (_equipment.RetryContinueRecorderLogOn() == LogOnResult.SUCCESS)
                    {
                        isSelfLogon = true;
                        recorderUid = _equipment.Uid;
                        e.NextState = StateChangeType.NextState;
                    }
                    else
                    {
                        isSelfLogon = false;
                        recorderUid = string.Empty;
                        // Setting Fail makes cscSearching_CycleEnd skip the listing and closing
                        // machines and go straight to OnComplete.
                        outerStatus = SearchProcessStatus.Fail;
                        e.Exit = true;
                    }
                }
                else
                {
                    // An existing session is reused, and isSelfLogon stays false so the end of the
                    // search does not log it off.
                    isSelfLogon = false;
                    recorderUid = _equipment.Uid;
                    e.NextState = StateChangeType.NextState;
                }
            };
        }

        /// <summary>
        /// 検索を実施する
        /// </summary>
        private EventHandler<StateRiseEventArgs> csSearchingRequestSearch_StateRise()
        {
            return delegate(object sender, StateRiseEventArgs e)
            {
                //===========================================
                // 検索要求
                //===========================================
                string startTime = condition.StartTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);
                string endTime = condition.EndTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);
                // Starts with one '0' per camera, and each target camera's ChannelNo turns its
                // slot to '1'. For example, 4 cameras with channels 1 and 3 give "1010". A
                // ChannelNo outside 1 to MaxCameraCount makes the indexer throw.
                StringBuilder ahSb = new StringBuilder(new string(CHANNEL_DISABLE, _equipment.MaxCameraCount));

                foreach (int cameraId in targetEquipment.TargetCameraIdList)
                {
                    Int16 channelNo = EquipmentManager.GetCameraKeyFromId(targetEquipment.EquipmentId, cameraId).ChannelNo;
                    ahSb[channelNo - 1] = CHANNEL_ENABLE;
                }

                // The recorder expects this argument order; each flag is the enum name in upper
                // case.
                string[] ahCgiArgs = new string[]
                {
                    recorderUid,
                    condition.CamAlmSearch.ToString().ToUpper(),
                    condition.TrmSearch.ToString().ToUpper(),
                    condition.ComSearch.ToString().ToUpper(),
                    condition.EmergencySearch.ToString().ToUpper(),
                    condition.ManualSearch.ToString().ToUpper(),
                    condition.ScheduleSearch.ToString().ToUpper(),
                    condition.SdBackupSearch.ToString().ToUpper(),
                    startTime,
                    endTime,
                    ahSb.ToString(),
                    string.Empty
                };

                SearchCgiRet ahSearchRet;
                SendCgi(CGI_ID_SEARCH, ahCgiArgs, out ahSearchRet);
                // If the recorder is already idle the cycle ends at once and listing starts from
                // CycleEnd; otherwise the wait state polls.
                if (ahSearchRet.RequestCompleted == RECORDER_IDLE)
                {
                    e.Exit = true;
                }
                else
                {
                    e.NextState = StateChangeType.NextState;
                }
                OnProgress();
            };
        }

        /// <summary>
        /// 検索完了をポーリングする
        /// </summary>
        private EventHandler<StateRiseEventArgs> csSearchingWaitRequestSearchComplete_StateRise()
        {
            return delegate(object sender, StateRiseEventArgs e)
            {
                // ポーリング
                string[] cgiArgs = new string[]
                {
                    recorderUid,
                    string.Empty
                };

                SearchCgiRet searchRet;
                SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);
                if (searchRet.RequestCompleted == RECORDER_IDLE)
                {
                    e.Exit = true;
                }
                else
                {
                    // Stays in this state and polls again on the next cycle until STATUS reports
                    // idle.
                    e.NextState = StateChangeType.CurrentState;
                }
                OnProgress();
            };
        }

        #endregion

        void cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // A Fail status means logon or a CGI failed during searching, so listing and closing
            // are skipped and only logoff and completion run here.
            if (outerStatus != SearchProcessStatus.Fail)
            {
                switch (e.CycleResult)
                {
                    case CycleResult.Complete:
                        outerStatus = SearchProcessStatus.ProgressResult;
                        cscListing.Start();
                        break;
                    case CycleResult.Cancel:
                        // Cancel & RemoveListContents & Complete
                        outerStatus = SearchProcessStatus.CompleteAsCancel;
                        cscClosing.Start();
                        break;
                    case CycleResult.Error:
                        // Fail & RemoveListContents & Complete
                        outerStatus = SearchProcessStatus.Fail;
                        cscClosing.Start();
                        break;
                }
            }
            else
            {
                if (isSelfLogon)
                {
                    // Logs off only when the equipment still holds the Uid this component
                    // obtained, so a session the equipment has since replaced is left alone.
                    if (_equipment.Uid == recorderUid)
                    {
                        _equipment.RecorderLogOff();
                    }
                    recorderUid = string.Empty;
                    isSelfLogon = false;
                }
                OnComplete();
            }
        }

        #region 動画一覧取得

        /// <summary>
        /// 一覧取得のページをリクエストする
        /// </summary>
        private EventHandler<StateRiseEventArgs> csListingRequestPage_StateRise()
        {
            return delegate(object sender, StateRiseEventArgs e)
            {
                // 一覧取得要求
                string[] cgiArgs = new string[]
                {
                    recorderUid,
                    getPage,
                    string.Empty
                };

                SearchCgiRet searchRet;
                SendCgi(CGI_ID_LIST_REQUET, cgiArgs, out searchRet);

                // After the first request, every later request in this search asks for the
                // LIST_NEXT_PAGE page.
                getPage = LIST_NEXT_PAGE;
                e.NextState = StateChangeType.NextState;
                OnProgress();
            };
        }

        /// <summary>
        /// 一覧取得のポーリング
        /// </summary>
        private EventHandler<StateRiseEventArgs> csListingWaitRequestPage_StateRise()
        {
            return delegate(object sender, StateRiseEventArgs e)
            {
                string[] cgiArgs = new string[]
                {
                    recorderUid,
                    string.Empty
                };

                SearchCgiRet searchRet;
                SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

                // The list request is polled with the search polling CGI until the recorder
                // reports idle.
                if (searchRet.RequestCompleted == RECORDER_IDLE)
                {
                    e.NextState = StateChangeType.NextState;
                }
                else
                {
                    e.NextState = StateChangeType.CurrentState;
                }
                OnProgress();
            };
        }

        /// <summary>
        /// 一覧取得の実施
        /// </summary>
        private EventHandler<StateRiseEventArgs> csListingWaitReqiuestPageComplete_StateRise()
        {
            return delegate(object sender, StateRiseEventArgs e)
            {
                string[] cgiArgs = new string[] 
                {
                    recorderUid,
                    string.Empty
                };

                SearchCgiRet searchRet;
                SendCgi(CGI_ID_LIST_POLLING, cgiArgs, out searchRet);

                // While STATUS is not idle this handler sets no next step and raises no progress.
                if (searchRet.RequestCompleted == RECORDER_IDLE)
                {
                    // 検索で該当が一件もない場合
                    if (searchRet.MaxItemNo == 0)
                    {
                        outerStatus = SearchProcessStatus.CompleteAsNormal;
                        e.Exit = true;
                        OnProgress();
                        return;
                    }

                    // 結果がゼロ件で来る場合は、もう一度ポーリングを実行させる
                    if (searchRet.ResultItems.Count <= 0)
                    {
                        e.NextState = StateChangeType.CurrentState;
                        OnProgress();
                        return;
                    }

                    // 結果アイテムを取得し、続きのページを取得するかを判断する
                    SearchResultCollection resultDataList;
                    outerStatus = GetPage(searchRet, out resultDataList);

                    // ProgressResult jumps back to request the next page; CompleteAsNormal or
                    // CompleteMaxResult ends the listing cycle.
                    if (outerStatus == SearchProcessStatus.ProgressResult)
                    {
                        e.NextState = StateChangeType.ReturnState;
                        e.JumpStateName = CS_LISTING_REQUEST_PAGE;
                    }
                    else
                    {
                        e.Exit = true;
                    }

                    OnProgress(resultDataList);
                }
            };
        }

        #endregion

        void cscListing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // A normal completion keeps the status GetPage chose; in every case closing runs next
            // to clear the search on the recorder.
            switch (e.CycleResult)
            {
                case CycleResult.Cancel:
                    // Cancel & RemoveListContents & Complete
                    outerStatus = SearchProcessStatus.CompleteAsCancel;
                    break;
                case CycleResult.Error:
                    // Fail & RemoveListContents & Complete
                    outerStatus = SearchProcessStatus.Fail;
                    break;
                case CycleResult.Complete:
                    // Complete & RemoveListContents & Complete
                    break;
            }

            cscClosing.Start();
        }

        #region 検索動画取得後始末

        /// <summary>
        /// 検索クリア要求
        /// </summary>
        private EventHandler<StateRiseEventArgs> csClosingRequestClear_StateRise()
        {
            return delegate(object sender, StateRiseEventArgs e)
            {
                // Without a Uid there is no session to send a clear request with, so closing ends
                // at once.
                if (string.IsNullOrEmpty(recorderUid) == false)
                {
                    string[] cgiArgs = new string[]
                    {
                        recorderUid,
                        string.Empty
                    };
                    SearchCgiRet searchRet;
                    SendCgi(CGI_ID_SEARCH_CLEAR, cgiArgs, out searchRet);
                    // An immediate idle reply ends closing; otherwise the next state polls until
                    // the clear completes.
                    if (searchRet.RequestCompleted == RECORDER_IDLE)
                    {
                        e.Exit = true;
                    }
                    else
                    {
                        e.NextState = StateChangeType.NextState;
                    }
                    OnProgress();
                }
                else
                {
                    e.Exit = true;
                }
            };
        }

        /// <summary>
        /// 検索クリア完了をポーリング
        /// </summary>
        private EventHandler<StateRiseEventArgs> csClosingWaitRequestClearComplete_StateRise()
        {
            return delegate(object sender, StateRiseEventArgs e)
            {
                string[] cgiArgs = new string[] 
                {
                    recorderUid,
                    string.Empty
                };

                SearchCgiRet searchRet;
                SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

                if (searchRet.RequestCompleted == RECORDER_IDLE)
                {
                    e.Exit = true;
                }
                else
                {
                    e.NextState = StateChangeType.CurrentState;
                }
                OnProgress();
            };
        }

        #endregion

        void cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // Progress events during closing report CompleteAsCancel; only the final
            // SearchComplete reports Canceled.
            if (outerStatus == SearchProcessStatus.CompleteAsCancel)
            {
                outerStatus = SearchProcessStatus.Canceled;
            }

            // 自力でレコーダにログオンしたかつ、ログオンしたレコーダであれば、ログオフする
            if (isSelfLogon)
            {
                if (_equipment.Uid == recorderUid)
                {
                    _equipment.RecorderLogOff();
                }
                recorderUid = string.Empty;
                isSelfLogon = false;
            }

            // Raised after logoff, so subscribers receive the final status once the recorder
            // session has been released.
            OnComplete();
        }

        #endregion
    }
}
