/*
 * Searches recordings on several devices one after another on a background thread, collecting
 * result rows and a status per device that the screen polls. BeginSearch resets shared state and
 * starts Run, which walks the targets. SearchOne either runs the device's search command and waits
 * for its completion, or, for devices IsAsr500 matches, hands the search to the screen and waits
 * until SearchComplete is called. Shared fields are guarded by _lock, while waits happen outside
 * it so callbacks and cancels can get in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 複数機器の録画検索をまとめて行うクラス。BeginSearch で対象機器を順に（機器の "Search"、
    /// VMD 検索なら "VmdSearch" コマンドで）検索し、結果は GetSearchResult で取り出す。
    /// </summary>
    public class SearchManager : Component
    {
        /// <summary>
        /// Guards _results, _status, _current, _cancel, _busy and _asr500Status, which the worker,
        /// search callbacks and UI calls all touch.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Holds rows received but not yet taken. GetSearchResult empties it, so each row is handed
        /// out once.
        /// </summary>
        private readonly List<SearchResultItem> _results = new List<SearchResultItem>();
        /// <summary>
        /// One status per target equipment ID, created in BeginSearch and updated in place by the
        /// worker and callbacks. Duplicate IDs in the targets share one entry.
        /// </summary>
        private readonly Dictionary<int, SearchResultStatus> _status = new Dictionary<int, SearchResultStatus>();
        private Thread _worker;
        /// <summary>
        /// The device search now running, so CancelSearch can forward a cancel to it. Null between
        /// devices.
        /// </summary>
        private ISearch _current;
        private bool _cancel;
        private bool _busy;
        /// <summary>画面側で検索中の ASR500 の終了待ち（SearchComplete で通知される）</summary>
        private readonly AutoResetEvent _asr500Done = new AutoResetEvent(false);
        /// <summary>
        /// The status object that the screen's SearchComplete writes into. It is set only while
        /// SearchAsr500 waits; otherwise a late SearchComplete changes nothing.
        /// </summary>
        private SearchResultStatus _asr500Status;

        public SearchManager()
        {
        }

        /// <summary>フォームのコンポーネントとして作る（主監視画面 009 の検索画面）</summary>
        public SearchManager(IContainer container)
        {
            if (container != null)
            {
                // Adding to the container makes the form's disposal dispose this manager too, and
                // that cancels a running search.
                container.Add(this);
            }
        }

        /// <summary>
        /// ASR500 の検索を始める（ASR500 には機器の Search コマンドが無く、検索画面が evAPI で検索して
        /// 結果を一覧に入れ、終わったら SearchComplete で知らせる）。検索のスレッドで発生する。
        /// </summary>
        public event EventHandler<ASR500StartSearchEventArgs> ASR500SearchStart;

        /// <summary>
        /// 画面側で行った ASR500 の検索の終了を知らせる（該当件数・取得件数・結果を機器の検索状態にし、次の機器へ進む）
        /// </summary>
        public void SearchComplete(SearchCompleteEventArgs e)
        {
            lock (_lock)
            {
                if (_asr500Status != null && e != null)
                {
                    _asr500Status.SearchMatchCount = e.SearchMatchCount;
                    _asr500Status.SearchResultGetCount = e.SearchResultGetCount;
                    _asr500Status.Status = e.SearchResultStatus;
                }
            }
            // The handle is set even when no device is waiting. SearchAsr500 resets it before
            // starting, so such a stray signal cannot end the next wait.
            _asr500Done.Set();
        }

        /// <summary>検索中か（BeginSearch から全機器の終了まで）</summary>
        public bool IsBusy
        {
            get { lock (_lock) { return _busy; } }
        }

        /// <summary>
        /// 検索を始める（別スレッドで機器ごとに順に検索する）。前回の結果と状態は消える。
        /// </summary>
        public void BeginSearch(SearchTargetEquipmentInfoCollection targets, SearchCondition condition)
        {
            lock (_lock)
            {
                // Only one search runs at a time. A second BeginSearch while busy throws instead
                // of mixing results.
                if (_busy)
                {
                    throw new InvalidOperationException("search is running");
                }
                _busy = true;
                _cancel = false;
                _results.Clear();
                _status.Clear();
                foreach (SearchTargetEquipmentInfo target in targets)
                {
                    // Every target gets a fresh status up front, so GetSearchStatus reports each
                    // device before its turn comes.
                    _status[target.EquipmentId] = new SearchResultStatus();
                }
            }
            // The targets are copied into a new list, so the worker does not read the caller's
            // collection after this returns.
            List<SearchTargetEquipmentInfo> list = new List<SearchTargetEquipmentInfo>(targets);
            _worker = new Thread(() => Run(list, condition));
            _worker.IsBackground = true;
            _worker.Start();
        }

        /// <summary>検索を取り消す（検索中の機器に取消を送り、残りの機器は検索しない）</summary>
        public void CancelSearch()
        {
            ISearch current;
            lock (_lock)
            {
                // Run reads this flag before each device and the waits read it too, so the
                // remaining devices end as Canceled without being searched.
                _cancel = true;
                current = _current;
            }
            if (current != null)
            {
                // Cancel is called outside the lock, so it does not run while holding the lock
                // that the search callbacks take.
                current.Cancel();
            }
        }

        /// <summary>前回の呼出し以降に届いた検索結果を取り出す（検索ID は一つの検索だけを扱うので使わない）</summary>
        public SearchResultItem[] GetSearchResult(int searchId)
        {
            lock (_lock)
            {
                // Copying and clearing happen under one lock, so rows that arrive meanwhile go to
                // the next call instead of being lost.
                SearchResultItem[] items = _results.ToArray();
                _results.Clear();
                return items;
            }
        }

        /// <summary>全機器の該当件数の合計（件数の通知が無い機器は数えない）</summary>
        public int GetTotalSearchMatchCounts()
        {
            lock (_lock)
            {
                int total = 0;
                foreach (SearchResultStatus status in _status.Values)
                {
                    // Only positive counts are added, so devices that reported nothing do not
                    // change the sum.
                    if (status.SearchMatchCount > 0)
                    {
                        total += status.SearchMatchCount;
                    }
                }
                return total;
            }
        }

        /// <summary>機器の検索状態（対象外の機器は始まる前の状態）</summary>
        public SearchResultStatus GetSearchStatus(int equipmentId)
        {
            lock (_lock)
            {
                SearchResultStatus status;
                if (!_status.TryGetValue(equipmentId, out status))
                {
                    // Unknown IDs get a fresh default status instead of null.
                    return new SearchResultStatus();
                }
                // A copy is returned, so the caller gets a snapshot that the worker cannot change
                // afterwards.
                return new SearchResultStatus { Status = status.Status, SearchMatchCount = status.SearchMatchCount, SearchResultGetCount = status.SearchResultGetCount };
            }
        }

        private void Run(List<SearchTargetEquipmentInfo> targets, SearchCondition condition)
        {
            // VMD searches use the VmdSearch command, and every other kind uses Search.
            string commandName = condition.SearchType == SearchCondition.KindOfSearch.Vmd ? "VmdSearch" : "Search";
            try
            {
                foreach (SearchTargetEquipmentInfo target in targets)
                {
                    // This is the status object made in BeginSearch. It is changed in place, so
                    // GetSearchStatus sees progress as it happens.
                    SearchResultStatus status = _status[target.EquipmentId];
                    lock (_lock)
                    {
                        if (_cancel)
                        {
                            // After a cancel, each remaining device is marked Canceled without
                            // being queried.
                            status.Status = SearchProcessStatus.Canceled;
                            continue;
                        }
                    }
                    SearchOne(commandName, target, condition, status);
                }
            }
            finally
            {
                // Runs even if a device search throws, so IsBusy always returns to false and a new
                // BeginSearch can start.
                lock (_lock)
                {
                    _current = null;
                    _busy = false;
                }
            }
        }

        private void SearchOne(string commandName, SearchTargetEquipmentInfo target, SearchCondition condition, SearchResultStatus status)
        {
            // The handler is read once, so a subscriber removed meanwhile cannot cause a null
            // call. With no subscriber, IsAsr500 devices also take the command path.
            EventHandler<ASR500StartSearchEventArgs> asr500 = ASR500SearchStart;
            if (asr500 != null && IsAsr500(target.EquipmentId))
            {
                SearchAsr500(asr500, target, condition, status);
                return;
            }
            QueryCommandParameter param = new QueryCommandParameter();
            param.EquipmentId = target.EquipmentId;
            CommandInfo ci;
            try
            {
                ci = CommandManager.Instance.QueryCommand(commandName, param);
            }
            catch (Exception ex)
            {
                APLog.Print("SearchManager", APLog.LogLevel.Error, "QueryCommand() " + ex.ToString());
                ci = null;
            }
            // A failed query, a non-Ok status, or a command that is not an ISearch all mark the
            // device AppError, and the loop moves on to the next one.
            ISearch search = (ci != null && ci.CommandStatus == CommandStatus.Ok) ? ci.Command as ISearch : null;
            if (search == null)
            {
                lock (_lock) { status.Status = SearchProcessStatus.AppError; }
                return;
            }

            ManualResetEvent done = new ManualResetEvent(false);
            EventHandler<SearchProgressEventArgs> progress = (s, e) =>
            {
                lock (_lock)
                {
                    // Progress appends rows and adds their count to the got count. The match count
                    // and status are replaced with the latest values.
                    if (e.SearchResultDataList != null)
                    {
                        _results.AddRange(e.SearchResultDataList);
                        status.SearchResultGetCount += e.SearchResultDataList.Count;
                    }
                    status.SearchMatchCount = e.SearchMatchCount;
                    status.Status = e.SearchProcessStatus;
                }
            };
            EventHandler<SearchCompleteEventArgs> complete = (s, e) =>
            {
                lock (_lock)
                {
                    status.SearchMatchCount = e.SearchMatchCount;
                    status.Status = e.SearchResultStatus;
                }
                // Completion stores the final count and status, then releases the worker waiting
                // below.
                done.Set();
            };
            search.SearchProgress += progress;
            search.SearchComplete += complete;
            try
            {
                // Set before Execute, so a CancelSearch made during Execute reaches this search.
                lock (_lock) { _current = search; }
                search.Execute(target, condition);
                lock (_lock)
                {
                    // 取消が Execute の前に来ていたら、ここで送る
                    if (_cancel)
                    {
                        search.Cancel();
                    }
                }
                // Waits with no timeout. The completion event is the only release, including after
                // a cancel.
                done.WaitOne();
            }
            catch (Exception ex)
            {
                APLog.Print("SearchManager", APLog.LogLevel.Error, "Execute() " + ex.ToString());
                lock (_lock) { status.Status = SearchProcessStatus.AppError; }
            }
            finally
            {
                // Handlers are removed in every outcome, so later events from this search no
                // longer touch the results or the status.
                search.SearchProgress -= progress;
                search.SearchComplete -= complete;
                lock (_lock) { _current = null; }
            }
        }

        private static bool IsAsr500(int equipmentId)
        {
            try
            {
                // A device matches only when its IconType info equals the literal compared here. A
                // failed lookup is logged and the device is handled as a normal one.
                return Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null) == "ASR500";
            }
            catch (Exception ex)
            {
                APLog.Print("SearchManager", APLog.LogLevel.Error, "IsAsr500() " + ex.ToString());
                return false;
            }
        }

        /// <summary>ASR500 の検索を画面に渡し、SearchComplete が来るか取消されるまで待つ（件数の上限なし）</summary>
        private void SearchAsr500(EventHandler<ASR500StartSearchEventArgs> asr500, SearchTargetEquipmentInfo target, SearchCondition condition, SearchResultStatus status)
        {
            lock (_lock)
            {
                // Publishing the status first lets SearchComplete write the screen's counts into
                // this device's entry.
                _asr500Status = status;
                status.Status = SearchProcessStatus.Searching;
            }
            // Resetting before the event is raised clears any earlier stray signal, so only a
            // completion for this search ends the wait.
            _asr500Done.Reset();
            try
            {
                asr500(this, new ASR500StartSearchEventArgs(condition, target, -1));
                // Polls every 500 ms, so a cancel is noticed even if SearchComplete never comes.
                // On cancel the loop exits and leaves the status Canceled.
                while (!_asr500Done.WaitOne(500))
                {
                    lock (_lock)
                    {
                        if (_cancel)
                        {
                            status.Status = SearchProcessStatus.Canceled;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("SearchManager", APLog.LogLevel.Error, "ASR500SearchStart " + ex.ToString());
                lock (_lock) { status.Status = SearchProcessStatus.AppError; }
            }
            finally
            {
                // Cleared in every outcome, so a SearchComplete that arrives after the wait ends
                // no longer changes this device's status.
                lock (_lock) { _asr500Status = null; }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing while busy only cancels the search. The background worker is not waited
            // for.
            if (disposing && IsBusy)
            {
                CancelSearch();
            }
            base.Dispose(disposing);
        }
    }
}
