/*
 * A WPF window that works in one of three modes, chosen by the constructor argument: a
 * print-options panel, an export-options panel, or a progress dialog that runs one POS database
 * operation on a worker thread. Window_Loaded reads the fields set through the properties, so
 * callers must set them before the window is shown. In the option modes it turns off checkboxes
 * for content that is missing. In dialog mode it starts the thread chosen by MessageType. Worker
 * threads store their output in _retList, _scList and _result, then marshal WindowClosed onto the
 * UI thread. Every close path sets _execCompFlg first, because Window_Closing refuses to close
 * while it is false. The caller then reads the flag and result properties.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Threading;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// DialogControl.xaml の相互作用ロジック
    /// </summary>
    public partial class DialogControl : Window, IDisposable
    {
        # region メンバ変数
        /// <summary>
        /// Prefix of the operation-log message that btnSave_Click writes, followed by a log key and
        /// LogStr.
        /// </summary>
        private const string POS_OPERATIONG_LOG = "POS Server";

        //詳細検索
        private string _outputPath;
        /// <summary>
        /// Only btnSave_Click sets this from chkOutputMovie; when it is false, the three fields
        /// below are reset to 0/false.
        /// </summary>
        private bool _movieFlag;
        private bool _beforeFlag;
        private bool _afterFlag;
        /// <summary>
        /// Holds the SelectedIndex of cmbExpandTime, not a duration, and is 0 whenever movie export
        /// is off.
        /// </summary>
        private int _expandTime;
        private bool _imageFlag;
        private bool _transactionDataFlag;
        private bool _noteFlag;
        private bool _ndViewerFlag;
        /// <summary>
        /// Set to true only by the two cancel buttons, so the caller can tell a cancel apart from a
        /// confirm with nothing checked.
        /// </summary>
        private bool _cancelFlag;
        /// <summary>
        /// Gate read by Window_Closing: it must be true before any Close call, or the close is
        /// cancelled.
        /// </summary>
        private bool _execCompFlg;
        /// <summary>
        /// In search mode this list becomes the thread start parameter. In add and update modes it
        /// is passed as the condition items to save.
        /// </summary>
        private List<POSSearchConditionItemModel> _scItemList;

        //詳細検索条件リスト取得
        private List<POSSearchConditionModel> _scList;

        //POS情報取得
        private Dictionary<Int32, POSSearchResultModel> _retList;
        /// <summary>
        /// Page number passed to GetPOSSearchResultInfo by the search worker.
        /// </summary>
        private Int32 _searchPage;
        /// <summary>
        /// Must be set before the dialog mode loads, since every worker and the cancel button call
        /// into it; Dispose disposes it and sets it to null.
        /// </summary>
        private SqlPOSInfo _sqlPos;

        //詳細検索条件設定
        private int _messageType;
        /// <summary>
        /// Id passed both to DeleteSeachConditionInfo and to SetPOSSearchConditionInfo.
        /// </summary>
        private int _transactionID;
        /// <summary>
        /// Sent to SetPOSSearchConditionInfo as a byte after adding one, for example 4 becomes 5.
        /// </summary>
        private int _scItemCount;
        private string _scName;

        //POS印刷・書出
        private string _receiptText;
        /// <summary>
        /// If null or empty, Window_Loaded unchecks and disables both note checkboxes.
        /// </summary>
        private string _memoText;
        /// <summary>
        /// If null, the image checkboxes in both option panels are disabled.
        /// </summary>
        private VideoImage _imageInfo;
        /// <summary>
        /// If zero or negative, Window_Loaded disables movie export.
        /// </summary>
        private int _linkageCameraID;

        /// <summary>
        /// Only the search operation keeps its thread in a field; the other operations start local
        /// threads.
        /// </summary>
        private Thread _searchThread;

        #endregion

        #region プロパティ
        /// <summary>
        /// Read-only for callers; btnSave_Click fills it first from configuration and then from the
        /// chosen folder.
        /// </summary>
        public string OutputPath
        {
            get { return _outputPath; }
        }

        public bool MovieFlag
        {
            get { return _movieFlag; }
            set { _movieFlag = value; }
        }

        public bool BeforeFlag
        {
            get { return _beforeFlag; }
            set { _beforeFlag = value; }
        }

        public bool AfterFlag
        {
            get { return _afterFlag; }
            set { _afterFlag = value; }
        }

        public int ExpandTime
        {
            get { return _expandTime; }
            set { _expandTime = value; }
        }

        public bool ImageFlag
        {
            get { return _imageFlag; }
            set { _imageFlag = value; }
        }

        public bool TransactionDataFlag
        {
            get { return _transactionDataFlag; }
            set { _transactionDataFlag = value; }
        }

        public bool NoteFlag
        {
            get { return _noteFlag; }
            set { _noteFlag = value; }
        }

        public bool NDViewerFlag
        {
            get { return _ndViewerFlag; }
            set { _ndViewerFlag = value; }
        }

        /// <summary>
        /// True after either cancel button; the print or export choices should be ignored when it
        /// is set.
        /// </summary>
        public bool CancelFlag
        {
            get { return _cancelFlag; }
            set { _cancelFlag = value; }
        }

        public List<POSSearchConditionItemModel> ScItemList
        {
            get { return _scItemList; }
            set { _scItemList = value; }
        }

        /// <summary>
        /// Filled only by GetSearchConditionList, so it is read after a MessageType 4 dialog
        /// closes.
        /// </summary>
        public List<POSSearchConditionModel> ScList
        {
            get { return _scList; }
        }

        public int SearchPage
        {
            get { return _searchPage; }
            set { _searchPage = value; }
        }

        public SqlPOSInfo SqlPOS
        {
            get { return _sqlPos; }
            set { _sqlPos = value; }
        }

        /// <summary>
        /// Filled only by GetSearchResult, keyed by the Int32 values returned from
        /// GetPOSSearchResultInfo.
        /// </summary>
        public Dictionary<Int32, POSSearchResultModel> RetList
        {
            get { return _retList; }
        }

        /// <summary>
        /// Selects the dialog-mode operation in Window_Loaded: 0 search, 1 delete, 2 add, 3 update,
        /// 4 condition list.
        /// </summary>
        public int MessageType
        {
            get { return _messageType; }
            set { _messageType = value;}
        }

        public int TransactionID
        {
            get { return _transactionID; }
            set { _transactionID = value; }
        }

        public int ScItemCount
        {
            get { return _scItemCount; }
            set { _scItemCount = value; }
        }

        public string ScName
        {
            get { return _scName; }
            set { _scName = value; }
        }

        public string ReceiptText
        {
            get { return _receiptText; }
            set { _receiptText = value; }
        }

        public string MemoText
        {
            get { return _memoText; }
            set { _memoText = value; }
        }

        public VideoImage ImageInfo
        {
            get { return _imageInfo; }
            set { _imageInfo = value; }
        }

        public int LinkageCameraID
        {
            get { return _linkageCameraID; }
            set { _linkageCameraID = value; }
        }

        /// <summary>SQLの結果</summary>
        public SqlPOSInfo.SqlResult Result
        {
            // Stays NONE until a worker thread copies _sqlPos.Result after its call.
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>オペレーションログ出力文字列</summary>
        public string LogStr { get; set; }
        #endregion

        #region フィールド
        //event Timer
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// NONE marks that no database operation has completed in this dialog.
        /// </summary>
        private SqlPOSInfo.SqlResult _result = SqlPOSInfo.SqlResult.NONE;
        #endregion

        /// <summary>
        /// ウィンドウの表示内容を決定する
        /// </summary>
        /// <param name="windowFormCheck">1:印刷ウィンドウ 2:書出しウィンドウ 3:ダイアログウィンドウ</param>
        public DialogControl(int windowFormCheck)
        {
            // The argument only chooses which border is visible; any value other than 1, 2 or 3
            // changes no visibility here.
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("DialogControl.DialogControl() WindowType = {0}", windowFormCheck));
            InitializeComponent();

            // マウスのイベント
            MouseLeftButtonDown += new MouseButtonEventHandler(Window_MouseLeftButtonDown);

            // 表示ウィンドウ
            switch (windowFormCheck)
            {
                case 1://印刷
                    // 印刷ウィンドウ
                    printBorder.Visibility = Visibility.Visible;
                    outputBorder.Visibility = Visibility.Hidden;
                    dialogBorder.Visibility = Visibility.Hidden;
                    break;
                case 2://書き出し
                    // 書出しウィンドウ
                    printBorder.Visibility = Visibility.Hidden;
                    outputBorder.Visibility = Visibility.Visible;
                    dialogBorder.Visibility = Visibility.Hidden;
                    break;
                case 3://ダイアログ
                    // ダイアログウィンドウ
                    printBorder.Visibility = Visibility.Hidden;
                    outputBorder.Visibility = Visibility.Hidden;
                    dialogBorder.Visibility = Visibility.Visible;
                    break;
            }
            // Labels for all three panels are filled whatever the mode, so switching borders needs
            // no further text setup.
            SetDisplayString();
        }

        /// <summary>
        /// ウィンドウをドラッグで動かす
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Any left-button press on the window surface starts a drag move.
            DragMove();
        }

        /// <summary>
        /// ボーダー状態の切り替え(印刷ダイアログ/書出しダイアログ/ダイアログ)
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));

            // The print and export panels share this branch, so the checkboxes of both are
            // adjusted even though only one panel is visible.
            if (printBorder.Visibility == Visibility.Visible || outputBorder.Visibility == Visibility.Visible)
            {
                // An empty receipt text means there is no transaction body to print or export.
                if (string.IsNullOrEmpty(_receiptText))
                {
                    chkPrintTransactionData.IsChecked = false;
                    chkPrintTransactionData.IsEnabled = false;
                    chkOutputData.IsChecked = false;
                    chkOutputData.IsEnabled = false;
                }

                if (string.IsNullOrEmpty(_memoText))
                {
                    chkPrintNote.IsChecked = false;
                    chkPrintNote.IsEnabled = false;
                    chkOutputNote.IsChecked = false;
                    chkOutputNote.IsEnabled = false;
                }

                if (_imageInfo == null)
                {
                    chkPrintImage.IsChecked = false;
                    chkPrintImage.IsEnabled = false;
                    chkOutputImage.IsChecked = false;
                    chkOutputImage.IsEnabled = false;
                }

                // A camera id above zero is needed for movie export; 0 or below leaves only the
                // non-movie items.
                if (_linkageCameraID <= 0)
                {
                    chkOutputMovie.IsChecked = false;
                    chkOutputMovie.IsEnabled = false;
                }
            }
            else if (dialogBorder.Visibility == Visibility.Visible)
            {
                //タイマーイベントをセット
                this.SetTimer();

                // Each case sets the progress text that timer_Tick animates, then starts a thread
                // whose method ends by calling WindowClosed.
                switch (_messageType)
                {
                    case 0://検索
                        CancelButton.Visibility = Visibility.Visible;
                        TextSpace.Text = MainAPResource.POS_CONNECT_SEARCH;
                        this._searchThread = null;
                        // The condition items go in as the thread's object parameter and are cast
                        // back to the list in GetSearchResult.
                        this._searchThread = new Thread(this.GetSearchResult);
                        this._searchThread.Start(this._scItemList);
                        break;
                    case 1://検索条件削除
                        TextSpace.Text = MainAPResource.POS_CONNECT_CONDITION_DELETE;
                        Thread delete = new Thread(this.DeleteSearchCondition);
                        delete.Start();
                        break;
                    case 2://検索条件登録
                        TextSpace.Text = MainAPResource.POS_CONNECT_CONDITION_ADD;
                        // Add and update both run AddAndUpdateSearchCondition; they differ only in
                        // the text shown and in the values set by the caller.
                        Thread add = new Thread(this.AddAndUpdateSearchCondition);
                        add.Start();
                        break;
                    case 3://検索条件更新
                        TextSpace.Text = MainAPResource.POS_CONNECT_CONDITION_UPDATE;
                        Thread upadate = new Thread(this.AddAndUpdateSearchCondition);
                        upadate.Start();
                        break;
                    case 4://検索条件一覧取得
                        TextSpace.Text = MainAPResource.POS_CONNECT_CONDITION;
                        Thread load = new Thread(this.GetSearchConditionList);
                        load.Start();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 分かりにくいので閉じられないようにする
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //処理が完了していないのに
            if (!this._execCompFlg)
            {
                //閉じれないようにする
                e.Cancel = true;
            }
        }

        /// <summary>
        /// キャンセルボタン
        /// POS情報取得のキャンセル
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));
            // Only asks the SQL helper to cancel; the window still closes through the worker
            // thread's call to WindowClosed, and the outcome is read from Result.
            this._sqlPos.Cancel();
        }

        /// <summary>
        /// 印刷ダイアログのチェックスから、チェックが入っているか確認する
        /// </summary>
        private void changePrint_Check(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));
            // Printing needs at least one of image, transaction or note checked; with none checked
            // the print button is disabled.
            if (chkPrintImage.IsChecked.Value || chkPrintTransactionData.IsChecked.Value || chkPrintNote.IsChecked.Value)
            {
                // 印刷ボタン有効
                if (btnPrint != null) btnPrint.IsEnabled = true;
            }
            else
            {
                // 印刷ボタン無効
                btnPrint.IsEnabled = false;
            }
        }

        /// <summary>
        /// 印刷ダイアログの印刷ボタン
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));
            // The checkbox states are copied into fields because the caller reads them after the
            // window has closed.
            _imageFlag = chkPrintImage.IsChecked.Value;
            _transactionDataFlag = chkPrintTransactionData.IsChecked.Value;
            _noteFlag = chkPrintNote.IsChecked.Value;
            // Set before Close so Window_Closing lets the window close.
            this._execCompFlg = true;
            this.Close();
        }

        /// <summary>
        /// 印刷ダイアログのキャンセルボタン
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));
            // All print flags are cleared as well, so a caller that ignores CancelFlag still sees
            // nothing to print.
            _imageFlag = false;
            _transactionDataFlag = false;
            _noteFlag = false;
            _cancelFlag = true;
            this._execCompFlg = true;
            this.Close();
        }

        /// <summary>
        /// 書出しダイアログの保存ボタン
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));
            // The configured TransactionOutputPath is the folder the browser starts in and stays
            // in OutputPath if no folder is chosen.
            _outputPath = ConstantManager.Instance.GetAsString("TransactionOutputPath");

            // OP記録ファイル出力(4:書出し)
            OperationLogWriterLap(POS_OPERATIONG_LOG + ",OPE_LOG_POS_OUTPUT_FILE," + this.LogStr, false, false, false, 4);

            //フォルダ参照ダイアログ表示
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            // If the user does not confirm the folder dialog, the window stays open and none of
            // the export flags change, although the operation log line has already been written.
            folderDlg.SelectedPath = _outputPath;
            if (folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //ユーザが選択したフォルダ
                _outputPath = folderDlg.SelectedPath;

                // 動画書出し
                _movieFlag = chkOutputMovie.IsChecked.Value;

                // When movie export is off, the expand settings are forced to defaults so that
                // stale combo or checkbox values are not reported.
                if (!(_movieFlag))
                {
                    _expandTime = 0;
                    _beforeFlag = false;
                    _afterFlag = false;
                }
                else
                {
                    // Stores the index of the selected entry; turning it into a time is left to
                    // the code that reads ExpandTime.
                    _expandTime = cmbExpandTime.SelectedIndex;
                    _beforeFlag = chkOutputBefore.IsChecked.Value;
                    _afterFlag = chkOutputAfter.IsChecked.Value;
                }

                // レシート画像書出し
                _imageFlag = chkOutputImage.IsChecked.Value;

                // 取引(レシート本文)書出し
                _transactionDataFlag = chkOutputData.IsChecked.Value;

                // メモ書出し
                _noteFlag = chkOutputNote.IsChecked.Value;

                // nd Viewer書出し
                _ndViewerFlag = chkOutputNDviewer.IsChecked.Value;

                // Set only after a folder is confirmed, so cancelling the folder browser does not
                // allow the window to close.
                this._execCompFlg = true;

                this.Close();
            }
        }

        /// <summary>
        /// 書出しダイアログのキャンセルボタン
        /// </summary>
        private void btnOutputCancel_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));
            // Unlike the print cancel, the export flags are not cleared here, so they keep their
            // earlier values and only CancelFlag marks the cancel.
            _cancelFlag = true;
            this._execCompFlg = true;
            this.Close();
        }

        /// <summary>
        /// チェック状態の変更イベント 動画書出し
        /// </summary>
        private void changeOutput_Checked(object sender, RoutedEventArgs e)
        {
            // Saving needs at least one of the five export checkboxes, and the movie time group is
            // usable only while movie export is checked.
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));
            // 書出し項目のいずれか
            if (chkOutputMovie.IsChecked.Value || chkOutputImage.IsChecked.Value || chkOutputData.IsChecked.Value ||
                chkOutputNote.IsChecked.Value || chkOutputNDviewer.IsChecked.Value)
            {
                // 書出しボタン有効
                if (btnSave != null) btnSave.IsEnabled = true;
            }
            else
            {
                // 書出しボタン無効
                btnSave.IsEnabled = false;
            }

            // 動画書出し
            if (chkOutputMovie.IsChecked.Value)
            {
                // 動画書出し時間
                if (MovieGroup != null) MovieGroup.IsEnabled = true;
            }
            else
            {
                // 無効
                MovieGroup.IsEnabled = false;
            }
        }

        #region 他クラスの呼び出し元として必要なメソッド

        /// <summary>
        /// タイマーイベント(処理中の文章を表示するのに使っている)
        /// </summary>
        public void SetTimer()
        {
            // Called from Window_Loaded in dialog mode and public so other callers can start the
            // progress animation.
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));

            //タイマーイベントが追加されていなければ追加
            if (!_timer.Enabled)
            {
                // Tick is subscribed only while the timer is stopped; the handler restarts the
                // timer on each tick, so the one-second cycle keeps going.
                _timer.Interval = 1000;
                _timer.Tick += new System.EventHandler(timer_Tick);
                _timer.Start();
            }
        }

        #endregion

        /// <summary>
        /// タイマーイベント...がどんどん増えるように見せる
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));
            // The timer is stopped while the text changes and started again afterwards, which
            // restarts the one-second interval.
            _timer.Stop();
            // The dots cycle: "X" becomes "X.", "X..", "X...", and on the next tick Replace turns
            // "X..." back into "X.". Replace changes every "..." in the text, including any
            // already in the resource string.
            if (TextSpace.Text.Contains("..."))
            {
                TextSpace.Text = TextSpace.Text.Replace("...", ".");
            }
            else
            {
                TextSpace.Text += ".";
            }
            _timer.Start();
        }

        private void GetSearchResult(object scList)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));

            // Runs on the worker thread; it queries with the logged-on user's id and the cast item
            // list, then stores the result for RetList before the window closes.
            _retList = _sqlPos.GetPOSSearchResultInfo(PermissionController.Instance.LogOnUserInfo.UserId, (List<POSSearchConditionItemModel>)scList, _searchPage);
            // Result is copied right after the call, so it matches the operation this dialog ran.
            _result = _sqlPos.Result;

            // ウィンドウを閉じる
            this.Dispatcher.Invoke(new WindowCloseDelegate(this.WindowClosed));
        }

        private void DeleteSearchCondition()
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));

            // Deletes the stored search condition identified by TransactionID.
            _sqlPos.DeleteSeachConditionInfo(_transactionID);
            _result = _sqlPos.Result;

            //ウィンドウを閉じる
            this.Dispatcher.Invoke(new WindowCloseDelegate(this.WindowClosed));
        }

        private void AddAndUpdateSearchCondition()
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));

            // The byte cast keeps only the low 8 bits of ScItemCount plus one.
            _sqlPos.SetPOSSearchConditionInfo(_transactionID, PermissionController.Instance.LogOnUserInfo.UserId, (byte)(_scItemCount + 1), _scName, _scItemList);
            _result = _sqlPos.Result;

            //ウィンドウを閉じる
            this.Dispatcher.Invoke(new WindowCloseDelegate(this.WindowClosed));
        }

        private void GetSearchConditionList()
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));

            // Loads the saved condition list of the logged-on user into ScList.
            _scList = _sqlPos.GetPOSSearchConditionListInfo(PermissionController.Instance.LogOnUserInfo.UserId);
            _result = _sqlPos.Result;

            //ウィンドウを閉じる
            this.Dispatcher.Invoke(new WindowCloseDelegate(this.WindowClosed));
        }

        /// <summary>
        /// 翻訳した文字列をセットする
        /// </summary>
        private void SetDisplayString()
        {
            // Every label text comes from MainAPResource; the search cancel button reuses the
            // export cancel string.
            APLog.Print("MainAp", APLog.LogLevel.INFO, "DialogControl.SetDisplay()");

            // 動画
            txtOutputMovie.Text = MainAPResource.POS_EXPORT_VIDEO;
            txtExpand.Text = MainAPResource.POS_EXPORT_EXPAND;
            cmbExpandTime.ToolTip = MainAPResource.POS_TOOL_TIP_EXTEND_TIME;
            chkOutputBefore.Content = MainAPResource.POS_EXPORT_BEFORE;
            chkOutputBefore.ToolTip = MainAPResource.POS_TOOL_TIP_EXTEND_TIME_BEFORE;
            chkOutputAfter.Content = MainAPResource.POS_EXPORT_AFTER;
            chkOutputAfter.ToolTip = MainAPResource.POS_TOOL_TIP_EXTEND_TIME_AFTER;
            // 画像
            txtPrintImage.Text = MainAPResource.POS_PRINT_IMAGE;
            txtOutputImage.Text = MainAPResource.POS_EXPORT_IMAGE;
            // 取引
            txtPrintTransactionData.Text = MainAPResource.POS_PRINT_TRANSACTION;
            txtOutputTransactionData.Text = MainAPResource.POS_EXPORT_TRANSACTION;
            // メモ
            txtPrintNote.Text = MainAPResource.POS_PRINT_NOTES;
            txtOutputNote.Text = MainAPResource.POS_EXPORT_NOTES;
            // viewer
            txtOutputNDViewer.Text = MainAPResource.POS_EXPORT_VIEWER;
            // 印刷
            txtPrint.Text = MainAPResource.POS_PRINT_BUTTON;
            // 保存
            txtOutputSave.Text = MainAPResource.POS_EXPORT_BUTTON;
            // 印刷キャンセル
            txtCancel.Text = MainAPResource.POS_PRINT_CANCEL_BUTTON;
            // 書出キャンセル
            txtOutputCancel.Text = MainAPResource.POS_EXPORT_CANCEL_BUTTON;
            // 検索キャンセル
            txtSearchCancel.Text = MainAPResource.POS_EXPORT_CANCEL_BUTTON;
        }

        private void WindowClosed()
        {
            // Always reached through Dispatcher.Invoke from a worker, so it runs on the UI thread,
            // and the worker waits until the close has been handled.
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));
            // The timer is stopped first so no further tick edits TextSpace while the window
            // closes.
            _timer.Stop();
            // Set before Close so Window_Closing does not cancel the close.
            this._execCompFlg = true;
            this.Close();
        }

        #region OperationLog
        /// <summary>
        /// オペレーションログを記録する
        /// </summary>
        /// <param name="logMasseg">記録するメッセージ(SQLII)</param>
        /// <param name="equipment">記録項目(装置情報)</param>
        /// <param name="camera">記録項目(カメラ情報)</param>
        /// <param name="allInfo">記録項目(時間情報)</param>
        /// <param name="windowMode">記録項目(Window)</param>
        public void OperationLogWriterLap(string logMasseg, bool equipment, bool camera, bool allInfo,
                                          int windowMode = 0)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, "PosListControl.OperationLogWriterLap()");

            // Equipment and camera ids are written as 0 here, whatever the boolean arguments.
            int equipmentID = 0;
            int cameraID = 0;
            // Any windowMode outside 0 to 4 keeps this search form name.
            string formName = "OPE_LOG_FORMNAME_POS_SEARCH";
            switch (windowMode)
            {
                case 0: // POS検索画面
                    formName = "OPE_LOG_FORMNAME_POS_SEARCH";
                    break;
                case 1: // 簡易再生パネル
                    formName = "OPE_LOG_FORMNAME_POS_SIMPLE_PLAY_PANEL";
                    break;
                case 2: // カメラパネル
                    formName = "OPE_LOG_FORMNAME_POS_CAMERA_PANEL";
                    break;
                case 3: // 印刷
                    formName = "OPE_LOG_FORMNAME_POS_PRINT_FORM";
                    break;
                case 4: // 書出し
                    formName = "OPE_LOG_FORMNAME_POS_EXPORT_FORM";
                    break;
            }

            // The message is passed through unchanged; only the form name depends on windowMode.
            OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);
        }
        #endregion

        #region IDisposable メンバー
        /// <summary>
        /// オブジェクトが廃棄されるときに呼ばれる
        /// </summary>
        public void Dispose()
        {
            // After both resources are released, finalization is suppressed so the destructor does
            // not release them again.
            Dispose(true);
            GC.SuppressFinalize(this);
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}()", this.GetType().Name, MethodBase.GetCurrentMethod().Name));
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DialogControl()
        {
            Dispose(false);
        }

        /// <summary>
        /// オブジェクトが廃棄されるときに呼ばれる
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The timer and the SQL helper are released on both the Dispose and the finalizer
            // path, whatever the value of disposing.
            APLog.Print("MainAp", APLog.LogLevel.INFO, string.Format("{0}.{1}() disposing = {2}", this.GetType().Name, MethodBase.GetCurrentMethod().Name, disposing.ToString()));
            // Each field is set to null after disposal, so a second call skips it.
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }

            if (_sqlPos != null)
            {
                // The dialog disposes the SqlPOSInfo it was given, so the caller must not use that
                // instance after disposing the dialog.
                _sqlPos.Dispose();
                _sqlPos = null;
            }
        }
        #endregion

        #region デリゲート

        /// <summary>
        /// Lets the worker threads pass WindowClosed to Dispatcher.Invoke.
        /// </summary>
        private delegate void WindowCloseDelegate();
        #endregion
    }
}
