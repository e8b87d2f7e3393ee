/*
 * Runs an asynchronous, paged history search against one recorder through three chained cyclic
 * state machines. The first logs on if the equipment has no UID, sends the search request and
 * polls until the recorder reports 0. The second requests result pages and polls for them,
 * collecting items until a record limit, a repeated record number or the reported hit count stops
 * it. The third sends a clear request, polls it, logs off a logon this component made and raises
 * SearchComplete. The fields outerStatus, recorderUid, isSelfLogon, getPage and the record-number
 * list carry state between cycles, and each CycleEnd handler starts the next cycle, so Execute
 * only starts the first.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// HD600を対象とした履歴情報検索コンポーネントクラス
    /// </summary>
    /// <remarks>
    /// HD600専用の履歴検索コンポーネントクラスです。<br/>
    /// 対象HD600から最新の事象から分割して取得します。<br/>
    /// </remarks>
    public class SearchComponentHd600 : ISearch, ICommand
    {
        #region Event define
        /// <summary>
        /// 検索実行中に通知（1ページ読み込み毎）されます
        /// </summary>
        public event EventHandler<SearchProgressEventArgs> SearchProgress;

        /// <summary>
        /// 検索が完了した時に通知されます
        /// </summary>
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;
        #endregion

        #region Constant
        /// <summary>無制限最大検索数</summary>
        public const int SearchNumberUnlimited = -1;

        /// <summary>
        /// State names registered in the constructor; the listing page-request name is also the
        /// jump target used to loop back for each further page.
        /// </summary>
        private const string CS_SEARCHING_LOGON = "Searching_Logon";
        private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";
        private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";
        private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";
        private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";
        private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";
        private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";
        private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";

        /// <summary>
        /// CGI identifiers passed to CgiSender; the search-polling identifier serves three waits:
        /// after the search request, after a list request and after the clear request.
        /// </summary>
        private const string CGI_ID_SEARCH = "HD600_Search_Cgi";
        private const string CGI_ID_SEARCH_CLEAR = "HD600_Search_Clear_Cgi";
        private const string CGI_ID_SEARCH_POLLING = "HD600_Search_Polling_Cgi";
        private const string CGI_ID_LIST_REQUET = "HD600_List_Request_Cgi";
        private const string CGI_ID_LIST_POLLING = "HD600_List_Polling_Cgi";

        /// <summary>
        /// Page argument sent with every list request after the first. The first request of each
        /// search sends "CURRENT", which the searching cycle's start handler sets.
        /// </summary>
        private const string LIST_NEXT_PAGE = "PREV";

        /// <summary>NVRが対応している最大チャンネル数は16</summary>
        private const int NUM_OF_CHANNEL = 16;

        /// <summary>チャンネルマスクの有効フラグ</summary>
        private const char CHANNEL_ENABLE = '1';

        /// <summary>チャンネルマスクの無効フラグ</summary>
        private const char CHANNEL_DISABLE = '0';

        /// <summary>日時パラメータフォーマット</summary>
        private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";

        /// <summary>外部から取得する状態の、待機中を表す状態（0）</summary>
        private const int RECORDER_IDLE = 0;

        /// <summary>HD600が、1ページに返却する最大の事象数（16件）</summary>
        private const int MAX_PAGE_ITEMS = 16;

        #endregion      

        #region Private member
        /// <summary>
        /// Cast from the IEquipment passed to the constructor; it supplies the connection settings,
        /// the UID, logon and logoff, and the equipment ID stamped on each result.
        /// </summary>
        private Nd400Component _equipment = null;        // レコーダ

        /// <summary>
        /// True only when the pre-search step performed the logon itself; the closing cycle logs
        /// off only in that case.
        /// </summary>
        private bool isSelfLogon = false;                // 自己ログオン判断フラグtrue:自己ログオン
        /// <summary>
        /// UID captured in the pre-search step and sent as the first argument of every CGI. An
        /// empty value makes the closing cycle skip the clear request.
        /// </summary>
        private string recorderUid = string.Empty;       // 設備UID

        /// <summary>
        /// Built once in the constructor and reused for every CGI this component sends.
        /// </summary>
        private HttpConnection httpConn; 

        // 以下、CycleStateChangerクラスのインスタンス
        // サイクル始動～終止までの関連構造は、各CycleEnd～CycleStart～CycleEndの間を参照下さい
        // 本クラスは以下のように分割される

        //--------
        // 状態変化クラス（履歴情報検索）
        //--------
        private CyclicStateChanger cscSearching = null;

        //--------
        // 状態変化クラス（結果情報取得）
        //--------
        private CyclicStateChanger cscListing = null;

        //--------
        // 状態変化クラス（履歴情報検索完了通知）
        //--------
        private CyclicStateChanger cscClosing = null;

        /// <summary>
        /// Either -1 (unlimited) or a positive count, as enforced by MaxSearchNum; GetPage compares
        /// it with the number of distinct records collected.
        /// </summary>
        private int _maxSearchNum;                          // 最大検索数

        private SearchTargetEquipmentInfo targetEquipment;  // 履歴検索対象設備情報
        private SearchCondition condition;                  // 履歴検索条件

        /// <summary>
        /// Set back to "CURRENT" at each search start and switched to "PREV" after the first list
        /// request.
        /// </summary>
        private string getPage = "CURRENT";                 // 取得ページ

        /// <summary>
        /// Carried in every SearchProgress and SearchComplete event. SendCgi sets it to Error on
        /// failure, and the state and CycleEnd handlers set it elsewhere.
        /// </summary>
        private SearchProcessStatus outerStatus;            // 外部通知用の状態

        /// <summary>
        /// Starts at -1 for each search and then holds the MaxItemNo from the latest page result.
        /// </summary>
        private int searchMatchCount;                       // 検索結果のヒット件数（現ページ）

        // 取得済み結果レコード番号リスト（レコードの重複チェック用）
        private Collection<string> resultItemRecordNoList;

        #endregion

        #region public method
        /// <summary>
        /// クラスの初期化を行います
        /// </summary>
        /// <param name="equipment">コンポーネントが操作する設備クラスのインスタンス</param>
        public SearchComponentHd600(IEquipment equipment)
        {
            // A direct cast, so an equipment of any other type makes the constructor throw
            // InvalidCastException.
            _equipment = (Nd400Component)equipment;

            httpConn = new HttpConnection(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.ProxySetting,
                _equipment.SslFlag,
                false);
           
            // A new instance searches without a limit until MaxSearchNum is set.
            _maxSearchNum = SearchComponentHd600.SearchNumberUnlimited;
            outerStatus = SearchProcessStatus.Ready;
            resultItemRecordNoList = new Collection<string>();

            // サイクル状態管理クラスの初期化
            #region 履歴情報検索状態
            this.cscSearching = new CyclicStateChanger();

            // 検索インターフェース実行開始処理イベント
            cscSearching.CycleStart += cscSearching_CycleStart;

            // 検索インターフェース実行完了処理イベント
            cscSearching.CycleEnd += cscSearching_CycleEnd;

            // プリ検索処理状態
            cscSearching.AddState(SearchComponentHd600.CS_SEARCHING_LOGON).StateRise
                += csSearchingPreSearch_StateRise;

            // 検索条件セット要求状態
            cscSearching.AddState(SearchComponentHd600.CS_SEARCHING_REQUEST_SEARCH).StateRise
                += csSearchingRequestSearch_StateRise;

            // 検索条件セット結果待ち状態
            cscSearching.AddState(SearchComponentHd600.CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE).StateRise
                += csSearchingWaitRequestSearchComplete_StateRise;

            #endregion

            #region 結果情報取得状態
            // No CycleStart handler is attached here: per-search state is reset only when the
            // searching cycle starts, so the collected record numbers and getPage persist across
            // every page of one search.
            this.cscListing = new CyclicStateChanger();

            // 最初の結果ページを除く2ページ目以降の情報取得要求送信状態
            cscListing.AddState(SearchComponentHd600.CS_LISTING_REQUEST_PAGE).StateRise
                += csListingRequestPage_StateRise;

            // 結果ページ情報取得要求結果受信待ち状態
            cscListing.AddState(SearchComponentHd600.CS_LISTING_WAIT_REQUEST_PAGE).StateRise
                += csListingWaitRequestPage_StateRise;

            // 結果ページ情報確定状態
            cscListing.AddState(SearchComponentHd600.CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE).StateRise
                += csListingWaitReqiuestPageComplete_StateRise;

            // 結果ページ取得完了処理イベント
            cscListing.CycleEnd += cscListing_CycleEnd;

            #endregion

            #region 履歴情報検索結果通知状態
            // Runs after both success and failure, so the recorder's search is cleared and
            // SearchComplete is raised on every path that reaches it.
            this.cscClosing = new CyclicStateChanger();

            // 対象レコーダの検索に付随する内部処理クリア要求送信状態
            cscClosing.AddState(SearchComponentHd600.CS_CLOSING_REQUEST_CLEAR).StateRise
                += csClosingRequestClear_StateRise;

            // 対象レコーダの検索に付随する内部処理クリア要求送信受信待ち状態
            cscClosing.AddState(SearchComponentHd600.CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE).StateRise
                += csClosingWaitRequestClearComplete_StateRise;

            // 終了処理イベント
            cscClosing.CycleEnd += cscClosing_CycleEnd;

            #endregion
        }

        /// <summary>
        /// ビジー状態かどうかを判断します。
        /// </summary>
        /// <returns>true:ビジー状態 false:アイドル状態</returns>
        /// <remarks>
        /// 非同期で行われる処理が実行中かどうかを返します。<br/>
        /// ビジー状態にある場合には、外部からのコンポーネント操作を行わないでください。<br/>
        /// </remarks>
        public bool IsBusy
        {
            get
            {
                // True while any of the three cycles runs; Execute refuses to start a new search
                // in that case.
                return (this.cscSearching.IsBusy ||
                        this.cscListing.IsBusy ||
                        this.cscClosing.IsBusy);
            }
        }

        /// <summary>
        /// 最大検索数を設定可能な値は-1,以上を指定可能です。
        /// -1（SearchComponentHd600.SearchNumberUnlimited）は無限検索モードを表します。<br/>
        /// 不正な値を指定すると、ArgumentOutOfRangeExceptionが発生します。<br/>
        /// </summary>
        public int MaxSearchNum
        {
            get
            {
                return this._maxSearchNum;
            }

            set
            {
                // Accepts positive values or exactly -1. For example, 5 is stored, while 0 or -2
                // throws.
                if (value > 0 || value == SearchComponentHd600.SearchNumberUnlimited)
                {
                    this._maxSearchNum = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value");
                }
            }
        }

        /// <summary>
        /// 履歴の検索を行います。
        /// </summary>
        /// <param name="targetEquipment">履歴検索対象設備情報クラスのインスタンス</param>
        /// <param name="condition">履歴検索条件クラスのインスタンス</param>
        /// <remarks>
        /// 指定された対象設備、履歴検索条件にて、コンポーネントが管理するレコーダの情報
        /// を非同期で検索します。<br/>
        /// 検索は一括でおこなわれ、結果は検索クエリ毎にSearchProgressイベントにて通知されます。<br/>
        /// SearchProgressイベントは各検索結果により複数回通知される場合があります。<br/>
        /// 検索が正常終了するとSearchCompleteイベントにて、検索結果が通知されます。
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">nullの参照を指定した場合</exception>
        ///<exception cref="System.ArgumentException">指定した照合値が存在しないレコード、
        ///または、照合値のみを消去されたレコードを対象に指定した場合</exception>
        public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
        {
            APLog.Print("Nd400", APLog.LogLevel.CONTROL, "SearchComponentHd600.Execute()");
            // An overlapping call is only logged; it neither throws nor changes the search in
            // progress.
            if (!this.IsBusy)
            {
                if (targetEquipment == null)
                {
                    throw new ArgumentNullException("targetEquipment");
                }

                if (condition == null)
                {
                    throw new ArgumentNullException("condition");
                }

                // Throws ArgumentException before any field is touched, so a rejected call leaves
                // the stored target and condition unchanged.
                CheckTargetId(targetEquipment);                

                // An SD backup search may not be combined with any of the eight event types listed
                // here; the detection-type flags are not part of this check.
                if (condition.SdBackupSearch == SearchEventExistence.Yes)
                {
                    if (condition.CamAlmSearch == SearchEventExistence.Yes ||
                        condition.ComSearch == SearchEventExistence.Yes ||
                        condition.EmergencySearch == SearchEventExistence.Yes ||
                        condition.ManualSearch == SearchEventExistence.Yes ||
                        condition.ScheduleSearch == SearchEventExistence.Yes ||
                        condition.VmdSearch == SearchEventExistence.Yes ||
                        condition.LossSearch == SearchEventExistence.Yes ||
                        condition.TrmSearch == SearchEventExistence.Yes)
                    {
                        throw new ArgumentException("Invalid search condition(SD and other event).", "condition");
                    }
                }

                // 指定されたパラメータを内部のインスタンスに格納
                this.targetEquipment = targetEquipment;
                // Stored only after every check passes; the state handlers read these fields
                // throughout the three cycles.
                this.condition = condition;

                // 履歴情報検索状態変化クラス開始
                this.cscSearching.Start();
            }
            else
            {
                APLog.Print("Nd400", APLog.LogLevel.CONTROL, "SearchComponentHd600.Execute : Method call overlapped.");
            }
        }

        /// <summary>
        /// 実行中の検索を終了します。
        /// ビジーではないときに呼び出すと、影響はありません。
        /// </summary>
        public void Cancel()
        {
            APLog.Print("Nd400", APLog.LogLevel.CONTROL, "SearchComponentHd600.Cancel()");
            // Ignored while the closing cycle runs, so the clear request and any logoff are not
            // interrupted. Otherwise both the searching and listing cycles are cancelled, and
            // whichever was running reaches its CycleEnd with a Cancelled result.
            if (!this.cscClosing.IsBusy)
            {
                this.cscSearching.Cancel();
                this.cscListing.Cancel();                
            }
        }
        #endregion

        #region private method

        /// <summary>
        /// この設備が対象設備に含まれるか判断します。ターゲットIDがNVRに登録されているIP Camera IDに含まれるかを判定します。
        /// </summary>
        /// <param name="searchTargetInfo">対象設備</param>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            int eqId = searchTargetInfo.EquipmentId;

            // Three failures are possible, all reported as ArgumentException naming
            // "searchTargetList": the equipment is unknown, the equipment has no target cameras,
            // or one of its cameras is unknown.
            if (EquipmentManager.Instance.Equipments.ContainsKey(eqId))
            {
                // An empty camera list is rejected, because the search request needs at least one
                // channel to enable in its mask.
                if (searchTargetInfo.TargetCameraIdList.Count > 0)
                {
                    foreach (int camId in searchTargetInfo.TargetCameraIdList)
                    {
                        // Checks every camera ID and stops at the first one that EquipmentManager
                        // cannot resolve for this equipment.
                        if (null == EquipmentManager.GetCameraKeyFromId(eqId, camId))
                        {
                            throw new ArgumentException(string.Format("Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).", camId), "searchTargetList");
                        }
                    }
                }
                else
                {
                    throw new ArgumentException(string.Format("Equipment (ID:{0}) is not stored to Camera ID.", eqId), "searchTargetList");
                }
            }
            else
            {
                throw new ArgumentException(string.Format("Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).", eqId), "searchTargetList");
            }
        }

        /// <summary>
        /// CGIを送信する
        /// </summary>
        /// <param name="cgiId">CGI識別ID</param>
        /// <param name="cgiArgs">CGI引数（最後の要素にはランダム値が格納されます）</param>
        /// <exception cref="System.Net.WebException">CGI通信エラーの場合
        ///（HTTPベース認証を有効にした場合、認証エラーもCGI通信エラーとして返却されます）</exception>
        private void SendCgi(string cgiId, string[] cgiArgs, out SearchCgiRet searchRet)
        {
            // Cleared first so the out parameter is assigned on every path, including a failure.
            searchRet = null;

            // ランダム値CGI引数の格納
            cgiArgs[cgiArgs.Length - 1] = CgiSender.GetRandomValue;

            try
            {
                // CGI送信（タイムアウト：10秒）
                searchRet = (SearchCgiRet)CgiSender.Instance.CallCgi(httpConn, cgiId, 10.0f, cgiArgs);
                // A non-OK HTTP status or a response the analyzer could not parse sets Error and
                // throws, which fails the running cycle.
                if ((searchRet.ResultStatus != HttpStatusCode.OK) || (!searchRet.AnalyzeSucceed))
                {
                    this.outerStatus = SearchProcessStatus.Error;
                    throw new InvalidOperationException("CGI result analyze error.");
                }
            }
            catch (System.Net.WebException webEx)
            {
                // Network errors also mark the search as Error before they propagate to the state
                // changer.
                this.outerStatus = SearchProcessStatus.Error;
                throw webEx;
            }
            catch (System.InvalidOperationException invalidOpError)
            {
                // Rethrown as is, without changing outerStatus.
                throw invalidOpError;
            }
            catch (Exception ex)
            {
                // Any other exception is handed to the framework's ExceptionManager.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 履歴の情報取得要求の結果を内部データに格納します。
        /// </summary>
        /// <param name="searchRet">履歴リスト取得CGIで返却された情報</param>
        /// <param name="resultItems">取得した履歴情報</param>
        /// <returns>続けて呼び出しできるかどうか</returns>
        private SearchProcessStatus GetPage(SearchCgiRet searchRet, out SearchResultCollection resultItems)
        {
            // The recorder's hit count, reported in later progress and completion events.
            searchMatchCount = searchRet.MaxItemNo;

            //検索された履歴情報
            resultItems = new SearchResultCollection();

            // 返却された履歴情報を1件ずつresultItemsに格納する
            foreach (SearchResultItem resultItem in searchRet.ResultItems)
            {
                // 無制限検索の「-1」の判定が必要
                if (this._maxSearchNum != SearchComponentHd600.SearchNumberUnlimited &&
                    resultItemRecordNoList.Count >= this._maxSearchNum)
                {
                    return SearchProcessStatus.CompleteArrivalAtRecordLimit;
                }

                // 重複データ検知処理
                // 取得した検索結果のレコード番号が、既に取得済みの検索結果のレコード番号と
                // 一致する場合は直近のページを重複して取得したと判断
                if (resultItemRecordNoList.Contains(resultItem.RecordNo))
                {
                    string logString = string.Format(
                        "SearchComponentHd600.GetPage() - Get page is first page(1st Record No:{0}).",
                        resultItem.RecordNo);

                    APLog.Print("Nd400", APLog.LogLevel.CONTROL, logString);
                   
                    return SearchProcessStatus.CompleteToLast;
                }
                // Stamps the equipment ID and maps the recorder channel to the registered camera
                // ID through EquipmentManager.
                resultItem.EquipmentId = this._equipment.EquipmentId;
                resultItem.CameraId = EquipmentManager.GetCameraKeyFromChannel(this._equipment.EquipmentId, resultItem.ChannelId).CameraId;
                resultItems.Add(resultItem);

                // Besides duplicate detection, this list's count is the number of records
                // collected, which SearchComplete reports.
                resultItemRecordNoList.Add(resultItem.RecordNo);
            }

            // 取得済みの件数がヒット件数に達したら最終ページと判定して終了
            if (searchRet.MaxItemNo != SearchComponentHd600.SearchNumberUnlimited)
            {
                if (resultItemRecordNoList.Count >= searchRet.MaxItemNo)
                {
                    return SearchProcessStatus.CompleteToLast;
                }
            }

            // 次のページの検索を継続する
            return SearchProcessStatus.SearchContinue;
        }

        /// <summary>
        /// SearchProgressイベントを呼び出し
        /// </summary>
        private void OnProgress()
        {
            // Passes an empty collection rather than null for progress reports that carry only
            // status.
            SearchResultCollection resultItems = new SearchResultCollection();
            OnProgress(resultItems);
        }

        private void OnProgress(SearchResultCollection resultDataList)
        {
            // SearchProgressイベントを呼び出し

            if (this.SearchProgress != null)
            {
                // Every progress event reports the current outerStatus and hit count alongside the
                // page's items.
                SearchProgressEventArgs eventArgs = new SearchProgressEventArgs(
                    targetEquipment, this.outerStatus, resultDataList, this.searchMatchCount);

                SearchProgress(this, eventArgs);
            }
        }

        private void OnComplete()
        {
            // SearchCompleteイベントを呼び出し
            if (this.SearchComplete != null)
            {
                // Reports the recorder's hit count next to the number of distinct records actually
                // collected, which can be smaller when a limit or a repeated page ended the
                // search.
                SearchCompleteEventArgs eventArgs = new SearchCompleteEventArgs(
                    targetEquipment, this.searchMatchCount, this.resultItemRecordNoList.Count, this.outerStatus);
                SearchComplete(this, eventArgs);
            }
        }

        #endregion

        #region 履歴情報検索クラスの状態変化イベント

        #region cscSearchingクラス

        /// <summary>
        /// 履歴情報取得サイクル開始時の処理
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">System.EventArgs.Emptyが格納されたイベント引数インスタンス</param>
        private void cscSearching_CycleStart(object sender, EventArgs e)
        {
            // 検索状態初期化
            this.outerStatus = SearchProcessStatus.Ready;
            // 検索結果のヒット件数初期化
            this.searchMatchCount = -1;
            // 返却されたレコード番号初期化
            resultItemRecordNoList.Clear();
            // 最初の検索は0でなく、CURRENTから取得
            getPage = "CURRENT";
        }

        /// <summary>
        /// プリ検索処理実行
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">状態変化収集値、最終可否、次状態変化情報等を格納したイベント引数インスタンス</param>
        /// <remarks>
        /// NVR会話を始める前の事前準備
        /// エラーの場合「e.Exit=true;」として履歴情報検索インターフェース終了処理へ遷移する
        /// </remarks>
        private void csSearchingPreSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            // ログオンがされていない場合はログオンを行う
            // ログオン中の場合は何も処理しない
            if (string.IsNullOrEmpty(this._equipment.Uid))
            {
                // オフライン設備の場合はここでオンラインリトライになる
                if (this._equipment.RetryContinueRecorderLogOn() ==
                    LogOnResult.Success)
                {
                    // Marks the logon as this component's own so that the closing cycle logs it
                    // off.
                    isSelfLogon = true;
                    recorderUid = this._equipment.Uid;
                    e.NextState = StateChangeType.Normal;
                }
                else
                {
                    isSelfLogon = false;
                    recorderUid = string.Empty;
                    // Logon failure ends the cycle with Error; CycleEnd then starts the closing
                    // cycle, where the empty recorderUid skips the clear request.
                    outerStatus = SearchProcessStatus.Error;
                    e.Exit = true;
                }
            }
            else
            {
                isSelfLogon = false;
                recorderUid = this._equipment.Uid;
                e.NextState = StateChangeType.Normal;
            }
        }

        /// <summary>
        /// 検索条件セット要求
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">状態変化収集値、最終可否、次状態変化情報等を格納したイベント引数インスタンス</param>
        private void csSearchingRequestSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            // Both bounds are converted to local time and formatted with DATE_TIME_PARAM_FORMAT
            // using the invariant culture, so the output does not depend on the thread's culture.
            String startTime = condition.StartTime.LocalTime.ToString(
                DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);
            String endTime = condition.EndTime.LocalTime.ToString(
                DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);

            // Starts as sixteen '0' characters, and each target camera's 1-based channel number
            // sets position chNo-1 to '1'; for example, channel 3 sets index 2. A channel number
            // outside 1 to 16 makes the indexer throw ArgumentOutOfRangeException.
            StringBuilder channelList = new StringBuilder(
                new string(SearchComponentHd600.CHANNEL_DISABLE, SearchComponentHd600.NUM_OF_CHANNEL));

            foreach (int camId in targetEquipment.TargetCameraIdList)
            {
                short chNo = EquipmentManager.GetCameraKeyFromId(targetEquipment.EquipmentId, camId).ChannelNo;
                channelList[chNo - 1] = SearchComponentHd600.CHANNEL_ENABLE;
            }

            // 検索条件セット要求CGI送信要求
            string[] cgiArgs = {
                                   recorderUid,
                                   condition.CamAlmSearch.ToString().ToUpper(),
                                   condition.TrmSearch.ToString().ToUpper(),
                                   condition.ComSearch.ToString().ToUpper(),
                                   condition.EmergencySearch.ToString().ToUpper(),
                                   condition.ManualSearch.ToString().ToUpper(),
                                   condition.ScheduleSearch.ToString().ToUpper(),
                                   condition.VmdSearch.ToString().ToUpper(),
                                   condition.LossSearch.ToString().ToUpper(),
                                   condition.iVMDtrmSearch.ToString().ToUpper(),
                                   condition.LeftDetectSearch.ToString().ToUpper(),
                                   condition.DirectionDetectSearch.ToString().ToUpper(),
                                   condition.InterferenceDetectSearch.ToString().ToUpper(),
                                   condition.MotionDetectSearch.ToString().ToUpper(),
                                   condition.RetentionDetectSearch.ToString().ToUpper(),
                                   condition.SdBackupSearch.ToString().ToUpper(),
                                   startTime,
                                   endTime,
                                   channelList.ToString(),
                                   string.Empty,
                               };

            SearchCgiRet searchRet;
            SendCgi(CGI_ID_SEARCH, cgiArgs, out searchRet);

            // 状態が0なら終了、それ以外は次へ進む
            if (searchRet.RequestCompleted == 0)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Normal;
            }

            this.OnProgress();
        }

        /// <summary>
        /// 検索条件セット結果の待ち合わせ
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">状態変化イベント引数</param>
        private void csSearchingWaitRequestSearchComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            // 状態取得（ポーリング）
            string[] cgiArgs = { recorderUid, string.Empty };

            SearchCgiRet searchRet;
            SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            // 状態が0なら終了、それ以外はリトライ
            if (searchRet.RequestCompleted == 0)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Repetition;
            }

            this.OnProgress();
        }

        /// <summary>
        /// 履歴情報取得サイクルのCycleEndイベント処理
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">サイクル終了情報を格納したCycleEndEventArgsインスタンス</param>
        /// <see cref="CycleEndEventArgs"/>
        private void cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // On an error the closing cycle runs, so the search is cleared and a self-made
            // logon is logged off before SearchComplete is raised.
            if (this.outerStatus == SearchProcessStatus.Error)
            {
                this.cscClosing.Start();
            }
            else
            {
                // 正常終了の場合は検索結果取得サイクルを開始し、
                // キャンセル・失敗の場合は検索終了サイクルを開始する。
                switch (e.CycleResult)
                {
                    // Only a successful search request starts the listing cycle, with
                    // SearchContinue as the reported status.
                    case CycleResult.Success:
                        // 続けて次の検索結果取得サイクルを開始する
                        this.outerStatus = SearchProcessStatus.SearchContinue;
                        this.cscListing.Start();
                        break;
                    case CycleResult.Cancelled:
                        this.outerStatus = SearchProcessStatus.CompleteCancelled;
                        this.cscClosing.Start();
                        break;
                    case CycleResult.Failure:
                        this.outerStatus = SearchProcessStatus.Error;
                        this.cscClosing.Start();
                        break;
                }
            }
        }
        #endregion

        #region cscListingクラス

        /// <summary>
        /// クエリー送出要求
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">状態変化イベント引数</param>
        private void csListingRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            // 履歴リスト取得要求CGI送信開始要求
            string[] cgiArgs = { 
                               recorderUid,
                               getPage,
                               String.Empty,
                               };
            SearchCgiRet searchRet;
            SendCgi(CGI_ID_LIST_REQUET, cgiArgs, out searchRet);

            // 2ページ目以降は次ページ情報が返却されるので、2回目以降はPREVを指定する
            getPage = LIST_NEXT_PAGE;
            
            // 履歴リスト取得要求結果のポーリングに進む
            e.NextState = StateChangeType.Normal;

            this.OnProgress();
        }

        /// <summary>
        /// 履歴情報取得CGIのポーリング
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">状態変化イベント引数</param>
        private void csListingWaitRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            // 履歴リスト（画面に表示する1ページ分）の取得が終わっているかチェック
            string[] cgiArgs = { recorderUid, String.Empty, };
            SearchCgiRet searchRet;
            SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            // 待機中なら次へ進む
            if (searchRet.RequestCompleted == RECORDER_IDLE)
            {
                e.NextState = StateChangeType.Normal;
            }
            // 処理中ならリトライ
            else
            {
                e.NextState = StateChangeType.Repetition;
            }

            this.OnProgress();

        }

        /// <summary>
        /// 履歴情報取得CGIのポーリング結果
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">状態変化イベント引数</param>
        private void csListingWaitReqiuestPageComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            // 履歴リスト取得結果のポーリングCGI送信
            string[] cgiArgs = { recorderUid, string.Empty };
            SearchCgiRet searchRet;
            SendCgi(CGI_ID_LIST_POLLING, cgiArgs, out searchRet);

            // With a result of 0, a MaxItemNo of 0 means no matching records, items present are
            // handed to GetPage, and a nonzero hit count with an empty page polls again.
            if (searchRet.RequestCompleted == 0)
            {
                if (searchRet.MaxItemNo != 0)
                {
                    if (searchRet.ResultItems.Count > 0)
                    {
                        SearchResultCollection resultItems;
                        this.outerStatus = this.GetPage(searchRet, out resultItems);
                 
                        // SearchContinue jumps back to the page-request state, which repeats the
                        // request, poll and fetch loop; any other status from GetPage ends the
                        // cycle.
                        if (outerStatus == SearchProcessStatus.SearchContinue)
                        {
                            e.NextState = StateChangeType.Satisfaction;
                            e.JumpStateName = SearchComponentHd600.CS_LISTING_REQUEST_PAGE;
                        }
                        else
                        {
                            e.Exit = true;
                        }
                        // Progress is raised after outerStatus is updated, so handlers see the
                        // status the page produced along with its items.
                        this.OnProgress(resultItems);
                        return;
                    }

                    e.NextState = StateChangeType.Repetition;
                    this.OnProgress();
                    return;
                }
                else
                {
                    // 返却された件数が0なら、レコードが無いと判定
                    this.outerStatus = SearchProcessStatus.CompleteToLast;
                    e.Exit = true;
                    this.OnProgress();
                    return;
                }
            }
        }

        /// <summary>
        /// 結果ページ取得サイクルのCycleEndイベント
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">サイクル終了情報を格納したCycleEndEventArgsインスタンス</param>
        /// <see cref="CycleEndEventArgs"/>
        private void cscListing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // キャンセル・失敗時は状態を更新し、検索終了サイクルに進む
            switch (e.CycleResult)
            {
                case CycleResult.Cancelled:
                    this.outerStatus = SearchProcessStatus.CompleteCancelled;
                    break;
                case CycleResult.Failure:
                    this.outerStatus = SearchProcessStatus.Error;
                    break;
                case CycleResult.Success:
                    break;
            }
            // 検索終了サイクル開始
            cscClosing.Start();
        }

        #endregion

        #region cscClosingクラス

        /// <summary>
        /// 検索クリア要求
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">状態変化イベント引数</param>
        private void csClosingRequestClear_StateRise(object sender, StateRiseEventArgs e)
        {
            // 異常終了時は呼ばれない可能性があるので別途チェック
            if (!(String.IsNullOrEmpty(recorderUid)))
            {
                // 履歴リスト送信クリア要求CGI送信要求
                string[] cgiArgs = { recorderUid, string.Empty };
                SearchCgiRet searchRet;
                SendCgi(CGI_ID_SEARCH_CLEAR, cgiArgs, out searchRet);

                // 状態が0なら終了、それ以外はクリア要求結果の待ち合わせに進む
                if (searchRet.RequestCompleted == 0)
                {
                    e.Exit = true;
                }
                else
                {
                    e.NextState = StateChangeType.Normal;
                }
                this.OnProgress();
            }
            else
            {
                e.Exit = true;
            }
        }

        /// <summary>
        /// 履歴リスト送信クリア要求結果のポーリング
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">状態変化イベント引数</param>
        private void csClosingWaitRequestClearComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            // 履歴リスト送信クリア要求結果の状態取得
            string[] cgiArgs = { recorderUid, string.Empty };
            SearchCgiRet searchRet;
            // Polled again through Repetition until the recorder reports 0.
            SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            // 状態が0なら終了、それ以外はリトライ
            if (searchRet.RequestCompleted == 0)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Repetition;
            }

            this.OnProgress();
        }

        /// <summary>
        /// クローズのCycleEndイベント処理
        /// </summary>
        /// <param name="sender">このインスタンス(SearchComponentHd600)</param>
        /// <param name="e">サイクル終了情報を格納したCycleEndEventArgsインスタンス</param>
        /// <see cref="CycleEndEventArgs"/>
        private void cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            //中止終了だった場合
            if (this.outerStatus == SearchProcessStatus.CompleteCancelled)
            {
                this.outerStatus = SearchProcessStatus.CompleteAbort;
            }

            // 自己ログオン時のみログオフを行う
            if (isSelfLogon)
            {
                if (this._equipment.Uid == this.recorderUid)
                {
                    this._equipment.RecorderLogOff(NetworkErrorStatus.Normal);
                }
                // Cleared whether or not the logoff ran, so the next search starts without a
                // self-logon record.
                recorderUid = string.Empty;
                isSelfLogon = false;
            }

            // SearchCompleteイベントを呼び出し
            OnComplete();
        }
        #endregion

        #endregion
    }
}
