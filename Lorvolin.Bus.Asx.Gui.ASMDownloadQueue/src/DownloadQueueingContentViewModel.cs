/*
 * Keeps one page of the download queue held by DownloadQueueModel.Instance and turns it into the
 * rows shown in RecordList. A page holds up to RecordViewMax records, starting at StartIndex. The
 * page is cached in a SortedList keyed by record Id, which is a fixed-width yyyyMMddHHmmssfff
 * timestamp, so key order is the order in which the records were created. The constructor
 * subscribes to the queue's downloading, success, fail, end and queueing events, and each handler
 * writes the new result into the cached entry before rebuilding the rows through ChangeRecordList.
 * That method also recomputes the page text, the previous/next flags and the executed count.
 * Paging, delete, cancel and retry first call the singleton, then re-read the page with
 * GetRecordList(StartIndex, RecordViewMax).
 */
namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    using Lorvolin.Bus.Asx.FW.APLogLib;

    using System;
    using System.ComponentModel;
    using System.Collections.Generic;

    /// <summary>
    /// ダウンロードキュー登録情報のViewModel
    /// </summary>
    public class DownloadQueueingContentViewModel : INotifyPropertyChanged
    {
        #region Public Property

        /// <summary>
        /// 一覧表示レコードのStartインデックス
        /// </summary>
        public int StartIndex
        {
            get { return _startIndex; }
            // No change notification is raised here, so setting StartIndex alone does not reload
            // anything; the paging methods set it and then fetch the page themselves.
            set { _startIndex = value; }
        }

        /// <summary>
        /// 一覧表示件数
        /// </summary>
        public int RecordViewMax
        {
            // Fixed page size of 1000, used both as the fetch count for GetRecordList and as the
            // divisor in the page arithmetic of ChangeRecordList.
            get { return 1000; }
        }

        /// <summary>
        /// ダウンロードファイル名
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                // Setting the same name again raises no notification and keeps the current
                // progress value, so repeated updates for one file do not restart the bar.
                if (_fileName.CompareTo(value) != 0)
                {
                    _fileName = value;
                    NotifyPropertyChanged("FileName");
                    ProgressValue = 0;      // ファイル名が変更されたときだけプログレスバーのリセットを行う
                }
            }
        }

        /// <summary>
        /// 実行件数
        /// </summary>
        public string ExecutedCount
        {
            get { return _executedCount; }
            set
            {
                // Holds the "(done/total)" text built by ChangeRecordList for the whole queue, not
                // just the current page.
                _executedCount = value;
                NotifyPropertyChanged("ExecutedCount");
            }
        }

        /// <summary>
        /// プログレスバー
        /// </summary>
        public int ProgressValue
        {
            get { return _progressValue; }
            set
            {
                // There is no equality check, so every timer tick raises a notification even when
                // the value is unchanged.
                _progressValue = value;
                NotifyPropertyChanged("ProgressValue");
            }
        }

        /// <summary>
        /// 総ページ/現在ページ
        /// </summary>
        public string Pages
        {
            get { return _pages; }
            set
            {
                // Holds "current/total" page text; for example, StartIndex 2000 with 2500 records
                // gives "3/3".
                _pages = value;
                NotifyPropertyChanged("Pages");
            }
        }

        /// <summary>
        /// 前のページあり
        /// </summary>
        public bool PrevPage
        {
            get { return _prevPage; }
            set
            {
                // Set only by ChangeRecordList, which sets it true when the current page is past
                // the first.
                _prevPage = value;
                NotifyPropertyChanged("PrevPage");
            }
        }

        /// <summary>
        /// 次のページあり
        /// </summary>
        public bool NextPage
        {
            get { return _nextPage; }
            set
            {
                // Set only by ChangeRecordList, which sets it true when the current page number is
                // below the page total.
                _nextPage = value;
                NotifyPropertyChanged("NextPage");
            }
        }

        /// <summary>
        /// 予約ダウンロード情報リスト（コレクションなのでSortedListに変更）
        /// </summary>
        private SortedList<string, DownloadInformationModel> DownloadList
        {
            get { return _downloadList; }
            set
            {
                if (value != null)
                {
                    // A non-null value is copied into a new SortedList, so later edits to the
                    // caller's dictionary do not reach the cached page.
                    _downloadList = new SortedList<string, DownloadInformationModel>(value);
                }
                else
                {
                    _downloadList = null;
                }
            }
        }

        /// <summary>
        /// 表示する予約ダウンロード情報リスト
        /// </summary>
        public RecordDataCollection RecordList
        {
            get { return _recordList; }
            private set
            {
                // The same collection instance is always kept and refilled rather than replaced,
                // so anything holding RecordList keeps seeing one object; a null value simply
                // empties it.
                if (value == null)
                {
                    _recordList.Clear();
                }
                else
                {
                    _recordList.Clear();
                    foreach (var r in value)
                    {
                        _recordList.Add(r);
                    }
                }
            }
        }
        #endregion //Public Property

        #region Handler

        /// <summary>
        /// 表示を更新するハンドラ
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion //Handler

        #region Private Value

        /// <summary>
        /// 進捗表示用タイマー
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _progressTimer = null;

        /// <summary>
        /// 一覧表示レコードのStartインデックス
        /// </summary>
        private int _startIndex = 0;

        /// <summary>
        /// ダウンロードファイル名
        /// </summary>
        private string _fileName = "";

        /// <summary>
        /// 実行件数
        /// </summary>
        private string _executedCount = "(0/0)";

        /// <summary>
        /// プログレスバー
        /// </summary>
        private int _progressValue = 0;

        /// <summary>
        /// 総ページ/現在ページ
        /// </summary>
        private string _pages = "1/1";

        /// <summary>
        /// 前のページあり
        /// </summary>
        private bool _prevPage = false;

        /// <summary>
        /// 次のページあり
        /// </summary>
        private bool _nextPage = false;

        /// <summary>
        /// 予約ダウンロード情報リスト
        /// </summary>
        private SortedList<string, DownloadInformationModel> _downloadList = new SortedList<string, DownloadInformationModel>();

        /// <summary>
        /// 表示中の予約ダウンロード情報リスト
        /// </summary>
        private RecordDataCollection _recordList = new RecordDataCollection();

        #endregion //Private Value

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DownloadQueueingContentViewModel()
        {
            //予約一覧変更・キューイングイベント型で処理する
            DownloadQueueModel.Instance.DownloadingEvent += DownloadQueue_DownloadingEvent;
            DownloadQueueModel.Instance.DownloadSuccessEvent += DownloadQueue_DownloadSuccessEvent;
            DownloadQueueModel.Instance.DownloadFailEvent += DownloadQueue_DownloadFailEvent;
            DownloadQueueModel.Instance.DownloadEndEvent += DownloadQueue_DownloadEndEvent;
            DownloadQueueModel.Instance.QueueingEvent += DownloadQueue_QueueingEvent;

            // No interval is set here; DownloadingEvent sets one second each time before starting
            // the timer, and Tick runs on the dispatcher thread that created it.
            _progressTimer = new System.Windows.Threading.DispatcherTimer();
            _progressTimer.Tick += new EventHandler(_progressTimer_Tick);
        }

        /// <summary>
        /// 表示を更新する処理
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        protected void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // With no subscribers the event is null, so the raise is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// プログレスバー更新タイマーの処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void _progressTimer_Tick(object sender, EventArgs e)
        {
            int tempPgsValue = ProgressValue;
            // The value advances by 2 per tick and wraps to 0 instead of reaching 100: 96 becomes
            // 98, then 98+2 is not below 100, so the next value is 0. One loop is 50 ticks, which
            // is 50 seconds at the one-second interval.
            if (tempPgsValue + 2 < 100)
            {
                ProgressValue += 2;
            }
            else
            {
                ProgressValue = 0;
            }
        }

        /// <summary>
        /// 表示レコードのリストを更新する
        /// </summary>
        private void ChangeRecordList()
        {
            // 一覧チェック情報初期化
            // Dictionaryにキーと値の組を保存(キー：ID、値：チェック状態）
            var tempDownloadList = DownloadList;
            // Check states are captured by Id before the rows are cleared, so a selected record
            // stays selected after the rebuild; Ids that have left the page are dropped, and new
            // Ids start unchecked.
            var tempCheckedList = new Dictionary<string, bool>();
            foreach (var _ in RecordList)
            {
                tempCheckedList[_.Id] = _.IsChecked;    // 当該コードでチェック情報退避
                // Logs one debug line per existing row, so a full page writes up to 1000 lines on
                // every rebuild.
                APLog.Print(
                    "ASMDownloadQueue",
                    APLog.LogLevel.Debug,
                    string.Format(
                        "{0}.{1}(): ...ID[{2}] Checked[{3}]",
                        System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                        _.Id, _.IsChecked
                    )
                );
            }

            // This is the same instance RecordList returns, so clearing it empties the displayed
            // rows; that is why the check states are saved first.
            RecordDataCollection temRecordList = RecordList;
            temRecordList.Clear();

            // Values come out in key order, so the rows are ordered by Id, which means by creation
            // time.
            foreach (DownloadInformationModel _ in tempDownloadList.Values)
            {
                // チェック状態
                bool isChecked = tempCheckedList.ContainsKey(_.Id) ? tempCheckedList[_.Id] : false;
                temRecordList.Add(
                    new DownloadQueueViewModel
                    {
                        IsChecked = isChecked,
                        RecorderName = _.RecorderName,
                        CameraName = _.CameraName,
                        FileName = _.SaveFileName,
                        Result = _.DownloadResult,
                        Id = _.Id
                    }
                );
            }

            // The total comes from the singleton and covers every page, not just the cached one.
            int recordTotalNum = DownloadQueueModel.Instance.RecordTotalNum;    // 予約レコードの総数
            int pageTotanNum = 1;
            if (recordTotalNum != 0)
            {
                // This is ceiling division: 2500 records give 2 + 1 = 3 pages, and 2000 give
                // exactly 2. An empty queue keeps the initial 1, so the text reads "1/1" rather
                // than "1/0".
                pageTotanNum = (recordTotalNum / RecordViewMax) + ((0 < (recordTotalNum % RecordViewMax)) ? 1 : 0);
            }//ページの総数

            // For example, StartIndex 0 is page 1 and StartIndex 1000 is page 2; an index that is
            // not a multiple of 1000 is rounded down to its page.
            int now_page = 1 + (StartIndex / RecordViewMax);//現在のページ
            Pages = string.Format("{0}/{1}", now_page, pageTotanNum);

            //初期化
            PrevPage = false;
            // Both flags are reset first so that a single-page queue ends with neither enabled.
            NextPage = false;
            //PrevButton
            if (now_page < pageTotanNum)
            {
                NextPage = true;
            }//NextButton
            if (1 < now_page)
            {
                PrevPage = true;
            }

            int num_of_id = DownloadQueueModel.Instance.QueueingNum;//キュー中のIDの数
            // Records that have left the queue count as executed; for example, 2500 total with 40
            // still queued gives "(2460/2500)".
            int DLView = recordTotalNum - num_of_id;//ダウンロード済数
            ExecutedCount = string.Format("({0}/{1})", DLView, recordTotalNum);
        }

        /// <summary>
        /// 前のページを取得する
        /// </summary>
        public void GetPrevRecords()
        {
            // Steps back one page. A start index below 1000, for example 300, is clamped to 0. A
            // start index that is already 0 returns early, so the first page is never re-fetched.
            int prevStartIndex = StartIndex - RecordViewMax;
            if (prevStartIndex < 0)
            {
                if (StartIndex == 0)
                {
                    return;
                }//最初のページ
                prevStartIndex = 0;
            }
            StartIndex = prevStartIndex;

            // Because the cache is emptied first, every fetched record takes the add branch.
            // isChanged is therefore true whenever the page has any record; an empty page skips
            // ChangeRecordList and leaves the old rows displayed.
            DownloadList.Clear();

            bool isChanged = false;

            List<DownloadInformationModel> list = DownloadQueueModel.Instance.GetRecordList(StartIndex, RecordViewMax);
            foreach (DownloadInformationModel _ in list)
            {
                string key = _.Id;
                if (DownloadList.ContainsKey(key))
                {
                    if (DownloadList[key].DownloadResult != _.DownloadResult)
                    {
                        DownloadList[key].DownloadResult = _.DownloadResult;
                        isChanged = true;
                    }
                }
                else
                {
                    // A copy is stored, so result updates written into the cache do not touch the
                    // object returned by the singleton; the copy still shares that object's
                    // DownloadList collection.
                    DownloadList[key] = new DownloadInformationModel(_);
                    isChanged = true;
                }
            }
            if (isChanged == true)
            {
                ChangeRecordList();
            }
        }

        /// <summary>
        /// 次のページを取得する
        /// </summary>
        public void GetNextRecord()
        {
            int nextStartIndex = StartIndex + RecordViewMax;
            // With 2000 records the last index is 1999, so moving from StartIndex 1000 to 2000 is
            // refused. With an empty queue the last index is -1, so any move is refused.
            int lastRecordIndex = DownloadQueueModel.Instance.RecordTotalNum - 1;
            if (lastRecordIndex < nextStartIndex) { return; }

            StartIndex = nextStartIndex;

            DownloadList.Clear();

            bool isChanged = false;

            List<DownloadInformationModel> list = DownloadQueueModel.Instance.GetRecordList(StartIndex, RecordViewMax);
            foreach (DownloadInformationModel _ in list)
            {
                string key = _.Id;
                if (DownloadList.ContainsKey(key))
                {
                    if (DownloadList[key].DownloadResult != _.DownloadResult)
                    {
                        DownloadList[key].DownloadResult = _.DownloadResult;
                        isChanged = true;
                    }
                }
                else
                {
                    DownloadList[key] = new DownloadInformationModel(_);
                    isChanged = true;
                }
            }
            if (isChanged == true)
            {
                ChangeRecordList();
            }
        }

        /// <summary>
        /// ダウンロード予約を削除
        /// </summary>
        /// <param name="keyList">削除対象IDリスト</param>
        public void DeleteDownload(List<string> keyList)
        {
            List<string> cancelkeyList = new List<string>();
            List<string> deletekeyList = new List<string>();

            //削除対象予約のリストを確認
            foreach (string _ in keyList)
            {
                // Keys not present on the current cached page are ignored, even if the singleton
                // knows them.
                if (DownloadList.ContainsKey(_))
                {
                    // A record that is downloading is neither cancelled nor deleted and is left
                    // untouched.
                    if (DownloadList[_].DownloadResult == DownloadInformationModel.DownloadResults.Loading){ continue;}//すでにダウンロード中のは処理しない

                    else if (DownloadList[_].DownloadResult == DownloadInformationModel.DownloadResults.NotYet)
                    {
                        //reserve or take_out or download or addnameをキャンセルに変更
                        cancelkeyList.Add(_);
                        // Not-yet-started records are cancelled before they are deleted, because
                        // ChangeToCancel runs ahead of Delete below.
                        deletekeyList.Add(_);
                    }
                    else
                    {
                        // Completed, failed, empty and already-cancelled records are deleted
                        // directly.
                        deletekeyList.Add(_);
                    }
                }
            }
            // ChangeToCancel is called only when there is something to cancel, but Delete is
            // always called, even with an empty list.
            if (cancelkeyList.Count > 0)
            {
                DownloadQueueModel.Instance.ChangeToCancel(cancelkeyList);
            }
            DownloadQueueModel.Instance.Delete(deletekeyList);

            ////削除後表示内容を更新する
            DownloadList.Clear();

            // The page is re-read from the same StartIndex, so records after the deleted ones move
            // up to fill it.
            List<DownloadInformationModel> list = DownloadQueueModel.Instance.GetRecordList(StartIndex, RecordViewMax);
            foreach (DownloadInformationModel _ in list)
            {
                string key = _.Id;
                if (DownloadList.ContainsKey(key))
                {
                    if (DownloadList[key].DownloadResult != _.DownloadResult)
                    {
                        DownloadList[key].DownloadResult = _.DownloadResult;
                    }
                }
                else
                {
                    DownloadList[key] = new DownloadInformationModel(_);
                }
            }
            // The rebuild here is unconditional, unlike the paging methods, so deleted rows
            // disappear even when the refreshed page is empty.
            ChangeRecordList();
        }

        /// <summary>
        /// ダウンロード予約のキャンセル
        /// </summary>
        /// <param name="keyList">キャンセル対象IDリスト</param>
        public void CancelDownload(List<string> keyList)
        {
            // The keys go to the singleton unfiltered, whatever their state; unlike
            // DeleteDownload, downloading records are not skipped here.
            DownloadQueueModel.Instance.ChangeToCancel(keyList);

            //表示内容を更新する
            bool isChanged = false;

            // The cache is not cleared first, so only changed results or newly returned Ids
            // trigger a rebuild, and cached entries missing from the new fetch stay listed.
            List<DownloadInformationModel> list = DownloadQueueModel.Instance.GetRecordList(StartIndex, RecordViewMax);
            foreach (DownloadInformationModel _ in list)
            {
                string key = _.Id;
                if (DownloadList.ContainsKey(key))
                {
                    if (DownloadList[key].DownloadResult != _.DownloadResult)
                    {
                        DownloadList[key].DownloadResult = _.DownloadResult;
                        isChanged = true;
                    }
                }
                else
                {
                    DownloadList[key] = new DownloadInformationModel(_);
                    isChanged = true;
                }
            }
            if (isChanged == true)
            {
                ChangeRecordList();
            }
        }

        /// <summary>
        /// 再ダウンロード
        /// </summary>
        /// <param name="keyList">対象IDリスト</param>
        public void RetryDownload(List<string> keyList)
        {
            // The singleton applies the change to every given key first; the refresh below works
            // the same way as in CancelDownload.
            DownloadQueueModel.Instance.ChangeToTarget(keyList);
            //表示内容を更新する
            bool isChanged = false;

            List<DownloadInformationModel> list = DownloadQueueModel.Instance.GetRecordList(StartIndex, RecordViewMax);
            foreach (DownloadInformationModel _ in list)
            {
                string key = _.Id;
                if (DownloadList.ContainsKey(key))
                {
                    if (DownloadList[key].DownloadResult != _.DownloadResult)
                    {
                        DownloadList[key].DownloadResult = _.DownloadResult;
                        isChanged = true;
                    }
                }
                else
                {
                    DownloadList[key] = new DownloadInformationModel(_);
                    isChanged = true;
                }
            }
            if (isChanged == true)
            {
                ChangeRecordList();
            }
        }
        #endregion //Constructor

        #region Event

        /// <summary>
        /// ダウンロード処理イベント：開始
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void DownloadQueue_DownloadingEvent(object sender, DownloadQueueEventArgs e)
        {
            // When no data is attached, the list update further down is skipped.
            FileName = e.Data == null ? "no data" : e.Data.SaveFileName;
            // Progress restarts from 0 for each download, and the timer then loops it from 0 to 98
            // at 2 per second until a success, fail or end event stops it.
            ProgressValue = 0;
            _progressTimer.Interval = new TimeSpan(0, 0, 1);
            _progressTimer.Start();

            bool isChanged = false;

            //ダウンロード予約情報リストを更新
            string key = e.Data == null ? null : e.Data.Id;
            {
                // The row is updated only when the downloading record is on the cached page;
                // otherwise only the file name and progress change.
                if (key != null && DownloadList.ContainsKey(key))
                {
                    DownloadList[key].DownloadResult = e.Data.DownloadResult;
                    isChanged = true;
                }
            }

            if (isChanged == true)
            {
                ChangeRecordList();
            }
        }

        /// <summary>
        /// ダウンロード処理イベント：成功
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void DownloadQueue_DownloadSuccessEvent(object sender, DownloadQueueEventArgs e)
        {
            // Stopping the timer before writing 100 keeps a late tick from moving the bar off the
            // final value.
            _progressTimer.Stop();
            ProgressValue = 100;

            //ダウンロード予約情報を更新
            string key = e.Data.Id;
            if (DownloadList.ContainsKey(key))
            {
                DownloadList[key].DownloadResult = e.Data.DownloadResult;
            }
            // The rebuild runs even when the Id is not on the cached page, so the executed count
            // still refreshes.
            ChangeRecordList();
        }

        /// <summary>
        /// ダウンロード処理イベント：終了
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void DownloadQueue_DownloadEndEvent(object sender, DownloadQueueEventArgs e)
        {
            // Clearing the name already resets progress through the FileName setter when the name
            // changes; the explicit 0 covers the case where it was already empty. If this follows
            // a success or fail event, their 100 is replaced by 0.
            FileName = "";
            _progressTimer.Stop();
            ProgressValue = 0;

            bool isChanged = false;

            //ダウンロード予約情報リストを更新
            string key = e.Data.Id;
            {
                if (DownloadList.ContainsKey(key))
                {
                    DownloadList[key].DownloadResult = e.Data.DownloadResult;
                    isChanged = true;
                }
            }

            if (isChanged == true)
            {
                ChangeRecordList();
            }
        }

        /// <summary>
        /// ダウンロード処理イベント：失敗
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void DownloadQueue_DownloadFailEvent(object sender, DownloadQueueEventArgs e)
        {
            _progressTimer.Stop();
            // Failure also shows a full bar, so the bar alone does not separate success from
            // failure; the Result column of the row does.
            ProgressValue = 100;

            bool isChanged = false;

            //ダウンロード予約情報リストを更新
            string key = e.Data.Id;
            {
                if (DownloadList.ContainsKey(key))
                {
                    DownloadList[key].DownloadResult = e.Data.DownloadResult;
                    isChanged = true;
                }
            }

            if (isChanged == true)
            {
                ChangeRecordList();
            }
        }

        /// <summary>
        /// キューイングイベント：変更
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void DownloadQueue_QueueingEvent(object sender, DownloadQueueEventArgs e)
        {
            // Only Add notifications are handled; any other status leaves the page unchanged.
            if (e.Status == DownloadQueueEventStatus.Add)
            {
                // The new record appears only if the re-read of the current page window contains
                // its Id; a record that falls on another page is not shown until that page is
                // fetched.
                List<DownloadInformationModel> diList = DownloadQueueModel.Instance.GetRecordList(StartIndex, RecordViewMax);
                bool isChanged = false;

                string key = e.Data.Id;
                foreach (DownloadInformationModel di in diList)
                {
                    if (string.Compare(key, di.Id) == 0)
                    {
                        // The copy comes from the fetched page rather than from e.Data, and it
                        // overwrites any cached entry with the same Id.
                        DownloadList[key] = new DownloadInformationModel(di);
                        isChanged = true;
                        break;
                    }
                }

                if (isChanged == true)
                {
                    ChangeRecordList();
                }
            }
        }

        #endregion //Event
    }
}
