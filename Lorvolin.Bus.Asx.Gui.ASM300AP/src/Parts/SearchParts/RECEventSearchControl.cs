/*
 * Runs the event search for a WPF search panel, the owner that Init receives and casts to
 * RECEventSearchPart. Init wires the owner's date pickers, hour and minute combos, event
 * checkboxes, unit selectors, buttons and result grid to handlers. The change handlers mainly
 * re-evaluate, through the owner, whether the OK button may be enabled. Pressing OK builds a
 * SearchCondition and a per-equipment target collection from the tree view, then hands both to a
 * CustomSearchDialog whose DoWork polls the owner's searchManager and whose completion shows a
 * per-equipment summary. _researchInfo keeps the last search's settings so the SetDisplay methods
 * can restore the panel, and Init must run before anything else.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using System.ComponentModel.Design;
using System.Threading;


using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SearchParts
{
    /// <summary>
    /// RECスケジュール検索処理
    /// </summary>
    public class RECEventSearchControl
    {
        /// <summary>
        /// Set only by Init. Every handler and public method dereferences it, so none of them may
        /// run before Init. An owner of any other type fails at the cast in Init.
        /// </summary>
        private RECEventSearchPart _owner = null;
        /// <summary>
        /// A new dialog is created for each search in the OK handler. DoWork and the completion
        /// handler then report progress to it and stop it.
        /// </summary>
        private CustomSearchDialog _progress = null;
        /// <summary>
        /// Shared by all five change handlers. It is set before work is queued on the dispatcher
        /// and cleared at the end of that queued work. Any change event that arrives in between is
        /// dropped, not deferred, so a burst of events produces one re-evaluation.
        /// </summary>
        private bool _isExec = false;

        /// <summary>イベント欄：録画（手動）のタグ</summary>
        private const string EVENT_MANUAL_TAGNO = "ManualChkBox";
        /// <summary>イベント欄：録画（予約）のタグ</summary>
        private const string EVENT_SCHEDULE_TAGNO = "ScheduleChkBox";
        /// <summary>イベント欄：録画（非常）のタグ</summary>
        private const string EVENT_EMERGENCY_TAGNO = "EmergencyChkBox";
        /// <summary>イベント欄：カメラアラームのタグ</summary>
        private const string EVENT_SITEALARM_TAGNO = "SiteAlarmChkBox";
        /// <summary>イベント欄：端子アラームのタグ</summary>
        private const string EVENT_TERMINALALARM_TAGNO = "PinAlarmChkBox";
        /// <summary>イベント欄：コマンドアラームのタグ</summary>
        private const string EVENT_COMMANDALARM_TAGNO = "CommandAlarmChkBox";
        /// <summary>イベント欄：VMDのタグ</summary>
        private const string EVENT_VMD_TAGNO = "VMDChkBox";
        /// <summary>イベント欄：映像落ちのタグ</summary>
        private const string EVENT_LOSS_TAGNO = "VideoLosChkBox";
        /// <summary>イベント欄：メモリーカードバックアップのタグ</summary>
        private const string EVENT_SDMEMORY_TAGNO = "SDMemoryBkChkBox";

        /// <summary>検索条件情報</summary>
        private SearchCommonControl.ResearchInfomation _researchInfo;

        /// <summary>検索条件情報</summary>
        public SearchCommonControl.ResearchInfomation SearchInfo
        {
            // The SetDisplay methods and SetEventSearchTargetCollection read and write the backing
            // field directly. Whatever is assigned here is what they restore from or add to.
            get { return _researchInfo; }
            set { _researchInfo = value; }
        }

        /// <summary>検索共通処理クラス</summary>
        public SearchCommonControl _commonCtrl = new SearchCommonControl();
        /// <summary>
        /// 検索結果リスト
        /// </summary>
        private System.Windows.Controls.DataGrid _SearchListDataGrid;

        /// <summary>
        /// RECスケジュール検索処理クラス
        /// </summary>
        public RECEventSearchControl() { }

        #region パブリックメソッド

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="owner">RECスケジュール検索操作パネル</param>
        public void Init(object owner)
        {
            // Trace-level entry so that panel initialisation is visible in the application log.
            APLog.Print("TRACE", APLog.LogLevel.Level3, "RECEventSearchControl.Init");

            // Direct cast: a non-RECEventSearchPart owner throws InvalidCastException here, before
            // any handler is attached.
            _owner = (RECEventSearchPart)owner;

            // Date pickers and combo boxes share one handler because SelectedDateChanged and
            // SelectionChanged both deliver SelectionChangedEventArgs. Every start and end field
            // therefore only re-evaluates the OK button.
            _owner.StartDatePicker.SelectedDateChanged += ChangedSearchDateTime;
            _owner.StartHourCmbBox.SelectionChanged += ChangedSearchDateTime;
            _owner.StartTimeCmbBox.SelectionChanged += ChangedSearchDateTime;

            // The end fields are wired the same way as the start fields, so changing either bound
            // of the range re-runs the owner's condition check.
            _owner.EndDatePicker.SelectedDateChanged += ChangedSearchDateTime;
            _owner.EndHourCmbBox.SelectionChanged += ChangedSearchDateTime;
            _owner.EndTimeCmbBox.SelectionChanged += ChangedSearchDateTime;

            // Click is raised by user clicks, not by code that sets IsChecked. The handler's own
            // unchecking of other boxes therefore does not raise it again.
            _owner.ManualChkBox.Click += new RoutedEventHandler(this.chkEvent_CheckedChanged);
            _owner.ScheduleChkBox.Click += new RoutedEventHandler(this.chkEvent_CheckedChanged);
            _owner.EmergencyChkBox.Click += new RoutedEventHandler(this.chkEvent_CheckedChanged);
            _owner.SiteAlarmChkBox.Click += new RoutedEventHandler(this.chkEvent_CheckedChanged);
            _owner.PinAlarmChkBox.Click += new RoutedEventHandler(this.chkEvent_CheckedChanged);
            _owner.CommandAlarmChkBox.Click += new RoutedEventHandler(this.chkEvent_CheckedChanged);
            _owner.VMDChkBox.Click += new RoutedEventHandler(this.chkEvent_CheckedChanged);
            _owner.VideoLosChkBox.Click += new RoutedEventHandler(this.chkEvent_CheckedChanged);
            // The backup box shares the handler with the eight recording and alarm boxes, which is
            // where the exclusion between it and them is enforced.
            _owner.SDMemoryBkChkBox.Click += new RoutedEventHandler(this.chkEvent_CheckedChanged);

            // The six iVMD boxes only refresh the OK button. They take no part in the exclusion
            // rule of chkEvent_CheckedChanged.
            _owner.SiteAlarmChkBox2.Click += new RoutedEventHandler(this.chkiVMDEvent_CheckedChanged);
            _owner.LeftDetectionChkBox.Click += new RoutedEventHandler(this.chkiVMDEvent_CheckedChanged);
            _owner.DirectionDetectionChkBox.Click += new RoutedEventHandler(this.chkiVMDEvent_CheckedChanged);
            _owner.PrejudiceDetectionChkBox.Click += new RoutedEventHandler(this.chkiVMDEvent_CheckedChanged);
            _owner.MovementDetectionChkBox.Click += new RoutedEventHandler(this.chkiVMDEvent_CheckedChanged);
            _owner.StrandedDetectionChkBox.Click += new RoutedEventHandler(this.chkiVMDEvent_CheckedChanged);

            // Checked fires when a selector changes to checked, whether by the user or by code.
            // Only the newly selected unit therefore triggers the tree rebuild.
            _owner.Recorder.Checked += new RoutedEventHandler(this.chkSearchObject_CheckedChanged);
            _owner.Group.Checked += new RoutedEventHandler(this.chkSearchObject_CheckedChanged);
            _owner.Map.Checked += new RoutedEventHandler(this.chkSearchObject_CheckedChanged);

            // OK starts the search, Cancel has an empty handler, and a mouse-up on the result grid
            // starts playback of the selected row.
            _owner.OkButton.Click += new RoutedEventHandler(this.SearchButton_MouseLeftButtonDown);
            _owner.CancelButton.Click += new RoutedEventHandler(this.CancelButton_MouseLeftButtonDown);
            // MouseLeftButtonUp is used rather than a selection event, so clicking an already
            // selected row plays it again.
            _owner.SearchListDataGrid.MouseLeftButtonUp += new MouseButtonEventHandler(this.lvwEventSearchResult_MouseClick);

            // EventSearchLoaded detaches itself, so the owner's InitializeSetting runs on the
            // first Loaded only.
            _owner.Loaded += EventSearchLoaded;
        }
      

        /// <summary>
        /// 録画機TreeViewItem CheckChanged
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void recEventTreeViewItem_CheckChanged(object sender, RoutedEventArgs e)
        {
            // Public and not wired in Init, so the owner must attach it to its tree items. The
            // work is queued with BeginInvoke and runs after the current event handler returns. It
            // reads the tree's check states at that later point.
            if(!_isExec)
            {
                // Raised before queueing, so other check or date events fired before the queued
                // action runs are ignored.
                _isExec = true;    
                this._owner.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The iVMD panel is enabled exactly when at least one selected target has icon
                    // type HD600, and disabled otherwise.
                    if (true == CheckFindHD600())
                    {
                        _owner.IVMDPanel.IsEnabled = true;
                    }
                    else
                    {
                        _owner.IVMDPanel.IsEnabled = false;
                    }

                    // The stream combo is enabled exactly when at least one selected target has
                    // icon type NX400. Otherwise the user cannot change the stream filter.
                    if (true == CheckFindNX400())
                    {
                        _owner.StreamCmbBox.IsEnabled = true;
                    }
                    else
                    {
                        _owner.StreamCmbBox.IsEnabled = false;
                    }

                    // The OK button follows the owner's overall condition check, which runs after
                    // the two equipment-type checks.
                    if (true == _owner.CheckEventSearchCondition())
                    {
                        _owner.OkButton.IsEnabled = true;
                    }
                    else
                    {
                        _owner.OkButton.IsEnabled = false;
                    }

                    // Cleared last, inside the queued action, which reopens all five change
                    // handlers.
                    _isExec = false;
                }));
            }
        }

        #endregion

        #region プライベートメソッド

        // **********************************************
        // イベントハンドラ
        // **********************************************
        /// <summary>
        /// イベントチェックボックス変更イベントハンドラ
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void chkEvent_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Keeps the memory-card backup box exclusive of the eight recording and alarm boxes.
            // For example, checking ManualChkBox while the backup box is checked clears the backup
            // box, and checking the backup box clears all eight others.
            if(!_isExec)
            {
                _isExec = true;
                this._owner.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The sender's Name is matched against the tag constants, so each constant
                    // must equal the checkbox's Name. An unmatched name changes nothing but still
                    // refreshes the OK button.
                    switch (((Control)sender).Name)
                    {
                        case EVENT_MANUAL_TAGNO:
                            // Only turning a box on clears the backup box. Turning a box off
                            // leaves the backup box as it is.
                            if (_owner.checkBoxChgbool(_owner.ManualChkBox.IsChecked)) { _owner.SDMemoryBkChkBox.IsChecked = false; }
                            break;
                        case EVENT_SCHEDULE_TAGNO:
                            if (_owner.checkBoxChgbool(_owner.ScheduleChkBox.IsChecked)) { _owner.SDMemoryBkChkBox.IsChecked = false; }
                            break;
                        case EVENT_EMERGENCY_TAGNO:
                            if (_owner.checkBoxChgbool(_owner.EmergencyChkBox.IsChecked)) { _owner.SDMemoryBkChkBox.IsChecked = false; }
                            break;
                        case EVENT_SITEALARM_TAGNO:
                            if (_owner.checkBoxChgbool(_owner.SiteAlarmChkBox.IsChecked)) { _owner.SDMemoryBkChkBox.IsChecked = false; }
                            break;
                        case EVENT_TERMINALALARM_TAGNO:
                            if (_owner.checkBoxChgbool(_owner.PinAlarmChkBox.IsChecked)) { _owner.SDMemoryBkChkBox.IsChecked = false; }
                            break;
                        case EVENT_COMMANDALARM_TAGNO:
                            if (_owner.checkBoxChgbool(_owner.CommandAlarmChkBox.IsChecked)) { _owner.SDMemoryBkChkBox.IsChecked = false; }
                            break;
                        case EVENT_VMD_TAGNO:
                            if (_owner.checkBoxChgbool(_owner.VMDChkBox.IsChecked)) { _owner.SDMemoryBkChkBox.IsChecked = false; }
                            break;
                        case EVENT_LOSS_TAGNO:
                            if (_owner.checkBoxChgbool(_owner.VideoLosChkBox.IsChecked)) { _owner.SDMemoryBkChkBox.IsChecked = false; }
                            break;
                        // Checking the backup box clears the eight recording and alarm boxes. The
                        // iVMD boxes are left unchanged.
                        case EVENT_SDMEMORY_TAGNO:
                            if (_owner.checkBoxChgbool(_owner.SDMemoryBkChkBox.IsChecked))
                            {
                                _owner.CommandAlarmChkBox.IsChecked = false;
                                _owner.EmergencyChkBox.IsChecked = false;
                                _owner.ManualChkBox.IsChecked = false;
                                _owner.ScheduleChkBox.IsChecked = false;
                                _owner.SiteAlarmChkBox.IsChecked = false;
                                _owner.PinAlarmChkBox.IsChecked = false;
                                _owner.VMDChkBox.IsChecked = false;
                                _owner.VideoLosChkBox.IsChecked = false;
                            }
                            break;
                    }
                    // The button state is evaluated after the exclusion step, so it reflects the
                    // boxes after any were unchecked.
                    if (null != this._owner.OkButton)
                    {
                        if (_owner.CheckEventSearchCondition())
                        {
                            this._owner.OkButton.IsEnabled = true;
                        }
                        else
                        {
                            this._owner.OkButton.IsEnabled = false;
                        }
                    }
                    _isExec = false;
                }));
            }
        }
        
        /// <summary>
        /// The iVMD boxes have no exclusion rules. A click only re-evaluates the search condition,
        /// deferred and guarded like the other handlers.
        /// </summary>
        private void chkiVMDEvent_CheckedChanged(object sender, RoutedEventArgs e)
        {
            if(!_isExec)
            {
                _isExec = true;
                this._owner.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The check runs through the owner, so this class does not itself decide which
                    // combinations are valid.
                    if (_owner.CheckEventSearchCondition())
                    {
                        this._owner.OkButton.IsEnabled = true;
                    }
                    else
                    {
                        this._owner.OkButton.IsEnabled = false;
                    }
                    _isExec = false;
                }));
            }
        }

        /// <summary>
        /// 検索日付変更イベントハンドラ
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ChangedSearchDateTime(object sender, SelectionChangedEventArgs e)
        {
            // Called for any start or end date, hour or minute change. Because it shares _isExec,
            // a date change is dropped while a checkbox update is still queued.
            if(!_isExec)
            {
                _isExec = true;
                this._owner.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The owner's check decides validity, so a range the owner rejects disables
                    // OK.
                    if (_owner.CheckEventSearchCondition())
                    {
                        this._owner.OkButton.IsEnabled = true;
                    }
                    else
                    {
                        this._owner.OkButton.IsEnabled = false;
                    }
                    _isExec = false;
                }));
            }
        }
    
        /// <summary>
        /// 検索対象チェックボックス変更イベントハンドラ
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void chkSearchObject_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Switches the tree to the chosen search unit. The order of tests means Recorder wins
            // over Group, and Map is assumed when neither of those is checked.
            if(!_isExec)
            {
                _isExec = true;
                this._owner.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The unit that is checked decides which cached item list
                    // ClearTreeViewItemCheck loads into the tree.
                    if (_owner.checkBoxChgbool(_owner.Recorder.IsChecked))
                    {
                        // The rebuilt tree has every top-level item unchecked, so any earlier
                        // selection is lost when the unit changes.
                        ClearTreeViewItemCheck(RECEventSearchPart.EventSearchUnit.Recorder);
                    }
                    else if (_owner.checkBoxChgbool(_owner.Group.IsChecked))
                    {
                        ClearTreeViewItemCheck(RECEventSearchPart.EventSearchUnit.Group);
                    }
                    else
                    {
                        ClearTreeViewItemCheck(RECEventSearchPart.EventSearchUnit.Map);
                    }

                    if (null != this._owner.OkButton)
                    {
                        // The rebuild leaves nothing selected, so OK is disabled until
                        // recEventTreeViewItem_CheckChanged re-enables it after a tree check.
                        this._owner.OkButton.IsEnabled = false;
                    }
                    if (null != this._owner.IVMDPanel)
                    {
                        // The iVMD panel is disabled for the same reason. The stream combo is not
                        // touched here.
                        this._owner.IVMDPanel.IsEnabled = false;
                    }
                    _isExec = false;
                }));
            }
        }

        /// <summary>
        /// 検索ボタン押下時イベントハンドラ
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void SearchButton_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // The grid and its count are reset first, so a search that finds no target still
            // leaves an empty list showing 0.
            _owner.SearchListDataGrid.Items.Clear();
            _owner.ResultCount.Text = _owner.SearchListDataGrid.Items.Count.ToString();

            try
            {
                // The wait cursor is restored in finally, whether the search starts, finds no
                // targets or throws.
                this._owner.Cursor = Cursors.Wait;

                // 検索条件の設定
                SetEventSearchCondition();

                // 検索対象の設定
                if (true == SetEventSearchTargetCollection())
                {
                    // 全画面記録用：全画面記録（リモート）のトランザクションログ、録画機情報を格納
                    for (int cnt = 0; cnt < this._owner.EventSearchTargetInfoCollection.Count; cnt++)
                    {
                        // One operation-log entry per equipment and camera pair. For example, two
                        // targets with 3 and 1 cameras write 4 entries.
                        for (int i = 0; i < this._owner.EventSearchTargetInfoCollection[cnt].TargetCameraIdList.Count; i++)
                        {
                            OperationLogWriter.Write
                             (
                                "OPE_LOG_EVENT_SEARCH_START"
                              , this._owner.EventSearchTargetInfoCollection[cnt].EquipmentId
                              , this._owner.EventSearchTargetInfoCollection[cnt].TargetCameraIdList[i]
                              , "OPE_LOG_FORMNAME_MAIN"
                             );
                        }
                    }

                    // Other image areas and playback are stopped before searching. Both are
                    // optional delegates on the owner, and a null one is skipped.
                    if (_owner.StopElseImageArea != null)
                    {
                        _owner.StopElseImageArea();
                    }
                    _owner.StopPlay?.Invoke();

                    // A new dialog is made per search and the three callbacks are attached before
                    // start. Cancel maps to progress_Canceled, the work body to
                    // workProgressEventDialog_DoWork, and completion to progress_Completed.
                    this._progress = new CustomSearchDialog();

                    this._progress._targetWindow = Window.GetWindow(_owner);
                    this._progress.DoWorkCanceled += new CustomSearchDialog.CanceledEvent(progress_Canceled);
                    this._progress.DoWorkRun += new CustomSearchDialog.DoWorkEvent(this.workProgressEventDialog_DoWork);
                    this._progress.DoWorkRunWorkerCompleted += new CustomSearchDialog.RunWorkerCompletedEvent(progress_Completed);
                    // Starts the dialog and its background work. Results reach the grid through
                    // the DoWork polling loop, not through this method.
                    this._progress.startCustomSearch();
                    
                }
            }
            catch
            {
                // Any exception while building the condition or target list, or while starting the
                // dialog, is caught here and not rethrown. One example is an unset date picker,
                // whose SelectedDate.Value throws.
                this._owner.Cursor = Cursors.Arrow;
            }
            finally
            {
                // Runs on every path, so the cursor is restored even when the catch block ran.
                this._owner.Cursor = Cursors.Arrow;                
            }
        }

        /// <summary>
        /// Shows a modal summary with one row per target equipment: its name, a status text and
        /// "fetched / matched". It reads the same target collection the search used.
        /// </summary>
        private void ResultDialogOpen()
        {
            SearchResultDialog searchResultDialog = new SearchResultDialog();
            ObservableCollection<SearchResultDataGridViewModel> dataGridItemCollection = new ObservableCollection<SearchResultDataGridViewModel>();

            foreach (SearchTargetEquipmentInfo searchTarget in _owner.EventSearchTargetInfoCollection)
            {
                // Per-equipment status comes from the owner's searchManager, keyed by the target's
                // EquipmentId.
                SearchResultStatus searchResult = _owner.searchManager.GetSearchStatus(searchTarget.EquipmentId);
                EquipmentModel equipmentInfo = null;

                // equipmentInfo is filled through ref and supplies the name shown in the row.
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(searchTarget.EquipmentId, ref equipmentInfo);

                string searchResultStatus = "";
                // Statuses not listed in the switch leave the status text empty.
                switch (searchResult.Status)
                {
                    // Complete, canceled and overflow each get their own text. The two abort
                    // statuses share one text.
                    case SearchProcessStatus.Present_Complete:
                        searchResultStatus = Properties.Resources.STATUS_COMPLETE;
                        break;
                    case SearchProcessStatus.Cancel_Complete:
                        searchResultStatus = Properties.Resources.STATUS_CANCELED;
                        break;
                    case SearchProcessStatus.Overflow_Complete:
                        searchResultStatus = Properties.Resources.STATUS_TRUNCATION;
                        break;
                    case SearchProcessStatus.Present_Abort:
                    case SearchProcessStatus.DBError_Abort:
                        searchResultStatus = Properties.Resources.STATUS_ABORT;
                        break;
                }

                // A negative match count is shown as 0. For example, 120 fetched with a match
                // count of -1 gives "120 / 0", and with 500 gives "120 / 500".
                string searchResultCount = $"{searchResult.SearchResultGetCount} / {(searchResult.SearchMatchCount < 0 ? 0 : searchResult.SearchMatchCount)}";

                SearchResultDataGridViewModel dataGridItem = new SearchResultDataGridViewModel(equipmentInfo.EquipmentName, searchResultStatus, searchResultCount);
                dataGridItemCollection.Add(dataGridItem);
            }

            // The rows are bound through ItemsSource only after every target has been processed.
            searchResultDialog.SearchResultDataGrid.ItemsSource = dataGridItemCollection;

            // ShowDialog blocks until the user closes the summary.
            searchResultDialog.ShowDialog();
        }

        /// <summary>
        /// Cancel is requested only while the manager is still busy. The DoWork loop ends once
        /// IsBusy turns false.
        /// </summary>
        private void progress_Canceled()
        {
            if (_owner.searchManager.IsBusy)
            {
                // The request goes to the same manager instance that BeginSearch started in
                // DoWork.
                _owner.searchManager.CancelSearch();
            }
        }

        /// <summary>
        /// Waits in 10 ms steps until the manager is idle. It then fetches and shows the remaining
        /// results, stops the dialog and opens the summary.
        /// </summary>
        private void progress_Completed()
        {
            while (this._owner.searchManager.IsBusy)
            {
                Thread.Sleep(10);
            }

            // This last fetch collects results that arrived after DoWork's final one-second poll.
            _commonCtrl.GetSearchResult(_owner.searchManager, _owner.TempSearchResultItems);
            // Called directly here rather than through the dispatcher as DoWork does, and it
            // flushes the remaining results into the grid.
            workProgressEventDialog_ProgressChanged();

            // The dialog is stopped before the summary opens, so the two are not shown together.
            this._progress.stopCustomSearch();


            // Summary rows come from the manager's final per-equipment status.
            ResultDialogOpen();
        }

        /// <summary>
        /// バックグラウンドワーカー処理イベントハンドラー
        /// </summary>
        private void workProgressEventDialog_DoWork()
        {
            // Starts the search with the owner's condition and targets, then polls once per second
            // while the manager is busy. Each poll moves new results into TempSearchResultItems,
            // updates progress and flushes them to the grid.
            int iterations = 0;
            // Both arguments must already be set by the OK handler through SetEventSearchCondition
            // and SetEventSearchTargetCollection.
            _owner.searchManager.BeginSearch(_owner.EventSearchTargetInfoCollection, _owner.EventSearchCondition);
            while (_owner.searchManager.IsBusy)
            {
                iterations++;

                // Polls once per second, so the grid and progress update at most once a second.
                Thread.Sleep(1000);

                // New results are appended to the owner's TempSearchResultItems, which acts as the
                // hand-off list to the UI thread.
                _commonCtrl.GetSearchResult(_owner.searchManager, _owner.TempSearchResultItems);
                
                // The total match count across all targets serves as the progress maximum.
                int MaxResultCnt = _owner.searchManager.GetTotalSearchMatchCounts();
                // Shown rows plus pending rows are counted before the flush clears the pending
                // list. For example, 40 shown, 10 pending and 200 matches give "50" and a value of
                // 50 of 200.
                int ResultCnt = _owner.SearchListDataGrid.Items.Count + _owner.TempSearchResultItems.Count;

                _progress.ProgressStringChange(ResultCnt.ToString());
                _progress.ProgressValueChange(ResultCnt, MaxResultCnt);

                // Runs synchronously on the UI thread, so the pending list is empty again before
                // the next poll appends to it.
                updateListViewItem();
            }
        }

        private void updateListViewItem()
        {
            // WPF controls may only be changed on their dispatcher thread. Invoke waits, so the
            // worker does not continue until the rows are added.
            this._owner.Dispatcher.Invoke(new Action(() => { workProgressEventDialog_ProgressChanged(); }));
        }

        /// <summary>
        /// 進捗状態変更イベントハンドラー
        /// </summary>
        private void workProgressEventDialog_ProgressChanged()
        {
            // Turns each pending result into a grid row. Equipment and camera names are looked up
            // in the owner's name dictionaries, and text and stream values are converted by
            // _commonCtrl.
            foreach (SearchResultItem searchResultItem in _owner.TempSearchResultItems)
            {
                SearchListViewItemViewModel vm =
                    new SearchListViewItemViewModel(searchResultItem.RecordDateTime.LocalTime,
                        searchResultItem.RecordDateTime.Gmt,
                        searchResultItem.RecordDateTime.TimeZone,
                        searchResultItem.RecordDateTime.Summertime,
                        _commonCtrl.GetEquipmentName(searchResultItem.EquipmentId, _owner.EquipmentNameDictionary),
                        _commonCtrl.GetCameraName(searchResultItem.CameraId, _owner.CameraNameDictionary),
                        searchResultItem.RecordTrigger,
                        searchResultItem.EquipmentId,
                        searchResultItem.CameraId,
                        searchResultItem.ChannelId,
                        _commonCtrl.GetSearchTextExistence(searchResultItem.TextExistence),
                        _commonCtrl.GetSearchStreamType(searchResultItem.StreamType));

                // Rows are added to Items directly, which is why the grid is cleared through
                // Items.Clear in the OK handler.
                _owner.SearchListDataGrid.Items.Add(vm);
            }

            // Clearing prevents the same results from being added again on the next poll or in the
            // completion handler.
            _owner.TempSearchResultItems.Clear();

            // The count shown is always the grid's row count after the flush.
            _owner.ResultCount.Text = _owner.SearchListDataGrid.Items.Count.ToString();
        }

        /// <summary>
        /// 検索結果クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void lvwEventSearchResult_MouseClick(object sender, MouseButtonEventArgs e)
        {
            // With a row selected, this saves the current search to _researchInfo, then has
            // _commonCtrl start playback for the selection through the owner's StartPlay. A click
            // with no selected row does nothing.
            try
            {
                // The null check lets clicks on empty grid space through without saving or playing
                // anything.
                if (null != _owner.SearchListDataGrid.SelectedItem)
                {
                    // The wait cursor covers saving the state and starting playback.
                    this._owner.Cursor = Cursors.Wait;

                    //検索結果情報保持
                    SetMaintainsEventSearchData();

                    // Playback uses the grid's current selection and the owner's name
                    // dictionaries.
                    _commonCtrl.SetOneStrokePlayImageInfo(_owner.SearchListDataGrid, _owner.StartPlay, _owner.EquipmentNameDictionary, _owner.CameraNameDictionary);
                }
            }
            catch
            {
                // Rethrows unchanged. The try exists so that finally restores the cursor.
                throw;
            }
            finally
            {
                // Runs on both the normal and the rethrow path.
                this._owner.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// キャンセルボタン押下時イベントハンドラ
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void CancelButton_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
        }
        
        /// <summary>
        /// RECスケジュール検索ロード時イベントハンドラ
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void EventSearchLoaded(object sender, EventArgs e)
        {
            // Runs the owner's one-time setup when the panel first loads.
            _owner.InitializeSetting();
            // Loaded can be raised again when an element re-enters the tree, so detaching keeps
            // InitializeSetting to a single run.
            _owner.Loaded -= EventSearchLoaded;            
        }

        /// <summary>
        /// HD600有無チェック
        /// 
        /// 1台以上含まれていたら、trueを返す
        /// </summary>
        /// <returns>HD600有無</returns>
        private bool CheckFindHD600()
        {
            // Matches when any selected target's IconType from EquipmentManager equals this
            // string.
            return CheckFindRecorderEventSearch(new string[]{@"HD600"});
        }

        /// <summary>
        /// NX400有無チェック
        /// 
        /// 1台以上含まれていたら、trueを返す
        /// </summary>
        /// <returns>NX400有無</returns>
        private bool CheckFindNX400()
        {
            // Same test with a different type string. Its result enables the stream combo.
            return CheckFindRecorderEventSearch(new string[] { @"NX400" });
        }

        #region 検索項目の録画機チェック

        /// <summary>
        /// 検索項目の録画機チェック
        /// 
        /// 1台以上含まれていたら、trueを返す
        /// </summary>
        /// <param name="recorderTypes">デバイス名</param>
        /// <returns>true：1台以上含まれている</returns>
        public bool CheckFindRecorderEventSearch(String[] recorderTypes)
        {
            //録画機
            if (true == _owner.checkBoxChgbool(this._owner.Recorder.IsChecked))
            {
                // In recorder mode, a checked top-level item with a nonzero EquipmentID matches
                // when its IconType equals a requested type and either it is itself a camera node
                // or it has a checked child with both IDs set.
                foreach (CheckTreeViewItem rec in _owner.recEventTreeView.Items)
                {
                    if (rec.IsChecked)
                    {
                        foreach (string deviceTypes in recorderTypes)
                        {
                            // An EquipmentID of 0 marks a folder node. Its result comes from
                            // CheckRecoderTypeForHierarchyItem, which tests only for a checked
                            // camera somewhere below it, without comparing IconType.
                            if (rec.EquipmentID != 0)
                            {
                                if (deviceTypes.Equals(EquipmentManager.Instance.GetInfo(rec.EquipmentID, "IconType", null)))
                                {
                                    if (rec.CameraID != 0)
                                    {
                                        // A top-level node that carries a CameraID is a single
                                        // camera, so its type match alone is enough.
                                        return true;
                                    }
                                    foreach (CheckTreeViewItem camera in rec.Items)
                                    {
                                        if (camera.IsChecked && camera.EquipmentID != 0 && camera.CameraID != 0)
                                        {
                                            return true; //1台以上含まれていたら、trueを返す
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (this.CheckRecoderTypeForHierarchyItem(rec))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                // Reached only when no checked item matched in recorder mode.
                return false;
            }
            //グループシリーズ
            else if (true == _owner.checkBoxChgbool(this._owner.Group.IsChecked))
            {
                // In group mode, each checked group's first ScreenCount slots are tested. Slots
                // with EquipmentId 0 are skipped, and camera IDs are not examined.
                foreach (CheckTreeViewItem rec in _owner.recEventTreeView.Items)
                {
                    if (rec.IsChecked)
                    {
                        CameraGroupModel cmdlModel = rec.GroupInfo;
                        // Items without GroupInfo are skipped in this check.
                        if (null != cmdlModel)
                        {
                            for (int groupCount = 0; groupCount < cmdlModel.ScreenCount; groupCount++)
                            {
                                if (cmdlModel.CameraGroupData[groupCount].EquipmentId != 0)
                                {
                                    foreach (string deviceTypes in recorderTypes)
                                    {
                                        if (deviceTypes.Equals(EquipmentManager.Instance.GetInfo(cmdlModel.CameraGroupData[groupCount].EquipmentId, "IconType", null)))
                                        {
                                            return true; //1台以上含まれていたら、trueを返す                                                
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                // Reached when no checked group contains a slot of a requested type.
                return false;
            }
            //マップ
            else
            {
                // In map mode, every camera on each checked map is tested. Both CameraId and
                // EquipmentId must be nonzero before its IconType is compared.
                foreach (CheckTreeViewItem rec in _owner.recEventTreeView.Items)
                {
                    if (rec.IsChecked)
                    {
                        foreach (MapMonitorInfoCameraModel camera in rec.MapInfo.MapCameraData)
                        {
                            if (camera.CameraId != 0 && camera.EquipmentId != 0)
                            {
                                foreach (string deviceTypes in recorderTypes)
                                {
                                    if (deviceTypes.Equals(EquipmentManager.Instance.GetInfo(camera.EquipmentId, "IconType", null)))
                                    {
                                        return true; //1台以上含まれていたら、trueを返す
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached when no checked map holds a camera of a requested type.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Recursively looks below a folder node for a checked leaf that has both IDs. Unchecked
        /// branches are not entered. For example, folder, checked subfolder, checked leaf with IDs
        /// (5, 2) gives true, but the same leaf under an unchecked subfolder gives false.
        /// </summary>
        private bool CheckRecoderTypeForHierarchyItem(CheckTreeViewItem checkTreeViewItems)
        {
            bool flg = false;

            foreach (CheckTreeViewItem cameraTv in checkTreeViewItems.Items)
            {
                if(true == cameraTv.IsChecked)
                {
                    // A node with children is treated as a folder and searched recursively.
                    if (0 < cameraTv.Items.Count)
                    {
                        if (this.CheckRecoderTypeForHierarchyItem(cameraTv))
                        {
                            flg = true;
                        }
                    }
                    else
                    {
                        // Only leaves with both IDs count as a camera.
                        if (0 != cameraTv.EquipmentID && 0 != cameraTv.CameraID)
                        {
                            flg = true;
                        }
                    }
                }
            }

            // All children are visited before returning, even after a match is found.
            return flg;
        }

        /// <summary>
        /// 録画機TreeViewItemのチェッククリア
        /// </summary>
        /// <param name="type">録画機TreeViewの種類</param>
        private void ClearTreeViewItemCheck(RECEventSearchPart.EventSearchUnit type)
        {
            // Without a tree there is nothing to rebuild.
            if (null == _owner.recEventTreeView)
            {
                return;
            }

            // The tree is emptied first so that it holds only the chosen unit's items afterwards.
            _owner.recEventTreeView.Items.Clear();

            switch (type)
            {
                case RECEventSearchPart.EventSearchUnit.Recorder:
                    // Each cached top-level item is unchecked and re-added. Only the top-level
                    // IsChecked is set in this method.
                    foreach (CheckTreeViewItem tvi in _owner.DeviceItems)
                    {
                        tvi.IsChecked = false;
                        _owner.recEventTreeView.Items.Add(tvi);
                    }
                    break;
                // Group items come from the owner's GroupItems list and are handled the same way.
                case RECEventSearchPart.EventSearchUnit.Group:
                    foreach (CheckTreeViewItem tvi in _owner.GroupItems)
                    {
                        tvi.IsChecked = false;
                        _owner.recEventTreeView.Items.Add(tvi);
                    }
                    break;
                // Map items come from MapItems. Any other unit value leaves the tree empty.
                case RECEventSearchPart.EventSearchUnit.Map:
                    foreach (CheckTreeViewItem tvi in _owner.MapItems)
                    {
                        tvi.IsChecked = false;
                        _owner.recEventTreeView.Items.Add(tvi);
                    }
                    break;
                default:
                    break;                   
            }
        }

        /// <summary>
        /// 検索条件の設定
        /// </summary>
        private void SetEventSearchCondition()
        {
            // Builds a new condition each search. Each checked event box sets its field to
            // Checked_Only, and unchecked boxes keep SearchCondition's defaults.
            SearchCondition EventSearchInfo = new SearchCondition();

            // Marks this as an event search so that the manager and _researchInfo tell it apart
            // from other search kinds.
            EventSearchInfo.SearchType = SearchCondition.KindOfSearch.Event;//検索タイプ


            if (true == _owner.checkBoxChgbool(_owner.ManualChkBox.IsChecked))//手動録画
            {
                EventSearchInfo.ManualSearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.ScheduleChkBox.IsChecked))//スケジュール録画
            {
                EventSearchInfo.ScheduleSearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.EmergencyChkBox.IsChecked))//非常録画
            {
                EventSearchInfo.EmergencySearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.SiteAlarmChkBox.IsChecked))//カメラアラーム
            {
                EventSearchInfo.CamAlmSearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.PinAlarmChkBox.IsChecked))//端子アラーム
            {
                EventSearchInfo.TrmSearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.CommandAlarmChkBox.IsChecked))//コマンドアラーム
            {
                EventSearchInfo.ComSearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.VMDChkBox.IsChecked))//動体検知
            {
                EventSearchInfo.VmdSearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.VideoLosChkBox.IsChecked))//映像落ち
            {
                EventSearchInfo.LossSearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.SDMemoryBkChkBox.IsChecked))//メモリーカードバックアップ
            {
                EventSearchInfo.SdBackupSearch = SearchEventExistence.Checked_Only;
            }

            // TextCmbBox index 0, 1 or 2 maps to DontCare, Only or Unchecked_Both. Any other
            // index, such as -1, keeps the default. SetDisplayEventSearchText applies the reverse
            // mapping.
            if (0 == this._owner.TextCmbBox.SelectedIndex)
            {
                EventSearchInfo.TextSearch = SearchEventExistence.Checked_DontCare;
            }

            if (1 == this._owner.TextCmbBox.SelectedIndex)//テキストあり
            {
                EventSearchInfo.TextSearch = SearchEventExistence.Checked_Only;
            }

            if (2 == this._owner.TextCmbBox.SelectedIndex)//テキストなし
            {
                EventSearchInfo.TextSearch = SearchEventExistence.Checked_Unchecked_Both;
            }

            // StreamCmbBox uses the same index mapping as the text combo.
            if (0 == this._owner.StreamCmbBox.SelectedIndex)
            {
                EventSearchInfo.StreamSearch = SearchEventExistence.Checked_DontCare;
            }

            if (1 == this._owner.StreamCmbBox.SelectedIndex)//H.264/JPEG
            {
                EventSearchInfo.StreamSearch = SearchEventExistence.Checked_Only;
            }

            if (2 == this._owner.StreamCmbBox.SelectedIndex)//H.265/JPEG
            {
                EventSearchInfo.StreamSearch = SearchEventExistence.Checked_Unchecked_Both;
            }

            // The six iVMD boxes follow the same rule: checked means Checked_Only, unchecked keeps
            // the default.
            if (true == _owner.checkBoxChgbool(_owner.SiteAlarmChkBox2.IsChecked))//カメラアラーム(iVMD)
            {
                EventSearchInfo.iVMDtrmSearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.LeftDetectionChkBox.IsChecked))//置き去り検知
            {
                EventSearchInfo.LeftDetectSearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.DirectionDetectionChkBox.IsChecked))//逆走検知
            {
                EventSearchInfo.DirectionDetectSearch = SearchEventExistence.Checked_Only;
            }
            if (true == _owner.checkBoxChgbool(_owner.PrejudiceDetectionChkBox.IsChecked))//妨害検知
            {
                EventSearchInfo.InterferenceDetectSearch = SearchEventExistence.Checked_Only;
            }

            if (true == _owner.checkBoxChgbool(_owner.MovementDetectionChkBox.IsChecked))//滞留検知
            {
                EventSearchInfo.MotionDetectSearch = SearchEventExistence.Checked_Only;
            }
            if (true == _owner.checkBoxChgbool(_owner.StrandedDetectionChkBox.IsChecked))//通過検知
            {
                EventSearchInfo.RetentionDetectSearch = SearchEventExistence.Checked_Only;
            }


             // The start is the picked day, with the hour taken from the hour combo's
             // SelectedIndex and the minute parsed from the minute combo's Text, seconds 0. For
             // example, index 13 and text "05" give 13:05:00. A non-numeric minute text throws
             // FormatException.
             EventSearchInfo.StartTime = new AsDateTime(
                                                           new DateTime(_owner.StartDatePicker.SelectedDate.Value.Year,
                                                                            _owner.StartDatePicker.SelectedDate.Value.Month,
                                                                            _owner.StartDatePicker.SelectedDate.Value.Day,
                                                                            Convert.ToInt32(_owner.StartHourCmbBox.SelectedIndex),
                                                                            Convert.ToInt32(_owner.StartTimeCmbBox.Text),
                                                                            Convert.ToInt32("0")));

                                
            // The end is built the same way from the end controls. The index-as-hour rule means
            // hour combo item n must stand for hour n.
            EventSearchInfo.EndTime = new AsDateTime(
                                                           new DateTime(_owner.EndDatePicker.SelectedDate.Value.Year,
                                                                            _owner.EndDatePicker.SelectedDate.Value.Month,
                                                                            _owner.EndDatePicker.SelectedDate.Value.Day,
                                                                            Convert.ToInt32(_owner.EndHourCmbBox.SelectedIndex),
                                                                            Convert.ToInt32(_owner.EndTimeCmbBox.Text),
                                                                            Convert.ToInt32("0")));
           

            // Stored on the owner, where DoWork passes it to BeginSearch.
            _owner.EventSearchCondition = EventSearchInfo;
        }
        
        /// <summary>
        /// 検索対象の設定
        /// </summary>
        /// <returns></returns>
        private bool SetEventSearchTargetCollection()
        {
            // Builds a new collection of per-equipment target entries from the checked tree items
            // for the current unit. It also records the unit in _researchInfo. It returns false
            // and leaves the owner's previous collection unchanged when no target was found.
            SearchTargetEquipmentInfoCollection EventSearchTargetInfoCollection = 
                new SearchTargetEquipmentInfoCollection();

            //録画機
            if (true == _owner.checkBoxChgbool(_owner.Recorder.IsChecked))
            {
                // The unit is recorded even if the search later finds no targets, so
                // SetDisplayEventSearchUnit restores the last attempted unit.
                _researchInfo.eventSearchUnit = RECEventSearchPart.EventSearchUnit.Recorder;

                //[個別階層収集処理]
                Dictionary<int, Collection<int>> tmpSearchTarget = new Dictionary<int, Collection<int>>();
                Collection<int> tmpHierarchy = new Collection<int>();

                foreach (CheckTreeViewItem tempTv in _owner.recEventTreeView.Items)
                {
                    if (null != tempTv)
                    {
                        // An item with children is either a recorder with camera children or a
                        // folder, and it is handled only if checked.
                        if (tempTv.Items.Count != 0)
                        {
                            if (tempTv.IsChecked)
                            {
                                SearchTargetEquipmentInfo SearchTargetInfo = new SearchTargetEquipmentInfo();

                                // A recorder node adds a new entry holding the IDs of its checked
                                // children, without looking for an existing entry of the same
                                // EquipmentID. A checked recorder with no checked cameras adds an
                                // entry with an empty list.
                                if (tempTv.EquipmentID != 0)
                                {
                                    SearchTargetInfo.EquipmentId = tempTv.EquipmentID;

                                    foreach (CheckTreeViewItem tp in tempTv.Items)
                                    {
                                        if (tp.IsChecked)
                                        {
                                            SearchTargetInfo.TargetCameraIdList.Add(tp.CameraID);
                                        }
                                    }
                                    EventSearchTargetInfoCollection.Add(SearchTargetInfo);
                                }
                                else
                                {
                                    // A folder node passes the shared collection by ref to
                                    // GetSearchTargetForHierarchy, which merges leaf cameras by
                                    // equipment.
                                    GetSearchTargetForHierarchy(tempTv, ref EventSearchTargetInfoCollection);
                                }

                            }
                        }
                        else //カメラの情報はなし
                        {
                            // A childless top-level item is a single camera and counts only when
                            // checked with both IDs set.
                            if (tempTv.IsChecked && 0 != tempTv.EquipmentID && 0 != tempTv.CameraID)
                            {
                                SearchTargetEquipmentInfo SearchTargetInfo = new SearchTargetEquipmentInfo();

                                SearchTargetInfo.EquipmentId = tempTv.EquipmentID;

                                // The merge is by equipment. For example, leaves (7,1), (7,2) and
                                // (9,1) give two entries: 7 with [1,2] and 9 with [1].
                                if (EventSearchTargetInfoCollection.Count() == 0)
                                {
                                    SearchTargetInfo.TargetCameraIdList.Add(tempTv.CameraID);
                                    EventSearchTargetInfoCollection.Add(SearchTargetInfo);
                                }
                                else
                                {
                                    int i = 0;
                                    int cnt = EventSearchTargetInfoCollection.Count();
                                    for (i = 0; i < cnt; i++)
                                    {
                                        if (EventSearchTargetInfoCollection[i].EquipmentId == tempTv.EquipmentID)
                                        {
                                            EventSearchTargetInfoCollection[i].TargetCameraIdList.Add(tempTv.CameraID);
                                            break;
                                        }
                                    }

                                    // i equals cnt only when the loop ended without a break,
                                    // meaning no entry had this equipment yet.
                                    if (i == cnt)
                                    {
                                        SearchTargetInfo.EquipmentId = tempTv.EquipmentID;
                                        SearchTargetInfo.TargetCameraIdList.Add(tempTv.CameraID);
                                        EventSearchTargetInfoCollection.Add(SearchTargetInfo);
                                    }
                                }
                            }
                        }
                    }
                }

                if (0 < tmpSearchTarget.Count)
                {
                    foreach (KeyValuePair<int, Collection<int>> tmpEquip in tmpSearchTarget)
                    {
                        SearchTargetEquipmentInfo SearchTargetInfo = new SearchTargetEquipmentInfo();

                        SearchTargetInfo.EquipmentId = tmpEquip.Key;

                        foreach (int tmpCamera in tmpEquip.Value)
                        {
                            SearchTargetInfo.TargetCameraIdList.Add(tmpCamera);
                        }

                        EventSearchTargetInfoCollection.Add(SearchTargetInfo);
                    }
                    _researchInfo.selectedHierarchy = tmpHierarchy;
                }
            }
            //グループシリーズ          
            else if (true == _owner.checkBoxChgbool(_owner.Group.IsChecked))
            {
                // In group mode, the cameras of all checked groups are merged into one entry per
                // equipment, with duplicate camera IDs removed.
                _researchInfo.eventSearchUnit = RECEventSearchPart.EventSearchUnit.Group;

                // The first slot with a nonzero equipment is appended without any search, and
                // later slots are merged. For example, slots (3,1), (3,1), (3,2), (0,0), (4,1)
                // give 3 with [1,2] and 4 with [1].
                bool firstSetInfo = false; //初めの録画機情報設定したかどうか
                _researchInfo.groupSeqNo = new Collection<int>();

                foreach (CheckTreeViewItem tempTv in _owner.recEventTreeView.Items)
                {
                    if (tempTv.IsChecked)
                    {
                        bool isAdd = false;
                        CameraGroupModel cmdlModel = tempTv.GroupInfo;
                        // Each checked group's sequence number is kept so that
                        // SetDisplayEventSearchUnit can re-check it later.
                        _researchInfo.groupSeqNo.Add(cmdlModel.GroupSeq);

                        // Only the first ScreenCount slots of CameraGroupData are read.
                        for (int groupCount = 0; groupCount < cmdlModel.ScreenCount; groupCount++)
                        {
                            SearchTargetEquipmentInfo SearchTargetInfo = new SearchTargetEquipmentInfo();

                            if (false == firstSetInfo)
                            {//最初は、必ずTreeViwの情報を格納する
                                if (0 != cmdlModel.CameraGroupData[groupCount].EquipmentId)
                                {
                                    SearchTargetInfo.EquipmentId = cmdlModel.CameraGroupData[groupCount].EquipmentId;
                                    SearchTargetInfo.TargetCameraIdList.Add(cmdlModel.CameraGroupData[groupCount].CameraId);
                                    EventSearchTargetInfoCollection.Add(SearchTargetInfo);
                                    firstSetInfo = true;
                                }
                            }
                            else
                            {
                                // If several entries shared the equipment, the last matching index
                                // would be the one used.
                                int searchTargetItem = 0; //TreeViewから読み込んだ錄画機と同じ格納している録画機情報の場所を検索

                                for (int i = 0; i < EventSearchTargetInfoCollection.Count; i++)
                                {
                                    if (EventSearchTargetInfoCollection[i].EquipmentId == cmdlModel.CameraGroupData[groupCount].EquipmentId)
                                    {//同じの録画機情報があれば、その情報を更新する
                                        isAdd = true;
                                        searchTargetItem = i;
                                    }
                                }

                                if (true == isAdd)
                                {
                                    bool sameFlg = false;

                                    // The camera is added only if the entry does not already list
                                    // it.
                                    foreach (int camera in EventSearchTargetInfoCollection[searchTargetItem].TargetCameraIdList)
                                    {
                                        if (camera == cmdlModel.CameraGroupData[groupCount].CameraId)
                                        {
                                            sameFlg = true; //同じカメラが存在する
                                        }
                                    }

                                    if (false == sameFlg)
                                    {
                                        EventSearchTargetInfoCollection[searchTargetItem].TargetCameraIdList.Add(cmdlModel.CameraGroupData[groupCount].CameraId);
                                    }

                                    // Reset for the next slot, because isAdd is declared once per
                                    // group.
                                    isAdd = false;
                                }
                                else //TreeViewで更新していない場合は、リストに追加する
                                {
                                    // Slots with EquipmentId 0 are dropped here as well as in the
                                    // first-slot branch.
                                    if (0 != cmdlModel.CameraGroupData[groupCount].EquipmentId)
                                    {
                                        SearchTargetInfo.EquipmentId = cmdlModel.CameraGroupData[groupCount].EquipmentId;
                                        SearchTargetInfo.TargetCameraIdList.Add(cmdlModel.CameraGroupData[groupCount].CameraId);
                                        EventSearchTargetInfoCollection.Add(SearchTargetInfo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //マップ
            else
            {
                // Map mode merges cameras of all checked maps with the same first-append,
                // then-merge rule used for groups.
                _researchInfo.eventSearchUnit = RECEventSearchPart.EventSearchUnit.Map;

                bool firstSetInfo = false; //初めの録画機情報設定したかどうか
                // The map sequence list is replaced on every map search and gains one number per
                // checked map.
                _researchInfo.mapSeqNo = new Collection<int>();

                foreach (CheckTreeViewItem tempTv in _owner.recEventTreeView.Items)
                {
                    if (tempTv.IsChecked)
                    {
                        bool isAdd = false;
                        MapMonitorInfoModel mmdlModel = tempTv.MapInfo;
                        _researchInfo.mapSeqNo.Add(mmdlModel.MapSequence);

                        // A checked map with no cameras contributes only its sequence number.
                        if (0 != mmdlModel.MapCameraData.Count)
                        {
                            for (int mapCount = 0; mapCount < mmdlModel.MapCameraData.Count; mapCount++)
                            {
                                SearchTargetEquipmentInfo SearchTargetInfo = new SearchTargetEquipmentInfo();

                                if (false == firstSetInfo)
                                {//最初は、必ずTreeViwの情報を格納する                                                            
                                    if (0 != mmdlModel.MapCameraData[mapCount].EquipmentId)
                                    {
                                        SearchTargetInfo.EquipmentId = mmdlModel.MapCameraData[mapCount].EquipmentId;
                                        SearchTargetInfo.TargetCameraIdList.Add(mmdlModel.MapCameraData[mapCount].CameraId);
                                        EventSearchTargetInfoCollection.Add(SearchTargetInfo);
                                        firstSetInfo = true;
                                    }
                                }
                                else
                                {
                                    // The lookup works the same way as in group mode, over
                                    // MapCameraData instead of group slots.
                                    int searchTargetItem = 0; //TreeViewから読み込んだ錄画機と同じ格納している録画機情報の場所を検索

                                    for (int i = 0; i < EventSearchTargetInfoCollection.Count; i++)
                                    {
                                        if (EventSearchTargetInfoCollection[i].EquipmentId == mmdlModel.MapCameraData[mapCount].EquipmentId)
                                        {//同じの録画機情報があれば、その情報を更新する
                                            isAdd = true;
                                            searchTargetItem = i;
                                        }
                                    }

                                    if (true == isAdd)
                                    {
                                        bool sameFlg = false;

                                        foreach (int camera in EventSearchTargetInfoCollection[searchTargetItem].TargetCameraIdList)
                                        {
                                            if (camera == mmdlModel.MapCameraData[mapCount].CameraId)
                                            {
                                                sameFlg = true; //同じカメラが存在する
                                            }
                                        }

                                        // A camera already listed for the equipment is not added
                                        // twice.
                                        if (false == sameFlg)
                                        {
                                            EventSearchTargetInfoCollection[searchTargetItem].TargetCameraIdList.Add(mmdlModel.MapCameraData[mapCount].CameraId);
                                        }

                                        isAdd = false;
                                    }
                                    else //TreeViewで更新していない場合は、リストに追加する
                                    {
                                        // Map cameras with EquipmentId 0 never become targets.
                                        if (0 != mmdlModel.MapCameraData[mapCount].EquipmentId)
                                        {
                                            SearchTargetInfo.EquipmentId = mmdlModel.MapCameraData[mapCount].EquipmentId;
                                            SearchTargetInfo.TargetCameraIdList.Add(mmdlModel.MapCameraData[mapCount].CameraId);
                                            EventSearchTargetInfoCollection.Add(SearchTargetInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // With no targets, the OK handler skips logging and the search entirely.
            if (0 == EventSearchTargetInfoCollection.Count)
            {
                return false;
            }
            else
            {
                // Only on success does the new collection replace the owner's.
                _owner.EventSearchTargetInfoCollection = EventSearchTargetInfoCollection;

                return true;
            }
        }

        /// <summary>
        /// Walks a checked folder subtree. A checked node with both IDs is added to or merged into
        /// its equipment's entry, and any other checked node is searched through its children. An
        /// unchecked node stops the walk for its branch.
        /// </summary>
        private void GetSearchTargetForHierarchy(CheckTreeViewItem prtv, ref SearchTargetEquipmentInfoCollection searchTargetCollection)
        {
            if (prtv.IsChecked)
            {
                // A node with both IDs is a camera leaf, so recursion stops here.
                if (0 != prtv.EquipmentID && 0 != prtv.CameraID)
                {
                    if (0 != prtv.EquipmentID)
                    {
                        SearchTargetEquipmentInfo SearchTargetInfo;

                        // An empty collection gets a new entry directly.
                        if (searchTargetCollection.Count() == 0)
                        {
                            SearchTargetInfo = new SearchTargetEquipmentInfo();
                            SearchTargetInfo.EquipmentId = prtv.EquipmentID;
                            SearchTargetInfo.TargetCameraIdList.Add(prtv.CameraID);
                            searchTargetCollection.Add(SearchTargetInfo);
                        }
                        else
                        {
                            int i = 0;
                            int cnt = searchTargetCollection.Count();
                            // Otherwise the camera is appended to the first entry for this
                            // equipment, without checking whether that camera is already listed.
                            for (i = 0; i < cnt; i++)
                            {
                                if (searchTargetCollection[i].EquipmentId == prtv.EquipmentID)
                                {
                                    searchTargetCollection[i].TargetCameraIdList.Add(prtv.CameraID);
                                    break;
                                }
                            }

                            // No entry for this equipment yet, so a new one is added.
                            if (i == cnt)
                            {
                                SearchTargetInfo = new SearchTargetEquipmentInfo();
                                SearchTargetInfo.EquipmentId = prtv.EquipmentID;
                                SearchTargetInfo.TargetCameraIdList.Add(prtv.CameraID);
                                searchTargetCollection.Add(SearchTargetInfo);
                            }
                        }
                    }
                }
                else
                {
                    // Nodes missing either ID are treated as folders, and their children are
                    // visited with the same shared collection.
                    foreach (CheckTreeViewItem spctv in prtv.Items)
                    {
                        GetSearchTargetForHierarchy(spctv, ref searchTargetCollection);
                    }
                }
            }
        }

        /// <summary>
        /// 検索時刻の表示設定
        /// </summary>
        public void SetDisplaySearchTime()
        {
            // Restores the start and end times from the saved condition, or shows the current time
            // when no search was saved.
            if (null != _researchInfo.eventSearchCondition)
            {
                _commonCtrl.SetDisplaySearchHour(_owner.StartHourCmbBox, _researchInfo.eventSearchCondition.StartTime.LocalTime);
                _commonCtrl.SetDisplaySearchHour(_owner.EndHourCmbBox, _researchInfo.eventSearchCondition.EndTime.LocalTime);

                // The minute is zero-padded to two digits to match the minute combo's text: 5
                // becomes "05" and 30 stays "30".
                if (_researchInfo.eventSearchCondition.StartTime.LocalTime.Minute < 10)
                {
                    _owner.StartTimeCmbBox.Text = Convert.ToString("0" + _researchInfo.eventSearchCondition.StartTime.LocalTime.Minute);
                }
                else
                {
                    _owner.StartTimeCmbBox.Text = Convert.ToString(_researchInfo.eventSearchCondition.StartTime.LocalTime.Minute);
                }

                if (_researchInfo.eventSearchCondition.EndTime.LocalTime.Minute < 10)
                {
                    _owner.EndTimeCmbBox.Text = Convert.ToString("0" + _researchInfo.eventSearchCondition.EndTime.LocalTime.Minute);
                }
                else
                {
                    _owner.EndTimeCmbBox.Text = Convert.ToString(_researchInfo.eventSearchCondition.EndTime.LocalTime.Minute);
                }

                _owner.StartDatePicker.Text = _researchInfo.eventSearchCondition.StartTime.LocalTime.ToString();
                _owner.EndDatePicker.Text = _researchInfo.eventSearchCondition.EndTime.LocalTime.ToString();

                // SelectedDate is set after Text so that both end up on the saved day.
                _owner.StartDatePicker.SelectedDate = _researchInfo.eventSearchCondition.StartTime.LocalTime;
                _owner.EndDatePicker.SelectedDate = _researchInfo.eventSearchCondition.EndTime.LocalTime;
            }
            else
            {
                // No saved condition means the panel shows the current date and time.
                _owner.SetDisplayDateTimeNow();
            }
        }

        /// <summary>
        /// 検索対象の表示設定
        /// </summary>
        public void SetDisplayEventSearchUnit()
        {
            // Re-selects the saved unit and re-checks tree items that match the saved targets.
            // Setting the selector raises the Checked handler wired in Init when the value
            // changes, and that handler's queued work rebuilds the tree with unchecked items.
            switch (_researchInfo.eventSearchUnit)
            {
                //録画機
                case RECEventSearchPart.EventSearchUnit.Recorder:
                    _owner.Recorder.IsChecked = true;

                    foreach (SearchTargetEquipmentInfo sc in _researchInfo.eventSearchTargetCollection)
                    {
                        foreach (CheckTreeViewItem tempTv in _owner.recEventTreeView.Items)
                        {
                            if (null != tempTv)
                            {
                                // A nonzero EquipmentID is a recorder or camera node. Zero means a
                                // folder, which is handled recursively.
                                if (0 != tempTv.EquipmentID)
                                {
                                    // For a recorder node of the saved equipment, each child whose
                                    // CameraID is in the saved list is checked.
                                    if (0 != tempTv.EquipmentID && 0 == tempTv.CameraID)
                                    {
                                        if (tempTv.EquipmentID == sc.EquipmentId)
                                        {
                                            foreach (int camera in sc.TargetCameraIdList)
                                            {
                                                foreach (CheckTreeViewItem cctv in tempTv.Items)
                                                {
                                                    if (cctv.CameraID == camera)
                                                    {
                                                        cctv.IsChecked = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A top-level camera node is checked when its CameraID
                                        // appears in the entry's list.
                                        foreach (int camera in sc.TargetCameraIdList)
                                        {
                                            if (tempTv.CameraID == camera)
                                            {
                                                tempTv.IsChecked = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Folder subtrees are matched on camera ID by
                                    // SetHierarchyNodeCheckFromIdList.
                                    SetHierarchyNodeCheckFromIdList(tempTv, sc.TargetCameraIdList);
                                }
                            }
                        }
                    }
                    break;
                //グループシリーズ
                case RECEventSearchPart.EventSearchUnit.Group:
                    _owner.Group.IsChecked = true;

                    // A group item is re-checked when its GroupSeq is in the saved groupSeqNo
                    // list.
                    foreach (CheckTreeViewItem tempTv in _owner.recEventTreeView.Items)
                    {
                        CameraGroupModel cmdlModel = tempTv.GroupInfo;
                        if (null != cmdlModel)
                        {
                            foreach (int groupSelectNo in _researchInfo.groupSeqNo)
                            {
                                if (cmdlModel.GroupSeq == groupSelectNo)
                                {
                                    tempTv.IsChecked = true;
                                }
                            }
                        }
                    }
                    break;
                //マップ
                case RECEventSearchPart.EventSearchUnit.Map:
                    _owner.Map.IsChecked = true;

                    // A map item is re-checked when its MapSequence is in the saved mapSeqNo list.
                    foreach (CheckTreeViewItem tempTv in _owner.recEventTreeView.Items)
                    {
                        MapMonitorInfoModel mmdlModel = tempTv.MapInfo;
                        foreach (int mapSelectNo in _researchInfo.mapSeqNo)
                        {
                            if (mmdlModel.MapSequence == mapSelectNo)
                            {
                                tempTv.IsChecked = true;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Recursively checks leaves whose CameraID is in the list. A node with both IDs is a leaf,
        /// and any other node is searched through its children.
        /// </summary>
        public void SetHierarchyNodeCheckFromIdList(CheckTreeViewItem prtv, Collection<int> cameraIDList)
        {
            //録画機（カメラ情報あり）
            if (null != prtv && 0 != prtv.EquipmentID && 0 != prtv.CameraID)
            {
                foreach(int cameraId in cameraIDList)
                {
                    if(prtv.CameraID == cameraId)
                    {
                        prtv.IsChecked = true;
                    }
                }
            }
            else
            {
                foreach (CheckTreeViewItem spctv in prtv.Items)
                {
                    SetHierarchyNodeCheckFromIdList(spctv, cameraIDList);
                }
            }
        }

        /// <summary>
        /// 検索イベントの表示設定
        /// </summary>
        public void SetDisplayEventSearchEvent()
        {
            // Only unchecks boxes whose saved value is Checked_Unchecked_Both, and only checks the
            // backup box when its saved value is Checked_Only. Every other box keeps its current
            // state.
            if (SearchEventExistence.Checked_Unchecked_Both
                == _researchInfo.eventSearchCondition.ManualSearch)//手動録画
            {
                _owner.ManualChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
                == _researchInfo.eventSearchCondition.ScheduleSearch)//スケジュール録画
            {
                _owner.ScheduleChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
                == _researchInfo.eventSearchCondition.EmergencySearch)//非常録画
            {
                _owner.EmergencyChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
                == _researchInfo.eventSearchCondition.CamAlmSearch)//カメラアラーム
            {
                _owner.SiteAlarmChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
                == _researchInfo.eventSearchCondition.TrmSearch)//端子アラーム
            {
                _owner.PinAlarmChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
                == _researchInfo.eventSearchCondition.ComSearch)//コマンドアラーム
            {
                _owner.CommandAlarmChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
                == _researchInfo.eventSearchCondition.VmdSearch)//動体検知
            {
                _owner.VMDChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
                == _researchInfo.eventSearchCondition.LossSearch)//映像落ち
            {
                _owner.VideoLosChkBox.IsChecked = false;
            }

            // The backup box is the only event box this method can turn on.
            if (SearchEventExistence.Checked_Only
                == _researchInfo.eventSearchCondition.SdBackupSearch)//メモリーカードバックアップ
            {
                _owner.SDMemoryBkChkBox.IsChecked = true;
            }
            // The iVMD boxes follow the same unchecking rule as the recording and alarm boxes.
            if (SearchEventExistence.Checked_Unchecked_Both
                == _researchInfo.eventSearchCondition.iVMDtrmSearch)//カメラアラーム(iVMD)
            {
                _owner.SiteAlarmChkBox2.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
               == _researchInfo.eventSearchCondition.LeftDetectSearch)//置き去り検知
            {
                _owner.LeftDetectionChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
               == _researchInfo.eventSearchCondition.DirectionDetectSearch)//逆走検知
            {
                _owner.DirectionDetectionChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
               == _researchInfo.eventSearchCondition.InterferenceDetectSearch)//妨害検知
            {
                _owner.PrejudiceDetectionChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
               == _researchInfo.eventSearchCondition.MotionDetectSearch)//滞留検知
            {
                _owner.MovementDetectionChkBox.IsChecked = false;
            }

            if (SearchEventExistence.Checked_Unchecked_Both
               == _researchInfo.eventSearchCondition.RetentionDetectSearch)//通過検知
            {
                _owner.StrandedDetectionChkBox.IsChecked = false;
            }
        }
        
        /// <summary>
        /// 検索イベントの表示設定
        /// </summary>
        public void SetDisplayEventSearchText()
        {
            // The reverse of the index mapping in SetEventSearchCondition. For example, a saved
            // Checked_Unchecked_Both gives index 2. Values not listed leave the combo as it is.
            switch (_researchInfo.eventSearchCondition.TextSearch)
            {
                case SearchEventExistence.Checked_DontCare:
                    _owner.TextCmbBox.SelectedIndex = 0;
                    break;
                case SearchEventExistence.Checked_Only:
                    _owner.TextCmbBox.SelectedIndex = 1;
                    break;
                case SearchEventExistence.Checked_Unchecked_Both:
                    _owner.TextCmbBox.SelectedIndex = 2;
                    break;
            }

            // The stream combo is restored with the same mapping.
            switch (_researchInfo.eventSearchCondition.StreamSearch)
            {
                case SearchEventExistence.Checked_DontCare:
                    _owner.StreamCmbBox.SelectedIndex = 0;
                    break;
                case SearchEventExistence.Checked_Only:
                    _owner.StreamCmbBox.SelectedIndex = 1;
                    break;
                case SearchEventExistence.Checked_Unchecked_Both:
                    _owner.StreamCmbBox.SelectedIndex = 2;
                    break;
            }
        }

        #region 検索結果情報保持

        /// <summary>
        /// 機能移動用の情報を保持する
        /// </summary>
        private void SetMaintainsEventSearchData()
        {
            //共通情報
            _researchInfo.searchType = SearchCommonControl.KindOfSearch.Event;
            // Keeps a reference to the result grid so that it is available when the function is
            // switched.
            _SearchListDataGrid = _owner.SearchListDataGrid;

            //保持情報
            _researchInfo.eventSearchCondition = _owner.EventSearchCondition;
            _researchInfo.eventSearchTargetCollection = _owner.EventSearchTargetInfoCollection;
        }

        #endregion

        #endregion
    }
}
