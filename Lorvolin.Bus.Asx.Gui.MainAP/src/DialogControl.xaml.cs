/*
 * Runs a borderless dialog in one of three modes, chosen when it is built: print options, export
 * options, or a progress message while a POS database operation runs on a background thread.
 * Callers fill the properties (receipt and memo text, image, camera ID, SqlPOS, message type,
 * condition items) before showing it, and Window_Loaded either disables options that have no data
 * or starts the matching worker thread. Each worker stores its output and `_sqlPos.Result` in
 * fields, then marshals WindowClosed onto the UI thread. Closing is refused until a button or
 * WindowClosed sets `_execCompFlg`, after which callers read the flags and results through the
 * properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Input;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;

using Timer = System.Windows.Forms.Timer;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using DialogResult = System.Windows.Forms.DialogResult;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP{
    public partial class DialogControl : Window, IDisposable{
        const string POS_OPERATIONG_LOG = "POS Server";
        
        /// <summary>
        /// Set only in btnSave_Click: it starts as the configured TransactionOutputPath and is
        /// replaced by the folder the user confirms.
        /// </summary>
        string _outputPath;
        bool _movieFlag = false;
        bool _beforeFlag = false;
        bool _afterFlag = false;
        /// <summary>
        /// Holds the selected index of cmbExpandTime, not a converted duration, and is reset to 0
        /// when movie export is unchecked.
        /// </summary>
        int _expandTime = 0;
        bool _imageFlag = false;
        bool _transactionDataFlag = false;
        bool _noteFlag = false;
        bool _ndViewerFlag = false;
        /// <summary>
        /// Set to true by either cancel button (print or export) so the caller can tell a dismissal
        /// from a confirmed choice.
        /// </summary>
        bool _cancelFlag = false;
        /// <summary>
        /// Gate checked by Window_Closing: while false, every close request is cancelled, so the
        /// window can close only after a button handler or WindowClosed sets it.
        /// </summary>
        bool _execCompFlg = false;
        /// <summary>
        /// Input for two workers: it is passed as the thread argument to GetSearchResult and saved
        /// by AddAndUpdateSearchCondition.
        /// </summary>
        List<POSSearchConditionItemModel> _scItemList;
        List<POSSearchConditionModel> _scList;
        /// <summary>
        /// Written by the search worker thread and read by the caller through RetList once the
        /// dialog has closed.
        /// </summary>
        Dictionary<int,POSSearchResultModel> _retList;
        int _searchPage = 1;

        /// <summary>
        /// Supplied by the caller through SqlPOS before the window loads; every worker and
        /// CancelButton_Click use it, and Dispose releases it.
        /// </summary>
        SqlPOSInfo _sqlPos;

        /// <summary>
        /// Compared with POSSearchResultForm.MessageBoxInfo values in Window_Loaded. A value that
        /// matches no case starts only the dot timer and no worker, so nothing reaches
        /// WindowClosed.
        /// </summary>
        int _messageType = 0;
        int _transactionID = 0;
        /// <summary>
        /// Stored plus one as a byte by AddAndUpdateSearchCondition, so a count of 3 is saved as 4.
        /// </summary>
        int _scItemCount = 0;
        string _scName = "";

        /// <summary>
        /// In print or export mode, a null or empty value disables both transaction-data
        /// checkboxes.
        /// </summary>
        string _receiptText = null;
        string _memoText = null;

        /// <summary>
        /// A null image disables the print and export image options, and a camera ID of 0 or less
        /// disables movie export.
        /// </summary>
        VideoImage _imageInfo = null;
        int _linkageCameraID = 0;

        /// <summary>
        /// Reads the localized strings from the MainAPString resources of the assembly that holds
        /// SearchForm.
        /// </summary>
        ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(SearchForm).Assembly);

        /// <summary>
        /// A Windows Forms timer raises Tick on the thread that created it, so timer_Tick can
        /// update TextSpace directly without the Dispatcher.
        /// </summary>
        private Timer _timer = new Timer();
        Thread _searchThread;

        /// <summary>
        /// Starts as -1 cast to SqlResult, the value before any worker copies `_sqlPos.Result` into
        /// it.
        /// </summary>
        SqlPOSInfo.SqlResult _result = (SqlPOSInfo.SqlResult)(-1);

        /// <summary>
        /// `windowFormCheck` picks the visible border: 1 shows print, 2 shows export, 3 shows the
        /// progress message. Any other value leaves the visibilities from the XAML.
        /// </summary>
        public DialogControl(int windowFormCheck){
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.DialogControl() WindowType = " + windowFormCheck);
            InitializeComponent();
            // DragMove lets the user move the window by holding the left button anywhere on it. It
            // needs the left button held down, which this event guarantees.
            this.MouseLeftButtonDown += Window_MouseLeftButtonDown;

            switch (windowFormCheck){
                case 1:
                    printBorder.Visibility = Visibility.Visible;
                    outputBorder.Visibility = Visibility.Collapsed;
                    dialogBorder.Visibility = Visibility.Collapsed;
                    break;
                case 2:
                    printBorder.Visibility = Visibility.Collapsed;
                    outputBorder.Visibility = Visibility.Visible;
                    dialogBorder.Visibility = Visibility.Collapsed;
                    break;
                case 3:
                    printBorder.Visibility = Visibility.Collapsed;
                    outputBorder.Visibility = Visibility.Collapsed;
                    dialogBorder.Visibility = Visibility.Visible;
                    break;
            }

            // Runs after InitializeComponent because it writes into the named controls that the
            // XAML creates.
            SetDisplayString();
        }

        #region properties
        public string OutputPath { get { return _outputPath; } }
        public bool MovieFlag { get { return _movieFlag; } set { _movieFlag = value; } }
        public bool BeforeFlag { get { return _beforeFlag; } set { _beforeFlag = value; } }
        public bool AfterFlag { get { return _afterFlag; } set { _afterFlag = value; } }
        public int ExpandTime { get { return _expandTime; } set { _expandTime = value; } }
        public bool ImageFlag { get { return _imageFlag; } set { _imageFlag = value; } }
        public bool TransactionDataFlag { get { return _transactionDataFlag; } set { _transactionDataFlag = value; } }
        public bool NoteFlag { get { return _noteFlag; } set { _noteFlag = value; } }
        public bool NDViewerFlag { get { return _ndViewerFlag; } set { _ndViewerFlag = value; } }
        public bool CancelFlag { get { return _cancelFlag; } set { _cancelFlag = value; } }

        public List<POSSearchConditionItemModel> ScItemList { 
            get { return _scItemList; } 
            set { _scItemList = value; } 
        }
        /// <summary>
        /// Read-only; it is filled by GetSearchConditionList on the worker thread.
        /// </summary>
        public List<POSSearchConditionModel> ScList { get { return _scList; } }

        public int SearchPage { get { return _searchPage; } set { _searchPage = value; } }

        public SqlPOSInfo SqlPOS { get { return _sqlPos; } set { _sqlPos = value; } }

        public Dictionary<int, POSSearchResultModel> RetList { get { return _retList; } }

        public int MessageType { get { return _messageType; } set { _messageType = value; } }
        public int TransactionID { get { return _transactionID; } set { _transactionID = value; } }
        public int ScItemCount { get { return _scItemCount; } set { _scItemCount = value; } }
        public string ScName { get { return _scName; } set { _scName = value; } }

        public string ReceiptText { get { return _receiptText; } set { _receiptText = value; } }
        public string MemoText { get { return _memoText; } set { _memoText = value; } }

        public VideoImage ImageInfo {
            get { return _imageInfo; }
            set { _imageInfo = value;  }
        }

        public int LinkageCameraID {
            get { return _linkageCameraID; } 
            set { _linkageCameraID = value; }
        }

        public SqlPOSInfo.SqlResult Result { get { return _result; } set { _result = value; } }

        /// <summary>
        /// Appended to the export operation-log message written in btnSave_Click.
        /// </summary>
        public string LogStr { get; set; } //ログに保存する情報を格納
        #endregion

        #region event
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e){
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.Window_Loaded()");
            // Print and export modes only adjust checkboxes here. An option whose source data is
            // missing is both unchecked and disabled, so the user cannot select it.
            if (printBorder.Visibility == Visibility.Visible 
             || outputBorder.Visibility == Visibility.Visible){
                if (string.IsNullOrEmpty(_receiptText)){
                    chkPrintTransactionData.IsChecked = false;
                    chkPrintTransactionData.IsEnabled = false;
                    chkOutputData.IsChecked = false;
                    chkOutputData.IsEnabled = false;
                }
                if (string.IsNullOrEmpty(_memoText)){
                    chkPrintNote.IsChecked = false;
                    chkPrintNote.IsEnabled = false;
                    chkOutputNote.IsChecked = false;
                    chkOutputNote.IsEnabled = false;
                }
                if (_imageInfo == null){
                    chkPrintImage.IsChecked = false;
                    chkPrintImage.IsEnabled = false;
                    chkOutputImage.IsChecked = false;
                    chkOutputImage.IsEnabled = false;
                }
                if (_linkageCameraID <= 0){
                    chkOutputMovie.IsChecked = false;
                    chkOutputMovie.IsEnabled = false;
                }
            }else if (dialogBorder.Visibility == Visibility.Visible){
                // Progress mode: the dot animation starts first, then one worker thread runs the
                // requested database call and closes the window when it finishes.
                Thread thread;
                SetTimer();
                switch (_messageType){
                    case (int)POSSearchResultForm.MessageBoxInfo.SEARCH_EXEC:
                        CancelButton.Visibility = Visibility.Visible;
                        TextSpace.Text = _mainRM.GetString("POS_CONNECT_SEARCH");
                        _searchThread = null;
                        // Started with `_scItemList` as its thread argument, which GetSearchResult
                        // casts back to the item list.
                        _searchThread = new Thread(GetSearchResult);
                        _searchThread.Start(_scItemList);
                        break;
                    case (int)POSSearchResultForm.MessageBoxInfo.SEARCH_CONDITION_LOAD:
                        TextSpace.Text = _mainRM.GetString("POS_CONNECT_CONDITION");
                        thread = new Thread(GetSearchConditionList);
                        thread.Start();
                        break;
                    case (int)POSSearchResultForm.MessageBoxInfo.SEARCH_CONDITION_DEL:
                        TextSpace.Text = _mainRM.GetString("POS_CONNECT_CONDITION_DELETE");
                        thread = new Thread(DeleteSearchCondition);
                        thread.Start();
                        break;
                    case (int)POSSearchResultForm.MessageBoxInfo.SEARCH_CONDITION_ADD:
                        TextSpace.Text = _mainRM.GetString("POS_CONNECT_CONDITION_ADD");
                        thread = new Thread(AddAndUpdateSearchCondition);
                        thread.Start();
                        break;
                    // Add and add-update run the same worker and differ only in the text shown.
                    case (int)POSSearchResultForm.MessageBoxInfo.SEARCH_CONDITION_ADDUP:
                        TextSpace.Text = _mainRM.GetString("POS_CONNECT_CONDITION_UPDATE");
                        thread = new Thread(AddAndUpdateSearchCondition);
                        thread.Start();
                        break;
                }
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Refuses a close from the title bar or the keyboard until an operation or button has
            // finished.
            if (!_execCompFlg){
                e.Cancel = true;
            }
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.CancelButton_Click()");
            // Does not close the window itself; closing still waits for the worker to reach
            // WindowClosed.
            _sqlPos.Cancel();
        }

        /// <summary>
        /// チェック状態が変更されたときに印刷ボタンを操作する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changePrint_Check(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.changePrint_Check()");
            // The casts from nullable IsChecked assume two-state checkboxes, because a null value
            // would throw InvalidOperationException. The print button is enabled while at least
            // one of the three options is checked.
            if (!(bool)chkPrintImage.IsChecked && !(bool)chkPrintTransactionData.IsChecked && !(bool)chkPrintNote.IsChecked){
                btnPrint.IsEnabled = false;
            }else{
                // Checkbox events can fire during InitializeComponent before btnPrint exists,
                // which is why this branch checks for null.
                if (btnPrint != null){
                    btnPrint.IsEnabled = true;
                }
            }
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e){
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.btnPrint_Click()");
            _imageFlag = (bool) chkPrintImage.IsChecked;
            _transactionDataFlag = (bool)chkPrintTransactionData.IsChecked;
            _noteFlag = (bool)chkPrintNote.IsChecked;
            // Must be set before Close, or Window_Closing would cancel the close.
            _execCompFlg = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e){
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.btnCancel_Click()");
            // A cancelled print clears every choice, so a caller reading the flags prints nothing.
            _imageFlag = false;
            _transactionDataFlag = false;
            _noteFlag = false;
            _cancelFlag = true;
            _execCompFlg = true;
            this.Close();

        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.btnSave_Click()");
            _outputPath = ConstantManager.Instance.GetAsString("TransactionOutputPath");

            //操作ログ出力
            OperationLogWriterLap("POS Server,OPE_LOG_POS_OUTPUT_FILE," + LogStr, false, false, false, (int)OPERATIONLOG_KIND.OUTPUTWINDOW);
            
            FolderBrowserDialog frm = new FolderBrowserDialog();
            frm.SelectedPath = _outputPath;

            // Only OK commits the choices and closes. Any other result leaves the window open and
            // the fields unchanged except `_outputPath`, which already holds the configured
            // default.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK){
                _outputPath = frm.SelectedPath;
                _movieFlag = (bool)chkOutputMovie.IsChecked;
                if (!_movieFlag){
                    _expandTime = 0;
                    _beforeFlag = false;
                    _afterFlag = false;
                }else{
                    // Expand time and before/after are kept only when movie export is checked, and
                    // are zeroed otherwise.
                    _expandTime = cmbExpandTime.SelectedIndex;
                    _beforeFlag = (bool)chkOutputBefore.IsChecked;
                    _afterFlag = (bool)chkOutputAfter.IsChecked;
                }
                _imageFlag = (bool)chkOutputImage.IsChecked;
                _transactionDataFlag = (bool)chkOutputData.IsChecked;
                _noteFlag = (bool)chkOutputNote.IsChecked;
                _ndViewerFlag = (bool)chkOutputNDviewer.IsChecked;
                _execCompFlg = true;
                this.Close();
            }
        }

        private void btnOutputCancel_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.btnOutputCancel_Click()");
            _cancelFlag = true;
            _execCompFlg = true;
            this.Close();
        }
        
        /// <summary>
        /// チェック状態が変更されたときに出力ボタンと外部動画チェック操作を操作する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeOutput_Checked(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.changeOutput_Checked()");
            // Save is enabled while any of the five export options is checked.
            if (!(bool)chkOutputMovie.IsChecked && !(bool)chkOutputImage.IsChecked && !(bool)chkOutputData.IsChecked 
                && !(bool)chkOutputNote.IsChecked && !(bool)chkOutputNDviewer.IsChecked)
            {
                btnSave.IsEnabled = false;
            }
            else
            {
                if (btnSave != null){
                    btnSave.IsEnabled = true;
                }
            }
            // The movie sub-options (expand time, before, after) are usable only while movie
            // export is checked.
            if ((bool)chkOutputMovie.IsChecked){
                if (MovieGroup != null){
                    MovieGroup.IsEnabled = true;
                }
            }else{
                MovieGroup.IsEnabled = false;
            }
        }
        #endregion

        /// <summary>
        /// タイマーをセットする
        /// </summary>
        public void SetTimer()
        {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.SetTimer()");
            // Skipped while the timer is running, so a repeated call does not attach a second Tick
            // handler.
            if (!_timer.Enabled){
                _timer.Interval = 1000;
                _timer.Tick += new EventHandler(timer_Tick);
                _timer.Start();
            }
        }

        /// <summary>
        /// Cycles one to three trailing dots: "Text" becomes "Text.", then "Text..", then
        /// "Text...", and the next tick replaces "..." with "." to give "Text." again. Stopping and
        /// restarting around the update restarts the one-second interval.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e){
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.timer_Tick()");
            _timer.Stop();
            if(TextSpace.Text.Contains("...")){
                TextSpace.Text = TextSpace.Text.Replace("...", ".");
            }else{
                TextSpace.Text = TextSpace.Text + ".";
            }
            _timer.Start();
        }

        /// <summary>
        /// Runs on the worker thread and searches as the logged-on user, for the page in
        /// `_searchPage`.
        /// </summary>
        private void GetSearchResult(object scList){
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.GetSearchResult()");
                _retList = _sqlPos.GetPOSSearchResultInfo(PermissionController.Instance.LogOnUserInfo.UserId
                    , (List<POSSearchConditionItemModel>)scList
                    , _searchPage);
            // Copied right after the call so the caller sees the outcome of this operation through
            // Result.
            _result = _sqlPos.Result;
            // Invoke blocks until WindowClosed has run on the UI thread, which owns the window and
            // must be the one to close it.
            this.Dispatcher.Invoke(new WindowCloseDelegate(WindowClosed));
        }

        private void DeleteSearchCondition(){
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.DeleteSearchCondition()");
            // Deletes the saved search condition identified by `_transactionID`.
            _sqlPos.DeleteSeachConditionInfo(_transactionID);
            _result = _sqlPos.Result;
            this.Dispatcher.Invoke(new WindowCloseDelegate(WindowClosed));
        }

        private void AddAndUpdateSearchCondition() {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.AddAndUpdateSearchCondition()");
            // The count plus one is cast to byte, which by default is unchecked: 3 gives 4, but
            // 255 gives 256, which wraps to 0.
            _sqlPos.SetPOSSearchConditionInfo(_transactionID
                , PermissionController.Instance.LogOnUserInfo.UserId
                , (byte)(_scItemCount + 1)
                , _scName, _scItemList);
            _result = _sqlPos.Result;
            this.Dispatcher.Invoke(new WindowCloseDelegate(WindowClosed));
        }

        private void GetSearchConditionList(){
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.GetSearchConditionList()");
            // Loads the logged-on user's saved condition list into `_scList` for the caller to
            // read through ScList.
            _scList = _sqlPos.GetPOSSearchConditionListInfo(PermissionController.Instance.LogOnUserInfo.UserId);
            _result = _sqlPos.Result;
            this.Dispatcher.Invoke(new WindowCloseDelegate(WindowClosed));
        }

        private void SetDisplayString(){
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.SetDisplay()");
            // Fills the labels, button texts and tooltips of all three modes from the resource
            // strings, whichever border is visible.
            txtOutputMovie.Text = _mainRM.GetString("POS_EXPORT_VIDEO");
            txtExpand.Text = _mainRM.GetString("POS_EXPORT_EXPAND");
            cmbExpandTime.ToolTip = _mainRM.GetString("POS_TOOL_TIP_EXTEND_TIME");
            chkOutputBefore.Content = _mainRM.GetString("POS_EXPORT_BEFORE");
            chkOutputBefore.ToolTip = _mainRM.GetString("POS_TOOL_TIP_EXTEND_TIME_BEFORE");
            chkOutputAfter.Content = _mainRM.GetString("POS_EXPORT_AFTER");
            chkOutputAfter.ToolTip = _mainRM.GetString("POS_TOOL_TIP_EXTEND_TIME_AFTER");
            txtPrintImage.Text = _mainRM.GetString("POS_PRINT_IMAGE");
            txtOutputImage.Text = _mainRM.GetString("POS_EXPORT_IMAGE");
            txtPrintTransactionData.Text = _mainRM.GetString("POS_PRINT_TRANSACTION");
            txtOutputTransactionData.Text = _mainRM.GetString("POS_EXPORT_TRANSACTION");
            txtPrintNote.Text = _mainRM.GetString("POS_PRINT_NOTES");
            txtOutputNote.Text = _mainRM.GetString("POS_EXPORT_NOTES");
            txtOutputNDViewer.Text = _mainRM.GetString("POS_EXPORT_VIEWER");
            txtPrint.Text = _mainRM.GetString("POS_PRINT_BUTTON");
            txtOutputSave.Text = _mainRM.GetString("POS_EXPORT_BUTTON");
            txtCancel.Text = _mainRM.GetString("POS_PRINT_CANCEL_BUTTON");
            txtOutputCancel.Text = _mainRM.GetString("POS_EXPORT_CANCEL_BUTTON");
            txtSearchCancel.Text = _mainRM.GetString("POS_EXPORT_CANCEL_BUTTON");
        }

        //操作ログ出力
        public void OperationLogWriterLap(string logMasseg, bool equipment, bool camera, bool allInfo, int windowMode = (int)OPERATIONLOG_KIND.NODATA)
        {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.OperationLogWriterLap()");
            // Device category and kind are always NODATA. The screen name defaults to the POS
            // search form, and a windowMode that matches no case, including the default NODATA,
            // keeps that default.
            int deviceCategory = (int)OPERATIONLOG_OPTION.NODATA;
            int deviceKind = (int)OPERATIONLOG_OPTION.NODATA;
            string screenName = "OPE_LOG_FORMNAME_POS_SEARCH";
            
            switch (windowMode)
            {
                case (int)OPERATIONLOG_KIND.POS_SEARCH_FORM:
                    screenName = "OPE_LOG_FORMNAME_POS_SEARCH";
                    break;

                case (int)OPERATIONLOG_KIND.POS_SIMPLE_PLAY_FORM:
                    screenName = "OPE_LOG_FORMNAME_POS_SIMPLE_PLAY_PANEL";
                    break;

                case (int)OPERATIONLOG_KIND.POS_CAMERA_FORM:
                    screenName = "OPE_LOG_FORMNAME_POS_CAMERA_PANEL";
                    break;

                case (int)OPERATIONLOG_KIND.POS_PRINT_FORM:
                    screenName = "OPE_LOG_FORMNAME_POS_PRINT_FORM";
                    break;
                case (int)OPERATIONLOG_KIND.OUTPUTWINDOW:
                    screenName = "OPE_LOG_FORMNAME_POS_EXPORT_FORM";
                    break;
            }

            // Passes the message, the device fields and the screen-name resource key to the shared
            // operation-log writer.
            OperationLogWriter.Write(logMasseg, deviceCategory, deviceKind, screenName);
        }

        public void Dispose() {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.Dispose()");
            // Releases the timer and `_sqlPos`; Dispose(bool) does the same work whatever the
            // flag.
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.Dispose() disposing = " + disposing);
            // Each field is set to null after disposal, so a second Dispose skips it.
            if (_timer != null) {
                _timer.Dispose();
                _timer = null;
            }

            if (_sqlPos != null) {
                _sqlPos.Dispose();
                _sqlPos = null;
            }
        }

        /// <summary>
        /// ウインドウクローズ処理のデリゲート
        /// </summary>
        private delegate void WindowCloseDelegate();

        private void WindowClosed(){
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "DialogControl.WindowClosed()");
            // Runs on the UI thread through the Dispatcher. It stops the dot animation, sets the
            // close gate and then closes, in that order, because Window_Closing would cancel the
            // close without the flag.
            _timer.Stop();
            _execCompFlg = true;
            this.Close();
        }
    }
}
