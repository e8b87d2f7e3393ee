/*
 * Shows one chosen kind of log in a sortable list, optionally limited to a start and end date and
 * time, and writes log rows to CSV files. The log combo sets _logStatus; a search rebuilds the
 * columns for that status, queries _logInfo.GetDatePeriodLog and turns each LogInfoModel into a
 * list row whose two hidden trailing sub-items drive sorting. Each of the three save buttons
 * gathers rows (a full query, a ranged query, or the rows on screen) and shows saveDialog, whose
 * FileOk handler checks the path and splits the target into file names of up to 10,000 rows each.
 * After OK the rows become one StringBuilder each in _csvData, and a WorkProgressDialog runs
 * _wpd_DoWork in the background, which records an outcome in _saveError for
 * _wpd_RunWorkerCompleted to report. The status, row lists, counts, file names and result are
 * fields that each step sets for the next one to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.IO;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// ログを表示・保存するコントロールクラスです。
    /// </summary>
    public class MiddleItemMaintenanceASLog : MiddleItemBase
    {
        #region [メンバ変数]

        /// <summary>リソースマネージャ</summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemMaintenanceASLog).Assembly);

        /// <summary>ログ情報一覧</summary>
        private Collection<LogInfoModel> _logDataList = new Collection<LogInfoModel>();
        /// <summary>
        /// Rows gathered for saving, kept apart from _logDataList so that a save query never
        /// replaces the rows the list view was built from.
        /// </summary>
        private Collection<LogInfoModel> _csvLogDataList = new Collection<LogInfoModel>();

        /// <summary>ログインフォメーション</summary>
        private LogInfo _logInfo = new LogInfo();

        /// <summary>ログステータス</summary>
        private int _logStatus;
        /// <summary>
        /// Status of the list currently on screen, copied from _logStatus at the end of each
        /// search; btnSaveList_Click names its file from this, so changing the combo after a search
        /// does not change the default name.
        /// </summary>
        private int _logDispStatus;

        /// <summary>ログ件数</summary>
        private int _logCount;

        /// <summary>保存対象ログ件数</summary>
        private int _csvLogCount;

        /// <summary>エラー情報コレクション</summary>
        private Collection<StringBuilder> _csvData;

        /// <summary>保存ファイル名</summary>
        private string _saveFileName;

        /// <summary>進捗画面クラス</summary>
        private WorkProgressDialog _wpd;

        // Sorter
        private SettingListViewSort.ListViewItemComparer _itemSorter = new SettingListViewSort.ListViewItemComparer();

        // 表示時間（12H時間表記）
        private string[] DISP_TIME_12 = new[]{ "AM 12", "AM 01", "AM 02", "AM 03", "AM 04", "AM 05", "AM 06", "AM 07", "AM 08", "AM 09", "AM 10", "AM 11", "PM 12", "PM 01", "PM 02", "PM 03", "PM 04", "PM 05", "PM 06", "PM 07", "PM 08", "PM 09", "PM 10", "PM 11" };

        // リソースマネージャ
        private ResourceManager _logRM;

        // 表示件数制限用配列
        private string[] MAX_DISP_COUNT_ARRAY = new string[]{"MaxDispAlarmLog", "MaxDispHardwareErrorLog", "MaxDispNetworkErrorLog","MaxDispLogForSetupAp","MaxDispLogForSetupAp"};

        // リソースマネージャ
        private ResourceManager _mainRM;

        /// <summary>
        /// True while range filtering is on; written by both radio handlers and read by
        /// btnSearch_Click to pick the ranged or unranged query.
        /// </summary>
        private bool _checkRadio;

        /// <summary>
        /// Date display setting read once in the constructor; SetDateTimeFormat maps it to the two
        /// pickers' custom formats at load.
        /// </summary>
        private AsDateFormat _fmt;

        /// <summary>
        /// Time display setting read in the constructor: 1 fills the hour combos with the numbers 0
        /// to 23, any other value with the 12-hour labels of DISP_TIME_12.
        /// </summary>
        private int _hmd;

        // 保存ファイル名配列
        private String[] _arraySaveFileName;

        // 保存処理の結果
        private SaveResult _saveError;

        // 保存処理の結果（列挙型）
        private enum SaveResult
        {
            // 正常に終了
            Ok = 0,

            // 入出力エラー
            IOError = 1,

            // アクセス権限がありません
            AccessError = 2,

            // 指定したパスが無効です
            PathError = 3,
        }

        #endregion

        #region [定数]

        // 列名
        private string DATETIME_COLUMN;
        /// <summary>
        /// These header texts are not constants: GetColumnString fills them from resource strings
        /// at load, and LogListColumn and the load handler read them whenever columns are rebuilt.
        /// </summary>
        private string USER_COLUMN;
        private string SCREEN_NAME_COLUMN;
        private string CONTENTS_COLUMN;
        private string RECORDER_COLUMN;
        private string CAMERA_COLMN;

        // ソート用日付フォーマット
        private const string SORT_DATE_FORMAT = "yyyyMMddHHmmss";

        // 検索用日付フォーマット
        private const string SEARCH_DATE_FORMAT = "yyyyMMdd";

        // メインアセンブリ名
        private const string MAIN_ASSEMBLY_NAME = "asm200ope";

        // リソースパス
        private const string RESOURCE_PASS = "Lorvolin.Bus.Asx.Gui.MainAP.StringResources.LogString";
        /// <summary>
        /// Second resource table in the same assembly, read through _mainRM to translate the
        /// slash-separated words of POS server operation logs.
        /// </summary>
        private const string MAINRESOURCE_PATH = "Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString";

        // 保存ログ最大件数
        private const int SAVE_LIMIT_RECORD = 10000;

        // デフォルトログ表示
        private const int DEFAULT_LOG_STATUS = 1;

        // ファイルダイアログのフィルター文字列
        private const string DIALOG_FILTER_STRING = "csv files (*.csv)|*.csv";

        #endregion

        #region [コンストラクタ]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemMaintenanceASLog()
        {
            // Both log resource managers read from the main application assembly, loaded by name;
            // if it cannot be found, Assembly.Load throws and the control is not created.
            Assembly assembly = Assembly.Load(MAIN_ASSEMBLY_NAME);

            _logRM = new ResourceManager(RESOURCE_PASS, assembly);
            _mainRM = new ResourceManager(MAINRESOURCE_PATH, assembly);

            // Must run before the combo items are added below, because it creates the combos.
            InitializeComponent();

            // 日付・時刻表示形式の取得
            _fmt = (AsDateFormat)RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("DateFormatSetting");
            // The same registry key is read again by GetAsDateFormatter every time rows are
            // formatted, so these two fields only drive the pickers and hour combos.
            _hmd = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("TimeFormatSetting");


            // 各処理の初期設定
            TabName = _resourceManager.GetString("MNT_CTL_MIDDLE_TITLE_LOG");

            // The entries added here differ by lineup, and cboSelectingLog_SelectedIndexChanged
            // maps the index back to a status with the same switch, so the two lists must be
            // changed together.
            switch (ConstantManager.Lineup)
            {
            #region [AsMAster190]
            case ConstantManager.LineupValue.ASM190:
               // Three entries, which the index handler maps to statuses 2, 3 and 4.
               cboSelectingLog.Items.AddRange(new string[]{
                                                _resourceManager.GetString("MNT_CTL_NETWORK_ERROR_LOG"),
                                                _resourceManager.GetString("MNT_CTL_SYSTEM_ERROR_LOG"),
                                                _resourceManager.GetString("MNT_CTL_OPERATION_LOG")});
                break;
            #endregion
            default:
                // Five entries whose positions equal statuses 0 to 4, the order MakeListView,
                // LogListColumn and GetSaveFileName rely on.
                cboSelectingLog.Items.AddRange(new string[]{
                                                _resourceManager.GetString("MNT_CTL_ALARM_LOG"),
                                                _resourceManager.GetString("MNT_CTL_HARDWARE_ERROR_LOG"),
                                                _resourceManager.GetString("MNT_CTL_NETWORK_ERROR_LOG"),
                                                _resourceManager.GetString("MNT_CTL_SYSTEM_ERROR_LOG"),
                                                _resourceManager.GetString("MNT_CTL_OPERATION_LOG")});
                break;
            }

        // 日付フォーマットを12時間か24時間にあわせて変更
            if (_hmd == 1)
            {
                // Twenty-four integer items, so an item's index is its hour and the DateTime
                // constructors can use SelectedIndex directly.
                for (int i = 0; i < 24; i++)
                {
                    cboStartTime.Items.Add(i);
                    cboEndTime.Items.Add(i);
                }
            }
            else
            {
                // DISP_TIME_12 starts with "AM 12" for midnight, so the index still equals the
                // 24-hour value, for example "PM 01" sits at index 13.
                cboStartTime.Items.AddRange(DISP_TIME_12);
                cboEndTime.Items.AddRange(DISP_TIME_12);
            }
        }
        #endregion

        #region [イベント]

        #region [ロード]

        /// <summary>
        /// Puts the controls into their unfiltered starting state, applies the configured date
        /// format, sets up the save dialog and builds the default column layout before any search
        /// has run.
        /// </summary>
        private void MiddleItemMaintenanceASLog_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, which sets _logStatus before the
            // columns and maximum count below use it.
            cboSelectingLog.SelectedIndex = 0;
            // The designer already checked this button before attaching its CheckedChanged
            // handler, so setting it again raises no event; the range controls are disabled
            // explicitly below instead.
            rdoTermOff.Checked = true;
            dtpStartMonth.Enabled = false;
            cboStartTime.Enabled = false;
            // Each SelectedIndex set in this block raises the matching change handler, which calls
            // CheckDateTime and may enable the search and range-save buttons.
            cboStartTime.SelectedIndex =0;
            cboStartMinutes.Enabled = false;
            cboStartMinutes.SelectedIndex =0;
            dtpEndMonth.Enabled = false;
            cboEndTime.Enabled = false;
            cboEndTime.SelectedIndex = 0;
            cboEndMinutes.Enabled = false;
            cboEndMinutes.SelectedIndex =0;
            // When the last combo is set, start and end are both the picker date at 00:00, so
            // CheckDateTime finds them equal and disables both buttons; these two lines then turn
            // searching back on and keep range saving off.
            btnSearch.Enabled = true;
            btnSaveTerm.Enabled = false;

            // The formats are applied after construction because _fmt is read in the constructor.
            SetDateTimeFormat();
            // Must run before any save button, because it turns off the dialog's own overwrite
            // prompt and sets the csv filter and default extension that FileOk relies on.
            InitializeSaveFileDialog();

            // 列名取得
            GetColumnString();

            // ログ一覧要素
            lvwLogList.Columns.Clear();
            // The same four-column layout that LogListColumn builds for statuses 0 to 2, matching
            // the status set by selecting index 0 above.
            lvwLogList.Columns.Add(DATETIME_COLUMN, 150);
            lvwLogList.Columns.Add(CONTENTS_COLUMN, 260);
            lvwLogList.Columns.Add(RECORDER_COLUMN, 133);
            lvwLogList.Columns.Add(CAMERA_COLMN, 122);

            // 最大表示件数
            lblMax.Text = DBCommon
                .GetIntValueFromXml(MAX_DISP_COUNT_ARRAY, _logStatus)
                .ToString();

            // No search has run yet, so both counts are 0 here unless the control is loaded again
            // after a search.
            lblResultCount.Text = Convert.ToString(_logCount);
            lblDispCount.Text = Convert.ToString(lvwLogList.Items.Count);

            // 表示なしの場合は一覧保存ボタンは非活性
            if (lvwLogList.Items.Count < 1)
            {
                // A search later sets this button either way, depending on whether the list has
                // rows.
                btnSaveList.Enabled = false;
            }
        }
        #endregion

        #region [ログ選択]
        /// <summary>
        /// [ログ表示]が選択されたとき、そのログステータスを取得します
        /// </summary>
        private void cboSelectingLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The status chosen here is only stored; columns and rows change when the search
            // button is next pressed.
            switch (ConstantManager.Lineup)
            {
            #region [AsMAster190]
            // This lineup has no alarm or hardware error log, so its three combo entries map onto
            // status values 2 to 4 to keep the same meaning as the full list.
            case ConstantManager.LineupValue.ASM190:
                //アラームログはネットワークエラー扱い
                switch (cboSelectingLog.SelectedIndex)
                {
                    //ネットワークエラーログ
                    case 0:
                        // The first entry of this lineup's list is the network error log, so it
                        // takes the same status 2 as in the full list.
                        _logStatus = 2;
                        break;
                    //システムエラーログ
                    case 1:
                        _logStatus = 3;
                        break;
                    //操作ログ
                    case 2:
                        _logStatus = 4;
                        break;
                }

                break;
            #endregion

            default:
                // For the full list the combo index is used directly: 0 alarm, 1 hardware error, 2
                // network error, 3 system, 4 operation.
                _logStatus = cboSelectingLog.SelectedIndex;
                break;
            }
        }
        #endregion

        #region [絞込みあり・なしの切り替え]
        // ラジオボタン"ON"にチェックが入ったとき、期間設定コボボックスとラベルを活性にして、
        // ログ検索ボタンを隠す
        private void rdoTermOn_CheckedChanged(object sender, EventArgs e)
        {
            // isTermOn is taken from rdoTermOn.Enabled, and this handler runs whenever the button
            // is checked or unchecked.
            bool isTermOn = false;

            // 絞込み
            if (rdoTermOn.Enabled)
            {
                isTermOn = true;
            }

            // The picker and four combos are enabled or disabled together, so the range is edited
            // as one unit.
            dtpStartMonth.Enabled = isTermOn;
            cboStartTime.Enabled = isTermOn;
            cboStartMinutes.Enabled = isTermOn;
            dtpEndMonth.Enabled = isTermOn;
            cboEndTime.Enabled = isTermOn;
            cboEndMinutes.Enabled = isTermOn;

            //日付検証
            if (CheckDateTime())
            {
                // CheckDateTime only ever disables these buttons, so enabling them is left to each
                // caller when the range is valid.
                btnSearch.Enabled = true;
                btnSaveTerm.Enabled = true;
            }

            // Read by btnSearch_Click to choose between the unranged and ranged queries.
            _checkRadio = isTermOn;
        }


        // ラジオボタン"OFF"にチェックが入ったとき、期間設定コボボックスとラベルを隠して、
        // ログ検索ボタンを活性にする
        private void rdoTermOff_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both checking and unchecking, like the handler for the other radio button.
            bool isTermOff = false;

            // 絞込みなし
            if (rdoTermOff.Enabled)
            {
                isTermOff = true;
            }

            dtpStartMonth.Enabled = !isTermOff;
            cboStartTime.Enabled = !isTermOff;
            cboStartMinutes.Enabled = !isTermOff;
            dtpEndMonth.Enabled = !isTermOff;
            cboEndTime.Enabled = !isTermOff;
            cboEndMinutes.Enabled = !isTermOff;

            _checkRadio = !isTermOff;
            // Saving by range is only possible with the range turned on.
            btnSaveTerm.Enabled = false;
            btnSearch.Enabled = true;
        }
        #endregion

        #region　[終了日時　日付検証]
        /// <summary>
        /// The six range handlers all re-check the range after any edit; an invalid range has
        /// already disabled both buttons inside CheckDateTime, and a valid one enables them here.
        /// </summary>
        private void dtpStartMonth_ValueChanged(object sender, EventArgs e)
        {
            //日付検証
            if (CheckDateTime())
            {
                btnSearch.Enabled = true;
                btnSaveTerm.Enabled = true;
            }
        }

        /// <summary>
        /// An hour change can turn an invalid range valid, for example raising the end hour past
        /// the start hour on the same day.
        /// </summary>
        private void cboStartTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            //日付検証
            if (CheckDateTime())
            {
                btnSearch.Enabled = true;
                btnSaveTerm.Enabled = true;
            }
        }

        /// <summary>
        /// Same check for the start minute; SelectedIndex is used as the minute by CheckDateTime.
        /// </summary>
        private void cboStartMinutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            //日付検証
            if (CheckDateTime())
            {
                btnSearch.Enabled = true;
                btnSaveTerm.Enabled = true;
            }
        }

        /// <summary>
        /// An earlier end date than the start date makes CheckDateTime disable searching and range
        /// saving.
        /// </summary>
        private void dtpEndMonth_ValueChanged(object sender, EventArgs e)
        {
            //日付検証
            if (CheckDateTime())
            {
                btnSearch.Enabled = true;
                btnSaveTerm.Enabled = true;
            }
        }

        /// <summary>
        /// Same check for the end hour.
        /// </summary>
        private void cboEndTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            //日付検証
            if (CheckDateTime())
            {
                btnSearch.Enabled = true;
                btnSaveTerm.Enabled = true;
            }
        }

        /// <summary>
        /// Setting this combo at load is the first moment both end combos have a selection, so it
        /// is the first call where CheckDateTime compares start and end.
        /// </summary>
        private void cboEndMinutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckDateTime())
            {
                btnSearch.Enabled = true;
                btnSaveTerm.Enabled = true;
            }
        }
        #endregion

        #region [ログ検索]

        // ログ検索ボタンが押されたとき、ログの検索を行う
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Rows from the previous search are dropped before the new query refills the list.
            lvwLogList.Items.Clear();
            // The sorter is detached while the list is rebuilt and attached again after all rows
            // are in.
            lvwLogList.ListViewItemSorter = null;

            //ソート情報のクリア
            if (_itemSorter != null)
            {
                // A new comparer drops whatever column state the previous sort left.
                _itemSorter = new SettingListViewSort.ListViewItemComparer();
            }

            // ログステータスに変更に伴い、ログ一覧表示項目を切り替え
            LogListColumn();

            // _checkRadio is true only while the range radio is selected and decides which query
            // runs.
            if (!_checkRadio)
            {
                //ログ表示
                DispLogData();
            }
            else
            {
                // Hour and minute come from the combo indexes, which equal their values because
                // the lists run from 0.
                DateTime startDateTime = new DateTime(dtpStartMonth.Value.Year,
                                                      dtpStartMonth.Value.Month,
                                                      dtpStartMonth.Value.Day,
                                                      cboStartTime.SelectedIndex,
                                                      cboStartMinutes.SelectedIndex,
                                                      0);

                // The range was already checked by CheckDateTime, since this button is disabled
                // while the start is not before the end.
                DateTime endDateTime = new DateTime(dtpEndMonth.Value.Year,
                                                    dtpEndMonth.Value.Month,
                                                    dtpEndMonth.Value.Day,
                                                    cboEndTime.SelectedIndex,
                                                    cboEndMinutes.SelectedIndex,
                                                    0);

                //ログ表示
                DispLogData(startDateTime, endDateTime);
            }

            //ログ表示時にソート機能を起動
            _itemSorter.ColumnCount = lvwLogList.Columns.Count;
            // A sort column past the real columns is set first; the two Sort calls below then
            // order by date, then by the sequence column, so rows with the same displayed time
            // keep their log order.
            _itemSorter.SortColumn = lvwLogList.Columns.Count + 1;
            // Attaching the sorter before setting Column lets the two explicit Sort calls below do
            // the ordering.
            lvwLogList.ListViewItemSorter = _itemSorter;

            // 日付でソートする(時刻の表示上、日付で項目をソートしないと不具合が発生する)
            _itemSorter.Column = 0;
            lvwLogList.Sort();
            // Columns.Count is the index of the sequence sub-item when the first column is the
            // date, so this pass breaks ties on equal timestamps.
            _itemSorter.SortColumn = lvwLogList.Columns.Count;
            lvwLogList.Sort();
            // Afterwards the sorter reports the date column as the current sort column.
            _itemSorter.SortColumn = 0;

            // 画面上の件数表示

            // 該当件数
            lblResultCount.Text = Convert.ToString(_logCount);
            // 表示件数
            lblDispCount.Text = Convert.ToString(lvwLogList.Items.Count);

            // 表示結果が存在する場合はファイル保存ボタンは押すことが出来る。
            if (lvwLogList.Items.Count > 0)
            {
                // Saving the shown list is only possible when the search produced rows.
                btnSaveList.Enabled = true;
            }
            else
            {
                btnSaveList.Enabled = false;
            }

            // ログ一覧の保存に使用する現在画面表示しているログステータスを保存
            _logDispStatus = _logStatus;
        }
        #endregion

        #region　[全てのログを保存 ボタン]
        // 全てのログを保存ボタンが押されたとき、画面上の制限を無視、対象ログの全てをログ保存する
        private void btnSaveAll_Click(object sender, EventArgs e)
        {
            //カーソルを砂時計にする
            Cursor cr = Cursor.Current;
            // The previous cursor is restored at the end whether or not the dialog is confirmed.
            Cursor.Current = Cursors.WaitCursor;

            //対象ログリストのクリア
            if (_csvLogDataList != null)
            {
                // The out argument below replaces this reference anyway; clearing empties the
                // collection the field held until now.
                _csvLogDataList.Clear();
            }
            // Reset so that a failed query leaves no count from an earlier save.
            _csvLogCount = 0;

            // ログステータスにあったログ情報と件数を取得
            _logInfo.GetDatePeriodLog(true, _logStatus, out _csvLogDataList, out _csvLogCount);

            //保存ファイル名の初期値を設定する。
            saveDialog.FileName = GetSaveFileName(_logStatus);
            // FileOk stores the folder of each confirmed save in SetupData, so this dialog opens
            // where the last save went.
            saveDialog.InitialDirectory = SetupData.Instance.LogSaveDialogDirectory;

            // FileOk runs before ShowDialog returns OK and sets the split file names used by the
            // worker.
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // CSV用の文字列リストを作成
                _csvData = CreateCsvCollection();

                // The completed and work handlers are added to each new dialog, and the using
                // block disposes it after RunWork.
                using (_wpd = new WorkProgressDialog())
                {
                    // The two strings are resource keys for the progress window's title and
                    // message.
                    ProgressBarForm pBarForm = new ProgressBarForm("COM_CTL_SAVING_DATA", "COM_CTL_PROGRESS_SAVING_DATA");
                    // Removes the window's control box, which leaves the progress form's own
                    // cancel, if any, as the way to stop.
                    pBarForm.NoControlBox();
                    // These handlers are attached to each new WorkProgressDialog, so nothing is
                    // left attached to an earlier one.
                    _wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;
                    _wpd.DoWork += _wpd_DoWork;
                    // _wpd_DoWork reads _csvData, _arraySaveFileName and _csvLogCount, all set
                    // before this point.
                    _wpd.RunWork(pBarForm);
                }
            }

            // Restores whatever cursor was current before the button was pressed.
            Cursor.Current = cr;
        }
        #endregion

        #region　[絞り込み項目でログ保存 ボタン]

        //画面で絞り込んだログ表示を保存する
        private void btnSaveTerm_Click(object sender, EventArgs e)
        {
            //カーソルを砂時計にする
            Cursor cr = Cursor.Current;
            // Same sequence as the save-all button, but the query is limited to the range in the
            // pickers.
            Cursor.Current = Cursors.WaitCursor;

            //対象ログリストのクリア
            if (_csvLogDataList != null)
            {
                _csvLogDataList.Clear();
            }
            _csvLogCount = 0;

            // 検索日時のセットに不備がある、あるいは、”絞込み　なし”のときは、保存可能な時点になるまでは
            // ”ログ保存”ボタンは活性にならず、ボタンを押すことが出来ない。

            DateTime startDateTime = new DateTime(dtpStartMonth.Value.Year,
                               dtpStartMonth.Value.Month,
                               dtpStartMonth.Value.Day,
                               cboStartTime.SelectedIndex,
                               cboStartMinutes.SelectedIndex,
                               0);

            // The range is read from the pickers at the time of saving, not from the last search,
            // so the saved rows can differ from those on screen.
            DateTime endDateTime = new DateTime(dtpEndMonth.Value.Year,
                               dtpEndMonth.Value.Month,
                               dtpEndMonth.Value.Day,
                               cboEndTime.SelectedIndex,
                               cboEndMinutes.SelectedIndex,
                               0);

            // ログステータスにあったログ情報と件数を取得
            _logInfo.GetDatePeriodLog(true, _logStatus, startDateTime, endDateTime, out _csvLogDataList, out _csvLogCount);

            //保存ファイル名の初期値を設定する。
            saveDialog.FileName = GetSaveFileName(_logStatus);
            // Uses the folder remembered by the last confirmed FileOk.
            saveDialog.InitialDirectory = SetupData.Instance.LogSaveDialogDirectory;

            //保存ファイルを指定するダイアログを開き、OKが押された場合
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // CSV用の文字列リストを作成
                _csvData = CreateCsvCollection();
                // FileOk has already set _saveFileName with the .csv extension added; this reads
                // the same dialog value back.
                _saveFileName = saveDialog.FileName;

                // Same progress setup as the save-all button.
                using (_wpd = new WorkProgressDialog())
                {
                    ProgressBarForm pBarForm = new ProgressBarForm("COM_CTL_SAVING_DATA", "COM_CTL_PROGRESS_SAVING_DATA");
                    pBarForm.NoControlBox();
                    _wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;
                    _wpd.DoWork += _wpd_DoWork;
                    _wpd.RunWork(pBarForm);
                }
            }

            // Restores the cursor held before the click.
            Cursor.Current = cr;
        }

        #endregion

        #region　[ファイル保存 ボタン]

        /// <summary>
        /// Writes the rows now shown in the list view, in their on-screen order, without a new
        /// database query.
        /// </summary>
        private void btnSaveList_Click(object sender, EventArgs e)
        {
            //カーソルを砂時計にする
            Cursor cr = Cursor.Current;
            // Cursor restore happens at the end whether or not the dialog is confirmed.
            Cursor.Current = Cursors.WaitCursor;

            //対象ログリストのクリア
            if (_csvLogDataList != null)
            {
                // The cleared list is not refilled here; the CSV rows come from the list view
                // instead.
                _csvLogDataList.Clear();
            }
            _csvLogCount = 0;

            //保存ファイル名の初期値を設定する。
            saveDialog.FileName = GetSaveFileName(_logDispStatus);
            // Default name comes from _logDispStatus, the status of the rows shown, rather than
            // from the combo's current selection.
            saveDialog.InitialDirectory = SetupData.Instance.LogSaveDialogDirectory;

            //保存ファイルを指定するダイアログを開き、OKが押された場合

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // CSV用の文字列リストを作成
                _csvData = CreateCsvCollection(this.lvwLogList);
                // Stored again after CreateCsvCollection; FileOk has already set it from the same
                // dialog value.
                _saveFileName = saveDialog.FileName;

                // Same progress setup and handlers as the other two save buttons.
                using (_wpd = new WorkProgressDialog())
                {
                    ProgressBarForm pBarForm = new ProgressBarForm("COM_CTL_SAVING_DATA", "COM_CTL_PROGRESS_SAVING_DATA");
                    pBarForm.NoControlBox();
                    _wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;
                    _wpd.DoWork += _wpd_DoWork;
                    _wpd.RunWork(pBarForm);
                }
            }

            // Restores the cursor held before the click.
            Cursor.Current = cr;
        }
        #endregion

        #region [ログ一覧にてカラムをクリックした時]
        /// <summary>
        /// Sorts by the clicked column and, for the date column, sorts again by the hidden sequence
        /// column so equal times keep log order.
        /// </summary>
        private void lvwLogList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //ソート対象の設定
            _itemSorter.ColumnCount = lvwLogList.Columns.Count;
            // Same sequence as after a search: the out-of-range value is reset before sorting by
            // the clicked column.
            _itemSorter.SortColumn = lvwLogList.Columns.Count + 1;
            // Attaching the sorter before Column is set lets the explicit Sort below do the
            // ordering.
            lvwLogList.ListViewItemSorter = _itemSorter;
            // e.Column is the index of the clicked visible column, 0 for the date.
            _itemSorter.Column = e.Column;
            // First pass orders by the clicked column.
            lvwLogList.Sort();

            // 日付列の場合は連番でも並べ替える
            if (e.Column == 0)
            {
                // Columns.Count is the index of the hidden sequence sub-item, because the visible
                // columns are followed by the sort-date and sequence sub-items.
                _itemSorter.SortColumn = lvwLogList.Columns.Count;
                lvwLogList.Sort();
            }

            // 現在のソート列を表示
            _itemSorter.SortColumn = e.Column;
        }
        #endregion

        #endregion

        #region [内部メソッド]

        #region　[表示のためにデバイス情報をもらう]
        /// <summary>
        /// Unranged display query; display queries pass false as the first argument where the save
        /// buttons pass true.
        /// </summary>
        private void DispLogData()
        {
            // Overwritten by the query result; the initial 1 only matters if that line is removed.
            int intRet = 1;

            Cursor cr = Cursor.Current;
            // The query runs on the UI thread, so the wait cursor shows for its whole duration.
            Cursor.Current = Cursors.WaitCursor;

            // ログステータスにあったログ情報と件数を取得
            intRet = _logInfo.GetDatePeriodLog(false, _logStatus, out _logDataList, out _logCount);

            // The list is only filled when the query returns 0.
            if (intRet == 0)
            {
                // 一覧表示を作成
                this.MakeListView();
            }
            // Restores the previous cursor even when the query returned no rows.
            Cursor.Current = cr;
        }
        #endregion

        #region　[表示のための日付情報をもらう]
        /// <summary>
        /// Ranged display query; the start and end come from btnSearch_Click.
        /// </summary>
        private void DispLogData(DateTime startDate, DateTime endDate)
        {
            int intRet = 1;

            Cursor cr = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // ログステータスにあったログ情報と件数を取得
            intRet = _logInfo.GetDatePeriodLog(false, _logStatus, startDate, endDate, out _logDataList, out _logCount);

            // Any result other than 0 leaves the list empty, while _logCount holds whatever the
            // query returned.
            if (intRet == 0)
            {
                // 一覧表示を作成
                this.MakeListView();
            }
            // Restores the previous cursor whatever the result.
            Cursor.Current = cr;
        }
        #endregion

        #region [表示のためのリストを作成]
        // ログ一覧表示のための　リスト作成
        private void MakeListView()
        {
            // Fetched once per rebuild; it reads the registry settings each time, so a format
            // change applies at the next search.
            AsDateFormatter dateFormatter = GetAsDateFormatter();

            // Walks the rows from the last GetDatePeriodLog call in the order the query returned
            // them; sorting happens afterwards in btnSearch_Click.
            foreach (LogInfoModel model in _logDataList)
            {
                //表示するデータのリストを作成
                ListViewItem item = new ListViewItem();
                // The stored time is combined with its time zone and summer time flag before
                // formatting.
                AsDateTime dateTime = new AsDateTime(model.OutbreakTime, model.TimeZone, model.SummerTimesFlag);
                // The displayed date depends on the configured format and may use AM and PM, so
                // its text does not sort by time; the hidden sort sub-item added at the end is
                // used for that.
                item.Text = dateFormatter.FormatDateTime(dateTime).ToString();  // 日時

                // Each branch must add its content sub-items in the same order as the columns
                // LogListColumn creates for the same _logStatus.
                if (_logStatus == 4)                       //操作ログの時
                {
                    // Operation log columns run date, user, screen, contents, recorder, camera, as
                    // built by LogListColumn for status 4.
                    item.SubItems.Add(model.DispUserId);
                    // ScreenId is a resource key; the screen name shown is its _logRM text.
                    item.SubItems.Add(_logRM.GetString(model.ScreenId));       //StringResourcesから取得
                    // Operation logs that come from the POS server are comma-separated; the number
                    // of parts decides the layout below.
                    if (model.LogContents.Contains("POS Server"))  //POSからの連携ログの場合
                    {
                        // The first part is not shown; the second part is always looked up in
                        // _logRM, and the number of parts picks the format.
                        string[] contents = model.LogContents.Split(',');  //カンマで分割

                        //パターン①
                        if (contents.Length == 2)
                        {
                            // Two parts: only the translated second part is shown.
                            item.SubItems.Add(_logRM.GetString(contents[1]));
                        }
                        //パターン②③  
                        else if (contents.Length == 3)
                        {
                            //改行で分割
                            string[] contents1 = contents[2].Split('\n');

                            //パターン②の場合
                            if (contents1.Length == 1)
                            {
                                // Three parts with no newline in the third: translated second
                                // part, a space, then the third part unchanged.
                                item.SubItems.Add(_logRM.GetString(contents[1]) + " " + contents[2]);
                            }
                            //パターン③の場合
                            else
                            {
                                // Starts as null; concatenating a string onto null in C# yields
                                // that string, so the first word needs no special case.
                                string contents2 = null;
                                // Each line of the third part is split on '/' and every word is
                                // followed by a space; for example "A/B" then "C" gives the text
                                // of A, the text of B, then C, each followed by a space.
                                foreach (string str in contents1)
                                {
                                    //リソースからの取得にはスラッシュ分割した各ワードにて取得する必要があるので分割
                                    string[] words = str.Split('/');
                                    for (int i = 0; i < words.Length; i++)
                                    {
                                        //リソースから取得できればログ文字列に取得したものを追加しスペースで区切る
                                        if (_mainRM.GetString(words[i]) != null)
                                        {
                                            // Words that are keys in the main string table are
                                            // replaced by their text.
                                            contents2 = contents2 + _mainRM.GetString(words[i]) + " ";
                                        }
                                        //リソースから取得できない(日本語の場合)はそのままスペースで区切る
                                        else
                                        {
                                            // Words that are not keys are kept as they are.
                                            contents2 = contents2 + words[i] + " ";
                                        }
                                    }
                                }
                                // No separator is inserted here, so the words follow the
                                // translated second part directly.
                                item.SubItems.Add(_logRM.GetString(contents[1]) + contents2);
                            }
                        }
                        //パターン④                    
                        else if (contents.Length == 4)
                        {
                            //パターン①と②以外はいくつに分割されていても必ずそのまま空白で区切る
                            item.SubItems.Add(_logRM.GetString(contents[1]) + " " + _mainRM.GetString(contents[2]) + " " + _logRM.GetString(contents[3]));
                        }
                        //パターン⑤
                        else if (contents.Length == 5)
                        {
                            //パターン①と②以外はいくつに分割されていても必ずそのまま空白で区切る
                            item.SubItems.Add(_logRM.GetString(contents[1]) + " " + contents[2] + " " + _mainRM.GetString(contents[3]) + contents[4].Replace("#%$&123", ","));
                        }
                    }
                    else
                    {
                        // Non-POS operation log content is a single resource key in _logRM.
                        item.SubItems.Add(_logRM.GetString(model.LogContents));      //StringResourcesから取得
                    }
                }
                else if (_logStatus == 3)                  // システムログの時
                {
                    // Stays empty only if the split branch below adds nothing; Contains("/")
                    // already ensures at least two parts.
                    string strcontents = String.Empty;

                    // スラッシュを含む場合はリソース名と付加情報に分けて結合
                    if (model.LogContents.Contains("/"))
                    {
                        // The first part is a resource key, the rest is extra text that may itself
                        // contain slashes.
                        string[] strarray = model.LogContents.Split('/');

                        if (strarray.Length >= 2)
                        {
                            // Example: "KEY/a/b" starts with the _logRM text of KEY.
                            strcontents = _logRM.GetString(strarray[0]);

                            if (strarray.Length == 2)
                            {

                                // With two parts the extra text follows the translation directly,
                                // with no separator.
                                strcontents = strcontents + strarray[1];
                            }
                            else if (strarray.Length > 2)
                            {
                                // Rejoins parts 1 onwards with '/', so "KEY/a/b" shows the text of
                                // KEY followed by "a/b".
                                for (int i = 1; i < strarray.Length; i++)
                                {
                                    if (i != strarray.Length - 1)
                                    {
                                        strcontents = strcontents + strarray[i] + '/';
                                    }
                                    else
                                    {
                                        strcontents = strcontents + strarray[i];
                                    }
                                }
                            }
                        }
                        // Contents come before the user for system logs, matching LogListColumn
                        // case 3.
                        item.SubItems.Add(strcontents);
                    }
                    else
                    {
                        // Content without a slash is a single resource key.
                        item.SubItems.Add(_logRM.GetString(model.LogContents));      //StringResourcesから取得
                    }

                    // User follows contents in the system log layout.
                    item.SubItems.Add(model.DispUserId);
                }
                else if (_logStatus == 2)                  // ネットワークエラーログの時
                {
                    // Network error content is a single resource key; this layout has no user
                    // column.
                    item.SubItems.Add(_logRM.GetString(model.LogContents));      //StringResourcesから取得
                }
                else                                       //アラーム、ハードウェアエラーログの時
                {
                    // A null result means the content is not a registered error ID, so the raw
                    // content is shown.
                    string display = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(model.LogContents);
                    // When no error info is found, the raw log content is shown as it is.
                    if (display == null)
                    {
                        // SystemErrorLog.xmlに登録されているログ名ではなく、アラームログの場合
                        display = model.LogContents;
                    }
                    // ネットワークマイクエラーのStringResourceを取得している為、取得してくる
                    if (display == "NW_LOG_NETWORK_MIC_INVALID_SOUND")
                    {
                        // This key can come back either from the conversion or as raw content, and
                        // is turned into its _logRM text in both cases.
                        display = _logRM.GetString("NW_LOG_NETWORK_MIC_INVALID_SOUND");
                    }
                    // フェイス検知等の表示切り替え
                    if (model.LogContents.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg))
                    {
                        // Only the text before the first comma is shown; with no comma the whole
                        // content is element 0 of the split.
                        display = model.LogContents.Split(',')[0];
                    }

                    // Goes in the single contents column of the four-column layout.
                    item.SubItems.Add(display);
                }
                // Equipment and camera names are the last two visible columns in every layout.
                item.SubItems.Add(model.DispEquipmentName);
                item.SubItems.Add(model.DispCameraName);
                // These two hidden sub-items must stay last: sorting and
                // CreateCsvCollection(ListView) both rely on their position.
                item.SubItems.Add(model.SearchDateTime.ToString(SORT_DATE_FORMAT));
                // The sequence number breaks ties between rows with the same sort time.
                item.SubItems.Add(Convert.ToString(model.LogSeq));
                // Added to the list with the sorter detached; btnSearch_Click sorts once all rows
                // are in.
                lvwLogList.Items.Add(item);
            }
        }
        #endregion

        #region [表示のための各リスト要素作成]

        //ログ一覧表示の項目作成
        private void LogListColumn()
        {
            //ログクリア
            lvwLogList.Clear();

            //項目作成
            switch (_logStatus)
            {
                //操作ログ
                case 4:
                    // lvwLogList.Clear() above removes columns as well as items, so each case
                    // rebuilds its full column set; _logStatus also indexes MAX_DISP_COUNT_ARRAY,
                    // where 3 and 4 share one key.
                    lvwLogList.Columns.Clear();
                    lvwLogList.Columns.Add(DATETIME_COLUMN, 140);
                    lvwLogList.Columns.Add(USER_COLUMN, 95);
                    lvwLogList.Columns.Add(SCREEN_NAME_COLUMN, 100);
                    lvwLogList.Columns.Add(CONTENTS_COLUMN, 100);
                    lvwLogList.Columns.Add(RECORDER_COLUMN, 140);
                    lvwLogList.Columns.Add(CAMERA_COLMN, 110);

                    // 最大表示件数
                    lblMax.Text = DBCommon
                        .GetIntValueFromXml(MAX_DISP_COUNT_ARRAY, _logStatus)
                        .ToString();


                    break;

                //システムログ
                case 3:
                    // System log layout puts user after contents, the order MakeListView adds them
                    // for status 3.
                    lvwLogList.Columns.Clear();
                    lvwLogList.Columns.Add(DATETIME_COLUMN, 140);
                    lvwLogList.Columns.Add(CONTENTS_COLUMN, 215);
                    lvwLogList.Columns.Add(USER_COLUMN, 100);
                    lvwLogList.Columns.Add(RECORDER_COLUMN, 140);
                    lvwLogList.Columns.Add(CAMERA_COLMN, 100);

                    // 最大表示件数
                    lblMax.Text = DBCommon
                        .GetIntValueFromXml(MAX_DISP_COUNT_ARRAY, _logStatus)
                        .ToString();

                    break;

                //アラーム、ハードウェアエラー、ネットワークエラーログ
                case 0:
                // Statuses 0, 1 and 2 share the four-column layout with one contents column.
                case 1:
                case 2:
                    // Same widths as the layout built at load.
                    lvwLogList.Columns.Clear();
                    lvwLogList.Columns.Add(DATETIME_COLUMN, 150);
                    lvwLogList.Columns.Add(CONTENTS_COLUMN, 260);
                    lvwLogList.Columns.Add(RECORDER_COLUMN, 133);
                    lvwLogList.Columns.Add(CAMERA_COLMN, 122);

                    // 最大表示件数
                    if (_logStatus == 0)
                    {
                        // Status 0 reads the first key of MAX_DISP_COUNT_ARRAY, 1 the second and 2
                        // the third.
                        lblMax.Text = DBCommon
                            .GetIntValueFromXml(MAX_DISP_COUNT_ARRAY, _logStatus)
                            .ToString();
                    }
                    else
                    {
                        lblMax.Text = DBCommon
                            .GetIntValueFromXml(MAX_DISP_COUNT_ARRAY, _logStatus)
                            .ToString();
                    }

                    break;
            }

            // The item count is 0 at this point because the list was just cleared; btnSearch_Click
            // sets both counts again after the rows are added.
            lblResultCount.Text = Convert.ToString(_logCount);
            lblDispCount.Text = Convert.ToString(lvwLogList.Items.Count);
        }
        #endregion

        #region [ 日付フォーマット設定 ]

        // 各DTPickerの表示形式に日付を表示するとき
        // 設定された日付形式のパターンで表示するように設定する

        // 西暦
        private void SetDateTimeFormat()
        {
            // カスタムに表示方法を設定
            dtpStartMonth.Format = DateTimePickerFormat.Custom;
            // Custom format is needed for CustomFormat to take effect.
            dtpEndMonth.Format = DateTimePickerFormat.Custom;

            // Only five date formats are mapped; any other value leaves CustomFormat unchanged.
            switch (_fmt)
            {
                // YMD
                case AsDateFormat.YMD:
                    // The pickers show only a date; hours and minutes come from the combos.
                    dtpStartMonth.CustomFormat = "yyyy/MM/dd";
                    dtpEndMonth.CustomFormat = "yyyy/MM/dd";
                    break;

                // MDY
                case AsDateFormat.MDY:
                    dtpStartMonth.CustomFormat = "MM/dd/yyyy";
                    dtpEndMonth.CustomFormat = "MM/dd/yyyy";
                    break;

                // DMY
                case AsDateFormat.DMY:
                    dtpStartMonth.CustomFormat = "dd/MM/yyyy";
                    dtpEndMonth.CustomFormat = "dd/MM/yyyy";
                    break;

                // DMY(Text)
                case AsDateFormat.DMYText:
                    // MMM shows the abbreviated month name, matching the text variants of the
                    // setting.
                    dtpStartMonth.CustomFormat = "dd/MMM/yyyy";
                    dtpEndMonth.CustomFormat = "dd/MMM/yyyy";
                    break;

                // MDY(Text)
                case AsDateFormat.MDYText:
                    dtpStartMonth.CustomFormat = "MMM/dd/yyyy";
                    dtpEndMonth.CustomFormat = "MMM/dd/yyyy";
                    break;
            }
        }
        #endregion

        #region [ファイル名作成画面初期設定]

        // ファイル保存
        private void InitializeSaveFileDialog()
        {
            // Each save button sets its own default name just before showing the dialog.
            saveDialog.FileName = "";
            // Folder used until the first confirmed save replaces it through FileOk.
            saveDialog.InitialDirectory = SetupData.Instance.LogSaveDialogDirectory;
            // Overwrite confirmation is done in saveDialog_FileOk, where the split file names are
            // known.
            saveDialog.OverwritePrompt = false;
            // With this filter and the default extension, FileOk can expect a name ending in .csv.
            saveDialog.Filter = DIALOG_FILTER_STRING;
            // FileOk builds the ".csv" extension from this value.
            saveDialog.DefaultExt = "csv";
        }
        #endregion

        #region [ファイル保存]
        /// <summary>
        /// Runs when the user confirms a name; setting e.Cancel keeps the dialog open so another
        /// name can be chosen, and ShowDialog returns OK only when no branch cancels.
        /// </summary>
        private void saveDialog_FileOk(object sender, CancelEventArgs e)
        {
            // 拡張子
            string extension = "." + this.saveDialog.DefaultExt;

            // 保存対象ログ件数
            int intFileNumber = this._csvLogCount;

            // 1ファイルの保存件数
            int intFileNumberOfOnce;

            // smallファイル名
            string smallFileName = null;

            // 10,000件を上限とした保存ファイル数
            double fileCount = intFileNumber / 10000d;
            // File count is rows over 10,000, rounded up: 0 or 9,999 rows give one file, 10,000
            // give one, 25,000 give 2.5 and so three files, 30,000 give three.
            if (fileCount < 1d)
            {
                // Below 10,000 rows, including zero, one file is written.
                intFileNumberOfOnce = 1;
            }
            else if (!IsDecimal(fileCount))
            {
                // An exact multiple of 10,000 needs exactly that many files.
                intFileNumberOfOnce = (int)fileCount;
            }
            else
            {
                // A fractional part needs one more file for the remainder.
                intFileNumberOfOnce = (int)fileCount + 1;
            }

            // 保存ファイル名をセット
            string startFileName = null;

            // 上書きの有無
            bool isOverWrite = false;

            // The extension is appended when missing so that the LastIndexOf(".csv") below always
            // finds a position to insert the file number.
            if (extension != Path.GetExtension(this.saveDialog.FileName))
            {
                // The comparison is case-sensitive, so a name typed as "LOG.CSV" or "a.txt" also
                // gets ".csv" appended.
                this.saveDialog.FileName += extension;
            }
            // ストレージパス（フルパス）の長さを保存
            int fileNamelen = this.saveDialog.FileName.Length;

            // ストレージパス（フルパス）の長さが0以下または256以上の場合に、
            // 処理を中断し「指定したパスが登録されていません」を表示。
            if ((fileNamelen <= 0) || (fileNamelen >= 256))
            {
                // 3008 指定したパスが登録されていません
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
                // The dialog stays open so a shorter path can be chosen.
                e.Cancel = true;
                // Nothing after this point runs for a rejected path, so the file names from the
                // previous save stay as they were.
                return;
            }
            else
            {
                // The chosen folder is remembered so the next save dialog opens in it.
                SetupData.Instance.LogSaveDialogDirectory = Path.GetDirectoryName(this.saveDialog.FileName);
            }

            // Full name including the .csv extension added above.
            _saveFileName = saveDialog.FileName;

            // These names are read by _wpd_DoWork, so FileOk must run before the background work
            // starts.
            _arraySaveFileName = new string[intFileNumberOfOnce];

            // 保存ファイル名を設定
            startFileName = _saveFileName;

            // 保存ファイル名配列をセットしていく
            for (int i = 0; i < intFileNumberOfOnce; i++)
            {
                // When split, "_01", "_02" and so on are inserted before the ".csv" extension.
                // Example: "log.csv" becomes "log_01.csv", "log_02.csv".
                if (intFileNumberOfOnce > 1)
                {
                    // small名の作成
                    int smallNo = startFileName.LastIndexOf(".csv");
                    // Two-digit numbering, so file 1 becomes "01" and file 12 becomes "12".
                    string strNumber = string.Format(null, "{0:D2}", (i + 1));
                    // LastIndexOf finds the extension added above, so the number goes just before
                    // it even if ".csv" also appears earlier in the path.
                    smallFileName = startFileName.Insert(smallNo, "_" + strNumber);
                    // Example: "C:\logs\log.csv" split three ways gives log_01.csv, log_02.csv and
                    // log_03.csv in the same folder.
                    _arraySaveFileName[i] = smallFileName;
                }
                else
                {
                    // 保存ファイル名配列をセット
                    _arraySaveFileName[i] = startFileName;
                }

                // 上書きされるのは保存ファイル名配列と同じファイルのみであるため確認
                if (File.Exists(_arraySaveFileName[i]))
                {
                    // One existing target is enough for a single confirmation covering all the
                    // files.
                    isOverWrite = true;
                }
            }

            // 上書き確認
            if (isOverWrite)
            {
                // The split case returns right after cancelling; the single-file case just
                // cancels, which has the same effect because it is the last step.
                if (intFileNumberOfOnce > 1)
                {
                    // 10014 ファイルを分割して保存する為、ファイルが上書きされます。よろしいですか？
                    if (MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_OVER_WRITE_SEPARATE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.OK)
                    {
                        // Cancelling keeps the dialog open and the names already set remain in the
                        // array.
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // 10022　指定したファイルは既に存在しています。同名のファイルに上書きしますか。
                    if (MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_OVER_WRITE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.OK)
                    {
                        // Cancelling keeps the dialog open for another name.
                        e.Cancel = true;
                    }
                }
            }

        }
        #endregion

        #region [CSV保存用リストを作成]

        //ログファイルへの保存用に改行を挿入した文字列を返す。
        private Collection<StringBuilder> CreateCsvCollection()
        {
            // One StringBuilder per row without a line terminator; _wpd_DoWork adds that when
            // writing.
            Collection<StringBuilder> csvData = new Collection<StringBuilder>();

            // Uses the current registry format settings, so the file shows dates in the same
            // format as the screen.
            AsDateFormatter dateFormatter = GetAsDateFormatter();

            // With no rows the result is an empty collection, which writes empty files.
            if (_csvLogDataList != null)
            {
                // Rows are written in the order the save query returned them, not in the on-screen
                // sort order.
                foreach (LogInfoModel model in _csvLogDataList)
                {
                    // Field values are appended as they are with commas between them.
                    StringBuilder csvColumns = new StringBuilder();
                    AsDateTime dateTime = new AsDateTime(model.OutbreakTime, model.TimeZone, model.SummerTimesFlag);
                    // The formatted date is the first field.
                    csvColumns.Append(dateFormatter.FormatDateTime(dateTime).ToString());  // 日時
                    csvColumns.Append(",");
                    // The column order for each log type matches MakeListView so the saved file
                    // has the same layout as the on-screen list.
                    if (_logStatus == 4)                       //操作ログの時
                    {
                        // User then screen name, as in the operation log list layout.
                        csvColumns.Append(model.DispUserId);
                        csvColumns.Append(",");
                        // Screen name is the _logRM text for ScreenId.
                        csvColumns.Append(_logRM.GetString(model.ScreenId));       //StringResourcesから取得
                        csvColumns.Append(",");
                        // POS server content is parsed exactly as in MakeListView so the file
                        // matches the screen text.
                        if (model.LogContents.Contains("POS Server"))  //POSからの連携ログの場合
                        {
                            string[] contents = model.LogContents.Split(',');  //カンマで分割

                            //パターン①
                            if (contents.Length == 2)
                            {
                                // Two parts: translated second part only.
                                csvColumns.Append(_logRM.GetString(contents[1]));
                            }
                            //パターン②③  
                            else if (contents.Length == 3)
                            {
                                //改行で分割
                                string[] contents1 = contents[2].Split('\n');

                                //パターン②の場合
                                if (contents1.Length == 1)
                                {
                                    // Three parts and a single line: translated second part, a
                                    // space, then the raw third part.
                                    csvColumns.Append(_logRM.GetString(contents[1]) + " " + contents[2]);
                                }
                                //パターン③の場合
                                else
                                {
                                    // Null start, so the first appended word needs no special
                                    // case.
                                    string contents2 = null;
                                    foreach (string str in contents1)
                                    {
                                        //リソースからの取得にはスラッシュ分割した各ワードにて取得する必要があるので分割
                                        string[] words = str.Split('/');
                                        for (int i = 0; i < words.Length; i++)
                                        {
                                            //リソースから取得できればログ文字列に取得したものを追加しスペースで区切る
                                            if (_mainRM.GetString(words[i]) != null)
                                            {
                                                // Words found in the main string table are replaced
                                                // by their text and followed by a space.
                                                contents2 = contents2 + _mainRM.GetString(words[i]) + " ";
                                            }
                                            //リソースから取得できない(日本語の場合)はそのままスペースで区切る
                                            else
                                            {
                                                // Other words are kept as they are and followed by a
                                                // space.
                                                contents2 = contents2 + words[i] + " ";
                                            }
                                        }
                                    }
                                    // The collected words follow the translated second part
                                    // without a separator.
                                    csvColumns.Append(_logRM.GetString(contents[1]) + contents2);
                                }
                            }
                            //パターン④                    
                            else if (contents.Length == 4)
                            {
                                //パターン①と②以外はいくつに分割されていても必ずそのまま空白で区切る
                                csvColumns.Append(_logRM.GetString(contents[1]) + " " + _mainRM.GetString(contents[2]) + " " + _logRM.GetString(contents[3]));
                            }
                            //パターン⑤
                            else if (contents.Length == 5)
                            {
                                //パターン①と②以外はいくつに分割されていても必ずそのまま空白で区切る
                                csvColumns.Append(_logRM.GetString(contents[1]) + " " + contents[2] + " " + _mainRM.GetString(contents[3]) + contents[4].Replace("#%$&123", ","));
                            }
                        }
                        else
                        {
                            // Non-POS operation content is a single _logRM key.
                            csvColumns.Append(_logRM.GetString(model.LogContents));      //StringResourcesから取得

                        }
                    }
                    else if (_logStatus == 3)                  // システムログの時
                    {
                        // Content with a slash is split into a key and extra text as in
                        // MakeListView.
                        string strcontents = String.Empty;

                        // スラッシュを含む場合はリソース名と付加情報に分けて結合
                        if (model.LogContents.Contains("/"))
                        {
                            string[] strarray = model.LogContents.Split('/');

                            if (strarray.Length >= 2)
                            {
                                // The first part is translated; the remaining parts follow
                                // unchanged.
                                strcontents = _logRM.GetString(strarray[0]);

                                if (strarray.Length == 2)
                                {

                                    strcontents = strcontents + strarray[1];
                                }
                                else if (strarray.Length > 2)
                                {
                                    for (int i = 1; i < strarray.Length; i++)
                                    {
                                        if (i != strarray.Length - 1)
                                        {
                                            // Slashes between the remaining parts are put back, so
                                            // "KEY/a/b" ends with "a/b".
                                            strcontents = strcontents + strarray[i] + '/';
                                        }
                                        else
                                        {
                                            strcontents = strcontents + strarray[i];
                                        }
                                    }
                                }
                            }
                            // Contents then user, in the system log order.
                            csvColumns.Append(strcontents);
                        }
                        else
                        {
                            csvColumns.Append(_logRM.GetString(model.LogContents)); //StringResourcesから取得
                        }
                        // For system logs the user column comes after the content, as in the
                        // on-screen column order.
                        csvColumns.Append(",");
                        csvColumns.Append(model.DispUserId);
                    }
                    else if (_logStatus == 2)                  // ネットワークエラーログの時
                    {
                        // Network error content is a single _logRM key, with no user field.
                        csvColumns.Append(_logRM.GetString(model.LogContents));      //StringResourcesから取得
                    }
                    else                                       //アラーム、ハードウェアエラーログの時
                    {
                        // Error ID conversion first; raw content is used when it returns null.
                        string display = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(model.LogContents);
                        if (display== null )
                        {
                            display = model.LogContents;
                        }
                        // This key is replaced by its _logRM text whether it came from the
                        // conversion or the raw content.
                        if (display == "NW_LOG_NETWORK_MIC_INVALID_SOUND")
                        {
                            display = _logRM.GetString("NW_LOG_NETWORK_MIC_INVALID_SOUND");
                        }
                        // フェイス検知等の表示切り替え
                        // カンマを含む場合のみカンマで分割する
                        if (model.LogContents.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg)
                            && model.LogContents.Contains(","))
                        {
                            // Keeps only the text before the first comma.
                            display = model.LogContents.Split(',')[0];
                        }

                        // Goes into the single contents field.
                        csvColumns.Append(display);
                    }

                    // Equipment and camera close each row; the hidden sort time and sequence
                    // values are not written.
                    csvColumns.Append(",");
                    csvColumns.Append(model.DispEquipmentName);
                    csvColumns.Append(",");
                    csvColumns.Append(model.DispCameraName);
                    // Rows keep the order of _csvLogDataList.
                    csvData.Add(csvColumns);
                } //end foreach
            }
            // _wpd_DoWork removes rows from this collection as it writes, so it is rebuilt for
            // every save.
            return csvData;
        }

        //画面が現在表示している検索結果だけを保存する為のCSV作成処理
        private Collection<StringBuilder> CreateCsvCollection(ListView listView)
        {
            // Number of sub-items written per row: all but the two hidden trailing ones.
            int columnCount;
            int columnCountGood;
            Collection<StringBuilder> strCollection = new Collection<StringBuilder>();

            // The row count for progress comes from the displayed list here, not from the database
            // query.
            _csvLogCount = listView.Items.Count;

            // Walks the items in their current display order, so the file follows the on-screen
            // sort.
            foreach (ListViewItem lvItem in listView.Items)
            {
                // Example for status 2: date, contents, recorder, camera, sort time and sequence
                // make six sub-items, of which the first four are written.
                StringBuilder strBody = new StringBuilder();

                //取得する列数（ソート用日時列とログ連番列を除く）
                columnCount = lvItem.SubItems.Count - 2;

                //取得済み列数
                columnCountGood = 0;

                //各列を、コンマで区切って取得
                foreach (ListViewItem.ListViewSubItem lvSubItem in lvItem.SubItems)
                {
                    //行の先頭以外はコンマを挿入
                    if (!(lvSubItem.Equals(lvItem.SubItems[0])))
                    {
                        // Only the first sub-item, which holds the item text, is written without a
                        // leading comma.
                        strBody.Append(",");
                    }
                    strBody.Append(lvSubItem.Text);
                    columnCountGood = columnCountGood + 1;

                    // Stops once the visible columns are written, leaving out the sort time and
                    // sequence sub-items.
                    if (columnCount.Equals(columnCountGood))
                    {
                        break;
                    }
                }

                // One StringBuilder per displayed row, without a line terminator.
                strCollection.Add(strBody);
            }
            return strCollection;
        }
        #endregion

        #region [バックグラウンド処理]

        /// <summary>
        /// ファイル保存ダイアログにて指定したパスに指定したファイル名にて、ログ情報を保存します。
        /// </summary>
        void _wpd_DoWork(object sender, DoWorkEventArgs e)
        {
            // CSV出力
            Thread.Sleep(1000);

            // Errors while creating a file land in the outer catches below; errors while writing a
            // row are handled inside the loop.
            try
            {
                // Reset at the start of every run, because _wpd_RunWorkerCompleted only reads this
                // field to choose its message.
                _saveError = SaveResult.Ok;

                StreamWriter sw;

                int progressNum = 0;
                // Progress starts at 0 before the first file is opened.
                _wpd.ReportProgress(progressNum);

                // Each target file is opened for overwrite, not append, with Encoding.Default and
                // written up to 10,000 rows.
                for (int j = 0; j < _arraySaveFileName.Length; j++)
                {
                    //ストリームの作成
                    sw = new StreamWriter(_arraySaveFileName[j], false, Encoding.Default);

                    // Each later file first drops the 10,000 rows the previous file wrote from the
                    // front of _csvData, so the foreach below always starts at the next unwritten
                    // row. This mutates _csvData, so the collection can only be written once per
                    // save.
                    if (j > 0)
                    {
                        // Example with 25,000 rows: the first file writes rows 1 to 10,000; before
                        // the second, 10,000 rows are removed and 15,000 remain; before the third,
                        // another 10,000 go and the last 5,000 are written.
                        for (int k = 0; k < SAVE_LIMIT_RECORD; k++)
                        {
                            // 前のファイルに保存した分を削除
                            _csvData.RemoveAt(0);
                        }
                    }

                    // Rows written to the current file, compared with the 10,000 limit.
                    int readCount = 0;
                    foreach (StringBuilder csvCols in _csvData)
                    {
                        // On cancel the open file is closed and left with the rows written so far.
                        if (_wpd.CancellationPending) // ログ保存を中止した場合
                        {
                            //キャンセルの終了ステータス
                            e.Cancel = true;
                            // ストリーム クローズ
                            sw.Close();
                            // The writer is released before leaving, so the partly written file is
                            // closed.
                            sw.Dispose();
                            sw = null;
                            return;
                        }
                        else // 書き込みを実行する
                        {
                            // ログファイルの保存を実行
                            try
                            {
                                // WriteLine adds the line terminator, and Flush pushes each row to
                                // the file at once.
                                sw.WriteLine(csvCols.ToString());
                                sw.Flush();
                            }
                            catch (IOException ex)
                            {
                                // A failed write ends the whole save; files after this one are not
                                // created.
                                APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.Error, ex.Message);
                                _saveError = SaveResult.IOError;
                                // ストリーム クローズ
                                sw.Close();
                                sw.Dispose();
                                sw = null;
                                return;
                            }
                            // progressNum counts across all files, while readCount restarts at 0
                            // for each file.
                            progressNum = progressNum + 1;
                            readCount = readCount + 1;
                            // Progress is rows written so far over _csvLogCount across all split
                            // files, so it climbs once from 0 to 100 rather than restarting per
                            // file. Example: 25,000 rows, after 12,500 written it reports 50.
                            _wpd.ReportProgress((int)(progressNum * 100d / _csvLogCount));
                            // 1ファイルの上限件数に達したら次のファイルへ
                            if (readCount == SAVE_LIMIT_RECORD)
                            {
                                // Leaves the row loop so the current file is closed and the next
                                // one started.
                                break;
                            }
                        }
                    }
                    // ストリーム クローズ
                    sw.Close();
                    // Closing before the next iteration releases the file before the next one is
                    // opened.
                    sw.Dispose();
                    sw = null;
                }
                System.Console.WriteLine("Output log is END!");
            }



            catch (UnauthorizedAccessException ex)
            {
                // Raised when a target file cannot be opened for lack of permission.
                APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.Error, ex.Message);
                _saveError = SaveResult.AccessError;
            }
            catch (PathTooLongException ex)
            {
                // PathTooLongException derives from IOException, so this catch has to stay before
                // the IOException catch to be reached.
                APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.Error, ex.Message);
                _saveError = SaveResult.PathError;
            }
            catch (IOException ex)
            {
                // Other I/O failures while opening a file end up as IOError.
                APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.Error, ex.Message);
                _saveError = SaveResult.IOError;
            }
        }

        #region [保存ダイアログの後始末]

        // 保存ダイアログが終了した時の処理
        void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancellation without an error is the user stopping the save; any other error is
            // rethrown on the UI thread.
            if (e.Cancelled)
            {
                // Cancelled without an error means the user stopped the save.
                if (e.Error == null) // ユーザーによるキャンセルの場合
                {
                    // 保存を中止したことをユーザーに報告
                    MessageBox.Show(
                     _resourceManager.GetString("COM_MSG_TEXT_SAVE_CANCELED"),
                     _resourceManager.GetString("COM_MSG_CAPTION_SAVE_CANCELED"),
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk,
                     MessageBoxDefaultButton.Button1);
                }
                else
                {
                    throw e.Error;
                }
            }
            else
            {
                // Ok needs no message, so only the three failure results are handled.
                switch (_saveError)
                {
                    // A failed write or file open shows the save-failed message.
                    case SaveResult.IOError:
                        // 3051 保存ファイルの作成に失敗しました。再度お試しください。
                        MessageBox.Show(
                            _resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                        break;

                    // A permission failure shows the same message as an I/O failure.
                    case SaveResult.AccessError:
                        // 3051 保存ファイルの作成に失敗しました。再度お試しください。 
                        MessageBox.Show(
                            _resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                        break;

                    // A path that is too long shows the same message as the path-length check in
                    // FileOk.
                    case SaveResult.PathError:
                        // 3008 指定したパスが登録されていません
                        MessageBox.Show(
                        _resourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR"),
                        _resourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1);
                        break;
                }
            }
        }
        #endregion
        #endregion

        #region [日付フォーマッタ取得]
        // 設定された日付・時刻形式に合わせたフォーマッタを取得
        private static AsDateFormatter GetAsDateFormatter()
        {
            // Read from the registry on every call rather than from _fmt and _hmd.
            AsDateFormat dateTimeFormat = (AsDateFormat)RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("DateFormatSetting");
            int timeFormat = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("TimeFormatSetting");
            // Timeformat 0 is passed as false to the formatter and any other value as true.
            AsDateFormatter dateFormatter = timeFormat == 0 ? new AsDateFormatter(dateTimeFormat, false) : new AsDateFormatter(dateTimeFormat, true);
            // Used for both the list and the CSV rows, so both show the same date text.
            return dateFormatter;
        }
        #endregion

        #region [日付チェック]
        /// <summary>
        /// Returns true when the range is valid or not yet complete; on an invalid range it
        /// disables both buttons itself, and enabling is left to the callers.
        /// </summary>
        private bool CheckDateTime()
        {
            bool validFlag = true;

            //dtpの検索条件確定前には表示しない
            if ((cboEndTime.SelectedIndex < 0) || (cboEndMinutes.SelectedIndex < 0))
            {
                // During load the end combos have no selection at first, so the range is treated
                // as valid until both are set.
                return validFlag;
            }

            // Hour and minute come from the combo indexes, which equal their values.
            DateTime startDateTime = new DateTime(dtpStartMonth.Value.Year,
                                                  dtpStartMonth.Value.Month,
                                                  dtpStartMonth.Value.Day,
                                                  cboStartTime.SelectedIndex,
                                                  cboStartMinutes.SelectedIndex,
                                                  0);

            DateTime endDateTime = new DateTime(dtpEndMonth.Value.Year,
                                                dtpEndMonth.Value.Month,
                                                dtpEndMonth.Value.Day,
                                                cboEndTime.SelectedIndex,
                                                cboEndMinutes.SelectedIndex,
                                                0);

            //日付の大小比較
            if (DateTime.Compare(startDateTime, endDateTime) >= 0)
            {
                //ボタン非表示
                btnSearch.Enabled = false;
                // An equal start and end counts as invalid; for example 10:00 to 10:00 on the same
                // day disables both buttons.
                btnSaveTerm.Enabled = false;
                validFlag = false;
            }
            return validFlag;
        }
        #endregion

        #region　[ログ一覧の列名取得]
        // ユーザ名
        private void GetColumnString()
        {
            // Fills the header text fields read by the load handler and LogListColumn; it must run
            // before either builds columns.
            USER_COLUMN = _resourceManager.GetString("MNT_CTL_COLUMN_USER");
            // 画面名
            SCREEN_NAME_COLUMN = _resourceManager.GetString("MNT_CTL_COLUMN_SCREEN_NAME");
            // 内容
            CONTENTS_COLUMN = _resourceManager.GetString("MNT_CTL_COLUMN_CONTENTS");

            // レコーダー
            RECORDER_COLUMN = _resourceManager.GetString("MNT_CTL_COLUMN_RECORDER_ENCODER");
            // カメラ
            CAMERA_COLMN = _resourceManager.GetString("MNT_CTL_COLUMN_CAMERA");

            // 日付/時刻
            DATETIME_COLUMN = _resourceManager.GetString("MNT_CTL_COLUMN_DATETIME");
        }
        #endregion

        #region　[保存ファイル名を決定する]
        // 保存するファイル名を追加する
        private string GetSaveFileName(int logStatus)
        {
            // Example: for status 2 the name is the configured network error file name, an
            // underscore and the current time in yyyyMMddHHmmss.
            switch (logStatus)
            {
                case 0:
                    // The current time in yyyyMMddHHmmss is appended so each save gets a distinct
                    // default name.
                    return ConstantManager.Instance.GetAsString("SaveAlarmLogFileName") + "_" + DateTime.Now.ToString(SORT_DATE_FORMAT);

                case 1:
                    return ConstantManager.Instance.GetAsString("SaveDeviceErrorlogFileName") + "_" + DateTime.Now.ToString(SORT_DATE_FORMAT);

                case 2:
                    return ConstantManager.Instance.GetAsString("SaveNetworkErrorlogFileName") + "_" + DateTime.Now.ToString(SORT_DATE_FORMAT);

                case 3:
                    return ConstantManager.Instance.GetAsString("SaveSystemlogFileName") + "_" + DateTime.Now.ToString(SORT_DATE_FORMAT);

                case 4:
                    return ConstantManager.Instance.GetAsString("SaveOperationlogFileName") + "_" + DateTime.Now.ToString(SORT_DATE_FORMAT);

                // An unknown status is logged and yields an empty default file name.
                default:
                    APLog.Print("TRACE", APLog.LogLevel.Error, "MiddleItemMaintenanceASLog.GetSaveFileName() logStatus = " + logStatus);
                    // An empty default leaves the dialog name box blank.
                    return "";

            }
        }
        #endregion

        #region 不具合防止
        // 小数点判定
        private static bool IsDecimal(double dValue)
        {
            // True when the value has a fractional part, so the file count is rounded up.
            if (dValue - Math.Floor(dValue) != 0)
            {
                // 小数点があれば true
                return true;
            }
            // Whole values such as 3.0 return false, while 2.5 leaves 0.5 after Floor and returns
            // true.
            return false;
        }
        #endregion

        #endregion

        #region [コンポーネント]

        /// <summary>
        /// The control fields below are created, laid out and wired to the handlers above in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tblMain2;
        private System.Windows.Forms.Label lblLogList;
        private System.Windows.Forms.Panel pnlLogList;
        private System.Windows.Forms.Label lblDispCount;
        private System.Windows.Forms.Label lblDispCountTitle;
        private System.Windows.Forms.Label lblResultCount;
        private System.Windows.Forms.Label lblResultCountTitle;
        private System.Windows.Forms.Button btnSaveList;
        private System.Windows.Forms.ListView lvwLogList;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.TableLayoutPanel tblMain1;
        private System.Windows.Forms.Panel pnlSave;
        private System.Windows.Forms.Button btnSaveAll;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.Label lblPeriodTime;
        private System.Windows.Forms.Panel pnlTerm;
        private System.Windows.Forms.RadioButton rdoTermOff;
        private System.Windows.Forms.RadioButton rdoTermOn;
        private System.Windows.Forms.Label lblSelectingLog;
        private System.Windows.Forms.Label lblTerm;
        private System.Windows.Forms.Panel pnlLogSelect;
        private System.Windows.Forms.ComboBox cboSelectingLog;
        private System.Windows.Forms.Panel pnlPeriodTime;
        private System.Windows.Forms.Button btnSaveTerm;
        private System.Windows.Forms.ComboBox cboEndTime;
        private System.Windows.Forms.ComboBox cboStartTime;
        private System.Windows.Forms.DateTimePicker dtpEndMonth;
        private System.Windows.Forms.DateTimePicker dtpStartMonth;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.ComboBox cboEndMinutes;
        private System.Windows.Forms.ComboBox cboStartMinutes;
        private System.Windows.Forms.Label lblSlash;
        private System.Windows.Forms.SaveFileDialog saveDialog;
        private System.Windows.Forms.Label lblEndColon;
        private System.Windows.Forms.Label lblStartColon;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when Dispose is called directly, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    // Releases components added to the container, when one exists.
                    components.Dispose();
                }
                // The log information object is disposed with this control.
                _logInfo.Dispose();
            }
            // The base class releases the child controls and window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls, applies the localized resources and attaches every
        /// event handler; the hour combos stay empty here and are filled by the constructor, while
        /// each minute combo gets 60 resource items whose index is the minute, and the designer
        /// columns are replaced when the control loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemMaintenanceASLog));
            this.tblMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLogList = new System.Windows.Forms.Label();
            this.pnlLogList = new System.Windows.Forms.Panel();
            this.lblSlash = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblDispCount = new System.Windows.Forms.Label();
            this.lblDispCountTitle = new System.Windows.Forms.Label();
            this.lblResultCount = new System.Windows.Forms.Label();
            this.lblResultCountTitle = new System.Windows.Forms.Label();
            this.lvwLogList = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.btnSaveList = new System.Windows.Forms.Button();
            this.tblMain1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSave = new System.Windows.Forms.Label();
            this.lblPeriodTime = new System.Windows.Forms.Label();
            this.lblTerm = new System.Windows.Forms.Label();
            this.lblSelectingLog = new System.Windows.Forms.Label();
            this.pnlSave = new System.Windows.Forms.Panel();
            this.btnSaveTerm = new System.Windows.Forms.Button();
            this.btnSaveAll = new System.Windows.Forms.Button();
            this.pnlTerm = new System.Windows.Forms.Panel();
            this.rdoTermOff = new System.Windows.Forms.RadioButton();
            this.rdoTermOn = new System.Windows.Forms.RadioButton();
            this.pnlLogSelect = new System.Windows.Forms.Panel();
            this.cboSelectingLog = new System.Windows.Forms.ComboBox();
            this.pnlPeriodTime = new System.Windows.Forms.Panel();
            this.lblEndColon = new System.Windows.Forms.Label();
            this.lblStartColon = new System.Windows.Forms.Label();
            this.cboEndMinutes = new System.Windows.Forms.ComboBox();
            this.cboStartMinutes = new System.Windows.Forms.ComboBox();
            this.cboEndTime = new System.Windows.Forms.ComboBox();
            this.cboStartTime = new System.Windows.Forms.ComboBox();
            this.dtpEndMonth = new System.Windows.Forms.DateTimePicker();
            this.dtpStartMonth = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.saveDialog = new System.Windows.Forms.SaveFileDialog();
            this.tblMain2.SuspendLayout();
            this.pnlLogList.SuspendLayout();
            this.tblMain1.SuspendLayout();
            this.pnlSave.SuspendLayout();
            this.pnlTerm.SuspendLayout();
            this.pnlLogSelect.SuspendLayout();
            this.pnlPeriodTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain2
            // 
            this.tblMain2.AccessibleDescription = null;
            this.tblMain2.AccessibleName = null;
            resources.ApplyResources(this.tblMain2, "tblMain2");
            this.tblMain2.BackgroundImage = null;
            this.tblMain2.Controls.Add(this.lblLogList, 0, 0);
            this.tblMain2.Controls.Add(this.pnlLogList, 0, 1);
            this.tblMain2.Font = null;
            this.tblMain2.Name = "tblMain2";
            // 
            // lblLogList
            // 
            this.lblLogList.AccessibleDescription = null;
            this.lblLogList.AccessibleName = null;
            resources.ApplyResources(this.lblLogList, "lblLogList");
            this.lblLogList.AutoEllipsis = true;
            this.lblLogList.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblLogList.ForeColor = System.Drawing.Color.White;
            this.lblLogList.Name = "lblLogList";
            // 
            // pnlLogList
            // 
            this.pnlLogList.AccessibleDescription = null;
            this.pnlLogList.AccessibleName = null;
            resources.ApplyResources(this.pnlLogList, "pnlLogList");
            this.pnlLogList.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlLogList.BackgroundImage = null;
            this.pnlLogList.Controls.Add(this.lblSlash);
            this.pnlLogList.Controls.Add(this.lblMax);
            this.pnlLogList.Controls.Add(this.lblDispCount);
            this.pnlLogList.Controls.Add(this.lblDispCountTitle);
            this.pnlLogList.Controls.Add(this.lblResultCount);
            this.pnlLogList.Controls.Add(this.lblResultCountTitle);
            this.pnlLogList.Controls.Add(this.lvwLogList);
            this.pnlLogList.Font = null;
            this.pnlLogList.Name = "pnlLogList";
            // 
            // lblSlash
            // 
            this.lblSlash.AccessibleDescription = null;
            this.lblSlash.AccessibleName = null;
            resources.ApplyResources(this.lblSlash, "lblSlash");
            this.lblSlash.AutoEllipsis = true;
            this.lblSlash.ForeColor = System.Drawing.Color.Black;
            this.lblSlash.Name = "lblSlash";
            // 
            // lblMax
            // 
            this.lblMax.AccessibleDescription = null;
            this.lblMax.AccessibleName = null;
            resources.ApplyResources(this.lblMax, "lblMax");
            this.lblMax.AutoEllipsis = true;
            this.lblMax.ForeColor = System.Drawing.Color.Black;
            this.lblMax.Name = "lblMax";
            // 
            // lblDispCount
            // 
            this.lblDispCount.AccessibleDescription = null;
            this.lblDispCount.AccessibleName = null;
            resources.ApplyResources(this.lblDispCount, "lblDispCount");
            this.lblDispCount.AutoEllipsis = true;
            this.lblDispCount.ForeColor = System.Drawing.Color.Black;
            this.lblDispCount.Name = "lblDispCount";
            // 
            // lblDispCountTitle
            // 
            this.lblDispCountTitle.AccessibleDescription = null;
            this.lblDispCountTitle.AccessibleName = null;
            resources.ApplyResources(this.lblDispCountTitle, "lblDispCountTitle");
            this.lblDispCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblDispCountTitle.Name = "lblDispCountTitle";
            // 
            // lblResultCount
            // 
            this.lblResultCount.AccessibleDescription = null;
            this.lblResultCount.AccessibleName = null;
            resources.ApplyResources(this.lblResultCount, "lblResultCount");
            this.lblResultCount.AutoEllipsis = true;
            this.lblResultCount.ForeColor = System.Drawing.Color.Black;
            this.lblResultCount.Name = "lblResultCount";
            // 
            // lblResultCountTitle
            // 
            this.lblResultCountTitle.AccessibleDescription = null;
            this.lblResultCountTitle.AccessibleName = null;
            resources.ApplyResources(this.lblResultCountTitle, "lblResultCountTitle");
            this.lblResultCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblResultCountTitle.Name = "lblResultCountTitle";
            // 
            // lvwLogList
            // 
            this.lvwLogList.AccessibleDescription = null;
            this.lvwLogList.AccessibleName = null;
            resources.ApplyResources(this.lvwLogList, "lvwLogList");
            this.lvwLogList.BackgroundImage = null;
            this.lvwLogList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader12,
            this.columnHeader11,
            this.columnHeader13,
            this.columnHeader14});
            this.lvwLogList.FullRowSelect = true;
            this.lvwLogList.Name = "lvwLogList";
            this.lvwLogList.UseCompatibleStateImageBehavior = false;
            this.lvwLogList.View = System.Windows.Forms.View.Details;
            this.lvwLogList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwLogList_ColumnClick);
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // btnSaveList
            // 
            this.btnSaveList.AccessibleDescription = null;
            this.btnSaveList.AccessibleName = null;
            resources.ApplyResources(this.btnSaveList, "btnSaveList");
            this.btnSaveList.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveList.BackgroundImage = null;
            this.btnSaveList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveList.Name = "btnSaveList";
            this.btnSaveList.UseVisualStyleBackColor = false;
            this.btnSaveList.Click += new System.EventHandler(this.btnSaveList_Click);
            // 
            // tblMain1
            // 
            this.tblMain1.AccessibleDescription = null;
            this.tblMain1.AccessibleName = null;
            resources.ApplyResources(this.tblMain1, "tblMain1");
            this.tblMain1.BackgroundImage = null;
            this.tblMain1.Controls.Add(this.lblSave, 0, 3);
            this.tblMain1.Controls.Add(this.lblPeriodTime, 0, 2);
            this.tblMain1.Controls.Add(this.lblTerm, 0, 1);
            this.tblMain1.Controls.Add(this.lblSelectingLog, 0, 0);
            this.tblMain1.Controls.Add(this.pnlSave, 1, 3);
            this.tblMain1.Controls.Add(this.pnlTerm, 1, 1);
            this.tblMain1.Controls.Add(this.pnlLogSelect, 1, 0);
            this.tblMain1.Controls.Add(this.pnlPeriodTime, 1, 2);
            this.tblMain1.Font = null;
            this.tblMain1.Name = "tblMain1";
            // 
            // lblSave
            // 
            this.lblSave.AccessibleDescription = null;
            this.lblSave.AccessibleName = null;
            resources.ApplyResources(this.lblSave, "lblSave");
            this.lblSave.AutoEllipsis = true;
            this.lblSave.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblSave.ForeColor = System.Drawing.Color.White;
            this.lblSave.Name = "lblSave";
            // 
            // lblPeriodTime
            // 
            this.lblPeriodTime.AccessibleDescription = null;
            this.lblPeriodTime.AccessibleName = null;
            resources.ApplyResources(this.lblPeriodTime, "lblPeriodTime");
            this.lblPeriodTime.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblPeriodTime.ForeColor = System.Drawing.Color.White;
            this.lblPeriodTime.Name = "lblPeriodTime";
            // 
            // lblTerm
            // 
            this.lblTerm.AccessibleDescription = null;
            this.lblTerm.AccessibleName = null;
            resources.ApplyResources(this.lblTerm, "lblTerm");
            this.lblTerm.AutoEllipsis = true;
            this.lblTerm.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblTerm.ForeColor = System.Drawing.Color.White;
            this.lblTerm.Name = "lblTerm";
            // 
            // lblSelectingLog
            // 
            this.lblSelectingLog.AccessibleDescription = null;
            this.lblSelectingLog.AccessibleName = null;
            resources.ApplyResources(this.lblSelectingLog, "lblSelectingLog");
            this.lblSelectingLog.AutoEllipsis = true;
            this.lblSelectingLog.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblSelectingLog.ForeColor = System.Drawing.Color.White;
            this.lblSelectingLog.Name = "lblSelectingLog";
            // 
            // pnlSave
            // 
            this.pnlSave.AccessibleDescription = null;
            this.pnlSave.AccessibleName = null;
            resources.ApplyResources(this.pnlSave, "pnlSave");
            this.pnlSave.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlSave.BackgroundImage = null;
            this.pnlSave.Controls.Add(this.btnSaveTerm);
            this.pnlSave.Controls.Add(this.btnSaveAll);
            this.pnlSave.Controls.Add(this.btnSaveList);
            this.pnlSave.Font = null;
            this.pnlSave.Name = "pnlSave";
            // 
            // btnSaveTerm
            // 
            this.btnSaveTerm.AccessibleDescription = null;
            this.btnSaveTerm.AccessibleName = null;
            resources.ApplyResources(this.btnSaveTerm, "btnSaveTerm");
            this.btnSaveTerm.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveTerm.BackgroundImage = null;
            this.btnSaveTerm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveTerm.Name = "btnSaveTerm";
            this.btnSaveTerm.UseVisualStyleBackColor = false;
            this.btnSaveTerm.Click += new System.EventHandler(this.btnSaveTerm_Click);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.AccessibleDescription = null;
            this.btnSaveAll.AccessibleName = null;
            resources.ApplyResources(this.btnSaveAll, "btnSaveAll");
            this.btnSaveAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveAll.BackgroundImage = null;
            this.btnSaveAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.UseVisualStyleBackColor = false;
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // pnlTerm
            // 
            this.pnlTerm.AccessibleDescription = null;
            this.pnlTerm.AccessibleName = null;
            resources.ApplyResources(this.pnlTerm, "pnlTerm");
            this.pnlTerm.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlTerm.BackgroundImage = null;
            this.pnlTerm.Controls.Add(this.rdoTermOff);
            this.pnlTerm.Controls.Add(this.rdoTermOn);
            this.pnlTerm.Font = null;
            this.pnlTerm.Name = "pnlTerm";
            // 
            // rdoTermOff
            // 
            this.rdoTermOff.AccessibleDescription = null;
            this.rdoTermOff.AccessibleName = null;
            resources.ApplyResources(this.rdoTermOff, "rdoTermOff");
            this.rdoTermOff.BackgroundImage = null;
            this.rdoTermOff.Checked = true;
            this.rdoTermOff.ForeColor = System.Drawing.Color.Black;
            this.rdoTermOff.Name = "rdoTermOff";
            this.rdoTermOff.TabStop = true;
            this.rdoTermOff.UseVisualStyleBackColor = true;
            this.rdoTermOff.CheckedChanged += new System.EventHandler(this.rdoTermOff_CheckedChanged);
            // 
            // rdoTermOn
            // 
            this.rdoTermOn.AccessibleDescription = null;
            this.rdoTermOn.AccessibleName = null;
            resources.ApplyResources(this.rdoTermOn, "rdoTermOn");
            this.rdoTermOn.BackgroundImage = null;
            this.rdoTermOn.ForeColor = System.Drawing.Color.Black;
            this.rdoTermOn.Name = "rdoTermOn";
            this.rdoTermOn.UseVisualStyleBackColor = true;
            this.rdoTermOn.CheckedChanged += new System.EventHandler(this.rdoTermOn_CheckedChanged);
            // 
            // pnlLogSelect
            // 
            this.pnlLogSelect.AccessibleDescription = null;
            this.pnlLogSelect.AccessibleName = null;
            resources.ApplyResources(this.pnlLogSelect, "pnlLogSelect");
            this.pnlLogSelect.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlLogSelect.BackgroundImage = null;
            this.pnlLogSelect.Controls.Add(this.cboSelectingLog);
            this.pnlLogSelect.Font = null;
            this.pnlLogSelect.Name = "pnlLogSelect";
            // 
            // cboSelectingLog
            // 
            this.cboSelectingLog.AccessibleDescription = null;
            this.cboSelectingLog.AccessibleName = null;
            resources.ApplyResources(this.cboSelectingLog, "cboSelectingLog");
            this.cboSelectingLog.BackgroundImage = null;
            this.cboSelectingLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectingLog.FormattingEnabled = true;
            this.cboSelectingLog.Name = "cboSelectingLog";
            this.cboSelectingLog.SelectedIndexChanged += new System.EventHandler(this.cboSelectingLog_SelectedIndexChanged);
            // 
            // pnlPeriodTime
            // 
            this.pnlPeriodTime.AccessibleDescription = null;
            this.pnlPeriodTime.AccessibleName = null;
            resources.ApplyResources(this.pnlPeriodTime, "pnlPeriodTime");
            this.pnlPeriodTime.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlPeriodTime.BackgroundImage = null;
            this.pnlPeriodTime.Controls.Add(this.lblEndColon);
            this.pnlPeriodTime.Controls.Add(this.lblStartColon);
            this.pnlPeriodTime.Controls.Add(this.cboEndMinutes);
            this.pnlPeriodTime.Controls.Add(this.cboStartMinutes);
            this.pnlPeriodTime.Controls.Add(this.cboEndTime);
            this.pnlPeriodTime.Controls.Add(this.cboStartTime);
            this.pnlPeriodTime.Controls.Add(this.dtpEndMonth);
            this.pnlPeriodTime.Controls.Add(this.dtpStartMonth);
            this.pnlPeriodTime.Controls.Add(this.btnSearch);
            this.pnlPeriodTime.Controls.Add(this.lblEndDate);
            this.pnlPeriodTime.Controls.Add(this.lblStartDate);
            this.pnlPeriodTime.Font = null;
            this.pnlPeriodTime.Name = "pnlPeriodTime";
            // 
            // lblEndColon
            // 
            this.lblEndColon.AccessibleDescription = null;
            this.lblEndColon.AccessibleName = null;
            resources.ApplyResources(this.lblEndColon, "lblEndColon");
            this.lblEndColon.AutoEllipsis = true;
            this.lblEndColon.Name = "lblEndColon";
            // 
            // lblStartColon
            // 
            this.lblStartColon.AccessibleDescription = null;
            this.lblStartColon.AccessibleName = null;
            resources.ApplyResources(this.lblStartColon, "lblStartColon");
            this.lblStartColon.AutoEllipsis = true;
            this.lblStartColon.Name = "lblStartColon";
            // 
            // cboEndMinutes
            // 
            this.cboEndMinutes.AccessibleDescription = null;
            this.cboEndMinutes.AccessibleName = null;
            resources.ApplyResources(this.cboEndMinutes, "cboEndMinutes");
            this.cboEndMinutes.BackgroundImage = null;
            this.cboEndMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEndMinutes.FormattingEnabled = true;
            this.cboEndMinutes.Items.AddRange(new object[] {
            resources.GetString("cboEndMinutes.Items"),
            resources.GetString("cboEndMinutes.Items1"),
            resources.GetString("cboEndMinutes.Items2"),
            resources.GetString("cboEndMinutes.Items3"),
            resources.GetString("cboEndMinutes.Items4"),
            resources.GetString("cboEndMinutes.Items5"),
            resources.GetString("cboEndMinutes.Items6"),
            resources.GetString("cboEndMinutes.Items7"),
            resources.GetString("cboEndMinutes.Items8"),
            resources.GetString("cboEndMinutes.Items9"),
            resources.GetString("cboEndMinutes.Items10"),
            resources.GetString("cboEndMinutes.Items11"),
            resources.GetString("cboEndMinutes.Items12"),
            resources.GetString("cboEndMinutes.Items13"),
            resources.GetString("cboEndMinutes.Items14"),
            resources.GetString("cboEndMinutes.Items15"),
            resources.GetString("cboEndMinutes.Items16"),
            resources.GetString("cboEndMinutes.Items17"),
            resources.GetString("cboEndMinutes.Items18"),
            resources.GetString("cboEndMinutes.Items19"),
            resources.GetString("cboEndMinutes.Items20"),
            resources.GetString("cboEndMinutes.Items21"),
            resources.GetString("cboEndMinutes.Items22"),
            resources.GetString("cboEndMinutes.Items23"),
            resources.GetString("cboEndMinutes.Items24"),
            resources.GetString("cboEndMinutes.Items25"),
            resources.GetString("cboEndMinutes.Items26"),
            resources.GetString("cboEndMinutes.Items27"),
            resources.GetString("cboEndMinutes.Items28"),
            resources.GetString("cboEndMinutes.Items29"),
            resources.GetString("cboEndMinutes.Items30"),
            resources.GetString("cboEndMinutes.Items31"),
            resources.GetString("cboEndMinutes.Items32"),
            resources.GetString("cboEndMinutes.Items33"),
            resources.GetString("cboEndMinutes.Items34"),
            resources.GetString("cboEndMinutes.Items35"),
            resources.GetString("cboEndMinutes.Items36"),
            resources.GetString("cboEndMinutes.Items37"),
            resources.GetString("cboEndMinutes.Items38"),
            resources.GetString("cboEndMinutes.Items39"),
            resources.GetString("cboEndMinutes.Items40"),
            resources.GetString("cboEndMinutes.Items41"),
            resources.GetString("cboEndMinutes.Items42"),
            resources.GetString("cboEndMinutes.Items43"),
            resources.GetString("cboEndMinutes.Items44"),
            resources.GetString("cboEndMinutes.Items45"),
            resources.GetString("cboEndMinutes.Items46"),
            resources.GetString("cboEndMinutes.Items47"),
            resources.GetString("cboEndMinutes.Items48"),
            resources.GetString("cboEndMinutes.Items49"),
            resources.GetString("cboEndMinutes.Items50"),
            resources.GetString("cboEndMinutes.Items51"),
            resources.GetString("cboEndMinutes.Items52"),
            resources.GetString("cboEndMinutes.Items53"),
            resources.GetString("cboEndMinutes.Items54"),
            resources.GetString("cboEndMinutes.Items55"),
            resources.GetString("cboEndMinutes.Items56"),
            resources.GetString("cboEndMinutes.Items57"),
            resources.GetString("cboEndMinutes.Items58"),
            resources.GetString("cboEndMinutes.Items59")});
            this.cboEndMinutes.Name = "cboEndMinutes";
            this.cboEndMinutes.SelectedIndexChanged += new System.EventHandler(this.cboEndMinutes_SelectedIndexChanged);
            // 
            // cboStartMinutes
            // 
            this.cboStartMinutes.AccessibleDescription = null;
            this.cboStartMinutes.AccessibleName = null;
            resources.ApplyResources(this.cboStartMinutes, "cboStartMinutes");
            this.cboStartMinutes.BackgroundImage = null;
            this.cboStartMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartMinutes.FormattingEnabled = true;
            this.cboStartMinutes.Items.AddRange(new object[] {
            resources.GetString("cboStartMinutes.Items"),
            resources.GetString("cboStartMinutes.Items1"),
            resources.GetString("cboStartMinutes.Items2"),
            resources.GetString("cboStartMinutes.Items3"),
            resources.GetString("cboStartMinutes.Items4"),
            resources.GetString("cboStartMinutes.Items5"),
            resources.GetString("cboStartMinutes.Items6"),
            resources.GetString("cboStartMinutes.Items7"),
            resources.GetString("cboStartMinutes.Items8"),
            resources.GetString("cboStartMinutes.Items9"),
            resources.GetString("cboStartMinutes.Items10"),
            resources.GetString("cboStartMinutes.Items11"),
            resources.GetString("cboStartMinutes.Items12"),
            resources.GetString("cboStartMinutes.Items13"),
            resources.GetString("cboStartMinutes.Items14"),
            resources.GetString("cboStartMinutes.Items15"),
            resources.GetString("cboStartMinutes.Items16"),
            resources.GetString("cboStartMinutes.Items17"),
            resources.GetString("cboStartMinutes.Items18"),
            resources.GetString("cboStartMinutes.Items19"),
            resources.GetString("cboStartMinutes.Items20"),
            resources.GetString("cboStartMinutes.Items21"),
            resources.GetString("cboStartMinutes.Items22"),
            resources.GetString("cboStartMinutes.Items23"),
            resources.GetString("cboStartMinutes.Items24"),
            resources.GetString("cboStartMinutes.Items25"),
            resources.GetString("cboStartMinutes.Items26"),
            resources.GetString("cboStartMinutes.Items27"),
            resources.GetString("cboStartMinutes.Items28"),
            resources.GetString("cboStartMinutes.Items29"),
            resources.GetString("cboStartMinutes.Items30"),
            resources.GetString("cboStartMinutes.Items31"),
            resources.GetString("cboStartMinutes.Items32"),
            resources.GetString("cboStartMinutes.Items33"),
            resources.GetString("cboStartMinutes.Items34"),
            resources.GetString("cboStartMinutes.Items35"),
            resources.GetString("cboStartMinutes.Items36"),
            resources.GetString("cboStartMinutes.Items37"),
            resources.GetString("cboStartMinutes.Items38"),
            resources.GetString("cboStartMinutes.Items39"),
            resources.GetString("cboStartMinutes.Items40"),
            resources.GetString("cboStartMinutes.Items41"),
            resources.GetString("cboStartMinutes.Items42"),
            resources.GetString("cboStartMinutes.Items43"),
            resources.GetString("cboStartMinutes.Items44"),
            resources.GetString("cboStartMinutes.Items45"),
            resources.GetString("cboStartMinutes.Items46"),
            resources.GetString("cboStartMinutes.Items47"),
            resources.GetString("cboStartMinutes.Items48"),
            resources.GetString("cboStartMinutes.Items49"),
            resources.GetString("cboStartMinutes.Items50"),
            resources.GetString("cboStartMinutes.Items51"),
            resources.GetString("cboStartMinutes.Items52"),
            resources.GetString("cboStartMinutes.Items53"),
            resources.GetString("cboStartMinutes.Items54"),
            resources.GetString("cboStartMinutes.Items55"),
            resources.GetString("cboStartMinutes.Items56"),
            resources.GetString("cboStartMinutes.Items57"),
            resources.GetString("cboStartMinutes.Items58"),
            resources.GetString("cboStartMinutes.Items59")});
            this.cboStartMinutes.Name = "cboStartMinutes";
            this.cboStartMinutes.SelectedIndexChanged += new System.EventHandler(this.cboStartMinutes_SelectedIndexChanged);
            // 
            // cboEndTime
            // 
            this.cboEndTime.AccessibleDescription = null;
            this.cboEndTime.AccessibleName = null;
            resources.ApplyResources(this.cboEndTime, "cboEndTime");
            this.cboEndTime.BackgroundImage = null;
            this.cboEndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEndTime.FormattingEnabled = true;
            this.cboEndTime.Name = "cboEndTime";
            this.cboEndTime.SelectedIndexChanged += new System.EventHandler(this.cboEndTime_SelectedIndexChanged);
            // 
            // cboStartTime
            // 
            this.cboStartTime.AccessibleDescription = null;
            this.cboStartTime.AccessibleName = null;
            resources.ApplyResources(this.cboStartTime, "cboStartTime");
            this.cboStartTime.BackgroundImage = null;
            this.cboStartTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartTime.FormattingEnabled = true;
            this.cboStartTime.Name = "cboStartTime";
            this.cboStartTime.SelectedIndexChanged += new System.EventHandler(this.cboStartTime_SelectedIndexChanged);
            // 
            // dtpEndMonth
            // 
            this.dtpEndMonth.AccessibleDescription = null;
            this.dtpEndMonth.AccessibleName = null;
            resources.ApplyResources(this.dtpEndMonth, "dtpEndMonth");
            this.dtpEndMonth.BackgroundImage = null;
            this.dtpEndMonth.CalendarFont = null;
            this.dtpEndMonth.CalendarTitleBackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.dtpEndMonth.CustomFormat = null;
            this.dtpEndMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndMonth.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dtpEndMonth.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpEndMonth.Name = "dtpEndMonth";
            this.dtpEndMonth.ValueChanged += new System.EventHandler(this.dtpEndMonth_ValueChanged);
            // 
            // dtpStartMonth
            // 
            this.dtpStartMonth.AccessibleDescription = null;
            this.dtpStartMonth.AccessibleName = null;
            resources.ApplyResources(this.dtpStartMonth, "dtpStartMonth");
            this.dtpStartMonth.BackgroundImage = null;
            this.dtpStartMonth.CalendarFont = null;
            this.dtpStartMonth.CalendarTitleBackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.dtpStartMonth.CustomFormat = null;
            this.dtpStartMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartMonth.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dtpStartMonth.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpStartMonth.Name = "dtpStartMonth";
            this.dtpStartMonth.ValueChanged += new System.EventHandler(this.dtpStartMonth_ValueChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = null;
            this.btnSearch.AccessibleName = null;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.BackgroundImage = null;
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AccessibleDescription = null;
            this.lblEndDate.AccessibleName = null;
            resources.ApplyResources(this.lblEndDate, "lblEndDate");
            this.lblEndDate.ForeColor = System.Drawing.Color.Black;
            this.lblEndDate.Name = "lblEndDate";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AccessibleDescription = null;
            this.lblStartDate.AccessibleName = null;
            resources.ApplyResources(this.lblStartDate, "lblStartDate");
            this.lblStartDate.ForeColor = System.Drawing.Color.Black;
            this.lblStartDate.Name = "lblStartDate";
            // 
            // saveDialog
            // 
            resources.ApplyResources(this.saveDialog, "saveDialog");
            this.saveDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveDialog_FileOk);
            // 
            // MiddleItemMaintenanceASLog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.BackgroundImage = null;
            this.Controls.Add(this.tblMain2);
            this.Controls.Add(this.tblMain1);
            this.Name = "MiddleItemMaintenanceASLog";
            this.Load += new System.EventHandler(this.MiddleItemMaintenanceASLog_Load);
            this.tblMain2.ResumeLayout(false);
            this.pnlLogList.ResumeLayout(false);
            this.pnlLogList.PerformLayout();
            this.tblMain1.ResumeLayout(false);
            this.tblMain1.PerformLayout();
            this.pnlSave.ResumeLayout(false);
            this.pnlTerm.ResumeLayout(false);
            this.pnlTerm.PerformLayout();
            this.pnlLogSelect.ResumeLayout(false);
            this.pnlPeriodTime.ResumeLayout(false);
            this.pnlPeriodTime.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
