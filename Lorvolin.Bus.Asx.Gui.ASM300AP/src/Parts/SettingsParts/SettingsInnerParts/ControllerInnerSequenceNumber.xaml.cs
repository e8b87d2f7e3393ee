/*
 * Shows the controller sequence list from the database in a data grid and lets the user edit each
 * row's sequence number, number all rows automatically, clear them, write them to a CSV file or
 * apply them to the database. Rows are wrapped in view models held in _sequenceList. The grid
 * binds to that list's default collection view, so Items lists rows in the order currently shown,
 * and every bulk action follows that order. Edits are checked per cell by SetErrorColor, and
 * ErrorCheck checks the whole grid again before saving or applying. CSV lines are built on the UI
 * thread and written by a BackgroundWorker, whose handlers share the file name, the prepared lines
 * and a SaveResult field.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// ControllerInnerSequenceNumber.xaml の相互作用ロジック
    /// </summary>
    public partial class ControllerInnerSequenceNumber : UserControl
    {
        /// <summary>
        /// Models returned by GetControllerSequence; each row view model keeps a reference to its
        /// model in SequenceData, which the apply button changes and sends back.
        /// </summary>
        private Collection<ControllerSequenceNumberSettingModel> _colCuOperationSequenceList
        = new Collection<ControllerSequenceNumberSettingModel>();

        /// <summary>
        /// Row view models bound to the grid through their default view; rebuilt by
        /// GetSequenceNumberInfoList and ordered either by the SortDescriptions from
        /// InitializeSetting or by SequenceNumNaturalComparer.
        /// </summary>
        Collection<ControllerSequenceListViewModel> _sequenceList;

        /// <summary>CSVファイル操作順序リスト</summary>
        private Collection<ControllerSequenceNumberSettingModel> _csvCuOperationSequenceData
            = new Collection<ControllerSequenceNumberSettingModel>();

        /// <summary>保存用ダイアログ</summary>
        private Microsoft.Win32.SaveFileDialog _saveSequenceDialog = new Microsoft.Win32.SaveFileDialog();

        public ControllerInnerSequenceNumber()
        {
            // InitializeSetting must follow InitializeComponent, because it binds and reads
            // SequenceNumDataGrid and EditBtnStackPanel, which the XAML creates.
            InitializeComponent();

            //初期化設定
            InitializeSetting();

            //ユーザ情報を取得
            Logic.DataModel.OperationDataModel.UserDataModel userInfo = null;
            // Only an AdminFlag of exactly 1 keeps the apply button enabled; any other value
            // disables it, while btnSetSequenceNumber_Click checks again and refuses only
            // AdminFlag 0.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(FW.Account.PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);

            //一般ユーザの場合は編集権限なし
            if (userInfo.AdminFlag != 1)
            {
                //編集ボタン非活性
                btnSetSequenceNumber.IsEnabled = false;
            }
        }

        /// <summary>
        /// DataGridCell編集終了時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SequenceNumDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The text is read from the editing TextBox because the bound value is not yet
            // committed when this event fires; an empty text skips all handling here.
            TextBox textBox = e.EditingElement as TextBox;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                //入力した値
                string enterValue = textBox.Text;
                // Leading zeros are dropped so each number has one text form, which the string
                // comparisons in SetErrorColor and ErrorCheck rely on: "007" becomes "7", while
                // "000" becomes "", which SetErrorColor accepts as no entry and which leaves
                // SequenceNum at its previous value.
                enterValue = enterValue.TrimStart('0');

                ControllerSequenceListViewModel editingItem = e.Row.Item as ControllerSequenceListViewModel;

                //画面表示用の操作順序番号も書き換え
                editingItem.DispSequenceNum = enterValue;

                //エラー色変更
                if (!SetErrorColor(enterValue, editingItem))
                {
                    //エラーメッセージを表示する。
                    MessageBox.Show(
                        SettingMessageResource.CON_SEQ_MSG_NUMBER_ERROR
                        , Properties.Resources.COMMON_0007
                        , MessageBoxButton.OK
                        , MessageBoxImage.Exclamation
                        , MessageBoxResult.OK
                        , MessageBoxOptions.None);
                    // On a failed check the row keeps the rejected text in DispSequenceNum and its
                    // error flag, but SequenceNum is not updated.
                    return;
                }

                //データ入力時のみ処理
                if (enterValue.Length > 0)
                {
                    //操作順序番号は隠し列みたいな物
                    editingItem.SequenceNum = Convert.ToInt32(enterValue);
                }
            }
        }

        /// <summary>
        /// DataGridソート処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SequenceNumDataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            DataGridColumn destColumn = e.Column;

            // The cast holds because the default view of a Collection<T> is a ListCollectionView;
            // it is the same view the grid is bound to.
            ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(_sequenceList);
            // Only the sequence number column gets custom ordering, and setting Handled stops the
            // grid's own sort for it.
            if (destColumn.SortMemberPath == "DispSequenceNum")
            {
                e.Handled = true;

                // ソート方向を一時変数として保持
                ListSortDirection destSortDirection = ListSortDirection.Descending;

                // With no current direction the first click sorts descending; later clicks
                // alternate, e.g. Descending, then Ascending, then Descending.
                if (destColumn.SortDirection != null)
                {
                    destSortDirection = (destColumn.SortDirection == ListSortDirection.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
                }

                // ソート方向を反転して書き戻し
                destColumn.SortDirection = destSortDirection;

                // Assigning CustomSort clears the view's SortDescriptions, and the comparer then
                // orders valid numbers numerically and keeps empty and flagged rows apart from
                // them.
                view.CustomSort = new SequenceNumNaturalComparer(destSortDirection);
            }
            else
            {
                //カスタムソートを初期化
                view.CustomSort = null;
            }
        }

        /// <summary>
        /// 番号自動付与ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoSequenceNumber_Click(object sender, RoutedEventArgs e)
        {
            // Numbering only proceeds on OK; Cancel or closing the box leaves every row untouched.
            if (MessageBox.Show(
                    SettingMessageResource.CON_SEQ_MSG_GIVING
                    , SettingMessageResource.CON_SEQ_MSG_GIVING_TITLE
                    , MessageBoxButton.OKCancel
                    , MessageBoxImage.Question
                    , MessageBoxResult.OK
                    , MessageBoxOptions.None) != MessageBoxResult.OK)
            {
                //OK以外は何もしないメソッドを抜ける。
                return;
            }

            //初期値：番号付与開始値セット
            int startNum = 1;

            //画面表示されているアイテムを上から順にナンバリング
            foreach (ControllerSequenceListViewModel editItem in SequenceNumDataGrid.Items)
            {
                //Viewmodel参照による自動反映
                editItem.SequenceNum = startNum;
                // Rows are numbered 1, 2, 3 and so on in the order the grid currently shows, so an
                // earlier sort decides the result; error flags are cleared because the new numbers
                // are distinct.
                editItem.DispSequenceNum = startNum.ToString("d");
                editItem.IsNotEdit = false;

                startNum++;
            }
        }

        /// <summary>
        ///一括クリアボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllClearSequenceNumberList_Click(object sender, RoutedEventArgs e)
        {
            //画面に表示されているリスト分クリア
            foreach (ControllerSequenceListViewModel editItem in SequenceNumDataGrid.Items)
            {
                // Clearing runs without confirmation and changes only the rows; nothing reaches
                // the database until the apply button is used.
                editItem.SequenceNum = 0;
                editItem.DispSequenceNum = string.Empty;
                editItem.IsNotEdit = false;
            }
        }

        /// <summary>
        /// 操作順序Save ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveSequenceNumberList_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "ControllerInnerSequenceNumber.btnSaveSequenceNumberList_Click()");

            //入力チェック
            if (!ErrorCheck())
            {
                //エラーメッセージを表示する。
                MessageBox.Show(
                    SettingMessageResource.CON_SEQ_MSG_NUMBER_ERROR
                    , Properties.Resources.COMMON_0007
                    , MessageBoxButton.OK
                    , MessageBoxImage.Exclamation
                    , MessageBoxResult.OK
                    , MessageBoxOptions.None);
                return;
            }

            //csvデータリストを初期化する
            if (_csvCuOperationSequenceData != null)
            {
                _csvCuOperationSequenceData.Clear();
            }

            // The count is set again by CreateCsvCollection, and the worker divides by it for
            // progress.
            _csvSequenceCount = 0;

            // 保存ダイアログのプロパティ設定
            _saveSequenceDialog.FileName = _defaultSaveFileName;

            // FileName and InitialDirectory are reset on every save, so the dialog starts with the
            // default name on the desktop each time.
            _saveSequenceDialog.InitialDirectory = _controlerSequenceNumberSaveDialogDirectory;
            _saveSequenceDialog.Title = SettingMessageResource.COM_MSG_CAPTION_SAVE;

            // 保存ダイアログを表示
            var dialogResult = _saveSequenceDialog.ShowDialog();

            // OKボタンが押下された場合
            if (dialogResult == true)
            {
                // The CSV lines are built here on the UI thread from the grid's Items, so the
                // worker only reads the prepared list and never touches the grid.
                _csvData = CreateCsvCollection();

                //保存するファイルパスをセットします。
                _saveFileName = _saveSequenceDialog.FileName;

                // プログレスバー関連定義
                using (_bw = new BackgroundWorker())
                {
                    // Progress reporting must be enabled before _wpd_DoWork calls ReportProgress,
                    // or that call throws.
                    _bw.WorkerReportsProgress = true;
                    _bw.WorkerSupportsCancellation = true;

                    // Handlers are attached before RunWorkerAsync; DoWork runs on a pool thread,
                    // while ProgressChanged and RunWorkerCompleted are raised on the UI thread
                    // that created the worker, so they can update the progress bar and show
                    // message boxes.
                    _bw.RunWorkerCompleted
                        += new System.ComponentModel.RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);

                    _bw.ProgressChanged
                        += new ProgressChangedEventHandler(_wpd_ProgressChanged);

                    _bw.DoWork
                        += new DoWorkEventHandler(_wpd_DoWork);

                    // プログレスバー初期処理
                    _progress = new ProgressSetting();

                    //親ウィンドウを取得
                    Window owner = Window.GetWindow(this);

                    //プログレスバーを表示させる
                    _progress.ShowProgressBar(owner, SettingMessageResource.CON_SEQUENCE_PROGRESS_SAVING_DATA);

                    // プログレスバー動作開始
                    _bw.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// 変更適用ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSequenceNumber_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "ControllerInnerSequenceNumber.btnSetSequenceNumber_Click()");

            //ユーザ情報を取得
            Logic.DataModel.OperationDataModel.UserDataModel userInfo = null;
            // User information is fetched again at click time instead of relying on the button
            // state set in the constructor.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(FW.Account.PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);

            //一般ユーザの場合は編集権限なし
            if (userInfo.AdminFlag == 0)
            {
                //編集権限がありません。管理者のみ編集可能です。
                MessageBox.Show(
                Properties.Resources.COMMON_0008
                 , Properties.Resources.COMMON_0006
                 , MessageBoxButton.OK
                 , MessageBoxImage.Asterisk
                 , MessageBoxResult.OK
                 , MessageBoxOptions.None);

                return;
            }

            //コントローラリストチェック
            if (!ErrorCheck())
            {
                //エラーメッセージを表示する。
                MessageBox.Show(
                    SettingMessageResource.CON_SEQ_MSG_NUMBER_ERROR
                    , Properties.Resources.COMMON_0007
                    , MessageBoxButton.OK
                    , MessageBoxImage.Exclamation
                    , MessageBoxResult.OK
                    , MessageBoxOptions.None);
                return;
            }

            //更新リストを作成する
            Collection<ControllerSequenceNumberSettingModel> operationSequenceList
                = new Collection<ControllerSequenceNumberSettingModel>();

            ControllerSequenceNumberSettingModel setData;
            // Rows are visited in displayed order; each row's SequenceData is the model loaded
            // from the database and is changed in place.
            foreach (ControllerSequenceListViewModel item in SequenceNumDataGrid.Items)
            {
                setData = new ControllerSequenceNumberSettingModel();

                //Daoに渡すモデルデータ生成
                setData = item.SequenceData;

                //表示データがある場合
                if (item.DispSequenceNum.Length > 0)
                {
                    // Only rows that show a number are sent; e.g. rows showing "2", "" and "5"
                    // give a two-entry list, and a cleared row is left out of the update rather
                    // than sent with 0.
                    setData.ControllerSequenceId = Convert.ToInt32(item.DispSequenceNum);
                    operationSequenceList.Add(setData);
                }
            }

            //データベースに保存する
            ASDBRemoteObjectManager.Instance.ASDB.UpdateControllerSequence(operationSequenceList);

            //表示を更新する。
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Controller);
        }

        #region 初期化処理

        /// <summary>
        /// 各種初期化
        /// </summary>
        private void InitializeSetting()
        {
            // The grid is bound to this list's default view rather than to the list itself, so the
            // view's sorting applies to the rows.
            _sequenceList = new Collection<ControllerSequenceListViewModel>();

            ICollectionView itemSourceList = CollectionViewSource.GetDefaultView(_sequenceList);

            //ViewModelとのデータリンク
            SequenceNumDataGrid.DataContext = itemSourceList;

            //操作順序番号リスト情報取得
            GetSequenceNumberInfoList();

            // ソート用のパラメータ
            itemSourceList.SortDescriptions.Add(new SortDescription("SequenceNum", ListSortDirection.Ascending));
            // The default order is by SequenceNum, then SequenceName, then SequenceID; unnumbered
            // rows have SequenceNum 0, so they come before numbered rows.
            itemSourceList.SortDescriptions.Add(new SortDescription("SequenceName", ListSortDirection.Ascending));
            itemSourceList.SortDescriptions.Add(new SortDescription("SequenceID", ListSortDirection.Ascending));

            //データがない場合は編集できないようにする
            if (SequenceNumDataGrid.Items.Count == 0)
            {
                // With no rows loaded, e.g. when GetControllerSequence returns non-zero, the whole
                // edit button panel is disabled.
                EditBtnStackPanel.IsEnabled = false;
            }

            //デフォルトの保存ファイル名
            _defaultSaveFileName = ConstantManager.Instance.GetAsString("SaveSequenceNumberFileName");

            //保存ファイルダイアログの初期化
            InitializesSveSequenceDialog();
        }

        /// <summary>
        /// 操作順序番号リスト取得処理
        /// </summary>
        private void GetSequenceNumberInfoList()
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "ControllerInnerSequenceNumber.GetSequenceNumberInfoList()");

            //コントローラー順序リスト取得
            if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerSequence(out _colCuOperationSequenceList) == 0)
            {
                // The list is rebuilt only when GetControllerSequence returns 0; otherwise it
                // stays as it was, which is empty on first load.
                _sequenceList.Clear();

                //操作順序番号リスト読み込み
                foreach (ControllerSequenceNumberSettingModel getModel in _colCuOperationSequenceList)
                {
                    int controllerSequenceNum = getModel.ControllerSequenceId;
                    string dispControllerSequenceNum = string.Empty;
                    // A stored id of 0 means no number and is shown as an empty cell; e.g. 12 is
                    // shown as "12".
                    if (controllerSequenceNum != 0)
                    {
                        dispControllerSequenceNum = getModel.ControllerSequenceId.ToString("d");
                    }

                    //ViewModelにセットする
                    ControllerSequenceListViewModel addModel = new ControllerSequenceListViewModel();
                    addModel.SequenceID = getModel.SequenceSeq;
                    addModel.SequenceNum = controllerSequenceNum;
                    addModel.DispSequenceNum = dispControllerSequenceNum;
                    addModel.SequenceName = getModel.SequenceName;
                    // Keeping the model lets the apply button write the edited number back into
                    // the same object.
                    addModel.SequenceData = getModel;

                    //リストに挿入する
                    _sequenceList.Add(addModel);
                }
            }
        }

        /// <summary>
        /// ErrorCheck
        /// </summary>
        /// <param name="sequenceNum"></param>
        /// <param name="editItem"></param>
        /// <returns></returns>
        private bool SetErrorColor(string sequenceNum, ControllerSequenceListViewModel editItem)
        {
            // Returns false when the value fails CheckCuOperationNumber or equals another row's
            // DispSequenceNum. Along the way it sets IsNotEdit on the edited row and on every
            // other row, which drives the error colour and the comparer's ranking.
            bool returnFlag = true;

            //存在チェック
            if(sequenceNum == "")
            {
                //通常色に変更して終了
                editItem.IsNotEdit = false;
                // An empty value clears the row's flag and skips the duplicate scan, since an
                // unnumbered row cannot collide.
                return returnFlag;
            }

            //バリデーションチェックNG
            if (!new CheckCuOperationNumber(sequenceNum, MINI_LENGTH, MAX_LENGTH).CheckInputData())
            {
                returnFlag = false;
                editItem.IsNotEdit = true;
            }
            else
            {
                editItem.IsNotEdit = false;
            }

            //リスト上重複チェック
            foreach (ControllerSequenceListViewModel item in SequenceNumDataGrid.Items)
            {
                //比較リストに編集アイテムが含まれていたらスルー
                if (item.SequenceID != editItem.SequenceID)
                {
                    // Rows are told apart by SequenceID, and every other row is re-flagged on each
                    // edit: matching rows are flagged, e.g. editing a row to "3" while another
                    // shows "3" flags both, and all rows that don't match are cleared, whatever
                    // had flagged them.
                    if (item.DispSequenceNum == sequenceNum)
                    {
                        //編集アイテムに含まれていないアイテムで同値ならダイアログを出す
                        //表示順序をエラーアイテムの値に変更する。
                        item.IsNotEdit = true;

                        //編集アイテム本人の背景色を変更する
                        editItem.IsNotEdit = true;
                        returnFlag = false;
                    }
                    else
                    {
                        //編集アイテムに含まれていないアイテムで同値と異なる時は
                        //表示順序番号アイテムの値を編集情報に合わせ変更する。
                        item.IsNotEdit = false;
                    }
                }
            }

            return returnFlag;
        }

        /// <summary>
        /// ErrorCheck
        /// </summary>
        private bool ErrorCheck()
        {
            //入力内容重複チェック用
            Collection<string> checkInputData = new Collection<string>();

            // Unlike SetErrorColor, this checks every row and changes no flags; it stops at the
            // first row that fails validation or repeats a number already seen, e.g. "5", "", "5"
            // fails at the third row.
            foreach (ControllerSequenceListViewModel item in SequenceNumDataGrid.Items)
            {
                //入力値が存在するか確認
                if (item.DispSequenceNum != "")
                {
                    //DB登録前にバリデーションチェックを実施
                    if (!new CheckCuOperationNumber(item.DispSequenceNum, MINI_LENGTH, MAX_LENGTH).CheckInputData())
                    {
                        return false;
                    }
                    else
                    {
                        //入力値重複チェック
                        if (!checkInputData.Contains(item.DispSequenceNum.ToString()))
                        {
                            //チェック用リストに要素を追加
                            checkInputData.Add(item.DispSequenceNum);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

            // Reaching here means all non-empty numbers are valid and distinct; a grid with every
            // number empty also passes.
            return true;
        }

        /// <summary>
        /// 保存ダイアログの初期化
        /// </summary>
        private void InitializesSveSequenceDialog()
        {
            // ダイアログに初期値をセットする
            _saveSequenceDialog.FileName = _defaultSaveFileName;

            _saveSequenceDialog.InitialDirectory = _controlerSequenceNumberSaveDialogDirectory;
            // With OverwritePrompt off, choosing an existing file replaces it without asking,
            // because the worker opens it with append set to false.
            _saveSequenceDialog.OverwritePrompt = false;
            _saveSequenceDialog.Filter = DIALOG_FILTER_STRING;
            _saveSequenceDialog.DefaultExt = "csv";
        }

        /// <summary>
        /// コントローラ順序番号設定　CSV出力用コレクションデータ生成
        /// </summary>
        /// <returns></returns>
        private Collection<StringBuilder> CreateCsvCollection()
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "ControllerInnerSequenceNumber.CreateCsvCollection()");

            Collection<StringBuilder> csvData = new Collection<StringBuilder>();
            // Items.Count is kept for the worker's progress percentage; it equals the number of
            // lines produced.
            _csvSequenceCount = SequenceNumDataGrid.Items.Count;

            //編集中の画面情報をCSVデータに反映する
            foreach (ControllerSequenceListViewModel sequenceData in SequenceNumDataGrid.Items)
            {
                StringBuilder stringBuilderNum = new StringBuilder();

                //操作順序番号
                stringBuilderNum.Append(sequenceData.DispSequenceNum);
                // Each line is "<number>,<name>", e.g. "3,Name"; an unnumbered row gives a line
                // that starts with a comma, and no header line is written.
                stringBuilderNum.Append(",");

                //操作順序名称
                stringBuilderNum.Append(sequenceData.SequenceName);

                //Csv用コレクションに追加
                csvData.Add(stringBuilderNum);
            }

            return csvData;
        }

        #endregion 初期化処理

        #region csv保存出力関連

        private void _wpd_DoWork(object sender, DoWorkEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "ControllerInnerSequenceNumber._wpd_DoWork()");

            // A fixed one-second pause comes before any writing.
            System.Threading.Thread.Sleep(1000);

            int progress
                = 0;

                    try
            {
                // The result is reset to Ok on every run, so an earlier failure does not carry
                // over.
                _saveError
                    = SaveResult.Ok;
                StreamWriter
                    sw;

                progress
                    = 0;

                //バックグラウンド処理にプログレス更新を知らせる。
                _bw.ReportProgress(progress);

                // Failures while opening the file reach the outer catch blocks; failures while
                // writing a line reach the inner one.
                sw = new StreamWriter(_saveFileName, false, Encoding.Default);

                //csvデータを書き込む
                foreach (StringBuilder builder in _csvData)
                {
                    //キャンセルが押された時に中断処理をする
                    if (_bw.CancellationPending)
                    {
                        // Cancellation is checked before each line, so lines already written stay
                        // in the file after a cancel.
                        e.Cancel = true;

                        sw.Close();
                        sw.Dispose();
                        sw = null;
                        return;
                    }

                    try
                    {
                        sw.WriteLine(builder.ToString());
                        // Flushing after each line means a later IOException still leaves the
                        // earlier lines on disk.
                        sw.Flush();
                    }
                    catch (IOException ex)
                    {
                        APLog.Print("ControllerInnerSequenceNumber._wpd_DoWork()", APLog.LogLevel.TRACE, ex.Message);
                        _saveError = SaveResult.IoError;

                        sw.Close();
                        sw.Dispose();
                        sw = null;
                        return;
                    }
                    //処理完了データ数更新
                    progress++;

                    //プログレスバーを進捗率に合わせて表示する処理をおこなう。
                    _bw.ReportProgress(
                        (int)((progress * 100d) / _csvSequenceCount));
                }

                // Per-line progress is lines written times 100 divided by the count, e.g. 4 rows
                // report 25, 50, 75 and 100; with no rows the loop is skipped, so no division by
                // zero occurs, and this final 100 completes the bar.
                _bw.ReportProgress(100);

                sw.Close();
                sw.Dispose();
                sw = null;

                Console.WriteLine("Output log is END!");
            }
            catch (UnauthorizedAccessException ex)
            {
                APLog.Print("ControllerInnerSequenceNumber._wpd_DoWork()", APLog.LogLevel.TRACE, ex.Message);
                _saveError = SaveResult.AccessError;
            }
            catch (PathTooLongException ex)
            {
                // PathTooLongException derives from IOException, so it has to be caught before the
                // general IOException handler below to get its own result.
                APLog.Print("ControllerInnerSequenceNumber._wpd_DoWork()", APLog.LogLevel.TRACE, ex.Message);
                _saveError = SaveResult.PathError;
            }
            catch (IOException ex)
            {
                APLog.Print("ControllerInnerSequenceNumber._wpd_DoWork()", APLog.LogLevel.TRACE, ex.Message);
                _saveError = SaveResult.IoError;
            }
        }


        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "ControllerInnerSequenceNumber._wpd_RunWorkerCompleted()");
            // Out-PutPath出力完了時にOut-PutPathの出力完了報告メッセージ
            if (e.Cancelled)
            {
                if (e.Error == null)
                {
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_SAVE_CANCELED
                        , SettingMessageResource.COM_MSG_CAPTION_SAVE_CANCELED
                        , MessageBoxButton.OK
                        , MessageBoxImage.Asterisk
                        , MessageBoxResult.OK
                        , MessageBoxOptions.None);

                    return;
                }
                else
                {
                    // An error on a cancelled run is rethrown on the UI thread.
                    throw e.Error;
                }
            }

            // Ok has no case and shows nothing; IoError and AccessError share one failure message,
            // and PathError has its own. An exception of any other type ends up in e.Error, which
            // this path does not inspect, so with _saveError still Ok no message appears.
            switch (_saveError)
            {
                //保存に失敗しました。
                case SaveResult.IoError:
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED,
                        SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation,
                        MessageBoxResult.OK,
                        MessageBoxOptions.None);
                    break;

                //保存に失敗しました。
                case SaveResult.AccessError:
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED,
                        SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation,
                        MessageBoxResult.OK,
                        MessageBoxOptions.None);
                    break;

                //保存パスが不正な形式です。
                case SaveResult.PathError:
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_FILE_PASS_ERROR,
                        SettingMessageResource.COM_MSG_CAPTION_SAVE_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Asterisk,
                        MessageBoxResult.OK,
                        MessageBoxOptions.None);
                    break;
            }
            //プログレスバーを閉じる
            _progress.CloseProgressBar();
        }

        private void _wpd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_progress != null)
            {
                _progress.ProgressChange(e.ProgressPercentage);
            }
        }

        /// <summary>SaveFileDialogの戻り値</summary>
        private enum SaveResult
        {
            /// <summary>エラーなし</summary>
            Ok,
            /// <summary>Ioエラー発生</summary>
            IoError,
            /// <summary>アクセス権エラー発生</summary>
            AccessError,
            /// <summary>ファイルパスエラー発生</summary>
            PathError
        }
        #endregion

        /// ファイルダイアログで使用するフィルタ文字列
        private const string DIALOG_FILTER_STRING
            = "csv files (*.csv)|*.csv";
        private const int MINI_NUMBER = 1;
        private const int MAX_NUMBER = 99999;
        /// <summary>
        /// Length bounds passed with every number to CheckCuOperationNumber in SetErrorColor and
        /// ErrorCheck.
        /// </summary>
        private const int MAX_LENGTH = 5;
        private const int MINI_LENGTH = 1;

        /// <summary>
        /// Number of CSV lines, set in CreateCsvCollection and used by the worker as the progress
        /// denominator.
        /// </summary>
        private int _csvSequenceCount;
        /// <summary>
        /// Lines prepared on the UI thread and read by the worker thread.
        /// </summary>
        private Collection<StringBuilder> _csvData;

        private string _saveFileName;

        /// <summary>
        /// Written by _wpd_DoWork on the worker thread and read by _wpd_RunWorkerCompleted after
        /// the worker finishes.
        /// </summary>
        private SaveResult _saveError;


        private string _defaultSaveFileName;

        /// <summary>
        /// Desktop path, assigned again to the dialog's InitialDirectory on each save.
        /// </summary>
        private string _controlerSequenceNumberSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        private ProgressSetting _progress;
        /// <summary>
        /// The running worker; _wpd_DoWork uses it for ReportProgress and CancellationPending.
        /// </summary>
        private BackgroundWorker _bw;
    }

}
