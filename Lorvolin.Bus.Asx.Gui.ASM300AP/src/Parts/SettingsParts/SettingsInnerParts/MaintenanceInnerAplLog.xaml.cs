/*
 * A WPF settings panel that lets an operator choose a log kind, list its entries from the database
 * (all of them or those between two date-times), and export them to CSV files. A search turns the
 * combo selection into a kind number through GetLogStatus, rebuilds the grid columns, fetches
 * LogInfoModel records and turns their stored keys into display text in MakeListView. Each save
 * button gathers records (or reads the grid) and opens a shared SaveFileDialog. Its FileOk handler
 * splits the target into numbered files of at most SAVE_LIMIT_RECORD rows, and a BackgroundWorker
 * then writes the prepared lines behind a progress dialog. The steps pass state through fields
 * (record count, file-name array, line collection, error result), each written by one step and
 * read by the next, so the order button, dialog, worker, completion must hold.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// MaintenanceInnerAplLog.xaml の相互作用ロジック
    /// </summary>
    public partial class MaintenanceInnerAplLog : UserControl, IDisposable
    {

        /// <summary>
        /// ログ件数
        /// </summary>
        private int _logCount;

        /// <summary>
        /// CSVファイルに保存するログ件数
        /// </summary>
        private int _csvLogCount;

        /// <summary>
        /// ログ取得条件
        /// 0:アラーム 1:撮像装置エラー 2:ネットワークエラー 3:システムエラー 4:システム操作
        /// </summary>
        private int _logDispStatus;

        /// <summary>
        /// 日付形式に依存するテキストボックス入力チェック用
        /// </summary>
        private AsDateFormat _fmt;

        /// <summary>
        /// 時刻形式 24時間:1、12時間:0
        /// </summary>
        private int _hmd;

        /// <summary>
        /// CSVファイル名に1万行で打ち切りになるため
        /// 分割したものを格納する
        /// </summary>

        private string[] _arraySaveFileName;

        /// <summary>
        /// 保存進捗状況を表示するダイアログ
        /// </summary>
        private ProgressSetting _progress;

        /// <summary>
        /// 保存のバックグラウンド処理
        /// </summary>
        private BackgroundWorker _bw;

        /// <summary>
        /// 保存先：ファイル名
        /// </summary>
        private string _saveFileName;

        /// <summary>
        /// 保存済行数を確認するのに必要
        /// </summary>
        private Collection<StringBuilder> _csvData;

        /// <summary>
        /// 保存失敗要因
        /// </summary>
        private SaveResult _saveError;

        /// <summary>
        /// CSV用ログデータリスト
        /// </summary>
        private Collection<LogInfoModel> _csvLogDataList = new Collection<LogInfoModel>();

        /// <summary>
        /// アラームログ、操作ログ表示用データリスト
        /// </summary>
        private Collection<LogInfoModel> _logDataList = new Collection<LogInfoModel>();

        /// <summary>
        /// アラームログ、操作ログ表示用データテーブル
        /// </summary>
        private DataTable _aplLogDataTalbe = new DataTable();

        /// <remarks>
        /// ログデータ一覧、検索開始月フォーカス取得時の値保持
        /// </remarks>
        private DateTime _inputStartDate;

        /// <remarks>
        /// ログデータ一覧、検索終了月フォーカス取得時の値保持
        /// </remarks>
        private DateTime _inputEndDate;

        /// <remarks>
        /// 保存ダイアログ
        /// </remarks>
        SaveFileDialog _saveDialog = new SaveFileDialog();

        /// <remarks>
        /// 保存ログ時のディレクトリ名
        /// </remarks>
        string _logSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        #region カラム固定文字列

        //データ表示カラム名
        string DATETIME_COLUMN;
        /// <summary>
        /// Header texts for the grid columns. InitColumnInfo fills them from
        /// SettingMessageResource, and LogListColumn reads them as column headers, so they stay
        /// null until InitColumnInfo has run.
        /// </summary>
        string USER_COLUMN;
        string SCREEN_NAME_COLUMN;
        string CONTENTS_COLUMN;
        string RECORDER_COLUMN;
        string CAMERA_COLUMN;

        //データ表示キー
        const string DATETIME_COLUMN_KEY = "DateTime";
        /// <summary>
        /// Each key names a DataTable column in MakeListView, the binding path of the matching grid
        /// column in LogListColumn, and the field read back in the list export. A key renamed in
        /// only one of those places leaves that grid column or CSV field empty.
        /// </summary>
        const string USER_COLUMN_KEY = "User";
        const string SCREEN_NAME_COLUMN_KEY = "Screen";
        const string CONTENTS_COLUMN_KEY = "Contents";
        const string RECORDER_COLUMN_KEY = "Recorder";
        const string CAMERA_COLUMN_KEY = "Camera";

        #endregion

        #region 一時非表示

        //保守>ログ>最大表示件数
        string[] MAX_DISP_COUNT_ARRAY = new string[]
        {
           "MaxDispAlarmLog",
           "MaxDispHardwareErrorLog",
           "MaxDispNetworkErrorLog",
           "MaxDispLogForSetupAp",
           "MaxDispLogForSetupAp"
        };

        #endregion

        #region 定数

        /// <summary>
        /// ファイルダイアログ文字列
        /// </summary>
        private const string DIALOG_FILTER_STRING = "csv files (*.csv)|*.csv";

        /// <summary>
        /// System error text holding this model name is shown as it is, in the grid and the CSV.
        /// </summary>
        private const string RAW_CONTENTS_MODEL_NAME = @"WV-ASM";

        /// <summary>
        /// 保存するファイルのログ件数の制限
        /// </summary>
        private const int SAVE_LIMIT_RECORD = 10000;

        /// <summary>
        /// There are exactly 24 entries, so a combo index equals the hour of day in both display
        /// modes. For example "PM 03" sits at index 15, and the DateTime built from SelectedIndex
        /// gets hour 15.
        /// </summary>
        private string[] DISP_TIME_12 = new string[]
        {
            "AM 12",
            "AM 01",
            "AM 02",
            "AM 03",
            "AM 04",
            "AM 05",
            "AM 06",
            "AM 07",
            "AM 08",
            "AM 09",
            "AM 10",
            "AM 11",
            "PM 12",
            "PM 01",
            "PM 02",
            "PM 03",
            "PM 04",
            "PM 05",
            "PM 06",
            "PM 07",
            "PM 08",
            "PM 09",
            "PM 10",
            "PM 11",
        };

        #endregion

        #region イニシャライズ

        /// <summary>
        /// コンストラクト
        /// </summary>
        public MaintenanceInnerAplLog()
        {
            // Must run first, because InitializeSetting fills and selects the XAML-declared
            // combos, date pickers and grid.
            InitializeComponent();
            // Fills the combos, sets default dates and buttons, builds the initial columns and
            // wires the save dialog.
            InitializeSetting();
        }

        #endregion

        #region QFEI本線側

        /// <summary>
        /// 検索ボタンクリック時にCSVファイルに保存してるか判定
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Empties the table that is still the grid's DataContext. If the database call below
            // returns nonzero, MakeListView is skipped and the grid shows this emptied table
            // rather than the previous result.
            _aplLogDataTalbe.Clear();
            // Rebuilds the visible columns for the chosen kind before the data arrives. The
            // bindings use the shared column keys, so they attach to the table MakeListView
            // creates.
            LogListColumn(GetLogStatus());
            var logStatus = GetLogStatus();

            // The whole-range radio queries every entry of the kind; otherwise the two pickers and
            // time combos bound the query.
            if (this.rdoTermOff.IsChecked == true)
            {
                DispLogData(logStatus);

            }
            else
            {
                // The hour and minute combos list hours 0-23 and minutes 00-59 in order, so their
                // SelectedIndex is used directly as the hour and minute. Start 14:05 means indexes
                // 14 and 5.
                var sdate = this.dtpStartMonth.SelectedDate.Value;
                var edate = this.dtpEndMonth.SelectedDate.Value;
                var startDate = new DateTime(sdate.Year, sdate.Month, sdate.Day
                    , this.cboStartTime.SelectedIndex, this.cboStartMinutes.SelectedIndex, 0);
                var endDate = new DateTime(edate.Year, edate.Month, edate.Day
                    , this.cboEndTime.SelectedIndex, this.cboEndMinutes.SelectedIndex, 0);

                DispLogData(logStatus, startDate, endDate);
            }
            // Marks every row just added as unchanged. Invoke on the grid's dispatcher runs the
            // action at once, because this handler already runs on that thread.
            Action action = () =>
            {
                this._aplLogDataTalbe.AcceptChanges();
            };
            this.LogListDataGrid.Dispatcher.Invoke(action);

            // _logCount is the total that the database call returned through its ref parameter,
            // and it can differ from the number of rows the grid shows.
            this.lblResultCount.Text = Convert.ToString(this._logCount);

            // Passes the per-kind key array with the kind number to read the configured display
            // maximum. Kinds 3 and 4 use the same key.
            var tmp = DBCommon.GetIntValueFromXml(MAX_DISP_COUNT_ARRAY, logStatus).ToString();

            // Shows shown/maximum, for example "250/1000".
            this.lblDispCount.Text = Convert.ToString(LogListDataGrid.Items.Count) + @"/" + tmp;

            // List save is offered only when the grid holds at least one row.
            if (LogListDataGrid.Items.Count > 0)
            {
                this.btnSaveList.IsEnabled = true;
            }
            else
            {
                this.btnSaveList.IsEnabled = false;
            }

            // Records which kind the grid was built for, so a later list save names and formats
            // the file by the grid's kind even if the combo has since changed.
            this._logDispStatus = logStatus;
        }

        /// <summary>
        /// ファイルダイアログのファイル保存ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        private void saveDialog_FileOk(object sender, CancelEventArgs e)
        {
            // Runs inside ShowDialog before it returns. Setting e.Cancel keeps the dialog open so
            // the user can pick another name, and ShowDialog returns true only when this handler
            // lets the name through.
            string dialogDefaultExt = @"." + this._saveDialog.DefaultExt;
            int maxRow;
            int fileCount;
            string fileSaveName = null;
            double preCalculationCount;
            string seqNumber;
            bool existCheckFlag = false;

            // The comparison is case-sensitive, so "log.CSV" becomes "log.CSV.csv". This
            // guarantees that the ".csv" looked for below is present.
            if (!dialogDefaultExt.Equals(Path.GetExtension(this._saveDialog.FileName)))
            {
                this._saveDialog.FileName += dialogDefaultExt;
            }

            int filePathLength = this._saveDialog.FileName.Length;

            // Accepts a full path of 1 to 255 characters. Anything longer shows the path error and
            // keeps the dialog open.
            if (filePathLength > 0 && filePathLength < 256)
            {
                // Remembers the folder so the next save dialog opens there.
                _logSaveDialogDirectory = Path.GetDirectoryName(this._saveDialog.FileName);
            }
            else
            {
                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_FILE_PASS_ERROR, SettingMessageResource.COM_MSG_CAPTION_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                e.Cancel = true;
                return;
            }

            this._saveFileName = this._saveDialog.FileName;

            //ファイル新規作成数
            maxRow = this._csvLogCount;
            // Number of output files is rows divided by SAVE_LIMIT_RECORD, rounded up with a
            // minimum of one. With 25000 rows the ratio is 2.5, giving 3 files. With 20000 it is
            // 2.0, giving 2. With 5000 or 0 it is below 1, giving 1.
            preCalculationCount = maxRow;
            preCalculationCount /= SAVE_LIMIT_RECORD;

            // A ratio below one (including zero rows) still creates one file, so the worker has at
            // least one name to open.
            if (preCalculationCount < 1)
            {
                fileCount = 1;
            }
            else if (!IsDecimal(preCalculationCount))
            {
                // An exact multiple needs no extra file for a remainder.
                fileCount = (int)preCalculationCount;
            }
            else
            {
                fileCount = (int)preCalculationCount + 1;
            }

            // The worker reads this array as the list of files to create and write in order.
            this._arraySaveFileName = new string[fileCount];

            fileSaveName = this._saveFileName;

            for (int i = 0; i < fileCount; i++)
            {
                // With several files each name gets a two-digit sequence before the extension,
                // e.g. "log.csv" becomes "log_01.csv", "log_02.csv". A single file keeps the
                // chosen name unchanged.
                if (fileCount > 1)
                {
                    // The last ".csv" is used, so a folder or base name that also contains ".csv"
                    // keeps that part intact.
                    int addIndex = fileSaveName.LastIndexOf(".csv");
                    seqNumber = string.Format("{0:D2}", (i + 1));
                    this._arraySaveFileName[i] = fileSaveName.Insert(addIndex, @"_" + seqNumber);
                }
                else
                {
                    this._arraySaveFileName[i] = fileSaveName;
                }

                // Checks every name the save will produce, not just the one typed, because the
                // dialog's own overwrite prompt is turned off.
                if (File.Exists(this._arraySaveFileName[i]))
                {
                    existCheckFlag = true;
                }
            }


            // One question covers all existing files. The split case uses a separate message text,
            // and answering anything but OK keeps the dialog open.
            if (existCheckFlag == true)
            {
                if (fileCount > 1)
                {
                    if (MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_OVER_WRITE_SEPARATE, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel,
                    MessageBoxImage.Question, MessageBoxResult.OK) != MessageBoxResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    if (MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_OVER_WRITE, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel,
                    MessageBoxImage.Question, MessageBoxResult.OK) != MessageBoxResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 全て保存ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        private void btnSaveAll_Click(object sender, RoutedEventArgs e)
        {          
            
            // Empties the record list before the database refills it through the ref parameter
            // below.
            if (this._csvLogDataList != null)
            {
                this._csvLogDataList.Clear();
            }

            this._csvLogCount = 0;
            var logStatus = GetLogStatus();
            // Fetches every record of the kind together with its count. This must happen before
            // ShowDialog, because the FileOk handler reads _csvLogCount to decide how many files
            // to create.
            ASDBRemoteObjectManager.Instance.ASDB.GetDatePeriodLog(true, logStatus, ref this._csvLogDataList, ref this._csvLogCount);

            // Proposes a kind-specific name with a timestamp and opens in the last folder used.
            this._saveDialog.FileName = GetSaveFileName(logStatus);
            this._saveDialog.InitialDirectory = this._logSaveDialogDirectory;

            // Only an accepted dialog continues, and by then FileOk has filled _arraySaveFileName.
            if (this._saveDialog.ShowDialog() == true)
            {                
                // Formats all lines on the UI thread before the worker starts. The worker only
                // writes and removes entries from _csvData.
                this._csvData = this.CreateCsvCollection(logStatus);
                // Progress and cancellation support are enabled before the handlers are attached
                // and the work is started. The completion handler later reads _saveError and
                // closes the progress dialog.
                using (this._bw = new BackgroundWorker())
                {
                    this._bw.WorkerReportsProgress = true;
                    this._bw.WorkerSupportsCancellation = true;
                    this._bw.RunWorkerCompleted += this._wpd_RunWorkerCompleted;
                    this._bw.ProgressChanged += this._wpd_ProgressChanged;
                    this._bw.DoWork += this._wpd_DoWork;

                    // A new progress dialog is created per save and owned by this panel's window,
                    // so the ProgressChanged and RunWorkerCompleted handlers address this
                    // instance.
                    this._progress = new ProgressSetting();

                    Window ownerWindow = Window.GetWindow(this);
                    this._progress.ShowProgressBar(ownerWindow, SettingMessageResource.COM_CTL_PROGRESS_SAVING_DATA);

                    // Returns at once. The writing runs on a pool thread while progress and
                    // completion are raised back on the UI thread.
                    this._bw.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// 条件保存ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        private void btnSaveTerm_Click(object sender, RoutedEventArgs e)
        {
            
            // Same flow as saving everything, except that the database query is limited to the
            // chosen period.
            if (this._csvLogDataList != null)
            {
                this._csvLogDataList.Clear();
            }

            this._csvLogCount = 0;

            // Falls back to the current UTC date when a picker is empty. The hour and minute still
            // come from the combo indexes.
            var sdate = this.dtpStartMonth.SelectedDate ?? DateTime.UtcNow;
            var startDate = new DateTime(sdate.Year, sdate.Month, sdate.Day
                    , this.cboStartTime.SelectedIndex, this.cboStartMinutes.SelectedIndex, 0);

            var edate = this.dtpEndMonth.SelectedDate ?? DateTime.UtcNow;
            var endDate = new DateTime(edate.Year, edate.Month, edate.Day
                    , this.cboEndTime.SelectedIndex, this.cboEndMinutes.SelectedIndex, 0);

            var logStatus = GetLogStatus();
            // Fetches the records and their count for the period before the dialog, because FileOk
            // needs the count to plan the file split.
            ASDBRemoteObjectManager.Instance.ASDB.GetDatPeriodLog(true, logStatus, startDate, endDate, ref this._csvLogDataList, ref this._csvLogCount);

            this._saveDialog.FileName = GetSaveFileName(logStatus);
            this._saveDialog.InitialDirectory = this._logSaveDialogDirectory;

            if (this._saveDialog.ShowDialog() == true)
            {                
                this._csvData = this.CreateCsvCollection(logStatus);
                using (this._bw = new BackgroundWorker())
                {
                    this._bw.WorkerReportsProgress = true;
                    this._bw.WorkerSupportsCancellation = true;
                    this._bw.RunWorkerCompleted += this._wpd_RunWorkerCompleted;
                    this._bw.ProgressChanged += this._wpd_ProgressChanged;
                    this._bw.DoWork += this._wpd_DoWork;

                    this._progress = new ProgressSetting();

                    Window ownerWindow = Window.GetWindow(this);
                    this._progress.ShowProgressBar(ownerWindow, SettingMessageResource.COM_CTL_PROGRESS_SAVING_DATA);

                    this._bw.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// 一覧保存ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        private void btnSaveList_Click(object sender, RoutedEventArgs e)
        {
            
            // Exports what the grid shows instead of querying the database again.
            if (this._csvLogDataList != null)
            {
                this._csvLogDataList.Clear();
            }

            // Reset here, then set to the grid's row count by CreateCsvCollection after the dialog
            // closes, which is the total the worker's percentage is based on.
            this._csvLogCount = 0;

            this._saveDialog.FileName = GetSaveFileName(this._logDispStatus);
            this._saveDialog.InitialDirectory = this._logSaveDialogDirectory;

            if (this._saveDialog.ShowDialog() == true)
            {                
                // Uses the kind the grid was built for, so the field order matches the displayed
                // columns.
                this._csvData = this.CreateCsvCollection(this._logDispStatus, this.LogListDataGrid);
                using (this._bw = new BackgroundWorker())
                {
                    this._bw.WorkerReportsProgress = true;
                    this._bw.WorkerSupportsCancellation = true;
                    this._bw.RunWorkerCompleted += this._wpd_RunWorkerCompleted;
                    this._bw.ProgressChanged += this._wpd_ProgressChanged;
                    this._bw.DoWork += this._wpd_DoWork;

                    this._progress = new ProgressSetting();

                    Window ownerWindow = Window.GetWindow(this);
                    this._progress.ShowProgressBar(ownerWindow, SettingMessageResource.COM_CTL_PROGRESS_SAVING_DATA);

                    this._bw.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// 指定期間検索日時入力チェック
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void searchDateTime_Changed(object sender, RoutedEventArgs e)
        {
            // Re-runs the period validation whenever a date, time or mode input changes, which
            // enables or disables search and period save.
            CheckDateTime();
        }

        #endregion

        #region QFEpつき追加編

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeSetting()
        {
            #region データ表示カラム

            // Must precede LogListColumn below, which reads the header texts this sets.
            InitColumnInfo();

            #endregion

            #region 各コンボボックスに値を設定
            // Date format setting read from the registry into _fmt.
            this._fmt
                = (AsDateFormat)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry(
                    @"ASM300_Setting", @"DateFormatSetting");

            // Time format setting. Compared below with the 24-hour display value to choose the
            // hour list.
            this._hmd
                = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry(
                    @"ASM300_Setting", @"TimeFormatSetting");//時間形式 24/12での表示フォーマット

            // This lineup lists only three kinds. GetLogStatus maps their indexes 0-2 to kind
            // numbers 2-4, so the combo index is not itself the kind.
            if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM290)
            {
                this.cboSelectingLog.Items.Add(SettingMessageResource.MNT_CTL_NETWORK_ERROR_LOG);    //                ネットワークエラー0
                this.cboSelectingLog.Items.Add(SettingMessageResource.MNT_CTL_SYSTEM_ERROR_LOG);     //                システムエラー1
                this.cboSelectingLog.Items.Add(SettingMessageResource.MNT_CTL_OPERATION_LOG);        //                システム操作2
            }
            else
            {
                this.cboSelectingLog.Items.Add(SettingMessageResource.MNT_CTL_ALARM_LOG);            //                カメラ異常0
                this.cboSelectingLog.Items.Add(SettingMessageResource.MNT_CTL_HARDWARE_ERROR_LOG);   //                撮像装置異常1
                this.cboSelectingLog.Items.Add(SettingMessageResource.MNT_CTL_NETWORK_ERROR_LOG);    //                ネットワークエラー2
                this.cboSelectingLog.Items.Add(SettingMessageResource.MNT_CTL_SYSTEM_ERROR_LOG);     //                システムエラー3
                this.cboSelectingLog.Items.Add(SettingMessageResource.MNT_CTL_OPERATION_LOG);        //                システム操作4
            }
            //12時間表示か24時間表示かで設定
            if (this._hmd == (int)AsDateTime.HourMinuteDisplayTime.Hms24)
            {
                // 24-hour mode lists the numbers 0 to 23.
                for (int i = 0; i < 24; i++)
                {
                    this.cboStartTime.Items.Add(i);
                    this.cboEndTime.Items.Add(i);
                }
            }
            else
            {
                // 12-hour mode lists the AM/PM labels. Either way index n means hour n.
                for (int i = 0; i < DISP_TIME_12.Length; i++)
                {
                    this.cboStartTime.Items.Add(DISP_TIME_12[i]);
                    this.cboEndTime.Items.Add(DISP_TIME_12[i]);
                }
            }
            // Minutes 00 to 59 as two-digit text, index equal to minute.
            for (int i = 0; i <= 59; i++)
            {
                this.cboStartMinutes.Items.Add(i.ToString("D2"));
                this.cboEndMinutes.Items.Add(i.ToString("D2"));
            }
            // Selects the first entry of each combo. On every lineup index 0 maps to a kind that
            // uses the four-column layout built below.
            this.cboSelectingLog.SelectedIndex = 0;                                 // アラーム
            this.cboStartTime.SelectedIndex = 0;
            this.cboStartMinutes.SelectedIndex = 0;
            this.cboEndTime.SelectedIndex = 0;
            this.cboEndMinutes.SelectedIndex = 0;

            #endregion

            #region 検索条件項目
            // The panel starts in whole-range mode, where period save stays disabled.
            this.rdoTermOff.IsChecked = true;                                       // 方式１(全てから検索する)をチェック
            this.btnSearch.IsEnabled = true;
            this.btnSaveTerm.IsEnabled = false;
            #endregion

            #region データ一覧

            SetDateTimeFormat();

            //表示対象ログのデータ出力カラムを設定
            LogListColumn(0);                                                      //アラームログ

            // The grid has no rows yet at this point, so list save starts disabled.
            if (this.LogListDataGrid.Items.Count < 1)
            {
                //ボタン制御
                this.btnSaveList.IsEnabled = false;
            }
            #endregion

            #region 検索条件項目:表示日付の初期値設定(AsCalendar初期値)
            // The picker range is fixed. A system date outside it is replaced by the lower bound
            // so the initial selection is always selectable.
            var today = DateTime.Today;
            var calendarMinDate = new DateTime(2005, 1, 1);
            var calendarMaxDate = new DateTime(2034, 12, 31);

            if (DateTime.Compare(today, calendarMinDate) < 0
                || DateTime.Compare(today, calendarMaxDate) > 0)
            {
                // Both pickers then start on the same day with 00:00 start and end times, an empty
                // period that CheckDateTime would reject.
                today = calendarMinDate;
            }

            this.dtpStartMonth.DisplayDateStart = calendarMinDate;
            this.dtpStartMonth.DisplayDateEnd = calendarMaxDate;
            this.dtpStartMonth.SelectedDate = today;

            this.dtpEndMonth.DisplayDateStart = calendarMinDate;
            this.dtpEndMonth.DisplayDateEnd = calendarMaxDate;
            this.dtpEndMonth.SelectedDate = today;
            #endregion

            // Sets up the shared save dialog once. FileOk is subscribed here only, so every later
            // save reuses the same handler.
            this.InitializeSaveFileDialog();
        }
        #endregion
        /// <summary>
        /// ログ検索するログステータス取得
        /// </summary>
        private int GetLogStatus()
        {
            // Turns the combo selection into a kind number (0 alarm, 1 device error, 2 network
            // error, 3 system error, 4 operation, following the combo order). On the ASM290 lineup
            // the three entries shift by two, e.g. index 1 gives 3. Other lineups use the index as
            // is.
            int logStatus = this.cboSelectingLog.SelectedIndex;

            if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM290)
            {
                switch (this.cboSelectingLog.SelectedIndex)
                {
                    case 0:
                        logStatus = 2;
                        break;
                    case 1:
                        logStatus = 3;
                        break;
                    case 2:
                        logStatus = 4;
                        break;
                }
            }

            return logStatus;
        }

        /// <summary>
        /// カラム情報初期化
        /// </summary>
        private void InitColumnInfo()
        {
            // Loads the localized header texts from resources. Run once from InitializeSetting.
            DATETIME_COLUMN
                = SettingMessageResource.MNT_CTL_COLUMN_DATETIME;
            USER_COLUMN
                = SettingMessageResource.MNT_CTL_COLUMN_USER;
            SCREEN_NAME_COLUMN
                = SettingMessageResource.MNT_CTL_COLUMN_SCREEN_NAME;
            CONTENTS_COLUMN
                = SettingMessageResource.MNT_CTL_COLUMN_CONTENTS;
            RECORDER_COLUMN
                = SettingMessageResource.MNT_CTL_COLUMN_RECORDER_ENCODER;
            CAMERA_COLUMN
                = SettingMessageResource.MNT_CTL_COLUMN_CAMERA;
        }

        /// <summary>
        /// ログの表示カラムを設定
        /// </summary>
        /// <param name="logStatus">表示対象ログ種別</param>
        private void LogListColumn(int logStatus)
        {
            // Removes the previous columns and adds the set for the kind. A kind outside 0-4
            // leaves the grid with no columns.
            LogListDataGrid.Columns.Clear();

            switch (logStatus)
            {
                // Alarm, device error and network error logs share one layout: time, contents,
                // recorder and camera.
                case 0:
                case 1:
                case 2:
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.DATETIME_COLUMN,
                            Binding = new Binding(DATETIME_COLUMN_KEY),
                            Width = 150.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.CONTENTS_COLUMN,
                            Binding = new Binding(CONTENTS_COLUMN_KEY),
                            Width = 260.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.RECORDER_COLUMN,
                            Binding = new Binding(RECORDER_COLUMN_KEY),
                            Width = 133.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.CAMERA_COLUMN,
                            Binding = new Binding(CAMERA_COLUMN_KEY),
                            Width = 122.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    break;
                // System error adds a user column after the contents. The CSV writer follows this
                // same order.
                case 3:
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.DATETIME_COLUMN,
                            Binding = new Binding(DATETIME_COLUMN_KEY),
                            Width = 140.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.CONTENTS_COLUMN,
                            Binding = new Binding(CONTENTS_COLUMN_KEY),
                            Width = 215.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.USER_COLUMN,
                            Binding = new Binding(USER_COLUMN_KEY),
                            Width = 100.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.RECORDER_COLUMN,
                            Binding = new Binding(RECORDER_COLUMN_KEY),
                            Width = 140.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.CAMERA_COLUMN,
                            Binding = new Binding(CAMERA_COLUMN_KEY),
                            Width = 100.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    break;
                // Operation log shows time, user, screen, contents, recorder and camera. It is the
                // only layout with a screen column.
                case 4:
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.DATETIME_COLUMN,
                            Binding = new Binding(DATETIME_COLUMN_KEY),
                            Width = 140.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.USER_COLUMN,
                            Binding = new Binding(USER_COLUMN_KEY),
                            Width = 95.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.SCREEN_NAME_COLUMN,
                            Binding = new Binding(SCREEN_NAME_COLUMN_KEY),
                            Width = 100.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.CONTENTS_COLUMN,
                            Binding = new Binding(CONTENTS_COLUMN_KEY),
                            Width = 100.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.RECORDER_COLUMN,
                            Binding = new Binding(RECORDER_COLUMN_KEY),
                            Width = 140.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    LogListDataGrid.Columns.Add(
                        new DataGridTextColumn
                        {
                            Header = this.CAMERA_COLUMN,
                            Binding = new Binding(CAMERA_COLUMN_KEY),
                            Width = 110.0,
                            IsReadOnly = true,
                            CanUserResize = true
                        });
                    break;                
            }
        }

        /// <summary>
        /// 各コンボボックスの値を設定
        /// </summary>
        private void SetDateTimeFormat()
        {
        }

        /// <summary>
        /// AsDateFormatterを取得
        /// </summary>
        /// <returns>文字列形式の取得に利用する</returns>
        private static AsDateFormatter GetAsDateFormatter()
        {
            // Reads the registry on every call, so a changed date or time format takes effect at
            // the next search or save without a restart.
            AsDateFormat dateFmt = (AsDateFormat)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry(
                        @"ASM300_Setting",
                        @"DateFormatSetting");

            // Any nonzero time format value gives the formatter a true flag. Zero gives false.
            if (0
                != RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry(
                @"ASM300_Setting",
                @"TimeFormatSetting"))
            {
                return new AsDateFormatter(dateFmt, true);
            }
            else
            {
                return new AsDateFormatter(dateFmt, false);
            }
        }

        /// <summary>
        /// 日付が入力されていて時刻が入力されていないのかと日付が連続しているかのチェック
        /// </summary>
        private void CheckDateTime()
        {
            // In whole-range mode the dates are not checked at all: search is enabled and period
            // save is disabled.
            if (this.rdoTermOff.IsChecked == true)
            {
                this.btnSearch.IsEnabled = true;
                this.btnSaveTerm.IsEnabled = false;
                return;
            }

            // Returns with the buttons unchanged while an end combo is missing or unselected or
            // either date is empty.
            if (null == this.cboEndTime
                || null == this.cboEndMinutes
                || this.cboEndTime.SelectedIndex < 0
                || this.cboEndMinutes.SelectedIndex < 0
                || !this.dtpStartMonth.SelectedDate.HasValue
                || !this.dtpEndMonth.SelectedDate.HasValue)
            {
                return;
            }

            var startDate = this.dtpStartMonth.SelectedDate.Value;
            var endDate = this.dtpEndMonth.SelectedDate.Value;
            var isOutRange = false;

            // Same bounds as the pickers' display range set in InitializeSetting.
            var calendarMinDate = new DateTime(2005, 1, 1);
            var calendarMaxDate = new DateTime(2034, 12, 31);

            if (DateTime.Compare(startDate, calendarMinDate) < 0
                || DateTime.Compare(startDate, calendarMaxDate) > 0)
            {
                // Queues a reset to the last accepted start date so it runs after this change
                // handler returns. The Render priority sets it before the next repaint.
                this.Dispatcher.BeginInvoke(new Action(
                    () =>
                    {
                        this.dtpStartMonth.SelectedDate = this._inputStartDate;
                        this.dtpStartMonth.DisplayDate = this._inputStartDate;
                    }
                    ), System.Windows.Threading.DispatcherPriority.Render);
                isOutRange = true;
            }

            if (DateTime.Compare(endDate, calendarMinDate) < 0
                || DateTime.Compare(endDate, calendarMaxDate) > 0)
            {
                // Same deferred reset for the end date.
                this.Dispatcher.BeginInvoke(new Action(
                    () =>
                    {
                        this.dtpEndMonth.SelectedDate = this._inputEndDate;
                        this.dtpEndMonth.DisplayDate = this._inputEndDate;
                    }
                    ), System.Windows.Threading.DispatcherPriority.Render);
                isOutRange = true;
            }

            // An out-of-range date stops here, leaving the buttons and the last accepted dates as
            // they were.
            if (isOutRange)
            {
                return;
            }

            // Stored as the restore point for the next out-of-range entry. Until this line first
            // runs these fields hold DateTime's default.
            this._inputStartDate = startDate;
            this._inputEndDate = endDate;

            // Combines each date with the hour and minute indexes, as the search does.
            var startDateTime = new DateTime(startDate.Year, startDate.Month, startDate.Day
                    , this.cboStartTime.SelectedIndex, this.cboStartMinutes.SelectedIndex, 0);
            var endDateTime = new DateTime(endDate.Year, endDate.Month, endDate.Day
                    , this.cboEndTime.SelectedIndex, this.cboEndMinutes.SelectedIndex, 0);

            // The start must be strictly earlier. Equal values such as 10:00 to 10:00 disable both
            // search and period save.
            if (DateTime.Compare(startDateTime, endDateTime) >= 0)
            {
                this.btnSearch.IsEnabled = false;
                this.btnSaveTerm.IsEnabled = false;
            }
            else
            {
                this.btnSearch.IsEnabled = true;
                this.btnSaveTerm.IsEnabled = true;
            }
        }

        /// <summary>
        /// ログ検索
        /// </summary>
        /// <param name="logStatus">ログの種類</param>
        private void DispLogData(int logStatus)
        {
            // The false flag selects the display query. The first argument is true in the save
            // handlers. The grid is rebuilt only when the call returns 0, and it fills
            // _logDataList and _logCount through the ref parameters.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetDatePeriodLog(false, logStatus, ref this._logDataList, ref this._logCount) == 0)
            {
                MakeListView(logStatus);
            }
        }

        /// <summary>
        /// ログ検索（期間指定）
        /// </summary>
        /// <param name="logStatus">ログの種類</param>
        /// <param name="startDate">検索開始日時</param>
        /// <param name="endDate">検索終了日時</param>
        private void DispLogData(int logStatus, DateTime startDate, DateTime endDate)
        {
            // Period variant. The same rule applies: the grid is rebuilt only on a 0 return.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetDatPeriodLog(false, logStatus, startDate, endDate, ref this._logDataList, ref this._logCount) == 0)
            {
                MakeListView(logStatus);
            }
        }

        /// <summary>
        /// データ一覧表示
        /// </summary>
        private void MakeListView(int logStatus)
        {
            AsDateTime logDateTime;
            // Read once per search, so every row in this result uses the same format.
            AsDateFormatter asDateFormatter = GetAsDateFormatter();

            //列削除
            this._aplLogDataTalbe = new DataTable(@"AplLogDataTalbe");
   
            // Builds a fresh table whose columns match the kind. Operation has six, system error
            // five (no screen), and the others four.
            if (logStatus == 4)
            {
                this._aplLogDataTalbe.Columns.Add(new DataColumn(DATETIME_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(USER_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(SCREEN_NAME_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(CONTENTS_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(RECORDER_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(CAMERA_COLUMN_KEY, typeof(string)));
            }
            else if (logStatus == 3)
            {
                this._aplLogDataTalbe.Columns.Add(new DataColumn(DATETIME_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(USER_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(CONTENTS_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(RECORDER_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(CAMERA_COLUMN_KEY, typeof(string)));
            }
            else
            {
                this._aplLogDataTalbe.Columns.Add(new DataColumn(DATETIME_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(CONTENTS_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(RECORDER_COLUMN_KEY, typeof(string)));
                this._aplLogDataTalbe.Columns.Add(new DataColumn(CAMERA_COLUMN_KEY, typeof(string)));
            }

            // Binding the new table before filling it means the grid shows rows as they are added.
            this.LogListDataGrid.DataContext = this._aplLogDataTalbe;           
                       
            // Rows are added in the order the database returned them.
            foreach (LogInfoModel logInfoModel in this._logDataList)
            {
                DataRow row = this._aplLogDataTalbe.NewRow();
                if (logStatus == 4)
                {
                    row[USER_COLUMN_KEY] = logInfoModel.DispUserId;
                    // ScreenId is a resource key turned into the localized screen name.
                    // ResourceManager.GetString returns null for a key it does not know.
                    row[SCREEN_NAME_COLUMN_KEY] = LogResource.ResourceManager.GetString(logInfoModel.ScreenId);

                    // Entries mentioning "POS Server" hold comma-separated fields whose count
                    // picks the layout. Field 0 is never displayed.
                    if (logInfoModel.LogContents.Contains(@"POS Server"))
                    {
                        string[] splitWord = logInfoModel.LogContents.Split(',');
                        if (splitWord.Length == 2)
                        {
                            row[CONTENTS_COLUMN_KEY] = LogResource.ResourceManager.GetString(splitWord[1]);
                        }
                        else if (splitWord.Length == 3)
                        {
                            // Three fields: the third is split into lines to decide between a
                            // plain key and a multi-line body.
                            string[] body = splitWord[2].Split('\n');
                            if (body.Length == 1)
                            {
                                // A one-line third field is used alone as a resource key, without
                                // the second field. The CSV writer handles this case differently.
                                row[CONTENTS_COLUMN_KEY] = LogResource.ResourceManager.GetString(splitWord[2]);
                            }
                            else
                            {
                                // Each line is split on '/'. Every word that is a MainAPResource
                                // key is replaced by its text, others stay as they are, and each
                                // word is followed by a space.
                                string bodyTmp = null;
                                foreach (string bodyString in body)
                                {
                                    string[] bodyWord = bodyString.Split('/');
                                    for (int i = 0; i < bodyWord.Length; i++)
                                    {
                                        if (MainAPResource.ResourceManager.GetString(bodyWord[i])
                                            != null)
                                        {
                                            bodyTmp += MainAPResource.ResourceManager.GetString(bodyWord[i]) + @" ";
                                        }
                                        else
                                        {
                                            bodyTmp += bodyWord[i] + @" ";
                                        }
                                    }
                                }
                                // The translated second field comes first, directly followed by
                                // the words built above.
                                row[CONTENTS_COLUMN_KEY] = LogResource.ResourceManager.GetString(splitWord[1]) + bodyTmp;   
                            }
                        }
                        else if (splitWord.Length == 4)
                        {
                            // Four fields: second and fourth fields translated from LogResource,
                            // the third from MainAPResource, joined with spaces.
                            row[CONTENTS_COLUMN_KEY] = LogResource.ResourceManager.GetString(splitWord[1]) + @" " +
                                MainAPResource.ResourceManager.GetString(splitWord[2]) + @" " +
                                LogResource.ResourceManager.GetString(splitWord[3]);
                        }
                        else if (splitWord.Length == 5)
                        {
                            // Five fields: translated second field, raw third, translated fourth,
                            // then the fifth with every "#%$&123" turned back into a comma. A
                            // literal comma there would have added a field to the split above.
                            row[CONTENTS_COLUMN_KEY] =LogResource.ResourceManager.GetString(splitWord[1]) + @" " +
                                splitWord[2] + @" " +
                                MainAPResource.ResourceManager.GetString(splitWord[3]) + splitWord[4].Replace("#%$&123", ",");
                        }
                    }
                    else
                    {
                        // Any other operation entry is a single resource key.
                        row[CONTENTS_COLUMN_KEY] = LogResource.ResourceManager.GetString(logInfoModel.LogContents);
                    }                           
                }
                else if (logStatus == 3)
                {
                    // Slash-separated system entries: the first segment is a LogResource key and
                    // the rest is appended raw with the slashes kept. For example "KEY/a/b"
                    // becomes text(KEY) + "a/b", with no slash after the translated part.
                    if (logInfoModel.LogContents.Contains(@"/"))
                    {
                        string[] splitword = logInfoModel.LogContents.Split('/');
                        string multiValue = string.Empty;
                        if (splitword.Length >= 2)
                        {
                            multiValue = LogResource.ResourceManager.GetString(splitword[0]);

                            if (splitword.Length == 2)
                            {
                                multiValue += splitword[1];
                            }
                            else if (splitword.Length > 2)
                            {
                                for (int i = 1; i < splitword.Length; i++)
                                {
                                    if (i != splitword.Length - 1)
                                    {
                                        multiValue = multiValue + splitword[i] + @"/";
                                    }
                                    else
                                    {
                                        multiValue += splitword[i];
                                    }
                                }
                            }
                        }
                        row[CONTENTS_COLUMN_KEY] = multiValue;
                    }
                    else if (logInfoModel.LogContents.Contains(RAW_CONTENTS_MODEL_NAME))
                    {
                        // Text containing the model name is shown as it is stored.
                        row[CONTENTS_COLUMN_KEY] = logInfoModel.LogContents;
                    }
                    else
                    {
                        // Otherwise the whole text is treated as a resource key.
                        row[CONTENTS_COLUMN_KEY] = LogResource.ResourceManager.GetString(logInfoModel.LogContents);
                    }
                    row[USER_COLUMN_KEY] = logInfoModel.DispUserId;
                }
                else if (logStatus == 2)
                {
                    // Network error entries are single resource keys.
                    row[CONTENTS_COLUMN_KEY] = LogResource.ResourceManager.GetString(logInfoModel.LogContents);
                }
                else
                {
                    // Remaining kinds (0 and 1, and any other number) first try the server's
                    // error-ID conversion. A null result falls back to the stored text.
                    string convertErrorInfo = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(logInfoModel.LogContents);
                    if (convertErrorInfo == null)
                    {
                        convertErrorInfo = logInfoModel.LogContents;
                    }

                    // This one key is replaced by its LogResource text, because the conversion
                    // returns the key itself.
                    if (convertErrorInfo == @"NW_LOG_NETWORK_MIC_INVALID_SOUND")
                    {
                        convertErrorInfo = LogResource.NW_LOG_NETWORK_MIC_INVALID_SOUND;    //表示がLOG_NETWORK_MIC_INVALID_SOUNDなので
                    }

                    // A face-search alarm keeps only the text before the first comma. The split
                    // takes the stored text, not the converted one.
                    if (logInfoModel.LogContents.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg))
                    {
                        convertErrorInfo = logInfoModel.LogContents.Split(',')[0];
                    }

                    row[CONTENTS_COLUMN_KEY] = convertErrorInfo;   
                }                           
                // The timestamp combines the record's time, time zone and summer-time flag before
                // formatting, so each row shows the time as the record stored it.
                logDateTime = new AsDateTime(logInfoModel.OutbreakTime, logInfoModel.TimeZone, logInfoModel.SummerTimesFlag);
                row[DATETIME_COLUMN_KEY] = asDateFormatter.FormatDateTime(logDateTime).ToString();
                // The recorder and camera names are copied for every kind.
                row[RECORDER_COLUMN_KEY] = logInfoModel.DispEquipmentName;
                row[CAMERA_COLUMN_KEY] = logInfoModel.DispCameraName;
                this._aplLogDataTalbe.Rows.Add(row);
            }          
        }

        /// <summary>
        /// ファイルダイアログ初期化
        /// </summary>
        private void InitializeSaveFileDialog()
        {
            // Starts empty, so each save handler sets the proposed name before showing the dialog.
            this._saveDialog.FileName = @"";
            this._saveDialog.InitialDirectory = this._logSaveDialogDirectory;
            // The built-in overwrite prompt is off, because saveDialog_FileOk checks every split
            // file name itself.
            this._saveDialog.OverwritePrompt = false;
            this._saveDialog.Filter = DIALOG_FILTER_STRING;
            this._saveDialog.DefaultExt = @"csv";
            // Subscribed once here. Subscribing again would run the checks twice per save.
            this._saveDialog.FileOk += new CancelEventHandler(this.saveDialog_FileOk);
        }

        /// <summary>
        /// ファイルダイアログで保存するファイル名を生成
        /// </summary>
        /// <param name="logStatus">ログの種類</param>
        /// <returns>生成したファイル名</returns>
        private string GetSaveFileName(int logStatus)
        {
            string saveFileName;

            // Builds a base name from the configured prefix for the kind plus a 14-digit local
            // timestamp, so successive saves propose different names.
            switch (logStatus)
            {
                case 0:
                    saveFileName = ConstantManager.Instance.GetAsString(@"SaveAlarmLogFileName")
                        + @"_" + DateTime.Now.ToString(@"yyyyMMddHHmmss");
                    break;
                case 1:
                    saveFileName = ConstantManager.Instance.GetAsString(@"SaveDeviceErrorlogFileName")
                        + @"_" + DateTime.Now.ToString(@"yyyyMMddHHmmss");
                    break;
                case 2:
                    saveFileName = ConstantManager.Instance.GetAsString(@"SaveNetworkErrorlogFileName")
                        + @"_" + DateTime.Now.ToString(@"yyyyMMddHHmmss");
                    break;
                case 3:
                    saveFileName = ConstantManager.Instance.GetAsString(@"SaveSystemlogFileName")
                        + @"_" + DateTime.Now.ToString(@"yyyyMMddHHmmss");
                    break;
                case 4:
                    saveFileName = ConstantManager.Instance.GetAsString(@"SaveOperationlogFileName")
                        + @"_" + DateTime.Now.ToString(@"yyyyMMddHHmmss");
                    break;
                default:
                    // An unknown kind is logged and gets an empty proposed name.
                    APLog.Print(@"TRACE", APLog.LogLevel.WARN, @"MaintenanceInnerAplLog.GetSaveFileName() logStatus = " + logStatus);
                    return @"";
            }

            return saveFileName;
        }

        /// <summary>
        /// csv保存用のログ文字列を作成
        /// </summary>
        /// <param name="logStatus">ログの種類</param>
        /// <returns>ログ文字列配列</returns>
        private Collection<StringBuilder> CreateCsvCollection(int logStatus)
        {
            // Builds one comma-joined line per record in _csvLogDataList, with no header line.
            // Field order follows the grid columns for the kind, not the DataTable order.
            Collection<StringBuilder> csvLogData = new Collection<StringBuilder>();
            StringBuilder logStr;
            AsDateTime logDateTime;

            AsDateFormatter asDateFormatter = GetAsDateFormatter();

            // With a null list the result is empty and no lines are written.
            if (this._csvLogDataList != null)
            {
                foreach (LogInfoModel m in this._csvLogDataList)
                {
                    logStr = new StringBuilder();
                    // Same timestamp rule as the grid, with the formatter read once per export.
                    logDateTime = new AsDateTime(m.OutbreakTime, m.TimeZone, m.SummerTimesFlag);
                    logStr.Append(asDateFormatter.FormatDateTime(logDateTime).ToString());
                    logStr.Append(@",");

                    // Operation lines: time, user, screen, contents, then recorder and camera
                    // below.
                    if (logStatus == 4)
                    {
                        logStr.Append(m.DispUserId);
                        logStr.Append(@",");
                        logStr.Append(LogResource.ResourceManager.GetString(m.ScreenId));
                        logStr.Append(@",");

                        if (m.LogContents.Contains(@"POS Server"))
                        {
                            string[] splitWord = m.LogContents.Split(',');
                            if (splitWord.Length == 2)
                            {
                                logStr.Append(LogResource.ResourceManager.GetString(splitWord[1]));
                            }
                            else if (splitWord.Length == 3)
                            {
                                string[] body = splitWord[2].Split('\n');
                                if (body.Length == 1)
                                {
                                    // Unlike the grid, the one-line three-field case writes the
                                    // translated second field, a space and the raw third field.
                                    logStr.Append(LogResource.ResourceManager.GetString(splitWord[1]) + @" " + splitWord[2]);
                                }
                                else
                                {
                                    string bodyTmp = null;
                                    foreach (string bodyString in body)
                                    {
                                        string[] bodyWord = bodyString.Split('/');
                                        for (int i = 0; i < bodyWord.Length; i++)
                                        {
                                            if (MainAPResource.ResourceManager.GetString(bodyWord[i])
                                                != null)
                                            {
                                                bodyTmp += MainAPResource.ResourceManager.GetString(bodyWord[i]) + @" ";
                                            }
                                            else
                                            {
                                                bodyTmp += bodyWord[i] + @" ";
                                            }
                                        }
                                    }
                                    // Multi-line body handled as in the grid: translated second
                                    // field followed by the per-word translation.
                                    logStr.Append(LogResource.ResourceManager.GetString(splitWord[1]) + bodyTmp);
                                }
                            }
                            else if (splitWord.Length == 4)
                            {
                                logStr.Append(LogResource.ResourceManager.GetString(splitWord[1]) + @" " +
                                    MainAPResource.ResourceManager.GetString(splitWord[2]) + @" " +
                                    LogResource.ResourceManager.GetString(splitWord[3]));
                            }
                            else if (splitWord.Length == 5)
                            {
                                logStr.Append(LogResource.ResourceManager.GetString(splitWord[1]) + @" " +
                                    splitWord[2] + @" " +
                                    MainAPResource.ResourceManager.GetString(splitWord[3]) + splitWord[4].Replace("#%$&123", ","));
                            }
                        }
                        else
                        {
                            logStr.Append(LogResource.ResourceManager.GetString(m.LogContents));
                        }                          
                    }
                    else if (logStatus == 3)
                    {
                        // System error contents are built with the same slash, model-name and key
                        // rules as MakeListView.
                        if (m.LogContents.Contains(@"/"))
                        {
                            string[] splitword = m.LogContents.Split('/');
                            string multiValue = string.Empty;
                            if (splitword.Length >= 2)
                            {
                                multiValue = LogResource.ResourceManager.GetString(splitword[0]);

                                if (splitword.Length == 2)
                                {
                                    multiValue += splitword[1];
                                }
                                else if (splitword.Length > 2)
                                {
                                    for (int i = 1; i < splitword.Length; i++)
                                    {
                                        if (i != splitword.Length - 1)
                                        {
                                            multiValue = multiValue + splitword[i] + @"/";
                                        }
                                        else
                                        {
                                            multiValue += splitword[i];
                                        }
                                    }

                                }
                            }
                            logStr.Append(multiValue);
                        }
                        else if (m.LogContents.Contains(RAW_CONTENTS_MODEL_NAME))
                        {
                            logStr.Append(m.LogContents);
                        }
                        else
                        {
                            logStr.Append(LogResource.ResourceManager.GetString(m.LogContents));
                        }
                        // Contents precede the user here, matching the grid's column order for
                        // system errors.
                        logStr.Append(@",");

                        logStr.Append(m.DispUserId);
                    }
                    else if (logStatus == 2)
                    {
                        logStr.Append(LogResource.ResourceManager.GetString(m.LogContents));
                    }
                    else
                    {
                        // Alarm and device error use the same conversion as the grid, with the mic
                        // key looked up by name.
                        string convertErrorInfo = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(m.LogContents);
                        if (convertErrorInfo == null)
                        {
                            convertErrorInfo = m.LogContents;
                        }

                        if (convertErrorInfo == @"NW_LOG_NETWORK_MIC_INVALID_SOUND")
                        {
                            convertErrorInfo = LogResource.ResourceManager.GetString(@"NW_LOG_NETWORK_MIC_INVALID_SOUND");    //表示がLOG_NETWORK_MIC_INVALID_SOUNDなので
                        }

                        // Also requires a comma. The grid applies the face-search rule without
                        // this extra check.
                        if (m.LogContents.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg)
                            && m.LogContents.Contains(@","))
                        {
                            convertErrorInfo = m.LogContents.Split(',')[0];
                        }

                        logStr.Append(convertErrorInfo);
                    }
                    // Every line ends with the recorder and camera names, as in all grid layouts.
                    logStr.Append(@",");
                    logStr.Append(m.DispEquipmentName);
                    logStr.Append(@",");
                    logStr.Append(m.DispCameraName);
                    csvLogData.Add(logStr);
                }
            }
            return csvLogData;
        }

        /// <summary>
        /// 一覧保存するcsv保存用配列作成
        /// </summary>
        /// <param name="data">表示している情報グリッド</param>
        /// <returns>一覧を表示するCSVに出力するデータリスト</returns>
        private Collection<StringBuilder> CreateCsvCollection(int logStatus, DataGrid data)
        {
            // List export copies the formatted text out of the displayed rows, so it matches the
            // grid exactly, including any null lookups left empty.
            Collection<StringBuilder> csvLogData = new Collection<StringBuilder>();
            // Sets the total used for the worker's percentage. In this flow it is assigned after
            // the save dialog has closed.
            this._csvLogCount = data.Items.Count;

            switch (logStatus)
            {
                case 4:
                    // Each grid item is a DataRowView over the table MakeListView built. Fields
                    // are read by key in the column order LogListColumn uses.
                    foreach (DataRowView item in data.Items)
                    {
                        StringBuilder logStr = new StringBuilder();
                        logStr.Append(item.Row.Field<string>(DATETIME_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(USER_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(SCREEN_NAME_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(CONTENTS_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(RECORDER_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(CAMERA_COLUMN_KEY));
                        csvLogData.Add(logStr);
                    }
                    break;
                case 3:
                    foreach (DataRowView item in data.Items)
                    {
                        StringBuilder logStr = new StringBuilder();
                        logStr.Append(item.Row.Field<string>(DATETIME_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(CONTENTS_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(USER_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(RECORDER_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(CAMERA_COLUMN_KEY));
                        csvLogData.Add(logStr);
                    }
                    break;
                case 0:
                case 1:
                case 2:
                    foreach (DataRowView item in data.Items)
                    {
                        StringBuilder logStr = new StringBuilder();
                        logStr.Append(item.Row.Field<string>(DATETIME_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(CONTENTS_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(RECORDER_COLUMN_KEY));
                        logStr.Append(@",");
                        logStr.Append(item.Row.Field<string>(CAMERA_COLUMN_KEY));
                        csvLogData.Add(logStr);
                    }
                    break;
                // An unknown kind is logged and yields an empty collection, so the file is created
                // with no lines.
                default:
                    APLog.Print(@"TRACE", APLog.LogLevel.WARN, @"MaintenanceInnerAplLog.CreateCsvCollection()");
                    break;
            }
            return csvLogData;
        }

        /// <summary>
        /// バックグラウンドでの処理（保存）
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void _wpd_DoWork(object sender, DoWorkEventArgs e)
        {
            // Waits one second before writing begins.
            Thread.Sleep(1000);

            try
            {
                // Reset at the start of each run, so the completion handler only sees errors from
                // this save.
                this._saveError = SaveResult.Ok;         //保存中のエラー要因

                StreamWriter sw;
                int writeStreamCount;
                int cc = 0;
                // Reports 0% so the progress dialog starts from empty.
                this._bw.ReportProgress(cc);     //初期状態

                // One pass per name planned by FileOk. Each file is created or overwritten.
                for (int counter = 0; counter < this._arraySaveFileName.Length; counter++)
                {
                    // Opens the file for overwrite with the platform's default encoding. An
                    // exception here (no access, path too long, I/O) leaves the loop and is mapped
                    // by the outer catches.
                    sw = new StreamWriter(this._arraySaveFileName[counter], false, Encoding.Default);

                    if (counter > 0)
                    {
                        for (int i = 0; i < SAVE_LIMIT_RECORD; i++)
                        {
                            this._csvData.RemoveAt(0);
                        }
                    }

                    writeStreamCount = 0;
                    foreach (var item in this._csvData)
                    {
                        // Cancellation is checked before each line. The file is closed with
                        // whatever has been written so far.
                        if (this._bw.CancellationPending)
                        {
                            e.Cancel = true;
                            sw.Close();
                            sw.Dispose();
                            sw = null;
                            return;
                        }

                        // Flushed after every line, so a failure loses at most the line being
                        // written.
                        try
                        {
                            sw.WriteLine(item.ToString());
                            sw.Flush();
                        }
                        catch (IOException ex)
                        {
                            // A write failure records IOError and stops the whole save. Later
                            // files are not created.
                            APLog.Print(@"MaintenanceInnerAplLog._wpd_DoWork()", APLog.LogLevel.WARN, ex.Message);
                            this._saveError = SaveResult.IOError;
                            sw.Close();
                            sw.Dispose();
                            sw = null;
                            return;
                        }

                        cc += 1;
                        writeStreamCount += 1;
                        this._bw.ReportProgress((int)(cc * 100.0 / this._csvLogCount));

                        // Stops this file at SAVE_LIMIT_RECORD lines. The outer loop removes those
                        // lines before opening the next file.
                        if (writeStreamCount == SAVE_LIMIT_RECORD)
                        {
                            break;
                        }
                    }
                    sw.Close();
                    sw.Dispose();
                    sw = null;
                }
                Console.WriteLine(@"Output log is END!");
            }
            catch (UnauthorizedAccessException ex)
            {
                // Each of these catches maps one exception type to a SaveResult for the completion
                // handler to report.
                APLog.Print(@"MaintenanceInnerAplLog._wpd_DoWork()", APLog.LogLevel.WARN, ex.Message);
                this._saveError = SaveResult.AccessError;
            }
            catch (PathTooLongException ex)
            {
                APLog.Print(@"MaintenanceInnerAplLog._wpd_DoWork()", APLog.LogLevel.WARN, ex.Message);
                this._saveError = SaveResult.PathError;
            }
            catch (IOException ex)
            {
                APLog.Print(@"MaintenanceInnerAplLog._wpd_DoWork()", APLog.LogLevel.WARN, ex.Message);
                this._saveError = SaveResult.IOError;
            }
        }

        /// <summary>
        /// バックグラウンドでの処理（保存）完了時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised on the UI thread after DoWork ends. A cancel without an error shows the
            // canceled message and returns here.
            if (e.Cancelled)
            {
                if (e.Error == null)
                {
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_SAVE_CANCELED,
                        SettingMessageResource.COM_MSG_CAPTION_SAVE_CANCELED, MessageBoxButton.OK,
                        MessageBoxImage.Asterisk, MessageBoxResult.OK, MessageBoxOptions.None);
                    return;
                }
                else
                {
                    // A cancel that carries an error is rethrown on the UI thread.
                    throw e.Error;
                }
            }
            else
            {
                // Chooses the message from the result DoWork stored. Write and access failures
                // share the save-failed message, a path failure shows the path message, and
                // success shows nothing.
                switch (this._saveError)
                {
                    case SaveResult.IOError:
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED,
                            SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR, MessageBoxButton.OK,
                            MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
                        break;
                    case SaveResult.AccessError:
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED,
                            SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR, MessageBoxButton.OK,
                            MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
                        break;
                    case SaveResult.PathError:
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_FILE_PASS_ERROR,
                            SettingMessageResource.COM_MSG_CAPTION_SAVE_ERROR, MessageBoxButton.OK,
                            MessageBoxImage.Asterisk, MessageBoxResult.OK, MessageBoxOptions.None);
                        break;
                    default:
                        break;
                }
            }

            // Closes the progress dialog for every outcome that reaches this line.
            this._progress.CloseProgressBar();
        }

        /// <summary>
        /// 進捗の変更の状態変化（RUNNING）
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void _wpd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Forwards the worker's percentage to the progress dialog once it exists.
            if (this._progress != null)
            {
                this._progress.ProgressChange(e.ProgressPercentage);
            }
        }

        /// <summary>
        /// 小数点かどうか
        /// </summary>
        private static bool IsDecimal(double dValue)
        {
            // True when the value has a fractional part, e.g. 2.5 gives true and 2.0 gives false.
            // FileOk uses it to decide whether a partial last file is needed.
            if ((dValue - Math.Floor(dValue)) != 0)
            {
                return true;
            }

            return false;
        }


        #region Implementation of IDisposable

        /// <summary>
        /// IDisposable に属するリソースを解放します。
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the display table is released here. It is set to null so a second Dispose call
            // does nothing.
            if (disposing)
            {
                if (null != this._aplLogDataTalbe)
                {
                    this._aplLogDataTalbe.Dispose();
                    this._aplLogDataTalbe = null;
                }
            }
        }

        /// <summary>
        /// IDisposable に属するリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Disposes managed resources and tells the garbage collector that no finalizer call is
            // needed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Inner classes
        /// <summary>保存できたかどうか</summary>
        enum SaveResult
        {
            /// <summary>
            /// Set by the background save and read by the completion handler to choose the message.
            /// Ok means no message is shown.
            /// </summary>
            Ok = 0,
            IOError = 1,
            AccessError = 2,
            PathError = 3
        }

        #endregion
    }
}
