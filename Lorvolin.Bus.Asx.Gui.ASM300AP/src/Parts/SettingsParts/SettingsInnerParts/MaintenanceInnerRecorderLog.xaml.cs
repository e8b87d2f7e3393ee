/*
 * Shows error, access, event and network logs read from a recorder the user picks in a combo box,
 * one data grid per log kind, and saves the grid on the current tab as a CSV file. At start it
 * builds one DataTable per kind, binds each to its grid, and fills the combo box with a
 * placeholder entry of value 0 followed by equipment from the database. The get button clears all
 * four tables and refills them in one read session on the recorder's log-list command. Button
 * states follow the combo selection and the row count of the current tab's grid. Saving builds
 * comma-joined lines on the UI thread, then a BackgroundWorker writes them to the chosen file
 * while a modal progress dialog is open; the completion handler reports any error and closes the
 * dialog.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.Setting;
using EquipmentsCommon = Lorvolin.Bus.Asx.Logic.Equipments.Common;
using AsDBRemoting = Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// MaintenanceInnerRecorderLog.xaml の相互作用ロジック
    /// </summary>
    public partial class MaintenanceInnerRecorderLog : UserControl, IDisposable
    {
        /// <summary>
        /// エラーログリストのDataTable
        /// </summary>
        private DataTable _errorLogDataTalbe;
        /// <summary>
        /// アクセスログリストのDataTable
        /// </summary>
        private DataTable _accessLogDataTalbe;
        /// <summary>
        /// イベントログリストのDataTable
        /// </summary>
        private DataTable _eventLogDataTalbe;
        /// <summary>
        /// NWログリストのDataTable
        /// </summary>
        private DataTable _networkLogDataTalbe;
        /// <summary>
        /// 進捗ダイアログ
        /// </summary>
        EquipmentProgressView _progress;
        /// <summary>
        /// CSVファイル保存時に使用するバックグラウンドワーカー
        /// </summary>
        private BackgroundWorker _bw;

        private EquipmentSetting _eqSetting = new EquipmentSetting();
        /// <summary>
        /// レコーダ情報リスト
        /// </summary>
        private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();
        /// <summary>
        /// 保存ダイアログ
        /// </summary>
        private Microsoft.Win32.SaveFileDialog _saveDialog = new Microsoft.Win32.SaveFileDialog();
        /// <summary>
        /// 保存ファイル名
        /// </summary>
        private string _saveFileName;
        /// <summary>
        /// CSVに出力するデータ
        /// </summary>
        private Collection<StringBuilder> _csvData;
        /// <summary>
        /// ベースとなる保存先(デフォルト値はデスクトップ)
        /// </summary>
        private string _recorderLogSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>
        /// Column names of the combo box's backing table; GetRecorderInfoList also uses them as
        /// DisplayMemberPath and SelectedValuePath, so all three uses must stay in step.
        /// </summary>
        private const string DISPLAY_NAME = "Text";
        private const string VALUE_NAME = "Value";
        const string DT_TABLE_ERROR_LOG = "ErrorLogDataList";
        const string DT_TABLE_ACCESS_LOG = "AccessLogDataList";
        const string DT_TABLE_EVENT_LOG = "EventLogDataList";
        const string DT_TABLE_NETWORK_LOG = "NetworkLogDataList";
        /// <summary>
        /// Column names shared by the four DataTables, CreateCsvCollection and DataGrid_Sorting;
        /// the sort handler compares SortMemberPath with DT_COL_NUM, so the grid column bound to
        /// Num must use exactly this name as its sort member path.
        /// </summary>
        const string DT_COL_NUM = "Num";
        const string DT_COL_DATE = "Date";
        const string DT_COL_CONTENT = "Content";
        const string DT_COL_PROTOCOL = "Protocol";
        const string EXTENSION_CSV = ".csv";
        const string DIALOG_FILTER_STRING = "csv files (*.csv)|*.csv";

        /// <summary>
        /// 保存結果
        /// </summary>
        private enum SaveResult : int
        {
            /// <summary>
            /// OK
            /// </summary>
            Ok = 0,
            /// <summary>
            /// IOError
            /// </summary>
            IOError = 1,
            /// <summary>
            /// AccessError
            /// </summary>
            AccessError = 2,
            /// <summary>
            /// PathError
            /// </summary>
            PathError = 3
        };
        /// <summary>
        /// 保存結果
        /// </summary>
        private SaveResult _saveError;

        /// <summary>
        /// Values are cast from tabLogList.SelectedIndex in InitializeButtonEnabled, GetSaveLogData
        /// and GetSaveFileName, so their order must match the tab order; an index outside 0 to 3
        /// goes to each switch's default branch.
        /// </summary>
        enum TabLogKind : int
        {
            ErrorLog = 0,
            AccessLog = 1,
            EventLog = 2,
            NetworkLog = 3
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MaintenanceInnerRecorderLog()
        {
            // Must run first: InitializeSetting sets DataContext and ItemsSource on the named
            // controls, which stay null until InitializeComponent connects them.
            InitializeComponent();
            InitializeSetting();
        }

        /// <summary>
        /// Index 0 is the placeholder row that GetRecorderInfoList inserts with value 0, so this
        /// enables the get button only when a real recorder is selected.
        /// </summary>
        void cboSelectingEquipment_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnGetLog.IsEnabled = cboEquipmentList.SelectedIndex > 0 ? true : false;
        }

        private void btnGetLog_Click(object sender, RoutedEventArgs e)
        {

            StringBuilder sbProptList;
            // SelectedValue comes from the combo table's Value column, an int equipment ID.
            // sbProptList receives one label line for each log kind that could not be read.
            if (!GetEquipmentLogList((int)cboEquipmentList.SelectedValue,out sbProptList))
            {
                // The message is a fixed heading line followed by the failed kinds; for example,
                // if only the access log read fails, the text is the heading plus the access log
                // label, and the other three tables keep the rows just loaded.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(Properties.Resources.TAB_SET_0003_0003_0011);
                sb.Append(sbProptList);
                MessageBox.Show(
                    sb.ToString(),
                    Properties.Resources.TAB_SET_0003_0003_0009,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                // Returning here skips InitializeButtonEnabled, so button states are only
                // re-evaluated after a fully successful load.
                return;
            }
            // Re-evaluates the save button for the current tab now that the tables hold fresh
            // rows.
            InitializeButtonEnabled();
        }

        private void DataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            DataGridColumn column = e.Column;
            // Only the Num column gets custom handling; for any other column e.Handled stays false
            // and the DataGrid applies its own sort.
            if (column.SortMemberPath == DT_COL_NUM)
            {
                // A column with no direction yet sorts descending first; after that each click
                // flips the direction, so successive clicks give Descending, Ascending, Descending
                // and so on.
                ListSortDirection sortdir = ListSortDirection.Descending;
                if (column.SortDirection != null)
                    sortdir =
                        (column.SortDirection == ListSortDirection.Ascending) ?
                        ListSortDirection.Descending : ListSortDirection.Ascending;

                // Marking the event handled stops the DataGrid's built-in sort, so the sort
                // description added below is the only one applied.
                e.Handled = true;

                var listView = (DataGrid)sender;
                var view = CollectionViewSource.GetDefaultView(listView.ItemsSource);
                // Clearing first leaves Num as the sole sort key, replacing any earlier sort on
                // another column.
                view.SortDescriptions.Clear();
                view.SortDescriptions.Add(new SortDescription(column.SortMemberPath, sortdir));

                ((DataGrid)sender).Columns[column.DisplayIndex].SortDirection = sortdir;
                // Storing the direction on the column keeps the header indicator in step and is
                // the value the next click reads to decide which way to flip.
                column.SortDirection = sortdir;
            }
        }

        void btnSaveLogList_Click(object sender, RoutedEventArgs e)
        {
            // Null means the selected tab index is outside the four known kinds, so there is
            // nothing to save.
            DataGrid saveDataGrid = GetSaveLogData(tabLogList.SelectedIndex);

            if (saveDataGrid == null)
            {
                return;
            }

            // The default name is a per-kind prefix, an underscore and a 14-digit local timestamp;
            // the dialog's DefaultExt supplies the csv extension.
            _saveDialog.FileName = GetSaveFileName(tabLogList.SelectedIndex);
            _saveDialog.InitialDirectory = _recorderLogSaveDialogDirectory;

            // ShowDialog returns true only when the user confirms a file; cancelling the dialog
            // leaves every field unchanged.
            if (_saveDialog.ShowDialog() == true)
            {
                // Lines are built here on the UI thread from the grid's Items, so they follow the
                // grid's current sort order; the worker thread then reads only _csvData and
                // _saveFileName.
                _csvData = CreateCsvCollection(saveDataGrid);
                _saveFileName = _saveDialog.FileName;
                // BackgroundWorker初期化
                using (_bw = new BackgroundWorker())
                {
                    _bw.WorkerReportsProgress = true;
                    _bw.WorkerSupportsCancellation = true;
                    _bw.RunWorkerCompleted += _wpd_RunWorkerCompleted;
                    _bw.ProgressChanged += _wpd_ProgressChanged;
                    _bw.DoWork += _wpd_DoWork;
                    // The worker starts before the progress dialog exists, so progress reports
                    // that arrive early are dropped by the null check in _wpd_ProgressChanged.
                    _bw.RunWorkerAsync();
                    // ShowProgressBar opens a modal dialog and blocks here until
                    // _wpd_RunWorkerCompleted closes it, so leaving the using block and disposing
                    // _bw happens only after the worker has finished.
                    ShowProgressBar(SettingMessageResource.COM_CTL_PROGRESS_SAVING_DATA);
                }
            }
        }

        /// <summary>
        /// Any selection change re-runs the button-state check for the current tab.
        /// </summary>
        private void EventLogDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            InitializeButtonEnabled();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitializeSetting()
        {
            // Order matters: the tables are bound before any load, and GetRecorderInfoList must
            // set the combo's SelectedValue before InitializeButtonEnabled unboxes it to int.
            CreateDataTable();
            // The argument is passed unchanged to GetEquipmentInfoList as its type argument.
            GetRecorderInfoList(0);
            InitializeSaveFileDialog();
            InitializeButtonEnabled();
        }

        /// <summary>
        /// DataTableの作成
        /// </summary>
        private void CreateDataTable()
        {

                //エラーログDataTableの作成
                _errorLogDataTalbe = new DataTable(DT_TABLE_ERROR_LOG);
                // All four tables hold Num as int and Date and Content as strings; Date stores
                // already formatted text, so sorting by Date compares strings while Num sorts
                // numerically.
                _errorLogDataTalbe.Columns.Add(new DataColumn(DT_COL_NUM, typeof(int)));
                _errorLogDataTalbe.Columns.Add(new DataColumn(DT_COL_DATE, typeof(string)));
                _errorLogDataTalbe.Columns.Add(new DataColumn(DT_COL_CONTENT, typeof(string)));
                // The grid reads its rows through DataContext; GetEquipmentLogList clears and
                // refills this same table object rather than replacing it, so the binding never
                // needs to be reset.
                ErrorLogDataGrid.DataContext = this._errorLogDataTalbe;

                //アクセスログDataTableの作成
                _accessLogDataTalbe = new DataTable(DT_TABLE_ACCESS_LOG);
                _accessLogDataTalbe.Columns.Add(new DataColumn(DT_COL_NUM, typeof(int)));
                _accessLogDataTalbe.Columns.Add(new DataColumn(DT_COL_DATE, typeof(string)));
                _accessLogDataTalbe.Columns.Add(new DataColumn(DT_COL_CONTENT, typeof(string)));
                AccessLogDataGrid.DataContext = this._accessLogDataTalbe;

                //イベントログDataTableの作成
                _eventLogDataTalbe = new DataTable(DT_TABLE_EVENT_LOG);
                _eventLogDataTalbe.Columns.Add(new DataColumn(DT_COL_NUM, typeof(int)));
                _eventLogDataTalbe.Columns.Add(new DataColumn(DT_COL_DATE, typeof(string)));
                _eventLogDataTalbe.Columns.Add(new DataColumn(DT_COL_CONTENT, typeof(string)));
                EventLogDataGrid.DataContext = this._eventLogDataTalbe;

                //ネットワークログDataTableの作成
                _networkLogDataTalbe = new DataTable(DT_TABLE_NETWORK_LOG);
                _networkLogDataTalbe.Columns.Add(new DataColumn(DT_COL_NUM, typeof(int)));
                _networkLogDataTalbe.Columns.Add(new DataColumn(DT_COL_DATE, typeof(string)));
                // Only the network table has a Protocol column, placed between Date and Content;
                // CreateCsvCollection writes it in the same position.
                _networkLogDataTalbe.Columns.Add(new DataColumn(DT_COL_PROTOCOL, typeof(string)));
                _networkLogDataTalbe.Columns.Add(new DataColumn(DT_COL_CONTENT, typeof(string)));
                NetworkLogDataGrid.DataContext = this._networkLogDataTalbe;
        }

        /// <summary>
        /// 機器情報リスト取得処理
        /// </summary>
        /// <param name="type"></param>
        private void GetRecorderInfoList(Int16 type)
        {
            // Fills _equipments through the ref parameter from the remote database object.
            AsDBRemoting.Instance.ASDB.GetEquipmentInfoList(type, ref this._equipments);

            DataTable dt = new DataTable("ComboBox");
            // Invariant culture keeps the table's locale-dependent behaviour independent of the
            // machine's regional settings.
            dt.Locale = CultureInfo.InvariantCulture;
            dt.Columns.Add(DISPLAY_NAME, typeof(string));
            dt.Columns.Add(VALUE_NAME, typeof(int));
            // The placeholder row is always first with value 0, so recorder rows start at index 1
            // and a combo with one item has no recorder to pick.
            dt.Rows.Add(SettingMessageResource.EQP_CTL_UNKNOWN, 0);

            foreach (EquipmentModel item in _equipments)
            {
                // Equipment whose CatalogName equals either of the two listed names is left out;
                // each other entry shows EquipmentName and carries EquipmentId as its value.
                if (!item.CatalogName.Equals("ASR500") && !item.CatalogName.Equals("VI"))
                {
                    dt.Rows.Add(item.EquipmentName, item.EquipmentId);
                }
            }

            cboEquipmentList.ItemsSource = dt.DefaultView;
            cboEquipmentList.DisplayMemberPath = DISPLAY_NAME;
            cboEquipmentList.SelectedValuePath = VALUE_NAME;
            // Starting on the placeholder leaves the get button disabled until the user picks a
            // recorder.
            cboEquipmentList.SelectedValue = 0;
        }

        /// <summary>
        /// ボタンの表示状態を初期化する
        /// </summary>
        private void InitializeButtonEnabled()
        {
            // Returns while the named controls are still unassigned, which covers handlers raised
            // before InitializeComponent has connected every element.
            if (btnSaveLogList == null)
            {
                return;
            }

            // 取得ボタン活性制御
            this.btnGetLog.IsEnabled =
                this.cboEquipmentList.Items.Count > 1 && !((int)this.cboEquipmentList.SelectedValue == 0) ?
                true : false;

            // The save button tracks only the grid on the current tab; for example, an empty error
            // log tab disables it even when the network grid has rows. An unknown index leaves the
            // button as it was.
            switch ((TabLogKind)tabLogList.SelectedIndex)
            {
                case TabLogKind.ErrorLog:
                    btnSaveLogList.IsEnabled =
                        ErrorLogDataGrid.Items.Count > 0 ?
                        true : false;
                    break;

                case TabLogKind.AccessLog:
                    btnSaveLogList.IsEnabled =
                        AccessLogDataGrid.Items.Count > 0 ?
                        true : false;
                    break;

                case TabLogKind.EventLog:
                    btnSaveLogList.IsEnabled =
                        EventLogDataGrid.Items.Count > 0 ?
                        true : false;
                    break;

                case TabLogKind.NetworkLog:
                    btnSaveLogList.IsEnabled =
                        NetworkLogDataGrid.Items.Count > 0 ?
                        true : false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// レコーダログリスト取得
        /// </summary>
        /// <param name="eqiupmentId"></param>
        /// <param name="failLogList">取得失敗ログの格納先</param>
        /// <returns>成功 : true 失敗 : false</returns>
        private bool GetEquipmentLogList(int eqiupmentId,out StringBuilder failLogList)
        {
            // result starts true and any failing step sets it false; the reads continue after a
            // failure, so one bad log kind does not stop the others.
            bool result = true;
            failLogList = new StringBuilder();

            // 日付整形クラスの初期化
            AsDateFormatter dateFormat = GetAsDateFormatter();
            string dateSeparator = "/";

            // All four tables are cleared before the query, so a kind whose read fails shows no
            // rows instead of rows from the previously selected recorder.
            _errorLogDataTalbe.Clear();
            _accessLogDataTalbe.Clear();
            _eventLogDataTalbe.Clear();
            _networkLogDataTalbe.Clear();

            // 機器のログリストコマンドを取得
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(eqiupmentId, "RecorderLogList", null);

            // When the command query fails, no table is filled and all four kinds are reported as
            // failed.
            if (commandInfo.CommandStatus == CommandStatus.Succeeded)
            {
                // 取得
                IRecorderLogList recorderLogList = (IRecorderLogList)commandInfo.Command;

                // 読込みセッション処理開始
                recorderLogList.BeginGetLogList();

                Collection<RecorderLog> logErrorList;
                int errorResult = recorderLogList.GetErrorLogList(out logErrorList);
                // Success and NoDataInDateRange both count as a good read; any other code appends
                // this kind's label and marks the whole load as failed.
                if (errorResult == (int)EquipmentsCommon.ErrorCodes.Success || errorResult == (int)EquipmentsCommon.ErrorCodes.NoDataInDateRange)
                {
                    foreach (RecorderLog item in logErrorList)
                    {
                        DataRow er = _errorLogDataTalbe.NewRow();
                        er[DT_COL_NUM] = item.LogNo;
                        er[DT_COL_DATE] = dateFormat.FormatDateTime(item.LogDate, dateSeparator,":");
                        er[DT_COL_CONTENT] = item.LogContent;
                        _errorLogDataTalbe.Rows.Add(er);
                    }
                    // AcceptChanges marks the added rows as unchanged; Dispatcher.Invoke runs it
                    // on the grid's thread, synchronously when the caller is already on that
                    // thread.
                    Action action1 = () => this._errorLogDataTalbe.AcceptChanges();
                    this.ErrorLogDataGrid.Dispatcher.Invoke(action1);
                }
                else
                {
                    failLogList.AppendLine(SettingMessageResource.MNT_CTL_ERROR_LOG);
                    result = false;
                }

                Collection<RecorderLog> logAccessList;
                int accessResult = recorderLogList.GetAccessLogList(out logAccessList);
                // Same pattern as the error log: rows are added only for an accepted result code,
                // otherwise the access log label is recorded.
                if (accessResult == (int)EquipmentsCommon.ErrorCodes.Success || accessResult == (int)EquipmentsCommon.ErrorCodes.NoDataInDateRange)
                {
                    foreach (RecorderLog item in logAccessList)
                    {
                        DataRow ar = _accessLogDataTalbe.NewRow();
                        ar[DT_COL_NUM] = item.LogNo;
                        ar[DT_COL_DATE] = dateFormat.FormatDateTime(item.LogDate, dateSeparator, ":");
                        ar[DT_COL_CONTENT] = item.LogContent;
                        _accessLogDataTalbe.Rows.Add(ar);
                    }
                    Action action1 = () => this._accessLogDataTalbe.AcceptChanges();
                    this.AccessLogDataGrid.Dispatcher.Invoke(action1);
                }
                else
                {
                    failLogList.AppendLine(SettingMessageResource.MNT_CTL_ACCESS_LOG);
                    result = false;
                }

                Collection<RecorderLog> logEventList;
                int eventResult = recorderLogList.GetEventLogList(out logEventList);
                // Same pattern for the event log table.
                if (eventResult == (int)EquipmentsCommon.ErrorCodes.Success || eventResult == (int)EquipmentsCommon.ErrorCodes.NoDataInDateRange)
                {
                    foreach (RecorderLog item in logEventList)
                    {
                        DataRow er = _eventLogDataTalbe.NewRow();
                        er[DT_COL_NUM] = item.LogNo;
                        er[DT_COL_DATE] = dateFormat.FormatDateTime(item.LogDate,dateSeparator, ":");
                        er[DT_COL_CONTENT] = item.LogContent;
                        _eventLogDataTalbe.Rows.Add(er);
                    }
                    Action action1 = () => this._eventLogDataTalbe.AcceptChanges();
                    this.EventLogDataGrid.Dispatcher.Invoke(action1);
                }
                else
                {
                    failLogList.AppendLine(SettingMessageResource.MNT_CTL_EVENT_LOG);
                    result = false;
                }

                Collection<RecorderLog> logNetworkList;
                int networkResult = recorderLogList.GetNetworkLogList(out logNetworkList);
                // Same pattern for the network log, which also carries the protocol value per row.
                if (networkResult == (int)EquipmentsCommon.ErrorCodes.Success || networkResult == (int)EquipmentsCommon.ErrorCodes.NoDataInDateRange)
                {
                    foreach (RecorderLog item in logNetworkList)
                    {
                        DataRow nr = _networkLogDataTalbe.NewRow();
                        nr[DT_COL_NUM] = item.LogNo;
                        nr[DT_COL_DATE] = dateFormat.FormatDateTime(item.LogDate, dateSeparator, ":");
                        // Only network log rows fill the Protocol column.
                        nr[DT_COL_PROTOCOL] = item.LogProtocol;
                        nr[DT_COL_CONTENT] = item.LogContent;
                        _networkLogDataTalbe.Rows.Add(nr);
                    }
                    Action action1 = () => this._networkLogDataTalbe.AcceptChanges();
                    NetworkLogDataGrid.Dispatcher.Invoke(action1);
                }
                else
                {
                    failLogList.AppendLine(SettingMessageResource.MNT_CTL_NETWORK_LOG);
                    result = false;
                }

                // 読込みセッション処理終了
                recorderLogList.EndGetLogList();
            }
            else
            {
                failLogList.AppendLine(SettingMessageResource.MNT_CTL_ERROR_LOG);
                failLogList.AppendLine(SettingMessageResource.MNT_CTL_ACCESS_LOG);
                failLogList.AppendLine(SettingMessageResource.MNT_CTL_EVENT_LOG);
                failLogList.AppendLine(SettingMessageResource.MNT_CTL_NETWORK_LOG);
                result = false;
            }
            // True only when the command query and all four reads succeeded; for example, a failed
            // access read with the other three succeeding returns false with one label line.
            return result;
        }

        /// <summary>
        /// AsDateFormatter取得
        /// </summary>
        /// <returns></returns>
        private static AsDateFormatter GetAsDateFormatter()
        {
            // Both settings are read on every call, so a changed setting takes effect at the next
            // load; the stored integer is cast directly to AsDateFormat.
            AsDateFormat dateFormat = (AsDateFormat)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", 
                                                                                                              "DateFormatSetting");
            int formatType = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", 
                                                                                      "TimeFormatSetting");
            // The second constructor argument is false only when TimeFormatSetting is 0; any other
            // value, negative included, gives true.
            if (formatType == 0)
            {
                return new AsDateFormatter(dateFormat, false);
            }
            else
            {
                return new AsDateFormatter(dateFormat, true);
            }
        }

        /// <summary>
        /// 保存ダイアログの初期設定
        /// </summary>
        private void InitializeSaveFileDialog()
        {
            // The name stays empty here; btnSaveLogList_Click sets a fresh default name before
            // each showing.
            _saveDialog.FileName = "";
            _saveDialog.InitialDirectory = _recorderLogSaveDialogDirectory;
            // With no overwrite prompt, and the file later opened by StreamWriter with append set
            // to false, choosing an existing file replaces its contents without asking.
            _saveDialog.OverwritePrompt = false;

            // Only .csv files are listed, and a name typed without an extension gets csv added.
            _saveDialog.Filter = DIALOG_FILTER_STRING;
            _saveDialog.DefaultExt = "csv";
        }

        /// <summary>
        /// 保存するデータを取得する
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <returns></returns>
        private DataGrid GetSaveLogData(int tabIndex)
        {
            DataGrid dataGrid;

            // The tab index is cast to TabLogKind, so the mapping depends on the tab order
            // matching the enum values.
            switch ((TabLogKind)tabIndex)
            {
                case TabLogKind.ErrorLog:
                    dataGrid = ErrorLogDataGrid;
                    break;

                case TabLogKind.AccessLog:
                    dataGrid = AccessLogDataGrid;
                    break;

                case TabLogKind.EventLog:
                    dataGrid = EventLogDataGrid;
                    break;

                case TabLogKind.NetworkLog:
                    dataGrid = NetworkLogDataGrid;
                    break;

                // An unknown index is only logged at debug level; the caller treats null as
                // nothing to save.
                default:
                    APLog.Print(
                        "TRACE",
                        APLog.LogLevel.Debug,
                        "MaintenanceInnerRecorderLog.GetSaveLogListView()");
                    dataGrid = null;
                    break;
            }

            return dataGrid;
        }

        /// <summary>
        /// 保存ファイル名を取得する
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <returns></returns>
        private string GetSaveFileName(int tabIndex)
        {
            switch ((TabLogKind)tabIndex)
            {
                case TabLogKind.ErrorLog:
                    // Each prefix comes from ConstantManager under a per-kind key; the timestamp
                    // is local time as yyyyMMddHHmmss, 14 digits to the second.
                    return ConstantManager.Instance.GetAsString("SaveRecorderErrorLogFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

                case TabLogKind.AccessLog:
                    return ConstantManager.Instance.GetAsString("SaveRecorderAccesslogFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

                case TabLogKind.EventLog:
                    return ConstantManager.Instance.GetAsString("SaveRecorderEventlogFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

                case TabLogKind.NetworkLog:
                    return ConstantManager.Instance.GetAsString("SaveRecorderNWlogFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

                default:
                    APLog.Print(
                        "TRACE",
                        APLog.LogLevel.Debug,
                        "MaintenanceInnerRecorderLog.GetSaveFileName() tabIndex = " + tabIndex);
                    // The empty result is not reached from btnSaveLogList_Click, which has already
                    // returned when GetSaveLogData gave null for the same index.
                    return "";
            }
        }

        /// <summary>
        /// CSV保存時に使用するコレクションの作成
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static Collection<StringBuilder> CreateCsvCollection(DataGrid data)
        {
            Collection<StringBuilder> csvData = new Collection<StringBuilder>();

            // The switch uses the grid's element Name, so renaming a grid in the markup sends it
            // to the default branch and produces an empty collection.
            switch (data.Name)
            {
                case "ErrorLogDataGrid":
                    // 保存するデータを設定
                    foreach (DataRowView temp in data.Items)
                    {
                        StringBuilder buffer = new StringBuilder();
                        // Each Items entry is cast to DataRowView, which holds while the grid
                        // shows a view of its DataTable; fields are joined by commas into one
                        // StringBuilder per output line, and no header line is written.
                        buffer.Append(temp.Row.Field<int>(DT_COL_NUM));
                        buffer.Append(",");
                        buffer.Append(temp.Row.Field<string>(DT_COL_DATE));
                        buffer.Append(",");
                        buffer.Append(temp.Row.Field<string>(DT_COL_CONTENT));

                        csvData.Add(buffer);
                    }
                    break;

                case "AccessLogDataGrid":
                    // 保存するデータを設定
                    foreach (DataRowView temp in data.Items)
                    {
                        StringBuilder buffer = new StringBuilder();
                        buffer.Append(temp.Row.Field<int>(DT_COL_NUM));
                        buffer.Append(",");
                        buffer.Append(temp.Row.Field<string>(DT_COL_DATE));
                        buffer.Append(",");
                        buffer.Append(temp.Row.Field<string>(DT_COL_CONTENT));

                        csvData.Add(buffer);
                    }
                    break;

                case "EventLogDataGrid":
                    // 保存するデータを設定
                    foreach (DataRowView temp in data.Items)
                    {
                        StringBuilder buffer = new StringBuilder();
                        buffer.Append(temp.Row.Field<int>(DT_COL_NUM));
                        buffer.Append(",");
                        buffer.Append(temp.Row.Field<string>(DT_COL_DATE));
                        buffer.Append(",");
                        buffer.Append(temp.Row.Field<string>(DT_COL_CONTENT));

                        csvData.Add(buffer);
                    }
                    break;

                case "NetworkLogDataGrid":
                    // 保存するデータを設定
                    foreach (DataRowView temp in data.Items)
                    {
                        StringBuilder buffer = new StringBuilder();
                        // Network lines carry four fields in table order: Num, Date, Protocol,
                        // Content.
                        buffer.Append(temp.Row.Field<int>(DT_COL_NUM));
                        buffer.Append(",");
                        buffer.Append(temp.Row.Field<string>(DT_COL_DATE));
                        buffer.Append(",");
                        buffer.Append(temp.Row.Field<string>(DT_COL_PROTOCOL));
                        buffer.Append(",");
                        buffer.Append(temp.Row.Field<string>(DT_COL_CONTENT));

                        csvData.Add(buffer);
                    }
                    break;

                default:
                    APLog.Print(
                        "TRACE",
                        APLog.LogLevel.Debug,
                        "MaintenanceInnerRecorderLog.CreateCsvCollection()");
                    // An unrecognised grid yields an empty collection, which later writes an empty
                    // file.
                    break;
            }

            return csvData;
        }

        /// <summary>
        /// ファイル保存中に実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _wpd_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, waiting half a second before the file is opened.
            System.Threading.Thread.Sleep(500);
            try
            {
                // The field outlives a single save, so it is reset here; otherwise an error from
                // an earlier save would be reported again.
                _saveError = SaveResult.Ok;

                // ファイルの出力
                using (StreamWriter writer = new StreamWriter(_saveFileName, false, Encoding.Default))
                {
                    int i = 0;
                    // Reports 0 before any line is written so the dialog starts from an empty bar.
                    _bw.ReportProgress(i);
                    foreach (StringBuilder temp in _csvData)
                    {
                        // Checked before each line; on cancel the lines already written stay in
                        // the file, since each one was flushed.
                        if (_bw.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        try
                        {
                            writer.WriteLine(temp.ToString());
                            // Flushing after every line pushes each line to the file at once
                            // rather than at close.
                            writer.Flush();
                        }
                        catch (IOException iex)
                        {
                            APLog.Print(
                                "MaintenanceInnerRecorderLog._wpd_DoWork()",
                                APLog.LogLevel.Debug,
                                iex.Message);
                            // A write failure stops the loop; returning leaves the using block,
                            // which closes the writer, and the completion handler shows the
                            // save-failed message.
                            _saveError = SaveResult.IOError;
                            return;
                        }
                        i++;
                        // Percent is lines written times 100 over the total, truncated: with 3
                        // lines the reports are 33, 66 and 100. An empty collection never enters
                        // the loop, so the division never sees zero.
                        _bw.ReportProgress((int)(i * 100.0 / _csvData.Count));
                    }

                }
            }
            catch (UnauthorizedAccessException uaex)
            {
                APLog.Print(
                        "MaintenanceInnerRecorderLog._wpd_DoWork()",
                        APLog.LogLevel.Debug,
                        uaex.Message);
                // Raised when the file cannot be opened for writing, for example a read-only
                // target.
                _saveError = SaveResult.AccessError;
            }
            catch (PathTooLongException pex)
            {
                APLog.Print(
                        "MaintenanceInnerRecorderLog._wpd_DoWork()",
                        APLog.LogLevel.Debug,
                        pex.Message);
                // PathTooLongException derives from IOException, so this catch must stay above the
                // IOException catch; otherwise path errors would be reported as I/O errors.
                _saveError = SaveResult.PathError;
            }
            catch (IOException iex)
            {
                APLog.Print(
                        "MaintenanceInnerRecorderLog._wpd_DoWork()",
                        APLog.LogLevel.Debug,
                        iex.Message);
                // Other I/O failures, mostly from opening the file, take the same IOError result
                // as a failed write.
                _saveError = SaveResult.IOError;
            }
        }

        /// <summary>
        /// ファイル保存終了時に実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, since the worker was started there.
            if (e.Cancelled)
            {
                if (e.Error == null)
                {
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_SAVE_CANCELED,
                        SettingMessageResource.COM_MSG_CAPTION_SAVE_CANCELED,
                        MessageBoxButton.OK,
                        MessageBoxImage.Information);
                    return;
                }
                else
                {
                    throw e.Error;
                }
            }
            else
            {
                // _saveError was set by _wpd_DoWork; Ok matches no case, so a successful save
                // shows no message.
                switch (_saveError)
                {
                    // I/O and access errors share the same text and caption; only the path error
                    // has its own text and an information icon.
                    case SaveResult.IOError:
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED,
                            SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        break;
                    case SaveResult.AccessError:
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED,
                            SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        break;
                    case SaveResult.PathError:
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_FILE_PASS_ERROR,
                            SettingMessageResource.COM_MSG_CAPTION_SAVE_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Information);
                        break;
                }
            }
            // Closing the dialog ends the modal ShowDialog, letting btnSaveLogList_Click continue
            // and dispose the worker.
            CloseProgressBar();
        }

        /// <summary>
        /// 進捗度変化時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _wpd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // _progress is still null until ShowProgressBar creates it, and early reports are
            // skipped.
            if (_progress != null)
            {
                this._progress.ProgressChange(e.ProgressPercentage);
            }
        }

        /// <summary>
        /// 進捗度ダイアログを表示する
        /// </summary>
        /// <param name="message"></param>
        private void ShowProgressBar(string message)
        {
            // 親ウインドウ取得
            Window parentWindow = Window.GetWindow(this);
            // A new dialog is created for each save; setting Owner keeps it tied to the parent
            // window.
            this._progress = new EquipmentProgressView(Visibility.Collapsed);
            this._progress.Owner = parentWindow;

            // 親ウインドウのセンターに配置する
            this._progress.Top = parentWindow.Top + (int)(parentWindow.Height / 2) - (int)(this._progress.Height / 2);
            // Centres the dialog on the parent: with parent Top 100, parent Height 600 and dialog
            // Height 200, Top becomes 100 + 300 - 100 = 300; Left is worked out the same way from
            // the widths.
            this._progress.Left = parentWindow.Left + (int)(parentWindow.Width / 2) - (int)(this._progress.Width / 2);

            // 初期化
            this._progress.ProgressChange(0);

            // とりあえずファイル保存で使っとく
            this._progress.ProgressStringChange(message);

            // Blocks until CloseProgressBar closes the dialog, which happens in
            // _wpd_RunWorkerCompleted.
            this._progress.ShowDialog();
        }

        /// <summary>
        /// 進捗度ダイアログを消去する
        /// </summary>
        private void CloseProgressBar()
        {
            // Close runs on the dialog's own dispatcher, which is required because WPF windows may
            // only be closed from their owning thread.
            this._progress.Dispatcher.Invoke(new Action(() =>
            {
                this._progress.Close();
            }));
        }


        /// <summary>表示外リソースを開放する</summary>
        /// <param name="disposing">実行パスフラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only managed DataTables are released, and only on the explicit Dispose path.
            if (disposing)
            {
                if (this._errorLogDataTalbe != null)
                {
                    // Each table is nulled after disposal so a second Dispose call skips it;
                    // loading or saving logs after Dispose is not supported, because the tables
                    // are gone.
                    _errorLogDataTalbe.Dispose();
                    _errorLogDataTalbe = null;
                }
                if (this._accessLogDataTalbe != null)
                {
                    _accessLogDataTalbe.Dispose();
                    _accessLogDataTalbe = null;
                }
                if (this._eventLogDataTalbe != null)
                {
                    _eventLogDataTalbe.Dispose();
                    _eventLogDataTalbe = null;
                }
                if (this._networkLogDataTalbe != null)
                {
                    _networkLogDataTalbe.Dispose();
                    _networkLogDataTalbe = null;
                }
            }
        }

        /// <summary>
        /// Public entry point that releases the tables through Dispose(true).
        /// </summary>
        public void Dispose()
        {
            //  このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
            // Tells the runtime that no finalization is needed for this object after explicit
            // disposal.
            GC.SuppressFinalize(this);
        }
    }
}
