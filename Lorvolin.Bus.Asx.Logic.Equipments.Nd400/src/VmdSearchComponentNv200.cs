/*
 * Runs a motion-detection (VMD) search on a recorder over HTTP CGI calls, and drives the
 * recorder's web-media control to show a frame and edit detection areas. Execute starts three
 * chained CyclicStateChanger cycles. Searching logs on if needed, sends the search request and
 * polls it. Listing then pages through results until a stop condition. Closing clears the search,
 * polls, logs off a logon it made itself, and raises SearchComplete. The handlers share
 * recorderUid, isSelfLogon, outerStatus, getPage and the collected record-time list. GetVmdArea
 * must run before SetVmdArea and Execute for its aspect mode and mask interval to take effect;
 * otherwise both stay 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// VMD検索機能(Component利用バージョン-Nv200用)
    /// </summary>
    public class VmdSearchComponentNv200 : IVmdSearch, ICommand
    {
        #region 定数
        /// <summary>
        /// 万件以上検索時件数
        /// </summary>
        public const int SearchNumberUnlimited = -1;
        #endregion

        #region privateメンバ変数
        // サイクル名
        /// <summary>
        /// Searching(レコーダログオンフェーズ)
        /// </summary>
        private const string CS_SEARCHING_LOGON = "Searching_Logon";
        /// <summary>
        /// Searching(検索フェーズ)
        /// </summary>
        private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";
        /// <summary>
        /// Searching(レポートフェーズ)
        /// </summary>
        private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";
        /// <summary>
        /// Listing(検索リクエストフェーズ)
        /// </summary>
        private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";
        /// <summary>
        /// Listing(ステート待ちフェーズ)
        /// </summary>
        private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";
        /// <summary>
        /// Listing(スソート結果取得フェーズ)
        /// </summary>
        private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";
        /// <summary>
        /// Closing(クリアリクエストフェーズ)
        /// </summary>
        private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";
        /// <summary>
        /// Closing(ステート待ちフェーズ)
        /// </summary>
        private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";

        // CGIID
        /// <summary>
        /// 検索CGI
        /// </summary>
        private const string CGI_ID_SEARCH = "ND400_VmdSearch_Cgi";
        /// <summary>
        /// 検索CGI(xv200用・16:9)
        /// </summary>
        private const string CGI_ID_SEARCH_16_9 = "ND400_VmdSearch_16_9_Cgi";
        /// <summary>
        /// 検索CGI(xv200用・1:1)
        /// </summary>
        private const string CGI_ID_SEARCH_1_1 = "ND400_VmdSearch_1_1_Cgi";
        /// <summary>
        /// 検索クリアCGI
        /// </summary>
        private const string CGI_ID_SEARCH_CLEAR = "ND400_Search_Clear_Cgi";
        /// <summary>
        /// 検索ポーリングCGI
        /// </summary>
        private const string CGI_ID_SEARCH_POLLING = "ND400_Search_Polling_Cgi";
        /// <summary>
        /// 検索リスト要求CGI
        /// </summary>
        private const string CGI_ID_LIST_REQUET = "ND400_List_Request_Cgi";
        /// <summary>
        /// 検索リストポーリングCGI
        /// </summary>
        private const string CGI_ID_LIST_POLLING = "ND400_List_Polling_Cgi";

        /// <summary>
        /// 次のページ
        /// </summary>
        private const string LIST_NEXT_PAGE = "PREV";

        /// <summary>
        /// チャンネル数
        /// </summary>
        private const int NUM_OF_CHANNEL = 32; // VMD検索チャンネル数(自分含む必要チャンネル数)
        /// <summary>
        /// 有効チャンネル
        /// </summary>
        private const char CHANNEL_ENABLE = '1';
        /// <summary>
        /// 無効チャンネル
        /// </summary>
        private const char CHANNEL_DISABLE = '0';

        /// <summary>
        /// 日付フォーマット
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";

        /// <summary>
        /// レコーダアイドルステート
        /// </summary>
        private const int RECORDER_IDLE = 0;

        /// <summary>
        /// GetVmdArea tests 9 × decode width against this value × decode height, so with 16 the
        /// test matches a 16:9 decoded image.
        /// </summary>
        private const int MAX_PAGE_ITEMS = 16 ;

        private const int WHITE = 0 ;
        private const int BLUE = 1 ;
        private const int GREEN = 2 ;
        private const int RED = 3 ;

        /// <summary>
        /// Hard cap on collected results per search: GetPage returns SearchOverflow once 200 record
        /// times are held, even when MaxSearchNum is unlimited.
        /// </summary>
        private const int MAX_VMD_NUM = 200 ;

        /// <summary>周辺機器</summary>
        private Nd400Component _equipment;
        /// <summary>レコーダログオン実行フラグ</summary>
        private bool isSelfLogon;
        /// <summary>レコーダUID</summary>
        private string recorderUid;

        /// <summary>HTTP通信管理</summary>
        private HttpConnection httpConn;

        /// <summary>Searchingサイクルチェンジャー</summary>
        private CyclicStateChanger cscSearching;
        /// <summary>Listingサイクルチェンジャー</summary>
        private CyclicStateChanger cscListing;
        /// <summary>Closingサイクルチェンジャー</summary>
        private CyclicStateChanger cscClosing;

        /// <summary>最大検索件数</summary>
        private int _maxSearchNum;
        /// <summary>検索対象情報</summary>
        private SearchTargetEquipmentInfo targetEquipment;
        /// <summary>検索条件情報</summary>
        private SearchCondition condition;
        /// <summary>外部向けステータス</summary>
        private SearchProcessStatus outerStatus;

        /// <summary>要求ページ数</summary>
        private string getPage = "CURRENT";

        /// <summary>
        /// Mask interval stored by GetVmdArea and sent as the fifth argument of the search CGI; it
        /// stays 0 if GetVmdArea was never called.
        /// </summary>
        private int VMDmaskInterval ;

        /// <summary>
        /// Aspect mode written only by GetVmdArea: 2 for a square decoded image, 0 otherwise.
        /// SetVmdArea uses it to shift x coordinates, and the search request uses it to choose the
        /// 1:1 search CGI.
        /// </summary>
        private int searchMode ;

        /// <summary>該当件数</summary>
        private int _searchMatchCount;
        /// <summary>取得結果録画日時リスト</summary>
        private System.Collections.ObjectModel.Collection<DateTime> _resultItemRecordNoList;
        #endregion

        #region コンストラクタ/デストラクタ(Constructor/Destructor)
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">周辺機器のインスタンス</param>
        public VmdSearchComponentNv200(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any equipment that is not an
            // Nd400Component. All host, proxy and logon data below come from this instance.
            _equipment = (Nd400Component)equipment;
            // Shared by every CGI the three cycles send through SendCgi; SendCgiGoToDate builds
            // its own connection instead.
            httpConn = new HttpConnection(_equipment.HostName,
                                          _equipment.HttpPort,
                                          _equipment.ProxyName,
                                          _equipment.ProxyPort,
                                          _equipment.ProxySetting,
                                          _equipment.SslFlag);

            // 検索最大件数
            _maxSearchNum = SearchNumberUnlimited;

            // Reported in progress events until cscSearching_CycleStart resets it and the cycle
            // handlers move it on.
            outerStatus = SearchProcessStatus.Connecting;

            // Holds the local record times of the results collected so far. GetPage uses it for
            // the count limits and the duplicate check, and OnComplete reports its size.
            _resultItemRecordNoList = new System.Collections.ObjectModel.Collection<DateTime>();

            // Searchiingサイクルの生成
            cscSearching = new CyclicStateChanger();
            // CycleStart resets the per-search counters, so each Execute starts from an empty
            // result list and the first page.
            cscSearching.CycleStart += new EventHandler(cscSearching_CycleStart);
            // CycleEnd decides what follows Searching: Listing on success, Closing on cancel or
            // failure.
            cscSearching.CycleEnd += new EventHandler<CycleEndEventArgs>(cscSearching_CycleEnd);
            // Searchingサイクルに各ステートの登録
            cscSearching.AddState(CS_SEARCHING_LOGON).StateRise += new EventHandler<StateRiseEventArgs>(csSearchingPreSearch_StateRise);
            // The three Searching states are added in the order the handlers step through with
            // ChangeNextState: logon, search request, wait for completion.
            cscSearching.AddState(CS_SEARCHING_REQUEST_SEARCH).StateRise += new EventHandler<StateRiseEventArgs>(csSearchingRequestSearch_StateRise);
            // Last Searching state; once it moves on, the cycle ends and cscSearching_CycleEnd
            // starts Listing.
            cscSearching.AddState(CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE).StateRise += new EventHandler<StateRiseEventArgs>(csSearchingWaitRequestSearchComplete_StateRise);

            // Listingサイクルの生成
            cscListing = new CyclicStateChanger();
            // Listing has no CycleStart handler; its page cursor getPage is reset by the Searching
            // cycle start instead.
            cscListing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscListing_CycleEnd);
            // Listingサイクルに各ステートの登録
            cscListing.AddState(CS_LISTING_REQUEST_PAGE).StateRise += new EventHandler<StateRiseEventArgs>(csListingRequestPage_StateRise);
            // The page-request state comes first so the page-complete handler can jump back to it
            // by name for the next page.
            cscListing.AddState(CS_LISTING_WAIT_REQUEST_PAGE).StateRise += new EventHandler<StateRiseEventArgs>(csListingWaitRequestPage_StateRise);
            // The page-complete state parses results and decides between another page and ending
            // Listing.
            cscListing.AddState(CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE).StateRise += new EventHandler<StateRiseEventArgs>(csListingWaitReqiuestPageComplete_StateRise);

            // Closingサイクルの生成
            cscClosing = new CyclicStateChanger();
            // Closing's end handler settles the final status, logs off a logon it made itself, and
            // raises SearchComplete.
            cscClosing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscClosing_CycleEnd);
            // Closingサイクルに各ステートの登録
            cscClosing.AddState(CS_CLOSING_REQUEST_CLEAR).StateRise += new EventHandler<StateRiseEventArgs>(csClosingRequestClear_StateRise);
            // Clear request first, then polling until the recorder reports the clear finished.
            cscClosing.AddState(CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE).StateRise += new EventHandler<StateRiseEventArgs>(csClosingWaitRequestClearComplete_StateRise);
        }
        #endregion

        #region イベント(Events)
        /// <summary>
        /// 進捗退避イベント
        /// </summary>
        public event EventHandler<SearchProgressEventArgs> SearchProgress;
        /// <summary>
        /// 検索完了イベント
        /// </summary>
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;
        #endregion

        #region プロパティ(Properties)
        /// <summary>
        /// 処理実行状態を取得します。
        /// </summary>
        public bool IsBusy
        {
            // The non-short-circuit OR reads all three cycles. The object counts as busy while any
            // phase runs, and Execute refuses to start in that case.
            get { return cscSearching.IsBusy | cscListing.IsBusy | cscClosing.IsBusy; }
        }

        /// <summary>
        /// 最大検索件数を取得または設定します。
        /// </summary>
        public int MaxSearchNum
        {
            // Default is SearchNumberUnlimited (-1), set in the constructor.
            get { return _maxSearchNum; }
            set
            {
                // Only positive values or the unlimited value -1 are accepted.
                if (value > 0 ||
                    value == SearchNumberUnlimited)
                {
                    // Takes effect on the next GetPage call, so changing it during a search can
                    // end the current listing early.
                    _maxSearchNum = value;
                }
                else
                {
                    // Zero and negatives other than -1 are rejected; for example, 0 or -5 throws
                    // and the old value stays.
                    throw new ArgumentOutOfRangeException("value");
                }
            }
        }
        #endregion

        #region メソッド(Methods)
        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="targetEquipment">検索対象機器の情報</param>
        /// <param name="condition">VMD検索条件</param>
        /// <exception cref="System.InvalidOperationException">
        /// カメラ情報の取得に失敗した、またはCGI結果解析失敗</exception>
        /// <exception cref="System.Net.WebException">CGICGI送信の致命的な失敗</exception>
        /// <exception cref="System.IO.FileNotFoundException">機器情報設定ファイルのフルパスで指定された
        /// ファイルが見つからない場合</exception>
        /// <exception cref="System.IO.InvalidDataException">不正なデータが定義されている機器情報設定ファイル
        /// が存在する場合</exception>
        public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
        {
            // Execute returns at once; progress and results arrive later through SearchProgress
            // and SearchComplete.
            APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.Execute()");

            // A call made while any phase runs is only logged. Its arguments are dropped and no
            // exception is raised.
            if (!IsBusy)
            {
                if (targetEquipment == null)
                {
                    // Argument checks happen before any state is stored, so a rejected call leaves
                    // the previous search target untouched.
                    throw new ArgumentNullException("targetEquipment");
                }

                if (condition == null)
                {
                    throw new ArgumentNullException("condition");
                }

                // Throws ArgumentException for an unknown equipment ID, an empty camera list or an
                // unregistered camera ID, before any cycle starts.
                CheckTargetId(targetEquipment);

                // The request and listing handlers read these fields later, so they must be set
                // before the cycle starts.
                this.targetEquipment = targetEquipment;
                this.condition = condition;

                // Starts the Logon state; from there the cycles chain themselves through their
                // CycleEnd handlers.
                cscSearching.Start();
            }
            else
            {
                // No event is raised for the ignored call.
                APLog.Print("Nd400",
                            APLog.LogLevel.INFO,
                            "VmdSearchComponentNv200.Execute : Method call overlapped.");
            }
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        public void Cancel()
        {
            // Cancel does not stop Closing, so a running clear and logoff always finish.
            APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.Cancel()");

            // クローズフェーズが動作していないときのみキャンセル
            if (!cscClosing.IsBusy)
            {
                // Cancelling both cycles is harmless when one is idle. The cycle that was running
                // ends with CycleResult.Cancel, and its end handler then routes to Closing.
                cscSearching.Cancel();
                // Listing's end handler sets CancelingSearch, which Closing later turns into
                // AbortedSearch.
                cscListing.Cancel();
            }
        }

        /// <summary>
        /// 指定された時刻の画像を取得する
        /// </summary>
        /// <param name="activeX">取得対象のactiveX</param>
        /// <param name="asDateTime">受け渡し時刻</param>
        /// <param name="noRetry">リトライをしない場合はTrue</param>
        /// <param name="rate">表示領域比(1:概形表示、0.75:概形表示XGA、0.1875:320×240)</param>
        /// <param name="logout">ログアウト処理を行う場合はTrue（バーチャル実装時には意味を成さない）</param>
        /// <param name="st2">エンハンストランスポートを使用した通信か</param>
        /// <returns>成功可否</returns>
        /// <exception cref="ArgumentNullException">asDateTimeがnull</exception>
        /// <exception cref="ArgumentNullException">activeXがnull</exception>
        public bool GetImageData(IVideoActiveX activeX, AsDateTime asDateTime, out bool noRetry, double rate = 1.0, bool logout = true, bool st2 = false)
        {
            // Synchronous: logs on, seeks the recorder to the time, pulls one frame into the
            // control and logs off again if it logged on here.
            APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.GetImageData()");

            // The out flag is set false on entry, and no path in this method changes it.
            noRetry = false;

            if (asDateTime == null)
            {
                throw new ArgumentNullException("asDateTime");
            }

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // Under maintenance no logon is tried and the method returns false.
            if (_equipment.HealthCheckResult != HealthCheckStatus.Maintenance)
            {
                // Uses the streaming logon condition, separate from the search cycle's
                // RetryContinueRecorderLogOn.
                var logonRet = _equipment.RecorderLogOn(LogOnCondition.StreamingCondition);
                // SelfPreLogOn reuses an existing logon, so only a Normal result is logged off in
                // the finally block below.
                if (logonRet == LogOnResult.Normal || logonRet == LogOnResult.SelfPreLogOn)
                {
                    // The recorder is addressed in GMT here, while the search request uses local
                    // time.
                    DateTime searchTimeGmt = asDateTime.Gmt;
                    // Builds a zero-padded 14-digit yyyyMMddHHmmss string from the GMT fields.
                    string dateTime = string.Format(null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", searchTimeGmt.Year, searchTimeGmt.Month, searchTimeGmt.Day, searchTimeGmt.Hour, searchTimeGmt.Minute, searchTimeGmt.Second);
                    // Drops the two century digits and appends "00" as the ff part, giving the
                    // yymmddhhmmssff form; a time of 14:07:09 ends the string as "14070900".
                    dateTime = dateTime.Remove(0, 2) + "00";
                    // The try/finally ties the logoff to this block, so it runs on success, on a
                    // false result and on an exception.
                    try
                    {
                        // The control is configured and read only after the recorder accepted both
                        // the channel mask and the seek.
                        if (SendCgiGoToDate(activeX.ChannelNo, dateTime) == true)
                        {
                            // アクティブX生成
                            var webMedia = SetActiveXProperty(activeX, rate);
                            // Fetches the next image synchronously, then shows it and empties the
                            // control's buffer so later calls start clean.
                            webMedia.NextImageSync();
                            webMedia.ShowImage();
                            webMedia.ClearBuffer();

                            // The finally block still runs before this value is returned.
                            return true;
                        }
                    }
                    finally
                    {
                        // A Normal logon made here is logged off also when the go-to-date fails
                        // or the control throws.
                        if (logonRet == LogOnResult.Normal)
                        {
                            // Only a logon made by this call is ended; a reused logon stays open.
                            _equipment.RecorderLogOff();
                        }
                    }
                }
            }

            // Reached on maintenance, on a failed logon and when the seek CGI returns false.
            return false;
        }

        /// <summary>
        /// VMD検知エリアを削除します
        /// </summary>
        /// <param name="activeX">取得対象のactiveX</param>
        /// <param name="areaNo">エリア番号(0 か 1 か 2 か 3)</param>
        public void DereteVmdArea(IVideoActiveX activeX, int areaNo)
        {
            // Acts only on the control; no CGI is sent.
            APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.DereteVmdArea()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The cast throws InvalidCastException if the host is not the web-media control.
            AxWEBMEDIALib.AxWebMedia webMedia = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;
            // Area numbers 0 to 3 match the four areas that SetVmdAllArea clears.
            webMedia.DeleteVMDArea(areaNo);
        }

        /// <summary>
        /// 指定したactiveXの検知エリアを全画面に設定する
        /// </summary>
        /// <param name="activeX">取得対象のactiveX</param>
        /// <param name="rate">描画比率(0〜1)</param>
        public void SetVmdAllArea(IVideoActiveX activeX, double rate = 1.0)
        {
            // Resets the detection setup to one area covering the whole frame.
            APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.SetVmdAllArea()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The cast throws InvalidCastException for a host of another control type.
            AxWEBMEDIALib.AxWebMedia webMedia = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;

            // All four areas are cleared first, so only area 0 is left after the call.
            webMedia.DeleteVMDArea(0);
            webMedia.DeleteVMDArea(1);
            webMedia.DeleteVMDArea(2);
            webMedia.DeleteVMDArea(3);

            // Area 0 spans the scaled 320×240 frame; for example, rate 0.75 gives corners (0,0)
            // and (240,180).
            webMedia.SetVMDArea(0, (int)(0 * rate), (int)(0 * rate), (int)(320 * rate), (int)(240 * rate), 1);
        }

        /// <summary>
        /// 検知エリアを設定する
        /// </summary>
        /// <param name="activeX">取得対象のactiveX</param>
        /// <param name="areaNo">エリア番号(0 か 1 か 2 か 3)</param>
        /// <param name="coordinatesNo">0:左上x 1:左上y 2:右下x 3:右下y</param>
        ///  <param name="rate">描画比率(0〜1)</param>
        public void SetVmdArea(IVideoActiveX activeX, int areaNo, int[] coordinatesNo, double rate = 1.0)
        {
            // Coordinates are in the control's scaled drawing space, the same space GetVmdArea
            // returns.
            APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.SetVmdArea()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            if (coordinatesNo == null)
            {
                throw new ArgumentNullException("coordinatesNo");
            }

            // The cast throws InvalidCastException if the host is not the web-media control.
            AxWEBMEDIALib.AxWebMedia webMedia = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;

            // Mode 2 comes from a previous GetVmdArea call on a square image; in any other mode
            // the coordinates pass through unchanged.
            if (searchMode == 2)
            {
                // The caller's array is changed in place; with rate 1, x values 10 and 100 become
                // 50 and 140.
                coordinatesNo[0] += (int)(40 * rate);
                // Only the x coordinates, indexes 0 and 2, are shifted; y is left as given.
                coordinatesNo[2] += (int)(40 * rate);
            }

            // The trailing 1 matches the weight used for the areas in SetVmdAllArea and
            // SetActiveXProperty.
            webMedia.SetVMDArea(areaNo, coordinatesNo[0] , coordinatesNo[1] , coordinatesNo[2] , coordinatesNo[3] , 1);
        }

        /// <summary>
        /// 検知エリアを取得する
        /// </summary>
        /// <param name="activeX">取得対象のactiveX</param>
        /// <param name="areaNo">エリア番号(0 か 1 か 2 か 3)</param>
        /// <param name="maskInterval">マスク間隔(1 か 2)</param>
        /// <returns>0:左上x 1:左上y 2:右下x 3:右下y</returns>
        ///  <param name="rate">描画比率(0〜1)</param>
        public int[] GetVmdArea(IVideoActiveX activeX, int areaNo, int maskInterval, double rate = 1.0)
        {
            // Besides reading the area, this call sets searchMode and VMDmaskInterval, which later
            // calls depend on.
            APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.GetVmdArea()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The cast throws InvalidCastException if the host is not the web-media control.
            AxWEBMEDIALib.AxWebMedia webMedia = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;

            // Index order follows the control: 0 left-top x, 1 left-top y, 2 right-bottom x, 3
            // right-bottom y.
            int[] positions = new int[ 4 ] ;
            positions[0] = webMedia.GetVMDArea(areaNo, 0) ;
            positions[1] = webMedia.GetVMDArea(areaNo, 1) ;
            positions[2] = webMedia.GetVMDArea(areaNo, 2) ;
            positions[3] = webMedia.GetVMDArea(areaNo, 3) ;

            // Cross-multiplied 16:9 test; a 320×180 decode gives 9·320 = 2880 = 16·180, so this
            // branch runs.
            if( ( 9 * webMedia.ImageDecodeWidth ) == ( MAX_PAGE_ITEMS * webMedia.ImageDecodeHeight ) )
            {
                // A 16:9 image keeps the default mode, so searches use the general search CGI.
                searchMode = 0;

                // フレーム分下げる
                positions[1] += (int)( 30 * rate) ;
                // Both y values move down by 30·rate, for example 30 at rate 1 and 22 at rate 0.75
                // after truncation.
                positions[3] += (int)( 30 * rate) ;
            }
            else if( webMedia.ImageDecodeWidth == webMedia.ImageDecodeHeight )
            {
                // Equal width and height selects mode 2, so SetVmdArea shifts x and the search
                // uses the 1:1 CGI.
                searchMode = 2;

                // -40を0に補正
                if( positions[0] == ( -40 * rate) )
                {
                    // The int is compared with the double -40·rate, so at rate 0.75 only exactly
                    // -30 becomes 0.
                    positions[0] = 0 ;
                }
                if( positions[2] == ( -40 * rate) )
                {
                    // Same correction for the right-bottom x coordinate.
                    positions[2] = 0 ;
                }
            }
            else
            {
                // Any ratio other than 16:9 or 1:1 also clears a mode 2 left by an earlier call.
                searchMode = 0;
            }

            // Stored for the next search request, whatever value the caller passes.
            VMDmaskInterval = maskInterval ;
            return( positions ) ;
        }

        /// <summary>
        /// PC VMD検索専用メソッドなので、何もしない
        /// </summary>
        public void RecorderLogOff()
        {
        }
        #endregion

        #region Privateメソッド(Privates Methods)
        /// <summary>
        /// GoToDate(CGI)を送信する
        /// </summary>
        /// <param name="cameraCh">カメラチャンネル（１オリジン）</param>
        /// <param name="frameDate">フレーム日時（yymmddhhmmssff）</param>
        /// <returns>成功時はtrue：それ以外はfalse</returns>
        /// <exception cref="ArgumentException">CompressTypeが正しくない</exception>
        /// <exception cref="InvalidOperationException">データレンジ、これ以前の画像無し、画像取得失敗</exception>
        /// <exception cref="System.Net.WebException">CGI送信の致命的な失敗</exception>
        /// <exception cref="XmlException">CGI結果のパースエラー</exception>
        /// <exception cref="FormatException">CGI結果の解析エラー</exception>
        /// <exception cref="System.IO.FileNotFoundException">機器情報設定ファイルのフルパスで指定された
        /// ファイルが見つからない場合</exception>
        /// <exception cref="System.IO.InvalidDataException">不正なデータが定義されている機器情報設定ファイル
        /// が存在する場合</exception>
        private bool SendCgiGoToDate(short cameraCh, string frameDate)
        {
            // This connection is built per call and is separate from the httpConn field used by
            // the search cycles.
            HttpConnection httpConn = new HttpConnection(_equipment.HostName,
                                                         _equipment.HttpPort,
                                                         _equipment.ProxyName,
                                                         _equipment.ProxyPort,
                                                         _equipment.ProxySetting,
                                                         _equipment.SslFlag);

            // マスク作成
            string strMask = "00000000000000000000000000000000";
            // Inserting "1" at cameraCh-1 and then removing the shifted zero at cameraCh keeps 32
            // characters. For example, channel 3 gives "001" followed by 29 zeros.
            strMask = strMask.Insert(cameraCh - 1, "1");
            // Channels outside 1 to 32 make Insert or Remove throw ArgumentOutOfRangeException
            // before any CGI is sent.
            strMask = strMask.Remove(cameraCh, 1);

            // The try covers only the two CGI calls; failures while building the mask propagate.
            try
            {
                // マスク情報の作成
                if (((PlayCgiRet)CgiSender.Instance.CallCgi(httpConn, "ND400_VmdSendMask_Cgi", _equipment.Uid, strMask, frameDate, CgiSender.GetRandomValue)).CgiRet == true)
                {
                    // The seek is sent only after the mask CGI reports success. Both calls carry
                    // the frame time, and the seek also takes 0 as an extra argument.
                    PlayCgiRet result = (PlayCgiRet)CgiSender.Instance.CallCgi(httpConn, "ND400_VmdGoToDateCmd_Cgi", _equipment.Uid, frameDate, Convert.ToString(0), CgiSender.GetRandomValue);
                    // A play mode of 0 counts as failure even when the CGI itself succeeded.
                    if (result.PlayMode == 0)
                    {
                        // GetImageData then skips the control setup but still logs off through its
                        // finally block.
                        return false;
                    }
                    // When the play mode is not 0, the CGI's own success flag decides.
                    return result.CgiRet;
                }
            }
            catch (System.Net.WebException ex)
            {
                // Only WebException is logged and turned into false; other exceptions from CallCgi
                // reach the caller.
                APLog.Print("Nd400", APLog.LogLevel.ERROR, "VmdSearchComponentNv200 ex=" + ex.Message);
            }

            // Reached when the mask CGI fails or a WebException was caught.
            return false;
        }

        /// <summary>
        /// 指定したactiveXのプロパティを設定する
        /// </summary>
        /// <param name="activeX">取得対象のactiveX</param>
        /// <param name="rate">表示領域比(1:概形表示、0.75:概形表示XGA、0.1875:320×240)</param>
        /// <returns>プロパティを設定したAxWebMedia</returns>
        /// <exception cref="ArgumentException">CompressTypeが正しくない</exception>
        private AxWEBMEDIALib.AxWebMedia SetActiveXProperty(IVideoActiveX activeX, double rate)
        {
            // The cast throws InvalidCastException for another control type; the same instance is
            // returned configured.
            AxWEBMEDIALib.AxWebMedia webMedia = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;
            // Maps the equipment's per-camera format code 1, 2 or 3 to the control's 0, 1 or 2;
            // any other code throws ArgumentException before any property is set.
            switch (_equipment.ImageFormat[activeX.CameraId])
            {
                case 1:
                    webMedia.ImageFormat = 0;
                    break;
                case 2:
                    webMedia.ImageFormat = 1;
                    break;
                case 3:
                    webMedia.ImageFormat = 2;
                    break;
                default:
                    throw new ArgumentException("CompressType");
            }
            // 自動レート制御モード
            webMedia.RateEstimateMode = 0;
            // ポート番号
            webMedia.HttpPort = _equipment.HttpPort;
            // Audioの有無
            webMedia.AudioMode = 0; // 音声は取らない
            // プロキシー設定
            if (!_equipment.ProxySetting)
            {
                // Without a proxy the control connects directly.
                webMedia.AccessType = 1;
            }
            else
            {
                // With a proxy, the converted proxy name and the equipment's proxy port are used.
                webMedia.AccessType = 2;
                webMedia.ProxyName = _equipment.ConvertedProxyName;
                webMedia.ProxyPort = _equipment.ProxyPort;
            }
            // リトライ回数の設定
            webMedia.RetryCount = 0;
            // 送受信メソッド基本設定
            webMedia.TransMethod = 1;    // IpNet
            // 画面表示モード
            webMedia.ShowMode = 1;
            // FF/FR速度倍率
            webMedia.FastPlay = 1.0;
            // JPEGVGAを100msで取る為に設定
            webMedia.MaxViewRate = 0;
            // MPEG4 Image decode mode
            webMedia.MPEG4DecMode = 0;
            // Decode and view modes are both set to 0 before the decode size is set.
            webMedia.MPEG4ViewMode = 0;
            // 取得タイムアウト時間
            webMedia.RecordGapTime = 1000 * 10;
            // 取得タイムアウトのイベント
            webMedia.UseRecordGapEvent = 1;
            // 二重の凹凸の修正
            webMedia.EleZoom = 1;
            // MPEG4時のサイズ
            webMedia.MPEG4DecWidth = (int)(320 * rate);
            // The decode size follows rate; at 0.1875 it is 60×45 after truncation.
            webMedia.MPEG4DecHeight = (int)(240 * rate);
            // 送受信ライン
            webMedia.JPEGPullUrl = string.Format(null, "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", _equipment.ConvertedHostName, _equipment.Uid, activeX.ChannelNo);
            // The MPEG-4 and H.264 pull URLs are identical to the JPEG one, so the camera format
            // chosen above decides what the control reads.
            webMedia.MPEG4PullUrl = string.Format(null, "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", _equipment.ConvertedHostName, _equipment.Uid, activeX.ChannelNo);
            // All three URLs carry the recorder UID, so they work only while the logon made in
            // GetImageData is active.
            webMedia.H264PullUrl = string.Format(null, "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", _equipment.ConvertedHostName, _equipment.Uid, activeX.ChannelNo);

            // Set after the URLs and before VMD is enabled.
            webMedia.RecorderType = 2 ;

            // VMD
            webMedia.VmdEnable = 1 ;

            // The VMD coordinate space is the same scaled 320×240 frame used by the MPEG-4 decode
            // size and SetVmdAllArea.
            webMedia.SetVMDScaleMAX(0, 0, (int)(320 * rate) , (int)(240 * rate)) ;

            // Scale index 0 is chosen for area drawing.
            webMedia.SetVMDScaleNum(0, 0) ;

            // All four areas get weight 1, matching the weight later used by SetVmdArea.
            webMedia.SetVMDAreaPattern(0, 1, 0, 0) ; // Weight 1以外は無意味
            webMedia.SetVMDAreaPattern(1, 1, 0, 0) ;
            webMedia.SetVMDAreaPattern(2, 1, 0, 0) ;
            webMedia.SetVMDAreaPattern(3, 1, 0, 0) ;

            // GetImageData then calls NextImageSync on this instance to fetch the frame.
            return webMedia;
        }

        /// <summary>
        /// 検索対象機器情報チェック
        /// </summary>
        /// <param name="searchTargetInfo">検索対象情報</param>
        /// <exception cref="System.ArgumentException">
        ///  機器IDがASM200情報管理DB(T_MEQUIPMENT)に登録されていない場合
        ///  カメラIDがASM200情報管理DB(T_MCAMERA)に登録されていない場合</exception>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            // 機器ID
            int equipmentId = searchTargetInfo.EquipmentId;
            // Equipment情報取得
            if (EquipmentManager.Instance.Equipments.ContainsKey(equipmentId))
            {
                // カメラIDリストの取得
                if (searchTargetInfo.TargetCameraIdList.Count > 0)
                {
                    // Every listed camera must resolve for this equipment; the first missing one
                    // throws and stops the check.
                    foreach (int number in searchTargetInfo.TargetCameraIdList)
                    {
                        // camera情報取得
                        var cameraKey = EquipmentManager.GetCameraKeyFromId(equipmentId, number);

                        // A null key means the camera ID is not registered under this equipment.
                        if (cameraKey == null)
                        {
                            // The ParamName "searchTargetList" is passed for all three failures of
                            // this check.
                            throw new ArgumentException(string.Format("Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).", number), "searchTargetList");
                        }
                    }
                }
                else
                {
                    // An empty camera list is rejected, because the search request needs at least
                    // one channel.
                    throw new ArgumentException(string.Format("Equipment (ID:{0}) is not stored to Camera ID.", equipmentId), "searchTargetList");
                }
            }
            else
            {
                // Checked first, so camera IDs of an unknown equipment are never looked up.
                throw new ArgumentException(string.Format("Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).", equipmentId), "searchTargetList");
            }
        }

        /// <summary>
        /// CGI送信
        /// </summary>
        /// <param name="cgiId">CGI種別</param>
        /// <param name="cgiArgs">CGI引数</param>
        /// <param name="searchRet">CGIの結果</param>
        /// <exception cref="System.Net.Sockets.SocketException">cgiIdが存在しない場合</exception>
        /// <exception cref="System.Net.WebException">CGI送信の致命的な失敗</exception>
        /// <exception cref="System.InvalidOperationException">CGI結果解析失敗</exception>
        private void SendCgi(string cgiId, string[] cgiArgs, out SearchCgiRet searchRet)
        {
            // The out value starts null so that each exit path assigns it.
            searchRet = null;

            // 最終引数はランダムな値
            cgiArgs[cgiArgs.Length - 1] = CgiSender.GetRandomValue;

            // Callers pass a trailing "" placeholder; it is overwritten with a random value above,
            // so the array must have at least one element.
            try
            {
                // CGI送信
                searchRet = (SearchCgiRet)CgiSender.Instance.CallCgi(httpConn, cgiId, 10f, cgiArgs);

                // 結果確認
                if (searchRet.ResultStatus != System.Net.HttpStatusCode.OK || !searchRet.AnalyzeSucceed)
                {
                    // 失敗した場合は以降の処理は行わない
                    outerStatus = SearchProcessStatus.Failed;

                    // Sets Failed first, so a later cycle end sees the failure and goes to
                    // Closing.
                    throw new InvalidOperationException("CGI result analyze error.");
                }
            }
            catch (System.Net.WebException ex)
            {
                // A network failure also marks the search Failed before the exception leaves.
                outerStatus = SearchProcessStatus.Failed;
                // The same exception object is rethrown to the cycle handler that called SendCgi.
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                // Rethrown without changing the status; when it comes from the result check above,
                // the status is already Failed.
                throw ex;
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a failed cast of the CGI result, are handed to
                // ExceptionManager.ThrowException.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 検索結果取得
        /// </summary>
        /// <param name="searchRet">検索結果</param>
        /// <param name="resultItems">該当検索結果情報</param>
        /// <returns>検索処理外部向けステータス(取得処理成功時:Searching、検索成功時:SearchEnd)</returns>
        private SearchProcessStatus GetPage(SearchCgiRet searchRet, out SearchResultCollection resultItems)
        {
            // 該当件数取得
            _searchMatchCount = searchRet.MaxItemNo;

            // A new collection per page; it holds only the items accepted from this page and goes
            // out with the progress event.
            resultItems = new SearchResultCollection();

            // 取得件数(ResultItemSet)チェック
            foreach (SearchResultItem index in searchRet.ResultItems)
            {
                // VMD重複検索対策(200件で打ちきる)
                if (_resultItemRecordNoList.Count >= MAX_VMD_NUM)
                {
                    // The 200 cap is checked before each item, so at most 200 items are added over
                    // a whole search.
                    APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.GetPage() 検索打ち切り(VMD200件)");
                    // 検索打ち切り
                    return SearchProcessStatus.SearchOverflow;
                }
                
                // 最大検索件数以上ならば検索打ち切り
                if (_maxSearchNum != SearchNumberUnlimited && _resultItemRecordNoList.Count >= _maxSearchNum)
                {
                    // With MaxSearchNum 5, the sixth item is not added and the result is
                    // SearchOverflow.
                    APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.GetPage() 検索打ち切り");
                    // 検索打ち切り
                    return SearchProcessStatus.SearchOverflow;
                }

                // 該当件数に達したら検索完了
                if (searchRet.MaxItemNo != SearchNumberUnlimited && _resultItemRecordNoList.Count >= searchRet.MaxItemNo)
                {
                    // Catches a count already reached before this item; the reported match count
                    // is lowered to what was collected.
                    APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.GetPage() 検索完了");

                    // 該当件数修正
                    _searchMatchCount = _resultItemRecordNoList.Count;

                    // 検索正常終了
                    return SearchProcessStatus.SearchEnd;
                }

                // VMD重複検索対策(継続検索で取得してしまったデータも重複データに挙げる)
                if (_resultItemRecordNoList.Contains(index.RecordDateTime.LocalTime))
                {
                    // A record time already held ends the search as SearchEnd, with the match
                    // count set to the number collected.
                    APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.GetPage() 重複エラー time=" + index.RecordDateTime.LocalTime.ToString());
                    // 該当件数修正
                    _searchMatchCount = _resultItemRecordNoList.Count;
                    // 検索正常終了
                    return SearchProcessStatus.SearchEnd;
                }

                // Results are tagged with this component's equipment, and the camera ID comes from
                // the item's channel.
                index.EquipmentId = _equipment.EquipmentId;
                // Throws NullReferenceException if the channel has no registered camera.
                index.CameraId = EquipmentManager.GetCameraKeyFromChannel(_equipment.EquipmentId, index.ChannelId).CameraId;

                // The page collection and the running list grow together, so the limit checks
                // above count every accepted item.
                resultItems.Add(index);
                // Only the local record time is kept, which is what the duplicate check compares.
                _resultItemRecordNoList.Add(index.RecordDateTime.LocalTime);

                // 該当件数に達したら検索完了
                if (searchRet.MaxItemNo != SearchNumberUnlimited && _resultItemRecordNoList.Count >= searchRet.MaxItemNo)
                {
                    // With MaxItemNo 3 and an empty list, the third item added brings the count to
                    // 3 and ends the search here.
                    APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.GetPage() 検索完了2");

                    // 該当件数修正
                    _searchMatchCount = _resultItemRecordNoList.Count;

                    // 検索正常終了
                    return SearchProcessStatus.SearchEnd;
                }
            }

            // それ以外で繰り返し
            APLog.Print("Nd400", APLog.LogLevel.INFO, "VmdSearchComponentNv200.GetPage() 検索中");
            // Every item was accepted without reaching a limit, so Listing jumps back for another
            // page.
            return SearchProcessStatus.Searching;
        }

        /// <summary>
        /// VMD検知エリアを判定する
        /// </summary>
        /// <returns>0:設定なし</returns>
        /// <returns>1:設定あり</returns>
        private int JudgedVmdArea(int[] coordinates )
        {
            // An area counts as set unless all four coordinates are 0. Default zero arrays for
            // areas the condition does not supply therefore send "0".
            if( ( coordinates[0] == 0 ) &&
                ( coordinates[1] == 0 ) &&
                ( coordinates[2] == 0 ) &&
                ( coordinates[3] == 0 ))
            {
                // Sent as the area flag in the search CGI arguments.
                return( 0 ) ;
            }
            else
            {
                return( 1 ) ;
            }
        }

        /// <summary>
        /// SearchProgressイベントのファイアーを簡易化する
        /// </summary>
        private void OnProgress()
        {
            // Status-only progress uses an empty collection, so listeners always get a non-null
            // list.
            SearchResultCollection resultitems = new SearchResultCollection();
            this.OnProgress(resultitems);
        }

        /// <summary>
        /// SearchProgressイベントを発生させる
        /// </summary>
        /// <param name="resultDataList">検索結果リスト</param>
        private void OnProgress(SearchResultCollection resultDataList)
        {
            // Raised only when a listener is attached.
            if (SearchProgress != null)
            {
                SearchProgressEventArgs e
                    = new SearchProgressEventArgs(targetEquipment, outerStatus, resultDataList, _searchMatchCount);
                // Raised synchronously inside the cycle handler, so a slow listener delays the
                // next CGI step.
                SearchProgress(this, e);
            }
        }

        /// <summary>
        /// SearchCompleteイベントを発生させる
        /// </summary>
        private void OnComplete()
        {
            // Raised once per Execute, from the end of Closing, including after failure or cancel.
            if (SearchComplete != null)
            {
                SearchCompleteEventArgs e
                    = new SearchCompleteEventArgs(targetEquipment,
                                                  _searchMatchCount,
                                                  _resultItemRecordNoList.Count,
                                                  outerStatus);
                // Reports the match count, the number of record times collected and the final
                // status.
                SearchComplete(this, e);
            }
        }
        #endregion

        #region サイクルイベントハンドラ
        #region Searchingフェーズ
        /// <summary>
        /// Searching フェーズ サイクル開始時
        /// </summary>
        private void cscSearching_CycleStart(object sender, System.EventArgs e)
        {
            // Each search starts in Connecting, whatever status the previous run ended with.
            outerStatus = SearchProcessStatus.Connecting;
            // 変数初期化
            _searchMatchCount = -1;
            // Clearing the list matters because the duplicate check and both count caps span all
            // pages of one search.
            _resultItemRecordNoList.Clear();
            // The first Listing request asks for "CURRENT"; later requests use LIST_NEXT_PAGE.
            getPage = "CURRENT";
        }

        /// <summary>
        /// Searching 事前処理
        /// </summary>
        private void csSearchingPreSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            // 機器のログオン状態をチェック
            // ログオン状態：ログオン情報の垂れ流しは不要
            if (string.IsNullOrEmpty(_equipment.Uid))
            {
                // レコーダログオン
                LogOnResult logonResult = _equipment.RetryContinueRecorderLogOn();
                // Only a Normal result counts as this component's own logon, which Closing later
                // logs off.
                if (logonResult == LogOnResult.Normal)
                {
                    // Remembering the UID lets Closing log off only if the equipment still holds
                    // the same logon.
                    isSelfLogon = true;
                    // This UID is passed as the first argument of every search, list, poll and
                    // clear CGI.
                    recorderUid = _equipment.Uid;

                    // 検索開始要求へ
                    e.NextState = StateChangeType.ChangeNextState;
                }
                else
                {
                    // An empty UID makes Closing skip the clear request.
                    isSelfLogon = false;
                    recorderUid = "";

                    // Marked Failed so cscSearching_CycleEnd goes straight to Closing.
                    outerStatus = SearchProcessStatus.Failed;
                    // Closingサイクルへ
                    e.Exit = true;
                }
            }
            else
            {
                // An existing logon is borrowed and will not be logged off by this component.
                isSelfLogon = false;
                // The existing UID is used for all CGIs of this search.
                recorderUid = _equipment.Uid;

                // 検索開始要求へ
                e.NextState = StateChangeType.ChangeNextState;
            }
        }

        /// <summary>
        /// Searching 検索開始要求
        /// </summary>
        private void csSearchingRequestSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            // 検索リクエスト実行
            string startDateTime = condition.StartTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);
            // Times go in local time as yyMMddHHmmss with invariant culture; 14:07:09 ends the
            // string as "140709".
            string endDateTime = condition.EndTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);

            // Channel mask of 32 characters, all '0' to start.
            StringBuilder channelsList = new StringBuilder(new string('0', NUM_OF_CHANNEL));
            foreach (int cameraId in targetEquipment.TargetCameraIdList)
            {
                // Camera IDs were checked in Execute, so the key lookup here is expected to
                // resolve.
                short channelId = EquipmentManager.GetCameraKeyFromId(targetEquipment.EquipmentId, cameraId).ChannelNo;
                // Channel n sets character n-1; channel 1 sets the first character, and a channel
                // above 32 throws.
                channelsList[channelId - 1] = CHANNEL_ENABLE;
            }

            // Default all-zero arrays stand for areas the condition does not supply, so
            // JudgedVmdArea reports them as unset.
            int[] leftTop = new int[ 4 ] ;
            int[] rightBottom = new int[ 4 ] ;
            int[] init = new int[ 4 ] ;
            int[] unUsed = new int[ 4 ] ;
            // Position in VmdCoordinates decides the area slot; entries after the fourth are
            // ignored.
            int count = 0;
            // A shorter list leaves the remaining slots as zero arrays.
            foreach (var vmd in condition.VmdCoordinates)
            {
                // Slot order matches the four area groups of the CGI arguments below.
                switch (count)
                {
                    case 0:
                        leftTop = vmd;
                        break;
                    case 1:
                        rightBottom = vmd;
                        break;
                    case 2:
                        init = vmd;
                        break;
                    case 3:
                        unUsed = vmd;
                        break;
                }
                // The counter advances for every entry, including those past the fourth.
                count++;
            }

            // Each area goes as flag, y1, x1, y2, x2, so the control's x,y pairs are swapped here.
            // The final "" is replaced with a random value by SendCgi.
            string[] cgiArgs = new string[]
            {
                recorderUid,
                startDateTime,
                endDateTime,
                channelsList.ToString(),
                VMDmaskInterval.ToString(),
                JudgedVmdArea(leftTop).ToString(),      // エリア設定有無
                leftTop[1].ToString()  ,                // 左上y
                leftTop[0].ToString()  ,                // 左上x
                leftTop[3].ToString()  ,                // 右下y
                leftTop[2].ToString()  ,                // 右下x
                JudgedVmdArea(rightBottom).ToString(),  // エリア設定有無
                rightBottom[1].ToString()  ,            // 左上y
                rightBottom[0].ToString()  ,            // 左上x
                rightBottom[3].ToString()  ,            // 右下y
                rightBottom[2].ToString()  ,            // 右下x
                JudgedVmdArea(init).ToString(),         // エリア設定有無
                init[1].ToString()  ,                   // 左上y
                init[0].ToString()  ,                   // 左上x
                init[3].ToString()  ,                   // 右下y
                init[2].ToString()  ,                   // 右下x
                JudgedVmdArea(unUsed).ToString(),       // エリア設定有無
                unUsed[1].ToString()  ,                 // 左上y
                unUsed[0].ToString()  ,                 // 左上x
                unUsed[3].ToString()  ,                 // 右下y
                unUsed[2].ToString()  ,                 // 右下x
                "", // dummy
            };

            // SendCgi either fills this result or throws, so a failed send never reaches the
            // checks below.
            SearchCgiRet searchRet;

            // 画面比率1:1の場合は専用の検索CGIを使用する
            if( searchMode == 2 )
            {
                // A square image, detected by GetVmdArea, uses the 1:1 search CGI with the same
                // arguments.
                SendCgi(CGI_ID_SEARCH_1_1, cgiArgs, out searchRet);
            }
            else
            {
                // All other modes use the general search CGI.
                SendCgi(CGI_ID_SEARCH, cgiArgs, out searchRet);
            }

            // A RequestCompleted of 0 from the search request ends the Searching cycle here.
            if (searchRet.RequestCompleted == 0)
            {
                // Closingサイクルへ
                e.Exit = true;
            }
            else // 検索開始要求成功
            {
                // 検索完了ステート待ち
                e.NextState = StateChangeType.ChangeNextState;
            }

            // Progress is raised on both branches, with the current status and no items.
            OnProgress();
        }

        /// <summary>
        /// Searching 検索結果ステート待ち
        /// </summary>
        private void csSearchingWaitRequestSearchComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            // Pollingリクエスト実行
            string[] cgiArgs = new string[] 
            {
                recorderUid,
                ""  // dummy
            };

            // Polls the recorder's search state with only the UID.
            SearchCgiRet searchRet;

            // A failed poll throws out of this handler, and outerStatus is already Failed.
            SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            // 0:実行中
            // 1:完了
            if (searchRet.RequestCompleted == 0) // 実行中
            {
                // そのまま
                e.Exit = true;
            }
            else
            {
                // Any value other than 0 advances at once.
                e.NextState = StateChangeType.ChangeNextStateImmediate;
            }

            // Each poll raises a status-only progress event.
            OnProgress();
        }

        /// <summary>
        /// Searching フェーズ サイクル終了時
        /// </summary>
        private void cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // 検索状態の場合のみ
            if (outerStatus != SearchProcessStatus.Failed)
            {
                // Only reached while no step has reported Failed.
                switch (e.CycleResult)
                {
                    // 正常終了
                    case CycleResult.Complete:
                        // Listing starts right away, so IsBusy stays true across the phase change.
                        outerStatus = SearchProcessStatus.Searching;
                        // メソッド状態を更新して新規のサイクルを開始する
                        cscListing.Start();
                        break;
                    // キャンセル
                    case CycleResult.Cancel:
                        // Closing runs after a cancel so the recorder's search is still cleared.
                        outerStatus = SearchProcessStatus.CancelingSearch;
                        // Closingサイクル開始
                        cscClosing.Start();
                        break;
                    // エラー終了
                    case CycleResult.Failed:
                        // A failed cycle still passes through Closing for clear and logoff.
                        outerStatus = SearchProcessStatus.Failed;
                        // Closingサイクル開始
                        cscClosing.Start();
                        break;
                }
            }
            else    //検索障害時
            {
                // Closing clears the search and logs off a self-made logon.
                cscClosing.Start();
            }
        }
        #endregion

        #region Listingフェーズ
        /// <summary>
        /// Listing 検索ページ取得要求
        /// </summary>
        private void csListingRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            // ページ取得リクエスト実行
            string[] cgiArgs = new string[] 
            {
                recorderUid,
                getPage,
                ""  // dummy
            };

            // Each pass of this state requests one page.
            SearchCgiRet searchRet;

            // The page requested is whatever getPage holds before it is changed below.
            SendCgi(CGI_ID_LIST_REQUET, cgiArgs, out searchRet);

            // 次は次ページ取得
            getPage = LIST_NEXT_PAGE;

            // ステート待ちへ
            e.NextState = StateChangeType.ChangeNextState;

            // Progress carries no items here; items are reported after the page is parsed.
            OnProgress();
        }

        /// <summary>
        /// Listing リクエスト待ちステート
        /// </summary>
        private void csListingWaitRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            // Pollingリクエスト実行
            string[] cgiArgs = new string[] 
            {
                recorderUid,
                ""  // dummy
            };

            SearchCgiRet searchRet;

            SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            // 0:実行中
            // 1:完了
            if (searchRet.RequestCompleted == 0) // 実行中
            {
                // Both outcomes move on; 0 uses a normal step and any other value an immediate
                // one.
                e.NextState = StateChangeType.ChangeNextState;
            }
            else
            {
                // Any non-zero value moves on immediately to fetch the page.
                e.NextState = StateChangeType.ChangeNextStateImmediate;
            }
            // A status-only progress event follows each poll.
            OnProgress();
        }

        /// <summary>
        /// Listing 検索ページ取得
        /// </summary>
        private void csListingWaitReqiuestPageComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            // Pollingリクエスト実行
            string[] cgiArgs = new string[] 
            {
                recorderUid,
                ""  // dummy
            };

            SearchCgiRet searchRet;

            // Fetches the page contents and the match count for the current page.
            SendCgi(CGI_ID_LIST_POLLING, cgiArgs, out searchRet);

            // 0:実行中
            // 1:完了
            if (searchRet.RequestCompleted == 0) // 実行中
            {
                // 該当ゼロ件ならば正常検索終了
                if (searchRet.MaxItemNo != 0)
                {
                    // Items on the page go through GetPage, which applies the caps and the
                    // duplicate check.
                    if (searchRet.ResultItems.Count > 0)
                    {
                        // Filled by GetPage with the items accepted from this page only.
                        SearchResultCollection resultItems;
                        // GetPage's return value becomes the status reported to listeners.
                        outerStatus = GetPage(searchRet, out resultItems);

                        // Searching means every item was taken without reaching a limit, so
                        // another page is needed.
                        if (outerStatus == SearchProcessStatus.Searching)
                        {
                            // 検索リクエストフェーズの先頭にジャンプ
                            e.NextState = StateChangeType.ChangeJumpState;
                            // Jumps back to the page request, which now asks for the next page.
                            e.JumpStateName = CS_LISTING_REQUEST_PAGE;
                        }
                        else
                        {
                            // SearchEnd or SearchOverflow ends Listing; Closing follows from the
                            // cycle end handler.
                            e.Exit = true;
                        }

                        // The page's accepted items are reported even when this page ended the
                        // search.
                        OnProgress(resultItems);
                    }
                    else if (searchRet.ResultItems.Count == 0)
                    {
                        // An empty page with a non-zero match count moves on without parsing.
                        e.NextState = StateChangeType.ChangeNextStateImmediate;
                        OnProgress();
                    }
                }
                else
                {
                    // A match count of 0 ends the search as a normal SearchEnd with no items.
                    outerStatus = SearchProcessStatus.SearchEnd;
                    // 終了
                    e.Exit = true;

                    // Listeners see SearchEnd before Closing runs.
                    OnProgress();
                }
            }
        }

        /// <summary>
        /// Listing フェーズ サイクル終了時
        /// </summary>
        private void cscListing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // 終了状態の判定
            switch (e.CycleResult)
            {
                // キャンセル
                case CycleResult.Cancel:
                    // Cancelled listing becomes AbortedSearch once Closing finishes.
                    outerStatus = SearchProcessStatus.CancelingSearch;
                    break;
                // エラー終了
                case CycleResult.Failed:
                    // Failure is kept so SearchComplete reports it.
                    outerStatus = SearchProcessStatus.Failed;
                    break;
                // On normal completion the status set by GetPage, SearchEnd or SearchOverflow,
                // stays as it is.
                case CycleResult.Complete:
                    break;
            }
            // Closingサイクルを開始する
            cscClosing.Start();
        }
        #endregion

        #region Closingフェーズ
        /// <summary>
        /// Closing クリアリクエストセットステート
        /// </summary>
        private void csClosingRequestClear_StateRise(object sender, StateRiseEventArgs e)
        {
            // With no UID, for example after a failed logon, there is no recorder search to clear.
            if (!string.IsNullOrEmpty(recorderUid))
            {
                // クリアリクエスト実行
                string[] cgiArgs = new string[]
                {
                    recorderUid,
                    "" // dummy
                };

                SearchCgiRet searchRet;

                // A failing clear throws out of this handler, and outerStatus becomes Failed.
                SendCgi(CGI_ID_SEARCH_CLEAR, cgiArgs, out searchRet);

                // A RequestCompleted of 0 ends Closing without the poll.
                if (searchRet.RequestCompleted == 0)
                {
                    e.Exit = true;
                }
                else
                {
                    // Otherwise the next state polls for the clear to finish.
                    e.NextState = StateChangeType.ChangeNextState;
                }
                // A status-only progress event follows the clear request.
                OnProgress();
            }
            else
            {
                // Ending here still runs cscClosing_CycleEnd, so SearchComplete is raised.
                e.Exit = true;
            }
        }

        /// <summary>
        /// Closing ステート待ち
        /// </summary>
        private void csClosingWaitRequestClearComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            // Pollingリクエスト実行
            string[] cgiArgs = new string[] 
            {
                recorderUid,
                ""  // dummy
            };

            SearchCgiRet searchRet;

            // Polls with the same search-poll CGI the other phases use.
            SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            if (searchRet.RequestCompleted == 0) // 実行中
            {
                // そのまま
                e.Exit = true;
            }
            else
            {
                // Any non-zero value advances at once.
                e.NextState = StateChangeType.ChangeNextStateImmediate;
            }

            // A status-only progress event follows each poll.
            OnProgress();
        }

        /// <summary>
        /// Closing フェーズ サイクル終了時
        /// </summary>
        private void cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // キャンセル処理終了後はステータスを終了に
            if (outerStatus == SearchProcessStatus.CancelingSearch)
            {
                // Only a cancelled search changes status here; SearchEnd, SearchOverflow and
                // Failed are kept.
                outerStatus = SearchProcessStatus.AbortedSearch;
            }

            // 自身でログオンした場合のみログオフ
            if (isSelfLogon)
            {
                // Logs off only if the equipment still holds the UID obtained in the Logon state.
                if (_equipment.Uid == recorderUid)
                {
                    _equipment.RecorderLogOff();
                }
                // Cleared even when the logoff was skipped, so the next run starts without a UID.
                recorderUid = "";
                isSelfLogon = false;

            }
            // Raised after the logoff, as the last step of every search.
            OnComplete();
        }
        #endregion
        #endregion
    }
}
