/*
 * Shows the controller groups loaded from the remote database in a grid, and lets the user give
 * each group a number, validate those numbers, export them to CSV, and write them back to the
 * database. The constructor fills the grid through InitializeSetting and GetGroupNumberInfoList.
 * Each row is a ControllerGroupListViewModel that keeps its source model in GroupData. Cell edits
 * pass through SetErrorColor, which sets the IsNotEdit error flag that both the grid and
 * GroupNumNaturalComparer read. ErrorCheck must pass before export or database update. Export
 * builds the CSV lines on the UI thread, then writes them through a BackgroundWorker whose
 * handlers share _saveFileName, _csvData, _csvGroupCount, _saveError and _progress.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// ControllerInnerGroupNumber.xaml の相互作用ロジック
    /// </summary>
    public partial class ControllerInnerGroupNumber : UserControl
    {
        #region ProPerty

        /// <summary>
        /// Backing list for the grid. InitializeSetting binds its default collection view as the
        /// grid's DataContext, and the Sorting handler looks up the same view by this instance, so
        /// the field must keep pointing to the same collection after initialization.
        /// </summary>
        private Collection<ControllerGroupListViewModel> _groupList;

        // CSVのグループ件数
        private int _csvGroupCount = 0;
        // CSV出力内容
        private Collection<StringBuilder> _csvData;
        // 保存ファイル名
        private string _saveFileName;
        /// <summary>
        /// Outcome of the last file write. DoWork sets it on the worker thread, resetting it to Ok
        /// first, and _wpd_RunWorkerCompleted reads it on the UI thread to choose the message.
        /// </summary>
        private SaveResult _saveError;

        #endregion _ProPerty

        #region Field

        // 制御グループ一覧格納用
        private Collection<ControllerGroupNumberSettingModel> _colCuOperationGroupList = new Collection<ControllerGroupNumberSettingModel>();

        // CSVのグループ情報格納用Collection
        private Collection<ControllerGroupNumberSettingModel> _csvCuOperationGroupData = new Collection<ControllerGroupNumberSettingModel>();
        /// <summary>
        /// One dialog instance is reused for every export. Filter, extension and overwrite prompt
        /// are set once in InitializesSveGroupDialog, while file name, folder and title are set
        /// again before each ShowDialog.
        /// </summary>
        private Microsoft.Win32.SaveFileDialog _saveGroupDialog = new Microsoft.Win32.SaveFileDialog();

        // SaveFileDialogの初期ディレクトリ
        private string _controlerGroupNumberSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// <summary>
        /// Filled from the ConstantManager key "SaveGroupNumberFileName" in InitializeSetting and
        /// offered as the file name each time the dialog opens.
        /// </summary>
        private string _defaultSaveFileName;

        /// <summary>
        /// Save-dialog filter in the "label|pattern" form, so only .csv files are listed.
        /// </summary>
        private const string DIALOG_FILTER_STRING = "csv files (*.csv)|*.csv";
        /// <summary>
        /// First value handed out by the auto-number button, so rows are numbered from 1 upward.
        /// </summary>
        private const int MINI_NUMBER = 1;
        private const int MAX_NUMBER = 99999;
        /// <summary>
        /// MINI_LENGTH and MAX_LENGTH are passed as the length bounds to CheckCuOperationNumber in
        /// both SetErrorColor and ErrorCheck.
        /// </summary>
        private const int MAX_LENGTH = 5;
        private const int MINI_LENGTH = 1;
        /// <summary>
        /// A new progress dialog and a new worker are created for each export, and the worker
        /// handlers reach them through these fields.
        /// </summary>
        private ProgressSetting _progress;
        private BackgroundWorker _bw;

        #endregion Field

        #region Constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        public ControllerInnerGroupNumber()
        {
            // Must run before InitializeSetting, which uses GroupNumDataGrid and EditBtnStackPanel
            // declared in the XAML.
            this.InitializeComponent();
            // このクラスの初期化。
            this.InitializeSetting();
            UserDataModel user = null;
            // The user record for the logged-on user's sequence number comes back through the ref
            // parameter.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);

            // Any AdminFlag other than 1 disables the set button here, while
            // btnSetGroupNumber_Click separately rejects AdminFlag 0.
            if (user.AdminFlag != 1)
            {
                this.btnSetGroupNumber.IsEnabled = false;
            }



        }

        #endregion Constructor

        #region Methods

        #region EventHandler

        /// <summary>
        /// データグリッドの入力Cell情報編集終了時イベント
        /// </summary>
        /// <param name="sender">対象となるDataGrid情報.</param>
        /// <param name="e">イベント発生時のparam</param>
        private void GroupNumDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The editing element is the text box of the cell being committed, and its text is the
            // user's raw input.
            TextBox editingTextBox = e.EditingElement as TextBox;


            // Empty text skips every update and check below.
            if (!string.IsNullOrEmpty(editingTextBox.Text))
            {
                string editValue = editingTextBox.Text;
                // 先頭の余分な「０」を消す
                editValue = editValue.TrimStart(new char[] { '0' });

                // データグリッドから編集中のレコードを取得する
                ControllerGroupListViewModel editItem = e.Row.Item as ControllerGroupListViewModel; // 取得したレコードをItem情報としてセットする。

                // The display text is updated before validation, so rejected input stays visible
                // in the row that SetErrorColor flags.
                editItem.DispGroupNum = editValue;

                // エラーチェック
                if (!SetErrorColor(editValue, editItem))
                {
                    // After a rejection GroupNum keeps its previous value while DispGroupNum holds
                    // the bad text. ErrorCheck reads DispGroupNum, so export and database update
                    // stay blocked until the value is corrected.
                    MessageBox.Show(SettingMessageResource.CON_GRO_MSG_NUMBER_ERROR, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
                    return;
                }

                // Zero length only happens when the input was all zeros.
                if (editValue.Length > 0)
                {
                    // Reached only after validation passed, so the text is a checked number
                    // string.
                    editItem.GroupNum = Convert.ToInt32(editValue);
                }
            }
        }

        /// <summary>
        /// データグリッド内のデータ表示順序(ソート)時のイベント
        /// </summary>
        /// <param name="sender">対象とるDataGrid</param>
        /// <param name="e">イベント発生時のparam</param>
        private void GroupNumDataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            DataGridColumn column = e.Column;
            // This is the view bound as the grid's DataContext in InitializeSetting, so a comparer
            // set here reorders the visible rows.
            ListCollectionView collectionView = CollectionViewSource.GetDefaultView(_groupList) as ListCollectionView;

            if (column.SortMemberPath == "DispGroupNum")
            {
                // Marking the event handled stops the DataGrid's own sort for this column so the
                // custom comparer is used instead.
                e.Handled = true;

                // A column with no current direction starts descending; after that each click
                // flips the direction (Ascending→Descending, Descending→Ascending).
                ListSortDirection direction = ListSortDirection.Descending;

                if (column.SortDirection != null)
                {
                    direction = (column.SortDirection == ListSortDirection.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
                }

                // Setting the direction on the column keeps the header's sort arrow in step with
                // the comparer.
                column.SortDirection = direction;

                // On a ListCollectionView, assigning CustomSort clears the SortDescriptions, so
                // the initial three-key sort is replaced.
                collectionView.CustomSort = new GroupNumNaturalComparer(direction);
            }
            else
            {
                // Removing the comparer lets the DataGrid's default sort for other columns take
                // effect, since the event is left unhandled.
                collectionView.CustomSort = null;
            }
        }

        /// <summary>
        /// 自動採番ボタンクリック時のイベント.
        /// </summary>
        /// <param name="sender">対象とるButton情報情報.</param>
        /// <param name="e">イベント発生時のparam</param>
        private void btnAutoGroupNumber_Click(object sender, RoutedEventArgs e)
        {
            // 「保存されていないデータは消えます。」メッセージを表示する
            if (MessageBox.Show(SettingMessageResource.CON_GRO_MSG_GIVING, SettingMessageResource.CON_GRO_MSG_GIVING_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.OK, MessageBoxOptions.None) == MessageBoxResult.OK)
            {
                //自動採番を付け直す。
                int autoNumber = MINI_NUMBER;
                // Items follows the current view order, so numbering matches what is on screen.
                // Three visible rows get 1, 2 and 3 from top to bottom, and every error flag is
                // cleared.
                foreach (ControllerGroupListViewModel item in GroupNumDataGrid.Items)
                {
                    item.GroupNum = autoNumber;
                    item.DispGroupNum = autoNumber.ToString("d");
                    item.IsNotEdit = false;
                    autoNumber++;
                }
            }
        }

        /// <summary>
        /// 全解除ボタンクリック時のイベント.
        /// </summary>
        /// <param name="sender">対象とるButton情報情報.</param>
        /// <param name="e">イベント発生時のparam</param>
        private void btnAllClearGroupNumberList_Click(object sender, RoutedEventArgs e)
        {
            foreach (ControllerGroupListViewModel item in GroupNumDataGrid.Items)
            {
                // 0 with blank display text is how GetGroupNumberInfoList shows a group that has
                // no number.
                item.GroupNum = 0;
                item.DispGroupNum = string.Empty;
                item.IsNotEdit = false;
            }
        }

        /// <summary>
        /// CSV出力ボタンクリック時のイベント.
        /// </summary>
        /// <param name="sender">対象とるButton情報情報.</param>
        /// <param name="e">イベント発生時のparam</param>
        private void btnSaveGroupNumberList_Click(object sender, RoutedEventArgs e)
        {
            // Export runs only after the numbers pass ErrorCheck and the user confirms a file in
            // the dialog.
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerInnerGroupNumber.btnSaveGroupNumberList_Click()");

            // エラーチェック
            if (!this.ErrorCheck())
            {
                MessageBox.Show(SettingMessageResource.CON_GRO_MSG_NUMBER_ERROR, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }

            if (this._csvCuOperationGroupData != null)
            {
                this._csvCuOperationGroupData.Clear();
            }

            this._csvGroupCount = 0;

            this._saveGroupDialog.FileName = this._defaultSaveFileName;
            this._saveGroupDialog.InitialDirectory = this._controlerGroupNumberSaveDialogDirectory;
            this._saveGroupDialog.Title = SettingMessageResource.COM_MSG_CAPTION_SAVE;

            // ShowDialog returns true only when the user confirms a file name.
            if (this._saveGroupDialog.ShowDialog() == true)
            {
                // CSVDataの処理UIの内容をCollectionに格納する。
                this._csvData = this.CreateCsvCollection();

                this._saveFileName = _saveGroupDialog.FileName;

                using (_bw = new BackgroundWorker())
                {
                    _bw.WorkerReportsProgress = true;
                    _bw.WorkerSupportsCancellation = true;
                    // All handlers are attached before RunWorkerAsync so no progress or completion
                    // event is missed.
                    _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                    _bw.ProgressChanged += new ProgressChangedEventHandler(_wpd_ProgressChanged);

                    _bw.DoWork += new DoWorkEventHandler(_wpd_DoWork);
                    _progress = new ProgressSetting();
                    // ダイアログを表示する
                    Window window = Window.GetWindow(this);
                    // The progress dialog is opened before the worker starts;
                    // _wpd_RunWorkerCompleted closes it.
                    _progress.ShowProgressBar(window, SettingMessageResource.CON_GROUP_PROGRESS_SAVING_DATA);

                    // RunWorkerAsync returns at once; the write continues on a worker thread, and
                    // results come back through the completed handler.
                    _bw.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// グループ設定ボタンクリック時のイベント.
        /// </summary>
        /// <param name="sender">対象とるButton情報情報.</param>
        /// <param name="e">イベント発生時のparam</param>
        private void btnSetGroupNumber_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerInnerGroupNumber.btnSetGroupNumber_Click()");

            UserDataModel user = null;
            //ユーザー情報を取得する関数を実行
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);

            //権限チェック
            if (user.AdminFlag == 0)
            {
                //******追加メッセージ確認処理　START
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, System.Windows.MessageBoxButton.OK,
                      System.Windows.MessageBoxImage.Asterisk, System.Windows.MessageBoxResult.OK, System.Windows.MessageBoxOptions.None);
                //******追加メッセージ確認処理　END
                return;
            }

            // Runs the same duplicate and format check as export, across all rows rather than only
            // the edited one.
            if (!this.ErrorCheck())
            {
                MessageBox.Show(SettingMessageResource.CON_GRO_MSG_NUMBER_ERROR, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }

            // 各設定情報をCollectionに格納する。
            Collection<ControllerGroupNumberSettingModel> groupList = new Collection<ControllerGroupNumberSettingModel>();
            ControllerGroupNumberSettingModel groupInfo;


            foreach (ControllerGroupListViewModel item in GroupNumDataGrid.Items)
            {
                groupInfo = new ControllerGroupNumberSettingModel();
                // The row's own GroupData model is used, so the new ControllerGroupId is written
                // onto the model object loaded from the database.
                groupInfo = item.GroupData;

                // Rows with a blank number are left out of the update list, so only numbered
                // groups are sent.
                if (item.DispGroupNum.Length > 0)
                {
                    // Example: display text "12" sets ControllerGroupId to 12.
                    groupInfo.ControllerGroupId = Convert.ToInt32(item.DispGroupNum);
                    groupList.Add(groupInfo);
                }
            }

            // データベース更新を行う。
            ASDBRemoteObjectManager.Instance.ASDB.UpdateControllerGroup(groupList);

            // Tells other settings views that controller settings changed, after the database
            // update call.
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Controller);
        }
        #endregion EventHandler

        #region method

        /// <summary>
        /// 制御No一覧画面_初期化.
        /// </summary>
        private void InitializeSetting()
        {
            this._groupList = new Collection<ControllerGroupListViewModel>();
            ICollectionView view = CollectionViewSource.GetDefaultView(this._groupList);
            // The grid binds to the default view rather than to the collection directly, so
            // sorting on that view shows in the grid.
            this.GroupNumDataGrid.DataContext = view;

            // Rows are loaded before the sort keys are added, so the first display is already
            // sorted.
            this.GetGroupNumberInfoList();

            // 初期ソートを行う
            view.SortDescriptions.Add(new SortDescription("GroupNum", ListSortDirection.Ascending));
            view.SortDescriptions.Add(new SortDescription("GroupName", ListSortDirection.Ascending));
            view.SortDescriptions.Add(new SortDescription("GroupID", ListSortDirection.Ascending));

            // グループ設定データがない場合は、操作ボタンを入力不可にする。
            if (this.GroupNumDataGrid.Items.Count == 0)
            {
                // With no rows there is nothing to number, clear or export, so the whole button
                // panel is disabled.
                this.EditBtnStackPanel.IsEnabled = false;
            }

            // デフォルトファイル名を取得する。
            this._defaultSaveFileName = ConstantManager.Instance.GetAsString("SaveGroupNumberFileName");

            // SaveFileDialogの初期化
            this.InitializesSveGroupDialog();
        }

        /// <summary>
        /// 制御グループ情報の取得.
        /// </summary>
        private void GetGroupNumberInfoList()
        {
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerInnerGroupNumber.GetGroupNumberInfoList()");

            // 表示に必要な情報を取得する
            if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerGroup(ref this._colCuOperationGroupList) == 0)
            {
                this._groupList.Clear();

                foreach (ControllerGroupNumberSettingModel groupData in this._colCuOperationGroupList)
                {
                    bool addFlag = false;

                    // The group's ScreenCount is turned into a screen count by LayoutAssistant;
                    // only that result is compared below.
                    int screenCount = LayoutAssistant.GetScreenCount(groupData.ScreenCount);

                    // Without the Matrix option only groups of up to 16 screens are listed; a
                    // group that comes out at 25 screens would be hidden. With the option every
                    // group is listed.
                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Matrix))
                    {
                        if (screenCount <= 16)
                        {
                            addFlag = true;
                        }
                    }
                    else
                    {
                        addFlag = true;
                    }

                    if (addFlag)
                    {
                        int groupNumber = groupData.ControllerGroupId;
                        string dispGroupNumber = string.Empty;

                        // ControllerGroupId 0 means no number, so the row shows blank text.
                        if (groupNumber != 0)
                        {
                            // 表示用の文字列に変換する。
                            dispGroupNumber = groupData.ControllerGroupId.ToString("d");
                        }

                        ControllerGroupListViewModel viewModel = new ControllerGroupListViewModel();
                        viewModel.GroupID = groupData.GroupId;
                        viewModel.GroupNum = groupNumber;
                        viewModel.DispGroupNum = dispGroupNumber;
                        viewModel.GroupName = groupData.GroupName;
                        // Keeps the source model so btnSetGroupNumber_Click can write the new
                        // number back onto it.
                        viewModel.GroupData = groupData;
                        this._groupList.Add(viewModel);
                    }
                }
            }
        }

        /// <summary>
        /// 値チェックとエラー時の設定.
        /// </summary>
        /// <param name="groupNum">入力された値.</param>
        /// <param name="editItem">編集中の行のモデルクラス</param>
        /// <returns>true:正常 false:エラー.</returns>
        private bool SetErrorColor(string groupNum, ControllerGroupListViewModel editItem)
        {
            // Returns false when the value fails the number check or matches another row. Either
            // way the edited row is flagged through IsNotEdit.
            bool rValue = true;

            // 空文字列の場合はエラーなし
            if (groupNum == string.Empty)
            {
                // A blank value clears the flag on the edited row only; other rows are not
                // rescanned.
                editItem.IsNotEdit = false;
            }
            else
            {
                // 空文字列ではない場合、自然数チェック、文字数チェックを行う。
                if (!new CheckCuOperationNumber(groupNum, MINI_LENGTH, MAX_LENGTH).CheckInputData())
                {
                    rValue = false;
                    editItem.IsNotEdit = true;
                }
                else
                {
                    editItem.IsNotEdit = false;
                }

                // コード同士の数値チェック
                foreach (ControllerGroupListViewModel item in GroupNumDataGrid.Items)
                {
                    // The edited row is skipped by GroupID so it is not counted as its own
                    // duplicate.
                    if (item.GroupID != editItem.GroupID)
                    {
                        // 重複項目がないかチェック
                        if (item.DispGroupNum == groupNum)
                        {
                            item.IsNotEdit = true;
                            editItem.IsNotEdit = true;
                            rValue = false;
                        }
                        else
                        {
                            item.IsNotEdit = false;
                        }
                    }
                }
            }

            return rValue;
        }

        /// <summary>
        /// CSV出力チェック.
        /// </summary>
        /// <returns>true:正常 false:異常</returns>
        private bool ErrorCheck()
        {
            // Blank numbers may repeat freely, but each non-blank number must pass the format
            // check and appear only once. Example: "5" and "5" returns false at the second row.
            Collection<string> editNumberList = new Collection<string>();
            foreach (ControllerGroupListViewModel item in GroupNumDataGrid.Items)
            {
                if (item.DispGroupNum != string.Empty)
                {
                    // グループ番号の自然数チェックを行う
                    if (new CheckCuOperationNumber(item.DispGroupNum, MINI_LENGTH, MAX_LENGTH).CheckInputData())
                    {
                        // The check returns at the first bad or repeated value, without flagging
                        // any rows.
                        if (!editNumberList.Contains(item.DispGroupNum.ToString()))
                        {
                            editNumberList.Add(item.DispGroupNum);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// SaveFileDialogの初期化.
        /// </summary>
        private void InitializesSveGroupDialog()
        {
            // CSV保存用の設定
            this._saveGroupDialog.FileName = this._defaultSaveFileName;
            this._saveGroupDialog.InitialDirectory = this._controlerGroupNumberSaveDialogDirectory;
            // The dialog does not ask before overwriting; DoWork opens the file with append set to
            // false, so an existing file is replaced.
            this._saveGroupDialog.OverwritePrompt = false;
            this._saveGroupDialog.Filter = DIALOG_FILTER_STRING;
            // デフォルトの拡張子
            this._saveGroupDialog.DefaultExt = "csv";
        }

        /// <summary>
        ///  CSVに出力する文字列をCollection形式で作成する
        /// </summary>
        /// <returns>箇条書きされたCSVDataのCollection.</returns>
        private Collection<StringBuilder> CreateCsvCollection()
        {
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerInnerGroupNumber.CreateCsvCollection()");

            // One line per row in the current view order, as "number,name"; a row with a blank
            // number gives ",name". No header line is written.
            Collection<StringBuilder> csvData = new Collection<StringBuilder>();

            // 最大行数取得
            this._csvGroupCount = GroupNumDataGrid.Items.Count;

            StringBuilder csvLine;
            foreach (ControllerGroupListViewModel item in GroupNumDataGrid.Items)
            {
                csvLine = new StringBuilder();
                //　グループ番号
                csvLine.Append(item.DispGroupNum);
                csvLine.Append(",");
                //　グループ名称
                csvLine.Append(item.GroupName);
                csvData.Add(csvLine);
            }

            return csvData;
        }

        #region BackgroundWorker

        #region _bw_DoWork

        /// <summary>
        /// Model更新、保存イベント.
        /// </summary>
        /// <param name="sender">送信先オブジェクト</param>
        /// <param name="e">イベントが連携した自身データ</param>
        private void _wpd_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches only the prepared lines, the path and the
            // worker; UI work happens in the progress and completed handlers.
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerInnerGroupNumber._wpd_DoWork()");

            // Waits one second before any writing or progress report.
            Thread.Sleep(1000);

            try
            {
                this._saveError = SaveResult.Ok;

                int totalCount = 0;
                this._bw.ReportProgress(totalCount);

                // ファイル書込用ストリームを開く。
                StreamWriter file = new StreamWriter(this._saveFileName, false, Encoding.Default);

                foreach (StringBuilder getLine in this._csvData)
                {
                    // Checked before each line; setting e.Cancel makes the completed handler see
                    // Cancelled.
                    if (this._bw.CancellationPending)
                    {
                        e.Cancel = true;

                        file.Close();
                        file.Dispose();
                        file = null;

                        return;
                    }

                    // CSV出力
                    try
                    {
                        file.WriteLine(getLine.ToString());
                        // Flushing after each line pushes every line to the file before progress
                        // is reported.
                        file.Flush();
                    }
                    catch (IOException ex)
                    {
                        APLog.Print("ControllerInnerGroupNumber._wpd_DoWork()", APLog.LogLevel.Info, ex.Message);
                        this._saveError = SaveResult.IoError;
                        file.Close();
                        file.Dispose();
                        file = null;

                        return;
                    }

                    totalCount++;
                    // Example with 4 rows: reports 25, 50, 75 and 100. With no rows the loop body
                    // never runs, so the count is never used as a divisor.
                    this._bw.ReportProgress((int)((double)totalCount * 100 / this._csvGroupCount));
                }
                // Reports 100 once more after the loop, which also covers the case with no rows.
                this._bw.ReportProgress(100);
                file.Close();
                file.Dispose();
                file = null;

                Console.WriteLine("Output log is END!");
            }
            catch (UnauthorizedAccessException ex)
            {
                APLog.Print("ControllerInnerGroupNumber._wpd_DoWork()", APLog.LogLevel.Info, ex.Message);
                this._saveError = SaveResult.AccessError;
            }
            catch (PathTooLongException ex)
            {
                APLog.Print("ControllerInnerGroupNumber._wpd_DoWork()", APLog.LogLevel.Info, ex.Message);
                this._saveError = SaveResult.PathError;
            }
            catch (IOException ex)
            {
                APLog.Print("ControllerInnerGroupNumber._wpd_DoWork()", APLog.LogLevel.Info, ex.Message);
                this._saveError = SaveResult.IoError;
            }
        }

        /// <summary>
        /// CSV出力終了イベント.
        /// </summary>
        /// <param name="sender">送信先オブジェクト</param>
        /// <param name="e">イベントが連携した自身データ</param>
        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread once DoWork ends, so it can show messages and close the
            // progress dialog.
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerInnerGroupNumber._wpd_RunWorkerCompleted()");

            if (e.Cancelled)
            {
                // A cancelled run with no error only shows the cancel notice.
                if (e.Error == null)
                {
                    MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SAVE_CANCELED, SettingMessageResource.COM_MSG_CAPTION_SAVE_CANCELED, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK, MessageBoxOptions.None);
                    return;
                }
                else
                {
                    throw e.Error;
                }
            }
            else
            {
                // Ok shows no message. IoError and AccessError share the same save-failed text,
                // and PathError uses a separate path message.
                switch (this._saveError)
                {
                    case SaveResult.IoError:
                        MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED, SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
                        break;

                    case SaveResult.AccessError:
                        MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED, SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
                        break;

                    case SaveResult.PathError:
                        MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_FILE_PASS_ERROR, SettingMessageResource.COM_MSG_CAPTION_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK, MessageBoxOptions.None);
                        break;
                }
            }

            // Closes the progress dialog opened in btnSaveGroupNumberList_Click.
            this._progress.CloseProgressBar();
        }

        #endregion // _bw_DoWork

        #region _bw_ProgressChanged

        /// <summary>
        /// ProgressBarの表示を更新する。
        /// </summary>
        /// <param name="sender">送信先オブジェクト</param>
        /// <param name="e">イベントが連携した自身データ</param>
        private void _wpd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // _progress is null until the first export has started.
            if (this._progress != null)
            {
                this._progress.ProgressChange(e.ProgressPercentage);
            }
        }

        #endregion // _bw_ProgressChanged

        #endregion // BackgroundWorker

        #endregion _method

        #endregion Methods

        /// <summary>
        /// Result codes set by DoWork and turned into messages by the completed handler.
        /// </summary>
        private enum SaveResult
        {
            Ok,

            IoError,

            AccessError,

            PathError
        }
    }

    /// <summary>
    ///  ソート順を決定するクラス
    /// </summary>
    public class GroupNumNaturalComparer : IComparer
    {
        /// <summary>
        /// ソート方向
        /// </summary>
        private ListSortDirection _direction;

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="direction">ソート方向</param>
        public GroupNumNaturalComparer(ListSortDirection direction)
        {
            // Direction is fixed at construction; the Sorting handler creates a new comparer on
            // each header click.
            this._direction = direction;
        }

        /// <summary>
        ///  比較判定を行う
        /// </summary>
        /// <param name="origin">比較元</param>
        /// <param name="destination">比較先</param>
        /// <returns>符号付き整数で比較結果を返す</returns>
        public int Compare(object origin, object destination)
        {
            // 比較方向の判定
            int direction;
            // Multiplying by 1 or -1 makes one rank rule serve both directions.
            if (this._direction == ListSortDirection.Ascending)
            {
                // 昇順比較
                direction = 1;
            }
            else
            {
                // 降順比較
                direction = -1;
            }

            // The casts assume the view holds only ControllerGroupListViewModel rows, which is
            // what _groupList contains.
            ControllerGroupListViewModel editItemOrigin = (ControllerGroupListViewModel)origin;
            ControllerGroupListViewModel editItemDestination = (ControllerGroupListViewModel)destination;

            int originRank;
            int destinationRank;

            // 比較元
            if (editItemOrigin.IsNotEdit)
            {
                // エラー
                originRank = 3;
            }
            else if (editItemOrigin.DispGroupNum == string.Empty)
            {
                // 空白
                originRank = 2;
            }
            else
            {
                // Error rows rank 3, blank rows 2, numbered rows 1, so ascending shows numbered
                // rows, then blanks, then errors; descending reverses the whole order.
                originRank = 1;
            }

            // 比較先
            if (editItemDestination.IsNotEdit)
            {
                // エラー
                destinationRank = 3;
            }
            else if (editItemDestination.DispGroupNum == string.Empty)
            {
                // 空白
                destinationRank = 2;
            }
            else
            {
                destinationRank = 1;
            }

            // Only two numbered rows are compared by GroupNum. Any other pair compares ranks, so
            // an error row's old GroupNum is ignored.
            if (originRank == 1 && destinationRank == 1)
            {
                // どちらも正常データ

                originRank = editItemOrigin.GroupNum;
                destinationRank = editItemDestination.GroupNum;
            }

            // Example ascending: 5 against blank gives 1−2=−1, so the numbered row comes first; 5
            // against 2 gives 3, so 2 comes first. Two blanks give 0.
            return direction * (originRank - destinationRank);
        }
    }
}
